/*
 * Reboots the PC on a daily, weekly or monthly schedule read from ConstantManager settings. The
 * constructor checks the mode and the time of day, works out the first reboot moment with
 * GetRebootDateTime and starts a one-second tick. Each tick stops the timer; once the moment has
 * passed it either shows RebootDialogForm with a clamped countdown or reboots at once, and before
 * then it simply restarts. Cancelling the dialog moves the moment on by one period through
 * GetNextRebootDateTime and restarts the timer, while any other close reboots. AutoReboot closes
 * the master window and then asks ShutdownManagement for a reboot.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.SystemManagementLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain;
using System.Globalization;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Timer
{
    /// <summary>
    /// PC自動リブートのタイマを制御する
    /// </summary>
    public class PcAutoRebootTimer : DispatcherTimer
    {

        #region 定数
        /// <summary> 設定時刻の最大値(分)  </summary>
        private const int AUTOREBOOT_RANGE_MAX = 1440;

        /// <summary> 設定時刻の最小値(分)  </summary>
        private const int AUTOREBOOT_RANGE_MIN = 0;

        /// <summary> 猶予時間の最小値(秒) </summary>
        private const int AUTOREBOOT_DELAYTIME_MIN = 30;

        /// <summary> 猶予時間の最大値(秒) </summary>
        private const int AUTOREBOOT_DELAYTIME_MAX = 300;

        /// <summary> 自動リブートモード.毎日 </summary>
        private const int AUTOREBOOT_MODE_EVERYDAY = 1;

        /// <summary> 自動リブートモード.毎週 </summary>
        private const int AUTOREBOOT_MODE_WEEKLY = 2;

        /// <summary> 自動リブートモード.毎月 </summary>
        private const int AUTOREBOOT_MODE_MONTHLY = 3;

        /// <summary> タイマチェック間隔(秒) </summary>
        private const int AUTOREBOOT_TIMER_INTERVAL = 1;
        #endregion 

        #region メンバー

        /// <summary>
        /// Next reboot moment, set by the constructor. The tick compares it with DateTime.Now, and
        /// only the dialog's Cancel path moves it forward.
        /// </summary>
        private DateTime _rebootDateTime;

        /// <summary>
        /// Window closed by AutoReboot; it is set only when the timer is started.
        /// </summary>
        private MasterWindow _master;

        #endregion

        #region コンストラクタ
        public PcAutoRebootTimer(MasterWindow master)
        {
            // Modes outside 1 to 3 leave the timer unstarted, with no Tick handler and no master
            // window.
            if (ConstantManager.Instance.GetAsInt("PcAutoReboot_Mode") >= AUTOREBOOT_MODE_EVERYDAY && 
                ConstantManager.Instance.GetAsInt("PcAutoReboot_Mode") <= AUTOREBOOT_MODE_MONTHLY)
            {
                // A time string that TimeSpan.Parse rejects lands in the catch below, which logs
                // it and leaves the timer stopped.
                try
                {
                    //猶予時間
                    int delayTime = ConstantManager.Instance.GetAsInt("PcAutoReboot_Delay");
                    //時刻
                    TimeSpan dataTime = TimeSpan.Parse(ConstantManager.Instance.GetAsString("PcAutoReboot_Time"), CultureInfo.InvariantCulture);

                    // Accepts times from 00:00 up to 23:59:59. For example "1.00:00" is 1440
                    // minutes and "-01:00" is negative, so both leave the timer off.
                    if (dataTime.TotalMinutes >= AUTOREBOOT_RANGE_MIN && dataTime.TotalMinutes < AUTOREBOOT_RANGE_MAX)
                    {
                        this._master = master;

                        //設定時刻の取得
                        this._rebootDateTime = this.GetRebootDateTime();

                        //タイマインターバルの設定
                        Interval = new TimeSpan(0, 0, 0, AUTOREBOOT_TIMER_INTERVAL);

                        //タイマイベントの設定
                        Tick += AutoRebootTimer_Tick;

                        //タイマースタート
                        Start();
                    }
                }
                catch (Exception ex)
                {
                    //時刻が不正
                    APLog.Print(this.GetType().Name, APLog.LogLevel.Info, "PcAutoRebootTimer() error：" + ex.Message + "、StackTrace：" + ex.StackTrace);
                }
            }
        }
        #endregion

        #region AutoRebootTimer_Tickイベント
        /// <summary>
        /// タイマースタートイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AutoRebootTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first keeps further ticks from firing while the dialog is open. The timer
            // restarts only on the not-yet-due path or after Cancel.
            Stop();
            APLog.Print(this.GetType().Name, APLog.LogLevel.Info, "AutoRebootTimer_Tick()");

            if (this._rebootDateTime <= DateTime.Now)
            {
                //リブート時刻
                if (ConstantManager.Instance.GetAsInt("PcAutoReboot_Delay") > -1)
                {
                    //遅延が設定されている場合

                    int delayTime = ConstantManager.Instance.GetAsInt("PcAutoReboot_Delay");
                    // Clamps the countdown to 30..300 seconds: 10 becomes 30, 500 becomes 300, and
                    // 120 stays.
                    if (delayTime < AUTOREBOOT_DELAYTIME_MIN)
                    {
                        delayTime = AUTOREBOOT_DELAYTIME_MIN;
                    }
                    else if (delayTime > AUTOREBOOT_DELAYTIME_MAX)
                    {
                        delayTime = AUTOREBOOT_DELAYTIME_MAX;
                    }
                    //リブート確認ダイアログ表示
                    RebootDialogForm dialog = new RebootDialogForm(delayTime);
                    dialog.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RebootDialogForm_Closed);
                    // Shown modeless and owned by the master window; RebootDialogForm_Closed
                    // decides what happens next.
                    dialog.Show(this._master);
                }else
                {
                    //遅延が設定されていない場合
                    this.AutoReboot();
                }

            }
            else
            {
                this.Start();
            }
        }

        /// <summary>
        /// リブートダイアログ画面クローズ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RebootDialogForm_Closed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.Info, "RebootDialogForm_Closed() : " + ((RebootDialogForm)sender).DialogResult);
            // Only Cancel postpones; any other dialog result leads to the reboot.
            if (((RebootDialogForm)sender).DialogResult == System.Windows.Forms.DialogResult.Cancel)
            {
                //キャンセルの場合
                this._rebootDateTime = this.GetNextRebootDateTime(this._rebootDateTime);
                APLog.Print(this.GetType().Name, APLog.LogLevel.Info, "RebootDialogForm_Closed() : NextTime = " + this._rebootDateTime);

                //タイマースタート
                this.Start();
            }
            else
            {
                this.AutoReboot();
            }
            ((RebootDialogForm)sender).Dispose();
            sender = null;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 規定時刻になったら自動リブートを実施する
        /// </summary>
        public void AutoReboot()
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print(this.GetType().Name, FW.APLogLib.APLog.LogLevel.Info, "AutoReboot()");
            // Order matters here. The master window is shut down through its own closing handler
            // before ShutdownManagement.Start(true) is called with ClosedOperation set to Reboot,
            // and the operation type is reset to None afterwards.
            this._master.FrmClosingFlg = true;
            this._master.MasterWindow_Closing(null, new System.ComponentModel.CancelEventArgs());
            ShutdownManagement.Instance.ClosedOperation = ClosedOperationType.Reboot;
            ShutdownManagement.Instance.Start(true);
            ShutdownManagement.Instance.ClosedOperation = ClosedOperationType.None;
        }

        /// <summary>
        /// 設定時刻（end,Toolsの設定値から取得する）をもとに当日の時刻を返す
        /// </summary>
        private DateTime GetRebootDateTime()
        {
            TimeSpan ts = TimeSpan.Parse(ConstantManager.Instance.GetAsString("PcAutoReboot_Time"), CultureInfo.InvariantCulture);
            // Starts from today's date plus the configured time, e.g. 03:00 today. Modes other
            // than 1 to 3 return that value unchanged.
            DateTime dt = DateTime.Now.Date + ts;
            int mode = ConstantManager.Instance.GetAsInt("PcAutoReboot_Mode");
            switch (mode)
            {
                case AUTOREBOOT_MODE_EVERYDAY:  //毎日
                        // Equal counts as passed, so a moment exactly at now also moves. With now
                        // at 14:00 and 03:00 set, the result is 03:00 tomorrow.
                        if(dt <= DateTime.Now)
                        {
                            //当日の値が現在より小さい場合は翌日の値を返す
                            dt = dt.AddDays(1);
                        }

                    break;
                case AUTOREBOOT_MODE_WEEKLY:    //毎週

                    //日曜日起算の曜日指定を.netのDayOfWeek(0：日曜　～　6：土曜）を合わせる
                    //設定値に合わせた曜日になるまで加算する
                    int differenceDayOfWeek = ConstantManager.Instance.GetAsInt("PcAutoReboot_DayOfWeek") - (int)dt.DayOfWeek;
                    // The difference may be negative and is applied as configured. On a Wednesday
                    // (3) with Monday (1) set it is -2, giving this week's Monday, which has
                    // passed and gets 7 days added below.
                    dt = dt.AddDays(differenceDayOfWeek);
                    if (dt <= DateTime.Now)
                    {
                        //当日の値が現在より小さい場合は1週間足す
                        dt = dt.AddDays(7);
                    }
                    break;
                case AUTOREBOOT_MODE_MONTHLY:   //毎月

                    int day = ConstantManager.Instance.GetAsInt("PcAutoReboot_Day");
                    //値の補正
                    day = (day < 1 ? 1 : day);
                    day = (day > 31 ? 31 : day);
                    
                    // When today is not the configured day, the date is rebuilt in the current
                    // year. It starts at this month and moves forward while DateTime rejects the
                    // day, so day 31 in April fails and gives 31 May.
                    if (dt.Day != day)
                    {
                        //設定値から時刻を取得
                        int month = DateTime.Now.Month;
                        while(true)
                        {
                            try
                            {
                                dt = new DateTime(DateTime.Now.Year, month, day) + ts;
                                break;
                            }
                            catch
                            {
                                month += 1;
                            }
                        }
                    }
                    // A passed date moves one month with AddMonths, which clamps to the last day
                    // of a shorter month, so 31 March becomes 30 April.
                    if (dt <= DateTime.Now)
                    {
                        //当日の値が現在より小さい場合は1ヶ月足す
                        dt = dt.AddMonths(1);
                    }
                    break;
            }
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print(this.GetType().Name, FW.APLogLib.APLog.LogLevel.Info, "GetRebootDateTime() RebootDateTime = " + dt);
           return dt;
        }

        /// <summary>
        /// 設定時刻（end,Toolsの設定値から取得する）をもとに次のリブート時刻（規定時刻）を返す
        /// </summary>
        private DateTime GetNextRebootDateTime(DateTime prevRebootDateTime)
        {
            // Moves the given moment on by one period of the configured mode and keeps its time of
            // day; any other mode returns it as is.
            DateTime nextRebootDateTime = prevRebootDateTime;

            int mode = ConstantManager.Instance.GetAsInt("PcAutoReboot_Mode");
            switch (mode)
            {
                case AUTOREBOOT_MODE_EVERYDAY:  //毎日
                    //1日足す
                    nextRebootDateTime = nextRebootDateTime.AddDays(1);
                    break;
                case AUTOREBOOT_MODE_WEEKLY:    //毎週
                    //1週間足す
                    nextRebootDateTime = nextRebootDateTime.AddDays(7);
                    break;
                case AUTOREBOOT_MODE_MONTHLY:   //毎月

                    //1ヶ月足す
                    nextRebootDateTime = nextRebootDateTime.AddMonths(1);
                    int day = ConstantManager.Instance.GetAsInt("PcAutoReboot_Day");
                    //値の補正
                    day = (day < 1 ? 1 : day);
                    day = (day > 31 ? 31 : day);
                    
                    // AddMonths clamps a day the next month lacks, e.g. 31 January becomes 28 or
                    // 29 February. The loop then rebuilds the date from the configured day, here
                    // giving 31 March, with the previous moment's hour, minute and second.
                    if (nextRebootDateTime.Day != day) 
                    {
                        //設定値から時刻を取得
                        int month = nextRebootDateTime.Month;
                        while (true)
                        {
                            try
                            {
                                nextRebootDateTime = new DateTime(DateTime.Now.Year, month, day, prevRebootDateTime.Hour, prevRebootDateTime.Minute, prevRebootDateTime.Second);
                                break;
                            }
                            catch
                            {
                                month += 1;
                            }
                        }
                    }
                    break;
            }
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print(this.GetType().Name, FW.APLogLib.APLog.LogLevel.Info, "GetNextRebootDateTime() RebootDateTime = " + nextRebootDateTime);
            return nextRebootDateTime;
        }
        #endregion
    }
}
