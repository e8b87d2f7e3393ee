/*
 * Carries the error value given by the lower layer's error event. It also records whether it was
 * built on the thread named "CU950ReadTimerThread" (Inside) or on any other thread, including an
 * unnamed one (Outside). The controller builds it just before raising Error, so Thread tells
 * handlers which thread raised the event.
 */
using System;

namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    /// <summary>エラーイベント時の引数</summary>
    public class Cu950ErrorEventArgs : EventArgs
    {
        private ErrorType _err;
        private ThreadStatus _thread;

        /// <summary>エラー値を取得します</summary>
        public ErrorType Error
        {
            get { return _err; }
        }

        /// <summary>イベント例外発生時に参照するthread値を取得します</summary>
        public ThreadStatus Thread
        {
            get { return _thread; }
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="err">エラー値</param>
        public Cu950ErrorEventArgs(ErrorType err)
        {
            _err = err;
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
