/*
 * Implements the camera-control operations for one camera model on top of the CamCtrlNP502 base
 * class, overriding the setup-file download, settings upload, FTP fetch, mask read, camera-data
 * read and FTP name hooks. The static tables are parallel arrays: Setdata1ParamToUpload looks up
 * each key of a table in the settings text, pairs its value with the parameter name at the same
 * index, and groups the results into CGI requests. UploadSetdata1 then sends those requests to the
 * camera in list order over HTTP or HTTPS. Operations that talk to the camera return a code built
 * by DeviceCtrl.MakeDllRetCode and write elapsed time and OK/NG to debug output in their finally
 * blocks.
 */
namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    using Lorvolin.Bus.AdminConsole.AcCommon;
    using Lorvolin.Bus.AdminConsole.AcProtocol;
    using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Text;

    /// <summary>
    /// WVSW355/WVSW355Nカメラ制御クラス
    /// </summary>
    public class CamCtrlSW355 : CamCtrlNP502
    {
        #region Member Variables
        #region Const ImageAdjust
        /// <summary>
        /// CGI PicUser.cmd(画質調整)CGI
        /// </summary>
        /// <remarks>
        /// 「NPxxxDLL詳細設計書」より引用。
        /// </remarks>
        protected static string[] IMAGE_ADJUST_355_TBL =
        {
            "WHITEBAL",
            "APERTURE",
            "SENSITIVITY",
            "BLC",
            "ALCELC",
            "WDR",
            "SHUTTER",
            "AGC",
            "DNR",
            "CHROMA",
            "PEDESTAL",
            "BW,",
            "BWLEVEL",
            "BWTIME",
            "DARKCOMP",
            "RVOL",
            "BVOL",
            "FACESD",
        };

        /// <summary>
        /// CGI PicUser.cmd(画質調整)パラメータ
        /// </summary>
        /// <remarks>
        /// 「NPxxxDLL詳細設計書」より引用。
        /// </remarks>
        protected static string[] IMAGE_ADJUST_PARAM_355_TBL =
        {
            "whitebalance",
            "sharpness",
            "slowshutter",
            "blc",
            "alc_elc",
            "sd",
            "shutter",
            "agc",
            "dnr",
            "chroma",
            "pedestal",
            "black_white",
            "black_white_level",
            "black_white_time",
            "dark_revise",
            "rvol",
            "bvol",
            "sd_face",
        };
        #endregion

        #region Const ImageAdjust2
        /// <summary>
        /// Each key table is read together with the parameter table that follows it, index for
        /// index, so both must keep the same length and order. The image-adjust pair has 18
        /// entries, the privacy pair 10 and the motion-area pair 29. The CGI_IMAGE_ADJUST_MASKAREA
        /// key is also the prefix that GetSetdata_Mask writes into downloaded data. Because its
        /// parameter text already holds "mask=set&amp;", the formatted pair becomes
        /// mask=set&amp;maskarea=&lt;hex&gt;.
        /// </summary>
        protected static string[] IMAGE_ADJUST_355_TBL2 =
        {
            "CGI_IMAGE_ADJUST_MASKAREA",
        };

        /// <summary>
        /// CGI PicUser.cmd(画質調整)パラメータ
        /// </summary>
        /// <remarks>
        /// 「NPxxxDLL詳細設計書」より引用。
        /// </remarks>
        protected static string[] IMAGE_ADJUST_PARAM_355_TBL2 =
        {
            "mask=set&maskarea",
        };
        #endregion

        #region Const PrivacyMode
        /// <summary>
        /// CGI PicUser.cmd(プライバシーマスキング)CGI
        /// </summary>
        /// <remarks>
        /// 「SWシリーズCGI仕様書より。
        /// 「NPxxxDLL詳細設計書」より引用。
        /// </remarks>
        protected static string[] PRIVACYMODE_355_TBL =
        {
            "PRVULX1",
            "PRVULY1",
            "PRVBRX1",
            "PRVBRY1",
            "PRVULX2",
            "PRVULY2",
            "PRVBRX2",
            "PRVBRY2",
            "PRVMODE1",
            "PRVMODE2"
        };

        /// <summary>
        /// CGI PicUser.cmd(プライバシーマスキング)パラメータ
        /// </summary>
        /// <remarks>
        /// 「SWシリーズCGI仕様書より。
        /// 「NPxxxDLL詳細設計書」より引用。
        /// </remarks>
        protected static string[] PRIVACYMODE_PARAM_355_TBL =
        {
            "area1_ulx",
            "area1_uly",
            "area1_brx",
            "area1_bry",
            "area2_ulx",
            "area2_uly",
            "area2_brx",
            "area2_bry",
            "zone1_display",
            "zone2_display",
        };
        #endregion

        #region Const VMDArea
        /// <summary>
        /// CGI PicUser.cmd(動体エリア)CGI
        /// </summary>
        /// <remarks>
        /// 「SWシリーズCGI仕様書より。
        /// 「NPxxxDLL詳細設計書」より引用。
        /// </remarks>
        protected static string[] VMDAREA_355_TBL =
        {
            "VMDULX1",
            "VMDULY1",
            "VMDBRX1",
            "VMDBRY1",
            "VMDULX2",
            "VMDULY2",
            "VMDBRX2",
            "VMDBRY2",
            "VMDULX3",
            "VMDULY3",
            "VMDBRX3",
            "VMDBRY3",
            "VMDULX4",
            "VMDULY4",
            "VMDBRX4",
            "VMDBRY4",
            "VMDAREA",
            "VMDAREA2",
            "VMDAREA3",
            "VMDAREA4",
            "VMDSTATUS1",
            "VMDSTATUS2",
            "VMDSTATUS3",
            "VMDSTATUS4",
            "VMDSENSE",
            "VMDSENSE2",
            "VMDSENSE3",
            "VMDSENSE4",
            "VMDLIGHTC",
        };

        /// <summary>
        /// CGI PicUser.cmd(動体エリア)パラメータ
        /// </summary>
        /// <remarks>
        /// 「SWシリーズCGI仕様書より。
        /// 「NPxxxDLL詳細設計書」より引用。
        /// </remarks>
        protected static string[] VMDAREA_PARAM_355_TBL =
        {
            "area1_ulx",
            "area1_uly",
            "area1_brx",
            "area1_bry",
            "area2_ulx",
            "area2_uly",
            "area2_brx",
            "area2_bry",
            "area3_ulx",
            "area3_uly",
            "area3_brx",
            "area3_bry",
            "area4_ulx",
            "area4_uly",
            "area4_brx",
            "area4_bry",
            "area1_th",
            "area2_th",
            "area3_th",
            "area4_th",
            "area1_state",
            "area2_state",
            "area3_state",
            "area4_state",
            "area_sens",
            "area_sens2",
            "area_sens3",
            "area_sens4",
            "suspend_ld",
        };
        #endregion
        #endregion

        #region Constructors
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CamCtrlSW355()
            : base()
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// モデルコードを取得する
        /// </summary>
        public override int ModelNo
        {
            // Fixed model code returned for this camera class in place of the base class value.
            get { return 58; }
        }
        #endregion

        #region Method
        #region カメラ設置時の初期設定、追加機能を動かす際などに使用するメソッド
        /// <summary>
        /// カメラ本体からSetup.datファイル取得
        /// </summary>
        /// <param name="ipAddr">接続先ドメイン名またはIPアドレス</param>
        /// <param name="strWinSavePath">ダウンロードファイル保存ディレクトリ</param>
        /// <param name="strWinSaveFileName">保存ファイル名</param>
        /// <param name="bHttps">true = Https, false = non-Https</param>
        /// <returns>0 = 成功, 0以外 = 失敗</returns>
        public override int DownloadSetupFile(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, bool bHttps)
        {
            // The whole download is handed to the inherited FTP-port routine, with false passed as
            // its fourth argument and the HTTPS flag passed through unchanged.
            return this.DownloadSetupFile_FtpPort(ipAddr, strWinSavePath, strWinSaveFileName, false, bHttps);
        }

        /// <summary>
        /// 付加情報設定1のアップロード
        /// </summary>
        /// <param name="ipAddr">接続先ドメイン名またはIPアドレス</param>
        /// <param name="strSetData">付加情報設定1データ</param>
        /// <param name="bHttps">true = Https, false = non-Https</param>
        /// <returns>0 = 成功, 0以外 = 失敗</returns>
        public override int UploadSetdata1(IPAddress ipAddr, string strSetData, bool bHttps)
        {
            // Turns the settings text into parallel arrays of method flags, CGI paths and
            // parameters, and sends them in order over one ProtocolHttp client. Sending stops at
            // the first failing request and returns its code. Requests already sent before that
            // point are not undone.
            int iRetCode = 0;
            int[] iCGIhttpMethod = null;
            string[] strCGIName = null;
            string[] strCGIParm = null;
            ProtocolHttp httpSend = null;
            int iHttpState = -1;
            string strHttpRes = null;
            WebResult httpResult = null;
            AdminConsoleException acEx = null;
            string strResult = "";
            Exception ex = null;
            DateTime dtStart = DateTime.Now;
            
            string strCGIParmFull = null;

            try
            {
                // A failure while building the requests is raised as an AdminConsoleException, so
                // the catch below returns the builder's own code unchanged.
                iRetCode = Setdata1ParamToUpload(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
                if (false == DeviceCtrl.IsSuccess(iRetCode))
                {
                    throw new AdminConsoleException(iRetCode);
                }

                string adminPassword = this.m_strAdminPassword;
                string adminUserName = this.m_strAdminUserName;
                int httpPortNo = this.m_nHttpPortNo;
                // The client uses the admin credentials and HTTP port held in inherited fields, so
                // those fields must be set before this call.
                httpSend = new ProtocolHttp(ipAddr, httpPortNo, adminUserName, adminPassword);
                // HTTPS利用
                if (true == bHttps)
                {
                    // For HTTPS the host is also set to the textual form of the address bytes, and
                    // bHttps is passed again on every request below.
                    httpSend.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
                }

                // All three arrays are indexed by the same i, so the builder must return them with
                // equal lengths; the loop bound comes from the name array.
                int iMax = strCGIName.Length;
                for (int i = 0; i < iMax; i++)
                {
                    // Flag 1 selects a POST with the parameter string as the body. Every entry
                    // built by this class's Setdata1ParamToUpload carries flag 1, so the GET
                    // branch runs only for other values.
                    if (1 == iCGIhttpMethod[i])
                    {
                        iHttpState = -1;
                        strHttpRes = string.Empty;
                        iRetCode = httpSend.HttpPost(strCGIName[i], string.Empty, strCGIParm[i], ref iHttpState, ref strHttpRes, bHttps);
                        if (false == httpSend.IsSuccess(iRetCode))
                        {
                            Object[] errArgs =
                            {
                                httpSend.UriText,
                                strCGIName[i],
                                strCGIParm[i],
                                iHttpState,
                                strHttpRes,
                                httpSend.LastOsError
                            };
                            // The log line records the URI, CGI path, parameters, HTTP status,
                            // response text and last OS error, so a failed request can be traced.
                            SharedInstance.AppLog.Write(string.Format("CGI Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}", errArgs));

                            // The transport code becomes the detail part of the returned value and
                            // the method exits at once. The remaining CGI requests are skipped.
                            iRetCode = DeviceCtrl.MakeDllRetCode(7069, iRetCode);
                            return iRetCode;
                        }
                    }
                    else
                    {
                        // For GET the parameters go into the query string, for example
                        // "/cgi-bin/x" and "a=1" give "/cgi-bin/x?a=1", and success is judged by
                        // the HTTP status code.
                        strCGIParmFull = string.Format("{0}?{1}", strCGIName[i], strCGIParm[i]);
                        httpResult = httpSend.HttpGet(strCGIParmFull, ProtocolHttp.ResponseTypes.String, bHttps);
                        if (true == httpSend.IsSuccess(httpResult.StatusCode))
                        {
                            continue;
                        }
                        Object[] errArgs =
                        {
                            httpSend.UriText,
                            strCGIName[i],
                            strCGIParm[i],
                            httpResult.StatusCode,
                            httpResult.ResponseString,
                            httpSend.LastOsError
                        };
                        SharedInstance.AppLog.Write(string.Format("CGI Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}", errArgs));

                        // On a GET failure the HTTP status code itself, not a transport code,
                        // becomes the detail part of the result.
                        iRetCode = DeviceCtrl.MakeDllRetCode(7069, httpResult.StatusCode);
                        return iRetCode;
                    }
                }
                // Reached only when every request succeeded.
                iRetCode = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);                
            }
            catch (AdminConsoleException acEx0)
            {
                // Error codes raised inside the try, including the builder's code, are returned as
                // they were raised.
                acEx = acEx0;
                this.WriteAppLog(acEx);
                iRetCode = acEx.ErrorCode;
            }
            catch (Exception ex0)
            {
                // Any other exception, such as an index error from mismatched arrays, is logged
                // and mapped to the fixed pair 7069/5002.
                ex = ex0;
                this.WriteAppLog(ex);
                iRetCode = DeviceCtrl.MakeDllRetCode(7069, 5002);
            }
            finally
            {
                // Only the DeviceCtrl.IsSuccess verdict on the final code decides OK or NG in the
                // timing line.
                strResult = DeviceCtrl.IsSuccess(iRetCode) ? "OK" : "NG";
                TimeSpan ts = DateTime.Now - dtStart;
                Debug.WriteLine(string.Format("【所要時間】付加情報設定1アップロード: {0}秒 IPv4Address:{1} 結果:{2}", ts.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), strResult));
            }
            return iRetCode;
        }

        /// <summary>
        /// FTPサーバー設定情報取得
        /// </summary>
        /// <param name="ipAddr">接続先ドメイン名またはIPアドレス</param>
        /// <param name="strWinSavePath">ダウンロードファイル保存ディレクトリ</param>
        /// <param name="strWinSaveFileName">保存ファイル名</param>
        /// <param name="camNwInfo">ネットワーク設定情報</param>
        /// <param name="bHttps">true = Https, false = non-Https</param>
        /// <returns>0 = 成功, 0以外 = 失敗</returns>
        protected override int GetFTPInfo(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, CamNetworkInfo camNwInfo, bool bHttps)
        {
            // Downloads one file or folder over FTP into strWinSavePath. When camNwInfo is null,
            // it first reads the camera's network settings over HTTP and opens the FTP port if
            // that is needed, and the finally block closes the port again. When a caller passes
            // camNwInfo, no port is opened or closed here.
            int iRetCode = 0;
            string strResult = "";
            string saveDir = null;
            int[] continueErrCodes = null;
            string strReqFile = null;
            string strSaveFile = null;
            LogInfoFtp logInfoFtp = null;
            string adminPassword = this.m_strAdminPassword;
            string adminUserName = this.m_strAdminUserName;
            int httpPortNo = this.m_nHttpPortNo;
            // This HTTP client is used only for reading the network settings and for opening and
            // closing the FTP port; the file transfer itself uses the FTP client created further
            // down.
            ProtocolHttp httpSend = new ProtocolHttp(ipAddr, httpPortNo, adminUserName, adminPassword);
            if (true == bHttps)
            {
                // Https使用
                httpSend.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
            }
            AdminConsoleException acEx = null;
            Exception ex = null;
            ProtocolFtpExt ftp = null;
            bool bAccPortNetwork = false;
            // 時間計測用
            DateTime dtStart = DateTime.Now;

            try
            {
                // The fixed values given to this object decide the file type, directory change,
                // file name and folder names that the code below reads from its properties.
                logInfoFtp = new LogInfoFtp(LogInfoFtp.UnitTypes.File, "C:\\", ".", "system.cfg", "C_Drive");

                //LOG保存先ディレクトリあるか
                saveDir = strWinSavePath;
                // The save directory is created when it is missing, so the download below always
                // has a target folder.
                if (false == Directory.Exists(strWinSavePath))
                {
                    Directory.CreateDirectory(strWinSavePath);
                }

                //ネットワーク設定情報(ftpポート、管理者ID、管理者パスワード)を読み込んで
                //ネットワーク設定情報アクセス用Httpポートを開ける必要がある場合は開ける
                if (null == camNwInfo)
                {
                    // ネットワーク設定情報(ポートフラグ、ポート番号、ID、パスワード)取得          
                    bAccPortNetwork = true;
                    // bAccPortNetwork marks that the settings were fetched here, which the finally
                    // block checks before closing the port.
                    camNwInfo = new CamNetworkInfo();
                    iRetCode = camNwInfo.DownloadNetworkInfo(httpSend, bHttps);
                    if (false == DeviceCtrl.IsSuccess(iRetCode))
                    {
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(7047, iRetCode));
                    }
                    //FTPにアクセスできないなら、自分でポート開ける
                    if (false == camNwInfo.CanAccessFtp)
                    {
                        // The port is opened only when the downloaded settings report that FTP is
                        // not reachable. The finally block checks the same CanAccessFtp value
                        // before closing it.
                        iRetCode = base.OpenPort(DeviceCtrl.UriSchemes.Ftp, httpSend, string.Empty, bHttps);
                        if (false == DeviceCtrl.IsSuccess(iRetCode))
                        {
                            throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5011, iRetCode));
                        }
                    }
                }

                //FTPサーバーに繋がりにいく
                string adminPassword2 = this.m_strAdminPassword;
                string adminUserName2 = this.m_strAdminUserName;
                // Despite its name, this variable holds the FTP port from m_nFtpPortNo, together
                // with the same admin credentials as the HTTP client.
                int httpPortNo2 = this.m_nFtpPortNo;
                ftp = new ProtocolFtpExt(ipAddr, httpPortNo2, adminUserName2, adminPassword2);
                // A failed connection aborts with 5009 combined with the FTP code. The finally
                // block still runs the port cleanup.
                iRetCode = ftp.Connect();
                if (false == ftp.IsSuccess(iRetCode))
                {
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5009, iRetCode));
                }

                //無視してもいいエラーコードを指定
                continueErrCodes = new int[] { 550 };

                //ルートディレクトリ移動
                if ((false == string.IsNullOrEmpty(logInfoFtp.DriveName))
                    && String.Equals(".", logInfoFtp.DriveName, StringComparison.OrdinalIgnoreCase) == false)
                {
                    // The change is skipped when DriveName is empty or equals "." (compared
                    // without case), and then the session stays in its login directory.
                    iRetCode = ftp.ChangeDirectory(logInfoFtp.DriveName);
                    if (false == ftp.IsSuccess(iRetCode))
                    {
                        // Any failure other than 550 on the directory change aborts the call with
                        // 5013. On 550 the session is kept and the download runs in the current
                        // folder.
                        if (550 != iRetCode)
                        {
                            throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5013, iRetCode));
                        }
                    }
                }

                //フォルダかファイルか
                if (LogInfoFtp.UnitTypes.Folder == logInfoFtp.UnitType)
                {
                    // A folder download passes 550 as a code to continue past and saves into
                    // SaveFolderName under the save path. A result whose detail is 550 is also
                    // accepted here.
                    iRetCode = base.DownloadFtpFolder(ftp, logInfoFtp.FolderName, Path.Combine(strWinSavePath, logInfoFtp.SaveFolderName), continueErrCodes);
                    if (false == DeviceCtrl.IsSuccess(iRetCode)
                        && 550 != DeviceCtrl.GetDllErrDetail(iRetCode)
                    )
                    {
                        throw new AdminConsoleException(iRetCode);
                    }
                }
                else
                {
                    strReqFile = string.Format("{0}", logInfoFtp.FileName);
                    // The downloaded file is always saved with ".dat" appended, for example
                    // "cam01" becomes "cam01.dat" under strWinSavePath.
                    strSaveFile = string.Format("{0}.dat", strWinSaveFileName);

                    // A failure whose DLL detail is 550 is treated as success, so a missing remote
                    // file still leads to the OK code below.
                    iRetCode = ftp.DownloadFile(strReqFile, Path.Combine(strWinSavePath, strSaveFile));
                    if (false == ftp.IsSuccess(iRetCode)
                        && 550 != DeviceCtrl.GetDllErrDetail(iRetCode)
                    )
                    {
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5010, iRetCode));
                    }
                }

                // This disconnect runs on the success path. The finally block disconnects only
                // while IsConnected is still true, which covers the paths that threw first.
                ftp.Disconnect();

                // This success code can still be replaced in the finally block if closing the port
                // fails.
                iRetCode = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (AdminConsoleException ex0)
            {
                acEx = ex0;
                this.WriteAppLog(acEx);
                iRetCode = acEx.ErrorCode;
            }
            catch (Exception ex0)
            {
                ex = ex0;
                this.WriteAppLog(ex);
                iRetCode = DeviceCtrl.MakeDllRetCode(5007, 5002);
            }
            finally
            {
                // This runs on every path, including a failed connect, so the session is not left
                // open.
                if (null != ftp
                    && true == ftp.IsConnected)
                {
                    ftp.Disconnect();
                }

                //自分でポートを開けた場合はポートを元に戻す
                if (true == bAccPortNetwork
                    && null != camNwInfo
                    && false == camNwInfo.CanAccessFtp
                    && true == this.IsOpenedPort(DeviceCtrl.UriSchemes.Ftp))
                {
                    // The port is closed only when this call fetched the settings, FTP was not
                    // reachable and the base class reports the port as opened.
                    int closePortRet = base.ClosePort(DeviceCtrl.UriSchemes.Ftp, httpSend, string.Empty, bHttps);
                    if (false == DeviceCtrl.IsSuccess(closePortRet))
                    {
                        // A failure to close the port replaces the return code, even after a
                        // successful download, so callers see 5012 with the close result.
                        iRetCode = DeviceCtrl.MakeDllRetCode(5012, closePortRet);
                    }
                }

                strResult = DeviceCtrl.IsSuccess(iRetCode) ? "OK" : "NG";
                TimeSpan ts = DateTime.Now - dtStart;
                Debug.WriteLine(string.Format("【所要時間】FTPサーバー設定情報取得: {0}秒 IPv4Address:{1} 結果:{2}", ts.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), strResult));
            }
            return iRetCode;
        }

        /// <summary>
        /// 付加情報設定2のマスク値データ取得(005500)
        /// </summary>
        /// <param name="ipAddr">接続先ドメイン名またはIPアドレス</param>
        /// <param name="resData">データ格納領域</param>
        /// <param name="bHttps">true = Https, false = non-Https</param>
        /// <returns>0 = 成功, 0以外 = 失敗</returns>
        protected override int GetSetdata_Mask(IPAddress ipAddr, ref byte[] resData, bool bHttps)
        {
            // Reads the mask area from the camera's image-adjust page and appends it as text to
            // resData. resData must already be a non-null array because its length is read, and
            // its bytes are kept in front of the new text. The appended key matches the
            // CGI_IMAGE_ADJUST_MASKAREA entry that Setdata1ParamToUpload parses.
            int ret = 0;
            string strResult = "";
            WebResult webRes = null;
            byte[] byGetSetData = null;
            byte[] byTemp = null;
            string strTemp = "";
            Encoding encoding = Encoding.UTF8;
            int iIndex = 0;
            int iLenInt = 0;
            string apVal = "";
            int iResDataIdx = 0;
            ProtocolHttp http = null;
            AdminConsoleException acEx = null;
            Exception ex = null;
            // 時間計測用
            DateTime dtStart = DateTime.Now;

            try
            {
                webRes = null;

                string adminPassword = this.m_strAdminPassword;
                string adminUserName = this.m_strAdminUserName;
                int httpPortNo = this.m_nHttpPortNo;
                http = new ProtocolHttp(ipAddr, httpPortNo, adminUserName, adminPassword);

                // HTTPS利用
                if (true == bHttps)
                {
                    http.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
                }

                #region マスク値データ取得
                // A non-success HTTP status aborts with 5007 combined with that status, and
                // resData stays unchanged.
                webRes = http.HttpGet("/cgi-bin/image_adjust?mask=start", ProtocolHttp.ResponseTypes.String, bHttps);
                if (false == http.IsSuccess(webRes.StatusCode))
                {
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5007, webRes.StatusCode));
                }
                // The value is taken from the text between the marker "var sMaskArea=" (14
                // characters, hence the +14) and the next ";".
                strTemp = string.Copy(webRes.ResponseString);

                iIndex = 0;
                encoding = Encoding.UTF8;
                {
                    // カメラ返信文字列から"var sMaskArea="を検索
                    iIndex = strTemp.IndexOf("var sMaskArea=", iIndex);
                    // カメラ返信文字列から";"を検索
                    int iColnIdx = strTemp.IndexOf(";", (iIndex + 14));
                    // 先頭位置と文字長を取得
                    iResDataIdx = (iIndex + 14);
                    // For example, with the marker at index 100 the value starts at 114; a ";" at
                    // 120 gives a length of 6.
                    iLenInt = (iColnIdx - iResDataIdx);
                    // カメラからの返信文字列を取得する
                    apVal = strTemp.Substring(iResDataIdx, iLenInt);
                }
                // The extracted value is prefixed with the key and a comma, for example
                // CGI_IMAGE_ADJUST_MASKAREA,xyz.
                strTemp = "CGI_IMAGE_ADJUST_MASKAREA," + apVal;

                // 文字コードに変換して書き込み
                byTemp = new byte[encoding.GetByteCount(strTemp)];
                // The text is encoded as UTF-8, so its byte count can be larger than its character
                // count.
                byTemp = encoding.GetBytes(strTemp);

                // 画質調整データ列を追記
                byGetSetData = new byte[resData.Length + byTemp.Length];
                // The existing bytes are copied first and the new text follows straight after
                // them, with no separator added.
                for (int i = 0; i < resData.Length; i++) byGetSetData[i] = resData[i];
                for (int i = 0; i < byTemp.Length; i++) byGetSetData[resData.Length + i] = byTemp[i];

                // The caller's reference now points to the new, longer array; the old array is not
                // changed.
                resData = byGetSetData;
                #endregion 

                ret = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (AdminConsoleException acEx0)
            {
                acEx = acEx0;
                this.WriteAppLog(acEx);
                ret = acEx.ErrorCode;
            }
            catch (Exception ex0)
            {
                ex = ex0;
                this.WriteAppLog(ex);
                ret = DeviceCtrl.MakeDllRetCode(5007, 5002);
            }
            finally
            {
                strResult = DeviceCtrl.IsSuccess(ret) ? "OK" : "NG";
                TimeSpan ts = DateTime.Now - dtStart;
                Debug.WriteLine(string.Format("【所要時間】付加情報設定2のマスク値データ取得: {0}秒 IPv4Address:{1} 結果:{2}", ts.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), strResult));
            }
            return ret;
        }

        /// <summary>
        /// カメラ部データ取得(006500)。
        /// NPxxxDLL詳細設計書を参考に、SWIIシリーズ仕様に置き換える。
        /// </summary>
        /// <param name="ipAddr">接続先ドメイン名またはIPアドレス</param>
        /// <param name="numData">データ格納領域</param>
        /// <param name="addData">データ格納領域</param>
        /// <param name="sizeData">データ格納領域</param>
        /// <param name="resData">データ格納領域</param>
        /// <param name="bHttps">true = Https, false = non-Https</param>
        /// <returns>成功可否情報</returns>
        protected override int GetCamEvr(IPAddress ipAddr, ref byte[] numData, ref byte[] addData, ref byte[] sizeData, ref byte[] resData, bool bHttps)
        {
            // Sets all four output arrays to null and reports success without contacting the
            // camera. Callers therefore receive null arrays on every return from this override.
            int iRetCode = 0;
            string strResult = "";
            // 時間計測用
            DateTime dtStart = DateTime.Now;
            #region 初期化
            // カメラ部Evr証明書情報を初期化する
            addData = null;
            sizeData = null;
            resData = null;
            // カメラ部ネットワーク証明書情報を初期化する
            numData = null;
            #endregion

            try
            {
                // Nothing in the try can throw, so the code returned is always the DLL_OK pair and
                // the catch blocks are not reached.
                iRetCode = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (AdminConsoleException acEx0)
            {
                this.WriteAppLog(acEx0);
                iRetCode = acEx0.ErrorCode;
            }
            catch (Exception ex0)
            {
                this.WriteAppLog(ex0);
                iRetCode = DeviceCtrl.MakeDllRetCode(7004, 5002);
            }
            finally
            {
                strResult = DeviceCtrl.IsSuccess(iRetCode) ? "OK" : "NG";
                TimeSpan ts = DateTime.Now - dtStart;
                Debug.WriteLine(string.Format("【所要時間】カメラ部データ取得: {0}秒 IPv4Address:{1} 結果:{2}", ts.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), strResult));
            }
            return iRetCode;
        }

        /// <summary>
        /// UploadSetData1取得
        /// </summary>
        /// <param name="strSetData">付加情報設定1データ</param>
        /// <param name="iCGIhttpMethod">バイナリCGIフラグ配列</param>
        /// <param name="strCGIName">CGI名配列</param>
        /// <param name="strCGIParm">CGIパラメータ配列</param>
        /// <returns>0 = 成功, 0以外 = 失敗</returns>
        protected override int Setdata1ParamToUpload(string strSetData, ref int[] iCGIhttpMethod, ref string[] strCGIName, ref string[] strCGIParm)
        {
            // Parses the settings text in fixed order by section: image adjust, mask area, privacy
            // mode, back focus CLBW, then motion area. Each section that finds at least one key
            // adds its CGI entries to the lists. Each key is looked up with IndexOf, so only its
            // first occurrence counts. A value runs from two characters past the key up to two
            // characters before the next line feed.
            int ret = 0;
            string strResult = "";
            // 時間計測用
            DateTime dtStart = DateTime.Now;

            int iSetCnt = 0;
            int iStartIndex;
            int iEqualIndex;
            int iLoopMax;
            //文字数
            int iCount;
            string strGetParameter = null;
            string strGetHex = null;
            string strTarget = null;
            StringBuilder sbTarget = null;
            string strHex = null;
            string strBitByte = null;
            int iInputNum = 0;
            int iCalcByte = 0;
            int iShift = 0;
            AdminConsoleException acEx = null;
            Exception ex = null;

            iSetCnt = 0;

            iStartIndex = 0;
            iEqualIndex = 0;
            iLoopMax = 0;
            iCount = 0;

            strGetParameter = "";
            strGetHex = "";
            strTarget = "";
            strHex = "";
            strBitByte = "";

            // The three output lists grow together, one element per CGI request, and are copied to
            // the ref arrays at the end. lstParam holds the name=value pairs of the section
            // currently being parsed.
            List<string> lstParam = new List<string>();
            List<int> lstCGIhttpMethod = new List<int>();
            List<string> lstCGIName = new List<string>();
            List<string> lstCGIParm = new List<string>();

            // 画質調整項目変換
            // COMMAND_TBL→IMAGE_ADJUST_PARAM_TBLに変換
            try
            {
                #region【画質調整】
                // Keys missing from the text are skipped, so each section sends only the
                // parameters that were found.
                iLoopMax = IMAGE_ADJUST_355_TBL.Length;
                for (int i = 0; i < iLoopMax; i++)
                {
                    iStartIndex = 0;
                    iCount = 0;
                    iEqualIndex = 0;

                    // "BW," gets a line-start check because a plain IndexOf would also hit the
                    // "BW," inside a "CLBW," key.
                    if ("BW," == IMAGE_ADJUST_355_TBL[i])
                    {
                        while (iStartIndex <= strSetData.Length)
                        {
                            iStartIndex = strSetData.IndexOf(IMAGE_ADJUST_355_TBL[i], iStartIndex);
                            if (iStartIndex < 0)
                            {
                                break;
                            }
                            // An occurrence at index 0 counts as the start of a line; otherwise
                            // the character before it must be a line feed, or the search resumes
                            // one position later.
                            string prevChar = (0 == iStartIndex) ? "\n" : strSetData.Substring(iStartIndex - 1, 1);
                            if ("\n" == prevChar)
                            {
                                // This skips the three characters of "BW," plus one more. For
                                // example, in BW,"1" the value starts at the 1.
                                iStartIndex += (IMAGE_ADJUST_355_TBL[i].Length + 1);
                                // The length stops two characters before the line feed. For
                                // example, with the value at index 10 and the line feed at 13, the
                                // length is 13 - 12 = 1.
                                iEqualIndex = (strSetData.IndexOf("\n", iStartIndex) - (2 + iStartIndex));
                                strGetParameter = strSetData.Substring(iStartIndex, iEqualIndex);
                                lstParam.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_355_TBL[i], strGetParameter));
                                break;
                            }
                            iStartIndex++;
                        }
                    }
                    else
                    {
                        // Plain keys are matched anywhere in the text, and the value starts two
                        // characters after the key, skipping the comma and the following
                        // character.
                        iStartIndex = strSetData.IndexOf(IMAGE_ADJUST_355_TBL[i], 0);
                        if (0 <= iStartIndex)
                        {
                            iStartIndex += IMAGE_ADJUST_355_TBL[i].Length + 2;
                            // For example, with WHITEBAL at index 0 the value starts at 10, and a
                            // line feed at 13 gives a length of 1, producing whitebalance=<that
                            // character>.
                            iEqualIndex = (strSetData.IndexOf("\n", iStartIndex) - (2 + iStartIndex));
                            // '\n'が見つからない場合は'"'をもとにする
                            if (iEqualIndex < 0)
                            {
                                // With no line feed, IndexOf returns -1 and the length goes
                                // negative. The length then runs to the next double quote instead.
                                iEqualIndex = (strSetData.IndexOf("\"", iStartIndex) - iStartIndex);
                            }
                            strGetParameter = strSetData.Substring(iStartIndex, iEqualIndex);
                            lstParam.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_355_TBL[i], strGetParameter));
                        }
                    }
                }

                // A found section is sent as three POSTs in order: get_camdetail with
                // picture=detail, then image_adjust twice with the same combined parameters.
                if (lstParam.Count > 0)
                {
                    iSetCnt++;
                    lstCGIhttpMethod.Add(1); //文字列配信
                    lstCGIName.Add(string.Format("/cgi-bin/get_camdetail"));
                    lstCGIParm.Add(string.Format("picture=detail"));

                    lstCGIhttpMethod.Add(1); //画質調整指示
                    lstCGIName.Add(string.Format("/cgi-bin/image_adjust"));
                    lstCGIParm.Add(CombineCGIParms(lstParam));
                    lstCGIhttpMethod.Add(1); //画質反映
                    lstCGIName.Add(string.Format("/cgi-bin/image_adjust"));
                    lstCGIParm.Add(CombineCGIParms(lstParam));
                    lstParam.Clear();
                }
                #endregion
                #region【画質調整2】
                // The mask area uses its own three requests, separate from the other image
                // settings above.
                iLoopMax = IMAGE_ADJUST_355_TBL2.Length;
                for (int i = 0; i < iLoopMax; i++)
                {
                    iStartIndex = 0;
                    iCount = 0;
                    iEqualIndex = 0;

                    if (IMAGE_ADJUST_355_TBL2[i] == "CGI_IMAGE_ADJUST_MASKAREA")
                    {
                        iStartIndex = strSetData.IndexOf(IMAGE_ADJUST_355_TBL2[i], 0);
                        if (0 <= iStartIndex)
                        {
                            // The same offset rules as the plain keys apply here, including the
                            // fallback to the double quote.
                            iStartIndex += IMAGE_ADJUST_355_TBL2[i].Length + 2;
                            iEqualIndex = (strSetData.IndexOf("\n", iStartIndex) - (2 + iStartIndex));
                            // '\n'が見つからない場合は'"'をもとにする
                            if (iEqualIndex < 0)
                            {
                                iEqualIndex = (strSetData.IndexOf("\"", iStartIndex) - iStartIndex);
                            }
                            strGetHex = strSetData.Substring(iStartIndex, iEqualIndex);
                            {
                                strTarget = strGetHex;
                                sbTarget = new StringBuilder();
                                // 8ビットずつ1バイトの16進数に変換する
                                if (strTarget.Length == 48)
                                {
                                    // A 48-character value is read as six groups of eight bit
                                    // characters; each group becomes one byte written as two hex
                                    // digits, giving 12 digits in total.
                                    for (iShift = 0; iShift < strTarget.Length; iShift += 8)
                                    {
                                        iInputNum = 0;
                                        iCalcByte = 0;
                                        for (int i1 = 0; i1 < 8; i1++)
                                        {
                                            strBitByte = strTarget.Substring(i1 + iShift, 1);

                                            if (true == int.TryParse(strBitByte, out iInputNum))
                                            {
                                                // The first character of a group is the highest bit.
                                                // For example, "10000001" gives 128 + 1 = 129,
                                                // written as "81". A character that does not parse
                                                // as an integer adds nothing.
                                                iCalcByte += (iInputNum << (7 - i1));
                                            }
                                        }
                                        sbTarget.Append(string.Format("{0:x2}", iCalcByte));
                                    }
                                }
                                else
                                {
                                    // Any other length is sent as twelve zeros, which is the same
                                    // width as six zero bytes.
                                    sbTarget.Append(string.Format("000000000000"));
                                }
                                strHex = sbTarget.ToString();
                                // The hex digits are sent in upper case, for example "81ff"
                                // becomes "81FF".
                                strHex = strHex.ToUpper();
                                lstParam.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_355_TBL2[i], strHex));
                            }
                        }
                    }
                    else
                    {
                        // This branch covers any table entry other than the mask key: the value is
                        // sent upper-cased without bit conversion.
                        iStartIndex = strSetData.IndexOf(IMAGE_ADJUST_355_TBL2[i], 0);
                        if (0 <= iStartIndex)
                        {
                            iStartIndex += IMAGE_ADJUST_355_TBL2[i].Length + 2;
                            iEqualIndex = (strSetData.IndexOf("\n", iStartIndex) - (2 + iStartIndex));
                            // '\n'が見つからない場合は'"'をもとにする
                            if (iEqualIndex < 0)
                            {
                                iEqualIndex = (strSetData.IndexOf("\"", iStartIndex) - iStartIndex);
                            }
                            strGetHex = strSetData.Substring(iStartIndex, iEqualIndex);
                            strGetHex = strGetHex.ToUpper();
                            lstParam.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_355_TBL2[i], strGetHex));
                        }
                    }
                }

                // The three-request sequence is the same as for the image section, but it carries
                // only the mask parameter.
                if (lstParam.Count > 0)
                {
                    iSetCnt++;
                    lstCGIhttpMethod.Add(1); //文字列配信
                    lstCGIName.Add(string.Format("/cgi-bin/get_camdetail"));
                    lstCGIParm.Add(string.Format("picture=detail"));

                    lstCGIhttpMethod.Add(1); //画質調整指示
                    lstCGIName.Add(string.Format("/cgi-bin/image_adjust"));
                    lstCGIParm.Add(CombineCGIParms(lstParam));
                    lstCGIhttpMethod.Add(1); //画質反映
                    lstCGIName.Add(string.Format("/cgi-bin/image_adjust"));
                    lstCGIParm.Add(CombineCGIParms(lstParam));
                    lstParam.Clear();
                }
                #endregion
                #region【Privasy Mode】
                // The privacy keys share parameter names such as area1_ulx with the motion-area
                // table, but they are sent to a different CGI, /cgi-bin/privacymode.
                iLoopMax = PRIVACYMODE_355_TBL.Length;
                for (int i = 0; i < iLoopMax; i++)
                {
                    iStartIndex = 0;
                    iCount = 0;
                    iEqualIndex = 0;

                    iStartIndex = strSetData.IndexOf(PRIVACYMODE_355_TBL[i], 0);
                    if (0 <= iStartIndex)
                    {
                        iStartIndex += PRIVACYMODE_355_TBL[i].Length + 2;
                        // Unlike the image keys, there is no fallback to the double quote here, so
                        // a value on a last line without a line feed gives a negative length. The
                        // resulting exception lands in the general catch.
                        iEqualIndex = (strSetData.IndexOf("\n", iStartIndex) - (2 + iStartIndex));
                        strGetParameter = strSetData.Substring(iStartIndex, iEqualIndex);
                        lstParam.Add(string.Format("{0}={1}", PRIVACYMODE_PARAM_355_TBL[i], strGetParameter));
                    }
                }

                // All privacy parameters found are sent in one POST.
                if (lstParam.Count > 0)
                {
                    iSetCnt++;
                    lstCGIhttpMethod.Add(1); //プライバシーゾーンマスク詳細設計
                    lstCGIName.Add(string.Format("/cgi-bin/privacymode"));
                    lstCGIParm.Add(CombineCGIParms(lstParam));
                    lstParam.Clear();
                }
                #endregion
                #region【BF BWリターンリミット詳細設計】
                iStartIndex = 0;
                iCount = 0;
                iEqualIndex = 0;

                // CLBW
                iStartIndex = strSetData.IndexOf("CLBW", 0);
                if (0 <= iStartIndex)
                {
                    // The offset 6 equals the length of "CLBW" plus two, matching the rule used
                    // for the other keys. The value is sent alone as cl_bw=<value> to
                    // /cgi-bin/back_focus.
                    iStartIndex += 6;
                    iEqualIndex = (strSetData.IndexOf("\n", iStartIndex) - (2 + iStartIndex));
                    strGetParameter = strSetData.Substring(iStartIndex, iEqualIndex);
                    iSetCnt++;
                    lstCGIhttpMethod.Add(1); //バックフォーカス指定
                    lstCGIName.Add(string.Format("/cgi-bin/back_focus"));
                    lstCGIParm.Add(string.Format("cl_bw={0}", strGetParameter));
                }
                #endregion
                #region【VMD詳細エリア設定】
                // The motion-area keys use first-occurrence IndexOf like the other sections, and
                // all values found go out in one set_vmdarea POST.
                iLoopMax = VMDAREA_355_TBL.Length;
                for (int i = 0; i < iLoopMax; i++)
                {
                    iStartIndex = 0;
                    iCount = 0;
                    iEqualIndex = 0;

                    iStartIndex = strSetData.IndexOf(VMDAREA_355_TBL[i], 0);
                    if (0 <= iStartIndex)
                    {
                        iStartIndex += VMDAREA_355_TBL[i].Length + 2;
                        // When the computed length is zero it is changed to 2, so two characters
                        // starting at the value position are taken instead of an empty value.
                        iEqualIndex = (strSetData.IndexOf("\n", iStartIndex) - (2 + iStartIndex));
                        // LD抑止時間設定の読み出し抑止 20160628 変更START
                        iEqualIndex = ((iEqualIndex == 0) ? 2 : iEqualIndex);
                        // LD抑止時間設定の読み出し抑止 20160628 変更END

                        strGetParameter = strSetData.Substring(iStartIndex, iEqualIndex);
                        lstParam.Add(string.Format("{0}={1}", VMDAREA_PARAM_355_TBL[i], strGetParameter));
                    }
                }

                if (lstParam.Count > 0)
                {
                    iSetCnt++;
                    lstCGIhttpMethod.Add(1); //動体エリア設定
                    lstCGIName.Add(string.Format("/cgi-bin/set_vmdarea"));
                    lstCGIParm.Add(CombineCGIParms(lstParam));
                    lstParam.Clear();
                }
                #endregion
                #region 戻り値を整理
                // The ref arrays are replaced only when at least one section produced a request.
                // Otherwise they stay as the caller passed them, while the return code still
                // reports success.
                if (0 < iSetCnt)
                {
                    iCGIhttpMethod = lstCGIhttpMethod.ToArray();
                    strCGIName = lstCGIName.ToArray();
                    strCGIParm = lstCGIParm.ToArray();
                }
                #endregion

                // The success code is returned even when no keys were found.
                ret = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (AdminConsoleException ex0)
            {
                acEx = ex0;
                this.WriteAppLog(acEx);
                ret = acEx.ErrorCode;
            }
            catch (Exception ex0)
            {
                ex = ex0;
                this.WriteAppLog(ex);
                // Parsing errors, such as a negative Substring length, end up here and return 5006
                // with 5002.
                ret = DeviceCtrl.MakeDllRetCode(5006, 5002);
            }
            finally
            {
                // The timing line for this method has no address because it never contacts the
                // camera.
                strResult = DeviceCtrl.IsSuccess(ret) ? "OK" : "NG";
                TimeSpan ts = DateTime.Now - dtStart;
                Debug.WriteLine(string.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}", ts.TotalSeconds, strResult));
            }
            return ret;
        }

        /// <summary>
        /// Sets the inherited setup-file name and folder fields to this model's fixed values,
        /// "iprosetup.dat" and "C:\".
        /// </summary>
        protected override void SetFTPInfo()
        {
            m_NewSetupFileName = "iprosetup.dat";
            m_SetupFolerName = "C:\\";
        }
        #endregion
        #endregion
    }
}
