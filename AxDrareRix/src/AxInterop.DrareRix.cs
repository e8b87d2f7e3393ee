/*
 * Exposes the properties of a hosted ActiveX control to Windows Forms code as typed .NET
 * properties on an AxHost subclass. Each accessor first checks that the underlying control object
 * in ocx is present. If it is not, the accessor throws InvalidActiveXStateException, naming the
 * member and whether a get or a set failed. Otherwise it forwards the read or write unchanged to
 * the member of the same name on that object, with no caching, conversion or validation. Reads
 * therefore reflect the control's current state, and writes take effect only as the control
 * accepts them. Every property is hidden from designer serialization and carries a DispId that
 * binds it to one dispatch member of the control.
 */
namespace AxDrareRix
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class AxipropsapiCtrl : AxHost
    {
        /// <summary>
        /// Hidden keeps the designer from writing this value into InitializeComponent, so it must
        /// be set in code after the control exists. The DispId must match the ActiveX control's
        /// dispatch ID for this member; renumbering it would bind the wrapper to a different
        /// member.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(40)]
        public virtual int H264Port
        {
            // Each read goes through to the ActiveX instance with no local copy. Two reads in a
            // row can therefore return different numbers if the control changes the value between
            // them.
            get
            {
                // ocx is null until the ActiveX instance has been attached to this host, or after
                // it is released. Every accessor checks it first so that early or late access
                // raises InvalidActiveXStateException instead of a NullReferenceException.
                if ((this.ocx == null))
                {
                    // The exception carries the member name and PropertyGet so the caller can see
                    // which access ran before the control was ready. This name must be kept in
                    // step with the property name.
                    throw new AxHost.InvalidActiveXStateException("H264Port", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The int comes back from the control untouched. No conversion, clamping or
                // default value is applied on the .NET side.
                return this.ocx.H264Port;
            }
            // Writes use the same guard as reads. Assigning before the control is attached throws
            // at once, and the value is not held anywhere to be applied later.
            set
            {
                // This is the same check as in the getter. Both halves need it because either one
                // can be the first access made on the property.
                if ((this.ocx == null))
                {
                    // PropertySet is passed here so a failed write can be told apart from a failed
                    // read of the same property.
                    throw new AxHost.InvalidActiveXStateException("H264Port", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The value is passed through unchecked, so any range or validity check is left to
                // the ActiveX control.
                this.ocx.H264Port = value;
            }
        }
        
        /// <summary>
        /// Like the port, this is a raw int of the control. The wrapper attaches no meaning to
        /// particular numbers, and DispId 41 follows H264Port's 40 in the control's numbering.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(41)]
        public virtual int H264Resolution
        {
            // The property is virtual, so a subclass may override this getter. An override that
            // skips the ocx check would let a NullReferenceException through in place of the
            // InvalidActiveXStateException.
            get
            {
                if ((this.ocx == null))
                {
                    // The first argument must match this property's own name for the error to
                    // point at the right member. A block copied to a new property without renaming
                    // this string would report the wrong one.
                    throw new AxHost.InvalidActiveXStateException("H264Resolution", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.H264Resolution;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("H264Resolution", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The assignment is a direct pass-through. If the control refuses the value, any
                // error comes from the call into the control, not from a check here.
                this.ocx.H264Resolution = value;
            }
        }
        
        /// <summary>
        /// This is another int forwarded in both directions. Nothing here ties it to the other port
        /// properties, so setting one changes no other at this layer.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(42)]
        public virtual int FtpPort
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FtpPort", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Every access costs one call into the control. Code that reads this in a loop
                // pays that cost on each pass, because nothing is remembered between reads.
                return this.ocx.FtpPort;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FtpPort", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FtpPort = value;
            }
        }
        
        /// <summary>
        /// The property is typed as int rather than as an enum, so the wrapper does not restrict it
        /// to named values. Callers pass the raw numbers the control expects.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(43)]
        public virtual int FtpTransMode
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FtpTransMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FtpTransMode;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FtpTransMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FtpTransMode = value;
            }
        }
        
        /// <summary>
        /// This switch is forwarded like any other int. Writing it only changes the control's
        /// setting, and no .NET event subscription is made or removed in this accessor.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(44)]
        public virtual int OnFtpStatusCBEnable
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("OnFtpStatusCBEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OnFtpStatusCBEnable;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("OnFtpStatusCBEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The setter returns as soon as the call into the control returns. Whatever the
                // control does afterwards is not awaited or observed here.
                this.ocx.OnFtpStatusCBEnable = value;
            }
        }
        
        /// <summary>
        /// Both get and set are exposed, but they are independent forwards. The wrapper does not
        /// guarantee that a read returns the value last written.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(45)]
        public virtual int TransFrameRate
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TransFrameRate", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TransFrameRate;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TransFrameRate", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TransFrameRate = value;
            }
        }
        
        /// <summary>
        /// This has the same getter and setter shape as the properties around it. The DispIds run
        /// from 40 to 79 without gaps through this block, so each number is used once.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(46)]
        public virtual int TotalDecRate
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TotalDecRate", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TotalDecRate;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TotalDecRate", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TotalDecRate = value;
            }
        }
        
        /// <summary>
        /// To the wrapper this is just an int. It is not checked against any count, so an
        /// out-of-range number reaches the control as given.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(47)]
        public virtual int StreamNumber
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StreamNumber", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StreamNumber;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StreamNumber", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StreamNumber = value;
            }
        }
        
        /// <summary>
        /// This is forwarded as an int in both directions with the same guard. Its meaning is left
        /// entirely to the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(48)]
        public virtual int MulticastAutoConf
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MulticastAutoConf", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MulticastAutoConf;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MulticastAutoConf", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MulticastAutoConf = value;
            }
        }

        /// <summary>
        /// This is read-only with no setter, so the result can only be read back from the control
        /// after a search, never assigned from .NET.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(49)]
        public virtual string SearchResultEx
        {
            // Because there is no setter, assigning this property in C# fails at compile time, not
            // with a runtime exception.
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SearchResultEx", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Whatever string the control returns, including null, is passed back without
                // being replaced or trimmed.
                return this.ocx.SearchResultEx;
            }
        }

        /// <summary>
        /// This is an int rather than a bool because it mirrors the ActiveX property type directly.
        /// Which values turn the callback on is decided by the control, not by this wrapper.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(50)]
        public virtual int OnSearchExCBEnable
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("OnSearchExCBEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OnSearchExCBEnable;
            }
            // The setter only stores the switch on the control. It does not read SearchResultEx or
            // start anything itself.
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("OnSearchExCBEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OnSearchExCBEnable = value;
            }
        }
        
        /// <summary>
        /// The string goes to the control as is. An empty or null string is not rejected at this
        /// layer.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(51)]
        public virtual string SearchMultiChMask
        {
            // Each read returns the control's current string. The wrapper keeps no record of the
            // last value written, so it cannot compare the two.
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SearchMultiChMask", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SearchMultiChMask;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SearchMultiChMask", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SearchMultiChMask = value;
            }
        }
        
        /// <summary>
        /// As with the other int settings, zero and negative numbers are not filtered out here.
        /// What they mean is up to the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(52)]
        public virtual int SkipRecordGap
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SkipRecordGap", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SkipRecordGap;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SkipRecordGap", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SkipRecordGap = value;
            }
        }
        
        /// <summary>
        /// DigitalZoom and DigitalZoomMode are separate dispatch members. Writing one does not set
        /// the other in this wrapper, so a caller that needs both must assign both.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(53)]
        public virtual int DigitalZoom
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DigitalZoom", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DigitalZoom;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DigitalZoom", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DigitalZoom = value;
            }
        }
        
        /// <summary>
        /// DispId 54 sits between the zoom value at 53 and the read-only zoom positions at 55 and
        /// 56. These numbers must stay as the control assigns them.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(54)]
        public virtual int DigitalZoomMode
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DigitalZoomMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DigitalZoomMode;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DigitalZoomMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DigitalZoomMode = value;
            }
        }
        
        /// <summary>
        /// The zoom position is exposed read-only. It can be read here but not set through this
        /// property.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(55)]
        public virtual int DigitalZoomPositionX
        {
            // Only a getter exists here, as with the Y coordinate that follows. Trying to move the
            // zoom position by assigning it does not compile.
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DigitalZoomPositionX", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DigitalZoomPositionX;
            }
        }
        
        /// <summary>
        /// Y is fetched on its own call. Nothing holds X and Y together, so the pair may come from
        /// different moments if the zoom changes between the two reads.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(56)]
        public virtual int DigitalZoomPositionY
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DigitalZoomPositionY", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DigitalZoomPositionY;
            }
        }
        
        /// <summary>
        /// Height and width are separate read-only values reported by the control. The wrapper does
        /// not cache them, so each read goes through to the ActiveX instance.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(57)]
        public virtual int ImageResolutionHeight
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ImageResolutionHeight", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ImageResolutionHeight;
            }
        }
        
        /// <summary>
        /// Width has DispId 58 and height 57. Building a size from them takes two calls, and each
        /// can throw on its own if the control is released between them.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(58)]
        public virtual int ImageResolutionWidth
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ImageResolutionWidth", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ImageResolutionWidth;
            }
        }
        
        /// <summary>
        /// The receive-side audio properties at DispIds 59 to 61 and the send-side ones at 62 and
        /// 63 are independent members. None of these accessors reads or writes another.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(59)]
        public virtual int AudioRcvEnable
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AudioRcvEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AudioRcvEnable;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AudioRcvEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AudioRcvEnable = value;
            }
        }
        
        /// <summary>
        /// Volume is passed as a plain int. No scale or clamp is applied, so the usable range is
        /// whatever the control accepts.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(60)]
        public virtual int AudioRcvVolume
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AudioRcvVolume", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AudioRcvVolume;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AudioRcvVolume", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AudioRcvVolume = value;
            }
        }
        
        /// <summary>
        /// Mute is an int rather than a bool, so values other than zero and one can be written.
        /// They are forwarded as they are.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(61)]
        public virtual int AudioRcvMute
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AudioRcvMute", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AudioRcvMute;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AudioRcvMute", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AudioRcvMute = value;
            }
        }
        
        /// <summary>
        /// This mirrors AudioRcvVolume but is a different dispatch member. Setting one volume
        /// leaves the other untouched at this layer.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(62)]
        public virtual int AudioSendVolume
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AudioSendVolume", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AudioSendVolume;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AudioSendVolume", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AudioSendVolume = value;
            }
        }
        
        /// <summary>
        /// Setting mute here does not write AudioSendVolume. This wrapper keeps no coupling between
        /// mute and volume.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(63)]
        public virtual int AudioSendMute
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AudioSendMute", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AudioSendMute;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AudioSendMute", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AudioSendMute = value;
            }
        }
        
        /// <summary>
        /// This and the other On...Enable properties are plain int switches with no validation
        /// here. Any value is forwarded to the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(64)]
        public virtual int OnRecordStatusEnable
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("OnRecordStatusEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OnRecordStatusEnable;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("OnRecordStatusEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OnRecordStatusEnable = value;
            }
        }
        
        /// <summary>
        /// Turning this on or off only writes the control's property. No handler is added by this
        /// accessor, so any effect is produced inside the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(65)]
        public virtual int OnSaveFileEnable
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("OnSaveFileEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OnSaveFileEnable;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("OnSaveFileEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OnSaveFileEnable = value;
            }
        }
        
        /// <summary>
        /// Unlike most settings in this block, this is a string. It is read and written without
        /// trimming or parsing, so its format is set by the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(66)]
        public virtual string MultiScreenChannel
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MultiScreenChannel", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MultiScreenChannel;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("MultiScreenChannel", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MultiScreenChannel = value;
            }
        }
        
        /// <summary>
        /// The four PicturePos values are read-only and fetched one at a time. A rectangle built
        /// from them may mix values from different moments if the picture moves between reads.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(67)]
        public virtual int PicturePosTopX
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PicturePosTopX", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PicturePosTopX;
            }
        }
        
        /// <summary>
        /// Top Y is read separately from top X. Each coordinate read repeats the null check and can
        /// fail on its own.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(68)]
        public virtual int PicturePosTopY
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PicturePosTopY", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PicturePosTopY;
            }
        }
        
        /// <summary>
        /// The bottom corner uses DispIds 69 and 70. Nothing here checks that the bottom corner
        /// lies below or to the right of the top corner.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(69)]
        public virtual int PicturePosBottomX
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PicturePosBottomX", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PicturePosBottomX;
            }
        }
        
        /// <summary>
        /// A caller wanting a width or height subtracts these values from the top ones itself. No
        /// combined rectangle property is offered here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(70)]
        public virtual int PicturePosBottomY
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PicturePosBottomY", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PicturePosBottomY;
            }
        }
        
        /// <summary>
        /// This writable mode sits next to the read-only picture position values. Setting it does
        /// not hand back new positions, so they must be read again afterwards to see the current
        /// ones.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(71)]
        public virtual int PictureFitMode
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PictureFitMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PictureFitMode;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PictureFitMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PictureFitMode = value;
            }
        }
        
        /// <summary>
        /// This is a writable int mode. Like the others, its setter performs only the guarded
        /// assignment and returns nothing to confirm the change.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(72)]
        public virtual int DecResolutionMode
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DecResolutionMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DecResolutionMode;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DecResolutionMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DecResolutionMode = value;
            }
        }

        /// <summary>
        /// The password string is forwarded without any change or copy logic in this wrapper. A
        /// null value goes straight to the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(73)]
        public virtual string FilePassword
        {
            // The getter returns the control's stored string with no masking in this accessor. Any
            // code holding a reference to the control can read the value back.
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FilePassword", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FilePassword;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FilePassword", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FilePassword = value;
            }
        }
        
        /// <summary>
        /// The interval is an int with no unit given at this layer. Zero or negative values are not
        /// refused here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(74)]
        public virtual int ProgressInterval
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ProgressInterval", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ProgressInterval;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ProgressInterval", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ProgressInterval = value;
            }
        }
        
        /// <summary>
        /// This switch follows the same forward-only pattern as the other On...Enable properties,
        /// at DispId 75.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(75)]
        public virtual int OnConvertFileEnable
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("OnConvertFileEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OnConvertFileEnable;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("OnConvertFileEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OnConvertFileEnable = value;
            }
        }
        
        /// <summary>
        /// This and StabilizationMode at DispId 77 are separate writable ints. Neither accessor
        /// reads or writes the other.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(76)]
        public virtual int CorrectDistortionMode
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CorrectDistortionMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CorrectDistortionMode;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CorrectDistortionMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CorrectDistortionMode = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(77)]
        public virtual int StabilizationMode
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StabilizationMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StabilizationMode;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StabilizationMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StabilizationMode = value;
            }
        }
        
        /// <summary>
        /// This is a read-only string that comes straight from the control. Any format it has is
        /// defined by the ActiveX side.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(78)]
        public virtual string FileInfo
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FileInfo", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The string is handed back directly. Code that parses it should expect a null or
                // empty result to pass through unchanged.
                return this.ocx.FileInfo;
            }
        }

        /// <summary>
        /// This is read-only and returns a single string, so any list structure inside it has to be
        /// parsed by the caller.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(79)]
        public virtual string FtpFileList
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FtpFileList", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FtpFileList;
            }
        }

        /// <summary>
        /// The DispId jumps here from 79 to 161, and then to 164 and 169. These numbers must stay
        /// as the control defines them, not be made sequential, or calls would reach the wrong
        /// member.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(161)]
        public virtual int InternetMode
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("InternetMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.InternetMode;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("InternetMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The assignment is immediate. The wrapper does not wait for, retry or confirm any
                // change of mode.
                this.ocx.InternetMode = value;
            }
        }
        
        /// <summary>
        /// The int is forwarded without range checks. Units and limits are set by the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(164)]
        public virtual int RollingDegree
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("RollingDegree", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.RollingDegree;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("RollingDegree", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The value goes straight to the control. Reading RollingDegree afterwards asks
                // the control again and does not return a stored copy.
                this.ocx.RollingDegree = value;
            }
        }
        
        /// <summary>
        /// This is the last wrapped property in this part and follows the same null guard as every
        /// other accessor.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(169)]
        public virtual int RtpPortMode
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("RtpPortMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Reads, like those of every other property here, go straight to the control with
                // nothing cached in between.
                return this.ocx.RtpPortMode;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("RtpPortMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // This is the same guarded forward as every other setter. Once ocx is non-null,
                // the call is made with the value exactly as given.
                this.ocx.RtpPortMode = value;
            }
        }
    }
}
