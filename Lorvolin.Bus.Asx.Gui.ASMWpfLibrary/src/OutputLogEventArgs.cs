/*
 * Event payload that records the class and method where a log entry arose, plus an optional
 * message. Values are set only through one of the two constructors and exposed through read-only
 * properties.
 */
using System;

namespace Lorvolin.Bus.Asx.Gui.ASMWpfLibrary
{
    /// <summary>
    /// ログイベント発生時の引数
    /// </summary>
    public class OutputLogEventArgs : EventArgs
    {
        /// <summary>
        /// These three fields are assigned once in a constructor and never changed afterwards,
        /// since the properties have no setters.
        /// </summary>
        private string _className;
        private string _methodName;
        private string _message;

        public string ClassName
        {
            get
            {
                return _className;
            }
        }

        public string MethodName
        {
            get
            {
                return _methodName;
            }
        }

        public string Message
        {
            get
            {
                return _message;
            }
        }

        /// <summary>
        /// コンストラクタ(メッセージ無し)
        /// </summary>
        /// <param name="className">発生したクラス名</param>
        /// <param name="methodName">発生したメソッド名</param>
        public OutputLogEventArgs(string className, string methodName)
        {
            this._className = className;
            this._methodName = methodName;
            // With the two-argument form, handlers reading Message get null here, not an empty
            // string.
            this._message = null;
        }

        /// <summary>
        /// コンストラクタ(メッセージ有り)
        /// </summary>
        /// <param name="className">発生したクラス名</param>
        /// <param name="methodName">発生したメソッド名</param>
        /// <param name="message">ログメッセージ</param>
        public OutputLogEventArgs(string className, string methodName, string message)
        {
            this._className = className;
            this._methodName = methodName;
            // No argument is checked, so null or empty names and messages pass through unchanged.
            this._message = message;
        }

    }
}
