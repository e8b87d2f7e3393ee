/*
 * Queries networked devices over HTTP for secure settings, certificate validity dates, fail-over
 * data and a CAL server check, and turns CGI outcomes into result codes. The secure-info methods
 * first try an SSL HttpConnection. When no item comes back, they repeat the recorder logon and CGI
 * call over a plain connection. GetExpirationDate instead makes one top-page CGI call and reads
 * the certificate dates that the connection captured. CheckResult maps each
 * CatalogInfoCallCgiResult to a ResultType; GetCalServerInfo stores CAL, proxy and retry settings
 * in fields and then starts a BackgroundWorker that fetches and reports through a delegate.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Threading;
using Microsoft.Win32;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using DeviceEditorDataModel = Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using System.Globalization;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// リストで管理する各設備の機器設定を行うクラス
    /// </summary>
    public partial class EquipmentCatalogListSetting
    {
        #region セキュア情報取得
        /// <summary>
        /// セキュア情報取得処理
        /// </summary>
        /// <param name="param">機器情報</param>
        /// <param name="secureInfoData">
        /// セキュア情報
        /// </param>
        private void GetSecureSetting(DeviceEditorDataModel.EquipmentSettingDataModel param, ref Lorvolin.Bus.Asx.Logic.Equipments.GetSecureInfoData secureInfoData)
        {
            APLog.Print("EquipmentCatalogListSetting", APLog.LogLevel.Trace, "GetSecureSetting");
            string host = param.IpAddress;
            int port = param.HttpPort;
            var model = param.EquipmentType;
            string user = param.UserName;
            // The plain password from the model is turned into a SecureString once and reused for
            // both the SSL attempt and the non-SSL attempt.
            System.Security.SecureString passwd = SecureStringConverter.Encode(param.Password);
            bool proxyFlag = param.ProxyFlag;

            // recFileIdStr stays empty unless a recorder logon fills it. logonResult starts at the
            // enum default, so for a model that is not a target recorder the CGI call runs only if
            // that default equals LogOnResult.Normal.
            string recFileIdStr = string.Empty;
            var logonResult = default(Lorvolin.Bus.Asx.Logic.Equipments.Common.LogOnResult);

            // 仮想装置の設備種別取得処理を呼び出す
            ProductType.Instance.Load();

            // The true argument selects SSL. The proxy host, port and use flag come from class
            // fields, not from param, so they must already be set when this runs.
            HttpConnection conn = new HttpConnection(host, port, _proxyHostName, _proxyPort, _useProxy, user, passwd, true, (HttpConnection.AuthenticationType)param.Authentication);
            RecorderBinFileComponent recBinFileSvc = new RecorderBinFileComponent();
            // Only models that IsTargetRecorder accepts log on to get a recorder UID. That UID is
            // what the secure-info CGI then receives as recFileIdStr.
            if (recBinFileSvc.IsTargetRecorder(param.ModelName))
            {
                //実機記録装置
                logonResult = recBinFileSvc.GetRecorderUid(conn, user, passwd, out recFileIdStr);
            }

            // After a Normal logon the secure info is fetched, and the UID is released at once on
            // the same connection, whether or not the fetch returned an item.
            if (logonResult == Equipments.Common.LogOnResult.Normal)
            {
                secureInfoData = GetSecureInfoCgiSender.GetSecureInfo(conn, recFileIdStr);
                recBinFileSvc.ReleaseRecorderUId(conn, recFileIdStr);
            }

            // SSL接続で失敗する場合は非SSLで接続する
            // ★仮想装置は無ければここは通らない
            if (secureInfoData == null || secureInfoData.Item == null)
            {
                // Reached when the SSL pass left secureInfoData null or without an Item, including
                // when the caller passed in an object that already lacked one. A second connection
                // with SSL off repeats the same logon, fetch and release.
                HttpConnection conn_NoSsl = new HttpConnection(host, port, _proxyHostName, _proxyPort, _useProxy, user, passwd, false, (HttpConnection.AuthenticationType)param.Authentication);
                RecorderBinFileComponent recBinFileSvc_NoSsl = new RecorderBinFileComponent();
                if (recBinFileSvc_NoSsl.IsTargetRecorder(param.ModelName))
                {
                    //実機記録装置
                    logonResult = recBinFileSvc_NoSsl.GetRecorderUid(conn_NoSsl, user, passwd, out recFileIdStr);
                }

                // When the model is not a target recorder, logonResult keeps the value from the
                // SSL pass. Whatever either pass yields, the method ends by setting _result to Ok,
                // so only secureInfoData shows whether data arrived.
                if (logonResult == Equipments.Common.LogOnResult.Normal)
                {
                    // 装置情報取得CGI実行結果が失敗の場合は、NGと判断
                    secureInfoData = GetSecureInfoCgiSender.GetSecureInfo(conn_NoSsl, recFileIdStr);
                    // The UID is released on the non-SSL connection it was obtained on, not on the
                    // SSL one.
                    recBinFileSvc_NoSsl.ReleaseRecorderUId(conn_NoSsl, recFileIdStr);
                }
            }

            // 処理結果をセット
            _result = EquipmentCatalogSetting.ResultType.Ok;
        }
        #endregion

        #region 機器設定
        /// <summary>
        /// 機器設定処理
        /// </summary>
        /// <param name="param">機器情報</param>
        private EquipmentCatalogSetting.ResultType GetExpirationDate(DeviceEditorDataModel.EquipmentSettingDataModel param)
        {
            APLog.PrintEx("Setting", APLog.LogLevel.Trace, "");


            // A null model returns NG at once, before the catalog load and before any connection
            // is attempted.
            if (param == null)
            {
                APLog.PrintEx("Setting", APLog.LogLevel.Trace, "nullの為、実行しない");
                return EquipmentCatalogSetting.ResultType.NG;
            }

            // 仮想装置の設備種別取得処理を呼び出す
            ProductType.Instance.Load();
            // conn is declared outside the try so the finally block can read the certificate dates
            // it captured, even when the CGI call throws.
            HttpConnection conn = null;
            // This starting NG is always replaced in finally. The method therefore returns
            // CertificateErrorExpiredDate, CertificateCheckExpiredDateError or
            // CertificateCheckExpiredDate, and returns NG only for a null param.
            var secureSetupResult = EquipmentCatalogSetting.ResultType.NG;
            try
            {
                // Here param.SslFlag picks the scheme, unlike the secure-info methods, which
                // always try SSL first and fall back.
                conn = new HttpConnection(param.IpAddress, param.HttpPort, _proxyHostName, _proxyPort, _useProxy, param.UserName, SecureStringConverter.Encode(param.Password), param.SslFlag, (HttpConnection.AuthenticationType)param.Authentication);

                //CGIの実行結果は不要（失敗時は例外発生）
                //CGI共通処理
                CgiSender.Instance.CallCgi(conn, "Top_Page", new string[] { CgiSender.GetRandomValue });
                // _result records only whether the probe call succeeded, kept apart from the
                // certificate code this method returns.
                _result = EquipmentCatalogSetting.ResultType.Ok;
            }
            catch (WebException ex)
            {
                APLog.PrintEx("Setting", APLog.LogLevel.Trace, "WebException ex = " + ex.ToString());
                _result = EquipmentCatalogSetting.ResultType.NG;
                // An errcode entry of 2 in the exception's Data is mapped to
                // CertificateErrorExpiredDate, and finally leaves that code untouched. Any other
                // errcode, or none, falls through to the date check.
                if (ex?.Data.Contains("errcode") == true)
                {
                    if ((int)ex.Data["errcode"] == 2)
                    {
                        secureSetupResult = EquipmentCatalogSetting.ResultType.CertificateErrorExpiredDate;
                    }
                }
            }
            catch (Exception ex)
            {
                APLog.PrintEx("Setting", APLog.LogLevel.Trace, "Exception ex = " + ex.ToString());
                _result = EquipmentCatalogSetting.ResultType.NG;
            }
            finally
            {
                // When the expired-date code was set, no dates are read, and param keeps its
                // earlier ExpiredDateStart and ExpiredDateEnd.
                if (secureSetupResult != EquipmentCatalogSetting.ResultType.CertificateErrorExpiredDate)
                {
                    // If the connection lacks either date, or the constructor failed and conn is
                    // null, the result is CertificateCheckExpiredDateError.
                    if (conn == null || conn.CertificateEffectiveTime == null || conn.CertificateExpirationTime == null)
                    {
                        secureSetupResult = EquipmentCatalogSetting.ResultType.CertificateCheckExpiredDateError;
                    }
                    else
                    {
                        // With both dates present they are copied into param, so the caller reads
                        // the validity range from the model; the return value only signals that
                        // the range is there. This also happens when the CGI call threw, provided
                        // the connection had both dates.
                        secureSetupResult = EquipmentCatalogSetting.ResultType.CertificateCheckExpiredDate;
                        param.ExpiredDateStart = conn.CertificateEffectiveTime.Value;
                        param.ExpiredDateEnd = conn.CertificateExpirationTime.Value;
                    }
                }
            }
            return secureSetupResult;
        }

        /// <summary>
        /// セキュア情報取得処理
        /// </summary>
        /// <param name="param">機器情報</param>
        /// <param name="secureInfoData">
        /// セキュア情報
        /// </param>
        private void GetSecureSettingForSetup(DeviceEditorDataModel.EquipmentSettingDataModel param, ref GetSecureInfoData secureInfoData)
        {
            // Follows the same SSL-then-plain sequence as GetSecureSetting. The differences are
            // that SecureModelName decides the recorder logon and that no ReleaseRecorderUId call
            // follows either fetch.
            APLog.Print("EquipmentCatalogListSetting", APLog.LogLevel.Trace, "GetSecureSetting");
            string host = param.IpAddress;
            int port = param.HttpPort;
            var model = param.EquipmentType;
            string user = param.UserName;
            System.Security.SecureString passwd = SecureStringConverter.Encode(param.Password); //パスワードの暗号化
            bool proxyFlag = param.ProxyFlag;
            string recFileIdStr = string.Empty;
            var logonResult = default(Lorvolin.Bus.Asx.Logic.Equipments.Common.LogOnResult);

            // 仮想装置の設備種別取得処理を呼び出す
            ProductType.Instance.Load();

            //SSL通信開始
            HttpConnection conn = new HttpConnection(host, port, _proxyHostName, _proxyPort, _useProxy, user, passwd, true, (HttpConnection.AuthenticationType)param.Authentication);
            //セキュア情報を取得
            RecorderBinFileComponent recBinFileSvc = new RecorderBinFileComponent();
            // SecureModelName, not ModelName, decides whether a recorder logon happens in both
            // passes.
            if (recBinFileSvc.IsTargetRecorder(param.SecureModelName))
            {
                //実機記録装置
                logonResult = recBinFileSvc.GetRecorderUid(conn, user, passwd, out recFileIdStr);
            }
            // Without a Normal logon, secureInfoData keeps whatever the caller passed in, and that
            // value alone decides whether the non-SSL pass runs.
            if (logonResult == Equipments.Common.LogOnResult.Normal)
            {
                // 装置情報取得CGI実行結果が失敗の場合は、NGと判断
                secureInfoData = GetSecureInfoCgiSender.GetSecureInfo(conn, recFileIdStr);
            }
            // SSL接続で失敗する場合は非SSLで接続する
            // ★仮想装置は無ければここは通らない
            if (secureInfoData == null || secureInfoData.Item == null)
            {
                // SSLに失敗した場合は非SSLで再接続する
                HttpConnection conn_NoSsl = new HttpConnection(host, port, _proxyHostName, _proxyPort, _useProxy, user, passwd, false, (HttpConnection.AuthenticationType)param.Authentication);
                // The non-SSL pass uses a fresh component and connection. A successful logon here
                // overwrites recFileIdStr from the first pass.
                RecorderBinFileComponent recBinFileSvc_NoSsl = new RecorderBinFileComponent();
                if (recBinFileSvc_NoSsl.IsTargetRecorder(param.SecureModelName))
                {
                    //実機記録装置
                    logonResult = recBinFileSvc_NoSsl.GetRecorderUid(conn_NoSsl, user, passwd, out recFileIdStr);
                }
                // For a model that is not a target recorder, logonResult still holds the SSL-pass
                // value. _result is set to Ok afterwards regardless of the outcome.
                if (logonResult == Equipments.Common.LogOnResult.Normal)
                {
                    // 装置情報取得CGI実行に失敗した場合はNG
                    secureInfoData = GetSecureInfoCgiSender.GetSecureInfo(conn_NoSsl, recFileIdStr);
                }
            }
            // 処理結果をセット
            _result = EquipmentCatalogSetting.ResultType.Ok;
        }
        #endregion

        #region CGIの結果を調べる(bool)
        /// <summary>
        /// Chooses a special catalog name for a camera and returns true when one was assigned. When
        /// it returns false, catalogName keeps whatever value the caller passed in.
        /// </summary>
        private bool DecideCatalogName(string dispCatalogName, string version, ref string catalogName)
        {
            // The Capability checks run in the order fisheye, multi-sensor, 4K2K, H.265 and stop
            // at the first match, so a camera that passes several gets the earliest name. They
            // apply only when ExistCapabilityInfo and CheckCamera both succeed.
            bool fisheyeFlag = false;
            // Capability取得
            if (CapabilityInfoCommon.ExistCapabilityInfo(dispCatalogName))
            {
                // 全方位カメラ or ハイパワーPO事業部カメラ
                if (CapabilityInfoCommon.CheckCamera(dispCatalogName, version))
                {
                    //全方位カメラチェック
                    if (CapabilityInfoCommon.CheckFishEyeFunction(dispCatalogName, version))
                    {
                        APLog.PrintEx("Setting", APLog.LogLevel.Trace, "★Capability情報(全方位カメラ) name=" + dispCatalogName);
                        catalogName = "FISHEYE_CAMERA";
                        fisheyeFlag = true;
                    }
                    //マルチセンサーカメラチェック
                    else if (MultiSensorCameraCommon.IsMultiSensorCamera(dispCatalogName))
                    {
                        APLog.PrintEx("Setting", APLog.LogLevel.Trace, "★Capability情報(マルチセンサーカメラ) name=" + dispCatalogName);
                        catalogName = "MULTISENSOR_CAMERA";
                        fisheyeFlag = true;//マルチセンサーカメラの場合でfisheyeFlagをTrueにしてlayoutを見ないように
                    }
                    //4K2Kカメラチェック
                    else if (CapabilityInfoCommon.Check4K2KCameraFunction(dispCatalogName, version))
                    {
                        APLog.PrintEx("Setting", APLog.LogLevel.Trace, "★Capability情報(4K2Kカメラ) name=" + dispCatalogName);
                        catalogName = "CAMERA_4K2K";
                        fisheyeFlag = true;
                    }
                    else if (CapabilityInfoCommon.CheckH265Function(dispCatalogName, version))
                    {
                        APLog.PrintEx("Setting", APLog.LogLevel.Trace, "★Capability情報(H.265カメラ) name=" + dispCatalogName);
                        catalogName = "H265_CAMERA";
                        fisheyeFlag = true; // H.265カメラはハイパワーPO事業部カメラを包含。無条件で設定
                    }
                }
            }
            // CameraSetting取得 (見つからなかったら取得してない)
            if (CameraSettingManager.Instance.ContainsCamera(dispCatalogName))
            {
                // The CameraSetting source can only supply H265_CAMERA, and only when no
                // Capability check matched. For example, a model missing from the Capability info
                // but listed with H.265 in CameraSettingManager still ends as H265_CAMERA.
                if (!fisheyeFlag && CameraSettingManager.Instance.CheckH265Function(dispCatalogName))
                {
                    APLog.PrintEx("Setting", APLog.LogLevel.Trace, "★CameraSetting情報(H.265カメラ) name=" + dispCatalogName);
                    catalogName = "H265_CAMERA";
                    fisheyeFlag = true;
                }
            }
            return fisheyeFlag;
        }

        /// <summary>
        /// CGIの結果を調べる
        /// </summary>
        /// <param name="result">対象値</param>
        /// <returns>チェック結果</returns>
        private bool CheckResult(CatalogInfoCallCgiResult result)
        {
            // Only Ok leaves the return value true. Every other result returns false and adjusts
            // _result.
            bool returnValue = true;

            switch (result)
            {
                case CatalogInfoCallCgiResult.Ok:
                    break;
                case CatalogInfoCallCgiResult.Ng:
                    // Generic failures only lower _result in the enum's ordering. If the current
                    // value ranks above NG it becomes NG; a value already at or below NG is kept,
                    // so a lower-ranked code set earlier survives.
                    if (_result > EquipmentCatalogSetting.ResultType.NG)
                    {
                        _result = EquipmentCatalogSetting.ResultType.NG;
                    }
                    returnValue = false;
                    break;
                case CatalogInfoCallCgiResult.NA:
                    if (_result > EquipmentCatalogSetting.ResultType.NG)
                    {
                        _result = EquipmentCatalogSetting.ResultType.NG;
                    }
                    returnValue = false;
                    break;
                // NotSupport, Stop and InvalidIdAndUpass all collapse to NotSupport under the same
                // only-lower rule.
                case CatalogInfoCallCgiResult.NotSupport:
                    if (_result > EquipmentCatalogSetting.ResultType.NotSupport)
                    {
                        _result = EquipmentCatalogSetting.ResultType.NotSupport;
                    }
                    returnValue = false;
                    break;
                case CatalogInfoCallCgiResult.Stop:
                    if (_result > EquipmentCatalogSetting.ResultType.NotSupport)
                    {
                        _result = EquipmentCatalogSetting.ResultType.NotSupport;
                    }
                    returnValue = false;
                    break;
                case CatalogInfoCallCgiResult.InvalidIdAndUpass:
                    if (_result > EquipmentCatalogSetting.ResultType.NotSupport)
                    {
                        _result = EquipmentCatalogSetting.ResultType.NotSupport;
                    }
                    returnValue = false;
                    break;
                // From this case on, each specific error replaces _result unconditionally, even a
                // code set earlier by another call.
                case CatalogInfoCallCgiResult.Unauthorized:
                    _result = EquipmentCatalogSetting.ResultType.Unauthorized;
                    returnValue = false;
                    break;
                case CatalogInfoCallCgiResult.AuthenticationErr:
                    _result = EquipmentCatalogSetting.ResultType.AuthenticationErr;
                    returnValue = false;
                    break;
                case CatalogInfoCallCgiResult.TerminalError:
                    _result = EquipmentCatalogSetting.ResultType.TerminalError;
                    returnValue = false;
                    break;
                case CatalogInfoCallCgiResult.ServerSettingError:
                    _result = EquipmentCatalogSetting.ResultType.ServerSettingError;
                    returnValue = false;
                    break;
                case CatalogInfoCallCgiResult.POSTerminalMatchError:
                    _result = EquipmentCatalogSetting.ResultType.POSTerminalMatchError;
                    returnValue = false;
                    break;
                case CatalogInfoCallCgiResult.POSTerminalUnregisteredError:
                    _result = EquipmentCatalogSetting.ResultType.POSTerminalUnregisteredError;
                    returnValue = false;
                    break;
                case CatalogInfoCallCgiResult.POSTerminalInvalidError:
                    _result = EquipmentCatalogSetting.ResultType.POSTerminalInvalidError;
                    returnValue = false;
                    break;
                case CatalogInfoCallCgiResult.CertificateError:
                    _result = EquipmentCatalogSetting.ResultType.CertificateError;
                    returnValue = false;
                    break;
                case CatalogInfoCallCgiResult.CertificateErrorExpiredDate:
                    _result = EquipmentCatalogSetting.ResultType.CertificateErrorExpiredDate;
                    returnValue = false;
                    break;
                case CatalogInfoCallCgiResult.CertificateErrorNameMismatch:
                    _result = EquipmentCatalogSetting.ResultType.CertificateErrorNameMismatch;
                    returnValue = false;
                    break;
                case CatalogInfoCallCgiResult.CertificateErrorHttpsConnectionRefused:
                    _result = EquipmentCatalogSetting.ResultType.CertificateErrorHttpsConnectionRefused;
                    returnValue = false;
                    break;
                // Any value without its own case is treated like Ng; that includes
                // EquipmentTypeError, which only the ref overload maps.
                default:
                    if (_result > EquipmentCatalogSetting.ResultType.NG)
                    {
                        _result = EquipmentCatalogSetting.ResultType.NG;
                    }
                    returnValue = false;
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// CGIの結果を調べる
        /// </summary>
        /// <param name="result">対象値</param>
        /// <returns>チェック結果</returns>
        private bool CheckResult(CatalogInfoCallCgiResult result, ref EquipmentCatalogSetting.ResultType resultType)
        {
            // Applies the same mapping and rules as CheckResult(result), but it updates the
            // caller's resultType instead of _result and gives EquipmentTypeError its own code.
            bool returnValue = true;

            switch (result)
            {
                case CatalogInfoCallCgiResult.Ok:
                    break;
                case CatalogInfoCallCgiResult.Ng:
                    if (resultType > EquipmentCatalogSetting.ResultType.NG)
                    {
                        resultType = EquipmentCatalogSetting.ResultType.NG;
                    }
                    returnValue = false;
                    break;
                case CatalogInfoCallCgiResult.NA:
                    if (resultType > EquipmentCatalogSetting.ResultType.NG)
                    {
                        resultType = EquipmentCatalogSetting.ResultType.NG;
                    }
                    returnValue = false;
                    break;
                case CatalogInfoCallCgiResult.NotSupport:
                    if (resultType > EquipmentCatalogSetting.ResultType.NotSupport)
                    {
                        resultType = EquipmentCatalogSetting.ResultType.NotSupport;
                    }
                    returnValue = false;
                    break;
                case CatalogInfoCallCgiResult.Stop:
                    if (resultType > EquipmentCatalogSetting.ResultType.NotSupport)
                    {
                        resultType = EquipmentCatalogSetting.ResultType.NotSupport;
                    }
                    returnValue = false;
                    break;
                case CatalogInfoCallCgiResult.InvalidIdAndUpass:
                    if (resultType > EquipmentCatalogSetting.ResultType.NotSupport)
                    {
                        resultType = EquipmentCatalogSetting.ResultType.NotSupport;
                    }
                    returnValue = false;
                    break;
                case CatalogInfoCallCgiResult.Unauthorized:
                    resultType = EquipmentCatalogSetting.ResultType.Unauthorized;
                    returnValue = false;
                    break;
                case CatalogInfoCallCgiResult.AuthenticationErr:
                    resultType = EquipmentCatalogSetting.ResultType.AuthenticationErr;
                    returnValue = false;
                    break;
                case CatalogInfoCallCgiResult.TerminalError:
                    resultType = EquipmentCatalogSetting.ResultType.TerminalError;
                    returnValue = false;
                    break;
                case CatalogInfoCallCgiResult.ServerSettingError:
                    resultType = EquipmentCatalogSetting.ResultType.ServerSettingError;
                    returnValue = false;
                    break;
                case CatalogInfoCallCgiResult.POSTerminalMatchError:
                    resultType = EquipmentCatalogSetting.ResultType.POSTerminalMatchError;
                    returnValue = false;
                    break;
                case CatalogInfoCallCgiResult.POSTerminalUnregisteredError:
                    resultType = EquipmentCatalogSetting.ResultType.POSTerminalUnregisteredError;
                    returnValue = false;
                    break;
                case CatalogInfoCallCgiResult.POSTerminalInvalidError:
                    resultType = EquipmentCatalogSetting.ResultType.POSTerminalInvalidError;
                    returnValue = false;
                    break;
                // EquipmentTypeError gets a dedicated code here, while the field-based overload
                // sends it to the default NG branch.
                case CatalogInfoCallCgiResult.EquipmentTypeError:
                    resultType = EquipmentCatalogSetting.ResultType.EquipmentTypeError;
                    returnValue = false;
                    break;
                case CatalogInfoCallCgiResult.CertificateError:
                    resultType = EquipmentCatalogSetting.ResultType.CertificateError;
                    returnValue = false;
                    break;
                case CatalogInfoCallCgiResult.CertificateErrorExpiredDate:
                    resultType = EquipmentCatalogSetting.ResultType.CertificateErrorExpiredDate;
                    returnValue = false;
                    break;
                case CatalogInfoCallCgiResult.CertificateErrorNameMismatch:
                    resultType = EquipmentCatalogSetting.ResultType.CertificateErrorNameMismatch;
                    returnValue = false;
                    break;
                case CatalogInfoCallCgiResult.CertificateErrorHttpsConnectionRefused:
                    resultType = EquipmentCatalogSetting.ResultType.CertificateErrorHttpsConnectionRefused;
                    returnValue = false;
                    break;
                // Unlisted values lower resultType to NG only if it currently ranks above NG.
                default:
                    if (resultType > EquipmentCatalogSetting.ResultType.NG)
                    {
                        resultType = EquipmentCatalogSetting.ResultType.NG;
                    }
                    returnValue = false;
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// レジストリから機器言語を正しく取得
        /// </summary>
        /// <returns>機器言語</returns>
        private string getInstallLanguage()
        {
            // The result stays an empty string when the key is missing, when the value is empty or
            // when reading throws; only a non-empty value replaces it.
            string installLanguage = "";
            Microsoft.Win32.RegistryKey regKey = null;
            try
            {
                // RegistryMove.FileMoveInstallPass chooses between two subkey paths under
                // HKEY_LOCAL_MACHINE. OpenSubKey with a single argument opens the key read-only
                // and returns null when it does not exist.
                regKey = Registry.LocalMachine.OpenSubKey(@RegistryMove.FileMoveInstallPass("SOFTWARE\\Lorvolin\\ASM300", "SOFTWARE\\garsaVik\\ASM300"));
                if (regKey != null)
                {
                    // GetValue returns null for a missing LanguageDefault, so ToString throws, and
                    // the catch turns that into the empty default.
                    var lang = regKey.GetValue("LanguageDefault").ToString();
                    if (!string.IsNullOrEmpty(lang))
                    {
                        installLanguage = lang;
                        APLog.Print("TRACE", APLog.LogLevel.Trace, "ReadRegistryKey() 成功(通常)");
                    }
                    else
                    {
                        APLog.Print("TRACE", APLog.LogLevel.Trace, "ReadRegistryKey() 値なし(通常)");
                    }
                }
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.Trace, "ReadRegistryKey() 失敗 ex=" + ex.ToString());
            }
            finally
            {
                // The key is closed in finally so its handle is released on the success path, the
                // empty path and the exception path alike.
                if (regKey != null)
                {
                    regKey.Close();
                }
            }

            return installLanguage;
        }
        #endregion

        #region FailOver取得
        /// <summary>
        /// FailOver情報取得
        /// </summary>
        /// <param name="getInfoData">装置情報</param>
        /// <param name="catalogInfo">カタログ内容取得クラス</param>
        /// <param name="conn">収集CGI処理クラス</param>
        /// <returns>フエイルオーバー情報</returns>
        private FailOverInfoData GetFailOverInfoData(GetInfoData getInfoData, ICatalogInfo catalogInfo, HttpConnection conn)
        {
            // Stays null and is returned as such for any model or version that does not qualify,
            // so callers must allow a null result.
            FailOverInfoData failOverInfoData = null;

            // 対象機種とバージョンによって判定
            // 対象機種判定
            if (getInfoData.Item.DispCatalogName.ToUpper().Contains("NX400"))
            {
                // version確認
                double dblVersion = 0;
                // The version is parsed with the invariant culture, so a dot decimal works under
                // any locale. For example "2.10" becomes 2.1 and qualifies when it is not below
                // RecVersionToDouble(Version2_00); an unparsable version skips the query entirely.
                if (double.TryParse(getInfoData.Item.Version, NumberStyles.Any, CultureInfo.InvariantCulture, out dblVersion) &&
                    dblVersion >= DeviceEditorDefine.RecVersionToDouble(DeviceEditorDefine.RecVersion.Version2_00))
                {
                    // 装置とのやり取りなのでリトライする
                    for (var i = 0; i < (1 + this._retryCount); i++)
                    {
                        // The loop makes _retryCount + 1 attempts. For example, _retryCount 2
                        // gives i = 0, 1 and 2, with a _retryWaitTime sleep after each
                        // unsuccessful attempt, including the last one.
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace, "FailOverInfo ループ:" + i);

                        //キャンセル処理
                        if (this.CheckCancel() == true)
                        {
                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace, "workProgressDialog_DoWork ★キャンセルの為終了");
                            return null;
                        }

                        // フエイルオーバー情報取得
                        failOverInfoData = catalogInfo.GetFailOverInfo(conn);

                        //結果が返ってくれば抜ける
                        if (failOverInfoData.Result == CatalogInfoCallCgiResult.Ok ||
                            failOverInfoData.Result == CatalogInfoCallCgiResult.EquipmentTypeError)
                        {
                            // EquipmentTypeError also ends the retries, and it is returned without
                            // passing through CheckResult, so _result is not changed for it.
                            return failOverInfoData;
                        }

                        //キャンセル処理
                        if (this.CheckCancel() == true)
                        {
                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace, "workProgressDialog_DoWork ★キャンセルの為終了");
                            return null;
                        }

                        //待機
                        Thread.Sleep(this._retryWaitTime);
                    }

                    // ナル
                    if (failOverInfoData == null)
                    {
                        // キャンセルチェックしているのでここには来ないはず
                        throw new ArgumentNullException("failOverInfoData");
                    }

                    // NGは処理中断
                    if (this.CheckResult(failOverInfoData.Result) == false)
                    {
                        // CheckResult has already lowered or replaced _result from the last failed
                        // result. The data is returned whether or not that check failed, so the
                        // caller must inspect Result itself.
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace, "workProgressDialog_DoWork ★ FailOverInfo情報取得失敗の為終了");
                        return failOverInfoData;
                    }

                }
            }

            // Reached for models or versions that are not queried, which return null, and when
            // CheckResult unexpectedly accepts the final result.
            return failOverInfoData;

        }
        #endregion

        #region CAL管理サーバ接続テスト
        /// <summary>
        /// CALサーバの情報を取得する
        /// </summary>
        public void GetCalServerInfo(BackgroundWorker bw, CalServerSettingModel serverInfo, DelegateConnectionCompletedForCAL connCompleted) //WF24.2対策 CAL半自動生成で使用
        {
            // System settings are fetched through the ASDB remote object and supply the proxy
            // address and port that every HttpConnection in the worker uses.
            SystemSettingModel systemSetting = new SystemSettingModel();

            ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref systemSetting);
            //仕向け情報を取得
            //仕向け情報記録装置ならデフォルトのGetTargetを記録装置に設定する
            if (ConstantManager.Destination == ConstantManager.DestinationType.Recorder)
            {
                _defaultGetTarget = EquipmentCatalogSetting.GetTarget.Recorder;
            }
            //仕向け情報カメラならデフォルトのGetTargetをカメラに設定する
            else if (ConstantManager.Destination == ConstantManager.DestinationType.Camera)
            {
                _defaultGetTarget = EquipmentCatalogSetting.GetTarget.Camera;
            }
            else
            {
                // Any destination other than Recorder or Camera throws here, before _cal, the
                // proxy and retry fields change and before the worker starts.
                throw new InvalidOperationException("★仕向け値異常");
            }

            // _cal is read later on the worker thread, so it has to be stored before
            // RunWorkerAsync is called.
            _cal = serverInfo;

            _proxyHostName = systemSetting.HttpProxyAddress;
            _proxyPort = systemSetting.HttpProxyPortNo;

            _connCompletedForCAL = connCompleted;

            // The retry count and wait time come from named constants and drive retry loops such
            // as the one in GetFailOverInfoData.
            _retryCount = ConstantManager.Instance.GetAsInt("EquipmentCatalogRetryFrequency");
            _retryWaitTime = ConstantManager.Instance.GetAsInt("EquipmentCatalogRetryWaitintTime");
            _checkRecoderPersentage = 0;

            //バックグラウンドワーカーによる通塙テスト開始
            this._bw = bw;
            this._bw.DoWork += new DoWorkEventHandler(bw_DoWorkForCAL);
            // Progress reporting must be enabled before the worker runs, because
            // BackgroundWorker.ReportProgress throws when WorkerReportsProgress is false.
            this._bw.WorkerReportsProgress = true;
            this._bw.WorkerSupportsCancellation = true;
            // RunWorkerAsync returns at once; the outcome reaches the caller only through the
            // connCompleted delegate stored above.
            this._bw.RunWorkerAsync();
        }
        /// <summary>
        /// バックグラウンドワーカーによるバックグラウンド処理.
        /// プログレスバーを表示するメソッドを指定.（CAL通信半自動生成用）
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">イベントハンドラ.</param>
        private void bw_DoWorkForCAL(object sender, DoWorkEventArgs e)
        {
            // result starts as NG and stays NG if the fetch throws; otherwise the out parameter of
            // the fetch sets it.
            EquipmentCatalogSetting.ResultType result = EquipmentCatalogSetting.ResultType.NG;

            GetInfoData getInfoData = null;
            try
            {
                // The CAL server always uses Basic authentication here, and its password is
                // converted to a SecureString on each run.
                getInfoData = GetEquipmentCatalogSettingForCAL(_cal.IpAddress, _cal.PortNo, _cal.IsProxy, _cal.UserName, SecureStringConverter.Encode(_cal.Password), out result, HttpConnection.AuthenticationType.Basic);
            }
            catch (Exception ex)
            {
                APLog.PrintEx("ASM300", APLog.LogLevel.Error, "Check device connection: [ERROR] Error = " + ex);
                result = EquipmentCatalogSetting.ResultType.NG;
            }
            finally
            {
                // Progress 100 is reported in finally so the progress display completes even after
                // an exception.
                this._bw.ReportProgress(100, null);
            }

            // The completion delegate gets a null getInfoData when the fetch failed and is skipped
            // when none was given. Because it is called from DoWork, it runs on the worker thread.
            _connCompletedForCAL?.Invoke(getInfoData, result);
            // _isProgressCanceled is cleared for the next run only after the completion callback
            // has returned.
            this._isProgressCanceled = false;
        }
        #endregion
    }
}
