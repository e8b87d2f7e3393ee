namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers
{
    /// <summary>
    /// Kinds of ids in the logged-on user's camera partition
    /// (CameraPartition.EnableCameras.Contains(hwType, hwId)): 0 an equipment id, 1 a camera id.
    /// </summary>
    public static class CameraInfoXmlIndex
    {
        public const int EquipmentId = 0;
        public const int CameraId = 1;
    }

    /// <summary>
    /// The partition searches the console makes: a camera started for live view is looked up by its camera id.
    /// </summary>
    public static class CameraPartition
    {
        public enum SearchType
        {
            live = CameraInfoXmlIndex.CameraId,
        }
    }
}
