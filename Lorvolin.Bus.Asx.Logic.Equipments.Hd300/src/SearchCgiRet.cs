/*
 * Holds the outcome of one search CGI request: the HTTP status, whether the response was parsed, a
 * completion code, the found-record count and the parsed records. Callers fill the scalar values
 * through the setters. ResultItems is created once and has no setter, so records are added to that
 * same collection.
 */
using System.Net;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    // 再生レコード検索CGIの戻り値
    public class SearchCgiRet
    {
        /// <summary>
        /// A -1 marker meant for MaxItemNo; the constructor starts MaxItemNo at 0, not at this
        /// value.
        /// </summary>
        public const int UnknownMaxItemNo = -1;
        public const int RequestComplete = 0;

        private HttpStatusCode _resultStatus;
        /// <summary>
        /// Not set in the constructor, so it stays false until a caller sets it.
        /// </summary>
        private bool _analyzeSucceed;
        private int _requestCompleted;
        private int _maxItemNo;
        private SearchResultCollection _resultItems;

        internal SearchCgiRet()
        {
            // Starts as 202 Accepted, not 200 OK, until the caller stores the real response
            // status.
            this._resultStatus = HttpStatusCode.Accepted;
            // A new instance reports 0 (RequestComplete) until a caller stores another code.
            this._requestCompleted = RequestComplete;
            this._maxItemNo = 0;
            this._resultItems = new SearchResultCollection();
        }

        // 通信結果
        public HttpStatusCode ResultStatus
        {
            set { this._resultStatus = value; }
            get { return this._resultStatus; }
        }

        // 検索結果を正常に取得できたか
        public bool AnalyzeSucceed
        {
            set { this._analyzeSucceed = value; }
            get { return this._analyzeSucceed; }
        }

        // 検索が完了しているか
        public int RequestCompleted
        {
            set { this._requestCompleted = value; }
            get { return this._requestCompleted; }
        }

        // 検索結果の先頭から見つかったレコードの件数
        public int MaxItemNo
        {
            set { this._maxItemNo = value; }
            get { return this._maxItemNo; }
        }

        // 検索結果として取得したレコード情報
        public SearchResultCollection ResultItems
        {
            get { return this._resultItems; }
        }
    }
}
