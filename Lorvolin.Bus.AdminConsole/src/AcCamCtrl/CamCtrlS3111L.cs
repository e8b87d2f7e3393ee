/*
 * Gives this camera model its own fixed restart delays on top of CamCtrlSUD638: after a firmware
 * update it sleeps 8 minutes before the inherited wait, and after a reboot it only sleeps 2
 * minutes.
 */
using System.Net;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;


namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// カメラ制御クラス
    /// </summary>
    public class CamCtrlS3111L : CamCtrlSUD638
    {
        /// <summary>
        /// 再起動完了待ち(内部)(オーバーライド)
        /// </summary>
        /// <param name="iPAddress">カメラのIPアドレス</param>
        /// <param name="httpPortNo">カメラへの通信ポート</param>
        /// <param name="userName">カメラへのアクセスユーザ名</param>
        /// <param name="password">カメラへのアクセスパスワード</param>
        /// <returns>待ち応答 0(成功),Not 0(エラー)</returns>
        protected override int WaitForEndofUpdateFirmware(IPAddress iPAddress, int httpPortNo, string userName, string password, bool bHttps)
        {
            // 8分待つ
            System.Threading.Thread.Sleep(8 * 60 * 1000);
            // Here base is CamCtrlSUD638, which sleeps another 17 minutes before its own base
            // check, so the fixed delay totals 25 minutes.
            return (base.WaitForEndofUpdateFirmware(iPAddress, httpPortNo, userName, password, bHttps));
        }

        /// <summary>
        /// 再起動完了待ち(内部)(オーバーライド)
        /// </summary>
        /// <returns>待ち応答 0(成功),Not 0(エラー)</returns>
        protected override int WaitForReboot()
        {
            // No device check follows the sleep, so success is reported whatever state the camera
            // is in.
            System.Threading.Thread.Sleep(2 * 60 * 1000);
            return (DeviceCtrl.MakeDllRetCode(EcRet.DEV_SUCCESS, EcRetDetail.DEV_SUCCESS));
        }
    }
}
