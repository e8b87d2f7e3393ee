/*
 * Controls NX400-class recorders by reusing the HD600 v1.0x FTP and setup.cgi file transfer and
 * adding a second file, the device's recgroup.bin group file. A download fetches the group file
 * first by temporarily switching the current setup file name, then fetches the settings file, and
 * only that last step may keep the FTP port and login open and return a UID for a later
 * UploadProperties call. The HTTPS-aware overloads drop the flag and call the inherited transfer
 * steps.
 */
using System.Net;

using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcRecCtrl
{
    /// <summary>
    /// NX400 操作クラス（NX200・NX300・NX100 の基底）
    /// </summary>
    /// <remarks>
    /// 設定ファイル（.nsb/.bin）とグループファイル（recgroup.bin）を HD600 v1.0x と同じ
    /// FTP・setup.cgi の手順で送受信する。FTP の手順は HTTPS の指定によらない。
    /// </remarks>
    public class RecCtrlNX400 : RecCtrlHD600v10x
    {
        /// <summary>装置上のグループファイル名</summary>
        protected const string GROUP_FILE_NAME = "recgroup.bin";

        /// <summary>フェイルオーバー状態（0:マスター。RecCtrl.FailOverStateGet の値）</summary>
        protected int m_nFailOverState = 0;

        /// <summary>機種番号</summary>
        public override int ModelNo
        {
            // The model number is fixed to NX400 whatever the stored m_nModelNo holds.
            get { return (int)Ac.eRecorderType.NX400; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RecCtrlNX400()
            : base()
        {
        }

        /// <summary>
        /// 設定ファイル（winSaveFileName[0]）とグループファイル（winSaveFileName[1]、null なら取得しない）をダウンロードする
        /// </summary>
        public override int DownloadSetupFile_Https(IPAddress ipAddr, string strWinSavePath, string[] winSaveFileName, bool bHttps)
        {
            string strUID = null;
            // Keeps no port open and discards the UID, so each call is a complete, self-closing
            // download.
            return DownloadSetupFile(ipAddr, strWinSavePath, winSaveFileName, false, ref strUID, bHttps);
        }

        /// <summary>
        /// 設定ファイルとグループファイルをダウンロードする。bKeepOpenFtpPort が true なら
        /// FTP ポートとログインを残し、UID を strUID に返す（UploadProperties で使う）。
        /// </summary>
        protected int DownloadSetupFile(IPAddress ipAddr, string strWinSavePath, string[] winSaveFileName, bool bKeepOpenFtpPort, ref string strUID, bool bHttps)
        {
            // The settings file name is required: a null or empty array, or an empty first name,
            // returns ErrArg_Path under the SetRdr category before any transfer.
            if (null == winSaveFileName || 0 == winSaveFileName.Length || string.IsNullOrEmpty(winSaveFileName[0]))
            {
                return DeviceCtrl.MakeDllRetCode((int)Dc.eCategory.SetRdr, (int)Dc.eRet.ErrArg_Path);
            }

            int status;
            if (1 < winSaveFileName.Length && false == string.IsNullOrEmpty(winSaveFileName[1]))
            {
                // The group file is read with the same steps, under its own name on the device.
                string curSetupFileName = m_CurSetupFileName;
                // The inherited download reads the name in m_CurSetupFileName, so it is switched
                // to recgroup.bin only for this call and restored in finally, even if the download
                // throws.
                m_CurSetupFileName = GROUP_FILE_NAME;
                try
                {
                    // The group file transfer always closes the port afterwards, and a failure
                    // returns at once without fetching the settings file.
                    status = DownloadSetupFile(ipAddr, strWinSavePath, winSaveFileName[1], false);
                }
                finally
                {
                    m_CurSetupFileName = curSetupFileName;
                }
                if (false == DeviceCtrl.IsSuccess(status))
                {
                    return status;
                }
            }
            // The settings file comes last, so only this transfer can leave the FTP port open and
            // fill strUID.
            return DownloadSetupFile(ipAddr, strWinSavePath, winSaveFileName[0], bKeepOpenFtpPort, ref strUID);
        }

        /// <summary>
        /// ダウンロードで残した UID を使ってファイルをアップロードし、設定を読み込ませる
        /// </summary>
        public int UploadProperties(IPAddress ipAddr, string strUID, string strWinPathFile, bool bReloadFullProperties, bool bHttps)
        {
            // bHttps is not passed on; the upload uses the same FTP steps in either case.
            return UploadProperties(ipAddr, strUID, strWinPathFile, bReloadFullProperties);
        }

        /// <summary>
        /// 設定ファイルのアップロード
        /// </summary>
        public override int UploadProperty(IPAddress iPAddr, int httpPortNo, int ftpPortNo, string userName, string password,
            string uploadFileName, string modelName, ref DeviceCtrl.StGetInfo getInfo, bool bHttps)
        {
            // The HTTPS flag is dropped here as well, and the call goes to the overload without
            // bHttps, in line with the class remark that the FTP steps do not depend on it.
            return UploadProperty(iPAddr, httpPortNo, ftpPortNo, userName, password, uploadFileName, modelName, ref getInfo);
        }
    }
}
