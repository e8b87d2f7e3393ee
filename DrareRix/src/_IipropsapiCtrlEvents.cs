/*
 * Declares the dispatch event interface that a COM control raises, identified by its GUID, and a
 * sink class that implements it so managed code can receive those events. The COM side calls the
 * sink through IDispatch using each method's DispId. The sink then passes the arguments, unchanged
 * and in order, to the delegate field held for that event. The constructor starts with the cookie
 * at zero and every delegate null, so each incoming event returns without effect until its
 * delegate is assigned.
 */
namespace DrareRix {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Because the interface is IDispatch-only, callers reach members by DispId rather than by
    /// their position in a vtable. Reordering members is therefore harmless, but renumbering one
    /// would route that event to the wrong method.
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("A586A933-054A-4D38-97E2-D0D0BEF1E846")]
    public interface _IipropsapiCtrlEvents {
        
        /// <summary>
        /// The BStr marshaling turns the COM string into a managed string, so description arrives
        /// as an ordinary .NET string alongside the numeric errorCode.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnError([In] int errorCode, [In] [MarshalAs(UnmanagedType.BStr)] string description);
        
        /// <summary>
        /// DispIds 2 to 5 all take the same (channel, status) pair and differ only in number. A
        /// swapped DispId would still marshal correctly but would deliver one kind of status to
        /// another event's handler.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnDevStatus([In] int channel, [In] int status);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnRecStatus([In] int channel, [In] int status);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnPlayStatus([In] int channel, [In] int status);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnOpStatus([In] int channel, [In] int status);
        
        /// <summary>
        /// timeDate arrives as a string rather than a date value, so any parsing is left to
        /// whatever handler receives it.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnAlmStatus([In] int channel, [In] int alarmtype, [In] [MarshalAs(UnmanagedType.BStr)] string timeDate, [In] int status);
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnImageRefresh();
        
        /// <summary>
        /// This event carries no arguments, so a handler learns only that it fired.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnRecStatusCB([In] int status);
        
        /// <summary>
        /// DispIds 8 to 11 carry a status with no channel argument, unlike their counterparts 3 to
        /// 6.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnPlayStatusCB([In] int status);
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnOpStatusCB([In] int status);
        
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnAlmStatusCB([In] int status);

        /// <summary>
        /// DispIds 12 to 15 share one shape: Button and Shift as 16-bit shorts followed by x and y
        /// as 32-bit ints.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MouseMove([In] short Button, [In] short Shift, [In] int x, [In] int y);
        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MouseDown([In] short Button, [In] short Shift, [In] int x, [In] int y);
        [DispId(14)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MouseUp([In] short Button, [In] short Shift, [In] int x, [In] int y);
        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DblClick([In] short Button, [In] short Shift, [In] int x, [In] int y);
        /// <summary>
        /// wheel sits between Shift and the coordinates, giving this event five parameters where
        /// the other mouse events have four.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MouseWheel([In] short Button, [In] short Shift, [In] short wheel, [In] int x, [In] int y);

        /// <summary>
        /// DispIds 17 and 19 take no arguments.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnSearchCB();
        [DispId(18)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnFtpStatusCB([In] int status);

        [DispId(19)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnSearchExCB();

        /// <summary>
        /// Each time string is followed by its own int flag: timeDate pairs with isDst, and
        /// nextRecTime pairs with isDstNext.
        /// </summary>
        [DispId(20)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void OnRecordStatus([In] int recType, [In] [MarshalAs(UnmanagedType.BStr)] string timeDate, [In] int isDst, [In] [MarshalAs(UnmanagedType.BStr)] string nextRecTime, [In] int isDstNext);

        [DispId(21)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnSaveFile([In] int status, [In] [MarshalAs(UnmanagedType.BStr)] string fileName);

        [DispId(22)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnConvertFile([In] int fileNo, [In] int progress);

        /// <summary>
        /// result and fileName arrive together, so a handler sees which file each result refers to.
        /// </summary>
        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnDetectAlteration([In] int result, [In] [MarshalAs(UnmanagedType.BStr)] string fileName);

        /// <summary>
        /// Mixes two strings with an int duration; the positional order here is what the sink's a,
        /// b, c, d follow.
        /// </summary>
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnRecStreamStatus([In] int status, [In] [MarshalAs(UnmanagedType.BStr)] string creationTime, [In] int duration, [In] [MarshalAs(UnmanagedType.BStr)] string fileName);

        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnMP4DownloadStatus([In] int status, [In] [MarshalAs(UnmanagedType.BStr)] string fileName);
    }
    
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed partial class _IipropsapiCtrlEvents_SinkHelper : _IipropsapiCtrlEvents {
        
        /// <summary>
        /// Passes errorCode as a and description as b. With no delegate set, the event is dropped
        /// and the COM caller still gets a normal return.
        /// </summary>
        public void OnError(int a, string b) {
            if ((this.m_OnErrorDelegate != null)) {
                this.m_OnErrorDelegate(a, b);
                return;
            }
            return;
        }
        
        /// <summary>
        /// Same forwarding pattern as OnError: a is the channel and b the status, passed straight
        /// through.
        /// </summary>
        public void OnDevStatus(int a, int b) {
            if ((this.m_OnDevStatusDelegate != null)) {
                this.m_OnDevStatusDelegate(a, b);
                return;
            }
            return;
        }
        
        public void OnRecStatus(int a, int b) {
            if ((this.m_OnRecStatusDelegate != null)) {
                this.m_OnRecStatusDelegate(a, b);
                return;
            }
            return;
        }
        
        public void OnPlayStatus(int a, int b) {
            if ((this.m_OnPlayStatusDelegate != null)) {
                this.m_OnPlayStatusDelegate(a, b);
                return;
            }
            return;
        }
        
        public void OnOpStatus(int a, int b) {
            if ((this.m_OnOpStatusDelegate != null)) {
                this.m_OnOpStatusDelegate(a, b);
                return;
            }
            return;
        }
        
        /// <summary>
        /// The positional names map as a = channel, b = alarmtype, c = timeDate, d = status,
        /// matching the interface's parameter order.
        /// </summary>
        public void OnAlmStatus(int a, int b, string c, int d) {
            if ((this.m_OnAlmStatusDelegate != null)) {
                this.m_OnAlmStatusDelegate(a, b, c, d);
                return;
            }
            return;
        }
        
        /// <summary>
        /// With no arguments to forward, this only signals the delegate, if one is set.
        /// </summary>
        public void OnImageRefresh() {
            if ((this.m_OnImageRefreshDelegate != null)) {
                this.m_OnImageRefreshDelegate();
                return;
            }
            return;
        }
        
        /// <summary>
        /// a is the only status value and is forwarded unchanged.
        /// </summary>
        public void OnRecStatusCB(int a) {
            if ((this.m_OnRecStatusCBDelegate != null)) {
                this.m_OnRecStatusCBDelegate(a);
                return;
            }
            return;
        }
        
        public void OnPlayStatusCB(int a) {
            if ((this.m_OnPlayStatusCBDelegate != null)) {
                this.m_OnPlayStatusCBDelegate(a);
                return;
            }
            return;
        }
        
        public void OnOpStatusCB(int a) {
            if ((this.m_OnOpStatusCBDelegate != null)) {
                this.m_OnOpStatusCBDelegate(a);
                return;
            }
            return;
        }
        
        public void OnAlmStatusCB(int a) {
            if ((this.m_OnAlmStatusCBDelegate != null)) {
                this.m_OnAlmStatusCBDelegate(a);
                return;
            }
            return;
        }
        
        /// <summary>
        /// The mapping is a = Button, b = Shift, c = x, d = y. For example, a move to (120, 45)
        /// reaches the delegate as c = 120 and d = 45.
        /// </summary>
        public void MouseMove(short a, short b, int c, int d) {
            if ((this.m_MouseMoveDelegate != null)) {
                this.m_MouseMoveDelegate(a, b, c, d);
                return;
            }
            return;
        }
        
        /// <summary>
        /// Uses the same four-argument mapping as MouseMove, so a handler can share coordinate
        /// logic across the mouse events.
        /// </summary>
        public void MouseDown(short a, short b, int c, int d) {
            if ((this.m_MouseDownDelegate != null)) {
                this.m_MouseDownDelegate(a, b, c, d);
                return;
            }
            return;
        }
        
        public void MouseUp(short a, short b, int c, int d) {
            if ((this.m_MouseUpDelegate != null)) {
                this.m_MouseUpDelegate(a, b, c, d);
                return;
            }
            return;
        }
        
        public void DblClick(short a, short b, int c, int d) {
            if ((this.m_DblClickDelegate != null)) {
                this.m_DblClickDelegate(a, b, c, d);
                return;
            }
            return;
        }
        
        /// <summary>
        /// Here c is wheel and the coordinates shift to d and e. A wheel value of 120 at point (10,
        /// 20) arrives as c = 120, d = 10, e = 20, so code reused from MouseMove would misread the
        /// coordinates.
        /// </summary>
        public void MouseWheel(short a, short b, short c, int d, int e) {
            if ((this.m_MouseWheelDelegate != null)) {
                this.m_MouseWheelDelegate(a, b, c, d, e);
                return;
            }
            return;
        }
        
        /// <summary>
        /// No arguments; only the delegate's presence decides whether anything happens.
        /// </summary>
        public void OnSearchCB() {
            if ((this.m_OnSearchCBDelegate != null)) {
                this.m_OnSearchCBDelegate();
                return;
            }
            return;
        }
        
        public void OnFtpStatusCB(int a) {
            if ((this.m_OnFtpStatusCBDelegate != null)) {
                this.m_OnFtpStatusCBDelegate(a);
                return;
            }
            return;
        }
        
        public void OnSearchExCB() {
            if ((this.m_OnSearchExCBDelegate != null)) {
                this.m_OnSearchExCBDelegate();
                return;
            }
            return;
        }

        /// <summary>
        /// The mapping is a = recType, b = timeDate, c = isDst, d = nextRecTime, e = isDstNext.
        /// Each string is immediately followed by its flag.
        /// </summary>
        public void OnRecordStatus(int a, string b, int c, string d, int e)
		{
			if ((this.m_OnRecordStatusDelegate != null))
			{
				this.m_OnRecordStatusDelegate(a, b, c, d, e);
				return;
			}
			return;
		}

        /// <summary>
        /// a is the status and b the file name, in the interface's order.
        /// </summary>
        public void OnSaveFile(int a, string b)
        {
            if ((this.m_OnSaveFileDelegate != null))
            {
                this.m_OnSaveFileDelegate(a, b);
                return;
            }
            return;
        }

        /// <summary>
        /// a is fileNo and b is progress; both are forwarded as received.
        /// </summary>
        public void OnConvertFile(int a, int b)
        {
            if ((this.m_OnConvertFileDelegate != null))
            {
                this.m_OnConvertFileDelegate(a, b);
                return;
            }
            return;
        }

        /// <summary>
        /// a is result and b is fileName.
        /// </summary>
        public void OnDetectAlteration(int a, string b)
        {
            if ((this.m_OnDetectAlterationDelegate != null))
            {
                this.m_OnDetectAlterationDelegate(a, b);
                return;
            }
            return;
        }

        /// <summary>
        /// The mapping is a = status, b = creationTime, c = duration, d = fileName. Keep this order
        /// if the signature changes, because delegates receive arguments by position.
        /// </summary>
        public void OnRecStreamStatus(int a, string b, int c, string d)
        {
            if ((this.m_OnRecStreamStatusDelegate != null))
            {
                this.m_OnRecStreamStatusDelegate(a, b, c, d);
                return;
            }
            return;
        }

        /// <summary>
        /// a is the status and b the file name, passed through the same null-checked forwarding as
        /// the other events.
        /// </summary>
        public void OnMP4DownloadStatus(int a, string b)
        {
            if ((this.m_OnMP4DownloadStatusDelegate != null))
            {
                this.m_OnMP4DownloadStatusDelegate(a, b);
                return;
            }
            return;       
        }

        /// <summary>
        /// Being internal, the constructor can only be called from code in the same assembly. It
        /// leaves every event unhandled until a delegate field is assigned.
        /// </summary>
        internal _IipropsapiCtrlEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnErrorDelegate = null;
            this.m_OnDevStatusDelegate = null;
            this.m_OnRecStatusDelegate = null;
            this.m_OnPlayStatusDelegate = null;
            this.m_OnOpStatusDelegate = null;
            this.m_OnAlmStatusDelegate = null;
            this.m_OnImageRefreshDelegate = null;
            this.m_OnRecStatusCBDelegate = null;
            this.m_OnPlayStatusCBDelegate = null;
            this.m_OnOpStatusCBDelegate = null;
            this.m_OnAlmStatusCBDelegate = null;
            this.m_MouseMoveDelegate = null;
            this.m_MouseDownDelegate = null;
            this.m_MouseUpDelegate = null;
            this.m_DblClickDelegate = null;
            this.m_MouseWheelDelegate = null;
            this.m_OnSearchCBDelegate = null;
            this.m_OnFtpStatusCBDelegate = null;
            this.m_OnSearchExCBDelegate = null;
            this.m_OnRecordStatusDelegate = null;
            this.m_OnSaveFileDelegate = null;
            this.m_OnConvertFileDelegate = null;
            this.m_OnDetectAlterationDelegate = null;
            this.m_OnRecStreamStatusDelegate = null;
            this.m_OnMP4DownloadStatusDelegate = null;
        }
    }
}
