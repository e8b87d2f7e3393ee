/*
 * Reads and writes one camera model's settings over HTTP or HTTPS and fetches a configuration file
 * over FTP, overriding steps of CamCtrlNP502. For reading, CamEvrAddrSizeSet fills static
 * address/size tables. GetCamEvr then takes the current phase from m_GetCamEvrProcCnt, maps it to
 * a memory block through CamEvrAddrSizeGet and reads that block with the cam_evr CGI;
 * GetSetdata_Mask appends the mask area to the data gathered so far. For writing,
 * Setdata1ParamToUpload cuts values out of the saved setup text by key and pairs them with
 * parallel CGI parameter tables, and UploadSetdata1 sends the resulting requests in order,
 * stopping at the first failure. GetFTPInfo opens the FTP port when it has to look up the network
 * state itself, and closes it again afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Diagnostics;
using System.Globalization;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// カメラ処理クラス
    /// </summary>
    public class CamCtrlSW395 : CamCtrlNP502
    {
        #region 定数
        /// 付加情報データ1アップロード スレッド削除待機時間　[ms]
        private const int UPLOAD_SETDATA1_SLEEP_AFTER_REBOOT = 300000;
        /// ファームアップ終了後の復元処理待機時間　[ms]
        private const int WAIT_AFTER_FIRMUPDATE = 240000;
        /// FTPサーバー設定情報バイナリファイル名
        private const string SETUP_FILENAME = "sc385setup.dat";
        /// FTPサーバー設定情報バイナリ保存先ドライブ
        private const string SETUP_FOLDERNAME = @"C:\";

        #endregion

        #region 定数テーブル
        /// <summary>
        /// カメラ/EVR データ取得アドレス/サイズテーブル
        /// </summary>
        protected static int[,] CAM_EVR_395_DAT;

		/// <summary>
		/// 撮像系 VMDデータ取得アドレス/サイズテーブル
		/// </summary>
        protected static int[,] CAM_VMD_395_DAT;

		/// <summary>
		/// プライバシーデータ取得アドレス/サイズテーブル
		/// </summary>
		protected static int[,] CAM_PRIVACY_395_DAT;

		/// <summary>
        /// 画像系データ取得アドレス/サイズテーブル
		/// </summary>
        protected static int[,] CAM_PRISET_395_DAT;

		/// <summary>
		/// 自動監視系データ取得アドレス/サイズテーブル
		/// </summary>
        protected static int[,] CAM_AUTOPAN_395_DAT;
        #endregion

        #region 変数定義

        // カメラ機能設定：CGIに送信する付加情報テーブル
        protected static string[] SET_CAMFUNC_395_TBL = new string[]
        {
                "PREHOME", "PREAUTO", "PRESELF", "PREIMHOLD",
                "ZOOM", "PTZDPMODE", "PTZTILT", "PTZENDLESS",
                "STABILIZER"
        };

        // カメラ機能設定：CGIのパラメータテーブル
        protected static string[] SET_CAMFUNC_PARAM_395_TBL = new string[]
        {
                "hp", "atmode", "selfreturn", "imghold",
                "elzoom", "ptz_display", "tlimit", "endless",
                "stabilizer"
        };

        // カメラ画像設定基本 変数
        protected static string[] SET_BASIC_395_TBL = new string[]
        {
                "TIMEDISP", "OSDPOSI", "OSDSIZE", "OSDNAMEDISP", "OSDNAME","BRIGHTNESSDISP", "UPSIDEDOWN"
        };

        // カメラ画像設定基本 CGI
        protected static string[] SET_BASIC_PARAM_395_TBL = new string[]
        {
                "time_display", "display_place", "display_size", "camid_display", "camid", "bright_disp", "upsidedown"
        };

        // カメラ画像調整 変数
        protected static string[] IMAGE_ADJUST_395_TBL = new string[]
        {
                "WHITEBAL", "APERTURE", "SENSITIVITY", "BLC",
                "ALCELC", "MEGASD", "SHUTTER", "AGC",
                "DNR", "CHROMA", "PEDESTAL", "BW,",
                "BWLEVEL","BWTIME","DARKCOMP","RVOL",
                "BVOL","FACESD"
        };

        // カメラ画像調整 CGI
        protected static string[] IMAGE_ADJUST_PARAM_395_TBL = new string[]
        {
                "whitebalance", "sharpness", "slowshutter", "blc",
                "alc_elc", "sd", "shutter", "agc",
                "dnr", "chroma", "pedestal", "black_white",
                "black_white_level","black_white_time","dark_revise","rvol",
                "bvol","sd_face"
        };

        // カメラ画像調整２ 変数
        protected static string[] IMAGE_ADJUST_395_TBL2 = new string[]
        {
                "CGI_IMAGE_ADJUST_MASKAREA"
        };

        // カメラ画像調整２ CGI
        protected static string[] IMAGE_ADJUST_PARAM_395_TBL2 = new string[]
        {
                "mask=set&maskarea"
        };

        // VMDエリア設定 変数
        protected static string[] VMDAREA_395_TBL = new string[]
        {
                "VMDULX1", "VMDULY1", "VMDBRX1", "VMDBRY1",
                "VMDULX2", "VMDULY2", "VMDBRX2", "VMDBRY2",
                "VMDULX3", "VMDULY3", "VMDBRX3", "VMDBRY3",
                "VMDULX4", "VMDULY4", "VMDBRX4", "VMDBRY4",
                "VMDAREA", "VMDAREA2", "VMDAREA3", "VMDAREA4", "PRENO",
                "VMDSTATUS1", "VMDSTATUS2", "VMDSTATUS3", "VMDSTATUS4",
                "VMDSENSE", "VMDSENSE2", "VMDSENSE3", "VMDSENSE4",
                "VMDLIGHTC"
        };

        // VMDエリア設定 CGI
        protected static string[] VMDAREA_PARAM_395_TBL = new string[]
        {
            "area1_ulx", "area1_uly", "area1_brx", "area1_bry",
            "area2_ulx", "area2_uly", "area2_brx", "area2_bry",
            "area3_ulx", "area3_uly", "area3_brx", "area3_bry",
            "area4_ulx", "area4_uly", "area4_brx", "area4_bry",
            "area1_th", "area2_th", "area3_th", "area4_th", "preno=0",
            "area1_state","area2_state","area3_state","area4_state",
            "area_sens", "area_sens2", "area_sens3", "area_sens4",
            "suspend_ld"
        };
        #endregion

        #region プロパティ

        // カメラ機種 SW395
        public override int ModelNo
        {
            get 
            {
                // Fixed model number for this class; it overrides the base class value.
                return 57;
            }
        }
        #endregion


        #region 【メソッド―一般】
        /// <summary>
        /// コンストラクタ<br/>
        /// </summary>
        public CamCtrlSW395()
            : base()
        {
        }

        /// <summary>
        /// 付加情報データをダウンロードし、設定ファイルをローカルPCに保存
        /// </summary>
        /// <param name="ipAddr">デバイスIPv4アドレス</param>
        /// <param name="strWinSavePath">パソコンの設定ファイルのフルパス</param>
        /// <param name="strWinSaveFileName">パソコンの設定ファイル名</param>
        /// <param name="bHttps">true:HTTPS通信,false:HTTP通信</param>
        public override int DownloadSetupFile(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, bool bHttps)
        {
            // カメラ付加情報取得アドレスサイズ設定
            CamEvrAddrSizeSet();
            
            // The tables are filled first because CamEvrAddrSizeGet indexes the static arrays that
            // CamEvrAddrSizeSet builds. Being static, they are shared by every instance and
            // rebuilt on each call.
            return DownloadSetupFile_Multi(ipAddr, strWinSavePath, strWinSaveFileName, false, bHttps);
        }

        /// <summary>
        /// 付加情報ファイル１をデバイスにアップロードする
        /// </summary>
        /// <param name="ipAddr">デバイスIPv4アドレス</param>
        /// <param name="strSetData">付加情報ファイルの全文</param>
        /// <param name="bHttps">true:HTTPS通信,false:HTTP通信</param>
        /// <returns>関数処理結果</returns>
        public override int UploadSetdata1(IPAddress ipAddr, string strSetData, bool bHttps)
        {
            // Result returned to the caller. It is set by the success path, by the first failed
            // request or by a catch block, and finally reads it to log OK or NG.
            int iDllRetCode = 0;
            string resultString = string.Empty;
            AdminConsoleException commonException = null;
            Exception exception = null;
            string uri = null;
            WebResult webResult = null;
            string httpHeader = null;

            // CGIに送信する付加情報データ
            int[] cgiHttpMethods = null;
            // Parallel arrays filled by Setdata1ParamToUpload: entry i of the method, name and
            // parameter arrays together describe the i-th request.
            string[] cgiNames = null;
            string[] cgiParams = null;

            // 処理時間計測
            DateTime dt1 = DateTime.Now;

            // Timing starts before parsing, so the logged duration covers parsing and all
            // requests.
            try
            {
                // 作成済みの付加情報アップロードデータ設定
                int iRet = Setdata1ParamToUpload(strSetData, ref cgiHttpMethods, ref cgiNames, ref cgiParams);
                // A parse failure stops the upload before any request is sent. The parser's code
                // is rethrown and then returned unchanged by the first catch.
                if (false == DeviceCtrl.IsSuccess(iRet))
                {
                    throw new AdminConsoleException(iRet);
                }

                // プロトコル設定情報を取得する
                string pw = m_strAdminPassword;
                // The same administrator credentials and HTTP port number are used whether bHttps
                // is true or false.
                string user = m_strAdminUserName;
                int port = m_nHttpPortNo;

                // プロトコル生成
                ProtocolHttp ph = new ProtocolHttp(ipAddr, port, user, pw);
                if (bHttps == true)
                {
                    // For HTTPS the host is also set as a dotted address string built from the
                    // address bytes.
                    ph.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
                }
				
                // Requests go out strictly in array order, so each get_camdetail request built
                // before an image_adjust pair reaches the camera first.
                for (int i = 0; i < cgiNames.Length; i++)
                {
                    // HTTPメソッドがPOSTの場合
                    if (1 == cgiHttpMethods[i])
                    {
                        // HTTP-POST実行
                        int iHttpStatus = -1;
                        httpHeader = string.Empty;
                        // Method code 1 selects POST and passes the whole parameter string to
                        // HttpPost. Every request Setdata1ParamToUpload builds uses code 1, so the
                        // GET branch runs only for other codes.
                        int intRet = ph.HttpPost(cgiNames[i], string.Empty, cgiParams[i], ref iHttpStatus, ref httpHeader, bHttps);

                        // HTTP処理 失敗確認
                        if (false == ph.IsSuccess(intRet))
                        {
                            // アップロードssetdata1 HTTP-POST エラー状態ファイル
                            Object[] objLogParam = { ph.UriText, cgiNames[i], cgiParams[i], iHttpStatus, httpHeader, ph.LastOsError };

                            // The log line records the URI, CGI name, parameters, HTTP status,
                            // response header and last OS error of the failed request.
                            SharedInstance.AppLog.Write(string.Format("CGI Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}", objLogParam));

                            // The first failed request ends the upload and later requests are not
                            // sent. The code is built from 7069 and the protocol result, and
                            // finally still times the call and logs it as NG.
                            iDllRetCode = DeviceCtrl.MakeDllRetCode(7069, intRet);

                            return iDllRetCode;
                        }
                    }
                    // HTTPメソッドがGETの場合
                    else
                    {
                        // URI作成
                        uri = string.Format("{0}?{1}", cgiNames[i], cgiParams[i]);

                        // HTTP-GET実行
                        webResult = ph.HttpGet(uri, StdProtocolCommon.ResponseTypes.String, bHttps);
                        // GET appends the parameters as a query string; for example, name
                        // /cgi-bin/x with parameters a=1&b=2 becomes /cgi-bin/x?a=1&b=2.
                        if (false == ph.IsSuccess(webResult.StatusCode))
                        {
                            Object[] objLogParam = { ph.UriText, cgiNames[i], cgiParams[i], webResult.StatusCode, webResult.ResponseString, ph.LastOsError };

                            SharedInstance.AppLog.Write(string.Format("CGI Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}", objLogParam));

                            // Same stop rule as the POST branch, using the HTTP status code as the
                            // detail.
                            iDllRetCode = DeviceCtrl.MakeDllRetCode(7069, webResult.StatusCode);

                            return iDllRetCode;
                        }
                    }
                }
                // 終了レスポンスを返す
                iDllRetCode = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (AdminConsoleException ex)
            {
                // Exceptions that carry their own code, such as the one thrown after a parse
                // failure, keep that code.
                commonException = ex;
                WriteAppLog(commonException);
                iDllRetCode = commonException.ErrorCode;
            }
            catch (Exception ex)
            {
                exception = ex;
                WriteAppLog(exception);
                // Any other exception is reported as 7069 with detail 5002.
                iDllRetCode = DeviceCtrl.MakeDllRetCode(7069, 5002);
            }
            finally
            {
                // Runs on every exit, including the early returns inside the loop, so each upload
                // logs its duration and OK or NG to the debug output.
                if (true == DeviceCtrl.IsSuccess(iDllRetCode))
                {
                    resultString = "OK";
                }
                else
                {
                    resultString = "NG";
                }

                // 所要時間を計算
                TimeSpan span = DateTime.Now - dt1;

                // 所要時間をデバックコンソールに表示
                Debug.WriteLine(string.Format("【所要時間】付加情報設定1アップロード: {0}秒 IPv4Address:{1} 結果:{2}",
                        span.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), resultString));

            }

            return iDllRetCode;
        }

        /// <summary>
        /// DRIVER FIRMWARE UPDATEの終了を待つ
        /// </summary>
        /// <param name="iPAddress">デバイスIPv4アドレス</param>
        /// <param name="httpPortNo">HTTP接続ポート番号</param>
        /// <param name="userName">ユーザー名</param>
        /// <param name="password">パスワード</param>
        /// <param name="bHttps">true:HTTPS通信,false:HTTP通信</param>
        /// <returns></returns>
        protected override int WaitForEndofUpdateFirmware(IPAddress iPAddress, int httpPortNo, string userName, string password, bool bHttps)
        {
            // Blocks the calling thread for a fixed 240000 ms (four minutes), then delegates to
            // the inherited wait with the same arguments.
            Thread.Sleep(WAIT_AFTER_FIRMUPDATE);

            return base.WaitForEndofUpdateFirmware(iPAddress, httpPortNo, userName, password, bHttps);
        }

        /// <summary>
        /// カメラのリブート待ちを行う
        /// </summary>
        /// <returns>成功／失敗</returns>
        protected override int WaitForReboot()
        {
            // 待機
            Thread.Sleep(UPLOAD_SETDATA1_SLEEP_AFTER_REBOOT);

            // No device check is made: after a fixed 300000 ms (five minutes) sleep the method
            // always reports success.
            return DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
        }

        /// <summary>
        /// デバイスからファイルを取得して保存する
        /// </summary>
        /// <param name="ipAddr">デバイスのIPv4アドレス</param>
        /// <param name="strWinSavePath">ファイル保存フォルダ</param>
        /// <param name="strWinSaveFileName">ファイル名</param>
        /// <param name="camNwInfo">カメラネットワーク情報オブジェクト</param>
        /// <param name="bHttps">true:HTTPS通信,false:HTTP通信</param>
        /// <returns>関数処理結果</returns>
        protected override int GetFTPInfo(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, CamNetworkInfo camNwInfo, bool bHttps)
        {
            // Running result. Each failing step throws an AdminConsoleException carrying its own
            // code, and finally can still replace the result with 5012 if closing the port fails.
            int iRet = 0;

            // FTP制御
            ProtocolFtpExt pf = null;

            // Describes the single remote item to fetch. It is built in the try block as a file
            // entry, so with this setup only the file branch below runs.
            LogInfoFtp ftpLogInfo = null;

            // Created before the try block so that finally can use it for ClosePort; an exception
            // from its constructor is not caught by this method.
            ProtocolHttp ph = null;

            // API ダウンロード時に FTPサーバー設定を開ける場合フラグ
            bool bisOpenPort21 = false;

            // 正常確認用
            int[] iFttpErrIgnores = null;

            string resultString;

            string pw = m_strAdminPassword;
            string user = m_strAdminUserName;
            // The FTP login below reuses these administrator credentials. This HTTP port serves
            // the network lookup and the port open and close calls.
            int port = m_nHttpPortNo;

            // プロトコル生成
            ph = new ProtocolHttp(ipAddr, port, user, pw);
            if (bHttps == true)
            {
                ph.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
            }

            // 時間計測
            DateTime sdt = DateTime.Now;

            try
            {
                // FTPサーバー設定ログサマリ情報
                ftpLogInfo = new LogInfoFtp(LogInfoFtp.UnitTypes.File, "C:\\", ".", "system.cfg", "C_Drive");

                // 保存先ローカルフォルダが存在しない場合
                if (!Directory.Exists(strWinSavePath))
                {
                    // ローカルPCフォルダ作成
                    Directory.CreateDirectory(strWinSavePath);
                }

                // デバイスのネットワーク情報がNULL
                if (null == camNwInfo)
                {
                    // FTPサーバー設定Portを開じる場合Flags
                    bisOpenPort21 = true;

                    // ネットワーク情報インスタンス化
                    camNwInfo = new CamNetworkInfo();

                    // Only when the caller passes no network info does this method query it, and
                    // bisOpenPort21 records that the later close step belongs to this call. A
                    // caller-supplied object is used as is, and no port is opened or closed for
                    // it.
                    iRet = camNwInfo.DownloadNetworkInfo(ph, bHttps);
                    if (!DeviceCtrl.IsSuccess(iRet))
                    {
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(7047, iRet));
                    }

                    // FTPアクセス不可
                    if (!camNwInfo.CanAccessFtp)
                    {
                        // If the camera reports FTP as not accessible, the FTP port is opened over
                        // HTTP before connecting; failure gives 5011 with the open result as
                        // detail.
                        iRet = OpenPort(DeviceCtrl.UriSchemes.Ftp, ph, string.Empty, bHttps);

                        if (!DeviceCtrl.IsSuccess(iRet))
                        {
                            throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5011, iRet));
                        }
                    }
                }

                // FTP制御
                string pw_ftp = m_strAdminPassword;
                string user_ftp = m_strAdminUserName;
                // The FTP connection uses m_nFtpPortNo rather than the HTTP port.
                int port_ftp = m_nFtpPortNo;

                // プロトコル生成
                pf = new ProtocolFtpExt(ipAddr, port_ftp, user_ftp, pw_ftp);

                // FTPサーバーへ接続
                iRet = pf.Connect();
                if (!pf.IsSuccess(iRet))
                {
                    // A failed connect gives 5009 with the FTP result as detail, and no download
                    // is tried.
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5009, iRet));
                }

                // EXE：550
                iFttpErrIgnores = new int[1] { 550 };

                // ダウンロード対象ドライブ
                if (!string.IsNullOrEmpty(ftpLogInfo.DriveName) && ftpLogInfo.DriveName != ".")
                {
                    // 対象ドライブへ移動
                    iRet = pf.ChangeDirectory(ftpLogInfo.DriveName);
                    // Only a failure other than 550 aborts here, with 5013.
                    if (!pf.IsSuccess(iRet))
                    {
                        // 550ならパスなしでよい。
                        // The session is kept, and the download runs in the current folder.
                        if (550 != iRet)
                        {
                            throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5013, iRet));
                        }
                    }
                }

                // フォルダの場合
                if (LogInfoFtp.UnitTypes.Folder == ftpLogInfo.UnitType)
                {
                    // フォルダダウンロード
                    iRet = DownloadFtpFolder(pf, ftpLogInfo.FolderName, Path.Combine(strWinSavePath, ftpLogInfo.SaveFolderName), iFttpErrIgnores);

                    // The folder download treats 550 as ignorable, and an overall result whose
                    // detail is 550 also counts as success; other failures give 5010.
                    if (!DeviceCtrl.IsSuccess(iRet) && (550 != DeviceCtrl.GetDllErrDetail(iRet)))
                    {
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5010, iRet));
                    }
                }
                // ファイルの場合
                else
                {
                    // ダウンロードリモートファイルパス
                    string remoteFilePath = string.Format("{0}", ftpLogInfo.FileName);

                    // ダウンロードローカルファイルパス
                    string saveLocalFileName = string.Format("{0}.dat", strWinSaveFileName);

                    // FTP 保存フォルダにファイルをダウンロード
                    iRet = pf.DownloadFile(remoteFilePath, Path.Combine(strWinSavePath, saveLocalFileName));
                    // The file is saved in strWinSavePath as strWinSaveFileName plus .dat; for
                    // example, cam01 becomes cam01.dat. A result whose detail is the FTP 550 reply
                    // (file unavailable) counts as success, so the call can return OK without a
                    // file; other failures rethrow the FTP code unchanged.
                    if (!pf.IsSuccess(iRet) && (550 != DeviceCtrl.GetDllErrDetail(iRet)))
                    {
                        throw new AdminConsoleException(iRet);
                    }
                }

                // Disconnects on the success path. Finally disconnects again only if the session
                // is still connected, which covers exits by exception.
                pf.Disconnect();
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
                // Unexpected exceptions map to 5007 with detail 5002.
                iRet = DeviceCtrl.MakeDllRetCode(5007, 5002);
            }
            finally
            {
                // FTP接続中なら切断する
                if ((null != pf) && (true == pf.IsConnected))
                {
                    // Exits by exception can leave the session open, and this step closes it.
                    pf.Disconnect();
                }

                // ネットワーク情報がインスタンス化しました
                if ((true == bisOpenPort21)
                    && (null != camNwInfo)
                    && (!camNwInfo.CanAccessFtp))
                {
                    // FTPサーバー設定をオープン＝＞FTP情報取得後、デフォルトFTP値を堅持する

                    // FTPサーバー設定を閉じる
                    if (true == IsOpenedPort(DeviceCtrl.UriSchemes.Ftp))
                    {
                        // The port is closed only when this call did the network lookup, the
                        // camera reported FTP inaccessible and IsOpenedPort confirms the open.
                        int iRet2 = ClosePort(DeviceCtrl.UriSchemes.Ftp, ph, string.Empty, bHttps);
                        if (!DeviceCtrl.IsSuccess(iRet2))
                        {
                            // A close failure overrides the result with 5012, even when the
                            // download itself succeeded.
                            iRet = DeviceCtrl.MakeDllRetCode(5012, iRet2);
                        }
                    }
                }

                if (true == DeviceCtrl.IsSuccess(iRet))
                {
                    // ログサマリ情報はOK
                    resultString = "OK";
                }
                else
                {
                    // ログサマリ情報はNG
                    resultString = "NG";
                }

                // 所要時間を計算
                TimeSpan span = DateTime.Now - sdt;

                // 所要時間をデバックコンソールに表示
                Debug.WriteLine(string.Format("【所要時間】FTPサーバー設定情報取得: {0}秒 IPv4Address:{1} 結果:{2}",
                        span.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), resultString));

            }

            return iRet;
        }

        /// <summary>
        /// 画像系・機能統合データ（マスク値データ）取得
        /// </summary>
        /// <param name="ipAddr">デバイスのIPv4アドレス</param>
        /// <param name="resData">設定ファイル1用バイナリデータ</param>
        /// <param name="bHttps">true:HTTPS通信,false:HTTP通信</param>
        /// <returns>関数処理結果</returns>		
        protected override int GetSetdata_Mask(IPAddress ipAddr, ref byte[] resData, bool bHttps)
        {
            // resData must hold the data gathered so far. Its length is read, so a null array ends
            // in the general catch with 5007/5002.
            int iRet = 0;
            string resultString;

            int nIndex1, nIndex2, nCount;
            byte[] maskAreaBytes = null;

            WebResult webResultGet = null;

            // 時間計測
            DateTime dt1 = DateTime.Now;

            try
            {
                webResultGet = null;

                // プロトコル設定情報を取得する
                string pw = m_strAdminPassword;
                string user = m_strAdminUserName;
                int port = m_nHttpPortNo;

                // プロトコル生成
                ProtocolHttp ph = new ProtocolHttp(ipAddr, port, user, pw);
                if (bHttps == true)
                {
                    ph.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
                }

                // インターフェイスから上記ファイルを取得
                webResultGet = ph.HttpGet("/cgi-bin/image_adjust?mask=start", StdProtocolCommon.ResponseTypes.String, bHttps);
                // Any non-success HTTP status aborts with 5007 and the status as detail.
                if (false == ph.IsSuccess(webResultGet.StatusCode))
                {
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5007,
                            webResultGet.StatusCode));
                }

                // The mask value is cut out of the page text returned by the image_adjust CGI
                // started with mask=start.
                string str = string.Copy(webResultGet.ResponseString);

                nIndex1 = 0;
                nIndex2 = 0;
                nCount = 0;

                Encoding encStr = Encoding.UTF8;

                // The value starts right after the marker var sMaskArea= and ends before the next
                // semicolon.
                nIndex1 = str.IndexOf("var sMaskArea=", 0);

                // 14 is the length of the marker, so nIndex2 points at the first character of the
                // value.
                nIndex2 = nIndex1 + 14;

                // Worked example: for a reply containing var sMaskArea=ABC; the count is 3, and
                // secMaskArea is ABC.
                nCount = str.IndexOf(";", nIndex2) - nIndex2;

                string secMaskArea = str.Substring(nIndex2, nCount);

                // The key and comma prefixed here are what Setdata1ParamToUpload later searches
                // for under IMAGE_ADJUST_395_TBL2.
                string strMaskArea = "CGI_IMAGE_ADJUST_MASKAREA," + secMaskArea;

                maskAreaBytes = new byte[encStr.GetByteCount(strMaskArea)];
                // This assignment replaces the array allocated on the line above. The result is
                // the UTF-8 bytes of the key and value, with no separator before or after them.
                maskAreaBytes = encStr.GetBytes(strMaskArea);

                // A new buffer holds the existing data followed by the mask bytes; for example,
                // 100 existing bytes and 30 mask bytes give 130, with the mask at offsets 100 to
                // 129.
                byte[] newArray1 = new byte[resData.Length + maskAreaBytes.Length];
                for (int i = 0; i < resData.Length; i++)
                {
                    newArray1[i] = resData[i];
                }

                for (int i = 0; i < maskAreaBytes.Length; i++)
                {
                    newArray1[resData.Length + i] = maskAreaBytes[i];
                }

                // The ref parameter now points at the longer array, and the array the caller
                // passed in is not modified.
                resData = newArray1;

                // 終了レスポンスを返す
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
                    resultString = "OK";
                }
                else
                {
                    resultString = "NG";
                }

                // 所要時間を計算
                TimeSpan span = DateTime.Now - dt1;

                // 所要時間をデバックコンソールに表示
                Debug.WriteLine(string.Format("【所要時間】付加情報設定2のマスク値データ取得: {0}秒 IPv4Address:{1} 結果:{2}",
                        span.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), resultString));
            }

            // Returns OK, the HTTP failure code or a catch code; in every case finally has already
            // logged the timing.
            return iRet;
        }

        /// <summary>
        /// カメラ部データを取得
        /// </summary>
        /// <param name="ipAddr">デバイスのIPv4アドレス</param>
        /// <param name="numData">取得元データ番号</param>
        /// <param name="addData">取得元アドレス</param>
        /// <param name="sizeData">取得元サイズ</param>
        /// <param name="resData">返却データ</param>
        /// <param name="bHttps">true:HTTPS通信,false:HTTP通信</param>
        /// <returns>関数処理結果</returns>
        protected override int GetCamEvr(IPAddress ipAddr, ref byte[] numData, ref byte[] addData, ref byte[] sizeData, ref byte[] resData, bool bHttps)
        {
            int iRet = 0;
            string resultString = null;

            int iProcCnt;
            string   Addr = null;

            int nIndex1, nIndex2, nCount;

            string   Size = null;
            string   Str;
            string   SecAdd;

            WebResult webResultGet = null;

            // 時間計測
            DateTime dt1 = DateTime.Now;

            // The phase comes from m_GetCamEvrProcCnt, which this method reads but never changes.
            // Phases 0x00 to 0x8B each read one memory block and set m_GetCamEvrProcFlg. Any phase
            // from 0x8C on clears the flag and returns success without a request, and leaves every
            // ref output as it was.
            try
            {

                webResultGet = null;

                // プロトコル設定情報を取得する
                string pw = m_strAdminPassword;
                string user = m_strAdminUserName;
                int port = m_nHttpPortNo;

                // プロトコル生成
                ProtocolHttp ph = new ProtocolHttp(ipAddr, port, user, pw);
                if (bHttps == true)
                {
                    ph.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
                }

                // 処理カウンター取得、現在の処理回数を返す
                iProcCnt = m_GetCamEvrProcCnt;

                // カメラ/VMD/プライバシーゾーン取得
                if (iProcCnt < 0x08C)
                {
                    // 処理フラグを立てる
                    m_GetCamEvrProcFlg = true;

                    // 取得フェーズ変数に応じたアドレスとサイズを設定する
                    if (!CamEvrAddrSizeGet(iProcCnt, ref Addr, ref Size))
                    {
                        // CamEvrAddrSizeGet returns false only for phases of 0x8C and above, which
                        // the range check above already excludes; the code would be 7004 with the
                        // phase as detail.
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(7004, m_GetCamEvrProcCnt));
                    }

                    // The address and size are sent as formatted by SaCamStdafx2.__hex_box; for
                    // example, phase 0x41 uses VMD row 1, address 0x2E30, size 0x30.
                    string strCgiparam = string.Format("/cgi-bin/cam_evr?mode=re&add={0}&size={1}", Addr, Size);

                    // インターフェイスから上記ファイルを取得
                    webResultGet = ph.HttpGet(strCgiparam, StdProtocolCommon.ResponseTypes.String, bHttps);
                    if (false == ph.IsSuccess(webResultGet.StatusCode))
                    {
                        // A non-success status gives 7004 with the status as detail.
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(7004, webResultGet.StatusCode));
                    }

                    Str = string.Copy(webResultGet.ResponseString);

                    nIndex1 = 0;
                    nIndex2 = 0;
                    nCount = 0;

                    Encoding encStr = Encoding.UTF8;

                    // The reply page is parsed by fixed offsets: after each marker the value
                    // starts a fixed number of characters later and ends at the next double quote.
                    nIndex1 = Str.IndexOf("var sAddress", 0);

                    // 16 is the 12 characters of var sAddress plus 4 more before the value.
                    nIndex2 = nIndex1 + 16;

                    nCount = Str.IndexOf('"', nIndex2) - nIndex2;

                    SecAdd = Str.Substring(nIndex2, nCount);
                    // Hex parsing into Int16 accepts up to four digits. Values from 8000 to FFFF
                    // come back negative and the ushort cast restores them; for example, 9A00
                    // parses to -26112, which casts back to 0x9A00.
                    ushort ShortCamEvrAdd = (ushort)Int16.Parse(SecAdd, NumberStyles.AllowHexSpecifier);
                    byte[] byteCamEvrArray = BitConverter.GetBytes(ShortCamEvrAdd);
                    byte[] ByteConvCamEvrArray = new byte[byteCamEvrArray.Length];

                    // Reverses the host-order bytes from BitConverter, so on a little-endian
                    // machine addData is big-endian; for example, address 0x2230 becomes {0x22,
                    // 0x30}.
                    for (int i = 0; i < byteCamEvrArray.Length; i++)
                    {
                        ByteConvCamEvrArray[i] = byteCamEvrArray[byteCamEvrArray.Length - i - 1];
                    }

                    addData = ByteConvCamEvrArray;

                    // Searching from nIndex1 + 1 finds the size marker after the address marker.
                    nIndex1 = Str.IndexOf("var sSize", nIndex1 + 1);

                    // 13 is the 9 characters of var sSize plus 4 more.
                    nIndex2 = nIndex1 + 13;

                    nCount = Str.IndexOf('"', nIndex2) - nIndex2;

                    SecAdd = Str.Substring(nIndex2, nCount);
                    ushort CamEvrArrayLen = (ushort)Int16.Parse(SecAdd, NumberStyles.AllowHexSpecifier);
                    byte[] ByteCamEvrLen = BitConverter.GetBytes(CamEvrArrayLen);
                    // Unlike the address, the size bytes stay in host order, so size 0x30 is
                    // {0x30, 0x00} on a little-endian machine.
                    sizeData = ByteCamEvrLen;

                    nIndex1 = Str.IndexOf("var sData", nIndex1 + 1);

                    // Same 13-character offset as for the size, because var sData is also 9
                    // characters long.
                    nIndex2 = nIndex1 + 13;

                    nCount = Str.IndexOf('"', nIndex2) - nIndex2;

                    string Load = Str.Substring(nIndex2, nCount);

                    byte[] newArray = new byte[encStr.GetByteCount(Load)];
                    // resData receives the UTF-8 bytes of the data text itself, not bytes decoded
                    // from it; for example, the text 0A1B gives four bytes.
                    newArray = encStr.GetBytes(Load);
                    resData = newArray;

                    // Formatting 1 as hex and parsing it back yields 1, so numData is always the
                    // two host-order bytes of 1.
                    ushort unshortnum = (ushort)Int16.Parse(string.Format("{0:X}", 1), NumberStyles.AllowHexSpecifier);
                    byte[] bytenum = BitConverter.GetBytes(unshortnum);
                    numData = bytenum;

                    // 終了レスポンスを返す
                    iRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
                }
                else
                {
                    // 処理フラグを折る
                    m_GetCamEvrProcFlg = false;

                    // Returning inside try still runs finally, so the end-of-phases call is also
                    // timed and logged as OK.
                    iRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);

                    return iRet;
                }
            }
            catch (AdminConsoleException ex)
            {
                WriteAppLog(ex);
                iRet = ex.ErrorCode;
            }
            catch (Exception ex)
            {
                WriteAppLog(ex);
                // Unexpected exceptions, such as a FormatException from Int16.Parse, map to 7004
                // with detail 5002.
                iRet = DeviceCtrl.MakeDllRetCode(7004, 5002);
            }
            finally
            {
                if (true == DeviceCtrl.IsSuccess(iRet))
                {
                    resultString = "OK";
                }
                else
                {
                    resultString = "NG";
                }

                // 所要時間を計算
                TimeSpan span = DateTime.Now - dt1;

                // 所要時間をデバックコンソールに表示
                Debug.WriteLine(string.Format("【所要時間】カメラ部データ取得: {0}秒 IPv4Address:{1} 結果:{2}",
                        span.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), resultString));
            }

            return iRet;
        }

        /// <summary>
        /// 【内部メソッド】作成済みの付加情報アップロードデータ設定
        /// </summary>
        /// <param name="strSetData">設定ファイルのデータコンテンツ</param>
        /// <param name="iCGIhttpMethod">コマンドMethod設定</param>
        /// <param name="strCGIName">コマンドName設定</param>
        /// <param name="strCGIParm">コマンドParam設定</param>
        /// <returns>関数処理結果</returns>
        protected override int Setdata1ParamToUpload(string strSetData, ref int[] iCGIhttpMethod, ref string[] strCGIName, ref string[] strCGIParm)
        {
            // 時間計測
            DateTime dt1 = DateTime.Now;
            string resultString;

            // Result code. On success the ref arrays are replaced; after an exception they keep
            // their incoming values.
            int iRet = 0;

            // 付加情報設定パラメータ
            List<string> param = new List<string>();

            // CGIに送信する付加情報データ
            List<int> cgiHttpmethod = new List<int>();
            // The three lists grow in step: each Add to one is matched by an Add to the other two,
            // so index i always describes one request.
            List<string> cgiList = new List<string>();
            List<string> cgiParam = new List<string>();

            // 作成したCGI数
            int iCgiCount = 0;

            // 設定ファイルの文字列算出用
            int idexPos1 = 0;
            int idexPos2 = 0;
            int nCount = 0;

            string settingValue = null;
            string trimmedOsdName = null;

            string strTemp = null;

            string adjustValue = null;
            StringBuilder sb1 = null;
            string maskDigit = null;
            string maskHexText = null;
            string upperValue = null;

            AdminConsoleException commonException = null;
            Exception exception = null;

            // Each group below scans the text for its keys, collects name=value pairs in param,
            // turns them into one or more requests and clears param, so groups never share pairs.
            // iCgiCount counts groups, not requests.
            try
            {

                // カメラ機能設定
                for (int i = 0; i < SET_CAMFUNC_395_TBL.Length; i++)
                {
                    // データ初期化
                    idexPos1 = 0;
                    // If no newline follows a found key, nCount goes negative and Substring
                    // throws. That ends in the general catch as 5006/5002; the image adjust groups
                    // handle this case with a fallback.
                    idexPos2 = 0;
                    nCount = 0;

                    // カメラ機能設定：付加情報　探る
                    idexPos1 = strSetData.IndexOf(SET_CAMFUNC_395_TBL[i], 0);

                    // 「SET_CAMFUNC_395_TBL」の長さ
                    if (0 <= idexPos1)
                    {
                        // Worked example: for the text ZOOM,"2" followed by CR LF, idexPos2 skips
                        // ZOOM plus the comma and quote, and nCount = newline index - idexPos2 - 2
                        // = 1. The value is 2 and the pair is elzoom=2. Each key is matched at its
                        // first occurrence anywhere in the text.
                        idexPos2 = idexPos1 + SET_CAMFUNC_395_TBL[i].Length + 2;

                        // 「SET_CAMFUNC_395_TBL」の値長さ
                        nCount = strSetData.IndexOf("\n", idexPos2) - idexPos2 - 2;

                        // 取得した付加情報の値を取る
                        settingValue = strSetData.Substring(idexPos2, nCount);

                        // ともなるCGIパラメータを作成
                        param.Add(string.Format("{0}={1}", SET_CAMFUNC_PARAM_395_TBL[i], settingValue));
                    }
                }

                // カメラ機能設定のCGI情報を作る
                if (param.Count > 0)
                {
                    iCgiCount++;

                    // HTTPメソッドを追加
                    cgiHttpmethod.Add(1);

                    // CGI「set_camfunc」に名前と値
                    cgiList.Add(string.Format("/cgi-bin/{0}", "set_camfunc"));
                    // CombineCGIParms joins the collected pairs into one parameter string for a
                    // single POST to set_camfunc.
                    cgiParam.Add(CombineCGIParms(param));
                    param.Clear();
                }

                // カメラ画像設定基本　与値処理
                for (int i = 0; i < SET_BASIC_395_TBL.Length; i++)
                {
                    // データ初期化
                    idexPos1 = 0;
                    idexPos2 = 0;
                    nCount = 0;

                    // カメラ画像設定基本設定：付加情報　探る
                    idexPos1 = strSetData.IndexOf(SET_BASIC_395_TBL[i] + ",", 0);

                    // 「SET_BASIC_395_TBL」の長さ
                    if (0 <= idexPos1)
                    {
                        // The key is searched together with its comma, so OSDNAME cannot match
                        // inside OSDNAMEDISP. idexPos2 then skips that comma and one more
                        // character.
                        idexPos2 = idexPos1 + SET_BASIC_395_TBL[i].Length + 2;

                        // 「SET_BASIC_395_TBL」の値長さ
                        nCount = strSetData.IndexOf("\n", idexPos2) - idexPos2 - 2;

                        // 取得した付加情報の値を取る
                        settingValue = strSetData.Substring(idexPos2, nCount);

                        if (SET_BASIC_395_TBL[i] == "OSDNAME")
                        {
                            // An OSDNAME value that is empty after trimming is replaced by sixteen
                            // + characters; a name that is not blank is sent untrimmed.
                            trimmedOsdName = settingValue.Trim();

                            // カメラID番号表示NAME欄１６文字入力ない場合
                            if (true == string.IsNullOrEmpty(trimmedOsdName))
                            {
                                // 1サンプル(16文字)
                                settingValue = "++++++++++++++++";
                            }
                        }

                        // ともなるCGIパラメータを作成
                        param.Add(string.Format("{0}={1}", SET_BASIC_PARAM_395_TBL[i], settingValue));
                    }
                }

                // カメラ画像設定基本のCGI情報を作る
                if (param.Count > 0)
                {
                    iCgiCount++;

                    cgiHttpmethod.Add(1);

                    // CGI「set_basic」に名前と値
                    cgiList.Add(string.Format("/cgi-bin/{0}", "set_basic"));
                    // All basic image settings found go in one POST to set_basic.
                    cgiParam.Add(CombineCGIParms(param));
                    param.Clear();
                }

                // カメラ画像調整　与値処理
                for (int i = 0; i < IMAGE_ADJUST_395_TBL.Length; i++)
                {
                    // データ初期化
                    idexPos1 = 0;
                    idexPos2 = 0;
                    nCount = 0;

                    // カメラ画像調整設定：付加情報　探る
                    if (IMAGE_ADJUST_395_TBL[i] == "BW,")
                    {
                        // The BW, table entry carries its own comma. A match counts only when the
                        // preceding character is a newline, so an occurrence inside a longer key
                        // is skipped and the search resumes one character later.
                        while (true)
                        {
                            if (idexPos1 > strSetData.Length)
                            {
                                break;
                            }

                            idexPos1 = strSetData.IndexOf(IMAGE_ADJUST_395_TBL[i], idexPos1);
                            if (idexPos1 < 0)
                            {
                                break;
                            }

                            strTemp = strSetData.Substring(idexPos1 - 1, 1);

                            if (strTemp == "\n")
                            {
                                // Here +1 skips only the character after BW, because the comma is
                                // already part of the key; for example, BW,"1" followed by CR LF
                                // gives the value 1 and the pair black_white=1.
                                idexPos2 = idexPos1 + IMAGE_ADJUST_395_TBL[i].Length + 1;

                                // 「IMAGE_ADJUST_395_TBL」の値長さ
                                nCount = strSetData.IndexOf("\n", idexPos2) - idexPos2 - 2;

                                // 取得した付加情報の値を取る
                                adjustValue = strSetData.Substring(idexPos2, nCount);

                                // ともなるCGIパラメータを作成
                                param.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_395_TBL[i], adjustValue));
                                break;
                            }
                            // Moves past a rejected match so that IndexOf does not find the same
                            // position again.
                            idexPos1 += 1;
                        }

                    }
                    else
                    {
                        idexPos1 = strSetData.IndexOf(IMAGE_ADJUST_395_TBL[i], 0);

                        // 「IMAGE_ADJUST_395_TBL」の長さ
                        if (0 <= idexPos1)
                        {
                            idexPos2 = idexPos1 + IMAGE_ADJUST_395_TBL[i].Length + 2;

                            // 「IMAGE_ADJUST_395_TBL」の値長さ
                            nCount = strSetData.IndexOf("\n", idexPos2) - idexPos2 - 2;
                            // When no newline follows, as on a last line without a line end, the
                            // value instead ends at the next double quote; for example,
                            // SHUTTER,"5" at the end of the text gives 5.
                            if (0 > nCount)
                            {
                                // 小文字対応の修正
                                nCount = strSetData.IndexOf("\"", idexPos2) - idexPos2;
                            }

                            // 取得した付加情報の値を取る
                            adjustValue = strSetData.Substring(idexPos2, nCount);

                            // ともなるCGIパラメータを作成
                            param.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_395_TBL[i], adjustValue));
                        }
                    }
                }

                // カメラ画像調整
                if (param.Count > 0)
                {
                    // CGI「1」前に呼び出し
                    iCgiCount++;

                    cgiHttpmethod.Add(1);

                    // Each image adjustment group sends three POSTs in this order: get_camdetail
                    // with picture=detail, then image_adjust with the same combined parameters
                    // twice.
                    cgiList.Add(string.Format("/cgi-bin/{0}", "get_camdetail"));
                    cgiParam.Add(string.Format("{0}", "picture=detail"));

                    // 本体　HTTPメソッドを追加
                    cgiHttpmethod.Add(1);

                    // CGI「image_adjust」に名前と値
                    cgiList.Add(string.Format("/cgi-bin/{0}", "image_adjust"));
                    cgiParam.Add(CombineCGIParms(param));

                    // CGI「2」後に呼び出し HTTPメソッドを追加
                    cgiHttpmethod.Add(1);

                    // CGI「image_adjust」に名前と値
                    cgiList.Add(string.Format("/cgi-bin/{0}", "image_adjust"));
                    // The second image_adjust entry repeats the identical parameter string built
                    // from the same param list.
                    cgiParam.Add(CombineCGIParms(param));

                    // Clearing here keeps the image adjust pairs out of the mask group that
                    // follows.
                    param.Clear();

                }

                // カメラ画像調整２　与値処理
                for (int i = 0; i < IMAGE_ADJUST_395_TBL2.Length; i++)
                {
                    // データ初期化
                    idexPos1 = 0;
                    idexPos2 = 0;
                    nCount = 0;

                    // カメラ画像調整設定：付加情報　探る 
                    if (IMAGE_ADJUST_395_TBL2[i] == "CGI_IMAGE_ADJUST_MASKAREA")
                    {
                        // The mask value is expected as 48 characters and is converted to 12
                        // uppercase hex digits before sending.
                        idexPos1 = strSetData.IndexOf(IMAGE_ADJUST_395_TBL2[i], 0);

                        // 「IMAGE_ADJUST_395_TBL2」の長さ
                        if (0 <= idexPos1)
                        {
                            idexPos2 = idexPos1 + IMAGE_ADJUST_395_TBL2[i].Length + 2;

                            // 「IMAGE_ADJUST_395_TBL2」の値長さ
                            nCount = strSetData.IndexOf("\n", idexPos2) - idexPos2 - 2;
                            if (0 > nCount)
                            {
                                // 小文字対応の修正
                                nCount = strSetData.IndexOf("\"", idexPos2) - idexPos2;
                            }

                            // 取得した付加情報の値を取る　
                            adjustValue = strSetData.Substring(idexPos2, nCount);

                            sb1 = new StringBuilder();

                            // Only a value of exactly 48 characters is converted; a shorter or
                            // longer one skips the loop entirely.
                            if (adjustValue.Length == 48)
                            {
                                // Each pass reads eight characters: the loop's own increment plus
                                // nlength += 7 advances by 8, so a 48-character value gives six
                                // bytes.
                                for (int nlength = 0; nlength < adjustValue.Length; nlength++)
                                {
                                    int Hexsecond = 0;
                                    int tmp = 7;

                                    for (int inum = 0; inum < 8; inum++)
                                    {
                                        maskDigit = adjustValue.Substring(inum + nlength, 1);
                                        int iconvStr = 0;
                                        if (true == int.TryParse(maskDigit, out iconvStr))
                                        {
                                            // Characters are weighted from bit 7 down to bit 0;
                                            // for example, 10000001 gives 0x81. A character that
                                            // is not a digit adds nothing.
                                            Hexsecond = (iconvStr << tmp) + Hexsecond;
                                        }

                                        tmp -= 1;
                                    }

                                    nlength += 7;
                                    // Each byte becomes two lowercase hex digits, uppercased
                                    // afterwards, so six bytes make twelve digits.
                                    sb1.Append(string.Format(CultureInfo.InvariantCulture, "{0:x2}", Hexsecond));
                                }

                            }
                            else
                            {
                                // A value whose length is not 48 is sent as twelve zeros.
                                sb1.Append("000000000000");
                            }
                            maskHexText = sb1.ToString();
                            // The sent pair is mask=set&maskarea= followed by the twelve digits,
                            // because the table entry already carries mask=set&.
                            upperValue = maskHexText.ToUpper();

                            // ともなるCGIパラメータを作成
                            param.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_395_TBL2[i], upperValue));
                        }
                    }
                    else
                    {
                        idexPos1 = strSetData.IndexOf(IMAGE_ADJUST_395_TBL2[i], 0);

                        // 「IMAGE_ADJUST_395_TBL」の長さ
                        if (0 <= idexPos1)
                        {
                            idexPos2 = idexPos1 + IMAGE_ADJUST_395_TBL2[i].Length + 2;

                            // 「IMAGE_ADJUST_395_TBL」の値長さ
                            nCount = strSetData.IndexOf("\n", idexPos2) - idexPos2 - 2;
                            if (0 > nCount)
                            {
                                // 小文字対応の修正
                                nCount = strSetData.IndexOf("\"", idexPos2) - idexPos2;
                            }

                            // 取得した付加情報の値を取る
                            adjustValue = strSetData.Substring(idexPos2, nCount);

                            // Other entries of this table are read the same way and sent
                            // uppercased, without bit conversion.
                            upperValue = adjustValue.ToUpper();

                            // ともなるCGIパラメータを作成
                            param.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_395_TBL2[i], upperValue));
                        }
                    }
                }

                // カメラ画像調整
                if (param.Count > 0)
                {
                    // 「1」前に呼び出し
                    iCgiCount++;

                    // HTTPメソッドを追加
                    cgiHttpmethod.Add(1);

                    // カメラ情報リストアップ
                    cgiList.Add(string.Format("/cgi-bin/{0}", "get_camdetail"));
                    cgiParam.Add(string.Format("{0}", "picture=detail"));

                    // HTTPメソッドを追加
                    cgiHttpmethod.Add(1);

                    // CGI「image_adjust」に名前と値
                    cgiList.Add(string.Format("/cgi-bin/{0}", "image_adjust"));
                    // Same three-request sequence as the first image adjustment group:
                    // get_camdetail, then the mask parameter posted twice to image_adjust.
                    cgiParam.Add(CombineCGIParms(param));

                    // 「2」後に呼び出し
                    // HTTPメソッドを追加
                    cgiHttpmethod.Add(1);

                    // CGI「image_adjust」に名前と値
                    cgiList.Add(string.Format("/cgi-bin/{0}", "image_adjust"));
                    cgiParam.Add(CombineCGIParms(param));

                    param.Clear();

                }

                // VMDエリア設定与値処理
                // プリセットの扱い
                for (int i = 0; i < VMDAREA_395_TBL.Length; i++)
                {
                    // PRENO reads nothing from the text; its table entry preno=0 is added
                    // verbatim. This makes param non-empty on every call, so a set_vmdarea request
                    // is always built.
                    if (VMDAREA_395_TBL[i] == "PRENO")
                    {
                        param.Add(string.Format("{0}", VMDAREA_PARAM_395_TBL[i]));
                        continue;
                    }

                    // データ初期化
                    idexPos1 = 0;
                    idexPos2 = 0;
                    nCount = 0;

                    // VMDエリア設定：付加情報　探る
                    idexPos1 = strSetData.IndexOf(VMDAREA_395_TBL[i], 0);

                    // 「VMDAREA_395_TBL」の長さ
                    if (0 <= idexPos1)
                    {
                        idexPos2 = idexPos1 + VMDAREA_395_TBL[i].Length + 2;

                        // 「VMDAREA_395_TBL」の値長さ
                        nCount = strSetData.IndexOf("\n", idexPos2) - idexPos2 - 2;
                        // A zero-length value is replaced by the two characters starting at
                        // idexPos2.
                        nCount = (nCount == 0) ? 2 : nCount;

                        // 取得した付加情報の値を取る
                        settingValue = strSetData.Substring(idexPos2, nCount);

                        // ともなるCGIパラメータを作成
                        param.Add(string.Format("{0}={1}", VMDAREA_PARAM_395_TBL[i], settingValue));
                    }
                }

                // VMDエリア設定
                if (param.Count > 0)
                {
                    iCgiCount++;

                    // HTTPメソッドを追加
                    cgiHttpmethod.Add(1);

                    // VMDエリア設定をセットする
                    cgiList.Add(string.Format("/cgi-bin/{0}", "set_vmdarea"));
                    // All VMD pairs, in table order, go in one POST to set_vmdarea.
                    cgiParam.Add(CombineCGIParms(param));
                    param.Clear();
                }

                // アップロードする付加情報が「1」以上だった場合
                if (0 < iCgiCount)
                {
                    // Because PRENO always adds a pair, the VMD group always yields a request.
                    // This branch therefore runs on every parse that reaches it, and the arrays
                    // end with set_vmdarea.
                    iCGIhttpMethod = cgiHttpmethod.ToArray();
                    strCGIName = cgiList.ToArray();
                    strCGIParm = cgiParam.ToArray();
                }

                // 正常終了する
                iRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);

            }
            catch (AdminConsoleException ex)
            {
                commonException = ex;
                WriteAppLog(commonException);
                iRet = commonException.ErrorCode;
            }
            catch (Exception ex)
            {
                exception = ex;
                WriteAppLog(exception);
                // Parse errors, such as a key without a following newline in a group that has no
                // quote fallback, end here as 5006 with detail 5002.
                iRet = DeviceCtrl.MakeDllRetCode(5006, 5002);
            }
            finally
            {
                if (true == DeviceCtrl.IsSuccess(iRet))
                {
                    resultString = "OK";
                }
                else
                {
                    resultString = "NG";
                }

                // 所要時間を計算
                TimeSpan span = DateTime.Now - dt1;

                // 所要時間をデバックコンソールに表示
                Debug.WriteLine(string.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}",
                        span.TotalSeconds, resultString));
            }

            return iRet;
        }

        /// <summary>
        /// メモリ情報を更新する
        /// </summary>
        protected override void CamEvrAddrSizeSet()
        {
            //-----------------------------------
            // カメラ/EVR 各フェーズ毎の取得アドレスとサイズ
            //-----------------------------------
            CAM_EVR_395_DAT = new int[,]
		    {
                {0x2200, 0x30, 0x00}, // 0x00
                {0x2230, 0x30, 0x00}, // 0x01
                {0x2260, 0x30, 0x00}, // 0x02
                {0x2290, 0x30, 0x00}, // 0x03
                {0x22C0, 0x30, 0x00}, // 0x04
                {0x22F0, 0x30, 0x00}, // 0x05
                {0x2320, 0x30, 0x00}, // 0x06
                {0x2350, 0x30, 0x00}, // 0x07
                {0x2380, 0x30, 0x00}, // 0x08
                {0x23B0, 0x30, 0x00}, // 0x09
                {0x23E0, 0x30, 0x00}, // 0x0a
                {0x2410, 0x30, 0x00}, // 0x0b
                {0x2440, 0x30, 0x00}, // 0x0c
                {0x2470, 0x30, 0x00}, // 0x0d
                {0x24A0, 0x30, 0x00}, // 0x0e
                {0x24D0, 0x30, 0x00}, // 0x0f
                {0x2500, 0x30, 0x00}, // 0x10
                {0x2530, 0x30, 0x00}, // 0x11
                {0x2560, 0x30, 0x00}, // 0x12
                {0x2590, 0x30, 0x00}, // 0x13
                {0x25C0, 0x30, 0x00}, // 0x14
                {0x25F0, 0x30, 0x00}, // 0x15
                {0x2620, 0x30, 0x00}, // 0x16
                {0x2650, 0x30, 0x00}, // 0x17
                {0x2680, 0x30, 0x00}, // 0x18
                {0x26B0, 0x30, 0x00}, // 0x19
                {0x26E0, 0x30, 0x00}, // 0x1a
                {0x2710, 0x30, 0x00}, // 0x1b
                {0x2740, 0x30, 0x00}, // 0x1c
                {0x2770, 0x30, 0x00}, // 0x1d
                {0x27A0, 0x30, 0x00}, // 0x1e
                {0x27D0, 0x30, 0x00}, // 0x1f
                {0x2800, 0x30, 0x00}, // 0x20
                {0x2830, 0x30, 0x00}, // 0x21
                {0x2860, 0x30, 0x00}, // 0x22
                {0x2890, 0x30, 0x00}, // 0x23
                {0x28C0, 0x30, 0x00}, // 0x24
                {0x28F0, 0x30, 0x00}, // 0x25
                {0x2920, 0x30, 0x00}, // 0x26
                {0x2950, 0x30, 0x00}, // 0x27
                {0x2980, 0x30, 0x00}, // 0x28
                {0x29B0, 0x30, 0x00}, // 0x29
                {0x29E0, 0x30, 0x00}, // 0x2a
                {0x2A10, 0x30, 0x00}, // 0x2b
                {0x2A40, 0x30, 0x00}, // 0x2c
                {0x2A70, 0x30, 0x00}, // 0x2d
                {0x2AA0, 0x30, 0x00}, // 0x2e
                {0x2AD0, 0x30, 0x00}, // 0x2f
                {0x2B00, 0x30, 0x00}, // 0x30
                {0x2B30, 0x30, 0x00}, // 0x31
                {0x2B60, 0x30, 0x00}, // 0x32
                {0x2B90, 0x30, 0x00}, // 0x33
                {0x2BC0, 0x30, 0x00}, // 0x34
                {0x2BF0, 0x30, 0x00}, // 0x35
                {0x2C20, 0x30, 0x00}, // 0x36
                {0x2C50, 0x30, 0x00}, // 0x37
                {0x2C80, 0x30, 0x00}, // 0x38
                {0x2CB0, 0x30, 0x00}, // 0x39
                {0x2CE0, 0x30, 0x00}, // 0x3a
                {0x2D10, 0x30, 0x00}, // 0x3b
                {0x2D40, 0x30, 0x00}, // 0x3c
                {0x2D70, 0x30, 0x00}, // 0x3d
                {0x2DA0, 0x30, 0x00}, // 0x3e
                {0x2DD0, 0x30, 0x00}, // 0x3f
            };

            //-----------------------------------
            // 撮像系 各フェーズ毎の取得アドレスとサイズ
            //-----------------------------------
            CAM_VMD_395_DAT = new int[,]
			{
                {0x2E00, 0x30, 0x00}, // 0x40
                {0x2E30, 0x30, 0x00}, // 0x41
                {0x2E60, 0x30, 0x00}, // 0x42
                {0x2E90, 0x30, 0x00}, // 0x43
                {0x2EC0, 0x30, 0x00}, // 0x44
                {0x2EF0, 0x30, 0x00}, // 0x45
                {0x2F20, 0x30, 0x00}, // 0x46
                {0x2F50, 0x30, 0x00}, // 0x47
                {0x2F80, 0x30, 0x00}, // 0x48
                {0x2FB0, 0x30, 0x00}, // 0x49
                {0x2FE0, 0x30, 0x00}, // 0x4a
                {0x3010, 0x30, 0x00}, // 0x4b
                {0x3040, 0x30, 0x00}, // 0x4c
                {0x3070, 0x30, 0x00}, // 0x4d
                {0x30A0, 0x30, 0x00}, // 0x4e
                {0x30D0, 0x30, 0x00}, // 0x4f
                {0x3100, 0x30, 0x00}, // 0x50
                {0x3130, 0x30, 0x00}, // 0x51
                {0x3160, 0x30, 0x00}, // 0x52
                {0x3190, 0x30, 0x00}, // 0x53
                {0x31C0, 0x30, 0x00}, // 0x54
                {0x31F0, 0x30, 0x00}, // 0x55
                {0x3220, 0x30, 0x00}, // 0x56
                {0x3250, 0x30, 0x00}, // 0x57
                {0x3280, 0x30, 0x00}, // 0x58
                {0x32B0, 0x30, 0x00}, // 0x59
                {0x32E0, 0x30, 0x00}, // 0x5a
                {0x3310, 0x30, 0x00}, // 0x5b
                {0x3340, 0x30, 0x00}, // 0x5c
                {0x3370, 0x30, 0x00}, // 0x5d
                {0x33A0, 0x30, 0x00}, // 0x5e
                {0x33D0, 0x30, 0x00}, // 0x5f
                {0x3400, 0x30, 0x00}, // 0x60
                {0x3430, 0x30, 0x00}, // 0x61
                {0x3460, 0x30, 0x00}, // 0x62
                {0x3490, 0x30, 0x00}, // 0x63
                {0x34C0, 0x30, 0x00}, // 0x64
                {0x34F0, 0x30, 0x00}, // 0x65
                {0x3520, 0x30, 0x00}, // 0x66
                {0x3550, 0x30, 0x00}, // 0x67
                {0x3580, 0x30, 0x00}, // 0x68
                {0x35B0, 0x30, 0x00}, // 0x69
                {0x35E0, 0x30, 0x00}, // 0x6a
                {0x3610, 0x30, 0x00}, // 0x6b
                {0x3640, 0x30, 0x00}, // 0x6c
                {0x3670, 0x30, 0x00}, // 0x6d
                {0x36A0, 0x30, 0x00}, // 0x6e
                {0x36D0, 0x30, 0x00}, // 0x6f
                {0x3700, 0x30, 0x00}, // 0x70
                {0x3730, 0x30, 0x00}, // 0x71
                {0x3760, 0x30, 0x00}, // 0x72
                {0x3790, 0x30, 0x00}, // 0x73
                {0x37C0, 0x30, 0x00}, // 0x74
                {0x37F0, 0x30, 0x00}, // 0x75
                {0x3820, 0x30, 0x00}, // 0x76
                {0x3850, 0x30, 0x00}, // 0x77
                {0x3880, 0x30, 0x00}, // 0x78
                {0x38B0, 0x30, 0x00}, // 0x79
                {0x38E0, 0x30, 0x00}, // 0x7a
                {0x3910, 0x30, 0x00}, // 0x7b
                {0x3940, 0x30, 0x00}, // 0x7c
                {0x3970, 0x30, 0x00}, // 0x7d
                {0x39A0, 0x30, 0x00}, // 0x7e
                {0x39D0, 0x30, 0x00}, // 0x7f
            };

            // Phases 0x80 to 0x89 read blocks of differing sizes. In every table the row comment
            // gives the phase that CamEvrAddrSizeGet maps to that row, and only the first two
            // columns are read.
            CAM_PRIVACY_395_DAT = new int[,]
		    {
                {0x0240, 0x02, 0x00}, // 0x80
                {0x1e00, 0x08, 0x00}, // 0x81
                {0x1e08, 0x12, 0x00}, // 0x82
                {0x1e1a, 0x12, 0x00}, // 0x83
                {0x1e2c, 0x12, 0x00}, // 0x84
                {0x1e3e, 0x12, 0x00}, // 0x85
                {0x1e50, 0x12, 0x00}, // 0x86
                {0x1e62, 0x12, 0x00}, // 0x87
                {0x1e74, 0x12, 0x00}, // 0x88
                {0x1e86, 0x12, 0x00}, // 0x89
            };

            //-----------------------------------
            // 画像系 各フェーズ毎の取得アドレスとサイズ
            //-----------------------------------
            CAM_PRISET_395_DAT = new int[,]
		    {
                {0x0260, 0x08, 0x00}, // 0x8a
            };

            //-----------------------------------
            // 自動監視系 各フェーズ毎の取得アドレスとサイズ
            //-----------------------------------
            CAM_AUTOPAN_395_DAT = new int[,]
		    {
                {0x0250, 0x0e, 0x00}, // 0x8b
		    };
        }

        /// <summary>
        /// 取得フェーズ変数に応じたアドレスとサイズを設定する
        /// </summary>
        /// <param name="GetCamEvrProcCnt">処理カウンター取得</param>
        /// <param name="Addr">返却アドレス</param>
        /// <param name="Size">返却サイズ</param>
        /// <returns>True：設定した場合、False：取得フェーズが範囲外の場合</returns>
        protected override bool CamEvrAddrSizeGet(int GetCamEvrProcCnt, ref string Addr, ref string Size)
        {
            // Maps a phase to a table row by subtracting the first phase of its range: 0x00–0x3F
            // EVR, 0x40–0x7F VMD, 0x80–0x89 privacy, 0x8A preset and 0x8B autopan.
            int tableRow;

            // 取得フェーズ変数に応じたアドレスとサイズを設定する
            if (GetCamEvrProcCnt < 0x040)
            {
                // The static tables are null until CamEvrAddrSizeSet has run, so that method must
                // be called before this one.
                Addr = SaCamStdafx2.__hex_box((short)CAM_EVR_395_DAT[GetCamEvrProcCnt, 0x00]);
                // The size is cast to sbyte before formatting; every size in the tables is below
                // 0x80, so the value is unchanged.
                Size = SaCamStdafx2.__hex_box((sbyte)CAM_EVR_395_DAT[GetCamEvrProcCnt, 0x01]);
            }
            else if (GetCamEvrProcCnt < 0x080)
            {
                // Example: phase 0x45 gives row 5, address 0x2EF0, size 0x30.
                tableRow = GetCamEvrProcCnt - 0x040;
                Addr = SaCamStdafx2.__hex_box((short)CAM_VMD_395_DAT[tableRow, 0x00]);
                Size = SaCamStdafx2.__hex_box((sbyte)CAM_VMD_395_DAT[tableRow, 0x01]);
            }
            else if (GetCamEvrProcCnt < 0x08A)
            {
                // Example: phase 0x82 gives row 2, address 0x1e08, size 0x12.
                tableRow = GetCamEvrProcCnt - 0x080;
                Addr = SaCamStdafx2.__hex_box((short)CAM_PRIVACY_395_DAT[tableRow, 0x00]);
                Size = SaCamStdafx2.__hex_box((sbyte)CAM_PRIVACY_395_DAT[tableRow, 0x01]);
            }
            else if (GetCamEvrProcCnt < 0x08B)
            {
                // 0x8A is the only preset phase, so the row is always 0.
                tableRow = GetCamEvrProcCnt - 0x08A;
                Addr = SaCamStdafx2.__hex_box((short)CAM_PRISET_395_DAT[tableRow, 0x00]);
                Size = SaCamStdafx2.__hex_box((sbyte)CAM_PRISET_395_DAT[tableRow, 0x01]);
            }
            else if (GetCamEvrProcCnt < 0x08C)
            {
                // 0x8B is the only autopan phase, row 0, address 0x0250, size 0x0e.
                tableRow = GetCamEvrProcCnt - 0x08B;
                Addr = SaCamStdafx2.__hex_box((short)CAM_AUTOPAN_395_DAT[tableRow, 0x00]);
                Size = SaCamStdafx2.__hex_box((sbyte)CAM_AUTOPAN_395_DAT[tableRow, 0x01]);
            }
            else
            {
                // Phases from 0x8C on have no table row and leave Addr and Size unchanged.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 内部状態情報の更新
        /// </summary>
        protected override void SetFTPInfo()
        {
            // Sets the inherited setup file name and folder fields for this model from
            // SETUP_FILENAME and SETUP_FOLDERNAME.
            m_NewSetupFileName = SETUP_FILENAME;
            m_SetupFolerName = SETUP_FOLDERNAME;
        }

        #endregion
    }

}
