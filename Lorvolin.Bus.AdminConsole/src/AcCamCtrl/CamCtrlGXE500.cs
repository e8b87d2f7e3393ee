using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// GXE500カメラ制御クラス
    /// </summary>
    public class CamCtrlGXE500 : CamCtrlNP502
    {
        #region メンバ変数

        #region protected変数
        /// <summary>
        /// MPEG用マルチキャストアドレス設定１パラメタテーブ１
        /// </summary>
        protected static string[] SET_MPEG_MULTI_ADDR_ST1_TBL = new string[]
        {
            "MPEGMLADD",                                    // [ 0] マルチキャストアドレス１
            "MPEGMLADDCH2",                                 // [ 1] マルチキャストアドレス２
            "MPEGMLADDCH3",                                 // [ 2] マルチキャストアドレス３
            "MPEGMLADDCH4",                                 // [ 3] マルチキャストアドレス４                
            "MPEGMLPORT",                                   // [ 4] マルチキャストポート番号１
            "MPEGMLPORTCH2",                                // [ 5] マルチキャストポート番号２
            "MPEGMLPORTCH3",                                // [ 6] マルチキャストポート番号３
            "MPEGMLPORTCH4",                                // [ 7] マルチキャストポート番号４
        };

        /// <summary>
        /// MPEG用マルチキャストアドレス設定２パラメタテーブ１
        /// </summary>
        protected static string[] SET_MPEG_MULTI_ADDR_ST2_TBL = new string[]
        {
            "MPEGMLADD_2",                                  // [ 0] マルチキャストアドレス１
            "MPEGMLADDCH2_2",                               // [ 1] マルチキャストアドレス２
            "MPEGMLADDCH3_2",                               // [ 2] マルチキャストアドレス３
            "MPEGMLADDCH4_2",                               // [ 3] マルチキャストアドレス４
            "MPEGMLPORT_2",                                 // [ 4] マルチキャストポート番号１
            "MPEGMLPORTCH2_2",                              // [ 5] マルチキャストポート番号２
            "MPEGMLPORTCH3_2",                              // [ 6] マルチキャストポート番号３
            "MPEGMLPORTCH4_2"                               // [ 7] マルチキャストポート番号４
        };        

        /// <summary>
        /// H.264用マルチキャストアドレス設定１パラメタテーブ１
        /// </summary>
        protected static string[] SET_H264_MULTI_ADDR_ST1_TBL = new string[]
        {
            "H264MLADD",                                    // [ 0] マルチキャストアドレス１
            "H264MLADDCH2",                                 // [ 1] マルチキャストアドレス２
            "H264MLADDCH3",                                 // [ 2] マルチキャストアドレス３
            "H264MLADDCH4",                                 // [ 3] マルチキャストアドレス４
            "H264MLPORT",                                   // [ 4] マルチキャストポート番号１
            "H264MLPORTCH2",                                // [ 5] マルチキャストポート番号２
            "H264MLPORTCH3",                                // [ 6] マルチキャストポート番号３
            "H264MLPORTCH4"                                 // [ 7] マルチキャストポート番号４
        };

        /// <summary>
        /// H.264用マルチキャストアドレス設定２パラメタテーブ１
        /// </summary>
        protected static string[] SET_H264_MULTI_ADDR_ST2_TBL = new string[]
        {
            "H264MLADD_2",                                  // [ 0] マルチキャストアドレス１
            "H264MLADDCH2_2",                               // [ 1] マルチキャストアドレス２
            "H264MLADDCH3_2",                               // [ 2] マルチキャストアドレス３
            "H264MLADDCH4_2",                               // [ 3] マルチキャストアドレス４
            "H264MLPORT_2",                                 // [ 4] マルチキャストポート番号１
            "H264MLPORTCH2_2",                              // [ 5] マルチキャストポート番号２
            "H264MLPORTCH3_2",                              // [ 6] マルチキャストポート番号３
            "H264MLPORTCH4_2"                               // [ 7] マルチキャストポート番号４
        };

        /// <summary>
        /// CGIマルチキャストアドレス設定テーブ
        /// </summary>
        protected static string[] CGI_MULTI_ADDR_TBL = new string[]
        {
            "multicast_addr",                               // [ 0] マルチキャストアドレス１
            "multicast_ch2_addr",                           // [ 1] マルチキャストアドレス２
            "multicast_ch3_addr",                           // [ 2] マルチキャストアドレス３
            "multicast_ch4_addr",                           // [ 3] マルチキャストアドレス４
            "multicast_port",                               // [ 4] マルチキャストポート番号１
            "multicast_ch2_port",                           // [ 5] マルチキャストポート番号２
            "multicast_ch3_port",                           // [ 6] マルチキャストポート番号３
            "multicast_ch4_port"                            // [ 7] マルチキャストポート番号４
        };
        #endregion

        #region protected変数(アップデートCGIテーブル用)

        /// <summary>
        /// CGI名などのテーブル
        /// </summary>
        protected Dictionary<CamCtrl.eCGIKinds, int> m_cmnCGIText = null;

        #endregion

        #endregion

        #region プロパティ

        /// <summary>
        /// 自分自身の機種番号を返すプロパティ
        /// </summary>
        public override int ModelNo                         
        {
            get
            {
                // A constant that does not depend on the connected camera; no method in this class
                // reads it.
                return 86;
            }
        }
               
        #endregion

        #region メソッド
        /// <summary>
        /// 設定ファイルのダウンロード処理
        /// </summary>
        /// <param name="ipAddr">カメラのIPアドレス</param>
        /// <param name="strWinSavePath">Windows上での保存場所</param>
        /// <param name="strWinSaveFileName">Windows上での保存ファイル名</param>
        /// <param name="bHttps">Https利用状態</param>
        /// <returns>成否および詳細コードをを含んだ値</returns> 
        public override int DownloadSetupFile(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, bool bHttps)
        {
            // Always passes false for the fourth argument.
            return DownloadSetupFile_FtpPort(ipAddr, strWinSavePath, strWinSaveFileName, false, bHttps);
        }

        /// <summary>
        /// 設定アップロード処理
        /// </summary>
        /// <param name="ipAddr">カメラのIPアドレス</param>
        /// <param name="strSetData">文字列の設定データ</param>
        /// <param name="bHttps">Https利用状態</param>
        /// <returns>成否および詳細コードをを含んだ値</returns>       
        public override int UploadSetdata1(IPAddress ipAddr, string strSetData, bool bHttps)
        {
            // This model does not use this upload path. It reports success without contacting the
            // camera.
            return DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
        }

        /// <summary>
        /// FTPの設定情報を設定する
        /// </summary>
        /// <param name="ipAddr">カメラのIPアドレス</param>
        /// <param name="getsyscfgData">取得したsystem.cfgファイルの情報</param>
        /// <param name="strFileDataAll">選択したすべてのファイルのパス情報</param>
        /// <param name="camNwInfo">カメラ側のネットワーク設定情報</param>
        /// <param name="bHttps">Https利用状態</param>
        /// <returns>成否および詳細コードをを含んだ値</returns>       
        public override int UploadFTPInfo(IPAddress ipAddr, byte[] getsyscfgData, string[] strFileDataAll, CamNetworkInfo camNwInfo,
            bool bHttps)
        {
            // Holds the code returned at the end; the finally block may still replace a success
            // here with 5012 when closing the FTP port fails.
            int iRet = 0;
            ProtocolFtpExt objFlFtp = null;            //IP/Sec参照プロトコルオブジェクトは別途開始/終了処理を行う            
            string szSetupTempFullPath = null; // 一時ファイルパス            
            string dirname = null;
            AdminConsoleException objAcExcept = null;
            Exception objGenExcept = null;
            string szFileName;

            Int32[] intErrIgnoreList = null;           
            // Opened only to write the temporary setup file; it is closed right after the bytes
            // are written, before any FTP work starts.
            FileStream fileStream = null;           

            // Set only when this method fetched camNwInfo itself; the finally block closes the FTP
            // port only in that case, so a port the caller arranged is left as it was.
            bool bCreateCamNwFlag = false;              // カメラ側のネットワーク設定情報にオブジェクトを新規作成したか
            ProtocolHttp objThruProt = null;            // カメラへの直接通信プロトコルオブジェクト

            // When bHttps is set, the HTTPS host name is the camera's dotted IP string, so the
            // certificate has to match that address form.
            objThruProt = new ProtocolHttp(ipAddr, m_nHttpPortNo, m_strAdminUserName, m_strAdminPassword);
            if (true == bHttps)
            {
                objThruProt.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
            }
            // Starts empty so that, if an exception occurs before the path is built, the finally
            // block sees an empty path and skips the file cleanup.
            string setupFileFullPath = string.Empty;
            List<string> filterFileList = new List<string>();
            // Start of the whole operation, used only for the duration printed by Debug.WriteLine
            // in finally; the restart wait below has its own start time.
            DateTime procStartTime = DateTime.Now;
            try
            {
                #region tempsyscfg作成

                // One folder per camera, named after its dotted IPv4 string under
                // SharedInstance.DataPath, so uploads to different cameras use different temporary
                // files.
                dirname = string.Format(SharedInstance.DataPath + "\\" + ConvertIp.ToString(ipAddr.GetAddressBytes()));
                if (!Directory.Exists(dirname))
                {
                    Directory.CreateDirectory(dirname);
                }
                // The local temporary file gets the same name it will have on the camera,
                // m_NewSetupFileName, which SetFTPInfo sets; the upload below sends it under that
                // name.
                setupFileFullPath = dirname + string.Format("\\" + m_NewSetupFileName);

                // A temporary setup file left from an earlier run is deleted first, so the file
                // uploaded always holds the new getsyscfgData.
                if (File.Exists(setupFileFullPath))
                {
                    File.Delete(setupFileFullPath);
                }
                if (!File.Exists(setupFileFullPath))
                {
                    // FileMode.Create makes a new empty file; together with the delete above, no
                    // bytes from an earlier run survive.
                    fileStream = new FileStream(setupFileFullPath, FileMode.Create, FileAccess.ReadWrite);

                    // A null getsyscfgData still produces an empty file, so the upload below
                    // always has a file to send.
                    if (null != getsyscfgData)
                    {
                        // Copies the bytes unchanged, one WriteByte per byte, so the uploaded file
                        // is an exact copy of getsyscfgData.
                        for (int i = 0; i < getsyscfgData.Length; i++)
                        {
                            fileStream.WriteByte(getsyscfgData[i]);
                        }
                    }

                    // Closing flushes the buffered bytes to disk before the FTP upload reads the
                    // file.
                    fileStream.Close();
                }

                #endregion

                // Entries whose file-name part is empty (null, or a path ending in a separator)
                // are dropped.
                for (int listCount = 0; listCount < strFileDataAll.Length; listCount++)
                {
                    // Only the file-name part is tested, but the full path is what goes into
                    // filterFileList. A null strFileDataAll fails at the loop bound and ends in
                    // the general catch as 5006/5002.
                    szSetupTempFullPath = Path.GetFileName(strFileDataAll[listCount]);

                    if (!string.IsNullOrEmpty(szSetupTempFullPath))
                    {
                        filterFileList.Add(strFileDataAll[listCount]);
                    }
                }

                // The FTP port is opened only when this method fetched the network info itself. A
                // caller that passes camNwInfo is responsible for FTP access being available.
                if (null == camNwInfo)
                {
                    bCreateCamNwFlag = true;                    // カメラ側のネットワーク設定情報にオブジェクトを新規作成した
                    camNwInfo = new CamNetworkInfo();

                    // Reads the camera's network settings over HTTP or HTTPS; among them,
                    // CanAccessFtp decides below whether the FTP port must be opened first.
                    iRet = camNwInfo.DownloadNetworkInfo(objThruProt, bHttps);
                    if (!DeviceCtrl.IsSuccess(iRet))
                    {
                        // The detail part keeps the code from DownloadNetworkInfo, so the caller
                        // sees both the 7047 stage and the underlying cause.
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(7047, iRet));
                    }

                    if (false == camNwInfo.CanAccessFtp)
                    {
                        // Opens the FTP port through the HTTP connection; the finally block closes
                        // it again because bCreateCamNwFlag is set and CanAccessFtp is false.
                        iRet = OpenPort(DeviceCtrl.UriSchemes.Ftp, objThruProt, String.Empty, bHttps);
                        if (!DeviceCtrl.IsSuccess(iRet))
                        {
                            throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5011, iRet));
                        }
                    }
                }               
                // The FTP session uses the same admin user and password as the HTTP connection,
                // with the port number held in m_nFtpPortNo.
                objFlFtp = new ProtocolFtpExt(ipAddr, m_nFtpPortNo, m_strAdminUserName, m_strAdminPassword);

                // A failed connect becomes 5009 with the FTP result as detail; the finally block
                // still closes a port opened above.
                iRet = objFlFtp.Connect();
                if (!objFlFtp.IsSuccess(iRet))
                {
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5009, iRet));
                }

                // The FTP reply code 550 is tolerated here. A failed directory change with 550
                // does not abort; any other failure does.
                intErrIgnoreList = new Int32[] { 550 };

                //传setting用文件
                iRet = objFlFtp.ChangeDirectory(m_SetupFolerName);
                // Any directory-change failure other than 550 aborts with 5013.
                if (!objFlFtp.IsSuccess(iRet))
                {
                    if (550 != iRet)
                    {
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5013, iRet));
                    }
                    // After a 550 on the directory change, the session is disconnected and connected
                    // again, and the uploads below run in the default folder.
                    objFlFtp.Disconnect();
                    // A failed reconnect is reported as 5009, the same code as the first connect,
                    // so the two cannot be told apart by code.
                    iRet = objFlFtp.Connect();
                    if (!objFlFtp.IsSuccess(iRet))
                    {
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5009, iRet));
                    }
                }

                // Sends the temporary setup file first; the .conf files follow only if this
                // succeeds.
                iRet = objFlFtp.UploadFile(setupFileFullPath, m_NewSetupFileName);
                if (!objFlFtp.IsSuccess(iRet))
                {
                    // On failure the method returns 7046 with the FTP result as detail. ClosePort
                    // here runs without checking bCreateCamNwFlag and its result is not looked at;
                    // the finally block still runs afterwards and deletes the temporary file.
                    SharedInstance.AppLog.Write(string.Format("Err: Upload the setup file. IP:{0:s} ret:={1:d}",
                        ConvertIp.ToString(ipAddr.GetAddressBytes()), iRet));
                    objFlFtp.Disconnect();
                    ClosePort(DeviceCtrl.UriSchemes.Ftp, objThruProt, String.Empty, bHttps);

                    return DeviceCtrl.MakeDllRetCode(7046, iRet);
                }

                // Runs over the filtered list from above; entries whose extension is not .conf are
                // passed over without error.
                for (int i = 0; i < filterFileList.Count; i++)
                {
                    // szFileName holds the extension with its dot, e.g. ".CONF" for "a.CONF",
                    // which the case-insensitive compare below accepts as ".conf".
                    szFileName = Path.GetExtension(filterFileList[i]);

                    if (0 == String.Compare(szFileName, ".conf", true, CultureInfo.CurrentCulture))
                    {
                        // filterFileList[i] is both the local source and the remote name.
                        iRet = objFlFtp.UploadFile(filterFileList[i], filterFileList[i]);
                        if (!objFlFtp.IsSuccess(iRet))
                        {
                            SharedInstance.AppLog.Write(string.Format("Err: Upload the setup file. IP:{0:s} ret:={1:d}",
                                ConvertIp.ToString(ipAddr.GetAddressBytes()), iRet));
                            // Stops at the first failing .conf file, so files after it are not
                            // sent, and returns 7046 like the setup-file failure.
                            objFlFtp.Disconnect();
                            ClosePort(DeviceCtrl.UriSchemes.Ftp, objThruProt, String.Empty, bHttps);

                            return DeviceCtrl.MakeDllRetCode(7046, iRet);
                        }
                    }                    
                }

                // The session is closed explicitly before the long wait below, so no FTP
                // connection is held while the camera is waited on.
                objFlFtp.Disconnect();

                // Unlike UploadFTPInfoConf, this method waits on every successful upload, whether
                // or not FTP was reachable before.
                DateTime waitRebootStartTime = DateTime.Now;                    // FTPアップロード後、再起動待ち開始時間
                DateTime waitRebootEndTime = waitRebootStartTime;               // FTPアップロード後、再起動待ち終了時間

                // 反映完了までベンダーコマンドを送信する【フェールセイフ#25】
                if (DeviceCtrl.ChkBoxPing == true)
                {
                    // With the ping option set, the override in this class sleeps five minutes and
                    // then runs the base class check.
                    iRet = WaitForEndofUpdateFirmware(
                                        ipAddr, m_nHttpPortNo, m_strAdminUserName, m_strAdminPassword, bHttps
                                    );
                    if (true != DeviceCtrl.IsSuccess(iRet))
                    {
                        // Returning here still runs the finally block, which closes the port and
                        // deletes the temporary file.
                        return iRet;
                    }
                }
                else
                {
                    // Without the ping option, the inherited WaitForRebootNotPing does the
                    // waiting; 1200000 and 60000 are passed as its two numeric arguments.
                    iRet = WaitForRebootNotPing(
                      ipAddr, m_nHttpPortNo, m_strAdminUserName, m_strAdminPassword,
                          1200000, 60000, bHttps
                  );
                    if (true != DeviceCtrl.IsSuccess(iRet))
                    {
                        // A failed wait is returned as it is, not wrapped in another code.
                        return iRet;
                    }
                }
                DateTime waitRebootNowTime = DateTime.Now;                      // FTPアップロード後、再起動待ち終了時間
                // Measured from waitRebootStartTime, so the logged time covers only the wait, not
                // the upload.
                TimeSpan waitRebootBreakTime = waitRebootNowTime - waitRebootStartTime;
                SharedInstance.AppLog.Write(string.Format("{0} IP:{1} 設定アップロードに伴う、カメラの自発的再起動待ち所要時間:{2}",
                    waitRebootNowTime.ToString(), ConvertIp.ToString(ipAddr.GetAddressBytes()), waitRebootBreakTime.ToString()));

                iRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);

            }
            catch (AdminConsoleException ex)
            {
                objAcExcept = ex;
                WriteAppLog(objAcExcept);

                // An AdminConsoleException already carries a code built by MakeDllRetCode, so it
                // is returned unchanged.
                iRet = objAcExcept.ErrorCode;
            }
            catch (Exception ex)
            {
                objGenExcept = ex;
                WriteAppLog(objGenExcept);

                // Every other exception, such as a file error or a null argument, collapses to the
                // fixed pair 5006/5002.
                iRet = DeviceCtrl.MakeDllRetCode(5006, 5002);
            }
            finally
            {
                if ((null != objFlFtp) && (true == objFlFtp.IsConnected))
                {
                    // Covers exits by exception, where the session may still be open.
                    objFlFtp.Disconnect();
                }

                /* カメラ側のネットワーク設定情報にオブジェクトを新規作成して、FTPポートを開けて、FTPを行った場合
                 * → ポートを閉じて、オブジェクトを解放する
                 */
                if (true == bCreateCamNwFlag && (null != camNwInfo) && (false == camNwInfo.CanAccessFtp)
                    && (true == IsOpenedPort(DeviceCtrl.UriSchemes.Ftp)))
                {
                    // A failed close replaces iRet with 5012 even after a successful upload, so
                    // the caller sees the port problem.
                    int iRetTmp = ClosePort(DeviceCtrl.UriSchemes.Ftp, objThruProt, String.Empty, bHttps);
                    if (true != DeviceCtrl.IsSuccess(iRetTmp))
                    {
                        iRet = DeviceCtrl.MakeDllRetCode(5012, iRetTmp);
                    }
                }

                // The temporary file is removed on every path, and its per-IP folder when empty.
                // Directory.Delete throws if the folder is not empty.
                if (!string.IsNullOrEmpty(setupFileFullPath) &&
                    File.Exists(setupFileFullPath) == true)
                {
                    // The temporary file is deleted whether the upload succeeded or not.
                    File.Delete(setupFileFullPath);
                    // The per-IP folder is removed only when nothing else is left in it, so other
                    // files in that folder are kept.
                    if (Directory.Exists(dirname) == true && Directory.GetFileSystemEntries(dirname).Length == 0)
                        Directory.Delete(dirname);
                }

                string procRes;
                // procRes only labels the debug line; it does not change the return value.
                if (true == DeviceCtrl.IsSuccess(iRet))
                {
                    procRes = "OK";
                }
                else
                {
                    procRes = "NG";
                }

                // debug
                TimeSpan ts = DateTime.Now - procStartTime;
                Debug.WriteLine(string.Format("【所要時間】FTPデータ設定アップロード: {0}秒 IPv4Address:{1} 結果:{2}", 
                    ts.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), procRes));
            }

            // Reached after the try or catch blocks; early returns inside try skip this line but
            // still run finally.
            return iRet;
        }

        /// <summary>
        /// PropertyBIN設定アップロード処理
        /// </summary>
        /// <param name="ipAddr">カメラのipアドレス</param>
        /// <param name="httpPortNo">http PortNo</param>
        /// <param name="ftpPortNo">ftp PortNo</param>
        /// <param name="userName">ユーザ名</param>
        /// <param name="password">パスワード</param>
        /// <param name="uploadFileName">アップロードファイル名</param>
        /// <param name="getInfo">メニュー情報</param>
        /// <param name="bHttps">Https利用状態</param>
        /// <returns>成功失敗フラグ</returns>
        public override int UploadPropertyConf(IPAddress ipAddr, int httpPortNo, int ftpPortNo, string userName, string password,
            string uploadFileName, ref DeviceCtrl.StGetInfo getInfo, bool bHttps)
        {
            // Set on every path; the catch blocks assign it from the exception.
            int iRet;
            string[] strFileDataAll = null;
            string[] strConfFileDataAll = null;
            byte[] data = null;

            // Stays null until CheckedFTPpermission fills it through the ref parameter.
            CamNetworkInfo camNwInfo = null;
            List<string> filterFile = new List<string>();
            AdminConsoleException objAcExcept = null;
            Exception objGenExcept = null;
            filterFile = new List<string>();
            camNwInfo = null;

            try
            {
                if (null == ipAddr)                   // 引数が異常の場合
                {
                    // Thrown as a plain exception, so the general catch below turns it into
                    // 5006/5002.
                    throw new ArgumentNullException("ipAddr");
                }

                // These instance fields are read later by UploadFTPInfoConf and the protocol
                // objects it builds, so they must be set before the helpers run; they keep these
                // values after this method returns.
                m_strAdminUserName = userName;
                m_strAdminPassword = password;
                m_nFtpPortNo = ftpPortNo;
                m_nHttpPortNo = httpPortNo;

                string strVer = getInfo.ver;

                // A folder path usually has no extension, e.g. "D:\props" gives "", which selects
                // the folder branch below; a folder whose name ends in ".conf" goes to the error
                // branch instead.
                string fileExtension = Path.GetExtension(uploadFileName);

                // The path must be a folder. A direct ".conf" file is rejected with detail 5028.
                // Only ".conf" files in the folder are uploaded.
                if(0 != String.Compare(fileExtension, ".conf", true, CultureInfo.CurrentCulture))
                {
                    // Lists only the files directly in the folder, not in subfolders; a missing
                    // folder throws and ends as 5006/5002.
                    strFileDataAll = Directory.GetFiles(uploadFileName);

                    for (int indexCount = 0; indexCount < strFileDataAll.Length; indexCount++)
                    {
                        string fileExt = Path.GetExtension(strFileDataAll[indexCount]);

                        // Case-insensitive match, so "A.CONF" is kept.
                        if (0 == String.Compare(fileExt, ".conf", true, CultureInfo.CurrentCulture))
                        {
                            filterFile.Add(strFileDataAll[indexCount]);
                        }
                    }
                    // With no ".conf" files, strConfFileDataAll stays null, and the upload helper
                    // then throws on its Length and returns 5006/5002.
                    if(filterFile.Count != 0)
                    { 
                        strConfFileDataAll = filterFile.ToArray();
                    }

                    // Checks FTP permission and fills camNwInfo through ref; a failure code is
                    // thrown as it is and returned by the catch.
                    iRet = CheckedFTPpermission(ipAddr, ref camNwInfo, bHttps);
                    if (!DeviceCtrl.IsSuccess(iRet))
                    {
                        throw new AdminConsoleException(iRet);
                    }

                    // The FTP server is switched on (1) before the upload and off (0) afterwards
                    // only if it was not reachable. If the upload fails, it is switched off before
                    // the throw.
                    if (camNwInfo.CanAccessFtp == false)
                    {
                        // Switches the camera's FTP server on with the value 1; this happens only
                        // when CanAccessFtp is false.
                        iRet = SetFTPserver(ipAddr, 1, bHttps);
                        if (!DeviceCtrl.IsSuccess(iRet))
                        {
                            throw new AdminConsoleException(iRet);
                        }
                    }

                    // data is always null here.
                    iRet = UploadFTPInfoConf(ipAddr, data, strConfFileDataAll, camNwInfo, bHttps);
                    if (!DeviceCtrl.IsSuccess(iRet))
                    {
                        if (camNwInfo.CanAccessFtp == false)
                        {
                            // The result of switching off is ignored so that the upload error, not
                            // the switch-off result, is what the caller gets.
                            SetFTPserver(ipAddr, 0, bHttps);
                        }
                        throw new AdminConsoleException(iRet);
                    }

                    if (camNwInfo.CanAccessFtp == false)
                    {
                        // Runs only after a successful upload; a failure to switch off turns an
                        // otherwise good upload into an error.
                        iRet = SetFTPserver(ipAddr, 0, bHttps);
                        if (!DeviceCtrl.IsSuccess(iRet))
                        {
                            throw new AdminConsoleException(iRet);
                        }
                    }
                    iRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
                }
                else
                {
                    // The code is built first and carried by the exception, so the catch below
                    // returns exactly this value.
                    iRet = DeviceCtrl.MakeDllRetCode(5006, 5028);
                    throw new AdminConsoleException(iRet);
                }                 
            }
            catch (AdminConsoleException ex)
            {
                objAcExcept = ex;
                // This method logs to the debug output only, while the FTP helpers write their
                // errors to the application log.
                Debug.WriteLine(objAcExcept.ToString());
                iRet = objAcExcept.ErrorCode;
            }
            catch (Exception ex)
            {
                objGenExcept = ex;
                Debug.WriteLine(objGenExcept.ToString());
                iRet = DeviceCtrl.MakeDllRetCode(5006, 5002);
            }

            return iRet;
        }

        #region protected メソッド
        /// <summary>
        /// 再起動を待つ関数
        /// </summary>
        /// <returns>待ち結果</returns>
        protected override int WaitForReboot()
        {
            // Fixed wait of 300,000 ms (5 minutes), with no check of the camera.
            System.Threading.Thread.Sleep(300000);

            return DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
        }

        /// <summary>
        /// 最新ファームウエア状態になっていることを確認する
        /// </summary>
        /// <param name="iPAddress">カメラに接続するIPアドレス</param>
        /// <param name="httpPortNo">カメラに接続する HTTP ポート番号</param>
        /// <param name="userName">カメラに接続する ユーザ名</param>
        /// <param name="password">カメラに接続する パスワード</param>
        /// <param name="bHttps">Https利用状態</param>
        /// <returns>成否および詳細コードをを含んだ値</returns>
        protected override int WaitForEndofUpdateFirmware(IPAddress iPAddress, int httpPortNo, string userName, string password, bool bHttps)
        {
            // Sleeps 300,000 ms (5 minutes) before the base check, so the ping path always takes
            // at least five minutes.
            System.Threading.Thread.Sleep(300000);

            // The sleep comes first, so the base check starts only after five minutes.
            return (base.WaitForEndofUpdateFirmware(iPAddress, httpPortNo, userName, password,bHttps));
        }

        /// <summary>
        /// CGI通信時のタイムアウト時間を取得する
        /// </summary>
        /// <param name="commType">参照するタイムアウト時間の通信タイプ区分</param>
        /// <returns>タイムアウト時間 (ms)</returns>
        protected override int GetTimeoutUploadCgi(CamCtrl.eCommTyps commType)
        {
            // Only the receive timeout is overridden, to 10,000 ms. The other communication types
            // use the base values.
            if (commType == CamCtrl.eCommTyps.Recv)                 //　Httpレスポンス受信時
            {
                // TimeoutRecvResUploadCGI is 10000 in eMaxValue below.
                return ((int)eMaxValue.TimeoutRecvResUploadCGI);
            }
            else                                                    // それ以外
            {
                return (base.GetTimeoutUploadCgi(commType));
            }
        }

        /// <summary>
        /// アップデートCGI名テーブルを作成する
        /// </summary>
        protected override void CreateCgiNameTable()
        {
            // Adds nothing to the base table.
            base.CreateCgiNameTable();
        }

        /// <summary>
        /// ログ情報を作成
        /// </summary>
        protected override void CreateLogInformation()
        {
            base.CreateLogInformation();
        }

        /// <summary>
        /// ファームウェアバージョンが変化したかどうか取得する
        /// </summary>
        /// <param name="iPAddr">カメラに接続するIPアドレス</param>
        /// <param name="nHttpPortNo">Httpポート番号</param>
        /// <param name="strUserName">ユーザきaめー「</param>
        /// <param name="strPassword">パスワード</param>
        /// <param name="strCurFirmVer">接続カメラのファームウェアバージョン </param>
        /// /// <param name="modelName">接続カメラの機種名</param>
        /// <param name="bHttps">Https利用状態</param>
        /// <returns>成否および詳細コードをを含んだ値</returns>
        protected override int CheckChangedFirmwareVersion(IPAddress iPAddr, int nHttpPortNo, string strUserName, string strPassword, string strCurFirmVer, string modelName, bool bHttps)
        {
            // Passes every argument through to the base check unchanged.
            return (base.CheckChangedFirmwareVersion(iPAddr, nHttpPortNo, strUserName, strPassword, strCurFirmVer, modelName, bHttps));
        }

        /// <summary>
        /// FTPの設定情報を取得
        /// </summary>
        /// <param name="ipAddr">カメラのIPアドレス</param>
        /// <param name="strWinSavePath">windows側の保存path</param>
        /// <param name="strWinSaveFileName">windows側の保存の名前</param>
        /// <param name="camNwInfo">カメラ側のネットワーク設定情報</param>
        /// <param name="bHttps">SSL証明書を使うかどうか</param>
        /// <returns>成功失敗フラグ</returns>
        protected override int GetFTPInfo(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, CamNetworkInfo camNwInfo, bool bHttps)
        {
            // Final result; a 5012 from closing the port in finally can replace it.
            int iRet = 0;
            string procRes;
            ProtocolFtpExt objFlFtp = null;            //IP/Sec参照プロトコルオブジェクトは別途開始/終了処理を行う
            LogInfoFtp systemLogInfo = null;
            LogInfoFtp correspondDefClass = null;
            string folderPath = null;   // 保存用フォルダのパス
            AdminConsoleException objAcExcept = null;
            Exception objGenExcept = null;
            // Same role as in UploadFTPInfo: it marks that the FTP port, if opened, was opened
            // here and must be closed in finally.
            bool bCreateCamNwFlag = false;              // カメラ側のネットワーク設定情報にオブジェクトを新規作成したか
            ProtocolHttp objThruProt = null;            // カメラへの直接通信プロトコルオブジェクト
            // When bHttps is set the HTTPS host name is the dotted IP string, as in the upload
            // methods.
            objThruProt = new ProtocolHttp(ipAddr, m_nHttpPortNo, m_strAdminUserName, m_strAdminPassword);
            if (true == bHttps)                         // SSL証明書を使う場合はIPアドレスのホストアドレス文字列を設定する
            {
                objThruProt.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
            }
            DateTime procStartTime = DateTime.Now;		// 端末のネットワーク設定情報に処理開始時間
            try
            {
                // The system file is fetched from drive "C_Drive", and all "*.conf" files in
                // folder "." are fetched afterwards.
                systemLogInfo = new LogInfoFtp(LogInfoFtp.UnitTypes.File, "C:\\", ".", "system.cfg", "C_Drive");
                correspondDefClass = new LogInfoFtp(LogInfoFtp.UnitTypes.Folder, "C:\\", ".", "*.conf", "C_Drive");

                folderPath = strWinSavePath;

                // The local folder is created on demand so the downloads below have somewhere to
                // write.
                if (!Directory.Exists(strWinSavePath))
                {
                    Directory.CreateDirectory(strWinSavePath);
                }

                if (null == camNwInfo)
                {
                    bCreateCamNwFlag = true;                    // カメラ側のネットワーク設定情報にオブジェクトを新規作成した
                    camNwInfo = new CamNetworkInfo();

                    // Fetched only when the caller passed no network info.
                    iRet = camNwInfo.DownloadNetworkInfo(objThruProt, bHttps);
                    if (!DeviceCtrl.IsSuccess(iRet))
                    {
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(7047, iRet));
                    }

                    if (false == camNwInfo.CanAccessFtp)
                    {
                        iRet = OpenPort(DeviceCtrl.UriSchemes.Ftp, objThruProt, String.Empty, bHttps);
                        if (!DeviceCtrl.IsSuccess(iRet))
                        {
                            throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5011, iRet));
                        }
                    }
                }

                // The FTP session uses the admin credentials and the port number held in
                // m_nFtpPortNo.
                objFlFtp = new ProtocolFtpExt(ipAddr, m_nFtpPortNo, m_strAdminUserName, m_strAdminPassword);

                iRet = objFlFtp.Connect();
                if (!objFlFtp.IsSuccess(iRet))
                {
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5009, iRet));
                }

                // Passed to DownloadFtpFolderToFile so that a 550 for items in the folder does not
                // stop the download.
                Int32[] intErrIgnoreList = new Int32[] { 550 };

                    // 転送するファイル相対パスを指定する
                    // ・システム設定ファイルをマルチメディアカードから転送する
                    // ・指定条件：ファイル種別 = file、格納フォルダ＝"."、ファイル名＝*.cfg、ドライブ名＝C_Drive
                    if (!String.IsNullOrEmpty(systemLogInfo.DriveName) && "." != systemLogInfo.DriveName)
                    {
                        // Moves into the folder named by DriveName before the single-file
                        // download.
                        iRet = objFlFtp.ChangeDirectory(systemLogInfo.DriveName);
                        if (!objFlFtp.IsSuccess(iRet))
                        {
                            // 550 is tolerated: the session is kept and the download runs in
                            // the current folder.
                            if (550 != iRet)
                            {
                                throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5013, iRet));
                            }
                        }
                    }

                    // The remote name is the FileName of systemLogInfo as it is.
                    string fileName = String.Format("{0}", systemLogInfo.FileName);
                    // The system file is saved locally as the given name plus ".dat".
                    string saveFileName = String.Format("{0}.dat", strWinSaveFileName);
                    // The local file is the given name plus ".dat" in strWinSavePath, e.g. "cam"
                    // becomes "cam.dat"; the remote file name is not kept.
                    iRet = objFlFtp.DownloadFile(fileName, Path.Combine(strWinSavePath, saveFileName));
                    // A 550 reply for a missing file is tolerated, so a camera without the file
                    // still returns success.
                    if (!objFlFtp.IsSuccess(iRet) && 550 != DeviceCtrl.GetDllErrDetail(iRet))
                    {
                        throw new AdminConsoleException(iRet);
                    }

                    // Fetches every file matching the FileName pattern from FolderName into
                    // strWinSavePath, in the folder the session is in after the change above.
                    iRet = DownloadFtpFolderToFile(
                        objFlFtp, correspondDefClass.FolderName, correspondDefClass.FileName, strWinSavePath, intErrIgnoreList
                    );
                    // A 550 in the detail part is tolerated here too, so a camera with no matching
                    // files still returns success.
                    if (!DeviceCtrl.IsSuccess(iRet) && 550 != DeviceCtrl.GetDllErrDetail(iRet))
                    {
                        throw new AdminConsoleException(iRet);
                    }

                    objFlFtp.Disconnect();

                    // iRet may hold a tolerated 550 at this point, so it is reset to a plain
                    // success code.
                    iRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (AdminConsoleException ex)
            {
                objAcExcept = ex;
                WriteAppLog(objAcExcept);

                iRet = objAcExcept.ErrorCode;
            }

            catch (Exception ex)
            {
                objGenExcept = ex;
                WriteAppLog(objGenExcept);

                // General exceptions map to 5007/5002 here, while the upload methods use
                // 5006/5002.
                iRet = DeviceCtrl.MakeDllRetCode(5007, 5002);
            }
            finally
            {
                if ((null != objFlFtp) && (true == objFlFtp.IsConnected))
                {
                    objFlFtp.Disconnect();
                }

                /* カメラ側のネットワーク設定情報にオブジェクトを新規作成して、FTPポートを開けて、FTPを行った場合
                 * → ポートを閉じて、オブジェクトを解放する
                 */
                if (true == bCreateCamNwFlag && (null != camNwInfo) && (false == camNwInfo.CanAccessFtp)
                    && (true == IsOpenedPort(DeviceCtrl.UriSchemes.Ftp)))
                {
                    int iRetTmp = ClosePort(DeviceCtrl.UriSchemes.Ftp, objThruProt, String.Empty, bHttps);
                    if (true != DeviceCtrl.IsSuccess(iRetTmp))
                    {
                        // As in the upload methods, a failed close overrides even a successful
                        // download.
                        iRet = DeviceCtrl.MakeDllRetCode(5012, iRetTmp);
                    }
                }

                if (true == DeviceCtrl.IsSuccess(iRet))
                {
                    procRes = "OK";
                }
                else
                {
                    procRes = "NG";
                }

                // debug
                TimeSpan ts = DateTime.Now - procStartTime;
                Debug.WriteLine(string.Format("【所要時間】FTPサーバー設定情報取得: {0}秒 IPv4Address:{1} 結果:{2}",
                    ts.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), procRes));
            }

            return iRet;
        }

        /// <summary>
        /// 付加情報設定（2）のマスク値データを取得する
        /// </summary>
        /// <param name="ipAddr">[in] カメラのIPアドレス</param>
        /// <param name="resData">[out] マスク値データ(不明の場合はNULL)を返す</param>
        /// <returns>成否および詳細コードをを含んだ値</returns>

        protected override int GetSetdata_Mask(IPAddress ipAddr, ref byte[] resData, bool bHttps)
        {
            int iRet = 0;
            string procRes;

            DateTime procStartTime = DateTime.Now;		// 端末時間

            try
            {
                //【LUM】対応するために、下記のレスポンスを直接画面に返す
                resData = resData;

                // Success is reported whenever the line above is reached, which is every call.
                iRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (AdminConsoleException ex)
            {
                WriteAppLog(ex);
                iRet = ex.ErrorCode;
            }
            catch (Exception ex)
            {
                WriteAppLog(ex);
                iRet = DeviceCtrl.MakeDllRetCode(5007, 5002);
            }
            finally
            {
                if (true == DeviceCtrl.IsSuccess(iRet))
                {
                    procRes = "OK";
                }
                else
                {
                    procRes = "NG";
                }

                // debug
                TimeSpan ts = DateTime.Now - procStartTime;
                // ipAddr must not be null, since the debug line in finally reads its bytes.
                Debug.WriteLine(string.Format("【所要時間】付加情報設定2のマスク値データ取得: {0}秒 IPv4Address:{1} 結果:{2}",
                    ts.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), procRes));
            }

            return iRet;
        }

        /// <summary>
        /// カメラ部データを取得する
        /// </summary>
        /// <param name="ipAddr">カメラに接続するIPアドレス</param>
        /// <param name="numData">カメラ部DATAの配列数の取得データを返す</param>
        /// <param name="addData">カメラ部DATAの親要素Kind(00)のOffset取得データを返す</param>
        /// <param name="sizeData">カメラ部DATAの親要素Kind(00)のSize取得データを返す</param>
        /// <param name="resData">カメラ部DATAの取得データを返す</param>
        /// <param name="bHttps">Https利用状態</param>

        protected override int GetCamEvr(IPAddress ipAddr, ref byte[] numData, ref byte[] addData, ref byte[] sizeData, ref byte[] resData, bool bHttps)
        {
            int iRet = 0;
            string procRes;

            // 端末のネットワーク設定情報に処理開始時間
            DateTime procStartTime = DateTime.Now;

            try
            {
                //【LUM】対応するために、下記のレスポンスを直接画面に返す
                numData = BitConverter.GetBytes((ushort)Int16.Parse("00", NumberStyles.AllowHexSpecifier));

                iRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (AdminConsoleException ex)
            {
                WriteAppLog(ex);
                iRet = ex.ErrorCode;
            }
            catch (Exception ex)
            {
                WriteAppLog(ex);
                iRet = DeviceCtrl.MakeDllRetCode(5007, 5002);
            }
            finally
            {
                if (true == DeviceCtrl.IsSuccess(iRet))
                {
                    procRes = "OK";
                }
                else
                {
                    procRes = "NG";
                }

                // debug
                TimeSpan ts = DateTime.Now - procStartTime;
                Debug.WriteLine(string.Format("【所要時間】カメラ部データ取得: {0}秒 IPv4Address:{1} 結果:{2}",
                    ts.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), procRes));
            }

            return iRet;
        }

        #endregion

        //---------------------------------------------------

        protected override int Setdata3ParamMergeFlgToUpload(string strSetData, List<int> iCGIhttpMethodList, List<string> strCGINameList,
            List<string> strCGIParmList, List<bool> brebootList, long mergeFlg)
        {
            // Counts the requests added; each request appends one entry to each of the four lists,
            // so index n in every list describes the same CGI call.
            int uiChangeCnt = 0;
            int i;
            Int32 slidx;

            //--------------------------------------------------------------
            // マルチキャストアドレスの変更

            if (DeviceCtrl.UploadCam[1] == true)
            {
                // When DeviceCtrl.UploadCam[1] is true, nothing is added to the lists and 0 is
                // returned.
                return (uiChangeCnt);
            }

            // MPEG用マルチキャストアドレス設定のアップロード

            for (i = 0; i < SET_MPEG_MULTI_ADDR_ST1_TBL.Length; i++)
            {
                // Each key starts its search from the beginning of strSetData.
                slidx = 0;
                // Scans forward one character past each rejected match until an exact key is
                // found. Only the first exact match per key is turned into a request.
                while (slidx <= strSetData.Length)
                {
                    // Finds the next occurrence at or after slidx; -1 ends the search for this
                    // key. If an occurrence ends exactly at the end of strSetData, the
                    // one-character Substring in the check below throws
                    // ArgumentOutOfRangeException, which this method does not catch.
                    slidx = strSetData.IndexOf(SET_MPEG_MULTI_ADDR_ST1_TBL[i], slidx);
                    if (slidx < 0)
                    {
                        break;
                    }
                    // Only an occurrence followed directly by a comma counts as the key. This
                    // skips longer keys that start with the same text, such as "MPEGMLADD" inside
                    // "MPEGMLADDCH2" or "MPEGMLADD_2".
                    if (strSetData.Substring(SET_MPEG_MULTI_ADDR_ST1_TBL[i].Length + slidx, 1) == ",")
                    {
                        int idx = slidx + SET_MPEG_MULTI_ADDR_ST1_TBL[i].Length + 2;  // 長さ + ","+ スペース 分
                        // The value starts two characters after the key (the comma and the opening
                        // quote) and stops two characters before the next newline (the closing quote
                        // and "\r"): "MPEGMLPORT,\"5000\"\r\n" yields "5000". On the last line, with
                        // no "\n" after it, the value stops at its closing quote.
                        int end = strSetData.IndexOf("\n", idx);
                        string strMultiParam = strSetData.Substring(idx, (end >= 0 ? end - 2 : strSetData.IndexOf("\"", idx)) - idx);
                        // Counted once per key found, so set 1 adds at most eight MPEG requests.
                        uiChangeCnt++;

                        // 1 is the HTTP method code that the later blocks label as POST.
                        iCGIhttpMethodList.Add(1);
                        // Each key becomes its own call with one parameter, e.g. table index 4
                        // with value 5000 gives "multicast_port=5000".
                        strCGINameList.Add(string.Format("/cgi-bin/set_mpeg"));							// 転送CGI名と転送パラメータ
                        // The index i is shared between the parameter table and
                        // CGI_MULTI_ADDR_TBL, so every table must keep the same eight-entry order:
                        // four addresses, then four ports.
                        strCGIParmList.Add(string.Format(CGI_MULTI_ADDR_TBL[i] + "=" + "{0}", strMultiParam));
                        // None of these multicast changes asks for a reboot.
                        brebootList.Add(false);
                        // Leaves the while loop after the first exact match, so a repeated key
                        // later in the text is not sent twice.
                        break;
                    }

                    // Steps past the rejected occurrence; without this, IndexOf would find the
                    // same position again and the loop would not end.
                    slidx++;
                }
            }

            // 2を要求するデータ処理
            for (i = 0; i < SET_MPEG_MULTI_ADDR_ST2_TBL.Length; i++)
            {
                // Unlike the set-1 scan, this takes the first occurrence without checking for a
                // following comma, so the suffix-2 keys rely on no other key containing them as a
                // prefix.
                if (0 <= strSetData.IndexOf(SET_MPEG_MULTI_ADDR_ST2_TBL[i], 0))
                {
                    // The key is searched twice, once for the test and once for the position; both
                    // return the same first occurrence.
                    int idx = strSetData.IndexOf(SET_MPEG_MULTI_ADDR_ST2_TBL[i], 0) + SET_MPEG_MULTI_ADDR_ST2_TBL[i].Length + 2;  // 長さ + ","+ スペース 分
                    int end = strSetData.IndexOf("\n", idx);
                    // Same value extraction as in set 1.
                    string strMultiParam = strSetData.Substring(idx, (end >= 0 ? end - 2 : strSetData.IndexOf("\"", idx)) - idx);
                    uiChangeCnt++;

                    iCGIhttpMethodList.Add(1);					// POSTメソッド設定
                    // Set-2 values use the same parameter names from CGI_MULTI_ADDR_TBL; only the
                    // CGI path, /cgi-bin/set_mpeg_2, tells them apart.
                    strCGINameList.Add(string.Format("/cgi-bin/set_mpeg_2"));							// 転送CGI名
                    strCGIParmList.Add(string.Format(CGI_MULTI_ADDR_TBL[i] + "=" + "{0}", strMultiParam));
                    brebootList.Add(false);
                }
            }

            // H.264用マルチキャストアドレス設定のアップロード
            for (i = 0; i < SET_H264_MULTI_ADDR_ST1_TBL.Length; i++)
            {
                // The H.264 blocks repeat the MPEG logic with their own key tables and the
                // /cgi-bin/set_h264 and /cgi-bin/set_h264_2 paths; their requests are appended to
                // the same lists after the MPEG ones.
                slidx = 0;
                while (slidx <= strSetData.Length)
                {
                    slidx = strSetData.IndexOf(SET_H264_MULTI_ADDR_ST1_TBL[i], slidx);
                    if (slidx < 0)
                    {
                        break;
                    }
                    if (strSetData.Substring(SET_H264_MULTI_ADDR_ST1_TBL[i].Length + slidx, 1) == ",")
                    {
                        int idx = slidx + SET_H264_MULTI_ADDR_ST1_TBL[i].Length + 2;  // 長さ + ","+ スペース 分
                        int end = strSetData.IndexOf("\n", idx);
                        string strMultiParam = strSetData.Substring(idx, (end >= 0 ? end - 2 : strSetData.IndexOf("\"", idx)) - idx);
                        uiChangeCnt++;

                        iCGIhttpMethodList.Add(1);							// POSTメソッド設定
                        strCGINameList.Add(string.Format("/cgi-bin/set_h264"));						// 転送CGI名と転送パラメータ                            
                        strCGIParmList.Add(string.Format(CGI_MULTI_ADDR_TBL[i] + "=" + "{0}", strMultiParam));
                        brebootList.Add(false);
                        break;
                    }

                    slidx++;
                }
            }

            // 2を要求するデータ処理
            for (i = 0; i < SET_H264_MULTI_ADDR_ST2_TBL.Length; i++)
            {
                if (0 <= strSetData.IndexOf(SET_H264_MULTI_ADDR_ST2_TBL[i], 0))
                {
                    int idx = strSetData.IndexOf(SET_H264_MULTI_ADDR_ST2_TBL[i], 0) + SET_H264_MULTI_ADDR_ST2_TBL[i].Length + 2;  // 長さ + ","+ スペース 分
                    int end = strSetData.IndexOf("\n", idx);
                    string strMultiParam = strSetData.Substring(idx, (end >= 0 ? end - 2 : strSetData.IndexOf("\"", idx)) - idx);
                    uiChangeCnt++;

                    iCGIhttpMethodList.Add(1);								// POSTメソッド設定
                    strCGINameList.Add(string.Format("/cgi-bin/set_h264_2"));						// 転送CGI名
                    strCGIParmList.Add(string.Format(CGI_MULTI_ADDR_TBL[i] + "=" + "{0}", strMultiParam));

                    brebootList.Add(false);
                }
            }

            //--------------------------------------------------------------

            return (uiChangeCnt);
        }

        /// <summary>
        /// FTP通信に必要な情報を設定する
        /// </summary>
        protected override void SetFTPInfo()
        {
            // The setup file name and the remote folder used by the upload methods above.
            m_NewSetupFileName = "gxe500setup.dat";
            // The escaped literal is the three-character string C:\ and is what UploadFTPInfo and
            // UploadFTPInfoConf change to before uploading.
            m_SetupFolerName = "C:\\";
        }

        #endregion
        //---------------------------------------------------
        private int UploadFTPInfoConf(IPAddress ipAddr, byte[] getsyscfgData, string[] strFileDataAll,
            CamNetworkInfo camNwInfo, bool bHttps)
        {
            // Final result; a 5012 from closing the port in finally can replace it.
            int iRet = 0;
            ProtocolFtpExt objFlFtp = null;            //IP/Sec参照プロトコルオブジェクトは別途開始/終了処理を行う            
            string szSetupTempFullPath = null; // 一時ファイルパス            
            AdminConsoleException objAcExcept = null;
            Exception objGenExcept = null;
            Int32[] intErrIgnoreList = null;
            bool bCreateCamNwFlag = false;              // カメラ側のネットワーク設定情報にオブジェクトを新規作成したか
            ProtocolHttp objThruProt = null;            // カメラへの直接通信プロトコルオブジェクト

            objThruProt = new ProtocolHttp(ipAddr, m_nHttpPortNo, m_strAdminUserName, m_strAdminPassword);
            if (true == bHttps)
            {
                objThruProt.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
            }
            List<string> filterFileList = new List<string>();
            DateTime procStartTime = DateTime.Now;
            try
            {
                // A null strFileDataAll throws here and ends up as 5006/5002.
                for (int listCount = 0; listCount < strFileDataAll.Length; listCount++)
                {
                    szSetupTempFullPath = Path.GetFileName(strFileDataAll[listCount]);

                    if (!string.IsNullOrEmpty(szSetupTempFullPath))
                    {
                        filterFileList.Add(strFileDataAll[listCount]);
                    }
                }
                // UploadPropertyConf always passes a non-null camNwInfo, so from there this block
                // is skipped and the FTP port is neither opened nor closed here.
                if (null == camNwInfo)
                {
                    bCreateCamNwFlag = true;                    // カメラ側のネットワーク設定情報にオブジェクトを新規作成した
                    camNwInfo = new CamNetworkInfo();

                    iRet = camNwInfo.DownloadNetworkInfo(objThruProt, bHttps);
                    if (!DeviceCtrl.IsSuccess(iRet))
                    {
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(7047, iRet));
                    }

                    if (false == camNwInfo.CanAccessFtp)
                    {
                        iRet = OpenPort(DeviceCtrl.UriSchemes.Ftp, objThruProt, String.Empty, bHttps);
                        if (!DeviceCtrl.IsSuccess(iRet))
                        {
                            throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5011, iRet));
                        }
                    }
                }
                objFlFtp = new ProtocolFtpExt(ipAddr, m_nFtpPortNo, m_strAdminUserName, m_strAdminPassword);

                // A failed connect becomes 5009 with the FTP result as detail.
                iRet = objFlFtp.Connect();
                if (!objFlFtp.IsSuccess(iRet))
                {
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5009, iRet));
                }

                intErrIgnoreList = new Int32[] { 550 };

                //传setting用文件
                iRet = objFlFtp.ChangeDirectory(m_SetupFolerName);
                // Unlike UploadFTPInfo, a 550 here does not reconnect the session.
                if (!objFlFtp.IsSuccess(iRet))
                {
                    // 550 is tolerated: the session is kept and the uploads run in the current
                    // folder.
                    if (550 != iRet)
                    {
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5013, iRet));
                    }
                }

                // The caller already kept only .conf files, but the extension is checked again so
                // any list passed in is filtered the same way.
                for (int i = 0; i < filterFileList.Count; i++)
                {
                    String fileExtension = Path.GetExtension(filterFileList[i]);

                    if (0 == String.Compare(fileExtension, ".conf", true, CultureInfo.CurrentCulture))
                    {
                        iRet = objFlFtp.UploadFile(filterFileList[i], filterFileList[i]);
                        if (!objFlFtp.IsSuccess(iRet))
                        {
                            SharedInstance.AppLog.Write(string.Format("Err: Upload the setup file. IP:{0:s} ret:={1:d}",
                                ConvertIp.ToString(ipAddr.GetAddressBytes()), iRet));
                            // The first failing file stops the loop with 7046; ClosePort runs here
                            // regardless of bCreateCamNwFlag.
                            objFlFtp.Disconnect();
                            ClosePort(DeviceCtrl.UriSchemes.Ftp, objThruProt, String.Empty, bHttps);

                            return DeviceCtrl.MakeDllRetCode(7046, iRet);
                        }
                    }
                }

                // Closed explicitly before the wait below, so no FTP connection is held during it.
                objFlFtp.Disconnect();

                // The restart wait is skipped when FTP was already open, on the basis that the
                // camera is not expected to restart in that case.
                if (false == camNwInfo.CanAccessFtp)
                {
                    DateTime waitRebootStartTime = DateTime.Now;                    // FTPアップロード後、再起動待ち開始時間
                    DateTime waitRebootEndTime = waitRebootStartTime;               // FTPアップロード後、再起動待ち終了時間

                    // 反映完了までベンダーコマンドを送信する【フェールセイフ#25】
                    if (DeviceCtrl.ChkBoxPing == true)
                    {
                        // Same wait choice as in UploadFTPInfo: in ping mode the override sleeps
                        // five minutes before its check, otherwise WaitForRebootNotPing is used.
                        iRet = WaitForEndofUpdateFirmware(
                                            ipAddr, m_nHttpPortNo, m_strAdminUserName, m_strAdminPassword, bHttps
                                        );
                        if (true != DeviceCtrl.IsSuccess(iRet))
                        {
                            return iRet;
                        }
                    }
                    else
                    {
                        iRet = WaitForRebootNotPing(
                          ipAddr, m_nHttpPortNo, m_strAdminUserName, m_strAdminPassword,
                              1200000, 60000, bHttps
                      );
                        if (true != DeviceCtrl.IsSuccess(iRet))
                        {
                            return iRet;
                        }
                    }
                    DateTime waitRebootNowTime = DateTime.Now;                      // FTPアップロード後、再起動待ち終了時間
                    TimeSpan waitRebootBreakTime = waitRebootNowTime - waitRebootStartTime;
                    SharedInstance.AppLog.Write(string.Format("{0} IP:{1} 設定アップロードに伴う、カメラの自発的再起動待ち所要時間:{2}",
                        waitRebootNowTime.ToString(), ConvertIp.ToString(ipAddr.GetAddressBytes()), waitRebootBreakTime.ToString()));
                }

                // Reached both after a completed wait and when the wait was skipped.
                iRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (AdminConsoleException ex)
            {
                objAcExcept = ex;
                WriteAppLog(objAcExcept);

                iRet = objAcExcept.ErrorCode;
            }
            catch (Exception ex)
            {
                objGenExcept = ex;
                WriteAppLog(objGenExcept);

                // Includes the NullReferenceException from a null strFileDataAll.
                iRet = DeviceCtrl.MakeDllRetCode(5006, 5002);
            }
            finally
            {
                if ((null != objFlFtp) && (true == objFlFtp.IsConnected))
                {
                    objFlFtp.Disconnect();
                }

                /* カメラ側のネットワーク設定情報にオブジェクトを新規作成して、FTPポートを開けて、FTPを行った場合
                 * → ポートを閉じて、オブジェクトを解放する
                 */
                if (true == bCreateCamNwFlag && (null != camNwInfo) && (false == camNwInfo.CanAccessFtp)
                    && (true == IsOpenedPort(DeviceCtrl.UriSchemes.Ftp)))
                {
                    // A failed close replaces iRet with 5012 even after a successful upload.
                    int iRetTmp = ClosePort(DeviceCtrl.UriSchemes.Ftp, objThruProt, String.Empty, bHttps);
                    if (true != DeviceCtrl.IsSuccess(iRetTmp))
                    {
                        iRet = DeviceCtrl.MakeDllRetCode(5012, iRetTmp);
                    }
                }

                string procRes;
                if (true == DeviceCtrl.IsSuccess(iRet))
                {
                    procRes = "OK";
                }
                else
                {
                    procRes = "NG";
                }

                // debug
                TimeSpan ts = DateTime.Now - procStartTime;
                Debug.WriteLine(string.Format("【所要時間】FTPデータ設定アップロード: {0}秒 IPv4Address:{1} 結果:{2}",
                    ts.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), procRes));
            }

            return iRet;
        }

        /// <summary>
        /// 最大値定義
        /// </summary>
        protected enum eMaxValue : int
        {
            /// <summary>
            /// Holds 0; nothing in this class reads it.
            /// </summary>
            Dummy = 0,
            /// <summary>
            /// These are wait and timeout values in milliseconds. 300000 is 5 minutes and 10000 is
            /// 10 seconds.
            /// </summary>
            WaitTimeRebootAndUpdateFirmware = 300000,
            /// <summary>
            /// 150000 ms is 2.5 minutes. WaitForReboot and WaitForEndofUpdateFirmware sleep for a
            /// literal 300000 rather than reading WaitTimeRebootAndUpdateFirmware, so changing
            /// these members does not change those sleeps; only TimeoutRecvResUploadCGI is read in
            /// this class.
            /// </summary>
            WaitTimeRebootDevice = 150000,
            TimeoutRecvResUploadCGI = 10000,
        }
    }
}
