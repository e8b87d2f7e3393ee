/*
 * Sends device-setting CGI requests to recorders, cameras and encoders through the shared
 * CgiSender singleton, each over an HttpConnection built from the caller's address, port, proxy,
 * SSL and authentication values. SendCgiUserAuthSetting registers the administrator credentials
 * held by the instance on each non-master device that still lacks one, and records the outcome in
 * that device's DeviceStatus. The recorder methods restart a recorder, set its client and server
 * HTTP/HTTPS switches, or read its cipher settings. The restart path releases the recorder UID
 * through ReleaseRecorderUId afterwards. The image methods download one bitmap and turn a
 * WebException into a null return.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Security;
using System.Web;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Security.Cryptography;
using System.Drawing;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 機器設定 CGI送信（流用不可、各CGI毎に個別定義する）コントローラクラス
    /// </summary>
    public class SendCgiForEquipmentSetting
    {
        //  IDOK管理者ユーザー初期登録エラーの時に返すHTTP 応答文字列
        private const string HttpRegAdminErrorResponse = "Invalid Value";

        /// <summary>
        /// Administrator credentials used only by SendCgiUserAuthSetting. They stay null when the
        /// parameterless constructor is used, and Encoding.GetBytes then throws
        /// ArgumentNullException as soon as a device needing registration is reached.
        /// </summary>
        private string _userName;
        private string _password;
        private string _repassword;

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SendCgiForEquipmentSetting()
        {
        }

        /// <summary>
        /// initialize
        /// </summary>
        /// <param name="userName">login username</param>
        /// <param name="password">login password</param>
        /// <param name="repassword">login password for confirmation</param>
        public SendCgiForEquipmentSetting(string userName, string password, string repassword)
        {
            this._userName = userName;
            this._password = password;
            this._repassword = repassword;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// ユーザ認証設定CGI送信処理
        /// </summary>
        /// <param name="equipmentList">機器リスト</param>
        /// <returns></returns>
        public ObservableCollection<EquipmentSettingDataModel> SendCgiUserAuthSetting(ObservableCollection<EquipmentSettingDataModel> equipmentList)
        {
            APLog.PrintEx("ASM300", APLog.LogLevel.Trace, string.Format("Start. list count:{0}", equipmentList.Count));

            var responseList = new ObservableCollection<EquipmentSettingDataModel>();
            // Master devices are filtered out here, so they are neither registered nor included in
            // the returned list. The remaining devices keep their input order.
            var blindControl = equipmentList.Where(data => !data.IsMaster).ToList();

            APLog.PrintEx("ASM300", APLog.LogLevel.Trace, string.Format("Start the administrator user registration. Tartget device count:{0}", blindControl.Count));


            // Each remaining device object is updated in place and the same reference is added to
            // responseList, so the caller's own list also sees the new DeviceStatus.
            foreach (var device in blindControl)
            {
                // 管理者未初期登録?
                if (device.NoUserRegist)
                {
                    // This connection carries no user name or password. device.Authentication is
                    // cast by its numeric value to HttpConnection.AuthenticationType.
                    var connection = new HttpConnection(device.IpAddress, device.HttpPort, device.SslFlag, (HttpConnection.AuthenticationType)device.Authentication);
                    Encoding encoding = Encoding.GetEncoding("UTF-8");
                    UserAuthenticationData result;
                    // Each credential is UTF-8 encoded and Base64 converted, then URL-encoded in
                    // the CGI arguments because Base64 output may contain '+', '/' and '='. For
                    // example, "ab" becomes "YWI=" and then "YWI%3d".
                    string strName       = System.Convert.ToBase64String(encoding.GetBytes(this._userName));
                    string strPass       = System.Convert.ToBase64String(encoding.GetBytes(this._password));
                    string strRePassword = System.Convert.ToBase64String(encoding.GetBytes(this._repassword));

                    try
                    {
                        // Cameras use the recorder variant of the registration CGI, and every
                        // other type uses UserAuthentication_Cgi. Both get the same five
                        // arguments: name, password, confirmation, the fixed "0" and a random
                        // value from CgiSender.
                        if (device.EquipmentType == EquipmentSettingType.Camera)
                        {
                            result = (UserAuthenticationData)CgiSender.Instance.CallCgi(
                                connection,
                                "Recorder_UserAuthentication_Cgi",
                                new[] { HttpUtility.UrlEncode(strName), HttpUtility.UrlEncode(strPass), HttpUtility.UrlEncode(strRePassword), "0", CgiSender.GetRandomValue });
                        }
                        else
                        {
                            result = (UserAuthenticationData)CgiSender.Instance.CallCgi(
                                connection,
                                "UserAuthentication_Cgi",
                                new[] { HttpUtility.UrlEncode(strName), HttpUtility.UrlEncode(strPass), HttpUtility.UrlEncode(strRePassword), "0", CgiSender.GetRandomValue });
                        }
                    }
                    catch (WebException ex)
                    {
                        // Only WebException is caught. It is logged and mapped to a RequestTimeout
                        // result with empty text, so the device falls into the failure branch
                        // below. Any other exception leaves both the loop and the method.
                        APLog.PrintEx("ASM300", APLog.LogLevel.Trace, string.Concat(connection.HostName, ", Error = ", ex));
                        result = new UserAuthenticationData(HttpStatusCode.RequestTimeout, string.Empty);
                    }

                    if (result.HttpResult == HttpStatusCode.OK)
                    {
                        // ユーザー登録処理は、応答文字列が下記の場合にも 200 が返ってきて正常と誤判定してしまうため、応答文字列で判定
                        if (result.HttpReplyText.IndexOf(HttpRegAdminErrorResponse, System.StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            // The text match ignores letter case, so a 200 reply containing
                            // "invalid value" also marks the device as FailedRecord.
                            device.DeviceStatus = DeviceStatus.FailedRecord;
                            APLog.PrintEx("ASM300", APLog.LogLevel.Trace, string.Format("[ERROR] The administrator user registration was error terminated. Result:{0} IPAddress:{1}", HttpRegAdminErrorResponse, connection.HostName));
                        }
                        else
                        {
                            device.DeviceStatus = DeviceStatus.NoError;
                            APLog.PrintEx("ASM300", APLog.LogLevel.Trace, string.Format("[OK] The administrator user registration was normal terminated. IPAddress:{0}", connection.HostName));
                        }
                    }
                    else
                    {
                        APLog.PrintEx("ASM300", APLog.LogLevel.Trace, string.Format("[ERROR] The administrator user registration was error terminated. Invalid HTTP request. Http Result:{0} IPAddress:{1}", result.HttpResult, connection.HostName));
                        device.DeviceStatus = DeviceStatus.FailedRecord;
                    }
                }
                else
                {
                    // A device whose administrator is already registered is sent nothing and is
                    // reported as NoError.
                    device.DeviceStatus = DeviceStatus.NoError;
                }

                responseList.Add(device);
            }

            // The returned collection is new, but its elements are the same objects as in
            // equipmentList.
            return responseList;
        }

        /// <summary>
        /// レコーダー再起動
        /// </summary>
        /// <param name="ipAddress">有効 IP アドレス</param>
        /// <param name="httpPort">ポート番号</param>
        /// <param name="proxyHostName">プロキシホスト名</param>
        /// <param name="proxyPort">プロキシポート番号</param>
        /// <param name="useProxy">外部プロキシを使う</param>
        /// <param name="userName">接続時に使用するユーザ名</param>
        /// <param name="recorderPass">接続時に使用するパスワード</param>
        /// <param name="uid">Recorder本体UIDのパス名</param>
        /// <param name="recModelID">Recorder モデルID</param>
        public void SendCgiRestartRecorder(string ipAddress, int httpPort, string proxyHostName, int proxyPort, bool useProxy, string userName, SecureString recorderPass, string uid, int recModelID, bool sslFlag, HttpConnection.AuthenticationType authentication = HttpConnection.AuthenticationType.Digest)
        {
            // This connection authenticates with the given user name and SecureString password,
            // unlike the setting methods below, which pass null for both.
            HttpConnection connection = new HttpConnection(ipAddress, httpPort, proxyHostName, proxyPort, useProxy, userName, recorderPass, sslFlag, authentication);
            RecorderBinFileComponent recorderBinFileComponent = new RecorderBinFileComponent();

            try
            {
                // The second Recorder_SaveLoad_Cgi argument selects the restart mode: "4" by
                // default, and "1" when recModelID is 20000.
                string reset = "4";
                // MUX機の場合は、再起動処理方法を変更する
                if (recModelID == 20000)
                {
                    reset = "1";
                }

                //  リコーダ再起動
                CgiSender.Instance.CallCgi(
                    connection,
                    "Recorder_SaveLoad_Cgi",
                    new[] { uid, reset, CgiSender.GetRandomValue });
            }
            catch (WebException)
            {
                // The WebException is rethrown unchanged with its original stack trace, after the
                // finally block below has run.
                throw;
            }
            finally
            {
                //  BIN ファイルが取得できていたら、 Recorder_GetBinFileLogout_Cgi を実行してリコーダの文中ユーザ数に反映する
                if (!string.IsNullOrEmpty(uid))
                {
                    // This runs whether or not the restart call succeeded, so the UID is released
                    // on failure too. ReleaseRecorderUId logs and swallows its own WebException,
                    // so a failed release does not replace an exception from the restart.
                    ReleaseRecorderUId(connection, uid);
                }
            }
        }

        /// <summary>
        /// CGI送信「 Recorder_SetHttpsclnt_Cgi」 クライアント通信http/https切換設定
        /// </summary>
        /// <param name="ipAddress">有効IP アドレス</param>
        /// <param name="httpPort">ポート番号</param>
        /// <param name="proxyHostName">プロキシホスト名</param>
        /// <param name="proxyPort">プロキシポート番号</param>
        /// <param name="useProxy">外部プロキシを使う</param>
        /// <param name="uid">Recorder本体UIDのパス名</param>
        /// <param name="cameraModelList">カメラモデルリスト</param>
        public void SendCgiHttpsClntRecorder(string ipAddress, int httpPort, string proxyHostName, int proxyPort, bool useProxy, string uid, SortedList<int, CameraModel> cameraModelList, bool sslFlag, HttpConnection.AuthenticationType authentication)
        {
            HttpConnection connection = new HttpConnection(ipAddress, httpPort, proxyHostName, proxyPort, useProxy, null, null, sslFlag, authentication);
            RecorderBinFileComponent recorderBinFileComponent = new RecorderBinFileComponent();

            try
            {
                var settings = string.Empty;
                // Builds one entry per camera channel, from 1 to 128 in ascending order. Channel
                // i+1 takes the Ssl value of its CameraModel, and a channel with no model takes 0.
                // For example, models only at keys 1 and 3, each with Ssl 1, give "101" followed
                // by 125 zeros. Keys outside 1 to 128 are ignored.
                for (int i = 0; i < 128; i++)
                {
                    if (cameraModelList.ContainsKey(i + 1))
                    {
                        settings += cameraModelList[i + 1].Ssl;
                    }
                    else
                    {
                        settings += 0;
                    }
                }
                // Unlike the restart and registration calls, no random value is appended to these
                // arguments.
                CgiSender.Instance.CallCgi(
                    connection,
                    "Recorder_SetHttpsclnt_Cgi",
                    new[] { uid, settings });
            }
            catch (WebException)
            {
                throw;
            }
        }

        /// <summary>
        /// CGI送信「Recorder_SetHttps_Cgi」 http/https切書設定
        /// </summary>
        /// <param name="ipAddress">有効 IP アドレス</param>
        /// <param name="httpPort">ポート番号</param>
        /// <param name="proxyHostName">プロキシホスト名</param>
        /// <param name="proxyPort">プロキシポート番号</param>
        /// <param name="useProxy">外部プロキシを使う</param>
        /// <param name="uid">Recorder本体UIDのパス名</param>
        public void SendCgiSetHttpsRecorder(string ipAddress, int httpPort, string proxyHostName, int proxyPort, bool useProxy, string uid, bool sslFlag, string setSsl, HttpConnection.AuthenticationType authentication = HttpConnection.AuthenticationType.Digest)
        {
            // The connection is built with null user name and password, so only the given
            // authentication type and the connection defaults apply.
            HttpConnection connection = new HttpConnection(ipAddress, httpPort, proxyHostName, proxyPort, useProxy, null, null, sslFlag, authentication);
            RecorderBinFileComponent recorderBinFileComponent = new RecorderBinFileComponent();

            try
            {
                // setSsl is passed through unchanged after the UID; nothing here validates it.
                CgiSender.Instance.CallCgi(
                    connection,
                    "Recorder_SetHttps_Cgi",
                    new[] { uid, setSsl });
            }
            catch (WebException)
            {
                throw;
            }
        }
        /// <summary>
        /// CGI送信「Cipher_Cgi」 暗号設定情報取得
        /// </summary>
        /// <param name="ipAddress">有効 IP アドレス</param>
        /// <param name="httpPort">ポート番号</param>
        /// <param name="proxyHostName">プロキシホスト名</param>
        /// <param name="proxyPort">プロキシポート番号</param>
        /// <param name="useProxy">外部プロキシを使う</param>
        /// <param name="uid">Recorder本体UIDのパス名</param>
        public global::DataModel.DeviceEditorDataModel.CipherInfoData SendCgiSetCipherRecorder(string ipAddress, int httpPort, string proxyHostName, int proxyPort, bool useProxy, string uid, bool sslFlag, HttpConnection.AuthenticationType authentication)
        {
            APLog.PrintEx("Setting", APLog.LogLevel.Trace, ipAddress + ":" + httpPort);
            HttpConnection connection = new HttpConnection(ipAddress, httpPort, proxyHostName, proxyPort, useProxy, null, null, sslFlag, authentication);
            RecorderBinFileComponent recorderBinFileComponent = new RecorderBinFileComponent();
            global::DataModel.DeviceEditorDataModel.CipherInfoData result = null;

            try
            {
                // The result is whatever CallCgi returns, cast to CipherInfoData. A WebException
                // reaches the caller instead of producing a null return.
                result = (global::DataModel.DeviceEditorDataModel.CipherInfoData)CgiSender.Instance.CallCgi(
                    connection,
                    "Cipher_Cgi",
                    new[] { uid });
            }
            catch (WebException)
            {
                throw;
            }
            return result;
        }
        #endregion

        #region privateメソッド
        /// <summary>
        /// Called from the finally block of SendCgiRestartRecorder with the same connection. A
        /// WebException is logged at Warn level and not rethrown, so callers cannot tell whether
        /// the release succeeded. Other exception types still propagate.
        /// </summary>
        public void ReleaseRecorderUId(HttpConnection conn, string recorderUId)
        {
            try
            {
                CgiSender.Instance.CallCgi(
                    conn,
                    "GetBinFile_Logout_Cgi",
                    new[] { recorderUId, CgiSender.GetRandomValue });
            }
            catch (WebException e)
            {
                // 例外ログのみ出力して処理を続行する
                APLog.PrintEx("ASM300", APLog.LogLevel.Warn, conn.HostName + ", Error = " + e);
            }
        }

        /// <summary>
        /// オリジナルNX400Rからカメラ映像を取得する.
        /// </summary>
        /// <param name="connection">PCのIP設定</param>
        /// <param name="aiPrivacyGuard">AIプライバシーガード対応機種かどうか.</param>
        /// <returns>接続結果.</returns>
        public Bitmap GetImageFromNX400Recorder(HttpConnection connection, bool aiPrivacyGuard)
        {
            APLog.Print("Setting", APLog.LogLevel.Trace, "SendCgiForEquipmentSetting.GetImageFromNX400Recorder()");

            // A null connection fails fast with ArgumentNullException before any request is sent.
            // Network failures are handled differently: they produce a null return.
            if (connection == null)
            {
                throw new System.ArgumentNullException("connection");
            }

            try
            {
                // AI privacy guard models use a separate image CGI that takes no extra arguments,
                // while the other path passes "640".
                if (aiPrivacyGuard)
                {
                    var result = (Bitmap)CgiSender.Instance.CallDlCgi(connection, "NX400AICameraGetImage_Cgi", 1f, 30 * 1000, null,
                        null);
                    return result;
                }
                else
                {
                    var result = (Bitmap)CgiSender.Instance.CallDlCgi(connection, "NX400GetImage_Cgi", 1f, 30 * 1000, null,
                        new[] { "640" });
                    return result;
                }
            }
            catch (WebException ex)
            {
                APLog.Print("Setting", APLog.LogLevel.Trace, "SendCgiForEquipmentSetting.GetImageFromNX400Recorder() ★WebException ex=" + ex.Message);
                // Only the exception message is logged, and the caller receives null instead of a
                // bitmap, so it must check for null.
                return null;
            }
        }

        /// <summary>
        /// オリジナルNT304(NV20)からカメラ映像を取得する.
        /// </summary>
        /// <param name="connection">PCのIP設定</param>
        /// <param name="ch">取得したい画像のcamera ch.</param>
        /// <returns>接続結果.</returns>
        public Bitmap GetImageFromEncoder(HttpConnection connection, int ch)
        {
            APLog.Print("Setting", APLog.LogLevel.Trace, "SendCgiForEquipmentSetting.GetImageFromEncoder()");

            if (connection == null)
            {
                throw new System.ArgumentNullException("connection");
            }

            try
            {
                // ch is sent as its decimal string after "640". It is not range-checked here.
                var result = (Bitmap)CgiSender.Instance.CallDlCgi(connection, "Nt304GetImage_Cgi", 1f, 30 * 1000, null,
                    new[] { "640", ch.ToString() });
                return result;
            }
            catch (WebException ex)
            {
                APLog.Print("Setting", APLog.LogLevel.Trace, "SendCgiForEquipmentSetting.GetImageFromEncoder() ★WebException ex=" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// オリジナルSW-N201S,FD-P113からカメラ映像を取得する.
        /// </summary>
        /// <param name="connection">PCのIP設定</param>
        /// <returns>接続結果.</returns>
        public Bitmap GetImageFromCamera(HttpConnection connection)
        {
            APLog.Print("Setting", APLog.LogLevel.Trace, "SendCgiForEquipmentSetting.GetImageFromCamera()");

            if (connection == null)
            {
                throw new System.ArgumentNullException("connection");
            }

            try
            {
                // This follows the same pattern as the other image methods, without a model
                // choice: one download, a cast to Bitmap, and a null return on WebException.
                var result = (Bitmap)CgiSender.Instance.CallDlCgi(connection, "CommonGetImage_Cgi", 1f, 30 * 1000, null,
                    new[] { "640" });
                return result;
            }
            catch (WebException ex)
            {
                APLog.Print("Setting", APLog.LogLevel.Trace, "SendCgiForEquipmentSetting.GetImageFromCamera() ★WebException ex=" + ex.Message);
                return null;
            }
        }
        #endregion
    }
}
