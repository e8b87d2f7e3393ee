/*
 * Serializable record that ties an alarm linkage setting ID to a device ID, a camera ID, an alarm
 * type code, an order within a group, and a user-defined ID. All of these are integers that start
 * at 0. The properties pass straight through to their fields; the auto-property for the
 * user-defined ID behaves the same way without a named field.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    #region アラーム連動設定モデルクラス

    /// <summary>
    /// アラーム連動設定モデルクラス
    /// </summary>
    [Serializable]
    public class AlarmLinkageModel
    {
        #region Field
        /// <summary>アラーム連動設定ID</summary>
        private int _alarmLinkageID;
        /// <summary>機器ID</summary>
        private int _eqID;
        /// <summary>カメラID</summary>
        private int _cameraID;
        /// <summary> アラームタイプ</summary>
        private int _alarmType;
        /// <summary>グループ内順序</summary>
        private int _groupSeq;

        #endregion

        #region Property

        /// <summary>
        /// アラーム連動設定ID
        /// </summary>
        public int AlarmLinkageID
        {
            get { return _alarmLinkageID; }
            set { _alarmLinkageID = value; }
        }
        /// <summary>
        /// 機器ID
        /// </summary>
        public int EquipmentID
        {
            get { return _eqID; }
            set { _eqID = value; }
        }
        /// <summary>
        /// カメラID
        /// </summary>
        public int CameraID
        {
            get { return _cameraID; }
            set { _cameraID = value; }
        }
        /// <summary>
        /// アラームタイプ
        /// </summary>
        public int AlarmType
        {
            // The alarm type is a raw integer, not an enum, so any value is accepted and its
            // meaning is fixed by the code that reads it.
            get { return _alarmType; }
            set { _alarmType = value; }
        }
        /// <summary>
        /// グループ内順序
        /// </summary>
        public int GroupSeq
        {
            // Position inside a group; this class does not enforce uniqueness or contiguity, so
            // ordering depends on the code that sorts these records.
            get { return _groupSeq; }
            set { _groupSeq = value; }
        }
        #endregion 

        /// <summary>iVMDユーザー定義ID</summary>
        public int IvmdUserDefinedId { get; set; }
    }
    #endregion
}
