using System;

namespace Lorvolin.Bus.Asx.Gui.ScalingLibrary
{
    /// <summary>
    /// ログ出力用イベント引数クラス
    /// </summary>
    public class OutputLogEventArgs_SL : EventArgs
    {
        /// <summary>
        /// クラス名
        /// </summary>
        private string _className;
        /// <summary>
        /// メソッド名
        /// </summary>
        private string _methodName;
        /// <summary>
        /// メッセージ
        /// </summary>
        private string _message;

        /// <summary>
        /// クラス名プロパティ
        /// </summary>
        public string ClassName
        {
            get { return _className; }
        }

        /// <summary>
        /// メソッド名プロパティ
        /// </summary>
        public string MethodName
        {
            get { return _methodName; }
        }

        /// <summary>
        /// メッセージプロパティ
        /// </summary>
        public string Message
        {
            get { return _message; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="className">クラス名</param>
        /// <param name="methodName">メソッド名</param>
        public OutputLogEventArgs_SL(string className, string methodName)
        {
            _className = className;
            _methodName = methodName;
            _message = null;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="className">クラス名</param>
        /// <param name="methodName">メソッド名</param>
        /// <param name="message">メッセージ</param>
        public OutputLogEventArgs_SL(string className, string methodName, string message)
        {
            _className = className;
            _methodName = methodName;
            _message = message;
        }
    }
}
