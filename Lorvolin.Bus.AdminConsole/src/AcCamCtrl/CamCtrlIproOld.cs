using System.Net;
using System.Threading;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

using Protocol = Lorvolin.Bus.AdminConsole.AcProtocol;


namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// Older model: property upload and download are reported as unsupported, and both wait times
    /// are fixed.
    /// </summary>
    public class CamCtrlIproOld : CamCtrl
    {
        //コンストラクタ
        public CamCtrlIproOld()
            : base()
        {
        }

        /// <summary>
        /// プロパティファイルのアップロード
        /// </summary>
        /// <param name="ipAddr"></param>
        /// <param name="httpPortNo"></param>
        /// <param name="ftpPortNo"></param>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="uploadFileName"></param>
        /// <param name="modelName"></param>
        /// <param name="getInfo"></param>
        public override int UploadProperty(IPAddress ipAddr, int httpPortNo, int ftpPortNo, string userName, string password, string uploadFileName, string modelName, ref DeviceCtrl.StGetInfo getInfo, bool bHttps)
        {
            // All three property operations return an unsupported code under the
            // E_DOWNLOAD_SETTING category, even for uploads.
            return DeviceCtrl.MakeDllRetCode(DeviceCtrl.ErrCode.E_DOWNLOAD_SETTING, ReturnCode.CODE_NG_OPE_NONSUPPORT);
        }

        /// <summary>
        /// 多国語プロパティファイルのアップロード
        /// </summary>
        /// <param name="ipAddr"></param>
        /// <param name="httpPortNo"></param>
        /// <param name="ftpPortNo"></param>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="uploadFileName"></param>
        /// <param name="modelName"></param>
        /// <param name="getInfo"></param>
        public override int UploadPropertyLanguage(IPAddress ipAddr, int httpPortNo, int ftpPortNo, string userName, string password, string uploadFileName, string modelName, ref DeviceCtrl.StGetInfo getInfo, bool bHttps)
        {
            return DeviceCtrl.MakeDllRetCode(DeviceCtrl.ErrCode.E_DOWNLOAD_SETTING, ReturnCode.CODE_NG_OPE_NONSUPPORT);
        }

        /// <summary>
        /// プロパティファイルのダウンロード
        /// </summary>
        /// <param name="iPAddr"></param>
        /// <param name="httpPortNo"></param>
        /// <param name="ftpPortNo"></param>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="rootSavePath"></param>
        /// <param name="modelName"></param>
        /// <param name="fileName"></param>
        /// <param name="getInfo"></param>
        public override int DownloadProperty(IPAddress iPAddr, int httpPortNo, int ftpPortNo, string userName, string password, string rootSavePath, string modelName, ref string fileName, ref DeviceCtrl.StGetInfo getInfo)
        {
            return DeviceCtrl.MakeDllRetCode(DeviceCtrl.ErrCode.E_DOWNLOAD_SETTING, ReturnCode.CODE_NG_OPE_NONSUPPORT);
        }

        /// <summary>
        /// 7分待ってからファームウェア更新完了を待つ
        /// </summary>
        protected override int WaitForEndofUpdateFirmware(IPAddress iPAddress, int httpPortNo, string userName, string password, bool bHttps)
        {
            // 7 minutes (420000 ms) pass before the base polling starts.
            System.Threading.Thread.Sleep(7 * 60 * 1000);
            return base.WaitForEndofUpdateFirmware(iPAddress, httpPortNo, userName, password, bHttps);
        }

        /// <summary>
        /// 120秒待つ
        /// </summary>
        /// <returns></returns>
        protected override int WaitForReboot()
        {
            // 20 * 6 * 1000 = 120000 ms, which is 120 s, then reported as success.
            System.Threading.Thread.Sleep(20 * 6 * 1000);
            return DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
        }
    }
}
