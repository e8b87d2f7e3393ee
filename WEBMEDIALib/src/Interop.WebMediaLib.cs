/*
 * Receives events from a COM media object and hands each one to managed code. _DWebMediaEvents
 * describes the event calls. The COM source makes these calls through IDispatch, matching each one
 * by its DispId. _DWebMediaEvents_SinkHelper implements that interface. Each of its methods checks
 * its own public delegate field and calls it with the same arguments, or does nothing when the
 * field is null. The delegate fields and the cookie are the only state, and code outside the class
 * must assign them.
 */
namespace WEBMEDIALib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security.Permissions;

    /// <summary>
    /// Because this is a dispatch-only interface, callers bind each method by the DispId attribute,
    /// not by its position. Each DispId must therefore match the COM type library, and reordering
    /// the methods is harmless. The Guid identifies the event interface that the COM source expects
    /// its sinks to implement.
    /// </summary>
    [ComImport, Guid("1031E0BA-BFD0-449A-927C-14392B3BBBB5"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _DWebMediaEvents
    {
        /// <summary>
        /// The methods have no managed body. The ComImport interface only describes the calls, and
        /// the sink class below supplies the real implementation.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void OLEDragDrop(ref uint pdwEffect);
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OLEDragOver(ref uint pdwEffect);
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Err(int ErrCode);
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OLEStartDrag(ref uint pdwEffect);
        /// <summary>
        /// The negative DispIds are the standard OLE stock-event identifiers for mouse and click
        /// events. They are fixed values, not ones the type library chooses freely.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-606)]
        void MouseMove(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
        [DispId(-605), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void MouseDown(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-607)]
        void MouseUp(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
        [DispId(-601), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DblClick(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        void ImageReady();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
        void FileTop();
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void FileEnd();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(8)]
        void RecordStart();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(9)]
        void RecordEnd();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(10)]
        void MenuSelect(int menuID);
        /// <summary>
        /// Unlike the stock mouse events, this one has a library-specific DispId and a fifth
        /// argument, Delta.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)]
        void MouseWheelEvent(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y, short Delta);
        [DispId(12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void RecordFinish();
        [DispId(-600), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Click(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(13)]
        void AudioErr(int ErrCode);
        /// <summary>
        /// Both values arrive as plain ints and are passed on unchanged, with no conversion by this
        /// interface.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnImage(int pData, int AddInfo);
    }

    /// <summary>
    /// ClassInterface None stops the runtime from generating a class interface, so COM sees only
    /// the _DWebMediaEvents members. FHidden marks the type as hidden in the type library.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _DWebMediaEvents_SinkHelper : _DWebMediaEvents
    {
        /// <summary>
        /// Set to 0 at construction and otherwise never read or written in this class. Any other
        /// value must come from outside.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// One delegate field exists per event, and null means nobody is subscribed. Because these
        /// are delegates, several handlers can be combined into one field, and they run in order
        /// when the event fires.
        /// </summary>
        public _DWebMediaEvents_OLEDragDropEventHandler m_OLEDragDropDelegate;
        public _DWebMediaEvents_OLEDragOverEventHandler m_OLEDragOverDelegate;
        public _DWebMediaEvents_ErrEventHandler m_ErrDelegate;
        public _DWebMediaEvents_OLEStartDragEventHandler m_OLEStartDragDelegate;
        public _DWebMediaEvents_MouseMoveEventHandler m_MouseMoveDelegate;
        public _DWebMediaEvents_MouseDownEventHandler m_MouseDownDelegate;
        public _DWebMediaEvents_MouseUpEventHandler m_MouseUpDelegate;
        public _DWebMediaEvents_DblClickEventHandler m_DblClickDelegate;
        public _DWebMediaEvents_ImageReadyEventHandler m_ImageReadyDelegate;
        public _DWebMediaEvents_FileTopEventHandler m_FileTopDelegate;
        public _DWebMediaEvents_FileEndEventHandler m_FileEndDelegate;
        public _DWebMediaEvents_RecordStartEventHandler m_RecordStartDelegate;
        public _DWebMediaEvents_RecordEndEventHandler m_RecordEndDelegate;
        public _DWebMediaEvents_MenuSelectEventHandler m_MenuSelectDelegate;
        public _DWebMediaEvents_MouseWheelEventEventHandler m_MouseWheelEventDelegate;
        public _DWebMediaEvents_RecordFinishEventHandler m_RecordFinishDelegate;
        public _DWebMediaEvents_ClickEventHandler m_ClickDelegate;
        public _DWebMediaEvents_AudioErrEventHandler m_AudioErrDelegate;
        public _DWebMediaEvents_OnImageEventHandler m_OnImageDelegate;

        /// <summary>
        /// Being internal, the constructor can be called only from within this assembly. Setting
        /// every field explicitly gives the same values the runtime defaults would, so every event
        /// starts unsubscribed.
        /// </summary>
        internal _DWebMediaEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OLEDragDropDelegate = null;
            this.m_OLEDragOverDelegate = null;
            this.m_ErrDelegate = null;
            this.m_OLEStartDragDelegate = null;
            this.m_MouseMoveDelegate = null;
            this.m_MouseDownDelegate = null;
            this.m_MouseUpDelegate = null;
            this.m_DblClickDelegate = null;
            this.m_ImageReadyDelegate = null;
            this.m_FileTopDelegate = null;
            this.m_FileEndDelegate = null;
            this.m_RecordStartDelegate = null;
            this.m_RecordEndDelegate = null;
            this.m_MenuSelectDelegate = null;
            this.m_MouseWheelEventDelegate = null;
            this.m_RecordFinishDelegate = null;
            this.m_ClickDelegate = null;
            this.m_AudioErrDelegate = null;
            this.m_OnImageDelegate = null;
        }

        /// <summary>
        /// The ref parameter is forwarded by reference, so whatever the handler leaves in a is what
        /// the COM caller sees. For example, with no handler set, the incoming value goes back
        /// untouched.
        /// </summary>
        public void OLEDragDrop(ref uint a)
        {
            // The null check makes an event with no subscriber a silent no-op instead of a
            // NullReferenceException.
            if (this.m_OLEDragDropDelegate != null)
            {
                ((_DWebMediaEvents_OLEDragDropEventHandler) this.m_OLEDragDropDelegate)(ref a);
            }
        }

        public void OLEDragOver(ref uint a)
        {
            if (this.m_OLEDragOverDelegate != null)
            {
                ((_DWebMediaEvents_OLEDragOverEventHandler) this.m_OLEDragOverDelegate)(ref a);
            }
        }

        /// <summary>
        /// The error code is forwarded unchanged, and this class assigns no meaning to any value.
        /// </summary>
        public void Err(int a)
        {
            if (this.m_ErrDelegate != null)
            {
                ((_DWebMediaEvents_ErrEventHandler) this.m_ErrDelegate)(a);
            }
        }

        /// <summary>
        /// As with the other drag events, the effect value is passed by reference in both
        /// directions.
        /// </summary>
        public void OLEStartDrag(ref uint a)
        {
            if (this.m_OLEStartDragDelegate != null)
            {
                ((_DWebMediaEvents_OLEStartDragEventHandler) this.m_OLEStartDragDelegate)(ref a);
            }
        }

        /// <summary>
        /// Arguments keep their interface order: a is Button, b is Shift, c is x and d is y. The
        /// same mapping holds for every mouse and click method here.
        /// </summary>
        public void MouseMove(short a, short b, int c, int d)
        {
            if (this.m_MouseMoveDelegate != null)
            {
                ((_DWebMediaEvents_MouseMoveEventHandler) this.m_MouseMoveDelegate)(a, b, c, d);
            }
        }

        public void MouseDown(short a, short b, int c, int d)
        {
            if (this.m_MouseDownDelegate != null)
            {
                ((_DWebMediaEvents_MouseDownEventHandler) this.m_MouseDownDelegate)(a, b, c, d);
            }
        }

        public void MouseUp(short a, short b, int c, int d)
        {
            if (this.m_MouseUpDelegate != null)
            {
                ((_DWebMediaEvents_MouseUpEventHandler) this.m_MouseUpDelegate)(a, b, c, d);
            }
        }

        public void DblClick(short a, short b, int c, int d)
        {
            if (this.m_DblClickDelegate != null)
            {
                ((_DWebMediaEvents_DblClickEventHandler) this.m_DblClickDelegate)(a, b, c, d);
            }
        }

        /// <summary>
        /// Events with no arguments only signal that something happened. Any data has to be fetched
        /// from the source by other means.
        /// </summary>
        public void ImageReady()
        {
            if (this.m_ImageReadyDelegate != null)
            {
                ((_DWebMediaEvents_ImageReadyEventHandler) this.m_ImageReadyDelegate)();
            }
        }

        public void FileTop()
        {
            if (this.m_FileTopDelegate != null)
            {
                ((_DWebMediaEvents_FileTopEventHandler) this.m_FileTopDelegate)();
            }
        }

        public void FileEnd()
        {
            if (this.m_FileEndDelegate != null)
            {
                ((_DWebMediaEvents_FileEndEventHandler) this.m_FileEndDelegate)();
            }
        }

        /// <summary>
        /// RecordStart, RecordEnd and RecordFinish are three separate events with their own DispIds
        /// 8, 9 and 12. A subscriber to one does not receive the others.
        /// </summary>
        public void RecordStart()
        {
            if (this.m_RecordStartDelegate != null)
            {
                ((_DWebMediaEvents_RecordStartEventHandler) this.m_RecordStartDelegate)();
            }
        }

        public void RecordEnd()
        {
            if (this.m_RecordEndDelegate != null)
            {
                ((_DWebMediaEvents_RecordEndEventHandler) this.m_RecordEndDelegate)();
            }
        }

        /// <summary>
        /// menuID is forwarded as received, with no range check.
        /// </summary>
        public void MenuSelect(int a)
        {
            if (this.m_MenuSelectDelegate != null)
            {
                ((_DWebMediaEvents_MenuSelectEventHandler) this.m_MenuSelectDelegate)(a);
            }
        }

        /// <summary>
        /// The fifth argument e carries Delta from the interface and is passed straight through,
        /// with no scaling or clamping.
        /// </summary>
        public void MouseWheelEvent(short a, short b, int c, int d, short e)
        {
            if (this.m_MouseWheelEventDelegate != null)
            {
                ((_DWebMediaEvents_MouseWheelEventEventHandler) this.m_MouseWheelEventDelegate)(a, b, c, d, e);
            }
        }

        public void RecordFinish()
        {
            if (this.m_RecordFinishDelegate != null)
            {
                ((_DWebMediaEvents_RecordFinishEventHandler) this.m_RecordFinishDelegate)();
            }
        }

        /// <summary>
        /// Click is routed through stock DispId -600 but uses the same four-argument layout as the
        /// other mouse events.
        /// </summary>
        public void Click(short a, short b, int c, int d)
        {
            if (this.m_ClickDelegate != null)
            {
                ((_DWebMediaEvents_ClickEventHandler) this.m_ClickDelegate)(a, b, c, d);
            }
        }

        /// <summary>
        /// AudioErr is separate from Err, with DispId 13 instead of 3. Handlers on m_ErrDelegate
        /// therefore do not see audio errors.
        /// </summary>
        public void AudioErr(int a)
        {
            if (this.m_AudioErrDelegate != null)
            {
                ((_DWebMediaEvents_AudioErrEventHandler) this.m_AudioErrDelegate)(a);
            }
        }

        /// <summary>
        /// An exception thrown by the handler is not caught here, so it leaves this method and
        /// reaches the caller that raised the event.
        /// </summary>
        public void OnImage(int a, int b)
        {
            if (this.m_OnImageDelegate != null)
            {
                ((_DWebMediaEvents_OnImageEventHandler) this.m_OnImageDelegate)(a, b);
            }
        }
    }
}
