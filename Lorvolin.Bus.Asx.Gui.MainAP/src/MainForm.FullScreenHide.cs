/*
 * Brings the main form back from full-screen mode, and copies search results into the main list
 * view when the search form closes with OK. FullScreenFormHide stops the full-screen form's timers
 * and moves the error, alarm and alarm-delete subscriptions back to the main form while the two
 * notice mutexes are held. It then copies the area layout, rebuilds in the main form whichever
 * alarm, trouble and licence popups were showing in full screen, and opens a log panel for the
 * popup closed last. If the full-screen licence was not expired, it sends the area description and
 * a play-mode message to the image processes under m_MutexMessage. Both methods share
 * _lastTimePanelOpenRowNo, which records the panel row currently expanded.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.IsolatedStorage;
using System.Resources;
using System.Windows.Forms;
using Microsoft.Win32;

using DataModel;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;

using ScalingLibrary;
using System.Security.Policy;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;


namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// フルスクリーン画面を非表示にします
        /// </summary>
        public void FullScreenFormHide()
        {
            // The finally block runs whether or not an exception escapes, so the cursor and
            // DisposeDataMode are always reset; the catch only rethrows, so callers see the
            // original exception.
            try
            {
                APLog.Print("MainForm", APLog.LogLevel.Debug, "FullScreenFormHide() Start");

                // The wait cursor stays on for the whole hand-over; only the finally block puts it
                // back to Default.
                Cursor = Cursors.WaitCursor;

                // 画像展開中のスレッドを終了
                _cu950ControllerEventManager.DisposeDataMode = true;
                // DisposeDataMode was raised just above and is lowered again in finally, so it
                // stays true for the entire hand-over, not just while this timer stops.
                _fullScreenForm.StopControlTimer();

                // Turns input back on for the main form before the full-screen state is copied
                // back into it.
                Enabled = true;

                // Both notice mutexes are held through the handler swap and the popup transfer.
                // They are released right after the full-screen popups are closed, in the same
                // order they were taken.
                WaitMutex(m_NoticeEventMutex);
                WaitMutex(m_NoticeAlarmDeleteMutex);

                // Later steps read the full-screen state through this local reference, while
                // _fullScreenForm is still tested for null further down and in finally. The
                // fish-eye crop info written by the full-screen form next is read back into the
                // main form after its location is restored.
                FullScreenForm localFullScreenForm = _fullScreenForm;
                //魚眼位置情報保存
                _fullScreenForm.ReadWriteFishEyeCropInfo(WM_MAIN_P_FISHEYE_REGISTRY_WRITE);

                // Expiration and reset-frame are stopped on the full-screen form here; the main
                // form's counterparts are started later by ExpirationStart and ResetFrameStart, so
                // each runs on only one form at a time in this method.
                _fullScreenForm.ExpirationStop();
                _fullScreenForm.ResetFrameStop();
                _fullScreenForm.Hiding = true;
                _fullScreenForm.TmrSequence = false;
                _fullScreenForm.StatusTimerControl = false;

                // The full-screen handlers are removed before the main form's are added, so the
                // two forms are never both subscribed partway through this method.
                ErrorEventManager.Instance.DisconnectAlarmEventHandler(localFullScreenForm.AlarmEventHandler);
                ErrorEventManager.Instance.DisconnectNetworkErrorEventHandler(localFullScreenForm.NetworkErrorEventHandler);
                ErrorEventManager.Instance.DisconnectHardwareErrorEventHandler(localFullScreenForm.HardwareErrorEvent2Handler);
                AlarmDeleteEventManager.Instance.DisconnectAlarmDeleteEventHandler(localFullScreenForm.AlarmDeleteEventHandler);
                
                // The main form's handlers are reconnected while the notice mutexes are still
                // held, so the hand-over is done before any waiting notice code proceeds.
                ErrorEventManager.Instance.ConnectAlarmEventHandler(AlarmEventHandler);
                ErrorEventManager.Instance.ConnectHardwareErrorEventHandler(HardwareErrorEvent2Handler);
                ErrorEventManager.Instance.ConnectNetworkErrorEventHandler(NetworkErrorEventHandler);
                AlarmDeleteEventManager.Instance.ConnectAlarmDeleteEventHandler(AlarmDeleteEventHandler);
                
                // Area image data, area mode and selected area come from the full-screen form, so
                // the main form resumes with the layout last used in full screen; _areaInfo is
                // indexed by area number, from 0 to MAX_AREA - 1, further down.
                _areaInfo = localFullScreenForm.AreaImageData;
                _areaMode = localFullScreenForm.AreaMode;
                ChangeRaiseNumberOfArea(_areaMode);

                _selectArea = localFullScreenForm.SelectAreaNo;
                // Only SingleAreaMode sets _singleAreaMode; every other area mode counts as
                // multi-area.
                if (_areaMode != ImageAreaUC.AreaModeType.SingleAreaMode)
                {
                    _singleAreaMode = false;
                }
                else
                {
                    _singleAreaMode = true;
                }

                // Option：補正強化ありの場合
                if (Lorvolin.Bus.Asx.FW.Common.ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.ImageQualityImprovement))
                {
                    // Runs only when the ImageQualityImprovement option is in
                    // ConstantManager.OptionList; without it, the enhancement status and checkbox
                    // are left as they are.
                    InitializeStatus(true);

                    // 補正強化チェックボックス 活性化
                    ChangeEnhancementEnable(true, _areaMode);
                }
                // Cleared once the handlers are back on the main form and the layout is copied.
                _flgFullScreenForm = false;
                // disPlay accumulates the area description sent as WMP_IMAGE_INFO_SET;
                // equimentInfo accumulates the play-start time for WMP_MAIN_P_SET_PLAYTIME.
                string disPlay;
                string equimentInfo;
                int i;
                int areanumber;

                //表示しているアラームポップアップメッセージを非表示にしてところてん式にポップアップメッセージを表示する
                if ((localFullScreenForm.DisplayAlarmPopupMessageState) &&
                    (!localFullScreenForm.DisplayTroublePopupMessageState) &&
                    (!localFullScreenForm.DisplayLicenceRegistMessageState))
                {
                    //アラームのみ表示している場合
                    _fullScreenPopupMessageFlg = true;
                    // The alarm popup is the only kind rebuilt with equipment ID, camera ID,
                    // four-stream flag and FM data, so its camera info is copied along with it.
                    _alarmCameraInfo = localFullScreenForm.AlarmCameraInfo;

                    // Recreates the alarm popup in the main form from the values held by the
                    // full-screen popup; the count is passed through GetAlarmPopupCount rather
                    // than copied raw.
                    ShowPopUpAlarmMessage(
                        localFullScreenForm.AlarmPopupMessageForm.EquipmentID,
                                        localFullScreenForm.AlarmPopupMessageForm.CameraId,
                                        localFullScreenForm.AlarmPopupMessageForm.AlarmEquipmentName,
                        localFullScreenForm.AlarmPopupMessageForm.AlarmCameraName,
                        localFullScreenForm.AlarmPopupMessageId,
                        localFullScreenForm.AlarmGenerationDate,
                        localFullScreenForm.AlarmPopupMessageForm.AlarmType,
                        GetAlarmPopupCount(localFullScreenForm.AlarmPopupMessageForm.PopupMessageCount),
                        localFullScreenForm.AlarmPopupMessageForm.IsFourStreamMatch,
                        localFullScreenForm.AlarmPopupMessageForm.FMAlarmData
                    );
                    // The if-else chain covers all eight combinations of the alarm, trouble and
                    // licence display states; the last else is exactly the case where none was
                    // showing. Here the main form may still hold trouble or licence popups that
                    // full screen did not show, so they are closed.
                    if (
                        _displayPopupTroubleMessageFlg ||
                        _displayPopupLicenceRegistMessageFlg)//障害発生/ライセンス未登録ポップアップ表示中の場合
                    {
                        // _ignoreCloseEvent is raised before every programmatic Close() in this
                        // method. The display flag is cleared right after each Close().
                        _ignoreCloseEvent = true;
                        if (
                            _displayPopupTroubleMessageFlg)
                        {
                            _troublePopupMessageForm.Close();
                            _displayPopupTroubleMessageFlg = false;
                        }
                        if (
                            _displayPopupLicenceRegistMessageFlg)
                        {
                            _LicenceRegistPopupMessageForm.Close();
                            _displayPopupLicenceRegistMessageFlg = false;
                        }
                        // With the main form 1280 wide and 1024 high and a 120-high popup, this
                        // gives (994, 868). The move happens only when another popup was closed;
                        // otherwise the popup keeps the position ShowPopUpAlarmMessage gave it.
                        _alarmPopupMessageForm.Location = new Point(
                                                this.Width - 286,
                                                this.Height - (_alarmPopupMessageForm.Height + 36)
                                            );
                    }//障害発生/ライセンス未登録ポップアップ表示していない場合
                }
                else if (
                    !(localFullScreenForm.DisplayAlarmPopupMessageState) &&
                    (localFullScreenForm.DisplayTroublePopupMessageState) &&
                    !(localFullScreenForm.DisplayLicenceRegistMessageState))
                {
                    //障害のみ表示している場合
                    _fullScreenPopupMessageFlg = true;

                    // Trouble popups are rebuilt with 0 for equipment and camera ID and without
                    // the four-stream and FM arguments, and their count goes through
                    // GetTroublePopupCount.
                    ShowPopUpAlarmMessage(
                                        0,
                                        0,
                                        localFullScreenForm.TroublePopupMessageForm.AlarmEquipmentName,
                        localFullScreenForm.TroublePopupMessageForm.AlarmCameraName,
                        localFullScreenForm.TroublePopupMessageId,
                        localFullScreenForm.TroubleGenerationDate,
                        localFullScreenForm.TroublePopupMessageForm.AlarmType,
                        GetTroublePopupCount(localFullScreenForm.TroublePopupMessageForm.PopupMessageCount)
                    );

                    // Same clean-up as the alarm-only case, but here it is the alarm and licence
                    // popups that may be left over in the main form.
                    if (
                        _displayPopupAlarmMessageFlg ||
                        _displayPopupLicenceRegistMessageFlg)//アラーム発生/ライセンス未登録ポップアップ表示中の場合
                    {
                        _ignoreCloseEvent = true;
                        if (
                            _displayPopupAlarmMessageFlg)
                        {
                            _alarmPopupMessageForm.Close();
                            _displayPopupAlarmMessageFlg = false;
                        }
                        if (
                            _displayPopupLicenceRegistMessageFlg)
                        {
                            _LicenceRegistPopupMessageForm.Close();
                            _displayPopupLicenceRegistMessageFlg = false;
                        }
                        // Uses the same bottom-right formula, with the trouble popup's own height.
                        _troublePopupMessageForm.Location = new Point(
                                    this.Width - 286,
                                    this.Height - (_troublePopupMessageForm.Height + 36)
                                );
                    }//アラーム発生/ライセンス未登録ポップアップ表示していない場合
                }
                else if (
                    !(localFullScreenForm.DisplayAlarmPopupMessageState) &&
                    !(localFullScreenForm.DisplayTroublePopupMessageState) &&
                    (localFullScreenForm.DisplayLicenceRegistMessageState))
                {
                    //ライセンス未登録のみ表示している場合
                    _fullScreenPopupMessageFlg = true;

                    // The licence popup also takes 0 for equipment and camera ID, and its count
                    // goes through GetAlarmPopupCount.
                    ShowPopUpAlarmMessage(
                                        0,
                                        0,
                                        localFullScreenForm.LicenceRegistPopupMessageForm.AlarmEquipmentName,
                        localFullScreenForm.LicenceRegistPopupMessageForm.AlarmCameraName,
                        localFullScreenForm.LicenceRegistPopupMessageId,
                        localFullScreenForm.LicenceRegistGenerationDate,
                        localFullScreenForm.LicenceRegistPopupMessageForm.AlarmType,
                        GetAlarmPopupCount(localFullScreenForm.LicenceRegistPopupMessageForm.PopupMessageCount)
                    );

                    // Alarm and trouble popups that full screen was not showing are closed here.
                    if (
                        _displayPopupAlarmMessageFlg ||
                        _displayPopupTroubleMessageFlg)//アラーム発生/障害発生ポップアップ表示中の場合
                    {
                        _ignoreCloseEvent = true;
                        if (
                            _displayPopupAlarmMessageFlg)
                        {
                            _alarmPopupMessageForm.Close();
                            _displayPopupAlarmMessageFlg = false;
                        }
                        if (
                            _displayPopupTroubleMessageFlg)
                        {
                            _troublePopupMessageForm.Close();
                            _displayPopupTroubleMessageFlg = false;
                        }
                        _LicenceRegistPopupMessageForm.Location = new Point(
                                    this.Width - 286,
                                    this.Height - (_LicenceRegistPopupMessageForm.Height + 36)
                                );
                    }//アラーム発生/障害発生ポップアップ表示していない場合
                }
                else if (
                    (localFullScreenForm.DisplayAlarmPopupMessageState) &&
                    (localFullScreenForm.DisplayTroublePopupMessageState) &&
                    (localFullScreenForm.DisplayLicenceRegistMessageState))
                {
                    //アラームと障害とライセンス未登録を表示している場合
                    _fullScreenPopupMessageFlg = true;
                    _alarmCameraInfo = localFullScreenForm.AlarmCameraInfo;

                    // All three are rebuilt, trouble first, then alarm, then licence; their final
                    // positions are set just below.
                    ShowPopUpAlarmMessage(
                                        0,
                                        0,
                                        localFullScreenForm.TroublePopupMessageForm.AlarmEquipmentName,
                        localFullScreenForm.TroublePopupMessageForm.AlarmCameraName,
                        localFullScreenForm.TroublePopupMessageId,
                        localFullScreenForm.TroubleGenerationDate,
                        localFullScreenForm.TroublePopupMessageForm.AlarmType,
                        GetTroublePopupCount(localFullScreenForm.TroublePopupMessageForm.PopupMessageCount)
                    );

                    ShowPopUpAlarmMessage(
                                        localFullScreenForm.AlarmPopupMessageForm.EquipmentID,
                                        localFullScreenForm.AlarmPopupMessageForm.CameraId,
                                        localFullScreenForm.AlarmPopupMessageForm.AlarmEquipmentName,
                        localFullScreenForm.AlarmPopupMessageForm.AlarmCameraName,
                        localFullScreenForm.AlarmPopupMessageId,
                        localFullScreenForm.AlarmGenerationDate,
                        localFullScreenForm.AlarmPopupMessageForm.AlarmType,
                        GetAlarmPopupCount(localFullScreenForm.AlarmPopupMessageForm.PopupMessageCount),
                        localFullScreenForm.AlarmPopupMessageForm.IsFourStreamMatch,
                        localFullScreenForm.AlarmPopupMessageForm.FMAlarmData
                    );
                    ShowPopUpAlarmMessage(0, 0, localFullScreenForm.LicenceRegistPopupMessageForm.AlarmEquipmentName,
                        localFullScreenForm.LicenceRegistPopupMessageForm.AlarmCameraName,
                        localFullScreenForm.LicenceRegistPopupMessageId, localFullScreenForm.LicenceRegistGenerationDate,
                        localFullScreenForm.LicenceRegistPopupMessageForm.AlarmType,
                        GetAlarmPopupCount(localFullScreenForm.LicenceRegistPopupMessageForm.PopupMessageCount));

                    // The licence popup always takes the bottom slot; the alarm and trouble popups
                    // keep their full-screen stacking order above it. Example: with Height 1024
                    // and licence 100, alarm 120 and trouble 110 high, and the alarm lower in full
                    // screen: licence Y = 888, alarm Y = 1024 - 256 = 768, trouble Y = 1024 - 366
                    // = 658.
                    if (localFullScreenForm.AlarmPopupMessageForm.Location.Y > localFullScreenForm.TroublePopupMessageForm.Location.Y)
                    {
                        _LicenceRegistPopupMessageForm.Location = new Point(this.Width - 286,
                            this.Height - (_LicenceRegistPopupMessageForm.Height + 36));
                        _alarmPopupMessageForm.Location = new Point(this.Width - 286,
                            this.Height - (_LicenceRegistPopupMessageForm.Height + _alarmPopupMessageForm.Height + 36));
                        _troublePopupMessageForm.Location = new Point(this.Width - 286,
                            this.Height - (_LicenceRegistPopupMessageForm.Height + _alarmPopupMessageForm.Height + _troublePopupMessageForm.Height + 36));
                    }
                    else
                    {
                        // The trouble popup was the lower one in full screen (or at equal Y), so
                        // it sits directly above the licence popup and the alarm popup sits on
                        // top.
                        _LicenceRegistPopupMessageForm.Location = new Point(this.Width - 286,
                            this.Height - (_LicenceRegistPopupMessageForm.Height + 36));
                        _troublePopupMessageForm.Location = new Point(this.Width - 286,
                            this.Height - (_LicenceRegistPopupMessageForm.Height + _troublePopupMessageForm.Height + 36));
                        _alarmPopupMessageForm.Location = new Point(this.Width - 286,
                            this.Height - (_LicenceRegistPopupMessageForm.Height + _troublePopupMessageForm.Height + _alarmPopupMessageForm.Height + 36));
                    }
                }
                else if (
                        (localFullScreenForm.DisplayAlarmPopupMessageState) &&
                        (localFullScreenForm.DisplayTroublePopupMessageState) &&
                        !(localFullScreenForm.DisplayLicenceRegistMessageState))
                {
                    //アラームと障害を表示している場合
                    _fullScreenPopupMessageFlg = true;
                    _alarmCameraInfo = localFullScreenForm.AlarmCameraInfo;

                    // With alarm and trouble both shown, the trouble popup is rebuilt first, then
                    // the alarm popup.
                    ShowPopUpAlarmMessage(
                                     0,
                                                  0,
                                     localFullScreenForm.TroublePopupMessageForm.AlarmEquipmentName,
                        localFullScreenForm.TroublePopupMessageForm.AlarmCameraName,
                        localFullScreenForm.TroublePopupMessageId,
                        localFullScreenForm.TroubleGenerationDate,
                        localFullScreenForm.TroublePopupMessageForm.AlarmType,
                        GetTroublePopupCount(localFullScreenForm.TroublePopupMessageForm.PopupMessageCount)
                    );

                    ShowPopUpAlarmMessage(
                                        localFullScreenForm.AlarmPopupMessageForm.EquipmentID,
                                        localFullScreenForm.AlarmPopupMessageForm.CameraId,
                                        localFullScreenForm.AlarmPopupMessageForm.AlarmEquipmentName,
                        localFullScreenForm.AlarmPopupMessageForm.AlarmCameraName,
                        localFullScreenForm.AlarmPopupMessageId,
                        localFullScreenForm.AlarmGenerationDate,
                        localFullScreenForm.AlarmPopupMessageForm.AlarmType,
                        GetAlarmPopupCount(localFullScreenForm.AlarmPopupMessageForm.PopupMessageCount),
                        localFullScreenForm.AlarmPopupMessageForm.IsFourStreamMatch,
                        localFullScreenForm.AlarmPopupMessageForm.FMAlarmData
                    );

                    // A licence popup left open in the main form is closed because full screen was
                    // not showing one.
                    if (_displayPopupLicenceRegistMessageFlg)
                    {
                        _ignoreCloseEvent = true;
                        _LicenceRegistPopupMessageForm.Close();
                        _displayPopupLicenceRegistMessageFlg = false;
                    }

                    // A larger Y means lower on screen. The popup that was lower in full screen
                    // takes the bottom slot: alarm at Height - (alarm + 36), and trouble stacked
                    // directly above it.
                    if (localFullScreenForm.AlarmPopupMessageForm.Location.Y > localFullScreenForm.TroublePopupMessageForm.Location.Y)
                    {
                        _alarmPopupMessageForm.Location = new Point(
                                                this.Width - 286,
                                                this.Height - (_alarmPopupMessageForm.Height + 36)
                                            );
                        _troublePopupMessageForm.Location = new Point(
                                                this.Width - 286,
                                                this.Height - (_alarmPopupMessageForm.Height + _troublePopupMessageForm.Height + 36)
                                            );
                    }
                    else
                    {
                        // Equal Y also lands here, putting the trouble popup at the bottom.
                        _troublePopupMessageForm.Location = new Point(
                                                this.Width - 286,
                                                this.Height - (_troublePopupMessageForm.Height + 36)
                                            );
                        _alarmPopupMessageForm.Location = new Point(
                                                this.Width - 286,
                                                this.Height - (_troublePopupMessageForm.Height + _alarmPopupMessageForm.Height + 36)
                                            );
                    }
                }
                else if (
                        (localFullScreenForm.DisplayAlarmPopupMessageState) &&
                        !(localFullScreenForm.DisplayTroublePopupMessageState) &&
                        (localFullScreenForm.DisplayLicenceRegistMessageState))
                {
                    //アラームとライセンス未登録を表示している場合
                    _fullScreenPopupMessageFlg = true;
                    _alarmCameraInfo = localFullScreenForm.AlarmCameraInfo;

                    // The alarm popup is rebuilt before the licence popup.
                    ShowPopUpAlarmMessage(
                                        localFullScreenForm.AlarmPopupMessageForm.EquipmentID,
                                        localFullScreenForm.AlarmPopupMessageForm.CameraId,
                                        localFullScreenForm.AlarmPopupMessageForm.AlarmEquipmentName,
                        localFullScreenForm.AlarmPopupMessageForm.AlarmCameraName,
                        localFullScreenForm.AlarmPopupMessageId,
                        localFullScreenForm.AlarmGenerationDate,
                        localFullScreenForm.AlarmPopupMessageForm.AlarmType,
                        GetAlarmPopupCount(localFullScreenForm.AlarmPopupMessageForm.PopupMessageCount),
                        localFullScreenForm.AlarmPopupMessageForm.IsFourStreamMatch,
                        localFullScreenForm.AlarmPopupMessageForm.FMAlarmData
                    );

                    ShowPopUpAlarmMessage(0, 0, localFullScreenForm.LicenceRegistPopupMessageForm.AlarmEquipmentName,
                        localFullScreenForm.LicenceRegistPopupMessageForm.AlarmCameraName,
                        localFullScreenForm.LicenceRegistPopupMessageId, localFullScreenForm.LicenceRegistGenerationDate,
                        localFullScreenForm.LicenceRegistPopupMessageForm.AlarmType,
                        GetAlarmPopupCount(localFullScreenForm.LicenceRegistPopupMessageForm.PopupMessageCount));

                    // Only when a leftover trouble popup is closed is the alarm popup moved, to
                    // one slot above the licence popup; otherwise both keep the positions
                    // ShowPopUpAlarmMessage gave them.
                    if (_displayPopupTroubleMessageFlg)
                    {
                        _ignoreCloseEvent = true;
                        _troublePopupMessageForm.Close();
                        _displayPopupTroubleMessageFlg = false;

                        _alarmPopupMessageForm.Location = new Point(this.Width - 286,
                            this.Height - (_LicenceRegistPopupMessageForm.Height + _alarmPopupMessageForm.Height + 36));
                    }
                }
                else if (!(localFullScreenForm.DisplayAlarmPopupMessageState) &&
                        (localFullScreenForm.DisplayTroublePopupMessageState) &&
                        (localFullScreenForm.DisplayLicenceRegistMessageState))
                {
                    //障害とライセンス未登録を表示している場合
                    _fullScreenPopupMessageFlg = true;
                    _alarmCameraInfo = localFullScreenForm.AlarmCameraInfo;

                    // The trouble popup is rebuilt before the licence popup.
                    ShowPopUpAlarmMessage(
                                        0,
                                                  0,
                                     localFullScreenForm.TroublePopupMessageForm.AlarmEquipmentName,
                        localFullScreenForm.TroublePopupMessageForm.AlarmCameraName,
                        localFullScreenForm.TroublePopupMessageId,
                        localFullScreenForm.TroubleGenerationDate,
                        localFullScreenForm.TroublePopupMessageForm.AlarmType,
                        GetTroublePopupCount(localFullScreenForm.TroublePopupMessageForm.PopupMessageCount)
                    );

                    ShowPopUpAlarmMessage(0, 0, localFullScreenForm.LicenceRegistPopupMessageForm.AlarmEquipmentName,
                        localFullScreenForm.LicenceRegistPopupMessageForm.AlarmCameraName,
                        localFullScreenForm.LicenceRegistPopupMessageId, localFullScreenForm.LicenceRegistGenerationDate,
                        localFullScreenForm.LicenceRegistPopupMessageForm.AlarmType,
                        GetAlarmPopupCount(localFullScreenForm.LicenceRegistPopupMessageForm.PopupMessageCount));

                    // Only when a leftover alarm popup is closed is the trouble popup moved, one
                    // slot above the licence popup; otherwise positions are left as
                    // ShowPopUpAlarmMessage set them.
                    if (_displayPopupAlarmMessageFlg)
                    {
                        _ignoreCloseEvent = true;
                        _alarmPopupMessageForm.Close();
                        _displayPopupAlarmMessageFlg = false;

                        _troublePopupMessageForm.Location = new Point(this.Width - 286,
                            this.Height - (_LicenceRegistPopupMessageForm.Height + _troublePopupMessageForm.Height + 36));
                    }
                }
                else//ポップアップ表示情報なし
                {
                    // Full screen showed no popup, so each of the three main-form popups still
                    // open is closed and its flag cleared.
                    if (_displayPopupAlarmMessageFlg)
                    {
                        _ignoreCloseEvent = true;
                        _alarmPopupMessageForm.Close();
                        _displayPopupAlarmMessageFlg = false;
                    }
                    if (_displayPopupTroubleMessageFlg)
                    {
                        _ignoreCloseEvent = true;
                        _troublePopupMessageForm.Close();
                        _displayPopupTroubleMessageFlg = false;
                    }
                    if (_displayPopupLicenceRegistMessageFlg)
                    {
                        _ignoreCloseEvent = true;
                        _LicenceRegistPopupMessageForm.Close();
                        _displayPopupLicenceRegistMessageFlg = false;
                    }
                }

                //最後に閉じたアラームポップアップ表示のエリアが開いていない場合には開く
                if (localFullScreenForm.LastClosePopupMessage ==
                    FullScreenForm.ClosePopupMessage.Alarm)
                {
                    // If the popup closed last in full screen was an alarm and the user may use
                    // the alarm-log category, panel row 6 is expanded and the previous row's
                    // bitmap is switched to closed. Nothing happens if row 6 is already open.
                    if ((PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_ALARMLOG)) &&
                        (_lastTimePanelOpenRowNo != 6))
                    {
                        ReplaceTheCloseBitmap(_lastTimePanelOpenRowNo);
                        ReplaceTheOpenBitmap(6);

                        ExpandtlpControl(6);
                        _lastTimePanelOpenRowNo = 6;

                    }
                }
                else if (localFullScreenForm.LastClosePopupMessage ==
                    FullScreenForm.ClosePopupMessage.HardwareError)
                {
                    // Same for a hardware error, using row 7 and the hardware-error log category.
                    if ((PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_HARDWAREERRORLOG)) &&
                        (_lastTimePanelOpenRowNo != 7))
                    {
                        ReplaceTheCloseBitmap(_lastTimePanelOpenRowNo);
                        ReplaceTheOpenBitmap(7);

                        ExpandtlpControl(7);
                        _lastTimePanelOpenRowNo = 7;

                    }
                }
                else if (localFullScreenForm.LastClosePopupMessage ==
                    FullScreenForm.ClosePopupMessage.NetworkError)
                {
                    // Same for a network error, using row 8. Any other LastClosePopupMessage value
                    // leaves the panels as they are.
                    if ((PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_NETWORKERRORLOG)) &&
                        (_lastTimePanelOpenRowNo != 8))
                    {
                        ReplaceTheCloseBitmap(_lastTimePanelOpenRowNo);
                        ReplaceTheOpenBitmap(8);

                        ExpandtlpControl(8);
                        _lastTimePanelOpenRowNo = 8;

                    }
                }

                // The full-screen popups are closed only after their contents have been copied
                // into the main form's popups above.
                localFullScreenForm.popupClose();

                ReleaseMutex(m_NoticeEventMutex);
                ReleaseMutex(m_NoticeAlarmDeleteMutex);

                // Re-enables the full-screen toolbar button now that the main form is back.
                tbrFullScreen.Enabled = true;
                // The saved location is restored only in the Normal window state. Maximized or
                // minimized windows are left alone. After this, the fish-eye crop info that the
                // full-screen form wrote at the start is read back into the main form.
                if (WindowState == FormWindowState.Normal)
                {
                    this.Location = _mainFormLocation;
                }
                //魚眼位置情報読み込み
                ReadWriteFishEyeCropInfo(WM_MAIN_P_FISHEYE_REGISTRY_READ);

                // The full-screen form registers its extraction-audio setting before every image
                // process is told to reload it and given the last group ID as a decimal string.
                localFullScreenForm.RegistExtractionAudioSetting();
                allIP_SendMessageString(WMP_MAIN_P_RELOAD_EXTRACTION_AUDIO, "");
                allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, localFullScreenForm.LastGroupID.ToString());
                // The cropping group ID gets the real last group ID only when cropping mode is
                // NONE; any other cropping mode sends "0".
                if (_croppingMode == CroppingComponent.CroppingType.NONE)
                {
                    allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, localFullScreenForm.LastGroupID.ToString());
                }
                else
                {
                    allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
                }
                _lastGroupID = localFullScreenForm.LastGroupID;

                // The expired state copied here decides whether the image areas are rebuilt below.
                // When it is true, the whole live-screen block is skipped and no STOP,
                // IMAGE_INFO_SET or restart message is sent.
                _expiredStateForFullScreen = localFullScreenForm.ExpiredState;
                ExpirationStart(localFullScreenForm.DispLicenceRegistMessageTime);

                // フルスクリーン表示期限切れではない場合
                if (!_expiredStateForFullScreen)
                {
                    // Live画面での再生用のデータを送信
                    localFullScreenForm.GetPlayTime();

                    // disPlay holds one "AreaNNST:...:AreaNNED" block per area, with NN as two
                    // digits, followed by "AreaMode:<int>:AreaMode" and
                    // "SelectArea:<n>:SelectArea".
                    disPlay = "";
                    // ライブ画面情報の作成
                    if (_areaMode == ImageAreaUC.AreaModeType.SingleAreaMode)
                    {
                        // In single-area mode, area 0 keeps its own size and location but takes
                        // its image fields from _selectArea. Example: with _selectArea 2, Area00
                        // carries area 0's width, height, X and Y, with the equipment ID, camera
                        // ID, target, type and alarm message of area 2.
                        for (i = 0; i < MAX_AREA; i++)
                        {
                            if (i == 0)
                            {
                                disPlay += "Area" + i.ToString("d2") + "ST:";

                                disPlay += _areaInfo[0].width.ToString() + ",";
                                disPlay += _areaInfo[0].height.ToString() + ",";
                                disPlay += _areaInfo[0].locationX.ToString() + ",";
                                disPlay += _areaInfo[0].locationY.ToString() + ",";

                                disPlay += _areaInfo[_selectArea].imageInfo.equipmentID.ToString() + ",";
                                disPlay += _areaInfo[_selectArea].imageInfo.cameraID.ToString() + ",";
                                disPlay += _areaInfo[_selectArea].imageInfo.getTarget.ToString() + ",";
                                disPlay += _areaInfo[_selectArea].imageInfo.type + ",";
                                disPlay += _areaInfo[_selectArea].imageInfo.additionImageInfo.alarmMessage;

                                disPlay += ":Area" + i.ToString("d2") + "ED";
                            }
                            else
                            {
                                disPlay += "Area" + i.ToString("d2") + "ST:";

                                // The placeholder has nine fields, seven zeros and two empties,
                                // which matches the nine fields written for area 0:
                                // "Area01ST:0,0,0,0,0,0,0,,:Area01ED".
                                disPlay += "0,0,0,0,0,0,0,,";

                                disPlay += ":Area" + i.ToString("d2") + "ED";
                            }
                        }

                        disPlay += "AreaMode:";
                        disPlay += ((int)_areaMode).ToString();
                        disPlay += ":AreaMode";

                        //現在は単画面表示なのでアクティブエリアは0を入れておく
                        disPlay += "SelectArea:0:SelectArea";
                    }
                    else
                    {
                        // In multi-area mode, imageInfoToString serializes each area, and the real
                        // selected area number is sent instead of 0.
                        for (areanumber = 0; areanumber < MAX_AREA; areanumber++)
                        {
                            disPlay += imageInfoToString(areanumber, _areaInfo);
                        }
                        disPlay += "AreaMode:";
                        disPlay += ((int)_areaMode).ToString();
                        disPlay += ":AreaMode";

                        disPlay += "SelectArea:";
                        disPlay += _selectArea.ToString();
                        disPlay += ":SelectArea";
                    }

                    // The full-screen form's areas are stopped and its wait flags cleared before
                    // the main form's image processes are stopped and sent the new layout.
                    localFullScreenForm.StopAllArea();

                    if (_fullScreenForm != null)
                    {
                        _fullScreenForm.equipmentIdProcWaitFlgAllOff();
                    }

                    // m_MutexMessage is held from the STOP message through the mode-specific
                    // messages in the switch and released right after it.
                    WaitMutex(m_MutexMessage);

                    // The processes are stopped before they receive the new area description, so
                    // they never restart with the old layout.
                    allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);
                    allIP_SendMessageString(WMP_IMAGE_INFO_SET, disPlay);


                    // A FullScreenMode matching none of these cases sends only the stop and
                    // image-info messages and leaves _playState unchanged.
                    switch (localFullScreenForm.FullScreenMode)
                    {
                        case FullScreenModeType.Live:
                        case FullScreenModeType.SequenceLive:

                            // Live and SequenceLive both resume as Live. No restart message is
                            // sent in this branch, and the face-frame and AVMD menus are enabled
                            // only when EV mode is not checked.
                            _playState = ImageAreaUC.PlayStateType.Live;
                            if (!mnuEvMode.Checked)
                            {
                                mnuFaceFrame.Enabled = true;
                                mnuAvmdInfo.Enabled = true;
                            }
                            SetDisplaySdPlayMode(SdSearchStatus.Live);

                            break;

                        case FullScreenModeType.Play:
                            // Play sends STOP_ALL_AREA a second time before the play time and the
                            // restart.
                            allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);

                            // 再生画面への再生開始時刻を送信
                            if (_playTime != null)
                            {
                                // Builds nine comma-separated fields: year, month, day, hour,
                                // minute, second, millisecond, time zone and a summertime flag of
                                // 1 or 0. Numbers are not zero-padded, so month 3 is "3".
                                equimentInfo = _playTime.Gmt.Year.ToString();
                                equimentInfo += ",";
                                equimentInfo += _playTime.Gmt.Month.ToString();
                                equimentInfo += ",";
                                equimentInfo += _playTime.Gmt.Day.ToString();
                                equimentInfo += ",";
                                equimentInfo += _playTime.Gmt.Hour.ToString();
                                equimentInfo += ",";
                                equimentInfo += _playTime.Gmt.Minute.ToString();
                                equimentInfo += ",";
                                equimentInfo += _playTime.Gmt.Second.ToString();
                                equimentInfo += ",";
                                equimentInfo += _playTime.Gmt.Millisecond.ToString();
                                equimentInfo += ",";
                                equimentInfo += _playTime.TimeZone.ToString();
                                equimentInfo += ",";
                                if (_playTime.Summertime)
                                {
                                    equimentInfo += "1";
                                }
                                else
                                {
                                    equimentInfo += "0";
                                }
                            }
                            else
                            {
                                // Eight commas make nine empty fields, the same field count as a
                                // real time.
                                equimentInfo = ",,,,,,,,";
                            }

                            allIP_SendMessageString(WMP_MAIN_P_SET_PLAYTIME, equimentInfo);

                            _playState = ImageAreaUC.PlayStateType.Play;
                            _forceSyncMove = true;

                            if (!mnuEvMode.Checked)
                            {
                                mnuFaceFrame.Enabled = true;
                                mnuAvmdInfo.Enabled = true;
                            }

                            // The restart carries the new play state as its integer value, after
                            // the play time has been set.
                            allIP_SendMessage(WM_MAIN_P_RESTART_ALL_AREA, (int)_playState, IntPtr.Zero);

                            SetDisplaySdPlayMode(SdSearchStatus.Live);

                            break;

                        case FullScreenModeType.SDPlay:
                            allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);

                            // Equipment type 1 goes through OneStrokePlay, with the selected
                            // area's image info, the play time and the full-screen form's SD
                            // stream. Every other type gets the same time string as Play, then a
                            // PlaySD restart. _forceSyncMove is set in both cases.
                            if (_areaInfo[_selectArea].imageInfo.equipmentType != 1)
                            {
                                // 再生画面への再生開始時刻を送信
                                if (_playTime != null)
                                {
                                    equimentInfo = _playTime.Gmt.Year.ToString();
                                    equimentInfo += ",";
                                    equimentInfo += _playTime.Gmt.Month.ToString();
                                    equimentInfo += ",";
                                    equimentInfo += _playTime.Gmt.Day.ToString();
                                    equimentInfo += ",";
                                    equimentInfo += _playTime.Gmt.Hour.ToString();
                                    equimentInfo += ",";
                                    equimentInfo += _playTime.Gmt.Minute.ToString();
                                    equimentInfo += ",";
                                    equimentInfo += _playTime.Gmt.Second.ToString();
                                    equimentInfo += ",";
                                    equimentInfo += _playTime.Gmt.Millisecond.ToString();
                                    equimentInfo += ",";
                                    equimentInfo += _playTime.TimeZone.ToString();
                                    equimentInfo += ",";
                                    if (_playTime.Summertime)
                                    {
                                        equimentInfo += "1";
                                    }
                                    else
                                    {
                                        equimentInfo += "0";
                                    }
                                }
                                else
                                {
                                    equimentInfo = ",,,,,,,,";
                                }

                                allIP_SendMessageString(WMP_MAIN_P_SET_PLAYTIME, equimentInfo);

                                // The PlaySD state is set before the restart message, which sends
                                // it as an integer.
                                _playState = ImageAreaUC.PlayStateType.PlaySD;
                                allIP_SendMessage(WM_MAIN_P_RESTART_ALL_AREA, (int)_playState, IntPtr.Zero);

                                SetDisplaySdPlayMode(SdSearchStatus.Play);
                            }
                            else
                            {
                                OneStrokePlay(_areaInfo[_selectArea].imageInfo, _playTime, SdSearchStatus.Play, _fullScreenForm.SDStream);
                            }

                            _forceSyncMove = true;

                            break;
                    }

                    // Released after the last message of the switch, matching the WaitMutex above
                    // the STOP message.
                    ReleaseMutex(m_MutexMessage);

                    // The order sends the popups to the back for the area refresh and then brings
                    // them to the front again, so they end up above the refreshed image areas.
                    liveMainFormIP_resize();
                    imageArea_AreaModeChange(_areaMode);
                    popupMsgSendToBack();
                    allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, _procNumber, IntPtr.Zero);
                    popupMsgBringToFront();
                }

                // Removal works with freshly built delegates because C# matches delegates by
                // target and method, so these detach the main form's handlers from the full-screen
                // form.
                _fullScreenForm.AlarmImageFormDisplayCount -= new AlarmImageFormDisplayCount(AlarmImageFormDisplayCount);
                _fullScreenForm.AlarmImageFormDisplayCountAdd -= new AlarmImageFormDisplayCountAdd(AlarmImageFormDisplayCountAdd);
                _fullScreenForm.AlarmImageFormClosed -= new FormClosedEventHandler(_alarmImageForm_FormClosed);

                // With the enhancement option, the previous enhancement setting is sent. If
                // _ieForm exists, the full-screen form stops sending images, and the main form
                // starts sending only in OneMode.
                if (Lorvolin.Bus.Asx.FW.Common.ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.ImageQualityImprovement))
                {
                    // 補正強化の設定を送る
                    SendPrevVisibilityEnhancementSetting();
                    if (_ieForm != null)
                    {
                        if (_fullScreenForm != null)
                        {
                            _fullScreenForm.StopSendImage();
                        }
                        if (_areaMode == ImageAreaUC.AreaModeType.OneMode)
                        {
                            StartSendImage();
                        }
                    }
                }

                // The controller event manager is detached from the full-screen form and its
                // sequence object is cleared. Its alarm-message form is then pointed back at the
                // main form's alarm popup.
                _cu950ControllerEventManager.FullScreenFormObjectSetting(null);

                // Pairs with the ResetFrameStop called on the full-screen form at the start of the
                // hand-over.
                ResetFrameStart();

                _cu950ControllerEventManager.SetSequenceObject = null;

                // アラームポップアップメッセージを閉じるタイマーの起動(復帰)
                _cu950ControllerEventManager.SetAlarmMessageFormObject = _alarmPopupMessageForm;

                _prevAreaMode = localFullScreenForm.PrevAreaMode;

                // SequenceLive is logged as a sequence stop; every other mode is logged as
                // returning from full screen. The timeline thread then covers the day before
                // TLControl.DisplayDate through one second before the end of the following day;
                // with DisplayDate at midnight, that is three whole days.
                if (localFullScreenForm.FullScreenMode == FullScreenModeType.SequenceLive)
                {
                    OperationLogWriterLap("OPE_LOG_SEQ_CLICK_SEQ_STOP", false, false, false);
                }
                else
                {
                    OperationLogWriterLap("OPE_LOG_BACK_FULLSCREEN", false, false, false);
                }

                // スレッドを開始
                StartTimeLineDataGetThread(TLControl.DisplayDate.AddDays(-1), TLControl.DisplayDate.AddDays(2).AddSeconds(-1));

                APLog.Print("MainForm", APLog.LogLevel.Debug, "FullScreenFormHide() End");
            }
            catch
            {
                throw;
            }
            finally
            {
                // tmrFullScreenHide is enabled only while a full-screen form reference still
                // exists, and it runs even when an exception escaped above.
                if (_fullScreenForm != null)
                {
                    tmrFullScreenHide.Enabled = true;
                }

                //データ取得中フラグをOFFにする
                _cu950ControllerEventManager.DisposeDataMode = false;
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Runs when the search form closes. _flgSearchForm is cleared whatever the result, but the
        /// list is replaced only on DialogResult.OK.
        /// </summary>
        private void frmSearch_Closed(object sender, System.EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.Debug, "frmSearch_Closed()");

            _flgSearchForm = false;
            if (((Form)sender).DialogResult == DialogResult.OK)
            {
                try
                {
                    Cursor = Cursors.WaitCursor;

                    // ソートを解除（ソートしたままだと格納画面の表示が狂うため）
                    lvwSearchResult.ListViewItemSorter = null;

                    // 格納画面は再検索を開くことしかないので、
                    // 再検索以外のパネルが開かれていたら、それを閉じる
                    if (_lastTimePanelOpenRowNo != 4)
                    {
                        // Switches the currently open row's bitmap to closed when that row is not
                        // the re-search row 4.
                        ReplaceTheCloseBitmap(_lastTimePanelOpenRowNo);
                    }

                    // ListViewに表示する検索データを、見せかけの検索画面のデータに差し替える
                    lvwSearchResult.Items.Clear();

                    // j is the index of the row just added, so each source Tag lands on the
                    // matching new row. Each source item must have at least seven subitems (0 to
                    // 6), or the subitem indexer throws.
                    int j = 0;
                    foreach (ListViewItem srcItem in _searchForm.SearchResult.Items)
                    {
                        string[] subItems = new string[] { srcItem.SubItems[0].Text, srcItem.SubItems[1].Text, srcItem.SubItems[2].Text, srcItem.SubItems[3].Text, srcItem.SubItems[4].Text, srcItem.SubItems[5].Text, srcItem.SubItems[6].Text };

                        lvwSearchResult.Items.Add(new ListViewItem(subItems));
                        lvwSearchResult.Items[j].Tag = srcItem.Tag;
                        j++;
                    }

                    // 列ヘッダーを調整
                    foreach (ColumnHeader lvwHeader in lvwSearchResult.Columns)
                    {
                        // A width of -2 makes the ListView size each column automatically from its
                        // heading.
                        lvwHeader.Width = -2;
                    }

                    // Row 4 is expanded and recorded as open, unless it was already open, in which
                    // case the panels stay as they are.
                    if (_lastTimePanelOpenRowNo != 4)
                    {
                        ReplaceTheCloseBitmap(_lastTimePanelOpenRowNo);
                        ReplaceTheOpenBitmap(4);

                        ExpandtlpControl(4);
                        _lastTimePanelOpenRowNo = 4;
                    }

                    // The re-search label text comes from _mainRM. _flgResearch is raised, and the
                    // image area is forced into OneMode.
                    string strResearch = _mainRM.GetString("LABEL_RESEARCH_TEXT");
                    lblReSearch.Text = strResearch;
                    _flgResearch = true;

                    imageArea_AreaModeChange(ImageAreaUC.AreaModeType.OneMode);
                }
                catch
                {
                    // Rethrows unchanged; the finally below still puts the cursor back to Default.
                    throw;
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
        }
    }
}
