namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    // The viewer's names for what the ASDB remote object's reads return (053 ASDBRemoteObject,
    // GetEquipmentInfo, GetCameraList, GetCameraInfo): 0 is success.
    internal static class Retcd
    {
        public const int OK = 0;
    }

    internal static class AsExecError
    {
        public const int SUCCESS = 0;
    }

    internal static class ASDBConstantDefine
    {
        internal enum Err
        {
            ERROR_NORMAL = 0,
        }
    }
}
