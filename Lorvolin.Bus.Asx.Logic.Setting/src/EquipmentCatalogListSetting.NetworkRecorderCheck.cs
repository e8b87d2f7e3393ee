/*
 * Probes a network recorder for its capability information and turns the outcome into a
 * DeviceStatus for the equipment catalog list. CheckNetworkRecorder runs up to 1 + httpRetryCount
 * rounds. In each round it polls for cancellation and calls the info CGI twice over the caller's
 * HttpConnection, stopping at the first result that maps to a definite status. If neither call
 * gives one, and a language and the VIP60_2_12_Interface option are present, it asks a server
 * through LibVIAPILight, checks its version and serial, and can build a successful GetInfoData
 * from them. The last GetInfoData goes back through the ref parameter, and a final CheckResult
 * pass can demote OK to CommunicationNG.
 */
using System;
using Lorvolin.Bus.Asx.Logic.DataModel;
using System.Threading;
using System.Net;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using CALRIVEX.Lib.VIApi;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 機器カタログ一覧の設定を行うクラス
    /// </summary>
    public partial class EquipmentCatalogListSetting
    {
        /// <summary>
        /// 通信エラー時のリトライ待ち時間
        /// </summary>

        /// <summary>
        /// ネットワークレコーダーとの接続状態を確認します
        /// </summary>
        /// <param name="httpConnection">通信クラス</param>
        /// <param name="httpRetryCount">再通信回数</param>
        /// <param name="httpRetryWaitTime">再通信迄の待ち時間</param>
        /// <param name="dataModel">機器設定データモデル</param>
        /// <param name="getInfoData">機器情報</param>
        /// <returns>機器の状態</returns>
        private DeviceStatus CheckNetworkRecorder
            (HttpConnection httpConnection
            , int httpRetryCount
            , int httpRetryWaitTime
            , EquipmentSettingDataModel dataModel
            , ref GetInfoData getInfoData)
        {
            // 機器接続状態を初期化
            DeviceStatus deviceStatus = DeviceStatus.CommunicationNG;
            // Clearing the ref argument lets the check after the loop detect that no CGI call was
            // made, which happens only when 1 + httpRetryCount is zero or less. deviceStatus is
            // then set to AuthenticationNG, so if no result in any round maps to a status, the
            // method ends with AuthenticationNG rather than CommunicationNG.
            getInfoData = null;

            // 機器の接続認証状態を接続不可とする
            deviceStatus = DeviceStatus.AuthenticationNG;

            // 機器と接続認証を試みる回数分ループ
            for (int i = 0; i < 1 + httpRetryCount; i++)
            {
                // キャンセル処理かどうか確認
                if (CheckCancel())
                {
                    // ログ出力
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO,
                                 string.Format("接続確認：キャンセル. IPAddress:{0} Model Name:{1}"
                                            , dataModel.IpAddress, dataModel.ModelName));
                    // Cancellation returns at once and skips the checks after the loop;
                    // getInfoData keeps whatever the previous call left, which is null when
                    // cancelled before the first call.
                    return DeviceStatus.Canceled;
                }

                // 情報取得ＣＧＩ呼び出し
                getInfoData = GetInfoCgiSender.SendGetInfoCgiForCapability
                                        (httpConnection);

                // 情報取得処理結果が「ＯＫ」の場合
                if (getInfoData.Result == CatalogInfoCallCgiResult.Success)
                {
                    // ＯＫステータスを機器の接続認証状態に設定
                    deviceStatus = DeviceStatus.OK;
                    // Each break in these chains ends the whole retry loop, so a mapped answer
                    // from the device is never retried; only a result outside the chain falls
                    // through to the second call of the round.
                    break;
                }
                // 情報取得処理結果が「弁政認証失敗」又は「認証失敗」の場合
                else if (getInfoData.Result == CatalogInfoCallCgiResult.AuthenticationError
                       || getInfoData.Result == CatalogInfoCallCgiResult.CgiError)
                {
                    // 認証失敗ステータスを機器の接続認証状態に設定
                    deviceStatus = DeviceStatus.AuthenticationNG;
                    // CgiError is mapped together with AuthenticationError, so a CGI-level error
                    // is reported as an authentication failure and is not retried.
                    break;
                }
                // USERアカウントでアクセスした場合
                else if (getInfoData.Result == CatalogInfoCallCgiResult.AuthClassLimit)
                {
                    // 認証失敗ステータスを機器の接続認証状態に設定
                    deviceStatus = DeviceStatus.AuthClassLimit;
                    // AuthClassLimit gets its own status instead of AuthenticationNG, so a
                    // rejected account class stays distinguishable from a failed login in the
                    // returned value.
                    break;
                }
                // パリティチェックエラーの場合
                else if (getInfoData.Result == CatalogInfoCallCgiResult.ParityCheckError)
                {
                    // パリティエラーステータスを機器の接続認証状態に設定
                    deviceStatus = DeviceStatus.CompleteParityError;
                    break;
                }
                // 接続待ちエラーの場合
                else if (getInfoData.Result == CatalogInfoCallCgiResult.ConectionWaitError)
                {
                    // 接続待ちエラーステータスを機器の接続認証状態に設定
                    deviceStatus = DeviceStatus.ConnectionWaitError;
                    break;
                }
                // ISLARM非対応機器の場合
                else if (getInfoData.Result == CatalogInfoCallCgiResult.NotSupportISLARM)
                {
                    // ISLARM非対応ステータスを機器の接続認証状態に設定
                    deviceStatus = DeviceStatus.NotSupportISLARM;
                    break;
                }
                // Biz-PFファイル展開待ちの場合
                else if (getInfoData.Result == CatalogInfoCallCgiResult.PfWaitingResult)
                {
                    // Biz-PF待ちステータスを機器の接続認証状態に設定
                    deviceStatus = DeviceStatus.BizpfWaiting;
                    // Each of the four Biz-PF waiting results maps to its own status and ends the
                    // loop at once instead of being retried here.
                    break;
                }
                // Biz-PF配信理由：アップグレード待ちの場合
                else if (getInfoData.Result == CatalogInfoCallCgiResult.PfWaitingUpgradeResult)
                {
                    // Biz-PF待ちステータスを機器の接続認証状態に設定
                    deviceStatus = DeviceStatus.BizpfUpgradeWaiting;
                    break;
                }
                // Biz-PF配信理由：おてもと品質向上対応等の待ちの場合
                else if (getInfoData.Result == CatalogInfoCallCgiResult.PfWaitingIssueResult)
                {
                    // Biz-PF待ちステータスを機器の接続認証状態に設定
                    deviceStatus = DeviceStatus.BizpfIssueWaiting;
                    break;
                }
                // Biz-PFファイル展開完了待ちの場合
                else if (getInfoData.Result == CatalogInfoCallCgiResult.PfDecompWaitingResult)
                {
                    // Biz-PF待ちステータスを機器の接続認証状態に設定
                    deviceStatus = DeviceStatus.BizpfDecompWaiting;
                    break;
                }

                // キャンセル処理かどうか確認
                if (CheckCancel())
                {
                    // ロギング
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO,
                            string.Format("接続確認：キャンセル. IPAddress:{0} Model Name:{1}"
                                                , dataModel.IpAddress, dataModel.ModelName));
                    // Same cancellation exit as above, placed between the first and the second CGI
                    // call of a round, which follow each other without any wait.
                    return DeviceStatus.Canceled;
                }

                // 情報取得ＣＧＩ呼び出し
                getInfoData = GetInfoCgiSender.SendGetInfoCgiForCapability
                                         (httpConnection);

                // 情報取得処理結果が「ＯＫ」の場合
                if (getInfoData.Result == CatalogInfoCallCgiResult.Success)
                {
                    // ＯＫステータスを機器の接続認証状態に設定
                    deviceStatus = DeviceStatus.OK;
                    // The second call's result goes through the same mapping as the first. With
                    // httpRetryCount = 2 the loop can issue up to six CGI calls and sleep for
                    // _retryWaitTime up to three times, once after every round that reaches its
                    // end.
                    break;
                }
                // 情報取得処理結果が「弁政認証失敗」又は「認証失敗」の場合
                else if (getInfoData.Result == CatalogInfoCallCgiResult.AuthenticationError
                      || getInfoData.Result == CatalogInfoCallCgiResult.CgiError)
                {
                    // 認証失敗ステータスを機器の接続認証状態に設定
                    deviceStatus = DeviceStatus.AuthenticationNG;
                    break;
                }
                // USERアカウントでアクセスした場合
                else if (getInfoData.Result == CatalogInfoCallCgiResult.AuthClassLimit)
                {
                    // 認証失敗ステータスを機器の接続認証状態に設定
                    deviceStatus = DeviceStatus.AuthClassLimit;
                    break;
                }
                // パリティチェックエラーの場合
                else if (getInfoData.Result == CatalogInfoCallCgiResult.ParityCheckError)
                {
                    // パリティエラーステータスを機器の接続認証状態に設定
                    deviceStatus = DeviceStatus.CompleteParityError;
                    break;
                }
                // 接続待ちエラーの場合
                else if (getInfoData.Result == CatalogInfoCallCgiResult.ConectionWaitError)
                {
                    // 接続待ちエラーステータスを機器の接続認証状態に設定
                    deviceStatus = DeviceStatus.ConnectionWaitError;
                    break;
                }
                // ISLARM非対応機器の場合
                else if (getInfoData.Result == CatalogInfoCallCgiResult.NotSupportISLARM)
                {
                    // ISLARM非対応ステータスを機器の接続認証状態に設定
                    deviceStatus = DeviceStatus.NotSupportISLARM;
                    break;
                }
                // Biz-PFファイル展開待ちの場合
                else if (getInfoData.Result == CatalogInfoCallCgiResult.PfWaitingResult)
                {
                    // Biz-PF待ちステータスを機器の接続認証状態に設定
                    deviceStatus = DeviceStatus.BizpfWaiting;
                    break;
                }
                // Biz-PF配信理由：アップグレード待ちの場合
                else if (getInfoData.Result == CatalogInfoCallCgiResult.PfWaitingUpgradeResult)
                {
                    // Biz-PF待ちステータスを機器の接続認証状態に設定
                    deviceStatus = DeviceStatus.BizpfUpgradeWaiting;
                    break;
                }
                // Biz-PF配信理由：おてもと品質向上対応等の待ちの場合
                else if (getInfoData.Result == CatalogInfoCallCgiResult.PfWaitingIssueResult)
                {
                    // Biz-PF待ちステータスを機器の接続認証状態に設定
                    deviceStatus = DeviceStatus.BizpfIssueWaiting;
                    break;
                }
                // Biz-PFファイル展開完了待ちの場合
                else if (getInfoData.Result == CatalogInfoCallCgiResult.PfDecompWaitingResult)
                {
                    // Biz-PF待ちステータスを機器の接続認証状態に設定
                    deviceStatus = DeviceStatus.BizpfDecompWaiting;
                    break;
                }

                // キャンセル処理かどうか確認
                if (CheckCancel())
                {
                    // ロギング
                    APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO
                              , string.Format("接続確認：キャンセル. IPAddress:{0} Model Name:{1}"
                                                , dataModel.IpAddress, dataModel.ModelName));
                    // This check comes before the VI fallback, which runs only when the install
                    // language lookup returns a non-empty string, the CGI result is not Success,
                    // and the option list holds VIP60_2_12_Interface.
                    return DeviceStatus.Canceled;
                }
                //VIsever                                     
                if (getInstallLanguage() != "" && //ローカルの言語種類が取得できた場合
                    getInfoData.Result != CatalogInfoCallCgiResult.Success &&
                    ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VIP60_2_12_Interface))
                {
                    //相互接続オプションライセンスが登録さている場合
                    LibVIAPILight libVIAPILight = new LibVIAPILight();
                    // The fallback reuses the IP address, HTTP port, user name and password held
                    // in the data model for the CGI device.
                    libVIAPILight.IPAddr = dataModel.IpAddress;  //IPアドレス
                    libVIAPILight.Port = (ushort)(dataModel.HttpPort);   //ポート番号
                    libVIAPILight.UserName = dataModel.UserName; //ログイン名
                    libVIAPILight.Password = dataModel.Password;  //パスワード
                    // Open returning zero counts as success. Any other value skips the server
                    // query and leaves getInfoData as the unmapped CGI result, so the round goes
                    // on to the sleep.
                    if (libVIAPILight.Open() == 0)
                    {//VIServerへの通信接続が成功した場合
                        //Viserverから情報を取得
                        ServerInfo serverInfo = libVIAPILight.GetServerInfo();
                        // The connection is closed and disposed right after GetServerInfo, before
                        // the returned data is inspected, so none of the later breaks in this
                        // block leave it open.
                        libVIAPILight.Close();
                        libVIAPILight.Dispose();
                        libVIAPILight = null;
                        // A null ServerInfo is handled like a failed Open: getInfoData stays the
                        // CGI result, nothing below matches it, and the round ends with the cancel
                        // check and the sleep.
                        if (serverInfo != null)
                        {//情報が取得できた場合
                            // The version is logged before validation, so a rejected version still
                            // appears in the log.
                            string ver = serverInfo.Version;
                            string[] vers = ver.Split('.');
                            APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ：VI Version = " + ver);
                            // verint holds the lowest accepted version, compared part by part from
                            // the most significant part down.
                            int[] verint = { 6, 2, 18, 1 };
                            int n = 0;
                            // The version must have exactly four dot-separated parts; a string
                            // such as 6.2 breaks out of the retry loop with IllegalViServerInfo.
                            if (vers.Length != 4)
                            {
                                deviceStatus = DeviceStatus.IllegalViServerInfo;
                                break;
                            }

                            for (n = 0; n < verint.Length; n++)
                            {
                                //数字以外のバージョンの場合も不正ととする
                                int versionPart = 0;
                                // A part that is not an integer, such as the x in 6.2.x.1, is
                                // rejected the same way as a part below the minimum.
                                if (!int.TryParse(vers[n], out versionPart) || versionPart < verint[n])
                                {
                                    n = verint.Length;
                                    break;
                                }
                                // A larger part decides in the server's favour without looking at
                                // lower parts; an equal last part means the version equals the
                                // minimum, which is accepted.
                                if (versionPart > verint[n] || n == verint.Length - 1)
                                    break;
                            }
                            if (n >= verint.Length)
                            {
                                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★VIサーバーのバージョン不正の為終了");
                                deviceStatus = DeviceStatus.IllegalViServerInfo;
                                // This break leaves the retry loop, not just the comparison loop,
                                // so a server below the minimum version is not queried again.
                                break;
                            }
                            //viから取得した情報をMACアドレス、タイプ名、バージョンに変換
                            //タイプ名＝VideoInsight IP Server
                            //バージョン＝1.00

                            string mac = null;
                            try
                            {
                                // Parse is called only for its exception: the parsed address is
                                // discarded, and a serial it refuses sends control to the catch
                                // below.
                                System.Net.NetworkInformation.PhysicalAddress.Parse(serverInfo.ServerSerial);
                                // The serial's first twelve characters are split into six
                                // two-character groups joined by hyphens, so 001122AABBCC becomes
                                // 00-11-22-AA-BB-CC. X2 has no effect on string arguments, so
                                // letter case is kept. A serial shorter than twelve characters
                                // makes Substring throw.
                                mac = string.Format("{0:X2}-{1:X2}-{2:X2}-{3:X2}-{4:X2}-{5:X2}",
                                serverInfo.ServerSerial.Substring(0, 2),
                                serverInfo.ServerSerial.Substring(2, 2),
                                serverInfo.ServerSerial.Substring(4, 2),
                                serverInfo.ServerSerial.Substring(6, 2),
                                serverInfo.ServerSerial.Substring(8, 2),
                                serverInfo.ServerSerial.Substring(10, 2));
                            }
                            catch (System.Exception)
                            {
                                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO, "workProgressDialog_DoWork ★VIサーバーのMACアドレス不正の為終了 mac=" + serverInfo.ServerSerial);
                                deviceStatus = DeviceStatus.IllegalViServerInfo;
                                // A break inside the catch still leaves the retry loop, so a bad
                                // serial ends the check with IllegalViServerInfo.
                                break;
                            }

                            // The item built from the server uses the formatted MAC, a fixed type
                            // name and fixed version strings instead of values read from a CGI
                            // reply.
                            GetInfoItem getInfoItem = new GetInfoItem(mac, "VideoInsight IP Server", "1.00", "1.00");
                            // Replacing getInfoData with a Success result makes the mapping below
                            // set OK and hands this item back to the caller through the ref
                            // parameter.
                            getInfoData = new GetInfoData(CatalogInfoCallCgiResult.Success, getInfoItem);
                        }
                    }

                    // 情報取得処理結果が「ＯＫ」の場合
                    if (getInfoData.Result == CatalogInfoCallCgiResult.Success)
                    {
                        // ＯＫステータスを機器の接続認証状態に設定
                        deviceStatus = DeviceStatus.OK;
                        // Reaching OK here means the VI server passed the version and serial
                        // checks, since getInfoData is replaced with a Success result only at that
                        // point and this block is entered only when the CGI result was not
                        // Success.
                        break;
                    }
                    // 情報取得処理結果が「弁政認証失敗」又は「認証失敗」の場合
                    else if (getInfoData.Result == CatalogInfoCallCgiResult.AuthenticationError
                           || getInfoData.Result == CatalogInfoCallCgiResult.CgiError)
                    {
                        // 認証失敗ステータスを機器の接続認証状態に設定
                        deviceStatus = DeviceStatus.AuthenticationNG;
                        break;
                    }
                    // USERアカウントでアクセスした場合
                    else if (getInfoData.Result == CatalogInfoCallCgiResult.AuthClassLimit)
                    {
                        // 認証失敗ステータスを機器の接続認証状態に設定
                        deviceStatus = DeviceStatus.AuthClassLimit;
                        break;
                    }
                    // パリティチェックエラーの場合
                    else if (getInfoData.Result == CatalogInfoCallCgiResult.ParityCheckError)
                    {
                        // パリティエラーステータスを機器の接続認証状態に設定
                        deviceStatus = DeviceStatus.CompleteParityError;
                        break;
                    }
                    // 接続待ちエラーの場合
                    else if (getInfoData.Result == CatalogInfoCallCgiResult.ConectionWaitError)
                    {
                        // 接続待ちエラーステータスを機器の接続認証状態に設定
                        deviceStatus = DeviceStatus.ConnectionWaitError;
                        break;
                    }
                    // ISLARM非対応機器の場合
                    else if (getInfoData.Result == CatalogInfoCallCgiResult.NotSupportISLARM)
                    {
                        // ISLARM非対応ステータスを機器の接続認証状態に設定
                        deviceStatus = DeviceStatus.NotSupportISLARM;
                        break;
                    }
                    // Biz-PFファイル展開待ちの場合
                    else if (getInfoData.Result == CatalogInfoCallCgiResult.PfWaitingResult)
                    {
                        // Biz-PF待ちステータスを機器の接続認証状態に設定
                        deviceStatus = DeviceStatus.BizpfWaiting;
                        break;
                    }
                    // Biz-PF配信理由：アップグレード待ちの場合
                    else if (getInfoData.Result == CatalogInfoCallCgiResult.PfWaitingUpgradeResult)
                    {
                        // Biz-PF待ちステータスを機器の接続認証状態に設定
                        deviceStatus = DeviceStatus.BizpfUpgradeWaiting;
                        break;
                    }
                    // Biz-PF配信理由：おてもと品質向上対応等の待ちの場合
                    else if (getInfoData.Result == CatalogInfoCallCgiResult.PfWaitingIssueResult)
                    {
                        // Biz-PF待ちステータスを機器の接続認証状態に設定
                        deviceStatus = DeviceStatus.BizpfIssueWaiting;
                        break;
                    }
                    // Biz-PFファイル展開完了待ちの場合
                    else if (getInfoData.Result == CatalogInfoCallCgiResult.PfDecompWaitingResult)
                    {
                        // Biz-PF待ちステータスを機器の接続認証状態に設定
                        deviceStatus = DeviceStatus.BizpfDecompWaiting;
                        break;
                    }
                    // キャンセル処理かどうか確認
                    if (CheckCancel())
                    {
                        // ロギング
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO
                                  , string.Format("接続確認：キャンセル. IPAddress:{0} Model Name:{1}"
                                                    , dataModel.IpAddress, dataModel.ModelName));
                        // This cancel check is inside the VI block; without the fallback, the
                        // round goes from the cancel check before that block straight to the
                        // sleep.
                        return DeviceStatus.Canceled;
                    }
                }

                // リトライ待ち時間分処理待ち
                Thread.Sleep(_retryWaitTime);
            }

            // After the loop, getInfoData is null only if no round ran; otherwise it is the last
            // result seen, possibly the one built from the VI server.
            if (getInfoData == null)
            {
                // NULLの場合通信エラーを設定
                deviceStatus = DeviceStatus.CommunicationNG;
            }
            else if (CheckResult(getInfoData.Result) == false)
            {
                // The log records the status chosen so far; for a loop that ran out of rounds
                // without a mapped result that is still AuthenticationNG.
                APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.INFO,
                        string.Format("GetInfo取得失敗 Status:{0} IPAddress:{1} Model Name:{2}"
                        , deviceStatus, dataModel.IpAddress, dataModel.ModelName));
                // Only OK is demoted here; a specific status already chosen, such as
                // IllegalViServerInfo or a Biz-PF waiting state, is returned unchanged even when
                // CheckResult rejects the result.
                if (deviceStatus == DeviceStatus.OK)
                {
                    // 通信NGを更新
                    deviceStatus = DeviceStatus.CommunicationNG;
                }
            }

            // The caller receives the status and, through the ref parameter, the GetInfoData it
            // was derived from.
            return deviceStatus;
        }
    }
}
