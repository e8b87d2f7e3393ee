/*
 * Moves configuration between the admin console and one camera model over HTTP CGI calls and FTP.
 * Setdata1ParamToUpload and Setdata3ParamToUpload scan a settings text with the parallel tag/key
 * tables and fill aligned arrays of HTTP method, CGI path and body. UploadSetdata1 and
 * UploadSetdata3 send those requests in order and stop at the first failure. UploadFTPInfo stages
 * bytes in a local file named by SetFTPInfo, uploads it by FTP, then waits for the camera to
 * restart through the overridden wait methods, while GetFTPInfo and GetCamEvr read data back.
 * Every connection uses the inherited admin credentials and HTTP and FTP port fields.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Runtime.InteropServices;
using System.Threading;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;


namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// Model-specific subclass of CamCtrl: it overrides the upload, download and restart-wait
    /// hooks, and its static tables drive the text-to-CGI translation. Each tag table is read
    /// together with its *_PARAM_* table at the same index, so both must keep the same length and
    /// order; the tag at index i becomes the key at index i in the request body.
    /// </summary>
    public class CamCtrlNP502 : CamCtrl
    {
        /// <summary>
        /// Tags searched in the settings text for the set_basic request. Setdata1ParamToUpload
        /// appends ',' to each before searching, so OSDNAME matches only "OSDNAME," and not the
        /// start of "OSDNAMEDISP,".
        /// </summary>
        protected static string[] SET_BASIC_502_TBL = { "TIMEDISP",
                                                    "OSDPOSI",
                                                    "OSDSIZE",
                                                    "OSDNAMEDISP",
                                                    "OSDNAME",
                                                    "BRIGHTNESSDISP",
                                                    "UPSIDEDOWN" };

        /// <summary>
        /// Request keys for set_basic, seven entries aligned by index with SET_BASIC_502_TBL, so a
        /// value read for OSDNAME (index 4) is sent as camid=value.
        /// </summary>
        protected static string[] SET_BASIC_PARAM_502_TBL = { "time_display",
                                                        "display_place",
                                                        "display_size",
                                                        "camid_display",
                                                        "camid",
                                                        "bright_disp",
                                                        "upsidedown"};

        /// <summary>
        /// Sixteen tags for the image_adjust request. The entry "BW," keeps its comma on purpose:
        /// Setdata1ParamToUpload treats it as a special case and accepts a match only at the start
        /// of a line, so the "BW," inside "CLBW," is skipped. The other entries are searched as
        /// bare tags, and the first occurrence anywhere in the text is used.
        /// </summary>
        protected static string[] IMAGE_ADJUST_502_TBL = { "WHITEBAL",
                                                    "APERTURE",
                                                    "SENSITIVITY",
                                                    "BLC",
                                                    "ALCELC",
                                                    "MEGASD",
                                                    "SHUTTER",
                                                    "AGC",
                                                    "DNR",
                                                    "CHROMA",
                                                    "PEDESTAL",
                                                    "BW,",
                                                    "BWLEVEL",
                                                    "BWTIME",
                                                    "DARKCOMP",
                                                    "FACESD" };

        /// <summary>
        /// Keys for image_adjust aligned by index with IMAGE_ADJUST_502_TBL; APERTURE at index 1
        /// goes out as sharpness and "BW," at index 11 as black_white. The keys do not follow the
        /// tag spelling, so both tables must be edited together.
        /// </summary>
        protected static string[] IMAGE_ADJUST_PARAM_502_TBL = { "whitebalance",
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
                                                        "sd_face"};

        /// <summary>
        /// Forty privacy-mask tags: four tags per area for areas 1 to 8 (indices 0 to 31), then the
        /// eight mode tags PRVMODE1 to PRVMODE8 (indices 32 to 39).
        /// </summary>
        protected static string[] PRIVACYMODE_502_TBL = { "PRVULX1",
                                                            "PRVULY1",
                                                            "PRVBRX1",
                                                            "PRVBRY1",
                                                            "PRVULX2",
                                                            "PRVULY2",
                                                            "PRVBRX2",
                                                            "PRVBRY2",
                                                            "PRVULX3",
                                                            "PRVULY3",
                                                            "PRVBRX3",
                                                            "PRVBRY3",
                                                            "PRVULX4",
                                                            "PRVULY4",
                                                            "PRVBRX4",
                                                            "PRVBRY4",
                                                            "PRVULX5",
                                                            "PRVULY5",
                                                            "PRVBRX5",
                                                            "PRVBRY5",
                                                            "PRVULX6",
                                                            "PRVULY6",
                                                            "PRVBRX6",
                                                            "PRVBRY6",
                                                            "PRVULX7",
                                                            "PRVULY7",
                                                            "PRVBRX7",
                                                            "PRVBRY7",
                                                            "PRVULX8",
                                                            "PRVULY8",
                                                            "PRVBRX8",
                                                            "PRVBRY8",
                                                            "PRVMODE1",
                                                            "PRVMODE2",
                                                            "PRVMODE3",
                                                            "PRVMODE4",
                                                            "PRVMODE5",
                                                            "PRVMODE6",
                                                            "PRVMODE7",
                                                            "PRVMODE8" };

        /// <summary>
        /// Keys for the privacymode request aligned with PRIVACYMODE_502_TBL: indices 4k to 4k+3
        /// give the areaN_* keys for area N = k+1, and indices 32 to 39 give zone1_display to
        /// zone8_display, so PRVMODE3 at index 34 is sent as zone3_display.
        /// </summary>
        protected static string[] PRIVACYMODE_PARAM_502_TBL = { "area1_ulx",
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
                                                        "area5_ulx",
                                                        "area5_uly",
                                                        "area5_brx",
                                                        "area5_bry",
                                                        "area6_ulx",
                                                        "area6_uly",
                                                        "area6_brx",
                                                        "area6_bry",
                                                        "area7_ulx",
                                                        "area7_uly",
                                                        "area7_brx",
                                                        "area7_bry",
                                                        "area8_ulx",
                                                        "area8_uly",
                                                        "area8_brx",
                                                        "area8_bry",
                                                        "zone1_display",
                                                        "zone2_display",
                                                        "zone3_display",
                                                        "zone4_display",
                                                        "zone5_display",
                                                        "zone6_display",
                                                        "zone7_display",
                                                        "zone8_display" };

        /// <summary>
        /// Twenty-nine tags for set_vmdarea: four per area for four areas, then the VMDAREA,
        /// VMDSTATUS and VMDSENSE groups of four, and VMDLIGHTC last. The first VMDAREA and
        /// VMDSENSE entries carry no number suffix.
        /// </summary>
        protected static string[] VMDAREA_502_TBL = { "VMDULX1",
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
                                                        "VMDLIGHTC" };

        /// <summary>
        /// Keys for set_vmdarea aligned by index with VMDAREA_502_TBL, so VMDAREA2 at index 17 goes
        /// out as area2_th and VMDLIGHTC at index 28 as suspend_ld.
        /// </summary>
        protected static string[] VMDAREA_PARAM_502_TBL = { "area1_ulx",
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
                                                        "suspend_ld" };

        /// <summary>
        /// First-stream MPEG multicast tags. Each is also the prefix of its second-stream twin
        /// (MPEGMLADD of MPEGMLADD_2), which is why Setdata3ParamMergeFlgToUpload checks that the
        /// character after a match is ',' before taking the value.
        /// </summary>
        protected static string[] SET_MPEG_MULTI_ADDR_ST1_TBL = { "MPEGMLADD", "MPEGMLPORT" };
        /// <summary>
        /// Second-stream MPEG multicast tags; their index picks the key from CGI_MULTI_ADDR_TBL,
        /// the same key list used for the first stream, and they are found with a plain first-match
        /// IndexOf.
        /// </summary>
        protected static string[] SET_MPEG_MULTI_ADDR_ST2_TBL = { "MPEGMLADD_2", "MPEGMLPORT_2" };

        //--------------------------------------------------------------
        /// <summary>
        /// プロパティ
        /// </summary>
        //--------------------------------------------------------------
        public override int ModelNo{ get{ return 10; } }

        //--------------------------------------------------------------
        /// <summary>
        ///  ダウンロードセットアップファイル
        /// </summary>
        /// <param name="ipAddr">
        ///  IPアドレス
        /// </param>
        /// <param name="strWinSavePath">
        ///  保存フォルダー名：PC
        /// </param>
        /// <param name="strWinSaveFileName">
        ///  保存ファイル名：PC
        /// </param>
        /// <param name="bHttps">
        /// 接続先でHTTPS通信行うか
        /// </param>
        ///
        /// <returns>
        /// DLLリターンコード
        /// </returns>
        //--------------------------------------------------------------
        public override int DownloadSetupFile(
            IPAddress ipAddr, 
            string strWinSavePath, 
            string strWinSaveFileName,
            [MarshalAs(UnmanagedType.U1)]bool bHttps
        )
        {
            // Delegates to DownloadSetupFile_FtpPort with its fourth argument fixed to false,
            // forwards the save location and bHttps unchanged, and returns that call's code as it
            // is.
            return DownloadSetupFile_FtpPort(ipAddr, strWinSavePath, strWinSaveFileName, false, bHttps);
        }

        #region 設定アップロード関連
        //--------------------------------------------------------------
        /// <summary>
        /// 設定アップロード1
        /// </summary>
        /// <remarks>
        /// 機種の共通部基本設定 | 映像画質設定 | プライバシマスキング設定 | バック
        /// フォーカス設定 を設定ファイルに応じて、処理を行う。
        ///　戻り値の種類
        /// 　:  5000 正常終了
        ///     7069  Setdata1(common)() このAPI(Setdata1ParamToUpload)の呼出し時に、失敗を送信する
        /// </remarks>
        /// <param name="ipAddr">
        ///  IPアドレス
        /// </param>
        /// <param name="strSetData">
        /// カメラ種に依存しない設定ファイル
        /// </param>
        /// <param name="bHttps">
        /// 接続先でHTTPS通信行うか
        /// </param>
        /// <returns>
        /// DLLリターンコード
        /// </returns>
        //--------------------------------------------------------------
        public override int UploadSetdata1(
            IPAddress ipAddr, 
            string strSetData,
            [MarshalAs(UnmanagedType.U1)]bool bHttps
        )
        {
            // Parses strSetData into requests first and only then builds the HTTP client, so a
            // parse error returns before any connection is made. Requests are sent in queue order
            // and the first failure ends the loop, leaving later requests unsent while earlier
            // ones have already been applied on the camera.
            int iDLLResult = DeviceCtrl.DLL_OK;

            DateTime startTime = DateTime.Now;

            try
            {
                int[] iCGIhttpMethod = null;
                string[] strCGIName = null;
                string[] strCGIParm = null;

                // Fills the three arrays by reference; they share one index, so iCGIhttpMethod[i],
                // strCGIName[i] and strCGIParm[i] describe request i. A non-success code is thrown
                // as AdminConsoleException and comes back through exp.ErrorCode in the first
                // catch.
                iDLLResult = Setdata1ParamToUpload(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm);
                if( true != DeviceCtrl.IsSuccess(iDLLResult) )
                {
                    throw new AdminConsoleException(iDLLResult);
                }

                string strLoginPassword = m_strAdminPassword;
                string strLoginUserName = m_strAdminUserName;
                int httpPortNo = m_nHttpPortNo;
                // User name, password and HTTP port are read from the inherited admin fields when
                // the method runs, so the values current at that moment are used for every request
                // below.
                ProtocolHttp http = new ProtocolHttp(ipAddr, httpPortNo, strLoginUserName, strLoginPassword);
                // With HTTPS the client also gets the dotted text form of the address through
                // HostAddressHttps; bHttps is passed again on every request below.
                if (true == bHttps)
                {
                    http.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
                }

                string strRequestUri;
                string strResponseStr;
                int iStatusCode;
                WebResult result;

                // ct is taken from strCGIName, and the method and body arrays are indexed with the
                // same i, so all three must have at least ct entries.
                int ct = strCGIName.Length;

                for (int i = 0; i < ct; i++)
                {
                    // Entries queued as IP_HTTP_METHOD_POST send strCGIParm[i] as the body; any
                    // other method value falls to the GET branch. Setdata1ParamToUpload in this
                    // class queues only POST entries.
                    if( IP_HTTP_METHOD_POST == iCGIhttpMethod[i] )
                    {
                        iStatusCode = -1;
                        strResponseStr = string.Empty;
                        // iStatusCode starts at -1 and strResponseStr empty so the error log shows
                        // those values if the call never fills them; success is judged from the
                        // returned DLL code, not from iStatusCode.
                        iDLLResult = http.HttpPost(strCGIName[i], string.Empty, strCGIParm[i], ref iStatusCode, ref strResponseStr, bHttps);
                        if( true != http.IsSuccess(iDLLResult) )
                        {
                            AcCommon.SharedInstance.AppLog.Write(string.Format("CGI Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}",
                                http.UriText, strCGIName[i], strCGIParm[i], iStatusCode, strResponseStr, http.LastOsError));
                            // The POST's own return code becomes the detail part of the Setdata1
                            // failure code, while the log line above keeps the URI, body, HTTP
                            // status, response text and OS error.
                            iDLLResult = DeviceCtrl.MakeDllRetCode(DeviceCtrl.ERR_DLL_SET_DATA1_SET_SETUP, iDLLResult);
                            // Leaving the try block by goto still runs the finally block, so the
                            // timing line is written before the label returns the code.
                            goto FUNC_ERR;
                        }
                    }
                    else
                    {
                        // GET entries carry their parameters in the query string; for example a
                        // name /cgi-bin/x with body a=1 is requested as /cgi-bin/x?a=1.
                        strRequestUri = string.Format("{0}?{1}", strCGIName[i], strCGIParm[i]);
                        result = http.HttpGet(strRequestUri, ProtocolHttp.ResponseTypes.String , bHttps);
                        if( true != http.IsSuccess(result.StatusCode) )
                        {
                            AcCommon.SharedInstance.AppLog.Write(string.Format("CGI Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}",
                                http.UriText, strCGIName[i], strCGIParm[i], result.StatusCode, result.ResponseString, http.LastOsError));
                            // For GET the HTTP status code, not a DLL code, becomes the detail
                            // part of the failure code.
                            iDLLResult = DeviceCtrl.MakeDllRetCode( DeviceCtrl.ERR_DLL_SET_DATA1_SET_SETUP, result.StatusCode );
                            goto FUNC_ERR;
                        }
                    }
                }

                // Reached only when every queued request succeeded.
                iDLLResult = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);

            }
            catch (AdminConsoleException exp)
            {
                WriteAppLog(exp);
                // Codes thrown as AdminConsoleException, such as a parse failure from
                // Setdata1ParamToUpload, are returned exactly as they were thrown.
                iDLLResult = exp.ErrorCode;
            }
            catch (Exception exp)
            {
                WriteAppLog(exp);
                // Any other exception, including one raised while reading the request arrays, is
                // reported with the Setdata1 setup error and the generic detail code.
                iDLLResult = DeviceCtrl.MakeDllRetCode(DeviceCtrl.ERR_DLL_SET_DATA1_SET_SETUP, DeviceCtrl.ERR_DETAIL_CODE);
            }
            finally
            {
                string strResult;
                // The finally block classifies the final code as OK or NG and writes the elapsed
                // seconds with the device address; it runs for success, thrown errors and the goto
                // exits alike.
                if (DeviceCtrl.IsSuccess(iDLLResult))
                {
                    strResult = "OK";
                }
                else
                {
                    strResult = "NG";
                }

                TimeSpan spanTime = DateTime.Now - startTime;
                Debug.WriteLine(string.Format("【所要時間】付加情報設定1アップロード: {0}秒 IPv4Address:{1} 結果:{2}",
                    spanTime.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), strResult));
            }

            // The normal path and the goto exits meet here; the finally block has already run by
            // this point.
            FUNC_ERR:

            return iDLLResult;
        }

        /// <summary>
        /// 設定アップロード4
        /// </summary>
        /// <remarks>
        /// FTPの設定を設定ファイルに応じて、処理を行う。
        ///　戻り値の種類
        /// 　:  5000 正常終了
        ///     7046  FTPサーバの設定保管先に対する設定失敗
        /// 
        ///     既存定義の流用
        ///     -----------------------
        ///     5002  プログラムが異常終了
        ///     5006  COM_DL_SETUP_FILE_RET におけるXML 要素の指定誤り
        /// 
        /// </remarks>
        /// <param name="ipAddr">
        ///  IPアドレス
        /// </param>
        /// <param name="getsyscfgData">
        /// カメラから取得したシステム設定データ
        /// </param>
        /// <param name="strFileDataAll">
        /// 設定用ファイルデータ
        /// </param>
        /// <param name="camNwInfo">
        /// カメラネットワーク情報(ポート開閉動作のために使用)
        /// </param>
        /// <param name="bHttps">
        /// 接続先でHTTPS通信行うか
        /// </param>
        ///
        /// <returns>
        /// DLLリターンコード
        /// </returns>
        //--------------------------------------------------------------
        public override int UploadFTPInfo(
            IPAddress ipAddr, 
            Byte[] getsyscfgData, 
            string[] strFileDataAll, 
            CamNetworkInfo camNwInfo,
            [MarshalAs(UnmanagedType.U1)]bool bHttps
        )
        {
            // Stages getsyscfgData as a local file, makes the camera's FTP port reachable, uploads
            // the file into m_SetupFolerName, then waits for the camera to restart. Codes: 7047
            // when network info cannot be read, 5011 when the port cannot be opened, 5009 when the
            // FTP connect fails, 5013 when the folder change fails, 7046 when the upload fails,
            // 5012 when closing the port fails, 5006 for any other exception.
            int iDLLResult = DeviceCtrl.DLL_OK;

            string strFilePath = string.Empty;
            string strDirPath = string.Empty;
            ProtocolFtpExt ftp = null;
            // Set only when this method fetched camNwInfo itself; the finally block closes the FTP
            // port only in that case, so with a caller-supplied camNwInfo it leaves the port as it
            // found it.
            bool bOpenUseCamNwInfo = false;
            ProtocolHttp http;

            string strLoginPassword = m_strAdminPassword;
            string strLoginUserName = m_strAdminUserName;
            int httpPortNo = m_nHttpPortNo;
            // This HTTP client serves only for reading network info and opening or closing the FTP
            // port; the file itself travels over FTP and the waits receive the address and
            // credentials separately.
            http = new ProtocolHttp(ipAddr, httpPortNo, strLoginUserName, strLoginPassword);
            if (true == bHttps)
            {
                http.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
            }

            strFilePath = string.Empty;
            strDirPath = string.Empty;
            DateTime startTime = DateTime.Now;
            DateTime rebootStartTime = DateTime.Now;

            try
            {
                // The staging folder is DataPath\<dotted address>, so each camera address gets its
                // own staging file.
                strDirPath = string.Format("{0}\\{1}",
                    AcCommon.SharedInstance.DataPath,
                    ConvertIp.ToString(ipAddr.GetAddressBytes()));

                if (Directory.Exists(strDirPath) == false)
                {
                    Directory.CreateDirectory(strDirPath);
                }

                // The staging file takes the name in m_NewSetupFileName, which SetFTPInfo sets,
                // and the same name is used for the file on the camera.
                strFilePath = strDirPath + string.Format("{0}", "\\" + m_NewSetupFileName);

                // Bytes are written only when no file exists yet; an existing file of that name is
                // uploaded as it is and getsyscfgData is not written. A null getsyscfgData yields
                // an empty file.
                if (File.Exists(strFilePath) == false)
                {
                    FileStream wfs = new FileStream(strFilePath, FileMode.Create, FileAccess.ReadWrite);
                    if (null != getsyscfgData)
                    {
                        for (int i = 0; i < getsyscfgData.Length; i++)
                        {
                            // Bytes are copied one at a time, and the stream is closed before the
                            // upload reads the file.
                            wfs.WriteByte(getsyscfgData[i]);
                        }
                    }
                    wfs.Close();
                }

                // With no camNwInfo from the caller, the network info is downloaded here and the
                // FTP port is opened if CanAccessFtp is false; with a caller-supplied camNwInfo no
                // port is opened in this method.
                if (null == camNwInfo)
                {
                    bOpenUseCamNwInfo = true;
                    camNwInfo = new CamNetworkInfo();
                    iDLLResult = camNwInfo.DownloadNetworkInfo(http, bHttps);
                    if (DeviceCtrl.IsSuccess(iDLLResult) != true)
                    {
                        // A failed info download maps to 7047 with the download's code as detail;
                        // no port has been opened yet at this point.
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(7047, iDLLResult));
                    }

                    if (false == camNwInfo.CanAccessFtp)
                    {
                        // Opening the port here is what the finally block's close undoes; a
                        // failure maps to 5011 with the open call's code as detail.
                        iDLLResult = OpenPort(DeviceCtrl.UriSchemes.Ftp, http, String.Empty, bHttps);
                        if (true != DeviceCtrl.IsSuccess(iDLLResult))
                        {
                            throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5011, iDLLResult));
                        }
                    }
                }

                string strLoginPassword2;
                string strLoginUserName2;
                int ftpPortNo;
                strLoginPassword2 = m_strAdminPassword;
                strLoginUserName2 = m_strAdminUserName;
                ftpPortNo = m_nFtpPortNo;
                // FTP uses the same admin user name and password as HTTP, but the separate
                // m_nFtpPortNo.
                ftp = new ProtocolFtpExt(ipAddr, ftpPortNo, strLoginUserName2, strLoginPassword2);
                iDLLResult = ftp.Connect();
                if (ftp.IsSuccess(iDLLResult) != true)
                {
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5009, iDLLResult));
                }

                string checkFolerName = m_SetupFolerName;
                // Changes into m_SetupFolerName (C:\ after SetFTPInfo); only
                // FTP_ERR_CODE_ACTION_NOT_COMP__FILE_NOT_EXEC is let through, any other failure
                // ends with 5013.
                iDLLResult = ftp.ChangeDirectory(checkFolerName);
                if (ftp.IsSuccess(iDLLResult) != true)
                {
                    if (DeviceCtrl.FTP_ERR_CODE_ACTION_NOT_COMP__FILE_NOT_EXEC != iDLLResult)
                    {
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5013, iDLLResult));
                    }
                    else
                    {
                        // The tolerated reply keeps the session open and continues.
                    }
                }

                string strFtpUplFileName = m_NewSetupFileName;
                // Uploads the staged file under the same name into the current FTP folder.
                iDLLResult = ftp.UploadFile(strFilePath, strFtpUplFileName);
                if (ftp.IsSuccess(iDLLResult) != true)
                {
                    AcCommon.SharedInstance.AppLog.Write(string.Format("Err: Upload the setup file. IP:{0:s} ret:={1:d}",
                        ConvertIp.ToString(ipAddr.GetAddressBytes()), iDLLResult));
                    
                    // On upload failure the session is closed and ClosePort is called here without
                    // checking bOpenUseCamNwInfo; the code becomes 7046, and the goto still runs
                    // the finally block, which deletes the staging file.
                    ftp.Disconnect();
                    ClosePort(DeviceCtrl.UriSchemes.Ftp, http, String.Empty, bHttps);
                    iDLLResult = DeviceCtrl.MakeDllRetCode(7046, iDLLResult);
                    goto FUNC_ERR;
                }
                // The session is closed before the wait below, which covers the camera's restart
                // after receiving the file.
                ftp.Disconnect();

                // Both timers restart here, so the debug line in finally reports only the restart
                // wait and cleanup, not the FTP transfer, while the AppLog line below reports the
                // wait alone.
                rebootStartTime = DateTime.Now;
                startTime = rebootStartTime;

                // DeviceCtrl.ChkBoxPing selects the wait: true uses WaitForEndofUpdateFirmware,
                // which in this class sleeps 60 seconds and then runs the base wait; false uses
                // WaitForRebootNotPing with the two fixed values below. A failed wait returns its
                // code unchanged through the label.
                if (DeviceCtrl.ChkBoxPing == true)
                {
                    string strLoginPassword3;
                    string strLoginUserName3;
                    int httpPortNo2;
                    strLoginPassword3 = m_strAdminPassword;
                    strLoginUserName3 = m_strAdminUserName;
                    httpPortNo2 = m_nHttpPortNo;
                    iDLLResult = WaitForEndofUpdateFirmware(ipAddr, httpPortNo2, strLoginUserName3, strLoginPassword3, bHttps);
                    if (DeviceCtrl.IsSuccess(iDLLResult) != true)
                    {
                        goto FUNC_ERR;
                    }
                }
                else
                {
                    string strLoginPassword4;
                    string strLoginUserName4;
                    int httpPortNo3;
                    strLoginPassword4 = m_strAdminPassword;
                    strLoginUserName4 = m_strAdminUserName;
                    httpPortNo3 = m_nHttpPortNo;
                    iDLLResult = WaitForRebootNotPing(ipAddr, httpPortNo3, strLoginUserName4, strLoginPassword4,
                        1200000, 60000, bHttps);

                    if (DeviceCtrl.IsSuccess(iDLLResult) != true)
                    {
                        goto FUNC_ERR;
                    }
                }

                // Logs the restart wait measured from rebootStartTime with the device address;
                // reached only after a successful wait.
                TimeSpan spanReboot = DateTime.Now - rebootStartTime;
                DateTime rebootEndTime = DateTime.Now;
                AcCommon.SharedInstance.AppLog.Write(string.Format("{0} IP:{1} 設定アップロードに伴う、カメラの自発的再起動待ち所要時間:{2}",
                    rebootEndTime.ToString(), ConvertIp.ToString(ipAddr.GetAddressBytes()), spanReboot.ToString()));

                iDLLResult = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);

            }
            catch (AdminConsoleException exp)
            {
                WriteAppLog(exp);
                iDLLResult = exp.ErrorCode;
            }
            catch (Exception exp)
            {
                WriteAppLog(exp);
                iDLLResult = DeviceCtrl.MakeDllRetCode(5006, DeviceCtrl.ERR_DETAIL_CODE);
            }
            finally
            {
                // Closes an FTP session left open by an exception; the IsConnected check skips
                // sessions already closed on the normal or upload-failure path.
                if (null != ftp && true == ftp.IsConnected)
                {
                    ftp.Disconnect();
                }

                // The port is closed only when this method downloaded camNwInfo itself, the camera
                // reported no FTP access, and IsOpenedPort still reports the port open.
                if (true == bOpenUseCamNwInfo && null != camNwInfo && false == camNwInfo.CanAccessFtp &&
                    true == IsOpenedPort(DeviceCtrl.UriSchemes.Ftp))
                {
                    int iCloseResult = ClosePort(DeviceCtrl.UriSchemes.Ftp, http, String.Empty, bHttps);

                    if (!DeviceCtrl.IsSuccess(iCloseResult))
                    {
                        // A failed close overwrites the result even after a successful upload:
                        // success becomes 5012 with the close code as detail, so the caller sees
                        // NG.
                        iDLLResult = DeviceCtrl.MakeDllRetCode(5012, iCloseResult);
                    }
                }

                // The staging file is deleted on every outcome, followed by its folder;
                // Directory.Delete without the recursive flag needs that folder to be empty.
                if (false == string.IsNullOrEmpty(strFilePath))
                {
                    if (true == File.Exists(strFilePath))
                    {
                        File.Delete(strFilePath);
                        if (true == Directory.Exists(strDirPath))
                        {
                            Directory.Delete(strDirPath);
                        }
                    }
                }

                string strResult;
                if (DeviceCtrl.IsSuccess(iDLLResult))
                {
                    strResult = "OK";
                }
                else
                {
                    strResult = "NG";
                }
                // Elapsed time starts from the post-upload reset when the upload succeeded, or
                // from method entry on an earlier exit.
                TimeSpan spanTime = DateTime.Now - startTime;
                Debug.WriteLine(string.Format("【所要時間】FTPデータ設定アップロード: {0}秒 IPv4Address:{1} 結果:{2}", 
                    spanTime.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), strResult));
            }

            FUNC_ERR:

            return iDLLResult;
        }

        /// <summary>
        /// 設定アップロード3
        /// </summary>
        /// <remarks>
        /// 機種の共通部基本設定 | 映像画質設定 | プライバシマスキング設定 | バック
        /// フォーカス設定 を設定ファイルに応じて、処理を行う。
        ///　戻り値の種類
        /// 　:  5000 正常終了
        ///     7071  Setdata3(common) このAPI(Setdata3ParamToUpload)の呼出し時に、失敗を送信する
        /// </remarks>
        /// <param name="ipAddr">
        ///  IPアドレス
        /// </param>
        /// <param name="strSetData">
        /// カメラ種に依存しない設定ファイル
        /// </param>
        /// <param name="camNwInfo">
        /// カメラネットワーク情報（ポート開閉動作のために使用）
        /// </param>
        /// <param name="bHttps">
        /// 接続先でHTTPS通信行うか
        /// </param>
        /// <returns>
        /// DLLリターンコード
        /// </returns>
        //--------------------------------------------------------------
        public override int UploadSetdata3(
            IPAddress   ipAddr,
            string      strSetData,
            CamNetworkInfo camNwInfo,
            long        mergeFlg,
            [MarshalAs(UnmanagedType.U1)]bool bHttps 
        )
        {
            // Same sending loop as UploadSetdata1, but with requests from Setdata3ParamToUpload
            // and failures reported as ERR_DLL_SET_DATA3_SET_SETUP. Here the HTTP client is built
            // before parsing. camNwInfo and mergeFlg are only passed on to the parser.
            int iDLLResult = DeviceCtrl.DLL_OK;

            string strLoginPassword = m_strAdminPassword;
            string strLoginUserName = m_strAdminUserName;
            int httpPortNo = m_nHttpPortNo;
            ProtocolHttp http = new ProtocolHttp(ipAddr, httpPortNo, strLoginUserName, strLoginPassword);
            if (true == bHttps)
            {
                http.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
            }

            DateTime startTime = DateTime.Now;

            try
            {
                int[] iCGIhttpMethod = null;
                string[] strCGIName = null;
                string[] strCGIParm = null;
                bool[] breboot = null;

                // Setdata3ParamToUpload always assigns the arrays, using empty ones when nothing
                // matched, so ct can be 0; the loop then sends nothing and the method reports
                // success.
                iDLLResult = Setdata3ParamToUpload(strSetData, ref iCGIhttpMethod, ref strCGIName, ref strCGIParm, ref breboot, camNwInfo, mergeFlg);
                if (true != DeviceCtrl.IsSuccess(iDLLResult))
                {
                    throw new AdminConsoleException(iDLLResult);
                }

                string strRequestUri;
                string strResponseStr;
                int iStatusCode;
                WebResult result;

                // As in UploadSetdata1, POST failures take the DLL code as detail and GET failures
                // the HTTP status.
                int ct = strCGIName.Length;

                for (int i = 0; i < ct; i++)
                {
                    if (IP_HTTP_METHOD_POST == iCGIhttpMethod[i])
                    {
                        iStatusCode = -1;
                        strResponseStr = string.Empty;
                        iDLLResult = http.HttpPost(strCGIName[i], string.Empty, strCGIParm[i], ref iStatusCode, ref strResponseStr, bHttps);
                        if (true != http.IsSuccess(iDLLResult))
                        {
                            AcCommon.SharedInstance.AppLog.Write(string.Format("CGI Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}",
                                http.UriText, strCGIName[i], strCGIParm[i], iStatusCode, strResponseStr, http.LastOsError));
                            iDLLResult = DeviceCtrl.MakeDllRetCode(DeviceCtrl.ERR_DLL_SET_DATA3_SET_SETUP, iDLLResult);
                            goto FUNC_ERR;
                        }
                    }
                    else
                    {
                        strRequestUri = string.Format("{0}?{1}", strCGIName[i], strCGIParm[i]);
                        result = http.HttpGet(strRequestUri, ProtocolHttp.ResponseTypes.String, bHttps);
                        if (true != http.IsSuccess(result.StatusCode))
                        {
                            AcCommon.SharedInstance.AppLog.Write(string.Format("CGI Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}",
                                http.UriText, strCGIName[i], strCGIParm[i], result.StatusCode, result.ResponseString, http.LastOsError));
                            iDLLResult = DeviceCtrl.MakeDllRetCode(DeviceCtrl.ERR_DLL_SET_DATA3_SET_SETUP, result.StatusCode);
                            goto FUNC_ERR;
                        }
                    }
                }

                // Set only when all queued requests succeeded, which includes an empty queue.
                iDLLResult = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (AdminConsoleException exp)
            {
                WriteAppLog(exp);
                iDLLResult = exp.ErrorCode;
            }
            catch (Exception exp)
            {
                WriteAppLog(exp);
                // Unexpected exceptions map to the Setdata3 setup error with the generic detail
                // code.
                iDLLResult = DeviceCtrl.MakeDllRetCode(DeviceCtrl.ERR_DLL_SET_DATA3_SET_SETUP, DeviceCtrl.ERR_DETAIL_CODE);
            }
            finally
            {
                string strResult;
                if (DeviceCtrl.IsSuccess(iDLLResult))
                {
                    strResult = "OK";
                }
                else
                {
                    strResult = "NG";
                }

                DateTime endTime = DateTime.Now;
                TimeSpan spanTime = endTime - startTime;
                Debug.WriteLine(string.Format("【所要時間】付加情報設定3アップロード: {0}秒 IPv4Address:{1} 結果:{2}",
                    spanTime.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), strResult));
             }

            FUNC_ERR:

            return iDLLResult;
        }

        #endregion

        //--------------------------------------------------------------
        /// <summary>
        /// 最新ファームウェアバージョンへのアップデート終了を待つ
        /// </summary>
        /// <remarks>
        /// 機種依存部のため、sleepを入れています。
        /// </remarks>
        /// <returns>
        /// 動作結果
        /// </returns>
        //--------------------------------------------------------------
        protected override int WaitForEndofUpdateFirmware(
            IPAddress iPAddress,
            int httpPortNo,
            string userName,
            string password,
            [MarshalAs(UnmanagedType.U1)]bool bHttps
        )
        {
            #region 機種依存部は以下の引数を書き換える
            // Thread.Sleep takes milliseconds, so this blocks the calling thread for 60 seconds
            // before the shared wait logic in the base class starts.
            Thread.Sleep(60000);//リブート開始待ちの機能が無いから、ここは独自。
            #endregion

            // The address, port, credentials and bHttps are passed through unchanged.
            return base.WaitForEndofUpdateFirmware(iPAddress, httpPortNo, userName, password, bHttps);//共通処理
        }

        //--------------------------------------------------------
        /// <summary>
        /// 再起動（電源ボタンからのダウン、又は再起動通知）が実行されるのを待つ。
        /// </summary>
        /// <remarks>
        /// 機種依存部のため、sleepを入れています。
        /// </remarks>
        /// <returns>
        /// 動作結果
        /// </returns>
        //--------------------------------------------------------
        protected override int WaitForReboot()//sleepが必要
        {
            #region 機種依存部は以下の引数を書き換える

            // Blocks the calling thread for 60 seconds without contacting the camera.
            Thread.Sleep(60000);//リブート開始待ちの機能が無いから、ここは独自。
            #endregion

            // Always reports success after the sleep; nothing here confirms that a restart took
            // place.
            return DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
        }

        #region 設定ダウンロード関連

        //--------------------------------------------------------------
        /// <summary>
        /// システム設定情報取得
        /// </summary>
        /// <remarks>
        /// カメラの FTP によるファイル保存設定に従って、カメラへ接続し、
        /// システム設定情報が記載されたファイルを取得し、
        /// WINDWOWS 指定場所にダウンロードする。
        /// ダウンロードファイル名： WINDWOWS保存ファイル名 + .dat
        ///　戻り値の種類
        /// 　:  5000 正常終了
        ///     
        ///     既存定義の流用
        ///     -----------------------
        ///     5002  プログラムが異常終了
        ///     5010  FTP取得に失敗
        ///     5012  FTPポートが閉鎖できない
        ///     5011  FTPポートが開けない
        ///     5009  FTP接続に失敗しました
        /// </remarks>
        /// <param name="ipAddr">
        /// 機器IPv4アドレス
        /// </param>
        /// <param name="strWinSavePath">
        /// 保存フォルダー名：PC
        /// </param>
        /// <param name="strWinSaveFileName">
        /// 保存ファイル名：PC
        /// </param>
        /// <param name="camNwInfo">
        /// カメラネットワーク情報(ポート開閉動作のために使用)
        /// </param>
        /// <param name="bHttps">
        /// 接続先でHTTPS通信行うか
        /// </param>
        /// <returns>
        /// DLLリターンコード
        /// </returns>
        //--------------------------------------------------------------
        protected override int GetFTPInfo(
            IPAddress ipAddr,
            string strWinSavePath,
            string strWinSaveFileName,
            CamNetworkInfo camNwInfo,
            [MarshalAs(UnmanagedType.U1)]bool bHttps 
        )
        {
            // Reads a file from the camera over FTP into strWinSavePath as strWinSaveFileName plus
            // ".dat". Port handling matches UploadFTPInfo: with no camNwInfo the info is
            // downloaded and the FTP port opened if needed, and the finally block closes it again.
            // Codes: 7047, 5011, 5009 and 5013 as in the upload, 5010 for a failed file download,
            // 5012 for a failed close, 5007 for other exceptions.
            int iDLLResult = DeviceCtrl.DLL_OK;

            ProtocolFtpExt ftp = null;
            LogInfoFtp thisLog = null;

            bool bOpenUseCamNwInfo = false;

            string strLoginPassword = m_strAdminPassword;
            string strLoginUserName = m_strAdminUserName;
            int httpPortNo = m_nHttpPortNo;
            ProtocolHttp http = new ProtocolHttp(ipAddr, httpPortNo, strLoginUserName, strLoginPassword);
            if (true == bHttps)
            {
                http.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
            }

            DateTime startTime = DateTime.Now;
            
            try
            {
                // The drive, folder, file name, save-folder and unit-type values used below all
                // come from this object.
                thisLog = new LogInfoFtp(LogInfoFtp.UnitTypes.File, "C:\\", ".", "system.cfg", "C_Drive");

                // Creates the local target folder when missing; CreateDirectory also creates any
                // missing parent folders.
                if (Directory.Exists(strWinSavePath) == false)
                {
                    Directory.CreateDirectory(strWinSavePath);
                }

                if (null == camNwInfo)
                {
                    bOpenUseCamNwInfo = true;
                    camNwInfo = new CamNetworkInfo();
                    iDLLResult = camNwInfo.DownloadNetworkInfo(http, bHttps);
                    if (DeviceCtrl.IsSuccess(iDLLResult) != true)
                    {
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(7047, iDLLResult));
                    }
                    if (false == camNwInfo.CanAccessFtp)
                    {
                        iDLLResult = OpenPort(DeviceCtrl.UriSchemes.Ftp, http, String.Empty, bHttps);
                        if (true != DeviceCtrl.IsSuccess(iDLLResult))
                        {
                            throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5011, iDLLResult));
                        }
                    }
                }

                string LoginPassword1;
                string strLoginUserName1;
                int ftpPortNo;
                LoginPassword1 = m_strAdminPassword;
                strLoginUserName1 = m_strAdminUserName;
                ftpPortNo = m_nFtpPortNo;

                //FTP接続
                ftp = new ProtocolFtpExt(ipAddr, ftpPortNo, strLoginUserName1, LoginPassword1);
                // FTP login uses the admin user name and password with m_nFtpPortNo.
                iDLLResult = ftp.Connect();
                if (ftp.IsSuccess(iDLLResult) != true)
                {
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode( 5009, iDLLResult));
                }

                // Reply codes that DownloadFtpFolder treats as acceptable; only the folder branch
                // passes this list on.
                int[] intOkErrCmds = new int[] {
                    DeviceCtrl.FTP_ERR_CODE_ACTION_NOT_COMP__FILE_NOT_EXEC
                };

                //CD設定(ドライブ変更)
                if( false == string.IsNullOrEmpty(thisLog.DriveName) && "." != thisLog.DriveName)
                {
                    // Runs only when DriveName is set and not "."; the tolerated reply continues,
                    // any other failure ends with 5013.
                    iDLLResult = ftp.ChangeDirectory(thisLog.DriveName);
                    if (ftp.IsSuccess(iDLLResult) != true)
                    {
                        if (DeviceCtrl.FTP_ERR_CODE_ACTION_NOT_COMP__FILE_NOT_EXEC != iDLLResult)
                        {
                            throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5013, iDLLResult));
                        }
                        else
                        {
                            // The tolerated reply keeps the session open and continues.
                        }
                    }
                }

                //フォルダー情報格納場所からデータダウンロード
                if (LogInfoFtp.UnitTypes.Folder == thisLog.UnitType)
                {
                    // Folder mode copies the remote folder into strWinSavePath combined with
                    // SaveFolderName. A failure whose detail part is
                    // FTP_ERR_CODE_ACTION_NOT_COMP__FILE_NOT_EXEC is ignored; other failures are
                    // thrown with DownloadFtpFolder's own code.
                    iDLLResult = DownloadFtpFolder(ftp, thisLog.FolderName, Path.Combine(strWinSavePath, thisLog.SaveFolderName), intOkErrCmds);
                    if (true != DeviceCtrl.IsSuccess(iDLLResult) && DeviceCtrl.FTP_ERR_CODE_ACTION_NOT_COMP__FILE_NOT_EXEC != DeviceCtrl.GetDllErrDetail(iDLLResult))
                    {
                        throw new AdminConsoleException(iDLLResult);
                    }
                }
                else
                {
                    // File mode saves the remote file as strWinSaveFileName plus ".dat"; for
                    // example a save name of cam01 gives cam01.dat inside strWinSavePath.
                    string sFileName = string.Format("{0}", thisLog.FileName);
                    string sWindFileName = string.Format("{0}.dat", strWinSaveFileName);
                    iDLLResult = ftp.DownloadFile(sFileName, Path.Combine(strWinSavePath, sWindFileName));
                    // A failure whose detail part is the tolerated FTP reply is ignored, so a
                    // missing remote file still ends in success below; other failures map to 5010.
                    if (ftp.IsSuccess(iDLLResult) != true && DeviceCtrl.FTP_ERR_CODE_ACTION_NOT_COMP__FILE_NOT_EXEC != DeviceCtrl.GetDllErrDetail(iDLLResult))
                    {
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5010, iDLLResult));
                    }
                }

                // Disconnecting here lets the finally block's IsConnected check skip a second
                // disconnect on the normal path.
                ftp.Disconnect();

                // Success is reported even when the tolerated FTP reply was ignored above.
                iDLLResult = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (AdminConsoleException exp)
            {
                WriteAppLog(exp);
                iDLLResult = exp.ErrorCode;
            }
            catch (Exception exp)
            {
                WriteAppLog(exp);
                iDLLResult = DeviceCtrl.MakeDllRetCode(5007, DeviceCtrl.ERR_DETAIL_CODE);
            }
            finally
            {
                if (null != ftp && true == ftp.IsConnected)
                {
                    ftp.Disconnect();
                }

                // Same rule as in UploadFTPInfo: only the port this method opened is closed, and a
                // failed close replaces the result with 5012.
                if (true == bOpenUseCamNwInfo && null != camNwInfo && false == camNwInfo.CanAccessFtp &&
                    true == IsOpenedPort(DeviceCtrl.UriSchemes.Ftp))
                {
                    int iCloseResult = ClosePort(DeviceCtrl.UriSchemes.Ftp, http, String.Empty, bHttps);

                    if (!DeviceCtrl.IsSuccess(iCloseResult))
                    {
                        iDLLResult = DeviceCtrl.MakeDllRetCode(5012, iCloseResult);
                    }
                }

                string strResult;
                if (DeviceCtrl.IsSuccess(iDLLResult))
                {
                    strResult = "OK";
                }
                else
                {
                    strResult = "NG";
                }

                DateTime endTime = DateTime.Now;
                TimeSpan spanTime = endTime - startTime;
                Debug.WriteLine(string.Format("【所要時間】FTPサーバー設定情報取得: {0}秒 IPv4Address:{1} 結果:{2}", 
                    spanTime.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), strResult));
            }

            // Every path leaves through the finally block before this return.
            return iDLLResult;
        }


        //--------------------------------------------------------------
        /// <summary>
        /// マスク値データ取得
        /// </summary>
        /// <param name="ipAddr"></param>
        /// <param name="resData">返却データ</param>
        /// <param name="bHttps">
        /// 接続先でHTTPS通信行うか
        /// </param>
        //--------------------------------------------------------------
        protected override int GetSetdata_Mask(IPAddress ipAddr, ref byte[] resData, 
            [MarshalAs(UnmanagedType.U1)]bool bHttps )
        {
            // Makes no request to the camera: it returns a success code with resData as the caller
            // passed it, and writes the same timing line as the other transfer methods.
            int iDLLResult = DeviceCtrl.DLL_OK;
            DateTime startTime = DateTime.Now;

            try
            {
                resData = resData;
                iDLLResult = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (AdminConsoleException exp)
            {
                WriteAppLog(exp);
                iDLLResult = exp.ErrorCode;
            }
            catch (Exception exp)
            {
                WriteAppLog(exp);
                iDLLResult = DeviceCtrl.MakeDllRetCode(5007, DeviceCtrl.ERR_DETAIL_CODE);
            }
            finally
            {
                string strResult;
                if (DeviceCtrl.IsSuccess(iDLLResult))
                {
                    strResult = "OK";
                }
                else
                {
                    strResult = "NG";
                }
                DateTime endTime = DateTime.Now;
                TimeSpan spanTime = endTime - startTime;
                Debug.WriteLine(string.Format("【所要時間】付加情報設定2のマスク値データ取得: {0}秒 IPv4Address:{1} 結果:{2}",
                    spanTime.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), strResult));
            }

            return iDLLResult;
        }

        //--------------------------------------------------------------
        /// <summary>
        /// カメラ部データ取得
        /// </summary>
        /// <param name="ipAddr"></param>
        /// <param name="numData"></param>
        /// <param name="resData">返却データ</param>
        /// <param name="bHttps">
        /// 接続先でHTTPS通信行うか
        /// </param>
        //--------------------------------------------------------------
        protected override int GetCamEvr(IPAddress ipAddr, ref byte[] numData, ref byte[] addData, ref byte[] sizeData, 
                                                        ref byte[] resData, [MarshalAs(UnmanagedType.U1)]bool bHttps)
        {
            // Reads one block from the cam_evr CGI page and returns four byte arrays: address,
            // size, data and count. The response is HTML, and the text of the first three cells
            // marked class="CssTdLJ" is taken in order as address, size and data.
            int iDLLResult = DeviceCtrl.DLL_OK;

            string sResult1 = string.Empty;

            string strLoginPassword = m_strAdminPassword;
            string strLoginUserName = m_strAdminUserName;
            int httpPortNo = m_nHttpPortNo;
            ProtocolHttp http = new ProtocolHttp(ipAddr, httpPortNo, strLoginUserName, strLoginPassword);
            if (true == bHttps)
            {
                http.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
            }

            DateTime startTime = DateTime.Now;
            try
            {
                WebResult result = null;

                // Address and size are fixed in this query string, and numData below is always set
                // to a count of 1. An HTTP failure is thrown as 5007 with the status code as
                // detail.
                result = http.HttpGet("/cgi-bin/cam_evr?mode=re&add=E003&size=0E", ProtocolHttp.ResponseTypes.String, bHttps);//add(アドレス)を指定する
                if (http.IsSuccess(result.StatusCode) != true)
                {
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5007, result.StatusCode));
                }

                string sResult = string.Copy(result.ResponseString);
                int pos = 0;
                Encoding enc = Encoding.UTF8;

                //add
                pos = sResult.IndexOf("class=\"CssTdLJ\">", 0);
                // The marker class="CssTdLJ"> is 16 characters long, so pos + 16 is the first
                // character of the cell text, which runs to the next '<'; for a cell ending
                // ">E003<" the text read is E003.
                int pos2 = pos + 16;//評価文字列の位置を調整する
                int length1 = sResult.IndexOf("<", pos2) - pos2;
                // The cell is parsed as hex into a short and cast to ushort, so values from 8000
                // to FFFF survive: E003 parses to -8189 and casts back to 0xE003, while a value
                // above FFFF throws.
                ushort add = (ushort)short.Parse(sResult.Substring(pos2, length1), NumberStyles.AllowHexSpecifier);

                Byte[] value = BitConverter.GetBytes(add);
                Byte[] dataEvr = new byte[value.Length];
                // BitConverter gives host byte order, and the reversal puts the most significant
                // byte first on a little-endian host, so 0xE003 becomes E0 03.
                for (int i = 0; i < dataEvr.Length; i++)
                {
                    dataEvr[dataEvr.Length - i - 1] = value[i];
                }
 
                addData = dataEvr;
                
                //size
                pos = sResult.IndexOf("class=\"CssTdLJ\">", pos + 1);//次の評価文字列の位置を取得
                // The search resumes one past the previous marker to reach the next cell. The size
                // text is parsed the same way, but its bytes stay in host order, so 0E gives 0E 00
                // on a little-endian host.
                int pos3 = pos + 16;//評価文字列の位置を調整する
                int length2 = sResult.IndexOf("<", pos3) - pos3;
                ushort size = (ushort)short.Parse(sResult.Substring(pos3, length2), NumberStyles.AllowHexSpecifier);

                Byte[] value2 = BitConverter.GetBytes(size);
                sizeData = value2;

                //data
                pos = sResult.IndexOf("class=\"CssTdLJ\">", pos + 1);//次の評価文字列の位置を取得
                // The third cell's text is returned as UTF-8 bytes with no further parsing.
                pos = pos + 16;//評価文字列の位置を調整する
                int length = sResult.IndexOf("<", pos) - pos;//特定の文字列を取得する場合

                sResult1 = sResult.Substring(pos, length);

                Byte[] value3 = new Byte[enc.GetByteCount(sResult1)];
                value3 = enc.GetBytes(sResult1);
                resData = value3;
                
                //num
                ushort evrCount = (ushort)short.Parse(string.Format("01"), NumberStyles.AllowHexSpecifier);
                // The count is the constant 1, encoded as a two-byte ushort in host order (01 00
                // on a little-endian host).
                Byte[] value4 = BitConverter.GetBytes(evrCount);//Evr1件のみのため,個数は1
                numData = value4;

                iDLLResult = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);

            }
            catch (AdminConsoleException exp)
            {
                WriteAppLog(exp);
                iDLLResult = exp.ErrorCode;
            }
            catch (Exception exp)
            {
                WriteAppLog(exp);
                // Exceptions other than the HTTP failure, such as a missing cell or invalid hex
                // text, map to 5007 with the generic detail code.
                iDLLResult = DeviceCtrl.MakeDllRetCode(5007, DeviceCtrl.ERR_DETAIL_CODE);
            }
            finally
            {
                string strResult;
                if (DeviceCtrl.IsSuccess(iDLLResult))
                {
                    strResult = "OK";
                }
                else
                {
                    strResult = "NG";
                }

                DateTime endTime = DateTime.Now;
                TimeSpan spanTime = endTime - startTime;
                Debug.WriteLine(string.Format("【所要時間】カメラ部データ取得: {0}秒 IPv4Address:{1} 結果:{2}", 
                    spanTime.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), strResult));
            }

            return iDLLResult;
        }

        #endregion


        //--------------------------------------------------------------
        /// <summary>
        /// 設定アップロードその１
        /// </summary>
        /// <remarks>
        /// かめらに送信するスレーブの設定項目を抽出し
        /// 
        /// 現段階では、ここには分類処理だけを基本処理ルーチンへ記述
        /// </remarks>
        /// <param name="strSetData">
        /// カメラ種に依存しない設定ファイル
        /// </param>
        /// <returns>
        /// DLLリターンコード
        /// </returns>
        //--------------------------------------------------------------
        protected virtual int Setdata1ParamToUpload(
            string strSetData,
            ref int[] iCGIhttpMethod,
            ref string[] strCGIName, 
            ref string[] strCGIParm 
        )
        {
            // Builds up to five request groups in fixed order: set_basic, image_adjust (three
            // requests), privacymode, back_focus and set_vmdarea. A group is queued only when at
            // least one of its tags is found. Each value is read the same way: skip the tag plus
            // two characters, then stop two characters before the next line feed, or at the next
            // quote when no line feed follows.
            int iDLLResult = DeviceCtrl.DLL_OK;

            DateTime startTime = DateTime.Now;

            int p;
            int p_start;
            int p_length;
            string strParam = null;
            // Counts queued groups, not requests: the image_adjust group adds three requests but
            // increments this once. Only its test against zero is used.
            int iSetdata1CGINum = 0;

            List<int> iCGIhttpMethodList = new List<int>();
            List<string> strCGINameList = new List<string>();
            List<string> strCGIParmList = new List<string>();

            try
            {
                //基本設定

                List<string> cgiParm = new List<string>();

                for (int i = 0; i < SET_BASIC_502_TBL.Length; i++)
                {

                    p = 0;
                    p_start = 0;
                    p_length = 0;

                    // Adding ',' to the tag keeps a tag from matching the start of a longer one;
                    // the search always starts at 0, so the first matching line in the text is
                    // used.
                    p = strSetData.IndexOf(SET_BASIC_502_TBL[i] + ",", 0);//XMLタグ位置検索 基本設定  
                    if (0 <= p)
                    {
                        // Worked example: for the line TIMEDISP,"1" followed by CR LF at position
                        // 0, p_start is 0 + 8 + 2 = 10, the character 1.
                        p_start = p + SET_BASIC_502_TBL[i].Length + 2;//"="両隣2文字を含める""=""

                        //label: ex {label=2} の next }までの文字数
                        p_length = strSetData.IndexOf("\n", p_start) - 2 - p_start;//"="両隣2文字を含める"="               

                        // Continuing the example, the line feed is at 13, so p_length is 13 - 2 -
                        // 10 = 1 and the value is 1. On a last line with no line feed the length
                        // is negative, and the value ends at the next quote instead: 11 - 10 = 1.
                        if (p_length < 0)
                        {
                            p_length = strSetData.IndexOf("\"", p_start) - p_start;
                        }
                        // If both searches fail the length stays negative, Substring throws, and
                        // the general catch returns 5006.
                        strParam = strSetData.Substring(p_start, p_length);

                        //空白判断 ファイルにCAMIDがない時。
                        if (SET_BASIC_502_TBL[i] == "OSDNAME")//web情報が空の場合、未入力でカメラID カメラタイトル(OSD)+スペース16文字を送信
                        {
                            // A blank or whitespace-only OSDNAME is replaced by sixteen '+'
                            // characters, so camid is never sent empty; non-blank values are sent
                            // untrimmed.
                            string temp = strParam.Trim();
                            if (true == string.IsNullOrEmpty(temp))
                            {
                                strParam = "++++++++++++++++";
                            }
                        }

                        // Each found tag adds key=value with the key at the same index; for
                        // example an OSDSIZE value of 2 becomes display_size=2.
                        cgiParm.Add(string.Format("{0}={1}", SET_BASIC_PARAM_502_TBL[i], strParam));
                    }

                }

                // The collected pairs are joined by CombineCGIParms into one set_basic POST, and
                // the list is cleared so the next group starts empty.
                if( cgiParm.Count > 0 )
                {
                    iSetdata1CGINum++;
                    iCGIhttpMethodList.Add(IP_HTTP_METHOD_POST );
                    strCGINameList.Add(string.Format("/cgi-bin/set_basic"));
                    strCGIParmList.Add(CombineCGIParms(cgiParm));
                    cgiParm.Clear();
                }

                //映像画質設定

                for (int i = 0; i < IMAGE_ADJUST_502_TBL.Length; i++)
                {

                    p = 0;
                    p_start = 0;
                    p_length = 0;

                    // Special case for "BW,": a match counts only at position 0 or right after a
                    // line feed. In CLBW,"1" the text BW, is preceded by L, so it is skipped and
                    // the search moves on by one character.
                    if ("BW," == IMAGE_ADJUST_502_TBL[i])//特殊なタグ（ 指定したタグを見つけても、その次の文字が","だとダメ。「,」より先が改行ならOKとする。
                    {
                        while (true)
                        {
                            // Stops once p passes the end; IndexOf with a start equal to the
                            // length returns -1, which also ends the loop.
                            if (p > strSetData.Length)
                            {
                                break;
                            }

                            p = strSetData.IndexOf(IMAGE_ADJUST_502_TBL[i], p);//XMLタグ位置検索 映像画質設定

                            if (0 > p)
                            {
                                break;
                            }

                            // A match at position 0 counts as the start of a line.
                            string new_parm_1 = (0 == p) ? "\n" : strSetData.Substring(p - 1, 1);
                            if ("\n" == new_parm_1)
                            {
                                // The tag already includes its comma, so only one more character
                                // is skipped: for BW,"0" at position 0, p_start is 0 + 3 + 1 = 4,
                                // the character 0.
                                p_start = p + IMAGE_ADJUST_502_TBL[i].Length + 1;//","1文字を含める","

                                p_length = strSetData.IndexOf("\n", p_start) - 2 - p_start;//"="両隣2文字を含める"="

                                if (p_length < 0)
                                {
                                    p_length = strSetData.IndexOf("\"", p_start) - p_start;
                                }
                                string new_parm_2 = strSetData.Substring(p_start, p_length);

                                cgiParm.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_502_TBL[i], new_parm_2));
                                // Only the first line-start match is used.
                                break;
                            }

                            // Advancing by one after a rejected match makes IndexOf find the next
                            // occurrence rather than the same one.
                            p = p + 1;
                        }
                    }
                    else
                    {
                        // The other image tags are searched bare from position 0, and their first
                        // occurrence anywhere in the text is used.
                        p = strSetData.IndexOf(IMAGE_ADJUST_502_TBL[i], 0);//XMLタグ位置検索 映像画質設定
                        if (0 <= p)
                        {
                            p_start = p + IMAGE_ADJUST_502_TBL[i].Length + 2;//"="両隣2文字を含める""=""

                            p_length = strSetData.IndexOf("\n", p_start) - 2 - p_start;//"="両隣2文字を含める"="
                            
                            if (p_length < 0)
                            {
                                p_length = strSetData.IndexOf("\"", p_start) - p_start;
                            }
                            strParam = strSetData.Substring(p_start, p_length);

                            cgiParm.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_502_TBL[i], strParam));
                        }
                    }

                }

                // When any image value was found, three POSTs are queued in this order:
                // get_camdetail with picture=detail, then image_adjust twice with the same joined
                // body.
                if (cgiParm.Count > 0)
                {
                    iSetdata1CGINum++;

                    iCGIhttpMethodList.Add(IP_HTTP_METHOD_POST );
                    strCGINameList.Add(string.Format("/cgi-bin/get_camdetail"));
                    strCGIParmList.Add(string.Format("picture=detail"));

                    iCGIhttpMethodList.Add(IP_HTTP_METHOD_POST );
                    strCGINameList.Add(string.Format("/cgi-bin/image_adjust"));
                    strCGIParmList.Add(CombineCGIParms(cgiParm));

                    iCGIhttpMethodList.Add(IP_HTTP_METHOD_POST );//逆光補正画面(POST)
                    strCGINameList.Add(string.Format("/cgi-bin/image_adjust"));
                    strCGIParmList.Add(CombineCGIParms(cgiParm));
                    cgiParm.Clear();
                }

                //プライバシーマスク設定


                // 引数strSetDataをサーチ
                for (int i = 0; i < PRIVACYMODE_502_TBL.Length; i++)
                {
                    // Privacy tags are searched bare from position 0, and all values found go into
                    // one privacymode POST.
                    p = 0;
                    p_start = 0;
                    p_length = 0;

                    p = strSetData.IndexOf(PRIVACYMODE_502_TBL[i], 0);//XMLタグ位置検索 プライバシマスキング設定 
                    if (0 <= p)
                    {
                        p_start = p + PRIVACYMODE_502_TBL[i].Length + 2;//"="両隣2文字を含める""=""

                        p_length = strSetData.IndexOf("\n", p_start) - 2 - p_start;//"="両隣2文字を含める"="
                        if (p_length < 0)
                        {
                            p_length = strSetData.IndexOf("\"", p_start) - p_start;
                        }
                        strParam = strSetData.Substring(p_start, p_length);
                        cgiParm.Add(string.Format("{0}={1}", PRIVACYMODE_PARAM_502_TBL[i], strParam));
                    }
                }
                if (cgiParm.Count > 0)
                {
                    iSetdata1CGINum++;

                    iCGIhttpMethodList.Add(IP_HTTP_METHOD_POST );
                    strCGINameList.Add(string.Format("/cgi-bin/privacymode"));
                    strCGIParmList.Add(CombineCGIParms(cgiParm));
                    cgiParm.Clear();
                }

                //バックフォーカス設定

                p = 0;
                // Back focus is a single value: CLBW is four characters, p_start skips it plus two
                // characters, and the value is sent alone as cl_bw in its own back_focus POST.
                p_start = 0;
                p_length = 0;

                p = strSetData.IndexOf("CLBW", 0);//XMLタグ位置検索 バックフォーカス設定	
                if (0 <= p)
                {
                    p_start = p + 6;//4文字の"CLBW"だけを含める

                    p_length = strSetData.IndexOf("\n", p_start) - 2 - p_start;//"="両隣2文字を含める"="
                    
                    if (p_length < 0)
                    {
                        p_length = strSetData.IndexOf("\"", p_start) - p_start;
                    }
                    strParam = strSetData.Substring(p_start, p_length);

                    // The back_focus request is queued whenever CLBW is found, even when its value
                    // is empty.
                    iSetdata1CGINum++;

                    iCGIhttpMethodList.Add(IP_HTTP_METHOD_POST );
                    strCGINameList.Add(string.Format("/cgi-bin/back_focus"));
                    strCGIParmList.Add(string.Format("cl_bw={0}", strParam));

                }

                //VMD Area　設定


                // 引数strSetDataをサーチ
                for (int i = 0; i < VMDAREA_502_TBL.Length; i++)
                {
                    // VMD tags are searched bare from position 0, and their values are joined into
                    // one set_vmdarea POST.
                    p = 0;
                    p_start = 0;
                    p_length = 0;

                    p = strSetData.IndexOf(VMDAREA_502_TBL[i], 0);//XMLタグ位置検索 VMDエリア設定 
                    if (0 <= p)
                    {
                        p_start = p + VMDAREA_502_TBL[i].Length + 2;//"="両隣2文字を含める""=""

                        int temp = strSetData.IndexOf("\n", p_start) - 2 - p_start;
                        // A computed length of 0 is replaced by 2. With no line feed after the value
                        // (last line) the length is negative, and the value ends at the closing quote.
                        p_length = temp != 0 ? temp : 2;//"="両隣2文字を含める"="
                        if (p_length < 0)
                        {
                            p_length = strSetData.IndexOf("\"", p_start) - p_start;
                        }
                        strParam = strSetData.Substring(p_start, p_length);
                        cgiParm.Add(string.Format("{0}={1}", VMDAREA_PARAM_502_TBL[i], strParam));
                    }
                }
                if (cgiParm.Count > 0)
                {
                    iSetdata1CGINum++;

                    iCGIhttpMethodList.Add(IP_HTTP_METHOD_POST );
                    strCGINameList.Add(string.Format("/cgi-bin/set_vmdarea"));
                    strCGIParmList.Add(CombineCGIParms(cgiParm));
                    cgiParm.Clear();
                }

                // The ref arrays are assigned only when at least one group was queued; otherwise
                // they keep the caller's values, which UploadSetdata1 passes as null.
                if (iSetdata1CGINum > 0)
                {
                    iCGIhttpMethod = iCGIhttpMethodList.ToArray();
                    strCGIName = strCGINameList.ToArray();
                    strCGIParm = strCGIParmList.ToArray();
                }

                // Success is reported even when nothing was queued.
                iDLLResult = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (AdminConsoleException exp)
            {
                WriteAppLog(exp);
                iDLLResult = exp.ErrorCode;
            }
            catch (Exception exp)
            {
                WriteAppLog(exp);
                // Parsing errors, such as a negative Substring length, end here with 5006.
                iDLLResult = DeviceCtrl.MakeDllRetCode(5006, DeviceCtrl.ERR_DETAIL_CODE);
            }
            finally
            {
                string strResult;
                if (DeviceCtrl.IsSuccess(iDLLResult))
                {
                    strResult = "OK";
                }
                else
                {
                    strResult = "NG";
                }

                DateTime endTime = DateTime.Now;
                TimeSpan spanTime = endTime - startTime;
                Debug.WriteLine(string.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}", spanTime.TotalSeconds, strResult));
            }

            return iDLLResult;
        }

        //--------------------------------------------------------------
        /// <summary>
        /// 設定アップロードその２
        /// </summary>
        /// <remarks>
        /// かめらに送信するスレーブの設定項目を抽出し
        /// </remarks>
        /// <param name="strSetData">
        /// カメラ種に依存しない設定ファイル
        /// </param>
        /// <returns>
        /// DLLリターンコード
        /// </returns>
        //--------------------------------------------------------------
        protected virtual int Setdata3ParamToUpload(
            string strSetData,
            ref int[] iCGIhttpMethod,
            ref string[] strCGIName,
            ref string[] strCGIParm,
            ref bool[] breboot,
            CamNetworkInfo camNwInfo,
            long mergeFlg
        )
        {
            // Collects requests into four aligned lists through Setdata3ParamMergeFlgToUpload and
            // copies them to the ref arrays. Unlike Setdata1ParamToUpload the arrays are always
            // assigned, as empty arrays when nothing was found, so callers get a zero Length
            // rather than null.
            int iDLLResult = DeviceCtrl.DLL_OK;

            DateTime startTime = DateTime.Now;

            List<int> iCGIhttpMethodList = new List<int>();
            List<string> strCGINameList = new List<string>();
            List<string> strCGIParmList = new List<string>();
            List<bool> brebootList = new List<bool>();

            try
            {
                //基本設定
  
                Setdata3ParamMergeFlgToUpload(strSetData, iCGIhttpMethodList, strCGINameList, strCGIParmList, brebootList, mergeFlg);


                // The four lists gain one entry each per request, so the count of
                // iCGIhttpMethodList stands for all of them.
                if (iCGIhttpMethodList.Count > 0)
                {
                    iCGIhttpMethod= iCGIhttpMethodList.ToArray();
                    strCGIName = strCGINameList.ToArray();
                    strCGIParm = strCGIParmList.ToArray();
                    breboot = brebootList.ToArray();
                }
                else
                {
                    iCGIhttpMethod = new int[] { };
                    strCGIName = new string[] { };
                    strCGIParm = new string[] { };
                    breboot = new bool[] { };
                }

                iDLLResult = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (AdminConsoleException exp)
            {
                WriteAppLog(exp);
                iDLLResult = exp.ErrorCode;
            }
            catch (Exception exp)
            {
                WriteAppLog(exp);
                // An exception thrown inside Setdata3ParamMergeFlgToUpload, which has no handler
                // of its own, is reported here as 5006.
                iDLLResult = DeviceCtrl.MakeDllRetCode(5006, DeviceCtrl.ERR_DETAIL_CODE);
            }
            finally
            {
                string strResult;
                if (DeviceCtrl.IsSuccess(iDLLResult))
                {
                    strResult = "OK";
                }
                else
                {
                    strResult = "NG";
                }

                DateTime endTime = DateTime.Now;
                TimeSpan spanTime = endTime - startTime;
                Debug.WriteLine(string.Format("【所要時間】付加情報設定2パラメータ設定: {0}秒 結果:{1}", spanTime.TotalSeconds, strResult));
            }

            return iDLLResult;
        }

        //--------------------------------------------------------------
        /// <summary>
        /// 設定アップロード３内の、マージフラグのチェック
        /// </summary>
        /// <param name="strSetData"></param>
        /// <param name="iCGIhttpMethodList"></param>
        /// <param name="strCGINameList"></param>
        /// <param name="strCGIParmList"></param>
        /// <param name="mergeFlg"></param>
        /// <returns></returns>
        protected override int Setdata3ParamMergeFlgToUpload(string strSetData,
                                                        List<int> iCGIhttpMethodList,
                                                        List<string> strCGINameList, 
                                                        List<string> strCGIParmList,
                                                        List<bool> brebootList,
                                                        long mergeFlg
                                            )
        {
            // Appends requests to the four lists and returns how many groups it added, from 0 to
            // 5, with false for every brebootList entry. The title section runs only when
            // DeviceCtrl.UploadCam[0] is false, and the multicast sections only when UploadCam[1]
            // is false.
            int iSetdata3CGINum = 0;

            List<string> cgiParm = new List<string>();

            if (false == DeviceCtrl.UploadCam[0] )
            {
                //NP502
                string parsestr = "CAMTITLE";
                // CAMTITLE is searched bare from 0 and read with the same bounds as in
                // Setdata1ParamToUpload, then sent alone as cam_title in a set_basic POST.
                int p = strSetData.IndexOf(parsestr, 0);
                if (0 <= p)
                {
                    int p_start = p + parsestr.Length + 2;
                    int p_length = strSetData.IndexOf("\n", p_start) - 2 - p_start;
                    if (p_length < 0)
                    {
                        p_length = strSetData.IndexOf("\"", p_start) - p_start;
                    }
                    string strParam = strSetData.Substring(p_start, p_length);


                    // Assigned rather than incremented because this is the first group that can be
                    // added.
                    iSetdata3CGINum = 1;

                    iCGIhttpMethodList.Add(IP_HTTP_METHOD_POST);
                    strCGINameList.Add(string.Format("/cgi-bin/set_basic"));
                    strCGIParmList.Add(string.Format("cam_title={0}", strParam));
                    brebootList.Add(false);
                }
            }

            if (false == DeviceCtrl.UploadCam[1] )
            {
                // The key comes from CGI_MULTI_ADDR_TBL at the same index, so that table's order
                // must match SET_MPEG_MULTI_ADDR_ST1_TBL.
                for (int i = 0; i < SET_MPEG_MULTI_ADDR_ST1_TBL.Length; i++)
                {
                    int p = 0;
                  
                        while (0 <= p)
                        {
                            // The search restarts from p each time, so after a rejected match the
                            // next IndexOf finds a later occurrence.
                            p = strSetData.IndexOf(SET_MPEG_MULTI_ADDR_ST1_TBL[i], p);

                            if (0 > p)
                            {
                                break;
                              
                            }

                            // A match counts only when ',' follows the tag: MPEGMLADD inside
                            // MPEGMLADD_2 is followed by '_', so p moves on by one and the search
                            // continues. A tag at the very end of the text makes Substring throw,
                            // which ends in Setdata3ParamToUpload's 5006.
                            if ("," != strSetData.Substring(SET_MPEG_MULTI_ADDR_ST1_TBL[i].Length + p, 1))
                            {
                                p = p + 1;
                                if (p > strSetData.Length)
                                {
                                    break;
                                   
                                }
                                continue;
                            }

                            // The tag is followed by ',' and one more character, hence + 2,
                            // matching the bounds used elsewhere.
                            int p_start = p + SET_MPEG_MULTI_ADDR_ST1_TBL[i].Length +  2;
                            int p_length = strSetData.IndexOf("\n", p_start) - 2 - p_start;
                            if (p_length < 0)
                            {
                                p_length = strSetData.IndexOf("\"", p_start) - p_start;
                            }
                            string strParam = strSetData.Substring(p_start, p_length);

                            cgiParm.Add(string.Format("{0}={1}", CGI_MULTI_ADDR_TBL[i], strParam));
                            break;
                        }
        
                }
                // First-stream values found are joined into one set_mpeg POST.
                if (cgiParm.Count > 0)
                {
                    iSetdata3CGINum++;

                    iCGIhttpMethodList.Add(IP_HTTP_METHOD_POST );
                    strCGINameList.Add(string.Format("/cgi-bin/set_mpeg"));
                    strCGIParmList.Add(CombineCGIParms(cgiParm));
                    cgiParm.Clear();
                    brebootList.Add(false);
                }
            

                for (int i = 0; i < SET_MPEG_MULTI_ADDR_ST2_TBL.Length; i++)
                {
                    // Second-stream tags use a plain first match; their _2 suffix keeps them from
                    // matching the first-stream lines.
                    int p = strSetData.IndexOf(SET_MPEG_MULTI_ADDR_ST2_TBL[i], 0);
                    if (0 <= p )
                    {
                        int p_start = p + SET_MPEG_MULTI_ADDR_ST2_TBL[i].Length +  2;
                        int p_length = strSetData.IndexOf("\n", p_start) - 2 - p_start;
                        if (p_length < 0)
                        {
                            p_length = strSetData.IndexOf("\"", p_start) - p_start;
                        }
                        string strParam = strSetData.Substring(p_start, p_length);

                        cgiParm.Add(string.Format("{0}={1}", CGI_MULTI_ADDR_TBL[i], strParam));
                    }
                   
                }
                // Queued as set_mpeg_2 with the same key list.
                if (cgiParm.Count > 0)
                {
                    iSetdata3CGINum++;

                    iCGIhttpMethodList.Add(IP_HTTP_METHOD_POST );
                    strCGINameList.Add(string.Format("/cgi-bin/set_mpeg_2"));
                    strCGIParmList.Add(CombineCGIParms(cgiParm));
                    cgiParm.Clear();

                    brebootList.Add(false);
                }

                // The SET_H264_MULTI_ADDR_ST1_TBL tags use the same comma check as the first MPEG
                // stream and take their keys from CGI_MULTI_ADDR_TBL by index.
                for (int i = 0; i < SET_H264_MULTI_ADDR_ST1_TBL.Length; i++)
                {
                    int p = 0;

                   while (0 <= p)
                    {
                        p = strSetData.IndexOf(SET_H264_MULTI_ADDR_ST1_TBL[i], p);

                        if (0 > p)
                        {
                            break;
                          
                        }

                        if ("," != strSetData.Substring(SET_H264_MULTI_ADDR_ST1_TBL[i].Length + p, 1))
                        {
                            p = p + 1;
                            if (p > strSetData.Length)
                            {
                                break;
                                
                            }
                            continue;
                        }

                        int p_start = p + SET_H264_MULTI_ADDR_ST1_TBL[i].Length +  2;
                        int p_length = strSetData.IndexOf("\n", p_start) - 2 - p_start;
                        if (p_length < 0)
                        {
                            p_length = strSetData.IndexOf("\"", p_start) - p_start;
                        }
                        string strParam = strSetData.Substring(p_start, p_length);

                        cgiParm.Add(string.Format("{0}={1}", CGI_MULTI_ADDR_TBL[i], strParam));
                        break;
                    }
                }
                // Queued as set_h264.
                if (cgiParm.Count > 0)
                {
                    iSetdata3CGINum++;

                    iCGIhttpMethodList.Add(IP_HTTP_METHOD_POST );
                    strCGINameList.Add(string.Format("/cgi-bin/set_h264"));
                    strCGIParmList.Add(CombineCGIParms(cgiParm));
                    cgiParm.Clear();

                    brebootList.Add(false);
                }
  
                // The SET_H264_MULTI_ADDR_ST2_TBL tags use a plain first match, as for the second
                // MPEG stream.
                for (int i = 0; i < SET_H264_MULTI_ADDR_ST2_TBL.Length; i++)
                {
                    int p = strSetData.IndexOf(SET_H264_MULTI_ADDR_ST2_TBL[i], 0);
                    if (0 <= p)
                    {
                        int p_start = p + SET_H264_MULTI_ADDR_ST2_TBL[i].Length +  2;
                        int p_length = strSetData.IndexOf("\n", p_start) - 2 - p_start;
                        if (p_length < 0)
                        {
                            p_length = strSetData.IndexOf("\"", p_start) - p_start;
                        }
                        string strParam = strSetData.Substring(p_start, p_length);

                        cgiParm.Add(string.Format("{0}={1}", CGI_MULTI_ADDR_TBL[i], strParam));
                    }
                }
                // Queued as set_h264_2.
                if (cgiParm.Count > 0)
                {
                    iSetdata3CGINum++;

                    iCGIhttpMethodList.Add(IP_HTTP_METHOD_POST );
                    strCGINameList.Add(string.Format("/cgi-bin/set_h264_2"));
                    strCGIParmList.Add(CombineCGIParms(cgiParm));
                    cgiParm.Clear();

                    brebootList.Add(false);
                }
 
            }

            // Returns the number of groups added, from 0 to 5.
            return iSetdata3CGINum;
        }

        /// <summary>
        /// カメラEVR　アドレス/サイズ設定
        /// </summary>
        /// <remarks>
        /// スレーブ取得をするための準備処理を記述
        /// </remarks>
        protected virtual void CamEvrAddrSizeSet()
        {
            //共通処理なら、ここには処理を書かなくても良い
        }


        //--------------------------------------------------------------
        /// <summary>
        /// カメラEVR　アドレス/サイズ取得
        /// </summary>
        /// <remarks>
        /// スレーブ取得するためのアドレス/サイズを取得。
        /// 
        /// </remarks>
        /// <param name="GetCamEvrProcCnt">スレーブ取得処理回数</param>
        /// <param name="Addr">スレーブ取得のアドレス</param>
        /// <param name="Size">スレーブ取得のサイズ</param>
        /// <returns>カメラEVR取得フラグ</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        protected virtual bool CamEvrAddrSizeGet(int GetCamEvrProcCnt, ref string Addr, ref string Size)
        {
            // This class always returns false and leaves Addr and Size as passed; derived classes
            // can override it.
            return false;
        }
        
        /// FTP 情報：セットアップファイル名
        protected override void SetFTPInfo()
        {
            // UploadFTPInfo uses this name both for the local staging file and for the uploaded
            // file on the camera.
            m_NewSetupFileName = "np502setup.dat";
            // The FTP folder that UploadFTPInfo changes into before uploading.
            m_SetupFolerName = "C:\\";
        }
    }
}
