namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// カメラグループ（T_MCAMERA_PART の HW_TYPE）の資源種別：機器 0、カメラ 1
    /// （EnableCameraInfoCollection.Contains の hwType）
    /// </summary>
    public enum ResourceType
    {
        Equipment = 0,
        Camera = 1,
    }
}
