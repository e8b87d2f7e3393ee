/*
 * Implements the _DWebMediaEvents callback interface so that calls made on it through COM reach
 * managed delegates. Each interface method reads its matching delegate field and, if one is set,
 * invokes it with the same arguments. Ref parameters are passed straight through, so any changes
 * the handler makes go back to the caller. The delegate fields are the shared state: the
 * constructor clears them all, and a method whose field is still null returns without doing
 * anything. The class attributes hide the type from type library browsers and expose only the
 * implemented interface to COM, with no generated class interface.
 */
using System.Runtime.InteropServices;

namespace WEBMEDIALib
{
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed partial class _DWebMediaEvents_SinkHelper : _DWebMediaEvents
    {
        public void OLEDragDrop(int a, ref string b)
        {
            // The field is copied to a local before the null check so that a handler removed by
            // another thread between the check and the call cannot cause a null invocation. Every
            // forwarder below uses this same pattern.
            var handler = this.m_OLEDragDropDelegate;

            if (handler != null)
            {
                // Because b is passed by ref, the handler can replace the string, and the caller
                // sees the new value after this method returns.
                handler(a, ref b);
            }
        }

        public void OLEDragOver(int a, ref string b, ref int c)
        {
            var handler = this.m_OLEDragOverDelegate;

            if (handler != null)
            {
                handler(a, ref b, ref c);
            }
        }

        public void Err(int a)
        {
            var handler = this.m_ErrDelegate;

            if (handler != null)
            {
                handler(a);
            }
        }

        public void OLEStartDrag(ref int a, ref string b, ref int c)
        {
            var handler = this.m_OLEStartDragDelegate;

            if (handler != null)
            {
                // All three arguments go through by ref, so the handler may overwrite any of them
                // before control returns to the caller.
                handler(ref a, ref b, ref c);
            }
        }

        public void MouseMove(short a, short b, int c, int d)
        {
            var handler = this.m_MouseMoveDelegate;

            if (handler != null)
            {
                handler(a, b, c, d);
            }
        }

        public void MouseDown(short a, short b, int c, int d)
        {
            var handler = this.m_MouseDownDelegate;

            if (handler != null)
            {
                handler(a, b, c, d);
            }
        }

        public void MouseUp(short a, short b, int c, int d)
        {
            var handler = this.m_MouseUpDelegate;

            if (handler != null)
            {
                handler(a, b, c, d);
            }
        }

        public void DblClick(short a, short b, int c, int d)
        {
            var handler = this.m_DblClickDelegate;

            if (handler != null)
            {
                handler(a, b, c, d);
            }
        }

        public void ImageReady()
        {
            var handler = this.m_ImageReadyDelegate;

            if (handler != null)
            {
                // Forwarders with no arguments carry no data and only signal the event. A null
                // field makes the call a no-op.
                handler();
            }
        }

        public void FileTop()
        {
            var handler = this.m_FileTopDelegate;

            if (handler != null)
            {
                handler();
            }
        }

        public void FileEnd()
        {
            var handler = this.m_FileEndDelegate;

            if (handler != null)
            {
                handler();
            }
        }

        public void RecordStart()
        {
            var handler = this.m_RecordStartDelegate;

            if (handler != null)
            {
                handler();
            }
        }

        public void RecordEnd()
        {
            var handler = this.m_RecordEndDelegate;

            if (handler != null)
            {
                handler();
            }
        }

        public void MenuSelect(int a)
        {
            var handler = this.m_MenuSelectDelegate;

            if (handler != null)
            {
                handler(a);
            }
        }

        public void MouseWheelEvent(short a, short b, int c, int d, short e)
        {
            var handler = this.m_MouseWheelEventDelegate;

            if (handler != null)
            {
                // The extra fifth argument e is the only difference from the other mouse
                // forwarders, which take four arguments.
                handler(a, b, c, d, e);
            }
        }

        public void RecordFinish()
        {
            var handler = this.m_RecordFinishDelegate;

            if (handler != null)
            {
                handler();
            }
        }

        public void Click(short a, short b, int c, int d)
        {
            var handler = this.m_ClickDelegate;

            if (handler != null)
            {
                handler(a, b, c, d);
            }
        }

        public void AudioErr(int a)
        {
            var handler = this.m_AudioErrDelegate;

            if (handler != null)
            {
                handler(a);
            }
        }

        internal _DWebMediaEvents_SinkHelper()
        {
            // Every delegate starts null, so no event reaches managed code until a handler is
            // stored in its field. m_dwCookie starts at zero.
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
        }
    }
}
