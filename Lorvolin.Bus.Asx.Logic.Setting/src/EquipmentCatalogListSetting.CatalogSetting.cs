/*
 * Builds one equipment catalog record by querying a device over HTTP and, for recorders, through
 * server APIs. It checks authorization, reads the device model with retries, and settles a catalog
 * class for unlisted standalone cameras. A per-model catalog reader then fetches attached-camera,
 * clock, terminal, failover, server-node and network-mic data. Each stage is a retry loop of 1 +
 * _retryCount passes, with CheckCancel polled around every attempt and _retryWaitTime slept
 * between passes. The fields _result, _editType, _defaultGetTarget and _eqCatalogSetteing, and
 * temporary capability entries registered with the capability manager, are the state shared with
 * the rest of the class.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security;
using System.Threading;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 機器カタログリスト設定
    /// </summary>
    public partial class EquipmentCatalogListSetting
    {
        /// <summary>
        /// 機器カタログ設定取得
        /// </summary>
        /// <param name="param">機器設定データモデル</param>
        /// <param name="dbEquipmentInfo">機器情報</param>
        /// <returns>機器カタログ設定</returns>
        private EquipmentCatalogInfo GetEquipmentCatalogSetting(EquipmentSettingDataModel param, EquipmentModel dbEquipmentInfo, GetSecureInfoData getSecureInfoData)
        {
            // Connects to the device, verifies login, reads its model and, for recorders, the
            // cameras attached to it, and builds one catalog record. It returns null on failure or
            // cancel. _result tells callers why it stopped: NG, BadVersion, NotSupport, or Ok only
            // on success. Some failures also set param.DeviceStatus and param.ErrorColor.
            APLog.Print("EquipmentCatalogListSetting", APLog.LogLevel.Info, string.Format("GetEquipmentCatalogSetting. IPAddress:{0}", param.IpAddress));
            //　引数(機器設定データモデル)
            var address = param.IpAddress;
            var port = param.HttpPort;
            // The cast assumes the numeric values of EquipmentType line up with
            // EquipmentHardwareType. A value with no named member falls to the switch default and
            // throws ArgumentException before any network access.
            var type = (EquipmentHardwareType)param.EquipmentType;
            // dbInfo is read only for a recorder when _editType is not Add. There its display name
            // and CameraList decide whether stored per-camera settings are reused, so it must be
            // non-null on that path.
            EquipmentModel dbInfo = dbEquipmentInfo;
            // The same user name and encoded password serve the parent HttpConnection and the
            // server-API logins. Cameras behind a recorder use their own credentials, taken from
            // each HdrInfo item.
            var userId = param.UserName;
            // The password stays encoded from here on. It is decoded only where the EvAPI and VI
            // APIs take it as a plain property.
            var password = SecureStringConverter.Encode(param.Password);
            var proxyFlag = param.ProxyFlag;
            string szWatcherType = "";
            // The device-type name picks the equipment types searched later. An unknown type
            // throws before any network access.
            switch (type)
            {
                // Recorder is the only type that gets a second GetInfo request and the server-API
                // fallbacks, and the only type whose attached cameras are reclassified after
                // HdrInfo.
                case EquipmentHardwareType.Recorder:
                    szWatcherType = "Recorder";
                    break;
                case EquipmentHardwareType.Encoder:
                    szWatcherType = "Encoder";
                    break;
                // Camera is the only type allowed to go on when its model is absent from the
                // catalog list. It is then treated as a standalone camera and given one of the
                // IND_ catalog classes.
                case EquipmentHardwareType.Camera:
                    szWatcherType = "Camera";
                    break;
                case EquipmentHardwareType.Decoder:
                    szWatcherType = "Decoder";
                    break;
                case EquipmentHardwareType.FMServer:
                    szWatcherType = "FMServer";
                    break;
                case EquipmentHardwareType.NetworkMic:
                    szWatcherType = "NetworkMic";
                    break;
                case EquipmentHardwareType.Pos:
                    // The string here is upper-case POS while the enum member is Pos. This string,
                    // not the enum name, is what FindEquipmentTypeCollection receives near the
                    // end.
                    szWatcherType = "POS";
                    break;
                default:
                    // The exception leaves the method without touching _result or param, so the
                    // caller's exception handling decides the outcome.
                    throw new ArgumentException("EquipmentHardwareType Error type=" + type);
            }

            // タイミング的には厳密でないがload呼んでいない場合はここから呼ぶ
            ProductType.Instance.Load();
            // This one connection, with the configured proxy, serves every request to the parent
            // device.
            HttpConnection httpConnection = null;
            if (getSecureInfoData != null)
            {
                // _proxyHostName and _proxyPort are instance fields shared by every call. Address,
                // port, credentials, SSL flag and authentication type come from param, and the
                // integer param.Authentication is cast directly to the connection's enum.
                httpConnection = new HttpConnection(address, port, _proxyHostName, _proxyPort,
                                                         proxyFlag, userId, password, param.SslFlag, (HttpConnection.AuthenticationType)param.Authentication);
            }
            else
            {
                httpConnection = new HttpConnection(address, port, _proxyHostName, _proxyPort,
                                                         proxyFlag, userId, password, param.SslFlag, (HttpConnection.AuthenticationType)param.Authentication);
            }

            // 認証確認
            DeviceStatus deviceStatus = DeviceStatus.Error;
            // The VideoInsight IP Server skips authorization. Its reachability is established by
            // the VI API fallback during GetInfo.
            if (param.EquipmentType == EquipmentSettingType.Recorder)
            {
                // The skip needs an exact, case-sensitive match on the model name. Any other
                // spelling goes through CheckAuthorizationRecorder like any other recorder.
                if (param.ModelName != "VideoInsight IP Server")
                {
                    // Recorders and cameras use different checks on the same parent connection.
                    // Each returns a DeviceStatus, and only Normal lets the method go on to
                    // GetInfo.
                    deviceStatus = CheckAuthorizationRecorder(httpConnection, param);
                }
                else
                {
                    // VIサーバーの場合は認証未実施
                    deviceStatus = DeviceStatus.Normal;
                }
            }
            else
            {
                // VSeries models skip this check. Their login and certificate problems surface as
                // GetInfo results and are mapped to VSeries statuses.
                if (VSeriesLiveImageSourceModeManager.Instance.ContainsVSeries(param.ModelName))
                {
                    // M7ライブ映像ソース通信確認外で実施
                    deviceStatus = DeviceStatus.Normal;
                }
                else
                {
                    deviceStatus = CheckAuthorizationCamera(httpConnection);
                }
            }
            // param is updated either way. On failure the method returns null without changing
            // _result.
            if (deviceStatus == DeviceStatus.Normal)
            {
                // Normal is written now but may not last. A later GetInfo failure on a VSeries
                // model, or a certificate or HTTPS result from HdrInfo, overwrites
                // param.DeviceStatus again.
                param.DeviceStatus = deviceStatus;
                param.ErrorColor = false;
            }
            else
            {
                param.DeviceStatus = deviceStatus;
                param.ErrorColor = true;
                return null;
            }

            // From here on, every null return reports NG unless it is changed to BadVersion or
            // NotSupport first.
            _result = EquipmentCatalogSetting.ResultType.NG;

            // GetInfo取得
            GetInfoData getInfoData = null;

            // When license category is 3 and the XP option is missing, the CGI GetInfo is never
            // sent. Only the EvAPI server info is read, and the model is fixed as WV-ASR500 with
            // version 1.00. getInfoData starts as NG, so if every attempt fails the result check
            // below stops with NG.
            RegistKeyInfoMain registKeyInfo = LicenceKeyManage.Instance.RegistKeyInfoMainRegisted;
            // 無償でXPオプションを保有していない場合はASR500として取得する
            if (registKeyInfo.Category == 3 && !ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.XP))
            {
                getInfoData = new GetInfoData(CatalogInfoCallCgiResult.NG, null);
                // Each retry loop runs 1 + _retryCount attempts. For example, _retryCount 2 gives
                // three tries.
                for (int i = 0; i < 1 + _retryCount; i++)
                {
                    // Cancellation is polled at the top of every pass, so a cancel raised during
                    // the previous sleep ends the method before another login is tried.
                    if (CheckCancel())
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork[ASR500] ★キャンセルの為終了");
                        return null;
                    }
                    {
                        // With an empty install language no request is made, and each pass only
                        // waits.
                        if (getInstallLanguage() != "")
                        {
                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork[ASR500]");
                            // Only recorders try the server API in this branch. For any other type
                            // each pass just sleeps, so the loop ends on the initial NG result and
                            // the method stops at the result check.
                            if (type == EquipmentHardwareType.Recorder)
                            {
                                CALRIVEX.Lib.VIApi.ServerInfo evinfo = null;
                                CALRIVEX.Lib.EvApi.UserEvAPI evapi = new CALRIVEX.Lib.EvApi.UserEvAPI();
                                evapi.IPAddr = address;
                                // The port must fit in 0 to 65535 for this cast. Larger values
                                // wrap around, so 70000 becomes 4464.
                                evapi.Port = (ushort)port;
                                evapi.UserName = userId;
                                evapi.Password = SecureStringConverter.Decode(password);
                                // Open returning 0 is treated as success. Close is only called
                                // after a successful Open.
                                if (evapi.Open() == 0)
                                {
                                    // GetServerInfo may give null. getInfoData then keeps its NG
                                    // value, and the pass goes on to the cancel check and the
                                    // sleep.
                                    evinfo = evapi.GetServerInfo();
                                    evapi.Close();
                                    if (evinfo != null)
                                    {
                                        // The server serial is passed as it is, unlike the VI
                                        // branch further down, which checks the serial as a
                                        // hardware address and rewrites it with hyphens.
                                        GetInfoItem item = new GetInfoItem(evinfo.ServerSerial, "WV-ASR500", "1.00", "1.00");
                                        getInfoData = new GetInfoData(CatalogInfoCallCgiResult.OK, item);
                                    }
                                }
                                // On OK the loop breaks before the sleep, so a first pass that
                                // succeeds adds no wait at all.
                                if (getInfoData.Result == CatalogInfoCallCgiResult.OK)
                                {
                                    break;
                                }
                                // This second cancel check sits between a failed attempt and the
                                // sleep, so a cancel raised during the login is honored without
                                // waiting _retryWaitTime.
                                if (CheckCancel())
                                {
                                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork[ASR500] ★キャンセルの為終了");
                                    return null;
                                }
                            }
                        }
                        // This sleep is also reached when the install language is empty or the
                        // type is not a recorder. Those cases spend (1 + _retryCount) ×
                        // _retryWaitTime before failing, for example three waits when _retryCount
                        // is 2.
                        Thread.Sleep(_retryWaitTime);
                    }
                }
            }//XP非対応なので取得しない
            else
            {
                //リトライループ
                for (int i = 0; i < 1 + _retryCount; i++)
                {
                    if (CheckCancel())
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★キャンセルの為終了");
                        return null;
                    }

                    // Every pass sends a fresh GetInfo request on the shared connection and
                    // replaces getInfoData, so only the latest result is judged after the loop.
                    getInfoData = GetInfoCgiSender.SendGetInfoCgi(httpConnection, type);
                    if (getInfoData.Result == CatalogInfoCallCgiResult.OK)
                    {
                        // 無償ライセンスでXPオプションを保有していてASF900以外の場合はここで終了する
                        if (registKeyInfo.Category == 3 && ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.XP) && getInfoData.Item.CatalogName != "ASF900")
                        {
                            getInfoData.Result = CatalogInfoCallCgiResult.Interrupt;// 機種不一致で終了する
                            // This return leaves _result at NG and param.DeviceStatus at Normal.
                            // To the caller, a model mismatch under this licence looks like an
                            // ordinary GetInfo failure.
                            return null;
                        }
                        else
                        {
                            // Under any other licence, or for the allowed model, an OK result goes
                            // straight to the result check with no sleep.
                            break;
                        }
                    }
                    else if (getInfoData.Result == CatalogInfoCallCgiResult.Interrupt || getInfoData.Result == CatalogInfoCallCgiResult.Fail)
                    {
                        // Interrupt and Fail stop the retries at once. CheckResult after the loop
                        // decides whether either of them lets the method go on.
                        break;
                    }
                    else if (getInfoData.Result == CatalogInfoCallCgiResult.MissAuth)
                    {
                        // Authentication and certificate results also end the retries. For VSeries
                        // models, deviceStatus records the specific reason, which is written to
                        // param after the result check. Other models keep the Normal status from
                        // authorization.
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, string.Format("[ERROR] Authorization. MAC Address:{0} Host Name:{1}", param.MacAddress, httpConnection.HostName));

                        // M7ライブ映像ソース通信確認用に変更
                        if (VSeriesLiveImageSourceModeManager.Instance.ContainsVSeries(param.ModelName))
                        {
                            deviceStatus = DeviceStatus.VSeriesCameraInvalidCredentials;// ID、パスワード不一致
                            break;
                        }

                        break;
                    }
                    else if (getInfoData.Result == CatalogInfoCallCgiResult.NoPermit)
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, string.Format("[ERROR] Authorization. MAC Address:{0} Host Name:{1}", param.MacAddress, httpConnection.HostName));

                        // M7ライブ映像ソース通信確認用に変更
                        if (VSeriesLiveImageSourceModeManager.Instance.ContainsVSeries(param.ModelName))
                        {
                            deviceStatus = DeviceStatus.VSeriesCameraNoAuthority;// 権限なし
                            break;
                        }

                        break;
                    }
                    else if (getInfoData.Result == CatalogInfoCallCgiResult.CertificateError)
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, string.Format("[ERROR] CertificateError. MAC Address:{0} Host Name:{1}", param.MacAddress, httpConnection.HostName));
                        // M7ライブ映像ソース通信確認用に変更
                        if (VSeriesLiveImageSourceModeManager.Instance.ContainsVSeries(param.ModelName))
                        {
                            deviceStatus = DeviceStatus.VSeriesCameraCertificateError;// 証明書エラー
                            break;
                        }
                        break;
                    }
                    else if (getInfoData.Result == CatalogInfoCallCgiResult.CertificateErrorExpiredDate)
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, string.Format("[ERROR] CertificateErrorExpiredDate. MAC Address:{0} Host Name:{1}", param.MacAddress, httpConnection.HostName));
                        // M7ライブ映像ソース通信確認用に変更
                        if (VSeriesLiveImageSourceModeManager.Instance.ContainsVSeries(param.ModelName))
                        {
                            deviceStatus = DeviceStatus.VSeriesCameraCertificateErrorExpiredDate;// 証明書エラー
                            break;
                        }
                        break;
                    }
                    else if (getInfoData.Result == CatalogInfoCallCgiResult.CertificateErrorNameMismatch)
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, string.Format("[ERROR] CertificateErrorNameMismatch. MAC Address:{0} Host Name:{1}", param.MacAddress, httpConnection.HostName));
                        // M7ライブ映像ソース通信確認用に変更
                        if (VSeriesLiveImageSourceModeManager.Instance.ContainsVSeries(param.ModelName))
                        {
                            deviceStatus = DeviceStatus.VSeriesCameraCertificateErrorNameMismatch;// 証明書エラー
                            break;
                        }
                        break;
                    }
                    else if (getInfoData.Result == CatalogInfoCallCgiResult.HttpsConnectFailed)
                    {
                        // HttpsConnectFailed has its own VSeries status, so a refused HTTPS
                        // connection is reported apart from the three certificate errors.
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, string.Format("[ERROR] HttpsConnectionRefused. MAC Address:{0} Host Name:{1}", param.MacAddress, httpConnection.HostName));
                        // M7ライブ映像ソース通信確認用に変更
                        if (VSeriesLiveImageSourceModeManager.Instance.ContainsVSeries(param.ModelName))
                        {
                            deviceStatus = DeviceStatus.VSeriesCameraHttpsConnectionRefused;// 証明書エラー
                            break;
                        }
                        break;
                    }

                    // キャンセル確認
                    if (CheckCancel())
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★キャンセルの為終了");
                        return null;
                    }
                    // Recorders get a second GetInfo request within the same pass, with the same
                    // stop rules, before the VI and EvAPI fallbacks are tried.
                    if (type == EquipmentHardwareType.Recorder)
                    {
                        getInfoData = GetInfoCgiSender.SendGetInfoCgi(httpConnection, type);
                        // Errors from this second request only log and stop the retries, and
                        // deviceStatus is left as it was. The VSeries statuses can therefore come
                        // only from the first request of a pass.
                        if (getInfoData.Result == CatalogInfoCallCgiResult.OK
                            || getInfoData.Result == CatalogInfoCallCgiResult.Interrupt
                            || getInfoData.Result == CatalogInfoCallCgiResult.Fail )
                        {
                            break;
                        }
                        else if (getInfoData.Result == CatalogInfoCallCgiResult.MissAuth)
                        {
                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, string.Format("[ERROR] Authorization. MAC Address:{0} Host Name:{1}", param.MacAddress, httpConnection.HostName));
                            break;
                        }
                        else if (getInfoData.Result == CatalogInfoCallCgiResult.NoPermit)
                        {
                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, string.Format("[ERROR] Authorization. MAC Address:{0} Host Name:{1}", param.MacAddress, httpConnection.HostName));
                            break;
                        }
                        else if (getInfoData.Result == CatalogInfoCallCgiResult.CertificateError)
                        {
                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, string.Format("[ERROR] CertificateError. MAC Address:{0} Host Name:{1}", param.MacAddress, httpConnection.HostName));
                            break;
                        }
                        else if (getInfoData.Result == CatalogInfoCallCgiResult.CertificateErrorExpiredDate)
                        {
                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, string.Format("[ERROR] CertificateErrorExpiredDate. MAC Address:{0} Host Name:{1}", param.MacAddress, httpConnection.HostName));
                            break;
                        }
                        else if (getInfoData.Result == CatalogInfoCallCgiResult.CertificateErrorNameMismatch)
                        {
                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, string.Format("[ERROR] CertificateErrorNameMismatch. MAC Address:{0} Host Name:{1}", param.MacAddress, httpConnection.HostName));
                            break;
                        }
                        else if (getInfoData.Result == CatalogInfoCallCgiResult.HttpsConnectFailed)
                        {
                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, string.Format("[ERROR] HttpsConnectionRefused. MAC Address:{0} Host Name:{1}", param.MacAddress, httpConnection.HostName));
                            break;
                        }

                        // キャンセル確認
                        if (CheckCancel())
                        {
                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★キャンセルの為終了");
                            return null;
                        }
                    }

                    // 3.0SaaSライセンスのVI系情報取得
                    if( getInstallLanguage() != ""
                        && getInfoData.Result != CatalogInfoCallCgiResult.OK    // 正常に取得した場合は処理をスキップ
                        && type == EquipmentHardwareType.Recorder               // VIのレコーダ情報取得
                        )
                    {
                        // The VI server API is used only with the VISERVER option. Without it, the
                        // flow goes straight to the EvAPI attempt below.
                        if(ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VISERVER))
                        {
                            // When Open succeeds, the client is closed, disposed and cleared right
                            // after GetServerInfo. When Open fails, nothing more is called on it
                            // and getInfoData keeps the CGI result.
                            CALRIVEX.Lib.VIApi.LibVIAPILight viLightApi = new CALRIVEX.Lib.VIApi.LibVIAPILight();
                            viLightApi.IPAddr = address;
                            viLightApi.Port = (ushort)port;
                            viLightApi.UserName = userId;
                            viLightApi.Password = SecureStringConverter.Decode(password);
                            if (viLightApi.Open() == 0)
                            {
                                CALRIVEX.Lib.VIApi.ServerInfo viInfo = viLightApi.GetServerInfo();
                                viLightApi.Close();
                                viLightApi.Dispose();
                                viLightApi= null;
                                // A null server info leaves getInfoData as the CGI result. The
                                // version and serial checks below run only for a server that
                                // answered.
                                if (viInfo != null)
                                {
                                    // Checks that the version is 6.2.18.1 or later.
                                    string version = viInfo.Version;
                                    string[] verSplit = version.Split('.');
                                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ：VI Version = " + version);
                                    int[] targetVer = new int[] { 6, 2, 18, 1 };
                                    int    index = 0;
                                    // A version with a different number of dot-separated parts,
                                    // such as 6.2.18, is rejected as BadVersion before any part is
                                    // compared.
                                    if (verSplit.Length != targetVer.Length)
                                    {
                                        _result = EquipmentCatalogSetting.ResultType.BadVersion;
                                        return null;
                                    }
                                    for (index = 0; index < targetVer.Length; index++)
                                    {
                                        int iVer = 0;
                                        // A part that does not parse as an int is skipped, not
                                        // rejected, and comparison moves on to the next part. So
                                        // 6.x.18.1 passes, while 6.2.18.x runs the loop out to
                                        // index 4 and fails.
                                        if (int.TryParse(verSplit[index], out iVer))
                                        {
                                            //大きいのを見つけたら抜ける
                                            if (iVer > targetVer[index] || (iVer == targetVer[index] && index == targetVer.Length - 1))
                                            {
                                                // Breaking here leaves index below 4, which the
                                                // check after the loop treats as acceptable.
                                                break;
                                            }
                                            //小さいのを見つけたら不正として抜ける
                                            if (iVer < targetVer[index])
                                            {
                                                // Forcing index to the array length makes the check
                                                // below treat this version as too old.
                                                index = targetVer.Length;
                                                break;
                                            }
                                        }
                                    }

                                    //バージョンの確認
                                    if (index >= targetVer.Length)
                                    {
                                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★VIサーバーのバージョン不正の為終了");
                                        _result = EquipmentCatalogSetting.ResultType.BadVersion;
                                        return null;

                                    }

                                    //MACアドレスの確認
                                    string mac = null;
                                    try
                                    {
                                        // PhysicalAddress.Parse only validates ServerSerial and
                                        // throws if it is not a hardware address. Substring also
                                        // throws if the serial has fewer than 12 characters. Both
                                        // are reported as BadVersion.
                                        PhysicalAddress pa = PhysicalAddress.Parse(viInfo.ServerSerial);
                                        // X2 has no effect on string arguments, so the serial is
                                        // split as it is into six 2-character pairs, keeping its
                                        // letter case. For example, 001122334455 becomes
                                        // 00-11-22-33-44-55.
                                        mac = string.Format("{0:X2}-{1:X2}-{2:X2}-{3:X2}-{4:X2}-{5:X2}"
                                                          , viInfo.ServerSerial.Substring(0, 2), viInfo.ServerSerial.Substring( 2, 2), viInfo.ServerSerial.Substring( 4, 2)
                                                          , viInfo.ServerSerial.Substring(6, 2), viInfo.ServerSerial.Substring(8, 2), viInfo.ServerSerial.Substring(10, 2));
                                    }
                                    catch (Exception)
                                    {
                                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★VIサーバーのMACアドレス不正の為終了 mac=" + viInfo.ServerSerial);
                                        _result = EquipmentCatalogSetting.ResultType.BadVersion;
                                        // A serial that cannot be read also gives BadVersion, the
                                        // same value as an old server, so _result alone does not
                                        // tell the two cases apart.
                                        return null;
                                    }
                                    // The model name here is the same one that skips authorization
                                    // before the GetInfo step.
                                    GetInfoItem item = new GetInfoItem(mac, "VideoInsight IP Server", "1.00", "1.00");
                                    // This OK result makes the test below break out of the retry
                                    // loop, so the EvAPI attempt is not made when the VI server
                                    // answered.
                                    getInfoData = new GetInfoData(CatalogInfoCallCgiResult.OK, item);
                                }
                            }
                            // Any definite result, success or error, ends the retries here. Other
                            // results fall through to the EvAPI attempt in the same pass.
                            if(getInfoData.Result == CatalogInfoCallCgiResult.OK
                                 || getInfoData.Result == CatalogInfoCallCgiResult.Interrupt
                                 || getInfoData.Result == CatalogInfoCallCgiResult.Fail
                                 || getInfoData.Result == CatalogInfoCallCgiResult.MissAuth
                                 || getInfoData.Result == CatalogInfoCallCgiResult.NoPermit
                                 || getInfoData.Result == CatalogInfoCallCgiResult.CertificateError
                                 || getInfoData.Result == CatalogInfoCallCgiResult.CertificateErrorExpiredDate
                                 || getInfoData.Result == CatalogInfoCallCgiResult.CertificateErrorNameMismatch
                                 || getInfoData.Result == CatalogInfoCallCgiResult.HttpsConnectFailed
                            )
                            {
                                break;
                            }
                            else if (CheckCancel())
                            {
                                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★キャンセルの為終了");
                                return null;
                            }
                        }

                        //上記処理失敗の場合のみ(VIがレスポンスを返さない時のみ)ASR500のレコーダ情報取得
                        {
                            //メニューにEvAPIで決めうち送信
                            {
                                // This runs in every pass that reaches it, including after a VI
                                // attempt that gave no definite result. A reachable EvAPI server
                                // fixes the model as WV-ASR500.
                                CALRIVEX.Lib.VIApi.ServerInfo evinfo = null;
                                CALRIVEX.Lib.EvApi.UserEvAPI evapi = new CALRIVEX.Lib.EvApi.UserEvAPI();
                                evapi.IPAddr = address;
                                evapi.Port = (ushort)port;
                                evapi.UserName = userId;
                                evapi.Password = SecureStringConverter.Decode(password);
                                // If Open does not return 0, or no server info comes back,
                                // getInfoData keeps the earlier CGI or VI result, and the break
                                // test below examines that earlier result.
                                if (evapi.Open() == 0)
                                {
                                    evinfo = evapi.GetServerInfo();
                                    evapi.Close();
                                    if (evinfo != null)
                                    {
                                        GetInfoItem item = new GetInfoItem(evinfo.ServerSerial, "WV-ASR500", "1.00", "1.00");
                                        getInfoData = new GetInfoData(CatalogInfoCallCgiResult.OK, item);
                                    }
                                }
                                // getInfoData may still hold the earlier result, so this test
                                // breaks on the same definite results as the VI test. Anything
                                // else, such as NG, falls through to the cancel check, the sleep
                                // and the next pass.
                                if (getInfoData.Result == CatalogInfoCallCgiResult.OK
                                     || getInfoData.Result == CatalogInfoCallCgiResult.Interrupt
                                     || getInfoData.Result == CatalogInfoCallCgiResult.Fail
                                     || getInfoData.Result == CatalogInfoCallCgiResult.MissAuth
                                     || getInfoData.Result == CatalogInfoCallCgiResult.NoPermit
                                     || getInfoData.Result == CatalogInfoCallCgiResult.CertificateError
                                     || getInfoData.Result == CatalogInfoCallCgiResult.CertificateErrorExpiredDate
                                     || getInfoData.Result == CatalogInfoCallCgiResult.CertificateErrorNameMismatch
                                     || getInfoData.Result == CatalogInfoCallCgiResult.HttpsConnectFailed
                               )
                                {
                                    break;
                                }
                                else if (CheckCancel())
                                {
                                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★キャンセルの為終了");
                                    return null;
                                }
                            }
                        }
                    }

                    // The wait also follows the last failed pass. For example, _retryCount 2 with
                    // every pass failing waits three times before the result check.
                    Thread.Sleep(_retryWaitTime);
                }
            }

            // getInfoData stays null only if the retry loop ran zero times, which happens when
            // _retryCount is below 0.
            if (getInfoData == null)
            {
                throw new ArgumentNullException("getInfoData");
            }
            //　取得結果判定
            if (!CheckResult(getInfoData.Result))
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, string.Format("workProgressDialog_DoWork ★GetInfo取得失敗の為終了. Result:{0}", getInfoData.Result));
                // M7ライブ映像ソース通信確認用に変更
                if (VSeriesLiveImageSourceModeManager.Instance.ContainsVSeries(param.ModelName))
                {
                    // Only VSeries models get the failure reason stored on param. Other models
                    // return null with param unchanged after authorization.
                    param.DeviceStatus = deviceStatus;
                    // deviceStatus is one of the VSeries codes set in the retry loop. It is still
                    // Normal when the failure was not an authentication, permission, certificate
                    // or HTTPS result.
                    param.ErrorColor = true;
                }
                // _result is NG on this return. BadVersion and NotSupport come only from their own
                // separate returns.
                return null;
            }

            // A model that is not in the catalog list continues only as a standalone camera,
            // through its capability data. Every other device type stops here.
            if (!_eqCatalogSetteing.CheckCatalogName(getInfoData.Item))
            {
                // Reaching this return is a normal outcome for unlisted recorders, encoders and
                // other types, not an error path.
                if (type != EquipmentHardwareType.Camera)
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★独立カメラ登録以外の為Capability情報を取得せず終了");
                    //ここは通常ルートで到達しても問題なし。
                    return null;
                }
                // 無印対応
                if (!getInfoData.Item.DispCatalogName.StartsWith("DG-")
                    && !getInfoData.Item.DispCatalogName.StartsWith("WV-")
                    && !getInfoData.Item.DispCatalogName.StartsWith("BB-"))
                {
                    // 4.0無印カメラならプロダクト情報を見ることで動作する
                    bool isValidProductType = false;
                    // Relies on the ProductType.Load call made before authorization. The model
                    // must start with one of the product types followed by a hyphen.
                    foreach (var productType in ProductType.Instance.ProductTypeCollection())
                    {
                        // string.Concat with a char appends that char. A product type P therefore
                        // matches models that begin with P followed by a hyphen, while a model
                        // that is exactly P does not match.
                        if (getInfoData.Item.DispCatalogName.StartsWith(string.Concat(productType, '-')))
                        {
                            isValidProductType = true;
                            break;
                        }
                    }

                    // Models with the DG-, WV- or BB- prefixes skip this test. Only other prefixes
                    // need a product-type match, and a miss returns with _result NG.
                    if (!isValidProductType)
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★DG,WV品番でない為Capability情報を取得せず終了");
                        return null;
                    }
                }

                // 機器カタログ一覧に機種が存在する場合
                if (CapabilityInfoCommon.ExistCapabilityInfo(getInfoData.Item.DispCatalogName, getInfoData.Item.Version)
                    && !_eqCatalogSetteing.checkRS485Camera(getInfoData.Item.DispCatalogName)
                    && !CapabilityInfoManager.Instance.CheckSpecialDispCatalogName(getInfoData.Item.DispCatalogName))
                {
                    //　取得結果判定
                    if (!CapabilityInfoCommon.CheckCamera(getInfoData.Item.DispCatalogName, getInfoData.Item.Version))
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★Capability情報がカメラ以外の為終了");
                        return null;
                    }

                    // These checks read capability data already held for the display name and
                    // version, so this branch sends no capability request. Each failing check
                    // returns with _result NG.
                    if (!CapabilityInfoCommon.CheckDefaultPanTiltType(getInfoData.Item.DispCatalogName, getInfoData.Item.Version))
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★Capability情報フォーマット異常(パンチルトタイプ)の為終了");
                        return null;
                    }

                    if (!CapabilityInfoCommon.CheckDefaultCompressType(getInfoData.Item.DispCatalogName, getInfoData.Item.Version))
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★Capability情報フォーマット異常(圧縮方式)の為終了");
                        return null;
                    }
                }
                // 機器カタログ一覧に機種が存在しない場合
                else if (FishEyeCameraManager.Instance.Is5mFisheyeCamera(getInfoData.Item.DispCatalogName))
                {
                    //5M全方位の機種はMultiSensorで決めうち
                    APLog.PrintEx("※※※", APLog.LogLevel.Info, "5M全方位カメラ用暫定処理");
                }
                else
                {
                    //　取得結果判定
                    CapabilityInfoItem capabilityInfo = CapabilityCgiSender.Send(httpConnection);
                    // Any failure to fetch or validate capability data ends the method, because
                    // the catalog class below depends on it.
                    if (capabilityInfo.Result != CapabilityCgiResult.OK)
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★Capability情報取得失敗の為終了");
                        return null;
                    }

                    //　取得結果判定
                    if (!CapabilityInfoCommon.CheckCamera(capabilityInfo.ConvertedData))
                    {
                        // These are the same three checks as in the stored-data branch, applied
                        // here to the capability data just fetched from the camera and converted.
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★Capability情報がカメラ以外の為終了");
                        return null;
                    }

                    if (!CapabilityInfoCommon.CheckDefaultPanTiltType(capabilityInfo.ConvertedData))
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★Capability情報フォーマット異常(パンチルトタイプ)の為終了");
                        return null;
                    }

                    if (!CapabilityInfoCommon.CheckDefaultCompressType(capabilityInfo.ConvertedData))
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★Capability情報フォーマット異常(圧縮方式)の為終了");
                        return null;
                    }

                    // RS485 cameras whose capability data contains the condition string get the
                    // suffix added to their display name. This must happen before AddTemp, so
                    // later lookups by display name and version find the entry.
                    if (_eqCatalogSetteing.checkRS485Camera(getInfoData.Item.DispCatalogName) && capabilityInfo.Data.Contains(_eqCatalogSetteing.GetRS485CapabilityCondition))
                    {
                        getInfoData.Item.DispCatalogName = getInfoData.Item.DispCatalogName + _eqCatalogSetteing.GetRS485CamCatalogNameSub;
                    }

                    // Registers the capability data temporarily under the final display name and
                    // version. The fisheye, multisensor, 4K2K and H.265 checks below read from it.
                    CapabilityInfoManager.Instance.AddTemp(getInfoData.Item.DispCatalogName, getInfoData.Item.Version, capabilityInfo.Data, "");
                }

                // The order decides the catalog class when a camera matches more than one test:
                // fisheye, then multisensor, then 4K2K, then H.265, and otherwise a plain
                // capability camera. These names must match an equipment type CatalogName in the
                // lookup below, or the result is NotSupport.
                if (CapabilityInfoCommon.CheckFishEyeFunction(getInfoData.Item.DispCatalogName, getInfoData.Item.Version))
                {
                    getInfoData.Item.CatalogName = "IND_FISHEYE_CAMERA";

                }
                else if (MultiSensorCameraCommon.IsMultiSensorCamera(getInfoData.Item.DispCatalogName))
                {
                    // Unlike the other four tests, the multisensor test looks only at the display
                    // name, not the version.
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
                    // CatalogName is overwritten for every unlisted standalone camera, replacing
                    // what GetInfo reported. The equipment-type lookup below then searches by one
                    // of these five names.
                    getInfoData.Item.CatalogName = "IND_CAPABILITY_CAMERA";
                }
            }

            // Equipment types are looked up by the device-type name chosen in the switch at the
            // top. The first type with the matching CatalogName and a CatalogInfo command supplies
            // every reader used below.
            Collection<EquipmentType> equipmentTypeList = EquipmentManager.Instance.FindEquipmentTypeCollection(szWatcherType);
            // 機器カタログ
            ICatalogInfo catalogInfo = null;
            for (int ix = 0; ix < equipmentTypeList.Count; ix++)
            {
                if (equipmentTypeList[ix].CatalogName == getInfoData.Item.CatalogName && equipmentTypeList[ix].ContainsTypeCommandName("CatalogInfo"))
                {
                    // The command object is cast directly to ICatalogInfo, so a command that does
                    // not implement the interface throws InvalidCastException here.
                    catalogInfo = (ICatalogInfo)equipmentTypeList[ix].NewTypeCommand("CatalogInfo");
                    break;
                }
            }

            // Without a reader for this model nothing more can be collected, so the model is
            // reported as NotSupport.
            if (catalogInfo == null)
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★CatalogInfoComponent生成できない為終了");
                _result = EquipmentCatalogSetting.ResultType.NotSupport;
                return null;
            }
            // The flag is only ever set to true, never reset. It is recomputed from the same
            // GetInfo item on every HdrInfo pass, so it is either true from the first pass or
            // never.
            bool is2021Catalog = false;
            HdrInfoData hdrInfoData = null;
            // HdrInfo returns items that describe attached cameras, each with address, port,
            // channel and credentials. For recorders these items are walked and reclassified after
            // all the data steps.
            for (int i = 0; i < 1 + _retryCount; i++)
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "HdrInfo ループ:" + i);
                if (CheckCancel())
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★キャンセルの為終了");
                    return null;
                }
                // getInfoData cannot be null here, because the check after the GetInfo loop throws
                // on null.
                if (getInfoData != null)
                {
                    // is2021Catalog is true when any extended function name ends with
                    // FUNCTION_20200601-SEC. If Item or ExtFunctions is null, the count is null
                    // and null > 0 is false. The flag is passed to GetHdrInfo and
                    // GetNetworkMicInfo.
                    var catalogManager = getInfoData.Item?.ExtFunctions?.Where(item => item.EndsWith("FUNCTION_20200601-SEC")).Count();
                    if (catalogManager > 0)
                    {
                        is2021Catalog = true;
                    }
                }

                // The call passes the display, base and catalog names settled above, along with
                // param.CameraName and the MAC address from GetInfo. getSecureInfoData may be
                // null, since the method only tests it for null when it builds the connection.
                hdrInfoData = catalogInfo.GetHdrInfo(httpConnection, getInfoData.Item.DispCatalogName, getInfoData.Item.BaseCatalogName, getInfoData.Item.CatalogName, getSecureInfoData, param.CameraName, is2021Catalog, getInfoData.Item.MacAddress);

                // Item-count and text-format results end the retries because repeating would give
                // the same data. Whether they are accepted is left to CheckResult.
                if (hdrInfoData.Result == CatalogInfoCallCgiResult.OK ||
                    hdrInfoData.Result == CatalogInfoCallCgiResult.TooFewItem ||
                    hdrInfoData.Result == CatalogInfoCallCgiResult.TooManyItem ||
                    hdrInfoData.Result == CatalogInfoCallCgiResult.MalformedText)
                {
                    break;
                }
                else if (hdrInfoData.Result == CatalogInfoCallCgiResult.CertificateError)
                {
                    // Certificate and HTTPS results are written to param.DeviceStatus for every
                    // model, not only VSeries, and end the retries. CheckResult then decides
                    // whether to stop.
                    param.DeviceStatus = DeviceStatus.VSeriesCameraCertificateError;// 証明書エラー
                    break;
                }
                else if (hdrInfoData.Result == CatalogInfoCallCgiResult.CertificateErrorExpiredDate)
                {
                    param.DeviceStatus = DeviceStatus.VSeriesCameraCertificateErrorExpiredDate;// 証明書エラー
                    break;
                }
                else if (hdrInfoData.Result == CatalogInfoCallCgiResult.CertificateErrorNameMismatch)
                {
                    param.DeviceStatus = DeviceStatus.VSeriesCameraCertificateErrorNameMismatch;// 証明書エラー
                    break;
                }
                else if (hdrInfoData.Result == CatalogInfoCallCgiResult.HttpsConnectFailed)
                {
                    param.DeviceStatus = DeviceStatus.VSeriesCameraHttpsConnectionRefused;// 証明書エラー
                    break;
                }

                if (CheckCancel())
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★キャンセルの為終了");
                    return null;
                }
                // Results not listed above, such as NG, get the full retry treatment with a sleep
                // between passes.
                Thread.Sleep(_retryWaitTime);
            }
            // As with GetInfo, this is null only when the loop ran zero times.
            if (hdrInfoData == null)
            {
                throw new ArgumentNullException("hdrInfo");
            }
            //　取得結果判定
            if (!CheckResult(hdrInfoData.Result))
            {
                // A certificate or HTTPS result that CheckResult rejects returns here with
                // param.DeviceStatus already set in the loop and _result still NG.
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★HdrInfo取得失敗の為終了");
                return null;
            }

            // The summer-time data read here becomes the single summerInfoData.Item stored in the
            // record.
            SummerInfoData summerInfoData = null;
            for (int i = 0; i < 1 + _retryCount; i++)
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "SummerInfo ループ:" + i);
                if (CheckCancel())
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★キャンセルの為終了");
                    return null;
                }

                summerInfoData = catalogInfo.GetSummerInfo(httpConnection);
                // Clock and alarm-input data retry until OK. A final non-OK result stops the
                // method at the check after each loop.
                if (summerInfoData.Result == CatalogInfoCallCgiResult.OK)
                {
                    break;
                }
                if (CheckCancel())
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★キャンセルの為終了");
                    return null;
                }
                Thread.Sleep(_retryWaitTime);
            }

            if (summerInfoData == null)
            {
                throw new ArgumentNullException("summerInfo");
            }
            //　取得結果判定
            if (!CheckResult(summerInfoData.Result))
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★サマータイム情報取得失敗の為終了");
                return null;
            }

            // Terminal data yields two lists, Items and ItemsOver64, and both are passed to the
            // record.
            TerminalInfoData terminalInfoData = null;
            for (int i = 0; i < 1 + _retryCount; i++)
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "terminalInfo ループ:" + i);
                if (CheckCancel())
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★キャンセルの為終了");
                    return null;
                }

                // Each step reuses the parent connection and starts only after the previous step's
                // result has passed CheckResult.
                terminalInfoData = catalogInfo.GetTerminalInfo(httpConnection);
                if (terminalInfoData.Result == CatalogInfoCallCgiResult.OK)
                {
                    break;
                }
                if (CheckCancel())
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★キャンセルの為終了");
                    return null;
                }
                Thread.Sleep(_retryWaitTime);
            }

            if (terminalInfoData == null)
            {
                throw new ArgumentNullException("terminalInfo");
            }
            //　取得結果判定
            if (!CheckResult(terminalInfoData.Result))
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★端子アラーム情報取得失敗の為終了");
                return null;
            }

            //フェールオーバー情報取得
            var failOverInfo = GetFailOverInfoData(getInfoData, catalogInfo, httpConnection);

            // Unlike the clock and alarm-input steps, a non-OK server-node result does not stop
            // the method. The last result is stored in the record as it is.
            ServerNodeInfoData nodeInfoData = null;
            // The failover data read just before this loop is fetched once, without the retry and
            // cancel checks that the other steps use.
            for (int i = 0; i < 1 + _retryCount; i++)
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "svrInfo ループ:" + i);
                if (CheckCancel())
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★キャンセルの為終了");
                    return null;
                }

                nodeInfoData = catalogInfo.GetNodeInfo(httpConnection);
                if (nodeInfoData.Result == CatalogInfoCallCgiResult.OK)
                {
                    break;
                }
                if (CheckCancel())
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★キャンセルの為終了");
                    return null;
                }
                Thread.Sleep(_retryWaitTime);
            }

            if (nodeInfoData == null)
            {
                throw new ArgumentNullException("svrInfo");
            }

            // Network-mic data follows the same rule as server-node data: retried, then stored
            // whatever the final result.
            NetworkMicInfoData networkMicInfoData = null;
            for (int i = 0; i < 1 + _retryCount; i++)
            {
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "networkMicInfo ループ:" + i);
                if (CheckCancel())
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★キャンセルの為終了");
                    return null;
                }

                // is2021Catalog and the MAC address from GetInfo are passed again, so this request
                // sees the same flag that HdrInfo did.
                networkMicInfoData = catalogInfo.GetNetworkMicInfo(httpConnection, getSecureInfoData, is2021Catalog, getInfoData.Item.MacAddress);
                if (networkMicInfoData.Result == CatalogInfoCallCgiResult.OK)
                {
                    break;
                }
                if (CheckCancel())
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★キャンセルの為終了");
                    return null;
                }
                Thread.Sleep(_retryWaitTime);
            }

            if (networkMicInfoData == null)
            {
                throw new ArgumentNullException("networkMicInfo");
            }

            // Only recorders post-process their attached cameras. Other device types use the
            // HdrInfo items as they were returned.
            if (type == EquipmentHardwareType.Recorder)
            {
                // On Add every attached camera is reclassified using _defaultGetTarget. On edit
                // this happens only when the registered display name equals the one just read;
                // otherwise the items are kept as the recorder sent them.
                if (_editType == EquipmentCatalogSetting.EditType.Add)
                {
                    // 登録
                    int count = 0;
                    // hdrInfoData.Items is walked in order and each item is changed in place, so
                    // the changes reach the record built at the end.
                    foreach (HdrInfoItem item in hdrInfoData.Items)
                    {
                        // キャンセル確認
                        if (CheckCancel())
                        {
                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★キャンセルの為終了");
                            return null;
                        }

                        count++;

                        // Only cameras reported as "other" are reconsidered. Items the recorder
                        // already classified keep their catalog name.
                        if (item.CatalogName.Equals("other"))
                        {
                            //Capability取得 NX100専用仕様
                            if (item.DispCatalogName.StartsWith("DG-") ||
                                item.DispCatalogName.StartsWith("WV-") ||
                                item.DispCatalogName.StartsWith("BB-") ||
                                item.DispCatalogName.StartsWith("**-") ||
                                item.DispCatalogName.StartsWith("i-PRO") ||
                                item.DispCatalogName.StartsWith("*"))
                            {
                                // A prefixed model becomes CAPABILITY_CAMERA first. The checks
                                // below may set it back to "other" when the capability data shows
                                // it is not a camera.
                                item.CatalogName = "CAPABILITY_CAMERA";

                                // Without the Camera target the item stays CAPABILITY_CAMERA and
                                // no connection is made to the camera.
                                if (_defaultGetTarget == Setting.EquipmentCatalogSetting.GetTarget.Camera)
                                {
                                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork レコーダー下カメラのCapability情報取得開始");

                                    // Each attached camera gets its own connection using its own
                                    // address, credentials, SSL and auth type, with no proxy. The
                                    // proxy settings apply only to the parent device.
                                    HttpConnection httpConnection2nd = new HttpConnection(item.IPAddress, item.Port,
                                                                                             null, 0, false,
                                                                                             item.UserId, item.Password, item.Ssl, item.Authentication);

                                    // There are three outcomes here. A model with stored
                                    // capability data that is neither RS485 nor special only gets
                                    // the camera check. A model that Is5mFisheyeCamera accepts is
                                    // left as it is. Any other model is asked for live capability
                                    // data over httpConnection2nd.
                                    if (CapabilityInfoCommon.ExistCapabilityInfo(item.DispCatalogName) && !_eqCatalogSetteing.checkRS485Camera(item.DispCatalogName) && !_eqCatalogSetteing.CheckSpecialDispCatalogName(item, httpConnection2nd))
                                    {
                                        // Only the camera check is applied to stored data on this
                                        // path. The pan-tilt and compression checks used for a
                                        // standalone camera are not applied.
                                        if (!CapabilityInfoCommon.CheckCamera(item.DispCatalogName, item.Version))
                                        {
                                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★Capability情報がカメラ以外の為終了");
                                            item.CatalogName = "other";
                                        }
                                    }
                                    else if (FishEyeCameraManager.Instance.Is5mFisheyeCamera(item.DispCatalogName))
                                    {
                                        //5M全方位の機種はMultiSensorで決めうち
                                        APLog.PrintEx("※※※", APLog.LogLevel.Info, "5M全方位カメラ用暫定処理");
                                    }
                                    else
                                    {
                                        // The capability request goes to the camera itself at its
                                        // own address, not through the recorder.
                                        CapabilityInfoItem capabilityInfo = CapabilityCgiSender.Send(httpConnection2nd);
                                        // A failed capability request, or data that fails the
                                        // pan-tilt or compression checks, leaves the item as
                                        // CAPABILITY_CAMERA with no temporary capability entry
                                        // added.
                                        if (capabilityInfo.Result == CapabilityCgiResult.OK)
                                        {
                                            if (!CapabilityInfoCommon.CheckCamera(capabilityInfo.ConvertedData))
                                            {
                                                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★Capability情報がカメラ以外の為終了");
                                                // An item set back to other still passes through the
                                                // name override below, which may replace it again.
                                                item.CatalogName = "other";
                                            }
                                            else if (!CapabilityInfoCommon.CheckDefaultPanTiltType(capabilityInfo.ConvertedData)
                                                    || !CapabilityInfoCommon.CheckDefaultCompressType(capabilityInfo.ConvertedData))
                                            {
                                                //正常にカタログファイルが作れていない
                                            }
                                            else
                                            {
                                                if (_eqCatalogSetteing.checkRS485Camera(item.DispCatalogName) && capabilityInfo.Data.Contains(_eqCatalogSetteing.GetRS485CapabilityCondition))
                                                {
                                                    item.DispCatalogName = item.DispCatalogName + _eqCatalogSetteing.GetRS485CamCatalogNameSub;
                                                }
                                                CapabilityInfoManager.Instance.AddTemp(item.DispCatalogName, item.Version, capabilityInfo.Data, "");
                                            }
                                        }
                                    }
                                }

                                // ND400, NV200 and NX-series recorders may override the name. The
                                // display name is tried first, then the base name. If neither
                                // matches, the item keeps the name it already had.
                                if ((getInfoData.Item.CatalogName == "ND400")
                                    || (getInfoData.Item.CatalogName == "NV200")
                                    || (NxSeriesCommon.IsNxSeries(getInfoData.Item.CatalogName)))
                                {
                                    // The override depends on the recorder's own catalog name,
                                    // read from getInfoData.Item, not on the camera's name.
                                    // catalogName starts as the item's current name.
                                    string catalogName = item.CatalogName;
                                    // catalogName is passed by ref to both attempts. Only a true
                                    // return copies it back to the item.
                                    if (DecideCatalogName(item.DispCatalogName, item.Version, ref catalogName))
                                    {
                                        item.CatalogName = catalogName;
                                        APLog.PrintEx("Setting", APLog.LogLevel.Info, "★DispCatalogNameで決定");
                                    }
                                    else if (DecideCatalogName(item.BaseCatalogName, item.Version, ref catalogName))
                                    {
                                        item.CatalogName = catalogName;
                                        APLog.PrintEx("Setting", APLog.LogLevel.Info, "★BaseCatalogNameで決定");
                                    }
                                }
                            }
                        }
                    }
                }
                else if (dbInfo.DispCatalogName.Equals(getInfoData.Item.DispCatalogName))
                {
                    // 編集時、登録済みの機種名と一致する場合
                    int count = 0;
                    // This loop is reached only when the stored display name equals the one just
                    // read, so the per-channel entries in dbInfo.CameraList can be matched against
                    // the new items.
                    foreach (HdrInfoItem item in hdrInfoData.Items)
                    {
                        // キャンセル確認
                        if (CheckCancel())
                        {
                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★キャンセルの為終了");
                            return null;
                        }

                        count++;

                        if (item.CatalogName.Equals("other"))
                        {
                            //Capability取得 NX100専用仕様
                            if (item.DispCatalogName.StartsWith("DG-") ||
                                item.DispCatalogName.StartsWith("WV-") ||
                                item.DispCatalogName.StartsWith("BB-") ||
                                 item.DispCatalogName.StartsWith("**-") ||
                                item.DispCatalogName.StartsWith("i-PRO") ||
                                item.DispCatalogName.StartsWith("*"))
                            {
                                item.CatalogName = "CAPABILITY_CAMERA";

                                // A registered camera on the same channel with the same address
                                // and model keeps its stored capability target. Any other camera
                                // falls back to _defaultGetTarget below.
                                if (dbInfo.CameraList.ContainsKey((int)item.Channel)
                                    && dbInfo.CameraList[(int)item.Channel].IPAddress.Equals(item.IPAddress)
                                    && dbInfo.CameraList[(int)item.Channel].DispCatalogName.Equals(item.DispCatalogName))
                                {
                                    // The stored GetTarget, an int, decides for a matched camera.
                                    // A camera registered without the Camera target is not
                                    // queried, even when _defaultGetTarget is Camera.
                                    if (dbInfo.CameraList[(int)item.Channel].GetTarget == (int)Setting.EquipmentCatalogSetting.GetTarget.Camera)
                                    {
                                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork レコーダー下カメラのCapability情報取得開始");

                                        // The per-camera steps below follow the Add path: a camera
                                        // check on stored data, a skip for the fisheye model, or a
                                        // live capability query with an optional RS485 suffix and
                                        // AddTemp.
                                        HttpConnection httpConnection2nd = new HttpConnection(item.IPAddress, item.Port,
                                                                                             null, 0, false,
                                                                                             item.UserId, item.Password, item.Ssl, item.Authentication);

                                        if (CapabilityInfoCommon.ExistCapabilityInfo(item.DispCatalogName) && !_eqCatalogSetteing.checkRS485Camera(item.DispCatalogName) && !_eqCatalogSetteing.CheckSpecialDispCatalogName(item, httpConnection2nd))
                                        {
                                            if (!CapabilityInfoCommon.CheckCamera(item.DispCatalogName, item.Version))
                                            {
                                                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★Capability情報がカメラ以外の為終了");
                                                item.CatalogName = "other";
                                            }
                                        }
                                        else if (FishEyeCameraManager.Instance.Is5mFisheyeCamera(item.DispCatalogName))
                                        {
                                            //5M全方位の機種はMultiSensorで決めうち
                                            APLog.PrintEx("※※※", APLog.LogLevel.Info, "5M全方位カメラ用暫定処理");
                                        }
                                        else
                                        {
                                            CapabilityInfoItem capabilityInfo = CapabilityCgiSender.Send(httpConnection2nd);
                                            if (capabilityInfo.Result == CapabilityCgiResult.OK)
                                            {
                                                if (!CapabilityInfoCommon.CheckCamera(capabilityInfo.ConvertedData))
                                                {
                                                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★Capability情報がカメラ以外の為終了");
                                                    item.CatalogName = "other";
                                                }
                                                else if (!CapabilityInfoCommon.CheckDefaultPanTiltType(capabilityInfo.ConvertedData)
                                                        || !CapabilityInfoCommon.CheckDefaultCompressType(capabilityInfo.ConvertedData))
                                                {
                                                    //正常にカタログファイルが作れていない
                                                }
                                                else
                                                {
                                                    if (_eqCatalogSetteing.checkRS485Camera(item.DispCatalogName) && capabilityInfo.Data.Contains(_eqCatalogSetteing.GetRS485CapabilityCondition))
                                                    {
                                                        item.DispCatalogName = item.DispCatalogName + _eqCatalogSetteing.GetRS485CamCatalogNameSub;
                                                    }
                                                    CapabilityInfoManager.Instance.AddTemp(item.DispCatalogName, item.Version, capabilityInfo.Data, "");
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (_defaultGetTarget == Setting.EquipmentCatalogSetting.GetTarget.Camera)
                                {
                                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork レコーダー下カメラのCapability情報取得開始");

                                    HttpConnection httpConnection2nd = new HttpConnection(item.IPAddress, item.Port,
                                                                                             null, 0, false,
                                                                                             item.UserId, item.Password, item.Ssl, item.Authentication);

                                    if (CapabilityInfoCommon.ExistCapabilityInfo(item.DispCatalogName) && !_eqCatalogSetteing.checkRS485Camera(item.DispCatalogName) && !_eqCatalogSetteing.CheckSpecialDispCatalogName(item, httpConnection2nd))
                                    {
                                        if (!CapabilityInfoCommon.CheckCamera(item.DispCatalogName, item.Version))
                                        {
                                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★Capability情報がカメラ以外の為終了");
                                            item.CatalogName = "other";
                                        }
                                    }
                                    else if (FishEyeCameraManager.Instance.Is5mFisheyeCamera(item.DispCatalogName))
                                    {
                                        //5M全方位の機種はMultiSensorで決めうち
                                        APLog.PrintEx("※※※", APLog.LogLevel.Info, "5M全方位カメラ用暫定処理");
                                    }
                                    else
                                    {
                                        CapabilityInfoItem capabilityInfo = CapabilityCgiSender.Send(httpConnection2nd);
                                        if (capabilityInfo.Result == CapabilityCgiResult.OK)
                                        {
                                            if (!CapabilityInfoCommon.CheckCamera(capabilityInfo.ConvertedData))
                                            {
                                                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★Capability情報がカメラ以外の為終了");
                                                item.CatalogName = "other";
                                            }
                                            else if (!CapabilityInfoCommon.CheckDefaultPanTiltType(capabilityInfo.ConvertedData)
                                                    || !CapabilityInfoCommon.CheckDefaultCompressType(capabilityInfo.ConvertedData))
                                            {
                                                //正常にカタログファイルが作れていない
                                            }
                                            else
                                            {
                                                if (_eqCatalogSetteing.checkRS485Camera(item.DispCatalogName) && capabilityInfo.Data.Contains(_eqCatalogSetteing.GetRS485CapabilityCondition))
                                                {
                                                    item.DispCatalogName = item.DispCatalogName + _eqCatalogSetteing.GetRS485CamCatalogNameSub;
                                                }
                                                CapabilityInfoManager.Instance.AddTemp(item.DispCatalogName, item.Version, capabilityInfo.Data, "");
                                            }
                                        }
                                    }
                                }

                                // This is the same override as on the Add path, but without the
                                // log lines that record which name decided.
                                if ((getInfoData.Item.CatalogName == "ND400")
                                    || (getInfoData.Item.CatalogName == "NV200")
                                    || (NxSeriesCommon.IsNxSeries(getInfoData.Item.CatalogName)))
                                {
                                    string catalogName = item.CatalogName;
                                    if (DecideCatalogName(item.DispCatalogName, item.Version, ref catalogName))
                                    {
                                        item.CatalogName = catalogName;
                                    }
                                    else if (DecideCatalogName(item.BaseCatalogName, item.Version, ref catalogName))
                                    {
                                        item.CatalogName = catalogName;
                                    }

                                }
                            }
                        }
                    }
                }
            }

            // キャンセル確認
            if (CheckCancel())
            {
                // A cancel during the attached-camera pass is honored here, before the record is
                // built and _result becomes Ok.
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Info, "workProgressDialog_DoWork ★キャンセルの為終了");
                return null;
            }
            //レコーダーなどキャンセルで終わらないと、全て取得できるので正常に判定（前工程でException時に_resultの値が設定されて抜けるので、仕様的に問題ない）
            EquipmentCatalogInfo catalogInfoData = new EquipmentCatalogInfo(
                                                getInfoData.Item,
                                                hdrInfoData.Items,
                                                summerInfoData.Item,
                                                terminalInfoData.Items,
                                                terminalInfoData.ItemsOver64,
                                                nodeInfoData,
                                                networkMicInfoData,
                                                 failOverInfo);



            // 正常終了
            _result = EquipmentCatalogSetting.ResultType.Ok;

            // This is the only path that sets _result to Ok. An authorization failure returns
            // before _result is reset to NG, so it leaves the earlier value in place.
            return catalogInfoData;
        }
    }
}
