using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// システムが作成するグループ設定カメラシーケンス情報設定情報を保持するクラスです
    /// </summary>
    [Serializable()]
    public class GroupSettingInfoModel
    {
        #region メンバ変数
        private int _cameraId;
        private String _cameraName;
        private int _areaNo;
        private int _equipmentId;
        private String _equipmentName;
        #endregion

        #region プロパティ
        /// <summary>
        /// カメラID
        /// </summary>
        /// <remarks> カメラID </remarks>
        public Int32 CameraId
        {
            // Any integer is accepted; no check that the camera exists.
            set { _cameraId = value; }
            get { return _cameraId; }
        }

        /// <summary>
        /// カメラ名称
        /// </summary>
        /// <remarks> カメラ名称 </remarks>
        public String CameraName
        {
            set { _cameraName = value; }
            get { return _cameraName; }
        }

        /// <summary>
        /// エリア番号
        /// </summary>
        /// <remarks> エリア番号 </remarks>
        public Int32 AreaNo
        {
            // Area number is stored unchecked; zero is the default.
            set { _areaNo = value; }
            get { return _areaNo; }
        }

        /// <summary>
        /// 機器ID
        /// </summary>
        /// <remarks> 機器ID </remarks>
        public Int32 EquipmentId
        {
            // Equipment ID and name are kept separately and not checked against each other.
            set { _equipmentId = value; }
            get { return _equipmentId; }
        }

        /// <summary>
        /// 機器名称
        /// </summary>
        /// <remarks>機器名称 </remarks>
        public String EquipmentName
        {
            set { _equipmentName = value; }
            get { return _equipmentName; }
        }
        #endregion
    }
}
