// Stand-in for the ActiveX wrapper AxHDVIDEOLib.AxHDVideo (the video control of the HD300 recorder,
// HDVideo.ocx). The real control decodes and draws the recorder's streams; this one draws nothing and
// has only what the HD300 plug-in (058) calls on it: the Err event with the control's error number.
// Like the real wrapper it is an AxHost; no COM control is ever created.
using System.Windows.Forms;

namespace AxHDVIDEOLib
{
    public delegate void _DHDVideoEvents_ErrEventHandler(object sender, _DHDVideoEvents_ErrEvent e);

    public class _DHDVideoEvents_ErrEvent
    {
        public int number;

        public _DHDVideoEvents_ErrEvent(int number)
        {
            this.number = number;
        }
    }

    public class AxHDVideo : AxHost
    {
        public AxHDVideo()
            : base("5b1c2d3e-0a58-4d7e-9b30-3d0c58300000")
        {
        }

        public event _DHDVideoEvents_ErrEventHandler Err;

        /// <summary>Raises Err with the given number, as the control does on a stream error.</summary>
        protected virtual void OnErr(int number)
        {
            if (Err != null)
                Err(this, new _DHDVideoEvents_ErrEvent(number));
        }
    }
}
