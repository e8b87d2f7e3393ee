/*
 * Exception types for the face-matching client. NoResponseException derives from
 * FaceMatchingException, so a catch for FaceMatchingException also catches it. ExceptionAfterProc,
 * however, singles out only the exact NoResponseException type.
 */
using System;

namespace PersonRegist
{
    /// <summary>
    /// FaceMatchingシステム例外クラス
    /// </summary>
    public class FaceMatchingException : Exception
    {
        /// <summary>
        /// Parameterless constructor; Exception then supplies its own default message.
        /// </summary>
        public FaceMatchingException() { }
        /// <summary>
        /// メッセージ付き例外処理コンストラクタ
        /// </summary>
        /// <param name="message">メッセージ</param>
        public FaceMatchingException(string message) : base(message) { }
        /// <summary>
        /// 詳細例外設定用コンストラクタ
        /// </summary>
        /// <param name="innerException">詳細例外情報</param>
        public FaceMatchingException(Exception innerException)
            : base("FaceMatchingSystemException", innerException)
        { }
        /// <summary>
        /// メッセージ、詳細例外設定用コンストラクタ
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <param name="innerException">詳細例外情報</param>
        public FaceMatchingException(string message, Exception innerException) : base(message, innerException) { }
    }


    /// <summary>
    /// Face matching システムサーバ無応答例外クラス
    /// </summary>
    public class NoResponseException : FaceMatchingException
    {
        /// <summary>
        /// Parameterless constructor, like the one on FaceMatchingException.
        /// </summary>
        public NoResponseException() { }
        /// <summary>
        /// メッセージ付き例外処理コンストラクタ
        /// </summary>
        /// <param name="message">メッセージ</param>
        public NoResponseException(string message) : base(message) { }
        /// <summary>
        /// 詳細例外設定用コンストラクタ
        /// </summary>
        /// <param name="innerException">詳細例外情報</param>
        public NoResponseException(Exception innerException)
            : base("NoResponseException", innerException) { }
        /// <summary>
        /// メッセージ、詳細例外設定用コンストラクタ
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <param name="innerException">詳細例外情報</param>
        public NoResponseException(string message, Exception innerException)
            : base(message, innerException) { }
    }
}
