/*
 * Exposes methods of the hosted ActiveX control as ordinary .NET methods on an AxHost-derived
 * wrapper. Every method follows one path. It checks that the ocx interface reference is set and
 * throws InvalidActiveXStateException naming the method if it is not. Otherwise it passes the
 * arguments, in the same order, to the same-named ocx method and returns that result. The ocx
 * reference is the only shared state, so the only required order is that the interface exists
 * before any of these methods runs. The two image getters add one step, converting a COM picture
 * into a System.Drawing.Image; nothing else is computed or validated here.
 */
namespace AxDrareRix
{
    using System.Drawing;
    using System.Windows.Forms;
    
    
    public partial class AxipropsapiCtrl : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// All methods below share this pattern. A null ocx ends the call with an exception;
        /// otherwise id goes to the control unchanged and its int result comes back untouched.
        /// Because the method is virtual, a derived class can intercept the call before it reaches
        /// the control.
        /// </summary>
        public virtual int GetCroppingRect(int id)
        {
            // The guard runs before any use of ocx. Without it, a missing interface would show up
            // as a NullReferenceException from the next line rather than as the AxHost state
            // exception.
            if ((this.ocx == null))
            {
                // The string matches this method's name and the kind is MethodInvoke, so the
                // exception says which ActiveX call was attempted. Every copy of this line below
                // uses its own method name, and that literal has to be updated by hand if a method
                // is renamed.
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCroppingRect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // No range check on id happens in C#. For example, GetCroppingRect(3) sends 3 as is,
            // and whatever int the control returns, error value or not, reaches the caller.
            int _retorno = this.ocx.GetCroppingRect(id);
            // The result goes back without any mapping, so callers must interpret the control's
            // int codes themselves.
            return _retorno;
        }
        
        /// <summary>
        /// The rectangle is given as two corners, left-top (ltX, ltY) and right-bottom (rbX, rbY).
        /// The wrapper neither orders nor clamps them: SetCroppingDrawRect(1, 10, 20, 110, 220)
        /// forwards exactly 1, 10, 20, 110, 220, and swapped corners reach the control swapped.
        /// </summary>
        public virtual int SetCroppingDrawRect(int id, int ltX, int ltY, int rbX, int rbY)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCroppingDrawRect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Arguments keep their declared order because the interface call is positional and all
            // five are int, so a transposed pair would still compile and send the wrong
            // coordinate.
            int _retorno = this.ocx.SetCroppingDrawRect(id, ltX, ltY, rbX, rbY);
            return _retorno;
        }
        
        /// <summary>
        /// Returns a single int for the id, not a Rectangle. Whatever that int holds is handed to
        /// the caller without unpacking.
        /// </summary>
        public virtual int GetCroppingDrawRect(int id)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCroppingDrawRect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.GetCroppingDrawRect(id);
            return _retorno;
        }
        
        /// <summary>
        /// mode is an opaque int at this layer. Both this setter and GetCroppingDrawEnabled go
        /// straight to the control, and the wrapper keeps no copy of the value that could drift
        /// from it.
        /// </summary>
        public virtual int SetCroppingDrawEnabled(int id, int mode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCroppingDrawEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.SetCroppingDrawEnabled(id, mode);
            return _retorno;
        }
        
        /// <summary>
        /// Reads the value from the control on every call; nothing is stored in the wrapper between
        /// calls.
        /// </summary>
        public virtual int GetCroppingDrawEnabled(int id)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCroppingDrawEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.GetCroppingDrawEnabled(id);
            return _retorno;
        }
        
        /// <summary>
        /// Ten ints are forwarded in declared order: id, mode, the two corners, then line size and
        /// line colour, then ellipse size and ellipse colour. The colours are plain ints, not
        /// System.Drawing.Color, so any packing of a colour into an int is the caller's job.
        /// </summary>
        public virtual int SetCroppingMarker(int id, int mode, int ltX, int ltY, int rbX, int rbY, int lineSize, int linecolor, int ellipseSize, int ellipseColor)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCroppingMarker", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.SetCroppingMarker(id, mode, ltX, ltY, rbX, rbY, lineSize, linecolor, ellipseSize, ellipseColor);
            return _retorno;
        }
        
        /// <summary>
        /// Only the id is sent, and the caller gets back a single int. The settings given to
        /// SetCroppingMarker are not returned field by field.
        /// </summary>
        public virtual int GetCroppingMarker(int id)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCroppingMarker", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.GetCroppingMarker(id);
            return _retorno;
        }
        
        /// <summary>
        /// channel, command, fileName, splitInterval and splitSize go out in that order as given. A
        /// null or empty fileName is not rejected here, so how such input is handled rests with the
        /// control.
        /// </summary>
        public virtual int RecStream(int channel, int command, string fileName, int splitInterval, int splitSize)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RecStream", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.RecStream(channel, command, fileName, splitInterval, splitSize);
            return _retorno;
        }
        
        /// <summary>
        /// Takes no parameters, so it cannot name a channel or file. It returns the control's
        /// single int status as is.
        /// </summary>
        public virtual int GetRecStreamStatus()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetRecStreamStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.GetRecStreamStatus();
            return _retorno;
        }
        
        /// <summary>
        /// channel and command are forwarded unchanged. C# does not check that the channel exists
        /// or that the command value is meaningful.
        /// </summary>
        public virtual int CameraWiperControl(int channel, int command)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CameraWiperControl", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.CameraWiperControl(channel, command);
            return _retorno;
        }
        
        /// <summary>
        /// Both time bounds are strings, not DateTime, so their format is neither checked nor
        /// converted here; the caller must supply text the control accepts. mode and fileName
        /// follow in declared order.
        /// </summary>
        public virtual int HttpMP4Download(int channel, int command, string startTimeDate, string endTimeDate, int mode, string fileName)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HttpMP4Download", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.HttpMP4Download(channel, command, startTimeDate, endTimeDate, mode, fileName);
            return _retorno;
        }
        
        /// <summary>
        /// Nothing is cached, so each call reflects the control's value at the moment of the call.
        /// </summary>
        public virtual int GetMP4DownloadStatus()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMP4DownloadStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.GetMP4DownloadStatus();
            return _retorno;
        }
        
        /// <summary>
        /// Returns the control's int with no unit conversion or averaging in this layer.
        /// </summary>
        public virtual int GetMP4DownloadTransRate()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMP4DownloadTransRate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.GetMP4DownloadTransRate();
            return _retorno;
        }
        
        /// <summary>
        /// A parameterless query whose int result is returned as is. The value is not interpreted
        /// here.
        /// </summary>
        public virtual int QueryHevcDec()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("QueryHevcDec", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.QueryHevcDec();
            return _retorno;
        }
        
        /// <summary>
        /// index goes to the control unchanged and a string comes back. An index the control does
        /// not recognise is not caught in C#.
        /// </summary>
        public virtual string GetHevcHWAdapterInfo(int index)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetHevcHWAdapterInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _retorno = this.ocx.GetHevcHWAdapterInfo(index);
            return _retorno;
        }
        
        /// <summary>
        /// Takes an int index, like GetHevcHWAdapterInfo, but the wrapper does not check it against
        /// anything before forwarding it.
        /// </summary>
        public virtual int SetHevcHWAdapter(int index)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetHevcHWAdapter", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.SetHevcHWAdapter(index);
            return _retorno;
        }
        
        /// <summary>
        /// id, resolution and maxframe are passed in that order. No limit or default is applied to
        /// any of them.
        /// </summary>
        public virtual int SetHEVCDecMaxRate(int id, int resolution, int maxframe)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetHEVCDecMaxRate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.SetHEVCDecMaxRate(id, resolution, maxframe);
            return _retorno;
        }
        
        /// <summary>
        /// The position goes out together with the image size it refers to, and no scaling is done
        /// here. For example, (320, 240, 640, 480) arrives as exactly those four numbers.
        /// </summary>
        public virtual int SetJoystickFCropPos(int xPos, int yPos, int imageWidth, int imageHeight)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetJoystickFCropPos", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.SetJoystickFCropPos(xPos, yPos, imageWidth, imageHeight);
            return _retorno;
        }
        
        /// <summary>
        /// zoom is an int here, while SetFCropMovePos takes zoom as a string. Callers must use the
        /// type each method declares, because the wrapper converts neither.
        /// </summary>
        public virtual int JoystickFCropPTZ(int xPos, int yPos, int zoom)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("JoystickFCropPTZ", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.JoystickFCropPTZ(xPos, yPos, zoom);
            return _retorno;
        }
        
        /// <summary>
        /// Returns one int. Any position it encodes is not split into x and y by this wrapper.
        /// </summary>
        public virtual int GetFCropMovePos()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFCropMovePos", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.GetFCropMovePos();
            return _retorno;
        }
        
        /// <summary>
        /// Takes eight arguments of mixed types: style, fisheyeRotate and the two positions are
        /// ints, zoom and seamlessZoom are strings, and image width and height come last. The
        /// strings are not parsed, so their format is the caller's concern.
        /// </summary>
        public virtual int SetFCropMovePos(int style, int fisheyeRotate, int xPos, int yPos, string zoom, string seamlessZoom, int imageWidth, int imageHeight)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetFCropMovePos", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.SetFCropMovePos(style, fisheyeRotate, xPos, yPos, zoom, seamlessZoom, imageWidth, imageHeight);
            return _retorno;
        }
        
        /// <summary>
        /// Seven arguments in order: channel, start and end time strings, dataType, eventType,
        /// fileName and mode. The time strings and fileName are forwarded without format or path
        /// checks.
        /// </summary>
        public virtual int FtpGet(int channel, string startTimeDate, string endTimeDate, int dataType, int eventType, string fileName, int mode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FtpGet", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.FtpGet(channel, startTimeDate, endTimeDate, dataType, eventType, fileName, mode);
            return _retorno;
        }
        
        /// <summary>
        /// No arguments are passed, so this call carries no handle that could pick out one
        /// particular FtpGet request.
        /// </summary>
        public virtual int FtpCancel()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FtpCancel", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.FtpCancel();
            return _retorno;
        }
        
        /// <summary>
        /// Parameterless. It returns the control's int directly, and nothing in the wrapper changes
        /// state.
        /// </summary>
        public virtual int FtpServerClose()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FtpServerClose", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.FtpServerClose();
            return _retorno;
        }
        
        /// <summary>
        /// Reads the status from the control on each call; nothing is cached here.
        /// </summary>
        public virtual int GetFtpStatus()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFtpStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.GetFtpStatus();
            return _retorno;
        }
        
        /// <summary>
        /// Returns the rate exactly as the control reports it, with no unit conversion.
        /// </summary>
        public virtual int GetFtpTransRate()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFtpTransRate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.GetFtpTransRate();
            return _retorno;
        }
        
        /// <summary>
        /// The return type is int, so this signature cannot represent a byte count above
        /// int.MaxValue.
        /// </summary>
        public virtual int GetFtpTransByte()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFtpTransByte", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.GetFtpTransByte();
            return _retorno;
        }
        
        /// <summary>
        /// fileName is passed as given, with no extension or directory check. The int result is the
        /// only feedback the caller gets.
        /// </summary>
        public virtual int SaveJpegImage(string fileName)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveJpegImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.SaveJpegImage(fileName);
            return _retorno;
        }
        
        /// <summary>
        /// The search window is two strings plus type and mode ints. Nothing here parses the dates
        /// or checks that the start comes before the end.
        /// </summary>
        public virtual int SearchEx(int channel, string startTimeDate, string endTimeDate, int type, int mode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SearchEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.SearchEx(channel, startTimeDate, endTimeDate, type, mode);
            return _retorno;
        }
        
        /// <summary>
        /// Returns the control's string directly. It is not parsed into a time zone object here.
        /// </summary>
        public virtual string GetDevTimeZone()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDevTimeZone", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _retorno = this.ocx.GetDevTimeZone();
            return _retorno;
        }
        
        /// <summary>
        /// Parameterless; the control's int result is returned unchanged.
        /// </summary>
        public virtual int ClearWaitingFunc()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearWaitingFunc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.ClearWaitingFunc();
            return _retorno;
        }
        
        /// <summary>
        /// The count comes straight from the control on every call, so it can differ between two
        /// consecutive reads.
        /// </summary>
        public virtual int GetWaitingFuncCount()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetWaitingFuncCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.GetWaitingFuncCount();
            return _retorno;
        }
        
        /// <summary>
        /// type and maxCount are forwarded unchanged, and a zero or negative maxCount is not
        /// rejected here. The log arrives as one string with no splitting into entries.
        /// </summary>
        public virtual string GetDeviceLog(int type, int maxCount)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDeviceLog", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _retorno = this.ocx.GetDeviceLog(type, maxCount);
            return _retorno;
        }
        
        /// <summary>
        /// Returns one int with no further processing.
        /// </summary>
        public virtual int GetDevCurrentInfo()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDevCurrentInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.GetDevCurrentInfo();
            return _retorno;
        }
        
        /// <summary>
        /// key is sent as given, including a null or empty string, and the string reply is returned
        /// unmodified.
        /// </summary>
        public virtual string GetInfoString(string key)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetInfoString", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _retorno = this.ocx.GetInfoString(key);
            return _retorno;
        }
        
        /// <summary>
        /// Takes twenty-seven arguments: channel, two time strings and mask, then four blocks a to
        /// d, then image width, height and mode. Each block has a sensitivity followed by four
        /// corner values: x and y of top-left, then of bottom-right. Every block member is int, so
        /// the compiler cannot catch a value placed in the wrong block or slot.
        /// </summary>
        public virtual int VmdSearchEx(int channel, string startTimeDate, string endTimeDate, int mask, int aSensitivity, int axTopLeft, int ayTopLeft, int axBottomRight, int ayBottomRight, int bSensitivity, int bxTopLeft, int byTopLeft, int bxBottomRight, int byBottomRight, int cSensitivity, int cxTopLeft, int cyTopLeft, int cxBottomRight, int cyBottomRight, int dSensitivity, int dxTopLeft, int dyTopLeft, int dxBottomRight, int dyBottomRight, int imageWidth, int imageHeight, int mode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VmdSearchEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The forwarding order mirrors the parameter list exactly. Reordering any argument
            // here would send a sensitivity or coordinate to the wrong region without any compile
            // error.
            int _retorno = this.ocx.VmdSearchEx(channel, startTimeDate, endTimeDate, mask, aSensitivity, axTopLeft, ayTopLeft, axBottomRight, ayBottomRight, bSensitivity, bxTopLeft, byTopLeft, bxBottomRight, byBottomRight, cSensitivity, cxTopLeft, cyTopLeft, cxBottomRight, cyBottomRight, dSensitivity, dxTopLeft, dyTopLeft, dxBottomRight, dyBottomRight, imageWidth, imageHeight, mode);
            return _retorno;
        }
        
        /// <summary>
        /// No arguments and no handle are passed, and the control's int result comes back
        /// unchanged.
        /// </summary>
        public virtual int SearchCancel()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SearchCancel", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.SearchCancel();
            return _retorno;
        }
        
        /// <summary>
        /// timeDate is a string and isDst is a separate int flag, so daylight saving is not derived
        /// from the string here; the caller must set the flag.
        /// </summary>
        public virtual int PlayControlByTime(string timeDate, int isDst, int mode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PlayControlByTime", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.PlayControlByTime(timeDate, isDst, mode);
            return _retorno;
        }
        
        /// <summary>
        /// Returns one int. Width and height are not separated into a Size here.
        /// </summary>
        public virtual int GetImageResolution()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetImageResolution", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.GetImageResolution();
            return _retorno;
        }
        
        /// <summary>
        /// The two position ints go straight to the control, with no clamping to the image size.
        /// </summary>
        public virtual int DigitalZoomMove(int xPosition, int yPosition)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DigitalZoomMove", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.DigitalZoomMove(xPosition, yPosition);
            return _retorno;
        }
        
        /// <summary>
        /// Reads the current value from the control each time; the wrapper holds no local copy.
        /// </summary>
        public virtual int GetDigitalZoomPosition()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDigitalZoomPosition", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.GetDigitalZoomPosition();
            return _retorno;
        }
        
        /// <summary>
        /// The IntelligentView setters and getters below come in pairs keyed by type. Each setter
        /// forwards type and one value, each getter forwards only type, and the wrapper stores
        /// nothing, so every read goes back to the control.
        /// </summary>
        public virtual int SetIntelligentView(int type, int command)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetIntelligentView", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.SetIntelligentView(type, command);
            return _retorno;
        }
        
        /// <summary>
        /// Only type is sent, and the single int reply is returned.
        /// </summary>
        public virtual int GetIntelligentView(int type)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetIntelligentView", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.GetIntelligentView(type);
            return _retorno;
        }
        
        /// <summary>
        /// color is a plain int, not a System.Drawing.Color, so any packing of channels into it is
        /// done by the caller.
        /// </summary>
        public virtual int SetIntelligentViewColor(int type, int color)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetIntelligentViewColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.SetIntelligentViewColor(type, color);
            return _retorno;
        }
        
        /// <summary>
        /// Returns the colour as the same kind of int SetIntelligentViewColor accepts, with no
        /// conversion to Color.
        /// </summary>
        public virtual int GetIntelligentViewColor(int type)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetIntelligentViewColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.GetIntelligentViewColor(type);
            return _retorno;
        }
        
        /// <summary>
        /// size passes through unchecked; zero or negative values are not filtered here.
        /// </summary>
        public virtual int SetIntelligentViewSize(int type, int size)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetIntelligentViewSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.SetIntelligentViewSize(type, size);
            return _retorno;
        }
        
        /// <summary>
        /// Returns the control's int for type without change.
        /// </summary>
        public virtual int GetIntelligentViewSize(int type)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetIntelligentViewSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.GetIntelligentViewSize(type);
            return _retorno;
        }
        
        /// <summary>
        /// time is an int with no unit conversion applied here.
        /// </summary>
        public virtual int SetIntelligentViewTrackTime(int type, int time)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetIntelligentViewTrackTime", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.SetIntelligentViewTrackTime(type, time);
            return _retorno;
        }
        
        /// <summary>
        /// Reads the value back from the control; nothing is remembered from the setter.
        /// </summary>
        public virtual int GetIntelligentViewTrackTime(int type)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetIntelligentViewTrackTime", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.GetIntelligentViewTrackTime(type);
            return _retorno;
        }
        
        /// <summary>
        /// Eleven arguments in order: id, command, text, x and y position, align, font name, font
        /// size, two colours and style. text and font are strings sent without checks, and the
        /// colours are ints. TitleOperationEx takes the same list plus a trailing transmissivity.
        /// </summary>
        public virtual int TitleOperation(int id, int command, string text, int xPosition, int yPosition, int align, string font, int fontSize, int foreColor, int borderColor, int style)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TitleOperation", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.TitleOperation(id, command, text, xPosition, yPosition, align, font, fontSize, foreColor, borderColor, style);
            return _retorno;
        }
        
        /// <summary>
        /// Returns the control's string for id without changes.
        /// </summary>
        public virtual string GetTitle(int id)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetTitle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string _retorno = this.ocx.GetTitle(id);
            return _retorno;
        }
        
        /// <summary>
        /// After id, command, color and size, the box corners are given as top-left then
        /// bottom-right. There is no normalisation, so xTopLeft greater than xBottomRight is
        /// forwarded as is.
        /// </summary>
        public virtual int BoxOperation(int id, int command, int color, int size, int xTopLeft, int yTopLeft, int xBottomRight, int yBottomRight)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BoxOperation", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.BoxOperation(id, command, color, size, xTopLeft, yTopLeft, xBottomRight, yBottomRight);
            return _retorno;
        }
        
        /// <summary>
        /// command, fileName, formatType, audioEnable and splitInterval are forwarded in that
        /// order. audioEnable is an int, not a bool, so whatever integer the caller passes is sent
        /// unchanged.
        /// </summary>
        public virtual int SaveFile(int command, string fileName, int formatType, int audioEnable, int splitInterval)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.SaveFile(command, fileName, formatType, audioEnable, splitInterval);
            return _retorno;
        }
        
        /// <summary>
        /// Unlike the int-returning methods, this one converts the control's stdole.IPicture into a
        /// System.Drawing.Image through AxHost.GetPictureFromIPicture before returning.
        /// </summary>
        public virtual System.Drawing.Image GetJpegImage()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetJpegImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The raw COM picture is held only in this local until it is converted.
            stdole.IPicture _retorno_picture = this.ocx.GetJpegImage();
            // Image implements IDisposable, so the caller holds the returned object and is
            // responsible for disposing it.
            return GetPictureFromIPicture(_retorno_picture);
        }
        
        /// <summary>
        /// Writes through the control using fileName and returns only an int, whereas
        /// GetBitmapImage returns the picture itself.
        /// </summary>
        public virtual int SaveBitmapImage(string fileName)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveBitmapImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.SaveBitmapImage(fileName);
            return _retorno;
        }
        
        /// <summary>
        /// Uses the same conversion path as GetJpegImage: an IPicture from the control is turned
        /// into an Image by GetPictureFromIPicture.
        /// </summary>
        public virtual System.Drawing.Image GetBitmapImage()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetBitmapImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            stdole.IPicture _retorno_picture = this.ocx.GetBitmapImage();
            // As with the JPEG getter, the returned Image is disposable, and disposing it is up to
            // the caller.
            return GetPictureFromIPicture(_retorno_picture);
        }
        
        /// <summary>
        /// command goes through unchanged, and the int result is returned directly.
        /// </summary>
        public virtual int AudioSend(int command)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AudioSend", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.AudioSend(command);
            return _retorno;
        }
        
        /// <summary>
        /// Parameterless status read that goes to the control on each call.
        /// </summary>
        public virtual int GetAudioSendStatus()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAudioSendStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.GetAudioSendStatus();
            return _retorno;
        }
        
        /// <summary>
        /// channel, the position and the image size it refers to are sent together, with no scaling
        /// here. For example, (1, 100, 50, 640, 480) is sent as exactly those five ints.
        /// </summary>
        public virtual int CameraCentering(int channel, int xPosition, int yPosition, int imageWidth, int imageHeight)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CameraCentering", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.CameraCentering(channel, xPosition, yPosition, imageWidth, imageHeight);
            return _retorno;
        }
        
        /// <summary>
        /// channel, alarmTermNo and command are forwarded in that order without range checks.
        /// </summary>
        public virtual int CameraAuxControl(int channel, int alarmTermNo, int command)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CameraAuxControl", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.CameraAuxControl(channel, alarmTermNo, command);
            return _retorno;
        }
        
        /// <summary>
        /// Takes the same channel and alarmTermNo pair as CameraAuxControl and returns the
        /// control's int for it.
        /// </summary>
        public virtual int GetCameraAuxStatus(int channel, int alarmTermNo)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCameraAuxStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.GetCameraAuxStatus(channel, alarmTermNo);
            return _retorno;
        }
        
        /// <summary>
        /// Parameterless; the int result is returned unchanged.
        /// </summary>
        public virtual int MultiSyncPause()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MultiSyncPause", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.MultiSyncPause();
            return _retorno;
        }
        
        /// <summary>
        /// The syncTime string and the isDst flag are separate, as in PlayControlByTime, and
        /// neither is validated here.
        /// </summary>
        public virtual int MultiSyncTime(string syncTime, int isDst)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MultiSyncTime", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.MultiSyncTime(syncTime, isDst);
            return _retorno;
        }
        
        /// <summary>
        /// Returns one int with no decoding into coordinates.
        /// </summary>
        public virtual int GetPicturePosition()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPicturePosition", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.GetPicturePosition();
            return _retorno;
        }
        
        /// <summary>
        /// Ten arguments: command, output fileName, fileList, format, width, height, audioMode,
        /// splitInterval, refreshInterval and videoQuality. fileList is a single string, so any
        /// list structure inside it is the caller's to build; nothing is split or joined here.
        /// </summary>
        public virtual int ConvertFile(int command, string fileName, string fileList, int format, int width, int height, int audioMode, int splitInterval, int refreshInterval, int videoQuality)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ConvertFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.ConvertFile(command, fileName, fileList, format, width, height, audioMode, splitInterval, refreshInterval, videoQuality);
            return _retorno;
        }
        
        /// <summary>
        /// channel, command, streamType and streamNo are all ints forwarded in order, so a swap
        /// between them would compile.
        /// </summary>
        public virtual int SetMultiAutoStMode(int channel, int command, int streamType, int streamNo)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetMultiAutoStMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.SetMultiAutoStMode(channel, command, streamType, streamNo);
            return _retorno;
        }
        
        /// <summary>
        /// The timeDate string and the isDst flag go to the control as given, with no local clock
        /// conversion.
        /// </summary>
        public virtual int SetCameraTime(string timeDate, int isDst)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCameraTime", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.SetCameraTime(timeDate, isDst);
            return _retorno;
        }
        
        /// <summary>
        /// id is a string here, unlike the int ids elsewhere, and it is forwarded without checks.
        /// </summary>
        public virtual int SetPersonalID(string id)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetPersonalID", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.SetPersonalID(id);
            return _retorno;
        }
        
        /// <summary>
        /// Returns an int rather than a string for the given fileName, and the result is not
        /// decoded here.
        /// </summary>
        public virtual int GetFileInfo(string fileName)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFileInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.GetFileInfo(fileName);
            return _retorno;
        }
        
        /// <summary>
        /// fileName, type and value are forwarded in order. value is always text at this layer,
        /// whatever type is chosen.
        /// </summary>
        public virtual int SetFileInfo(string fileName, int type, string value)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetFileInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.SetFileInfo(fileName, type, value);
            return _retorno;
        }
        
        /// <summary>
        /// zoom_r and focus_length are ints passed through with no unit conversion.
        /// </summary>
        public virtual int SetCorrectDistortionParam(int zoom_r, int focus_length)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCorrectDistortionParam", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.SetCorrectDistortionParam(zoom_r, focus_length);
            return _retorno;
        }
        
        /// <summary>
        /// x and y are forwarded directly, with no clamping.
        /// </summary>
        public virtual int DistortionAdjust(int x, int y)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DistortionAdjust", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.DistortionAdjust(x, y);
            return _retorno;
        }
        
        /// <summary>
        /// command and fileName go to the control unchanged, and its int answer is returned.
        /// </summary>
        public virtual int DetectAlteration(int command, string fileName)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DetectAlteration", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.DetectAlteration(command, fileName);
            return _retorno;
        }
        
        /// <summary>
        /// command is forwarded as is, and the wrapper records nothing about the result.
        /// </summary>
        public virtual int SetFtpPermissionCam(int command)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetFtpPermissionCam", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.SetFtpPermissionCam(command);
            return _retorno;
        }
        
        /// <summary>
        /// imageType is sent alone, and only an int comes back, not a list object.
        /// </summary>
        public virtual int FtpGetFileList(int imageType)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FtpGetFileList", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.FtpGetFileList(imageType);
            return _retorno;
        }
        
        /// <summary>
        /// srcFileName and distFileName are both strings, so swapping them compiles; the declared
        /// order must be kept.
        /// </summary>
        public virtual int FtpGetCam(string srcFileName, string distFileName, int mode)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FtpGetCam", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.FtpGetCam(srcFileName, distFileName, mode);
            return _retorno;
        }
        
        /// <summary>
        /// fileName is passed without a null or empty check.
        /// </summary>
        public virtual int FtpDeleteCamFile(string fileName)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FtpDeleteCamFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.FtpDeleteCamFile(fileName);
            return _retorno;
        }
        
        /// <summary>
        /// imageType is forwarded as is, and the result is returned unchanged.
        /// </summary>
        public virtual int FtpDeleteCam(int imageType)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FtpDeleteCam", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.FtpDeleteCam(imageType);
            return _retorno;
        }
        
        /// <summary>
        /// command goes straight through, and the int result is returned.
        /// </summary>
        public virtual int CameraLEDControl(int command)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CameraLEDControl", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retorno = this.ocx.CameraLEDControl(command);
            return _retorno;
        }
        
        /// <summary>
        /// Forwards the same arguments as TitleOperation, with transmissivity added as the twelfth.
        /// The two are separate methods, so a change to one is not reflected in the other.
        /// </summary>
        public virtual int TitleOperationEx(int id, int command, string text, int xPosition, int yPosition, int align, string font, int fontSize, int foreColor, int borderColor, int style, int transmissivity)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TitleOperationEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The argument order must stay aligned with the declared list. The neighbouring ints
            // fontSize, foreColor, borderColor, style and transmissivity would accept a swap
            // without a compile error.
            int _retorno = this.ocx.TitleOperationEx(id, command, text, xPosition, yPosition, align, font, fontSize, foreColor, borderColor, style, transmissivity);
            return _retorno;
        }
    }
}
