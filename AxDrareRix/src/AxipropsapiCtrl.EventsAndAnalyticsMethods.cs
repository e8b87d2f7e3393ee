/*
 * Publishes the hosted control's events and a long run of pass-through methods on the
 * AxipropsapiCtrl host. Each event is a custom accessor pair that only edits its own delegate
 * field, so subscribing or unsubscribing never touches ocx. Each method follows one pattern. It
 * checks that the shared ocx field is non-null and, if not, throws
 * AxHost.InvalidActiveXStateException tagged with the method's own name. Otherwise it forwards
 * every argument, in order and unchanged, to the same-named member of ocx and returns that result
 * as is. Nothing here keeps state of its own, validates arguments or enforces a call order, so any
 * such rules sit behind ocx.
 */
namespace AxDrareRix
{
    using System;
    using System.Windows.Forms;

    public partial class AxipropsapiCtrl : System.Windows.Forms.AxHost
    {
        #region AxipropsapiCtrl MouseDownEvent

        /// <summary>
        /// Event accessors only add to or remove from the backing delegate field mouseDownEventHandlers; raising it
        /// happens elsewhere, so a handler added here fires only when that code invokes mouseDownEventHandlers.
        /// </summary>
        public event _IipropsapiCtrlEvents_MouseDownEventHandler MouseDownEvent
        {
            // Delegate += on a null field yields a delegate holding just this handler, so the
            // first subscriber needs no setup; adding the same handler twice makes it run twice
            // whenever mouseDownEventHandlers is invoked.
            add { mouseDownEventHandlers += value; }
            // Removal takes out the last matching occurrence. Removing a handler that was never
            // added leaves the list unchanged, and removing the final one sets
            // mouseDownEventHandlers to null, so the raising code has to test for null before
            // invoking.
            remove { mouseDownEventHandlers -= value; }
        }
        #endregion
        #region AxipropsapiCtrl MouseUpEvent

        /// <summary>
        /// Mouse-up handlers are kept in mouseUpEventHandlers, apart from the mouse-down list in mouseDownEventHandlers, so each can be
        /// subscribed on its own.
        /// </summary>
        public event _IipropsapiCtrlEvents_MouseUpEventHandler MouseUpEvent
        {
            // Duplicates are kept. With handler h added twice and removed once,
            // mouseUpEventHandlers still holds one h, so h then runs once per raise instead of
            // twice.
            add { mouseUpEventHandlers += value; }
            // A fresh delegate wrapping the same method and target still matches here, because
            // delegate equality compares method and target rather than the delegate reference.
            remove { mouseUpEventHandlers -= value; }
        }
        #endregion
        #region AxipropsapiCtrl DblClick

        /// <summary>
        /// DblClick is declared with new event semantics on this class and stored in dblClickHandlers; it does not
        /// feed the DoubleClick event of the base Control.
        /// </summary>
        public event _IipropsapiCtrlEvents_DblClickEventHandler DblClick
        {
            // As a multicast delegate, dblClickHandlers calls its handlers in the order they were
            // added.
            add { dblClickHandlers += value; }
            // If one handler throws during a plain multicast invoke, the handlers after it do not
            // run; removing handlers here is the only way to change which ones are called.
            remove { dblClickHandlers -= value; }
        }
        #endregion
        #region AxipropsapiCtrl MouseWheelEvent

        /// <summary>
        /// Wheel handlers live in mouseWheelEventHandlers; as with the other events, nothing here raises them.
        /// </summary>
        public event _IipropsapiCtrlEvents_MouseWheelEventHandler MouseWheelEvent
        {
            // Combining creates a new delegate instance and stores it back in
            // mouseWheelEventHandlers; an invocation list copied out before this add does not
            // include the new handler.
            add { mouseWheelEventHandlers += value; }
            // Removing from a null mouseWheelEventHandlers leaves it null and does not throw.
            remove { mouseWheelEventHandlers -= value; }
        }
        #endregion
        #region AxipropsapiCtrl OnSearchCB

        /// <summary>
        /// The general System.EventHandler type is used here, so handlers receive only a sender and
        /// an EventArgs instead of a control-specific argument type.
        /// </summary>
        public event System.EventHandler OnSearchCB
        {
            // onSearchCBHandlers must be of a type compatible with EventHandler for this += to
            // compile, so handlers of other delegate types cannot be attached.
            add { onSearchCBHandlers += value; }
            // Removing a handler that was attached to OnSearchExCB has no effect here, because the
            // two events use different fields.
            remove { onSearchCBHandlers -= value; }
        }
        #endregion
        #region AxipropsapiCtrl OnFtpStatusCB

        /// <summary>
        /// Handlers must match the _IipropsapiCtrlEvents_OnFtpStatusCBEventHandler delegate type,
        /// not EventHandler, so a method written for OnSearchCB cannot be reused here without
        /// adapting it.
        /// </summary>
        public event _IipropsapiCtrlEvents_OnFtpStatusCBEventHandler OnFtpStatusCB
        {
            // Adding a handler only stores it in onFtpStatusCBHandlers; nothing is sent to ocx
            // when a subscription changes.
            add { onFtpStatusCBHandlers += value; }
            // Unsubscribing during a raise does not affect the delegate already being invoked,
            // because -= stores a new delegate in the field.
            remove { onFtpStatusCBHandlers -= value; }
        }
        #endregion
        #region AxipropsapiCtrl OnSearchExCB

        /// <summary>
        /// OnSearchExCB, like OnSearchCB, carries no payload in its arguments; its handlers are
        /// stored in onSearchExCBHandlers, separate from onSearchCBHandlers.
        /// </summary>
        public event System.EventHandler OnSearchExCB
        {
            // The same method can be attached to both OnSearchCB and OnSearchExCB; it then runs
            // once for each event that is raised.
            add { onSearchExCBHandlers += value; }
            remove { onSearchExCBHandlers -= value; }
        }
        #endregion
        #region AxipropsapiCtrl OnRecordStatus

        /// <summary>
        /// Recording status handlers are kept in onRecordStatusHandlers.
        /// </summary>
        public event _IipropsapiCtrlEvents_OnRecordStatusEventHandler OnRecordStatus
        {
            // Handlers accumulate in onRecordStatusHandlers with the same duplicate and ordering
            // rules as the mouse events.
            add { onRecordStatusHandlers += value; }
            remove { onRecordStatusHandlers -= value; }
        }
        #endregion
        #region AxipropsapiCtrl OnSaveFile

        /// <summary>
        /// File-save notifications are stored in onSaveFileHandlers.
        /// </summary>
        public event _IipropsapiCtrlEvents_OnSaveFileEventHandler OnSaveFile
        {
            // onSaveFileHandlers is changed only through these accessors in this code.
            add { onSaveFileHandlers += value; }
            remove { onSaveFileHandlers -= value; }
        }
        #endregion
        #region AxipropsapiCtrl OnConvertFile

        /// <summary>
        /// Conversion progress handlers are stored in onConvertFileHandlers; this is apart from the clip range set by
        /// SetConvertClipStart and SetConvertClipEnd.
        /// </summary>
        public event _IipropsapiCtrlEvents_OnConvertFileEventHandler OnConvertFile
        {
            // Attaching a handler here starts nothing in ocx; it only records the subscriber in
            // onConvertFileHandlers.
            add { onConvertFileHandlers += value; }
            remove { onConvertFileHandlers -= value; }
        }
        #endregion
        #region AxipropsapiCtrl OnDetectAlteration

        /// <summary>
        /// Tamper detection handlers are stored in onDetectAlterationHandlers.
        /// </summary>
        public event _IipropsapiCtrlEvents_OnDetectAlterationEventHandler OnDetectAlteration
        {
            // Each add stores a new combined delegate in onDetectAlterationHandlers.
            add { onDetectAlterationHandlers += value; }
            remove { onDetectAlterationHandlers -= value; }
        }
        #endregion
        #region AxipropsapiCtrl OnRecStreamStatus

        /// <summary>
        /// Recording stream status handlers are stored in onRecStreamStatusHandlers, separate from OnRecordStatus in onRecordStatusHandlers.
        /// </summary>
        public event _IipropsapiCtrlEvents_OnRecStreamStatusEventHandler OnRecStreamStatus
        {
            // A handler wanted for both record status events has to be attached to each one
            // separately.
            add { onRecStreamStatusHandlers += value; }
            remove { onRecStreamStatusHandlers -= value; }
        }
        #endregion
        #region AxipropsapiCtrl OnMP4DownloadStatus

        /// <summary>
        /// Download status handlers are stored in onMP4DownloadStatusHandlers.
        /// </summary>
        public event _IipropsapiCtrlEvents_OnMP4DownloadStatusEventHandler OnMP4DownloadStatus
        {
            // Removing the last handler leaves onMP4DownloadStatusHandlers null.
            add { onMP4DownloadStatusHandlers += value; }
            remove { onMP4DownloadStatusHandlers -= value; }
        }
        #endregion

        #region AxipropsapiCtrl SnapShotPlay

        /// <summary>
        /// Being virtual, this can be overridden; an override that calls ocx directly bypasses the
        /// null check below.
        /// </summary>
        public virtual int SnapShotPlay(int channel, string timeDate)
        {
            // A null ocx means there is nothing to call into. Failing here with
            // InvalidActiveXStateException gives a clearer error than the NullReferenceException
            // the forward below would raise.
            if (this.ocx == null)
            {
                // The literal names the method in the exception, and MethodInvoke marks the failed
                // access as a method call rather than a property get or set; renaming the method
                // should rename the literal too.
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "SnapShotPlay", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Nothing catches exceptions from ocx, so any error it raises reaches the caller
            // unchanged; timeDate is passed as the raw string without parsing.
            int SnapShotPlay_result = ocx.SnapShotPlay(channel, timeDate);
            return SnapShotPlay_result;
        }
        #endregion
        #region AxipropsapiCtrl SnapShotFile

        /// <summary>
        /// fileName and timeDate reach ocx as given, including null or empty strings; no path
        /// checks or directory creation happen here.
        /// </summary>
        public virtual int SnapShotFile(string fileName, string timeDate)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "SnapShotFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int SnapShotFile_result = ocx.SnapShotFile(fileName, timeDate);
            return SnapShotFile_result;
        }
        #endregion
        #region AxipropsapiCtrl GetFisheyeImageStyle

        /// <summary>
        /// With no arguments, the result depends only on state held inside ocx.
        /// </summary>
        public virtual int GetFisheyeImageStyle()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "GetFisheyeImageStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int GetFisheyeImageStyle_result = ocx.GetFisheyeImageStyle();
            return GetFisheyeImageStyle_result;
        }
        #endregion
        #region AxipropsapiCtrl SetH264DecMaxRate

        /// <summary>
        /// All three parameters are int and are forwarded positionally, so swapping them at a call
        /// site compiles without complaint.
        /// </summary>
        public virtual int SetH264DecMaxRate(int id, int resolution, int maxframe)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "SetH264DecMaxRate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int SetH264DecMaxRate_result = ocx.SetH264DecMaxRate(id, resolution, maxframe);
            return SetH264DecMaxRate_result;
        }
        #endregion
        #region AxipropsapiCtrl SetConvertClipStart

        /// <summary>
        /// No copy of the start value is kept here, and nothing checks it against the value given
        /// to SetConvertClipEnd; ocx alone decides whether the pair is valid.
        /// </summary>
        public virtual int SetConvertClipStart(string startTimeDate, int lTimeZone, int lDST)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "SetConvertClipStart", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int SetConvertClipStart_result = ocx.SetConvertClipStart(startTimeDate, lTimeZone, lDST);
            return SetConvertClipStart_result;
        }
        #endregion
        #region AxipropsapiCtrl GetConvertClipStart

        /// <summary>
        /// Returns an int from ocx, not the string given to SetConvertClipStart; how the two relate
        /// is decided by ocx.
        /// </summary>
        public virtual int GetConvertClipStart()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "GetConvertClipStart", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int GetConvertClipStart_result = ocx.GetConvertClipStart();
            return GetConvertClipStart_result;
        }
        #endregion
        #region AxipropsapiCtrl SetConvertClipEnd

        /// <summary>
        /// lTimeZone and lDST are forwarded untouched and are not reused from the start call, so a
        /// caller wanting matching settings must pass the same values to both.
        /// </summary>
        public virtual int SetConvertClipEnd(string endTimeDate, int lTimeZone, int lDST)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "SetConvertClipEnd", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int SetConvertClipEnd_result = ocx.SetConvertClipEnd(endTimeDate, lTimeZone, lDST);
            return SetConvertClipEnd_result;
        }
        #endregion
        #region AxipropsapiCtrl GetConvertClipEnd

        /// <summary>
        /// Calling this before SetConvertClipEnd still reaches ocx; the result for that case comes
        /// from ocx.
        /// </summary>
        public virtual int GetConvertClipEnd()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "GetConvertClipEnd", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int GetConvertClipEnd_result = ocx.GetConvertClipEnd();
            return GetConvertClipEnd_result;
        }
        #endregion
        #region AxipropsapiCtrl SetPCColor

        /// <summary>
        /// linecolor and fontcolor are plain ints with no conversion from System.Drawing.Color, so
        /// callers must pass values already in the form ocx uses.
        /// </summary>
        public virtual int SetPCColor(int id, int linecolor, int fontcolor)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "SetPCColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int SetPCColor_result = ocx.SetPCColor(id, linecolor, fontcolor);
            return SetPCColor_result;
        }
        #endregion
        #region AxipropsapiCtrl GetPCColor

        /// <summary>
        /// Returns a single int even though SetPCColor takes two colour values; nothing here splits
        /// or interprets it.
        /// </summary>
        public virtual int GetPCColor(int id)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "GetPCColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int GetPCColor_result = ocx.GetPCColor(id);
            return GetPCColor_result;
        }
        #endregion
        #region AxipropsapiCtrl SetPCVisibleEnable

        /// <summary>
        /// mode is passed through without a range check.
        /// </summary>
        public virtual int SetPCVisibleEnable(int id, int mode)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "SetPCVisibleEnable", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int SetPCVisibleEnable_result = ocx.SetPCVisibleEnable(id, mode);
            return SetPCVisibleEnable_result;
        }
        #endregion
        #region AxipropsapiCtrl GetPCVisibleEnable

        /// <summary>
        /// The result is returned as produced by ocx, with no conversion to bool.
        /// </summary>
        public virtual int GetPCVisibleEnable(int id)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "GetPCVisibleEnable", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int GetPCVisibleEnable_result = ocx.GetPCVisibleEnable(id);
            return GetPCVisibleEnable_result;
        }
        #endregion
        #region AxipropsapiCtrl SetHMMask

        /// <summary>
        /// mask is forwarded as is, so a null or empty string reaches ocx unchanged.
        /// </summary>
        public virtual int SetHMMask(string mask)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "SetHMMask", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int SetHMMask_result = ocx.SetHMMask(mask);
            return SetHMMask_result;
        }
        #endregion
        #region AxipropsapiCtrl GetAnalyticsSrcFiles

        /// <summary>
        /// Takes the same six parameters, in the same order, as GetAnalyticsSrcFilesByHours; the
        /// two differ only in which ocx method receives them.
        /// </summary>
        public virtual int GetAnalyticsSrcFiles(int mode, string savepath, string timeDate, int timezone, int isDst, int duration)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "GetAnalyticsSrcFiles", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int GetAnalyticsSrcFiles_result = ocx.GetAnalyticsSrcFiles(mode, savepath, timeDate, timezone, isDst, duration);
            return GetAnalyticsSrcFiles_result;
        }
        #endregion
        #region AxipropsapiCtrl AddAnalyticsTargetFile

        /// <summary>
        /// No list of added files is kept in this class, so repeated adds and their deduplication
        /// are handled only by ocx.
        /// </summary>
        public virtual int AddAnalyticsTargetFile(int mode, string fileName)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "AddAnalyticsTargetFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int AddAnalyticsTargetFile_result = ocx.AddAnalyticsTargetFile(mode, fileName);
            return AddAnalyticsTargetFile_result;
        }
        #endregion
        #region AxipropsapiCtrl ClearAnalyticsTargetFile

        /// <summary>
        /// Clear forwards just the mode; whether clearing one mode affects files added under
        /// another is decided by ocx.
        /// </summary>
        public virtual int ClearAnalyticsTargetFile(int mode)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "ClearAnalyticsTargetFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ClearAnalyticsTargetFile_result = ocx.ClearAnalyticsTargetFile(mode);
            return ClearAnalyticsTargetFile_result;
        }
        #endregion
        #region AxipropsapiCtrl DrawAnalyticsImage

        /// <summary>
        /// jpegfilename is forwarded as given; nothing here checks the extension or whether the
        /// file exists.
        /// </summary>
        public virtual int DrawAnalyticsImage(int mode, string jpegfilename)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "DrawAnalyticsImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int DrawAnalyticsImage_result = ocx.DrawAnalyticsImage(mode, jpegfilename);
            return DrawAnalyticsImage_result;
        }
        #endregion
        #region AxipropsapiCtrl GetMicDevCurrentInfo

        /// <summary>
        /// Returns the ocx result directly; no microphone state is cached here for GetMicInfoString
        /// to read.
        /// </summary>
        public virtual int GetMicDevCurrentInfo()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "GetMicDevCurrentInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int GetMicDevCurrentInfo_result = ocx.GetMicDevCurrentInfo();
            return GetMicDevCurrentInfo_result;
        }
        #endregion
        #region AxipropsapiCtrl GetMicInfoString

        /// <summary>
        /// The string from ocx is returned as is and may be null; no empty-string substitution is
        /// made.
        /// </summary>
        public virtual string GetMicInfoString(string key)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "GetMicInfoString", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string GetMicInfoString_result = ocx.GetMicInfoString(key);
            return GetMicInfoString_result;
        }
        #endregion
        #region AxipropsapiCtrl PlayFileByTime

        /// <summary>
        /// localTime, timezone and isDst are forwarded separately and not combined here, so each
        /// call passes all three exactly as given.
        /// </summary>
        public virtual int PlayFileByTime(string fileName, string localTime, int timezone, int isDst, int mode)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "PlayFileByTime", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int PlayFileByTime_result = ocx.PlayFileByTime(fileName, localTime, timezone, isDst, mode);
            return PlayFileByTime_result;
        }
        #endregion
        #region AxipropsapiCtrl GetAngleFromPos

        /// <summary>
        /// No geometry is computed here: GetAngleFromPos(320, 240, camType) returns exactly what
        /// ocx.GetAngleFromPos(320, 240, camType) returns.
        /// </summary>
        public virtual int GetAngleFromPos(int xPos, int yPos, int camType)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "GetAngleFromPos", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int GetAngleFromPos_result = ocx.GetAngleFromPos(xPos, yPos, camType);
            return GetAngleFromPos_result;
        }
        #endregion
        #region AxipropsapiCtrl GetPosFromAngle

        /// <summary>
        /// Returns one int even though two angles go in; this method does not pack or unpack
        /// values.
        /// </summary>
        public virtual int GetPosFromAngle(int vertical, int horizontal, int camType)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "GetPosFromAngle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int GetPosFromAngle_result = ocx.GetPosFromAngle(vertical, horizontal, camType);
            return GetPosFromAngle_result;
        }
        #endregion
        #region AxipropsapiCtrl SetAudioExtractionAngle

        /// <summary>
        /// extractNo is not range-checked before it is forwarded with both angles.
        /// </summary>
        public virtual int SetAudioExtractionAngle(int extractNo, int angleH, int angleV)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "SetAudioExtractionAngle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int SetAudioExtractionAngle_result = ocx.SetAudioExtractionAngle(extractNo, angleH, angleV);
            return SetAudioExtractionAngle_result;
        }
        #endregion
        #region AxipropsapiCtrl GetAudioExtractionAngle

        /// <summary>
        /// Reads back only through ocx; nothing here remembers what SetAudioExtractionAngle stored.
        /// </summary>
        public virtual int GetAudioExtractionAngle(int extractNo)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "GetAudioExtractionAngle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int GetAudioExtractionAngle_result = ocx.GetAudioExtractionAngle(extractNo);
            return GetAudioExtractionAngle_result;
        }
        #endregion
        #region AxipropsapiCtrl QueryFunction

        /// <summary>
        /// type is forwarded unchanged, and the int result is returned without interpretation.
        /// </summary>
        public virtual int QueryFunction(int type)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "QueryFunction", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int QueryFunction_result = ocx.QueryFunction(type);
            return QueryFunction_result;
        }
        #endregion
        #region AxipropsapiCtrl SetVESnowParameter

        /// <summary>
        /// mode and level are forwarded without bounds checks.
        /// </summary>
        public virtual int SetVESnowParameter(int mode, int level)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "SetVESnowParameter", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int SetVESnowParameter_result = ocx.SetVESnowParameter(mode, level);
            return SetVESnowParameter_result;
        }
        #endregion
        #region AxipropsapiCtrl GetVESnowParameter

        /// <summary>
        /// Takes no arguments, so it cannot say which parameter to read; the single int result is
        /// returned exactly as ocx gives it.
        /// </summary>
        public virtual int GetVESnowParameter()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "GetVESnowParameter", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int GetVESnowParameter_result = ocx.GetVESnowParameter();
            return GetVESnowParameter_result;
        }
        #endregion
        #region AxipropsapiCtrl SetVEDtccParameter

        /// <summary>
        /// Five ints are forwarded positionally: SetVEDtccParameter(1, 2, 3, 4, 5) reaches ocx as
        /// exactly (1, 2, 3, 4, 5).
        /// </summary>
        public virtual int SetVEDtccParameter(int mode, int level, int brightness, int colorLevel, int cSize)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "SetVEDtccParameter", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int SetVEDtccParameter_result = ocx.SetVEDtccParameter(mode, level, brightness, colorLevel, cSize);
            return SetVEDtccParameter_result;
        }
        #endregion
        #region AxipropsapiCtrl GetVEDtccParameter

        /// <summary>
        /// The int result is returned unchanged.
        /// </summary>
        public virtual int GetVEDtccParameter()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "GetVEDtccParameter", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int GetVEDtccParameter_result = ocx.GetVEDtccParameter();
            return GetVEDtccParameter_result;
        }
        #endregion
        #region AxipropsapiCtrl SetVEFrmsynParameter

        /// <summary>
        /// Six int parameters are passed in declaration order, and no combinations are validated
        /// here.
        /// </summary>
        public virtual int SetVEFrmsynParameter(int type, int precision, int range, int detectMode, int detectLevel, int noiseLv)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "SetVEFrmsynParameter", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int SetVEFrmsynParameter_result = ocx.SetVEFrmsynParameter(type, precision, range, detectMode, detectLevel, noiseLv);
            return SetVEFrmsynParameter_result;
        }
        #endregion
        #region AxipropsapiCtrl GetVEFrmsynParameter

        /// <summary>
        /// Only the ocx return value comes back; the arguments given to SetVEFrmsynParameter are
        /// not stored in this class.
        /// </summary>
        public virtual int GetVEFrmsynParameter()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "GetVEFrmsynParameter", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int GetVEFrmsynParameter_result = ocx.GetVEFrmsynParameter();
            return GetVEFrmsynParameter_result;
        }
        #endregion
        #region AxipropsapiCtrl ResetVEParameter

        /// <summary>
        /// Any reset takes place inside ocx; this class holds no parameter copies that would need
        /// clearing.
        /// </summary>
        public virtual int ResetVEParameter()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "ResetVEParameter", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int ResetVEParameter_result = ocx.ResetVEParameter();
            return ResetVEParameter_result;
        }
        #endregion
        #region AxipropsapiCtrl VEStart

        /// <summary>
        /// No started flag is kept here, so calling VEStart twice forwards both calls to ocx.
        /// </summary>
        public virtual int VEStart()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "VEStart", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int VEStart_result = ocx.VEStart();
            return VEStart_result;
        }
        #endregion
        #region AxipropsapiCtrl VEStop

        /// <summary>
        /// VEStop forwards even without a prior VEStart, and ocx alone decides the result.
        /// </summary>
        public virtual int VEStop()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "VEStop", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int VEStop_result = ocx.VEStop();
            return VEStop_result;
        }
        #endregion
        #region AxipropsapiCtrl SetVEMaskArea

        /// <summary>
        /// SetVEMaskArea(1, 100, 50, 200, 120, 1920, 1080) passes exactly those values; this code
        /// does not scale the area to imageWidth and imageHeight or clip it.
        /// </summary>
        public virtual int SetVEMaskArea(int id, int xPos, int yPos, int width, int height, int imageWidth, int imageHeight)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "SetVEMaskArea", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int SetVEMaskArea_result = ocx.SetVEMaskArea(id, xPos, yPos, width, height, imageWidth, imageHeight);
            return SetVEMaskArea_result;
        }
        #endregion
        #region AxipropsapiCtrl DeleteVEMaskArea

        /// <summary>
        /// Deleting an id that was never set still reaches ocx, which decides the return code.
        /// </summary>
        public virtual int DeleteVEMaskArea(int id)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "DeleteVEMaskArea", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int DeleteVEMaskArea_result = ocx.DeleteVEMaskArea(id);
            return DeleteVEMaskArea_result;
        }
        #endregion
        #region AxipropsapiCtrl GetVEMaskArea

        /// <summary>
        /// Returns one int for the given id; the rectangle is not rebuilt from separate values
        /// here.
        /// </summary>
        public virtual int GetVEMaskArea(int id)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "GetVEMaskArea", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int GetVEMaskArea_result = ocx.GetVEMaskArea(id);
            return GetVEMaskArea_result;
        }
        #endregion
        #region AxipropsapiCtrl GetVEStatus

        /// <summary>
        /// The status int comes straight from ocx, and no local start or stop flag is consulted.
        /// </summary>
        public virtual int GetVEStatus()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "GetVEStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int GetVEStatus_result = ocx.GetVEStatus();
            return GetVEStatus_result;
        }
        #endregion
        #region AxipropsapiCtrl GetAnalyticsSrcFilesByHours

        /// <summary>
        /// Uses the same argument handling as GetAnalyticsSrcFiles; only the target method on ocx
        /// differs.
        /// </summary>
        public virtual int GetAnalyticsSrcFilesByHours(int mode, string savepath, string timeDate, int timezone, int isDst, int duration)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "GetAnalyticsSrcFilesByHours", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int GetAnalyticsSrcFilesByHours_result = ocx.GetAnalyticsSrcFilesByHours(mode, savepath, timeDate, timezone, isDst, duration);
            return GetAnalyticsSrcFilesByHours_result;
        }
        #endregion
        #region AxipropsapiCtrl SetCroppingRect

        /// <summary>
        /// Corners pass through as given: SetCroppingRect(0, 10, 20, 5, 40) reaches ocx with rbX 5
        /// smaller than ltX 10, because nothing here reorders or checks the corners.
        /// </summary>
        public virtual int SetCroppingRect(int id, int ltX, int ltY, int rbX, int rbY)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(
                    "SetCroppingRect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The return value is whatever ocx reports for the call, passed back unchanged.
            int SetCroppingRect_result = ocx.SetCroppingRect(id, ltX, ltY, rbX, rbY);
            return SetCroppingRect_result;
        }
        #endregion
    }
}
