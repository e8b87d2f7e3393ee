using System;
using System.Net;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// ユーザ認証の結果を保持するデータクラス
    /// </summary>
    public class UserAuthenticationData
    {
        /// <summary>
        /// HTTP StatusCode
        /// </summary>
        private HttpStatusCode _httpStatusCode = HttpStatusCode.Forbidden;
        /// <summary>
        /// HTTP Reply text
        /// </summary>
        private String _httpReplyText = String.Empty;
        /// <summary>
        /// HTTP StatusCodeを取得/設定します。
        /// </summary>
        public HttpStatusCode HttpResult
        {
            get { return _httpStatusCode; }
            set { _httpStatusCode = value; }
        }
        /// <summary>
        /// HTTPのMessage-Bodyを取得します。
        /// </summary>
        public String HttpReplyText
        {
            get { return _httpReplyText; }
        }

        /// <summary>
        /// UserAuthenticationDataクラスのコンストラクタ
        /// </summary>
        public UserAuthenticationData(HttpStatusCode httpStatusCode, String httpReplyText)
        {
            // The field starts at Forbidden, but the constructor always overwrites it, so that
            // starting value is never seen.
            _httpStatusCode = httpStatusCode;
            // Reply text is stored as given and may be null if the caller passes null.
            _httpReplyText = httpReplyText;
        }
    }
}
