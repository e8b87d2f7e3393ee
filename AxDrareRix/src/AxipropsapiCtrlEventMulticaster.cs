/*
 * Turns each callback of the DrareRix._IipropsapiCtrlEvents interface into a call on the owning
 * AxipropsapiCtrl. Every method follows one pattern. It copies its arguments, unchanged and in the
 * same order, into a new event-argument object of the matching _IipropsapiCtrlEvents_*Event type.
 * It then hands that object, with the parent as sender, to the parent's Raise method for that
 * event. No method checks, converts or filters its arguments, and the class keeps no state beyond
 * the parent reference.
 */
using System;
using System.Runtime.InteropServices;

namespace AxDrareRix
{
    /// <summary>
    /// ClassInterfaceType.None stops COM from generating a class interface, so COM callers reach an
    /// instance only through the interfaces it implements, here the event interface below.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxipropsapiCtrlEventMulticaster
        : DrareRix._IipropsapiCtrlEvents
    {
        /// <summary>
        /// Set once by the constructor and never reassigned in this class; every callback
        /// dereferences it, so a null parent makes the first callback throw NullReferenceException.
        /// </summary>
        private AxipropsapiCtrl parent;

        /// <summary>
        /// Stores the reference without validation, so a null parent is accepted here and fails
        /// only when a callback arrives.
        /// </summary>
        public AxipropsapiCtrlEventMulticaster(AxipropsapiCtrl parent)
        {
            this.parent = parent;
        }

        public virtual void OnError(int errorCode, string description)
        {
            _IipropsapiCtrlEvents_OnErrorEvent e =
                new _IipropsapiCtrlEvents_OnErrorEvent(errorCode, description);
            // Passing parent rather than this as sender means handlers see the control itself as
            // the source of the event, and every callback below does the same.
            parent.RaiseOnOnError(parent, e);
        }

        public virtual void OnDevStatus(int channel, int status)
        {
            _IipropsapiCtrlEvents_OnDevStatusEvent e =
                new _IipropsapiCtrlEvents_OnDevStatusEvent(channel, status);
            parent.RaiseOnOnDevStatus(parent, e);
        }

        public virtual void OnRecStatus(int channel, int status)
        {
            _IipropsapiCtrlEvents_OnRecStatusEvent e =
                new _IipropsapiCtrlEvents_OnRecStatusEvent(channel, status);
            parent.RaiseOnOnRecStatus(parent, e);
        }

        public virtual void OnPlayStatus(int channel, int status)
        {
            _IipropsapiCtrlEvents_OnPlayStatusEvent e =
                new _IipropsapiCtrlEvents_OnPlayStatusEvent(channel, status);
            parent.RaiseOnOnPlayStatus(parent, e);
        }

        public virtual void OnOpStatus(int channel, int status)
        {
            _IipropsapiCtrlEvents_OnOpStatusEvent e =
                new _IipropsapiCtrlEvents_OnOpStatusEvent(channel, status);
            parent.RaiseOnOnOpStatus(parent, e);
        }

        public virtual void OnAlmStatus(int channel, int alarmtype, string timeDate, int status)
        {
            // The four values reach the constructor in the callback's own order: channel,
            // alarmtype, timeDate, status. timeDate is passed on as the string received, with no
            // parsing in this class.
            _IipropsapiCtrlEvents_OnAlmStatusEvent e =
                new _IipropsapiCtrlEvents_OnAlmStatusEvent(channel, alarmtype, timeDate, status);
            parent.RaiseOnOnAlmStatus(parent, e);
        }

        public virtual void OnImageRefresh()
        {
            // The callbacks without arguments (this one, OnSearchCB and OnSearchExCB) build a
            // plain EventArgs instead of a dedicated event type, so handlers receive no data
            // besides the sender.
            EventArgs e = new EventArgs();
            parent.RaiseOnOnImageRefresh(parent, e);
        }

        public virtual void OnRecStatusCB(int status)
        {
            _IipropsapiCtrlEvents_OnRecStatusCBEvent e =
                new _IipropsapiCtrlEvents_OnRecStatusCBEvent(status);
            parent.RaiseOnOnRecStatusCB(parent, e);
        }

        public virtual void OnPlayStatusCB(int status)
        {
            _IipropsapiCtrlEvents_OnPlayStatusCBEvent e =
                new _IipropsapiCtrlEvents_OnPlayStatusCBEvent(status);
            parent.RaiseOnOnPlayStatusCB(parent, e);
        }

        public virtual void OnOpStatusCB(int status)
        {
            _IipropsapiCtrlEvents_OnOpStatusCBEvent e =
                new _IipropsapiCtrlEvents_OnOpStatusCBEvent(status);
            parent.RaiseOnOnOpStatusCB(parent, e);
        }

        public virtual void OnAlmStatusCB(int status)
        {
            _IipropsapiCtrlEvents_OnAlmStatusCBEvent e =
                new _IipropsapiCtrlEvents_OnAlmStatusCBEvent(status);
            parent.RaiseOnOnAlmStatusCB(parent, e);
        }

        public virtual void MouseMove(short button, short shift, int x, int y)
        {
            // MouseMove, MouseDown, MouseUp and DblClick share one shape: short button and shift
            // values plus int x and y, all forwarded as received with no coordinate conversion.
            _IipropsapiCtrlEvents_MouseMoveEvent e =
                new _IipropsapiCtrlEvents_MouseMoveEvent(button, shift, x, y);
            parent.RaiseOnMouseMoveEvent(parent, e);
        }

        public virtual void MouseDown(short button, short shift, int x, int y)
        {
            _IipropsapiCtrlEvents_MouseDownEvent e =
                new _IipropsapiCtrlEvents_MouseDownEvent(button, shift, x, y);
            parent.RaiseOnMouseDownEvent(parent, e);
        }

        public virtual void MouseUp(short button, short shift, int x, int y)
        {
            _IipropsapiCtrlEvents_MouseUpEvent e =
                new _IipropsapiCtrlEvents_MouseUpEvent(button, shift, x, y);
            parent.RaiseOnMouseUpEvent(parent, e);
        }

        public virtual void DblClick(short button, short shift, int x, int y)
        {
            _IipropsapiCtrlEvents_DblClickEvent e =
                new _IipropsapiCtrlEvents_DblClickEvent(button, shift, x, y);
            parent.RaiseOnDblClick(parent, e);
        }

        public virtual void MouseWheel(short button, short shift, short wheel, int x, int y)
        {
            // MouseWheel adds a short wheel value between shift and the coordinates. Because
            // button, shift and wheel are all short, swapping two of them in this constructor call
            // would still compile, so the order must be kept by hand.
            _IipropsapiCtrlEvents_MouseWheelEvent e =
                new _IipropsapiCtrlEvents_MouseWheelEvent(button, shift, wheel, x, y);
            parent.RaiseOnMouseWheelEvent(parent, e);
        }

        public virtual void OnSearchCB()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnOnSearchCB(parent, e);
        }

        public virtual void OnFtpStatusCB(int status)
        {
            _IipropsapiCtrlEvents_OnFtpStatusCBEvent e =
                new _IipropsapiCtrlEvents_OnFtpStatusCBEvent(status);
            parent.RaiseOnOnFtpStatusCB(parent, e);
        }

        public virtual void OnSearchExCB()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnOnSearchExCB(parent, e);
        }

        public virtual void OnRecordStatus(int recType, string timeDate, int isDst, string nextRecTime, int isDstNext)
        {
            // Two time strings and two int flags travel together, with timeDate paired with isDst
            // and nextRecTime paired with isDstNext, and the constructor call keeps that
            // interleaved order.
            _IipropsapiCtrlEvents_OnRecordStatusEvent e =
                new _IipropsapiCtrlEvents_OnRecordStatusEvent(recType, timeDate, isDst, nextRecTime, isDstNext);
            parent.RaiseOnOnRecordStatus(parent, e);
        }

        public virtual void OnSaveFile(int status, string fileName)
        {
            _IipropsapiCtrlEvents_OnSaveFileEvent e =
                new _IipropsapiCtrlEvents_OnSaveFileEvent(status, fileName);
            parent.RaiseOnOnSaveFile(parent, e);
        }

        public virtual void OnConvertFile(int fileNo, int progress)
        {
            _IipropsapiCtrlEvents_OnConvertFileEvent e =
                new _IipropsapiCtrlEvents_OnConvertFileEvent(fileNo, progress);
            parent.RaiseOnOnConvertFile(parent, e);
        }

        public virtual void OnDetectAlteration(int result, string fileName)
        {
            _IipropsapiCtrlEvents_OnDetectAlterationEvent e =
                new _IipropsapiCtrlEvents_OnDetectAlterationEvent(result, fileName);
            parent.RaiseOnOnDetectAlteration(parent, e);
        }

        public virtual void OnRecStreamStatus(int status, string creationTime, int duration, string fileName)
        {
            _IipropsapiCtrlEvents_OnRecStreamStatusEvent e =
                new _IipropsapiCtrlEvents_OnRecStreamStatusEvent(status, creationTime, duration, fileName);
            parent.RaiseOnOnRecStreamStatus(parent, e);
        }

        public virtual void OnMP4DownloadStatus(int status, string fileName)
        {
            _IipropsapiCtrlEvents_OnMP4DownloadStatusEvent e =
                new _IipropsapiCtrlEvents_OnMP4DownloadStatusEvent(status, fileName);
            parent.RaiseOnOnMP4DownloadStatus(parent, e);
        }
    }
}
