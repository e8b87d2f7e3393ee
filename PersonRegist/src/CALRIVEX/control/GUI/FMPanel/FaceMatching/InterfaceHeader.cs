/*
 * Holds the HTTP header values exchanged with the face-matching interface, one string array per
 * header. A caller can pass an instance into a request and read values such as XStatus afterwards,
 * as IsRegistMaxOver does. The header names are public static fields rather than constants, so any
 * code can reassign them for all users of the class.
 */
using System;

using PersonRegist;
namespace PersonRegist
{
    /// <summary>
    /// インターフェース ヘッダクラス
    /// </summary>
    public class InterfaceHeader
    {
        #region 定数定義
        /// <summary>
        /// Each name is the literal header text, including mixed case such as "X-Error-code";
        /// KEY_X_IFVERSION pairs with the XIFVersion auto-property.
        /// </summary>
        public static string KEY_CONTENT_TYPE = "Content-Type";
        public static string KEY_CONNECTION = "Connection";
        public static string KEY_CONTENT_LENGTH = "Content-Length";
        public static string KEY_X_MDDB_SESSION_ID = "X-Mddb-Session-Id";
        public static string KEY_X_STATUS = "X-Status";
        public static string KEY_X_ERROR_CODE = "X-Error-code";
        public static string KEY_X_IFVERSION = "X-IFVersion";
        #endregion //定数定義

        #region 変数の定義
        /// <summary>
        /// Every header is stored as an array, so one header can hold several values. All arrays
        /// start null, so reading an element such as XStatus[0] before anything assigns the array
        /// throws.
        /// </summary>
        private string[] contentType;
        private string[] connection;
        private string[] contentLength;
        private string[] xMddbSessionId;
        private string[] xStatus;
        private string[] xErrorCode;
        #endregion //変数の定義

        #region プロパティ

        #region ContentType
        /// <summary>
        /// HTTPヘッダのContent-Type要素の取得・設定処理
        /// </summary>
        public string[] ContentType
        {
            get
            {
                return contentType;
            }

            set
            {
                // Each setter stores the caller's array reference as is, so later changes to that
                // array show through the property.
                contentType = value;
            }
        }
        #endregion //ContentType

        #region Connection
        /// <summary>
        /// HTTPヘッダのConnection要素の取得・設定処理
        /// </summary>
        public string[] Connection
        {
            get
            {
                return connection;
            }

            set
            {
                connection = value;
            }
        }
        #endregion //Connection

        #region ContentLength
        /// <summary>
        /// HTTPヘッダのContent-Length要素の取得・設定処理
        /// </summary>
        public string[] ContentLength
        {
            get
            {
                return contentLength;
            }

            set
            {
                contentLength = value;
            }
        }
        #endregion //ContentLength

        #region XMddbSessionId
        /// <summary>
        /// HTTPヘッダのX-Mddb-Session-Id要素の取得・設定処理
        /// </summary>
        public string[] XMddbSessionId
        {
            get
            {
                return xMddbSessionId;
            }

            set
            {
                xMddbSessionId = value;
            }
        }
        #endregion //XMddbSessionId

        #region XStatus
        /// <summary>
        /// HTTPヘッダのX-Status要素の取得・設定処理
        /// </summary>
        public string[] XStatus
        {
            get
            {
                return xStatus;
            }

            set
            {
                xStatus = value;
            }
        }
        #endregion //XStatus

        #region XErrorCode
        /// <summary>
        /// HTTPヘッダのX-Error-code要素の取得・設定処理
        /// </summary>
        public string[] XErrorCode
        {
            get
            {
                return xErrorCode;
            }

            set
            {
                xErrorCode = value;
            }
        }
        #endregion //XErrorCode

        /// <summary>
        /// HTTPヘッダのX-IFVersion要素（サーバのIFバージョン）
        /// </summary>
        public string[] XIFVersion { get; set; }

        #endregion //プロパティ

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InterfaceHeader()
        {
        }
        #endregion //コンストラクタ
    }
}
