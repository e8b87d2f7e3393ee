/*
 * Holds the outcome of one search CGI response: its HTTP status, whether parsing succeeded, two
 * progress counters and the SearchResultCollection of results. Only code in the same assembly can
 * create an instance. Whoever analyses the response fills the values in through the setters; the
 * collection has no setter and is filled in place.
 */
using System.Net;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// サーチ情報CGI送信のレスポンスを保持するクラス。
    /// </summary>
    public class SearchCgiRet
    {
        /// <summary>
        /// Neither constant is read in this class; the constructor starts MaxItemNo at 0, not at
        /// UnknownMaxItemNo.
        /// </summary>
        public const int UnknownMaxItemNo = -1; 
        public const int RequestComplete = 0;
        /// <summary>
        /// サーチ情報CGIレスポンスのステータスを保持するフィールド。
        /// </summary>
        private HttpStatusCode _resultStatus;

        /// <summary>
        /// レスポンスの解析可否を保持するフィールド。
        /// </summary>
        private bool _analyzeSucceed;

        /// <summary>
        /// 送信済み情報数を保持するフィールド。
        /// </summary>
        private int _requestCompleted;

        /// <summary>
        /// 送信する情報の総数を取得するフィールド。
        /// </summary>
        private int _maxItemNo;

        /// <summary>
        /// サーチ情報を格納したコレクションを保持するフィールド。
        /// </summary>
        private SearchResultCollection _resultItems;

        /// <summary>
        /// SearchCgiRetクラスのインスタンスへの参照を取得する。
        /// </summary>
        internal SearchCgiRet()
        {
            // Starts at Accepted rather than OK, so a new instance does not look like a successful
            // response until ResultStatus is set; AnalyzeSucceed stays at its default of false.
            this._resultStatus = HttpStatusCode.Accepted;
            this._requestCompleted = 0;
            this._maxItemNo = 0;
            this._resultItems = new SearchResultCollection();
        }

        #region プロパティ

        /// <summary>
        /// サーチ情報CGIレスポンスのステータスを取得するプロパティ。
        /// </summary>
        public HttpStatusCode ResultStatus
        {
            get { return this._resultStatus; }
            set { this._resultStatus = value; }
        }

        /// <summary>
        /// レスポンスの解析可否を取得するプロパティ。
        /// </summary>
        public bool AnalyzeSucceed
        {
            get { return this._analyzeSucceed; }
            set { this._analyzeSucceed = value; }
        }

        /// <summary>
        /// 送信済み情報数を取得するプロパティ。
        /// </summary>
        public int RequestCompleted
        {
            get { return this._requestCompleted; }
            set { this._requestCompleted = value; }
        }

        /// <summary>
        /// 送信する情報の総数を取得するプロパティ。
        /// </summary>
        public int MaxItemNo
        {
            get { return this._maxItemNo; }
            set { this._maxItemNo = value; }
        }

        /// <summary>
        /// サーチ情報を格納したコレクションを取得するプロパティ。
        /// </summary>
        public SearchResultCollection ResultItems
        {
            // Read-only: the collection created in the constructor is the only one, so results are
            // added to it rather than replaced, and it is never null.
            get { return this._resultItems; }
        }

        #endregion
    }
}
