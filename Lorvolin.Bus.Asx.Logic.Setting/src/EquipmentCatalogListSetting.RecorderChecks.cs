/*
 * Checks whether a network device can be taken into the catalog, and reduces each outcome to a
 * single DeviceStatus value. CheckNetworkRecorderForSetup probes the device over HTTP with the
 * GetInfo CGI, with a configurable number of retries. When a vision option and an install language
 * are present, it also falls back to querying a VI server directly. It reports progress through
 * _bw into the first 20 units of the bar and stops with CANCEL whenever CheckCancel or
 * _isProgressCanceled says so. CheckModelRecorder takes the GetInfo result it produced and checks
 * the catalog name. The two authorization checks log on to obtain a recorder UID and release it
 * again, differing only in how failed log-on results map to statuses.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.CgiLib;
using CALRIVEX.Lib.VIApi;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using DeviceEditorDataModel = Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    ////////////////////////////////////////////////////////////////////////
    /// <summary>カタログ取込(複数)処理 PSP Ver.1.66 機能変更ID0925対応(全体)</summary>
    ////////////////////////////////////////////////////////////////////////
    public partial class EquipmentCatalogListSetting
    {
        #region レコーダ接続規格確認

        /////////////////////////////////////////////////
        /// <summary>レコーダ接続規格確認</summary>
        /// <param name="dataModel">画面データモデル</param>
        /// <param name="getInfoData">GetInfo取得結果</param>
        /// <returns>レコーダステータス</returns>
        /////////////////////////////////////////////////
        private DeviceEditorDataModel.DeviceStatus CheckNetworkRecorderForSetup(EquipmentSettingDataModel dataModel, ref GetInfoData getInfoData)
        {
            // システム設定取得
            SystemSettingModel systemSettingModel = new SystemSettingModel();
            // Proxy address and port come from the system-wide setting, while dataModel.ProxyFlag
            // passed below decides whether the proxy is used at all.
            ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref systemSettingModel);
            string proxyHostName = systemSettingModel.HttpProxyAddress;
            int proxyPortNo = systemSettingModel.HttpProxyPortNo;

            // リトライ回数 + 1を20% 20%で進捗を動かす
            int retry = ConstantManager.Instance.GetAsInt("EquipmentCatalogRetryFrequency");
            // Wait time is passed to Thread.Sleep at the end of each pass, so it is in
            // milliseconds.
            int retryWaitTime = ConstantManager.Instance.GetAsInt("EquipmentCatalogRetryWaitintTime");
            // The 20 progress units are split evenly over the passes with integer division, e.g.
            // retry 3 gives 20 / 4 = 5 units per pass and retry 0 gives 20.
            int progressValue_unit = 20 / (retry + 1);

            // One connection object is built up front and reused for every GetInfo attempt in
            // every pass.
            HttpConnection httpConnection = new HttpConnection(
                dataModel.IpAddress,
                dataModel.HttpPort,
                proxyHostName,
                proxyPortNo,
                dataModel.ProxyFlag,
                dataModel.UserName,
                SecureStringConverter.Encode(dataModel.Password),
                dataModel.SslFlag,
                (HttpConnection.AuthenticationType)dataModel.Authentication);

            // エラー発生のレコーダステータスを初期化
            DeviceEditorDataModel.DeviceStatus status = DeviceEditorDataModel.DeviceStatus.INVALIID_IOADDRESS;
            // Cleared first so the caller's ref variable is null if no attempt runs at all, which
            // the check after the loop turns into INVALIID_IOADDRESS.
            getInfoData = null;
            // 最終エラーを「認証エラー」に設定 
            status = DeviceEditorDataModel.DeviceStatus.NO_AUTHORITY;
            // Runs 1 + retry passes, each with up to three probes: two GetInfo calls and the
            // optional VI server check. Any result not listed in a dispatch falls through to the
            // next probe in the same pass, and only a pass with no break ends with the sleep, the
            // last pass included. If every pass falls through, status stays NO_AUTHORITY.
            for (int i = 0; i < 1 + retry; i++)
            {
                // キャンセル処理を行うかの判定
                if (CheckCancel())
                {
                    // キャンセルログ出力
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.DEBUG, string.Format("接続確認：キャンセル. IPAddress:{0} Model Name:{1}", dataModel.IpAddress, dataModel.ModelName));

                    // Cancellation is checked before each probe, so a cancel takes effect before
                    // another network call is made.
                    return DeviceEditorDataModel.DeviceStatus.CANCEL;
                }

                // 追加の保存ボタン押下時は進捗表示を行わない
                if (!_isSave)
                {
                    // Marks the start of pass i, e.g. with 5 units per pass, pass 1 reports 5 and
                    // the later probes report 6, 7 and 8.
                    _bw.ReportProgress(i * progressValue_unit);

                    // ----------------------------------------------------
                    // SystemPM1.5A Ver.1.36
                    // 不具合対応[SPM-B4617]
                    // ----------------------------------------------------
                    // キャンセルボタンが押されていた場合
                    if (_isProgressCanceled)
                    {
                        // 処理を中断
                        return DeviceEditorDataModel.DeviceStatus.CANCEL;
                    }
                }

                // ステータス情報の再取得
                getInfoData = GetInfoCgiSender.SendGetInfoCgi(httpConnection, EquipmentHardwareType.Recorder);
                // Every listed result, failures included, is final and breaks out of the retry
                // loop. Only results not listed here lead to another attempt.
                if (getInfoData.Result == CatalogInfoCallCgiResult.Success)   // 成功
                {
                    // 対応レコーダ
                    status = DeviceEditorDataModel.DeviceStatus.NORMAL;

                    // This break leaves the outer retry loop, so the sleep at the end of the pass
                    // is skipped.
                    break;
                }
                else if (getInfoData.Result == CatalogInfoCallCgiResult.UnauthorizedUser ||
                         getInfoData.Result == CatalogInfoCallCgiResult.NonAdministrator)  // 認証エラー
                {
                    // 認証エラー
                    status = DeviceEditorDataModel.DeviceStatus.NO_AUTHORITY;
                    break;
                }
                else if (getInfoData.Result == CatalogInfoCallCgiResult.PasswordLockout)// パスワードロック
                {
                    // パスワードロック
                    status = DeviceEditorDataModel.DeviceStatus.PASSWORD_LOCKOUT;
                    break;
                }
                else if (getInfoData.Result == CatalogInfoCallCgiResult.ConnectionFrequencyError)  // 回線混雑確認
                {
                    // システムが忙しい
                    status = DeviceEditorDataModel.DeviceStatus.BUSY;
                    break;
                }
                else if (getInfoData.Result == CatalogInfoCallCgiResult.BadVersion)     // レコーダバージョン不正
                {
                    // バージョン不正
                    status = DeviceEditorDataModel.DeviceStatus.BAD_VERSION;
                    break;
                }
                else if (getInfoData.Result == CatalogInfoCallCgiResult.NotSupport)      // ネットワークレコーダ以外検知
                {
                    // 規格違い
                    status = DeviceEditorDataModel.DeviceStatus.NOT_SUPPORT;
                    break;
                }
                else if (getInfoData.Result == CatalogInfoCallCgiResult.IdMasterAirRecorder)// 時差出勤の対象機器をID認証モードの設定変更でAIRマスタの解除が必要
                {
                    status = DeviceEditorDataModel.DeviceStatus.IDMASTER_AIR_RECORDER;
                    break;
                }
                else if (getInfoData.Result == CatalogInfoCallCgiResult.EmergencyRecorder)// レコーダが非常体制ONである
                {
                    status = DeviceEditorDataModel.DeviceStatus.EMERGENCY_START;
                    break;
                }
                else if (getInfoData.Result == CatalogInfoCallCgiResult.EmergencyCenter)// センターが非常体制ONである
                {
                    status = DeviceEditorDataModel.DeviceStatus.EMERGENCY_CENTER_START;
                    break;
                }
                else if (getInfoData.Result == CatalogInfoCallCgiResult.IdMasterWaitingChild)// PSP Ver.1.24 対応[T1705-8669]
                {
                    status = DeviceEditorDataModel.DeviceStatus.IDMASTER_WAITINGCHILD_RECOREDER;
                    break;
                }

                // キャンセル処理を行うかの判定
                if (CheckCancel())
                {
                    // キャンセルログ出力
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.DEBUG, string.Format("接続確認：キャンセル. IPAddress:{0} Model Name:{1}", dataModel.IpAddress, dataModel.ModelName));

                    return DeviceEditorDataModel.DeviceStatus.CANCEL;
                }

                // 追加の保存ボタン押下時は進捗表示を行わない
                if (!_isSave)
                {
                    // Quarter step inside the pass. With 5 units, 5 / 4 is 1 under integer
                    // division, so pass 0 reports 1.
                    _bw.ReportProgress(i * progressValue_unit + progressValue_unit / 4);

                    // ----------------------------------------------------
                    // SystemPM1.5A Ver.1.36
                    // 不具合対応[SPM-B4617]
                    // ----------------------------------------------------
                    // キャンセルボタンが押されていた場合
                    if (_isProgressCanceled)
                    {
                        // 処理を中断
                        return DeviceEditorDataModel.DeviceStatus.CANCEL;
                    }
                }

                // ステータス情報の再取得
                getInfoData = GetInfoCgiSender.SendGetInfoCgi(httpConnection, EquipmentHardwareType.Recorder);
                // The second GetInfo call in the same pass is mapped by the same table as the
                // first, with no wait between the two calls.
                if (getInfoData.Result == CatalogInfoCallCgiResult.Success)   // 成功
                {
                    // 対応レコーダ
                    status = DeviceEditorDataModel.DeviceStatus.NORMAL;
                    break;
                }
                else if (getInfoData.Result == CatalogInfoCallCgiResult.UnauthorizedUser ||
                         getInfoData.Result == CatalogInfoCallCgiResult.NonAdministrator)  // 認証エラー
                {
                    // 認証エラー
                    status = DeviceEditorDataModel.DeviceStatus.NO_AUTHORITY;
                    break;
                }
                else if (getInfoData.Result == CatalogInfoCallCgiResult.PasswordLockout)// パスワードロック
                {
                    // パスワードロック
                    status = DeviceEditorDataModel.DeviceStatus.PASSWORD_LOCKOUT;
                    break;
                }
                else if (getInfoData.Result == CatalogInfoCallCgiResult.ConnectionFrequencyError)  // 回線混雑確認
                {
                    // システムが忙しい
                    status = DeviceEditorDataModel.DeviceStatus.BUSY;
                    break;
                }
                else if (getInfoData.Result == CatalogInfoCallCgiResult.BadVersion)     // レコーダバージョン不正
                {
                    // バージョン不正
                    status = DeviceEditorDataModel.DeviceStatus.BAD_VERSION;
                    break;
                }
                else if (getInfoData.Result == CatalogInfoCallCgiResult.NotSupport)      // ネットワークレコーダ以外検知
                {
                    // 規格違い
                    status = DeviceEditorDataModel.DeviceStatus.NOT_SUPPORT;
                    break;
                }
                else if (getInfoData.Result == CatalogInfoCallCgiResult.IdMasterAirRecorder)// 時差出勤の対象機器をID認証モードの設定変更でAIRマスタの解除が必要
                {
                    status = DeviceEditorDataModel.DeviceStatus.IDMASTER_AIR_RECORDER;
                    break;
                }
                else if (getInfoData.Result == CatalogInfoCallCgiResult.EmergencyRecorder)// レコーダが非常体制ONである
                {
                    status = DeviceEditorDataModel.DeviceStatus.EMERGENCY_START;
                    break;
                }
                else if (getInfoData.Result == CatalogInfoCallCgiResult.EmergencyCenter)// センターが非常体制ONである
                {
                    status = DeviceEditorDataModel.DeviceStatus.EMERGENCY_CENTER_START;
                    break;
                }
                else if (getInfoData.Result == CatalogInfoCallCgiResult.IdMasterWaitingChild)// PSP Ver.1.24 対応[T1705-8669]
                {
                    status = DeviceEditorDataModel.DeviceStatus.IDMASTER_WAITINGCHILD_RECOREDER;
                    break;
                }


                // キャンセル処理を行うかの判定
                if (CheckCancel())
                {
                    // キャンセルログ出力
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.DEBUG, string.Format("接続確認：キャンセル. IPAddress:{0} Model Name:{1}", dataModel.IpAddress, dataModel.ModelName));

                    return DeviceEditorDataModel.DeviceStatus.CANCEL;
                }

                // 追加の保存ボタン押下時は進捗表示を行わない
                if (!_isSave)
                {
                    // Half step, e.g. 2 * 5 / 4 = 2 for pass 0 with 5 units per pass.
                    _bw.ReportProgress(i * progressValue_unit + 2 * progressValue_unit / 4);

                    // ----------------------------------------------------
                    // SystemPM1.5A Ver.1.36
                    // 不具合対応[SPM-B4617]
                    // ----------------------------------------------------
                    // キャンセルボタンが押されていた場合
                    if (_isProgressCanceled)
                    {
                        // 処理を中断
                        return DeviceEditorDataModel.DeviceStatus.CANCEL;
                    }
                }

                // インストール言語が設定されている場合はVIサーバーを確認
                if (getInstallLanguage() != "" && getInfoData.Result != CatalogInfoCallCgiResult.Success && ConstantManager.OptionList.Contains(Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction.VISION))
                {
                    //レコーダがエラー（Syscap取得失敗）で全てエラーになるのを防ぐためVIサーバーチェックから行う.
                    LibVIAPILight lib = new LibVIAPILight();
                    // The VI library gets the address, port and user from the same data model but
                    // takes the plain password, not the encoded one used for HTTP.
                    lib.IPAddr = dataModel.IpAddress;
                    lib.Port = (ushort)dataModel.HttpPort;
                    lib.UserName = dataModel.UserName;
                    lib.Password = dataModel.Password;

                    //VIサーバーと通信する為やっているチェックなので直にアクセスさせます.
                    if (lib.Open() == 0)
                    {
                        // Server info is read and the library closed and disposed before the info
                        // is examined, so no library handle is held during the version and serial
                        // checks.
                        ServerInfo info = lib.GetServerInfo();
                        lib.Close();
                        lib.Dispose();
                        lib = null;
                        // With no info, getInfoData keeps the last failing GetInfo result, and the
                        // dispatch below re-evaluates that result.
                        if (info != null)
                        {
                            string Version = info.Version;
                            // Version is expected as four dot-separated parts. Any other count
                            // ends the retry loop with INVALID_VERSION.
                            string[] sp = Version.Split('.');
                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.DEBUG, "workProgressDialog_DoWork ：VI Version = " + Version);
                            //6.2.18.1の段階でnanが動くので.
                            int[] VerValue = new int[] { 6, 2, 18, 1 };
                            // Declared outside the loop because its final value carries the
                            // outcome: below 4 means accepted, 4 means rejected.
                            int index = 0;

                            //桁数が合わない場合はバージョン不正とする.
                            if (sp.Length != VerValue.Length)
                            {
                                status = DeviceEditorDataModel.DeviceStatus.INVALID_VERSION;
                                // This break is outside the inner for, so it ends the whole retry
                                // loop and INVALID_VERSION is the returned status.
                                break;
                            }

                            for (index = 0; index < VerValue.Length; index++)
                            {
                                int iv;
                                // A part that does not parse is passed over and comparison moves
                                // on. If that happens on the last part, the loop runs out with
                                // index 4 and the version is rejected.
                                if (int.TryParse(sp[index], out iv))
                                {
                                    // A greater component settles acceptance at once. An equal
                                    // component is decisive only at the last position, where it
                                    // means an exact match.
                                    if (iv > VerValue[index] || (iv == VerValue[index] && index == VerValue.Length - 1))
                                    {
                                        break;
                                    }
                                    else if (iv < VerValue[index])
                                    {
                                        // A lower component marks the version as too old.
                                        index = VerValue.Length;
                                        // Forcing index to the array length lets the single check
                                        // below handle both a too-old version and a loop that ran
                                        // out.
                                        break;
                                    }
                                }
                            }
                            // Leaves the retry loop with INVALID_VERSION and is not retried.
                            if (index >= VerValue.Length)
                            {
                                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.DEBUG, "workProgressDialog_DoWork ★VIサーバーのバージョン不正の為終了");
                                status = DeviceEditorDataModel.DeviceStatus.INVALID_VERSION;
                                break;
                            }

                            //serialからMac_Addressに変換して、規格部分を作成
                            string MAC_Address = null;
                            // Serial parsing and slicing share one try, so a bad format or a
                            // serial shorter than 12 characters both end up in the catch.
                            try
                            {
                                // Parse is called only to validate the serial format and its
                                // return value is discarded. On a bad format it throws into the
                                // catch below.
                                System.Net.NetworkInformation.PhysicalAddress.Parse(info.ServerSerial);
                                // Slices the serial into six two-character pairs joined by
                                // hyphens, e.g. "0011AABBCCDD" becomes "00-11-AA-BB-CC-DD".
                                MAC_Address = string.Format("{0:X2}-{1:X2}-{2:X2}-{3:X2}-{4:X2}-{5:X2}",
                                    info.ServerSerial.Substring(0, 2),
                                    info.ServerSerial.Substring(2, 2),
                                    info.ServerSerial.Substring(4, 2),
                                    info.ServerSerial.Substring(6, 2),
                                    info.ServerSerial.Substring(8, 2),
                                    info.ServerSerial.Substring(10, 2));
                            }
                            catch (System.Exception)
                            {
                                // A serial that cannot become a MAC address is reported with the
                                // same INVALID_VERSION status as a bad version and also ends the
                                // retry loop.
                                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.DEBUG, "workProgressDialog_DoWork ★VIサーバーのMACアドレス不正の為終了 mac=" + info.ServerSerial);
                                status = DeviceEditorDataModel.DeviceStatus.INVALID_VERSION;// S0_01E 標準Ver.1.03対応
                                break;
                            }
                            // A fixed model name and hardware and firmware versions stand in for
                            // values the VI server does not supply through GetInfo.
                            string Name = "VideoInsight IP Server";
                            string HwVer = "1.00";
                            string FwVer = "1.00";

                            // The MAC address from the serial is the only server-specific field in
                            // the item.
                            GetInfoItem item = new GetInfoItem(MAC_Address, Name, HwVer, FwVer);
                            // Replaces the failed CGI result with a synthetic success, so the
                            // dispatch below reports NORMAL and the caller receives this item.
                            getInfoData = new GetInfoData(CatalogInfoCallCgiResult.Success, item);
                        }
                    }

                    // Same mapping as after each GetInfo call, now applied to either the synthetic
                    // result or the unchanged earlier one.
                    if (getInfoData.Result == CatalogInfoCallCgiResult.Success)   // 成功
                    {
                        // 対応レコーダ
                        status = DeviceEditorDataModel.DeviceStatus.NORMAL;

                        break;
                    }
                    else if (getInfoData.Result == CatalogInfoCallCgiResult.UnauthorizedUser ||
                             getInfoData.Result == CatalogInfoCallCgiResult.NonAdministrator)  // 認証エラー
                    {
                        // 認証エラー
                        status = DeviceEditorDataModel.DeviceStatus.NO_AUTHORITY;

                        break;
                    }
                    else if (getInfoData.Result == CatalogInfoCallCgiResult.PasswordLockout)// パスワードロック
                    {
                        // パスワードロック
                        status = DeviceEditorDataModel.DeviceStatus.PASSWORD_LOCKOUT;

                        break;
                    }
                    else if (getInfoData.Result == CatalogInfoCallCgiResult.ConnectionFrequencyError)  // 回線混雑確認
                    {
                        // システムが忙しい
                        status = DeviceEditorDataModel.DeviceStatus.BUSY;

                        break;
                    }
                    else if (getInfoData.Result == CatalogInfoCallCgiResult.BadVersion)     // レコーダバージョン不正
                    {
                        // バージョン不正
                        status = DeviceEditorDataModel.DeviceStatus.BAD_VERSION;

                        break;
                    }
                    else if (getInfoData.Result == CatalogInfoCallCgiResult.NotSupport)      // ネットワークレコーダ以外検知
                    {
                        // 規格違い
                        status = DeviceEditorDataModel.DeviceStatus.NOT_SUPPORT;

                        break;
                    }
                    else if (getInfoData.Result == CatalogInfoCallCgiResult.IdMasterAirRecorder)// 時差出勤の対象機器をID認証モードの設定変更でAIRマスタの解除が必要
                    {
                        status = DeviceEditorDataModel.DeviceStatus.IDMASTER_AIR_RECORDER;
                        break;
                    }
                    else if (getInfoData.Result == CatalogInfoCallCgiResult.EmergencyRecorder)// レコーダが非常体制ONである
                    {
                        status = DeviceEditorDataModel.DeviceStatus.EMERGENCY_START;
                        break;
                    }
                    else if (getInfoData.Result == CatalogInfoCallCgiResult.EmergencyCenter)// センターが非常体制ONである
                    {
                        status = DeviceEditorDataModel.DeviceStatus.EMERGENCY_CENTER_START;
                        break;
                    }
                    else if (getInfoData.Result == CatalogInfoCallCgiResult.IdMasterWaitingChild)// PSP Ver.1.24 対応[T1705-8669]
                    {
                        status = DeviceEditorDataModel.DeviceStatus.IDMASTER_WAITINGCHILD_RECOREDER;
                        break;
                    }

                    // キャンセル処理を行うかの判定
                    if (CheckCancel())
                    {
                        // キャンセルログ出力
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.DEBUG, string.Format("接続確認：キャンセル. IPAddress:{0} Model Name:{1}", dataModel.IpAddress, dataModel.ModelName));

                        return DeviceEditorDataModel.DeviceStatus.CANCEL;
                    }

                    // 追加の保存ボタン押下時は進捗表示を行わない
                    if (!_isSave)
                    {
                        // Three-quarter step, e.g. 3 * 5 / 4 = 3 for pass 0. It is reported only
                        // when the VI check ran, and the retry wait follows it.
                        _bw.ReportProgress(i * progressValue_unit + 3 * progressValue_unit / 4);

                        // キャンセルボタンが押されていた場合
                        if (_isProgressCanceled)
                        {
                            // 処理を中断
                            return DeviceEditorDataModel.DeviceStatus.CANCEL;
                        }
                    }
                }

                // 機能変更ID0925対応 ここから

                // リトライの間隔時間を設定
                Thread.Sleep(retryWaitTime);

                // 機能変更ID0925対応 ここまで
            }

            // 取得結果なし
            if (getInfoData == null)
            {
                // 接続失敗
                status = DeviceEditorDataModel.DeviceStatus.INVALIID_IOADDRESS;
            }

            // 成功判定
            else if (!this.CheckResult(getInfoData.Result))
            {
                // The logged status is the value reached in the loop, before the NORMAL correction
                // below.
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.DEBUG, string.Format("GetInfo取得失敗 Status:{0} IPAddress:{1} Model Name:{2}", status, dataModel.IpAddress, dataModel.ModelName));

                // 正常の場合はエラーに変更
                if (status == DeviceEditorDataModel.DeviceStatus.NORMAL)
                {
                    // Only NORMAL is overridden. Any failure status from the loop is kept so its
                    // specific reason reaches the caller.
                    status = DeviceEditorDataModel.DeviceStatus.INVALIID_IOADDRESS;
                }
            }

            // 追加の保存ボタン押下時は進捗表示を行わない
            if (!_isSave)
            {
                // Fills the bar to the full 20 units reserved for this check, whether the check
                // succeeded or failed.
                _bw.ReportProgress(20);
            }

            // Callers get CANCEL only through the early returns inside the loop, never from here.
            return status;
        }
        #endregion

        #region レコーダモデル名確認
        //////////////////////////////////////////////////////////////////
        /// <summary>レコーダモデル名確認</summary>
        /// <param name="getInfoData">GetInfo取得結果</param>
        /// <returns>レコーダステータス</returns>
        //////////////////////////////////////////////////////////////////
        private DeviceEditorDataModel.DeviceStatus CheckModelRecorder(GetInfoData getInfoData)
        {
            // エラー発生のレコーダステータスを初期化
            DeviceEditorDataModel.DeviceStatus status = DeviceEditorDataModel.DeviceStatus.INVALIID_IOADDRESS;

            // A new checker is made per call, and its Result property is read after
            // CheckCatalogName to tell why a false return happened.
            EquipmentCatalogSetting client = new EquipmentCatalogSetting();

            // カタログ名チェック
            if (client.CheckCatalogName(getInfoData.Item))
            {
                // チェック成功
                status = DeviceEditorDataModel.DeviceStatus.NORMAL;
            }
            else if (client.Result == EquipmentCatalogSetting.ResultType.NotSupport)
            {
                // 規格違い
                status = DeviceEditorDataModel.DeviceStatus.INVALIDEQUIPMENTKIND;
            }
            else if (client.Result == EquipmentCatalogSetting.ResultType.BadVersion)
            {
                // バージョン不正
                status = DeviceEditorDataModel.DeviceStatus.INVALID_VERSION;
            }
            else
            {
                // チェック失敗
                status = DeviceEditorDataModel.DeviceStatus.INVALID_MODELNAME;
            }

            // Any failure reason other than NotSupport or BadVersion is reported as
            // INVALID_MODELNAME.
            return status;
        }
        #endregion

        #region レコーダ認証確認
        //////////////////////////////////////////////////////////////////
        /// <summary>レコーダ認証確認</summary>
        /// <param name="dataModel">データモデル</param>
        /// <returns>レコーダステータス</returns>
        //////////////////////////////////////////////////////////////////
        private DeviceEditorDataModel.DeviceStatus CheckAuthorizationRecorder(HttpConnection httpConnection, EquipmentSettingDataModel dataModel)
        {
            // エラー発生のレコーダステータスを初期化
            DeviceEditorDataModel.DeviceStatus status = DeviceEditorDataModel.DeviceStatus.INVALIID_IOADDRESS;

            // LogOn/LogOff時に必要な情報を取得する
            RecorderBinFileComponent recorderMacroManager = new RecorderBinFileComponent();

            // レコーダー BINファイル管理クラスを作る為 リモ化のメソッドを呼び出す           
            string recorderuid = string.Empty;	// PSP Ver.1.66 機能変更ID0907対応

            // Logs on with the encoded password and, on success, returns a recorder UID through
            // the out parameter.
            LogOnResult result = recorderMacroManager.GetRecorderUid(
                    httpConnection,
                    dataModel.UserName,
                    SecureStringConverter.Encode(dataModel.Password),
                    out recorderuid);

            // 成功
            if (result == LogOnResult.SUCCESS)
            {
                // 取得したUIDを解放
                SendCgiForEquipmentSetting sendCgiFor = new SendCgiForEquipmentSetting(dataModel.UserName, dataModel.Password, dataModel.Password);
                // The UID is needed only to prove that log-on works, so it is released at once
                // before reporting NORMAL.
                sendCgiFor.ReleaseRecorderUId(httpConnection, recorderuid);

                // 対応レコーダ
                status = DeviceEditorDataModel.DeviceStatus.NORMAL;
            }
            else if (result == LogOnResult.OTHER_CONNECTED_WHILE_IDMASTER_STANDBY)  // PSP Ver.1.13対応[T1509-5866]
            {
                // 時差出勤の対象機器をID認証モードの設定変更でAIRマスタの解除が必要
                status = DeviceEditorDataModel.DeviceStatus.IDMASTER_AIR_RECORDER;
            }
            else if (result == LogOnResult.OTHER_CONNECTED_RECORDER_EMERGENCY)   // PSP Ver.1.4A Ver.1.20 機能変更ID1023対応
            {
                // レコーダが非常体制ONである
                status = DeviceEditorDataModel.DeviceStatus.EMERGENCY_START;
            }
            else if (result == LogOnResult.OTHER_CONNECTED_CENTER_EMERGENCY)     // PSP Ver.1.4A Ver.1.20 機能変更ID1023対応
            {
                // センターが非常体制ONである
                status = DeviceEditorDataModel.DeviceStatus.EMERGENCY_CENTER_START;
            }
            else if (result == LogOnResult.OTHER_CONNECTED_WHILE_IDMASTER_WAITINGCHILD)  // PSP Ver.1.24 対応[T1705-8669]
            {
                // ACDAの待機子状態
                status = DeviceEditorDataModel.DeviceStatus.IDMASTER_WAITINGCHILD_RECOREDER;
            }
            else
            {
                // アカウント管理ユーザ、ユーザの場合
                status = DeviceEditorDataModel.DeviceStatus.PASSWORD_LOCKOUT;
            }

            // Every log-on failure not named above, including wrong credentials, is reported as
            // PASSWORD_LOCKOUT here, unlike the setup variant.
            return status;
        }
        #endregion

        //-------------------------------------------------------------------
        // SystemPM1.5A Ver.1.10
        // 対応機種追加により、レコーダ設定処理を追加(機能変更:0002, 要望漏れ対応:0001)
        //-------------------------------------------------------------------
        #region レコーダ認証確認
        //////////////////////////////////////////////////////////////////
        /// <summary>レコーダ認証確認</summary>
        /// <param name="dataModel">データモデル</param>
        /// <returns>レコーダステータス</returns>
        //////////////////////////////////////////////////////////////////
        private DeviceEditorDataModel.DeviceStatus CheckAuthorizationRecorderSetup(HttpConnection httpConnection, EquipmentSettingDataModel dataModel)
        {
            // エラー発生のレコーダステータスを初期化
            DeviceEditorDataModel.DeviceStatus status = DeviceEditorDataModel.DeviceStatus.INVALIID_IOADDRESS;

            // LogOn/LogOff時に必要な情報を取得する
            RecorderBinFileComponent recorderMacroManager = new RecorderBinFileComponent();

            // レコーダー BINファイル管理クラスを作る為 リモ化のメソッドを呼び出す           
            string recorderuid = string.Empty;	// PSP Ver.1.66 機能変更ID0907対応

            // Same log-on as CheckAuthorizationRecorder, but the results below are mapped with
            // more detail.
            LogOnResult result = recorderMacroManager.GetRecorderUid(
                    httpConnection,
                    dataModel.UserName,
                    SecureStringConverter.Encode(dataModel.Password),
                    out recorderuid);

            // 成功
            if (result == LogOnResult.SUCCESS)
            {
                // 取得したUIDを解放
                SendCgiForEquipmentSetting sendCgiFor = new SendCgiForEquipmentSetting(dataModel.UserName, dataModel.Password, dataModel.Password);
                // Releases the UID taken by the log-on above, as in the non-setup variant.
                sendCgiFor.ReleaseRecorderUId(httpConnection, recorderuid);

                // 対応レコーダ
                status = DeviceEditorDataModel.DeviceStatus.NORMAL;
            }
            else if (result == LogOnResult.LOG_EQ_PASS)
            {
                // 「userconf.ini」の「UserDefaultPassword」と同一
                status = DeviceEditorDataModel.DeviceStatus.NO_AUTHORITY;
            }
            else if (result == LogOnResult.LOG_ON_RETRY)
            {
                // パスワードロック
                status = DeviceEditorDataModel.DeviceStatus.PASSWORD_LOCKOUT;
            }
            else if (result == LogOnResult.OTHER_CONNECTED_WHILE_IDMASTER_STANDBY)
            {
                // 時差出勤の対象機器をID認証モードの設定変更でAIRマスタの解除が必要
                status = DeviceEditorDataModel.DeviceStatus.IDMASTER_AIR_RECORDER;
            }
            else if (result == LogOnResult.OTHER_CONNECTED_RECORDER_EMERGENCY)   // PSP Ver.1.4A Ver.1.20 機能変更ID1023対応
            {
                // レコーダが非常体制ONである
                status = DeviceEditorDataModel.DeviceStatus.EMERGENCY_START;
            }
            else if (result == LogOnResult.OTHER_CONNECTED_CENTER_EMERGENCY)     // PSP Ver.1.4A Ver.1.20 機能変更ID1023対応
            {
                // センターが非常体制ONである
                status = DeviceEditorDataModel.DeviceStatus.EMERGENCY_CENTER_START;
            }
            else if (result == LogOnResult.OTHER_CONNECTED_WHILE_IDMASTER_WAITINGCHILD)
            {
                // ACDAの待機子状態
                status = DeviceEditorDataModel.DeviceStatus.IDMASTER_WAITINGCHILD_RECOREDER;

            }
            else
            {
                // アカウント管理ユーザ、ユーザの場合
                status = DeviceEditorDataModel.DeviceStatus.NO_AUTHORITY;
            }

            // Unlisted failures map to NO_AUTHORITY here. Only LOG_ON_RETRY produces
            // PASSWORD_LOCKOUT.
            return status;
        }
        #endregion
    }
}
