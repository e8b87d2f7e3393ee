/*
 * Runs the main window's timer and event handlers for three jobs: licence expiry checks, scheduled
 * PC reboot, and alarm and hardware-error notification. tmrExpiration_Tick checks the main key
 * (DEMO edition only) and the option keys (every edition), and closes the form when any check
 * fails. _expiredProcessingTime carries the time of the previous tick so that a clock set
 * backwards is detected. AutoRebootTimer_Tick compares _rebootDateTime with the clock and then
 * either reboots at once or shows a countdown dialog. That dialog's close handler either calls
 * AutoReboot or moves the schedule on with GetNextRebootDateTime and restarts the timer. The alarm
 * and hardware-error handlers restore a minimized window, refresh an open log panel, show a popup
 * and sound the buzzer.
 */
#region using

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.SystemManagementLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Setting;
using CameraModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraModel;

#endregion using

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class MainForm_4K : Form
    {
        #region イベントハンドラ
        private void tmrExpiration_Tick(object sender, System.EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "tmrExpiration_Tick() Start");

            try
            {
                // Disabled first so that no further tick arrives while the modal message box below
                // is open. It is re-enabled only at the end of the branch where nothing has
                // expired, so an expiry ends the polling.
                tmrExpiration.Enabled = false;

                // ライセンス登録メッセージの定期表示
                if (ConstantManager.Edition == ConstantManager.EditionType.DEMO)
                {
                    // The reminder is on when the DispLicenceRegistMessageEnable key is absent or
                    // set to 1; any other value turns it off.
                    if (!ConstantManager.Instance.CheckKey("DispLicenceRegistMessageEnable")
                        || ConstantManager.Instance.GetAsInt("DispLicenceRegistMessageEnable") == 1
                        )
                    {
                        // A negative span means the clock is now earlier than the last display,
                        // and that also triggers the reminder. Example: with an interval of 24 and
                        // the last display at 10:00 yesterday, 11:00 today gives 25 hours, so the
                        // reminder is shown and the timestamp is reset.
                        TimeSpan ts = DateTime.Now - _dispLicenceRegistMessageTime ;
                        if (ts.TotalHours >= _dispLicenceRegistMessageInterval || ts.TotalHours < 0)
                        {
                            AsDateTime tStamp = new AsDateTime(DateTime.Now);
                            // Passes equipment and camera ID 0, empty names and popup kind 3. The
                            // alarm handler below passes kind 0 and the hardware-error handlers
                            // pass kind 1.
                            ShowPopUpAlarmMessage(0, 0, string.Empty, string.Empty, string.Empty, tStamp, 3, _dispPopupMessageCount);
                            _dispLicenceRegistMessageTime = DateTime.Now;
                        }
                    }
                }

                // Retrieve the main license (always once because it is only one)
                bool MainExpiredFlg = false;
                // Only the DEMO edition checks the main key. In other editions MainExpiredFlg can
                // become true only through the option loop.
                RegistKeyInfoMain registKeyInfoMain = LicenceKeyManage.Instance.RegistKeyInfoMainRegisted;
                if (ConstantManager.Edition == ConstantManager.EditionType.DEMO)
                {
                    int code = 0;

                    // Any of three conditions marks the key expired. The first is
                    // CheckRegistKeyPeriod rejecting its registration date; code receives a value
                    // that is not used here. The second is the clock being before the licence
                    // StartDate. The third is the clock being before the time the previous tick
                    // finished, meaning it was set back.
                    if (!LicenceKeyManage.Instance.CheckRegistKeyPeriod(registKeyInfoMain.RegistrationDate, ref code))
                    {
                        MainExpiredFlg = true;
                    }

                    else if (DateTime.Now < LicenceKeyManage.Instance.StartDate)
                    {
                        MainExpiredFlg = true;
                    }
                    else if (DateTime.Now < _expiredProcessingTime)
                    {
                        // 時刻が前回処理時刻より戻されている
                        MainExpiredFlg = true;
                    }
                }

                #region オプションライセンスチェック
                List<RegistKeyInfoOption> registKeyOptionList = LicenceKeyManage.Instance.RegistKeyInfoOption;

                // The loop runs in every edition. Only options whose Function is in
                // ConstantManager.OptionList and whose Category is 2 are checked, using the same
                // three conditions as the main key. An expired option sets the same flag, so it
                // closes the whole form.
                for (int iOption = 0; iOption < registKeyOptionList.Count; iOption++)
                {
                    if (ConstantManager.OptionList.Contains((LicenceKeyManage.OptionFunction)registKeyOptionList[iOption].Function) &&
                        registKeyOptionList[iOption].Category == 2 )
                    {

                        int code = 0;

                        if (!LicenceKeyManage.Instance.CheckRegistKeyPeriod(registKeyOptionList[iOption].RegistrationDate, ref code))
                        {
                            MainExpiredFlg = true;
                            // When the option with Function 2 fails its period check,
                            // LiveMonitorMaxCompensation is called on a new MaxMonitorSetting
                            // before the form is closed.
                            if (registKeyOptionList[iOption].Function == 2)
                            {
                                MaxMonitorSetting maxMonitorSetting = new MaxMonitorSetting();
                                maxMonitorSetting.LiveMonitorMaxCompensation();
                            }
                        }

                        else if (DateTime.Now < LicenceKeyManage.Instance.StartDate)
                        {
                            MainExpiredFlg = true;
                        }

                        else if (DateTime.Now < _expiredProcessingTime)
                        {
                            // 時刻が前回処理時刻より戻されている
                            MainExpiredFlg = true;
                           
                        }

                    }
                }
                #endregion

                // This must stay after all the checks, because they compare the clock against the
                // value left by the previous tick.
                _expiredProcessingTime = DateTime.Now;


                // _expiredStateForFullScreen takes priority over the expiry flag: the form closes
                // without the expiry message box.
                if (_expiredStateForFullScreen == true)
                {
                    // 試用期間終了時のフルスクリーン表示
                    _frmClosingFlg = true;
                    this.Close();
                }
                else if (MainExpiredFlg)
                {
                    MessageBox.Show(
                        this,
                        _mainRM.GetString("TIM_MSG_TEXT_DEMO_EXPIRED_ERROR1") + Environment.NewLine + _mainRM.GetString("TIM_MSG_TEXT_DEMO_EXPIRED_ERROR2") + Environment.NewLine + _mainRM.GetString("TIM_MSG_TEXT_DEMO_EXPIRED_ERROR3"),
                        _mainRM.GetString("TIM_MSG_CAPTION_DEMO_EXPIRED"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1,
                        0);

                    _frmClosingFlg = true;
                    this.Close();
                }
                else
                {
                    this.tmrExpiration.Enabled = true;
                }
            }
            catch
            {
                throw;
            }
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "tmrExpiration_Tick() End");
        }

        private void tmrFullScreenHide_Tick(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "tmrFullScreenHide_Tick() Start");

            try
            {
                // Acts as a single shot: it disables itself on its first tick, hides the
                // full-screen form if one exists, and does not restart.
                tmrFullScreenHide.Enabled = false;
                
                if (null != this._fullScreenForm)
                {
                    this._fullScreenForm.Hide();
                }
            }
            catch
            {
                throw;
            }
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "tmrFullScreenHide_Tick() End");
        }

        private void AutoRebootTimer_Tick(object sender, EventArgs e)
        {
            // Stopped at once so that it cannot tick again while the reboot dialog is open. It
            // restarts only when the reboot time is still ahead or the dialog is cancelled.
            this._autoRebootTimer.Stop();

            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "AutoRebootTimer_Tick()");
            if (this._rebootDateTime <= DateTime.Now)
            {
                // A negative PcAutoReboot_Delay reboots immediately with no dialog. Zero or more
                // shows the countdown dialog with the delay clamped to
                // 30..AUTOREBOOT_DELAYTIME_MAX, so a setting of 0 or 10 still gives 30.
                if (0 <= ConstantManager.Instance.GetAsInt("PcAutoReboot_Delay"))
                {
                    int delayTime = ConstantManager.Instance.GetAsInt("PcAutoReboot_Delay");
                    if (delayTime < 30)
                    {
                        delayTime = 30;
                    }
                    else if (delayTime > AUTOREBOOT_DELAYTIME_MAX)
                    {
                        delayTime = AUTOREBOOT_DELAYTIME_MAX;
                    }

                    RebootDialogForm_4K dialogForm = new RebootDialogForm_4K(delayTime);
                    // The dialog is shown modeless, and its close handler chooses between
                    // rebooting and rescheduling.
                    dialogForm.FormClosed += new FormClosedEventHandler(this.RebootDialogForm_Closed);
                    dialogForm.Show(this);
                }
                else
                {
                    // 遅延時間設定が未設定の場合は再起動ダイアログを表示せず、直ちに再起動を行う。
                    AutoReboot();
                }
            }
            else
            {
                this._autoRebootTimer.Start();
            }

        }

        private void RebootDialogForm_Closed(object sender, FormClosedEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "RebootDialogForm_Closed() : " + ((RebootDialogForm_4K)sender).DialogResult);

            // Any result other than Cancel reboots. Cancel moves the schedule one period past the
            // previous reboot time, not from now, so the time of day is kept.
            if (((RebootDialogForm_4K)sender).DialogResult != DialogResult.Cancel)
            {
                AutoReboot();
            }
            else
            {
                // 次の再起動までの日時を計算してタイマー再開
                this._rebootDateTime = GetNextRebootDateTime(this._rebootDateTime);
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "RebootDialogForm_Closed() : NextTime = " + this._rebootDateTime);
                this._autoRebootTimer.Start();
            }
            ((RebootDialogForm_4K)sender).Dispose();
        }

        private void AutoReboot()
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "AutoReboot()");

            // Set first, as on the expiry close path, before the child windows are closed.
            _frmClosingFlg = true;

            // Each child window is forced closed only under its own condition. The report entry
            // form closes only while downloading, and the search and download forms only while
            // their flags are set. The two SD log lists close whenever they exist.
            if (null != _reportEntryForm)
            {
                if (true == _reportEntryForm.IsDownloading())
                {
                    _reportEntryForm.ForcedClose();
                }
            }
            if (null != _searchForm)
            {
                if (true == _flgSearchForm)
                {
                    _searchForm.ForcedClose();
                }
            }
            if (null != _frmDownload)
            {
                if (true == _flgDownloadForm)
                {
                    _frmDownload.ForcedClose();
                }
            }

            // POS検索画面でダウンロード画面が配置された状態で、検索処理・ダウンロード処理が実行中の場合
            if (null != this._aeSearchForPos)
            {
                // The POS search is cancelled before its download form is closed.
                this._aeSearchForPos.CancelPosSearch();

                if (true == _aeSearchForPos.IsDownloadFormOpen)
                {
                    if (null != _aeSearchForPos.DLForm)
                    {
                        _aeSearchForPos.DLForm.ForcedClose();
                    }
                }
            }

            if (null != _frmSdLogList)
            {
                _frmSdLogList.ForcedClose();
            }
            if (null != _frmSdLogListPortalCGI)
            {
                _frmSdLogListPortalCGI.ForcedClose();
            }
            if (null != this._fullScreenForm)
            {
                if (true == _flgFullScreenForm)
                {
                    FullScreenFormHide();
                }
            }

            // The FormClosed handler is detached and then called directly with null arguments. Its
            // cleanup therefore runs now and does not run a second time when the form closes, so
            // MainForm_FormClosed must accept a null sender and null args.
            this.FormClosed -= new FormClosedEventHandler(this.MainForm_FormClosed);
            this.MainForm_FormClosed(null, null);

            // ClosedOperation is REBOOT only for the Start(true) call and is then set back to
            // SHUTDOWN, so later uses of ShutdownManagement see SHUTDOWN.
            ShutdownManagement.Instance.ClosedOperation = ClosedOperationType.REBOOT;
            ShutdownManagement.Instance.Start(true);
            ShutdownManagement.Instance.ClosedOperation = ClosedOperationType.SHUTDOWN;
        }

        private DateTime GetRebootDateTime()
        {
            // PcAutoReboot_Time is parsed with the invariant culture, for example "03:30:00", and
            // added to today's midnight. A malformed string makes Parse throw.
            TimeSpan timeSpan = TimeSpan.Parse(ConstantManager.Instance.GetAsString("PcAutoReboot_Time"), CultureInfo.InvariantCulture);
            DateTime date = DateTime.Now.Date + timeSpan;

            //設定時間がすでに超過していたら翌日・翌週・翌月に修正
            switch (ConstantManager.Instance.GetAsInt("PcAutoReboot_Mode"))
            {
                // Mode 1 is daily, 2 weekly and 3 monthly. Any other mode returns today's time
                // even if it has already passed.
                case 1: //毎日
                    if (date <= DateTime.Now)
                    {
                        date = date.AddDays(1);
                    }
                    break;
                case 2: //毎週
                    // Moves to the configured weekday within the current Sunday-based week, which
                    // may be earlier in the week. Example: on a Thursday (4) with Monday (1)
                    // configured, dd is -3, which gives a past date, so 7 days are added to reach
                    // next Monday.
                    int dd = ConstantManager.Instance.GetAsInt("PcAutoReboot_DayOfWeek") - (int)date.DayOfWeek;
                    date = date.AddDays(dd);

                    // 1週間加算(1ヶ月ではない。)
                    if (date <= DateTime.Now)
                    {
                        date = date.AddDays(7);
                    }
                    break;
                case 3: //毎月
                    int day = ConstantManager.Instance.GetAsInt("PcAutoReboot_Day");
                    day = day < 1 ? 1 : day;
                    // The configured day is limited to the range 1..31
                    // before any date is built.
                    day = day > 31 ? 31 : day;
                    // When today is not the configured day, the date is rebuilt in the current
                    // year from the current month onward. Months where that day does not exist are
                    // skipped; for example, day 31 in April throws and moves on to May 31.
                    if (date.Day != day)
                    {
                        for (int month = DateTime.Now.Month; ; ++month)
                        {
                            try
                            {
                                date = new DateTime(DateTime.Now.Year, month, day) + timeSpan;
                            }
                            catch
                            {
                                // 入力日数に該当する日付が存在しない場合は月を進める
                                continue;
                            }
                            break;
                        }
                    }
                    // A date already past moves on one month. Example: on 20 March with day 5
                    // configured, 5 March is built and becomes 5 April.
                    if (date <= DateTime.Now)
                    {
                        // 1ヶ月加算
                        date = date.AddMonths(1);
                    }
                    break;
                default:
                    break;
            }

            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "GetRebootDateTime() RebootDateTime = " + date);
            return date;
        }

        private DateTime GetNextRebootDateTime(DateTime prevRebootDateTime)
        {
            // Advances from the previous scheduled time: daily adds 1 day, weekly adds 7 days,
            // monthly adds one month.
            DateTime rebootDateTime = prevRebootDateTime;

            switch (ConstantManager.Instance.GetAsInt("PcAutoReboot_Mode"))
            {
                case 1: //毎日
                    rebootDateTime = rebootDateTime.AddDays(1);
                    break;
                case 2: //毎週
                    rebootDateTime = rebootDateTime.AddDays(7);
                    break;
                case 3: //毎月(1ヶ月に1回)
                    rebootDateTime = rebootDateTime.AddMonths(1);

                    int day = ConstantManager.Instance.GetAsInt("PcAutoReboot_Day");
                    day = day < 1 ? 1 : day;
                    day = day > 31 ? 31 : day;
                    // AddMonths clamps to the month's last day; for example, 31 January becomes 28
                    // or 29 February. When the result differs from the configured day, that day is
                    // rebuilt in the current year from that month onward, keeping the previous
                    // hour, minute and second and skipping months that lack the day. February
                    // therefore moves to 31 March.
                    if (rebootDateTime.Day != day)
                    {
                        for (int month = rebootDateTime.Month; ; ++month)
                        {
                            try
                            {
                                rebootDateTime = new DateTime(DateTime.Now.Year, month, day, prevRebootDateTime.Hour, prevRebootDateTime.Minute, prevRebootDateTime.Second);
                            }
                            catch
                            {
                                // 入力日数に該当する日付が存在しない場合は月を進める
                                continue;
                            }
                            break;
                        }
                    }
                    break;
                default:
                    break;
            }

            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "GetNextRebootDateTime() RebootDateTime = " + rebootDateTime);
            return rebootDateTime;
        }

        #region アラーム関連イベントハンドラ
        /// <summary>
        /// AlarmByAECtrl_4K.cs からの参照元：BindAlarmEvent()
        /// Command="E_NEW_ALARM_COME"で受信通知されたとき(メインでアラーム受信イベントを登録したとき)
        /// 受信通知：1)Command="E_NEW_ALARM_COME" 対象データ：”No”
        ///           テーブル：each_equipment(指定した装置の指定したカメラID)の
        ///           割込みタイプ”INTERRUPT_TYPE”が1(注目イベント割込み)の時、
        ///           そのイベント名称”EVENT_NAME”を使用して、
        ///           alarmテーブルから最新の１行の”No”を引いて通知する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void AlarmEventHandler(object sender, AlarmEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "AlarmEventHandler start:" + System.Environment.TickCount);
            if (null != e)
            {
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "AlarmEventHandler EquipmentId=" + e.EquipmentId + ", CameraId=" + e.CameraId + ", message=" + e.Message);
                // Device linkage runs before the display checks, so it happens even when
                // AlarmDispFlag is off.
                ExDeviceLinkage(e);
                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.WindowState = this._mainFormWindowState;
                }
                if (SettingData.Instance.SystemSettingData.AlarmDispFlag)
                {
                    // The alarm log is refreshed only when the alarm-log category is permitted and
                    // panel row 6 was the last one opened.
                    if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_ALARMLOG) &&
                        6 == this._lastTimePanelOpenRowNo)
                    {
                        GetAlarmLogInfo(true);
                    }

                    // 地図移動
                    if (SetAlarmMapCameraIcon != null)
                    {
                        SetAlarmMapCameraIcon(e.CameraId, e.Map);
                    }
                    else
                    {
                        // With no map handler attached and _alaramAutoMapMonitor set to 1, the map
                        // window is opened for cameras in _mapIconCameraList. The call after it
                        // uses SetAlarmMapCameraIcon, so mnuMapForm_Click has to attach a handler.
                        if (_alaramAutoMapMonitor == 1)
                        {
                            if (_mapIconCameraList.Contains(e.CameraId))
                            {
                                mnuMapForm_Click(this, null);
                                SetAlarmMapCameraIcon(e.CameraId, e.Map);
                            }
                        }
                    }

                    // AF表示
                    if (e.FMAlarmData != null)
                    {
                        AutoFSMonitorShow(e.EquipmentId, e.CameraId, e.Date.Gmt, e.FMAlarmData.DctPath);
                    }

                    // For face-search alarms, everything from the first comma on is dropped. The
                    // shortened text is used both for the popup and for the sound-file lookup
                    // below.
                    if (e.Message.Contains(FMServerDataManager.Instance.FaceSeachAlarmMsg) &&
                        e.Message.Contains(","))
                    {
                        e.Message = e.Message.Split(',')[0];
                    }
                    string equipmentName = GetEquipmentName(e.EquipmentId);
                    string cameraName = "";
                    string ip = "";

                    CommandInfo commandInfo;
                    // The camera name and IP stay empty unless the camera-info command is
                    // available and GetCameraInfo returns 0 for a nonzero camera ID.
                    PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commandInfo);
                    if (null != commandInfo && CommandStatus.NORMAL == commandInfo.CommandStatus)
                    {
                        ICameraInfo cameraCommand = (ICameraInfo)commandInfo.Command;
                        CameraModel model;
                        if ((0 != e.CameraId) && (0 == cameraCommand.GetCameraInfo(e.CameraId, out model)))
                        {
                            // ポップアップ画面のボタン動作用にカメラ情報を保管しておく
                            _alarmCameraInfo = model;
                            cameraName = model.CameraName;
                            ip = model.IPAddress;
                        }
                    }

                    // ポップアップ画面がフルスクリーンであり、フルスクリーン表示中の場合は、フルスクリーンのメッセージ描画は行わない
                    // その代わり、フルスクリーンで通常のポップアップを表示していることを記憶しておく(フルスクリーンが解除になった場合は、ポップアップを追加で表示する）
                    _fullScreenPopupMessageFlg = false;

                    // The popup is shown only when the event asks for one, and it uses popup kind
                    // 0.
                    if (e.Popup)
                    {
                        this.ShowPopUpAlarmMessage(e.EquipmentId, e.CameraId, equipmentName, cameraName, e.Message, e.Date, 0, _dispPopupMessageCount, ip, e.Picout, e.IsFourStreamMatch, e.FMAlarmData);
                    }
                }

                // The buzzer sounds for popup alarms even when AlarmDispFlag is off. A sound file
                // returned by ExDeviceBuzzer takes precedence over the per-message file from
                // SettingData.
                if (e.Popup)
                {
                    string soundFile = ExDeviceBuzzer(e);
                    if (soundFile == null)
                    {
                        soundFile = SettingData.Instance.GetSoundFile(e.Message);
                    }
                    this.SoundBuzzer(0, soundFile);
                }
            }

            // アラーム受信に伴うメイン画面の更新回数指定
            if (0 < _numberOfUpdateMainPerAlarmReceived)
            {
                // With a setting N above 0, the form is repainted synchronously on every Nth call,
                // including calls with null args. For example, N = 3 repaints on the 3rd, 6th and
                // later multiples; 0 or less disables it.
                if (++_countOfUpdateMainPerAlarmReceived >= _numberOfUpdateMainPerAlarmReceived)
                {
                    this.Update();
                    _countOfUpdateMainPerAlarmReceived = 0;
                }
            }
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "AlarmEventHandler end:" + System.Environment.TickCount);
        }

        #region 切断アラームイベントハンドラ
        /// <summary>
        /// NwEquipment.cs から Normal = false で参照元で実行される。
        /// ネットワークエラーイベントハンドラ
        /// ・NwEquipment.cs で動く、ポート:"命令受信"、"保守ログ中継受信"の状態が切断になった場合。
        ///   (接続機器の電源OFF/ケーブル)
        /// </summary>
        
        public void HardwareErrorEventHandler(HardwareErrorEventArgs e, HardwareErrorEventArgs.CameraConnectionState cameraState)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "HardwareErrorEventHandler() Start");
            if (null != e)
            {
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "HardwareErrorEventHandler() EquipmentId=" + e.EquipmentId + ", CameraId=" + e.CameraId + ", message=" + e.Message);
                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.WindowState = this._mainFormWindowState;
                }

                if (SettingData.Instance.SystemSettingData.TroubleDispFlag)
                {
                    // The trouble log is refreshed only when its category is permitted and panel
                    // row 7 was the last one opened.
                    if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_HARDWAREERRORLOG) &&
                        7 == this._lastTimePanelOpenRowNo)
                    {
                        GetTroubleNoticeInfo(true);
                    }

                    string equipmentName = GetEquipmentName(e.EquipmentId);

                    string cameraName = GetCameraName(e.CameraId);

                    // ポップアップ画面がフルスクリーンであり、フルスクリーン表示中の場合は、フルスクリーンのメッセージ描画は行わない
                    // その代わり、フルスクリーンで通常のポップアップを表示していることを記憶しておく(フルスクリーンが解除になった場合は、ポップアップを追加で表示する）
                    _fullScreenPopupMessageFlg = false;

                    string message;
                    // Messages from an FM server equipment are translated with
                    // ConvertErrorIDToErrorInfo. The invalid-microphone-sound key is then replaced
                    // by its popup resource text, whatever the source.
                    if (FMServerDataManager.Instance.CheckFMServerID(e.EquipmentId))
                    {
                        message = FMServerDataManager.Instance.ConvertErrorIDToErrorInfo(e.Message);
                    }
                    else
                    {
                        message = e.Message;
                    }
                    if (e.Message == "NW_LOG_NETWORK_MIC_INVALID_SOUND")
                    {
                        message = _mainRM.GetString("NW_LOG_POPUP_NETWORK_MIC_INVALID_SOUND");
                    }                    

                    this.ShowPopUpAlarmMessage(e.EquipmentId, e.CameraId, equipmentName, cameraName, message, e.Date, 1, _dispPopupMessageCount);
                }
                // Buzzer kind 1 sounds even when TroubleDispFlag is off. Icons are updated in the
                // equipment, search-recorder and download trees whenever a connection state other
                // than NON is given.
                this.SoundBuzzer(1, null);
                if (cameraState != HardwareErrorEventArgs.CameraConnectionState.NON)
                {
                    SetCameraIcon(cameraState, e.EquipmentId, e.CameraId, this.tvwEquipments);
                    SetCameraIcon(cameraState, e.EquipmentId, e.CameraId, this.tvwSearchRecorder);
                    SetCameraIcon(cameraState, e.EquipmentId, e.CameraId, this.tvwDownload);

                    SetCameraIconForPOSSearchMonitor(e.CameraState, e.EquipmentId, e.CameraId);
                }

            }
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "HardwareErrorEventHandler() End");
        }

        public void HardwareErrorEvent2Handler(object sender, HardwareErrorEventArgs e)
        {
            // Follows the same flow as HardwareErrorEventHandler, with three differences: it takes
            // the connection state from the event args, it does not substitute the microphone
            // message, and it fits the sender/args event signature. Its log lines carry the first
            // handler's name.
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "HardwareErrorEventHandler() Start");
            if (null != e)
            {
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "HardwareErrorEventHandler() EquipmentId=" + e.EquipmentId + ", CameraId=" + e.CameraId + ", message=" + e.Message);
                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.WindowState = this._mainFormWindowState;
                }

                if (SettingData.Instance.SystemSettingData.TroubleDispFlag)
                {
                    if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_HARDWAREERRORLOG) &&
                        7 == this._lastTimePanelOpenRowNo)
                    {
                        GetTroubleNoticeInfo(true);
                    }

                    string equipmentName = GetEquipmentName(e.EquipmentId);

                    string cameraName = GetCameraName(e.CameraId);

                    // ポップアップ画面がフルスクリーンであり、フルスクリーン表示中の場合は、フルスクリーンのメッセージ描画は行わない
                    // その代わり、フルスクリーンで通常のポップアップを表示していることを記憶しておく(フルスクリーンが解除になった場合は、ポップアップを追加で表示する）
                    _fullScreenPopupMessageFlg = false;

                    string message;
                    if (FMServerDataManager.Instance.CheckFMServerID(e.EquipmentId))
                    {
                        message = FMServerDataManager.Instance.ConvertErrorIDToErrorInfo(e.Message);
                    }
                    else
                    {
                        message = e.Message;
                    }
                    

                    this.ShowPopUpAlarmMessage(e.EquipmentId, e.CameraId, equipmentName, cameraName, message, e.Date, 1, _dispPopupMessageCount);
                }
                this.SoundBuzzer(1, null);
                if (e.CameraState != HardwareErrorEventArgs.CameraConnectionState.NON)
                {
                    SetCameraIcon(e.CameraState, e.EquipmentId, e.CameraId, this.tvwEquipments);
                    SetCameraIcon(e.CameraState, e.EquipmentId, e.CameraId, this.tvwSearchRecorder);
                    SetCameraIcon(e.CameraState, e.EquipmentId, e.CameraId, this.tvwDownload);

                    SetCameraIconForPOSSearchMonitor(e.CameraState, e.EquipmentId, e.CameraId);
                }

            }
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "HardwareErrorEventHandler() End");
        }

        // 接続の切断・復帰ログの通知
        public void NetworkErrorEventHandler(object sender, NetworkErrorEventArgs e)
        {
            // Forwards to the single-argument NetworkErrorEventHandler overload; the sender is not
            // passed on.
            NetworkErrorEventHandler(e);
        }
        #endregion
        #endregion
        #endregion

    }
}
