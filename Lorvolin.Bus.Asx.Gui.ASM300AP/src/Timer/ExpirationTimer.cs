/*
 * Runs a repeating license check on the UI dispatcher every ten minutes once ExpirationStart is
 * called. Each tick first disables the timer. In the demo edition it then shows a registration
 * reminder when the configured number of hours has passed since the last one. It then decides
 * whether the main license or any temporary option license has lapsed or the clock has been set
 * back. The last reminder time and the previous tick time are kept in the shared
 * OperationContentData, so they survive between ticks. An expired result shows a warning and
 * closes the master window; otherwise the timer is re-enabled for the next tick.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Timer
{
    public class ExpirationTimer: DispatcherTimer
    {
        /// <summary>
        /// Shared state holding the last reminder time, the reminder interval in hours, the
        /// previous tick time and the closing flag.
        /// </summary>
        private OperationContentData _contentData;
        /// <summary>
        /// Window whose alarm control shows the reminder dialog and which is closed on expiry.
        /// </summary>
        private MasterWindow _masterWindow;
        /// <summary>
        /// Only the handler is attached here; ticks begin after ExpirationStart sets the interval
        /// and enables the timer.
        /// </summary>
        public ExpirationTimer(MasterWindow masterWindow, OperationContentData operationContentData)
        {
            _masterWindow = masterWindow;
            _contentData = operationContentData;
            this.Tick += new EventHandler(tmrExpiration_Tick);
        }
        /// <summary>
        /// The passed time is the point from which the hours until the next reminder are counted.
        /// </summary>
        public void ExpirationStart(DateTime dispLicenceRegistMessageTime)
        {
            APLog.Print(nameof(ExpirationTimer), APLog.LogLevel.TRACE, "ExpirationStart");
            
            _contentData._dispLicenceRegistMessageTime = dispLicenceRegistMessageTime;
            int dispLicenceRegistMessageInterval = ConstantManager.Instance.GetAsInt("DispLicenceRegistMessageTime");
            // Only 1 to 24 hours is accepted; a configured 0, a negative value or 30 all fall back
            // to 1 hour.
            if (dispLicenceRegistMessageInterval > 0 && dispLicenceRegistMessageInterval < 25)
            {
                _contentData._dispLicenceRegistMessageInterval = dispLicenceRegistMessageInterval;
            }
            else
            {
                _contentData._dispLicenceRegistMessageInterval = 1;
            }

            // Because the check runs every ten minutes, a reminder or expiry is noticed up to ten
            // minutes after it falls due.
            this.Interval = new TimeSpan(0, 10, 0);
            IsEnabled = true;
        }
        public void ExpirationStop()
        {
            APLog.Print(nameof(ExpirationTimer), APLog.LogLevel.TRACE, "ExpirationStop()");
            // Stops further ticks; ExpirationStart enables them again.
            IsEnabled = false;
        }
        private void tmrExpiration_Tick(object? sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.TRACE, "tmrExpiration_Tick() Start");
            try
            {
                // The timer stays stopped while the tick runs, including while dialogs are open,
                // so ticks cannot stack up; it is re-enabled at the end only when nothing has
                // expired.
                IsEnabled = false;

                //デモ版のみ規定時間を超えた場合にランチャー警告メッセージを表示する
                if (Lorvolin.Bus.Asx.FW.Common.ConstantManager.Edition == ConstantManager.EditionType.DEMO)
                {
                    // The reminder is shown when the setting key is absent or is set to 1; any
                    // other value turns it off.
                    if (!Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.CheckKey("DispLicenceRegistMessageEnable") ||
                        Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.GetAsInt("DispLicenceRegistMessageEnable") == 1)
                    {
                        TimeSpan span = DateTime.Now - _contentData._dispLicenceRegistMessageTime;
                        // A negative span means the clock reads earlier than the last reminder,
                        // which also counts as due. Example: last reminder 09:00, interval 2, tick
                        // at 11:05 gives 2.08 hours and shows the dialog; a tick at 08:50 gives a
                        // negative span and also shows it.
                        if (span.TotalHours >= _contentData._dispLicenceRegistMessageInterval ||
                            span.TotalHours < 0 )
                        {
                            AsDateTime asDateTime = new AsDateTime(DateTime.Now);

                            _masterWindow.AlarmEventControl.ShowExpirationDialog();
                            // Resetting the reference time here puts the next reminder one full
                            // interval after this one.
                            _contentData._dispLicenceRegistMessageTime = DateTime.Now;
                        }
                    }
                }
                //ライセンス期限切れチェック
                bool bExpired = false;
                // Registered main key, used for its registration date in the demo check below.
                RegistKeyInfoMain regKeyMain = LicenceKeyManage.Instance.RegistKeyInfoMainRegisted;

                //デモ版の場合はデモ版の判定を行う
                if (ConstantManager.Edition == ConstantManager.EditionType.DEMO)
                {
                    int signal = 0;
                    //登録情報の期限を確認する
                    if (!LicenceKeyManage.Instance.CheckRegistKeyPeriod(regKeyMain.RegistrationDate, ref signal))
                    {
                        // A failed period check counts as expired and skips the two date
                        // comparisons.
                        bExpired = true;
                    }
                    //現在日時のほうが現在のWCU開始ライセンス日より以前なら期限切れ
                    else if (DateTime.Now < LicenceKeyManage.Instance.StartDate)
                    {
                        bExpired = true;
                    }
                    //2日目以降の場合、アプリケーション日付変更前の時刻であれば期限切れ
                    else if (DateTime.Now < _contentData._expiredProcessingTime)
                    {
                        // _expiredProcessingTime holds the time of the previous tick, saved after
                        // the option loop, so a current time earlier than that means the clock has
                        // been set back since then.
                        bExpired = true;
                    }
                }

                //製品版以外の場合はオプション機能管理情報からも期限切れチェックし、期限が切れている場合はシステムをシャットダウンする
                //オプション機能管理情報を取得する
                List<RegistKeyInfoOption> registOptionList = LicenceKeyManage.Instance.RegistKeyInfoOption;
                // bExpired is never reset inside the loop, so one lapsed option is enough to end
                // the application.
                for (int loopCnt = 0; loopCnt < registOptionList.Count; loopCnt++)
                {
                    if (!ConstantManager.OptionList.Contains((LicenceKeyManage.OptionFunction)registOptionList[loopCnt].Function))
                        continue;

                    // Only Temp-category options take part in the period check; all others are
                    // skipped.
                    if (registOptionList[loopCnt].Category != (int)LicenceKeyManage.OptionGategory.Temp)
                        continue;

                    // The option check repeats the three demo tests against each option's own
                    // registration date.
                    int signal = 0;
                    //オプション機能管理情報の期限を確認する(非表示用引数：0)
                    if (!LicenceKeyManage.Instance.CheckRegistKeyPeriod(registOptionList[loopCnt].RegistrationDate, ref signal))
                    {
                        bExpired = true;
                        //WCUオプションが期限切れの場合は、WCUオプションで許容されていたライブ時のオーバー補正を解除
                        if (registOptionList[loopCnt].Function == (int)LicenceKeyManage.OptionFunction.WCU)
                        {
                            Lorvolin.Bus.Asx.Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.LiveMonitorMaxCompensation();
                        }
                    }
                    //現在日時のほうが現在のWCU開始ライセンス日より以前なら期限切れ
                    else if (DateTime.Now < LicenceKeyManage.Instance.StartDate)
                    {
                        bExpired = true;
                    }
                    //2日目以降の場合、アプリケーション日付変更前の時刻であれば期限切れ
                    else if (DateTime.Now < _contentData._expiredProcessingTime)
                    {
                        bExpired = true;
                    }
                }

                //現在日時をアプリケーション日付変更前の時間の比較用に保持する
                _contentData._expiredProcessingTime = DateTime.Now;

                // The current time has already been saved above, so the next tick compares against
                // this one.
                if (bExpired)
                {
                    MessageBox.Show(ASM300AP.Properties.MainAPResource.TIM_MSG_TEXT_DEMO_EXPIRED_ERROR1 + "\r\n" +
                                    ASM300AP.Properties.MainAPResource.TIM_MSG_TEXT_DEMO_EXPIRED_ERROR2 + "\r\n" +
                                    ASM300AP.Properties.MainAPResource.TIM_MSG_TEXT_DEMO_EXPIRED_ERROR3,
                                    ASM300AP.Properties.MainAPResource.TIM_MSG_CAPTION_DEMO_EXPIRED,
                                    MessageBoxButton.OK, MessageBoxImage.Warning);

                    // The flag is already set when Close runs.
                    _contentData._frmClosingFlg = true;
                    _masterWindow.Close();
                }
                else
                {
                    // On expiry this is skipped, so the timer stays stopped while the window
                    // closes.
                    IsEnabled = true;
                }
            }
            catch
            {
                // An exception is rethrown, so it skips both the re-enable and the end trace, and
                // the timer stays stopped.
                throw;
            }
            APLog.Print("MainForm", APLog.LogLevel.TRACE, "tmrExpiration_Tick() End");
        }
    }
}
