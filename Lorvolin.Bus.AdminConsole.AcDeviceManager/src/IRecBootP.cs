using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;


namespace Lorvolin.Bus.AdminConsole.AcDeviceManager
{
    // BootP処理interface
    internal interface IRecBootP
    {
        // 計測前の初期処理
        void InitChangeIP();
        // 計測前の初期処理
        bool InitChangeIP_Check();

        // IPアドレスの変更を開始する。
        bool StartChangeIP(DeviceControl.CallbackChangeIpResult callback);
    }
}
