/*
 * Handles the close of the popup message dialogs and the close of the full-screen form for the
 * main window. amf_Closed stops the buzzer and reads the closed popup's AlarmType to pick a
 * branch. The alarm branch can switch the first image area to live view or start playback for the
 * alarm camera, and then opens the matching history panel. Each branch then restacks the popups
 * still shown at the bottom-right. The display flags _displayPopup*Flg and _lastTimePanelOpenRowNo
 * are shared state that every branch reads and updates. FullScreenFormClosedHandler restores
 * image-enhancement sending to the main window, clears the controller manager's references and
 * disposes the full-screen form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.TimeLineControl;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Equipments;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using Camera = Lorvolin.Bus.Asx.Logic.AsDB.Camera;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class MainForm : Form
    {
        #region ライブ画面ボタンコントロール

        #region アラーム履歴ボタンがクリックされた

        /// <summary>
        /// アラームポップアップメッセージダイアログが閉じられたときのイベントハンドラ
        /// ※ 引用先 ： MainForm_Alarm.cs
        /// </summary>
        /// <param name="sender">イベント送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        public void amf_Closed(object sender, EventArgs e)
        {
            try
            {
                APLog.Print("MainForm", APLog.LogLevel.Trace, "amf_Closed()");
                // A close is skipped entirely while _ignoreCloseEvent is set, but the flag is
                // reset at the end whether or not the close was handled. Setting it therefore
                // suppresses exactly one close notification.
                if ((!_ignoreCloseEvent) && (sender != null))
                {

                    // ブザー再生停止
                    StopBuzzer();
                    // The sender is cast directly, so a sender that is not an AlarmMessageForm
                    // throws InvalidCastException out of the handler. An AlarmType matching none
                    // of the four branches does nothing beyond stopping the buzzer.
                    int alarmType = ((AlarmMessageForm)sender).AlarmType;
                    if (alarmType == (int)MainFormPopupMessageType.Alarm)
                    {
                        try
                        {
                            // The wait cursor is put back to Default in the finally block, so it
                            // is restored even when a step below throws.
                            this.Cursor = Cursors.WaitCursor;
                            // The alarm flag is cleared before any restacking, so later layout
                            // code treats the alarm popup slot as free.
                            _displayPopupAlarmMessageFlg = false;

                            // 20130215 Mod.Start 新規機能ブロック対応
                            // アラーム履歴の『ライブ』ボタンが押された
                            if (_alarmPopupMessageForm.AlarmLiveState)
                            {
                                // Rec.2516 アラームパネルのライブ開始時に、コントロール操作パネルのボタン状態を初期化
                                // Rec.3162 アラームの再生・ライブ処理開始時はデータ取得処理完了を待つ
                                _cu950ControllerEventManager.DisposeDataMode = true;
                                // 録画中アイコンのタイマー用 Add 20130729
                                StopControlTimer();

                                // Stops any pending image-area report before the areas are
                                // reassigned to the alarm camera.
                                StopImageAreaReportEntry();

                                // 音声出力、デジタルズーム、会話（マイク）の各パネル状態を初期化
                                this.allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0"); // 音声出力
                                this.allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");         // デジタルズーム
                                // The remembered group ID goes back to 0, matching the "0" just
                                // sent to the audio and cropping panels.
                                _lastGroupID = 0;
                                // 会話（マイク）は「解除」コマンドを送信　Add 20130801
                                if (cameraControlPanelPage == 2 ||
                                    cameraControlPanelPage == 3)
                                {
                                    // The mic release handler is called directly with null sender
                                    // and args, and only while control panel page 2 or 3 is
                                    // showing.
                                    picMicReturn_MouseClick(null, null);
                                }

                                // The operation log records the popup's own equipment and camera
                                // IDs before any equipment ID is resolved.
                                OperationLogWriter.Write("OPE_LOG_ALARM_CLICK_LIVE_START", _alarmCameraInfo.EquipmentId, _alarmCameraInfo.CameraId, "OPE_LOG_FORMNAME_ALARM");

                                // When EquipmentId is an FM server ID, the real equipment is
                                // looked up from the camera ID. eqID is what goes into the
                                // camera-select message below.
                                int eqID = _alarmCameraInfo.EquipmentId;
                                if (FMServerDataManager.Instance.CheckFMServerID(_alarmCameraInfo.EquipmentId))
                                {
                                    eqID = FMServerDataManager.Instance.GetEquipmentID(_alarmCameraInfo.CameraId);
                                }

                                // 20130215 Add Start 新規機能ブロック対応
                                ImageAreaUC.ImageInfo[] imageInfoArray = new ImageAreaUC.ImageInfo[1];
                                imageInfoArray[0].equipmentID = eqID;
                                imageInfoArray[0].equipmentName = _alarmPopupMessageForm.AlarmEquipmentName;
                                // FMサーバの場合は登録されていない可能性がある
                                imageInfoArray[0].equipmentType = this.GetEquipmentType(_alarmCameraInfo.EquipmentId);
                                imageInfoArray[0].cameraID = _alarmCameraInfo.CameraId;
                                imageInfoArray[0].cameraCH = _alarmCameraInfo.ChannelId;
                                imageInfoArray[0].cameraName = _alarmCameraInfo.CameraName;
                                imageInfoArray[0].type = COMMAND_TYPE_LIVE;
                                imageInfoArray[0].iconType = EquipmentManager.Instance.GetInfo(_alarmCameraInfo.EquipmentId, "IconType", null);
                                // 20130215 Add End

                                if (ResetAlarmMapCameraIcon != null)
                                {
                                    // ResetAlarmMapCameraIcon is a delegate or event that may have
                                    // no handler, so it is null-checked before the call.
                                    ResetAlarmMapCameraIcon(_alarmCameraInfo.CameraId);
                                }

                                // Clears any SD search or playback display mode before the live
                                // view is built.
                                SetDisplaySdPlayMode(SdSearchStatus.None);

                                // Records that the main image area is now in live state.
                                _playState = ImageAreaUC.PlayStateType.Live;

                                // ライブ画面表示
                                #region 振り分け処理

                                int viewType = 1;
                                // The live view always uses area 0. The loop below fills only this
                                // index with the alarm camera.
                                int DispNo = 0;                                                                 // ライブ再生は常に１画面目を使う　Mod 20130115
                                string viewModeBuf = "";

                                // The message is built as "viewType,DispNo,eqID,cameraID," with a
                                // trailing comma. For example, eqID 12 and camera 34 give
                                // "1,0,12,34,".
                                viewModeBuf = viewType.ToString();
                                viewModeBuf += ",";
                                viewModeBuf += DispNo.ToString();
                                viewModeBuf += ",";
                                viewModeBuf += eqID.ToString();
                                viewModeBuf += ",";
                                viewModeBuf += _alarmCameraInfo.CameraId.ToString();
                                viewModeBuf += ",";

                                // 報空エリアを全表示のみにするため、送信して再表示する直前に一旦非表示させたいので修正
                                allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);

                                // エリアモードを１画面に変更
                                _areaMode = ImageAreaUC.AreaModeType.OneMode;

                                // エリアを０番目とする
                                _selectArea = 0;

                                // サイズ変更処理を最後に行う　Add 20130115
                                liveMainFormIP_resize();

                                // Rec.1593 フリーズ対策
                                allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, System.IntPtr.Zero);

                                // The steps run in a fixed order: images off, one-area mode, area
                                // 0 selected, resize, all areas stopped, then this select. The
                                // camera is therefore assigned only after the layout is final and
                                // the previous streams have stopped.
                                allIP_SendMessageString(WMP_CAM_SELECT_0, viewModeBuf);

                                // Images are turned back on only after the camera selection has
                                // been sent, so the area shows the new camera and not the old one.
                                allIP_SendMessage(WM_MAIN_P_AREA_IMAGEON, 0, System.IntPtr.Zero);

                                // コントロール操作パネルを「こちら」の場所で表示更新する必要がある   Add 20130124
                                for (int i = 0; i < MAX_AREA; i++)
                                {
                                    // 一番上の画面に表示させる
                                    if (i == DispNo)
                                    {
                                        // A new Camera DB object is created for this one lookup
                                        // and disposed right after the area info is filled.
                                        Camera cameraDB = new Camera();
                                        CameraModel cameraInfo = null;

                                        // Uses the same FM server resolution as eqID, so the area
                                        // info and the select message carry the same equipment ID.
                                        int areaEquipmentID = _alarmCameraInfo.EquipmentId;
                                        if (FMServerDataManager.Instance.CheckFMServerID(_alarmCameraInfo.EquipmentId))
                                        {
                                            areaEquipmentID = FMServerDataManager.Instance.GetEquipmentID(_alarmCameraInfo.CameraId);
                                        }

                                        _areaInfo[i].imageInfo.equipmentID = areaEquipmentID;
                                        // Name and type are looked up from the popup's unresolved
                                        // EquipmentId, while equipmentID above holds the resolved
                                        // one.
                                        _areaInfo[i].imageInfo.equipmentName = this.GetEquipmentName(_alarmCameraInfo.EquipmentId);
                                        _areaInfo[i].imageInfo.equipmentType = this.GetEquipmentType(_alarmCameraInfo.EquipmentId);
                                        _areaInfo[i].imageInfo.cameraID = _alarmCameraInfo.CameraId;
                                        // Channel and name are read by camera ID here, not taken
                                        // from the popup's ChannelId and CameraName.
                                        _areaInfo[i].imageInfo.cameraCH = this.GetCameraCh(_alarmCameraInfo.CameraId);
                                        _areaInfo[i].imageInfo.cameraName = this.GetCameraName(_alarmCameraInfo.CameraId);
                                        _areaInfo[i].imageInfo.type = COMMAND_TYPE_LIVE;

                                        // 画面リサイズで「再生ガイド」が戻ってしまう不具合に対処する　Add 20130114
                                        _areaInfo[i].imageInfo.additionImageInfo.alarmMessage = "";

                                        // 掲示板の周期取得が決められたカメラのものに変わるのを防ぐ   Add 20130118
                                        _areaInfo[i].imageInfo.getTarget = 0;

                                        // Equipment ID 0 gets no icon and skips the DB lookup, so
                                        // getTarget stays 0.
                                        if (_alarmCameraInfo.EquipmentId == 0)
                                        {
                                            _areaInfo[i].imageInfo.iconType = "";
                                        }
                                        else
                                        {
                                            _areaInfo[i].imageInfo.iconType = EquipmentManager.Instance.GetInfo(_alarmCameraInfo.EquipmentId, "IconType", null);

                                            // A return of 0 counts as success; only then is the
                                            // camera's GetTarget copied into the area.
                                            if (cameraDB.GetCameraInfo(_areaInfo[i].imageInfo.cameraID, out cameraInfo) == 0)
                                            {
                                                _areaInfo[i].imageInfo.getTarget = cameraInfo.GetTarget;
                                            }
                                        }

                                        cameraDB.Dispose();
                                        cameraDB = null;
                                    }
                                    // 一番上の画面「だけ」に表示させる　他は全て NULL
                                    else
                                    {
                                        // Every other area is blanked to IDs 0 and empty names, so
                                        // only area 0 holds a camera after the switch.
                                        _areaInfo[i].imageInfo.equipmentID = 0;
                                        _areaInfo[i].imageInfo.equipmentName = "";
                                        _areaInfo[i].imageInfo.equipmentType = 0;
                                        _areaInfo[i].imageInfo.cameraID = 0;
                                        _areaInfo[i].imageInfo.cameraCH = 0;
                                        _areaInfo[i].imageInfo.cameraName = "";
                                        _areaInfo[i].imageInfo.type = COMMAND_TYPE_LIVE;

                                        // 画面リサイズで「再生ガイド」が戻ってしまう不具合に対処する　Add 20130114
                                        _areaInfo[i].imageInfo.additionImageInfo.alarmMessage = "";
                                        _areaInfo[i].imageInfo.iconType = "";

                                        // 掲示板の周期取得が決められたカメラのものに変わるのを防ぐ   Add 20130118
                                        _areaInfo[i].imageInfo.getTarget = 0;
                                    }
                                }

                                // 20130215 通知領域のアイコン表示の不具合対応のため追加 Start
                                this.imageArea_AreaModeChange(ImageAreaUC.AreaModeType.OneMode);
                                // 20130215 通知領域のアイコン表示の不具合対応のため追加 End

                                // ライブ切り替え時にTimeLineを再取得する　Add 20130227
                                StartTimeLineDataGetThread(this.TLControl.DisplayDate.AddDays(-1), this.TLControl.DisplayDate.AddDays(2).AddSeconds(-1));

                                // Rec.3162 処理完了通知
                                _cu950ControllerEventManager.DisposeDataMode = false;
                                #endregion


                            }
                            // アラーム履歴の『再生』ボタンが押された 
                            // 録画データを再生する  Mod 20130215
                            else if (_alarmPopupMessageForm.AlarmPlayState)
                            {
                                // Playback branch: plays the alarm camera's recording, starting
                                // from a time prepared from the popup's AlarmPlaytime.
                                StopImageAreaReportEntry();

                                OperationLogWriter.Write("OPE_LOG_ALARM_CLICK_PLAY_START", _alarmCameraInfo.EquipmentId, _alarmCameraInfo.CameraId, "OPE_LOG_FORMNAME_ALARM");

                                // 20130215 Add Start 新規機能ブロック対応
                                ImageAreaUC.ImageInfo imageInfo = new ImageAreaUC.ImageInfo();
                                // Unlike the live branch, the equipment ID is used as given, with
                                // no FM server resolution.
                                imageInfo.equipmentID = _alarmCameraInfo.EquipmentId;
                                imageInfo.equipmentName = _alarmPopupMessageForm.AlarmEquipmentName;
                                // FMサーバの場合は登録されていない可能性がある
                                imageInfo.equipmentType = this.GetEquipmentType(_alarmCameraInfo.EquipmentId);
                                imageInfo.cameraID = _alarmCameraInfo.CameraId;
                                imageInfo.cameraCH = _alarmCameraInfo.ChannelId;
                                imageInfo.cameraName = _alarmCameraInfo.CameraName;
                                imageInfo.type = COMMAND_TYPE_LIVE;
                                imageInfo.iconType = EquipmentManager.Instance.GetInfo(_alarmCameraInfo.EquipmentId, "IconType", null);

                                // TimeLineコントロールで該当時刻を強調表示する
                                AsDateTime playTime = new AsDateTime(_alarmPopupMessageForm.AlarmPlaytime.Gmt.AddSeconds(-5d),
                                                                     _alarmPopupMessageForm.AlarmPlaytime.TimeZone,
                                                                     _alarmPopupMessageForm.AlarmPlaytime.Summertime);

                                // The playback start is five seconds before the alarm's GMT time,
                                // keeping its time zone and summertime flag. An alarm at 10:00:05
                                // plays from 10:00:00.
                                if (ResetAlarmMapCameraIcon != null)
                                {
                                    ResetAlarmMapCameraIcon(_alarmCameraInfo.CameraId);
                                }

                                // 再生モード
                                this.SetDisplaySdPlayMode(SdSearchStatus.None);

                                // Rec.XXXX アラーム『再生』による画面切り替え修正 Modify 20130227
                                OneStrokePlay(imageInfo, playTime, SdSearchStatus.None, 0);
                                // 20130215 END

                                this.imageArea_AreaModeChange(ImageAreaUC.AreaModeType.OneMode);
                            }

                            // アラーム履歴画面を表示させていなければ
                            if (((!this._isPOSSearchMonitorDisplay) && (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_ALARMLOG))) &&
                                (6 != _lastTimePanelOpenRowNo))
                            {
                                //開いているパネルを閉じて、アラーム履歴パネルを開く
                                ReplaceTheCloseBitmap(_lastTimePanelOpenRowNo);
                                // This runs only when the POS search monitor is not shown, the
                                // user has the alarm-log category, and row 6 is not already open.
                                // The previously open row's bitmap is switched to closed first.
                                ReplaceTheOpenBitmap(6);
                                ExpandtlpControl(6);
                                //最後に開いた時刻パネルの行Noを格納
                                _lastTimePanelOpenRowNo = 6;
                            }

                            // If the trouble popup sat above the alarm popup (smaller Y), it drops
                            // into the slot the alarm popup left free. With Height 800 and a
                            // trouble popup 100 high, it moves to Y = 800 - (100 + 36) = 664.
                            if (_displayPopupTroubleMessageFlg)
                            {
                                if (_troublePopupMessageForm.Location.Y < _alarmPopupMessageForm.Location.Y)
                                {
                                    // While the licence popup is shown it keeps the bottom slot,
                                    // so the trouble popup stacks above it. With a licence popup
                                    // 120 high: 800 - (120 + 100 + 36) = 544.
                                    if (_displayPopupLicenceRegistMessageFlg)
                                    {
                                        // Rec.1192 「故障履歴」ポップアップの閉じる位置を変更する
                                        _troublePopupMessageForm.Location = new Point(this.Width - 286,
                                                                                this.Height - (_LicenceRegistPopupMessageForm.Height + _troublePopupMessageForm.Height + 36));
                                    }
                                    else
                                    {
                                        // Rec.1192 「故障履歴」ポップアップの閉じる位置を変更する
                                        _troublePopupMessageForm.Location = new Point(this.Width - 286,
                                                                                this.Height - (_troublePopupMessageForm.Height + 36));
                                    }
                                }
                            }
                        }
                        catch
                        {
                            throw;
                        }
                        finally
                        {
                            // Runs on success and on exceptions alike.
                            this.Cursor = Cursors.Default;
                        }
                    }
                    else if (alarmType == (int)MainFormPopupMessageType.Trouble)
                    {
                        try
                        {
                            this.Cursor = Cursors.WaitCursor;
                            // The trouble branch clears its flag before restacking the alarm
                            // popup.
                            _displayPopupTroubleMessageFlg = false;

                            // ハードウェア故障履歴画面を表示させていなければ
                            if (((!this._isPOSSearchMonitorDisplay) && (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_HARDWAREERRORLOG))) &&
                                (7 != _lastTimePanelOpenRowNo))
                            {
                                //開いているパネルを閉じて、ハードウェア故障履歴パネルを開く
                                ReplaceTheCloseBitmap(_lastTimePanelOpenRowNo);
                                // Row 7 opens only under the same POS-monitor, permission and
                                // already-open checks as the alarm branch, here with the
                                // hardware-error-log category.
                                ReplaceTheOpenBitmap(7);
                                ExpandtlpControl(7);
                                //最後に開いた時刻パネルの行Noを格納
                                _lastTimePanelOpenRowNo = 7;
                            }

                            // A remaining alarm popup is moved down whatever its current Y is. It
                            // sits just above the licence popup if that is shown, otherwise at the
                            // bottom slot.
                            if (_displayPopupAlarmMessageFlg)
                            {
                                if (_displayPopupLicenceRegistMessageFlg)
                                {
                                    // Rec.1192 「アラーム履歴」ポップアップの閉じる位置を変更する
                                    _alarmPopupMessageForm.Location = new Point(this.Width - 286,
                                                                            this.Height - (_LicenceRegistPopupMessageForm.Height + _alarmPopupMessageForm.Height + 36));
                                }
                                else
                                {
                                    // Rec.1192 「アラーム履歴」ポップアップの閉じる位置を変更する
                                    _alarmPopupMessageForm.Location = new Point(this.Width - 286,
                                                                            this.Height - (_alarmPopupMessageForm.Height + 36));
                                }
                            }
                        }
                        catch
                        {
                            throw;
                        }
                        finally
                        {
                            this.Cursor = Cursors.Default;
                        }
                    }
                    else if (alarmType == (int)MainFormPopupMessageType.Network)
                    {
                        try
                        {
                            this.Cursor = Cursors.WaitCursor;
                            // The network branch clears the same trouble flag as the trouble
                            // branch, so both popup types share one display flag.
                            _displayPopupTroubleMessageFlg = false;

                            // ネットワーク機器故障履歴画面を表示させていなければ
                            if (((!this._isPOSSearchMonitorDisplay) && (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_NETWORKERRORLOG))) &&
                                (8 != _lastTimePanelOpenRowNo))
                            {
                                //開いているパネルを閉じて、ネットワーク機器故障履歴パネルを開く
                                ReplaceTheCloseBitmap(_lastTimePanelOpenRowNo);
                                // Row 8 uses the network-error-log category with the same guards.
                                ReplaceTheOpenBitmap(8);
                                ExpandtlpControl(8);
                                //最後に開いた時刻パネルの行Noを格納
                                _lastTimePanelOpenRowNo = 8;
                            }

                            // Same restacking as the trouble branch: the alarm popup moves into
                            // the freed space, above the licence popup when that is still shown.
                            if (_displayPopupAlarmMessageFlg)
                            {
                                if (_displayPopupLicenceRegistMessageFlg)
                                {
                                    // Rec.1192 「アラーム履歴」ポップアップの閉じる位置を変更する
                                    _alarmPopupMessageForm.Location = new Point(this.Width - 286,
                                                                            this.Height - (_LicenceRegistPopupMessageForm.Height + _alarmPopupMessageForm.Height + 36));
                                }
                                else
                                {
                                    // Rec.1192 「アラーム履歴」ポップアップの閉じる位置を変更する
                                    _alarmPopupMessageForm.Location = new Point(this.Width - 286,
                                                                            this.Height - (_alarmPopupMessageForm.Height + 36));
                                }
                            }
                        }
                        catch
                        {
                            throw;
                        }
                        finally
                        {
                            this.Cursor = Cursors.Default;
                        }
                    }
                    // 使用許諾登録のポップアップが閉じられた場合
                    else if (alarmType == (int)MainFormPopupMessageType.LicenceRegist)
                    {
                        try
                        {
                            // No wait cursor is set in this branch, but the finally block still
                            // resets the cursor to Default.
                            _displayPopupLicenceRegistMessageFlg = false;

                            // 警告履歴のポップアップと故障履歴のポップアップが出ている場合
                            if (_displayPopupAlarmMessageFlg && _displayPopupTroubleMessageFlg)
                            {
                                // Both popups remain, so whichever is higher (smaller Y) stays on
                                // top and the other takes the bottom slot. With Height 800, alarm
                                // 100 and trouble 80 high, and the alarm popup on top: alarm goes
                                // to 800 - 216 = 584 and trouble goes to 800 - 116 = 684.
                                if (_alarmPopupMessageForm.Location.Y < _troublePopupMessageForm.Location.Y)
                                {
                                    // Rec.1192 「アラーム履歴」ポップアップの閉じる位置を変更する
                                    _alarmPopupMessageForm.Location = new Point(this.Width - 286,
                                                                        this.Height - (_troublePopupMessageForm.Height + _alarmPopupMessageForm.Height + 36));

                                    // Rec.1192 「故障履歴」ポップアップの閉じる位置を変更する
                                    _troublePopupMessageForm.Location = new Point(this.Width - 286,
                                                                            this.Height - (_troublePopupMessageForm.Height + 36));
                                }
                                else
                                {
                                    // Rec.1192 「トラブル履歴」ポップアップの閉じる位置を変更する
                                    _troublePopupMessageForm.Location = new Point(this.Width - 286,
                                                                            this.Height - (_alarmPopupMessageForm.Height + _troublePopupMessageForm.Height + 36));

                                    // Rec.1192 アラーム履歴ポップアップの閉じる位置を変更する
                                    _alarmPopupMessageForm.Location = new Point(this.Width - 286,
                                                                            this.Height - (_alarmPopupMessageForm.Height + 36));
                                }
                            }
                            // 警告履歴のポップアップだけ出ている場合
                            else if (_displayPopupAlarmMessageFlg)
                            {
                                // Rec.1192 「アラーム履歴」ポップアップの閉じる位置を変更する
                                _alarmPopupMessageForm.Location = new Point(this.Width - 286,
                                                                            this.Height - (_alarmPopupMessageForm.Height + 36));
                            }
                            // 故障履歴のポップアップだけ出ている場合
                            else if (_displayPopupTroubleMessageFlg)
                            {
                                // Rec.1192 「故障履歴」ポップアップの閉じる位置を変更する
                                _troublePopupMessageForm.Location = new Point(this.Width - 286,
                                                                            this.Height - (_troublePopupMessageForm.Height + 36));
                            }
                        }
                        catch
                        {
                            throw;
                        }
                        finally
                        {
                            // Restores the default cursor even if repositioning throws.
                            this.Cursor = Cursors.Default;
                        }
                    }
                }
                // Reset on every call, including skipped ones, so a suppressed close does not
                // affect the next one.
                _ignoreCloseEvent = false;
            }
            catch
            {
                throw;
            }
        }
        #endregion


        #region 全画面表示ハンドラ

        /// <summary>
        /// Eventハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void FullScreenFormClosedHandler(object sender, EventArgs e)
        {
            try
            {
                // Only acts when option M0845 is in the option list; the enhancement state is then
                // re-initialized and re-enabled for the current area mode.
                APLog.Print("MainForm", APLog.LogLevel.Trace, "FullScreenFormClosedHandler() Start");

                // 画質改善無効（有効）
                if (ConstantManager.OptionList.Contains(OptionFunction.M0845))
                {
                    // InitializeStatus(true) runs before ChangeEnhancementEnable so the
                    // enhancement state starts from its initial values.
                    InitializeStatus(true);
                    this.ChangeEnhancementEnable(true, this._areaMode);
                }

                // The full-screen flag is cleared before the form is stopped and disposed.
                _flgFullScreenForm = false;

                if (_fullScreenForm != null)
                {
                    // The full-screen form's status timer is stopped while the form still exists;
                    // it is disposed only in the finally block.
                    _fullScreenForm.StatusTimerControl = false;
                }

                // 画質改善
                //   全画面を閉じた段階で、メインのモードを確認し
                //   画質改善中であれば、メイン側の送信を開始する	Add 20120810
                if (ConstantManager.OptionList.Contains(OptionFunction.M0845))
                {
                    // Resends the enhancement setting that applied before full screen, so the main
                    // window picks up where it left off.
                    this.SendPrevVisibilityEnhancementSetting();

                    // _ieForm being non-null gates the sending switch. The full-screen form stops
                    // sending images, and the main window starts sending only in one-area mode; in
                    // multi-area mode nothing is restarted here.
                    if (_ieForm != null)
                    {
                        // 画質改善中の場合
                        if (_fullScreenForm != null)
                        {
                            _fullScreenForm.StopSendImage();
                        }

                        // 一画面表示の場合
                        if (_areaMode == ImageAreaUC.AreaModeType.OneMode)
                        {
                            StartSendImage();
                        }
                    }
                }

                // Clears the controller manager's full-screen reference before the form is
                // disposed below.
                _cu950ControllerEventManager.FullScreenFormObjectSetting(null);  // Mod　20130307

                // アラームポップアップが表示されていたら、フォーカスをアラームポップアップに持っていく		Add	20120810
                _cu950ControllerEventManager.SetSequenceObject = null;
                // Hands the current alarm popup field to the controller manager so that input goes
                // to the alarm popup if it is shown.
                _cu950ControllerEventManager.SetAlarmMessageFormObject = _alarmPopupMessageForm;	// Mod　20130307
                APLog.Print("MainForm", APLog.LogLevel.Trace, "FullScreenFormClosedHandler() End");
            }
            catch
            {
                throw;
            }
            finally
            {
                // 全画面表示終了時にフリーズが発生する不具合対応 Add20130525
                if (_fullScreenForm != null)
                {
                    // Disposing in finally means the form is released and the field cleared even
                    // when a step above throws. The next full-screen open then starts with a null
                    // field.
                    _fullScreenForm.Dispose();
                    _fullScreenForm = null;
                }

                // Always leaves the cursor at Default after the full-screen form closes.
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #endregion
    }
}
