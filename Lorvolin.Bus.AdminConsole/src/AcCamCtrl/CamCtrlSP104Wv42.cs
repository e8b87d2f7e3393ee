/*
 * Saves this camera's setup file to disk and pushes a .pcs setup file back to it over the camera's
 * HTTP CGI interface, building on CamCtrlVP104W. A download stores the file as <name>.pcs and then
 * writes the camera's current setdata text into a ViewingData subfolder through DiffControl. An
 * upload first reads the current setdata. It may then post user=1 to reg_user, send the file as a
 * multipart POST, wait for the camera to come back, and pass the setdata it read first to
 * UploadSetdata3. A download uses the admin credentials and HTTP port that an upload stores on the
 * instance. Both wait overrides in this class sleep a fixed minute.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// Provides program support for camera SP104Wv42.
    /// </summary>
    public class CamCtrlSP104Wv42 : CamCtrlVP104W
    {
        /// <summary>
        /// Keyword looked up in the camera's setdata text. A value of "1" makes UploadPropertyS2
        /// post user=1 to reg_user before the upload and user=0 afterwards.
        /// </summary>
        private static string AUTH_TYPE = "UAUTH";
        /// <summary>
        /// Keyword whose value sets the bAuth flag for the upload. "2" or an empty result gives
        /// false, and any other value leaves it true.
        /// </summary>
        private static string AUTH_METHOD = "UAUTHMTD";

        public override int ModelNo
        {
            get
            {
                return 202;
            }
        }

        public CamCtrlSP104Wv42()
        {
        }

        /// <summary>
        /// Saves the setup file as strWinSaveFileName.pcs under strWinSavePath. It then fetches
        /// setdata and writes it through DiffControl into a ViewingData subfolder, which is created
        /// when missing. Port and credentials come from the instance fields that UploadPropertyS2
        /// sets, so they must hold this camera's values before the call. The first failing step's
        /// code is returned and later steps are skipped. On success the GetSetdata code is
        /// returned.
        /// </summary>
        public override int DownloadSetupFile(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, bool bHttps)
        {
            int nRet;
            string strViewPath;
            string strSetdata;
            byte[] setdatabyte = null;
            string strUserName;
            string strPassword;

            int nHttpPortNo = m_nHttpPortNo;
            strUserName = m_strAdminUserName;
            strPassword = m_strAdminPassword;

            // ファイルのダウンロード
            nRet = DownloadFile_S2(ipAddr, nHttpPortNo, strUserName, strPassword, strWinSavePath, strWinSaveFileName, 0, bHttps);
            if (!DeviceCtrl.IsSuccess(nRet))
            {
                return nRet;
            }

            // Setdata is fetched separately from the .pcs download, so a failure here leaves the
            // .pcs already written on disk.
            nRet= GetSetdata(ipAddr, ref setdatabyte, bHttps);
            if (!DeviceCtrl.IsSuccess(nRet))
            {
                return nRet;
            }
            strViewPath = Path.Combine(strWinSavePath, "ViewingData");
            if (!Directory.Exists(strViewPath))
            {
                Directory.CreateDirectory(strViewPath);
            }
            // The byte response is decoded as UTF-8 before it is handed to DiffControl as text.
            strSetdata = System.Text.Encoding.UTF8.GetString(setdatabyte);
            DiffControl diffControl = new DiffControl();
            diffControl.SaveCGIFile(ipAddr.ToString(), strSetdata, strViewPath, strWinSaveFileName);

            return nRet;
        }//inDownloadSetupFile


        /// <summary>
        /// Adds a fixed 60 s sleep before delegating to the base wait, so this wait takes at least
        /// a minute even when the camera is ready sooner.
        /// </summary>
        protected override int WaitForEndofUpdateFirmware(IPAddress iPAddress, int httpPortNo, string userName, string password, bool bHttps)
        {

            // EVECで時間はかかる
            // 1 分待機。
            Thread.Sleep(60000);
            return base.WaitForEndofUpdateFirmware(iPAddress, httpPortNo, userName, password, bHttps);
        }

        /// <summary>
        /// Never contacts the camera. It sleeps 60 s and then reports the same success code used
        /// elsewhere in this class, whatever state the camera is in.
        /// </summary>
        protected override int WaitForReboot()
        {
            // 送信してから、60秒は起動しない。

            // 60秒待機。
            Thread.Sleep(60000);
            return DeviceCtrl.MakeDllRetCode(5000, (int)CtrlRes.BaseHttpRespons_200);

        }
        /// <summary>
        /// 更新ファイルを転送する
        /// </summary>
        protected override int UploadPropertyS2(IPAddress iPAddr, int nHttpPortNo, string strUserName, string strPassword, string strExtentionFile, string modelName, bool bHttps)
        {
            // bSetuped starts true and turns false only when the UAUTH value is "1". It decides
            // both the user=1 post before the upload and the user=0 post in the finally block.
            bool bSetuped = true;
            int nDllRet;
            ProtocolHttp httpClient = null;
            AdminConsoleException eDEC = null;
            Exception eex = null;
            string strAuthType = null;
            string strAuthBAND = null;
            string strKeyWord = null;


            // Stored on the instance so that DownloadSetupFile and later calls reuse the
            // credentials and port given here.
            m_strAdminUserName = strUserName;
            m_strAdminPassword = strPassword;
            m_nHttpPortNo = nHttpPortNo;


            // スレッドからの伝達用のログ情報。
            string log = null;

            bool DigestAuthFlg = true;

            //拡張子が.pcsで無ければ、エラーを投げて、処理を抜ける。
            string ext = Path.GetExtension(strExtentionFile);
            // Case-insensitive comparison under the current culture: "cfg.PCS" passes and
            // "cfg.txt" does not. The exception is thrown before the try, so it reaches the caller
            // rather than being turned into a return code.
            if (0 != String.Compare(ext, ".pcs", true, System.Globalization.CultureInfo.CurrentCulture))
            {
                nDllRet = DeviceCtrl.MakeDllRetCode(5006, (int)CtrlRes.BaseExtension);
                throw new AdminConsoleException(nDllRet);
            }
            string strIp = ConvertIp.ToString(iPAddr.GetAddressBytes());

            try
            {
                byte[] bcgidata = null;
                //
                //カメラIPアドレスからドメイン認証の設定を取ってくる。
                nDllRet = GetSetdata(iPAddr, ref bcgidata, bHttps);

                // Returning here still runs the finally block, but bSetuped is still true at this
                // point, so no reg_user post is made.
                if (!DeviceCtrl.IsSuccess(nDllRet))
                {
                    return nDllRet; //レスポンスコードで、setdataが取れなかった場合はすぐに抜ける。
                }
                string strSetdata = System.Text.Encoding.UTF8.GetString(bcgidata);

                //カメラセットアップファイルにログイン認証がかかっているかどうか
                strAuthType = string.Empty;
                strAuthBAND = string.Empty;
                strKeyWord = AUTH_TYPE;
                strAuthType = GetKeywordString2(strKeyWord, strSetdata);
                if (strAuthType == "1")
                {
                    bSetuped = false;
                }



                //相手先ドメイン認証のタイプを確認                
                strKeyWord = AUTH_METHOD;
                strAuthBAND = GetKeywordString2(strKeyWord, strSetdata);
                // Example: UAUTHMTD=2 gives DigestAuthFlg false, while UAUTHMTD=4 keeps it true.
                // The flag reaches HttpPostUploadS2 as bAuth.
                if ((strAuthBAND == "2") || (strAuthBAND == string.Empty))
                {// Digest認証(=4)かBasic認証(=3)なら、true、
                    DigestAuthFlg = false;
                }


                if (bSetuped == false)
                {
                    // A new client is built for the reg_user post and also stored in m_httpClient.
                    // With bHttps set, its HTTPS host is taken from the camera address bytes.
                    httpClient = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);
                    m_httpClient = httpClient;
                    if (bHttps == true)
                    {
                        httpClient.HostAddressHttps = ConvertIp.ToString(iPAddr.GetAddressBytes());
                    }

                    int nH = -1;
                    log = string.Empty;

                    //カメラ認証OFFを行う。
                    string strUser = "user=1";
                    nDllRet = httpClient.HttpPost("/cgi-bin/reg_user", "application/x-www-form-urlencoded", strUser, ref nH, ref log, bHttps);
                    nDllRet = DeviceCtrl.MakeDllRetCode(5000, (int)CtrlRes.BaseHttpRespons_200);
                    DeviceCtrl.StGetInfo buff = null;
                    DeviceCtrl.GetInfo(iPAddr, nHttpPortNo, strUserName, strPassword, modelName, ref buff, bHttps);

                }//ifUAUTH = 1

                // The .pcs file is sent with the credentials passed in. A failure code returns
                // early, and the finally block still runs.
                nDllRet = UpdateSetdataS2(iPAddr, nHttpPortNo, strUserName, strPassword, strExtentionFile, modelName, bHttps, DigestAuthFlg);
                if (!DeviceCtrl.IsSuccess(nDllRet))
                {
                    return nDllRet;
                }

                CamNetworkInfo networkInfo = null;

                // bcgidata still holds the setdata read before the upload. This step therefore
                // passes the camera's pre-upload setdata text to UploadSetdata3 with merge flag 1
                // and no network info.
                long nMergeFlg = 1;
                string strUploadSetdata = System.Text.Encoding.UTF8.GetString(bcgidata);
                nDllRet = ((CamCtrlNP502)this).UploadSetdata3(iPAddr, strUploadSetdata, networkInfo, nMergeFlg, bHttps);
                if (!DeviceCtrl.IsSuccess(nDllRet))
                {
                    return nDllRet;
                }

            }
            catch (AdminConsoleException ex)
            {
                // An AdminConsoleException keeps its own error code and is logged together with
                // the camera IP.
                eDEC = ex;
                nDllRet = eDEC.ErrorCode;

                Debug.WriteLine(string.Format("IP:{0} UpdateSetdataPics:{1}", strIp, eDEC.ToString()));
                SharedInstance.AppLog.Write(eDEC.ToString());
            }
            catch (Exception ex)
            {
                eex = ex;
                // Any other exception is mapped to a fixed file-read code instead of propagating
                // to the caller.
                nDllRet = DeviceCtrl.MakeDllRetCode(7064, (int)CtrlRes.BaseFileRead);

                Debug.WriteLine(string.Format("IP:{0} UpdateSetdataPicsError:{1}", strIp, eex.ToString()));
                SharedInstance.AppLog.Write(eex.ToString());
            }
            finally
            {
                // Runs on success, on early return and on exception alike whenever UAUTH was "1",
                // posting user=0 with a fresh client.
                if (bSetuped == false)
                {
                    httpClient = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);
                    m_httpClient = httpClient;
                    if (bHttps == true)
                    {
                        httpClient.HostAddressHttps = ConvertIp.ToString(iPAddr.GetAddressBytes());
                    }

                    int nHttpStatus = -1;
                    log = string.Empty;

                    //カメラ認証ONを行う。
                    string strUser = "user=0";
                    httpClient.HttpPost("/cgi-bin/reg_user", "application/x-www-form-urlencoded", strUser, ref nHttpStatus, ref log, bHttps);
                    // Success is assigned only when no exception was caught. An early return
                    // inside the try has already fixed its return value, so this assignment cannot
                    // turn a returned failure code into success.
                    if (eDEC == null && eex == null)
                        nDllRet = DeviceCtrl.MakeDllRetCode(5000, (int)CtrlRes.BaseHttpRespons_200);
                }//if bSetuped
            }

            return nDllRet;
        }//inUploadProperty

        /// <summary>
        /// 一つのファイル内に届いていたパラメータからカメラにアップロードする際に、フラグに応じて、あるモデルの特定のCGIは
        /// アップロードを省略する等のアクションをする関数。
        /// </summary>
        /// <param name="strSetData">カメラのセットアップファイルの最終状態</param>
        /// <param name="iCGIhttpMethodList">CGIアップロード用のパラメータのセット。一つのアップロードの単位毎に、POSTかGETの方法でアップロードするかという番号が入っている</param>
        /// <param name="strCGINameList">CGIアップロード用のパラメータのセット。一つのアップロードの単位毎の、名前付き引数を格納。</param>
        /// <param name="strCGIParmList">CGIアップロード用のパラメータのセット。一つのアップロードの単位毎の、urlエンコードを含んだ第２引数</param>
        /// <param name="brebootList"> CGIアップロード用のパラメータのセット。一つのアップロードの単位毎に、reboot命令が含まれているか。</param>
        /// <param name="mergeFlg">アップロードの引数の修正を行うとき用のパラメータ。</param>
        protected override int Setdata3ParamMergeFlgToUpload(string strSetData, List<int> iCGIhttpMethodList, List<string> strCGINameList, List<string> strCGIParmList, List<bool> brebootList, long mergeFlg)
        {
            // Delegates unchanged to the base class, with no adjustment for this model.
            return base.Setdata3ParamMergeFlgToUpload(strSetData, iCGIhttpMethodList, strCGINameList, strCGIParmList, brebootList, mergeFlg);
        }



        /// <summary>
        /// カメラ内のファイルを取得ZIP形式にも対応
        /// </summary>
        private int DownloadFile_S2(IPAddress ipAddr, int nHttpPortNo, string strUserName, string strPassword, string strWinSavePath, string strWinSaveFileName, int nType, bool bHttps)
        {
            // Fetches one file from the camera and saves it, turning every error into a return
            // code instead of an exception. Only nType 0 is handled: it requests the setupdata
            // kind and saves it as <strWinSaveFileName>.pcs. Example: path C:\save with name cam01
            // gives C:\save\cam01.pcs.
            ProtocolHttp httpClient = new ProtocolHttp(ipAddr, nHttpPortNo, strUserName, strPassword);
            WebResult wr = null;
            int httpStatus;
            // 保存先パスを生成
            string strReveivePath = string.Empty;
            if (bHttps == true)
            {
                httpClient.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
            }
            try
            {
                // The save path must be non-empty and an existing directory, and ipAddr must be
                // non-null. Each failed check throws a parameter error that the catch below
                // converts to the return code.
                if (true == String.IsNullOrEmpty(strWinSavePath))
                {
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)CamCtrl.ResCode.BaseResFilTrans, (int)CtrlRes.BaseParms));
                }
                if (false == Directory.Exists(strWinSavePath))
                {// ディレクトリがない。
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)CamCtrl.ResCode.BaseResFilTrans, (int)CtrlRes.BaseParms));
                }

                if (null == ipAddr)
                {
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)CamCtrl.ResCode.BaseResFilTrans, (int)CtrlRes.BaseParms));
                }

                m_IPAddress = ipAddr;

                // ファイル管理クラスの初期化
                FileCtrl fdFile = new FileCtrl();

                //取得する際のタイムアウトを６０秒にセットしておく
                httpClient.TimeoutSend = 60000;
                // Receive uses the same 60000 ms limit as send. The client is also set to retry 3
                // times with 3000 ms between tries.
                httpClient.TimeoutRecv = httpClient.TimeoutSend;
                httpClient.RetryCnt = 3;
                httpClient.RetryInterval = 3000;


                //HTTPでファイルを取得
                string strSendData = string.Empty;
                if (nType == 0)
                {
                    // セットアップファイルの取得
                    wr = httpClient.HttpGet("/cgi-bin/data_download?kind=setupdata", StdProtocolCommon.ResponseTypes.ByteArray, bHttps);

                    // エクステンションの生成
                    strReveivePath = string.Format("{0}.pcs", strWinSaveFileName);
                    strReveivePath = Path.Combine(strWinSavePath, strReveivePath);

                }

                // A non-success HTTP status becomes the detail of the returned code, so callers
                // see the status the camera sent.
                if (!httpClient.IsSuccess(wr.StatusCode))
                {
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)CamCtrl.ResCode.BaseResFilTrans, wr.StatusCode));
                }
                if (null != wr.ResponseByteArray)
                {
                    // FileCtrl result codes are translated through GetDllErrDetail before being
                    // wrapped under the file-transfer base code.
                    httpStatus = fdFile.Save(wr.ResponseByteArray, strReveivePath);
                    if (!FileCtrl.IsSuccess(httpStatus))
                    {
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode((int)CamCtrl.ResCode.BaseResFilTrans, FileCtrl.GetDllErrDetail(httpStatus)));
                    }
                }
                httpStatus = DeviceCtrl.MakeDllRetCode(5000, (int)CtrlRes.BaseHttpRespons_200);
            }//try
            catch (AdminConsoleException ex)
            {
                AdminConsoleException eDEC = ex;
                SharedInstance.AppLog.Write(eDEC.ToString());

                // エラーコードを取得
                httpStatus = eDEC.ErrorCode;
            }
            catch (Exception ex)
            {
                Exception eE = ex;
                SharedInstance.AppLog.Write(eE.ToString());

                // Exceptions other than AdminConsoleException become the file-read detail under
                // the file-transfer base code.
                httpStatus = DeviceCtrl.MakeDllRetCode((int)CamCtrl.ResCode.BaseResFilTrans, (int)CtrlRes.BaseFileRead);
            }
            return httpStatus;
        }//inDownloadFile


        /// <summary>
        /// カメラ内のファイルにデータを送信
        /// </summary>
        private int UpdateSetdataS2(IPAddress iPAddr, int nHttpPortNo, string strUserName, string strPassword, string strExtentionFile, string modelName, bool bHttps, bool bAuth)
        {
            // Sends the .pcs file as a multipart POST to data_upload, then waits for the camera to
            // restart, logging how long the send and the wait took. The success code is produced
            // only after both the send and the wait succeed. Otherwise the failing code is
            // returned.
            int nDllRet;
            List<HttpContent> httpContentList = null;
            AdminConsoleException eDEC = null;
            Exception eex = null;
            string strIp = ConvertIp.ToString(iPAddr.GetAddressBytes());
            //認証ありの場合を、strUserName, strPasswordで、動かす。

            try
            {
                System.DateTime sendstart = DateTime.Now;
                // 送信タイムアウト値でエラーが安定して出てしまうため、
                // 送信データサイズを計算し、送信タイムアウト値をセット

                ProtocolHttp httpClient = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);
                m_httpClient = httpClient;
                if (bHttps == true)
                {
                    httpClient.HostAddressHttps = ConvertIp.ToString(iPAddr.GetAddressBytes());
                }


                //HTTPでファイルを送信
                int httpStatus = -1;
                string strLog = string.Empty;


                int nTimeOutForAVO;
                // CalculateVersionUpSendTimeout derives the limit from strExtentionFile, and that
                // limit applies to receive as well as send.
                nTimeOutForAVO = CalculateVersionUpSendTimeout(strExtentionFile);
                httpClient.TimeoutSend = nTimeOutForAVO;
                httpClient.TimeoutRecv = httpClient.TimeoutSend;

                httpContentList = new List<HttpContent>();


                Debug.WriteLine(string.Format("IP:{0} Now Sending... new setdata data! Send timeout:{1}", strIp, nTimeOutForAVO));

                // The file part carries only the file name. The bytes themselves are read from the
                // strExtentionFile path passed to HttpPostUploadS2. The three text parts are fixed
                // values.
                httpContentList.Add(
                    new HttpContent(ProtocolHttp.ContentType.File, "setdata_pics", Path.GetFileName(strExtentionFile), ProtocolHttp.EncryptType.None));
                httpContentList.Add(
                    new HttpContent(ProtocolHttp.ContentType.Text, "datascorp", 0, ProtocolHttp.EncryptType.None));
                httpContentList.Add(
                    new HttpContent(ProtocolHttp.ContentType.Text, "kind", "setupdata", ProtocolHttp.EncryptType.None));
                httpContentList.Add(
                    new HttpContent(ProtocolHttp.ContentType.Text, "Randomnum", "9999999999999999", ProtocolHttp.EncryptType.None));

                //strExtentionFileが本当に送りたいバイナリ
                nDllRet = httpClient.HttpPostUploadS2("/cgi-bin/data_upload", new ReadOnlyCollection<HttpContent>(httpContentList), strExtentionFile, ref httpStatus, ref strLog, bAuth);
                // On failure the URI, HTTP status, response log and last OS error are logged. The
                // HTTP status then becomes the detail of the thrown code.
                if (!httpClient.IsSuccess(nDllRet))
                {
                    SharedInstance.AppLog.Write(string.Format("CGI Err: Uri:{0:s} cgi:{1:s} httpState:{2:d} httpRes:{3:s} .NetErrText{4:s}", httpClient.UriText, "upload", httpStatus, strLog, httpClient.LastOsError));
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(7064, httpStatus));
                }


                TimeSpan sendtime = DateTime.Now - sendstart; //送信に掛かった時間
                DateTime rebootwaitstart = DateTime.Now;
                Debug.WriteLine(string.Format("{0} IP:{1} ファイル送信所要時間:{2}   Now waiting for reboot...", rebootwaitstart.ToString(), strIp, sendtime.ToString()));


                DateTime goukeistart = DateTime.Now;


                // With ChkBoxPing set, the wait goes through WaitForEndofUpdateFirmware, which in
                // this class sleeps 60 s before the base wait. Otherwise WaitForRebootNotPing is
                // called with the fixed arguments 1200000 and 60000.
                if (DeviceCtrl.ChkBoxPing == true)
                {
                    nDllRet = WaitForEndofUpdateFirmware(iPAddr, nHttpPortNo, strUserName, strPassword, bHttps);
                    if ((!DeviceCtrl.IsSuccess(nDllRet)))
                    {
                        return nDllRet;
                    }
                }
                else
                {
                    //pingを取らないモードの場合は、pingを使わないリブート待ちを行う。
                    nDllRet = WaitForRebootNotPing(iPAddr, nHttpPortNo, strUserName, strPassword, 1200000, 60000, bHttps);
                    if (!DeviceCtrl.IsSuccess(nDllRet))
                    {
                        return nDllRet;
                    }
                }

                // Only the restart wait is timed here. The send time was written to the debug
                // output before the wait began.
                TimeSpan goukeitime = DateTime.Now - goukeistart; //再起動待ちに掛かった時間
                DateTime goukei = DateTime.Now;
                SharedInstance.AppLog.Write(string.Format("{0} IP:{1} 設定アップロードに伴う、カメラの自発的再起動待ち所要時間:{2}", goukei.ToString(), strIp, goukeitime.ToString()));

                nDllRet = DeviceCtrl.MakeDllRetCode(5000, (int)CtrlRes.BaseHttpRespons_200);



            }
            catch (AdminConsoleException ex)
            {
                eDEC = ex;
                // エラーコードを取得

                Debug.WriteLine(string.Format("IP:{0} UpdateSetdataPics:{1}", strIp, eDEC.ToString()));
                SharedInstance.AppLog.Write(eDEC.ToString());
                // An AdminConsoleException keeps its own code, and the catch below gives any other
                // exception a fixed file-read code. Both are logged with the camera IP.
                nDllRet = eDEC.ErrorCode;
            }
            catch (Exception ex)
            {
                eex = ex;
                // エラーコードを取得
                nDllRet = DeviceCtrl.MakeDllRetCode(7064, (int)CtrlRes.BaseFileRead);
                Debug.WriteLine(string.Format("IP:{0} UpdateSetdataPicsError:{1}", strIp, eex.ToString()));
                SharedInstance.AppLog.Write(eex.ToString());
            }


            return nDllRet;
        }//inUpdateProperty
    }
}
