/*
 * Queries a device over HTTP for its catalog information and decides, in one blocking call that
 * reports progress through _bw, whether the device can be registered.
 * GetEquipmentCatalogSettingForCAL retries the GetInfo CGI and applies an option-licence catalog
 * filter. It then uses IsConcurrentAccessLicenseServer to split devices in two: those that need a
 * further checkout and plugin-licence check, and those marked TemporaryRecLimitOver outright. The
 * outcome travels in two places, the out result code and the Result field of the returned
 * GetInfoData, so callers must read both. Cancellation is polled between steps through CheckCancel
 * and _isProgressCanceled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Net;
using System.Globalization;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.FW.CgiLib;
using DeviceEditorDataModel = Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;

using Lorvolin.Bus.AdminConsole.PSSSDK;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;


namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// HDDレコーダ機器登録一覧のビジネスロジックを扱うクラスです。
    /// </summary>
    public partial class EquipmentCatalogListSetting
    {
        #region インスタンス

        private static object _syncRoot = new object();

        #endregion

        //--------------------------------------------------------
        // コンストラクタ
        public EquipmentCatalogListSetting()
        {
        }

        #region GetEquipmentCatalogSettingForCAL
        /// <summary>
        /// 機器登録ダイアログからのデータ受取り
        /// </summary>
        /// <param name="hostName">ホスト名</param>
        /// <param name="port">ポート番号</param>
        /// <param name="isProxy">機器登録URL プロキシ設定</param>
        /// <param name="userName">ユーザ名</param>
        /// <param name="password">パスワード</param>
        /// <param name="result">結果コード</param>
        /// <param name="authentication">認証種別</param>
        /// <returns>0機器登録エラーコード</returns>
        private GetInfoData GetEquipmentCatalogSettingForCAL(
            string hostName,
            int port,
            bool isProxy,
            string userName,
            SecureString password,
            out EquipmentCatalogSetting.ResultType result,
            HttpConnection.AuthenticationType authentication)
        {
            APLog.Print("EquipmentCatalogListSetting", APLog.LogLevel.Debug,
                string.Format("GetEquipmentCatalogSetting. Host Name:{0}", hostName));
            // Starts pessimistic: any path that returns without assigning result again, such as
            // the ASF900 mismatch below, reports ConnectionError.
            result = EquipmentCatalogSetting.ResultType.ConnectionError;

            ProductType productType = ProductType.Instance;
            productType.Load();

            // Proxy host and port come from the _proxyHostName and _proxyPort fields rather than
            // from parameters, so those fields must be set before this runs.
            HttpConnection http = new HttpConnection(
                                        hostName,
                                        port,
                                        _proxyHostName,
                                        _proxyPort,
                                        isProxy,
                                        userName,
                                        password,
                                        true,
                                        true,
                                        null,
                                        authentication);


            GetInfoData getInfoData = null;

            // Licence data of the registered key; in this method it is used only for the ASF900
            // option filter inside the loop.
            RegistKeyInfoMain data = LicenceKeyManage.Instance.RegistKeyInfoMainRegisted;

            // Makes 1 + _retryCount attempts; for example, a _retryCount of 2 gives up to three
            // GetInfo calls. Only failures not listed below are retried, each after sleeping
            // _retryWaitTime, and that sleep also happens after the last failed attempt.
            for (int i = 0; i < (1 + _retryCount); i++)
            {
                // Cancellation is checked before every attempt, so a cancel during the previous
                // sleep ends the loop without sending another request.
                if (CheckCancel() || _isProgressCanceled)
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Debug,
                        "workProgressDialog_DoWork ★キャンセルの為終了");
                    result = EquipmentCatalogSetting.ResultType.Cancel;
                    return null;
                }

                getInfoData = GetInfoCgiSender.SendGetInfoCgiForCapability(http);

                if (getInfoData.Result == CatalogInfoCallCgiResult.Ok)
                {
                    // With an OPTION licence that includes the ASF900 option, a device whose
                    // catalog name is not ASF900 is rejected: Result is set to CategoryError and
                    // null is returned, while result is still ConnectionError.
                    if (data.Category == LicenceKeyManage.LicenseCategory.OPTION
                        && ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.ASF900)
                        && getInfoData.Item.CatalogName != "ASF900")
                    {
                        getInfoData.Result = CatalogInfoCallCgiResult.CategoryError;
                        return null;
                    }
                    break;
                }
                else
                {
                    // These outcomes end the loop without a retry and are handed on to CheckResult
                    // below.
                    if (getInfoData.Result == CatalogInfoCallCgiResult.CategoryError ||
                        getInfoData.Result == CatalogInfoCallCgiResult.SearviceListenerBusy)
                    {
                        break;
                    }
                    if (getInfoData.Result == CatalogInfoCallCgiResult.AuthorizationError)
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Debug,
                            string.Format("[ERROR] Authorization. Host Name:{0}",
                                http.HostName)
                                );
                                break;
                    }
                    if (getInfoData.Result == CatalogInfoCallCgiResult.TemporaryLimitCamera)
                    {
                        break;
                    }

                    if (CheckCancel() || _isProgressCanceled)
                    {
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Debug,
                            "workProgressDialog_DoWork ★キャンセルの為終了");
                        result = EquipmentCatalogSetting.ResultType.Cancel;
                        return null;
                    }
                    System.Threading.Thread.Sleep(_retryWaitTime);
                }
            }

            // getInfoData が null の時は、Exception を発生させる
            if (getInfoData == null)
            {
                // getInfoData can only still be null here when the loop body never ran, that is,
                // when _retryCount is below zero.
                throw new ArgumentNullException("getInfoData");
            }

            // GetInfo が失敗した場合は、CheckResult の結果コードで終了
            if (getInfoData.Result != CatalogInfoCallCgiResult.Ok
                && this.CheckResult(getInfoData.Result, ref result) == false)
            {
                // Reached when GetInfo failed and CheckResult, which can write its own code into
                // result through the ref argument, returned false; a failure that it accepts
                // carries on into the checks below.
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Debug,
                    string.Format("workProgressDialog_DoWork ★GetInfo取得失敗の為終了. Result:{0}",
                        getInfoData.Result)
                        );
                return null;
            }

            // 同時監視pluginライセンス対象機器かを判断
            if (this.IsConcurrentAccessLicenseServer(getInfoData.Item.CatalogName, getInfoData.Item.Version))
            {
                // Only NX100 to NX400 devices at or above their version thresholds take this
                // branch; a GetInfo failure accepted by CheckResult can also arrive here.
                _bw.ReportProgress(33 + _checkRecoderPersentage);   // 33%まで進める 

                if (this._isProgressCanceled == true)
                {
                    result = EquipmentCatalogSetting.ResultType.Cancel;
                    return null;
                }

                // CheckResult runs here even when GetInfo returned Ok, so it may set result before
                // the checkout starts.
                if (this.CheckResult(getInfoData.Result, ref result) == false)
                {
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Debug,
                        string.Format("workProgressDialog_DoWork ★GetInfo取得失敗の為終了. Result:{0}",
                            getInfoData.Result)
                            );
                    return null;
                }

                /* 認証失敗の場合はGetInfo成功、CheckOutが失敗する対策
                 *
                */
                DeviceEditorDataModel.EquipmentSettingDataModel connectCheckOutRecorder = new EquipmentSettingDataModel();
                connectCheckOutRecorder.UserName = userName;
                // The SecureString is decoded to plain text because the model handed to
                // CheckAuthorizationRecorder holds the password as a string, alongside the same
                // connection.
                connectCheckOutRecorder.Password = SecureStringConverter.Decode(password);

                //CheckOut
                DeviceEditorDataModel.DeviceStatus retCheckOut = this.CheckAuthorizationRecorder(http, connectCheckOutRecorder);
                if (retCheckOut != DeviceEditorDataModel.DeviceStatus.Ok)
                {
                    // A device can answer GetInfo and still refuse checkout with these
                    // credentials; this case is reported with result Ok and Result
                    // AuthorizationError, and the data is returned instead of null.
                    result = EquipmentCatalogSetting.ResultType.Ok;
                    getInfoData.Result = CatalogInfoCallCgiResult.AuthorizationError;
                    return getInfoData;
                }

                // あくまで推定のカタログ名のチェック。不成功時は予期せぬ商品のため、エラーも考慮
                // ※チェックが絡まない商品分のPlugIn機能を考慮
                if (_eqCatalogSetteing.CheckCatalogName(getInfoData.Item, ref result) == true)
                {
                    // Holds three possible outcomes: null means no answer was obtained, false
                    // means the plugin licence is not genuine, and true means it is.
                    bool? rightPlugInfo = null;
                    // The loop uses i <= RetryCount, so a RetryCount of 2 allows three licence
                    // checks; it stops at the first non-null answer.
                    for (int i = 0; i <= ConcurrentAccessLicenseManager.Instance.GetValue("RetryCount"); i++)
                    {
                        // 監視pluginライセンスチェック
                        rightPlugInfo = ConcurrentAccessLicenseCgiSender.SendLicenseCheck(http, 1, true);
                        if (this._isProgressCanceled == true)
                        {
                            result = EquipmentCatalogSetting.ResultType.Cancel;
                            return null;
                        }
                        if (rightPlugInfo != null)
                        {
                            break;
                        }
                    }
                    // After the loop, null sets both result and Result to ConnectionError, false
                    // gives TemporaryRecLimitOver and true gives Ok, the last two with result Ok.
                    if (rightPlugInfo != null)
                    {
                        // 監視pluginライセンスチェックが成功
                        if (rightPlugInfo == false)
                        {
                            // plugin機能が正規でない
                            result = EquipmentCatalogSetting.ResultType.Ok;
                            // A non-genuine plugin licence is reported with the same
                            // TemporaryRecLimitOver code that is given to devices outside the
                            // concurrent-licence check.
                            getInfoData.Result = CatalogInfoCallCgiResult.TemporaryRecLimitOver;
                        }
                        else
                        {
                            result = EquipmentCatalogSetting.ResultType.Ok;
                            getInfoData.Result = CatalogInfoCallCgiResult.Ok;
                        }
                    }
                    else
                    {
                        // 監視pluginライセンスチェックが取得失敗
                        result = EquipmentCatalogSetting.ResultType.ConnectionError;
                        getInfoData.Result = CatalogInfoCallCgiResult.ConnectionError;
                    }
                }

                // This point is also reached when CheckCatalogName returned false; result then
                // holds whatever CheckCatalogName wrote, and Result keeps the GetInfo value.
                _bw.ReportProgress(66 + _checkRecoderPersentage);       // 66%まで進める 

                if (this._isProgressCanceled == true)
                {
                    result = EquipmentCatalogSetting.ResultType.Cancel;
                    return null;
                }
            }
            else
            {
                // Devices that are not concurrent-licence servers, including unknown catalog names
                // and versions that do not parse, come back with result Ok and Result
                // TemporaryRecLimitOver.
                result = EquipmentCatalogSetting.ResultType.Ok;
                getInfoData.Result = CatalogInfoCallCgiResult.TemporaryRecLimitOver;
            }

            return getInfoData;
        }
        #endregion


        #region EquipmentCatalogMainLogic読み替え
        #region プロパティ

        /// <summary>
        /// Used here for CheckCatalogName, which can rewrite result because it takes it by
        /// reference.
        /// </summary>
        EquipmentCatalogSetting _eqCatalogSetteing = new EquipmentCatalogSetting();

        /// <summary>
        /// 取得した機器情報からデータを作成するクラス
        /// </summary>
        private EquipmentSettingDataConvert _eqDataConvert =
            new EquipmentSettingDataConvert();

        /// <summary>
        /// Binデータキー=開始対象ポート, データ=機器属性情報の辞書
        /// 編集用コンボボックスに渡され、編集対象機器の特定に使われる
        /// </summary>
        private Dictionary<string, RecorderBinModel> _recorderPropertieDic =
                        new Dictionary<string, RecorderBinModel>();
        #endregion

        #region 機器登録用フラグ変更時処理

        /// <summary>
        /// Callback shape that hands back a device data model together with the registration result
        /// code.
        /// </summary>
        public delegate void DelegateConnectionCompleted(
            EquipmentSettingDataModel device, EquipmentCatalogSetting.ResultType result);

        /// <summary>
        /// Variant that hands back the GetInfoData itself, so its Result field carries the detailed
        /// outcome alongside result.
        /// </summary>
        public delegate void DelegateConnectionCompletedForCAL(
            GetInfoData getInfo, EquipmentCatalogSetting.ResultType result);
        #endregion

        #region コンカレントライセンスにアクセスしているかどうかの判断
        /// <summary>
        /// コンカレントライセンスにアクセスしているかどうかの判断
        /// </summary>
        /// <param name="catalogName">カタログ名称</param>
        /// <param name="version">バージョン</param>
        /// <returns></returns>
        private bool IsConcurrentAccessLicenseServer(string catalogName, string version)
        {
            APLog.PrintEx("Setting", APLog.LogLevel.Debug,
                string.Format("CatalogName:{0}, Version:{1}", catalogName, version));

            bool retValue = false;
            double versionValue = 0;
            // Returns true only for NX100, NX200, NX300 and NX400 when the version parses and is
            // at or above that model's threshold; any other name, or a version that does not
            // parse, gives false.
            switch (catalogName)
            {
                case "NX100":
                    // Parsing with InvariantCulture reads the version as one decimal number, so
                    // "2.10" becomes 2.1 and compares lower than "2.9".
                    if (double.TryParse(version, NumberStyles.Any, CultureInfo.InvariantCulture, out versionValue))
                    {
                        if (versionValue >= DeviceEditorDefine.RecVersionToDouble(DeviceEditorDefine.RecVersion.VERSION_NX100RW)) { retValue = true; }
                    }
                    break;
                case "NX200":
                    if (double.TryParse(version, NumberStyles.Any, CultureInfo.InvariantCulture, out versionValue))
                    {
                        if (versionValue >= DeviceEditorDefine.RecVersionToDouble(DeviceEditorDefine.RecVersion.VERSION_NX200RW)) { retValue = true; }
                    }
                    break;
                case "NX300":
                    if (double.TryParse(version, NumberStyles.Any, CultureInfo.InvariantCulture, out versionValue))
                    {
                        // NX300 is compared against the NX200RW threshold, not against a threshold
                        // of its own.
                        if (versionValue >= DeviceEditorDefine.RecVersionToDouble(DeviceEditorDefine.RecVersion.VERSION_NX200RW)) { retValue = true; }
                    }
                    break;
                case "NX400":
                    if (double.TryParse(version, NumberStyles.Any, CultureInfo.InvariantCulture, out versionValue))
                    {
                        if (versionValue >= DeviceEditorDefine.RecVersionToDouble(DeviceEditorDefine.RecVersion.VERSION_NX400RW)) { retValue = true; }
                    }
                    break;
                default:
                    break;
            }
            return retValue;
        }
        #endregion
        #endregion

    }
}
