/*
 * Turns Admin menu setting text into HTTP CGI requests for one camera model and sends them,
 * fetches a settings file from the camera over FTP, and adds a mask-area record read from the
 * camera to a settings buffer. UploadSetdata1 first calls Setdata1ParamToUpload, which scans the
 * text with paired key and parameter-name tables and groups the values it finds into requests. It
 * then sends them in list order and stops at the first failure. GetFTPInfo may open the camera's
 * FTP port over HTTP before connecting, and closes that port again in its finally block. Most
 * methods turn exceptions into DLL return codes and write an OK/NG timing line to debug output.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Serialization;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// カメラ・レコーダー共通制御DLL用カメラ制御クラス（SF346用）
    /// </summary>
    public class CamCtrlSF346 : CamCtrlNP502
    {
        #region フィールド

        /// <summary>
        /// Keys searched for in the setting text. Entry i pairs with IMAGE_ADJUST_PARAM_346_TBL[i],
        /// so both arrays must keep the same length and order. The "BW," entry includes its comma,
        /// and Setdata1ParamToUpload compares against that exact literal to choose its line-start
        /// search branch.
        /// </summary>
        protected static string[] IMAGE_ADJUST_346_TBL = { "WHITEBAL",             // ホワイトバランス
                                                    "APERTURE",               //解像度
                                                    "SENSITIVITY",            //低照度(キメ調整)
                                                    "BLC",                    //逆光補正
                                                    "ALCELC",                 //主被写体優先　"2", "3"
                                                    "WDR",                    //WDR
                                                    "SHUTTER",				      // シャッター
                                                    "AGC",					        // AGC
                                                    "DNR",					        // DNR
                                                    "CHROMA",				        // カラー調整
                                                    "PEDESTAL",				      // 黒レベル調整
                                                    "BW,",				    // 黒テレカラー調整
                                                    "BWLEVEL",				    // 黒テレカラー切換レベル
                                                    "BWTIME",				      // 黒テレカラー切換モード
                                                    "DARKCOMP",				    // 暗部補正,
                                                    "RVOL",                 //赤みのレベル調整
                                                    "BVOL",                 //青みのレベル調整
                                                    "FACESD"                //被写体検出のレベル調整
                                                  };
        /// <summary>
        /// Parameter names sent to image_adjust, index-matched to IMAGE_ADJUST_346_TBL. Each found
        /// value is emitted as name=value, for example agc=5.
        /// </summary>
        protected static string[] IMAGE_ADJUST_PARAM_346_TBL = { "whitebalance", 		                   //ホワイトバランス
                                                        "sharpness", 			                 //解像度
                                                        "slowshutter", 			               //低照度(キメ調整)
                                                        "blc", 				                     //逆光補正
                                                        "alc_elc",			                   //主被写体優先 "7", "8",
                                                        "sd",				                     //WDR
                                                        "shutter", 			                   // シャッター
                                                        "agc", 					                 // AGC
                                                        "dnr", 					                 // DNR
                                                        "chroma", 				                 // カラー調整
                                                        "pedestal", 				               // 黒レベル調整
                                                        "black_white", 				             // 黒テレカラー調整
                                                        "black_white_level", 			         // 黒テレカラー切換レベル
                                                        "black_white_time", 			         // 黒テレカラー切換モード
                                                        "dark_revise", 				             // 暗部補正
                                                        "rvol",					                   //赤みのレベル調整 $PRM$_3320_2_0_0_1$
                                                        "bvol",					                   //青みのレベル調整 $PRM$_3320_2_0_0_1$
                                                        "sd_face"                          //被写体検出のレベル調整 $PRM$_3320_4_0_0_1$
                                                      };
        /// <summary>
        /// Single key for the mask area. Its value is converted from a bit string to hexadecimal
        /// before it is sent, unlike the keys in the other tables.
        /// </summary>
        protected static string[] IMAGE_ADJUST_346_TBL2 = { "CGI_IMAGE_ADJUST_MASKAREA" };   //画面表示調整
        /// <summary>
        /// The name carries a second query parameter, so the emitted pair reads
        /// mask=set&amp;maskarea=&lt;hex&gt;.
        /// </summary>
        protected static string[] IMAGE_ADJUST_PARAM_346_TBL2 = { "mask=set&maskarea" };     //マスク値情報
        /// <summary>
        /// Privacy-zone keys, index-matched to PRIVACYMODE_PARAM_346_TBL. All found pairs go into
        /// one privacymode request.
        /// </summary>
        protected static string[] PRIVACYMODE_346_TBL = { "PRVULX1",                        //Zone1左右座標
                                                 "PRVULY1",                                //Zone1上下座標
                                                 "PRVBRX1",                                //Zone1:サイズ(横)
                                                 "PRVBRY1",                                //Zone1:サイズ(縦)
                                                 "PRVULX2",                                //Zone2左右座標
                                                 "PRVULY2",                                //Zone2上下座標
                                                 "PRVBRX2",                                //Zone2:サイズ(横)
                                                 "PRVBRY2",                                //Zone2:サイズ(縦)
                                                 "PRVMODE1",                               //Zone1:プライバシーゾーンの模様
                                                 "PRVMODE2"                                //Zone2:プライバシーゾーンの模様
                                                 };
        /// <summary>
        /// Parameter names for the privacymode CGI, in the same order as PRIVACYMODE_346_TBL.
        /// </summary>
        protected static string[] PRIVACYMODE_PARAM_346_TBL = { "area1_ulx",               //Zone1左右座標
                                                       "area1_uly",                       //Zone1上下座標
                                                       "area1_brx",                       //Zone1:サイズ(横)
                                                       "area1_bry",                       //Zone1:サイズ(縦)
                                                       "area2_ulx",                       //Zone2左右座標
                                                       "area2_uly",                       //Zone2上下座標
                                                       "area2_brx",                       //Zone2:サイズ(横)
                                                       "area2_bry",                       //Zone2:サイズ(縦)
                                                       "zone1_display",                   //Zone1:プライバシーゾーンの模様
                                                       "zone2_display"                    //Zone2:プライバシーゾーンの模様
                                                       };
        /// <summary>
        /// Motion-area keys, index-matched by position to VMDAREA_PARAM_346_TBL; both arrays hold
        /// 29 entries. Matching uses the first occurrence of the key anywhere in the text. Where
        /// one key begins another, such as VMDSENSE and VMDSENSE2, the line order of the input
        /// decides which line is read.
        /// </summary>
        protected static string[] VMDAREA_346_TBL = { "VMDULX1",                           //VMD1:Zone1
                                             "VMDULY1",                                    //VMD1:Zone1
                                             "VMDBRX1",                                    //VMD1:Zone1
                                             "VMDBRY1",                                    //VMD1:Zone1
                                             "VMDULX2",                                    //VMD1:Zone2
                                             "VMDULY2",                                    //VMD1:Zone2
                                             "VMDBRX2",                                    //VMD1:Zone2
                                             "VMDBRY2",                                    //VMD1:Zone2
                                             "VMDULX3",                                    //VMD1:Zone3
                                             "VMDULY3",                                    //VMD1:Zone3
                                             "VMDBRX3",                                    //VMD1:Zone3
                                             "VMDBRY3",                                    //VMD1:Zone3
                                             "VMDULX4",                                    //VMD1:Zone4
                                             "VMDULY4",                                    //VMD1:Zone4
                                             "VMDBRX4",                                    //VMD1:Zone4
                                             "VMDBRY4",                                    //VMD1:Zone4
                                             "VMDAREA",                                    //VMD2:エリア1-4選択
                                             "VMDAREA2",                                   //VMD2:エリア1
                                             "VMDAREA3",                                   //VMD2:エリア2
                                             "VMDAREA4",                                   //VMD2:エリア3
                                             "VMDSTATUS1",                                 //VMD2:エリア4
                                             "VMDSTATUS2",                                 //VMD3:Sense/Area Threshold：ゾーン1
                                             "VMDSTATUS3",                                 //VMD3:Sense/Area Threshold：ゾーン2
                                             "VMDSTATUS4",                                 //VMD3:Sense/Area Threshold：ゾーン3
                                             "VMDSENSE",                                   //VMD3:Sense/Area Threshold：ゾーン4
                                             "VMDSENSE2",                                  //VMD4:Sense
                                             "VMDSENSE3",                                  //VMD4:Sense
                                             "VMDSENSE4",                                  //VMD4:Sense
                                             "VMDLIGHTC"                                   //VMD4:Sense
                                             };
        /// <summary>
        /// Parameter names for set_vmdarea. Pairing is by index only, so VMDAREA maps to area1_th,
        /// VMDSTATUS1 to area1_state and VMDLIGHTC to suspend_ld.
        /// </summary>
        protected static string[] VMDAREA_PARAM_346_TBL = { "area1_ulx",                   //VMD1:Zone1
                                                   "area1_uly",                           //VMD1:Zone1
                                                   "area1_brx",                           //VMD1:Zone1
                                                   "area1_bry",                           //VMD1:Zone1
                                                   "area2_ulx",                           //VMD1:Zone2
                                                   "area2_uly",                           //VMD1:Zone2
                                                   "area2_brx",                           //VMD1:Zone2
                                                   "area2_bry",                           //VMD1:Zone2
                                                   "area3_ulx",                           //VMD1:Zone3
                                                   "area3_uly",                           //VMD1:Zone3
                                                   "area3_brx",                           //VMD1:Zone3
                                                   "area3_bry",                           //VMD1:Zone3
                                                   "area4_ulx",                           //VMD1:Zone4
                                                   "area4_uly",                           //VMD1:Zone4
                                                   "area4_brx",                           //VMD1:Zone4
                                                   "area4_bry",                           //VMD1:Zone4
                                                   "area1_th",                            //VMD2:ゾーン1:Area Threshold
                                                   "area2_th",                            //VMD2:ゾーン2:Area Threshold
                                                   "area3_th",                            //VMD2:ゾーン3:Area Threshold
                                                   "area4_th",                            //VMD2:ゾーン4:Area Threshold
                                                   "area1_state",                         //VMD2:エリア1-4選択
                                                   "area2_state",                         //VMD3:Sense/Area Threshold：ゾーン1
                                                   "area3_state",                         //VMD3:Sense/Area Threshold：ゾーン2
                                                   "area4_state",                         //VMD3:Sense/Area Threshold：ゾーン3
                                                   "area_sens",                           //VMD3:Sense/Area Threshold：ゾーン4
                                                   "area_sens2",                          //VMD4:Sense
                                                   "area_sens3",                          //VMD4:Sense
                                                   "area_sens4",                          //VMD4:Sense
                                                   "suspend_ld"                           //VMD4:Sense
                                                   };
        #endregion

        /// <summary>
        /// Returns the fixed value 60 for every instance, without reading any state.
        /// </summary>
        public override int ModelNo
        {
            get { return 60; }
        }

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CamCtrlSF346()
        {
        }
        #endregion

        #region カメラ個別情報ダウンロード関連制御

        /// <summary>
        /// カメラ個別情報ダウンロード処理
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="strWinSavePath">PCの保存フォルダパス</param>
        /// <param name="strWinSaveFileName">PCの保存ファイル名</param>
        /// <param name="bHttps">プロトコル</param>
        /// <returns>処理結果</returns>
        public override int DownloadSetupFile(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, bool bHttps)
        {
            // All work goes to the inherited FTP-port download with the fourth argument fixed to
            // false, and its return code is passed back unchanged.
            return DownloadSetupFile_FtpPort(ipAddr, strWinSavePath, strWinSaveFileName, false, bHttps);
        }
        #endregion

        #region カメラ個別情報アップロード関連制御
        /// <summary>
        /// カメラ個別情報アップロード１処理
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="strSetData">アップロードパラメータ</param>
        /// <param name="bHttps">プロトコル</param>
        /// <returns>処理結果</returns>
        public override int UploadSetdata1(IPAddress ipAddr, string strSetData, bool bHttps)
        {
            // The initial success value is overwritten at once by the conversion result.
            int nRetCode = CommonDefine.RET_SUCCESS;
            int errorCode = 0;

            AdminConsoleException ex = null;
            // Reused variable: it first holds the response text of each POST, and then the OK/NG
            // word for the timing log.
            string strResult = "OK";
            Exception genEx = null;

            string strBuff = null;
            ProtocolHttp obProtHttp = null;
            WebResult webResult = null;

            string[] CGIName = null;
            string[] CGIParm = null;
            int[] CGIhttpMethod = null;

            // Start time for the elapsed-seconds debug line written in finally.
            DateTime dtStart = System.DateTime.Now;
            try
            {
                // Adminメニューのパラメータ設定を画面停止プロトコルのパラメータ値に変換
                nRetCode = Setdata1ParamToUpload(strSetData, ref CGIhttpMethod, ref CGIName, ref CGIParm);
                // If the conversion failed, its code is thrown so that the AdminConsoleException
                // catch returns it unchanged.
                if (false == DeviceCtrl.IsSuccess(nRetCode))
                {
                    throw new AdminConsoleException(nRetCode);
                }

                //Httpプロトコル実行用インスタンス作成
                obProtHttp = new ProtocolHttp(ipAddr, m_nHttpPortNo, m_strAdminUserName, m_strAdminPassword);
                // When HTTPS is used, the host is given as the address text.
                if (bHttps)
                {
                    // With HTTPS the host is set to the dotted address text built from the raw
                    // address bytes.
                    obProtHttp.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
                }

                // The three arrays from Setdata1ParamToUpload are parallel, so one index selects
                // the method, the CGI path and the parameters of the same request.
                var cgiPrmLength = CGIName.Length;

                // Requests are sent strictly in list order. For each image or mask group this
                // means get_camdetail comes first, followed by two image_adjust calls.
                for (var cgiPrmIndex = 0; cgiPrmIndex < cgiPrmLength; cgiPrmIndex++)
                {
                    // Method code 1 selects POST and any other value selects GET.
                    // Setdata1ParamToUpload in this class adds only 1, so every request it builds
                    // goes as POST.
                    if (1 == CGIhttpMethod[cgiPrmIndex])
                    {
                        // Both outputs are reset before each POST, so a failure log shows only
                        // this request's HTTP state and response.
                        errorCode = -1;
                        strResult = string.Empty;

                        // The CGI path is the first argument and the combined parameter string the
                        // third; the second is passed empty.
                        nRetCode = obProtHttp.HttpPost(CGIName[cgiPrmIndex], string.Empty, CGIParm[cgiPrmIndex], ref errorCode, ref strResult, bHttps);
                        if (obProtHttp.IsSuccess(nRetCode) == false)
                        {
                            // The log line records the URI, CGI, parameters, HTTP state, response
                            // text and last OS error, so the failing request can be found.
                            SharedInstance.AppLog.Write(string.Format("CGI Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}"
                                                        , obProtHttp.UriText, CGIName[cgiPrmIndex], CGIParm[cgiPrmIndex], errorCode, strResult, obProtHttp.LastOsError));
                            // Returning from inside try still runs finally, so the timing line is
                            // written, but requests later in the list are not sent.
                            return DeviceCtrl.MakeDllRetCode(CommonDefine.LOCATION_IM_FOR_OUTDOOR31P_UPLOAD_CGI_UPLOAD_SETDATA1, nRetCode);
                        }
                    }
                    else
                    {
                        // For GET the parameters are joined to the CGI path as a query string, for
                        // example /cgi-bin/privacymode?area1_ulx=10.
                        strBuff = string.Format("{0}?{1}", CGIName[cgiPrmIndex], CGIParm[cgiPrmIndex]);
                        webResult = obProtHttp.HttpGet(strBuff, ProtocolHttp.ResponseTypes.String, bHttps);
                        if (obProtHttp.IsSuccess(webResult.StatusCode) == false)
                        {
                            SharedInstance.AppLog.Write(string.Format("CGI Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}"
                                                        , obProtHttp.UriText, CGIName[cgiPrmIndex], CGIParm[cgiPrmIndex], webResult.StatusCode, webResult.ResponseString, obProtHttp.LastOsError));
                            // The HTTP status code itself becomes the detail part of the returned
                            // DLL code.
                            return DeviceCtrl.MakeDllRetCode(CommonDefine.LOCATION_IM_FOR_OUTDOOR31P_UPLOAD_CGI_UPLOAD_SETDATA1, webResult.StatusCode);
                        }
                    }
                }

                // Reached only when every request in the list succeeded.
                nRetCode = DeviceCtrl.MakeDllRetCode(CommonDefine.LOCATION_PROC_COMPLETE, CommonDefine.PROC_NORMAL);

            }
            catch (AdminConsoleException exp)
            {
                ex = exp;
                WriteAppLog(ex);
                // The exception already carries a complete DLL code, so it is returned as it is.
                nRetCode = ex.ErrorCode;
            }
            catch (Exception exp)
            {
                genEx = exp;
                WriteAppLog(genEx);
                // Any other exception is reported under the upload location with the
                // caught-exception detail code.
                nRetCode = DeviceCtrl.MakeDllRetCode(CommonDefine.LOCATION_IM_FOR_OUTDOOR31P_UPLOAD_CGI_UPLOAD_SETDATA1, CommonDefine.DLLERRCODE_CAUGHT_EXCEPTION);
            }
            finally
            {
                // This only chooses the "OK" or "NG" text for the timing log.
                if (DeviceCtrl.IsSuccess(nRetCode))
                {
                    strResult = "OK";
                }
                else
                {
                    strResult = "NG";
                }

                // Elapsed time covers the conversion and all requests, including runs that end
                // early.
                TimeSpan timeCost = DateTime.Now - dtStart;
                Debug.WriteLine(string.Format("【所要時間】付加情報設定1アップロード: {0}秒 IPv4Address:{1} 結果:{2}", timeCost.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), strResult));
            }

            return nRetCode;
        }

        /// <summary>
        /// FTPサーバー設定情報の取得処理
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="strWinSavePath">PCの保存フォルダパス</param>
        /// <param name="strWinSaveFileName">PCの保存ファイル名</param>
        /// <param name="camNwInfo">カメラネットワーク情報</param>
        /// <param name="bHttps">プロトコル</param>
        /// <returns>処理結果</returns>
        protected override int GetFTPInfo(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, CamNetworkInfo camNwInfo, bool bHttps)
        {
            // Holds the current step's code; the finally block may still replace it if closing the
            // port fails.
            int nRetCode = CommonDefine.RET_SUCCESS;

            int nTemp;

            ProtocolFtpExt obProtFtp = null;
            LogInfoFtp logInfo = null;
            ProtocolHttp obProtHttp;

            string useDriveName = null;
            int[] intFtpErrCodes = null;

            string remoteFTPFilePath = null;
            string ftpSaveFileName = null;

            AdminConsoleException ex = null;
            // Holds only the OK/NG word for the timing debug line.
            string APPLOG_RET_VALUE;
            Exception genEx = null;
            // Set only when this call fetched the network info itself. The finally block uses it
            // so that the call closes only a port it may have opened.
            bool autoConnectReq = false;

            DateTime dtStart = System.DateTime.Now;

            // Created before try so that finally can use the same HTTP session to close the FTP
            // port, even when the FTP steps fail.
            obProtHttp = new ProtocolHttp(ipAddr, m_nHttpPortNo, m_strAdminUserName, m_strAdminPassword);
            if (bHttps)
            {
                // For HTTPS the host is given as the dotted address text.
                obProtHttp.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
            }

            try
            {
                //カメラのドライブ名は"C:¥"でないといけないため固定値にする
                logInfo = new LogInfoFtp(LogInfoFtp.UnitTypes.File, @"C:\", ".", "system.cfg", "C_Drive");

                useDriveName = strWinSavePath;
                // The local save folder is created when it is missing, so the file write below has
                // a target directory.
                if (System.IO.Directory.Exists(strWinSavePath) == false)
                {
                    System.IO.Directory.CreateDirectory(strWinSavePath);
                }

                // When the caller passes no network info, this call downloads it. When the caller
                // supplies it, the port is neither opened nor closed here.
                if (null == camNwInfo)
                {
                    autoConnectReq = true;
                    camNwInfo = new CamNetworkInfo();

                    nRetCode = camNwInfo.DownloadNetworkInfo(obProtHttp, bHttps);
                    if (DeviceCtrl.IsSuccess(nRetCode) == false)
                    {
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(CommonDefine.LOCATION_GET_FTPINFO_GET_NETWORK_INFO, nRetCode));
                    }

                    // The FTP port is opened over HTTP only when the camera reports that FTP is
                    // not accessible.
                    if (camNwInfo.CanAccessFtp == false)
                    {
                        nRetCode = OpenPort(DeviceCtrl.UriSchemes.Ftp, obProtHttp, string.Empty, bHttps);
                        if (DeviceCtrl.IsSuccess(nRetCode) == false)
                        {
                            throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(CommonDefine.LOCATION_GET_FTPINFO_INIT_FTPINFO, nRetCode));
                        }
                    }
                }

                //FTP情報初期化
                obProtFtp = new ProtocolFtpExt(ipAddr, m_nFtpPortNo, m_strAdminUserName, m_strAdminPassword);

                //ログインまで実行
                nRetCode = obProtFtp.Connect();
                // Connect covers login; a failure is reported under the relogin location.
                if (obProtFtp.IsSuccess(nRetCode) == false)
                {
                    throw (new AdminConsoleException(DeviceCtrl.MakeDllRetCode(CommonDefine.LOCATION_GET_FTPINFO_RELOGIN, nRetCode)));
                }

                //ディレクトリ変更後の適切なエラーコードが550だったため、550のみを"正常終了扱い"にする
                intFtpErrCodes = new int[1] { 550 };

                // The directory change is tried only for a real drive name, meaning one that is
                // neither empty nor ".".
                if (string.IsNullOrEmpty(logInfo.DriveName) == false && "." != logInfo.DriveName)
                {
                    //カメラのFTPサーバーにDriveディレクトリがあるかどうか確認する
                    nRetCode = obProtFtp.ChangeDirectory(logInfo.DriveName);
                    if (obProtFtp.IsSuccess(nRetCode) == false)
                    {
                        // A 550 on the directory change does not fail the call: the session logs
                        // out and in again, and the download runs from the login folder.
                        if (550 != nRetCode)
                        {
                            // Any failure code other than 550 aborts the whole fetch.
                            throw (new AdminConsoleException(DeviceCtrl.MakeDllRetCode(CommonDefine.LOCATION_GET_FTPINFO_CHG_FTPDIR_DRIVE, nRetCode)));
                        }

                        //550処理後の処理(=ログアウト)
                        obProtFtp.Disconnect();

                        // After the logout the session logs in again, so the download below starts
                        // from the login folder.
                        nRetCode = obProtFtp.Connect();
                        if (obProtFtp.IsSuccess(nRetCode) == false)
                        {
                            throw (new AdminConsoleException(DeviceCtrl.MakeDllRetCode(CommonDefine.LOCATION_GET_FTPINFO_RELOGIN, nRetCode)));
                        }
                    }
                }

                //DL対象がフォルダなら、FTPサーバーのフォルダをダウンロード対象とする
                if (LogInfoFtp.UnitTypes.Folder == logInfo.UnitType)
                {
                    // Folder mode copies the remote folder into a subfolder of the save path. A
                    // detail code of 550, meaning missing data, is accepted as well as success.
                    nRetCode = DownloadFtpFolder(obProtFtp, logInfo.FolderName, Path.Combine(strWinSavePath, logInfo.SaveFolderName), intFtpErrCodes);
                    if (DeviceCtrl.IsSuccess(nRetCode)
                        || 550 == DeviceCtrl.GetDllErrDetail(nRetCode))
                    {
                        //SakusIIIモデル用の処理追加の可能性を考慮して、あえて、処理をスルーする
                    }
                    else
                    {
                        throw (new AdminConsoleException(DeviceCtrl.MakeDllRetCode(CommonDefine.LOCATION_GET_FTPINFO_LOG_DETAIL_DL, nRetCode)));
                    }
                }
                else
                {
                    // The remote path is the bare file name, so it resolves against the current
                    // FTP directory: the drive directory, or the login folder after a 550.
                    remoteFTPFilePath = String.Format("{0}", logInfo.FileName);
                    // The local name gets ".dat" appended; for example, strWinSaveFileName "cam01"
                    // is saved as cam01.dat in strWinSavePath.
                    ftpSaveFileName = string.Format("{0}.dat", strWinSaveFileName);

                    nRetCode = obProtFtp.DownloadFile(remoteFTPFilePath, Path.Combine(strWinSavePath, ftpSaveFileName));
                    if ((false == obProtFtp.IsSuccess(nRetCode))
                        && (550 != DeviceCtrl.GetDllErrDetail(nRetCode)))
                    {
                        //戻り値が550 (=DL対象のデータが存在しない) は処理完了扱い
                        throw new AdminConsoleException(nRetCode);
                    }
                }

                //カメラのFTPサーバーからログアウト
                obProtFtp.Disconnect();

                // Success is set only after the download and the logout both completed inside try.
                nRetCode = DeviceCtrl.MakeDllRetCode(CommonDefine.LOCATION_PROC_COMPLETE, CommonDefine.PROC_NORMAL);
            }
            catch (AdminConsoleException exp)
            {
                ex = exp;
                WriteAppLog(ex);
                // The thrown code is already a full DLL code.
                nRetCode = ex.ErrorCode;
            }
            catch (Exception exp)
            {
                genEx = exp;
                WriteAppLog(genEx);
                // Unexpected exceptions map to the leave location with the caught-exception
                // detail.
                nRetCode = DeviceCtrl.MakeDllRetCode(CommonDefine.LOCATION_GET_FTPINFO_LEAVE, CommonDefine.DLLERRCODE_CAUGHT_EXCEPTION);
            }
            finally
            {
                //正常時以外の場合を考慮して"FTPサーバーからログアウト"は finally で実施する
                if (null != obProtFtp
                    && obProtFtp.IsConnected)
                {
                    // Runs on every path, so an early throw still ends the FTP session.
                    obProtFtp.Disconnect();
                }

                //自動で開放したFTPポートを閉じる
                if ((autoConnectReq == true) && (null != camNwInfo) && (false == camNwInfo.CanAccessFtp)
                    && IsOpenedPort(DeviceCtrl.UriSchemes.Ftp))
                {
                    // All three conditions must hold: this call fetched the network info, the
                    // camera had FTP closed, and the port is now marked open.
                    nTemp = ClosePort(DeviceCtrl.UriSchemes.Ftp, obProtHttp, string.Empty, bHttps);
                    if (false == DeviceCtrl.IsSuccess(nTemp))
                    {
                        // A failed close replaces the result code, so a run whose download
                        // succeeded can still return an error.
                        nRetCode = DeviceCtrl.MakeDllRetCode(CommonDefine.LOCATION_GET_FTPINFO_INIT_FTP_STOP, nTemp);
                    }
                }

                // OK/NG reflects the final code, including a port-close failure.
                if (DeviceCtrl.IsSuccess(nRetCode))
                {
                    APPLOG_RET_VALUE = "OK";
                }
                else
                {
                    APPLOG_RET_VALUE = "NG";
                }

                TimeSpan timeCost = DateTime.Now - dtStart;
                Debug.WriteLine(string.Format("【所要時間】FTPサーバー設定情報取得: {0}秒 IPv4Address:{1} 結果:{2}", timeCost.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), APPLOG_RET_VALUE));
            }

            return nRetCode;
        }

        /// <summary>
        /// マスク値データの取得処理
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="resData">マスク値データ</param>
        /// <param name="bHttps">プロトコル</param>
        /// <returns>処理結果</returns>
        protected override int GetSetdata_Mask(IPAddress ipAddr, ref byte[] resData, bool bHttps)
        {
            // Overwritten by either the success code or an error code before returning.
            int nRetCode = CommonDefine.RET_SUCCESS;
            int optSize, ret;
            byte[] wSetdataBuf;
            string res;
            byte[] tbyTempBuf;
            byte[] tbyTempBuf2;
            string tempParm;
            Encoding utf8Encoding;
            int ptr;

            WebResult wresult = null;

            AdminConsoleException ex = null;
            Exception genEx = null;
            String APPLOG_RET_VALUE;
            string strBuff = null;
            ProtocolHttp protocolHttp = null;

            DateTime dtStart = System.DateTime.Now;

            try
            {
                wresult = null;

                // HTTP通信Command送信
                protocolHttp = new ProtocolHttp(ipAddr, m_nHttpPortNo, m_strAdminUserName, m_strAdminPassword);
                if (bHttps)
                {
                    protocolHttp.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
                }

                // The mask=start request returns page text, which is expected to contain a script
                // assignment to sMaskArea.
                strBuff = string.Format("/cgi-bin/image_adjust?mask=start");
                wresult = protocolHttp.HttpGet(strBuff, ProtocolHttp.ResponseTypes.String, bHttps);
                if (protocolHttp.IsSuccess(wresult.StatusCode) == false)
                {
                    // The literal 5007 is used as the location both here and in the general catch
                    // below.
                    throw (new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5007, wresult.StatusCode)));
                }

                res = string.Copy(wresult.ResponseString);

                ptr = 0;
                utf8Encoding = System.Text.Encoding.UTF8;
                // The value is taken from just after "var sMaskArea=" up to the next semicolon.
                // For example, "var sMaskArea=1F00;" gives 1F00.
                ptr = res.IndexOf("var sMaskArea=", 0);

                var pos = ptr + "var sMaskArea=".Length;
                var length = res.IndexOf(";", pos) - pos;
                tempParm = res.Substring(pos, length);

                // The value is tagged with the key name and a comma, which is the key that
                // Setdata1ParamToUpload searches for later.
                strBuff = "CGI_IMAGE_ADJUST_MASKAREA," + tempParm;

                // The tag is encoded as UTF-8 bytes before it is appended.
                tbyTempBuf2 = utf8Encoding.GetBytes(strBuff);

                tbyTempBuf = new byte[tbyTempBuf2.Length];
                tbyTempBuf = utf8Encoding.GetBytes(strBuff);

                // The new buffer is the old bytes followed by the tag, with no separator added.
                // For example, 10 existing bytes and a 30-byte tag give 40 bytes.
                wSetdataBuf = new byte[resData.Length + tbyTempBuf.Length];

                for (int i = 0; i < resData.Length; i++)
                {
                    wSetdataBuf[i] = resData[i];
                }
                for (int i = 0; i < tbyTempBuf.Length; i++)
                {
                    wSetdataBuf[resData.Length + i] = tbyTempBuf[i];
                }
                // Replaces the caller's array reference. The original array is left untouched.
                resData = wSetdataBuf;

                nRetCode = DeviceCtrl.MakeDllRetCode(CommonDefine.LOCATION_PROC_COMPLETE, CommonDefine.PROC_NORMAL);
            }
            catch (AdminConsoleException exp)
            {
                WriteAppLog(exp);
                // AdminConsoleException codes pass through unchanged.
                nRetCode = exp.ErrorCode;
            }
            catch (Exception exp)
            {
                WriteAppLog(exp);
                // Any other exception, including a failed parse of the page text, returns location
                // 5007 with the caught-exception detail.
                nRetCode = DeviceCtrl.MakeDllRetCode(5007, CommonDefine.DLLERRCODE_CAUGHT_EXCEPTION);
            }
            finally
            {
                if (DeviceCtrl.IsSuccess(nRetCode))
                {
                    APPLOG_RET_VALUE = "OK";
                }
                else
                {
                    APPLOG_RET_VALUE = "NG";
                }

                // Elapsed time covers the HTTP request and the buffer build.
                TimeSpan timeCost = DateTime.Now - dtStart;
                Debug.WriteLine(string.Format("【所要時間】付加情報設定2のマスク値データ取得: {0}秒 IPv4Address:{1} 結果:{2}", timeCost.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), APPLOG_RET_VALUE));
            }

            return nRetCode;
        }

        /// <summary>
        /// カメラ部データの取得処理
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="numData">アップロードデータ数</param>
        /// <param name="addData">アドレス配列</param>
        /// <param name="sizeData">データサイズ配列</param>
        /// <param name="resData">データ</param>
        /// <param name="bHttps">プロトコル</param>
        /// <returns>処理結果</returns>
        protected override int GetCamEvr(IPAddress ipAddr, ref byte[] numData, ref byte[] addData, ref byte[] sizeData, ref byte[] resData, bool bHttps)
        {
            // Always replaced by the completion code inside try.
            int nRetCode = CommonDefine.RET_SUCCESS;

            string strResult;

            DateTime dtStart = System.DateTime.Now;
            try
            {
                // All four outputs are set to null and success is returned. No request is made,
                // and ipAddr is used only in the timing log.
                addData = null;
                sizeData = null;
                resData = null;
                numData = null;

                // Success is returned even though no camera data is produced.
                nRetCode = DeviceCtrl.MakeDllRetCode(CommonDefine.LOCATION_PROC_COMPLETE, CommonDefine.PROC_NORMAL);
            }
            catch (AdminConsoleException exp)
            {
                WriteAppLog(exp);
                nRetCode = exp.ErrorCode;
            }
            catch (Exception exp)
            {
                WriteAppLog(exp);
                nRetCode = DeviceCtrl.MakeDllRetCode(CommonDefine.LOCATION_GETCAMEVR_LEAVE, CommonDefine.DLLERRCODE_CAUGHT_EXCEPTION);
            }
            finally
            {
                if (DeviceCtrl.IsSuccess(nRetCode))
                {
                    strResult = "OK";
                }
                else
                {
                    strResult = "NG";
                }

                TimeSpan timeCost = DateTime.Now - dtStart;
                Debug.WriteLine(string.Format("【所要時間】カメラ部データ取得: {0}秒 IPv4Address:{1} 結果:{2}", timeCost.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), strResult));
            }

            return nRetCode;
        }

        /// <summary>
        /// Adminメニューのパラメータ設定を画面停止プロトコルのパラメータ値に変換
        /// </summary>
        /// <param name="strSetData">設定値</param>
        /// <param name="iCGIhttpMethod">格納先CGIのHttp通信受付数</param>
        /// <param name="strCGIName">格納先CGI名</param>
        /// <param name="strCGIParm">格納先CGIパラメータ</param>
        /// <returns>処理結果</returns>
        protected override int Setdata1ParamToUpload(string strSetData, ref int[] iCGIhttpMethod, ref string[] strCGIName, ref string[] strCGIParm)
        {
            // Reports only whether the parsing ran; finding no keys at all is still a success.
            int nRetCode = CommonDefine.RET_SUCCESS;

            // Position of the current key match; -1 when IndexOf finds nothing.
            int nStrHit = 0;
            // Counts request groups, not requests. It decides whether the output arrays are
            // assigned at the end.
            int nSetIndex = 0;
            int nStrStart = 0;
            int nStrSize = 0;
            int nCharLen = 0;
            string ofv = null;
            string ofvtmp = null;
            string tmpCGIName = null;
            StringBuilder watkStr = null;
            string cgiParm = null;
            string tmpstrs = null;
            // CGI paths, one per request, kept parallel with hitCGIArray and strCGIpmeTbl.
            List<string> strCGINameList = new List<string>();
            // Method code for each request. Every entry added here is 1, which UploadSetdata1
            // sends as POST.
            List<int> hitCGIArray = new List<int>();

            // name=value pairs gathered for the current group. The list is cleared after each
            // group is turned into requests.
            List<string> strCGInmeTbl = new List<string>();
            // Combined parameter string for each request, parallel with strCGINameList.
            List<string> strCGIpmeTbl = new List<string>();

            AdminConsoleException ex = null;
            Exception genEx = null;
            String APPLOG_RET_VALUE;
            DateTime dtStart = System.DateTime.Now;

            try
            {
                // Each image key is looked up independently; keys missing from the text are
                // skipped.
                for (int i = 0; i < IMAGE_ADJUST_346_TBL.Length; i++)
                {
                    nStrHit = 0;
                    nStrStart = 0;
                    nStrSize = 0;

                    // For the BW key the match must start a line. For example, the "BW," inside a
                    // CLBW line is preceded by L rather than a newline, so it is skipped.
                    if (IMAGE_ADJUST_346_TBL[i] == "BW,")
                    {
                        // 黒テレカラー調整は行頭のBW,に一致した最初の項目のみ出力する
                        while (true)
                        {
                            // Stops the scan once the position passes the end of the text.
                            if (nStrHit > strSetData.Length)
                            {
                                break;
                            }
                            // Searches again from the last position, which moves forward one
                            // character after each mid-line hit.
                            nStrHit = strSetData.IndexOf(IMAGE_ADJUST_346_TBL[i], nStrHit);
                            if (nStrHit >= 0)
                            {
                                // A match at position 0 counts as being at the start of a line.
                                tmpstrs = (0 == nStrHit) ? "\n" : strSetData.Substring(nStrHit - 1, 1);
                                if (tmpstrs == "\n")
                                {
                                    // The key already includes its comma, so skipping one more
                                    // character lands on the first character of the value, the
                                    // same offset the other keys reach with +2.
                                    nStrStart = nStrHit + IMAGE_ADJUST_346_TBL[i].Length + 1;
                                    // The arithmetic fits a line of the form KEY,"value" followed
                                    // by CR LF. For BW,"1"\r\n at offset 0, the start is 4 and the
                                    // newline is at 7, so the size is 7-2-4 = 1 and the value is
                                    // 1.
                                    nStrSize = strSetData.IndexOf("\n", nStrStart) - 2 - nStrStart;
                                    // With no newline after the value the size goes negative, so
                                    // the closing quote ends the value instead, as on a last line
                                    // with no line break.
                                    if (nStrSize < 0)
                                    {
                                        nStrSize = strSetData.IndexOf("\"", nStrStart) - nStrStart;
                                    }
                                    // If neither a newline nor a quote follows, Substring throws
                                    // and the general catch returns the conversion error code.
                                    tmpstrs = strSetData.Substring(nStrStart, nStrSize);
                                    strCGInmeTbl.Add(IMAGE_ADJUST_PARAM_346_TBL[i] + "=" + tmpstrs);
                                    // Only the first line-start match is used.
                                    break;
                                }
                                // A mid-line hit moves the search one character forward and tries
                                // again.
                                nStrHit++;
                            }
                            else
                            {
                                break;
                            }

                        }
                    }
                    else
                    {
                        // Other keys take their first occurrence anywhere in the text, with no
                        // check that it starts a line.
                        nStrHit = strSetData.IndexOf(IMAGE_ADJUST_346_TBL[i], 0);
                        if (nStrHit >= 0)
                        {
                            // Key plus two characters skips the comma and the opening quote. For
                            // AGC,"5"\r\n at offset 0, the start is 5 and the newline is at 8, so
                            // the size is 8-2-5 = 1 and the value is 5.
                            nStrStart = nStrHit + IMAGE_ADJUST_346_TBL[i].Length + 2;
                            nStrSize = strSetData.IndexOf("\n", nStrStart) - 2 - nStrStart;
                            if (nStrSize < 0)
                            {
                                nStrSize = strSetData.IndexOf("\"", nStrStart) - nStrStart;
                            }
                            tmpstrs = strSetData.Substring(nStrStart, nStrSize);
                            strCGInmeTbl.Add(IMAGE_ADJUST_PARAM_346_TBL[i] + "=" + tmpstrs);
                        }
                    }
                }
                // Found image values produce three requests: get_camdetail with picture=detail,
                // then image_adjust twice. Both image_adjust requests are built from the same
                // unchanged pair list.
                if (strCGInmeTbl.Count > 0)
                {
                    nSetIndex++;  // setコマンド送信数更新
                    hitCGIArray.Add(1); // substartのRequest
                    strCGINameList.Add(String.Format("/cgi-bin/get_camdetail")); //cgiName
                    strCGIpmeTbl.Add(String.Format("picture=detail")); // CGIパラメータ
                    hitCGIArray.Add(1); // substartのRequest
                    strCGINameList.Add(String.Format("/cgi-bin/image_adjust")); //cgiName
                    strCGIpmeTbl.Add(CombineCGIParms(strCGInmeTbl)); // CGIパラメータ
                    // 上記の1～2回目の表裏切換設定(表/裏)
                    hitCGIArray.Add(1); // substartのRequest
                    strCGINameList.Add(String.Format("/cgi-bin/image_adjust")); //cgiName
                    strCGIpmeTbl.Add(CombineCGIParms(strCGInmeTbl));
                    strCGInmeTbl.Clear();
                }


                // Same lookup for the mask table; its single entry takes the bit-conversion
                // branch.
                for (int i = 0; i < IMAGE_ADJUST_346_TBL2.Length; i++)
                {
                    nStrHit = 0;
                    nStrStart = 0;
                    nStrSize = 0;

                    if (IMAGE_ADJUST_346_TBL2[i] == "CGI_IMAGE_ADJUST_MASKAREA")
                    {
                        nStrHit = strSetData.IndexOf(IMAGE_ADJUST_346_TBL2[i], 0);
                        if (nStrHit >= 0)
                        {
                            // Value offset and size follow the same key+2 and CR LF rule as the
                            // image keys.
                            nStrStart = nStrHit + IMAGE_ADJUST_346_TBL2[i].Length + 2;
                            nStrSize = strSetData.IndexOf("\n", nStrStart) - 2 - nStrStart;
                            if (nStrSize < 0)
                            {
                                nStrSize = strSetData.IndexOf("\"", nStrStart) - nStrStart;
                            }
                            cgiParm = strSetData.Substring(nStrStart, nStrSize);

                            watkStr = new StringBuilder();
                            // A 48-character value is read as eight-character groups, most
                            // significant character first. For example, "10000001" gives 128 + 1 =
                            // 129, written as 81, and six groups give 12 hex digits.
                            if (cgiParm.Length == 48) // 48ビットあるかどうか
                            {
                                for (var i2 = 0; i2 < cgiParm.Length; i2 = i2+8)
                                    {
                                        int tmpInt10 = 0;
                                        int nShift = 7;
                                        for (int n = 0; n < 8; n++)
                                        {
                                            tmpstrs = cgiParm.Substring(n + i2, 1);
                                            int tmpInt;
                                            // A character that does not parse as an integer adds
                                            // nothing to the byte. A digit above 1 is shifted the
                                            // same way, so the sum can exceed 255 and print more
                                            // than two hex digits.
                                            if (true == Int32.TryParse(tmpstrs, out tmpInt))
                                            {
                                                tmpInt10 = ((tmpInt << nShift) + tmpInt10);
                                            }
                                            nShift--;
                                        }
                                        watkStr.Append(string.Format("{0:x2}", tmpInt10));
                                    }
                                }
                            else
                            {
                                // Any other length produces a fixed string of twelve zero
                                // characters, the same width as a converted 48-bit value.
                                watkStr.Append("000000000000"); // 48bit
                            }
                            cgiParm = watkStr.ToString();

                            // Hex letters are uppercased; for example, 81ff00000000 becomes
                            // 81FF00000000.
                            cgiParm = cgiParm.ToUpper();
                            // The pair becomes mask=set&maskarea=<hex> because of the parameter
                            // name in the table.
                            strCGInmeTbl.Add(IMAGE_ADJUST_PARAM_346_TBL2[i] + "=" + cgiParm);
                        }
                    }
                    else
                    {
                        // Branch for table entries other than the mask key: the value is copied
                        // and uppercased without bit conversion.
                        nStrHit = strSetData.IndexOf(IMAGE_ADJUST_346_TBL2[i], 0);
                        if (nStrHit >= 0)
                        {
                            nStrStart = nStrHit + IMAGE_ADJUST_346_TBL2[i].Length + 2;
                            nStrSize = strSetData.IndexOf("\n", nStrStart) - 2 - nStrStart;
                            if (nStrSize < 0)
                            {
                                nStrSize = strSetData.IndexOf("\"", nStrStart) - nStrStart;
                            }
                            tmpstrs = strSetData.Substring(nStrStart, nStrSize);
                            tmpstrs = tmpstrs.ToUpper();
                            strCGInmeTbl.Add(IMAGE_ADJUST_PARAM_346_TBL2[i] + "=" + tmpstrs);
                        }
                    }
                }
                // The mask pair produces the same three-request pattern as the image group:
                // get_camdetail, then image_adjust twice.
                if (strCGInmeTbl.Count > 0)
                {
                    nSetIndex++;  // setコマンド送信数更新
                    hitCGIArray.Add(1); // substartのRequest
                    strCGINameList.Add(String.Format("/cgi-bin/get_camdetail")); //cgiName
                    strCGIpmeTbl.Add(String.Format("picture=detail")); // CGIパラメータ
                    hitCGIArray.Add(1); // substartのRequest
                    strCGINameList.Add(String.Format("/cgi-bin/image_adjust")); //cgiName
                    strCGIpmeTbl.Add(CombineCGIParms(strCGInmeTbl)); // CGIパラメータ
                    // 上記の1～2回目の表裏切換設定(表/裏)
                    hitCGIArray.Add(1); // substartのRequest
                    strCGINameList.Add(String.Format("/cgi-bin/image_adjust")); //cgiName
                    strCGIpmeTbl.Add(CombineCGIParms(strCGInmeTbl));
                    strCGInmeTbl.Clear();
                }


                // Privacy keys use the first occurrence anywhere in the text and the key+2 offset.
                for (int i = 0; i < PRIVACYMODE_346_TBL.Length; i++)
                {
                    nStrHit = 0;
                    nStrStart = 0;
                    nStrSize = 0;

                    nStrHit = strSetData.IndexOf(PRIVACYMODE_346_TBL[i], 0);
                    if (nStrHit >= 0)
                    {
                        nStrStart = nStrHit + PRIVACYMODE_346_TBL[i].Length + 2;
                        nStrSize = strSetData.IndexOf("\n", nStrStart) - 2 - nStrStart;
                        if (nStrSize < 0)
                        {
                            nStrSize = strSetData.IndexOf("\"", nStrStart) - nStrStart;
                        }
                        tmpstrs = strSetData.Substring(nStrStart, nStrSize);
                        strCGInmeTbl.Add(PRIVACYMODE_PARAM_346_TBL[i] + "=" + tmpstrs);
                    }
                }
                // All privacy pairs are sent together in one privacymode request.
                if (strCGInmeTbl.Count > 0)
                {
                    nSetIndex++;  // setコマンド送信数更新
                    hitCGIArray.Add(1); // substartのRequest
                    strCGINameList.Add(String.Format("/cgi-bin/privacymode")); //cgiName
                    strCGIpmeTbl.Add(CombineCGIParms(strCGInmeTbl)); // CGIパラメータ
                    strCGInmeTbl.Clear();
                }

                // 後焦点の設定
                nStrHit = 0;
                // The back-focus key is handled on its own, outside the tables.
                nStrStart = 0;
                nStrSize = 0;
                // The CLBW search is not restricted to line starts; its first occurrence anywhere
                // is used.
                nStrHit = strSetData.IndexOf("CLBW", 0);

                if (nStrHit >= 0)
                {
                    // The 4 is the length of "CLBW"; the extra 2 skips the comma and the opening
                    // quote.
                    nStrStart = nStrHit + 4 + 2;
                    nStrSize = strSetData.IndexOf("\n", nStrStart) - 2 - nStrStart;
                    if (nStrSize < 0)
                    {
                        nStrSize = strSetData.IndexOf("\"", nStrStart) - nStrStart;
                    }
                    tmpstrs = strSetData.Substring(nStrStart, nStrSize);
                    // Adds a single back_focus request carrying cl_bw=value.
                    nSetIndex++;  // setコマンド送信数更新
                    hitCGIArray.Add(1); // substartのRequest
                    strCGINameList.Add(String.Format("/cgi-bin/back_focus")); //cgiName
                    strCGIpmeTbl.Add("cl_bw" + "=" + tmpstrs);
                }

                // 映像変化検出エリア設定１
                for (int i = 0; i < VMDAREA_346_TBL.Length; i++)
                {
                    // Motion-area keys use the first occurrence anywhere in the text, as the
                    // privacy keys do.
                    nStrHit = 0;
                    nStrStart = 0;
                    nStrSize = 0;

                    nStrHit = strSetData.IndexOf(VMDAREA_346_TBL[i], 0);
                    if (nStrHit >= 0)
                    {
                        nStrStart = nStrHit + VMDAREA_346_TBL[i].Length + 2;
                        nStrSize = strSetData.IndexOf("\n", nStrStart) - 2 - nStrStart;
                        // In this group only, a computed size of zero is widened to two characters
                        // before the negative-size check.
                        if (nStrSize == 0)
                        {
                            nStrSize = 2;
                        }
                        if (nStrSize < 0)
                        {
                            nStrSize = strSetData.IndexOf("\"", nStrStart) - nStrStart;
                        }
                        tmpstrs = strSetData.Substring(nStrStart, nStrSize);
                        strCGInmeTbl.Add(VMDAREA_PARAM_346_TBL[i] + "=" + tmpstrs);
                    }
                }
                // All motion-area pairs are sent together in one set_vmdarea request.
                if (strCGInmeTbl.Count > 0)
                {
                    nSetIndex++;  // setコマンド送信数更新
                    hitCGIArray.Add(1); // substartのRequest
                    strCGINameList.Add(String.Format("/cgi-bin/set_vmdarea")); //cgiName
                    strCGIpmeTbl.Add(CombineCGIParms(strCGInmeTbl)); // CGIパラメータ
                    strCGInmeTbl.Clear();
                }

                // The output arrays are assigned only when at least one group was built; otherwise
                // the ref arguments keep whatever the caller passed in.
                if (nSetIndex > 0)
                {
                    iCGIhttpMethod = hitCGIArray.ToArray();
                    strCGIName = strCGINameList.ToArray();
                    strCGIParm = strCGIpmeTbl.ToArray();
                }
                // Completion is returned whether or not any key matched.
                nRetCode = DeviceCtrl.MakeDllRetCode(CommonDefine.LOCATION_PROC_COMPLETE, CommonDefine.PROC_NORMAL);
            }
            catch (AdminConsoleException exp)
            {
                ex = exp;
                WriteAppLog(ex);
                nRetCode = ex.ErrorCode;
            }
            catch (Exception exp)
            {
                genEx = exp;
                WriteAppLog(genEx);
                // Parse failures, such as a Substring with a negative size, are reported under the
                // conversion location.
                nRetCode = DeviceCtrl.MakeDllRetCode(CommonDefine.LOCATION_SETDATA1_PARAM_TO_UPLOAD, CommonDefine.DLLERRCODE_CAUGHT_EXCEPTION);
            }
            finally
            {
                if (DeviceCtrl.IsSuccess(nRetCode))
                {
                    APPLOG_RET_VALUE = "OK";
                }
                else
                {
                    APPLOG_RET_VALUE = "NG";
                }

                TimeSpan timeCost = DateTime.Now - dtStart;
                // Unlike the other timing lines, this one carries no address, because no camera is
                // contacted here.
                Debug.WriteLine(string.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}", timeCost.TotalSeconds, APPLOG_RET_VALUE));
            }

            return nRetCode;
        }


        /// <summary>
        /// FTP情報初期化処理
        /// </summary>
        protected override void SetFTPInfo()
        {
            // Sets two inherited fields and nothing else; no network access takes place.
            m_NewSetupFileName = "sp306setup.dat";
            m_SetupFolerName = @"C:\";
        }

        #endregion

    }
}
