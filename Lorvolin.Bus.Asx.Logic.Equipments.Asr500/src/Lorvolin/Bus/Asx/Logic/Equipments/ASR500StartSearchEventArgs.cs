/*
 * Carries the state of a search for a system registration support PC to event handlers. It holds
 * the target equipment, the current status of the search process and the search results. All three
 * are set once in the constructor and exposed through getter-only properties.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>システム登録支援PCを探すときに用いるEventArgs</summary>
    public class ASR500StartSearchEventArgs : System.EventArgs
    {
        /// <summary>探す対象のEquipment情報</summary>
        private SearchTargetEquipmentInfo _targetEquipment = null;

        /// <summary>探しているプロセスの現在の状態</summary>
        private SearchProcessStatus _searchProcessStatus = null;

        /// <summary>探した結果</summary>
        private SearchResultCollection _searchResultDataList = null;

        /// <summary>コンストラクタ</summary>
        /// <param name="targetEquipment">探す対象のEquipmentの情報</param>
        /// <param name="searchProcessStatus">探しているプロセスの現在の状態</param>
        /// <param name="searchResultDataList">探した結果</param>
        public ASR500StartSearchEventArgs(
            SearchTargetEquipmentInfo targetEquipment,
            SearchProcessStatus searchProcessStatus,
            SearchResultCollection searchResultDataList)
        {
            // Arguments are stored as given, with no null checks, so any property may return null.
            this._targetEquipment = targetEquipment;
            this._searchProcessStatus = searchProcessStatus;
            this._searchResultDataList = searchResultDataList;
        }

        /// <summary>探す対象のEquipment情報</summary>
        public SearchTargetEquipmentInfo TargetEquipment
        {
            get { return this._targetEquipment; }
        }

        /// <summary>探しているプロセスの現在の状態</summary>
        public SearchProcessStatus SearchProcessStatus
        {
            get { return this._searchProcessStatus; }
        }

        /// <summary>探した結果</summary>
        public SearchResultCollection SearchResultDataList
        {
            get { return this._searchResultDataList; }
        }
    }
}
