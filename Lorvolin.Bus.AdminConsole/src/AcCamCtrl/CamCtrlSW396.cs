/*
 * Reads and writes the setup of one camera model over HTTP and FTP, reporting model number 92 and
 * building on CamCtrlNP502. Static tables filled in the static constructor pair keys in the setup
 * text with CGI parameter names. Setdata1ParamToUpload cuts each key's value out of that text into
 * parallel lists of CGI paths, methods and bodies, and UploadSetdata1 posts them in order after
 * CamEvr_HiOn has written the access flag. For a download, DownloadSetupFile turns the flag on,
 * fills the static address tables with CamEvrAddrSizeSet, runs DownloadSetupFile_Multi and turns
 * the flag off again. GetCamEvr reads one memory block per call, picking its address and size
 * through CamEvrAddrSizeGet from the counter m_GetCamEvrProcCnt, and clears m_GetCamEvrProcFlg
 * once that counter reaches 736. GetFTPInfo fetches one file over FTP, GetSetdata_Mask appends the
 * camera's mask-area text to data already read, and the firmware and reboot waits are fixed
 * sleeps.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// WV-SW396機種のカメラ制御クラス
    /// </summary>
    public class CamCtrlSW396 : CamCtrlNP502
    {
        #region フィールド定義

        /// <summary>
        /// CamEvr_WM
        /// </summary>
        protected static int[,] CAM_EVR_396_DAT;

        /// <summary>
        /// CamVmdArea_WM
        /// </summary>
        protected static int[,] CAM_VMD_396_DAT;

        /// <summary>
        /// CamPresetAngleView_WM
        /// </summary>
        protected static int[,] CAM_PRISET_396_DAT;

        /// <summary>
        /// AutoPan_WM
        /// </summary>
        protected static int[,] CAM_AUTOPAN_396_DAT;

        /// <summary>
        /// PatrolSubject_WM
        /// </summary>
        protected static int[,] CAM_PATROL_396_DAT;

        /// <summary>
        /// AutoTracking_WM
        /// </summary>
        protected static int[,] CAM_AUTOTRAKING_396_DAT;

        /// <summary>
        /// Privacy_WM
        /// </summary>
        protected static int[,] CAM_PRIVACY_396_DAT;

        /// <summary>
        /// CamDir_WM
        /// </summary>
        protected static int[,] CAM_DIRECTION_396_DAT;

        /// <summary>
        /// set_camfuncパラメータ
        /// </summary>
        protected static string[] SET_CAMFUNC_396_TBL;

        /// <summary>
        /// set_camfunc CGIパラメータ
        /// </summary>
        protected static string[] SET_CAMFUNC_PARAM_396_TBL;

        /// <summary>
        /// set_basicパラメータ
        /// </summary>
        protected static string[] SET_BASIC_396_TBL;

        /// <summary>
        /// set_basic CGIパラメータ
        /// </summary>
        protected static string[] SET_BASIC_PARAM_396_TBL;

        // iprologデータ：付加情報設定１-画質  START
        /// <summary>
        /// 画質パラメータ
        /// </summary>
        protected static string[] IMAGE_ADJUST_396_TBL;

        /// <summary>
        /// 組込みデータCGIパラメータ
        /// </summary>
        protected static string[] IMAGE_ADJUST_PARAM_396_TBL;
        // iprologデータ：付加情報設定１-画質  END

        // iprologデータ：付加情報設定２-画質  START
        /// <summary>
        /// 画質パラメータ  iprologデータ：付加情報設定２-画質
        /// </summary>
        protected static string[] IMAGE_ADJUST_396_TBL2;

        /// <summary>
        /// 画質CGIパラメータ  iprologデータ：付加情報設定２-画質
        /// </summary>
        protected static string[] IMAGE_ADJUST_PARAM_396_TBL2;
        // iprologデータ：付加情報設定２-画質  END


        /// <summary>
        /// VMD領域設定パラメータ
        /// </summary>
        protected static string[] VMDAREA_396_TBL;

        /// <summary>
        /// VMD領域設定CGIパラメータ
        /// </summary>
        protected static string[] VMDAREA_PARAM_396_TBL;

        #endregion // フィールド定義

        #region プロパティ定義
        /// <summary>
        /// 機種No
        /// </summary>
        public override int ModelNo
        {
            // The getter only returns a constant and reads no instance state, so every instance
            // reports the same number even before any connection settings are given.
            get
            {
                // 92 is the model number that ModelNo reports for this class.
                return 92;
            }
        }
        #endregion // プロパティ定義

        /// <summary>
        /// Initializes a new instance of the CamCtrlSW396 class.
        /// </summary>
        public CamCtrlSW396() : base()
        {
        }

        /// <summary>
        /// パラメータテーブルの初期化
        /// </summary>
        static CamCtrlSW396()
        {
            // Each key table is paired by index with its *_PARAM_ table, so both arrays must keep
            // the same length and order: SET_CAMFUNC_396_TBL[i] is sent as
            // SET_CAMFUNC_PARAM_396_TBL[i]. For example, "ZOOM" at index 4 goes out as "elzoom=".
            SET_CAMFUNC_396_TBL = new string[] { "PREHOME", "PREAUTO", "PRESELF", "PREIMHOLD", "ZOOM",
                                                 "PTZDPMODE", "PTZTILT", "STABILIZER", "DIRECTION" };
            // Each name here becomes the left side of a name=value pair in the set_camfunc body,
            // and the value is cut from the setup text after the key at the same index. For
            // example, a STABILIZER value of 01 is sent as stabilizer=01, and DIRECTION at index 8
            // is sent as area_title_mode.
            SET_CAMFUNC_PARAM_396_TBL = new string[] { "hp", "atmode", "selfreturn", "imghold", "elzoom",
                                                       "ptz_display", "tlimit", "stabilizer", "area_title_mode" };

            // These keys are searched with a comma appended, so OSDNAME is found only as
            // "OSDNAME," and never inside "OSDNAMEDISP,". The same holds for any key here that is
            // the start of a longer key.
            SET_BASIC_396_TBL = new string[] { "TIMEDISP", "OSDPOSI", "OSDSIZE", "OSDNAMEDISP", "OSDNAME",
                                               "BRIGHTNESSDISP", "UPSIDEDOWN" };
            // There are seven entries, one for each key above. OSDNAME at index 4 pairs with
            // camid, which is the value that gets the sixteen '+' substitution when it is blank.
            SET_BASIC_PARAM_396_TBL = new string[] { "time_display", "display_place", "display_size", "camid_display", "camid",
                                                     "bright_disp", "upsidedown" };

            // "BW," keeps its trailing comma on purpose. Setdata1ParamToUpload matches this exact
            // text at the start of a line, which keeps it apart from "BWLEVEL" and "BWTIME", and
            // then reads the value one character after the key.
            IMAGE_ADJUST_396_TBL = new string[] { "WHITEBAL", "APERTURE", "SENSITIVITY", "BLC", "ALCELC",
                                                  "MEGASD", "SHUTTER", "AGC", "DNR", "CHROMA",
                                                  "PEDESTAL", "BW,", "BWLEVEL", "BWTIME", "DARKCOMP",
                                                  "RVOL", "BVOL", "FACESD" };
            // There are eighteen entries, in the same order as the keys above. "BW," at index 11
            // pairs with black_white, BWLEVEL with black_white_level and BWTIME with
            // black_white_time, so the comma in the key never reaches the camera.
            IMAGE_ADJUST_PARAM_396_TBL = new string[] { "whitebalance", "sharpness", "slowshutter", "blc", "alc_elc",
                                                        "sd", "shutter", "agc", "dnr", "chroma",
                                                        "pedestal", "black_white", "black_white_level", "black_white_time", "dark_revise",
                                                        "rvol", "bvol", "sd_face" };

            // This table has a single entry. Setdata1ParamToUpload compares the entry by name, so
            // renaming it turns off the bit-mask packing of the mask area.
            IMAGE_ADJUST_396_TBL2 = new string[] { "CGI_IMAGE_ADJUST_MASKAREA" };
            // The partner text already holds "mask=set&", so the pair built from it reads
            // mask=set&maskarea=<packed hex> and carries two settings in one entry. For example, a
            // mask string of 10000001 followed by forty zeros is sent as
            // mask=set&maskarea=810000000000.
            IMAGE_ADJUST_PARAM_396_TBL2 = new string[] { "mask=set&maskarea" };

            // "PRENO" is never looked up in the setup data. Its partner "preno=0" is sent as a
            // fixed parameter every time set_vmdarea is built.
            VMDAREA_396_TBL = new string[] { "VMDULX1", "VMDULY1", "VMDBRX1", "VMDBRY1",
                                             "VMDULX2", "VMDULY2", "VMDBRX2", "VMDBRY2",
                                             "VMDULX3", "VMDULY3", "VMDBRX3", "VMDBRY3",
                                             "VMDULX4", "VMDULY4", "VMDBRX4", "VMDBRY4",
                                             "VMDAREA", "VMDAREA2", "VMDAREA3", "VMDAREA4",
                                             "PRENO",
                                             "VMDSTATUS1", "VMDSTATUS2", "VMDSTATUS3", "VMDSTATUS4",
                                             "VMDSENSE", "VMDSENSE2", "VMDSENSE3", "VMDSENSE4",
                                             "VMDLIGHTC" };
            // There are thirty entries, matching the thirty keys above: sixteen corner values,
            // four thresholds, the fixed preno, four states, four sensitivities and suspend_ld.
            // Index 20 is added as it stands, with no "=value" appended.
            VMDAREA_PARAM_396_TBL = new string[] { "area1_ulx", "area1_uly", "area1_brx", "area1_bry",
                                                   "area2_ulx", "area2_uly", "area2_brx", "area2_bry",
                                                   "area3_ulx", "area3_uly", "area3_brx", "area3_bry",
                                                   "area4_ulx", "area4_uly", "area4_brx", "area4_bry",
                                                   "area1_th", "area2_th", "area3_th", "area4_th",
                                                   "preno=0",
                                                   "area1_state", "area2_state", "area3_state", "area4_state",
                                                   "area_sens", "area_sens2", "area_sens3", "area_sens4",
                                                   "suspend_ld" };
        }

        #region メソッド定義
        /// <summary>
        /// カメラからデータを取得
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="strWinSavePath">WIN側un_set.dat格納path</param>
        /// <param name="strWinSaveFileName">WIN側un_set.dat格納fileName（″.dat″の前の部分）</param>
        /// <param name="bHttps">https通信する場合はTrue、しない場合はFalse</param>
        /// <returns>成功／失敗</returns>
        public override int DownloadSetupFile(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, bool bHttps)
        {
            int iRetCode;
            // The access flag must be on before the download reads the memory blocks.
            iRetCode = CamEvr_HiOn(ipAddr, bHttps);
            // If setting the flag fails, the method returns at once, before the address tables are
            // refilled and before any block is read.
            if (!DeviceCtrl.IsSuccess(iRetCode))
            {
                return iRetCode;
            }
            //カレントのデータ取得
            CamEvrAddrSizeSet();
            // The address tables are static and the static constructor does not fill them. The
            // CamEvrAddrSizeSet call just above assigns them, so that CamEvrAddrSizeGet has rows
            // to index once blocks are read through GetCamEvr.
            iRetCode = DownloadSetupFile_Multi(ipAddr, strWinSavePath, strWinSaveFileName, false, 2, bHttps);
            if (!DeviceCtrl.IsSuccess(iRetCode))
            {
                // The flag is turned off even when the download fails, so the camera is not left
                // with the flag on. The download error is returned, not the result of turning the
                // flag off.
                CamEvr_HiOff(ipAddr, bHttps);
                return iRetCode;
            }

            // On the success path, turning the flag off becomes the method's result. A download
            // that worked still reports failure if the flag cannot be turned off.
            iRetCode = CamEvr_HiOff(ipAddr, bHttps);
            if (!DeviceCtrl.IsSuccess(iRetCode))
            {
                // A failed turn-off is sent once more. The result of this second try is ignored,
                // and the first failure code is returned.
                CamEvr_HiOff(ipAddr, bHttps);
                return iRetCode;
            }
            // This is reached only when CamEvr_HiOff succeeded, so the value returned is its
            // success code.
            return iRetCode;
        }

        /// <summary>
        /// カメラにデータを設定（〔付加情報設定１〕・〔付加情報設定２〕ボタンを使用）
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="strSetData">設定データ文字列</param>
        /// <param name="bHttps">https通信する場合はTrue、しない場合はFalse</param>
        /// <returns>成功／失敗</returns>
        public override int UploadSetdata1(IPAddress ipAddr, string strSetData, bool bHttps)
        {
            #region 変数定義
            // The start time is used only for the elapsed-seconds line written in finally.
            DateTime dtBgnTime = DateTime.Now;
            int iRetCode = DeviceCtrl.dllFAIL;
            string strRetCode = "NG";
            // These three arrays stay null until Setdata1ParamToUpload fills them through ref.
            // They are parallel: entry i of each gives the method, path and parameter text of one
            // CGI call.
            int[] iCGIhttpMethod = null;
            string[] strCGIName = null;
            string[] strCGIParm = null;

            ProtocolHttp http = null;
            WebResult webRes = null;
            #endregion 変数定義

            try
            {
                // The access flag is turned on before anything is parsed or sent. If turning it on
                // fails, nothing is sent at all. It stays on for UploadCamEvr, which the upload
                // runs next and which writes the EEPROM entries.
                iRetCode = CamEvr_HiOn(ipAddr, bHttps);
                if (!DeviceCtrl.IsSuccess(iRetCode))
                {
                    // The code from CamEvr_HiOn is thrown unchanged, so the AdminConsoleException
                    // catch below logs it and returns it as it is.
                    throw new AdminConsoleException(iRetCode);
                }
                // A parsing failure has already been logged and turned into a code inside
                // Setdata1ParamToUpload. That code is rethrown here, so no CGI is sent when
                // parsing fails.
                iRetCode = Setdata1ParamToUpload(strSetData, ref iCGIhttpMethod
                                                           , ref strCGIName
                                                           , ref strCGIParm);
                if (!DeviceCtrl.IsSuccess(iRetCode))
                {
                    throw new AdminConsoleException(iRetCode);
                }

                string strPass = this.m_strAdminPassword;
                string strUserName = this.m_strAdminUserName;
                int iPort = m_nHttpPortNo;
                // One ProtocolHttp, built with the admin user, password and HTTP port, is reused
                // for every CGI in the loop below.
                http = new ProtocolHttp(ipAddr, iPort, strUserName, strPass);
                if (true == bHttps)
                {
                    // For HTTPS, the host address text is set from the camera's address bytes
                    // through ConvertIp. Each method here that builds a ProtocolHttp takes the
                    // same step.
                    http.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
                }

                // The count comes from the name array alone, so the method and parameter arrays
                // must be at least as long. Setdata1ParamToUpload keeps them equal by adding to
                // all three lists together.
                int iCount = strCGIName.Length;
                for (int i = 0; i < iCount; i++)
                {
                    // A method value of 1 sends the parameters as a POST body, and any other value
                    // sends them as a GET query string. Setdata1ParamToUpload only ever adds 1.
                    if (1 == iCGIhttpMethod[i])
                    {
                        // The content type is passed empty. The status and response text are
                        // filled by HttpPost, and in this method they are used only for the error
                        // log line.
                        string strContentType = string.Empty;
                        int iRetHttpStatus = -1;
                        string strHttpGetResponse = string.Empty;

                        // Entry i is posted with strCGIParm[i] as its body. When set_camfunc was
                        // built it is always the first entry, because Setdata1ParamToUpload queues
                        // it before every other CGI.
                        iRetCode = http.HttpPost(strCGIName[i], strContentType, strCGIParm[i], ref iRetHttpStatus, ref strHttpGetResponse, bHttps);
                        if (!http.IsSuccess(iRetCode))
                        {
                            SharedInstance.AppLog.Write(String.Format(null,
                                "CGI Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}",
                                http.UriText,
                                strCGIName[i],
                                strCGIParm[i],
                                iRetHttpStatus,
                                strHttpGetResponse,
                                http.LastOsError));

                            // The first CGI that fails stops the loop, so the CGIs after it are
                            // not sent and the ones already sent remain applied.
                            return DeviceCtrl.MakeDllRetCode(7069, iRetCode);
                        }
                    }
                    else
                    {
                        //WebからCGIでデータ取得
                        string strActionUri = String.Format("{0}?{1}",
                            strCGIName[i],
                            strCGIParm[i]
                    );

                        // The query string is read as a string response. Only its status decides
                        // success, and the response text is used only in the log.
                        webRes = http.HttpGet(strActionUri, ProtocolHttp.ResponseTypes.String, bHttps);

                        if (!http.IsSuccess(webRes.StatusCode))
                        {
                            SharedInstance.AppLog.Write(String.Format(null,
                                "CGI Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}",
                                http.UriText,
                                strCGIName[i],
                                strCGIParm[i],
                                webRes.StatusCode,
                                webRes.ResponseString,
                              http.LastOsError));

                            // As with POST, the first failing GET ends the upload with the 7069
                            // code, this time carrying the HTTP status, and no later entry is
                            // sent.
                            return DeviceCtrl.MakeDllRetCode(7069, webRes.StatusCode);
                        }
                    }
                }

                // This is reached only when every CGI in the list was sent without an error
                // status.
                iRetCode = DeviceCtrl.MakeDllRetCode(DeviceCtrl.dllSUCCESS, DeviceCtrl.dllSUCCESS);
            }
            catch (AdminConsoleException ex)
            {
                WriteAppLog(ex);
                // Codes thrown on purpose, such as a flag or parsing failure, are returned
                // unchanged after logging.
                iRetCode = ex.ErrorCode;
            }
            catch (Exception ex)
            {
                WriteAppLog(ex);
                // Any other exception, including one thrown while building or sending a request,
                // is reported as 7069 with the exception detail code.
                iRetCode = DeviceCtrl.MakeDllRetCode(7069, DeviceCtrl.dllFAIL_EXCEPTION);
            }
            finally
            {
                if (DeviceCtrl.IsSuccess(iRetCode))
                {
                    strRetCode = "OK";
                }
                else
                {
                    strRetCode = "NG";
                }
                TimeSpan enlapseTime = DateTime.Now - dtBgnTime;
                // The OK or NG text and the elapsed seconds go only to Debug.WriteLine, which
                // writes nothing in builds without DEBUG defined.
                Debug.WriteLine(String.Format(
                    "【所要時間】付加情報設定1アップロード: {0}秒 IPv4Address:{1} 結果:{2}",
                    enlapseTime.TotalSeconds,
                    ConvertIp.ToString(ipAddr.GetAddressBytes()),
                    strRetCode));
            }

            // The early returns inside the loop skip this line, but finally still runs for them
            // and writes its timing line.
            return iRetCode;
        }

        /// <summary>
        /// カメラにデータを設定（〔付加情報設定３〕ボタンを使用）
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="strSetData">設定データ文字列</param>
        /// <param name="camNwInfo">ネットワーク情報</param>
        /// <param name="mergeFlg">付加情報３の画像を合成するかどうか bit.0: ロゴ画像(現状SW396以上がロゴのみ)のみ</param>
        /// <param name="bHttps">https通信する場合はTrue、しない場合はFalse</param>
        /// <returns>成功／失敗</returns>
        public override int UploadSetdata3(IPAddress ipAddr, string strSetData, CamNetworkInfo camNwInfo, long mergeFlg, bool bHttps)
        {
            // The call only forwards the same arguments, mergeFlg included, to the base
            // implementation, so this model uploads the third data set exactly as CamCtrlNP502
            // does.
            return base.UploadSetdata3(ipAddr, strSetData, camNwInfo, mergeFlg, bHttps);
        }

        /// <summary>
        /// アップデート終了待ち
        /// </summary>
        /// <param name="iPAddress">カメラのIPアドレス</param>
        /// <param name="httpPortNo">ポート</param>
        /// <param name="userName">ユーザー名</param>
        /// <param name="password">パスワード</param>
        /// <param name="bHttps">https通信する場合はTrue、しない場合はFalse</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected override int WaitForEndofUpdateFirmware(IPAddress iPAddress, int httpPortNo, string userName, string password, bool bHttps)
        {
            // The firmware update is given a fixed 240 s before the base class starts its wait.
            Thread.Sleep(240000);  // イントライ環境計測時間からすることが重要

            // FwUpdateのinfoを見ることはできない

            return base.WaitForEndofUpdateFirmware(iPAddress, httpPortNo, userName, password, bHttps);
        }

        /// <summary>
        /// リブートとの接続試行関数改定
        /// 失敗してもリトライしない
        /// </summary>
        /// <returns>0:成功 0以外:失敗</returns>
        protected override int WaitForReboot()
        {
            // The reboot wait is a fixed 300 s, and success is returned without contacting the
            // camera.
            Thread.Sleep(300000);  // イントライ環境計測時間からすることが重要
            return DeviceCtrl.MakeDllRetCode(DeviceCtrl.dllSUCCESS, DeviceCtrl.dllSUCCESS);
        }

        /// <summary>
        /// FTPでダウンロード
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="strWinSavePath">WIN側un_set.dat格納path</param>
        /// <param name="strWinSaveFileName">WIN側un_set.dat格納fileName（″.dat″の前の部分）</param>
        /// <param name="camNwInfo">ネットワーク情報</param>
        /// <param name="bHttps">https通信する場合はTrue、しない場合はFalse</param>
        /// <returns>成功／失敗</returns>
        protected override int GetFTPInfo(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, CamNetworkInfo camNwInfo, bool bHttps)
        {
            int iRetCode = DeviceCtrl.dllFAIL;
            string strRetCode = "NG";
            ProtocolFtpExt ftp = null;

            LogInfoFtp ftpInfo = null;

            ProtocolHttp http = null;

            string strUniverSetupFileName = String.Empty;
            string strAppSetupFileName = String.Empty;
            // This holds the FTP reply codes treated as not found. It is filled with 550 after
            // connecting and is checked both for the directory change and for the download.
            int[] FtpFileNotFoundErrNo = null;
            // This is set to true only in the branch below that creates camNwInfo. The finally
            // block uses it to decide whether to restore the FTP port.
            bool isCreatedHttp = false;

            string strPass = this.m_strAdminPassword;
            string strUserName = this.m_strAdminUserName;
            int iPort = m_nHttpPortNo;
            // The ProtocolHttp is built before the try, so OpenPort and ClosePort in finally can
            // both use it. An exception thrown while building it reaches the caller instead of
            // becoming a return code.
            http = new ProtocolHttp(ipAddr, iPort, strUserName, strPass);
            if (true == bHttps)
            {
                http.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
            }

            // The timer starts after the HTTP object is built, so the logged time covers only the
            // FTP work and any port handling.
            DateTime dtBgnTime = DateTime.Now;
            try
            {
                // ここで設定ファイルの情報を 格納
                ftpInfo = new LogInfoFtp(LogInfoFtp.UnitTypes.File, "C:\\", ".", "system.cfg", "C_Drive");

                if (!Directory.Exists(strWinSavePath))
                {
                    // A missing save folder is created, together with any missing parent folders,
                    // so that the download below has somewhere to write. A null path throws here
                    // and ends up as the dllFAIL_CTRL exception code.
                    Directory.CreateDirectory(strWinSavePath);
                }

                // The network information is fetched, and the FTP port opened, only when the
                // caller gave no network information. Only in that case does the finally block
                // close the port again.
                if (null == camNwInfo)
                {
                    isCreatedHttp = true;
                    // A new CamNetworkInfo is filled from the camera over the HTTP connection. Its
                    // CanAccessFtp value decides both the OpenPort call below and the ClosePort
                    // check in finally.
                    camNwInfo = new CamNetworkInfo();

                    iRetCode = camNwInfo.DownloadNetworkInfo(http, bHttps);

                    if (!DeviceCtrl.IsSuccess(iRetCode))
                    {
                        // A failed network-information read stops the method with 7047, carrying
                        // the read's own code. FTP is not tried.
                        throw new AdminConsoleException(
                          DeviceCtrl.MakeDllRetCode(
                              7047, iRetCode));
                    }

                    if (camNwInfo.CanAccessFtp == false)
                    {
                        // The FTP port is opened through HTTP only when the camera reports that
                        // FTP is not reachable. A failure here stops the method with 5011.
                        iRetCode = this.OpenPort(DeviceCtrl.UriSchemes.Ftp, http, string.Empty, bHttps);
                        if (!DeviceCtrl.IsSuccess(iRetCode))
                        {
                            throw new AdminConsoleException(
                                DeviceCtrl.MakeDllRetCode(
                                    5011, iRetCode));
                        }
                    }
                }

                string strPass2 = this.m_strAdminPassword;
                string strUserName2 = this.m_strAdminUserName;
                // FTP uses the same admin user and password as HTTP, but the separate FTP port
                // number.
                int iPort2 = m_nFtpPortNo;

                // FTP使用開始
                ftp = new ProtocolFtpExt(ipAddr, iPort2, strUserName2, strPass2);
                // The connection is opened before any directory change. A failed connect ends the
                // method with 5009, and the finally block skips the disconnect when the session
                // does not report itself connected.
                iRetCode = ftp.Connect();

                if (!ftp.IsSuccess(iRetCode))
                {
                    throw new AdminConsoleException(
                        DeviceCtrl.MakeDllRetCode(5009, iRetCode));
                }

                // ここ FTPディレクトリ エラー変換
                FtpFileNotFoundErrNo = new int[] { 550 };

                // The directory change is skipped when the drive name is empty or ".", and the
                // download then runs in whatever directory the FTP session starts in.
                if (false == String.IsNullOrEmpty(ftpInfo.DriveName) && "." != ftpInfo.DriveName)
                {
                    iRetCode = ftp.ChangeDirectory(ftpInfo.DriveName);
                    if (!ftp.IsSuccess(iRetCode))
                    {
                        // A 550 reply on changing directory is tolerated. The connection is
                        // kept, and the following download runs in the current directory.
                        if (FtpFileNotFoundErrNo[0] != iRetCode)
                        {
                            // For any reply other than 550, the connection is closed here before
                            // throwing 5013. The finally block checks IsConnected before it
                            // disconnects.
                            ftp.Disconnect();
                            throw new AdminConsoleException(
                                DeviceCtrl.MakeDllRetCode(5013, iRetCode));
                        }
                    }
                }

                // The unit type picks between copying a whole folder and copying one file. For the
                // folder case, the local target is SaveFolderName inside strWinSavePath.
                if (LogInfoFtp.UnitTypes.Folder == ftpInfo.UnitType)
                {
                    // DownloadFtpFolder
                    iRetCode = DownloadFtpFolder(ftp,
                        ftpInfo.FolderName, Path.Combine(
                            strWinSavePath, ftpInfo.SaveFolderName), FtpFileNotFoundErrNo);

                    // A not-found result (550) is treated as success, so a camera without the file
                    // or folder does not fail the read.
                    if (!DeviceCtrl.IsSuccess(iRetCode) && (FtpFileNotFoundErrNo[0] != DeviceCtrl.GetDllErrDetail(iRetCode)))
                    {
                        throw new AdminConsoleException(iRetCode);
                    }
                }
                else
                {
                    // A format string holding only {0} just copies the remote file name. The local
                    // name is the caller's base name plus .dat, so a base name of cam01 is saved
                    // as cam01.dat inside strWinSavePath.
                    strUniverSetupFileName = string.Format("{0}", ftpInfo.FileName);
                    strAppSetupFileName = string.Format("{0}.dat", strWinSaveFileName);

                    // The remote file is stored under the local name, so the caller finds it as
                    // the .dat name it passed in, whatever the file is called on the camera.
                    iRetCode = ftp.DownloadFile(strUniverSetupFileName,
                        Path.Combine(strWinSavePath, strAppSetupFileName));

                    // A failure whose detail is 550 is let through as success, and any other
                    // failure becomes 5010 with the FTP code as detail.
                    if (!ftp.IsSuccess(iRetCode) && (FtpFileNotFoundErrNo[0] != DeviceCtrl.GetDllErrDetail(iRetCode)))
                    {
                        throw new AdminConsoleException(
                            DeviceCtrl.MakeDllRetCode(5010, iRetCode));
                    }
                }

                // 切断
                ftp.Disconnect();

                // Success is set only after the normal disconnect. Any exception before this point
                // leaves iRetCode to the catch blocks.
                iRetCode = DeviceCtrl.MakeDllRetCode(DeviceCtrl.dllSUCCESS, DeviceCtrl.dllSUCCESS);
            }
            catch (AdminConsoleException ex)
            {
                WriteAppLog(ex);
                // Codes thrown above (7047, 5011, 5009, 5013, 5010 or a folder result) are
                // returned as they were built.
                iRetCode = ex.ErrorCode;
            }
            catch (Exception ex)
            {
                WriteAppLog(ex);
                // Unexpected exceptions, such as a failure to create the save folder, are reported
                // as dllFAIL_CTRL with the exception detail code.
                iRetCode = DeviceCtrl.MakeDllRetCode(DeviceCtrl.dllFAIL_CTRL, DeviceCtrl.dllFAIL_EXCEPTION);
            }
            finally
            {
                // エラー時もFTPを切断する
                if (null != ftp)
                {
                    // The check runs on every path, so a throw after Connect still reaches a
                    // disconnect whenever the session reports itself connected.
                    if (ftp.IsConnected)
                    {
                        ftp.Disconnect();
                    }
                }

                // 開いたことで、ネットワーク情報が更新['True']されているが、初期の値はFalseの場合は、閉じる。つまりHTTP開始時点と同じ状態に復旧
                if (isCreatedHttp)
                {
                    // When isCreatedHttp is true, camNwInfo has already been given a new instance
                    // above, so this test only guards the case where that never happened.
                    if (camNwInfo != null)
                    {
                        // FtpPort Access 状態
                        if (camNwInfo.CanAccessFtp == false && this.IsOpenedPort(DeviceCtrl.UriSchemes.Ftp))
                        {
                            // The port is closed only if it was closed before this call and this
                            // call opened it. If closing fails, the result becomes 5012 even when
                            // the download succeeded.
                            int iResTemp = this.ClosePort(DeviceCtrl.UriSchemes.Ftp, http, string.Empty, bHttps);

                            if (!DeviceCtrl.IsSuccess(iResTemp))
                            {
                                // This also replaces an earlier failure code, so after a failed
                                // download the caller sees only the port-close failure, 5012.
                                iRetCode = DeviceCtrl.MakeDllRetCode(5012, iResTemp);
                            }
                        }
                    }
                }

                // The OK or NG text reflects the final code, including a 5012 set just above.
                if (DeviceCtrl.IsSuccess(iRetCode))
                {
                    strRetCode = "OK";
                }
                else
                {
                    strRetCode = "NG";
                }
                TimeSpan enlapseTime = DateTime.Now - dtBgnTime;
                Debug.WriteLine(String.Format(
                    "【所要時間】FTPサーバー設定情報取得: {0}秒 IPv4Address:{1} 結果:{2}",
                    enlapseTime.TotalSeconds,
                    ConvertIp.ToString(ipAddr.GetAddressBytes()),
                    strRetCode));
            }

            // The result is the success code, or the code from the first failing step, possibly
            // replaced by the port-close code.
            return iRetCode;
        }

        /// <summary>
        /// カメラから付加情報データを取得（組込みデータ／付加情報１）
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="resData">データ格納領域　戻り値</param>
        /// <param name="bHttps">https通信する場合はTrue、しない場合はFalse</param>
        /// <returns>成功／失敗</returns>
        protected override int GetSetdata_Mask(IPAddress ipAddr, ref byte[] resData, bool bHttps)
        {
            #region 変数定義
            DateTime dtBgnTime = DateTime.Now;
            int iRetCode = DeviceCtrl.dllFAIL;
            string strRetCode = "NG";
            WebResult webRes = null;
            #endregion 変数定義

            try
            {
                #region HTTP1設定
                string strPass = this.m_strAdminPassword;
                string strUserName = this.m_strAdminUserName;
                int iPort = m_nHttpPortNo;
                // A separate ProtocolHttp with the admin credentials is built for this single
                // request.
                ProtocolHttp http = new ProtocolHttp(ipAddr, iPort, strUserName, strPass);
                if (true == bHttps)
                {
                    http.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
                }
                #endregion HTTP1設定

                #region GET（画質）
                // コードマスクを取得
                webRes = http.HttpGet("/cgi-bin/image_adjust?mask=start", ProtocolHttp.ResponseTypes.String, bHttps);
                // Any error status stops the method with dllFAIL_CTRL carrying the status, and
                // resData is left as the caller passed it.
                if (!http.IsSuccess(webRes.StatusCode))
                {
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(DeviceCtrl.dllFAIL_CTRL, webRes.StatusCode));
                }

                // 「"」で区切られたデータを取得
                string strBuf = string.Copy(webRes.ResponseString);

                // The position holds the index of the mask marker in the response text.
                int iValPos = 0;    // 開始位置
                Encoding encUtf8 = Encoding.UTF8;

                iValPos = strBuf.IndexOf(@"var sMaskArea=", 0);
                // 14 is the length of "var sMaskArea=". The value runs up to the next ';'.
                int iMaskValStartPos = iValPos + 14;
                // The length runs from just after the marker to the next ';'. For example, a
                // marker at 100 gives a start of 114, and a ';' at 162 gives 48 characters.
                int iMaskValLen = strBuf.IndexOf(@";", iMaskValStartPos) - iMaskValStartPos;

                string strMaskArea = strBuf.Substring(iMaskValStartPos, iMaskValLen);

                //iprologに合わせて共通化する為、戻りデータをGETしてきたデータを展開
                string mozi = "CGI_IMAGE_ADJUST_MASKAREA" + "," + strMaskArea;

                // The record is the key, a comma and the raw mask text, encoded as UTF-8. Its key
                // is the single name in IMAGE_ADJUST_396_TBL2, which is how Setdata1ParamToUpload
                // finds it again. A 48-character mask gives 25 + 1 + 48 = 74 bytes.
                byte[] getdata = new byte[encUtf8.GetByteCount(mozi)];
                getdata = encUtf8.GetBytes(mozi);

                // The mask text is appended after the bytes already in resData, so resData must
                // not be null.
                byte[] bufData = new byte[resData.Length + getdata.Length];

                // 既存データの後ろにマスク値データを連結
                for (int i = 0; i < resData.Length; i++)
                {
                    // The existing bytes keep their positions, from 0 to resData.Length - 1.
                    bufData[i] = resData[i];
                }
                for (int i = 0; i < getdata.Length; i++)
                {
                    // The new bytes follow from offset resData.Length. For example, with 10
                    // existing bytes the mask record starts at index 10.
                    bufData[resData.Length + i] = getdata[i];
                }
                // The ref parameter now points to the combined array, so the caller sees the old
                // data followed by the mask record.
                resData = bufData;
                #endregion GET（画質）

                // Success is reported once the record is appended.
                iRetCode = DeviceCtrl.MakeDllRetCode(DeviceCtrl.dllSUCCESS, DeviceCtrl.dllSUCCESS);
            }
            catch (AdminConsoleException ex)
            {
                WriteAppLog(ex);
                iRetCode = ex.ErrorCode;
            }
            catch (Exception ex)
            {
                WriteAppLog(ex);
                // Unexpected exceptions, such as a null resData or a slice outside the response
                // text, are reported as dllFAIL_CTRL with the exception detail code.
                iRetCode = DeviceCtrl.MakeDllRetCode(DeviceCtrl.dllFAIL_CTRL, DeviceCtrl.dllFAIL_EXCEPTION);
            }
            finally
            {
                if (DeviceCtrl.IsSuccess(iRetCode))
                {
                    strRetCode = "OK";
                }
                else
                {
                    strRetCode = "NG";
                }

                TimeSpan enlapseTime = DateTime.Now - dtBgnTime;
                Debug.WriteLine(String.Format(
                    "【所要時間】付加情報設定2のマスク値データ取得: {0}秒 IPv4Address:{1} 結果:{2}",
                    enlapseTime.TotalSeconds,
                    ConvertIp.ToString(ipAddr.GetAddressBytes()),
                    strRetCode));
            }
            // The method returns the success code, or the code that caused the failure.
            return iRetCode;
        }

        /// <summary>
        /// カメラ部データ取得
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="numData">データ格納領域　戻り値（カメラ部連続数・データ番号）</param>
        /// <param name="addData">データ格納領域　戻り値（アドレス）</param>
        /// <param name="sizeData">データ格納領域　戻り値（データサイズ）</param>
        /// <param name="resData">データ格納領域　戻り値（設定データ）</param>
        /// <param name="bHttps">https通信する場合はTrue、しない場合はFalse</param>
        /// <returns>成功／失敗</returns>
        protected override int GetCamEvr(IPAddress ipAddr, ref byte[] numData, ref byte[] addData, ref byte[] sizeData, ref byte[] resData, bool bHttps)
        {
            #region 変数定義
            DateTime dtBgnTime = DateTime.Now;
            int iRetCode = DeviceCtrl.dllFAIL;
            string strRetCode = "NG";
            WebResult webRes = null;

            #endregion 変数定義

            try
            {
                #region HTTP1設定
                string strPass = this.m_strAdminPassword;
                string strUserName = this.m_strAdminUserName;
                int iPort = m_nHttpPortNo;
                ProtocolHttp http = new ProtocolHttp(ipAddr, iPort, strUserName, strPass);
                if (true == bHttps)
                {
                    http.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
                }
                #endregion HTTP1設定

                #region カレントのendcountセット
                // The counter is copied once. This method only reads it and never advances it.
                int iCntBuf = m_GetCamEvrProcCnt;
                #endregion カレントのendcountセット

                #region カメラ部設定
                // Each call reads one memory block, chosen by the counter m_GetCamEvrProcCnt. Once
                // the counter reaches 736, the call only clears m_GetCamEvrProcFlg and reports
                // success. This ending value must match the last index that CamEvrAddrSizeGet
                // accepts.
                if (736 > iCntBuf)
                {
                    #region コードマスク値をオンにする
                    // The flag is set on every call below 736, so it stays true for the whole run
                    // of block reads until the call that finds the counter at 736 or more.
                    m_GetCamEvrProcFlg = true;
                    #endregion コードマスク値をオンにする

                    #region ループ毎にハンドリングする内容
                    string strCamAddr = null;
                    string strCamSize = null;

                    #region アドレスとデータサイズ
                    // Addr and Size receive the formatted address and size of the block chosen by
                    // the counter.
                    if (!CamEvrAddrSizeGet(iCntBuf, ref strCamAddr, ref strCamSize))
                    {
                        // If CamEvrAddrSizeGet returns false below 736, the tables and the range
                        // checks no longer agree. The error carries the counter value so the
                        // failing row can be found.
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(7004, m_GetCamEvrProcCnt));
                    }
                    #endregion アドレスとデータサイズ

                    #region GETし、データを取得する
                    // The request reads one block by address and size in mode=re. For example,
                    // counter 300 asks for the formatted 0x5A40 with size 0x30.
                    var strGetCgiCamEvr = String.Format("/cgi-bin/cam_evr?mode=re&add={0}&size={1}", strCamAddr, strCamSize);
                    webRes = http.HttpGet(strGetCgiCamEvr, ProtocolHttp.ResponseTypes.String, bHttps);
                    if (!http.IsSuccess(webRes.StatusCode))
                    {
                        // A failed read ends with 7004 carrying the HTTP status, and the four out
                        // arrays keep what the caller passed.
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(7004, webRes.StatusCode));
                    }
                    #endregion GETし、データを取得する

                    // 「"」で区切られたデータを取得
                    string strBuf = string.Copy(webRes.ResponseString);
                    Encoding encUtf8 = Encoding.UTF8;
                    // The position is moved forward marker by marker, so the response must list
                    // the address, then the size, then the data.
                    int iPos = 0;    // 開始位置

                    // アドレス
                    // ex:var sAddress="2194";
                    iPos = strBuf.IndexOf(@"var sAddress", 0);
                    // 16 skips the twelve characters of "var sAddress" and four more before the
                    // value starts. The value then runs to the next double quote.
                    int iAddressStartPos = iPos + 16;
                    // The length is the distance to the closing double quote. For example, a value
                    // of 2194 gives 4.
                    int iAddressLen = strBuf.IndexOf('"', iAddressStartPos) - iAddressStartPos;
                    // The value is parsed as hex into Int16 and then cast to UInt16, so addresses
                    // of 0x8000 and above round-trip intact. For example, "8200" parses to -32256
                    // and the cast turns it back into 0x8200.
                    UInt16 camAddr = (UInt16)Int16.Parse(strBuf.Substring(iAddressStartPos, iAddressLen), System.Globalization.NumberStyles.AllowHexSpecifier);
                    // GetBytes on a UInt16 gives two bytes, so addr is also two bytes long.
                    byte[] tmpByte = BitConverter.GetBytes(camAddr);
                    byte[] addr = new byte[tmpByte.Length];
                    // BitConverter gives host order, which is little-endian on .NET Framework on
                    // x86. Reversing the bytes stores the address high byte first. For example,
                    // 0x2194 becomes {0x21, 0x94}.
                    for (int ii = 0; ii < addr.Length; ii++)
                    {
                        addr[ii] = tmpByte[tmpByte.Length - ii - 1];
                    }
                    // The address is returned as two bytes, high byte first.
                    addData = addr;

                    // データサイズ
                    // ex:var sSize="2b";
                    iPos = strBuf.IndexOf(@"var sSize", iPos + 1);
                    // The size marker is searched after the address marker, and 13 skips the nine
                    // characters of "var sSize" and four more, matching the spacing used for the
                    // address.
                    int iSizeStartPos = iPos + 13;
                    int iSizeLen = strBuf.IndexOf('"', iSizeStartPos) - iSizeStartPos;
                    // The size is parsed as hex in the same way as the address. For example, 2b
                    // gives 43.
                    UInt16 camSize = (UInt16)Int16.Parse(strBuf.Substring(iSizeStartPos, iSizeLen), System.Globalization.NumberStyles.AllowHexSpecifier);
                    tmpByte = BitConverter.GetBytes(camSize);
                    // Unlike the address, the size keeps BitConverter order, so 0x2b is stored as
                    // {0x2b, 0x00}.
                    sizeData = tmpByte;

                    // データ
                    // ex:var sData="6f6b21";
                    iPos = strBuf.IndexOf(@"var sData", iPos + 1); iPos = iPos + 13;
                    // The data marker is searched after the size marker, and 13 characters are
                    // skipped as for sSize. For example, a value of 6f6b21 gives a length of 6 and
                    // 6 UTF-8 bytes.
                    int iDataLen = strBuf.IndexOf('"', iPos) - iPos;
                    string camData = strBuf.Substring(iPos, iDataLen);
                    // The data stays as the UTF-8 bytes of its hex text, two bytes per device
                    // byte. It is not decoded into binary here.
                    byte[] bufData = new byte[encUtf8.GetByteCount(camData)];
                    bufData = encUtf8.GetBytes(camData);
                    // resData holds only this call's block and replaces whatever the caller passed
                    // in.
                    resData = bufData;

                    // 連続数[通し番号]
                    object[] cmd = { };
                    // The sequence number is always 1, because each call returns exactly one
                    // block.
                    UInt16 camNum = (UInt16)Int16.Parse(string.Format("1", cmd), System.Globalization.NumberStyles.AllowHexSpecifier);
                    // GetBytes of the value 1 gives {0x01, 0x00}, in the same byte order as
                    // sizeData.
                    tmpByte = BitConverter.GetBytes(camNum);
                    // numData is returned in the same two-byte form as sizeData.
                    numData = tmpByte;

                    #endregion ループ毎にハンドリングする内容

                    // 成功
                    iRetCode = DeviceCtrl.MakeDllRetCode(DeviceCtrl.dllSUCCESS, DeviceCtrl.dllSUCCESS);
                }
                else
                {
                    #region コードマスク部等データ取得終わり
                    // 処理終わり
                    m_GetCamEvrProcFlg = false;

                    // 成功
                    iRetCode = DeviceCtrl.MakeDllRetCode(DeviceCtrl.dllSUCCESS, DeviceCtrl.dllSUCCESS);

                    // 処理終わり
                    return iRetCode;
                    #endregion コードマスク部等データ取得終わり
                }
                #endregion カメラ部設定
            }
            catch (AdminConsoleException ex)
            {
                // Codes thrown on purpose, such as 7004 with the counter value or with the HTTP
                // status, are returned unchanged after logging.
                WriteAppLog(ex);
                iRetCode = ex.ErrorCode;
            }
            catch (Exception ex)
            {
                WriteAppLog(ex);
                // Other exceptions, such as text that Int16.Parse cannot read as hex, or null
                // address tables, are reported as 7004 with the exception detail code.
                iRetCode = DeviceCtrl.MakeDllRetCode(7004, DeviceCtrl.dllFAIL_EXCEPTION);
            }
            finally
            {
                if (DeviceCtrl.IsSuccess(iRetCode))
                {
                    strRetCode = "OK";
                }
                else
                {
                    strRetCode = "NG";
                }
                TimeSpan enlapseTime = DateTime.Now - dtBgnTime;
                Debug.WriteLine(String.Format(
                    "【所要時間】カメラ部データ取得: {0}秒 IPv4Address:{1} 結果:{2}",
                    enlapseTime.TotalSeconds,
                    ConvertIp.ToString(ipAddr.GetAddressBytes()),
                    strRetCode));
            }

            // The method returns the success code from the block read or the failure code from the
            // catch blocks.
            return iRetCode;
        }

        /// <summary>
        /// CGIパラメータへ分解
        /// </summary>
        /// <param name="strSetData">設定データ</param>
        /// <param name="iCGIhttpMethod">CGI実行methodリスト</param>
        /// <param name="strCGIName">CGI名リスト</param>
        /// <param name="strCGIParm">CGIパラメータリスト</param>
        /// <returns>成功／失敗</returns>
        protected override int Setdata1ParamToUpload(string strSetData, ref int[] iCGIhttpMethod, ref string[] strCGIName, ref string[] strCGIParm)
        {
            #region 変数定義
            DateTime dtBgnTime = DateTime.Now;
            int iRetCode = DeviceCtrl.dllFAIL;
            string strRetCode = "NG";
            int iCGICount = 0;
            int iPos = 0;
            int iAdd = 0;
            int iLen = 0;
            // _cgiParamList collects the name=value pairs of the CGI being built and is cleared
            // after each CGI is queued. The other three lists grow in step, one entry per CGI
            // call.
            List<string> _cgiParamList = new List<string>();
            List<int> _cgiMethodList = new List<int>();
            List<string> _cgiNameList = new List<string>();
            List<string> _cgiParmList = new List<string>();
            #endregion 変数定義

            try
            {
                // ex)d10 hp=00&atmode=00&selfreturn=00&imghold=00&elzoom=00&ptz_display=00&tlimit=00&stabilizer=00
                #region 付加情報設定1-set_camfunc.cgi
                #region D02：動作設定
                for (int i = 0; i < SET_CAMFUNC_396_TBL.Length; ++i)
                {
                    // The offsets are reset for each key, so a key that is not found leaves
                    // nothing from the previous key.
                    iPos = 0;
                    iAdd = 0;
                    iLen = 0;

                    // 項目を探す
                    iPos = strSetData.IndexOf(SET_CAMFUNC_396_TBL[i], 0);

                    // 項目がある場合
                    if (iPos >= 0)
                    {
                        // 設定値データへのアドレスを計算
                        iAdd = iPos + SET_CAMFUNC_396_TBL[i].Length + 2;

                        // 設定値の長さを取得
                        iLen = strSetData.IndexOf("\n", iAdd) - (2 + iAdd);
                        // The value starts two characters after the key and ends two characters
                        // before the next line feed. For example, ZOOM found at 10 gives a start
                        // of 16, and a line feed at 20 gives 20 - (2 + 16) = 2 characters. With no
                        // line feed, the length is negative and Substring throws, which ends
                        // parsing with 5006.
                        string strSetParam = strSetData.Substring(iAdd, iLen);
                        // cgiパラメータ追加
                        _cgiParamList.Add(string.Format("{0}={1}", SET_CAMFUNC_PARAM_396_TBL[i], strSetParam));
                    }
                }
                //CGIアリ
                if (_cgiParamList.Count > 0)
                {
                    // iCGICount only tells whether anything was built. The image-quality groups
                    // below add three list entries but raise it by one.
                    ++iCGICount;
                    // Method 1 makes UploadSetdata1 send this entry as a POST body.
                    _cgiMethodList.Add(1);
                    _cgiNameList.Add(string.Format("/cgi-bin/set_camfunc"));
                    // The pairs for this CGI are handed to CombineCGIParms, which turns them into
                    // the single parameter string sent for set_camfunc.
                    _cgiParmList.Add(CombineCGIParms(_cgiParamList));

                    // The list is shared by every CGI in this method. Without clearing, set_basic
                    // would also carry the set_camfunc pairs.
                    _cgiParamList.Clear();
                }
                #endregion D02：動作設定
                #endregion 付加情報設定1-set_camfunc.cgi

                #region 付加情報設定1-set_basic.cgi
                #region D03：表示設定
                // Display settings go into a second CGI, set_basic, which is queued after
                // set_camfunc when both have values.
                for (int i = 0; i < SET_BASIC_396_TBL.Length; ++i)
                {
                    iPos = 0;
                    iAdd = 0;
                    iLen = 0;

                    // 項目を探す
                    iPos = strSetData.IndexOf(SET_BASIC_396_TBL[i] + ",", 0);

                    // 項目がある場合
                    if (iPos >= 0)
                    {
                        // 設定値データへのアドレスを計算
                        iAdd = iPos + SET_BASIC_396_TBL[i].Length + 2;

                        // 設定値の長さを取得
                        iLen = strSetData.IndexOf("\n", iAdd) - (2 + iAdd);
                        // The same start and end rule as for set_camfunc applies, with the comma
                        // counted among the two characters skipped after the key.
                        string strSetParam = strSetData.Substring(iAdd, iLen);

                        // OSDNAMEパラメータが空の場合、
                        // 「+」に置き換える
                        if (SET_BASIC_396_TBL[i] == "OSDNAME")
                        {
                            // Trim is used only to test for a blank name. A name that is not blank
                            // is sent with its original spaces kept.
                            string chkStr = strSetParam.Trim();
                            if (String.IsNullOrEmpty(chkStr))
                            {
                                // An OSD name that is empty or only whitespace is replaced by
                                // sixteen '+' characters, so camid is never sent empty.
                                strSetParam = "++++++++++++++++";
                            }
                        }

                        // cgiパラメータ追加
                        _cgiParamList.Add(string.Format("{0}={1}", SET_BASIC_PARAM_396_TBL[i], strSetParam));
                    }
                }
                //CGIアリ
                if (_cgiParamList.Count > 0)
                {
                    // set_basic gets its own CGI entry only when at least one display key was
                    // found.
                    ++iCGICount;
                    _cgiMethodList.Add(1);
                    _cgiNameList.Add(string.Format("/cgi-bin/set_basic"));
                    _cgiParmList.Add(CombineCGIParms(_cgiParamList));

                    // Clearing here leaves the list empty for the image-quality pairs.
                    _cgiParamList.Clear();
                }
                #endregion D03：表示設定
                #endregion 付加情報設定1-set_basic.cgi

                // iprologデータ：付加情報設定１-画質  START
                #region 付加情報設定1-image_adjust.cgi
                #region D04：画質
                for (int i = 0; i < IMAGE_ADJUST_396_TBL.Length; ++i)
                {
                    // The offsets start from zero for each image key, and the BW search below also
                    // starts from position 0.
                    iPos = 0;
                    iAdd = 0;
                    iLen = 0;
                    // 項目を探す
                    if (IMAGE_ADJUST_396_TBL[i] == "BW,")
                    {
                        // ex)
                        // var cam_picture_bw="discrimination"; //BW,
                        // var cam_picture_bwlevel="6";         //BWLEVEL
                        // var cam_picture_bwtime="6";          //BWTIME
                        while (true)
                        {
                            // The loop stops when the search position passes the end of the text,
                            // or, below, when IndexOf finds no further match.
                            if (iPos > strSetData.Length)
                            {
                                break;
                            }

                            //項目を探す
                            iPos = strSetData.IndexOf(IMAGE_ADJUST_396_TBL[i], iPos);
                            if (iPos < 0)
                            {
                                break;
                            }

                            // 項目の頭文字以外は飛ばす
                            string tmpLetter = (0 == iPos) ? "\n" : strSetData.Substring(iPos - 1, 1);
                            // A match counts only at the very start of the text or right after a
                            // line feed. For example, if "BW," is found at 40 and the character at
                            // 39 is not a line feed, the search resumes at 41.
                            if (tmpLetter == "\n")
                            {
                                // 設定値データへのアドレスを計算
                                iAdd = iPos + IMAGE_ADJUST_396_TBL[i].Length + 1;

                                // 設定値の長さを取得
                                iLen = strSetData.IndexOf("\n", iAdd) - (2 + iAdd);
                                // Because the key already holds its comma, only one more character
                                // is skipped. For example, "BW," at 40 gives a start of 40 + 3 + 1
                                // = 44.
                                string strSetParam = strSetData.Substring(iAdd, iLen);
                                // cgiパラメータ追加
                                _cgiParamList.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_396_TBL[i], strSetParam));

                                // Only the first match at the start of a line is used, so
                                // black_white is added at most once.
                                break;
                            }

                            // The search moves one character past a rejected match, so the same
                            // position is never found twice.
                            iPos++;
                        }
                    }
                    else
                    {
                        // 項目を探す
                        iPos = strSetData.IndexOf(IMAGE_ADJUST_396_TBL[i], 0);

                        // 項目がある場合
                        if (iPos >= 0)
                        {
                            // 設定値データへのアドレスを計算
                            iAdd = iPos + IMAGE_ADJUST_396_TBL[i].Length + 2;

                            // 設定値の長さを取得
                            iLen = strSetData.IndexOf("\n", iAdd) - (2 + iAdd);
                            // When there is no "\n" after the value, the end falls back to the
                            // next double quote. This covers a last item that has no line break
                            // after it.
                            if (iLen < 0)
                            {
                                // For example, a start of 30 and a double quote at 33 give 3
                                // characters. If neither end marker is found, Substring throws and
                                // parsing ends with 5006.
                                iLen = strSetData.IndexOf("\"", iAdd) - iAdd;
                            }
                            // Values of the other image keys are sent as cut, with no case change,
                            // unlike the second image group.
                            string strSetParam = strSetData.Substring(iAdd, iLen);
                            // cgiパラメータ追加
                            _cgiParamList.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_396_TBL[i], strSetParam));
                        }
                    }
                }
                //CGIアリ
                if (_cgiParamList.Count > 0)
                {
                    // The first image group queues three entries together, and all of them are
                    // sent as POST.
                    ++iCGICount;
                    //●レスポンスが必須項目。
                    _cgiMethodList.Add(1);
                    // get_camdetail with picture=detail is queued ahead of the image_adjust posts,
                    // so it is sent before them.
                    _cgiNameList.Add(string.Format("/cgi-bin/get_camdetail"));
                    _cgiParmList.Add(string.Format("picture=detail"));

                    _cgiMethodList.Add(1);
                    // The same combined pair string is queued twice for image_adjust. Both entries
                    // are built from the list before it is cleared, so they are identical.
                    _cgiNameList.Add(string.Format("/cgi-bin/image_adjust"));
                    _cgiParmList.Add(CombineCGIParms(_cgiParamList));

                    _cgiMethodList.Add(1);
                    _cgiNameList.Add(string.Format("/cgi-bin/image_adjust"));
                    _cgiParmList.Add(CombineCGIParms(_cgiParamList));

                    // Clearing here keeps the first group's pairs out of the mask-area group.
                    _cgiParamList.Clear();
                }
                #endregion D04：画質
                #endregion 付加情報設定1-image_adjust.cgi終わり
                // iprologデータ：付加情報設定１-画質  END

                // iprologデータ：付加情報設定２-画質  START
                #region 付加情報設定2-image_adjust.cgi
                #region D04：画質
                for (int i = 0; i < IMAGE_ADJUST_396_TBL2.Length; ++i)
                {
                    // The second image group is parsed in the same way, but its single entry gets
                    // the mask packing below.
                    iPos = 0;
                    iAdd = 0;
                    iLen = 0;
                    // 項目を探す
                    if (IMAGE_ADJUST_396_TBL2[i] == "CGI_IMAGE_ADJUST_MASKAREA")
                    {
                        // The search finds the record that GetSetdata_Mask appends, because both
                        // use the same key name.
                        iPos = strSetData.IndexOf(IMAGE_ADJUST_396_TBL2[i], 0);

                        // 項目がある場合
                        if (iPos >= 0)
                        {
                            // 設定値データへのアドレスを計算
                            iAdd = iPos + IMAGE_ADJUST_396_TBL2[i].Length + 2;

                            // 設定値の長さを取得
                            iLen = strSetData.IndexOf("\n", iAdd) - (2 + iAdd);
                            // As in the first group, a missing line feed falls back to the next
                            // double quote.
                            if (iLen < 0)
                            {
                                iLen = strSetData.IndexOf("\"", iAdd) - iAdd;
                            }
                            // The raw mask text is cut with the same two-character rule as the
                            // other keys.
                            string strSetParam = strSetData.Substring(iAdd, iLen);
                            // The builder collects the packed mask as hex text, two digits per
                            // group of eight characters.
                            StringBuilder sbJoinMask = new StringBuilder();

                            // 12byte = 96bit
                            // 全てマスクされていないデータかどうか
                            if (strSetParam.Length == 48)
                            {
                                // maskidx moves by 8 on each pass, so 48 characters give six bytes
                                // and twelve hex digits.
                                for (int maskidx = 0; maskidx < strSetParam.Length;)
                                {
                                    // Each group of eight characters starts from a zero byte.
                                    int iBufVal = 0;
                                    // The first character of a group becomes bit 7 and the last
                                    // becomes bit 0. For example, 10100000 gives 128 + 32 = 160,
                                    // written as a0.
                                    int iShiftNumber = 7; // 7bitシフト
                                    for (int i1 = 0; i1 < 8; i1++)
                                    {
                                        // The index i1 + maskidx stays inside the string, because
                                        // the length was checked to be exactly 48.
                                        string cut = strSetParam.Substring(i1 + maskidx, 1);

                                        // A character that is not a digit adds nothing to the
                                        // byte, so only '0' and '1' are expected here. A digit
                                        // above 1 would be shifted by its full value.
                                        if (true == int.TryParse(cut, out int iCut))
                                        {
                                            // Each bit is added on top of the ones already set.
                                            // For example, 1 at shift 7 followed by 1 at shift 0
                                            // gives 128 + 1 = 129.
                                            iBufVal = (iCut << iShiftNumber) + iBufVal;
                                        }

                                        // The shift drops by one per character, from 7 down to 0
                                        // across the eight characters.
                                        iShiftNumber--;
                                    }

                                    // Together with the "+= 7" below, this moves maskidx forward
                                    // by exactly one 8-character group on each pass.
                                    maskidx++;    // 文字列: 1つ進める
                                    // x2 always writes two digits, so a byte of 5 becomes 05 and
                                    // the packed text stays twelve characters long.
                                    sbJoinMask.Append(String.Format(null, "{0:x2}", iBufVal));    // 数値を16進数へ

                                    maskidx += 7;    // マスクは 8文字: 残り +7文字
                                }
                            }
                            else
                            {
                                // Any length other than 48 sends twelve zeros, which is the same
                                // length as a packed 48-bit mask.
                                sbJoinMask.Append("000000000000");  // カメラ内部でマスク範囲エラー発生回避設計
                            }

                            // The twelve-character result is taken from the builder whether it
                            // came from packing or from the zero fallback.
                            string strJoinMask = sbJoinMask.ToString();
                            // The packed hex is always sent in upper case, for example "81" stays
                            // "81" and "a0" becomes "A0".
                            strJoinMask = strJoinMask.ToUpper();
                            // cgiパラメータ追加
                            _cgiParamList.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_396_TBL2[i], strJoinMask));
                        }
                    }
                    else
                    {
                        // 項目を探す
                        iPos = strSetData.IndexOf(IMAGE_ADJUST_396_TBL2[i], 0);

                        // 項目がある場合
                        if (iPos >= 0)
                        {
                            // 設定値データへのアドレスを計算
                            iAdd = iPos + IMAGE_ADJUST_396_TBL2[i].Length + 2;

                            // 設定値の長さを取得
                            iLen = strSetData.IndexOf("\n", iAdd) - (2 + iAdd);
                            if (iLen < 0)
                            {
                                iLen = strSetData.IndexOf("\"", iAdd) - iAdd;
                            }
                            // Entries other than the mask area are sent as cut from the text and
                            // then upper-cased below. For example, ab12 is sent as AB12.
                            string strSetParam = strSetData.Substring(iAdd, iLen);

                            // 小文字に対応
                            strSetParam = strSetParam.ToUpper();

                            // cgiパラメータ追加
                            _cgiParamList.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_396_TBL2[i], strSetParam));

                        }
                    }
                }

                //CGIアリ
                if (_cgiParamList.Count > 0)
                {
                    // This group raises iCGICount by one, in the same way as the first image
                    // group.
                    ++iCGICount;
                    //●レスポンスが必須項目。
                    _cgiMethodList.Add(1);
                    // As in the first image group, get_camdetail comes before two identical
                    // image_adjust posts. When both groups have data, the list holds this pattern
                    // twice.
                    _cgiNameList.Add(string.Format("/cgi-bin/get_camdetail"));
                    _cgiParmList.Add(string.Format("picture=detail"));

                    _cgiMethodList.Add(1);
                    _cgiNameList.Add(string.Format("/cgi-bin/image_adjust"));
                    _cgiParmList.Add(CombineCGIParms(_cgiParamList));

                    _cgiMethodList.Add(1);
                    _cgiNameList.Add(string.Format("/cgi-bin/image_adjust"));
                    _cgiParmList.Add(CombineCGIParms(_cgiParamList));

                    // Clearing leaves the list empty before the VMD pairs are collected.
                    _cgiParamList.Clear();
                }
                #endregion D04：画質
                #endregion 付加情報設定2-image_adjust.cgi終わり
                // iprologデータ：付加情報設定２-画質  END

                #region 付加情報設定１-set_vmdarea.cgi
                #region VMD領域データ
                for (int i = 0; i < VMDAREA_396_TBL.Length; ++i)
                {
                    // プリセット番号は固定値を設定
                    if (VMDAREA_396_TBL[i] == "PRENO")
                    {
                        // This entry is added without any lookup. The VMD list is therefore never
                        // empty, so set_vmdarea is always queued and a successful parse returns at
                        // least one CGI.
                        _cgiParamList.Add(string.Format("{0}", VMDAREA_PARAM_396_TBL[i]));
                    }
                    else
                    {
                        // The offsets are reset for each looked-up VMD key, as in the other loops.
                        iPos = 0;
                        iAdd = 0;
                        iLen = 0;

                        // 項目を探す
                        iPos = strSetData.IndexOf(VMDAREA_396_TBL[i], 0);

                        // 項目がある場合
                        if (iPos >= 0)
                        {
                            // 設定値データへのアドレスを計算
                            iAdd = iPos + VMDAREA_396_TBL[i].Length + 2;

                            // 設定値の長さを取得
                            iLen = strSetData.IndexOf("\n", iAdd) - (2 + iAdd);
                            // A length of exactly 0 is widened to two characters, so an empty area
                            // value still sends two characters. A negative length is left as it
                            // is.
                            iLen = (0 != iLen) ? iLen : 2;

                            // After the widening, a start of 50 takes the two characters at 50 and
                            // 51. A negative length still makes Substring throw, which ends
                            // parsing with 5006.
                            string strSetParam = strSetData.Substring(iAdd, iLen);
                            // cgiパラメータ追加
                            _cgiParamList.Add(string.Format("{0}={1}", VMDAREA_PARAM_396_TBL[i], strSetParam));
                        }
                    }
                }
                //CGIアリ
                if (_cgiParamList.Count > 0)
                {
                    // set_vmdarea is always the last CGI queued, after all the image entries.
                    ++iCGICount;
                    _cgiMethodList.Add(1);
                    _cgiNameList.Add(string.Format("/cgi-bin/set_vmdarea"));
                    _cgiParmList.Add(CombineCGIParms(_cgiParamList));

                    _cgiParamList.Clear();
                }
                #endregion VMD領域データ
                #endregion 付加情報設定１-set_vmdarea.cgi終わり

                // The output arrays are replaced only when at least one CGI was built. Otherwise
                // they stay as the caller passed them in, which is null from UploadSetdata1.
                if (iCGICount > 0)
                {
                    // The arrays are built from the lists in one step, so they have equal lengths
                    // and the same order.
                    iCGIhttpMethod = _cgiMethodList.ToArray();
                    strCGIName = _cgiNameList.ToArray();
                    strCGIParm = _cgiParmList.ToArray();
                }
                // Success is set only after all four groups were parsed with no exception.
                iRetCode = DeviceCtrl.MakeDllRetCode(DeviceCtrl.dllSUCCESS, DeviceCtrl.dllSUCCESS);
            }
            catch (AdminConsoleException ex)
            {
                WriteAppLog(ex);
                // Codes thrown on purpose are returned unchanged after logging.
                iRetCode = ex.ErrorCode;
            }
            catch (Exception ex)
            {
                WriteAppLog(ex);
                // Any exception during parsing, such as a Substring with a negative length, is
                // reported as 5006 with the exception detail code, and the output arrays stay as
                // they were passed.
                iRetCode = DeviceCtrl.MakeDllRetCode(5006, DeviceCtrl.dllFAIL_EXCEPTION);
            }
            finally
            {
                if (DeviceCtrl.IsSuccess(iRetCode))
                {
                    strRetCode = "OK";
                }
                else
                {
                    strRetCode = "NG";
                }
                TimeSpan enlapseTime = DateTime.Now - dtBgnTime;
                Debug.WriteLine(String.Format(
                    "【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}",
                    enlapseTime.TotalSeconds,
                    strRetCode));
            }

            // The method returns the success code, or the parse failure code, for UploadSetdata1
            // to check.
            return iRetCode;
        }

        /// <summary>
        /// カレントのアドレス、サイズのデータ格納変数
        /// 機種のCM項設定通り
        /// </summary>
        protected override void CamEvrAddrSizeSet()
        {
            // アドレス　絶対変更不可（基準値）396
            CAM_EVR_396_DAT = new int[,]{ { 0x2200, 0x30, 0x00},
                                          { 0x2230, 0x30, 0x00},
                                          { 0x2260, 0x30, 0x00},
                                          { 0x2290, 0x30, 0x00},
                                          { 0x22c0, 0x30, 0x00},
                                          { 0x22f0, 0x30, 0x00},
                                          { 0x2320, 0x30, 0x00},
                                          { 0x2350, 0x30, 0x00},
                                          { 0x2380, 0x30, 0x00},
                                          { 0x23b0, 0x30, 0x00},
                                          { 0x23e0, 0x30, 0x00},
                                          { 0x2410, 0x30, 0x00},
                                          { 0x2440, 0x30, 0x00},
                                          { 0x2470, 0x30, 0x00},
                                          { 0x24a0, 0x30, 0x00},
                                          { 0x24d0, 0x30, 0x00},
                                          { 0x2500, 0x30, 0x00},
                                          { 0x2530, 0x30, 0x00},
                                          { 0x2560, 0x30, 0x00},
                                          { 0x2590, 0x30, 0x00},
                                          { 0x25c0, 0x30, 0x00},
                                          { 0x25f0, 0x30, 0x00},
                                          { 0x2620, 0x30, 0x00},
                                          { 0x2650, 0x30, 0x00},
                                          { 0x2680, 0x30, 0x00},
                                          { 0x26b0, 0x30, 0x00},
                                          { 0x26e0, 0x30, 0x00},
                                          { 0x2710, 0x30, 0x00},
                                          { 0x2740, 0x30, 0x00},
                                          { 0x2770, 0x30, 0x00},
                                          { 0x27a0, 0x30, 0x00},
                                          { 0x27d0, 0x30, 0x00},
                                          { 0x2800, 0x30, 0x00},
                                          { 0x2830, 0x30, 0x00},
                                          { 0x2860, 0x30, 0x00},
                                          { 0x2890, 0x30, 0x00},
                                          { 0x28c0, 0x30, 0x00},
                                          { 0x28f0, 0x30, 0x00},
                                          { 0x2920, 0x30, 0x00},
                                          { 0x2950, 0x30, 0x00},
                                          { 0x2980, 0x30, 0x00},
                                          { 0x29b0, 0x30, 0x00},
                                          { 0x29e0, 0x30, 0x00},
                                          { 0x2a10, 0x30, 0x00},
                                          { 0x2a40, 0x30, 0x00},
                                          { 0x2a70, 0x30, 0x00},
                                          { 0x2aa0, 0x30, 0x00},
                                          { 0x2ad0, 0x30, 0x00},
                                          { 0x2b00, 0x30, 0x00},
                                          { 0x2b30, 0x30, 0x00},
                                          { 0x2b60, 0x30, 0x00},
                                          { 0x2b90, 0x30, 0x00},
                                          { 0x2bc0, 0x30, 0x00},
                                          { 0x2bf0, 0x30, 0x00},
                                          { 0x2c20, 0x30, 0x00},
                                          { 0x2c50, 0x30, 0x00},
                                          { 0x2c80, 0x30, 0x00},
                                          { 0x2cb0, 0x30, 0x00},
                                          { 0x2ce0, 0x30, 0x00},
                                          { 0x2d10, 0x30, 0x00},
                                          { 0x2d40, 0x30, 0x00},
                                          { 0x2d70, 0x30, 0x00},
                                          { 0x2da0, 0x30, 0x00},
                                          { 0x2dd0, 0x30, 0x00},
                                          { 0x2e00, 0x30, 0x00},
                                          { 0x2e30, 0x30, 0x00},
                                          { 0x2e60, 0x30, 0x00},
                                          { 0x2e90, 0x30, 0x00},
                                          { 0x2ec0, 0x30, 0x00},
                                          { 0x2ef0, 0x30, 0x00},
                                          { 0x2f20, 0x30, 0x00},
                                          { 0x2f50, 0x30, 0x00},
                                          { 0x2f80, 0x30, 0x00},
                                          { 0x2fb0, 0x30, 0x00},
                                          { 0x2fe0, 0x30, 0x00},
                                          { 0x3010, 0x30, 0x00},
                                          { 0x3040, 0x30, 0x00},
                                          { 0x3070, 0x30, 0x00},
                                          { 0x30a0, 0x30, 0x00},
                                          { 0x30d0, 0x30, 0x00},
                                          { 0x3100, 0x30, 0x00},
                                          { 0x3130, 0x30, 0x00},
                                          { 0x3160, 0x30, 0x00},
                                          { 0x3190, 0x30, 0x00},
                                          { 0x31c0, 0x30, 0x00},
                                          { 0x31f0, 0x30, 0x00},
                                          { 0x3220, 0x30, 0x00},
                                          { 0x3250, 0x30, 0x00},
                                          { 0x3280, 0x30, 0x00},
                                          { 0x32b0, 0x30, 0x00},
                                          { 0x32e0, 0x30, 0x00},
                                          { 0x3310, 0x30, 0x00},
                                          { 0x3340, 0x30, 0x00},
                                          { 0x3370, 0x30, 0x00},
                                          { 0x33a0, 0x30, 0x00},
                                          { 0x33d0, 0x30, 0x00},
                                          { 0x3400, 0x30, 0x00},
                                          { 0x3430, 0x30, 0x00},
                                          { 0x3460, 0x30, 0x00},
                                          { 0x3490, 0x30, 0x00},
                                          { 0x34c0, 0x30, 0x00},
                                          { 0x34f0, 0x30, 0x00},
                                          { 0x3520, 0x30, 0x00},
                                          { 0x3550, 0x30, 0x00},
                                          { 0x3580, 0x30, 0x00},
                                          { 0x35b0, 0x30, 0x00},
                                          { 0x35e0, 0x30, 0x00},
                                          { 0x3610, 0x30, 0x00},
                                          { 0x3640, 0x30, 0x00},
                                          { 0x3670, 0x30, 0x00},
                                          { 0x36a0, 0x30, 0x00},
                                          { 0x36d0, 0x30, 0x00},
                                          { 0x3700, 0x30, 0x00},
                                          { 0x3730, 0x30, 0x00},
                                          { 0x3760, 0x30, 0x00},
                                          { 0x3790, 0x30, 0x00},
                                          { 0x37c0, 0x30, 0x00},
                                          { 0x37f0, 0x30, 0x00},
                                          { 0x3820, 0x30, 0x00},
                                          { 0x3850, 0x30, 0x00},
                                          { 0x3880, 0x30, 0x00},
                                          { 0x38b0, 0x30, 0x00},
                                          { 0x38e0, 0x30, 0x00},
                                          { 0x3910, 0x30, 0x00},
                                          { 0x3940, 0x30, 0x00},
                                          { 0x3970, 0x30, 0x00},
                                          { 0x39a0, 0x30, 0x00},
                                          { 0x39d0, 0x30, 0x00},
                                          { 0x3a00, 0x30, 0x00},
                                          { 0x3a30, 0x30, 0x00},
                                          { 0x3a60, 0x30, 0x00},
                                          { 0x3a90, 0x30, 0x00},
                                          { 0x3ac0, 0x30, 0x00},
                                          { 0x3af0, 0x30, 0x00},
                                          { 0x3b20, 0x30, 0x00},
                                          { 0x3b50, 0x30, 0x00},
                                          { 0x3b80, 0x30, 0x00},
                                          { 0x3bb0, 0x30, 0x00},
                                          { 0x3be0, 0x30, 0x00},
                                          { 0x3c10, 0x30, 0x00},
                                          { 0x3c40, 0x30, 0x00},
                                          { 0x3c70, 0x30, 0x00},
                                          { 0x3ca0, 0x30, 0x00},
                                          { 0x3cd0, 0x30, 0x00},
                                          { 0x3d00, 0x30, 0x00},
                                          { 0x3d30, 0x30, 0x00},
                                          { 0x3d60, 0x30, 0x00},
                                          { 0x3d90, 0x30, 0x00},
                                          { 0x3dc0, 0x30, 0x00},
                                          { 0x3df0, 0x30, 0x00},
                                          { 0x3e20, 0x30, 0x00},
                                          { 0x3e50, 0x30, 0x00},
                                          { 0x3e80, 0x30, 0x00},
                                          { 0x3eb0, 0x30, 0x00},
                                          { 0x3ee0, 0x30, 0x00},
                                          { 0x3f10, 0x30, 0x00},
                                          { 0x3f40, 0x30, 0x00},
                                          { 0x3f70, 0x30, 0x00},
                                          { 0x3fa0, 0x30, 0x00},
                                          { 0x3fd0, 0x30, 0x00},
                                          { 0x4000, 0x30, 0x00},
                                          { 0x4030, 0x30, 0x00},
                                          { 0x4060, 0x30, 0x00},
                                          { 0x4090, 0x30, 0x00},
                                          { 0x40c0, 0x30, 0x00},
                                          { 0x40f0, 0x30, 0x00},
                                          { 0x4120, 0x30, 0x00},
                                          { 0x4150, 0x30, 0x00},
                                          { 0x4180, 0x30, 0x00},
                                          { 0x41b0, 0x30, 0x00},
                                          { 0x41e0, 0x30, 0x00},
                                          { 0x4210, 0x30, 0x00},
                                          { 0x4240, 0x30, 0x00},
                                          { 0x4270, 0x30, 0x00},
                                          { 0x42a0, 0x30, 0x00},
                                          { 0x42d0, 0x30, 0x00},
                                          { 0x4300, 0x30, 0x00},
                                          { 0x4330, 0x30, 0x00},
                                          { 0x4360, 0x30, 0x00},
                                          { 0x4390, 0x30, 0x00},
                                          { 0x43c0, 0x30, 0x00},
                                          { 0x43f0, 0x30, 0x00},
                                          { 0x4420, 0x30, 0x00},
                                          { 0x4450, 0x30, 0x00},
                                          { 0x4480, 0x30, 0x00},
                                          { 0x44b0, 0x30, 0x00},
                                          { 0x44e0, 0x30, 0x00},
                                          { 0x4510, 0x30, 0x00},
                                          { 0x4540, 0x30, 0x00},
                                          { 0x4570, 0x30, 0x00},
                                          { 0x45a0, 0x30, 0x00},
                                          { 0x45d0, 0x30, 0x00},
                                          { 0x4600, 0x30, 0x00},
                                          { 0x4630, 0x30, 0x00},
                                          { 0x4660, 0x30, 0x00},
                                          { 0x4690, 0x30, 0x00},
                                          { 0x46c0, 0x30, 0x00},
                                          { 0x46f0, 0x30, 0x00},
                                          { 0x4720, 0x30, 0x00},
                                          { 0x4750, 0x30, 0x00},
                                          { 0x4780, 0x30, 0x00},
                                          { 0x47b0, 0x30, 0x00},
                                          { 0x47e0, 0x30, 0x00},
                                          { 0x4810, 0x30, 0x00},
                                          { 0x4840, 0x30, 0x00},
                                          { 0x4870, 0x30, 0x00},
                                          { 0x48a0, 0x30, 0x00},
                                          { 0x48d0, 0x30, 0x00},
                                          { 0x4900, 0x30, 0x00},
                                          { 0x4930, 0x30, 0x00},
                                          { 0x4960, 0x30, 0x00},
                                          { 0x4990, 0x30, 0x00},
                                          { 0x49c0, 0x30, 0x00},
                                          { 0x49f0, 0x30, 0x00},
                                          { 0x4a20, 0x30, 0x00},
                                          { 0x4a50, 0x30, 0x00},
                                          { 0x4a80, 0x30, 0x00},
                                          { 0x4ab0, 0x30, 0x00},
                                          { 0x4ae0, 0x30, 0x00},
                                          { 0x4b10, 0x30, 0x00},
                                          { 0x4b40, 0x30, 0x00},
                                          { 0x4b70, 0x30, 0x00},
                                          { 0x4ba0, 0x30, 0x00},
                                          { 0x4bd0, 0x30, 0x00},
                                          { 0x4c00, 0x30, 0x00},
                                          { 0x4c30, 0x30, 0x00},
                                          { 0x4c60, 0x30, 0x00},
                                          { 0x4c90, 0x30, 0x00},
                                          { 0x4cc0, 0x30, 0x00},
                                          { 0x4cf0, 0x30, 0x00},
                                          { 0x4d20, 0x30, 0x00},
                                          { 0x4d50, 0x30, 0x00},
                                          { 0x4d80, 0x30, 0x00},
                                          { 0x4db0, 0x30, 0x00},
                                          { 0x4de0, 0x30, 0x00},
                                          { 0x4e10, 0x30, 0x00},
                                          { 0x4e40, 0x30, 0x00},
                                          { 0x4e70, 0x30, 0x00},
                                          { 0x4ea0, 0x30, 0x00},
                                          { 0x4ed0, 0x30, 0x00},
                                          { 0x4f00, 0x30, 0x00},
                                          { 0x4f30, 0x30, 0x00},
                                          { 0x4f60, 0x30, 0x00},
                                          { 0x4f90, 0x30, 0x00},
                                          { 0x4fc0, 0x30, 0x00},
                                          { 0x4ff0, 0x30, 0x00},
                                          { 0x5020, 0x30, 0x00},
                                          { 0x5050, 0x30, 0x00},
                                          { 0x5080, 0x30, 0x00},
                                          { 0x50b0, 0x30, 0x00},
                                          { 0x50e0, 0x30, 0x00},
                                          { 0x5110, 0x30, 0x00},
                                          { 0x5140, 0x30, 0x00},
                                          { 0x5170, 0x30, 0x00},
                                          { 0x51a0, 0x30, 0x00},
                                          { 0x51d0, 0x30, 0x00} };

            // This and the other tables are static, so each call rebuilds them for every instance.
            // Only the first two columns are read, by CamEvrAddrSizeGet. Rows here continue
            // straight on from the table above: 0x51d0 + 0x30 = 0x5200. The 256 rows at steps of
            // 0x30 end with 0x81d0, and that block ends at 0x8200, where the patrol blocks start.
            CAM_VMD_396_DAT = new int[,] { { 0x5200, 0x30, 0x00},
                                           { 0x5230, 0x30, 0x00},
                                           { 0x5260, 0x30, 0x00},
                                           { 0x5290, 0x30, 0x00},
                                           { 0x52c0, 0x30, 0x00},
                                           { 0x52f0, 0x30, 0x00},
                                           { 0x5320, 0x30, 0x00},
                                           { 0x5350, 0x30, 0x00},
                                           { 0x5380, 0x30, 0x00},
                                           { 0x53b0, 0x30, 0x00},
                                           { 0x53e0, 0x30, 0x00},
                                           { 0x5410, 0x30, 0x00},
                                           { 0x5440, 0x30, 0x00},
                                           { 0x5470, 0x30, 0x00},
                                           { 0x54a0, 0x30, 0x00},
                                           { 0x54d0, 0x30, 0x00},
                                           { 0x5500, 0x30, 0x00},
                                           { 0x5530, 0x30, 0x00},
                                           { 0x5560, 0x30, 0x00},
                                           { 0x5590, 0x30, 0x00},
                                           { 0x55c0, 0x30, 0x00},
                                           { 0x55f0, 0x30, 0x00},
                                           { 0x5620, 0x30, 0x00},
                                           { 0x5650, 0x30, 0x00},
                                           { 0x5680, 0x30, 0x00},
                                           { 0x56b0, 0x30, 0x00},
                                           { 0x56e0, 0x30, 0x00},
                                           { 0x5710, 0x30, 0x00},
                                           { 0x5740, 0x30, 0x00},
                                           { 0x5770, 0x30, 0x00},
                                           { 0x57a0, 0x30, 0x00},
                                           { 0x57d0, 0x30, 0x00},
                                           { 0x5800, 0x30, 0x00},
                                           { 0x5830, 0x30, 0x00},
                                           { 0x5860, 0x30, 0x00},
                                           { 0x5890, 0x30, 0x00},
                                           { 0x58c0, 0x30, 0x00},
                                           { 0x58f0, 0x30, 0x00},
                                           { 0x5920, 0x30, 0x00},
                                           { 0x5950, 0x30, 0x00},
                                           { 0x5980, 0x30, 0x00},
                                           { 0x59b0, 0x30, 0x00},
                                           { 0x59e0, 0x30, 0x00},
                                           { 0x5a10, 0x30, 0x00},
                                           { 0x5a40, 0x30, 0x00},
                                           { 0x5a70, 0x30, 0x00},
                                           { 0x5aa0, 0x30, 0x00},
                                           { 0x5ad0, 0x30, 0x00},
                                           { 0x5b00, 0x30, 0x00},
                                           { 0x5b30, 0x30, 0x00},
                                           { 0x5b60, 0x30, 0x00},
                                           { 0x5b90, 0x30, 0x00},
                                           { 0x5bc0, 0x30, 0x00},
                                           { 0x5bf0, 0x30, 0x00},
                                           { 0x5c20, 0x30, 0x00},
                                           { 0x5c50, 0x30, 0x00},
                                           { 0x5c80, 0x30, 0x00},
                                           { 0x5cb0, 0x30, 0x00},
                                           { 0x5ce0, 0x30, 0x00},
                                           { 0x5d10, 0x30, 0x00},
                                           { 0x5d40, 0x30, 0x00},
                                           { 0x5d70, 0x30, 0x00},
                                           { 0x5da0, 0x30, 0x00},
                                           { 0x5dd0, 0x30, 0x00},
                                           { 0x5e00, 0x30, 0x00},
                                           { 0x5e30, 0x30, 0x00},
                                           { 0x5e60, 0x30, 0x00},
                                           { 0x5e90, 0x30, 0x00},
                                           { 0x5ec0, 0x30, 0x00},
                                           { 0x5ef0, 0x30, 0x00},
                                           { 0x5f20, 0x30, 0x00},
                                           { 0x5f50, 0x30, 0x00},
                                           { 0x5f80, 0x30, 0x00},
                                           { 0x5fb0, 0x30, 0x00},
                                           { 0x5fe0, 0x30, 0x00},
                                           { 0x6010, 0x30, 0x00},
                                           { 0x6040, 0x30, 0x00},
                                           { 0x6070, 0x30, 0x00},
                                           { 0x60a0, 0x30, 0x00},
                                           { 0x60d0, 0x30, 0x00},
                                           { 0x6100, 0x30, 0x00},
                                           { 0x6130, 0x30, 0x00},
                                           { 0x6160, 0x30, 0x00},
                                           { 0x6190, 0x30, 0x00},
                                           { 0x61c0, 0x30, 0x00},
                                           { 0x61f0, 0x30, 0x00},
                                           { 0x6220, 0x30, 0x00},
                                           { 0x6250, 0x30, 0x00},
                                           { 0x6280, 0x30, 0x00},
                                           { 0x62b0, 0x30, 0x00},
                                           { 0x62e0, 0x30, 0x00},
                                           { 0x6310, 0x30, 0x00},
                                           { 0x6340, 0x30, 0x00},
                                           { 0x6370, 0x30, 0x00},
                                           { 0x63a0, 0x30, 0x00},
                                           { 0x63d0, 0x30, 0x00},
                                           { 0x6400, 0x30, 0x00},
                                           { 0x6430, 0x30, 0x00},
                                           { 0x6460, 0x30, 0x00},
                                           { 0x6490, 0x30, 0x00},
                                           { 0x64c0, 0x30, 0x00},
                                           { 0x64f0, 0x30, 0x00},
                                           { 0x6520, 0x30, 0x00},
                                           { 0x6550, 0x30, 0x00},
                                           { 0x6580, 0x30, 0x00},
                                           { 0x65b0, 0x30, 0x00},
                                           { 0x65e0, 0x30, 0x00},
                                           { 0x6610, 0x30, 0x00},
                                           { 0x6640, 0x30, 0x00},
                                           { 0x6670, 0x30, 0x00},
                                           { 0x66a0, 0x30, 0x00},
                                           { 0x66d0, 0x30, 0x00},
                                           { 0x6700, 0x30, 0x00},
                                           { 0x6730, 0x30, 0x00},
                                           { 0x6760, 0x30, 0x00},
                                           { 0x6790, 0x30, 0x00},
                                           { 0x67c0, 0x30, 0x00},
                                           { 0x67f0, 0x30, 0x00},
                                           { 0x6820, 0x30, 0x00},
                                           { 0x6850, 0x30, 0x00},
                                           { 0x6880, 0x30, 0x00},
                                           { 0x68b0, 0x30, 0x00},
                                           { 0x68e0, 0x30, 0x00},
                                           { 0x6910, 0x30, 0x00},
                                           { 0x6940, 0x30, 0x00},
                                           { 0x6970, 0x30, 0x00},
                                           { 0x69a0, 0x30, 0x00},
                                           { 0x69d0, 0x30, 0x00},
                                           { 0x6a00, 0x30, 0x00},
                                           { 0x6a30, 0x30, 0x00},
                                           { 0x6a60, 0x30, 0x00},
                                           { 0x6a90, 0x30, 0x00},
                                           { 0x6ac0, 0x30, 0x00},
                                           { 0x6af0, 0x30, 0x00},
                                           { 0x6b20, 0x30, 0x00},
                                           { 0x6b50, 0x30, 0x00},
                                           { 0x6b80, 0x30, 0x00},
                                           { 0x6bb0, 0x30, 0x00},
                                           { 0x6be0, 0x30, 0x00},
                                           { 0x6c10, 0x30, 0x00},
                                           { 0x6c40, 0x30, 0x00},
                                           { 0x6c70, 0x30, 0x00},
                                           { 0x6ca0, 0x30, 0x00},
                                           { 0x6cd0, 0x30, 0x00},
                                           { 0x6d00, 0x30, 0x00},
                                           { 0x6d30, 0x30, 0x00},
                                           { 0x6d60, 0x30, 0x00},
                                           { 0x6d90, 0x30, 0x00},
                                           { 0x6dc0, 0x30, 0x00},
                                           { 0x6df0, 0x30, 0x00},
                                           { 0x6e20, 0x30, 0x00},
                                           { 0x6e50, 0x30, 0x00},
                                           { 0x6e80, 0x30, 0x00},
                                           { 0x6eb0, 0x30, 0x00},
                                           { 0x6ee0, 0x30, 0x00},
                                           { 0x6f10, 0x30, 0x00},
                                           { 0x6f40, 0x30, 0x00},
                                           { 0x6f70, 0x30, 0x00},
                                           { 0x6fa0, 0x30, 0x00},
                                           { 0x6fd0, 0x30, 0x00},
                                           { 0x7000, 0x30, 0x00},
                                           { 0x7030, 0x30, 0x00},
                                           { 0x7060, 0x30, 0x00},
                                           { 0x7090, 0x30, 0x00},
                                           { 0x70c0, 0x30, 0x00},
                                           { 0x70f0, 0x30, 0x00},
                                           { 0x7120, 0x30, 0x00},
                                           { 0x7150, 0x30, 0x00},
                                           { 0x7180, 0x30, 0x00},
                                           { 0x71b0, 0x30, 0x00},
                                           { 0x71e0, 0x30, 0x00},
                                           { 0x7210, 0x30, 0x00},
                                           { 0x7240, 0x30, 0x00},
                                           { 0x7270, 0x30, 0x00},
                                           { 0x72a0, 0x30, 0x00},
                                           { 0x72d0, 0x30, 0x00},
                                           { 0x7300, 0x30, 0x00},
                                           { 0x7330, 0x30, 0x00},
                                           { 0x7360, 0x30, 0x00},
                                           { 0x7390, 0x30, 0x00},
                                           { 0x73c0, 0x30, 0x00},
                                           { 0x73f0, 0x30, 0x00},
                                           { 0x7420, 0x30, 0x00},
                                           { 0x7450, 0x30, 0x00},
                                           { 0x7480, 0x30, 0x00},
                                           { 0x74b0, 0x30, 0x00},
                                           { 0x74e0, 0x30, 0x00},
                                           { 0x7510, 0x30, 0x00},
                                           { 0x7540, 0x30, 0x00},
                                           { 0x7570, 0x30, 0x00},
                                           { 0x75a0, 0x30, 0x00},
                                           { 0x75d0, 0x30, 0x00},
                                           { 0x7600, 0x30, 0x00},
                                           { 0x7630, 0x30, 0x00},
                                           { 0x7660, 0x30, 0x00},
                                           { 0x7690, 0x30, 0x00},
                                           { 0x76c0, 0x30, 0x00},
                                           { 0x76f0, 0x30, 0x00},
                                           { 0x7720, 0x30, 0x00},
                                           { 0x7750, 0x30, 0x00},
                                           { 0x7780, 0x30, 0x00},
                                           { 0x77b0, 0x30, 0x00},
                                           { 0x77e0, 0x30, 0x00},
                                           { 0x7810, 0x30, 0x00},
                                           { 0x7840, 0x30, 0x00},
                                           { 0x7870, 0x30, 0x00},
                                           { 0x78a0, 0x30, 0x00},
                                           { 0x78d0, 0x30, 0x00},
                                           { 0x7900, 0x30, 0x00},
                                           { 0x7930, 0x30, 0x00},
                                           { 0x7960, 0x30, 0x00},
                                           { 0x7990, 0x30, 0x00},
                                           { 0x79c0, 0x30, 0x00},
                                           { 0x79f0, 0x30, 0x00},
                                           { 0x7a20, 0x30, 0x00},
                                           { 0x7a50, 0x30, 0x00},
                                           { 0x7a80, 0x30, 0x00},
                                           { 0x7ab0, 0x30, 0x00},
                                           { 0x7ae0, 0x30, 0x00},
                                           { 0x7b10, 0x30, 0x00},
                                           { 0x7b40, 0x30, 0x00},
                                           { 0x7b70, 0x30, 0x00},
                                           { 0x7ba0, 0x30, 0x00},
                                           { 0x7bd0, 0x30, 0x00},
                                           { 0x7c00, 0x30, 0x00},
                                           { 0x7c30, 0x30, 0x00},
                                           { 0x7c60, 0x30, 0x00},
                                           { 0x7c90, 0x30, 0x00},
                                           { 0x7cc0, 0x30, 0x00},
                                           { 0x7cf0, 0x30, 0x00},
                                           { 0x7d20, 0x30, 0x00},
                                           { 0x7d50, 0x30, 0x00},
                                           { 0x7d80, 0x30, 0x00},
                                           { 0x7db0, 0x30, 0x00},
                                           { 0x7de0, 0x30, 0x00},
                                           { 0x7e10, 0x30, 0x00},
                                           { 0x7e40, 0x30, 0x00},
                                           { 0x7e70, 0x30, 0x00},
                                           { 0x7ea0, 0x30, 0x00},
                                           { 0x7ed0, 0x30, 0x00},
                                           { 0x7f00, 0x30, 0x00},
                                           { 0x7f30, 0x30, 0x00},
                                           { 0x7f60, 0x30, 0x00},
                                           { 0x7f90, 0x30, 0x00},
                                           { 0x7fc0, 0x30, 0x00},
                                           { 0x7ff0, 0x30, 0x00},
                                           { 0x8020, 0x30, 0x00},
                                           { 0x8050, 0x30, 0x00},
                                           { 0x8080, 0x30, 0x00},
                                           { 0x80b0, 0x30, 0x00},
                                           { 0x80e0, 0x30, 0x00},
                                           { 0x8110, 0x30, 0x00},
                                           { 0x8140, 0x30, 0x00},
                                           { 0x8170, 0x30, 0x00},
                                           { 0x81a0, 0x30, 0x00},
                                           { 0x81d0, 0x30, 0x00} };


            // A single 0x20-byte row, read when the counter is 512.
            CAM_PRISET_396_DAT = new int[,] { { 0x0260, 0x20, 0x00 } };


            // Two rows of different sizes, 0x01 and 0x0e, read when the counter is 513 and 514.
            CAM_AUTOPAN_396_DAT = new int[,] { { 0x023b, 0x01, 0x00},
                                               { 0x0250, 0x0e, 0x00} };


            // One 1-byte row is followed by 205 rows of 0x50 bytes spaced 0x50 apart, from 0x8200
            // to 0xc1c0. Counter 515 reads the first row and counter 720 the last.
            CAM_PATROL_396_DAT = new int[,] { { 0x025e, 0x01, 0x00},
                                              { 0x8200, 0x50, 0x00},
                                              { 0x8250, 0x50, 0x00},
                                              { 0x82a0, 0x50, 0x00},
                                              { 0x82f0, 0x50, 0x00},
                                              { 0x8340, 0x50, 0x00},
                                              { 0x8390, 0x50, 0x00},
                                              { 0x83e0, 0x50, 0x00},
                                              { 0x8430, 0x50, 0x00},
                                              { 0x8480, 0x50, 0x00},
                                              { 0x84d0, 0x50, 0x00},
                                              { 0x8520, 0x50, 0x00},
                                              { 0x8570, 0x50, 0x00},
                                              { 0x85c0, 0x50, 0x00},
                                              { 0x8610, 0x50, 0x00},
                                              { 0x8660, 0x50, 0x00},
                                              { 0x86b0, 0x50, 0x00},
                                              { 0x8700, 0x50, 0x00},
                                              { 0x8750, 0x50, 0x00},
                                              { 0x87a0, 0x50, 0x00},
                                              { 0x87f0, 0x50, 0x00},
                                              { 0x8840, 0x50, 0x00},
                                              { 0x8890, 0x50, 0x00},
                                              { 0x88e0, 0x50, 0x00},
                                              { 0x8930, 0x50, 0x00},
                                              { 0x8980, 0x50, 0x00},
                                              { 0x89d0, 0x50, 0x00},
                                              { 0x8a20, 0x50, 0x00},
                                              { 0x8a70, 0x50, 0x00},
                                              { 0x8ac0, 0x50, 0x00},
                                              { 0x8b10, 0x50, 0x00},
                                              { 0x8b60, 0x50, 0x00},
                                              { 0x8bb0, 0x50, 0x00},
                                              { 0x8c00, 0x50, 0x00},
                                              { 0x8c50, 0x50, 0x00},
                                              { 0x8ca0, 0x50, 0x00},
                                              { 0x8cf0, 0x50, 0x00},
                                              { 0x8d40, 0x50, 0x00},
                                              { 0x8d90, 0x50, 0x00},
                                              { 0x8de0, 0x50, 0x00},
                                              { 0x8e30, 0x50, 0x00},
                                              { 0x8e80, 0x50, 0x00},
                                              { 0x8ed0, 0x50, 0x00},
                                              { 0x8f20, 0x50, 0x00},
                                              { 0x8f70, 0x50, 0x00},
                                              { 0x8fc0, 0x50, 0x00},
                                              { 0x9010, 0x50, 0x00},
                                              { 0x9060, 0x50, 0x00},
                                              { 0x90b0, 0x50, 0x00},
                                              { 0x9100, 0x50, 0x00},
                                              { 0x9150, 0x50, 0x00},
                                              { 0x91a0, 0x50, 0x00},
                                              { 0x91f0, 0x50, 0x00},
                                              { 0x9240, 0x50, 0x00},
                                              { 0x9290, 0x50, 0x00},
                                              { 0x92e0, 0x50, 0x00},
                                              { 0x9330, 0x50, 0x00},
                                              { 0x9380, 0x50, 0x00},
                                              { 0x93d0, 0x50, 0x00},
                                              { 0x9420, 0x50, 0x00},
                                              { 0x9470, 0x50, 0x00},
                                              { 0x94c0, 0x50, 0x00},
                                              { 0x9510, 0x50, 0x00},
                                              { 0x9560, 0x50, 0x00},
                                              { 0x95b0, 0x50, 0x00},
                                              { 0x9600, 0x50, 0x00},
                                              { 0x9650, 0x50, 0x00},
                                              { 0x96a0, 0x50, 0x00},
                                              { 0x96f0, 0x50, 0x00},
                                              { 0x9740, 0x50, 0x00},
                                              { 0x9790, 0x50, 0x00},
                                              { 0x97e0, 0x50, 0x00},
                                              { 0x9830, 0x50, 0x00},
                                              { 0x9880, 0x50, 0x00},
                                              { 0x98d0, 0x50, 0x00},
                                              { 0x9920, 0x50, 0x00},
                                              { 0x9970, 0x50, 0x00},
                                              { 0x99c0, 0x50, 0x00},
                                              { 0x9a10, 0x50, 0x00},
                                              { 0x9a60, 0x50, 0x00},
                                              { 0x9ab0, 0x50, 0x00},
                                              { 0x9b00, 0x50, 0x00},
                                              { 0x9b50, 0x50, 0x00},
                                              { 0x9ba0, 0x50, 0x00},
                                              { 0x9bf0, 0x50, 0x00},
                                              { 0x9c40, 0x50, 0x00},
                                              { 0x9c90, 0x50, 0x00},
                                              { 0x9ce0, 0x50, 0x00},
                                              { 0x9d30, 0x50, 0x00},
                                              { 0x9d80, 0x50, 0x00},
                                              { 0x9dd0, 0x50, 0x00},
                                              { 0x9e20, 0x50, 0x00},
                                              { 0x9e70, 0x50, 0x00},
                                              { 0x9ec0, 0x50, 0x00},
                                              { 0x9f10, 0x50, 0x00},
                                              { 0x9f60, 0x50, 0x00},
                                              { 0x9fb0, 0x50, 0x00},
                                              { 0xa000, 0x50, 0x00},
                                              { 0xa050, 0x50, 0x00},
                                              { 0xa0a0, 0x50, 0x00},
                                              { 0xa0f0, 0x50, 0x00},
                                              { 0xa140, 0x50, 0x00},
                                              { 0xa190, 0x50, 0x00},
                                              { 0xa1e0, 0x50, 0x00},
                                              { 0xa230, 0x50, 0x00},
                                              { 0xa280, 0x50, 0x00},
                                              { 0xa2d0, 0x50, 0x00},
                                              { 0xa320, 0x50, 0x00},
                                              { 0xa370, 0x50, 0x00},
                                              { 0xa3c0, 0x50, 0x00},
                                              { 0xa410, 0x50, 0x00},
                                              { 0xa460, 0x50, 0x00},
                                              { 0xa4b0, 0x50, 0x00},
                                              { 0xa500, 0x50, 0x00},
                                              { 0xa550, 0x50, 0x00},
                                              { 0xa5a0, 0x50, 0x00},
                                              { 0xa5f0, 0x50, 0x00},
                                              { 0xa640, 0x50, 0x00},
                                              { 0xa690, 0x50, 0x00},
                                              { 0xa6e0, 0x50, 0x00},
                                              { 0xa730, 0x50, 0x00},
                                              { 0xa780, 0x50, 0x00},
                                              { 0xa7d0, 0x50, 0x00},
                                              { 0xa820, 0x50, 0x00},
                                              { 0xa870, 0x50, 0x00},
                                              { 0xa8c0, 0x50, 0x00},
                                              { 0xa910, 0x50, 0x00},
                                              { 0xa960, 0x50, 0x00},
                                              { 0xa9b0, 0x50, 0x00},
                                              { 0xaa00, 0x50, 0x00},
                                              { 0xaa50, 0x50, 0x00},
                                              { 0xaaa0, 0x50, 0x00},
                                              { 0xaaf0, 0x50, 0x00},
                                              { 0xab40, 0x50, 0x00},
                                              { 0xab90, 0x50, 0x00},
                                              { 0xabe0, 0x50, 0x00},
                                              { 0xac30, 0x50, 0x00},
                                              { 0xac80, 0x50, 0x00},
                                              { 0xacd0, 0x50, 0x00},
                                              { 0xad20, 0x50, 0x00},
                                              { 0xad70, 0x50, 0x00},
                                              { 0xadc0, 0x50, 0x00},
                                              { 0xae10, 0x50, 0x00},
                                              { 0xae60, 0x50, 0x00},
                                              { 0xaeb0, 0x50, 0x00},
                                              { 0xaf00, 0x50, 0x00},
                                              { 0xaf50, 0x50, 0x00},
                                              { 0xafa0, 0x50, 0x00},
                                              { 0xaff0, 0x50, 0x00},
                                              { 0xb040, 0x50, 0x00},
                                              { 0xb090, 0x50, 0x00},
                                              { 0xb0e0, 0x50, 0x00},
                                              { 0xb130, 0x50, 0x00},
                                              { 0xb180, 0x50, 0x00},
                                              { 0xb1d0, 0x50, 0x00},
                                              { 0xb220, 0x50, 0x00},
                                              { 0xb270, 0x50, 0x00},
                                              { 0xb2c0, 0x50, 0x00},
                                              { 0xb310, 0x50, 0x00},
                                              { 0xb360, 0x50, 0x00},
                                              { 0xb3b0, 0x50, 0x00},
                                              { 0xb400, 0x50, 0x00},
                                              { 0xb450, 0x50, 0x00},
                                              { 0xb4a0, 0x50, 0x00},
                                              { 0xb4f0, 0x50, 0x00},
                                              { 0xb540, 0x50, 0x00},
                                              { 0xb590, 0x50, 0x00},
                                              { 0xb5e0, 0x50, 0x00},
                                              { 0xb630, 0x50, 0x00},
                                              { 0xb680, 0x50, 0x00},
                                              { 0xb6d0, 0x50, 0x00},
                                              { 0xb720, 0x50, 0x00},
                                              { 0xb770, 0x50, 0x00},
                                              { 0xb7c0, 0x50, 0x00},
                                              { 0xb810, 0x50, 0x00},
                                              { 0xb860, 0x50, 0x00},
                                              { 0xb8b0, 0x50, 0x00},
                                              { 0xb900, 0x50, 0x00},
                                              { 0xb950, 0x50, 0x00},
                                              { 0xb9a0, 0x50, 0x00},
                                              { 0xb9f0, 0x50, 0x00},
                                              { 0xba40, 0x50, 0x00},
                                              { 0xba90, 0x50, 0x00},
                                              { 0xbae0, 0x50, 0x00},
                                              { 0xbb30, 0x50, 0x00},
                                              { 0xbb80, 0x50, 0x00},
                                              { 0xbbd0, 0x50, 0x00},
                                              { 0xbc20, 0x50, 0x00},
                                              { 0xbc70, 0x50, 0x00},
                                              { 0xbcc0, 0x50, 0x00},
                                              { 0xbd10, 0x50, 0x00},
                                              { 0xbd60, 0x50, 0x00},
                                              { 0xbdb0, 0x50, 0x00},
                                              { 0xbe00, 0x50, 0x00},
                                              { 0xbe50, 0x50, 0x00},
                                              { 0xbea0, 0x50, 0x00},
                                              { 0xbef0, 0x50, 0x00},
                                              { 0xbf40, 0x50, 0x00},
                                              { 0xbf90, 0x50, 0x00},
                                              { 0xbfe0, 0x50, 0x00},
                                              { 0xc030, 0x50, 0x00},
                                              { 0xc080, 0x50, 0x00},
                                              { 0xc0d0, 0x50, 0x00},
                                              { 0xc120, 0x50, 0x00},
                                              { 0xc170, 0x50, 0x00},
                                              { 0xc1c0, 0x50, 0x00} };


            // Four rows, read at counters 721 to 724, with sizes 0x07, 0x06, 0x50 and 0x48. The
            // last two are adjacent: 0x2100 + 0x50 = 0x2150.
            CAM_AUTOTRAKING_396_DAT = new int[,] { { 0x0283, 0x07, 0x00},
                                                   { 0x02f9, 0x06, 0x00},
                                                   { 0x2100, 0x50, 0x00},
                                                   { 0x2150, 0x48, 0x00} };


            // Ten rows, read at counters 725 to 734: a 2-byte row, an 8-byte row at 0x1e00, then
            // eight 0x12-byte rows, each following the previous one, for example 0x1e08 + 0x12 =
            // 0x1e1a.
            CAM_PRIVACY_396_DAT = new int[,] { { 0x0240, 0x02, 0x00 },
                                               { 0x1e00, 0x08, 0x00 },
                                               { 0x1e08, 0x12, 0x00 },
                                               { 0x1e1a, 0x12, 0x00 },
                                               { 0x1e2c, 0x12, 0x00 },
                                               { 0x1e3e, 0x12, 0x00 },
                                               { 0x1e50, 0x12, 0x00 },
                                               { 0x1e62, 0x12, 0x00 },
                                               { 0x1e74, 0x12, 0x00 },
                                               { 0x1e86, 0x12, 0x00 } };


            // One 0x0a-byte row, read at counter 735.
            CAM_DIRECTION_396_DAT = new int[,]{ { 0x20f0, 0x0a, 0x00 } };
        }

        /// <summary>
        /// CamEvrアドレスサイズ取得
        /// </summary>
        /// <param name="GetCamEvrProcCnt">データ格納配列Idx</param>
        /// <param name="Addr">アドレス</param>
        /// <param name="Size">サイズ</param>
        /// <returns>true:成功/false:失敗</returns>
        protected override bool CamEvrAddrSizeGet(int GetCamEvrProcCnt, ref string Addr, ref string Size)
        {
            // This maps a flat progress counter onto the address tables. 0-255 selects CAM_EVR
            // (256 rows), 256-511 selects CAM_VMD (256 rows), 512 selects the one preset row,
            // 513-514 select autopan, 515-720 select patrol, 721-724 select auto tracking, 725-734
            // select privacy, 735 selects direction, and 736 or more returns false. For example,
            // 300 gives VMD row 44: 0x5200 + 44 * 0x30 = 0x5A40, size 0x30.
            if (GetCamEvrProcCnt < 256)
            {
                // カメラ部設定データ
                Addr = SaCamStdafx2.__hex_box((short)CAM_EVR_396_DAT[GetCamEvrProcCnt, 0]);
                // The size goes through a cast to sbyte, so every size in the tables must stay at
                // 0x7F or below. The current sizes are 0x01 to 0x50, and 0x50 is 80.
                Size = SaCamStdafx2.__hex_box((sbyte)CAM_EVR_396_DAT[GetCamEvrProcCnt, 1]);
            }
            else if (GetCamEvrProcCnt < 512)
            {
                // VMD領域設定データ
                int setupIndex = GetCamEvrProcCnt - 256;
                // setupIndex moves the counter into table range. For example, 256 reads VMD row 0
                // at 0x5200.
                Addr = SaCamStdafx2.__hex_box((short)CAM_VMD_396_DAT[setupIndex, 0]);
                Size = SaCamStdafx2.__hex_box((sbyte)CAM_VMD_396_DAT[setupIndex, 1]);
            }
            else if (GetCamEvrProcCnt < 513)
            {
                // プリセット位置設定データ
                int setupIndex = GetCamEvrProcCnt - 512;
                // Only counter 512 reaches this branch, so setupIndex is always 0.
                Addr = SaCamStdafx2.__hex_box((short)CAM_PRISET_396_DAT[setupIndex, 0]);
                Size = SaCamStdafx2.__hex_box((sbyte)CAM_PRISET_396_DAT[setupIndex, 1]);
            }
            else if (GetCamEvrProcCnt < 515)
            {
                // オートパン設定データ
                int setupIndex = GetCamEvrProcCnt - 513;
                // Counter 513 gives row 0 (0x023b, size 1) and counter 514 gives row 1 (0x0250,
                // size 0x0e).
                Addr = SaCamStdafx2.__hex_box((short)CAM_AUTOPAN_396_DAT[setupIndex, 0]);
                Size = SaCamStdafx2.__hex_box((sbyte)CAM_AUTOPAN_396_DAT[setupIndex, 1]);
            }
            else if (GetCamEvrProcCnt < 721)
            {
                // 被写体監視のパトロール被写体設定データ
                int setupIndex = GetCamEvrProcCnt - 515;
                // For example, counter 516 gives row 1 at 0x8200. The cast to short turns 0x8200
                // into -32256 before it is formatted.
                Addr = SaCamStdafx2.__hex_box((short)CAM_PATROL_396_DAT[setupIndex, 0]);
                Size = SaCamStdafx2.__hex_box((sbyte)CAM_PATROL_396_DAT[setupIndex, 1]);
            }
            else if (GetCamEvrProcCnt < 725)
            {
                // 被写体監視のオートトラッキング設定データ
                int setupIndex = GetCamEvrProcCnt - 721;
                // For example, counter 723 gives row 2 at 0x2100 with size 0x50.
                Addr = SaCamStdafx2.__hex_box((short)CAM_AUTOTRAKING_396_DAT[setupIndex, 0]);
                Size = SaCamStdafx2.__hex_box((sbyte)CAM_AUTOTRAKING_396_DAT[setupIndex, 1]);
            }
            else if (GetCamEvrProcCnt < 735)
            {
                // プライバシーゾーン設定データ
                int setupIndex = GetCamEvrProcCnt - 725;
                // For example, counter 734 gives row 9 at 0x1e86 with size 0x12.
                Addr = SaCamStdafx2.__hex_box((short)CAM_PRIVACY_396_DAT[setupIndex, 0]);
                Size = SaCamStdafx2.__hex_box((sbyte)CAM_PRIVACY_396_DAT[setupIndex, 1]);
            }
            else
            {
                // 処理ここまで
                if (GetCamEvrProcCnt >= 736)
                {
                    // 736 is the total number of rows across all tables (256 + 256 + 1 + 2 + 206 +
                    // 4 + 10 + 1). GetCamEvr uses the same bound to stop, so the two values must
                    // change together.
                    return false;
                }

                // カメラ方向設定データ
                var setupIndex = GetCamEvrProcCnt - 735;
                // Only counter 735 reaches this point, so setupIndex is always 0.
                Addr = SaCamStdafx2.__hex_box((short)CAM_DIRECTION_396_DAT[setupIndex, 0]);
                Size = SaCamStdafx2.__hex_box((sbyte)CAM_DIRECTION_396_DAT[setupIndex, 1]);
            }
            // true tells GetCamEvr that Addr and Size were both set for this counter.
            return true;
        }

        /// <summary>
        /// GET FTP 関連の情報を設定
        /// </summary>
        protected override void SetFTPInfo()
        {
            // The setup file name and folder set here are used by the base class's FTP handling.
            m_NewSetupFileName = "iprosetup.dat";

            // The verbatim string keeps the single backslash, so the folder is exactly C:\.
            m_SetupFolerName = @"C:\";
        }
        #endregion メソッド定義

        /// <summary>
        /// EEPROM HiアドレスアクセスフラグをOnにする
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="bHttps">SSLを適用するかどうかのフラグ</param>
        /// <returns>成功／失敗</returns>
        private int CamEvr_HiOn(IPAddress ipAddr, bool bHttps)
        {
            int iRetCode = DeviceCtrl.dllFAIL;
            string strRetCode = "NG";

            DateTime dtBgnTime = DateTime.Now;
            try
            {
                WebResult webRes = null;

                string strPass = this.m_strAdminPassword;
                string strUserName = this.m_strAdminUserName;
                int iPort = m_nHttpPortNo;
                // Each flag call builds its own ProtocolHttp from the admin credentials and HTTP
                // port, separate from any connection the caller holds.
                ProtocolHttp http = new ProtocolHttp(ipAddr, iPort, strUserName, strPass);
                if (true == bHttps)
                {
                    http.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
                }

                string strCgiAdd;
                string strCgiSize;
                string strCgiData;
                string strCgi;

                #region EEPROM HiアドレスアクセスフララグをON設定
                // EEPROM HiアドレスアクセスフラグをON
                strCgiAdd = "0E26";
                strCgiSize = "01";
                // One byte (size 01) is written at the fixed location 0E26. The data 00 is the
                // only thing that sets this call apart from CamEvr_HiOff, which writes 01.
                strCgiData = "00";

                // The query carries address, size and data in mode=wm. GetCamEvr uses the same CGI
                // with mode=re and no data.
                strCgi = string.Format("/cgi-bin/cam_evr?mode=wm&add={0}&size={1}&data={2}", strCgiAdd, strCgiSize, strCgiData);
                webRes = http.HttpGet(strCgi, ProtocolHttp.ResponseTypes.String, bHttps);
                if (!http.IsSuccess(webRes.StatusCode))
                {
                    // An error status becomes dllFAIL_CTRL carrying the status, which
                    // DownloadSetupFile and UploadSetdata1 pass straight back.
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(DeviceCtrl.dllFAIL_CTRL, webRes.StatusCode));
                }
                #endregion EEPROM HiアドレスアクセスフララグをON設定

                // Success means only that the camera answered the write without an error status.
                iRetCode = DeviceCtrl.MakeDllRetCode(DeviceCtrl.dllSUCCESS, DeviceCtrl.dllSUCCESS);
            }
            catch (AdminConsoleException ex)
            {
                WriteAppLog(ex);
                // The code thrown for an error status is returned unchanged after logging.
                iRetCode = ex.ErrorCode;
            }
            catch (Exception ex)
            {
                WriteAppLog(ex);
                // Any other exception is reported as dllFAIL_CTRL with the exception detail code.
                iRetCode = DeviceCtrl.MakeDllRetCode(DeviceCtrl.dllFAIL_CTRL, DeviceCtrl.dllFAIL_EXCEPTION);
            }
            finally
            {
                if (DeviceCtrl.IsSuccess(iRetCode))
                {
                    strRetCode = "OK";
                }
                else
                {
                    strRetCode = "NG";
                }
                TimeSpan enlapseTime = DateTime.Now - dtBgnTime;
                Debug.WriteLine(String.Format(
                    "【所要時間】: EEPROM HiアドレスアクセスフラグOn {0}秒 IPv4Address:{1} 結果:{2}",
                    enlapseTime.TotalSeconds,
                    ConvertIp.ToString(ipAddr.GetAddressBytes()),
                    strRetCode));
            }

            // Callers check this code before any block is read or any CGI is sent.
            return iRetCode;
        }

        /// <summary>
        /// EEPROM HiアドレスアクセスフラグをOffにする
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="bHttps">SSLを適用するかどうかのフラグ</param>
        /// <returns>成功／失敗</returns>
        private int CamEvr_HiOff(IPAddress ipAddr, bool bHttps)
        {
            int iRetCode = DeviceCtrl.dllFAIL;
            string strRetCode = "NG";

            DateTime dtBgnTime = DateTime.Now;
            try
            {
                WebResult webRes = null;

                string strPass = this.m_strAdminPassword;
                string strUserName = this.m_strAdminUserName;
                int iPort = m_nHttpPortNo;
                // Like CamEvr_HiOn, this builds its own ProtocolHttp, so it works even after the
                // caller's connection failed.
                ProtocolHttp http = new ProtocolHttp(ipAddr, iPort, strUserName, strPass);
                if (true == bHttps)
                {
                    http.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
                }

                string strCgiAdd;
                string strCgiSize;
                string strCgiData;
                string strCgi;

                #region EEPROM HiアドレスアクセスフララグをOFF設定
                // EEPROM HiアドレスアクセスフラグをOFF
                strCgiAdd = "0E26";
                strCgiSize = "01";
                // The data 01 is written to the same location and size as in CamEvr_HiOn.
                strCgiData = "01";

                strCgi = string.Format("/cgi-bin/cam_evr?mode=wm&add={0}&size={1}&data={2}", strCgiAdd, strCgiSize, strCgiData);
                webRes = http.HttpGet(strCgi, ProtocolHttp.ResponseTypes.String, bHttps);
                if (!http.IsSuccess(webRes.StatusCode))
                {
                    // An error status becomes dllFAIL_CTRL carrying the status. DownloadSetupFile
                    // returns it, or tries once more after a failed download.
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(DeviceCtrl.dllFAIL_CTRL, webRes.StatusCode));
                }
                #endregion EEPROM HiアドレスアクセスフララグをOFF設定

                // Success means only that the camera answered the write without an error status.
                iRetCode = DeviceCtrl.MakeDllRetCode(DeviceCtrl.dllSUCCESS, DeviceCtrl.dllSUCCESS);
            }
            catch (AdminConsoleException ex)
            {
                WriteAppLog(ex);
                iRetCode = ex.ErrorCode;
            }
            catch (Exception ex)
            {
                WriteAppLog(ex);
                iRetCode = DeviceCtrl.MakeDllRetCode(DeviceCtrl.dllFAIL_CTRL, DeviceCtrl.dllFAIL_EXCEPTION);
            }
            finally
            {
                if (DeviceCtrl.IsSuccess(iRetCode))
                {
                    strRetCode = "OK";
                }
                else
                {
                    strRetCode = "NG";
                }
                TimeSpan enlapseTime = DateTime.Now - dtBgnTime;
                Debug.WriteLine(String.Format(
                    "【所要時間】: EEPROM HiアドレスアクセスフラグOn {0}秒 IPv4Address:{1} 結果:{2}",
                    enlapseTime.TotalSeconds,
                    ConvertIp.ToString(ipAddr.GetAddressBytes()),
                    strRetCode));
            }

            // DownloadSetupFile uses this code as its own result on the success path.
            return iRetCode;
        }

    }
}
