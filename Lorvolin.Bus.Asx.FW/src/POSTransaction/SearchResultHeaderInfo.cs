/*
 * Pairs a numeric header ID with its display title for a search result header. Both values are set
 * by the constructor and can be changed afterwards through the properties.
 */
namespace Lorvolin.Bus.Asx.FW.POSTransaction
{
    /// <summary>
    /// 検索結果ヘッダ情報クラス
    /// </summary>
    public class SearchResultHeaderInfo
    {
        private int _headerID;
        private string _headerTitle;

        #region プロパティ
        /// <summary>
        /// ヘッダID
        /// </summary>
        public int HeaderID
        {
            get
            {
                return this._headerID;
            }
            set
            {
                this._headerID = value;
            }
        }

        /// <summary>
        /// ヘッダタイトル
        /// </summary>
        public string HeaderTitle
        {
            get
            {
                return this._headerTitle;
            }
            set
            {
                this._headerTitle = value;
            }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">ヘッダID</param>
        /// <param name="headerTitle">ヘッダタイトル</param>
        public SearchResultHeaderInfo(int id, string headerTitle)
        {
            // Neither value is checked; SearchResultHeaderInfoManager passes the title as read,
            // which may be empty.
            this._headerID = id;
            this._headerTitle = headerTitle;
        }
    }
}
