/*
 * Event data reported while a search runs. It carries the target equipment with its camera list,
 * the search status, the results gathered so far and a hit count. All four values are fixed at
 * construction and read-only afterwards. Objects are stored by reference, so handlers work on the
 * same SearchTargetEquipmentInfo and SearchResultCollection instances the raiser passed.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 検索進捗イベント
    /// </summary>
    public class SearchProgressEventArgs : EventArgs
    {
        #region メンバ
        private SearchTargetEquipmentInfo _targetEquipment;
        private SearchProcessStatus _searchProcessStatus;
        private SearchResultCollection _searchResultDataList;
        private int _searchMatchCount;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="targetEquipment">対象機器</param>
        /// <param name="searchProcessStatus">検索処理状態</param>
        /// <param name="searchResultDataList">検索結果</param>
        /// <param name="searchMatchCount">検索ヒット件数</param>
        public SearchProgressEventArgs(SearchTargetEquipmentInfo targetEquipment,
                                       SearchProcessStatus searchProcessStatus,
                                       SearchResultCollection searchResultDataList,
                                       int searchMatchCount)
        {
            this._targetEquipment = targetEquipment;
            this._searchProcessStatus = searchProcessStatus;
            this._searchResultDataList = searchResultDataList;
            // The count is stored separately from the collection; nothing here makes it equal to
            // SearchResultDataList.Count, and none of the arguments is checked for null.
            this._searchMatchCount = searchMatchCount;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 対象機器
        /// </summary>
        public SearchTargetEquipmentInfo TargetEquipment
        {
            get { return this._targetEquipment; }
        }

        /// <summary>
        /// 検索処理状態
        /// </summary>
        public SearchProcessStatus SearchProcessStatus
        {
            get { return this._searchProcessStatus; }
        }

        /// <summary>
        /// 検索結果
        /// </summary>
        public SearchResultCollection SearchResultDataList
        {
            // The raiser's own collection is returned, so a handler that adds or removes items
            // changes what the raiser and any later handler see.
            get { return this._searchResultDataList; }
        }

        /// <summary>
        /// 検索ヒット件数
        /// </summary>
        public int SearchMatchCount
        {
            get { return this._searchMatchCount; }
        }
        #endregion
    }
}
