/*
 * Declares one delegate type per event of the control, a sink helper that holds one handler of
 * each type plus a connection cookie, and the provider's teardown. The provider keeps the
 * connection point container, the connection point and the list of sink helpers it has advised.
 * Finalize walks that list under a lock on the provider and unadvises each sink's cookie. It then
 * releases the connection point and clears both the point and the list, so the teardown runs only
 * once. The delegates' parameters are plain integers, shorts and strings, which the code here
 * passes on without interpreting them.
 */
using System.Runtime.InteropServices;

namespace DrareRix
{
    // Delegates of the control's events, one per _IipropsapiCtrlEvents method, with the same
    // parameters; the event provider's add_/remove_ methods take them.
    public delegate void _IipropsapiCtrlEvents_OnErrorEventHandler(int errorCode, string description);
    public delegate void _IipropsapiCtrlEvents_OnDevStatusEventHandler(int channel, int status);
    public delegate void _IipropsapiCtrlEvents_OnRecStatusEventHandler(int channel, int status);
    public delegate void _IipropsapiCtrlEvents_OnPlayStatusEventHandler(int channel, int status);
    public delegate void _IipropsapiCtrlEvents_OnOpStatusEventHandler(int channel, int status);
    /// <summary>
    /// Of the delegates here, only this alarm event carries a channel, an alarm type, a time string
    /// and a status together.
    /// </summary>
    public delegate void _IipropsapiCtrlEvents_OnAlmStatusEventHandler(int channel, int alarmtype, string timeDate, int status);
    public delegate void _IipropsapiCtrlEvents_OnImageRefreshEventHandler();
    public delegate void _IipropsapiCtrlEvents_OnRecStatusCBEventHandler(int status);
    public delegate void _IipropsapiCtrlEvents_OnPlayStatusCBEventHandler(int status);
    public delegate void _IipropsapiCtrlEvents_OnOpStatusCBEventHandler(int status);
    public delegate void _IipropsapiCtrlEvents_OnAlmStatusCBEventHandler(int status);
    /// <summary>
    /// The four mouse events share Button and Shift as short values and the position as int x and
    /// y; the wheel event adds a short wheel value before the position.
    /// </summary>
    public delegate void _IipropsapiCtrlEvents_MouseMoveEventHandler(short Button, short Shift, int x, int y);
    public delegate void _IipropsapiCtrlEvents_MouseDownEventHandler(short Button, short Shift, int x, int y);
    public delegate void _IipropsapiCtrlEvents_MouseUpEventHandler(short Button, short Shift, int x, int y);
    public delegate void _IipropsapiCtrlEvents_DblClickEventHandler(short Button, short Shift, int x, int y);
    public delegate void _IipropsapiCtrlEvents_MouseWheelEventHandler(short Button, short Shift, short wheel, int x, int y);
    public delegate void _IipropsapiCtrlEvents_OnSearchCBEventHandler();
    public delegate void _IipropsapiCtrlEvents_OnFtpStatusCBEventHandler(int status);
    public delegate void _IipropsapiCtrlEvents_OnSearchExCBEventHandler();
    public delegate void _IipropsapiCtrlEvents_OnRecordStatusEventHandler(int recType, string timeDate, int isDst, string nextRecTime, int isDstNext);
    public delegate void _IipropsapiCtrlEvents_OnSaveFileEventHandler(int status, string fileName);
    public delegate void _IipropsapiCtrlEvents_OnConvertFileEventHandler(int fileNo, int progress);
    public delegate void _IipropsapiCtrlEvents_OnDetectAlterationEventHandler(int result, string fileName);
    public delegate void _IipropsapiCtrlEvents_OnRecStreamStatusEventHandler(int status, string creationTime, int duration, string fileName);
    public delegate void _IipropsapiCtrlEvents_OnMP4DownloadStatusEventHandler(int status, string fileName);

    public sealed partial class _IipropsapiCtrlEvents_SinkHelper
    {
        /// <summary>
        /// Finalize reads only this cookie from each sink and passes it to Unadvise; none of the
        /// handler fields below are touched by the teardown.
        /// </summary>
        public int m_dwCookie;
        public _IipropsapiCtrlEvents_OnErrorEventHandler m_OnErrorDelegate;
        public _IipropsapiCtrlEvents_OnDevStatusEventHandler m_OnDevStatusDelegate;
        public _IipropsapiCtrlEvents_OnRecStatusEventHandler m_OnRecStatusDelegate;
        public _IipropsapiCtrlEvents_OnPlayStatusEventHandler m_OnPlayStatusDelegate;
        public _IipropsapiCtrlEvents_OnOpStatusEventHandler m_OnOpStatusDelegate;
        public _IipropsapiCtrlEvents_OnAlmStatusEventHandler m_OnAlmStatusDelegate;
        public _IipropsapiCtrlEvents_OnImageRefreshEventHandler m_OnImageRefreshDelegate;
        public _IipropsapiCtrlEvents_OnRecStatusCBEventHandler m_OnRecStatusCBDelegate;
        public _IipropsapiCtrlEvents_OnPlayStatusCBEventHandler m_OnPlayStatusCBDelegate;
        public _IipropsapiCtrlEvents_OnOpStatusCBEventHandler m_OnOpStatusCBDelegate;
        public _IipropsapiCtrlEvents_OnAlmStatusCBEventHandler m_OnAlmStatusCBDelegate;
        public _IipropsapiCtrlEvents_MouseMoveEventHandler m_MouseMoveDelegate;
        public _IipropsapiCtrlEvents_MouseDownEventHandler m_MouseDownDelegate;
        public _IipropsapiCtrlEvents_MouseUpEventHandler m_MouseUpDelegate;
        public _IipropsapiCtrlEvents_DblClickEventHandler m_DblClickDelegate;
        public _IipropsapiCtrlEvents_MouseWheelEventHandler m_MouseWheelDelegate;
        public _IipropsapiCtrlEvents_OnSearchCBEventHandler m_OnSearchCBDelegate;
        public _IipropsapiCtrlEvents_OnFtpStatusCBEventHandler m_OnFtpStatusCBDelegate;
        public _IipropsapiCtrlEvents_OnSearchExCBEventHandler m_OnSearchExCBDelegate;
        public _IipropsapiCtrlEvents_OnRecordStatusEventHandler m_OnRecordStatusDelegate;
        public _IipropsapiCtrlEvents_OnSaveFileEventHandler m_OnSaveFileDelegate;
        public _IipropsapiCtrlEvents_OnConvertFileEventHandler m_OnConvertFileDelegate;
        public _IipropsapiCtrlEvents_OnDetectAlterationEventHandler m_OnDetectAlterationDelegate;
        public _IipropsapiCtrlEvents_OnRecStreamStatusEventHandler m_OnRecStreamStatusDelegate;
        public _IipropsapiCtrlEvents_OnMP4DownloadStatusEventHandler m_OnMP4DownloadStatusDelegate;
    }

    internal sealed partial class _IipropsapiCtrlEvents_EventProvider
    {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Holds the sink helpers to unadvise; Finalize casts every element to
        /// _IipropsapiCtrlEvents_SinkHelper and sets the list to null once it is done.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Unadvises every sink still attached and releases the connection point. Dispose calls
        /// it; it hides object.Finalize, so the collector does not run it.
        /// </summary>
        public new void Finalize()
        {
            // Any exception from unadvising or releasing is swallowed, so the call never throws to
            // its caller.
            try
            {
                // The lock is on the provider object itself, so two overlapping calls run one
                // after the other and the second one finds the connection point already null.
                lock (this)
                {
                    // A null connection point means there is nothing to tear down, or it was
                    // already torn down, so repeat calls do nothing.
                    if (m_ConnectionPoint == null)
                        return;
                    foreach (_IipropsapiCtrlEvents_SinkHelper sink in m_aEventSinkHelpers)
                    {
                        // If an Unadvise call throws, the loop stops there: later sinks stay
                        // advised, the connection point is not released and the fields keep their
                        // values.
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                    }
                    // ReleaseComObject drops the runtime wrapper's reference to the connection
                    // point, so the field must not be used after this line; it is nulled next.
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    // Nulling the list together with the connection point leaves the provider in
                    // the torn-down state that the null check above tests.
                    m_aEventSinkHelpers = null;
                }
            }
            catch (System.Exception)
            {
            }
        }
    }
}
