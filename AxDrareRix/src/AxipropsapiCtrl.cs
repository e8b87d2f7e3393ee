/*
 * Wraps a COM control for Windows Forms by deriving from AxHost, which creates the object from the
 * class ID passed to its constructor. Each property checks the ocx field for null first. If it is
 * null, the property throws InvalidActiveXStateException tagged with the property name and access
 * kind. Otherwise it forwards the get or set straight to that interface, with no caching or
 * conversion beyond a cast. The ocx field is the only state the properties share, so none of them
 * works until it holds the control. The other fields keep an event receiver, its connection cookie
 * and one delegate per COM event.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using AxHost = System.Windows.Forms.AxHost;

namespace AxDrareRix {
    [DefaultEvent("OnError")]
    [DesignTimeVisible(true)]
    [AxHost.ClsidAttribute("{69adbdbe-2035-4144-b52e-14753eb07ce9}")]
    public partial class AxipropsapiCtrl : AxHost {
        /// <summary>
        /// Holds the COM interface of the hosted control. While it is null, every property below
        /// throws InvalidActiveXStateException instead of reaching the device, so callers must wait
        /// until the control has been created before reading or writing any of these values.
        /// </summary>
        private DrareRix.IipropsapiCtrl ocx;
        /// <summary>
        /// Keeps the object that receives the control's COM events for as long as this wrapper
        /// lives. It is paired with the connection point cookie below.
        /// </summary>
        private AxipropsapiCtrlEventMulticaster eventMulticaster;
        /// <summary>
        /// Cookie for the event connection point. It identifies the event subscription so that it
        /// can be ended later.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        /// <summary>
        /// One delegate field per COM event follows. Each holds the handlers that .NET code has
        /// attached to the matching event. OnImageRefresh, OnSearchExCB and OnSearchCB use
        /// plain System.EventHandler because they pass no event-specific arguments.
        /// </summary>
        private _IipropsapiCtrlEvents_OnErrorEventHandler onErrorHandlers;
        /// <summary>
        /// Like every delegate field here, this one is null until a handler is combined into it.
        /// Invoking it while null would throw NullReferenceException, so it must be checked before
        /// it is called.
        /// </summary>
        private _IipropsapiCtrlEvents_OnDevStatusEventHandler onDevStatusHandlers;
        private _IipropsapiCtrlEvents_OnRecStatusEventHandler onRecStatusHandlers;
        private _IipropsapiCtrlEvents_OnPlayStatusEventHandler onPlayStatusHandlers;
        private _IipropsapiCtrlEvents_OnOpStatusEventHandler onOpStatusHandlers;
        private _IipropsapiCtrlEvents_OnAlmStatusEventHandler onAlmStatusHandlers;
        /// <summary>
        /// Because this field is System.EventHandler, its handlers receive only a sender and an
        /// EventArgs, so no detail about the refresh can reach them through this field's type.
        /// </summary>
        private System.EventHandler onImageRefreshHandlers;
        private _IipropsapiCtrlEvents_OnRecStatusCBEventHandler onRecStatusCBHandlers;
        private _IipropsapiCtrlEvents_OnPlayStatusCBEventHandler onPlayStatusCBHandlers;
        private _IipropsapiCtrlEvents_OnOpStatusCBEventHandler onOpStatusCBHandlers;
        private _IipropsapiCtrlEvents_OnAlmStatusCBEventHandler onAlmStatusCBHandlers;
        /// <summary>
        /// The mouse fields are declared in the order MouseMove, MouseDown, MouseUp, DblClick,
        /// MouseWheel. Their Enable switches take DispIds 29 to 33 in a different order: MouseDown,
        /// MouseUp, DblClick, MouseMove, MouseWheel. Match fields to switches by name, not by
        /// position.
        /// </summary>
        private _IipropsapiCtrlEvents_MouseMoveEventHandler mouseMoveEventHandlers;
        private _IipropsapiCtrlEvents_MouseDownEventHandler mouseDownEventHandlers;
        private _IipropsapiCtrlEvents_MouseUpEventHandler mouseUpEventHandlers;
        private _IipropsapiCtrlEvents_DblClickEventHandler dblClickHandlers;
        private _IipropsapiCtrlEvents_MouseWheelEventHandler mouseWheelEventHandlers;
        private System.EventHandler onSearchExCBHandlers;
        private _IipropsapiCtrlEvents_OnFtpStatusCBEventHandler onFtpStatusCBHandlers;
        private System.EventHandler onSearchCBHandlers;
        private _IipropsapiCtrlEvents_OnRecordStatusEventHandler onRecordStatusHandlers;
        private _IipropsapiCtrlEvents_OnSaveFileEventHandler onSaveFileHandlers;
        private _IipropsapiCtrlEvents_OnConvertFileEventHandler onConvertFileHandlers;
        private _IipropsapiCtrlEvents_OnDetectAlterationEventHandler onDetectAlterationHandlers;
        private _IipropsapiCtrlEvents_OnRecStreamStatusEventHandler onRecStreamStatusHandlers;
        /// <summary>
        /// There are 25 delegate fields in all, from onErrorHandlers down to this one. Changing a
        /// field's type changes the signature its handlers must have.
        /// </summary>
        private _IipropsapiCtrlEvents_OnMP4DownloadStatusEventHandler onMP4DownloadStatusHandlers;

        /// <summary>
        /// The GUID passed to the base class must match the ClsidAttribute on the class. AxHost
        /// creates the COM object from this string, so changing one without the other would host a
        /// different control or fail to create one.
        /// </summary>
        public AxipropsapiCtrl()
            : base("69adbdbe-2035-4144-b52e-14753eb07ce9") {
        }

        /// <summary>
        /// Hidden serialization keeps the designer from writing this value into generated form
        /// code. There it would be assigned before the control exists and throw, so set it in code
        /// at run time instead.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(0x00000001)]
        public virtual string IPAddr {
            // Getters throw with PropertyGet and setters with PropertySet. The exception therefore
            // names both the property and the kind of access that was attempted too early.
            get {
                // The null test comes first so that a control that does not exist yet fails with a
                // named AxHost exception, not a NullReferenceException from the interface call
                // below.
                if (this.ocx == null) {
                    // For example, reading IPAddr on a newly constructed wrapper, before the
                    // control has been created, ends here with the name IPAddr and PropertyGet.
                    throw new AxHost.InvalidActiveXStateException("IPAddr", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The value is read live from the control on every call and is not cached here.
                // Two reads can differ if the control changes it.
                return (string)this.ocx.IPAddr;
            }
            // The setter repeats the guard on its own, because a property may be written without
            // ever being read first.
            set {
                // The check runs before the assignment, so a write made too early throws and
                // stores nothing. The value is not kept for later and must be assigned again once
                // the control exists.
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("IPAddr", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // value is already a string, so the cast is an identity conversion, and a null
                // string goes to the control as null.
                this.ocx.IPAddr = (string)value;
            }
        }

        /// <summary>
        /// Every property in this class uses the same DispId and Hidden attributes. The DispId must
        /// keep matching the control's dispatch member, or late-bound callers would reach the wrong
        /// member.
        /// </summary>
        [DispId(0x00000002)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int HttpPort {
            get {
                // Every guard tests the same ocx field, so all properties become usable at the
                // same moment it turns non-null. No property has a readiness flag of its own.
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("HttpPort", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The int from the interface is returned as it is. The wrapper supplies no
                // default, so the result is whatever the control holds.
                return (int)this.ocx.HttpPort;
            }
            set {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("HttpPort", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // No range check happens here. 8080 reaches the control as 8080, and so do 0, -1
                // or 70000, although the last two lie outside the 0 to 65535 range of TCP ports.
                this.ocx.HttpPort = value;
            }
        }

        /// <summary>
        /// DispId 0x00000003 is 3. The IDs in this class rise one at a time, from 0x00000001 (1)
        /// for IPAddr to 0x00000027 (39) for SearchResult.
        /// </summary>
        [DispId(0x00000003)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int HttpTimeout {
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("HttpTimeout", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (int)this.ocx.HttpTimeout;
            }
            set {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("HttpTimeout", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Whatever unit this number has is defined by the control. The wrapper neither
                // converts nor clamps it, so 0 or a negative value reaches the control exactly as
                // written.
                this.ocx.HttpTimeout = value;
            }
        }

        [DispId(0x00000004)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ProxyName {
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("ProxyName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The getter returns what the control reports, not a copy of the last string this
                // wrapper was given.
                return (string)this.ocx.ProxyName;
            }
            set {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("ProxyName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Proxy name and proxy port are written by separate calls. Between the two writes,
                // the control holds the new value of one and the old value of the other.
                this.ocx.ProxyName = (string)value;
            }
        }

        [DispId(0x00000005)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ProxyPort {
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("ProxyPort", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (int)this.ocx.ProxyPort;
            }
            set {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("ProxyPort", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ProxyPort = value;
            }
        }

        /// <summary>
        /// AccessType is a plain int. This wrapper does no range check, so any value is handed to
        /// the control unchanged.
        /// </summary>
        [DispId(0x00000006)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int AccessType {
            // The cast to int is the only step between the control's value and the caller. The
            // number is not translated into an enum.
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("AccessType", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (int)this.ocx.AccessType;
            }
            set {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("AccessType", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AccessType = value;
            }
        }

        /// <summary>
        /// UID has only a getter, so the identifier comes from the control and cannot be assigned
        /// through this wrapper.
        /// </summary>
        [DispId(0x00000007)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int UID {
            // With no setter, assigning UID from code fails at compile time rather than at run
            // time, and this guard is the only check a read goes through.
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("UID", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The identifier (DispId 7) is fetched again on every read. Copy it into a local
                // variable when the same value is needed across several uses.
                return (int)this.ocx.UID;
            }
        }

        [DispId(0x00000008)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string UserName {
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("UserName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // A null from the control reaches the caller as null, because casting to string
                // does not replace null with any other value.
                return (string)this.ocx.UserName;
            }
            set {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("UserName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // UserName and Password are set by separate calls, each taking effect at once.
                // Write both before relying on the pair together.
                this.ocx.UserName = (string)value;
            }
        }

        /// <summary>
        /// The password is exposed as a readable and writable string. Hiding it from designer
        /// serialization also keeps it out of generated form code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(0x00000009)]
        public virtual string Password {
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("Password", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (string)this.ocx.Password;
            }
            set {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("Password", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Password = (string)value;
            }
        }

        /// <summary>
        /// DeviceModel is read-only and is reported by the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(0x0000000A)]
        public virtual string DeviceModel {
            // Each read asks the control again. No setter exists, so this wrapper offers no way to
            // change the value.
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("DeviceModel", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (string)this.ocx.DeviceModel;
            }
        }

        [DispId(0x0000000B)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int MPEG4Port {
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("MPEG4Port", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (int)this.ocx.MPEG4Port;
            }
            set {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("MPEG4Port", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MPEG4Port = value;
            }
        }

        /// <summary>
        /// DispId 0x0000000C is 12. It follows MPEG4Port at 11 and comes before MPEG4Resolution at
        /// 13.
        /// </summary>
        [DispId(0x0000000C)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string MulticastAddr {
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("MulticastAddr", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (string)this.ocx.MulticastAddr;
            }
            set {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("MulticastAddr", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The address string is passed on without parsing or validation, so this wrapper
                // does not catch a malformed address.
                this.ocx.MulticastAddr = (string)value;
            }
        }

        /// <summary>
        /// The resolution and format settings are plain ints passed through unchanged. The meaning
        /// of each number is defined by the control, not here.
        /// </summary>
        [DispId(0x0000000D)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int MPEG4Resolution {
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("MPEG4Resolution", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (int)this.ocx.MPEG4Resolution;
            }
            // Writes are not batched. A sequence of format and resolution writes reaches the
            // control one call at a time, in the order the code makes them.
            set {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("MPEG4Resolution", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MPEG4Resolution = value;
            }
        }

        [DispId(0x0000000E)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int JPEGResolution {
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("JPEGResolution", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (int)this.ocx.JPEGResolution;
            }
            set {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("JPEGResolution", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // JPEGResolution (DispId 14) and MPEG4Resolution (DispId 13) are separate
                // properties. This setter writes only JPEGResolution and sends nothing for the
                // other.
                this.ocx.JPEGResolution = value;
            }
        }

        [DispId(0x0000000F)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int StreamFormat {
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("StreamFormat", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (int)this.ocx.StreamFormat;
            }
            set {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("StreamFormat", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StreamFormat = value;
            }
        }

        /// <summary>
        /// DeviceType, unlike DeviceModel, can be written as well as read.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(0x00000010)]
        public virtual int DeviceType {
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("DeviceType", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (int)this.ocx.DeviceType;
            }
            // Each setter makes exactly one call and touches no other property. The order of
            // writes against StreamFormat or the resolutions is left to the caller.
            set {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("DeviceType", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DeviceType = value;
            }
        }

        /// <summary>
        /// The ...Enable switches are ints rather than bools because the control's interface
        /// declares them that way. Keep the type so the value passes straight through to the
        /// control without conversion.
        /// </summary>
        [DispId(0x00000011)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int OnErrorEnable {
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("OnErrorEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The raw int is returned. The wrapper defines no mapping to true or false, so
                // compare it against the control's own values.
                return (int)this.ocx.OnErrorEnable;
            }
            set {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("OnErrorEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // OnErrorEnable is DispId 17, the first of the switches numbered 17 to 23. The
                // class's DefaultEvent also names OnError, so the designer offers that event
                // first.
                this.ocx.OnErrorEnable = value;
            }
        }

        /// <summary>
        /// Each status switch below is separate from the delegate fields. Attaching a .NET handler
        /// does not set any of these properties, so set both when a notification is needed.
        /// </summary>
        [DispId(0x00000012)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int OnDevStatusEnable {
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("OnDevStatusEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (int)this.ocx.OnDevStatusEnable;
            }
            set {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("OnDevStatusEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The write is forwarded at once and nothing is remembered here. A later read
                // returns the control's current value, not the last value written through this
                // wrapper.
                this.ocx.OnDevStatusEnable = value;
            }
        }

        [DispId(0x00000013)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int OnRecStatusEnable {
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("OnRecStatusEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (int)this.ocx.OnRecStatusEnable;
            }
            set {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("OnRecStatusEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OnRecStatusEnable = value;
            }
        }

        [DispId(0x00000014)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int OnPlayStatusEnable {
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("OnPlayStatusEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (int)this.ocx.OnPlayStatusEnable;
            }
            set {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("OnPlayStatusEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OnPlayStatusEnable = value;
            }
        }

        /// <summary>
        /// DispId 0x00000015 is 21, between OnPlayStatusEnable at 20 and OnOpStatusEnable at 22.
        /// The delegate fields use a different order, with onOpStatusHandlers declared before
        /// onImageRefreshHandlers, so field order cannot be used to work out DispIds.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(0x00000015)]
        public virtual int OnImageRefreshEnable {
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("OnImageRefreshEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (int)this.ocx.OnImageRefreshEnable;
            }
            set {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("OnImageRefreshEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OnImageRefreshEnable = value;
            }
        }

        [DispId(0x00000016)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int OnOpStatusEnable {
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("OnOpStatusEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (int)this.ocx.OnOpStatusEnable;
            }
            set {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("OnOpStatusEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OnOpStatusEnable = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(0x00000017)]
        public virtual int OnAlmStatusEnable {
            // DispId 0x00000017 is 23. It closes the plain status switches numbered 17 to 23; the
            // CB switches begin at 24.
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("OnAlmStatusEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (int)this.ocx.OnAlmStatusEnable;
            }
            set {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("OnAlmStatusEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OnAlmStatusEnable = value;
            }
        }

        /// <summary>
        /// The CB switches (OnRecStatusCB, OnPlayStatusCB, OnOpStatusCB, OnAlmStatusCB) are
        /// distinct properties with their own DispIds. They are not aliases of the plain status
        /// switches above.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(0x00000018)]
        public virtual int OnRecStatusCBEnable {
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("OnRecStatusCBEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (int)this.ocx.OnRecStatusCBEnable;
            }
            set {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("OnRecStatusCBEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OnRecStatusCBEnable = value;
            }
        }

        [DispId(0x00000019)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int OnPlayStatusCBEnable {
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("OnPlayStatusCBEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (int)this.ocx.OnPlayStatusCBEnable;
            }
            set {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("OnPlayStatusCBEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OnPlayStatusCBEnable = value;
            }
        }

        [DispId(0x0000001A)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int OnOpStatusCBEnable {
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("OnOpStatusCBEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (int)this.ocx.OnOpStatusCBEnable;
            }
            set {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("OnOpStatusCBEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OnOpStatusCBEnable = value;
            }
        }

        /// <summary>
        /// DispId 0x0000001B is 27, the last of the four CB switches, which run from 24 to 27.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(0x0000001B)]
        public virtual int OnAlmStatusCBEnable {
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("OnAlmStatusCBEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (int)this.ocx.OnAlmStatusCBEnable;
            }
            set {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("OnAlmStatusCBEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OnAlmStatusCBEnable = value;
            }
        }

        /// <summary>
        /// Named CtlBackColor because Control already has a BackColor property of type Color, which
        /// this int property would otherwise hide. It reads and writes the control's own BackColor.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(0x0000001C)]
        public virtual int CtlBackColor {
            // The exception names CtlBackColor, the wrapper's member, even though the value read
            // is the control's BackColor. The error text therefore matches the name the caller
            // used.
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("CtlBackColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The control's colour is an int, so no conversion to System.Drawing.Color happens
                // here.
                return (int)this.ocx.BackColor;
            }
            set {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("CtlBackColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The int goes to the control's BackColor as given. The Color-typed BackColor
                // inherited from Control is a separate member, and this setter does not touch it.
                this.ocx.BackColor = value;
            }
        }

        /// <summary>
        /// Each mouse switch matches one mouse delegate field above: MouseDown, MouseUp, DblClick,
        /// MouseMove and MouseWheel.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(0x0000001D)]
        public virtual int MouseDownEnable {
            // DispId 0x0000001D is 29, the first of the mouse switches. The control's BackColor,
            // exposed as CtlBackColor, sits just before it at 28.
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("MouseDownEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (int)this.ocx.MouseDownEnable;
            }
            set {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("MouseDownEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MouseDownEnable = value;
            }
        }

        [DispId(0x0000001E)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int MouseUpEnable {
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("MouseUpEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (int)this.ocx.MouseUpEnable;
            }
            set {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("MouseUpEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MouseUpEnable = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(0x0000001F)]
        public virtual int DblClickEnable {
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("DblClickEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (int)this.ocx.DblClickEnable;
            }
            set {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("DblClickEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DblClickEnable = value;
            }
        }

        [DispId(0x00000020)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int MouseMoveEnable {
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("MouseMoveEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (int)this.ocx.MouseMoveEnable;
            }
            set {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("MouseMoveEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MouseMoveEnable = value;
            }
        }

        /// <summary>
        /// DispId 0x00000021 is 33, the last mouse switch. The next ID, 34, starts the read-only
        /// camera readings.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(0x00000021)]
        public virtual int MouseWheelEnable {
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("MouseWheelEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (int)this.ocx.MouseWheelEnable;
            }
            set {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("MouseWheelEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MouseWheelEnable = value;
            }
        }

        /// <summary>
        /// The camera position readings (pan, tilt, zoom, focus) have only getters. They report
        /// state and cannot be used to move the camera.
        /// </summary>
        [DispId(0x00000022)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int CameraPosPan {
            // Each of the four readings is a separate call. Reading pan and then tilt can
            // therefore mix values from two moments if the control's values change between the
            // calls.
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("CameraPosPan", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (int)this.ocx.CameraPosPan;
            }
        }

        /// <summary>
        /// DispId 0x00000023 is 35. The four readings take 34 to 37 in the order pan, tilt, zoom,
        /// focus.
        /// </summary>
        [DispId(0x00000023)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int CameraPosTilt {
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("CameraPosTilt", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (int)this.ocx.CameraPosTilt;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(0x00000024)]
        public virtual int CameraPosZoom {
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("CameraPosZoom", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (int)this.ocx.CameraPosZoom;
            }
        }

        [DispId(0x00000025)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int CameraPosFocus {
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("CameraPosFocus", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (int)this.ocx.CameraPosFocus;
            }
        }

        /// <summary>
        /// OnSearchCBEnable pairs with SearchResult below and with the OnSearchCB delegate field.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(0x00000026)]
        public virtual int OnSearchCBEnable {
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("OnSearchCBEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (int)this.ocx.OnSearchCBEnable;
            }
            // Writing this switch only changes the control's setting. SearchResult is a separate
            // property and is not filled by this setter.
            set {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("OnSearchCBEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OnSearchCBEnable = value;
            }
        }

        /// <summary>
        /// SearchResult is read-only and returned as a single string. Any parsing of it is left to
        /// the caller.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(0x00000027)]
        public virtual string SearchResult {
            // A read before the control exists throws like every other property here, so no
            // default string is ever returned.
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("SearchResult", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The string is returned exactly as the control reports it and may be null, so
                // parsing code should test for null before splitting it.
                return (string)this.ocx.SearchResult;
            }
        }
    
        /// <summary>
        /// This property uses the same guard-then-forward pattern: a get or set before the control
        /// exists throws with the name SecureCommunicationMode.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int SecureCommunicationMode {
            get {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("SecureCommunicationMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return (int)this.ocx.SecureCommunicationMode;
            }
            set {
                if (this.ocx == null) {
                    throw new AxHost.InvalidActiveXStateException("SecureCommunicationMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The int goes through unchanged. As with AccessType, this wrapper applies no
                // range check, so the control alone decides what an out-of-range value does.
                this.ocx.SecureCommunicationMode = value;
            }
        }
    }
}
