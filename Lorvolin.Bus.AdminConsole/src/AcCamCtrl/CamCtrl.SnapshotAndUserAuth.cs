/*
 * Talks to a network camera over HTTP or HTTPS to fetch a still image, to post time=unlimited to
 * the easyipset CGI, and to register or query administrator credentials. Each network method
 * builds its own ProtocolHttp from the given address, port and login. When HTTPS is requested it
 * sets HostAddressHttps to the address text. It then sends one request, or up to two for the image
 * retry, and folds the outcome into a code from MakeDllRetCode, with 7040 plus a detail code on
 * failure. Exceptions are caught and logged, so callers only see return codes. The credential
 * methods write their results back onto the CameraBase passed in, through UserAuthState and the
 * admin user and password items.
 */
using System;
using System.Net;
using ProtocolCommon = Lorvolin.Bus.AdminConsole.AcProtocol.ProtocolCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;
using System.Text;
using System.Web;
using System.Drawing;
using System.Drawing.Imaging;
using Lorvolin.Bus.AdminConsole.AcCommon;
using System.IO;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// カメラ制御用クラスライブラリ
    /// </summary>
    public partial class CamCtrl : AcRecCamCtrl.DeviceCtrl
    {
        /// <summary>
        /// ルートに指定した場所に、撮影してから、Jpegファイルに保存します。
        /// </summary>
        /// <param name="rootSavePath">ルートに指定した場所</param>
        /// <returns>処理結果コード。保存ファイル名は"{0}.jpg"
        /// </returns>
        public override int GetSnapshotCameraImage(IPAddress iPAddr, int nHttpPortNo, string strUserName,
                                                   string strPassword, string rootSavePath,
                                                   ref AcRecCamCtrl.DeviceCtrl.StGetInfo getInfo, bool bHttps)
        {
            int nRetCode;
            string fileName;
            Bitmap image = null;
            // The JPEG is named from getInfo.name and placed directly under rootSavePath; for
            // example, name cam01 and root C:\snap give C:\snap\cam01.jpg.
            fileName = String.Format("{0}.jpg", getInfo.name);
            fileName = Path.Combine(rootSavePath, fileName);
            // Capture goes to the overload that fills a Bitmap, asking for resolution 640 with -1
            // as its last argument. If that overload fails, its code is returned unchanged and no
            // file is written.
            nRetCode = GetSnapshotCameraImage(iPAddr, nHttpPortNo, strUserName, strPassword, 640, ref image, bHttps, -1);
            if (false == IsSuccess(nRetCode))
            {
                return nRetCode;
            }

            try
            {
                // This line is reached only after the capture reports success. Any error while
                // saving is caught below and turned into a return code instead of propagating.
                image.Save(fileName, ImageFormat.Jpeg);
                nRetCode = MakeDllRetCode(DLL_OK, DLL_OK);
            }
            catch (System.ArgumentNullException argException)
            {
                SharedInstance.AppLog.Write(argException.ToString());
                // Both catch blocks produce the same 7040/5002, so a caller cannot tell a
                // null-argument failure from other save errors such as an unwritable folder.
                nRetCode = MakeDllRetCode(7040, 5002);
            }
            catch (System.Exception exception)
            {
                SharedInstance.AppLog.Write(exception.ToString());
                nRetCode = MakeDllRetCode(7040, 5002);
            }
            finally
            {
                // do nothing.
            }

            return nRetCode;
        }

        /// <summary>
        /// カメラの蓄積画像をサムネイル画像として取得します。
        /// </summary>
        /// <param name="iPAddr">対象カメラのIPアドレス</param>
        /// <param name="nHttpPortNo">対象カメラのHTTPポート番号</param>
        /// <param name="strUserName">対象カメラのユーザ名</param>
        /// <param name="strPassword">対象カメラのパスワード</param>
        /// <param name="nSize">画像サイズ</param>
        /// <param name="imageBitmap">取得した画像</param>   
        /// <param name="nChNo">Ch番号</param>
        /// <returns>>0:正常終了</returns>
        public int GetSnapshotCameraImageRetry(IPAddress iPAddr, int nHttpPortNo, string strUserName,
                                               string strPassword, int nSize, ref Bitmap imageBitmap,
                                               int nChNo, bool bHttps)
        {
            int lensOperationTry;
            int nRetCode = -1;
            // HttpGet fills this through ref. If both attempts fail, the last value becomes the
            // detail half of the returned code.
            int encryptState = 0;

            ProtocolHttp proto;
            Image image = null;
            string strUrl;
            string strPageNo;
            System.Random rng = new System.Random();
            int pageNum;
            DateTime start = DateTime.Now;
            // A random page value makes the first request's query string differ from call to call.
            pageNum = rng.Next(1000, 100000); //1000 ~ 99999
            // Only channels 0 to 3 add a ch parameter, and it is sent one-based, so nChNo 2
            // becomes ch=3. Any other value, such as -1, leaves the channel out of the first
            // request.
            if (nChNo >=0 && nChNo<=3)
            {
                strUrl = String.Format("/cgi-bin/camera?resolution={0:d}&page={1:d}&ch={2:d}",
                               nSize, pageNum, nChNo + 1);
            }
            else
            {
                strUrl = String.Format("/cgi-bin/camera?resolution={0:d}&page={1:d}",
                              nSize, pageNum);
            }
            // The fallback URL for the second attempt carries only the one-based channel, with no
            // resolution or page. It is built for every nChNo, so -1 yields ch=0.
            strPageNo = String.Format("/cgi-bin/camera?ch={0:d}",nChNo + 1);
            try
            {
                // A new protocol object is created per call, carrying the caller's address, port
                // and login.
                proto = new ProtocolHttp(iPAddr, nHttpPortNo,
                                         strUserName, strPassword);
                if (true == bHttps)
                {
                    // For HTTPS, the host is set to the address text built by ConvertIp from the
                    // raw address bytes.
                    proto.HostAddressHttps = AcCommon.ConvertIp.ToString(iPAddr.GetAddressBytes());
                }

                // At most two attempts are made. The first uses the full URL; after a failure
                // strUrl is replaced by the channel-only URL, so the second attempt is a different
                // request. A success on either attempt stops the loop.
                for (lensOperationTry = 0; lensOperationTry < 2; lensOperationTry++)
                {
                    // The image is cleared before each attempt, so every try starts without an
                    // image.
                    image = null;
                    nRetCode = proto.HttpGet(strUrl, ref encryptState, ref image, bHttps);
                    if (true == proto.IsSuccess(nRetCode))
                    {
                        break;
                    }
                    strUrl = strPageNo;        
                }
                if (true == proto.IsSuccess(nRetCode))
                {
                    
                    // The received Image is copied into a new Bitmap for the caller's ref
                    // parameter. The encryption state reported by the protocol object is kept in
                    // m_nEncryptState for the rest of CamCtrl.
                    imageBitmap = new Bitmap(image);
                    m_nEncryptState = proto.EncryptState;
                    
                    nRetCode = MakeDllRetCode(DLL_OK, DLL_OK);
                }
                else
                {
                    // After two failed attempts the result is 7040 with the encryptState from the
                    // last HttpGet as its detail.
                    nRetCode = MakeDllRetCode(7040, encryptState);
                }
            }
            catch (Exception exception)
            {
                SharedInstance.AppLog.Write(exception.ToString());
                // Any exception, including one from the Bitmap copy, is logged and becomes
                // 7040/5002. The imageBitmap parameter then stays as the caller passed it.
                nRetCode = MakeDllRetCode(7040, 5002);
            }
            finally
            {   
                string result;
                // IsSuccess is checked on the final nRetCode, so the OK/NG tag reflects the mapped
                // result, including the catch paths.
                if (true == IsSuccess(nRetCode))
                {
                    result = "OK";
                }
                else
                {
                    result = "NG";
                }
                TimeSpan elapsed = DateTime.Now - start;

                // The timing covers URL building and both attempts. It goes to the debug output
                // only, which is compiled in only when DEBUG is defined, and never to AppLog.
                System.Diagnostics.Debug.WriteLine(string.Format("【所要時間】カメラサムネイル取得: {0}秒 IPv4Address:{1} 結果:{2}", elapsed.TotalSeconds, AcCommon.ConvertIp.ToString(iPAddr.GetAddressBytes()), result));

                // do nothing.
            }

            return nRetCode;
        }

        /// <summary>
        /// IP簡単有効設定(無制限) 指定した時間はパラメータ無しで固定
        // (送信メソッド:post)
        /// </summary>
        /// <param name="iPAddr">対象カメラのIPアドレス</param>
        /// <param name="nHttpPortNo">対象カメラのHTTPポート番号</param>
        /// <param name="strUserName">対象カメラのユーザ名</param>
        /// <param name="strPassword">対象カメラのパスワード</param>
        /// <param name="camera">対象カメラのインスタンス</param>
        /// <param name="bHttps">対象カメラがHttps接続するか否か。True=Https接続</param>
        /// <returns>>0:正常終了</returns>
        public int SetEasyIpDetail(IPAddress iPAddr, int nHttpPortNo, string strUserName,
             string strPassword, CameraBase camera, bool bHttps)
        {
            int nRetCode = 0;
            int state = 0;
            string httpRes = null;             
            // This fixed value is the only form field sent, so the body is always time=unlimited
            // and the caller cannot pass a duration.
            const string parmTime = "unlimited";

            DateTime start = DateTime.Now;

            try
            {
                ProtocolHttp proto = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);
                if (true == bHttps)
                {
                    proto.HostAddressHttps = AcCommon.ConvertIp.ToString(iPAddr.GetAddressBytes());
                }// HTTPS接続用設定
                // This uses the HttpPost overload without a content type argument, unlike the
                // credential methods below. No timeouts are set here, so ProtocolHttp's own values
                // apply.
                nRetCode = proto.HttpPost("/cgi-bin/easyipset",
                            "time=" + parmTime, ref state, ref httpRes, bHttps);
                if (false == proto.IsSuccess(nRetCode))
                {
                    // The log records the URI, the CGI path, the parameters, the state filled by
                    // HttpPost, the response text and the last OS error, and the result is then
                    // mapped to 7040/5071.
                    SharedInstance.AppLog.Write(
                        String.Format("CGI Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}",
                        proto.UriText, "/cgi-bin/easyipset", "time=" + parmTime, state, httpRes, proto.LastOsError));
                    nRetCode = MakeDllRetCode(7040, 5071);
                }
                else
                {
                    nRetCode = MakeDllRetCode(DLL_OK, DLL_OK);
                }
            }
            catch (AdminConsoleException ex)
            {
                WriteAppLog(ex);
                // An AdminConsoleException already carries a packed code, which is returned as is
                // instead of 5002.
                nRetCode = ex.ErrorCode;
            }
            catch (Exception ex)
            {
                WriteAppLog(ex);
                nRetCode = MakeDllRetCode(7040, 5002);
            }
            finally
            {   
                string result;
                if (true == IsSuccess(nRetCode))
                {
                    result = "OK";
                }
                else
                {
                    result = "NG";
                }
                TimeSpan elapsed = DateTime.Now - start;

                System.Diagnostics.Debug.WriteLine(string.Format("【所要時間】IP簡単有効設定(無制限): {0}秒 IPv4Address:{1} 結果:{2}", elapsed.TotalSeconds, AcCommon.ConvertIp.ToString(iPAddr.GetAddressBytes()), result));

                // do nothing.
            }

            return nRetCode;
        }

        
        /// <summary>
        /// ユーザ認証設定を行う
        // (送信メソッド:post)
        /// </summary>
        /// <param name="iPAddr">対象カメラのIPアドレス</param>
        /// <param name="nHttpPortNo">対象カメラのHTTPポート番号</param>
        /// <param name="strUserName">対象カメラのユーザ名</param>
        /// <param name="strPassword">対象カメラのパスワード</param>
        /// <param name="camera">対象カメラのインスタンス</param>
        /// <param name="bHttps">対象カメラがHttps接続するか否か。True=Https接続</param>
        /// <returns>>0:正常終了</returns>
        public int UserAuthConfiguration(IPAddress iPAddr, int nHttpPortNo, string strUserName,
            string strPassword, CameraBase camera, bool bHttps)
        {
            int nRetCode = 0;
            int state = 0;
            string userName;
            string pass;
            string httpRes = null;             

            // ユーザ名のUTF-8バイト列
            byte[] DataToEncodeU = null;

            // パスワードのUTF-8バイト列
            byte[] DataToEncodeW = null;

            string BodyStrUTF8Encode = null;         // エンコードされた文字列のデータ取得
            string BodyStrW64Encode = null;         // エンコードされた文字列のデータ取得

            string BodyStrUTF8URLEncode = null;         // エンコードされた文字列のデータ取得
            string BodyStrW64URLEncode = null;         // エンコードされた文字列のデータ取得

            string body = null;

            DateTime start = DateTime.Now;
            try
            {
                ProtocolHttp proto = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);
                // The send and receive timeouts come from the upload CGI settings instead of the
                // protocol object's own values.
                proto.TimeoutSend = GetTimeoutUploadCgi(eCommTyps.Send);
                proto.TimeoutRecv = GetTimeoutUploadCgi(eCommTyps.Recv);
                if (true == bHttps)
                {
                    proto.HostAddressHttps = AcCommon.ConvertIp.ToString(iPAddr.GetAddressBytes());
                }// HTTPS接続用設定

                userName = String.Empty;
                pass = String.Empty;
                // The credentials to register come from the camera object. strUserName and
                // strPassword are only used to reach the camera.
                userName = camera.UserAuth_User;
                pass = camera.UserAuth_Password;

                //Base64 encoding UTF-8
                DataToEncodeU = Encoding.UTF8.GetBytes(userName);
                DataToEncodeW = Encoding.UTF8.GetBytes(pass);
                // Each value is UTF-8 encoded and then Base64 encoded, so non-ASCII characters
                // survive as ASCII; for example, admin becomes YWRtaW4=.
                BodyStrUTF8Encode = Convert.ToBase64String(DataToEncodeU);
                BodyStrW64Encode = Convert.ToBase64String(DataToEncodeW);

                //ｱｰﾙｺｰﾄﾞ化
                BodyStrUTF8URLEncode = HttpUtility.UrlEncode(BodyStrUTF8Encode);
                BodyStrW64URLEncode = HttpUtility.UrlEncode(BodyStrW64Encode);

                body = String.Empty;
                // The same encoded password fills both the password and repassword fields.
                body =
                    String.Format("name={0}&password={1}&repassword={2}",
                    BodyStrUTF8URLEncode, BodyStrW64URLEncode, BodyStrW64URLEncode);
                nRetCode = proto.HttpPost("/cgi-bin/reg_admin",
                            "application/x-www-form-urlencoded", body,
                            ref state, ref httpRes, bHttps);

                if (false == proto.IsSuccess(nRetCode))
                {
                    // A 503 from the registration CGI is treated as success: UserAuthState becomes
                    // 2, but the new credentials are not copied into the camera items on this
                    // path.
                    if (nRetCode == 503)
                    {
                        camera.UserAuthState = 2;
                        nRetCode = MakeDllRetCode(DLL_OK, DLL_OK);
                    }
                    else
                    {
                        // The logged parameters have their values blanked, so the credentials do
                        // not appear in the log.
                        SharedInstance.AppLog.Write(
                            String.Format("CGI Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}",
                            proto.UriText, "/cgi-bin/reg_admi", "name=&password=&repassword=", state, httpRes, proto.LastOsError));
                        nRetCode = MakeDllRetCode(7040, 5074);
                    }
                }
                else if (AnalyzeUserAuth(httpRes) != 0)
                {
                    // Even when the HTTP exchange succeeds, a response that AnalyzeUserAuth does
                    // not rate as 0 fails with 5074, and nothing is logged for it.
                    nRetCode = MakeDllRetCode(7040, 5074);
                }
                else
                {
                    // Only on this path are the new credentials copied into the camera's
                    // ADMIN_USER and ADMIN_PASSWORD items, together with UserAuthState 2.
                    camera.UserAuthState = 2;
                    userName = camera.UserAuth_User;
                    camera.SetItemValue(CameraBase.DeviceProperty.ADMIN_USER, userName);
                    pass = camera.UserAuth_Password;
                    camera.SetItemValue(CameraBase.DeviceProperty.ADMIN_PASSWORD, pass);

                    //SendCameraCgiにも設定
                    if (CameraModel.SendCameraCgiClassCheck(camera.GetType()) == true)
                    {
                        camera.SetItemValue(CameraBase.DeviceProperty.SEND_CAMERA_CGI_NEW_ADMIN_USER, userName);
                        camera.SetItemBeforeValue(CameraBase.DeviceProperty.SEND_CAMERA_CGI_NEW_ADMIN_USER, string.Empty);
                        camera.SetItemValue(CameraBase.DeviceProperty.SEND_CAMERA_CGI_NEW_ADMIN_PASSWORD, pass);
                        camera.SetItemBeforeValue(CameraBase.DeviceProperty.SEND_CAMERA_CGI_NEW_ADMIN_PASSWORD, string.Empty);
                        camera.SetItemValue(CameraBase.DeviceProperty.SEND_CAMERA_CGI_NEW_ADMIN_USE_FLAG, 1);
                        camera.SetItemBeforeValue(CameraBase.DeviceProperty.SEND_CAMERA_CGI_NEW_ADMIN_USE_FLAG, -1);
                        
                    }

                    nRetCode = MakeDllRetCode(DLL_OK, DLL_OK);
                }
                
            }
            catch (AdminConsoleException ex)
            {
                WriteAppLog(ex);
                nRetCode = ex.ErrorCode;
            }
            catch (Exception ex)
            {
                WriteAppLog(ex);
                nRetCode = MakeDllRetCode(7040, 5002);
            }
            finally
            {
                string result;
                if (true == IsSuccess(nRetCode))
                {
                    result = "OK";
                }
                else
                {
                    result = "NG";
                }
                // The elapsed time includes the POST, whose duration is bounded by the upload CGI
                // timeouts set above.
                TimeSpan elapsed = DateTime.Now - start;

                System.Diagnostics.Debug.WriteLine(string.Format("【所要時間】ユーザ認証設定: {0}秒 IPv4Address:{1} 結果:{2}", elapsed.TotalSeconds, AcCommon.ConvertIp.ToString(iPAddr.GetAddressBytes()), result));

                // do nothing.
            }

            return nRetCode;
        }
        

        /// <summary>
        /// ユーザ認証状態を取得する
        // (送信メソッド:post)
        /// </summary>
        /// <param name="iPAddr">対象カメラのIPアドレス</param>
        /// <param name="nHttpPortNo">対象カメラのHTTPポート番号</param>
        /// <param name="strUserName">対象カメラのユーザ名</param>
        /// <param name="strPassword">対象カメラのパスワード</param>
        /// <param name="camera">対象カメラのインスタンス</param>
        /// <param name="bHttps">対象カメラがHttps接続するか否か。True=Https接続</param>
        /// <returns>>0:正常終了</returns>
        public int ResolveUserAuthConfiguration(IPAddress iPAddr, int nHttpPortNo, string strUserName,
             string strPassword, CameraBase camera, bool bHttps)
        {
            int nRetCode = 0;
            int state = 0;
            string httpRes = null;             
            string body;

            DateTime start = DateTime.Now;

            try
            {
                ProtocolHttp proto = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);
                proto.TimeoutSend = GetTimeoutUploadCgi(eCommTyps.Send);
                proto.TimeoutRecv = GetTimeoutUploadCgi(eCommTyps.Recv);
                if (true == bHttps)
                {
                    proto.HostAddressHttps = AcCommon.ConvertIp.ToString(iPAddr.GetAddressBytes());
                }// HTTPS接続用設定

                // An empty body is posted to the same reg_admin CGI that UserAuthConfiguration
                // sends credentials to, and the state is read from how the camera answers.
                body = String.Empty;

                nRetCode = proto.HttpPost("/cgi-bin/reg_admin",
                            "application/x-www-form-urlencoded", body,
                            ref state, ref httpRes, bHttps);
                // Failure codes map as follows: 503 sets UserAuthState to 2 and 404 sets it to 0,
                // both returned as success. Codes 2 and 14 are logged with a timeout message and
                // return 5075. Any other failure returns 5074 and leaves UserAuthState unchanged.
                if (false == proto.IsSuccess(nRetCode))
                {
                    if (nRetCode == 503)
                    {
                        camera.UserAuthState = 2;
                        nRetCode = MakeDllRetCode(DLL_OK, DLL_OK);
                    }
                    else if (nRetCode == 404)
                    {
                        camera.UserAuthState = 0;
                        nRetCode = MakeDllRetCode(DLL_OK, DLL_OK);
                    }
                    else if (nRetCode == 2 || nRetCode == 14)
                    {
                        SharedInstance.AppLog.Write(
                            String.Format("CGI TimeOut Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}",
                            proto.UriText, "/cgi-bin/reg_admin", "", state, httpRes, proto.LastOsError));
                        nRetCode = MakeDllRetCode(7040, 5075);
                    }
                    else
                    {
                        SharedInstance.AppLog.Write(
                            String.Format("CGI Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}",
                            proto.UriText, "/cgi-bin/reg_admin", "", state, httpRes, proto.LastOsError));
                        nRetCode = MakeDllRetCode(7040, 5074);
                    }
                }
                else
                {
                    // When the exchange succeeds, UserAuthState becomes 1 whatever AnalyzeUserAuth
                    // returns; a value other than 3 only adds a log entry.
                    if (AnalyzeUserAuth(httpRes) != 3)
                    {
                        SharedInstance.AppLog.Write(
                            String.Format("CGI Err(HttpRes) No NotRegistered: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}",
                            proto.UriText, "/cgi-bin/reg_admin", "", state, httpRes, proto.LastOsError));
                    }
                    camera.UserAuthState = 1;            
                    nRetCode = MakeDllRetCode(DLL_OK, DLL_OK);
                }               
            }
            catch (AdminConsoleException ex)
            {
                WriteAppLog(ex);
                nRetCode = ex.ErrorCode;
            }
            catch (Exception ex)
            {
                WriteAppLog(ex);
                nRetCode = MakeDllRetCode(7040, 5002);
            }
            finally
            {
                string result;
                if (true == IsSuccess(nRetCode))
                {
                    result = "OK";
                }
                else
                {
                    result = "NG";
                }
                TimeSpan elapsed = DateTime.Now - start;

                System.Diagnostics.Debug.WriteLine(string.Format("【所要時間】ユーザ認証状態取得: {0}秒 IPv4Address:{1} 結果:{2}", elapsed.TotalSeconds, AcCommon.ConvertIp.ToString(iPAddr.GetAddressBytes()), result));

                // do nothing.
            }

            return nRetCode;
        }



        /// <summary>
        /// ユーザ認証設定を行う
        /// (送信メソッド:post)
        /// </summary>
        /// <param name="iPAddr">対象カメラのIPアドレス</param>
        /// <param name="nHttpPortNo">対象カメラのHTTPポート番号</param>
        /// <param name="strUserName">対象カメラのユーザ名</param>
        /// <param name="strPassword">対象カメラのパスワード</param>
        /// <param name="camera">対象カメラのインスタンス</param>
        /// <param name="bHttps">対象カメラがHttps接続するか否か。True=Https接続</param>
        /// <returns>>0:正常終了</returns>
        public int UserAuthConfiguration_BB(IPAddress iPAddr, int nHttpPortNo, string strUserName,
            string strPassword, CameraBase camera, bool bHttps)
        {
            int nRetCode = 0;
            int state = 0;
            string userName;
            string pass;
            string body;
            string httpRes = null;

            DateTime start = DateTime.Now;
            try
            {
                ProtocolHttp proto = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);
                proto.TimeoutSend = GetTimeoutUploadCgi(eCommTyps.Send);
                proto.TimeoutRecv = GetTimeoutUploadCgi(eCommTyps.Recv);
                if (true == bHttps)
                {
                    proto.HostAddressHttps = AcCommon.ConvertIp.ToString(iPAddr.GetAddressBytes());
                }// HTTPS接続用設定

                userName = String.Empty;
                pass = String.Empty;
                userName = camera.UserAuth_User;
                pass = camera.UserAuth_Password;

                // The camera object's credentials go into the body as they are, without the Base64
                // and URL encoding used by UserAuthConfiguration. For example, user admin and
                // password abc give Func=Admin&Kind=1&Mode=3&ID=admin&Pass=abc.
                body = string.Format("Func=Admin&Kind=1&Mode=3&ID={0}&Pass={1}", userName, pass);

                // The target is the relative path Set rather than a cgi-bin path, and it is passed
                // to ProtocolHttp unchanged.
                nRetCode = proto.HttpPost("Set",
                            "application/x-www-form-urlencoded", body,
                            ref state, ref httpRes, bHttps);
                if (false == proto.IsSuccess(nRetCode))
                {
                    // Here a 401 is the code treated as success with UserAuthState 2, where
                    // UserAuthConfiguration uses 503. As there, the camera items are not updated
                    // on this path.
                    if (nRetCode == 401)
                    {
                        camera.UserAuthState = 2;
                        nRetCode = MakeDllRetCode(DLL_OK, DLL_OK);
                    }
                    else
                    {
                        // As in the other methods, the logged ID and Pass are blanked so the
                        // credentials stay out of the log.
                        SharedInstance.AppLog.Write(
                            String.Format("CGI Err: Uri:{0:s} cgi:{1:s} cgiParm:{2:s} httpState:{3:d} httpRes:{4:s} .NetErrText{5:s}",
                            proto.UriText, "Set", "Func=Admin&Kind=1&Mode=3&ID=&Pass=", state, httpRes, proto.LastOsError));
                        nRetCode = MakeDllRetCode(7040, 5074);
                    }
                }
                else
                {
                    // On success only ADMIN_USER and ADMIN_PASSWORD are updated. There is no
                    // AnalyzeUserAuth check and no SEND_CAMERA_CGI update, unlike
                    // UserAuthConfiguration.
                    camera.UserAuthState = 2;
                    userName = camera.UserAuth_User;
                    camera.SetItemValue(CameraBase.DeviceProperty.ADMIN_USER, userName);
                    pass = camera.UserAuth_Password;
                    camera.SetItemValue(CameraBase.DeviceProperty.ADMIN_PASSWORD, pass);
                    nRetCode = MakeDllRetCode(DLL_OK, DLL_OK);
                }
            }
            catch (AdminConsoleException ex)
            {
                WriteAppLog(ex);
                nRetCode = ex.ErrorCode;
            }
            catch (Exception ex)
            {
                WriteAppLog(ex);
                nRetCode = MakeDllRetCode(7040, 5002);
            }
            finally
            {
                string result;
                if (true == IsSuccess(nRetCode))
                {
                    result = "OK";
                }
                else
                {
                    result = "NG";
                }
                TimeSpan elapsed = DateTime.Now - start;

                // This uses the same debug label as UserAuthConfiguration, so the timing output
                // does not show which of the two methods ran.
                System.Diagnostics.Debug.WriteLine(string.Format("【所要時間】ユーザ認証設定: {0}秒 IPv4Address:{1} 結果:{2}", elapsed.TotalSeconds, AcCommon.ConvertIp.ToString(iPAddr.GetAddressBytes()), result));

                // do nothing.
            }

            return nRetCode;
        }


    } // End of Class CamCtrl

} // End of namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
