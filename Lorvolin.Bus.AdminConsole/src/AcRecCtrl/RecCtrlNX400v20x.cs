/*
 * Handles uploads of recorder-wide setup files for N-X400 v20.x and later. A .GRP file gets its
 * own path: the method first fetches the device's current setup into a random temporary file under
 * the shared data path. It then copies the .GRP file to a random .bin name and uploads that copy
 * as "recgroup.bin". For this, m_NewSetupFileName is swapped for the duration of the upload and
 * restored afterwards. Any other extension is passed unchanged to the base class.
 */
using System;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using System.Net;
using System.IO;

namespace Lorvolin.Bus.AdminConsole.AcRecCtrl
{
    /// <summary>
    /// N-X400v20.x以降のレコーダの制御クラス。
    /// </summary>
    public class RecCtrlNX400v20x : RecCtrlNX400v10x
    {
        #region Constructor

        /// <summary>
        /// 基本のコンストラクタ
        /// </summary>
        public RecCtrlNX400v20x()
            : base()
        {
        }
        #endregion Constructor

        /// <summary>
        /// DAT,GRP等、カメラに紐付かない本体設定ファイルのアップロードを行います。
        /// </summary>
        /// <param name="iPAddr">ＩＰアドレスクラス</param>
        /// <param name="httpPortNo">HTTP接続ポート番号</param>
        /// <param name="ftpPortNo">FTP接続ポート番号</param>
        /// <param name="userName">ユーザ名</param>
        /// <param name="password">パスワード</param>
        /// <param name="uploadFileName">セットアップファイルを保存してある絶対パス</param>
        /// <param name="modelName">機器の型番</param>
        /// <param name="getInfo">DeviceCtrl.StGetInfo構造体</param>
        /// <param name="bHttps">https接続の場合はtrue</param>
        /// <returns>API戻り値</returns>
        public override int UploadProperty(
                IPAddress iPAddr, 
                int httpPortNo, 
                int ftpPortNo,
                string userName, 
                string password,
                string uploadFileName, 
                string modelName,
                ref DeviceCtrl.StGetInfo getInfo,
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool bHttps)
        {
            int nRetCode;

            string strTmpFileName = string.Empty;

            string newSetupFileName;
            string[] rcvReqFilesList = null;
            string cgiResponse = null;

            // The address is the only argument checked here, before any field is changed.
            if (null == iPAddr) { throw new ArgumentNullException("ipAddr"); }

            // The comparison ignores case through ToUpper, so ".grp" and ".Grp" also take this
            // path.
            if( Path.GetExtension(uploadFileName).ToUpper()==".GRP" ){
                m_strAdminUserName = userName;
                m_strAdminPassword = password;
                m_nFtpPortNo = ftpPortNo;
                m_nHttpPortNo = httpPortNo;

                // Each temporary name is the IP string plus 12 random characters. The .tmp file
                // receives the downloaded setup, and the .bin file holds the copy of the upload.
                strTmpFileName = AcCommon.ConvertIp.ToString(iPAddr.GetAddressBytes())
                    + StdProtocolCommon.CreateRandString(12) + ".tmp";

                // Only the first of the two slots is filled, so just the temporary name is
                // requested.
                rcvReqFilesList = new string[2];
                rcvReqFilesList[0] = strTmpFileName;

                newSetupFileName = AcCommon.ConvertIp.ToString(iPAddr.GetAddressBytes())
                + StdProtocolCommon.CreateRandString(12) + ".bin";

                if (AcCommon.SharedInstance.EnableLog == true)
                {
                    AcCommon.SharedInstance.AppLog.Write(string.Format("NX400 download temporary file name : {0:s}", strTmpFileName));
                }

                cgiResponse = null;

                // cgiResponse is filled by this download and later handed to UploadProperties, so
                // the download must come before the upload.
                nRetCode = DownloadSetupFile(
                    iPAddr,
                    AcCommon.SharedInstance.DataPath,
                    rcvReqFilesList,
                    true,
                    ref cgiResponse,
                    bHttps);

                // On failure this returns early, before any copy is made, but the credential
                // fields have already been overwritten.
                if (!DeviceCtrl.IsSuccess(nRetCode))
                {
                    return nRetCode;
                }
                else
                {
                    // The names become absolute only now, because the download was given the bare
                    // name together with DataPath.
                    strTmpFileName = Path.Combine(AcCommon.SharedInstance.DataPath, strTmpFileName);
                    newSetupFileName = Path.Combine(AcCommon.SharedInstance.DataPath, newSetupFileName);
                    if (newSetupFileName != null)
                    {
                        // Overwrite is allowed in case a file with the same random name already
                        // exists.
                        File.Copy(uploadFileName, newSetupFileName, true);
                    }

                    // The previous name is kept so it can be restored, which makes only this
                    // upload use "recgroup.bin".
                    var appTmp = m_NewSetupFileName;
                    m_NewSetupFileName = "recgroup.bin";

                    // recgroup.binとしてアップロードする
                    nRetCode = UploadProperties(iPAddr, cgiResponse, newSetupFileName, false, bHttps);

                    // 一時ファイルの削除
                    RemoveFile(newSetupFileName);
                    // Both temporary files are removed whatever code the upload returned.
                    RemoveFile(strTmpFileName);
                    m_NewSetupFileName = appTmp;
                }
            }else{
                // Non-GRP files are handled entirely by the parent class with the same arguments.
                nRetCode = base.UploadProperty(iPAddr, httpPortNo, ftpPortNo, userName, password, uploadFileName, modelName, ref getInfo, bHttps);
            }
            return nRetCode;
        }
    }
}
