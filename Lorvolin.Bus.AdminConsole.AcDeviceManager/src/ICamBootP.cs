using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcDeviceManager
{
    // BootP処理interface
    internal interface ICamBootP
    {
        // 計測前の初期処理
        void InitChangeIP();
        // 計測前の初期処理
        bool InitChangeIP_Check();

        // カメラにＩＰの変更を行ってもらうように依頼するためのメソッド
        void RequestCamChangeIP(AcCommon.InfoIpAddr NewIpInfo);

        // カメラにＩＰアドレスを再起動させる‥DHCPサーバーから再度情報を取得して確認する。
        bool StartChangeIP(DeviceControl.CallbackChangeIpResult callback);
    }
}
