/*
 * Holds the search token and HTTP status from a recording-search request. FindRecSeqInfoDataClear
 * restores the same defaults the constructor sets.
 */
using System.Net;

namespace Lorvolin.Bus.Asx.Logic.Equipments {
    public class FindRecSeqInfoCommon {
        private string _searchToken;

        /// <summary>
        /// 検索識別情報値を設定・取得します。
        /// </summary>
        public string SearchToken {
            get {
                return _searchToken;
            }
            set {
                _searchToken = value;
            }
        }

        private HttpStatusCode _statusCode;

        /// <summary>
        /// HTTP結果を設定・取得します。
        /// </summary>
        public HttpStatusCode StatusCode {
            get {
                return _statusCode;
            }
            set {
                _statusCode = value;
            }
        }

        /// <summary>
        /// 検索情報取得動作定義のコンストラクター
        /// </summary>
        public FindRecSeqInfoCommon() {
            _searchToken = "";
            // Until a caller sets StatusCode, the object reports InternalServerError rather than a
            // success code, and the token is an empty string.
            _statusCode = HttpStatusCode.InternalServerError;
        }

        /// <summary>
        /// 検索情報取得情報一時保存領域の初期化
        /// </summary>
        public void FindRecSeqInfoDataClear() {
            // These two assignments must stay identical to the constructor's, because callers rely
            // on a cleared object matching a new one.
            _searchToken = "";
            _statusCode = HttpStatusCode.InternalServerError;
        }
    }
}
