/*
 * Camera control for one camera model, built on CamCtrlNP502 and overriding its setup-file
 * download, its upload of additional settings, its FTP info retrieval and its camera data read.
 * UploadSetdata1 first has Setdata1ParamToUpload turn a text block of keyed lines into parallel
 * arrays of HTTP method, CGI path and parameter string, then sends each call in order. The static
 * key tables are paired by index with CGI parameter names to make that translation. GetFTPInfo
 * fetches the camera's system.cfg over FTP into a local .dat file; when network info says FTP is
 * not reachable, it opens the FTP port over HTTP first and closes it afterwards. GetCamEvr reads
 * one fixed CGI reply and cuts address, size and value cells out of its HTML into byte arrays.
 * Each method uses the shared admin account and port fields, returns a code built with
 * DeviceCtrl.MakeDllRetCode, logs exceptions and writes its elapsed time to Debug output in a
 * finally block.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

#endregion

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    ///     マルチスタンダード　カメラ制御クラス
    /// </summary>
    /// <DATE>2010/05/31</DATE>
    public class CamCtrlSF335 : CamCtrlNP502
    {
        /// <summary>
        ///     画質調整説明テーブル
        /// </summary>
        protected static string[] IMAGE_ADJUST_335_TBL =
            {
                "WHITEBAL", "APERTURE", "SENSITIVITY", "BLC", "ALCELC",
                "WDR", "SHUTTER", "AGC", "DNR", "CHROMA", "PEDESTAL",
                "BW,", "BWLEVEL", "BWTIME", "DARKCOMP", "FACESD"
            };


        /// <summary>
        ///     画質調整パラメータ名称テーブル
        /// </summary>
        protected static string[] IMAGE_ADJUST_PARAM_335_TBL =
            {
                "whitebalance", "sharpness", "slowshutter", "blc", "alc_elc",
                "sd", "shutter", "agc", "dnr", "chroma", "pedestal",
                "black_white", "black_white_level", "black_white_time",
                "dark_revise", "sd_face"
            };


        /// <summary>
        ///     プライバシーマスキング説明テーブル
        /// </summary>
        protected static string[] PRIVACYMODE_335_TBL = 
        { 
            "PRVULX1", "PRVULY1", "PRVBRX1", "PRVBRY1", "PRVULX2", "PRVULY2", "PRVBRX2", "PRVBRY2", "PRVMODE1", "PRVMODE2"
        };


        /// <summary>
        ///     プライバシーマスキングパラメータ名称テーブル
        /// </summary>
        protected static string[] PRIVACYMODE_PARAM_335_TBL = 
        { 
            "area1_ulx", "area1_uly", "area1_brx", "area1_bry", "area2_ulx", "area2_uly", "area2_brx", "area2_bry", "zone1_display", "zone2_display"
        };
        
        /// <summary>
        ///     画面内検知説明テーブル
        /// </summary>
        protected static string[] VMDAREA_335_TBL =
        {
            "VMDULX1", "VMDULY1", "VMDBRX1", "VMDBRY1", "VMDULX2", "VMDULY2", "VMDBRX2", "VMDBRY2", 
            "VMDULX3", "VMDULY3", "VMDBRX3", "VMDBRY3", "VMDULX4", "VMDULY4", "VMDBRX4", "VMDBRY4", 
            "VMDAREA", "VMDAREA2", "VMDAREA3", "VMDAREA4", "VMDSTATUS1", "VMDSTATUS2", "VMDSTATUS3", "VMDSTATUS4",
            "VMDSENSE", "VMDSENSE2", "VMDSENSE3", "VMDSENSE4", "VMDLIGHTC"
        };

        /// <summary>
        ///     画面内検知パラメータ名称テーブル
        /// </summary>
        protected static string[] VMDAREA_PARAM_335_TBL =
        {
            "area1_ulx", "area1_uly", "area1_brx", "area1_bry", "area2_ulx", "area2_uly", "area2_brx", "area2_bry", 
            "area3_ulx", "area3_uly",  "area3_brx", "area3_bry", "area4_ulx", "area4_uly", "area4_brx", "area4_bry", 
            "area1_th", "area2_th", "area3_th", "area4_th", "area1_state", "area2_state", "area3_state", "area4_state", 
            "area_sens", "area_sens2", "area_sens3", "area_sens4", "suspend_ld"
        };


        /// <summary>
        ///     対応機種
        /// </summary>
        public override int ModelNo
        {
            // Fixed model number for this class, returned in place of the value CamCtrlNP502
            // reports.
            get { return 51; }
        }

        /// <summary>
        ///     コンストラクタ
        /// </summary>
        public CamCtrlSF335()
        {}

        /// <summary>
        ///     電話線モジュール接続機器用NWポートを設定し、
        ///     カメラ部の設定ファイルをダウンロードします。
        /// </summary>
        /// <Description>
        ///     本関数は、カメラの設定内容をWIN側にファイルで保存する場合に呼びます。
        /// </Description>
        /// <param name="ipAddr">接続機器のIPAddress</param>
        /// <param name="strWinSavePath">WIN側の保存パス</param>
        /// <param name="strWinSaveFileName">WIN側の保存ファイル名</param>
        /// <param name="bHttps">接続時にHTTPSを使用することを示す値</param>
        /// <returns>
        ///     <para>
        ///         DLL固有エラー番号
        ///     </para>
        ///     <para>
        ///         6000 カメラ部　設定ファイルダウンロード
        ///     </para>
        ///     <para>
        ///         (1)5003:カメラ種別コードエラー
        ///     </para>
        ///     <para>
        ///         (2)5000:正常終了
        ///     </para>
        ///     <para>
        ///         (3)5001:パラメータエラー
        ///     </para>
        ///     <para>
        ///         (4)5002:その他エラー
        ///     </para>
        ///     <para>
        ///         (5)7000:機器部設定
        ///     </para>
        ///     <para>
        ///         1)5003:カメラ種別コードエラー
        ///     </para>
        ///     <para>
        ///         2)5000:正常終了
        ///     </para>
        ///     <para>
        ///         3)5001:パラメータエラー
        ///     </para>
        ///     <para>
        ///         4)5002:その他エラー
        ///     </para>
        ///     <para>
        ///         7009:FTPサーバー接続
        ///     </para>
        ///     <para>
        ///         1)5002:その他エラー
        ///     </para>
        ///     <para>
        ///         2)5007:FTP一般エラー             [-101000]
        ///     </para>
        ///     <para>
        ///         3)5008:FTPサーバー返信エラー     [-102000]
        ///     </para>
        /// </returns>		
        public override int DownloadSetupFile(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, bool bHttps)
        {
            // Delegates to the inherited FTP-port download with its fourth argument fixed to
            // false; the save path, file name and HTTPS flag are passed through unchanged.
            return DownloadSetupFile_FtpPort(ipAddr, strWinSavePath, strWinSaveFileName, false, bHttps);
        }

        /// <summary>
        ///     付加情報設定1をアップロードします(設定変更通知は送信しません)。
        /// </summary>
        /// <Description>
        /// </Description>
        /// <param name="ipAddr">IPAddress</param>
        /// <param name="strSetData">アップロードするデータ</param>
        /// <param name="bHttps">接続時にHTTPSを使用することを示す値</param>
        /// <returns>
        ///     <para>
        ///         DLL固有エラー番号
        ///     </para>
        ///     <para>
        ///         6123 カメラ部　付加情報設定1アップロード
        ///     </para>
        ///     <para>
        ///         (1)5000:正常終了
        ///     </para>
        ///     <para>
        ///         (2)5002:その他エラー
        ///     </para>
        ///     <para>
        ///         (3)7069:カメラ部アップロード
        ///     </para>
        ///     <para>
        ///         1)5000:正常終了
        ///     </para>
        ///     <para>
        ///         2)5002:その他エラー
        ///     </para>
        ///     <para>
        ///         3)!= 5002:.netからのエラー
        ///     </para>
        ///     <para>
        ///         4)5010	通信異常発生
        ///     </para>
        /// </returns>		
        public override int UploadSetdata1(IPAddress ipAddr, string strSetData, bool bHttps)
        {
            // Holds the DLL return code; every exit path sets it, and the finally block reads it
            // to log OK or NG.
            var nRetCode = 0;

            var strMsg = "NG";

            string[] strCGIParm = null;
            string[] strCGIName = null;
            int[] nCGIhttpMethod = null;

            var http = (ProtocolHttp)null;
            var webRes = (WebResult)null;
            var nHttpState = 0;
            string strHttpRes = null;
            var strCGI = (string)null;
            AdminConsoleException wrapException = null;
            Exception exception = null;

            // Start time for the elapsed-seconds line in the finally block, which also runs on the
            // early returns inside the loop.
            var dtStart = DateTime.Now;

            try
            {
                //アップロード用のパラメータセット
                nRetCode = Setdata1ParamToUpload(strSetData, ref nCGIhttpMethod, ref strCGIName, ref strCGIParm);
                // Setdata1ParamToUpload fills the three parallel arrays, one entry per CGI call. A
                // failure code from it is rethrown so the AdminConsoleException catch returns it
                // unchanged. When no key matched, it reports success but leaves the arrays null;
                // reading strCGIName.Length below then throws into the general catch, giving
                // 7069/5002.
                if (!DeviceCtrl.IsSuccess(nRetCode))
                    throw new AdminConsoleException(nRetCode);

                // Credentials and HTTP port are read from instance fields shared with the other
                // methods, so their values at call time are used for every request of this upload.
                var adminPassword = m_strAdminPassword;
                var adminUserName = m_strAdminUserName;
                var httpPortNo = m_nHttpPortNo;

                http = new ProtocolHttp(ipAddr, httpPortNo, adminUserName, adminPassword);

                // For HTTPS the host is also given as the dotted address string produced by
                // ConvertIp.
                if (bHttps)
                    http.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());

                //Webサーバーに対するアクセスを実行
                //POSTでアクセス
                var length = strCGIName.Length;
                // Entries run in array order and the first failing call ends the upload, so later
                // CGIs are not sent; calls already made stay applied on the camera.
                for (var i = 0; i < length; i++)
                {
                    // Method code 1 means POST. This branch either continues or returns, so the
                    // GET code below runs only for entries with any other code;
                    // Setdata1ParamToUpload in this class emits 1 for every entry.
                    if (nCGIhttpMethod[i] == 1)
                    {
                        // Reset before each POST so a failure log line shows only this call's
                        // state and response.
                        nHttpState = -1;
                        strHttpRes = string.Empty;

                        nRetCode = http.HttpPost(strCGIName[i], string.Empty, strCGIParm[i], ref nHttpState, ref strHttpRes, bHttps);

                        if (http.IsSuccess(nRetCode))
                            continue;

                        SharedInstance.AppLog.Write(string.Format("CGI Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}", http.UriText, strCGIName[i], strCGIParm[i], nHttpState, strHttpRes, http.LastOsError));

                        // The HTTP layer's code becomes the detail part of a 7069 DLL code.
                        return DeviceCtrl.MakeDllRetCode(7069, nRetCode);
                    }
                    //GETでアクセス
                    strCGI = string.Format("{0}?{1}", strCGIName[i], strCGIParm[i]);
                    // The query is the CGI path and its parameter text joined with '?', e.g. path
                    // /cgi-bin/x with parameter a=1 gives /cgi-bin/x?a=1.
                    webRes = http.HttpGet(strCGI, ProtocolHttp.ResponseTypes.String, bHttps);

                    if (!http.IsSuccess(webRes.StatusCode))
                    {
                        SharedInstance.AppLog.Write(string.Format("CGI Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}", http.UriText, strCGIName[i], strCGIParm[i], webRes.StatusCode, webRes.ResponseString, http.LastOsError));

                        return DeviceCtrl.MakeDllRetCode(7069, webRes.StatusCode);
                    }
                }
                // Reached only when every entry succeeded.
                nRetCode = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (AdminConsoleException e)
            {
                wrapException = e;
                WriteAppLog(wrapException);
                // An AdminConsoleException already carries a complete DLL code, so it is returned
                // without rewrapping.
                nRetCode = wrapException.ErrorCode;
            }
            catch (Exception e)
            {
                exception = e;
                WriteAppLog(exception);

                // Any other exception, such as a null array or an index past the end of a shorter
                // parallel array, is reported as 7069/5002.
                nRetCode = DeviceCtrl.MakeDllRetCode(7069, 5002);
            }
            finally
            {
                // The finally block only logs; it never changes the returned code.
                strMsg = DeviceCtrl.IsSuccess(nRetCode) ? "OK" : "NG";
                var dtEndTime = DateTime.Now - dtStart;

                Debug.WriteLine("【所要時間】付加情報設定1アップロード: " + dtEndTime.TotalSeconds + "秒" + " IPv4Address:" + ConvertIp.ToString(ipAddr.GetAddressBytes()) + " 結果:" + strMsg);
            }

            return nRetCode;
        }

        /// <summary>
        ///     カメラ部設定ファイル格納フォルダを取得します。
        /// </summary>
        /// <Description>
        ///     カメラ設定ファイル格納フォルダを格納します。
        /// 
        ///     ・カメラ設定ファイル格納フォルダは固定です。個別の設定を可能としたのは
        ///     　将来の拡張性を考慮したためです。
        /// </Description>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="strWinSavePath">WIN側の保存パス</param>
        /// <param name="strWinSaveFileName">WIN側の保存ファイル名</param>
        /// <param name="camNwInfo">ネットワーク情報クラスオブジェクト</param>
        /// <param name="bHttps">接続時にHTTPSを使用することを示す値</param>
        /// <returns>
        ///     <para>
        ///         DLL固有エラー番号
        ///     </para>
        ///     <para>
        ///         6110 カメラ部　FTPサーバー設定情報取得
        ///     </para>
        ///     <para>
        ///         1)5000:正常終了
        ///     </para>
        ///     <para>
        ///         2)5002:その他エラー
        ///     </para>
        ///     <para>
        ///         3)5007:FTP一般エラー             [-101000]
        ///     </para>
        ///     <para>
        ///         4)5008:FTPサーバー返信エラー     [-102000]
        ///     </para>
        ///     <para>
        ///         5)7047:カメラ部NW情報取得
        ///     </para>
        /// </returns>		
        protected override int GetFTPInfo(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, CamNetworkInfo camNwInfo, bool bHttps)
        {
            var nRetCode = 0;
            // True only when this call downloads the network info itself, in which case the
            // finally block closes any FTP port it opened. When the caller passes camNwInfo, port
            // state is left to the caller.
            var isCreatedNwInfo = false;
            var http = (ProtocolHttp)null;
            var ftp = (ProtocolFtpExt)null;
            int[] intCodeList = null;
            string strSisterSetDir = null;
            string strResFolder = null;
            string strResFile = null;

            LogInfoFtp sister = null;

            var strMsg = "NG";

            AdminConsoleException wrapException = null;
            Exception exception = null;
            var dtStart = DateTime.Now;

            var adminPassword = m_strAdminPassword;
            var adminUserName = m_strAdminUserName;
            var httpPortNo = m_nHttpPortNo;
            // Created before the try block because the finally block needs it to close the FTP
            // port.
            http = new ProtocolHttp(ipAddr, httpPortNo, adminUserName, adminPassword);

            //接続時にHTTPSを使用するか？
            if (bHttps)
                http.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());

            try
            {
                //カメラSISTERの指定
                sister = new LogInfoFtp(LogInfoFtp.UnitTypes.File, "C:\\", ".", "system.cfg", "C_Drive");

                // A missing save folder is created before any network step; a failure here lands
                // in the general catch as 5007/5002.
                strSisterSetDir = strWinSavePath; //指定ディレクトリ
                if (!Directory.Exists(strWinSavePath))
                    Directory.CreateDirectory(strWinSavePath);

                if (null == camNwInfo)
                {
                    isCreatedNwInfo = true;
                    camNwInfo = new CamNetworkInfo();
                    // Network info is fetched over HTTP; a failure is wrapped as 7047 with the
                    // HTTP detail.
                    nRetCode = camNwInfo.DownloadNetworkInfo(http, bHttps);
                    if (!DeviceCtrl.IsSuccess(nRetCode))
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(7047, nRetCode));

                    // When FTP is reported as not reachable, the port is opened over HTTP before
                    // connecting; a failed open becomes 5011.
                    if (!camNwInfo.CanAccessFtp)
                    {
                        nRetCode = OpenPort(DeviceCtrl.UriSchemes.Ftp, http, string.Empty, bHttps);
                        if (!DeviceCtrl.IsSuccess(nRetCode))
                            throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5011, nRetCode));
                    }
                }

                // The FTP login reuses the same admin account as HTTP but uses its own port field.
                var adminPasswordFtp = m_strAdminPassword;
                var adminUserNameFtp = m_strAdminUserName;
                var ftpPortNo = m_nFtpPortNo;
                ftp = new ProtocolFtpExt(ipAddr, ftpPortNo, adminUserNameFtp, adminPasswordFtp);
                // A failed connect becomes 5009 with the FTP detail.
                nRetCode = ftp.Connect();
                if (!ftp.IsSuccess(nRetCode))
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5009, nRetCode));

                // Reply codes handed to the folder download; they are used only in the folder
                // branch.
                intCodeList = new[] { 550 };

                //起点ディレクトリを設定
                if (!string.IsNullOrEmpty(sister.DriveName) && "." != sister.DriveName)
                {
                    // Skipped when the drive name is empty or '.'; otherwise the session first
                    // moves to that directory.
                    nRetCode = ftp.ChangeDirectory(sister.DriveName);
                    if (!ftp.IsSuccess(nRetCode))
                    {
                        // Reply 550 from the change-directory command is not treated as an error
                        // here: the session is kept and the download runs in the current folder.
                        // Any other failure is reported as 5013.
                        if (550 != nRetCode)
                            throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5013, nRetCode));
                    }
                }

                // The unit is built as UnitTypes.File, so the single-file branch is the one taken
                // here. The folder branch downloads into a subfolder of the save path and accepts
                // a 550 detail.
                if (LogInfoFtp.UnitTypes.Folder == sister.UnitType)
                {
                    nRetCode = DownloadFtpFolder(ftp, sister.FolderName, Path.Combine(strWinSavePath, sister.SaveFolderName), intCodeList);
                    if (!DeviceCtrl.IsSuccess(nRetCode) && 550 != DeviceCtrl.GetDllErrDetail(nRetCode))
                        throw new AdminConsoleException(nRetCode);
                }
                else
                {
                    //カメラ設定ファイル(ファイル名:system.cfg)のダウンロード
                    //ファイル指定ダウンロード
                    strResFolder = string.Format("{0}", sister.FileName);
                    // The local name is the caller's file name plus .dat, e.g. cam01 gives
                    // cam01.dat inside strWinSavePath, whatever the remote file is called.
                    strResFile = string.Format("{0}.dat", strWinSaveFileName);
                    nRetCode = ftp.DownloadFile(strResFolder, Path.Combine(strWinSavePath, strResFile));
                    // A 550 detail from the transfer is accepted here as well, so the method still
                    // returns OK; any other failure becomes 5010.
                    if (!ftp.IsSuccess(nRetCode) && 550 != DeviceCtrl.GetDllErrDetail(nRetCode))
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5010, nRetCode));
                }

                // Normal-path disconnect; the finally block checks IsConnected, so the session is
                // not disconnected twice.
                ftp.Disconnect();

                nRetCode = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (AdminConsoleException e)
            {
                wrapException = e;
                WriteAppLog(wrapException);
                nRetCode = wrapException.ErrorCode;
            }
            catch (Exception e)
            {
                exception = e;
                WriteAppLog(exception);

                // Unexpected exceptions map to 5007/5002.
                nRetCode = DeviceCtrl.MakeDllRetCode(5007, 5002);
            }
            finally
            {
                // Exception paths reach here still connected, so the session is closed on every
                // exit.
                if (null != ftp && ftp.IsConnected)
                    ftp.Disconnect();

                // Only a port this call opened is closed, and only while IsOpenedPort reports it
                // open.
                if (isCreatedNwInfo && null != camNwInfo)
                {
                    if (!camNwInfo.CanAccessFtp)
                    {
                        if (IsOpenedPort(DeviceCtrl.UriSchemes.Ftp))
                        {
                            var nNpCloseRetCode = ClosePort(DeviceCtrl.UriSchemes.Ftp, http, string.Empty, bHttps);
                            // A close failure replaces the result with 5012, even when the
                            // download itself succeeded.
                            if (!DeviceCtrl.IsSuccess(nNpCloseRetCode))
                                nRetCode = DeviceCtrl.MakeDllRetCode(5012, nNpCloseRetCode);
                        }
                    }
                }

                strMsg = DeviceCtrl.IsSuccess(nRetCode) ? "OK" : "NG";
                var dtEndTime = DateTime.Now - dtStart;

                Debug.WriteLine("【所要時間】FTPサーバー設定情報取得: " + dtEndTime.TotalSeconds + "秒" + " IPv4Address:" + ConvertIp.ToString(ipAddr.GetAddressBytes()) + " 結果:" + strMsg);
            }
            return nRetCode;
        }

        /// <summary>
        ///     カメラ部データを取得します。
        /// </summary>
        /// <Description>
        ///     カメラ設定ファイルから取得できないEVR情報を取得するメソッドです。
        ///     <para/>
        ///     内部的には、CGIを使って情報を取得しています。
        /// </Description>
        /// <param name="ipAddr">接続機器のIPAddress</param>
        /// <param name="numData">番号</param>
        /// <param name="addData">アドレス</param>
        /// <param name="sizeData">サイズ</param>
        /// <param name="resData">戻り値</param>
        /// <param name="bHttps">接続時にHTTPSを使用することを示す値</param>
        /// <returns>
        ///     <para>
        ///         DLL固有エラー番号
        ///     </para>
        ///     <para>
        ///         6200 カメラ部　カメラ部データ取得
        ///     </para>
        ///     <para>
        ///         1)5000:正常終了
        ///     </para>
        ///     <para>
        ///         2)5002:その他エラー
        ///     </para>
        ///     <para>
        ///         3)7004:カメラ部通信異常
        ///     </para>
        /// </returns>
        protected override int GetCamEvr(IPAddress ipAddr, ref byte[] numData, ref byte[] addData, ref byte[] sizeData, ref byte[] resData, bool bHttps)
        {
            var nRetCode = 0;

            var strMsg = "NG";

            AdminConsoleException wrapException = null;
            Exception exception = null;

            var dtStart = DateTime.Now;

            var http = (ProtocolHttp)null;
            var strCGI = (string)null;
            var webRes = (WebResult)null;

            try
            {
                webRes = null;

                //Webサーバーに対するアクセスを実行
                var adminPassword = m_strAdminPassword;
                var adminUserName = m_strAdminUserName;
                var httpPortNo = m_nHttpPortNo;
                http = new ProtocolHttp(ipAddr, httpPortNo, adminUserName, adminPassword);

                //接続時にHTTPSを使用するか？
                if (bHttps)
                    http.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());

                //GETでアクセス
                strCGI = "/cgi-bin/cam_evr?mode=re&add=0213&size=0E";
                // Fixed CGI query with its address and size fields as written. The reply is an
                // HTML table whose data row has four CssTdLJ cells (number, address, size and
                // value), as in the sample below.
                webRes = http.HttpGet(strCGI, ProtocolHttp.ResponseTypes.String, bHttps);
                if (!http.IsSuccess(webRes.StatusCode))
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(7004, webRes.StatusCode));

                // A copy of the response text is parsed by plain index searches, so it must follow
                // the sample layout.
                var adata = (string)webRes.ResponseString.Clone();
                var st = 0;
                var encEUC = Encoding.UTF8;
                var result = string.Empty;
                long temp;
                temp = 0;

                //カメラから受信したデータ形式
                //<html>\r\n<body>\r\n<table border="1" bgcolor="#FFFFFF">\r\n<tr>\r\n<td class="CssTdBG"  width="*"  nowrap align="center">R/W番号</td>\r\n<td class="CssTdBG" width="*" align="center">EVRアドレス</td>\r\n<td class="CssTdBG" width="*" align="center">EVRサイズ</td>\r\n<td class="CssTdBG" width="*" align="center">EVR表記</td>\r\n</tr>\r\n<tr>\r\n<td class="CssTdLJ">01</td>\r\n<td class="CssTdLJ">9000</td>\r\n<td class="CssTdLJ">0002</td>\r\n<td class="CssTdLJ">１</td>\r\n</tr>\r\n</table>\r\n</body>\r\n\r\n</html>\r\n

                //EVR要求アドレス取得
                st = adata.IndexOf("class=\"CssTdLJ\">", 0); //置換え番号
                // The first marker hit is the number cell and the second is the address cell.
                // Adding 16, the length of the marker text class="CssTdLJ">, moves to the cell
                // content.
                st = adata.IndexOf("class=\"CssTdLJ\">", st + 1);
                var iAdPt = st + 16; //43
                // The content ends at the next '<', so for the sample cell holding 9000 the length
                // is 4.
                var iAdLen = adata.IndexOf("<", iAdPt) - iAdPt;

                //カメラへ指定するデータ形式に合わせる。
                temp = (ushort)Int16.Parse(adata.Substring(iAdPt, iAdLen), NumberStyles.AllowHexSpecifier);

                // Int16.Parse with AllowHexSpecifier reads up to four hex digits as two's
                // complement, and the ushort cast restores the unsigned value: 9000 parses to
                // -28672, which becomes 0x9000. GetBytes then gives the little-endian pair {0x00,
                // 0x90}.
                var tempHex = BitConverter.GetBytes((ushort)temp);

                var hex = new byte[tempHex.Length];
                var i = 0;
                // Reverses the bytes into big-endian order, so addData for 9000 is {0x90, 0x00}.
                while (i < hex.Length)
                {
                    hex[i] = tempHex[tempHex.Length - i - 1];
                    i++;
                }
                addData = hex;

                //EVRサイズ
                st = adata.IndexOf("class=\"CssTdLJ\">", st + 1); //置換え番号
                // The next marker after the address cell is the size cell.
                var iSizePt = st + 16; //43
                var iSizeLen = adata.IndexOf("<", iSizePt) - iSizePt;

                //カメラへ指定するデータ形式に合わせる。
                var ilen = (ushort)Int16.Parse(adata.Substring(iSizePt, iSizeLen), NumberStyles.AllowHexSpecifier);

                // Size bytes stay in little-endian order, unlike the address bytes: 0002 gives
                // {0x02, 0x00}.
                var icount = BitConverter.GetBytes(ilen);
                sizeData = icount;

                //EVR
                st = adata.IndexOf("class=\"CssTdLJ\">", st + 1);

                // The fourth cell holds the value; its raw text up to the next '<' is taken.
                st = st + 16;
                var iAddPt = adata.IndexOf("<", st) - st;
                result = adata.Substring(st, iAddPt);

                var ret = new byte[encEUC.GetByteCount(result)];
                // The value is encoded as UTF-8, so the full-width digit in the sample becomes
                // three bytes.
                ret = encEUC.GetBytes(result);
                resData = ret;

                //要求形式は0x01固定
                string[] cgiParm = { "01" };

                //カメラへ指定するデータ形式に合わせる。
                var tempNum = (ushort)Int16.Parse(string.Format("{0}", cgiParm), NumberStyles.AllowHexSpecifier);

                var httpNum = BitConverter.GetBytes(tempNum);
                numData = httpNum;

                nRetCode = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (AdminConsoleException e)
            {
                wrapException = e;
                WriteAppLog(wrapException);
                nRetCode = wrapException.ErrorCode;
            }
            catch (Exception e)
            {
                exception = e;
                WriteAppLog(exception);

                // Any parse failure, such as a missing marker or non-hex text, throws and is
                // reported as 7004/5002. Ref outputs assigned before the failure keep their new
                // values.
                nRetCode = DeviceCtrl.MakeDllRetCode(7004, 5002);
            }
            finally
            {
                strMsg = DeviceCtrl.IsSuccess(nRetCode) ? "OK" : "NG";
                var dtEndTime = DateTime.Now - dtStart;

                Debug.WriteLine("【所要時間】カメラ部データ取得: " + dtEndTime.TotalSeconds + "秒" + " IPv4Address:" + ConvertIp.ToString(ipAddr.GetAddressBytes()) + " 結果:" + strMsg);
            }
            return nRetCode;
        }

        /// <summary>
        ///     付加情報設定1　アップロード用のパラメータを設定
        /// </summary>
        /// <Description>
        /// </Description>
        /// <param name="strSetData">アップロードするデータ</param>
        /// <param name="iCGIhttpMethod">カメラをアクセスするhtttpMethod </param>
        /// <param name="strCGIName">カメラをアクセスするCGIのURI</param>
        /// <param name="strCGIParm">カメラをアクセスするCGIのパラメータ</param>
        /// <returns>
        ///     <para>
        ///         DLL固有エラー番号
        ///     </para>
        ///     <para>
        ///         (1)5000:正常終了
        ///     </para>
        ///     <para>
        ///         (2)5002:その他エラー
        ///     </para>
        /// </returns>		
        protected override int Setdata1ParamToUpload(string strSetData, ref int[] iCGIhttpMethod, ref string[] strCGIName, ref string[] strCGIParm)
        {
            var nRetCode = 0;

            var strMsg = "NG";
            AdminConsoleException wrapException = null;
            Exception exception = null;
            var start = 0;
            var isHit = 0;
            var htmlData = string.Empty;
            var nStart = 0;
            var nLength = 0;

            //画質調整の設定値返信データの区切り文字
            const string rt = "\n";

            var contentPath = (string)null;

            // setCgiParmTemp collects the name=value pairs of one group. The other three lists
            // grow in step, so index i of each describes the same CGI call.
            var setCgiParmTemp = (List<string>)null;
            var cGIhttpMethodTemp = (List<int>)null;
            var cGINameTemp = (List<string>)null;
            var cGIParmTemp = (List<string>)null;

            // Counts groups that produced a call; the output arrays are replaced only when this
            // count is above zero.
            var isCheckParmExist = 0;

            var dtStart = DateTime.Now;

            try
            {
                isHit = 0;
                start = 0;
                nStart = 0;
                nLength = 0;

                setCgiParmTemp = new List<string>();
                cGIhttpMethodTemp = new List<int>();
                cGINameTemp = new List<string>();
                cGIParmTemp = new List<string>();
                cGIParmTemp.Clear();
                setCgiParmTemp.Clear();

                //画質調整
                const string strImagetag1 = "picture=detail";
                // IMAGE_ADJUST_335_TBL and IMAGE_ADJUST_PARAM_335_TBL are paired by index, with 16
                // entries each. A key found in strSetData therefore emits the name at the same
                // index; e.g. AGC at index 7 emits agc=value. The privacy and VMD tables below
                // pair the same way, with 10 and 29 entries.
                for (isHit = 0; isHit < IMAGE_ADJUST_335_TBL.Length; isHit++)
                {
                    nStart = 0;
                    nLength = 0;
                    htmlData = string.Empty;
                    start = 0;

                    // The BW, key is accepted only at the start of the text or right after a
                    // newline. A hit elsewhere moves the search one character on and retries, and
                    // only the first accepted hit is used.
                    if (IMAGE_ADJUST_335_TBL[isHit] == "BW,")
                    {
                        while (true)
                        {
                            if (start > strSetData.Length) break;
                            start = strSetData.IndexOf(IMAGE_ADJUST_335_TBL[isHit], start);
                            if (start < 0) break;

                            contentPath = (0 == start) ? "\n" : strSetData.Substring(start - 1, 1);
                            if (contentPath == rt)
                            {
                                // The value starts one character after BW,, whereas the other keys
                                // skip two characters after the key; in both cases the two
                                // characters before the newline are dropped.
                                nStart = start + IMAGE_ADJUST_335_TBL[isHit].Length + 1;
                                nLength = (strSetData.IndexOf(rt, nStart)) - 2 - nStart;

                                htmlData = strSetData.Substring(nStart, nLength);

                                setCgiParmTemp.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_335_TBL[isHit], htmlData));
                                break;
                            }
                            start = start + 1;
                        }
                        continue;
                    }

                    // Other keys take their first occurrence anywhere in the text, with no
                    // line-start check.
                    start = strSetData.IndexOf(IMAGE_ADJUST_335_TBL[isHit], 0);
                    if (start >= 0)
                    {
                        // Example: a key of length 3 found at index 10 gives nStart 15; if the
                        // next newline is at 20, nLength is 20 - 2 - 15 = 3, taking indices 15 to
                        // 17. If no newline follows, nLength is negative, Substring throws, and
                        // the general catch returns 5006/5002.
                        nStart = start + IMAGE_ADJUST_335_TBL[isHit].Length + 2;
                        nLength = (strSetData.IndexOf(rt, nStart)) - 2 - nStart;

                        htmlData = strSetData.Substring(nStart, nLength);

                        setCgiParmTemp.Add(string.Format("{0}={1}", IMAGE_ADJUST_PARAM_335_TBL[isHit], htmlData));
                    }
                }

                //画質調整のデータあり
                if (setCgiParmTemp.Count > 0)
                {
                    isCheckParmExist++;

                    // Image group order is fixed: a get_camdetail POST with picture=detail, then
                    // the same image_adjust parameter string posted twice.
                    cGIhttpMethodTemp.Add(1);
                    cGINameTemp.Add("/cgi-bin/get_camdetail");
                    cGIParmTemp.Add(strImagetag1);

                    //画質調整　設定（１）ライブ画像表示の再開が180秒続く不具合
                    cGIhttpMethodTemp.Add(1);
                    cGINameTemp.Add("/cgi-bin/image_adjust");
                    cGIParmTemp.Add(CombineCGIParms(setCgiParmTemp));

                    //画質調整　設定
                    cGIhttpMethodTemp.Add(1);
                    cGINameTemp.Add("/cgi-bin/image_adjust");
                    cGIParmTemp.Add(CombineCGIParms(setCgiParmTemp));

                    // Cleared so the privacy group starts with an empty pair list.
                    setCgiParmTemp.Clear();
                }

                for (isHit = 0; isHit < PRIVACYMODE_335_TBL.Length; isHit++)
                {
                    nStart = 0;
                    nLength = 0;
                    htmlData = string.Empty;
                    start = 0;

                    start = strSetData.IndexOf(PRIVACYMODE_335_TBL[isHit], 0);
                    if (start >= 0)
                    {
                        nStart = start + PRIVACYMODE_335_TBL[isHit].Length + 2;
                        nLength = (strSetData.IndexOf(rt, nStart)) - 2 - nStart;

                        htmlData = strSetData.Substring(nStart, nLength);

                        setCgiParmTemp.Add(string.Format("{0}={1}", PRIVACYMODE_PARAM_335_TBL[isHit], htmlData));
                    }
                }

                //プライバシーマスキングのデータあり
                if (setCgiParmTemp.Count > 0)
                {
                    isCheckParmExist++;

                    cGIhttpMethodTemp.Add(1);
                    cGINameTemp.Add("/cgi-bin/privacymode");

                    // All privacy pairs found are combined by CombineCGIParms into the single
                    // parameter string of one POST.
                    cGIParmTemp.Add(CombineCGIParms(setCgiParmTemp));
                    setCgiParmTemp.Clear();
                }

                for (isHit = 0; isHit < VMDAREA_335_TBL.Length; isHit++)
                {
                    nStart = 0;
                    nLength = 0;
                    htmlData = string.Empty;
                    start = 0;

                    start = strSetData.IndexOf(VMDAREA_335_TBL[isHit], 0);
                    if (start >= 0)
                    {
                        nStart = start + VMDAREA_335_TBL[isHit].Length + 2;
                        nLength = (strSetData.IndexOf(rt, nStart)) - 2 - nStart;

                        // A computed length of zero takes two characters instead, so an empty
                        // field still yields a two-character value.
                        htmlData = strSetData.Substring(nStart, nLength==0?2:nLength);

                        setCgiParmTemp.Add(string.Format("{0}={1}", VMDAREA_PARAM_335_TBL[isHit], htmlData));
                    }
                }

                //画面内検知のデータあり
                if (setCgiParmTemp.Count > 0)
                {
                    isCheckParmExist++;

                    cGIhttpMethodTemp.Add(1);
                    cGINameTemp.Add("/cgi-bin/set_vmdarea");

                    cGIParmTemp.Add(CombineCGIParms(setCgiParmTemp));
                    setCgiParmTemp.Clear();
                }

                // With no match in any group, the ref arrays keep whatever the caller passed, yet
                // success is still returned.
                if (isCheckParmExist > 0)
                {
                    iCGIhttpMethod = cGIhttpMethodTemp.ToArray();
                    strCGIName = cGINameTemp.ToArray();
                    strCGIParm = cGIParmTemp.ToArray();
                }
                nRetCode = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (AdminConsoleException e)
            {
                wrapException = e;
                WriteAppLog(wrapException);
                nRetCode = wrapException.ErrorCode;
            }
            catch (Exception e)
            {
                exception = e;
                WriteAppLog(exception);

                // Unexpected exceptions, including Substring range errors from malformed lines,
                // map to 5006/5002.
                nRetCode = DeviceCtrl.MakeDllRetCode(5006, 5002);
            }
            finally
            {
                strMsg = DeviceCtrl.IsSuccess(nRetCode) ? "OK" : "NG";
                var dtEndTime = DateTime.Now - dtStart;

                Debug.WriteLine("【所要時間】付加情報設定1パラメータ設定: " + dtEndTime.TotalSeconds + "秒" + " 結果:" + strMsg);
            }
            return nRetCode;
        }

        /// <summary>
        ///     入力データより設定する。FTPサーバーに必要。
        /// </summary>
        protected override void SetFTPInfo()
        {
            // Both values are constants, so every call sets the same setup file name and the C:
            // drive root as the folder.
            m_NewSetupFileName = "sp306setup.dat";
            m_SetupFolerName = "C:\\";
        }
    }
}
