/*
 * Describes one camera assigned to a controller: the controller-side camera ID, the camera's own
 * ID and name, the ID and name of its equipment, and catalog names and versions for both camera
 * and equipment. Every property passes straight through to its field, so strings start as null and
 * IDs as 0. Nothing checks that ControllerCameraId and CameraId are consistent with each other.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// コントローラ用カメラ設定データを保持するクラスです
    /// </summary>
    [Serializable()]
    public class ControllerCameraNumberSettingModel
    {
        #region メンバ変数
        /// <summary>
        /// Number under which the controller refers to this camera, kept separately from the
        /// camera's own ID in _cameraId.
        /// </summary>
        private Int32 _controllerCameraId;
        private Int32 _cameraId;
        private String _cameraName;
        private Int32 _equipmentId;
        private String _equipmentName;
        private String _equipmentCatalogName;
        private String _cameraCatalogName;
        /// <summary>
        /// Versions are plain strings, so any ordering between them is up to the caller; an ordinal
        /// string comparison would put "10" before "9".
        /// </summary>
        private String _equipmentVersion;
        private String _cameraVersion;
        #endregion

        #region プロパティ
        /// <summary>
        /// コントローラ用カメラID
        /// </summary>
        public Int32 ControllerCameraId
        {
            get { return _controllerCameraId; }
            set { _controllerCameraId = value; }
        }
        /// <summary>
        /// カメラID
        /// </summary>
        public Int32 CameraId
        {
            get { return _cameraId; }
            set { _cameraId = value; }
        }
        /// <summary>
        /// カメラ名
        /// </summary>
        public String CameraName
        {
            get { return _cameraName; }
            set { _cameraName = value; }
        }
        /// <summary>
        /// 機器ID
        /// </summary>
        public Int32 EquipmentId
        {
            get { return _equipmentId; }
            set { _equipmentId = value; }
        }
        /// <summary>
        /// 機器名
        /// </summary>
        public String EquipmentName
        {
            get { return _equipmentName; }
            set { _equipmentName = value; }
        }
        /// <summary>
        /// 機器カタログ名
        /// </summary>
        public String EquipmentCatalogName
        {
            get { return _equipmentCatalogName; }
            set { _equipmentCatalogName = value; }
        }
        /// <summary>
        /// カメラカタログ名
        /// </summary>
        public String CameraCatalogName
        {
            get { return _cameraCatalogName; }
            set { _cameraCatalogName = value; }
        }
        /// <summary>
        /// 機器データカタログバージョン
        /// </summary>
        public String EquipmentVersion
        {
            get { return _equipmentVersion; }
            set { _equipmentVersion = value; }
        }
        /// <summary>
        /// カメラデータカタログバージョン
        /// </summary>
        public String CameraVersion
        {
            get { return _cameraVersion; }
            set { _cameraVersion = value; }
        }
        #endregion
    }
}
