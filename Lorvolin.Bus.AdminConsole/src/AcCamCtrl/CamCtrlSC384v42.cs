/*
 * Camera control for the model reported as number 55, built on the SC384v18 control, that saves
 * and restores a camera's setup data. DownloadSetupFile fetches the whole setup file as a .pcs
 * file through DownloadFile_S2, then reads the camera's setdata and stores it under a ViewingData
 * folder. UploadPropertyS2 stores the port and credentials in instance fields, reads the current
 * setdata and, when needed, posts user=1 to reg_user. It then sends the .pcs file and waits for
 * the reboot through UpdateSetdataS2, and finally sends the setdata it read beforehand back with
 * merge flag 0x01. DownloadSetupFile relies on those stored fields having been set, for example by
 * an earlier upload.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Runtime.InteropServices;
using System.Threading;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// RecimgDBLAN v1.8通信用カメラ制御
    /// </summary>
    public class CamCtrlSC384v42 : CamCtrlSC384v18
    {
        /// <summary>
        /// Keyword looked up in the camera's setdata text; only the value "1" leaves the reg_user
        /// switching in UploadPropertyS2 unused.
        /// </summary>
        private static string AUTH_TYPE = "UAUTH";
        /// <summary>
        /// Keyword whose value "2", or an empty result, makes UploadPropertyS2 pass false as the
        /// final argument of the upload post.
        /// </summary>
        private static string AUTH_METHOD = "UAUTHMTD";

        /// <summary>
        /// Fixed model number for this control class, overriding the inherited value.
        /// </summary>
        public override int ModelNo 
        {
            get
            {
                return 55;
            }
        }
        #region ダウンロード/アップロード

        /// <summary>
        /// ファイルダウンロード
        /// </summary>
        /// <param name="ipAddr">ダウンロード先カメラIPアドレス</param>
        /// <param name="strWinSavePath">DL先パス</param>
        /// <param name="strWinSaveFileName">DLファイル名</param>
        /// <param name="bHttps">HTTPSで動作中かどうか</param>
        /// <returns>dllの戻り値</returns>
        public override int DownloadSetupFile(
            IPAddress ipAddr,
            string strWinSavePath,
            string strWinSaveFileName,
            [MarshalAs(UnmanagedType.U1)] bool bHttps)
        {
            int retDll;
            //-- GetHttpPstCommonParamのパラメータはSC382と同じ
            int nHttpPortNo = m_nHttpPortNo;
            // Port and credentials come from instance fields, not parameters; UploadPropertyS2
            // writes these same fields.
            string strUserName = m_strAdminUserName;
            string strPassword = m_strAdminPassword;
            byte[] byteSetupData = null;
            string setupFileName, setDataString;
            //-- データを受け取って保存
            retDll = DownloadFile_S2(ipAddr, nHttpPortNo, strUserName, strPassword, strWinSavePath, strWinSaveFileName, 0, bHttps);
            // The nType of 0 passed above selects the bulk setupdata download, saved as
            // <name>.pcs; on failure the method stops before the setdata is read.
            if (!DeviceCtrl.IsSuccess(retDll))
            {
                return retDll;
            }

            // set dataをmemoryに読み込む
            retDll = GetSetdata(ipAddr, ref byteSetupData, bHttps);
            // The setdata is fetched by a second request, separate from the .pcs file; its failure
            // code is returned even though the .pcs file is already on disk.
            if (!DeviceCtrl.IsSuccess(retDll))
            {
                return retDll;
            }

            // ファイルの保存先Directoryを作る
            setupFileName = Path.Combine(strWinSavePath, "ViewingData");
            // For example, a save path of D:\Backup gives D:\Backup\ViewingData; the folder is
            // created only when missing, and CreateDirectory also creates any missing parent
            // folders.
            if (!Directory.Exists(setupFileName))
            {
                Directory.CreateDirectory(setupFileName);
            }

            // setdataをファイルに保存する
            setDataString = Encoding.UTF8.GetString(byteSetupData);
            // The bytes are decoded as UTF-8 and saved under the camera's IP text. These steps sit
            // outside any try, so an exception here reaches the caller instead of becoming a
            // return code.
            new Lorvolin.Bus.AdminConsole.AcForms.DiffControl().SaveCGIFile(ipAddr.ToString(), setDataString, setupFileName, strWinSaveFileName);
            // retDll still holds the success code from GetSetdata here.
            return retDll;
        }

        /// <summary>
        /// Sleeps a fixed 60,000 ms before running the inherited wait. A ping-based reboot wait
        /// started from UpdateSetdataS2 on this class therefore lasts at least a minute.
        /// </summary>
        protected override int WaitForEndofUpdateFirmware(IPAddress iPAddress, int httpPortNo, string userName, string password, [MarshalAs(UnmanagedType.U1)] bool bHttps)
        {
            // 40秒待っても、再起動後正確な時間を取得できないことがあります。
            Thread.Sleep(60000);
            return base.WaitForEndofUpdateFirmware(iPAddress, httpPortNo, userName, password, bHttps);
        }

        /// <summary>
        /// ファイルアップロード
        /// </summary>
        /// <param name="iPAddr">アップロード先カメラIPアドレス</param>
        /// <param name="nHttpPortNo">アップロード先カメラHTTPポート番号</param>
        /// <param name="strUserName">管理者ユーザ名</param>
        /// <param name="strPassword">管理者ユーザパスワード</param>
        /// <param name="strExtentionFile">アップロードファイル</param>
        /// <param name="bHttps">HTTPSで動作中かどうか</param>
        /// <returns>dllの戻り値</returns>
        protected override int UploadPropertyS2(IPAddress iPAddr, int nHttpPortNo, string strUserName, string strPassword, string strExtentionFile,string modelName, [MarshalAs(UnmanagedType.U1)] bool bHttps)
        {
            // Start value for bAuthinit; it stays true unless the setdata shows a UAUTH value
            // other than "1".
            const bool AuthOn = true;
            int retDll;
            bool bAuthinit = AuthOn;
            string userName;
            string extFile;
            byte[] resp = null;
            string strResp = null;
            string ipString, authType, authCmd;
            string userUpdateParam;
            CamNetworkInfo camInfo = null;
            DeviceCtrl.StGetInfo getInfo = null;
            ProtocolHttp httpUser = null;
            int statusCode;
            AdminConsoleException ace = null;
            Exception exp = null;
            string responseString;

            // 初期化
            userName = null;
            ipString = null;
            authType = null;
            authCmd = null;

            // Shared instance state: DownloadSetupFile later reads these same fields.
            m_strAdminUserName = strUserName;
            m_strAdminPassword = strPassword;
            m_nHttpPortNo = nHttpPortNo;

            bAuthinit = AuthOn;
            // Stays true unless UAUTHMTD is "2" or empty; it is passed as the last argument of
            // UpdateSetdataS2.
            var isUserReset = true;
            extFile = Path.GetExtension(strExtentionFile);
            // The extension check ignores case, so "cam.PCS" passes and "cam.txt" fails. The throw
            // comes before the try, so it reaches the caller as an exception and the finally below
            // does not run.
            if (0 != string.Compare(extFile, ".pcs", true, CultureInfo.CurrentCulture))
            {
                retDll = DeviceCtrl.MakeDllRetCode(5006, 5052);
                throw new AdminConsoleException(retDll);
            }

            // IP text used only to tag the debug lines in the catch blocks.
            var uriText = AcCommon.ConvertIp.ToString(iPAddr.GetAddressBytes());

            try
            {
                resp = null;
                // The setdata read here, before the upload, is the text sent back to the camera
                // after it reboots.
                retDll = GetSetdata(iPAddr, ref resp, bHttps);
                if (!DeviceCtrl.IsSuccess(retDll))
                {
                    return retDll;
                }
                strResp = Encoding.UTF8.GetString(resp);

                ipString = string.Empty;
                authType = string.Empty;
                authCmd = AUTH_TYPE;
                // GetKeywordString2 extracts a keyword's value from the setdata text. Any value
                // other than "1", including an empty result, clears bAuthinit.
                ipString = GetKeywordString2(authCmd, strResp);
                if (ipString != "1")
                {
                    bAuthinit = false;
                }

                authCmd = AUTH_METHOD;
                authType = GetKeywordString2(authCmd, strResp);
                if (authType == "2" ||
                    authType == string.Empty)
                {
                    isUserReset = false;
                }

                // When bAuthinit is false, user=1 is posted to reg_user and device info is fetched
                // before the upload; the finally block later posts user=0.
                if (bAuthinit == false)
                {
                    // This client also replaces the shared m_protocolHttp field.
                    httpUser = new AcProtocol.ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);
                    m_protocolHttp = httpUser;
                    if (bHttps == true)
                    {
                        httpUser.HostAddressHttps = AcCommon.ConvertIp.ToString(iPAddr.GetAddressBytes());
                    }
                    statusCode = -1;
                    responseString = string.Empty;
                    userUpdateParam = "user=1";
                    retDll = httpUser.HttpPost("/cgi-bin/reg_user", "application/x-www-form-urlencoded", userUpdateParam, ref statusCode, ref responseString, bHttps);
                    retDll = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
                    getInfo = null;
                    Lorvolin.Bus.AdminConsole.AcRecCamCtrl.DeviceCtrl.GetInfo(iPAddr, nHttpPortNo, strUserName, strPassword, modelName, ref getInfo, bHttps);
                }

                //-- パラメータのアップロード
                retDll = UpdateSetdataS2(iPAddr, nHttpPortNo, strUserName, strPassword, strExtentionFile, modelName, bHttps, isUserReset);
                // UpdateSetdataS2 includes the reboot wait, so by this point the wait has finished
                // or its error code is returned here.
                if (!DeviceCtrl.IsSuccess(retDll))
                {
                    return retDll;
                }

                camInfo = null;
                userName = string.Empty;
                int mergeFalg = 0x01;
                // The text comes from the bytes captured before the .pcs upload and is sent back
                // to the camera with a null camInfo and merge flag 0x01.
                strResp = Encoding.UTF8.GetString(resp);
                retDll = UploadSetdata3(iPAddr, strResp, camInfo, mergeFalg, bHttps);
                if (!DeviceCtrl.IsSuccess(retDll))
                {
                    return retDll;
                }
            }
            catch (AdminConsoleException aceUpd)
            {
                // An AdminConsoleException keeps its own code. ace is recorded so the finally can
                // tell that an error occurred.
                ace = aceUpd;
                retDll = ace.ErrorCode;
                Debug.WriteLine(string.Format("IP:{0} UpdateSetdataPics:{1}", uriText, ace.ToString()));
                SharedInstance.AppLog.Write(ace.ToString());
            }
            catch (Exception expUpd)
            {
                exp = expUpd;
                // Any other exception maps to a fixed code, with the same generic detail 5002 used
                // by the other catch blocks here.
                retDll = DeviceCtrl.MakeDllRetCode(7064, 5002);
                Debug.WriteLine(string.Format("IP:{0} UpdateSetdataPicsError:{1}", uriText, exp.ToString()));
                SharedInstance.AppLog.Write(exp.ToString());
            }
            finally
            {
                // Restores authentication to off whenever this method turned it on, even after a
                // failure or an early return. retDll is set to success only when no exception
                // was caught, so an earlier error code is kept.
                if (bAuthinit == false)
                {
                    httpUser = new AcProtocol.ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);
                    m_protocolHttp = httpUser;
                    if (bHttps == true)
                    {
                        httpUser.HostAddressHttps = AcCommon.ConvertIp.ToString(iPAddr.GetAddressBytes());
                    }
                    statusCode = -1;
                    responseString = string.Empty;
                    userUpdateParam = "user=0";
                    httpUser.HttpPost("/cgi-bin/reg_user", "application/x-www-form-urlencoded", userUpdateParam, ref statusCode, ref responseString, bHttps);
                    // After an early return inside the try, the return value was fixed before the
                    // finally ran, so this assignment cannot replace it.
                    if (ace == null && exp == null)
                    {
                        retDll = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
                    }
                }
            }

            return retDll;
        }

        /// <summary>
        /// 付加情報設定ファイルのアップロード設定1パラメータアップロード用電文を作成
        /// </summary>
        /// <param name="strSetData">アップロードすべき1つのパラメータ</param>
        /// <param name="iCGIhttpMethodList">CGIのHTTPメソッド</param>
        /// <param name="strCGINameList">送信CGI名</param>
        /// <param name="strCGIParmList">送信パラメータ</param>
        /// <param name="brebootList">reboot実行有無</param>
        /// <param name="mergeFlg">mergeフラグ</param>
        /// <returns>2以上のレスポンスが返ってきたらWarning扱い 戻り値DLLRET_CODE = 0 OK</returns>
        protected override int Setdata3ParamMergeFlgToUpload(string strSetData, List<int> iCGIhttpMethodList, List<string> strCGINameList, List<string> strCGIParmList, List<bool> brebootList, long mergeFlg)
        {
            // Passes every argument straight through to the inherited version unchanged.
            return base.Setdata3ParamMergeFlgToUpload(strSetData, iCGIhttpMethodList, strCGINameList, strCGIParmList, brebootList, mergeFlg);
        }

        /// <summary>
        /// 設定ファイルを、指定したパスと名称でWindows上のホストからデバイスにダウンロードする
        /// </summary>
        /// <param name="ipAddr">DL先カメラIPアドレス</param>
        /// <param name="nHttpPortNo">DL先カメラポート番号</param>
        /// <param name="strUserName">管理者ユーザ名</param>
        /// <param name="strPassword">管理者ユーザパスワード</param>
        /// <param name="strWinSavePath">DLファイル保存場所</param>
        /// <param name="strWinSaveFileName">DLファイル名</param>
        /// <param name="nType">ファイル名のタイプ</param>
        /// <returns>dllの戻り値</returns>
        protected int DownloadFile_S2(
            IPAddress ipAddr,
            int nHttpPortNo, string strUserName, string strPassword,
            string strWinSavePath,
            string strWinSaveFileName,
            int nType,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool bHttps
        )
        {
            // The client is built before the checks below, using the given port and credentials.
            ProtocolHttp httpProtocol = new ProtocolHttp(ipAddr, nHttpPortNo, strUserName, strPassword);
            WebResult resultDLData = null;
            int rcode;
            string dllFileName = string.Empty;

            if (bHttps == true)
            {
                httpProtocol.HostAddressHttps = AcCommon.ConvertIp.ToString(ipAddr.GetAddressBytes());
            }

            try
            {
                // These three checks throw before any request is made, and each uses the same
                // error code.
                if (true == string.IsNullOrEmpty(strWinSavePath))
                {
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5007, 5001));
                }

                if (false == Directory.Exists(strWinSavePath)) // フォルダが無い時は、ファイルダウンロードしない
                {
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5007, 5001));
                }

                if (null == ipAddr)
                {
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5007, 5001));
                }

                // Stores the camera address in a shared instance field.
                m_IPAddress = ipAddr;

                FileCtrl fileCtrl = new FileCtrl();

                // Send and receive timeouts are both 60,000 ms, with RetryCnt 3 and a
                // RetryInterval of 3,000 ms.
                httpProtocol.TimeoutSend = 60 * 1000; // 設定ファイルが大きい対策
                httpProtocol.TimeoutRecv = httpProtocol.TimeoutSend;
                httpProtocol.RetryCnt = 3;
                httpProtocol.RetryInterval = 3 * 1000; // setdataの大きさの場合は３秒、再取得

                int httpStatusCode = -1;
                string responseString = string.Empty;

                // Only type 0 issues a request. It downloads kind=setupdata and names the file
                // <name>.pcs in the save path, so "cam01" becomes cam01.pcs in that folder.
                if (0 == nType) // 一括ダウンロード
                {
                    resultDLData = httpProtocol.HttpGet("/cgi-bin/data_download?kind=setupdata"
                     , ProtocolHttp.ResponseTypes.ByteArray, bHttps);
                    // 以下、Download固有の処理
                    dllFileName = string.Format("{0}.pcs", strWinSaveFileName);
                    dllFileName = Path.Combine(strWinSavePath, dllFileName);
                }

                // A non-success HTTP status becomes an error code whose detail is the status
                // itself; for example, 404 gives MakeDllRetCode(5007, 404).
                if (false == httpProtocol.IsSuccess(resultDLData.StatusCode))
                {
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5007, resultDLData.StatusCode));
                }

                // When no byte array comes back, the save is skipped and the method still reports
                // success.
                if (null != resultDLData.ResponseByteArray)
                {
                    var retDll = fileCtrl.Save(resultDLData.ResponseByteArray, dllFileName);
                    if (false == FileCtrl.IsSuccess(retDll))
                    {
                        // A save failure carries the file layer's own detail code.
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(5007, FileCtrl.GetDllErrDetail(retDll)));
                    }
                }

                rcode = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (AdminConsoleException ace)
            {
                SharedInstance.AppLog.Write(ace.ToString());
                rcode = ace.ErrorCode;
            }
            catch (Exception ex)
            {
                SharedInstance.AppLog.Write(ex.ToString());
                rcode = DeviceCtrl.MakeDllRetCode(5007, 5002);
            }

            return rcode;
        }

        /// <summary>
        /// ファイルのアップロード設定
        /// </summary>
        /// <param name="ipAddr">アップロード先カメラIPアドレス</param>
        /// <param name="nHttpPortNo">アップロード先カメラポート番号</param>
        /// <param name="strUserName">管理者ユーザ名</param>
        /// <param name="strPassword">管理者ユーザパスワード</param>
        /// <param name="strExtentionFile">アップロードファイル</param>
        /// <returns>dllの戻り値</returns>
        protected int UpdateSetdataS2(
            IPAddress iPAddr,
            int nHttpPortNo,
            string strUserName,
            string strPassword,
            string strExtentionFile,
            string modelName,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool bHttps,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool bAuth)
        {
            int retDll;
            List<HttpContent> contentList = null;
            string uriText;

            AdminConsoleException aceCmd = null;
            Exception exp = null;
            uriText = AcCommon.ConvertIp.ToString(iPAddr.GetAddressBytes());

            try
            {
                var dtBegin = DateTime.Now;
                var dtUploadBegin = DateTime.Now;
                // Each call builds its own client and publishes it through m_protocolHttp.
                ProtocolHttp protocolHttp = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);
                m_protocolHttp = protocolHttp;

                int HttpStatusCode = -1;
                //受信データ
                string strResp = string.Empty;
                if (bHttps)
                {
                    protocolHttp.HostAddressHttps = AcCommon.ConvertIp.ToString(iPAddr.GetAddressBytes());
                }

                // The send timeout comes from CalculateVersionUpSendTimeout for this file, and the
                // receive timeout is set to match.
                int lTimeOut = CalculateVersionUpSendTimeout(strExtentionFile);
                protocolHttp.TimeoutSend = lTimeOut;
                protocolHttp.TimeoutRecv = protocolHttp.TimeoutSend;

                contentList = new List<HttpContent>();
                Debug.WriteLine(string.Format("IP:{0} Now Sending... new setdata data! Send timeout:{1}", uriText, lTimeOut));
                // The multipart body carries the file as setdata_pics plus the text fields
                // datascorp=0, kind=setupdata and Randomnum with a fixed value; bAuth is forwarded
                // as the last argument of the post.
                contentList.Add(new HttpContent(ProtocolHttp.ContentType.File, "setdata_pics", Path.GetFileName(strExtentionFile), ProtocolHttp.EncryptType.None));
                contentList.Add(new HttpContent(ProtocolHttp.ContentType.Text, "datascorp", 0, ProtocolHttp.EncryptType.None));
                contentList.Add(new HttpContent(ProtocolHttp.ContentType.Text, "kind", "setupdata", ProtocolHttp.EncryptType.None));
                contentList.Add(new HttpContent(ProtocolHttp.ContentType.Text, "Randomnum", "9999999999999999", ProtocolHttp.EncryptType.None));

                retDll = protocolHttp.HttpPostUploadS2("/cgi-bin/data_upload", contentList.AsReadOnly(), strExtentionFile, ref HttpStatusCode, ref strResp, bAuth);

                //-- Logging
                if (false == protocolHttp.IsSuccess(retDll))
                {
                    // On failure, the URI, HTTP status, response text and last OS error are
                    // logged, then the HTTP status becomes the detail of the thrown code.
                    SharedInstance.AppLog.Write(string.Format("CGI Err: Uri:{0:s} cgi:{1:s} httpState:{2:d} httpRes:{3:s} .NetErrText{4:s}"
                        , protocolHttp.UriText
                        , "upload"
                        , HttpStatusCode
                        , strResp
                        , protocolHttp.LastOsError));
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(7064, HttpStatusCode));
                }
                // tsFileSend is measured from before the client was built, so it covers setup as
                // well as the send.
                var tsFileSend = DateTime.Now - dtBegin;
                var dtFileSend = DateTime.Now;

                // 結果判定前のファイル送信所要時間のログ出力
                Debug.WriteLine(string.Format("{0} IP:{1} ファイル送信所要時間:{2}   Now waiting for reboot...", dtFileSend.ToString(), uriText, tsFileSend.ToString()));

                var dtReboot = DateTime.Now;
                var dtRebootBegin = dtReboot;
                // The static ChkBoxPing flag picks the wait: either the ping-based wait, which on
                // this class first sleeps a minute, or a wait for cameras that cannot be pinged.
                if (DeviceCtrl.ChkBoxPing == true)
                {
                    // =============================C級対応==========================
                    retDll = WaitForEndofUpdateFirmware(iPAddr, nHttpPortNo, strUserName, strPassword, bHttps);
                    if (!DeviceCtrl.IsSuccess(retDll))
                    {
                        return retDll;
                    }
                }
                else
                {
                    // Ping送信できないカメラ用の処理
                    // 一定時間待つ処理になる
                    retDll = WaitForRebootNotPing(iPAddr, nHttpPortNo, strUserName, strPassword, 1000 * 20 * 60, 1000 * 60, bHttps);
                    // The non-ping wait receives 1,200,000 ms (20 minutes) and 60,000 ms (1
                    // minute). A failure code from either wait is returned directly from inside
                    // the try, so it bypasses the catch logging.
                    if (!DeviceCtrl.IsSuccess(retDll))
                    {
                        return retDll;
                    }
                }
                // =============================C級対応==========================

                var tsReboot = DateTime.Now - dtRebootBegin;
                var dtRebootEnd = DateTime.Now;

                // 結果判定前に起動・再起動マネージャの所要時間を記録する
                SharedInstance.AppLog.Write(string.Format("{0} IP:{1} 設定アップロードに伴う、カメラの自発的再起動待ち所要時間:{2}", dtRebootEnd.ToString(), uriText, tsReboot.ToString()));
                // Success is reported only after the file was accepted and the reboot wait
                // returned success.
                retDll = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (AdminConsoleException aceUpd)
            {
                aceCmd = aceUpd;
                retDll = aceCmd.ErrorCode;
                Debug.WriteLine(string.Format("IP:{0} UpdateSetdataPics:{1}", uriText, aceCmd.ToString()));
                SharedInstance.AppLog.Write(aceCmd.ToString());
            }
            catch (Exception expUpd)
            {
                exp = expUpd;
                retDll = DeviceCtrl.MakeDllRetCode(7064, 5002);
                Debug.WriteLine(string.Format("IP:{0} UpdateSetdataPicsError:{1}", uriText, exp.ToString()));
                SharedInstance.AppLog.Write(exp.ToString());
            }
            finally
            {
                // ログインAlive Timerのスレッドを生かすので、ログアウト処理は削除
            }

            return retDll;
        }
        #endregion ダウンロード/アップロード
    }
}
