/*
 * Uploads camera settings over FTP for one camera model, building on the CamCtrlGXE500 controller.
 * UploadFTPInfo writes the raw settings bytes to a temporary file in a per-IP folder under the
 * data path. If the caller supplied no network info, it fetches that info over HTTP and opens the
 * FTP port when FTP is not reachable. It then connects by FTP, moves into the setup folder,
 * uploads the setup file and every .conf file, disconnects, and waits for the camera to restart. A
 * finally block disconnects, closes the port it opened and removes the temporary file. The other
 * overrides add a 60-second sleep before reboot and firmware waits, and SetFTPInfo supplies the
 * file and folder names that UploadFTPInfo reads.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.IO;
using System.Diagnostics;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

using Protocol = Lorvolin.Bus.AdminConsole.AcProtocol;


namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// Inherits all behaviour from CamCtrlGXE500 and replaces only the model number, the setup-file
    /// download, the FTP upload, the reboot and firmware waits, and the FTP file and folder names.
    /// </summary>
    public class CamCtrlGXE100 : CamCtrlGXE500
    {
        /// <summary>
        /// A fixed model number for this controller, overriding the base value.
        /// </summary>
        public override int ModelNo { get { return 115; } }

        //コンストラクタ
        public CamCtrlGXE100()
            : base()
        {
        }

        public override int DownloadSetupFile(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, bool bHttps)
        {
            // Delegates to DownloadSetupFile_FtpPort, always passing false as the fourth argument.
            return DownloadSetupFile_FtpPort(ipAddr, strWinSavePath, strWinSaveFileName, false, bHttps);
        }

        #region UploadFTPInfo
        public override int UploadFTPInfo(IPAddress ipAddr, byte[] getsyscfgData, string[] strFileDataAll, CamNetworkInfo camNwInfo, bool bHttps)
        {
            int nRet = ReturnCode.NOT_INITIALIZED;

            ProtocolFtpExt ftp = null;
            string tmpFileName = null;
            string tempDirPath = null;
            AdminConsoleException ace = null;
            Exception ex = null;
            // True only when this method fetched the network info itself; the finally block checks
            // it so that a port is closed only if this call may have opened it.
            bool IsClosedNwInfo = false;

            tmpFileName = string.Empty;
            tempDirPath = string.Empty;
            string strUsrName = m_strAdminUserName;
            string strAdminPass = m_strAdminPassword;
            int nHttpPort = m_nHttpPortNo;
            ProtocolHttp acHttp = new ProtocolHttp(ipAddr, nHttpPort, strUsrName, strAdminPass);
            if (true == bHttps)
            {
                // With HTTPS, the HTTP helper is also given the dotted IP string as its HTTPS host
                // address.
                acHttp.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
            }

            List<string> setupFileFullPath = new List<string>();

            DateTime dtBeforeTime = DateTime.Now;
            DateTime dtStartTime = dtBeforeTime;

            try
            {
                //ファイル生成
                //1.テンポラリフォルダ作成
                tempDirPath = string.Format(SharedInstance.DataPath + "\\" + ConvertIp.ToString(ipAddr.GetAddressBytes()));
                if (false == Directory.Exists(tempDirPath))
                {
                    Directory.CreateDirectory(tempDirPath);
                }
                // The local temporary file name and the remote upload name both come from
                // m_NewSetupFileName, which SetFTPInfo assigns.
                tmpFileName = tempDirPath + string.Format("\\" + m_NewSetupFileName);

                //テンポラリ格納
                if (true == File.Exists(tmpFileName))
                {
                    // Any leftover file from an earlier run is removed, so the create below always
                    // starts from an empty file.
                    File.Delete(tmpFileName);
                }
                if (false == File.Exists(tmpFileName))
                {
                    FileStream nwstream = new FileStream(tmpFileName, FileMode.Create, FileAccess.ReadWrite);
                    // A null getsyscfgData still leaves an empty setup file, and that empty file
                    // is uploaded.
                    if (null != getsyscfgData)
                    {
                        for (int i = 0; i < getsyscfgData.Length; i++)
                        {
                            nwstream.WriteByte(getsyscfgData[i]);
                        }
                    }
                    nwstream.Close();
                }

                // Keeps only entries with a non-empty file-name part, so a path ending in a
                // separator is dropped; a null strFileDataAll throws and ends up as
                // E_INTERNALERROR.
                for (int i = 0; i < strFileDataAll.Length; i++)
                {
                    string saveFilename = Path.GetFileName(strFileDataAll[i]);
                    if (false == String.IsNullOrEmpty(saveFilename))
                    {
                        setupFileFullPath.Add(strFileDataAll[i]);
                    }
                }

                // A caller that already holds network info skips the HTTP fetch and the port
                // opening, and must keep the FTP port reachable itself.
                if (null == camNwInfo)
                {
                    IsClosedNwInfo = true;
                    camNwInfo = new CamNetworkInfo();
                    nRet = camNwInfo.DownloadNetworkInfo(acHttp, bHttps);
                    if (false == DeviceCtrl.IsSuccess(nRet))
                    {
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(DeviceCtrl.ErrCode.E_DOWNLOAD_NETWORK_SETTINGS, nRet));
                    }

                    if (false == camNwInfo.CanAccessFtp)
                    {
                        nRet = OpenPort(DeviceCtrl.UriSchemes.Ftp, acHttp, string.Empty, bHttps);
                        if (false == DeviceCtrl.IsSuccess(nRet))
                        {
                            throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(DeviceCtrl.ErrCode.E_FTP_PORT_OPEN, nRet));
                        }
                    }
                }

                //FTP設定部分
                //1.カメラに接続
                string strPass = m_strAdminPassword;
                string strAdminName = m_strAdminUserName;
                int ftpPortNo = m_nFtpPortNo;
                // FTP logs in with the admin credentials from the member fields on m_nFtpPortNo,
                // not on the HTTP port.
                ftp = new ProtocolFtpExt(ipAddr, ftpPortNo, strAdminName, strPass);
                nRet = ftp.Connect();
                if (false == ftp.IsSuccess(nRet))
                {
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(DeviceCtrl.ErrCode.E_FTP_CAMERA_CONNECT, nRet));
                }

                //2.FTPコマンドでルートディレクトリに移動
                string strDirPath = m_SetupFolerName;
                nRet = ftp.ChangeDirectory(strDirPath);
                if (false == ftp.IsSuccess(nRet))
                {
                    // 550 means the folder could not be entered. It is tolerated: the session is
                    // kept, and the uploads below run in the current folder.
                    if (550 != nRet)
                    {
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(DeviceCtrl.ErrCode.E_FTP_CHANGE_DIR, nRet));
                    }
                }


                //3.ファイルアップロード
                //setupファイル
                strDirPath = m_NewSetupFileName;
                // On failure the method logs, disconnects, closes the FTP port and returns
                // E_UPLOAD_SETTING wrapping the FTP code; the finally block still runs after this
                // return.
                nRet = ftp.UploadFile(tmpFileName, strDirPath);
                if (false == ftp.IsSuccess(nRet))
                {
                    SharedInstance.AppLog.Write(
                        string.Format("Err: Upload the setup file. IP:{0:s} ret:={1:d}",
                                      ConvertIp.ToString(ipAddr.GetAddressBytes()),
                                      nRet)
                    );
                    ftp.Disconnect();

                    ClosePort(DeviceCtrl.UriSchemes.Ftp, acHttp, string.Empty, bHttps);
                    return DeviceCtrl.MakeDllRetCode(DeviceCtrl.ErrCode.E_UPLOAD_SETTING, nRet);
                }


                for (int i = 0; i < setupFileFullPath.Count; i++)
                {
                    string tmpEx = Path.GetExtension(setupFileFullPath[i]);
                    // Only .conf files are uploaded, matched without regard to case.
                    // setupFileFullPath[i] is both the local source and the remote
                    // name.
                    if (0 == String.Compare(tmpEx, ".conf", true, System.Globalization.CultureInfo.CurrentCulture))
                    {
                        // Each .conf upload that fails is handled the same way as a failed
                        // setup-file upload, so the remaining files are not sent.
                        nRet = ftp.UploadFile(setupFileFullPath[i], setupFileFullPath[i]);
                        if (false == ftp.IsSuccess(nRet))
                        {
                            SharedInstance.AppLog.Write(
                                string.Format("Err: Upload the setup file. IP:{0:s} ret:={1:d}",
                                              ConvertIp.ToString(ipAddr.GetAddressBytes()),
                                              nRet)
                            );
                            ftp.Disconnect();

                            ClosePort(DeviceCtrl.UriSchemes.Ftp, acHttp, string.Empty, bHttps);
                            return DeviceCtrl.MakeDllRetCode(DeviceCtrl.ErrCode.E_UPLOAD_SETTING, nRet);
                        }
                    }
                }


                ftp.Disconnect();

                DateTime dtAfterTime = DateTime.Now;
                // Resetting dtStartTime makes the debug timing in the finally block cover only the
                // wait for the camera, not the upload itself.
                dtStartTime = dtAfterTime;

                // A global flag chooses between the ping-based firmware wait and the wait that
                // does not ping; an error from either is returned as it stands, without wrapping.
                if (DeviceCtrl.ChkBoxPing == true)
                {
                    string strPassWord = m_strAdminPassword;
                    string strAdminUserName = m_strAdminUserName;
                    int nHttpPort_ = m_nHttpPortNo;

                    nRet = WaitForEndofUpdateFirmware(ipAddr, nHttpPort_, strAdminUserName, strPassWord, bHttps);
                    if (false == DeviceCtrl.IsSuccess(nRet))
                    {
                        return nRet;
                    }
                }
                else
                {
                    string strPassWord = m_strAdminPassword;
                    string strAdminUserName = m_strAdminUserName;
                    int nHttpPort_ = m_nHttpPortNo;

                    // The non-ping wait receives the fixed values 1200000 and 60000 as its two
                    // timing arguments.
                    nRet = WaitForRebootNotPing(ipAddr, nHttpPort_, strAdminUserName, strPassWord, 1200000, 60000, bHttps);
                    if (false == DeviceCtrl.IsSuccess(nRet))
                    {
                        return nRet;
                    }
                }


                DateTime now = DateTime.Now;
                // The logged duration runs from the end of the FTP session to the end of the wait.
                TimeSpan ts = now - dtAfterTime;
                now = DateTime.Now;
                SharedInstance.AppLog.Write(now.ToString() + " IP:" + ConvertIp.ToString(ipAddr.GetAddressBytes()) + " 設定アップロードに伴う、カメラの自発的再起動待ち所要時間:" + ts.ToString());

                nRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (AdminConsoleException expt)
            {
                ace = expt;

                // An AdminConsoleException already carries a wrapped DLL code, which becomes the
                // result; any other exception is mapped to E_INTERNALERROR.
                WriteAppLog(ace);

                nRet = ace.ErrorCode;
            }
            catch (Exception expt)
            {
                ex = expt;

                WriteAppLog(ex);

                nRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.ErrCode.E_INTERNALERROR, ReturnCode.CODE_NG_INTERNALERROR);
            }
            finally
            {
                // Covers exceptions thrown after Connect succeeded, so the session does not stay
                // open.
                if ((null != ftp) && (true == ftp.IsConnected))
                {
                    //切断
                    ftp.Disconnect();
                }

                // Closes the port only if this call fetched the network info and FTP was not
                // reachable, and only if the base class records the FTP port as open.
                if ((true == IsClosedNwInfo) && (null != camNwInfo) && (false == camNwInfo.CanAccessFtp))
                {
                    if (true == IsOpenedPort(DeviceCtrl.UriSchemes.Ftp))
                    {
                        int restmp = ClosePort(DeviceCtrl.UriSchemes.Ftp, acHttp, string.Empty, bHttps);
                        if (false == DeviceCtrl.IsSuccess(restmp))
                        {
                            // A failed close replaces the result even when the upload and wait
                            // succeeded.
                            nRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.ErrCode.E_FTP_PORT_CLOSE, restmp);
                        }
                    }
                }

                //テンポラリファイル削除
                if ((false == string.IsNullOrEmpty(tmpFileName)) && (true == File.Exists(tmpFileName)))
                {
                    // The per-IP folder is removed only when the temporary file existed, and only
                    // after that file is deleted.
                    File.Delete(tmpFileName);

                    if (true == Directory.Exists(tempDirPath))
                    {
                        Directory.Delete(tempDirPath);
                    }
                }

                string aaa;
                // The OK or NG label is used only in the debug timing line below.
                if (DeviceCtrl.IsSuccess(nRet) == true)
                {
                    aaa = "OK";
                }
                else
                {
                    aaa = "NG";
                }

                TimeSpan ts22 = System.DateTime.Now - dtStartTime;

                System.Diagnostics.Debug.WriteLine(string.Format("【所要時間】FTPデータ設定アップロード: {0}秒 IPv4Address:{1} 結果:{2}", ts22.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), aaa));

            }


            return nRet;
        }
        #endregion


        /// <summary>
        /// GXE100は1200秒もかからないため、60秒待つ
        /// </summary>
        /// <returns></returns>
        protected override int WaitForReboot()
        {
            // Blocks the calling thread for the whole period and then reports success without
            // contacting the camera.
            System.Threading.Thread.Sleep(60 * 1000);
            return DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
        }

        /// <summary>
        /// GXE100はファームウェア更新完了までの待ち時間が少ないため、60秒のスリープを入れてから待つ
        /// </summary>
        /// <param name="iPAddress"></param>
        /// <param name="httpPortNo"></param>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        protected override int WaitForEndofUpdateFirmware(IPAddress iPAddress, int httpPortNo, string userName, string password, bool bHttps)
        {
            // Adds a fixed 60-second delay before the base class polling starts, so the total wait
            // is at least 60 seconds longer than the base wait.
            System.Threading.Thread.Sleep(60 * 1000);
            return base.WaitForEndofUpdateFirmware(iPAddress, httpPortNo, userName, password, bHttps);
        }

        /// <summary>
        /// GXE500と差分のパラメータをマージし、アップロード用結果値として変えす
        /// </summary>
        /// <param name="strSetData"></param>
        /// <param name="iCGIhttpMethodList"></param>
        /// <param name="strCGINameList"></param>
        /// <param name="strCGIParmList"></param>
        protected override int Setdata3ParamMergeFlgToUpload(
            string strSetData,
            List<int> iCGIhttpMethodList,
            List<string> strCGINameList,
            List<string> strCGIParmList,
            List<bool> brebootList,
            long mergeFlg)
        {
            // Passes every argument to the base implementation unchanged, so the merge behaves the
            // same as in the base class.
            return base.Setdata3ParamMergeFlgToUpload(strSetData, iCGIhttpMethodList, strCGINameList, strCGIParmList, brebootList, mergeFlg);
        }

        protected override void SetFTPInfo()
        {
            // UploadFTPInfo reads these two fields: the first names the local temporary file and
            // the remote setup file, and the second is the folder it changes into before
            // uploading.
            m_NewSetupFileName = "iprosetup.dat";
            m_SetupFolerName = "C:\\";
        }

    }
}
