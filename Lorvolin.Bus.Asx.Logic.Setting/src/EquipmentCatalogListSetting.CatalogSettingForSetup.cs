/*
 * Builds the catalog record for one device entered during setup, working with the device over HTTP
 * and, for recorders, through the EvApi and VI API clients as well. It first checks the account,
 * then obtains the device identity (GetInfo) and uses the catalog name to pick a CatalogInfo
 * component from the equipment type collection. That component then fetches the header, summer
 * time, terminal, fail-over, server node and network microphone data, in that fixed order. Each
 * network stage is retried 1 + _retryCount times with _retryWaitTime pauses, and cancellation is
 * checked through CheckCancel and _isProgressCanceled around every attempt. Every failure or
 * cancel returns null with the reason in the ref result, while param.DeviceStatus and
 * param.ErrorColor are updated along the way for the caller to show.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Net;
using System.ServiceProcess;
using System.Threading;
using System.Security;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// EquipmentCatalogListSettingです。
    /// </summary>
    public partial class EquipmentCatalogListSetting
    {
        /// <summary>
        /// セットアップ中に入力された情報よりカタログ情報を取得する
        /// </summary> 
        /// <param name="param">機器設定情報</param>
        /// <param name="dbEquipmentInfo">DB内に存在する機器情報</param>
        /// <param name="getSecureInfoData">セキュア通信情報クラス</param>
        /// <param name="editType">機器の操作種類</param>
        /// <param name="result">処理結果</param>
        private EquipmentCatalogInfo GetEquipmentCatalogSettingForSetup(EquipmentSettingDataModel param,
            EquipmentModel dbEquipmentInfo,
            Logic.Equipments.GetSecureInfoData getSecureInfoData,
            EquipmentCatalogSetting.EditType editType,
            ref EquipmentCatalogSetting.ResultType result)
        {
            // Logs the target address at the start of each catalog fetch, so the later log lines
            // can be matched to a device.
            APLog.Print("EquipmentCatalogListSetting", APLog.LogLevel.INFO, string.Format("GetEquipmentCatalogSetting. IPAddress:{0}", param.IpAddress));
            //-----------------------------------------------
            // 入力されたQuest機器情報の取り出し
            //-----------------------------------------------

            string ipAddress = param.IpAddress;
            // The port is read once as an int and reused for every client in this method. The HTTP
            // connection takes it as it is, while the EvApi and VI API clients get it cast to
            // ushort.
            int httpPort = param.HttpPort;
            // The setup model's equipment type is cast straight to the hardware type enum, so the
            // cast keeps only the numeric value. Any value without a case in the switch below
            // reaches its default branch and throws before any connection is made.
            Lorvolin.Bus.Asx.Logic.Equipments.EquipmentHardwareType equipmentType = (Lorvolin.Bus.Asx.Logic.Equipments.EquipmentHardwareType)param.EquipmentType;
            // The stored record of this device is only read in the recorder branch during an edit.
            // There, its DispCatalogName and CameraList decide how each channel camera is treated.
            Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.EquipmentModel setEquipmentInfo = dbEquipmentInfo;
            // The user name is used exactly as entered for the HTTP connection and for the EvApi
            // and VI API clients.
            string userName = param.UserName;
            // The password is wrapped in a SecureString once here and passed in that form to every
            // HttpConnection. Only the EvApi and VI API paths decode it back to text.
            SecureString password = SecureStringConverter.Encode(param.Password);
            // proxyFlag is handed to HttpConnection together with the _proxyHostName and
            // _proxyPort fields. The camera connections built later for recorder channels use no
            // proxy at all.
            bool proxyFlag = param.ProxyFlag;

            // type is the key later given to EquipmentManager.FindEquipmentTypeCollection, so each
            // string set in this switch must match a registered collection name. For example, a
            // Camera device makes the component search look in the "Camera" collection.
            string type = "";
            switch (equipmentType)
            {
                case Lorvolin.Bus.Asx.Logic.Equipments.EquipmentHardwareType.Recorder:
                    type = "Recorder";
                    break;
                case Lorvolin.Bus.Asx.Logic.Equipments.EquipmentHardwareType.Camera:
                    type = "Camera";
                    break;
                case Lorvolin.Bus.Asx.Logic.Equipments.EquipmentHardwareType.Encoder:
                    type = "Encoder";
                    break;
                case Lorvolin.Bus.Asx.Logic.Equipments.EquipmentHardwareType.Decoder:
                    type = "Decoder";
                    break;
                case Lorvolin.Bus.Asx.Logic.Equipments.EquipmentHardwareType.FMServer:
                    type = "FMServer";
                    break;
                case Lorvolin.Bus.Asx.Logic.Equipments.EquipmentHardwareType.NetworkMic:
                    type = "NetworkMic";
                    break;
                case Lorvolin.Bus.Asx.Logic.Equipments.EquipmentHardwareType.POS:
                    type = "POS";
                    break;
                default:
                    // An unmapped hardware type throws before any connection is made. The type
                    // string set here later selects the component collection.
                    throw new ArgumentException("EquipmentHardwareType Error type=" + equipmentType);
            }

            //機器情報の変更
            param.DeviceStatus = DeviceStatus.ProcProgress;

            //商品情報のロード
            ProductType.Instance.Load();

            //Httpコネクションの作成
            HttpConnection conn;
            if (getSecureInfoData != null)
            {
                // The main connection carries the proxy fields together with the credentials, SSL
                // flag and authentication type entered for this device. The account check,
                // GetInfo, the standalone capability request and every CatalogInfo component call
                // below all reuse this one connection.
                conn = new HttpConnection(ipAddress, httpPort, _proxyHostName, _proxyPort, proxyFlag, userName, password, param.SslFlag, (HttpConnection.AuthenticationType)param.Authentication);
            }
            else
            {
                conn = new HttpConnection(ipAddress, httpPort, _proxyHostName, _proxyPort, proxyFlag, userName, password, param.SslFlag, (HttpConnection.AuthenticationType)param.Authentication);
            }

            //アカウントのチェック
            DeviceStatus ret = DeviceStatus.ProcProgress;
            // The kind of account check is chosen by the setup type on param, not by the hardware
            // type derived above. A recorder goes through the recorder check and every other setup
            // type goes through the camera check.
            if (param.EquipmentType == EquipmentSettingType.Recorder)
            {
                // A recorder whose secure model name is "VideoInsight IP Server" is taken as
                // authorised without any request to it. This is the name the GetInfo fallback
                // further down assigns.
                if (param.SecureModelName != "VideoInsight IP Server")
                {
                    // The recorder check receives param as well as the connection. Its status is
                    // stored in ret and judged right after this block.
                    ret = CheckAuthorizationRecorderSetup(conn, param);
                }
                else
                {
                    ret = DeviceStatus.Normal;
                }
            }
            else
            {
                // Models that VSeriesLiveImageSourceModeManager lists as V series are taken as
                // authorised without an account check.
                if (VSeriesLiveImageSourceModeManager.Instance.ContainsVSeries(param.ModelName))
                {
                    ret = DeviceStatus.Normal;
                }
                else
                {
                    // Every other device is checked over the same connection that GetInfo uses
                    // next. Any status other than Normal ends the method before GetInfo is sent.
                    ret = CheckAuthorizationCameraSetup(conn);
                }
            }

            // Only Normal lets the catalog fetch continue. Any other status from either check is
            // copied to param.DeviceStatus and translated into a ResultType below; for example,
            // COMMUNICATION_ERROR becomes ConnectionError.
            if (ret == DeviceStatus.Normal)
            {
                //アカウントOKの為処理を継続
                //エラーの記録
                param.ErrorColor = false;
            }
            else
            {
                //アカウントエラーの為処理正常終了
                param.DeviceStatus = ret;
                // Each account-check status maps to its own ResultType. Any status not listed here
                // becomes NG.
                if (param.DeviceStatus == DeviceStatus.COMMUNICATION_ERROR)
                {
                    result = EquipmentCatalogSetting.ResultType.ConnectionError;
                }
                else if (param.DeviceStatus == DeviceStatus.AUTHORITY_ERROR)
                {
                    result = EquipmentCatalogSetting.ResultType.Unauthorized;
                }
                else if (param.DeviceStatus == DeviceStatus.AUTHENTICATION_ERROR)
                {
                    result = EquipmentCatalogSetting.ResultType.AuthenticationErr;
                }
                else if (param.DeviceStatus == DeviceStatus.CERT_ERROR)
                {
                    result = EquipmentCatalogSetting.ResultType.CertificateError;
                }
                else if (param.DeviceStatus == DeviceStatus.CERT_ERROR_EXPIRED_DATE)
                {
                    result = EquipmentCatalogSetting.ResultType.CertificateErrorExpiredDate;
                }
                else if (param.DeviceStatus == DeviceStatus.CERT_ERROR_NAME_MISMATCH)
                {
                    result = EquipmentCatalogSetting.ResultType.CertificateErrorNameMismatch;
                }
                else if (param.DeviceStatus == DeviceStatus.CERT_ERROR_HTTPS_CONNECTION_REFUSED)
                {
                    result = EquipmentCatalogSetting.ResultType.CertificateErrorHttpsConnectionRefused;
                }
                else
                {
                    result = EquipmentCatalogSetting.ResultType.NG;
                }

                //エラーの記録
                param.ErrorColor = true;
                // On an account error, the method returns null with result set and ErrorColor
                // marked. No catalog data is requested.
                return null;
            }

            //------------------------------
            // CatalogInfoの取得
            //------------------------------
            GetInfoData getInfoData = null;
            // The registered licence information is read once and used twice. Its Category decides
            // which GetInfo path runs, and together with the AS_973 option it later limits which
            // catalog names may continue.
            RegistKeyInfoMain registKeyInfoMain = LicenceKeyManage.Instance.RegistKeyInfoMainRegisted;

            // Under licence category 3 without AS_973, the GetInfo CGI is never sent. Data can
            // only come from the EvApi call, and only for a recorder with a non-empty install
            // language. Every other device keeps the initial ConnectionError result through all
            // attempts.
            if (registKeyInfoMain.Category == 3
                && !ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.AS_973))
            {
                // Seeded with ConnectionError rather than null, so the Result test below and the
                // later null check are reached even when no attempt succeeds.
                getInfoData = new GetInfoData(Logic.Equipments.CatalogInfoCallCgiResult.ConnectionError, null);
                // One initial attempt plus _retryCount retries. With _retryCount 2, the device is
                // tried three times, with a _retryWaitTime pause after each failed attempt.
                for (int i = 0; i < 1 + _retryCount; i++)
                {
                    // Cancellation is checked at the start of every attempt. A cancel raised
                    // during the previous pause therefore returns Cancel before another request is
                    // made.
                    if (CheckCancel() || this._isProgressCanceled)
                    {
                        // The log texts on this path differ from those in the other loop, so the
                        // two GetInfo paths can be told apart in the log.
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork[ASR500] ★キャンセルの為終了");
                        result = EquipmentCatalogSetting.ResultType.Cancel;
                        return null;
                    }
                    // getInstallLanguage is evaluated again on every attempt. An empty value skips
                    // the request for that attempt only, and the loop still pauses before the next
                    // attempt.
                    if (getInstallLanguage() != "")
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork[ASR500]");
                        // GetInfoデータ代理生成
                        if (equipmentType == Logic.Equipments.EquipmentHardwareType.Recorder)
                        {
                            // The EvApi reply is held in the VI API ServerInfo type, and only its
                            // ServerSerial is read from it.
                            CALRIVEX.Lib.VIApi.ServerInfo evInfo = null;
                            // A new EvApi client is created on every attempt. It uses the same
                            // address, port and credentials as the HTTP connection.
                            CALRIVEX.Lib.EvApi.UserEvAPI evApi = new CALRIVEX.Lib.EvApi.UserEvAPI();
                            evApi.IPAddr = ipAddress;
                            // The int port is cast to ushort without a range check. In the default
                            // unchecked context, a value above 65535 wraps; for example, 70000
                            // becomes 4464.
                            evApi.Port = (ushort)httpPort;
                            evApi.UserName = userName;
                            // The EvApi and VIApi clients take the password as a plain string, so
                            // the SecureString built above is decoded again here.
                            evApi.Password = SecureStringConverter.Decode(password);

                            // Open returning 0 is the only case in which server info is read. Any
                            // other return leaves getInfoData unchanged for this attempt.
                            if (evApi.Open() == 0)
                            {
                                evInfo = evApi.GetServerInfo();
                                // Close is reached only after Open returned 0, and it runs right
                                // after the single server info read.
                                evApi.Close();

                                if (evInfo != null)
                                {
                                    // The server serial is the only device-specific value in this
                                    // item. The model name and both version fields are fixed
                                    // strings, so every device found this way looks alike apart
                                    // from its serial.
                                    Logic.Equipments.GetInfoItem getInfoItem = new Logic.Equipments.GetInfoItem(
                                        evInfo.ServerSerial, "WV-ASR500", "1.00", "1.00");

                                    getInfoData = new GetInfoData(Logic.Equipments.CatalogInfoCallCgiResult.Ok, getInfoItem);
                                }
                            }
                            // getInfoData is never null here, because it was seeded before the
                            // loop.
                            if (getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.Ok)
                            {
                                // An Ok result ends the retries at once and skips the pause.
                                break;
                            }
                            // up to 通信キャンセル対応
                            if (CheckCancel() || this._isProgressCanceled)
                            {
                                // A cancel seen after a failed EvApi attempt returns before the
                                // pause, so no further wait is added.
                                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork[ASR500] ★キャンセルの為終了");
                                result = EquipmentCatalogSetting.ResultType.Cancel;
                                return null;
                            }
                        }
                    }
                    // Runs after each attempt that neither succeeded nor was cancelled, and also
                    // when the install language is empty.
                    Thread.Sleep(_retryWaitTime);
                }
            }
            else
            {
                // Each attempt sends GetInfo once, or twice for a recorder, and then tries the
                // recorder fallbacks. With _retryCount 2, a recorder that never answers therefore
                // gets up to 6 GetInfo requests over HTTP, plus the fallback calls.
                for (int i = 0; i < 1 + _retryCount; i++)
                {
                    // This check comes before the request, so a cancel raised during a pause stops
                    // the method without another request being sent.
                    if (CheckCancel() || this._isProgressCanceled)
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★キャンセルの為終了");
                        result = EquipmentCatalogSetting.ResultType.Cancel;
                        return null;
                    }
                    // Without the category 3 restriction, GetInfo is requested over the HTTP
                    // connection on every attempt. Only the results that are not handled below
                    // lead to a retry.
                    getInfoData = GetInfoCgiSender.SendGetInfoCgi(conn, equipmentType);
                    // Ok is tested first because it is the only result that goes on to the licence
                    // filter below.
                    if (getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.Ok)
                    {
                        // With licence category 3 and AS_973, only a device whose catalog name is
                        // ASF900 may continue. Any other device ends the method here with null.
                        if (registKeyInfoMain.Category == 3 && ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.AS_973) && getInfoData.Item.CatalogName != "ASF900")
                        {
                            getInfoData.Result = Logic.Equipments.CatalogInfoCallCgiResult.CIS2;
                            return null;
                        }

                        // A device that passes the licence filter leaves the loop with getInfoData
                        // still Ok, and its catalog name is then checked further below.
                        break;
                    }
                    else if (getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.CIS2 || getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.UT3)
                    {
                        // CIS2 and UT3 stop the retries without a log line. CheckResult below
                        // decides what result they become.
                        break;
                    }
                    else if (getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.Unauthorized)
                    {
                        // The authorization and certificate failures log the MAC address from
                        // param and the connection host name, then stop retrying. The failure
                        // result is passed on to CheckResult after the loop.
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, string.Format("[ERROR] Authorization. MAC Address:{0} Host Name:{1}", param.MacAddress, conn.HostName));
                        break;
                    }
                    else if (getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.AuthenticationErr)
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, string.Format("[ERROR] Authorization. MAC Address:{0} Host Name:{1}", param.MacAddress, conn.HostName));
                        break;
                    }
                    else if (getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.CertificateError)
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, string.Format("[ERROR] CertificateError. MAC Address:{0} Host Name:{1}", param.MacAddress, conn.HostName));
                        break;
                    }
                    else if (getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.CertificateErrorExpiredDate)
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, string.Format("[ERROR] CertificateErrorExpiredDate. MAC Address:{0} Host Name:{1}", param.MacAddress, conn.HostName));
                        break;
                    }
                    else if (getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.CertificateErrorNameMismatch)
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, string.Format("[ERROR] CertificateErrorNameMismatch. MAC Address:{0} Host Name:{1}", param.MacAddress, conn.HostName));
                        break;
                    }
                    else if (getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.CertificateErrorHttpsConnectionRefused)
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, string.Format("[ERROR] HttpsConnectionRefused. MAC Address:{0} Host Name:{1}", param.MacAddress, conn.HostName));
                        break;
                    }

                    // up to 通信キャンセル対応
                    if (CheckCancel() || this._isProgressCanceled)
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★キャンセルの為終了");
                        result = EquipmentCatalogSetting.ResultType.Cancel;
                        return null;
                    }
                    // A recorder gets a second GetInfo request within the same attempt before any
                    // fallback is tried. It uses the same stop rules as the first request.
                    if (equipmentType == Logic.Equipments.EquipmentHardwareType.Recorder)
                    {
                        // The second request reuses the same connection. Its result overwrites the
                        // first one, so only the second answer decides what follows in this
                        // attempt.
                        getInfoData = GetInfoCgiSender.SendGetInfoCgi(conn, equipmentType);

                        // On this second request, Ok, CIS2 and UT3 are combined into a single
                        // stopping test.
                        if (getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.Ok || getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.CIS2 || getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.UT3)
                        {
                            break;
                        }
                        else if (getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.Unauthorized)
                        {
                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, string.Format("[ERROR] Authorization. MAC Address:{0} Host Name:{1}", param.MacAddress, conn.HostName));
                            break;
                        }
                        else if (getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.AuthenticationErr)
                        {
                            // Unlike the first request, an AuthenticationErr on the second request
                            // stops without a log line.
                            break;
                        }
                        else if (getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.CertificateError)
                        {
                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, string.Format("[ERROR] CertificateError. MAC Address:{0} Host Name:{1}", param.MacAddress, conn.HostName));
                            break;
                        }
                        else if (getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.CertificateErrorExpiredDate)
                        {
                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, string.Format("[ERROR] CertificateErrorExpiredDate. MAC Address:{0} Host Name:{1}", param.MacAddress, conn.HostName));
                            break;
                        }
                        else if (getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.CertificateErrorNameMismatch)
                        {
                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, string.Format("[ERROR] CertificateErrorNameMismatch. MAC Address:{0} Host Name:{1}", param.MacAddress, conn.HostName));
                            break;
                        }
                        else if (getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.CertificateErrorHttpsConnectionRefused)
                        {
                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, string.Format("[ERROR] HttpsConnectionRefused. MAC Address:{0} Host Name:{1}", param.MacAddress, conn.HostName));
                            break;
                        }

                        // up to 通信キャンセル対応
                        if (CheckCancel() || this._isProgressCanceled)
                        {
                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★キャンセルの為終了");
                            result = EquipmentCatalogSetting.ResultType.Cancel;
                            return null;
                        }
                    }
                    // Recorder-only fallback. It runs when GetInfo over HTTP still has no Ok
                    // result and the install language is non-empty. The VI API is tried first when
                    // the EncryptedTransmission option is licensed, and the EvApi block below runs
                    // in every case that has not already broken out.
                    if (getInstallLanguage() != "" && getInfoData.Result != Logic.Equipments.CatalogInfoCallCgiResult.Ok
                        && equipmentType == Logic.Equipments.EquipmentHardwareType.Recorder)
                    {
                        // GetInfoデータ代理生成
                        if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.EncryptedTransmission))
                        {
                            // The VI API client is tried only when the EncryptedTransmission
                            // option is in the licensed option list. Its reply is used both to
                            // check the server version and to supply the serial in MAC form.
                            CALRIVEX.Lib.VIApi.ServerInfo viInfo = null;
                            CALRIVEX.Lib.VIApi.LibVIAPILight viApi = new CALRIVEX.Lib.VIApi.LibVIAPILight();
                            viApi.IPAddr = ipAddress;
                            // As with EvApi, the port is cast to ushort without a range check, and
                            // the password is decoded from the SecureString.
                            viApi.Port = (ushort)httpPort;
                            viApi.UserName = userName;
                            viApi.Password = SecureStringConverter.Decode(password);

                            // When Open returns a non-zero value, getInfoData keeps the HTTP
                            // result, and the stopping test below judges that result.
                            if (viApi.Open() == 0)
                            {
                                // The server info is read once. The version check and the serial
                                // formatting below both use this same reply.
                                viInfo = viApi.GetServerInfo();
                                viApi.Close();
                                // The VI client is closed and disposed once its server info has
                                // been read.
                                viApi.Dispose();
                                viApi = null;

                                if (viInfo != null)
                                {
                                    string ver = viInfo.Version;
                                    string[] verParts = ver.Split('.');

                                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ：VI Version = " + ver);

                                    // minVer holds the lowest version that passes. It is compared
                                    // with the reported version part by part, from the left.
                                    int[] minVer = { 6, 2, 18, 1 };
                                    int verIndex = 0;
                                    // Only a four-part dotted version is compared against minVer.
                                    // Any other number of parts, such as "6.2.18", ends the setup
                                    // here with BadVersion.
                                    if (verParts.Length != minVer.Length)
                                    {
                                        result = EquipmentCatalogSetting.ResultType.BadVersion;
                                        return null;
                                    }
                                    bool isOlderVersion = false;
                                    for (verIndex = 0; verIndex < minVer.Length; verIndex++)
                                    {
                                        int thisVer;
                                        // A part that does not parse as a number is skipped, and
                                        // the next part is compared. For example, "6.x.17.0" skips
                                        // its second part and is then found older at the third.
                                        if (Int32.TryParse(verParts[verIndex], out thisVer))
                                        {
                                            if (thisVer > minVer[verIndex]) break;
                                            if (thisVer < minVer[verIndex])
                                            {
                                                isOlderVersion = true;
                                                break;
                                            }
                                        }
                                    }
                                    // An older server ends the whole setup with BadVersion. It is
                                    // not retried and does not fall back to EvApi.
                                    if (isOlderVersion)
                                    {
                                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★VIサーバーのバージョン不正の為終了");
                                        result = EquipmentCatalogSetting.ResultType.BadVersion;
                                        return null;
                                    }

                                    // serialTo stays null only when formatting throws, and that
                                    // case returns from the catch block before serialTo is used.
                                    string serialTo = null;
                                    try
                                    {
                                        // The parsed value is discarded. The call only makes a
                                        // malformed serial throw into the catch below. Substring
                                        // also throws when the serial is shorter than 12
                                        // characters, and that case ends the same way.
                                        System.Net.NetworkInformation.PhysicalAddress.Parse(viInfo.ServerSerial);
                                        // Inserts a dash after every two characters of the serial.
                                        // For example, "0011AABBCCDD" becomes "00-11-AA-BB-CC-DD".
                                        // The arguments are already strings, so the X2 specifier
                                        // does not reformat them.
                                        serialTo = string.Format("{0:X2}-{1:X2}-{2:X2}-{3:X2}-{4:X2}-{5:X2}",
                                                            viInfo.ServerSerial.Substring(0, 2),
                                                            viInfo.ServerSerial.Substring(2, 2),
                                                            viInfo.ServerSerial.Substring(4, 2),
                                                            viInfo.ServerSerial.Substring(6, 2),
                                                            viInfo.ServerSerial.Substring(8, 2),
                                                            viInfo.ServerSerial.Substring(10, 2));
                                    }
                                    catch (Exception)
                                    {
                                        // An invalid serial ends the setup with BadVersion, the
                                        // same result as an old server version, so the log line is
                                        // the only thing that tells the two apart.
                                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★VIサーバーのMACアドレス不正の為終了 mac=" + viInfo.ServerSerial);
                                        result = EquipmentCatalogSetting.ResultType.BadVersion;
                                        return null;
                                    }

                                    // The record is given the model name "VideoInsight IP Server".
                                    // The account check above tests for this same name, so a
                                    // recorder registered through this path skips
                                    // CheckAuthorizationRecorderSetup on later setups.
                                    Logic.Equipments.GetInfoItem getInfoItem = new Logic.Equipments.GetInfoItem(
                                        serialTo, "VideoInsight IP Server", "1.00", "1.00");

                                    // This Ok item replaces the HTTP result, so the stopping test
                                    // below ends the retries.
                                    getInfoData = new GetInfoData(Logic.Equipments.CatalogInfoCallCgiResult.Ok, getInfoItem);
                                }
                            }
                            // Any final answer ends the retries, including authorization and
                            // certificate errors left from the HTTP request. Only transient
                            // results fall through to the cancel check and the next attempt.
                            if (getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.Ok
                                || getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.CIS2
                                || getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.UT3
                                || getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.Unauthorized
                                || getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.AuthenticationErr
                                || getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.CertificateError
                                || getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.CertificateErrorExpiredDate
                                || getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.CertificateErrorNameMismatch
                                || getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.CertificateErrorHttpsConnectionRefused)
                            {
                                break;
                            }

                            // up to 通信キャンセル対応
                            if (CheckCancel() || this._isProgressCanceled)
                            {
                                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★キャンセルの為終了");
                                result = EquipmentCatalogSetting.ResultType.Cancel;
                                return null;
                            }
                        }
                        {
                            // GetInfoデータ代理生成
                            CALRIVEX.Lib.VIApi.ServerInfo evInfo = null;
                            // The EvApi fallback runs whenever the VI API block did not break out,
                            // and also when the EncryptedTransmission option is not licensed. The
                            // EvApi fallback therefore runs on every attempt in which the HTTP
                            // requests did not stop the loop.
                            CALRIVEX.Lib.EvApi.UserEvAPI evApi = new CALRIVEX.Lib.EvApi.UserEvAPI();
                            evApi.IPAddr = ipAddress;
                            evApi.Port = (ushort)httpPort;
                            evApi.UserName = userName;
                            evApi.Password = SecureStringConverter.Decode(password);

                            // As with the VI API, only Open returning 0 leads to a server info
                            // read. In every other case, the result already in getInfoData is
                            // judged below.
                            if (evApi.Open() == 0)
                            {
                                evInfo = evApi.GetServerInfo();
                                evApi.Close();

                                if (evInfo != null)
                                {
                                    // A successful EvApi reply replaces any earlier failure result
                                    // with Ok. Such a device is recorded under the model name
                                    // "WV-ASR500", with version values fixed at "1.00".
                                    Logic.Equipments.GetInfoItem getInfoItem = new Logic.Equipments.GetInfoItem(
                                            evInfo.ServerSerial, "WV-ASR500", "1.00", "1.00");

                                    getInfoData = new GetInfoData(Logic.Equipments.CatalogInfoCallCgiResult.Ok, getInfoItem);
                                }
                            }
                            // This is the same list of final results as in the VI API block. A
                            // transient result such as ConnectionError goes on to the cancel check
                            // and the pause.
                            if (getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.Ok
                                || getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.CIS2
                                || getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.UT3
                                || getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.Unauthorized
                                || getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.AuthenticationErr
                                || getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.CertificateError
                                || getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.CertificateErrorExpiredDate
                                || getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.CertificateErrorNameMismatch
                                || getInfoData.Result == Logic.Equipments.CatalogInfoCallCgiResult.CertificateErrorHttpsConnectionRefused)
                            {
                                break;
                            }

                            // up to 通信キャンセル対応
                            if (CheckCancel() || this._isProgressCanceled)
                            {
                                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★キャンセルの為終了");
                                result = EquipmentCatalogSetting.ResultType.Cancel;
                                return null;
                            }
                        }
                    }
                    // The pause also follows the last attempt, so a failing device costs one extra
                    // _retryWaitTime before the result is evaluated.
                    Thread.Sleep(_retryWaitTime);
                }
            }
            // getInfoData can only still be null here if the loop ran zero times, which happens
            // when 1 + _retryCount is not positive.
            if (getInfoData == null)
            {
                throw new ArgumentNullException("getInfoData");
            }

            if (!_isSave)
            {
                // Progress is only reported while not saving. Each stage adds
                // _checkRecoderPersentage to a fixed base (10, 20, 40, 50, 60), while the last two
                // steps report a flat 90 and 100. A cancel request seen at a report point returns
                // Cancel at once.
                this._bw.ReportProgress(10 + _checkRecoderPersentage);
                // Only _isProgressCanceled is tested at the progress points. CheckCancel is called
                // only around the network attempts.
                if (this._isProgressCanceled)
                {
                    result = EquipmentCatalogSetting.ResultType.Cancel;
                    return null;
                }
            }

            //取得できない場合はNG
            if (!CheckResult(getInfoData.Result, ref result))
            {
                // CheckResult receives result by reference. When it returns false, the method
                // returns null with whatever result CheckResult left.
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, string.Format("workProgressDialog_DoWork ★GetInfo取得失敗の為終了. Result:{0}", getInfoData.Result));
                return null;
            }

            //CatalogInfo画面を開く為のCatalogName以外は戻る
            if (!_eqCatalogSetteing.CheckCatalogName(getInfoData.Item, ref result))
            {
                //WVが含まれてない場合は、ND-400/NV-200直下のカメラ用の処理を行い、ない場合は終了とする
                //ND-400/NV-200でWV-が含まれてない場合はND-400/NV-200の情報取得しSD416などが入ってこれるようにする
                if (equipmentType != Logic.Equipments.EquipmentHardwareType.Camera)
                {
                    // A catalog name that CheckCatalogName rejects gets a second chance only for a
                    // standalone camera. Every other hardware type returns null here, with result
                    // as CheckCatalogName left it.
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★独立カメラ登録以外の為Capability情報を取得せず終了");
                    return null;
                }

                // DG-, WV- and BB- names pass directly. Any other name must start with a loaded
                // product type followed by a dash; for example, a product type "XY" accepts
                // "XY-100".
                if (!getInfoData.Item.DispCatalogName.StartsWith("DG-")
                    && !getInfoData.Item.DispCatalogName.StartsWith("WV-")
                    && !getInfoData.Item.DispCatalogName.StartsWith("BB-"))
                {
                    // ProductType was loaded at the start of the method, so its collection is
                    // filled before this prefix test runs.
                    bool isContainCatalogList = false;
                    foreach (string productTypeItem in ProductType.Instance.ProductTypeCollection())
                    {
                        if (getInfoData.Item.DispCatalogName.StartsWith(productTypeItem + "-"))
                        {
                            isContainCatalogList = true;
                            break;
                        }
                    }

                    if (!isContainCatalogList)
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★DG,WV品番でない為Capability情報を取得せず終了");
                        // A name that matches none of the listed prefixes or product types returns
                        // null before any capability request is sent.
                        return null;
                    }
                }
                //CapabilityInfoManagerにWV-X〜等の情報があるか確認し存在しない場合は
                if (CapabilityInfoCommon.ExistCapabilityInfo(getInfoData.Item.DispCatalogName, getInfoData.Item.Version)
                    && !_eqCatalogSetteing.checkRS485Camera(getInfoData.Item.DispCatalogName)
                    && !CapabilityInfoManager.Instance.CheckSpecialDispCatalogName(getInfoData.Item.DispCatalogName))
                {
                    //WV-X〜以外はカメラ以外の為終了する
                    if (!CapabilityInfoCommon.CheckCamera(getInfoData.Item.DispCatalogName, getInfoData.Item.Version))
                    {
                        // When ExistCapabilityInfo is true for the name and version, and the name
                        // is neither an RS485 camera nor a special name, these checks use only the
                        // name and version. No capability request is sent to the device. Each
                        // failed check returns null.
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★Capability情報がカメラ以外の為終了");
                        return null;
                    }
                    // The pan-tilt type is checked before the compression type, so the first
                    // failing check decides which log line appears.
                    if (!CapabilityInfoCommon.CheckDefaultPanTiltType(getInfoData.Item.DispCatalogName, getInfoData.Item.Version))
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★Capability情報フォーマット異常(パンチルトタイプ)の為終了");
                        return null;
                    }
                    if (!CapabilityInfoCommon.CheckDefaultCompressType(getInfoData.Item.DispCatalogName, getInfoData.Item.Version))
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★Capability情報フォーマット異常(圧縮方式)の為終了");
                        return null;
                    }
                }
                else if (FishEyeCameraManager.Instance.Is5mFisheyeCamera(getInfoData.Item.DispCatalogName))
                {
                    // ASR-500対応機種以前では5M対応全方位カメラを暫定対応にて「*CAM_01」のみ対応する
                    APLog.PrintEx("※※※", APLog.LogLevel.INFO, "5M全方位カメラ用暫定処理");
                }
                else
                {
                    // This request uses the same connection and credentials as the account check.
                    CapabilityInfoItem capa = CapabilityCgiSender.Send(conn);

                    // A capability reply that is not Ok returns null. result is not changed at
                    // this point.
                    if (capa.Result != CapabilityCgiResult.Ok)
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★Capability情報取得失敗の為終了");
                        return null;
                    }
                    // The converted capability data goes through the same three checks as the held
                    // data above, but via the overloads that take the data instead of a name and
                    // version.
                    if (!CapabilityInfoCommon.CheckCamera(capa.ConvertedData))
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★Capability情報がカメラ以外の為終了");
                        return null;
                    }
                    if (!CapabilityInfoCommon.CheckDefaultPanTiltType(capa.ConvertedData))
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★Capability情報フォーマット異常(パンチルトタイプ)の為終了");
                        return null;
                    }
                    if (!CapabilityInfoCommon.CheckDefaultCompressType(capa.ConvertedData))
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★Capability情報フォーマット異常(圧縮方式)の為終了");
                        return null;
                    }
                    // For an RS485 camera whose capability data contains the condition string, the
                    // suffix is appended before AddTemp. The capability is then stored under the
                    // suffixed name, and later lookups must use that name.
                    if (_eqCatalogSetteing.checkRS485Camera(getInfoData.Item.DispCatalogName)
                        && capa.Data.Contains(_eqCatalogSetteing.GetRS485CapabilityCondition))
                    {
                        //プリセットスロット違いのID/PWリセットに対応する為WV-SW159AE(S)で取得した場合展開のキー情報を
                        //変更しID/PWリセットをする
                        getInfoData.Item.DispCatalogName += _eqCatalogSetteing.GetRS485CamCatalogNameSub;
                    }

                    //CapabilityInfoをCapabilityInfoManager保存
                    CapabilityInfoManager.Instance.AddTemp(getInfoData.Item.DispCatalogName, getInfoData.Item.Version, capa.Data, "");
                }

                //魚眼対応時のComponentの差し替え
                //※後の為にCatalogName以外のキー情報及びコンポーネントは変えない
                if (CapabilityInfoCommon.CheckFishEyeFunction(getInfoData.Item.DispCatalogName, getInfoData.Item.Version))
                {
                    // The catalog name chosen here selects the CatalogInfo component below. The
                    // feature tests run in this order, so a fisheye camera that also supports
                    // H.265 still gets IND_FISHEYE_CAMERA.
                    getInfoData.Item.CatalogName = "IND_FISHEYE_CAMERA";
                }
                else if (MultiSensorCameraCommon.IsMultiSensorCamera(getInfoData.Item.DispCatalogName))
                {
                    getInfoData.Item.CatalogName = "IND_MULTISENSOR_CAMERA";
                }
                else if (CapabilityInfoCommon.Check4K2KCameraFunction(getInfoData.Item.DispCatalogName, getInfoData.Item.Version))
                {
                    getInfoData.Item.CatalogName = "IND_CAMERA_4K2K";
                }
                else if (CapabilityInfoCommon.CheckH265Function(getInfoData.Item.DispCatalogName, getInfoData.Item.Version))
                {
                    getInfoData.Item.CatalogName = "IND_H265_CAMERA";
                }
                else
                {
                    // IND_CAPABILITY_CAMERA is the fallback when none of the feature tests above
                    // match.
                    getInfoData.Item.CatalogName = "IND_CAPABILITY_CAMERA";
                }
            }

            if (!_isSave)
            {
                // For example, with _checkRecoderPersentage 5, the stages report 15, 25, 45, 55
                // and 65, followed by the fixed 90 and 100.
                this._bw.ReportProgress(20 + _checkRecoderPersentage);
                if (this._isProgressCanceled)
                {
                    result = EquipmentCatalogSetting.ResultType.Cancel;
                    return null;
                }
            }

            //CatalogInfoComponentの作成
            Collection<EquipmentType> equipTypes = EquipmentManager.Instance.FindEquipmentTypeCollection(type);
            // The component comes from the first type in the collection whose catalog name matches
            // and that offers a CatalogInfo command. Any later matches are ignored.
            ICatalogInfo catalogInfoComponent = null;

            for (int i = 0; i < equipTypes.Count; i++)
            {
                if (equipTypes[i].CatalogName == getInfoData.Item.CatalogName && equipTypes[i].ContainsTypeCommandName("CatalogInfo"))
                {
                    // NewTypeCommand creates the component. The cast throws if the created command
                    // is not an ICatalogInfo.
                    catalogInfoComponent = (ICatalogInfo)equipTypes[i].NewTypeCommand("CatalogInfo");
                    break;
                }
            }

            // No component for this catalog name means the device model cannot be set up, which is
            // reported as NotSupport rather than as a connection failure.
            if (catalogInfoComponent == null)
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★CatalogInfoComponent生成できない為終了");
                result = EquipmentCatalogSetting.ResultType.NotSupport;
                return null;
            }

            //------------------------------
            // HdrInfoの取得
            //------------------------------
            bool encodeOption = false;
            HdrInfoData hdrInfo = null;
            // Each later stage repeats the same pattern: a cancel check, one request, a result
            // test, a second cancel check and a pause.
            for (int i = 0; i < 1 + _retryCount; i++)
            {
                // The attempt index is logged for every stage, so the log shows how many tries
                // each device needed.
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "HdrInfo ループ:" + i);
                if (CheckCancel() || this._isProgressCanceled)
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★キャンセルの為終了");
                    result = EquipmentCatalogSetting.ResultType.Cancel;
                    return null;
                }

                // getInfoData cannot be null at this point, because the null case already threw
                // after the GetInfo loop.
                if (getInfoData != null)
                {
                    // encodeOption becomes true when any extended function name ends with the
                    // security marker. If Item is null, the ?. makes the comparison null > 0,
                    // which is false, so encodeOption stays false. The same value is passed on to
                    // GetNetworkMicInfo.
                    if (getInfoData.Item?.ExtFunctions.Where(item => item.EndsWith("FUNCTION_20200601-SEC")).Count() > 0)
                    {
                        encodeOption = true;
                    }
                }

                // The header request receives the three catalog names from GetInfo, the secure
                // info object, the camera name from param, the encoding flag and the MAC address.
                // Its Items are the channel list processed for recorders further below.
                hdrInfo = catalogInfoComponent.GetHdrInfo(conn, getInfoData.Item.DispCatalogName, getInfoData.Item.BaseCatalogName, getInfoData.Item.CatalogName, getSecureInfoData, param.CameraName, encodeOption, getInfoData.Item.MacAddress);
                // Ok, NG, Cancel and NotSupport are final and stop the retries. Certificate
                // failures also stop, and additionally record the matching DeviceStatus on param.
                // Every other result is retried.
                if (hdrInfo.Result == CatalogInfoCallCgiResult.Ok
                    || hdrInfo.Result == CatalogInfoCallCgiResult.NG
                    || hdrInfo.Result == CatalogInfoCallCgiResult.Cancel
                    || hdrInfo.Result == CatalogInfoCallCgiResult.NotSupport)
                {
                    break;
                }
                else if (hdrInfo.Result == CatalogInfoCallCgiResult.CertificateError)
                {
                    // Certificate failures record the matching DeviceStatus on param here, and the
                    // result itself is then judged by CheckResult after the loop.
                    param.DeviceStatus = DeviceStatus.CERT_ERROR;
                    break;
                }
                else if (hdrInfo.Result == CatalogInfoCallCgiResult.CertificateErrorExpiredDate)
                {
                    param.DeviceStatus = DeviceStatus.CERT_ERROR_EXPIRED_DATE;
                    break;
                }
                else if (hdrInfo.Result == CatalogInfoCallCgiResult.CertificateErrorNameMismatch)
                {
                    param.DeviceStatus = DeviceStatus.CERT_ERROR_NAME_MISMATCH;
                    break;
                }
                else if (hdrInfo.Result == CatalogInfoCallCgiResult.CertificateErrorHttpsConnectionRefused)
                {
                    param.DeviceStatus = DeviceStatus.CERT_ERROR_HTTPS_CONNECTION_REFUSED;
                    break;
                }
                if (CheckCancel() || this._isProgressCanceled)
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★キャンセルの為終了");
                    result = EquipmentCatalogSetting.ResultType.Cancel;
                    return null;
                }
                // The pause follows every attempt that was not final, including the last one.
                Thread.Sleep(_retryWaitTime);
            }
            // As with GetInfo, a loop that never ran is turned into an exception instead of a null
            // record.
            if (hdrInfo == null)
            {
                throw new ArgumentNullException("hdrInfo");
            }
            //取得できない場合はNG
            if (!CheckResult(hdrInfo.Result, ref result))
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★HdrInfo取得失敗の為終了");
                return null;
            }

            if (!_isSave)
            {
                this._bw.ReportProgress(40 + _checkRecoderPersentage);
                if (this._isProgressCanceled)
                {
                    result = EquipmentCatalogSetting.ResultType.Cancel;
                    return null;
                }
            }

            //------------------------------
            // SummerInfoの取得
            //------------------------------
            SummerInfoData summerInfo = null;
            // Summer time data is requested only after the header result has passed CheckResult.
            for (int i = 0; i < 1 + _retryCount; i++)
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "SummerInfo ループ:" + i);
                if (CheckCancel() || this._isProgressCanceled)
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★キャンセルの為終了");
                    result = EquipmentCatalogSetting.ResultType.Cancel;
                    return null;
                }
                // The summer time data comes from the chosen component over the main connection.
                // Only its Item goes into the catalog record.
                summerInfo = catalogInfoComponent.GetSummerInfo(conn);
                // Only Ok stops the retries. A persistent failure is retried 1 + _retryCount times
                // and then handed to CheckResult.
                if (summerInfo.Result == CatalogInfoCallCgiResult.Ok)
                {
                    break;
                }
                if (CheckCancel() || this._isProgressCanceled)
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★キャンセルの為終了");
                    result = EquipmentCatalogSetting.ResultType.Cancel;
                    return null;
                }
                Thread.Sleep(_retryWaitTime);
            }
            if (summerInfo == null)
            {
                throw new ArgumentNullException("summerInfo");
            }
            //取得できない場合はNG
            if (!CheckResult(summerInfo.Result, ref result))
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★サマータイム情報取得失敗の為終了");
                return null;
            }

            if (!_isSave)
            {
                this._bw.ReportProgress(50 + _checkRecoderPersentage);
                if (this._isProgressCanceled)
                {
                    result = EquipmentCatalogSetting.ResultType.Cancel;
                    return null;
                }
            }

            //------------------------------
            //端子アラーム情報の取得--Enc/Dec-用
            //------------------------------
            TerminalInfoData terminalInfo = null;
            for (int i = 0; i < 1 + _retryCount; i++)
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "terminalInfo ループ:" + i);
                if (CheckCancel() || this._isProgressCanceled)
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★キャンセルの為終了");
                    result = EquipmentCatalogSetting.ResultType.Cancel;
                    return null;
                }
                // Terminal alarm data follows the same retry pattern. Its Items and ItemsOver64
                // are both stored in the catalog record.
                terminalInfo = catalogInfoComponent.GetTerminalInfo(conn);

                // Only Ok stops the retries. ItemsOver64 from this reply is passed separately into
                // the catalog record.
                if (terminalInfo.Result == CatalogInfoCallCgiResult.Ok)
                {
                    break;
                }
                if (CheckCancel() || this._isProgressCanceled)
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★キャンセルの為終了");
                    result = EquipmentCatalogSetting.ResultType.Cancel;
                    return null;
                }
                Thread.Sleep(_retryWaitTime);
            }
            if (terminalInfo == null)
            {
                throw new ArgumentNullException("terminalInfo");
            }

            //取得できない場合はNG
            if (!CheckResult(terminalInfo.Result, ref result))
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★端子アラーム情報取得失敗の為終了");
                return null;
            }

            //------------------------------
            //IPFailover優先サーバー情報の取得
            //------------------------------
            FailOverInfoData failOverInfoData = GetFailOverInfoData(getInfoData, catalogInfoComponent, conn);



            //------------------------------
            //SVR情報の取得
            //------------------------------
            ServerNodeInfoData svrInfo = null;
            // Retried until Ok. Unlike the earlier stages, no CheckResult follows this loop or the
            // microphone loop, so the data from the last attempt goes into the catalog record
            // whatever its result.
            for (int i = 0; i < 1 + _retryCount; i++)
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "svrInfo ループ:" + i);

                if (CheckCancel() || this._isProgressCanceled)
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★キャンセルの為終了");
                    result = EquipmentCatalogSetting.ResultType.Cancel;
                    return null;
                }
                // The server node data is stored in the record as the whole result object, not
                // just as an item list.
                svrInfo = catalogInfoComponent.GetNodeInfo(conn);

                if (svrInfo.Result == CatalogInfoCallCgiResult.Ok)
                {
                    break;
                }

                if (CheckCancel() || this._isProgressCanceled)
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★キャンセルの為終了");
                    result = EquipmentCatalogSetting.ResultType.Cancel;
                    return null;
                }
                Thread.Sleep(_retryWaitTime);
            }
            if (svrInfo == null)
            {
                throw new ArgumentNullException("svrInfo");
            }

            //------------------------------
            //NetworkMicInfo情報の取得
            //------------------------------
            NetworkMicInfoData networkMicInfo = null;
            for (int i = 0; i < 1 + _retryCount; i++)
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "networkMicInfo ループ:" + i);

                if (CheckCancel() || this._isProgressCanceled)
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★キャンセルの為終了");
                    result = EquipmentCatalogSetting.ResultType.Cancel;
                    return null;
                }
                // The encoding option and MAC address from GetInfo are passed so the component can
                // build its request for this device.
                networkMicInfo = catalogInfoComponent.GetNetworkMicInfo(conn, getSecureInfoData, encodeOption, getInfoData.Item.MacAddress);

                if (networkMicInfo.Result == CatalogInfoCallCgiResult.Ok)
                {
                    break;
                }

                if (CheckCancel() || this._isProgressCanceled)
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★キャンセルの為終了");
                    result = EquipmentCatalogSetting.ResultType.Cancel;
                    return null;
                }
                Thread.Sleep(_retryWaitTime);
            }
            if (networkMicInfo == null)
            {
                throw new ArgumentNullException("networkMicInfo");
            }

            if (!_isSave)
            {
                this._bw.ReportProgress(60 + _checkRecoderPersentage);
                if (this._isProgressCanceled)
                {
                    result = EquipmentCatalogSetting.ResultType.Cancel;
                    return null;
                }
            }

            //レコーダーの場合はCapabilityInfoManagerに設定されていないWV-S..等をカタログ情報取得し記録を行う
            if (equipmentType == Logic.Equipments.EquipmentHardwareType.Recorder)
            {
                // Channel cameras under a recorder are examined only on a new registration, or on
                // an edit where the recorder's display catalog name still matches the stored one.
                // An edit that changed the model keeps the header items as the recorder reported
                // them.
                if (editType == EquipmentCatalogSetting.EditType.New)
                {
                    int chNo = 0;
                    // Each header item is one channel. Changes to its CatalogName and
                    // DispCatalogName are made on the item itself, so they reach the catalog
                    // record that is built later from hdrInfo.Items.
                    foreach (HdrInfoItem hdrItem in hdrInfo.Items)
                    {
                        // Cancellation is checked for each channel, because each channel may cause
                        // a request to its camera.
                        if (CheckCancel() || this._isProgressCanceled)
                        {
                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★キャンセルの為終了");
                            result = EquipmentCatalogSetting.ResultType.Cancel;
                            return null;
                        }
                        chNo++;
                        // Only channels the recorder reported as "other" are reconsidered. A name
                        // with one of the listed prefixes becomes CAPABILITY_CAMERA, and the code
                        // below may set it back to "other" when the capability data does not
                        // describe a camera.
                        if (hdrItem.CatalogName.Equals("other"))
                        {
                            //判別属性はレコーダー配下のカメラのみの為、未対応の監視カメラのPTZ等は記録されない
                            if (hdrItem.DispCatalogName.StartsWith("DG-")
                                || hdrItem.DispCatalogName.StartsWith("WV-")
                                || hdrItem.DispCatalogName.StartsWith("BB-")
                                || hdrItem.DispCatalogName.StartsWith("**-")
                                || hdrItem.DispCatalogName.StartsWith("i-PRO")
                                || hdrItem.DispCatalogName.StartsWith("*"))
                            {
                                hdrItem.CatalogName = "CAPABILITY_CAMERA";

                                // For a new recorder, the default target decides whether each
                                // channel camera is contacted directly for capability data.
                                if (_defaultGetTarget == EquipmentCatalogSetting.GetTarget.Camera)
                                {
                                    // This log line marks the start of the per-camera capability
                                    // work, which happens only when the default target is Camera.
                                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork レコーダー下カメラのCapability情報取得開始");
                                    // This connection goes to the camera itself, using the
                                    // address, port, credentials and SSL flag reported by the
                                    // recorder, without a proxy. The authentication type is taken
                                    // from the recorder settings.
                                    HttpConnection connCap = new HttpConnection(hdrItem.IPAddress, hdrItem.Port, null, 0, false, hdrItem.UserId, hdrItem.Password, hdrItem.Ssl, (HttpConnection.AuthenticationType)param.Authentication);
                                    // For a channel camera, ExistCapabilityInfo is called with the
                                    // name only. CheckSpecialDispCatalogName also gets the header
                                    // item and the camera connection.
                                    if (CapabilityInfoCommon.ExistCapabilityInfo(hdrItem.DispCatalogName) && !_eqCatalogSetteing.checkRS485Camera(hdrItem.DispCatalogName) && !_eqCatalogSetteing.CheckSpecialDispCatalogName(hdrItem, connCap))
                                    {
                                        //WV-X〜以外はカメラ以外の為終了する
                                        if (!CapabilityInfoCommon.CheckCamera(hdrItem.DispCatalogName, hdrItem.Version))
                                        {
                                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★Capability情報がカメラ以外の為終了");
                                            // Setting the name back to "other" returns the channel
                                            // to the state the recorder reported for it.
                                            hdrItem.CatalogName = "other";
                                        }
                                    }
                                    else if (FishEyeCameraManager.Instance.Is5mFisheyeCamera(hdrItem.DispCatalogName))
                                    {
                                        // ASR-500対応機種以前では5M対応全方位カメラを暫定対応にて「*CAM_01」のみ対応する
                                        APLog.PrintEx("※※※", APLog.LogLevel.INFO, "5M全方位カメラ用暫定処理");
                                    }
                                    else
                                    {
                                        // The capability request goes to the camera through its
                                        // own connection, not through the recorder connection.
                                        CapabilityInfoItem capa = CapabilityCgiSender.Send(connCap);
                                        // A failed capability request leaves the channel as
                                        // CAPABILITY_CAMERA without stored capability data. It
                                        // does not end the recorder setup.
                                        if (capa.Result == CapabilityCgiResult.Ok)
                                        {
                                            if (!CapabilityInfoCommon.CheckCamera(capa.ConvertedData))
                                            {
                                                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★Capability情報がカメラ以外の為終了");
                                                hdrItem.CatalogName = "other";
                                            }
                                            else if (CapabilityInfoCommon.CheckDefaultPanTiltType(capa.ConvertedData)
                                                && CapabilityInfoCommon.CheckDefaultCompressType(capa.ConvertedData))
                                            {
                                                // The capability data is stored only when it
                                                // describes a camera and passes both default checks.
                                                // A camera that fails either check stays
                                                // CAPABILITY_CAMERA with nothing stored.
                                                if (_eqCatalogSetteing.checkRS485Camera(hdrItem.DispCatalogName) && capa.Data.Contains(_eqCatalogSetteing.GetRS485CapabilityCondition))
                                                {
                                                    //DomeCameraでプリセットスロット違いのID/PWリセットに対応する為
                                                    //WV-SW159AE(S)で取得した場合展開のキー情報を変更しID/PWリセットをする
                                                    hdrItem.DispCatalogName += _eqCatalogSetteing.GetRS485CamCatalogNameSub;
                                                }
                                                // AddTemp is keyed by the display name, after any
                                                // RS485 suffix has been added, and by the version
                                                // the recorder reported.
                                                CapabilityInfoManager.Instance.AddTemp(hdrItem.DispCatalogName, hdrItem.Version, capa.Data, "");
                                            }
                                        }
                                    }
                                }
                                // For these recorder families, DecideCatalogName may map the
                                // camera to a newer component. The display name is tried first and
                                // the base name second. CatalogName changes only when one of them
                                // returns true.
                                if (getInfoData.Item.CatalogName == "ND400"
                                       || getInfoData.Item.CatalogName == "NV200"
                                       || NxSeriesCommon.IsNxSeries(getInfoData.Item.CatalogName))
                                {
                                    // catalogName starts as the current value, so if both
                                    // DecideCatalogName calls return false, CatalogName stays
                                    // unchanged.
                                    string catalogName = hdrItem.CatalogName;
                                    if (DecideCatalogName(hdrItem.DispCatalogName, hdrItem.Version, ref catalogName))
                                    {
                                        //XX-470～対応特機能はXXXの持つ最新Componentで表示の為代入
                                        hdrItem.CatalogName = catalogName;
                                    }
                                    else if (DecideCatalogName(hdrItem.BaseCatalogName, hdrItem.Version, ref catalogName))
                                    {
                                        //XX-470～対応特機能はXXXの持つ最新Componentで表示の為代入
                                        hdrItem.CatalogName = catalogName;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (setEquipmentInfo.DispCatalogName.Equals(getInfoData.Item.DispCatalogName))
                {
                    // The edit branch repeats the steps of a new registration. The difference is
                    // that a channel camera already stored with the same address and model follows
                    // its saved target instead of _defaultGetTarget.
                    int chNo = 0;
                    foreach (HdrInfoItem hdrItem in hdrInfo.Items)
                    {
                        if (CheckCancel() || this._isProgressCanceled)
                        {
                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★キャンセルの為終了");
                            result = EquipmentCatalogSetting.ResultType.Cancel;
                            return null;
                        }
                        chNo++;
                        if (hdrItem.CatalogName.Equals("other"))
                        {
                            //判別属性はレコーダー配下のカメラのみの為、未対応の監視カメラのPTZ等は記録されない
                            if (hdrItem.DispCatalogName.StartsWith("DG-")
                                || hdrItem.DispCatalogName.StartsWith("WV-")
                                || hdrItem.DispCatalogName.StartsWith("BB-")
                                || hdrItem.DispCatalogName.StartsWith("**-")
                                || hdrItem.DispCatalogName.StartsWith("i-PRO")
                                || hdrItem.DispCatalogName.StartsWith("*"))
                            {
                                hdrItem.CatalogName = "CAPABILITY_CAMERA";

                                // ContainsKey is tested first because the indexer throws for a
                                // channel with no stored camera. A stored camera on the same
                                // channel with the same address and model keeps its own saved
                                // capability target.
                                if (setEquipmentInfo.CameraList.ContainsKey((int)hdrItem.Channel) && setEquipmentInfo.CameraList[(int)hdrItem.Channel].IPAddress.Equals(hdrItem.IPAddress)
                                    && setEquipmentInfo.CameraList[(int)hdrItem.Channel].DispCatalogName.Equals(hdrItem.DispCatalogName))
                                {
                                    // The saved target is stored as an int and compared with the
                                    // enum value. A stored camera whose target is not Camera gets
                                    // no capability request and no capability checks, and it stays
                                    // CAPABILITY_CAMERA.
                                    if (setEquipmentInfo.CameraList[(int)hdrItem.Channel].GetTarget == (int)EquipmentCatalogSetting.GetTarget.Camera)
                                    {
                                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork レコーダー下カメラのCapability情報取得開始");
                                        // As in the new-registration branch, the camera connection
                                        // takes its address, port, credentials and SSL flag from
                                        // the header item and uses no proxy.
                                        HttpConnection connCap = new HttpConnection(hdrItem.IPAddress, hdrItem.Port, null, 0, false, hdrItem.UserId, hdrItem.Password, hdrItem.Ssl, (HttpConnection.AuthenticationType)param.Authentication);
                                        if (CapabilityInfoCommon.ExistCapabilityInfo(hdrItem.DispCatalogName) && !_eqCatalogSetteing.checkRS485Camera(hdrItem.DispCatalogName) && !_eqCatalogSetteing.CheckSpecialDispCatalogName(hdrItem, connCap))
                                        {
                                            //WV-X〜以外はカメラ以外の為終了する
                                            if (!CapabilityInfoCommon.CheckCamera(hdrItem.DispCatalogName, hdrItem.Version))
                                            {
                                                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★Capability情報がカメラ以外の為終了");
                                                hdrItem.CatalogName = "other";
                                            }
                                        }
                                        else if (FishEyeCameraManager.Instance.Is5mFisheyeCamera(hdrItem.DispCatalogName))
                                        {
                                            // ASR-500対応機種以前では5M対応全方位カメラを暫定対応にて「*CAM_01」のみ対応する
                                            APLog.PrintEx("※※※", APLog.LogLevel.INFO, "5M全方位カメラ用暫定処理");
                                        }
                                        else
                                        {
                                            CapabilityInfoItem capa = CapabilityCgiSender.Send(connCap);
                                            if (capa.Result == CapabilityCgiResult.Ok)
                                            {
                                                if (!CapabilityInfoCommon.CheckCamera(capa.ConvertedData))
                                                {
                                                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★Capability情報がカメラ以外の為終了");
                                                    hdrItem.CatalogName = "other";
                                                }
                                                else if (CapabilityInfoCommon.CheckDefaultPanTiltType(capa.ConvertedData)
                                                    && CapabilityInfoCommon.CheckDefaultCompressType(capa.ConvertedData))
                                                {
                                                    if (_eqCatalogSetteing.checkRS485Camera(hdrItem.DispCatalogName) && capa.Data.Contains(_eqCatalogSetteing.GetRS485CapabilityCondition))
                                                    {
                                                        //DomeCameraでプリセットスロット違いのID/PWリセットに対応する為
                                                        //WV-SW159AE(S)で取得した場合展開のキー情報を変更しID/PWリセットをする
                                                        hdrItem.DispCatalogName += _eqCatalogSetteing.GetRS485CamCatalogNameSub;
                                                    }
                                                    // The same AddTemp key rule applies here: the
                                                    // display name after any suffix, together with the
                                                    // reported version.
                                                    CapabilityInfoManager.Instance.AddTemp(hdrItem.DispCatalogName, hdrItem.Version, capa.Data, "");
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // A channel camera that is new or has changed falls back to
                                    // the default target, the same as in a new registration.
                                    if (_defaultGetTarget == EquipmentCatalogSetting.GetTarget.Camera)//わかっているデフォルトデータはデフォルト登録から実行する
                                    {
                                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork レコーダー下カメラのCapability情報取得開始");
                                        // This connection is built the same way for a new or
                                        // changed channel camera as in the new-registration
                                        // branch.
                                        HttpConnection connCap = new HttpConnection(hdrItem.IPAddress, hdrItem.Port, null, 0, false, hdrItem.UserId, hdrItem.Password, hdrItem.Ssl, (HttpConnection.AuthenticationType)param.Authentication);
                                        if (CapabilityInfoCommon.ExistCapabilityInfo(hdrItem.DispCatalogName) && !_eqCatalogSetteing.checkRS485Camera(hdrItem.DispCatalogName) && !_eqCatalogSetteing.CheckSpecialDispCatalogName(hdrItem, connCap))
                                        {
                                            //WV-X〜以外はカメラ以外の為終了する
                                            if (!CapabilityInfoCommon.CheckCamera(hdrItem.DispCatalogName, hdrItem.Version))
                                            {
                                                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★Capability情報がカメラ以外の為終了");
                                                hdrItem.CatalogName = "other";
                                            }
                                        }
                                        else if (FishEyeCameraManager.Instance.Is5mFisheyeCamera(hdrItem.DispCatalogName))
                                        {
                                            // ASR-500対応機種以前では5M対応全方位カメラを暫定対応にて「*CAM_01」のみ対応する
                                            APLog.PrintEx("※※※", APLog.LogLevel.INFO, "5M全方位カメラ用暫定処理");
                                        }
                                        else
                                        {
                                            CapabilityInfoItem capa = CapabilityCgiSender.Send(connCap);
                                            if (capa.Result == CapabilityCgiResult.Ok)
                                            {
                                                if (!CapabilityInfoCommon.CheckCamera(capa.ConvertedData))
                                                {
                                                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★Capability情報がカメラ以外の為終了");
                                                    hdrItem.CatalogName = "other";
                                                }
                                                else if (CapabilityInfoCommon.CheckDefaultPanTiltType(capa.ConvertedData)
                                                    && CapabilityInfoCommon.CheckDefaultCompressType(capa.ConvertedData))
                                                {
                                                    if (_eqCatalogSetteing.checkRS485Camera(hdrItem.DispCatalogName) && capa.Data.Contains(_eqCatalogSetteing.GetRS485CapabilityCondition))
                                                    {
                                                        //DomeCameraでプリセットスロット違いのID/PWリセットに対応する為
                                                        //WV-SW159AE(S)で取得した場合展開のキー情報を変更しID/PWリセットをする
                                                        hdrItem.DispCatalogName += _eqCatalogSetteing.GetRS485CamCatalogNameSub;
                                                    }
                                                    CapabilityInfoManager.Instance.AddTemp(hdrItem.DispCatalogName, hdrItem.Version, capa.Data, "");
                                                }
                                            }
                                        }
                                    }
                                }
                                // The catalog name remapping runs for every reconsidered channel,
                                // whichever target branch was taken above.
                                if (getInfoData.Item.CatalogName == "ND400"
                                       || getInfoData.Item.CatalogName == "NV200"
                                       || NxSeriesCommon.IsNxSeries(getInfoData.Item.CatalogName))
                                {
                                    string catalogName = hdrItem.CatalogName;
                                    if (DecideCatalogName(hdrItem.DispCatalogName, hdrItem.Version, ref catalogName))
                                    {
                                        //XX-470～対応特機能はXXXの持つ最新Componentで表示の為代入
                                        hdrItem.CatalogName = catalogName;
                                    }
                                    else if (DecideCatalogName(hdrItem.BaseCatalogName, hdrItem.Version, ref catalogName))
                                    {
                                        //XX-470～対応特機能はXXXの持つ最新Componentで表示の為代入
                                        hdrItem.CatalogName = catalogName;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Last cancel check before the record is built. Cancelling after this point still
            // returns a complete result.
            if (CheckCancel() || this._isProgressCanceled)
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★キャンセルの為終了");
                result = EquipmentCatalogSetting.ResultType.Cancel;
                return null;
            }

            //その他データ取得終了
            if (!_isSave)
            {
                // From here the fixed values 90 and 100 are reported, without
                // _checkRecoderPersentage.
                this._bw.ReportProgress(90);
                // A cancel raised while 90 is shown still returns Cancel before the record is
                // built.
                if (this._isProgressCanceled)
                {
                    result = EquipmentCatalogSetting.ResultType.Cancel;
                    return null;
                }
            }

            //------------------------------
            // EquipmentCatalogInfoの作成
            //------------------------------
            EquipmentCatalogInfo eqCatalogInfo = new EquipmentCatalogInfo(getInfoData.Item, hdrInfo.Items, summerInfo.Item, terminalInfo.Items, terminalInfo.ItemsOver64, svrInfo, networkMicInfo, failOverInfoData);

            //プログレスバー値を100%へ
            if (!_isSave)
            {
                // 100 is reported without a cancel test after it, so from this point the method
                // always returns the record.
                this._bw.ReportProgress(100);
            }

            // Normal is set only on this success path. Every earlier return leaves
            // param.DeviceStatus as ProcProgress or as the error status set along the way.
            param.DeviceStatus = DeviceStatus.Normal;
            // result becomes Ok only on this path, together with a non-null catalog record.
            result = EquipmentCatalogSetting.ResultType.Ok;
            return eqCatalogInfo;
        }
    }
}
