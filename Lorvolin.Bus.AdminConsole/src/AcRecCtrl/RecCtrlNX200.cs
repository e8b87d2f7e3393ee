/*
 * Downloads a recorder's setup file and its viewing-data file over HTTP or HTTPS, then converts
 * the downloaded setup file into a text "ViewingData" output under the same root folder. The
 * device credentials and ports are stored on the inherited instance fields first, so the inherited
 * transfer calls can use them. All failures end up as an integer return code. A failed download or
 * an AdminConsoleException returns that exception's ErrorCode, and any other exception returns a
 * fixed DLL code.
 */
using System;
using System.Net;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using System.Diagnostics;
using System.IO;


namespace Lorvolin.Bus.AdminConsole.AcRecCtrl
{
    /// <summary>
    /// NX200の制御用クラスです。
    /// </summary>
    public class RecCtrlNX200 : RecCtrlNX400
    {

        /// <summary>
        /// NX200の設定ファイルをダウンロードする
        /// </summary>
        /// <param name="iPAddr">ＩＰアドレスクラス</param>
        /// <param name="httpPortNo">HTTP接続ポート番号</param>
        /// <param name="ftpPortNo">FTP接続ポート番号 (ダミー)</param>
        /// <param name="userName">ユーザ名</param>
        /// <param name="password">パスワード</param>
        /// <param name="rootSavePath">ファイルを取得するルートパス</param>
        /// <param name="modelName">機器の型番</param>
        /// <param name="fileName">履歴ファイル名</param>
        /// <param name="getInfo">DeviceCtrl.StGetInfo構造体</param>
        /// <param name="bHttps">https接続の場合はtrue</param>
        /// <returns>API戻り値</returns>
        public override int DownloadProperty(
            IPAddress iPAddr, 
            int httpPortNo,
            int ftpPortNo,
            string userName, 
            string password, 
            string rootSavePath, 
            string modelName,
            ref string fileName, 
            ref DeviceCtrl.StGetInfo getInfo, 
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool bHttps) 
        {
            int retCode; // レスポンス
            string[] filenameList; // ファイル名
            string saveFileName = null; // 保存するファイルパス
            BinaryConvert viewingDataConvert = null;
            AdminConsoleException ace = null;
            String saveViewingDataFileName = null;
            String viewingDataPath;
            filenameList = null;
            viewingDataConvert = null;
            saveViewingDataFileName = null;
            viewingDataPath = null;
            ace = null;
            Exception e = null;

            try
            {
            // These are stored on the instance before the transfer, because
            // DownloadSetupFile_Https below is given only the address, folder, names and protocol
            // flag.
            m_strAdminUserName = userName;
            m_strAdminPassword = password;
            m_nFtpPortNo = ftpPortNo;
            m_nHttpPortNo = httpPortNo;

            // 保存するファイル名
            saveFileName = string.Empty;

            // A failover state of zero gives the .nsb extension, and any other value gives .bin.
            // The .grp name below uses the same stem either way.
            if (m_nFailOverState == 0)
            {
                saveFileName = "{0:s}_{1:s}_v{2:s}.nsb";
            }
            else
            {
                saveFileName = "{0:s}_{1:s}_v{2:s}.bin";
            }

            // For example, name "A" and ver "1.0" give "A_<ip>_v1.0.nsb", where <ip> is whatever
            // ConvertIp.ToString makes of the address bytes.
            saveFileName = String.Format(
                saveFileName,
                getInfo.name,
                AcCommon.ConvertIp.ToString(iPAddr.GetAddressBytes()),
                getInfo.ver);

            saveViewingDataFileName = String.Format(
                "{0:s}_{1:s}_v{2:s}.grp",
                getInfo.name,
                AcCommon.ConvertIp.ToString(iPAddr.GetAddressBytes()),
                getInfo.ver);

            // The setup file comes first in the list and the viewing-data file second.
            filenameList = new string[2];
            filenameList[0] = saveFileName;
            filenameList[1] = saveViewingDataFileName;

            retCode = this.DownloadSetupFile_Https(
                iPAddr, 
                rootSavePath,
                filenameList,
                bHttps);

            // Throwing here sends control to the AdminConsoleException catch, so the conversion is
            // skipped and the download code is returned.
            if (!DeviceCtrl.IsSuccess(retCode))
            {
                throw new AdminConsoleException(retCode);
            }

            viewingDataConvert = new BinaryConvert();
            // viewingDataPath holds the downloaded setup file, not the .grp file.
            // saveViewingDataFileName is reused as the output path "ViewingData" under
            // rootSavePath.
            viewingDataPath = Path.Combine(rootSavePath, saveFileName);
            saveViewingDataFileName = Path.Combine(rootSavePath, "ViewingData");
            // The converter is called with mode 7 and a version of -1, which the constant name
            // marks as automatic version selection.
            const int MODE7 = 7;
            const int VERSION_AUTO = -1;
            viewingDataConvert.BinaryConvertText(viewingDataPath, saveViewingDataFileName, MODE7, VERSION_AUTO);
            // The method's result comes from the converter's result message, mapped to an API
            // code, and not from the download code.
            retCode = DeviceCtrl.BinaryConvertResultChange(viewingDataConvert.ResultMessage);
            }
            catch (AdminConsoleException aex) {
                ace = aex;
                Debug.WriteLine(ace.ToString());
                retCode = ace.ErrorCode;
            }
            catch (Exception eee) {
                e = eee;
                Debug.WriteLine(e);
                // Any non-AdminConsoleException failure, including file-path or conversion errors,
                // collapses to this one fixed code.
                retCode = DeviceCtrl.MakeDllRetCode(5007, 5002);
            }

            return retCode;
        }
    }
}
