/*
 * Wraps the COM control held in ocx as a Windows Forms AxHost. Each public method checks that ocx
 * has been attached and, if it has not, throws InvalidActiveXStateException naming that method;
 * otherwise it forwards its arguments unchanged and returns the control's result. AttachInterfaces
 * sets ocx from GetOcx, CreateSink connects an AxipropsapiCtrlEventMulticaster to the control's
 * _IipropsapiCtrlEvents connection point, and DetachSink disconnects it, and each of the three
 * drops any exception it meets. Control events come back through the internal RaiseOn methods,
 * which hand the sender and an argument object to the subscribed handlers, or do nothing when
 * there are none. The classes after the control only hold data: their constructors copy each
 * event's values into public fields for those handlers to read.
 */
namespace AxDrareRix {
    public partial class AxipropsapiCtrl : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Shows the pattern every wrapper here follows: guard on ocx, then one forwarding call. No
        /// clipping, reordering or range check happens here. A box from (10,20) to (110,80) goes
        /// out as xTopLeft=10, yTopLeft=20, xBottomRight=110, yBottomRight=80. A swapped corner
        /// pair reaches the control exactly as given. The int result is the control's own and is
        /// not interpreted here.
        /// </summary>
        public virtual int BoxOperationEx(int id, int command, int color, int size, int xTopLeft, int yTopLeft, int xBottomRight, int yBottomRight, int transmissivity) {
            if ((this.ocx == null)) {
                // ocx is null until AttachInterfaces has run successfully. The exception carries
                // the method name and the MethodInvoke kind, so a caller can tell which call
                // reached an unattached control; if it were removed, the next line would fail with
                // a bare NullReferenceException instead.
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BoxOperationEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Arguments pass by position, and all nine are int. Swapping two of them here would
            // still compile but would send wrong values, so keep this order matched to the
            // parameter list.
            int returnValue = this.ocx.BoxOperationEx(id, command, color, size, xTopLeft, yTopLeft, xBottomRight, yBottomRight, transmissivity);
            return returnValue;
        }
        
        /// <summary>
        /// fileName is passed as given, with no existence check or path handling here, so a null,
        /// empty or relative name reaches the control unchanged. maskColor and transmissivity are
        /// forwarded as plain ints with no conversion from a .NET colour or percentage type.
        /// </summary>
        public virtual int BitmapOperationEx(int id, int command, string fileName, int xPosition, int yPosition, int maskColor, int transmissivity) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BitmapOperationEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.BitmapOperationEx(id, command, fileName, xPosition, yPosition, maskColor, transmissivity);
            return returnValue;
        }
        
        /// <summary>
        /// The four ints are forwarded as they are; nothing here checks that channel or streamNo is
        /// in range, so an out-of-range value is left for the control to reject through its return
        /// value or an exception.
        /// </summary>
        public virtual int SetInternetModeCam(int channel, int command, int streamType, int streamNo) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetInternetModeCam", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.SetInternetModeCam(channel, command, streamType, streamNo);
            return returnValue;
        }
        
        /// <summary>
        /// Nothing is cached in this wrapper, so each call asks the control again; the status can
        /// change between two calls, for example after Connect or Disconnect.
        /// </summary>
        public virtual int GetLoginStatus() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetLoginStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.GetLoginStatus();
            return returnValue;
        }
        
        public virtual int GetUIDInfo() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetUIDInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.GetUIDInfo();
            return returnValue;
        }
        
        public virtual int GetSIDInfo() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSIDInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.GetSIDInfo();
            return returnValue;
        }
        
        /// <summary>
        /// Both times travel as text and are never parsed here, so their format is whatever the
        /// control accepts, and nothing checks that startTimeDate comes before endTimeDate.
        /// fileName is handed over unchanged, like the other file-name parameters.
        /// </summary>
        public virtual int GetStatisticsData(string startTimeDate, string endTimeDate, string fileName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetStatisticsData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.GetStatisticsData(startTimeDate, endTimeDate, fileName);
            return returnValue;
        }
        
        /// <summary>
        /// Returns only the control's int; the wrapper does not wait, retry or change its own
        /// state, so any follow-up such as reconnecting is the caller's job.
        /// </summary>
        public virtual int DevRestart() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DevRestart", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.DevRestart();
            return returnValue;
        }
        
        public virtual int SetUIDPriority(int command) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetUIDPriority", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.SetUIDPriority(command);
            return returnValue;
        }
        
        /// <summary>
        /// The string result is returned exactly as the control gives it, with no trimming or
        /// conversion, so callers should allow for a null or empty value. infoId is passed as a
        /// plain int and selects nothing on this side.
        /// </summary>
        public virtual string GetFileInfoEx(string fileName, int infoId) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFileInfoEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string returnValue = this.ocx.GetFileInfoEx(fileName, infoId);
            return returnValue;
        }
        
        /// <summary>
        /// Four ints are forwarded in declared order. GetFCropSize below takes no arguments and
        /// returns one int, which this wrapper does not split or interpret.
        /// </summary>
        public virtual int SetFCropSize(int cropWidth, int cropHeight, int imageWidth, int imageHeight) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetFCropSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.SetFCropSize(cropWidth, cropHeight, imageWidth, imageHeight);
            return returnValue;
        }
        
        /// <summary>
        /// Takes no arguments, so every call returns the control's current value for the crop size
        /// rather than one looked up by crop.
        /// </summary>
        public virtual int GetFCropSize() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFCropSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.GetFCropSize();
            return returnValue;
        }
        
        /// <summary>
        /// cropID picks the crop on the control's side; GetFCropPos takes the same cropID. Nothing
        /// is stored here, so a Get after a Set reports whatever the control keeps.
        /// </summary>
        public virtual int SetFCropPos(int cropID, int xPos, int yPos, int imageWidth, int imageHeight) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetFCropPos", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.SetFCropPos(cropID, xPos, yPos, imageWidth, imageHeight);
            return returnValue;
        }
        
        public virtual int GetFCropPos(int cropID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFCropPos", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.GetFCropPos(cropID);
            return returnValue;
        }
        
        /// <summary>
        /// zoom is forwarded as an int with no scaling, so a value of 150 reaches the control as
        /// 150.
        /// </summary>
        public virtual int SetFCropZoom(int cropID, int zoom) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetFCropZoom", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.SetFCropZoom(cropID, zoom);
            return returnValue;
        }
        
        public virtual int GetFCropZoom(int cropID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFCropZoom", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.GetFCropZoom(cropID);
            return returnValue;
        }
        
        /// <summary>
        /// The three angles are ints sent without normalisation or range check; an adjustAngle of
        /// 400 reaches the control as 400, not as 40.
        /// </summary>
        public virtual int SetFPanoramaAngle(int adjustAngle, int viewAngle, int upDown) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetFPanoramaAngle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.SetFPanoramaAngle(adjustAngle, viewAngle, upDown);
            return returnValue;
        }
        
        public virtual int GetFPanoramaAngle() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFPanoramaAngle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.GetFPanoramaAngle();
            return returnValue;
        }
        
        /// <summary>
        /// Uses the same forwarding as SetFPanoramaAngle but a separate call and a separate getter,
        /// GetFWPanoramaAngle, so values set through one pair are not read back through the other
        /// by this wrapper.
        /// </summary>
        public virtual int SetFWPanoramaAngle(int startAngle, int viewAngle, int centerAngle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetFWPanoramaAngle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.SetFWPanoramaAngle(startAngle, viewAngle, centerAngle);
            return returnValue;
        }
        
        public virtual int GetFWPanoramaAngle() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFWPanoramaAngle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.GetFWPanoramaAngle();
            return returnValue;
        }
        
        /// <summary>
        /// CamSnapShot and SnapShotLive below share the signature (channel, imageMode) but call
        /// different control methods, so swapping one for the other changes which control operation
        /// runs.
        /// </summary>
        public virtual int CamSnapShot(int channel, int imageMode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CamSnapShot", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.CamSnapShot(channel, imageMode);
            return returnValue;
        }
        
        public virtual int CameraShutterControl(int command) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CameraShutterControl", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.CameraShutterControl(command);
            return returnValue;
        }
        
        /// <summary>
        /// All seven parameters are int and forwarded by position. The order installation, type,
        /// focusLength, centerX, centerY, imageWidth, imageHeight must stay as it is here, because
        /// the compiler cannot catch a transposition.
        /// </summary>
        public virtual int SetFCropForcedParam(int installation, int type, int focusLength, int centerX, int centerY, int imageWidth, int imageHeight) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetFCropForcedParam", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.SetFCropForcedParam(installation, type, focusLength, centerX, centerY, imageWidth, imageHeight);
            return returnValue;
        }
        
        public virtual int GetFCropForcedParam() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFCropForcedParam", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.GetFCropForcedParam();
            return returnValue;
        }
        
        /// <summary>
        /// mode and installation are forwarded unchanged; no default is filled in here for zero or
        /// negative values.
        /// </summary>
        public virtual int SetCameraImageCap(int mode, int installation) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCameraImageCap", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.SetCameraImageCap(mode, installation);
            return returnValue;
        }
        
        public virtual int SnapShotLive(int channel, int imageMode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SnapShotLive", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.SnapShotLive(channel, imageMode);
            return returnValue;
        }
        
        /// <summary>
        /// Takes no arguments and returns the control's int; this wrapper adds no order check
        /// between Open and Connect, so any required sequence is enforced only by the control.
        /// </summary>
        public virtual int Open() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Open", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.Open();
            return returnValue;
        }
        
        /// <summary>
        /// uID is forwarded as is; the wrapper keeps no record of the connected id.
        /// </summary>
        public virtual int Connect(int uID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Connect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.Connect(uID);
            return returnValue;
        }
        
        /// <summary>
        /// Returns nothing, so a caller cannot see success here; a failure can show only as an
        /// exception raised from the COM call. When ocx is null even this cleanup call throws, so
        /// guard it if the host may never have attached.
        /// </summary>
        public virtual void Close() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Close", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Close();
        }
        
        /// <summary>
        /// Like Close, it has no result to check and throws InvalidActiveXStateException when ocx
        /// is null.
        /// </summary>
        public virtual void Disconnect() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Disconnect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Disconnect();
        }
        
        /// <summary>
        /// channel, command and mode go out in that order; the returned int is the control's status
        /// code, unread here.
        /// </summary>
        public virtual int RecCtrl(int channel, int command, int mode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RecCtrl", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.RecCtrl(channel, command, mode);
            return returnValue;
        }
        
        public virtual int PlayLive(int channel, int mode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PlayLive", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.PlayLive(channel, mode);
            return returnValue;
        }
        
        /// <summary>
        /// timeDate is a string sent without parsing, so its format has to match what the control
        /// expects.
        /// </summary>
        public virtual int Play(int channel, string timeDate, int mode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Play", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.Play(channel, timeDate, mode);
            return returnValue;
        }
        
        /// <summary>
        /// fileName and mode are forwarded unchanged, with no check that the file exists.
        /// </summary>
        public virtual int PlayFile(string fileName, int mode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PlayFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.PlayFile(fileName, mode);
            return returnValue;
        }
        
        /// <summary>
        /// speed is a plain int with no bounds applied here; a caller can read the effect back with
        /// GetPlaySpeed.
        /// </summary>
        public virtual int PlayControl(int command, int speed, int mode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PlayControl", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.PlayControl(command, speed, mode);
            return returnValue;
        }
        
        public virtual int GetPlayStatus() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPlayStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.GetPlayStatus();
            return returnValue;
        }
        
        public virtual int GetPlaySpeed() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPlaySpeed", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.GetPlaySpeed();
            return returnValue;
        }
        
        public virtual int GetFrameRate() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFrameRate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.GetFrameRate();
            return returnValue;
        }
        
        /// <summary>
        /// Six ints are sent by position: channel, pan, tilt, zoom, focus, iris. Unlike
        /// SetCameraPosition, this call includes iris.
        /// </summary>
        public virtual int CameraControl(int channel, int pan, int tilt, int zoom, int focus, int iris) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CameraControl", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.CameraControl(channel, pan, tilt, zoom, focus, iris);
            return returnValue;
        }
        
        public virtual int SetCameraPosition(int channel, int pan, int tilt, int zoom, int focus) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCameraPosition", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.SetCameraPosition(channel, pan, tilt, zoom, focus);
            return returnValue;
        }
        
        /// <summary>
        /// Returns a single int for the given channel; the wrapper does not split it into pan,
        /// tilt, zoom or focus.
        /// </summary>
        public virtual int GetCameraPosition(int channel) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCameraPosition", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.GetCameraPosition(channel);
            return returnValue;
        }
        
        /// <summary>
        /// data is forwarded uninterpreted, and its meaning depends on command as the control
        /// defines it.
        /// </summary>
        public virtual int CameraOperation(int channel, int command, int data, int mode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CameraOperation", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.CameraOperation(channel, command, data, mode);
            return returnValue;
        }
        
        public virtual int AlarmOperation(int channel, int command, int mode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AlarmOperation", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.AlarmOperation(channel, command, mode);
            return returnValue;
        }
        
        public virtual int GetAlarmStatus() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAlarmStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.GetAlarmStatus();
            return returnValue;
        }
        
        public virtual int GetDeviceStatus(int channel) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDeviceStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.GetDeviceStatus(channel);
            return returnValue;
        }
        
        public virtual int GetRecCtrlStatus(int channel) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetRecCtrlStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.GetRecCtrlStatus(channel);
            return returnValue;
        }

        /// <summary>
        /// Uses the same guard-then-forward shape as the other wrappers, written with braces on
        /// separate lines.
        /// </summary>
        public virtual int GetCameraOperationStatus(int channel)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCameraOperationStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.GetCameraOperationStatus(channel);
            return returnValue;
        }

        /// <summary>
        /// The time range is passed as two unparsed strings, with type and mode as ints. Only the
        /// int from this call comes back here; no result list is built in this method.
        /// </summary>
        public virtual int Search(int channel, string startTimeDate, string endTimeDate, int type, int mode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Search", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.Search(channel, startTimeDate, endTimeDate, type, mode);
            return returnValue;
        }
        
        /// <summary>
        /// The string is returned without conversion to DateTime, so callers parse it themselves
        /// and must handle null or empty.
        /// </summary>
        public virtual string GetFrameTime() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFrameTime", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string returnValue = this.ocx.GetFrameTime();
            return returnValue;
        }
        
        /// <summary>
        /// Has no result and no argument; like Close, any failure can appear only as an exception.
        /// </summary>
        public virtual void ClearImage() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ClearImage();
        }
        
        /// <summary>
        /// Ties the control's outgoing events to this host. An exception from either step is
        /// dropped, so a failed hookup leaves the control working but no events reach the RaiseOn
        /// methods.
        /// </summary>
        protected override void CreateSink() {
            try {
                // The multicaster is created first because the cookie needs a sink object to
                // register, and it is given this control so it can call back into it.
                this.eventMulticaster = new AxipropsapiCtrlEventMulticaster(this);
                // Connects the ocx connection point for _IipropsapiCtrlEvents to the multicaster,
                // and keeps the cookie so DetachSink can undo it. ocx has to be set by
                // AttachInterfaces before this point for the connection to form.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(DrareRix._IipropsapiCtrlEvents));
            } catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Undoes CreateSink. Because every exception is caught, including the one raised when no
        /// cookie was ever made, detaching never throws.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            } catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Fills ocx from the object AxHost created. If GetOcx fails or its object does not
        /// implement IipropsapiCtrl, the exception is dropped and ocx keeps its previous value, so
        /// the wrappers go on throwing InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                // The explicit cast throws on a mismatched interface instead of yielding null,
                // which is why it sits inside the try.
                this.ocx = ((DrareRix.IipropsapiCtrl)(this.GetOcx()));
            } catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Each RaiseOn method is an internal entry point for one control event. The multicaster
        /// built in CreateSink receives this control, which lets it reach these methods. sender and
        /// e are handed to the handlers unchanged.
        /// </summary>
        internal void RaiseOnOnError(object sender, _IipropsapiCtrlEvents_OnErrorEvent e) {
            // With no subscribers the delegate field is null; the check turns the event into a
            // no-op instead of a NullReferenceException.
            if ((this.onErrorHandlers != null)) {
                // Invokes every subscribed handler in order on the calling thread; an exception
                // from one handler stops the rest and propagates to the caller.
                this.onErrorHandlers(sender, e);
            }
        }
        
        internal void RaiseOnOnDevStatus(object sender, _IipropsapiCtrlEvents_OnDevStatusEvent e) {
            if ((this.onDevStatusHandlers != null)) {
                this.onDevStatusHandlers(sender, e);
            }
        }
        
        internal void RaiseOnOnRecStatus(object sender, _IipropsapiCtrlEvents_OnRecStatusEvent e) {
            if ((this.onRecStatusHandlers != null)) {
                this.onRecStatusHandlers(sender, e);
            }
        }
        
        internal void RaiseOnOnPlayStatus(object sender, _IipropsapiCtrlEvents_OnPlayStatusEvent e) {
            if ((this.onPlayStatusHandlers != null)) {
                this.onPlayStatusHandlers(sender, e);
            }
        }
        
        internal void RaiseOnOnOpStatus(object sender, _IipropsapiCtrlEvents_OnOpStatusEvent e) {
            if ((this.onOpStatusHandlers != null)) {
                this.onOpStatusHandlers(sender, e);
            }
        }
        
        internal void RaiseOnOnAlmStatus(object sender, _IipropsapiCtrlEvents_OnAlmStatusEvent e) {
            if ((this.onAlmStatusHandlers != null)) {
                this.onAlmStatusHandlers(sender, e);
            }
        }
        
        /// <summary>
        /// This event carries no data, so handlers get System.EventArgs and only learn that the
        /// event fired.
        /// </summary>
        internal void RaiseOnOnImageRefresh(object sender, System.EventArgs e) {
            if ((this.onImageRefreshHandlers != null)) {
                this.onImageRefreshHandlers(sender, e);
            }
        }
        
        /// <summary>
        /// The CB variants such as this one carry only a status int, while the non-CB events like
        /// OnRecStatus also carry a channel.
        /// </summary>
        internal void RaiseOnOnRecStatusCB(object sender, _IipropsapiCtrlEvents_OnRecStatusCBEvent e) {
            if ((this.onRecStatusCBHandlers != null)) {
                this.onRecStatusCBHandlers(sender, e);
            }
        }
        
        internal void RaiseOnOnPlayStatusCB(object sender, _IipropsapiCtrlEvents_OnPlayStatusCBEvent e) {
            if ((this.onPlayStatusCBHandlers != null)) {
                this.onPlayStatusCBHandlers(sender, e);
            }
        }
        
        internal void RaiseOnOnOpStatusCB(object sender, _IipropsapiCtrlEvents_OnOpStatusCBEvent e) {
            if ((this.onOpStatusCBHandlers != null)) {
                this.onOpStatusCBHandlers(sender, e);
            }
        }
        
        internal void RaiseOnOnAlmStatusCB(object sender, _IipropsapiCtrlEvents_OnAlmStatusCBEvent e) {
            if ((this.onAlmStatusCBHandlers != null)) {
                this.onAlmStatusCBHandlers(sender, e);
            }
        }
        
        /// <summary>
        /// The five mouse-related methods follow the same null-check-then-invoke rule, each with
        /// its own handler field, so subscribing to one does not deliver the others.
        /// </summary>
        internal void RaiseOnMouseMoveEvent(object sender, _IipropsapiCtrlEvents_MouseMoveEvent e) {
            if ((this.mouseMoveEventHandlers != null)) {
                this.mouseMoveEventHandlers(sender, e);
            }
        }
        
        internal void RaiseOnMouseDownEvent(object sender, _IipropsapiCtrlEvents_MouseDownEvent e) {
            if ((this.mouseDownEventHandlers != null)) {
                this.mouseDownEventHandlers(sender, e);
            }
        }
        
        internal void RaiseOnMouseUpEvent(object sender, _IipropsapiCtrlEvents_MouseUpEvent e) {
            if ((this.mouseUpEventHandlers != null)) {
                this.mouseUpEventHandlers(sender, e);
            }
        }
        
        internal void RaiseOnDblClick(object sender, _IipropsapiCtrlEvents_DblClickEvent e) {
            if ((this.dblClickHandlers != null)) {
                this.dblClickHandlers(sender, e);
            }
        }
        
        internal void RaiseOnMouseWheelEvent(object sender, _IipropsapiCtrlEvents_MouseWheelEvent e) {
            if ((this.mouseWheelEventHandlers != null)) {
                this.mouseWheelEventHandlers(sender, e);
            }
        }
        
        /// <summary>
        /// OnSearchCB and OnSearchExCB both pass plain EventArgs, so they carry no search results
        /// and handlers must fetch any data through the control's methods.
        /// </summary>
        internal void RaiseOnOnSearchCB(object sender, System.EventArgs e) {
            if ((this.onSearchCBHandlers != null)) {
                this.onSearchCBHandlers(sender, e);
            }
        }
        
        internal void RaiseOnOnFtpStatusCB(object sender, _IipropsapiCtrlEvents_OnFtpStatusCBEvent e) {
            if ((this.onFtpStatusCBHandlers != null)) {
                this.onFtpStatusCBHandlers(sender, e);
            }
        }
        
        internal void RaiseOnOnSearchExCB(object sender, System.EventArgs e) {
            if ((this.onSearchExCBHandlers != null)) {
                this.onSearchExCBHandlers(sender, e);
            }
        }
        
        /// <summary>
        /// Passes the recording-status object, with its two time strings and DST flags, to the
        /// handlers unchanged.
        /// </summary>
        internal void RaiseOnOnRecordStatus(object sender, _IipropsapiCtrlEvents_OnRecordStatusEvent e) {
            if ((this.onRecordStatusHandlers != null)) {
                this.onRecordStatusHandlers(sender, e);
            }
        }
        
        internal void RaiseOnOnSaveFile(object sender, _IipropsapiCtrlEvents_OnSaveFileEvent e) {
            if ((this.onSaveFileHandlers != null)) {
                this.onSaveFileHandlers(sender, e);
            }
        }
        
        internal void RaiseOnOnConvertFile(object sender, _IipropsapiCtrlEvents_OnConvertFileEvent e) {
            if ((this.onConvertFileHandlers != null)) {
                this.onConvertFileHandlers(sender, e);
            }
        }
        
        internal void RaiseOnOnDetectAlteration(object sender, _IipropsapiCtrlEvents_OnDetectAlterationEvent e) {
            if ((this.onDetectAlterationHandlers != null)) {
                this.onDetectAlterationHandlers(sender, e);
            }
        }
        
        internal void RaiseOnOnRecStreamStatus(object sender, _IipropsapiCtrlEvents_OnRecStreamStatusEvent e) {
            if ((this.onRecStreamStatusHandlers != null)) {
                this.onRecStreamStatusHandlers(sender, e);
            }
        }
        
        internal void RaiseOnOnMP4DownloadStatus(object sender, _IipropsapiCtrlEvents_OnMP4DownloadStatusEvent e) {
            if ((this.onMP4DownloadStatusHandlers != null)) {
                this.onMP4DownloadStatusHandlers(sender, e);
            }
        }
    }
    /// <summary>
    /// Holds an OnError event's values in public mutable fields; the constructor copies its
    /// arguments without validation, so description may be null.
    /// </summary>
    public class _IipropsapiCtrlEvents_OnErrorEvent {

        public int errorCode;

        public string description;

        public _IipropsapiCtrlEvents_OnErrorEvent(int errorCode, string description) {
            this.errorCode = errorCode;
            this.description = description;
        }
    }

    /// <summary>
    /// Pairs a channel with a status int; OnRecStatus, OnPlayStatus and OnOpStatus below use the
    /// same two-field shape but are separate types, so handlers are not interchangeable.
    /// </summary>
    public class _IipropsapiCtrlEvents_OnDevStatusEvent {

        public int channel;

        public int status;

        public _IipropsapiCtrlEvents_OnDevStatusEvent(int channel, int status) {
            this.channel = channel;
            this.status = status;
        }
    }

    public class _IipropsapiCtrlEvents_OnRecStatusEvent {

        public int channel;

        public int status;

        public _IipropsapiCtrlEvents_OnRecStatusEvent(int channel, int status) {
            this.channel = channel;
            this.status = status;
        }
    }

    public class _IipropsapiCtrlEvents_OnPlayStatusEvent {

        public int channel;

        public int status;

        public _IipropsapiCtrlEvents_OnPlayStatusEvent(int channel, int status) {
            this.channel = channel;
            this.status = status;
        }
    }

    public class _IipropsapiCtrlEvents_OnOpStatusEvent {

        public int channel;

        public int status;

        public _IipropsapiCtrlEvents_OnOpStatusEvent(int channel, int status) {
            this.channel = channel;
            this.status = status;
        }
    }

    /// <summary>
    /// Adds an alarmtype and a timeDate string to the channel and status; timeDate is kept as
    /// received and not parsed.
    /// </summary>
    public class _IipropsapiCtrlEvents_OnAlmStatusEvent {

        public int channel;

        public int alarmtype;

        public string timeDate;

        public int status;

        public _IipropsapiCtrlEvents_OnAlmStatusEvent(int channel, int alarmtype, string timeDate, int status) {
            this.channel = channel;
            this.alarmtype = alarmtype;
            this.timeDate = timeDate;
            this.status = status;
        }
    }

    /// <summary>
    /// Carries only a status int. The four CB status classes share this shape but remain distinct
    /// types.
    /// </summary>
    public class _IipropsapiCtrlEvents_OnRecStatusCBEvent {

        public int status;

        public _IipropsapiCtrlEvents_OnRecStatusCBEvent(int status) {
            this.status = status;
        }
    }

    public class _IipropsapiCtrlEvents_OnPlayStatusCBEvent {

        public int status;

        public _IipropsapiCtrlEvents_OnPlayStatusCBEvent(int status) {
            this.status = status;
        }
    }

    public class _IipropsapiCtrlEvents_OnOpStatusCBEvent {

        public int status;

        public _IipropsapiCtrlEvents_OnOpStatusCBEvent(int status) {
            this.status = status;
        }
    }

    public class _IipropsapiCtrlEvents_OnAlmStatusCBEvent {

        public int status;

        public _IipropsapiCtrlEvents_OnAlmStatusCBEvent(int status) {
            this.status = status;
        }
    }

    /// <summary>
    /// button and shift are short and the coordinates are int, copied as given. MouseDown, MouseUp
    /// and DblClick below use the same four fields.
    /// </summary>
    public class _IipropsapiCtrlEvents_MouseMoveEvent {

        public short button;

        public short shift;

        public int x;

        public int y;

        public _IipropsapiCtrlEvents_MouseMoveEvent(short button, short shift, int x, int y) {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    public class _IipropsapiCtrlEvents_MouseDownEvent {

        public short button;

        public short shift;

        public int x;

        public int y;

        public _IipropsapiCtrlEvents_MouseDownEvent(short button, short shift, int x, int y) {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    public class _IipropsapiCtrlEvents_MouseUpEvent {

        public short button;

        public short shift;

        public int x;

        public int y;

        public _IipropsapiCtrlEvents_MouseUpEvent(short button, short shift, int x, int y) {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    public class _IipropsapiCtrlEvents_DblClickEvent {

        public short button;

        public short shift;

        public int x;

        public int y;

        public _IipropsapiCtrlEvents_DblClickEvent(short button, short shift, int x, int y) {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    /// Adds a short wheel value to the mouse fields; it is stored as received with no scaling, so a
    /// value of 120 stays 120.
    /// </summary>
    public class _IipropsapiCtrlEvents_MouseWheelEvent {

        public short button;

        public short shift;

        public short wheel;

        public int x;

        public int y;

        public _IipropsapiCtrlEvents_MouseWheelEvent(short button, short shift, short wheel, int x, int y) {
            this.button = button;
            this.shift = shift;
            this.wheel = wheel;
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    /// Carries only the status int handed to the constructor.
    /// </summary>
    public class _IipropsapiCtrlEvents_OnFtpStatusCBEvent {

        public int status;

        public _IipropsapiCtrlEvents_OnFtpStatusCBEvent(int status) {
            this.status = status;
        }
    }

    /// <summary>
    /// isDst and isDstNext are ints rather than bools, so any nonzero value reaches handlers as is.
    /// timeDate and nextRecTime stay unparsed strings.
    /// </summary>
    public class _IipropsapiCtrlEvents_OnRecordStatusEvent {

        public int recType;

        public string timeDate;

        public int isDst;

        public string nextRecTime;

        public int isDstNext;

        public _IipropsapiCtrlEvents_OnRecordStatusEvent(int recType, string timeDate, int isDst, string nextRecTime, int isDstNext) {
            this.recType = recType;
            this.timeDate = timeDate;
            this.isDst = isDst;
            this.nextRecTime = nextRecTime;
            this.isDstNext = isDstNext;
        }
    }

    /// <summary>
    /// Pairs a status with the fileName it refers to; the name is stored unchanged and may be null.
    /// </summary>
    public class _IipropsapiCtrlEvents_OnSaveFileEvent {

        public int status;

        public string fileName;

        public _IipropsapiCtrlEvents_OnSaveFileEvent(int status, string fileName) {
            this.status = status;
            this.fileName = fileName;
        }
    }

    /// <summary>
    /// Stores fileNo and progress as raw ints; no percentage range is enforced, so values outside 0
    /// to 100 pass through.
    /// </summary>
    public class _IipropsapiCtrlEvents_OnConvertFileEvent {

        public int fileNo;

        public int progress;

        public _IipropsapiCtrlEvents_OnConvertFileEvent(int fileNo, int progress) {
            this.fileNo = fileNo;
            this.progress = progress;
        }
    }

    /// <summary>
    /// result is an int code and fileName a string, both copied without checks.
    /// </summary>
    public class _IipropsapiCtrlEvents_OnDetectAlterationEvent {

        public int result;

        public string fileName;

        public _IipropsapiCtrlEvents_OnDetectAlterationEvent(int result, string fileName) {
            this.result = result;
            this.fileName = fileName;
        }
    }

    /// <summary>
    /// Holds status, creationTime as an unparsed string, duration as an int with no unit applied
    /// here, and fileName.
    /// </summary>
    public class _IipropsapiCtrlEvents_OnRecStreamStatusEvent {

        public int status;

        public string creationTime;

        public int duration;

        public string fileName;

        public _IipropsapiCtrlEvents_OnRecStreamStatusEvent(int status, string creationTime, int duration, string fileName) {
            this.status = status;
            this.creationTime = creationTime;
            this.duration = duration;
            this.fileName = fileName;
        }
    }

    /// <summary>
    /// Same status-plus-fileName shape as OnSaveFile, but a separate type with its own handler
    /// field in the control.
    /// </summary>
    public class _IipropsapiCtrlEvents_OnMP4DownloadStatusEvent {

        public int status;

        public string fileName;

        public _IipropsapiCtrlEvents_OnMP4DownloadStatusEvent(int status, string fileName) {
            this.status = status;
            this.fileName = fileName;
        }
    }
}
