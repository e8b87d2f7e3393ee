/*
 * Holds one camera row of the external input device number settings: the camera and its
 * equipment's ids, names, catalog names and versions, and the camera's external id.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// 外部入力装置用カメラ設定データを保持するクラスです (051 SqlExternalNumberSetting)
    /// </summary>
    [Serializable()]
    public class ExternalCameraNumberSettingModel
    {
        public Int32 CameraId { get; set; }
        public String CameraName { get; set; }
        public Int32 EquipmentId { get; set; }
        public String EquipmentName { get; set; }
        public String CameraCatalogName { get; set; }
        public String EquipmentCatalogName { get; set; }
        public String CameraVersion { get; set; }
        public String EquipmentVersion { get; set; }
        public Int32 ExternalCameraId { get; set; }
    }
}
