/*
 * Reports the end of a search as an EventArgs payload: the equipment that was searched, how many
 * records matched, how many of those were retrieved and the final process status. The constructor
 * copies the four values and read-only properties return them, so listeners see values that cannot
 * be reassigned.
 */
using System;


namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 検索終了イベントの引き数を表現するクラスです。
    /// </summary>
    public class SearchCompleteEventArgs : EventArgs
    {
        private SearchTargetEquipmentInfo _targetEquipment;
        /// <summary>
        /// The two counts are independent, and nothing ties the retrieved count to the match count.
        /// A pair such as 100 matched and 40 retrieved is passed on unchanged.
        /// </summary>
        private int _searchMatchCount;
        private int _searchResultGetCount;
        private SearchProcessStatus _searchResultStatus;
        
        /// <summary>
        /// インスタンスを初期化する。
        /// </summary>
        /// <param name="targetEquipment">検索対象機器</param>
        /// <param name="searchMatchCount">検索条件に一致した件数</param>
        /// <param name="searchResultGetCount">取得済みの件数</param>
        /// <param name="searchResultStatus">処理ステータス</param>
        public SearchCompleteEventArgs(SearchTargetEquipmentInfo targetEquipment, int searchMatchCount,
            int searchResultGetCount, SearchProcessStatus searchResultStatus)
        {
            // A null target equipment is not rejected.
            _targetEquipment = targetEquipment;
            _searchMatchCount = searchMatchCount;
            _searchResultGetCount = searchResultGetCount;
            _searchResultStatus = searchResultStatus;
        }

        /// <summary>
        /// 検索対象機器。
        /// </summary>
        public SearchTargetEquipmentInfo TargetEquipment
        {
            get { return _targetEquipment; }
        }

        /// <summary>
        /// 検索条件に一致した件数。
        /// </summary>
        public int SearchMatchCount
        {
            get { return _searchMatchCount; }
        }

        /// <summary>
        /// 取得済みの件数。
        /// </summary>
        public int SearchResultGetCount
        {
            get { return _searchResultGetCount; }
        }

        /// <summary>
        /// 処理ステータス。
        /// </summary>
        public SearchProcessStatus SearchResultStatus
        {
            get { return _searchResultStatus; }
        }
    }
}
