/*
 * Carries the function code and number key value for KeyPressEX, KeyDownEX and KeyUpEX, plus the
 * Inside/Outside thread flag, which is set by the same name test as the other event arguments.
 */
using System;

namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    /// <summary>キー押下イベント・キー解除イベントの引数</summary>
    public class Cu950KeyEventArgs : EventArgs
    {
        private Cu950Function _code;
        private int _number;
        private ThreadStatus _thread;

        /// <summary>押下されたキー種別を取得します</summary>
        public Cu950Function Code
        {
            get { return _code; }
            // Code alone is writable. A multicast event passes one instance to every handler, so a
            // change made by one handler is seen by the handlers called after it.
            set { _code = value; }
        }

        /// <summary>ナンバーキーの値を取得します</summary>
        public int Number
        {
            get { return _number; }
        }

        /// <summary>イベント例外発生時に参照するthread値を取得します</summary>
        public ThreadStatus Thread
        {
            get { return _thread; }
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="code">押下されたキー種別</param>
        /// <param name="number">ナンバーキー値</param>
        public Cu950KeyEventArgs(Cu950Function code, int number)
        {
            _code = code;
            _number = number;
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
