using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// カメラの操作可否: the check the main windows, the alarm pop-ups and the report entry make
    /// before they play an alarm's or a report's camera.
    /// </summary>
    public static class CameraAccess
    {
        /// <summary>
        /// 機器とカメラが有効 (機器IDが有効で、そのカメラのキーがある) で、ログオンユーザのカメラ権限に機器と
        /// カメラの両方があるか (the two are checked as separate keys, not as one pair)
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        /// <returns>操作できるか</returns>
        public static bool IsValidEquipmentAndCamera(int equipmentId, int cameraId)
        {
            if (!EquipmentManager.IsValidEquipmentId(equipmentId))
            {
                return false;
            }
            if (EquipmentManager.GetCameraKeyFromId(equipmentId, cameraId) == null)
            {
                return false;
            }
            PermissionController ctl = PermissionController.Instance;
            return ctl.LogOnUserInfo.CameraPartition.EnableCameras.Contains((int)PermissionController.CameraPartition.PartitionType.Equipment, equipmentId)
                && ctl.LogOnUserInfo.CameraPartition.EnableCameras.Contains((int)PermissionController.CameraPartition.PartitionType.Camera, cameraId);
        }
    }
}
