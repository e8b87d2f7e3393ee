/*
 * Carries one joystick reading: pan and tilt after the controller's sign changes, zoom after its
 * 5–8 to -1 to -4 mapping, and the raw direction letter. All of these are read-only after
 * construction. Like the other event arguments, it records Inside when built on the thread named
 * "CU950ReadTimerThread" and Outside otherwise.
 */
using System;

namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    /// <summary>ジョイスティック移動イベントの引数</summary>
    public class Cu950JoystickEventArgs : EventArgs
    {
        private int _pan;
        private int _tilt;
        private int _zoom;
        private string _direct;
        private ThreadStatus _thread;

        /// <summary>Panの値を取得します</summary>
        public int Pan
        {
            get { return _pan; }
        }

        /// <summary>Tiltの値を取得します</summary>
        public int Tilt
        {
            get { return _tilt; }
        }

        /// <summary>Zoomの値を取得します</summary>
        public int Zoom
        {
            get { return _zoom; }
        }

        /// <summary>方向を取得します</summary>
        public string Direct
        {
            get { return _direct; }
        }

        /// <summary>イベント例外発生時に参照するthread値を取得します</summary>
        public ThreadStatus Thread
        {
            get { return _thread; }
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="pan">Panの値</param>
        /// <param name="tilt">Tiltの値</param>
        /// <param name="zoom">Zoomの値</param>
        /// <param name="direct">方向</param>
        public Cu950JoystickEventArgs(int pan, int tilt, int zoom, string direct)
        {
            _pan = pan;
            _tilt = tilt;
            _zoom = zoom;
            _direct = direct;
            if (string.Compare(System.Threading.Thread.CurrentThread.Name, "CU950ReadTimerThread") == 0)
            {
                _thread = ThreadStatus.Inside;
            }
            else
            {
                _thread = ThreadStatus.Outside;
            }
        }
    }
}
