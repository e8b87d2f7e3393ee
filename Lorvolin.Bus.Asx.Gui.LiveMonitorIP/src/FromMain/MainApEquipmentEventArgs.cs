using System;

/// <summary>
/// メインコネクタからの設備イベント取得する
/// </summary>
namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// メインからの通知する機器イベントを取得する
    /// </summary>
    public class MainApEquipmentEventArgs : EventArgs
    {
        #region Field
        //PlotterMonitorControlからLiveMonitorに転送されたEquipmentEventDataに含まれるデータ

        /// <summary>
        /// カメラ名
        /// </summary>
        private string _cameraName;
        /// <summary>
        /// カメラＩＤ
        /// </summary>
        private int _cameraId;
        /// <summary>
        /// カメラ CH
        /// </summary>
        private int _cameraCh;

        /// <summary>
        /// 機器名
        /// </summary>
        private string _equipmentName;
        /// <summary>
        /// 機器ID
        /// </summary>
        private int _equipmentId;
        /// <summary>
        /// 機器種別
        /// 定義はEquipmentType列挙体を使用する
        /// </summary>
        private int _equipmentType;
        #endregion

        #region Constructor
        /// <summary>
        /// カメラから送られた機器イベント情報
        /// </summary>
        /// <param name="cameraName">カメラ名</param>
        /// <param name="cameraId">カメラID</param>
        /// <param name="cameraCh">チャンネル</param>
        /// <param name="equipmentName">機器名</param>
        /// <param name="equipmentId">機器Id</param>
        /// <param name="equipmentType">機器種別</param>
        public MainApEquipmentEventArgs(string cameraName, int cameraId, int cameraCh, string equipmentName, int equipmentId, int equipmentType)
        {
            // Every value is stored as passed, with no validation. A null name stays null through
            // the property.
            _cameraName    = cameraName;
            _cameraId      = cameraId;
            _cameraCh      = cameraCh;

            _equipmentName = equipmentName;
            _equipmentId   = equipmentId;
            // Kept as an int rather than the enum type, so the value is not checked against the
            // defined members.
            _equipmentType = equipmentType;
        }
        #endregion

        #region Property
        //機器イベント情報から得られるカメラ情報

        /// <summary>
        /// カメラ名
        /// </summary>
        public string CameraName
        {
            get
            {
                return _cameraName;
            }
        }
        /// <summary>
        /// カメラＩＤ
        /// </summary>
        public int CameraId
        {
            get
            {
                return _cameraId;
            }
        }
        /// <summary>
        /// カメラ CH
        /// </summary>
        public int CameraCh
        {
            get
            {
                return _cameraCh;
            }
        }

        //機器イベント情報から得られる機器情報
        /// <summary>
        /// 機器名
        /// </summary>
        public string EquipmentName
        {
            get
            {
                return _equipmentName;
            }
        }
        /// <summary>
        /// 機器ID
        /// </summary>
        public int EquipmentId
        {
            get
            {
                return _equipmentId;
            }
        }
        /// <summary>
        /// 機器種別
        /// 定義はEquipmentType列挙体を使用する
        /// </summary>
        public int EquipmentType
        {
            get
            {
                return _equipmentType;
            }
        }
        #endregion
    }

    /// <summary>
    /// メインからの通知する機器イベントを取得する - AUX操作型
    /// </summary>
    public class MainApEquipmentAuxEventArgs : MainApEquipmentEventArgs
    {
        #region Field
        //PlotterMonitorControlからLiveMonitorに転送されたEquipmentEventDataに含まれるデータ

        /// <summary>
        /// AUX番号
        /// </summary>
        private int _auxNo;

        /// <summary>
        /// AUXの操作種別
        /// </summary>
        private bool _auxOperationType;
        #endregion

        #region Constructor
        /// <summary>
        /// カメラから送られた機器イベント情報
        /// </summary>
        /// <param name="cameraName">カメラ名</param>
        /// <param name="cameraId">カメラID</param>
        /// <param name="cameraCh">チャンネル</param>
        /// <param name="equipmentName">機器名</param>
        /// <param name="equipmentId">機器Id</param>
        /// <param name="equipmentType">機器種別</param>
        /// <param name="auxNo">AUX番号</param>
        /// <param name="auxOpretionType">AUXの操作種別</param>
        public MainApEquipmentAuxEventArgs( string cameraName, int cameraId, int cameraCh, string equipmentName, int equipmentId, int equipmentType, int auxNo, bool auxOpretionType ):
        base( cameraName, cameraId, cameraCh, equipmentName, equipmentId, equipmentType )
        {
            // Only the AUX fields are set here. The camera and equipment values are assigned by
            // the base constructor, which runs first.
            _auxNo = auxNo;
            _auxOperationType = auxOpretionType;
        }
        #endregion

        #region Property
        //機器イベント情報から得られるAUX情報

        /// <summary>
        /// AUX番号
        /// </summary>
        public int AuxNo
        {
            get
            {
                return _auxNo;
            }
        }

        /// <summary>
        /// AUXの操作種別
        /// true : Momentary
        /// false : Latch
        /// </summary>
        public bool AuxOperationType
        {
            // true means momentary and false means latch, so a two-way flag covers both operation
            // kinds.
            get
            {
                return _auxOperationType;
            }
        }
        #endregion
    }
}
