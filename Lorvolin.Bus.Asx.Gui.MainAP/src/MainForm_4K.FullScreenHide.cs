/*
 * Brings the main window back from its full-screen view and handles the result of the search
 * dialog. FullScreenFormHide stops the full-screen form's timers, waits on the notice mutexes and
 * moves the alarm, hardware-error, network-error and alarm-delete subscriptions back to the main
 * form. It then copies the area layout, rebuilds whichever alarm, trouble or licence popups the
 * full-screen form had open, and, unless the expired flag is set, resends the 64-area layout and
 * play state to the image panes. frmSearch_Closed copies the rows of an OK'd search into the
 * result list and opens panel row 4.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Runtime.Remoting;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// MainFormクラスです。
    /// </summary>
    public partial class MainForm_4K : Form
    {
        #region フルスクリーンフォーム非表示
        /// <summary>
        /// フルスクリーンフォームを閉じます。
        /// </summary>
        public void FullScreenFormHide()
        {
            // The whole return sequence runs inside try/finally. Whichever step throws, the cursor
            // returns to default and controller data mode is switched off again. While
            // _fullScreenForm is still set, tmrFullScreenHide is also restarted. DisposeDataMode
            // is switched on just above, so controller events are handled in that mode for the
            // whole time state is being moved between the two forms.
            try
            {
                APLog.Print("MainForm", APLog.LogLevel.INFO, "FullScreenFormHide() Start");
                this.Cursor = Cursors.WaitCursor;
                //フルスクリーンフォーム終了の前にイベントを切る
                _cu950ControllerEventManager.DisposeDataMode = true;
                // The control timer is the first of the full-screen form's timers to stop. The
                // expiration, reset-frame, sequence and status timers follow once both notice
                // mutexes are held.
                _fullScreenForm.StopControlTimer();
                //処理時間が少し長いので、戻りを押して無いのとして処理させる
                this.Enabled = true;
                //エラーイベントが発火しているかもしれないので待つ
                WaitMutex(this.m_NoticeEventMutex, -1);
                //エラーイベントが発火しているかもしれないので待つ
                WaitMutex(this.m_NoticeAlarmDeleteMutex, -1);

                //----以下フルスクリーンfromのハンドラ片付け
                FullScreenForm_4K fullScreenFormForWork = _fullScreenForm;
                // The full-screen form writes its fish-eye crop info with the write code. After
                // the popups are restored, the main form reads it back with the read code, so the
                // crop settings pass between the two forms through this write/read pair.
                _fullScreenForm.ReadWriteFishEyeCropInfo(WM_MAIN_P_FISHEYE_REGISTRY_WRITE);
                _fullScreenForm.ExpirationStop();
                _fullScreenForm.ResetFrameStop();
                // Hiding, TmrSequence and StatusTimerControl are set before the event handlers are
                // moved. This way the full-screen form is already marked as hiding when the main
                // form starts receiving alarms again.
                _fullScreenForm.Hiding = true;
                _fullScreenForm.TmrSequence = false;
                _fullScreenForm.StatusTimerControl = false;

                // アラームイベントハンドラを開放
                ErrorEventManager.Instance.DisconnectAlarmEventHandler(fullScreenFormForWork.AlarmEventHandler);

                // ネットワークエラーイベントハンドラを開放
                ErrorEventManager.Instance.DisconnectNetworkErrorEventHandler(fullScreenFormForWork.NetworkErrorEventHandler);

                // ハードエラーイベントハンドラを開放
                ErrorEventManager.Instance.DisconnectHardwareErrorEventHandler(fullScreenFormForWork.HardwareErrorEvent2Handler);

                // アラームデリートイベントハンドラを開放
                AlarmDeleteEventManager.Instance.DisconnectAlarmDeleteEventHandler(fullScreenFormForWork.AlarmDeleteEventHandler);
                // Each of the four disconnects above has a matching connect here. From now on,
                // alarm, hardware error, network error and alarm-delete events go to the main
                // form's own handlers. Removing either half would leave these events delivered to
                // both forms or to neither.
                ErrorEventManager.Instance.ConnectAlarmEventHandler(AlarmEventHandler);
                ErrorEventManager.Instance.ConnectHardwareErrorEventHandler(HardwareErrorEvent2Handler);
                ErrorEventManager.Instance.ConnectNetworkErrorEventHandler(NetworkErrorEventHandler);
                AlarmDeleteEventManager.Instance.ConnectAlarmDeleteEventHandler(AlarmDeleteEventHandler);

                // The area data, area mode and selected area are taken from the full-screen form,
                // since they may have changed there. They are the inputs for the 64-area layout
                // string built further down.
                _areaInfo = fullScreenFormForWork.AreaImageData;
                _areaMode = fullScreenFormForWork.AreaMode;
                // This is called with the mode just copied, before the selected area number is
                // read from the full-screen form.
                ChangeRaiseNumberOfArea(_areaMode);
                _selectArea = fullScreenFormForWork.SelectAreaNo;
                // _singleAreaMode ends up true only for OneMode; every other area mode clears it.
                if (_areaMode != ImageAreaUC.AreaModeType.OneMode) //シングルモード以外だったら、シングルモードが非定常モードでなくなった
                {
                    _singleAreaMode = false;
                }
                else
                {
                    _singleAreaMode = true;
                }

                //視認性向上ボタンのOn/off状態の更新
                if (ConstantManager.OptionList.Contains(OptionFunction.Visibility))
                {
                    // This runs only when OptionList contains Visibility. It refreshes the status
                    // and the enhancement controls for the area mode just restored.
                    InitializeStatus(true);
                    ChangeEnhancementEnable(true, _areaMode);
                }
                // フルスクリーンフォーム非表示
                _flgFullScreenForm = false;

                //アラームが描かれたポップアップの復帰
                if (fullScreenFormForWork.DisplayAlarmPopupMessageState && !fullScreenFormForWork.DisplayTroublePopupMessageState && !fullScreenFormForWork.DisplayLicenceRegistMessageState)
                {
                    // The full-screen form's three display-state flags (alarm, trouble, licence
                    // registration) pick one of eight branches, one for each combination. This
                    // branch covers alarm only. _fullScreenPopupMessageFlg is set before
                    // ShowPopUpAlarmMessage in every branch that rebuilds a popup.
                    _fullScreenPopupMessageFlg = true;
                    _alarmCameraInfo = fullScreenFormForWork.AlarmCameraInfo;
                    // The alarm popup is rebuilt in the main form from the fields of the
                    // full-screen alarm popup. The alarm variant passes equipment and camera IDs,
                    // the four-stream match flag and FM alarm data. The trouble and licence
                    // variants pass 0, 0 for the IDs and end at the count argument.
                    ShowPopUpAlarmMessage(fullScreenFormForWork.AlarmPopupMessageForm.EquipmentID, fullScreenFormForWork.AlarmPopupMessageForm.CameraId, fullScreenFormForWork.AlarmPopupMessageForm.AlarmEquipmentName, fullScreenFormForWork.AlarmPopupMessageForm.AlarmCameraName, fullScreenFormForWork.AlarmPopupMessageId, fullScreenFormForWork.AlarmGenerationDate, fullScreenFormForWork.AlarmPopupMessageForm.AlarmType, GetAlarmPopupCount(fullScreenFormForWork.AlarmPopupMessageForm.PopupMessageCount), fullScreenFormForWork.AlarmPopupMessageForm.IsFourStreamMatch, fullScreenFormForWork.AlarmPopupMessageForm.FMAlarmData);
                    // Full screen showed no trouble popup, so any trouble popup the main form
                    // still has open is closed and its flag cleared. _ignoreCloseEvent is raised
                    // before each such Close in every branch.
                    if (_displayPopupTroubleMessageFlg)
                    {
                        //falseにすると小窓が上がるので必要
                        _ignoreCloseEvent = true;

                        //すでに障害表示があれば、潰す
                        _troublePopupMessageForm.Close();
                        // Example of the placement that follows: with this form 1920 by 1080 and
                        // an alarm popup 200 high, the popup goes to (1920 − 562, 1080 − 236) =
                        // (1358, 844). Its bottom edge then sits 36 pixels above the form's
                        // bottom.
                        _displayPopupTroubleMessageFlg = false;

                        //場所が違うので記録した場所に
                        _alarmPopupMessageForm.Location = new Point(this.Width - 562, this.Height - (_alarmPopupMessageForm.Height + 36));
                    }
                    // A licence-registration popup left open in the main form is handled the same
                    // way: it is closed, its flag is cleared, and the alarm popup moves to the
                    // bottom slot.
                    if (_displayPopupLicenceRegistMessageFlg)
                    {
                        //falseにすると小窓が上がるので必要
                        _ignoreCloseEvent = true;
                        //すでに障害表示があれば、潰す
                        _LicenceRegistPopupMessageForm.Close();
                        _displayPopupLicenceRegistMessageFlg = false;
                        //場所が違うので記録した場所に
                        _alarmPopupMessageForm.Location = new Point(this.Width - 562, this.Height - (_alarmPopupMessageForm.Height + 36));
                    }
                }
                else if (!fullScreenFormForWork.DisplayAlarmPopupMessageState && fullScreenFormForWork.DisplayTroublePopupMessageState && !fullScreenFormForWork.DisplayLicenceRegistMessageState)
                {
                    // Trouble only: the trouble popup is rebuilt with 0 for equipment and camera
                    // IDs, and its count goes through GetTroublePopupCount rather than
                    // GetAlarmPopupCount.
                    _fullScreenPopupMessageFlg = true;
                    ShowPopUpAlarmMessage(0, 0, fullScreenFormForWork.TroublePopupMessageForm.AlarmEquipmentName, fullScreenFormForWork.TroublePopupMessageForm.AlarmCameraName, fullScreenFormForWork.TroublePopupMessageId, fullScreenFormForWork.TroubleGenerationDate, fullScreenFormForWork.TroublePopupMessageForm.AlarmType, GetTroublePopupCount(fullScreenFormForWork.TroublePopupMessageForm.PopupMessageCount));
                    // A leftover alarm popup is closed and the trouble popup is moved to the
                    // bottom slot, using the same x and bottom offset as the alarm case.
                    if (_displayPopupAlarmMessageFlg)
                    {
                        //falseにすると小窓が上がるので必要
                        _ignoreCloseEvent = true;
                        //すでにアラーム表示があれば、潰す
                        _alarmPopupMessageForm.Close();
                        _displayPopupAlarmMessageFlg = false;
                        //場所が違うので記録した場所に
                        _troublePopupMessageForm.Location = new Point(this.Width - 562, this.Height - (_troublePopupMessageForm.Height + 36));
                    }
                    if (_displayPopupLicenceRegistMessageFlg)
                    {
                        //falseにすると小窓が上がるので必要
                        _ignoreCloseEvent = true;
                        //すでに障害表示があれば、潰す
                        _LicenceRegistPopupMessageForm.Close();
                        _displayPopupLicenceRegistMessageFlg = false;
                        //場所が違うので記録した場所に
                        _troublePopupMessageForm.Location = new Point(this.Width - 562, this.Height - (_troublePopupMessageForm.Height + 36));
                    }
                }
                //License登録メッセージ
                else if (!fullScreenFormForWork.DisplayAlarmPopupMessageState && !fullScreenFormForWork.DisplayTroublePopupMessageState && fullScreenFormForWork.DisplayLicenceRegistMessageState)
                {
                    // Licence only: the licence popup is rebuilt with 0, 0 as IDs, like the
                    // trouble popup, but its count goes through GetAlarmPopupCount.
                    _fullScreenPopupMessageFlg = true;
                    ShowPopUpAlarmMessage(0, 0, fullScreenFormForWork.LicenceRegistPopupMessageForm.AlarmEquipmentName, fullScreenFormForWork.LicenceRegistPopupMessageForm.AlarmCameraName, fullScreenFormForWork.LicenceRegistPopupMessageId, fullScreenFormForWork.LicenceRegistGenerationDate, fullScreenFormForWork.LicenceRegistPopupMessageForm.AlarmType, GetAlarmPopupCount(fullScreenFormForWork.LicenceRegistPopupMessageForm.PopupMessageCount));
                    if (_displayPopupAlarmMessageFlg)
                    {
                        //falseにすると小窓が上がるので必要
                        _ignoreCloseEvent = true;
                        //すでにアラーム表示があれば、潰す
                        _alarmPopupMessageForm.Close();
                        _displayPopupAlarmMessageFlg = false;
                        //場所が違うので記録した場所に
                        _troublePopupMessageForm.Location = new Point(this.Width - 562, this.Height - (_troublePopupMessageForm.Height + 36));
                    }
                    if (_displayPopupTroubleMessageFlg)
                    {
                        //falseにすると小窓が上がるので必要
                        _ignoreCloseEvent = true;
                        //すでに障害表示があれば、潰す
                        _troublePopupMessageForm.Close();
                        _displayPopupTroubleMessageFlg = false;
                        //場所が違うので記録した場所に
                        _alarmPopupMessageForm.Location = new Point(this.Width - 562, this.Height - (_alarmPopupMessageForm.Height + 36));
                    }
                }
                else if (fullScreenFormForWork.DisplayAlarmPopupMessageState && fullScreenFormForWork.DisplayTroublePopupMessageState && fullScreenFormForWork.DisplayLicenceRegistMessageState)
                {
                    // All three were showing. Trouble, alarm and licence popups are rebuilt in
                    // that order, then the vertical stacking below is recomputed from where the
                    // alarm and trouble popups sat in full screen. _alarmCameraInfo is copied in
                    // this branch too.
                    _fullScreenPopupMessageFlg = true;
                    _alarmCameraInfo = fullScreenFormForWork.AlarmCameraInfo;
                    ShowPopUpAlarmMessage(0, 0, fullScreenFormForWork.TroublePopupMessageForm.AlarmEquipmentName, fullScreenFormForWork.TroublePopupMessageForm.AlarmCameraName, fullScreenFormForWork.TroublePopupMessageId, fullScreenFormForWork.TroubleGenerationDate, fullScreenFormForWork.TroublePopupMessageForm.AlarmType, GetTroublePopupCount(fullScreenFormForWork.TroublePopupMessageForm.PopupMessageCount));
                    ShowPopUpAlarmMessage(fullScreenFormForWork.AlarmPopupMessageForm.EquipmentID, fullScreenFormForWork.AlarmPopupMessageForm.CameraId, fullScreenFormForWork.AlarmPopupMessageForm.AlarmEquipmentName, fullScreenFormForWork.AlarmPopupMessageForm.AlarmCameraName, fullScreenFormForWork.AlarmPopupMessageId, fullScreenFormForWork.AlarmGenerationDate, fullScreenFormForWork.AlarmPopupMessageForm.AlarmType, GetAlarmPopupCount(fullScreenFormForWork.AlarmPopupMessageForm.PopupMessageCount), fullScreenFormForWork.AlarmPopupMessageForm.IsFourStreamMatch, fullScreenFormForWork.AlarmPopupMessageForm.FMAlarmData);
                    ShowPopUpAlarmMessage(0, 0, fullScreenFormForWork.LicenceRegistPopupMessageForm.AlarmEquipmentName, fullScreenFormForWork.LicenceRegistPopupMessageForm.AlarmCameraName, fullScreenFormForWork.LicenceRegistPopupMessageId, fullScreenFormForWork.LicenceRegistGenerationDate, fullScreenFormForWork.LicenceRegistPopupMessageForm.AlarmType, GetAlarmPopupCount(fullScreenFormForWork.LicenceRegistPopupMessageForm.PopupMessageCount));

                    // The alarm popup's Y position in full screen decides the order. A larger Y
                    // means it sat lower, so the alarm goes directly above the licence popup with
                    // the trouble popup on top; otherwise trouble and alarm swap places. In this
                    // branch the licence popup always takes the bottom slot.
                    Point poi = (fullScreenFormForWork.AlarmPopupMessageForm.Location);
                    if (poi.Y > fullScreenFormForWork.TroublePopupMessageForm.Location.Y)
                    {
                        // Example with height 1080 and every popup 200 high: the bottom popup's
                        // top is at 1080 − 236 = 844, the next at 1080 − 436 = 644 and the top one
                        // at 1080 − 636 = 444. Each offset adds the heights of all popups below,
                        // so the popups stack without overlapping.
                        _LicenceRegistPopupMessageForm.Location = new Point(this.Width - 562, this.Height - (_LicenceRegistPopupMessageForm.Height + 36));
                        _alarmPopupMessageForm.Location = new Point(this.Width - 562, this.Height - (_LicenceRegistPopupMessageForm.Height + _alarmPopupMessageForm.Height + 36));
                        _troublePopupMessageForm.Location = new Point(this.Width - 562, this.Height - (_LicenceRegistPopupMessageForm.Height + _alarmPopupMessageForm.Height + _troublePopupMessageForm.Height + 36));
                    }
                    else
                    {
                        _LicenceRegistPopupMessageForm.Location = new Point(this.Width - 562, this.Height - (_LicenceRegistPopupMessageForm.Height + 36));
                        _troublePopupMessageForm.Location = new Point(this.Width - 562, this.Height - (_LicenceRegistPopupMessageForm.Height + _troublePopupMessageForm.Height + 36));
                        _alarmPopupMessageForm.Location = new Point(this.Width - 562, this.Height - (_LicenceRegistPopupMessageForm.Height + _troublePopupMessageForm.Height + _alarmPopupMessageForm.Height + 36));
                    }
                }
                else if (fullScreenFormForWork.DisplayAlarmPopupMessageState && fullScreenFormForWork.DisplayTroublePopupMessageState && !fullScreenFormForWork.DisplayLicenceRegistMessageState)
                {
                    // Alarm and trouble without licence: both popups are rebuilt and a leftover
                    // licence popup is closed. The two are then stacked by the same Y comparison
                    // as the three-popup branch, with the lower one in the bottom slot.
                    _fullScreenPopupMessageFlg = true;
                    _alarmCameraInfo = fullScreenFormForWork.AlarmCameraInfo;
                    ShowPopUpAlarmMessage(0, 0, fullScreenFormForWork.TroublePopupMessageForm.AlarmEquipmentName, fullScreenFormForWork.TroublePopupMessageForm.AlarmCameraName, fullScreenFormForWork.TroublePopupMessageId, fullScreenFormForWork.TroubleGenerationDate, fullScreenFormForWork.TroublePopupMessageForm.AlarmType, GetTroublePopupCount(fullScreenFormForWork.TroublePopupMessageForm.PopupMessageCount));
                    ShowPopUpAlarmMessage(fullScreenFormForWork.AlarmPopupMessageForm.EquipmentID, fullScreenFormForWork.AlarmPopupMessageForm.CameraId, fullScreenFormForWork.AlarmPopupMessageForm.AlarmEquipmentName, fullScreenFormForWork.AlarmPopupMessageForm.AlarmCameraName, fullScreenFormForWork.AlarmPopupMessageId, fullScreenFormForWork.AlarmGenerationDate, fullScreenFormForWork.AlarmPopupMessageForm.AlarmType, GetAlarmPopupCount(fullScreenFormForWork.AlarmPopupMessageForm.PopupMessageCount), fullScreenFormForWork.AlarmPopupMessageForm.IsFourStreamMatch, fullScreenFormForWork.AlarmPopupMessageForm.FMAlarmData);
                    if (_displayPopupLicenceRegistMessageFlg)
                    {
                        //falseにすると小窓が上がるので必要
                        _ignoreCloseEvent = true;
                        //すでに障害表示があれば、潰す
                        _LicenceRegistPopupMessageForm.Close();
                        _displayPopupLicenceRegistMessageFlg = false;
                    }
                    //場所が違うので記録した場所に
                    Point poi = (fullScreenFormForWork.AlarmPopupMessageForm.Location);
                    if (poi.Y > fullScreenFormForWork.TroublePopupMessageForm.Location.Y)
                    {
                        _alarmPopupMessageForm.Location = new Point(this.Width - 562, this.Height - (_alarmPopupMessageForm.Height + 36));
                        _troublePopupMessageForm.Location = new Point(this.Width - 562, this.Height - (_alarmPopupMessageForm.Height + _troublePopupMessageForm.Height + 36));
                    }
                    else
                    {
                        _troublePopupMessageForm.Location = new Point(this.Width - 562, this.Height - (_troublePopupMessageForm.Height + 36));
                        _alarmPopupMessageForm.Location = new Point(this.Width - 562, this.Height - (_troublePopupMessageForm.Height + _alarmPopupMessageForm.Height + 36));
                    }
                }
                else if (fullScreenFormForWork.DisplayAlarmPopupMessageState && !fullScreenFormForWork.DisplayTroublePopupMessageState && fullScreenFormForWork.DisplayLicenceRegistMessageState)
                {
                    // Alarm and licence without trouble: the alarm popup is rebuilt before the
                    // licence popup. Only when a leftover trouble popup has to be closed is the
                    // alarm popup moved to sit one licence-popup height above the bottom slot.
                    _fullScreenPopupMessageFlg = true;
                    _alarmCameraInfo = fullScreenFormForWork.AlarmCameraInfo;
                    ShowPopUpAlarmMessage(fullScreenFormForWork.AlarmPopupMessageForm.EquipmentID, fullScreenFormForWork.AlarmPopupMessageForm.CameraId, fullScreenFormForWork.AlarmPopupMessageForm.AlarmEquipmentName, fullScreenFormForWork.AlarmPopupMessageForm.AlarmCameraName, fullScreenFormForWork.AlarmPopupMessageId, fullScreenFormForWork.AlarmGenerationDate, fullScreenFormForWork.AlarmPopupMessageForm.AlarmType, GetAlarmPopupCount(fullScreenFormForWork.AlarmPopupMessageForm.PopupMessageCount), fullScreenFormForWork.AlarmPopupMessageForm.IsFourStreamMatch, fullScreenFormForWork.AlarmPopupMessageForm.FMAlarmData);
                    ShowPopUpAlarmMessage(0, 0, fullScreenFormForWork.LicenceRegistPopupMessageForm.AlarmEquipmentName, fullScreenFormForWork.LicenceRegistPopupMessageForm.AlarmCameraName, fullScreenFormForWork.LicenceRegistPopupMessageId, fullScreenFormForWork.LicenceRegistGenerationDate, fullScreenFormForWork.LicenceRegistPopupMessageForm.AlarmType, GetAlarmPopupCount(fullScreenFormForWork.LicenceRegistPopupMessageForm.PopupMessageCount));
                    if (_displayPopupTroubleMessageFlg)
                    {
                        //falseにすると小窓が上がるので必要
                        _ignoreCloseEvent = true;
                        //すでに障害表示があれば、潰す
                        _troublePopupMessageForm.Close();
                        _displayPopupTroubleMessageFlg = false;
                        //場所が違うので記録した場所に
                        _alarmPopupMessageForm.Location = new Point(this.Width - 562, this.Height - (_LicenceRegistPopupMessageForm.Height + _alarmPopupMessageForm.Height + 36));
                    }
                }
                else if (!fullScreenFormForWork.DisplayAlarmPopupMessageState && fullScreenFormForWork.DisplayTroublePopupMessageState && fullScreenFormForWork.DisplayLicenceRegistMessageState)
                {
                    // Trouble and licence without alarm: the same pattern applies. A leftover
                    // alarm popup is closed, and only then is the trouble popup placed above the
                    // licence popup's height.
                    _fullScreenPopupMessageFlg = true;
                    _alarmCameraInfo = fullScreenFormForWork.AlarmCameraInfo;
                    ShowPopUpAlarmMessage(0, 0, fullScreenFormForWork.TroublePopupMessageForm.AlarmEquipmentName, fullScreenFormForWork.TroublePopupMessageForm.AlarmCameraName, fullScreenFormForWork.TroublePopupMessageId, fullScreenFormForWork.TroubleGenerationDate, fullScreenFormForWork.TroublePopupMessageForm.AlarmType, GetTroublePopupCount(fullScreenFormForWork.TroublePopupMessageForm.PopupMessageCount));
                    ShowPopUpAlarmMessage(0, 0, fullScreenFormForWork.LicenceRegistPopupMessageForm.AlarmEquipmentName, fullScreenFormForWork.LicenceRegistPopupMessageForm.AlarmCameraName, fullScreenFormForWork.LicenceRegistPopupMessageId, fullScreenFormForWork.LicenceRegistGenerationDate, fullScreenFormForWork.LicenceRegistPopupMessageForm.AlarmType, GetAlarmPopupCount(fullScreenFormForWork.LicenceRegistPopupMessageForm.PopupMessageCount));
                    if (_displayPopupAlarmMessageFlg)
                    {
                        //falseにすると小窓が上がるので必要
                        _ignoreCloseEvent = true;
                        //すでに障害表示があれば、潰す
                        _alarmPopupMessageForm.Close();
                        _displayPopupAlarmMessageFlg = false;
                        //場所が違うので記録した場所に
                        _troublePopupMessageForm.Location = new Point(this.Width - 562, this.Height - (_LicenceRegistPopupMessageForm.Height + _troublePopupMessageForm.Height + 36));
                    }
                }
                else  //どのメッセージも表示されていない
                {
                    // No popup was open in full screen. Every popup the main form still has open
                    // is closed and its flag cleared, each with _ignoreCloseEvent raised first.
                    if (_displayPopupAlarmMessageFlg)
                    {
                        //falseにすると小窓が上がるので必要
                        _ignoreCloseEvent = true;
                        //すでに障害表示があれば、潰す
                        _alarmPopupMessageForm.Close();
                        _displayPopupAlarmMessageFlg = false;

                    }
                    if (_displayPopupTroubleMessageFlg)
                    {
                        //falseにすると小窓が上がるので必要
                        _ignoreCloseEvent = true;
                        //すでに障害表示があれば、潰す
                        _troublePopupMessageForm.Close();
                        _displayPopupTroubleMessageFlg = false;
                    }
                    if (_displayPopupLicenceRegistMessageFlg)
                    {
                        //falseにすると小窓が上がるので必要
                        _ignoreCloseEvent = true;
                        //すでに障害表示があれば、潰す
                        _LicenceRegistPopupMessageForm.Close();
                        _displayPopupLicenceRegistMessageFlg = false;
                    }
                }
                // LastClosePopupMessage tells which kind of popup was closed last in full screen.
                // The matching log panel row is opened: 6 for alarm, 7 for hardware error, 8 for
                // network error. This happens only if the user's permissions allow that log
                // category and the row is not already the open one.
                if (fullScreenFormForWork.LastClosePopupMessage == FullScreenForm_4K.ClosePopupMessage.Alarm)
                {
                    if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_ALARMLOG))
                    {
                        if (_lastTimePanelOpenRowNo != 6)
                        {
                            // The open row's bitmap is switched to closed, row 6's to open, and
                            // row 6 is expanded. Recording 6 as the open row lets the next switch
                            // close it in turn.
                            ReplaceTheCloseBitmap(_lastTimePanelOpenRowNo);
                            ReplaceTheOpenBitmap(6);
                            ExpandtlpControl(6);
                            _lastTimePanelOpenRowNo = 6;
                        }
                    }

                }
                else if (fullScreenFormForWork.LastClosePopupMessage == FullScreenForm_4K.ClosePopupMessage.HardwareError)
                {
                    // This is the same three-step switch as the alarm case, applied to row 7 and
                    // gated by the hardware-error log category.
                    if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_HARDWAREERRORLOG))
                    {
                        if (_lastTimePanelOpenRowNo != 7)
                        {
                            ReplaceTheCloseBitmap(_lastTimePanelOpenRowNo);
                            ReplaceTheOpenBitmap(7);
                            ExpandtlpControl(7);
                            _lastTimePanelOpenRowNo = 7;
                        }
                    }
                }
                else if (fullScreenFormForWork.LastClosePopupMessage == FullScreenForm_4K.ClosePopupMessage.NetworkError)
                {
                    // This is the same three-step switch, applied to row 8 and gated by the
                    // network-error log category.
                    if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_NETWORKERRORLOG))
                    {
                        if (_lastTimePanelOpenRowNo != 8)
                        {
                            ReplaceTheCloseBitmap(_lastTimePanelOpenRowNo);
                            ReplaceTheOpenBitmap(8);
                            ExpandtlpControl(8);
                            _lastTimePanelOpenRowNo = 8;
                        }
                    }
                }


                // The full-screen form's own popups are closed only after their contents have been
                // copied into the main form's popups above.
                fullScreenFormForWork.popupClose();

                // Both notice mutexes, taken near the start, are held across the handler swap and
                // popup transfer, and released together here.
                ReleaseMutex(this.m_NoticeEventMutex);
                ReleaseMutex(this.m_NoticeAlarmDeleteMutex);

                // The full-screen toolbar button is enabled again. The saved main-form location is
                // restored only when the window state is Normal.
                this.tbrFullScreen.Enabled = true;
                if (this.WindowState == FormWindowState.Normal)
                {
                    this.Location = this._mainFormLocation;
                }
                // This reads back the fish-eye crop info that the full-screen form wrote at the
                // start of this method.
                this.ReadWriteFishEyeCropInfo(WM_MAIN_P_FISHEYE_REGISTRY_READ);
                // The full-screen form's extraction audio setting is registered, the panes are
                // told to reload extraction audio, and the group ID last used in full screen is
                // sent as the extraction audio group.
                fullScreenFormForWork.RegistExtractionAudioSetting();
                allIP_SendMessageString( WMP_MAIN_P_RELOAD_EXTRACTION_AUDIO, "" );
                allIP_SendMessageString( WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, fullScreenFormForWork.LastGroupID.ToString() );

                // The cropping group ID is the full-screen form's last group only in Cropping
                // mode; in any other mode "0" is sent.
                if( this._croppingMode == CropCoordinatesObtainment.MonitoredType.Cropping )
                {
                    allIP_SendMessageString( WMP_MAIN_P_SET_CROPPING_GROUP_ID, fullScreenFormForWork.LastGroupID.ToString() );
                }
                else
                {
                    allIP_SendMessageString( WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0" );
                }

                // The last group ID and expired state are copied before ExpirationStart is called
                // with the full-screen licence-message time. The expired state then decides
                // whether the whole layout and playback restore below runs.
                this._lastGroupID = fullScreenFormForWork.LastGroupID;
                this._expiredStateForFullScreen = fullScreenFormForWork.ExpiredState;
                this.ExpirationStart( fullScreenFormForWork.DispLicenceRegistMessageTime );

                // 契約失効が発生している場合はライブ動作復帰処理を行わない
                if( !this._expiredStateForFullScreen )
                {
                    // GetPlayTime is called on the full-screen form before the layout string and
                    // the play-time strings are built.
                    fullScreenFormForWork.GetPlayTime();

                    // 各画面にserverと通信して情報を送る
                    string strWorkString = "";
                    // One string covers all 64 areas. Each area is wrapped as
                    // "AreaNNST:...:AreaNNED", where NN is the index formatted by ToString("d2"),
                    // so 5 becomes "05". AreaMode and SelectArea sections follow the areas.
                    if( this._areaMode == ImageAreaUC.AreaModeType.OneMode )
                    {
                        // シングルモードの時はそうじゃない時のパターンで
                        for( int ilp=0; ilp < 64; ilp++ )
                        {
                            // In OneMode only slot 00 carries data. Its size and position come
                            // from _areaInfo[0], while equipment, camera, target, type and alarm
                            // message come from the selected area. So whichever area was selected
                            // in full screen is shown in slot 0.
                            if( ilp == 0 )
                            {
                                strWorkString += "Area" + ilp.ToString( "d2" ) + "ST:";
                                strWorkString += this._areaInfo[0].width.ToString() + ",";
                                strWorkString += this._areaInfo[0].height.ToString() + ",";
                                strWorkString += this._areaInfo[0].locationX.ToString() + ",";
                                strWorkString += this._areaInfo[0].locationY.ToString() + ",";
                                strWorkString += this._areaInfo[this._selectArea].imageInfo.equipmentID.ToString()  + ",";
                                strWorkString += this._areaInfo[this._selectArea].imageInfo.cameraID.ToString() + ",";
                                strWorkString += this._areaInfo[this._selectArea].imageInfo.getTarget.ToString() + ",";
                                strWorkString += this._areaInfo[this._selectArea].imageInfo.type + ",";
                                strWorkString += this._areaInfo[this._selectArea].imageInfo.additionImageInfo.alarmMessage;
                                strWorkString += ":Area" + ilp.ToString( "d2" ) + "ED";

                            }
                            else
                            {
                                // Every other slot gets placeholder zeros and two empty trailing
                                // fields; for ilp 5 the text is
                                // "Area05ST:0,0,0,0,0,0,0,,:Area05ED".
                                strWorkString += "Area" + ilp.ToString( "d2" ) + "ST:";
                                strWorkString += "0,0,0,0,0,0,0,"+",";
                                strWorkString += ":Area" + ilp.ToString( "d2" ) + "ED";
                            }
                        }
                        // OneMode sends its numeric enum value and a fixed SelectArea of 0,
                        // matching the only slot that carries data.
                        strWorkString += "AreaMode:";
                        strWorkString += ((int) this._areaMode).ToString();
                        strWorkString += ":AreaMode";
                        strWorkString += "SelectArea:0:SelectArea";
                    }
                    else
                    {
                        // シングルモードじゃない
                        for( int ilp = 0; ilp < 64; ilp++ )
                        {
                            // Outside OneMode, imageInfoToString formats each of the 64 slots from
                            // _areaInfo, and the real _selectArea is sent afterwards.
                            strWorkString += imageInfoToString( ilp, this._areaInfo );
                        }
                        strWorkString += "AreaMode:";
                        strWorkString += ((int) this._areaMode).ToString();
                        strWorkString += ":AreaMode";
                        strWorkString += "SelectArea:";
                        strWorkString += this._selectArea.ToString();
                        strWorkString += ":SelectArea";

                    }

                    // The full-screen form stops all its areas before the main form's panes are
                    // stopped and given the new layout.
                    fullScreenFormForWork.StopAllArea();
                    // スクロール中はマスクしない為
                    if( _fullScreenForm != null )
                    {
                        _fullScreenForm.equipmentIdProcWaitFlgAllOff();
                    }
                    // m_MutexMessage is held across the stop message, the layout message and every
                    // mode-specific message in the switch. It is released right after the switch.
                    WaitMutex( m_MutexMessage, -1 );
                    // All areas are stopped before WMP_IMAGE_INFO_SET delivers the 64-area string,
                    // so the panes receive the new layout while stopped.
                    this.allIP_SendMessage( WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero );
                    allIP_SendMessageString( WMP_IMAGE_INFO_SET, strWorkString );
                    switch( fullScreenFormForWork.FullScreenMode )
                    {
                        // Live has no body of its own and shares the SequenceLive handling. The
                        // state becomes Live, the face frame and AVMD menu items are enabled
                        // unless event mode is checked, and SD display is set to Live. No restart
                        // message is sent for these two modes.
                        case FullScreenModeType.Live:

                        case FullScreenModeType.SequenceLive:
                            _playState = ImageAreaUC.PlayStateType.Live;
                            if( !this.mnuEvMode.Checked )
                            {
                                this.mnuFaceFrame.Enabled = true;
                                this.mnuAvmdInfo.Enabled = true;
                            }
                            SetDisplaySdPlayMode( SdSearchStatus.Live );
                            break;
                        case FullScreenModeType.Play:
                            // Play stops all areas a second time, sends the play time, and then
                            // restarts all areas with the Play state as the message parameter.
                            this.allIP_SendMessage( WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero );
                            if (this._playTime != null)
                            {
                                // The play-time string has nine comma-separated fields: GMT year,
                                // month, day, hour, minute, second, millisecond, time zone, then 1
                                // or 0 for summertime.
                                strWorkString = this._playTime.Gmt.Year.ToString();
                                strWorkString += ",";
                                strWorkString += this._playTime.Gmt.Month.ToString();
                                strWorkString += ",";
                                strWorkString += this._playTime.Gmt.Day.ToString();
                                strWorkString += ",";
                                strWorkString += this._playTime.Gmt.Hour.ToString();
                                strWorkString += ",";
                                strWorkString += this._playTime.Gmt.Minute.ToString();
                                strWorkString += ",";
                                strWorkString += this._playTime.Gmt.Second.ToString();
                                strWorkString += ",";
                                strWorkString += this._playTime.Gmt.Millisecond.ToString();
                                strWorkString += ",";
                                strWorkString += this._playTime.TimeZone.ToString();
                                strWorkString += ",";
                                if( this._playTime.Summertime )
                                { strWorkString += "1"; }
                                else
                                { strWorkString += "0"; }
                            }
                            else
                            {
                                // Without a play time, the same nine fields are sent empty, which
                                // takes exactly the eight commas here.
                                strWorkString = ",,,,,,,,"; // dummy
                            }

                            allIP_SendMessageString( WMP_MAIN_P_SET_PLAYTIME, strWorkString );
                            _playState = ImageAreaUC.PlayStateType.Play;
                            // _forceSyncMove is set for Play and SDPlay but not for the live
                            // modes.
                            _forceSyncMove = true;
                            if( !this.mnuEvMode.Checked )
                            {
                                this.mnuFaceFrame.Enabled = true;
                                this.mnuAvmdInfo.Enabled = true;
                            }
                            allIP_SendMessage( WM_MAIN_P_RESTART_ALL_AREA, (int) _playState, IntPtr.Zero );
                            SetDisplaySdPlayMode( SdSearchStatus.Live );
                            break;
                        case FullScreenModeType.SDPlay:
                            // 全面GUIだと、個別の処理になる
                            this.allIP_SendMessage( WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero );

                            // For any equipment type other than Edge, the selected area is
                            // replayed like Play, but with the PlaySD state and FullPlay SD
                            // display. Edge equipment instead goes through OneStrokePlay, with the
                            // selected area's image info, the play time and the full-screen form's
                            // SD stream.
                            if( this._areaInfo[this._selectArea].imageInfo.equipmentType != (int) ImageAreaUC.EquipmentType.Edge )
                            {
                                if (this._playTime != null)
                                {
                                    strWorkString = this._playTime.Gmt.Year.ToString();
                                    strWorkString += ",";
                                    strWorkString += this._playTime.Gmt.Month.ToString();
                                    strWorkString += ",";
                                    strWorkString += this._playTime.Gmt.Day.ToString();
                                    strWorkString += ",";
                                    strWorkString += this._playTime.Gmt.Hour.ToString();
                                    strWorkString += ",";
                                    strWorkString += this._playTime.Gmt.Minute.ToString();
                                    strWorkString += ",";
                                    strWorkString += this._playTime.Gmt.Second.ToString();
                                    strWorkString += ",";
                                    strWorkString += this._playTime.Gmt.Millisecond.ToString();
                                    strWorkString += ",";
                                    strWorkString += this._playTime.TimeZone.ToString();
                                    strWorkString += ",";
                                    if (this._playTime.Summertime)
                                    { strWorkString += "1"; }
                                    else
                                    { strWorkString += "0"; }
                                }
                                else
                                {
                                    strWorkString = ",,,,,,,,"; // dummy
                                }
                                allIP_SendMessageString( WMP_MAIN_P_SET_PLAYTIME, strWorkString );
                                this._playState = ImageAreaUC.PlayStateType.PlaySD;
                                allIP_SendMessage( WM_MAIN_P_RESTART_ALL_AREA, (int) _playState, IntPtr.Zero );
                                SetDisplaySdPlayMode( SdSearchStatus.FullPlay );
                            }
                            else
                            {
                                // 一個だけだったら、自前で管理する
                                //  ワンストローク再生用処理
                                this.OneStrokePlay(
                                    this._areaInfo[this._selectArea].imageInfo,
                                    this._playTime,
                                    SdSearchStatus.FullPlay,
                                    _fullScreenForm.SDStream
                                );
                            }
                            this._forceSyncMove = true;
                            break;
                    }
                    // After the message mutex is released, the panes are resized and the area mode
                    // is applied. The refresh message with _procNumber is sent between sending
                    // popups to the back and bringing them to the front, so popups end up above
                    // the refreshed panes.
                    this.ReleaseMutex( m_MutexMessage );
                    this.liveMainFormIP_resize();
                    imageArea_AreaModeChange( this._areaMode );
                    this.popupMsgSendToBack();
                    this.allIP_SendMessage( WM_MAIN_P_AREA_REFLESH, this._procNumber, IntPtr.Zero );
                    this.popupMsgBringToFront();
                }
                // These three alarm-image subscriptions on the full-screen form are removed
                // outside the expired-state check, so removal happens whether or not playback was
                // restored.
                _fullScreenForm.AlarmImageFormDisplayCount-=new AlarmImageFormDisplayCount(this.AlarmImageFormDisplayCount);
                _fullScreenForm.AlarmImageFormDisplayCountAdd-=new AlarmImageFormDisplayCountAdd(this.AlarmImageFormDisplayCountAdd);
                _fullScreenForm.AlarmImageFormClosed -= new FormClosedEventHandler(_alarmImageForm_FormClosed);
                // With the Visibility option, the previous enhancement settings are sent. If
                // _ieForm exists, the full-screen form stops sending images, and the main form
                // starts its own sending only in OneMode.
                if( ConstantManager.OptionList.Contains( OptionFunction.Visibility ) )
                {
                    //GLImageの送信
                    this.SendPrevVisibilityEnhancementSetting();
                    if( _ieForm != null )
                    {
                        if( _fullScreenForm != null )
                        {
                            //通常画面の回復時のみ送信を止める
                            _fullScreenForm.StopSendImage();
                        }
                        if( this._areaMode == ImageAreaUC.AreaModeType.OneMode )
                        {
                            //1画面時のみ表示状態にあったら画像の送信を行う
                            StartSendImage();
                        }
                    }
                }
                //※調整中に経由するので、フルスクリーンの最後方に配置する
                //フルスクリーンフォームのハンドラ開放用
                _cu950ControllerEventManager.FullScreenFormObjectSetting( null );
                // Reset-frame handling, stopped on the full-screen form at the start, is started
                // here on the main form.
                ResetFrameStart();

                //ハンドラは通常画面優先度を高くする
                //開いているCu950コントローラーのイベントハンドラ設定
                _cu950ControllerEventManager.SetSequenceObject = null;
                // The controller's sequence object was just cleared, and its alarm-message target
                // becomes the main form's alarm popup.
                _cu950ControllerEventManager.SetAlarmMessageFormObject = _alarmPopupMessageForm;
                //OPERATION_LOG
                this._prevAreaMode = fullScreenFormForWork.PrevAreaMode;

                // For the operation log, SequenceLive records a sequence stop and every other mode
                // records the return from full screen.
                if( fullScreenFormForWork.FullScreenMode == FullScreenModeType.SequenceLive)
                {
                    OperationLogWriterLap( "OPE_LOG_SEQ_CLICK_SEQ_STOP", false, false, false );
                }
                else
                {
                    OperationLogWriterLap( "OPE_LOG_BACK_FULLSCREEN", false, false, false );
                }

                // フルスクリーンフォームに送ったスレッドを復帰する
                StartTimeLineDataGetThread(this.TLControl.DisplayDate.AddDays(-1), this.TLControl.DisplayDate.AddDays(2).AddSeconds(-1));
                APLog.Print("MainForm", APLog.LogLevel.INFO, "FullScreenFormHide() End");
            }
            finally
            {
                // tmrFullScreenHide is restarted only while _fullScreenForm is still set.
                if( _fullScreenForm != null )
                {
                    tmrFullScreenHide.Enabled = true;
                }
                // DisposeDataMode goes back to false on every exit, success or exception, ending
                // the period begun at the start of the method.
                _cu950ControllerEventManager.DisposeDataMode = false;
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

    #region On_frmSearch_Closed
        /// <summary>
        /// Handles the search dialog closing. Only an OK result refills the result list; otherwise
        /// only _flgSearchForm is cleared and the log line written.
        /// </summary>
        private void frmSearch_Closed(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "frmSearch_Closed()");

            _flgSearchForm = false;
            if( ( (Form) sender ).DialogResult == DialogResult.OK )
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    // The sorter is removed before refilling. With a sorter set, ListView sorts on
                    // each Add, and the item at index iCount would no longer be the one just
                    // added.
                    lvwSearchResult.ListViewItemSorter = null;
                    //検索結果欄が開いている場合は一旦閉じる
                    if( _lastTimePanelOpenRowNo != 4 )
                    { ReplaceTheCloseBitmap( _lastTimePanelOpenRowNo ); }

                    //検索結果欄のアイテムをクリア
                    lvwSearchResult.Items.Clear();
                    // iCount follows the index of each newly added item so its Tag can be copied
                    // across, which relies on the list staying unsorted.
                    int iCount = 0;
                    foreach( ListViewItem item in _searchForm.SearchResult.Items )
                    {
                        //SubItemsを作りリストに追加し検索結果欄に反映
                        //ListViewItemのメンバSubItemsは読み取り専用のため
                        string[] subItems = new string[ 7 ];
                        // Sub-items 0 through 6 of each source row are copied as text, so every
                        // row in the search result must have at least seven sub-items.
                        subItems[ 0 ] = item.SubItems[ 0 ].Text;
                        subItems[ 1 ] = item.SubItems[ 1 ].Text;
                        subItems[ 2 ] = item.SubItems[ 2 ].Text;
                        subItems[ 3 ] = item.SubItems[ 3 ].Text;
                        subItems[ 4 ] = item.SubItems[ 4 ].Text;
                        subItems[ 5 ] = item.SubItems[ 5 ].Text;
                        subItems[ 6 ] = item.SubItems[ 6 ].Text;

                        lvwSearchResult.Items.Add( new ListViewItem( subItems ) );

                        // Tag is an object, so the new item holds a reference to the same tag as
                        // the search form's item.
                        lvwSearchResult.Items[ iCount ].Tag = item.Tag;
                        iCount++;
                    }

                    foreach( ColumnHeader ch in lvwSearchResult.Columns )
                    {
                        // A width of -2 tells the WinForms ListView to auto-size each column to
                        // its header.
                        ch.Width = -2;
                    }

                    //前に開いたペインもしくは無ければデフォルトの撮像制御ペインを開く
                    if( _lastTimePanelOpenRowNo != 4 )
                    {
                        // Row 4 is opened, expanded and recorded as the open row, unless it
                        // already was.
                        ReplaceTheCloseBitmap( _lastTimePanelOpenRowNo );
                        ReplaceTheOpenBitmap( 4 );
                        ExpandtlpControl( 4 );
                        _lastTimePanelOpenRowNo = 4;
                    }

                    // The re-search label text is loaded from the main resource manager, and
                    // _flgResearch is set before the area mode is forced to OneMode.
                    lblReSearch.Text = this._mainRM.GetString( "LABEL_RESEARCH_TEXT" );
                    _flgResearch = true;
                    //1画面以外では、再検索を許さない
                    imageArea_AreaModeChange( ImageAreaUC.AreaModeType.OneMode );
                }
                finally
                {
                    // The default cursor is restored even if copying the search results throws.
                    this.Cursor = Cursors.Default;
                }
            }
        }
        #endregion


    }
}
