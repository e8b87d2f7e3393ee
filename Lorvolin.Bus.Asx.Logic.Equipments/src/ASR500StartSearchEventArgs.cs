/*
 * Carries the inputs for starting a search as one read-only object. The search condition, the
 * target equipment info and the result cap are fixed at construction and exposed only through
 * getters, so every handler sees the values the raiser passed in.
 */
using System;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// ASR500の検索開始イベントの引数クラスです。
    /// </summary>
    public class ASR500StartSearchEventArgs : EventArgs
    {
        /// <summary>
        /// Stored as passed, with no null check; the getter hands back this same instance.
        /// </summary>
        private SearchCondition _searchCondition;
        private SearchTargetEquipmentInfo _searchTargetEquipmentInfo;
        /// <summary>
        /// No range check is made, so zero or negative values reach handlers unchanged.
        /// </summary>
        private int _maxSearchNum;

        /// <summary>
        /// イベントの引数オブジェクトを生成します。
        /// </summary>
        public ASR500StartSearchEventArgs(SearchCondition searchCondition, SearchTargetEquipmentInfo searchTargetEquipmentInfo, int maxSearchNum)
        {
            _searchCondition = searchCondition;
            _searchTargetEquipmentInfo = searchTargetEquipmentInfo;
            _maxSearchNum = maxSearchNum;
        }

        /// <summary>
        /// 検索条件クラスを取得します。
        /// </summary>
        public SearchCondition SearchCondition
        {
            get { return _searchCondition; }
        }

        /// <summary>
        /// 検索対象機器情報クラスを取得します。
        /// </summary>
        public SearchTargetEquipmentInfo SearchTargetEquipmentInfo
        {
            get { return _searchTargetEquipmentInfo; }
        }

        /// <summary>
        /// 最大検索件数を取得します。
        /// </summary>
        public int MaxSearchNum
        {
            get { return _maxSearchNum; }
        }
    }
}
