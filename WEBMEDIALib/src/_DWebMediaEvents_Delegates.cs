/*
 * Declares one delegate per event of the WebMedia control, and an event provider that keeps the
 * COM connection point and the list of sink helpers advised on it. Finalize detaches every sink by
 * its cookie, releases the connection point and drops both references, leaving the provider with
 * nothing attached.
 */
namespace WEBMEDIALib
{
    // Delegates of the control's events, one per _DWebMediaEvents method, with the same
    // parameters; the sink helper and the event provider hold them.
    public delegate void _DWebMediaEvents_OLEDragDropEventHandler(ref uint pdwEffect);
    /// <summary>
    /// The ref uint parameters let a handler write the drag and drop effect back to the control.
    /// </summary>
    public delegate void _DWebMediaEvents_OLEDragOverEventHandler(ref uint pdwEffect);
    public delegate void _DWebMediaEvents_ErrEventHandler(int ErrCode);
    public delegate void _DWebMediaEvents_OLEStartDragEventHandler(ref uint pdwEffect);
    public delegate void _DWebMediaEvents_MouseMoveEventHandler(short Button, short Shift, int x, int y);
    public delegate void _DWebMediaEvents_MouseDownEventHandler(short Button, short Shift, int x, int y);
    public delegate void _DWebMediaEvents_MouseUpEventHandler(short Button, short Shift, int x, int y);
    public delegate void _DWebMediaEvents_DblClickEventHandler(short Button, short Shift, int x, int y);
    public delegate void _DWebMediaEvents_ImageReadyEventHandler();
    public delegate void _DWebMediaEvents_FileTopEventHandler();
    public delegate void _DWebMediaEvents_FileEndEventHandler();
    public delegate void _DWebMediaEvents_RecordStartEventHandler();
    public delegate void _DWebMediaEvents_RecordEndEventHandler();
    public delegate void _DWebMediaEvents_MenuSelectEventHandler(int menuID);
    public delegate void _DWebMediaEvents_MouseWheelEventEventHandler(short Button, short Shift, int x, int y, short Delta);
    public delegate void _DWebMediaEvents_RecordFinishEventHandler();
    public delegate void _DWebMediaEvents_ClickEventHandler(short Button, short Shift, int x, int y);
    public delegate void _DWebMediaEvents_AudioErrEventHandler(int ErrCode);
    /// <summary>
    /// OnImage passes pData and AddInfo as plain ints.
    /// </summary>
    public delegate void _DWebMediaEvents_OnImageEventHandler(int pData, int AddInfo);

    internal sealed partial class _DWebMediaEvents_EventProvider
    {
        /// <summary>
        /// The container and the connection point obtained from it. A null m_ConnectionPoint means
        /// nothing is attached.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Each entry is a sink helper whose m_dwCookie identifies its Advise registration.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Unadvises every sink still attached and releases the connection point. Dispose calls
        /// it; it hides object.Finalize, so the collector does not run it.
        /// </summary>
        public new void Finalize()
        {
            try
            {
                lock (this)
                {
                    // Because this check sits inside the lock, a second call returns at once, so
                    // the point is never unadvised or released twice.
                    if (m_ConnectionPoint == null)
                        return;
                    foreach (_DWebMediaEvents_SinkHelper sink in m_aEventSinkHelpers)
                    {
                        // Each sink is unadvised with the cookie it was advised with.
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    // The list reference is dropped together with the connection point.
                    m_aEventSinkHelpers = null;
                }
            }
            catch (System.Exception)
            {
            }
        }
    }
}
