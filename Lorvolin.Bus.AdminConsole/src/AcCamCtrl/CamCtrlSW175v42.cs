/*
 * Backs up and restores camera settings for one camera model, building on the CamCtrlSW175 base
 * class. DownloadSetupFile fetches a .pcs setup file and a readable copy of the current settings.
 * UploadPropertyS2 reads the current settings first, then checks the UAUTH and UAUTHMTD keywords
 * to decide whether a user must be registered temporarily through reg_user. It then uploads the
 * .pcs file through UpdateSetdataS2, waits for the camera to reboot, and writes the earlier
 * settings back. The port and admin credentials are kept in instance fields: UploadPropertyS2
 * writes them and DownloadSetupFile reads them, and DownloadFile_S2 records the target in
 * m_IPAddress.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
namespace Lorvolin.Bus.AdminConsole.AcCamCtrl {

    /// <summary>
    /// SW-175v4.2コントロールクラス
    /// </summary>
    public  class CamCtrlSW175v42 : CamCtrlSW175 {

        /// <summary>モデルコード</summary>
        public override int ModelNo
        {
            // Fixed model code for this class; callers get the same number on every read.
            get { return 106; }
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CamCtrlSW175v42()
        {
        }

        /// <summary>
        /// 固有のデータをcamから取得
        /// </summary>
        /// <param name="ipAddr">接続先IPアドレス</param>
        /// <param name="strWinSavePath">保存ディレクトリパス</param>
        /// <param name="strWinSaveFileName">保存ファイル名(拡張子なし)</param>
        /// <returns>戻り値</returns>   
        public override int DownloadSetupFile(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, [MarshalAs(UnmanagedType.U1)] bool bHttps)
        {
            int retCode;


            // ポート番号、管理者ユーザー名、パスワード
            int httpPortNo = m_nHttpPortNo;
            string userName = m_strAdminUserName;
            string password = m_strAdminPassword;

            byte[] byteGET;

            //  ファイルダウンロード処理
            byteGET = null;
            // nType 0 selects the setup-data download, saved as strWinSaveFileName plus ".pcs" in
            // strWinSavePath; a failure code is returned as is, before the settings are read.
            retCode = DownloadFile_S2(ipAddr, httpPortNo, userName, password, strWinSavePath,strWinSaveFileName, 0 /*config*/,bHttps);
            if (!DeviceCtrl.IsSuccess(retCode))
            {
                // 失敗
                return retCode;
            }

            // GetSetdata fills byteGET with the camera's current settings; if it fails, the .pcs
            // file written just before stays on disk.
            retCode = GetSetdata(ipAddr, ref byteGET, bHttps);
            if (!DeviceCtrl.IsSuccess(retCode))
            {
                return retCode;
            }

            string strViewingDataFolder;


            // The readable settings go into a ViewingData subfolder of the same save path, which
            // is created only when it does not exist yet.
            strViewingDataFolder = Path.Combine(strWinSavePath, "ViewingData");
            if (!Directory.Exists(strViewingDataFolder))
            {
                // フォルダが存在しない場合は、新規作成
                Directory.CreateDirectory(strViewingDataFolder);
            }


            //  ViewingDataフォルダに保存
            string fileBody;


            // The settings bytes are decoded as UTF-8 and saved under the same base name as the
            // .pcs file, with the camera address string as the first argument.
            fileBody = Encoding.UTF8.GetString(byteGET);
            new DiffControl().SaveCGIFile(ipAddr.ToString(), fileBody, strViewingDataFolder, strWinSaveFileName);

            // retCode still holds the success code from GetSetdata; SaveCGIFile gives back nothing
            // that changes it.
            return retCode;


        }
        /// <summary>
        /// Keyword names that GetKeywordString2 looks up in the settings text inside
        /// UploadPropertyS2; a UAUTH value other than "1" turns on temporary user registration, and
        /// a UAUTHMTD value of "2" or empty clears bfullAuthDef.
        /// </summary>
        private static string AUTH_TYPE   = "UAUTH";
        private static string AUTH_METHOD = "UAUTHMTD";

        /// <summary>
        /// Webアプリダウンロード完了待ち
        /// </summary>
        /// <param name="iPAddress">カメラの  IP アドレス</param>
        /// <param name="httpPortNo">HTTP ポート番号</param>
        /// <param name="userName">ユーザー名</param>
        /// <param name="password">パスワード</param>
        /// <returns>戻り値</returns>
        protected override int WaitForEndofUpdateFirmware(IPAddress iPAddress, int httpPortNo, string userName, string password, [MarshalAs(UnmanagedType.U1)] bool  bHttps)
        {
            // Blocks the calling thread for a fixed 60 seconds before the base completion wait, so
            // this step always takes at least one minute.
            Thread.Sleep(60000);
            return base.WaitForEndofUpdateFirmware(iPAddress, httpPortNo, userName, password,bHttps);



        }



        /// <summary>
        /// 再起動完了待ち
        /// </summary>
        /// <returns>戻り値</returns>  
        protected override int WaitForReboot()
        {
            // Sleeps a fixed 60 seconds and then reports success without asking the camera, so a
            // caller always sees success once the minute passes.
            Thread.Sleep(60000);
            return DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
        }

        /// <summary>
        /// カメラのファイルを更新
        /// </summary>
        /// <param name="iPAddr">接続対象のIPアドレス</param>
        /// <param name="nHttpPortNo">カメラのhttpポート番号</param>
        /// <param name="strExtentionFile">送信ファイル</param>
        /// <param name="modelName">モデル名</param>
        /// <param name="bHttps">ＨＴＴＰＳ or Http</param>
        /// <returns>戻り値</returns>
        protected override  int UploadPropertyS2(IPAddress iPAddr, int nHttpPortNo, string strUserName, string strPassword, string strExtentionFile, string modelName, [MarshalAs(UnmanagedType.U1)] bool bHttps)
        {
            int retCode;
            bool bfullAuth = true;
            bool bfullAuthDef = true;
            AdminConsoleException acException = null;
            string strCgiSetdata, strCgiAuthType;
            int httpState;
            string ipAddr;
            ProtocolHttp procHttpDef;
            string strHttpGetRes;
            string extentionNm, reqData;
            ProtocolHttp procHttpDefEx;
            Exception exception = null;
            string setdata;
            CamNetworkInfo camNetworkInfoCurr = null;
            string strHttpGetResTmp = null;
            DeviceCtrl.StGetInfo recentCameraUser = null;
            // The given port and credentials are stored for later calls on this instance, such as
            // DownloadSetupFile.
            m_strAdminUserName = strUserName;
            m_strAdminPassword = strPassword;
            m_nHttpPortNo = nHttpPortNo;

            byte[] byteGET;
            // デフォルト認証を行うかどうか
            bfullAuth = true;
            bfullAuthDef = true;
            extentionNm = Path.GetExtension(strExtentionFile);             //uploadファイルの拡張子を取得

            // Only .pcs files are accepted, compared case-insensitively, so "backup.PCS" passes;
            // any other extension throws before the try block, so neither the catch handlers nor
            // the reg_user cleanup in finally run.
            if (0 != string.Compare(extentionNm, ".pcs", true, CultureInfo.CurrentCulture))
            {
                // 拡張子がおかしい
                retCode = DeviceCtrl.MakeDllRetCode(5006, 5052);
                throw new AdminConsoleException(retCode);

            }
            ipAddr = ConvertIp.ToString(iPAddr.GetAddressBytes());
            try
            {
                byteGET = null;
                // The pre-upload settings land in byteGET, and the same bytes are decoded again
                // after the reboot and written back, so this buffer carries the settings across
                // the whole upload.
                retCode = GetSetdata(iPAddr, ref byteGET, bHttps);
                if (!DeviceCtrl.IsSuccess(retCode))
                {
                    return retCode;
                }
                setdata = Encoding.UTF8.GetString(byteGET);


                strCgiSetdata = String.Empty;
                strHttpGetRes = String.Empty;
                strCgiAuthType = AUTH_TYPE;
                strCgiSetdata = GetKeywordString2(strCgiAuthType, setdata);  // 設定からデータ取得

                // Any UAUTH value other than "1" clears bfullAuth; for example, "0" leads to
                // user=1 being posted below and user=0 being posted in finally.
                if (strCgiSetdata != "1")
                {
                    // 認証なし
                    bfullAuth = bfullAuth && false;       // 認証なし
                }

                strCgiAuthType = AUTH_METHOD;
                strHttpGetRes = GetKeywordString2(strCgiAuthType, setdata);  // 設定からデータ取得
                // bfullAuthDef later reaches UpdateSetdataS2 as bAuth, which is handed on to
                // HttpPostUploadS2.
                if (strHttpGetRes == "2" || strHttpGetRes == String.Empty)
                {
                    bfullAuthDef = false;
                }

                if (!bfullAuth)
                {
                    //デフォルト認証のためにユーザー登録
                    procHttpDef = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);
                    if (bHttps)
                    {
                        procHttpDef.HostAddressHttps = ConvertIp.ToString(iPAddr.GetAddressBytes());
                    }
                    httpState = -1;
                    strHttpGetResTmp = String.Empty;
                    reqData = "user=1";
                    retCode = procHttpDef.HttpPost("/cgi-bin/reg_user", "application/x-www-form-urlencoded", reqData, ref httpState, ref strHttpGetResTmp, bHttps);

                    // retCode is set to success whatever the POST returned, so the upload goes
                    // ahead even if registration did not succeed.
                    retCode = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);

                    //■カメラから最新情報を取得
                    recentCameraUser = null;
                    // Reads the camera's current information into recentCameraUser with the same
                    // credentials and model name, after the registration step.
                    DeviceCtrl.GetInfo(iPAddr, nHttpPortNo, strUserName, strPassword, modelName, ref recentCameraUser, bHttps);
                }


                // Uploads the file and waits for the reboot; on failure the code is returned at
                // once, and finally still removes any registered user.
                retCode = UpdateSetdataS2(iPAddr, nHttpPortNo, strUserName, strPassword, strExtentionFile, modelName, bHttps, bfullAuthDef);
                if (!DeviceCtrl.IsSuccess(retCode))
                {
                    // バージョンアップ失敗
                    return retCode;
                }

                // バージョンアップに失敗していなければProperty情報をバージョンアップしたカメラに書き込む
                camNetworkInfoCurr = null;
                setdata = String.Empty;
                // Merge flag 1, a null network info and the settings text captured before the
                // upload go to UploadSetdata3, which writes the earlier settings back onto the
                // rebooted camera.
                long mergeFlg = 1;
                setdata = Encoding.UTF8.GetString(byteGET);
                retCode = UploadSetdata3(iPAddr, setdata, camNetworkInfoCurr, mergeFlg, bHttps);

                if (!DeviceCtrl.IsSuccess(retCode))
                {
                    // Property情報書き込み失敗
                    return retCode;
                }
                return retCode;
            }
            catch (AdminConsoleException acCtrlException)
            {
                // An AdminConsoleException keeps its own ErrorCode as the result; both handlers
                // log to debug output and AppLog and then fall through to the final return.
                acException = acCtrlException;
                retCode = acException.ErrorCode;
                Debug.WriteLine(String.Format("IP:{0} UpdateSetdataPics:{1}", ipAddr, acCtrlException.ToString()));
                SharedInstance.AppLog.Write(acException.ToString());
            }
            catch (Exception ex)
            {
                exception = ex;
                // Any other exception becomes this fixed code pair, so callers cannot tell
                // exception types apart from the code.
                retCode = DeviceCtrl.MakeDllRetCode(7064, 5002);
                Debug.WriteLine(String.Format("IP:{0} UpdateSetdataPicsError:{1}", ipAddr, exception.ToString()));            //ジャーナル追加
                SharedInstance.AppLog.Write(exception.ToString());
            }
            finally
            {
                // finally runs on every path from inside the try, including the early returns, so
                // user=0 is posted whenever bfullAuth was cleared; the result of that POST is
                // ignored.
                if (!bfullAuth)
                {
                    //デフォルト認証のためのユーザー登録解除

                    procHttpDefEx = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);
                    if (bHttps)
                    {
                        procHttpDefEx.HostAddressHttps = ConvertIp.ToString(iPAddr.GetAddressBytes());
                    }

                    httpState = -1;
                    strHttpGetRes = String.Empty;
                    reqData = "user=0";
                    procHttpDefEx.HttpPost("/cgi-bin/reg_user", "application/x-www-form-urlencoded", reqData, ref httpState, ref strHttpGetRes, bHttps);
                }
            }
            return retCode;

        }

        /// <summary>
        /// Property設定のアップロード変更
        /// </summary>
        /// <param name="strSetData">変更前Property設定値</param>
        /// <param name="iCGIhttpMethodList">Property設定CGIのhttpメソッドリスト(この中に追加して送る)</param>
        /// <param name="strCGINameList">Property設定CGIの名称リスト(この中に追加して送る)</param>
        /// <param name="strCGIParmList">Property設定CGIの文字列パラメータリスト(この中に追加して送る)</param>
        /// <param name="brebootList">再起動の要不要リスト(この中に追加して送る)</param>
        /// <param name="mergeFlg">1:情報データもアップロードする</param>
        /// <returns>処理結果コード</returns>
        protected override int Setdata3ParamMergeFlgToUpload(string strSetData
                                                            , List<int> iCGIhttpMethodList
                                                            , List<string> strCGINameList
                                                            , List<string> strCGIParmList
                                                            , List<bool> brebootList
                                                            , long mergeFlg)
        {
           
            // Passes every argument through to the base implementation unchanged, so the lists are
            // filled exactly as the base class fills them.
            return base.Setdata3ParamMergeFlgToUpload(strSetData, iCGIhttpMethodList, strCGINameList, strCGIParmList, brebootList, mergeFlg);

        }

        /// <summary>
        ///  カメラからファイル取得(Config)
        /// </summary>
        /// <param name="ipAddr">接続対象のIPアドレス</param>
        /// <param name="nHttpPortNo">カメラのhttpポート番号</param>
        /// <param name="strUserName">http通信に使用するユーザー名</param>
        /// <param name="strPassword">http通信に使用するパスワード</param>
        /// <param name="strWinSavePath">保存先のパス</param>
        /// <param name="strWinSaveFileName">保存先のファイル拡張子なしの名称</param>
        /// <param name="nType">ダウンロード対象ファイル 0:Config</param>
        /// <returns>戻り値</returns>  
        private int DownloadFile_S2(IPAddress ipAddr, int nHttpPortNo, string strUserName, string strPassword, string strWinSavePath, string strWinSaveFileName, int nType, [MarshalAs(UnmanagedType.U1)] bool bHttps)
        {
            int retCode;
            ProtocolHttp procHttp;
            int iGetResult;
            WebResult webResult = null;
            string strSaveFilename = null;
            AdminConsoleException acException = null;
            Exception exception = null;
            FileCtrl fileCtrl = null;
            string strRes = null;
            acException = null;
            exception = null;

            // The HTTP object is built before the try block; with HTTPS the host string is derived
            // from the address bytes.
            procHttp = new ProtocolHttp(ipAddr, nHttpPortNo, strUserName, strPassword);
            webResult = null;
            strSaveFilename = String.Empty;
            if (bHttps)
            {
                procHttp.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
            }

            try
            {
                // An empty or missing save path and a null address all throw the same code pair,
                // which the first catch turns into retCode.
                if (true == String.IsNullOrEmpty(strWinSavePath))
                {
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5007, 5001));
                }
                //パスが存在するかどうか
                if (!Directory.Exists(strWinSavePath))
                {
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5007, 5001));
                }
                if (null == ipAddr)
                {
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5007, 5001));
                }

                // Records the target address in the shared field for later use by this instance.
                m_IPAddress = ipAddr;
                fileCtrl = new FileCtrl();

                // Send and receive timeouts are both 60000 ms, with up to 3 retries spaced 3000 ms
                // apart.
                procHttp.TimeoutSend = 60000;
                procHttp.TimeoutRecv = procHttp.TimeoutSend;
                procHttp.RetryCnt = 3;
                procHttp.RetryInterval = 3000;

                iGetResult = -1;
                strRes = String.Empty;

                // Only nType 0 is handled; for example, "cam01" with the save path C:\bk gives
                // C:\bk\cam01.pcs.
                if (0 == nType) //Config
                {
                    webResult = procHttp.HttpGet("/cgi-bin/data_download?kind=setupdata", StdProtocolCommon.ResponseTypes.ByteArray, bHttps);
                    strSaveFilename = String.Format("{0}.pcs", strWinSaveFileName);
                    strSaveFilename = Path.Combine(strWinSavePath, strSaveFilename);
                }

                // A failing HTTP status becomes the detail half of the returned code.
                if (!procHttp.IsSuccess(webResult.StatusCode))
                {
                    //通信失敗
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5007, webResult.StatusCode));
                }

                // When the response carries no byte array, nothing is written, yet the method
                // still reports success.
                if (null != webResult.ResponseByteArray)
                {
                    iGetResult = fileCtrl.Save(webResult.ResponseByteArray, strSaveFilename);
                    if (!FileCtrl.IsSuccess(iGetResult))
                    {
                        // A save failure is mapped through FileCtrl.GetDllErrDetail into the
                        // detail half of the code.
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5007, FileCtrl.GetDllErrDetail(iGetResult)));
                    }
                }


                retCode = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }


            catch (AdminConsoleException ex)
            {
                acException = ex;
                SharedInstance.AppLog.Write(acException.ToString());
                retCode = acException.ErrorCode;
            }
            catch (Exception ex)
            {
                exception = ex;
                SharedInstance.AppLog.Write(exception.ToString());
                // Non-AdminConsoleException errors map to a fixed code pair after being written to
                // AppLog.
                retCode = DeviceCtrl.MakeDllRetCode(5007, 5002);
            }

            return retCode;
        }

        /// <summary>
        /// カメラの設定を更新
        /// </summary>
        /// <param name="iPAddr">接続対象のIPアドレス</param>
        /// <param name="nHttpPortNo">カメラのhttpポート番号</param>
        /// <param name="strUserName">http通信に使用するユーザー名</param>
        /// <param name="strPassword">http通信に使用するパスワード</param>
        /// <param name="strExtentionFile">更新時に送信するファイル</param>
        /// <param name="modelName">モデル名</param>
        /// <param name="bAuth">認証方法の有無</param>
        /// <returns>戻り値</returns>  
        private int UpdateSetdataS2(IPAddress iPAddr, int nHttpPortNo, string strUserName, string strPassword, string strExtentionFile, string modelName, [MarshalAs(UnmanagedType.U1)] bool bHttps,[MarshalAs(UnmanagedType.U1)] bool bAuth)
        {
            int retCode;

            List<HttpContent> contentsList = null;

            AdminConsoleException acException = null;
            ProtocolHttp procHttp;

            Exception exception = null;
            string ipAddr;
            ProtocolHttp procHttpUp;
            int retHttpStatus;
            DateTime dtStart;
            DateTime dtReboot;
            string strRes = null;






            contentsList = null;
            acException = null;
            exception = null;

            ipAddr = ConvertIp.ToString(iPAddr.GetAddressBytes());

            try
            {
                // dtStart marks the start of the send so that its duration can be written to debug
                // output after the POST.
                dtStart = DateTime.Now;
                procHttp = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);
                if (bHttps)
                {
                    procHttp.HostAddressHttps = ConvertIp.ToString(iPAddr.GetAddressBytes());
                }

                retHttpStatus = -1;
                strRes = String.Empty;




                //ファイル送信のタイムアウト数値加算
                int timeout = CalculateVersionUpSendTimeout(strExtentionFile);


                // procHttpUp refers to the same object as procHttp, so these timeouts also apply
                // to the object used below for the IsSuccess check and the error log.
                procHttpUp = procHttp;

                procHttpUp.TimeoutSend = timeout;

                procHttpUp.TimeoutRecv = procHttpUp.TimeoutSend;

                contentsList = new List<HttpContent>();

                Debug.WriteLine(String.Format("IP:{0} Now Sending... new setdata data! Send timeout:{1}", ipAddr, timeout));

                //ファイルアップロード
                contentsList.Add(new HttpContent(ProtocolHttp.ContentType.File, "setdata_pics", Path.GetFileName(strExtentionFile), ProtocolHttp.EncryptType.None));
                contentsList.Add(new HttpContent(ProtocolHttp.ContentType.Text, "datascorp", 0, ProtocolHttp.EncryptType.None));
                contentsList.Add(new HttpContent(ProtocolHttp.ContentType.Text, "kind", "setupdata", ProtocolHttp.EncryptType.None));
                contentsList.Add(new HttpContent(ProtocolHttp.ContentType.Text, "Randomnum", "9999999999999999", ProtocolHttp.EncryptType.None));


                // bAuth, taken from the caller's bfullAuthDef, is the final argument of the upload
                // call.
                retCode = procHttpUp.HttpPostUploadS2("/cgi-bin/data_upload", new ReadOnlyCollection<HttpContent>(contentsList), strExtentionFile, ref retHttpStatus, ref strRes, bAuth);

                // On failure, the URI, HTTP status, response text and OS error text go to AppLog,
                // and the HTTP status becomes the detail half of the thrown code.
                if (!procHttp.IsSuccess(retCode))
                {
                    //通信失敗
                    SharedInstance.AppLog.Write(string.Format("CGI Err: Uri:{0:s} cgi:{1:s} httpState:{2:d} httpRes:{3:s} .NetErrText{4:s}", procHttp.UriText, "upload", retHttpStatus, strRes, procHttp.LastOsError));

                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(7064, retHttpStatus));
                }
                TimeSpan tsSend = DateTime.Now - dtStart;
                DateTime dtSendEnd = DateTime.Now;
                Debug.WriteLine(String.Format("{0} IP:{1} ファイル送信所要時間:{2}   Now waiting for reboot...", dtSendEnd.ToString(), ipAddr, tsSend.ToString()));
                dtReboot = DateTime.Now;


                // ChkBoxPing picks the wait: true calls WaitForEndofUpdateFirmware, which sleeps
                // 60 seconds before the base wait; false calls WaitForRebootNotPing with 1200000
                // and 60000. A failure from either is returned at once.
                if (DeviceCtrl.ChkBoxPing == true)
                {
                    retCode = WaitForEndofUpdateFirmware(iPAddr, nHttpPortNo, strUserName, strPassword, bHttps);
                    if (!DeviceCtrl.IsSuccess(retCode))
                    {
                        return retCode;
                    }
                }
                else
                {
                    retCode = WaitForRebootNotPing(iPAddr, nHttpPortNo, strUserName, strPassword, 1200000, 60000, bHttps);
                    if (!DeviceCtrl.IsSuccess(retCode))
                    {
                        return retCode;
                    }
                }

                // The time spent waiting for the reboot is written to AppLog with the camera
                // address.
                TimeSpan tsReboot = DateTime.Now - dtReboot;
                DateTime dtWaitingEnd = DateTime.Now;
                SharedInstance.AppLog.Write(String.Format("{0} IP:{1} 設定アップロードに伴う、カメラの自発的再起動待ち所要時間:{2}", dtWaitingEnd.ToString(), ipAddr, tsReboot.ToString()));

                retCode = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (AdminConsoleException ex)
            {
                acException = ex;
                // The exception's own ErrorCode becomes the result; other exceptions fall to the
                // next handler and get a fixed code pair instead.
                retCode = acException.ErrorCode;
                Debug.WriteLine(String.Format("IP:{0} UpdateSetdataPics:{1}", ipAddr, acException.ToString()));

                //ジャーナル追加
                SharedInstance.AppLog.Write(acException.ToString());
            }
            catch (Exception ex)
            {
                exception = ex;
                // A fixed code pair replaces any unexpected exception, and the details are kept
                // only in the debug output and AppLog.
                retCode = DeviceCtrl.MakeDllRetCode(7064, 5002);
                Debug.WriteLine(String.Format("IP:{0} UpdateSetdataPicsError:{1}", ipAddr, exception.ToString()));

                //ジャーナル追加
                SharedInstance.AppLog.Write(exception.ToString());
            }
            finally
            {
            }
            return retCode;
        }

    }
}
