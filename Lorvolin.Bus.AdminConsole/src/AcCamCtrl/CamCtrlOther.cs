using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

using Protocol = Lorvolin.Bus.AdminConsole.AcProtocol;


namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// Fallback for unknown models: each override here returns an unsupported code and touches no
    /// device.
    /// </summary>
    public class CamCtrlOther : CamCtrl
    {
        //コンストラクタ
        public CamCtrlOther()
            : base()
        {

        }
        /// <summary>
        /// [機能]  機種毎の設定ファイルをダウンロードする
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="strWinSavePath">設定ファイル保存パス</param>
        /// <param name="strWinSaveFileName">出力ファイル名</param>
        /// <param name="bHttps">HTTPS使用</param>
        /// <returns>処理状態</returns>
        public override int DownloadSetupFile(System.Net.IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, bool bHttps)
        {
            // Every operation in this class reports CODE_NG_OPE_NONSUPPORT under
            // E_DOWNLOAD_SETTING, whatever the operation is, so callers cannot tell them apart by
            // category.
            return DeviceCtrl.MakeDllRetCode(DeviceCtrl.ErrCode.E_DOWNLOAD_SETTING, ReturnCode.CODE_NG_OPE_NONSUPPORT);
        }
        /// <summary>
        /// [機能]  機種毎のログファイルをダウンロードする
        /// </summary>
        /// <param name="iPAddr">IPアドレス</param>
        /// <param name="nHttpPortNo">HTTPポート番号</param>
        /// <param name="nFtpPortNo">FTPポート番号</param>
        /// <param name="telnetPortNo">TELNETポート番号</param>
        /// <param name="strUserName">ユーザ名</param>
        /// <param name="strPassword">パスワード</param>
        /// <param name="strSaveRootPath">ログ保存パス</param>
        /// <param name="modelName">モデル名</param>
        /// <param name="getInfo">設定情報</param>
        /// <returns>処理状態</returns>
        public override int DownloadLog(System.Net.IPAddress iPAddr, int nHttpPortNo, int nFtpPortNo, int telnetPortNo, string strUserName, string strPassword, string strSaveRootPath, string modelName, ref DeviceCtrl.StGetInfo getInfo, bool bHttps)
        {
            return DeviceCtrl.MakeDllRetCode(DeviceCtrl.ErrCode.E_DOWNLOAD_SETTING, ReturnCode.CODE_NG_OPE_NONSUPPORT);
        }

        /// <summary>
        /// [機能]  機種毎のファームバイナリファイルを機能マネージャから転送する
        /// </summary>
        /// <param name="iPAddr">IPアドレス</param>
        /// <param name="nHttpPortNo">HTTPポート番号</param>
        /// <param name="strUserName">ユーザ名</param>
        /// <param name="strPassword">パスワード</param>
        /// <param name="strCurFirmVer">バージョン</param>
        /// <param name="strFirmDataFile">ファームファイル名</param>
        /// <param name="strBinDataFile">バイナリファイル名</param>
        /// <param name="modelName">モデル名</param>
        /// <returns>処理状態</returns>
        public override int UpdateFirmware(System.Net.IPAddress iPAddr, int nHttpPortNo, string strUserName, string strPassword, string strCurFirmVer, string strFirmDataFile, string strBinDataFile, string modelName, bool bHttps, bool bAuth)
        {
            return DeviceCtrl.MakeDllRetCode(DeviceCtrl.ErrCode.E_DOWNLOAD_SETTING, ReturnCode.CODE_NG_OPE_NONSUPPORT);
        }

        /// <summary>
        /// [機能]  機種毎の拡張ファイルをアップロードする
        /// </summary>
        /// <param name="iPAddr">IPアドレス</param>
        /// <param name="nHttpPortNo">HTTPポート番号</param>
        /// <param name="strUserName">ユーザ名</param>
        /// <param name="strPassword">パスワード</param>
        /// <param name="strExtentionFile">拡張ファイル名</param>
        /// <param name="modelName">モデル名</param>
        /// <returns></returns>
        protected override int UploadPropertyS2(System.Net.IPAddress iPAddr, int nHttpPortNo, string strUserName, string strPassword, string strExtentionFile, string modelName, bool bHttps)
        {
            return DeviceCtrl.MakeDllRetCode(DeviceCtrl.ErrCode.E_DOWNLOAD_SETTING, ReturnCode.CODE_NG_OPE_NONSUPPORT);
        }
    }
}
