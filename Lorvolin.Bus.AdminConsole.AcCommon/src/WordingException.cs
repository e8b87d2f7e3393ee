/*
 * Specializes AdminConsoleException for wording lookups, adding the failing word id and a separate
 * error message string. Constructors that take no word id set it to -1, and ErrorMessage holds the
 * message passed in, or empty text. WordingCtrl.GetWord(int) throws this with code
 * ERR_WORD_NOT_FOUND and the requested id. Only base Exception data is serialized, so a
 * deserialized instance has word id -1, an empty ErrorMessage and error code -1.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// -------------------------------------------------------------------------
    /// <summary>
    ///     Wordingエラー時の例外APIです。
    /// </summary>
    /// -------------------------------------------------------------------------
    [Serializable]
    public class WordingException : AdminConsoleException
    {
        //======================================================================
        // メンバ宣言エリア
        //======================================================================

        private string m_errMsg;
        /// <summary>
        /// -1 marks the id as not set. Ids loaded by WordingCtrl are always positive, so the two
        /// cannot be confused.
        /// </summary>
        private int m_wordId;

        //======================================================================
        // プロパティ宣言エリア
        //======================================================================

        /// -------------------------------------------------------------------------
        /// <summary>
        ///     発生したエラーに対応したメッセージを取得します。
        /// </summary>
        /// <returns>発生したエラーに対するメッセージ</returns>
        /// -------------------------------------------------------------------------
        public string ErrorMessage
        {
            // For the message constructors this equals Exception.Message. For the (int, string)
            // constructor it is the only place the text is kept.
            get { return m_errMsg; }
        }

        /// -------------------------------------------------------------------------
        /// <summary>
        ///     発生したエラーに対応するメッセージのIDを取得します。
        /// </summary>
        /// <returns>
        ///     エラーに対応したメッセージのID
        ///     -1の場合は、m_wordId値未設定を意味します。
        /// </returns>
        /// -------------------------------------------------------------------------
        public int WordId
        {
            get { return m_wordId; }
        }

        //======================================================================
        // メソッド宣言エリア
        //======================================================================

        /// -------------------------------------------------------------------------
        /// <summary>
        ///     SerializationInfoからオブジェクトを取得するためのコンストラクタです。
        /// </summary>
        /// <param name="info">シリアル化して送信するオブジェクトのデータを含むストリーム。</param>
        /// <param name="context">ストリームの送信元または送信先のコンテキスト。</param>
        /// -------------------------------------------------------------------------
        protected WordingException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // メンバ初期化
            m_wordId = -1;
            // The word id and message are not serialized, so they are reset here rather than read
            // from info.
            m_errMsg = String.Empty;

        }   // End of Constructor


        /// -------------------------------------------------------------------------
        /// <summary>
        ///     独自の例外メッセージを指定したコンストラクタです。
        /// </summary>
        /// <param name="message">例外メッセージ</param>
        /// <param name="err">例外オブジェクト</param>
        /// -------------------------------------------------------------------------
        public WordingException(String message, Exception err)
            : base(message, err)
        {
            // メンバ初期化
            m_wordId = -1;
            // The message is stored both in Exception.Message and in ErrorMessage, and the base
            // code stays -1.
            m_errMsg = message;

        }   // End of Constructor


        /// -------------------------------------------------------------------------
        /// <summary>
        ///     独自の例外メッセージを指定したコンストラクタです。
        /// </summary>
        /// <param name="message">例外メッセージ</param>
        /// -------------------------------------------------------------------------
        public WordingException(String message)
            : base(message)
        {
            // メンバ初期化
            m_wordId = -1;
            m_errMsg = message;

        }   // End of Constructor


        /// -------------------------------------------------------------------------
        /// <summary>
        ///     独自の例外コード、単語IDを指定するコンストラクタです。
        /// </summary>
        /// <param name="errorCode">独自の例外コード</param>
        /// <param name="wordId">WordID</param>
        /// -------------------------------------------------------------------------
        public WordingException(int errorCode, int wordId)
            : base(errorCode)
        {

            // メンバ初期化
            m_wordId = wordId;
            // WordingCtrl passes eRET.ERR_WORD_NOT_FOUND (5) as the code and the id it could not
            // resolve.
            m_errMsg = String.Empty;

        }   // End of Constructor


        public WordingException(int errorCode, string strErrMsg)
            : base(errorCode)
        {
            // メンバ初期化
            m_wordId = -1;
            // strErrMsg is not passed to the base, so Exception.Message stays at the default text
            // while ErrorMessage holds strErrMsg.
            m_errMsg = strErrMsg;
        }


        public WordingException(int errorCode)
            : base(errorCode)
        {
            // メンバ初期化
            m_wordId = -1;
            // Only the code is set; the word id is -1 and ErrorMessage is empty.
            m_errMsg = String.Empty;
        }


        /// -------------------------------------------------------------------------
        /// <summary>
        ///     パラメータなしのコンストラクタです。
        /// </summary>
        /// -------------------------------------------------------------------------
        public WordingException()
            : base(-1)
        {
            // メンバ初期化
            m_wordId = -1;
            // Passing -1 to the base gives the same code that the message constructors leave.
            m_errMsg = String.Empty;

        }   // End of Constructor


        /// -------------------------------------------------------------------------
        /// <summary>
        ///     このインスタンスを表すシリアル化された
        ///     <see cref="T:System.Runtime.Serialization.SerializationInfo"></see>
        ///     を設定します。
        /// </summary>
        /// <param name="info">情報</param>
        /// <param name="context">色々</param>
        /// -------------------------------------------------------------------------
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The word id and ErrorMessage are not added, so they do not survive serialization.
            base.GetObjectData(info, context);
        }   // End of GetObjectData

    }   // End of WordingException
}
