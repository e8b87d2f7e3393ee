/*
 * Carries the data for a VI search event: the equipment being searched, the current search process
 * status and the result collection. All three values are set in the constructor and exposed only
 * through read-only properties.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    public class VIStartSearchEventArgs : EventArgs
    {
        private SearchTargetEquipmentInfo _targetEquipment;
        private SearchProcessStatus _searchProcessStatus;
        private SearchResultCollection _searchResultDataList;

        /// <summary>
        /// Arguments are stored exactly as given, with no null checks, so a subscriber may receive
        /// null for any of the three values.
        /// </summary>
        public VIStartSearchEventArgs(SearchTargetEquipmentInfo targetEquipment, SearchProcessStatus searchProcessStatus, SearchResultCollection searchResultDataList)
        {
            this._targetEquipment = targetEquipment;
            this._searchProcessStatus = searchProcessStatus;
            this._searchResultDataList = searchResultDataList;
        }

        public SearchTargetEquipmentInfo TargetEquipment
        {
            get { return this._targetEquipment; }
        }

        public SearchProcessStatus SearchProcessStatus
        {
            get { return this._searchProcessStatus; }
        }

        public SearchResultCollection SearchResultDataList
        {
            get { return this._searchResultDataList; }
        }
    }
}
