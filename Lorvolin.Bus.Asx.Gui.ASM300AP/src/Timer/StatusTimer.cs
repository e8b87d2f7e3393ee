/*
 * Polls the live view for status over WcfCtl, then refreshes the clock display and timeline seek
 * bar from the camera time that comes back. Each tick hands WcfCtl an action that stops the timer,
 * sends a status request built from OperationContentData and UI state, forces a garbage
 * collection, logs memory and GDI/USER handle counts, and finally requests the camera date-time.
 * The timer is restarted only in CamDateTimeNty, which handles that reply, so polls never overlap
 * and the interval counts from the end of each cycle. If no reply arrives, the timer stays
 * stopped. The constructor does not start the timer.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Timer
{
    /// <summary>
    /// ステータス取得のタイマを制御する
    /// </summary>
    public class StatusTimer : DispatcherTimer
    {
        /// <summary>
        /// Compared with the last two characters of the 12-hour formatted time to choose the AM
        /// marker.
        /// </summary>
        private const string AM = "AM";

        /// <summary>
        /// Cleared before each date-time request and rebuilt from the reply in CamDateTimeNty.
        /// </summary>
        private AsDateTime _CamDateTime;

        private OperationContent _operationContent;

        /// <summary>
        /// Shared operation state, read when building requests and when deciding on the seek bar.
        /// </summary>
        private OperationContentData _G;

        /// <summary>
        /// 時刻メモリー
        /// </summary>
        private AsDateFormatter _asDateformatter = new AsDateFormatter(RegistryAssistant.Instance.DateFormat, RegistryAssistant.Instance.TimeNotation);

        /// <summary>
        /// Leaves no tick handler or operation context attached; the public constructor is the one
        /// that wires them.
        /// </summary>
        private StatusTimer()
        {
        }

        /// <summary>
        /// Flag 0 of the Win32 GetGuiResources call counts this process's GDI objects; flag 1 in
        /// the next method counts USER objects.
        /// </summary>
        private static int GetGuiResourcesGDICount()
        {
            return NativeMethods.GetGuiResources(System.Diagnostics.Process.GetCurrentProcess().Handle, 0);
        }

        private static int GetGuiResourcesUserCount()
        {
            return NativeMethods.GetGuiResources(System.Diagnostics.Process.GetCurrentProcess().Handle, 1);
        }

        /// <summary>
        /// getStatus()の呼び出し
        /// stateへの変換もここで実施する
        /// </summary>
        private void getStatusTimer_Tick(object sender, EventArgs e)
        {
            // Without a WCF control nothing is queued and the timer is not stopped, so the next
            // tick tries again.
            if (_operationContent.LiveIPAssist.WcfCtl == null)
            {
                return;
            }
            // The work runs when WcfCtl executes the action handed to SetAction below, not
            // directly in this tick.
            Action getStatusTimerAction = () =>
            {
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print(this.GetType().Name, FW.APLogLib.APLog.LogLevel.Info, "getStatusTimer_Tick() Start");
                //ステータス取得処理の中にメソッドの中に監視機能のステータス取得も含まれているため、
                //メソッドが終了するまでは、実施させないように実装しています
                Stop();
                GetStatus();
                //■メモリーリークの対応を行うためにGC.Collect()を追加する
                //参照：http://msdn.microsoft.com/ja-jp/library/cscsdfbt.aspx
                FW.APLogLib.APLog.Print("MEMORY", FW.APLogLib.APLog.LogLevel.Info, "★ReleaseMemory Before= " + GC.GetTotalMemory(false));
                GC.Collect();
                FW.APLogLib.APLog.Print("MEMORY", FW.APLogLib.APLog.LogLevel.Info, "☆ReleaseMemory After= " + GC.GetTotalMemory(false));

                //GDI、USER カウント取得
                int GdiCount;     // ＧＤＩリソース数入れ物
                int UserCount;   // ユーザーリソース数入れ物
                GdiCount = GetGuiResourcesGDICount();
                UserCount = GetGuiResourcesUserCount();
                APLog.Print("MainForm Resource", APLog.LogLevel.Info, "■GDI Resource:" + GdiCount + " ■USER Resource:" + UserCount);

                //最後に、日時取得を呼び出す
                _CamDateTime = null;
                // The reply arrives through CamDateTimeNty, which restarts the timer.
                _operationContent.LiveIPAssist.WcfCtl.CamDateTimeReq(0);
            };
            _operationContent.LiveIPAssist.WcfCtl.SetAction(getStatusTimerAction);
        }

        /// <summary>
        /// データ配下ダウンロードロ中かをTRUEで返す。
        /// </summary>
        public bool IsDownloadingFormForPos()
        {
            return true;
        }

        private bool CheckDownloadState()
        {
            //ダウンロード中か
            return true;
        }

        /// <summary>
        /// ステータスの取得時にマルチViewの状態を取得する。
        /// </summary>
        private void GetStatus()
        {

            if (_operationContent.LiveIPAssist.WcfCtl == null)
            {
                return;
            }
            SvGetStatusReqData req = new SvGetStatusReqData();

            req.areaMode = (int)_G._areaMode;
            if (_G._flgDownloadForm || IsDownloadingFormForPos() || CheckDownloadState())
            {
                req.flgDownloadForm = true;
            }
            else
            {
                req.flgDownloadForm = false;
            }
            //描画停止
            if (_operationContent.IsMenuOpen)
            {
                // Mirrors whether the operation menu is open at the moment of the request.
                req.controlPanelChecked = true;
            }
            else
            {
                req.controlPanelChecked = false;
            }

            //ライブ中の音声再生をする
            if (RegistryAssistant.Instance.AudioLivePlay)
            {
                req.livePlay = true;
            }
            else
            {
                req.livePlay = false;
            }

            //天音制御
            req.soundState = (int)this._G._soundState;
            req.volume = this._G._volume;
            //2317設定を追加
            req.volume2317 = this._G._volume2317;

            _operationContent.LiveIPAssist.WcfCtl.GetStatusReq(req);
        }

        /// <summary>
        /// コンストラクタ
        /// ステータス取得のタイマーを作成する
        /// </summary>
        /// <param name="seconds">取得を実行する秒間隔</param>
        public StatusTimer(int seconds, OperationContent operationContent, OperationContentData operationContentData)
        {
            this._operationContent = operationContent;
            this._G = operationContentData;
            // Interval in whole seconds, e.g. 2 gives a poll at most every 2 seconds after each
            // restart. The caller must call Start.
            this.Interval = new TimeSpan(0, 0, seconds);
            Tick += new EventHandler(this.getStatusTimer_Tick);

        }

        public void CamDateTimeNty(ClCamDateTimeNtyData res)
        {
            try
            {
                // Rebuilt on every reply so that a changed date format or time notation in the
                // registry shows on the next update.
                this._asDateformatter = new AsDateFormatter(RegistryAssistant.Instance.DateFormat, RegistryAssistant.Instance.TimeNotation);

                if (res != null)
                {
                    _CamDateTime = new AsDateTime(res.selectAreaTime, res.timeZone, res.summertime);
                }
                else
                {
                    //データ取得失敗の場合
                    // 日時
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        //１秒ごとに時刻取得失敗での時刻表示を行わないように変更する
                        this._operationContent.DateTimeStatusTextBlock.Text = "";
                        this._operationContent.bk_3_date_am.Visibility = Visibility.Hidden;
                        this._operationContent.bk_3_date_pm.Visibility = Visibility.Hidden;
                        return;
                    }));
                    // This early return skips the Start at the end, so the timer is restarted here
                    // and the seek bar is left as it was.
                    Start();
                    return;
                }

                // The queued UI actions capture this local copy, so clearing _CamDateTime before
                // the next request cannot affect an update still waiting on the dispatcher.
                AsDateTime tempSelectAreaTime = this._CamDateTime;
                if (tempSelectAreaTime != null)
                {
                    if (RegistryAssistant.Instance.TimeNotation)
                    {
                        //１２時間表記ではない場合
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            this._operationContent.bk_3_date_am.Visibility = Visibility.Hidden;
                            this._operationContent.bk_3_date_pm.Visibility = Visibility.Hidden;
                            this._operationContent.DateTimeStatusTextBlock.Text = this._asDateformatter.FormatTimeWithoutSecond(tempSelectAreaTime);
                            return;
                        }));
                    }
                    else
                    {
                        //１２時間表記の場合
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            //"AM"または"PM"を切り出して取得する
                            string AMorPM = this._asDateformatter.FormatTimeWithoutSecond(tempSelectAreaTime).Substring(this._asDateformatter.FormatTimeWithoutSecond(tempSelectAreaTime).Length - 2, 2);
                            // The last two characters are taken as the AM/PM suffix and the rest
                            // becomes the clock text. A value such as "09:15PM" shows "09:15" with
                            // the PM marker, and any suffix other than "AM" shows PM.
                            this._operationContent.DateTimeStatusTextBlock.Text = this._asDateformatter.FormatTimeWithoutSecond(tempSelectAreaTime).Substring(0, this._asDateformatter.FormatTimeWithoutSecond(tempSelectAreaTime).Length - 2);

                            //AM、PMの表示・非表示設定
                            if (AMorPM == AM)
                            {
                                this._operationContent.bk_3_date_am.Visibility = Visibility.Visible;
                                this._operationContent.bk_3_date_pm.Visibility = Visibility.Hidden;
                            }
                            else
                            {
                                this._operationContent.bk_3_date_am.Visibility = Visibility.Hidden;
                                this._operationContent.bk_3_date_pm.Visibility = Visibility.Visible;
                            }
                            return;
                        }));
                    }
                }
                else
                {
                    //取得データがnullの場合
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        //１秒ごとに時刻取得失敗での時刻表示を行わないように変更する
                        this._operationContent.DateTimeStatusTextBlock.Text = "";
                        this._operationContent.bk_3_date_am.Visibility = Visibility.Hidden;
                        this._operationContent.bk_3_date_pm.Visibility = Visibility.Hidden;
                        return;
                    }));
                }

                //シークバーの時刻移動(取得した時刻へ移動する)
                SystemSettingModel systemSettingModel = new SystemSettingModel();
                // The system setting is read from the database on every reply. The seek bar is
                // shown and moved only when a time was received, playback is in a state other than
                // NONE and the timeline panel is enabled; otherwise it is hidden and reset.
                ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref systemSettingModel);
                //期間モードは無視してシークバーの時刻移動を行う
                if ((tempSelectAreaTime != null) &&
                    _G.PlayState != ImageAreaUC.PlayStateType.NONE && systemSettingModel.TimelinePannelDisp)
                {
                    //タイムラインパネルを表示する
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        this._operationContent.TimeLine.SetSeekBarVisible(true, false);
                        // _goToDate is one-shot. After a jump request, a time outside the
                        // displayed range sets _forceSyncMove so the seek bar is dragged to the
                        // play position, and the request flag is cleared.
                        if (this._operationContent._commonData._goToDate)
                        {
                            //要求前の日時が表示中の日時の範囲外であり場合は、強制的にSeekBarを再生位置に移動させる。
                            if (!this._operationContent.TimeLine.CheckDateTimeDisplay(
                                tempSelectAreaTime.Gmt, tempSelectAreaTime.TimeZone, tempSelectAreaTime.Summertime))
                            {
                                this._operationContent._commonData._forceSyncMove = true;
                            }
                            this._operationContent._commonData._goToDate = false;
                        }
                        this._operationContent.TimeLine.SetSeekBarPositionFromDateTime(
                            tempSelectAreaTime.Gmt, tempSelectAreaTime.TimeZone, tempSelectAreaTime.Summertime, this._operationContent._commonData._forceSyncMove);
                        // Cleared after use so that only this one move is forced.
                        this._operationContent._commonData._forceSyncMove = false;
                    }));
                }
                else
                {
                    //タイムラインパネルを消す
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        this._operationContent.TimeLine.SetSeekBarVisible(false, true);
                        this._operationContent.TimeLine.SetPlayDateDefault();
                    }));
                }
                // Restarts the poll cycle, so the next tick comes one interval after this reply.
                Start();
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("MainForm", FW.APLogLib.APLog.LogLevel.Info, "getStatusTimer_Tick() End");
            }
            catch (Exception)
            {
                // Rethrowing skips the Start above, so after an exception the timer stays stopped.
                throw;
            }
        }

        /// <summary>
        /// P/Invoke declaration for the Win32 GetGuiResources function in user32.
        /// </summary>
        internal static class NativeMethods
        {

            [DllImport("User32")]
            internal static extern int GetGuiResources(IntPtr hProcess, int uiFlags);
        }
    }
}
