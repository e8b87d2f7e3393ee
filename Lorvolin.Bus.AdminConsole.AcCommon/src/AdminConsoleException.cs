/*
 * Defines the exception the admin console code throws, carrying an integer error code and,
 * optionally, the Windows Forms control tied to the error. Constructors that take a message, with
 * or without an inner exception, leave the code at -1. The others take an explicit code,
 * optionally with an inner exception or a control. Only the base Exception state passes through
 * serialization, so a deserialized instance reports code -1 and no control.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// Exception類
    /// </summary>
    [Serializable]
    public class AdminConsoleException : Exception
    {
        //======================================================================
        // メンバ宣言エリア
        //======================================================================

        /// <summary>エラーコード</summary>
        private int m_errorCode;
        /// <summary>エラーが発生したコントロール</summary>
        private Control m_errorControl;

        //======================================================================
        // プロパティ宣言エリア
        //======================================================================

        /// <summary>
        /// エラーコード取得
        /// </summary>
        public int ErrorCode
        {
            // Returns -1 after the message constructors, the parameterless one and the
            // serialization constructor. The constructors that take an int store the caller's
            // value as given.
            get { return m_errorCode; }
        }

        /// <summary>
        /// エラーが発生したコントロール取得
        /// </summary>
        public Control ErrorControl
        {
            // Null unless the (int, Control) constructor was used, in which case it is the control
            // passed there.
            get { return m_errorControl; }
        }

        //======================================================================
        // メソッド宣言エリア
        //======================================================================

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected AdminConsoleException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // メンバ初期化
            m_errorCode = -1;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <param name="err">捕捉した例外の詳細</param>
        public AdminConsoleException(String message, Exception err)
            : base(message, err)
        {
            // メンバ初期化
            m_errorCode = -1;
        }
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="message">メッセージ</param>
        public AdminConsoleException(String message)
            : base(message)
        {
            // メンバ初期化
            m_errorCode = -1;
        }
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AdminConsoleException(int errorCode, Exception err)
            : base(String.Empty, err)
        {
            // メンバ初期化
            m_errorCode = errorCode;

        }

        /// <summary>
        /// コンストラクタ（コントロール指定）
        /// </summary>
        public AdminConsoleException(int errorCode, Control errCtrl)
        {
            // This constructor, like the (int) one below, calls the parameterless base, so Message
            // stays at the default text of Exception.
            m_errorCode = errorCode;
            m_errorControl = errCtrl;
        }
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AdminConsoleException(int errorCode)
        {
            // The control stays null here.
            m_errorCode = errorCode;
        }
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AdminConsoleException()
        {
            // メンバ初期化
            m_errorCode = -1;
        }

        //======================================================================
        // オーバーライドメソッドエリア
        //======================================================================

        /// <summary>
        /// シリアル化に必要な情報を設定します。
        /// </summary>
        /// <exception cref="System.ArgumentNullException">info は null 参照です。</exception>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Only base data is written. The code and control are not added, so on deserialization
            // the protected constructor resets the code to -1 and leaves the control null.
            base.GetObjectData(info, context);
        }


    }   // End of AdminConsoleException
}
