/*
 * Carries one alarm's data for the camera list: its numeric ID and name, the equipment entries it
 * applies to, a user-defined IVMD ID and an option kind. Every member is a plain get/set pair with
 * no checks, so the name and the equipment list can be null.
 */
using System.Collections.Generic;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// カメラ一覧に表示するアラーム情報
    /// </summary>
    public class AlarmInfo
    {
        private int _alarmID = 0;
        public int AlarmID
        {
            get { return _alarmID; }
            set { _alarmID = value; }
        }

        private string _alarmName = null;
        public string AlarmName
        {
            get { return _alarmName; }
            set { _alarmName = value; }
        }

        /// <summary>
        /// Starts as an empty list, so entries can be added without assigning a list first; the
        /// setter still accepts null, and readers then get null.
        /// </summary>
        private List<AlarmEquipmentInfo> _equipmentTypeList = new List<AlarmEquipmentInfo>();
        public List<AlarmEquipmentInfo> EquipmentTypeList
        {
            get { return _equipmentTypeList; }
            set { _equipmentTypeList = value; }
        }

        private int _ivmdUserDefinedId = 0;
        /// <summary>
        /// IVMD種別指定拡張版固有ID
        /// </summary>
        public int IvmdUserDefinedId
        {
            get { return _ivmdUserDefinedId; }
            set { _ivmdUserDefinedId = value; }
        }

        /// <summary>
        /// アラームオプションの区分
        /// </summary>
        public enum OptionType
        {
            None = 0,
            /// <summary>
            /// IVMD種別指定「顔検知」の顔アラーム
            /// </summary>
            Face = 1,
            /// <summary>
            /// IVMD種別指定「異物だけ残置検知」の異物アラーム
            /// </summary>
            ForeignOnly = 2
        }

        /// <summary>
        /// Defaults to None, so an alarm that never sets Option reports no option.
        /// </summary>
        private OptionType _option = OptionType.None;

        /// <summary>
        /// アラームオプションの区分
        /// </summary>
        public OptionType Option
        {
            get { return _option; }
            set { _option = value; }
        }
    }
}
