using System.Net;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    /// <summary>
    /// SearchCgi返却値。
    /// </summary>
    public class SearchCgiRet
    {
        /// <summary>
        /// 不明。
        /// </summary>
        public const int UnknownMaxItemNo = -1;

        /// <summary>
        /// 問い合わせが完了。
        /// </summary>
        public const int RequestComplete = 0;

        /// <summary>
        /// 結果状態。
        /// </summary>
        private HttpStatusCode _resultStatus;

        /// <summary>
        /// 解析状態。
        /// </summary>
        private bool _analyzeSucceed;

        /// <summary>
        /// 完了問い合わせ。
        /// </summary>
        private int _requestCompleted;

        /// <summary>
        /// Max番号。
        /// </summary>
        private int _maxItemNo;

        /// <summary>
        /// 結果アイテム。
        /// </summary>
        private SearchResultCollection _resultItems;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        internal SearchCgiRet()
        {
            // A new result starts as Accepted with max item 0, not as OK or unknown.
            this._resultStatus = HttpStatusCode.Accepted;
            this._requestCompleted = RequestComplete;
            this._maxItemNo = 0;
            // ResultItems has no setter; callers fill this single collection in place.
            this._resultItems = new SearchResultCollection();
        }

        /// <summary>
        /// Gets or sets ResultStatus。
        /// </summary>
        public HttpStatusCode ResultStatus
        {
            get { return _resultStatus; }
            set { _resultStatus = value; }    
        }

        /// <summary>
        /// Gets or sets AnalyzeSucceed。
        /// </summary>
        public bool AnalyzeSucceed
        {
            get { return _analyzeSucceed; }
            set { _analyzeSucceed = value; }    
        }

        /// <summary>
        /// Gets or sets RequestCompleted。
        /// </summary>
        public int RequestCompleted
        {
            get { return _requestCompleted; }
            set { _requestCompleted = value; }    
        }

        /// <summary>
        /// Gets or sets MaxItemNo。
        /// </summary>
        public int MaxItemNo
        {
            get { return _maxItemNo; }
            set { _maxItemNo = value; }    
        }

        /// <summary>
        /// Gets ResultItems。
        /// </summary>
        public SearchResultCollection ResultItems
        {  
            get { return _resultItems; }
        }
    }
}
