/*
 * Controls model 207 cameras on top of CamCtrlSFV631L and is the base of the S3111L and S4150
 * classes. UploadPropertyS2 drives a setup file restore. It checks the .dat extension, downloads
 * the camera's current setup data and reads its UAUTH and UAUTHMTD keywords; if UAUTH is not 1, it
 * posts user=1 to /cgi-bin/reg_user and posts user=0 again in finally. It then sends the file
 * through UpdateSetdataS2, which uploads it to /cgi-bin/data_upload and waits for the camera to
 * come back. Last, it sends the earlier downloaded settings through UploadSetdata3. The wait
 * methods are fixed sleeps, some followed by a base-class check or by polling DeviceCtrl.GetInfo.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Collections.ObjectModel;
using System.IO;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// カメラ制御クラス
    /// </summary>
    public class CamCtrlSUD638 : CamCtrlSFV631L
    {
        /// <summary>
        /// 機種種別
        /// </summary>
        public override int ModelNo { get { return 207; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CamCtrlSUD638()
            : base()
        {
        }

        /// <summary>
        /// セットアップデータの再反映待ち(内部)
        /// </summary>
        /// <param name="iPAddress">カメラのIPアドレス</param>
        /// <param name="httpPortNo">カメラへの通信ポート</param>
        /// <param name="userName">カメラへのアクセスユーザ名</param>
        /// <param name="password">カメラへのアクセスパスワード</param>
        /// <returns>待ち応答 0(成功),Not 0(エラー)</returns>
        protected int WaitForEndofUpdateSetdata(IPAddress iPAddress, int httpPortNo, string userName, string password, bool bHttps)
        {
            // Because this calls base directly, CamCtrlSFV631L's check runs after only 90 seconds.
            // It skips the 17-minute sleep of this class's own firmware override and any subclass
            // override of it.
            System.Threading.Thread.Sleep(90 * 1000);

            return base.WaitForEndofUpdateFirmware(iPAddress, httpPortNo, userName, password, bHttps);
        }


        /// <summary>
        /// ファームウェアのリセットが有効になるまで待ち(内部)(オーバーライド)
        /// </summary>
        /// <param name="iPAddress">カメラのIPアドレス</param>
        /// <param name="httpPortNo">カメラへの通信ポート</param>
        /// <param name="userName">カメラへのアクセスユーザ名</param>
        /// <param name="password">カメラへのアクセスパスワード</param>
        /// <returns>待ち応答 0(成功),Not 0(エラー)</returns>
        protected override int WaitForEndofUpdateFirmware(IPAddress iPAddress, int httpPortNo, string userName, string password, bool bHttps)
        {
            // S3111L and S4150 add 8 minutes before reaching this method, so their firmware wait
            // is 25 minutes of sleep before CamCtrlSFV631L's check.
            System.Threading.Thread.Sleep(17 * 60 * 1000);

            return base.WaitForEndofUpdateFirmware(iPAddress, httpPortNo, userName, password, bHttps);
        }

        /// <summary>
        /// 再起動完了待ち(内部)(オーバーライド)
        /// </summary>
        /// <returns>待ち応答 0(成功),Not 0(エラー)</returns>
        protected override int WaitForReboot()
        {
            // A fixed 17-minute sleep with no device check; success is always returned.
            System.Threading.Thread.Sleep(17 * 60 * 1000);

            return (DeviceCtrl.MakeDllRetCode(EcRet.DEV_SUCCESS, EcRetDetail.DEV_SUCCESS));
        }

        /// <summary>
        /// 再起動完了待ち(設定データ反映内部)
        /// </summary>
        /// <returns>待ち応答 0(成功),Not 0(エラー)</returns>
        protected int WaitForSetdataReboot()
        {
            // A shorter fixed wait of 90 seconds, which also returns success without checking the
            // camera.
            System.Threading.Thread.Sleep(90 * 1000);

            return (DeviceCtrl.MakeDllRetCode(EcRet.DEV_SUCCESS, EcRetDetail.DEV_SUCCESS));
        }

        /// <summary>
        /// ファームウェアアップロード(オーバーライド)
        /// </summary>
        /// <param name="iPAddr">カメラのIPアドレス</param>
        /// <param name="nHttpPortNo">カメラへの通信ポート</param>
        /// <param name="strUserName">カメラへのアクセスユーザ名</param>
        /// <param name="strPassword">カメラへのアクセスパスワード</param>
        /// <param name="strExtentionFile">拡張子の情報を含むファイルのパス</param>
        /// <param name="modelName">機種名</param>
        /// <returns>E_NOERR=0 OtherError</returns>
        protected override int UploadPropertyS2(IPAddress iPAddr, int nHttpPortNo, string strUserName, string strPassword, string strExtentionFile, string modelName, bool bHttps)
        {
            // Passed to UpdateSetdataS2 as its bAuth argument; it becomes false when UAUTHMTD is 2
            // or empty.
            bool bDigestUse = true;
            int iRet = default(int);
            // Stays true unless the downloaded settings show a UAUTH other than 1. Only when it is
            // false are user=1 and, in finally, user=0 posted to reg_user. It is set inside try,
            // so a failure before that point leaves finally with nothing to undo.
            bool bAuthUnuse = true;

            //--- E/N認証フラグのセット
            m_strAdminUserName = strUserName;
            m_strAdminPassword = strPassword;
            m_nHttpPortNo = nHttpPortNo;
            bAuthUnuse = true;

            //--- 拡張子のチェック
            string strExt = System.IO.Path.GetExtension(strExtentionFile);
            // The comparison ignores case, so .DAT is accepted. Any other extension throws before
            // the try block, so this error reaches the caller as an exception rather than as a
            // return code.
            if (0 != string.Compare(strExt, ".dat", true, System.Globalization.CultureInfo.CurrentCulture))
            {
                iRet = DeviceCtrl.MakeDllRetCode(7064, 5052);
                throw new AdminConsoleException(iRet);
            }

            //--- IPアドレスを文字列化
            string iPAddress = AcCommon.ConvertIp.ToString(iPAddr.GetAddressBytes());

            try
            {
                //--- カメラから設定データを取得
                byte[] bytResisterData = null;
                // The settings read here are used twice: for the authentication keywords, and
                // after the file upload as the data that UploadSetdata3 sends.
                iRet = GetSetdata(iPAddr, ref bytResisterData, bHttps);
                if (!DeviceCtrl.IsSuccess(iRet))
                {
                    return (iRet);
                }

                string strResisterData = System.Text.Encoding.UTF8.GetString(bytResisterData);
                string strAUTH_TYPE = string.Empty;
                string strAUTH_METHOD = string.Empty;

                //--- 認証かかっているか否か
                string authKeyWord = AUTH_TYPE;
                strAUTH_TYPE = GetKeywordString2(authKeyWord, strResisterData);
                // A UAUTH value of exactly 1 is the only one that leaves the reg_user setting
                // untouched.
                if (strAUTH_TYPE != "1")
                {
                    bAuthUnuse = false;
                }

                //--- 認証方式
                authKeyWord = AUTH_METHOD;
                strAUTH_METHOD = GetKeywordString2(authKeyWord, strResisterData);
                if (strAUTH_METHOD == "2" || strAUTH_METHOD == string.Empty)
                {
                    bDigestUse = false;
                }

                // 認証Off時はUSER設定を追加して書き込み
                if (!bAuthUnuse)
                {
                    ProtocolHttp http = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);
                    if (bHttps == true)
                    {
                        http.HostAddressHttps = iPAddress;
                    }
                    int httpState = -1;
                    string httpRes = string.Empty;
                    string postData = "user=" + "1";
                    // The reg_user result is discarded: the next line sets iRet to success
                    // whatever the camera answered.
                    iRet = http.HttpPost("/cgi-bin/reg_user", "application/x-www-form-urlencoded", postData, ref httpState, ref httpRes, bHttps);
                    iRet = DeviceCtrl.MakeDllRetCode(EcRet.DEV_SUCCESS, EcRetDetail.DEV_SUCCESS);
                    //---ユーザ情報再セット
                    DeviceCtrl.StGetInfo stCamProfInfo = null;
                    // Re-reads device information with the same credentials; neither its return
                    // value nor stCamProfInfo is examined.
                    DeviceCtrl.GetInfo(iPAddr, nHttpPortNo, strUserName, strPassword, modelName, ref stCamProfInfo, bHttps);
                }

                //--- 設定データ取込
                iRet = UpdateSetdataS2(iPAddr, nHttpPortNo, strUserName, strPassword, strExtentionFile, modelName, bHttps, bDigestUse);
                if (!DeviceCtrl.IsSuccess(iRet))
                {
                    return (iRet);
                }

                // UploadSetdata3 receives no network settings and a merge flag of 1.
                CamNetworkInfo camNetSet = null ;

                string strSetdata = string.Empty;
                long mergeFlg = 1;
                // Decodes the same bytes again, so the text sent is what the camera held before
                // the file upload in UpdateSetdataS2.
                strSetdata = System.Text.Encoding.UTF8.GetString(bytResisterData);

                //--- カメラへ設定データを送信
                iRet = UploadSetdata3(iPAddr, strSetdata, camNetSet, mergeFlg, bHttps);
                if (!DeviceCtrl.IsSuccess(iRet))
                {
                    return (iRet);
                }
            }
            /*
             * 例外処理
             */
            catch (AdminConsoleException acEx)
            {
                // 予期できた例外
                iRet = acEx.ErrorCode;
                // The error code from the exception becomes the return value.
                System.Diagnostics.Debug.WriteLine(string.Format("IP:{0} UpdateSetdataPics:{1}", iPAddress, acEx.ToString()));
                SharedInstance.AppLog.Write(acEx.ToString());
            }
            catch (Exception ex)
            {
                // 予期できなかった exception
                iRet = DeviceCtrl.MakeDllRetCode(7064, 5002);
                // Every exception other than AdminConsoleException collapses to code 7064/5002,
                // with the details kept only in the logs.
                System.Diagnostics.Debug.WriteLine(string.Format("IP:{0} UpdateSetdataPicsError:{1}", iPAddress, ex.ToString()));
                SharedInstance.AppLog.Write(ex.ToString());
            }
            finally
            {
                //認証がオフ(ユーザー設定0)にする→認証がない状態に戻す
                //--- 認証かかっているか否か
                if (!bAuthUnuse)
                {
                    // This runs on success, on early return and on exception alike, so the user=1
                    // posted before the upload is always reverted when it was sent. The result of
                    // this post is ignored.
                    ProtocolHttp http = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);
                    if (bHttps == true)
                    {
                        http.HostAddressHttps = iPAddress;
                    }
                    int httpState = -1;
                    string httpRes = string.Empty;
                    string postData = "user=" + "0";
                    http.HttpPost("/cgi-bin/reg_user", "application/x-www-form-urlencoded", postData, ref httpState, ref httpRes, bHttps);
                    // An error code from the catch blocks above is kept.
                    if (DeviceCtrl.IsSuccess(iRet))
                    {
                        // For the early returns inside try, the returned value was already taken
                        // before this block ran, so assigning iRet here affects only the final
                        // return.
                        iRet = DeviceCtrl.MakeDllRetCode(EcRet.DEV_SUCCESS, EcRetDetail.DEV_SUCCESS);
                    }
                }
            }
            return (iRet);
        }

        /// <summary>
        /// 再起動開始から完了までの待ち処理(再起動開始後のping成功で終了) (FV632用)
        /// </summary>
        /// <param name="ipAddr">IPアドレスクラス</param>
        /// <param name="httpPort">HTTPポート番号</param>
        /// <param name="userName">HTTPユーザ名</param>
        /// <param name="password">HTTPパスワード</param>
        /// <param name="maxWaitTime">待ち時間の最大[ms]</param>
        /// <param name="pollingTime">ポーリング間隔[ms]</param>
        /// <returns>待ち応答 0(成功),Not 0(エラー)</returns>
        protected int WaitForRebootSetdataNotPing(IPAddress ipAddr, int httpPort, string userName, string password, int maxWaitTime, int pollingTime, bool bHttps)
        {
            int iRet;

            // Fixed sleeps of 90 and 120 seconds, 3.5 minutes in all, come before the first check.
            // maxWaitTime is measured only from after them.
            System.Threading.Thread.Sleep(90000);
            DeviceCtrl.MakeDllRetCode(EcRet.DEV_SUCCESS, EcRetDetail.DEV_SUCCESS);

            System.Threading.Thread.Sleep(120000);

            DateTime d = DateTime.Now;

            ProtocolIcmp ping = new ProtocolIcmp();
            DeviceCtrl.StGetInfo stCamProfInfo = null;
            string ipaddress = string.Empty;
            // A successful GetInfo counts as the camera being back; a success on this first call
            // skips polling entirely.
            iRet = DeviceCtrl.GetInfo(DeviceType, ipAddr, httpPort, userName, password, ipaddress, ref stCamProfInfo, bHttps);
            
            if (!DeviceCtrl.IsSuccess(iRet))
            {
               do
                {
                    // dllエラーチェック
                    int iErrorNo = DeviceCtrl.GetDllErrDetail(iRet) / 100;
                    // The error detail divided by 100 gives its group. For the TOP_CDM or TOP_WIN
                    // groups, polling stops and the method still reports success.
                    if (EcRetDetail.TOP_CDM == iErrorNo || EcRetDetail.TOP_WIN == iErrorNo)
                    {
                        break;
                    }

                    //--- タイムアウト
                    TimeSpan ts = DateTime.Now - d;
                    // Elapsed time is truncated to whole seconds before being scaled to
                    // milliseconds. With the 1,200,000 ms limit from UpdateSetdataS2, the timeout
                    // fires at the first check after at least 1201 whole seconds; with 1-minute
                    // polling, that is after about 20 retries.
                    if (maxWaitTime < ((int)ts.TotalSeconds * 1000))
                    {
                        // A timeout is reported as 5020/2023.
                        iRet = DeviceCtrl.MakeDllRetCode(5020, 2023);
                        return iRet;
                    }

                    // The pause comes before each retry, so a failed GetInfo is repeated only
                    // after a full polling interval.
                    System.Threading.Thread.Sleep(pollingTime);
                    //--カメラ情報取得要求
                    ipaddress = string.Empty;
                    iRet = DeviceCtrl.GetInfo(DeviceType, ipAddr, httpPort, userName, password, ipaddress, ref stCamProfInfo, bHttps);
                } while (!DeviceCtrl.IsSuccess(iRet));
            }

            return DeviceCtrl.MakeDllRetCode(EcRet.DEV_SUCCESS, EcRetDetail.DEV_SUCCESS);
        }

        /// <summary>
        /// カメラからファイルを取り出し(FV631用)
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="nHttpPortNo">Httpポート番号</param>
        /// <param name="strUserName">HTTPユーザー名</param>
        /// <param name="strPassword">HTTPパスワード</param>
        /// <param name="strWinSavePath">WinPC側保存フォルダ</param>
        /// <param name="strWinSaveFileName">WinPC側保存ファイル名</param>
        /// <param name="nType">0(設定データ) or 1(ログデータ)</param>
        /// <returns>0(成功)、0以外(エラー)</returns>
        protected override int DownloadFile_S2(IPAddress ipAddr, int nHttpPortNo, string strUserName, string strPassword, string strWinSavePath, string strWinSaveFileName, int nType, bool bHttps)
        {
            int iRet;
            // プロトコルＨＴＴＰクラスのインスタンス化
            ProtocolHttp protoHttp = new ProtocolHttp(ipAddr, nHttpPortNo, strUserName, strPassword);

            // ダウンロードのレスポンスを取得
            WebResult wr = null;

            // 作成対象ファイルのフルパス
            string strSendFullPath = string.Empty;

            if (bHttps == true)
            {
                // For HTTPS, the host is also set as a string that ConvertIp builds from the
                // address bytes.
                protoHttp.HostAddressHttps = AcCommon.ConvertIp.ToString(ipAddr.GetAddressBytes());
            }

            try
            {
                //--- 保存フォルダのチェック
                if (string.IsNullOrEmpty(strWinSavePath))
                {
                    // A missing or empty folder, a folder that does not exist and a null address
                    // all report DEV_DOWNLOADFILE_NO_SAVEDIR.
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(EcRet.DEV_DOWNLOADFILE, EcRetDetail.DEV_DOWNLOADFILE_NO_SAVEDIR));
                }
                //--- 保存フォルダのチェック
                if (!Directory.Exists(strWinSavePath))
                {
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(EcRet.DEV_DOWNLOADFILE, EcRetDetail.DEV_DOWNLOADFILE_NO_SAVEDIR));
                }

                //--- ipAddrのチェック
                if (null == ipAddr)
                {
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(EcRet.DEV_DOWNLOADFILE, EcRetDetail.DEV_DOWNLOADFILE_NO_SAVEDIR));
                }

                // Records the target address in m_IPAddress before any request is sent.
                m_IPAddress = ipAddr;

                //--- FileCtrlクラスのインスタンスを作る
                FileCtrl fileCtrl = new FileCtrl();

                //--- プロトコルのパラメータ設定
                protoHttp.TimeoutSend = 7 * 60 * 1000;
                // Send and receive timeouts are both 7 minutes (420,000 ms), with up to 3 retries
                // 3 seconds apart.
                protoHttp.TimeoutRecv = protoHttp.TimeoutSend;
                protoHttp.RetryCnt = 3;
                protoHttp.RetryInterval = 3 * 1000;

                //--- CGIの送信とそのレスポンスの取得
                iRet = -1;
                string strRecvFileName = string.Empty;

                // nType 0 saves setup data as name.dat and nType 1 saves the system log as
                // name.tgz. Any other value leaves wr null, so the status check below throws and
                // the general catch returns DEV_DOWNLOADFILE_OTHER.
                if (0 == nType)
                {
                    ///cgi-bin/data_downloadにCGIコマンドを送信。戻りは、プロトコルクラスから返却される
                    wr = protoHttp.HttpGet("/cgi-bin/data_download?kind=setupdata", ProtocolHttp.ResponseTypes.ByteArray, bHttps);

                    strSendFullPath = string.Format("{0}.dat", strWinSaveFileName);
                    strSendFullPath = Path.Combine(strWinSavePath, strSendFullPath);
                }
                else if (1 == nType)
                {
                    // ログデータ
                    wr = protoHttp.HttpGet("/cgi-bin/data_download?kind=systemlog", ProtocolHttp.ResponseTypes.ByteArray, bHttps);
                    strSendFullPath = string.Format("{0}.tgz", strWinSaveFileName);
                    strSendFullPath = Path.Combine(strWinSavePath, strSendFullPath);
                }

                //--- エラー発生
                if (!protoHttp.IsSuccess(wr.StatusCode))
                {
                    // エラーコードを取得
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(EcRet.DEV_DOWNLOADFILE, wr.StatusCode));
                }

                // データを保存
                if (null != wr.ResponseByteArray)
                {
                    // A non-success HTTP status has already thrown, with the status code as
                    // detail. With a null body, no file is written and the method still ends in
                    // success.
                    iRet = fileCtrl.Save(wr.ResponseByteArray, strSendFullPath);
                    if (!FileCtrl.IsSuccess(iRet))
                    {
                        // FileCtrl's error detail becomes the detail of the DEV_DOWNLOADFILE code.
                        throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(EcRet.DEV_DOWNLOADFILE, FileCtrl.GetDllErrDetail(iRet)));
                    }
                }

                //--- 正常終了
                iRet = DeviceCtrl.MakeDllRetCode(EcRet.DEV_SUCCESS, EcRetDetail.DEV_SUCCESS);
            }
            /*
             * 例外処理
             */
            catch (AdminConsoleException acEx)
            {
                // 予期できた例外
                SharedInstance.AppLog.Write(acEx.ToString());
                // Errors come back as return values; neither exception type leaves this method.
                return (acEx.ErrorCode);
            }
            catch (Exception ex)
            {
                // 予期できなかった
                SharedInstance.AppLog.Write(ex.ToString());
                return (DeviceCtrl.MakeDllRetCode(EcRet.DEV_DOWNLOADFILE, EcRetDetail.DEV_DOWNLOADFILE_OTHER));
            }
            return (iRet);
        }

        /// <summary>
        /// 設定データ取込(FV631用)
        /// </summary>
        /// <param name="iPAddr">カメラのIPアドレス</param>
        /// <param name="nHttpPortNo">カメラへの通信ポート</param>
        /// <param name="strUserName">カメラへのアクセスユーザ名</param>
        /// <param name="strPassword">カメラへのアクセスパスワード</param>
        /// <param name="strExtentionFile">拡張子の情報を含むファイルのパス</param>
        /// <param name="modelName">機種名</param>
        /// <param name="bHttps">HTTPSで通信するか</param>
        /// <param name="bAuth">認証有無</param>
        /// <returns>E_NOERR=0 OtherError</returns>
        private int UpdateSetdataS2(IPAddress iPAddr, int nHttpPortNo, string strUserName, string strPassword, string strExtentionFile, string modelName, bool bHttps, bool bAuth)
        {
            int iRet;
            string strErrorDetail;
            string iPAddress = ConvertIp.ToString(iPAddr.GetAddressBytes());

            List<HttpContent> contentsList = null;
            AdminConsoleException acEx = null;
            Exception ex = null;

            try
            {
                //--- ブートイメージ送信処理開始
                DateTime dstart = DateTime.Now;
                //--- Httpプロトコルの設定
                ProtocolHttp http = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);
                if (bHttps)
                {
                    http.HostAddressHttps = AcCommon.ConvertIp.ToString(iPAddr.GetAddressBytes());
                }
                int httpState = -1;
                strErrorDetail = string.Empty;

                // 設定転送時間計算
                int sendSettingTimeout = CalculateVersionUpSendTimeout(strExtentionFile);
                // The send timeout comes from CalculateVersionUpSendTimeout for this file and is
                // reused for receiving.
                http.TimeoutSend = sendSettingTimeout;
                http.TimeoutRecv = http.TimeoutSend;

                //--- 送信データの作成
                contentsList = new List<HttpContent>();
                System.Diagnostics.Debug.WriteLine(string.Format("IP:{0} Now Sending... new setdata data! Send timeout:{1}", iPAddress, sendSettingTimeout));

                // 設定ファイル登録CGI送信内容
                contentsList.Add(new HttpContent(ProtocolHttp.ContentType.File, "setdata_pics", System.IO.Path.GetFileName(strExtentionFile), ProtocolHttp.EncryptType.Encrypt));
                contentsList.Add(new HttpContent(ProtocolHttp.ContentType.Text, "datascorp", 0, ProtocolHttp.EncryptType.Encrypt));
                contentsList.Add(new HttpContent(ProtocolHttp.ContentType.Text, "kind", "setupdata", ProtocolHttp.EncryptType.Encrypt));

                //--- 送信
                iRet = http.HttpPostUploadS2("/cgi-bin/data_upload", new System.Collections.ObjectModel.ReadOnlyCollection<HttpContent>(contentsList), strExtentionFile, ref httpState, ref strErrorDetail, bAuth);
                if (!http.IsSuccess(iRet))
                {
                    SharedInstance.AppLog.Write(string.Format("CGI Err: Uri:{0:s} cgi:{1:s} httpState:{2:d} httpRes:{3:s} .NetErrText{4:s}", http.UriText, "upload", httpState, strErrorDetail, http.LastOsError));
                    // An upload failure is logged and reported as 7064, with the HTTP state as its
                    // detail.
                    throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(7064, httpState));
                }

                //--- ブートイメージ送信処理終了
                TimeSpan sendTimeSp = DateTime.Now - dstart;
                DateTime d = DateTime.Now;
                System.Diagnostics.Debug.WriteLine(string.Format("{0} IP:{1} ファイル送信所要時間:{2}   Now waiting for reboot...", d.ToString(), iPAddress, sendTimeSp.ToString()));

                // 写真データからのCGI送信後、リブートを待つ
                DateTime dReboot = DateTime.Now;
                DateTime dFinishReboot;
                // When DeviceCtrl.ChkBoxPing is set, the 90-second WaitForEndofUpdateSetdata is
                // used. Otherwise, 3.5 minutes of fixed sleep are followed by GetInfo polling for
                // up to 20 minutes at 1-minute intervals.
                if (DeviceCtrl.ChkBoxPing == true)
                {
                    iRet = WaitForEndofUpdateSetdata(iPAddr, nHttpPortNo, strUserName, strPassword, bHttps);
                    if (!DeviceCtrl.IsSuccess(iRet))
                    {
                        return (iRet);
                    }
                }
                else
                {
                    iRet = WaitForRebootSetdataNotPing(iPAddr, nHttpPortNo, strUserName, strPassword, 20 * 60 * 1000, 1 * 60 * 1000, bHttps);
                    if (!DeviceCtrl.IsSuccess(iRet))
                    {
                        return (iRet);
                    }
                }

                TimeSpan dRrebootTimeSp = DateTime.Now - dReboot;
                dFinishReboot = DateTime.Now;
                // Logs how long the restart wait took, measured from the end of the upload.
                SharedInstance.AppLog.Write(string.Format("{0} IP:{1} 設定アップロードに伴う、カメラの自発的再起動待ち所要時間:{2}", dFinishReboot.ToString(), iPAddress, dRrebootTimeSp.ToString()));

                // 200ok代
                iRet = DeviceCtrl.MakeDllRetCode(EcRet.DEV_SUCCESS, EcRetDetail.DEV_SUCCESS);
            }
            /*
             * 例外処理
             */
            catch (AdminConsoleException eacEx)
            {
                acEx = eacEx;
                // 予期できた例外
                iRet = acEx.ErrorCode;
                System.Diagnostics.Debug.WriteLine(string.Format("IP:{0} UpdateSetdataPics:{1}", iPAddress, acEx.ToString()));
                SharedInstance.AppLog.Write(acEx.ToString());
            }
            catch (Exception eex)
            {
                // 予期できなかった
                ex = eex;
                // Unexpected exceptions map to 7064/5002, the same code UploadPropertyS2 uses for
                // them.
                iRet = DeviceCtrl.MakeDllRetCode(7064, 5002);
                System.Diagnostics.Debug.WriteLine(string.Format("IP:{0} UpdateSetdataPicsError:{1}", iPAddress, ex.ToString()));
                SharedInstance.AppLog.Write(ex.ToString());
            }
            return (iRet);
        }

        /// <summary>
        /// 認証有無の設定キーワード
        /// </summary>
        private static string AUTH_TYPE = "UAUTH";

        /// <summary>
        /// 認証方式の設定キーワード
        /// </summary>
        private static string AUTH_METHOD = "UAUTHMTD";
    }
}
