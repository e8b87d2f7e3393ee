/*
 * Reacts to the main form's popup message windows and its full-screen window being closed. When a
 * popup closes, amf_Closed stops the buzzer and clears that popup's display flag. Depending on the
 * popup's AlarmType, it may then switch the main view to single-screen live or playback of the
 * alarm camera, open a fixed timeline event row, and restack the popups still shown at the lower
 * right. The flags _displayPopupAlarmMessageFlg, _displayPopupTroubleMessageFlg and
 * _displayPopupLicenceRegistMessageFlg decide which popups are moved and where.
 * FullScreenFormClosedHandler restores the visibility enhancement state, hands the controller
 * event manager back to main-form objects and disposes the full-screen form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.TimeLineControl;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Account;
using Camera = Lorvolin.Bus.Asx.Logic.AsDB.Camera;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class MainForm_4K : Form
    {
        #region ポップアップメッセージ画面 イベント

        /// <summary>
        /// ポップアップメッセージフォーム終了
        /// </summary>
        public void amf_Closed(object sender, EventArgs e)
        {
            //【デバッグログ】
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "amf_Closed()");
            // ポップアップメッセージの [×] ボタン押下時のみ有効
            // 【#12313】 ×ボタン(Close)も有効
            if (!_ignoreCloseEvent && sender != null)
            {
                // The buzzer is stopped for every handled close before the type is examined, so it
                // also stops for license popups and for unknown AlarmType values.
                StopBuzzer();

                // アラームの種類によってアクションを変える
                switch (((AlarmMessageForm_4K)sender).AlarmType)
                {
                    // アラーム
                    case 0:
                        // The catch only rethrows; the finally block is what matters here, because
                        // it puts the cursor back to Default even when switching the view throws.
                        try
                        {
                            this.Cursor = Cursors.WaitCursor;

                            // ポップアップ表示フラグに投げる
                            _displayPopupAlarmMessageFlg = false;

                            // The action is chosen from _alarmPopupMessageForm's state, not from
                            // sender. A live state rebuilds single-screen live, a play state
                            // starts playback near the alarm time, and if neither is set only the
                            // flag, timeline row and popup layout are updated.
                            if (_alarmPopupMessageForm.AlarmLiveState)
                            {
                                // DisposeDataMode stays true for the whole live switch and is
                                // cleared only at the end of this branch. The finally block
                                // restores just the cursor, so an exception in between leaves it
                                // true.
                                _cu950ControllerEventManager.DisposeDataMode = true;
                                // Both the preview timer and the play-mode timer are stopped
                                // before the image area is reconfigured for the alarm camera.
                                StopControlTimer(); // プレビューの空タイマーを停止
                                StopImageAreaReportEntry(); //PlayModeのタイマーを停止
                                // Audio extraction and cropping group IDs are reset to 0 in every
                                // panel, and _lastGroupID is set to match that reset.
                                allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");
                                allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
                                _lastGroupID = 0;

                                // On control panel pages 2 and 3 the mic-return click handler is
                                // called with null sender and args to leave that page, so the
                                // handler has to accept nulls.
                                if (this.cameraControlPanelPage == 2 || this.cameraControlPanelPage == 3)
                                {
                                    this.picMicReturn_MouseClick(null, null);
                                }

                                // ★★★ 操作履歴のログを出力する ★★★
                                OperationLogWriter.Write("OPE_LOG_ALARM_CLICK_LIVE_START",
                                                                                _alarmCameraInfo.EquipmentId, _alarmCameraInfo.CameraId, "OPE_LOG_FORMNAME_ALARM");

                                // When the alarm's equipment ID is an FM server ID, the real
                                // equipment is looked up by camera ID. The mapped ID feeds the
                                // show command and area 0, while the name, type and icon lookups
                                // below still use the unmapped alarm equipment ID.
                                int equipment_id = _alarmCameraInfo.EquipmentId;
                                if (FMServerDataManager.Instance.CheckFMServerID(_alarmCameraInfo.EquipmentId))
                                {
                                    equipment_id = FMServerDataManager.Instance.GetEquipmentID(_alarmCameraInfo.CameraId);
                                }

                                // ---------------------------------
                                //    1画面の場合
                                // ---------------------------------
                                // 1画面の情報を設定してLive表示

                                ImageAreaUC.ImageInfo[] pImageInfo = new ImageAreaUC.ImageInfo[1];

                                pImageInfo[0].equipmentID = equipment_id;
                                pImageInfo[0].equipmentName = _alarmPopupMessageForm.AlarmEquipmentName;
                                pImageInfo[0].equipmentType = GetEquipmentType(_alarmCameraInfo.EquipmentId);
                                pImageInfo[0].cameraID = _alarmCameraInfo.CameraId;
                                pImageInfo[0].cameraCH = _alarmCameraInfo.ChannelId;
                                pImageInfo[0].cameraName = _alarmCameraInfo.CameraName;
                                pImageInfo[0].type = COMMAND_TYPE_LIVE;
                                pImageInfo[0].iconType = EquipmentManager.Instance.GetInfo(_alarmCameraInfo.EquipmentId, "IconType", null);

                                // 【#2064】アラーム：機器検知アイコン停止(Cu950)
                                if (this.ResetAlarmMapCameraIcon != null)
                                {
                                    // The map icon for the alarm camera is reset only when a
                                    // handler is attached to ResetAlarmMapCameraIcon.
                                    this.ResetAlarmMapCameraIcon(_alarmCameraInfo.CameraId);
                                }                                
                                // SD search status returns to default so the view does not stay in
                                // an SD play mode when live starts.
                                this.SetDisplaySdPlayMode(SdSearchStatus.SD_SEARCH_STATUS_DEFAULT);

                                // 再生状態ライブ
                                _playState = ImageAreaUC.PlayStateType.Live;

                                // 1画面表示
                                int pJack = 1;
                                // The show command string is "screen
                                // count,position,equipment,camera," with a trailing comma. For
                                // example, equipment 3 and camera 12 give "1,0,3,12,". It uses the
                                // FM-mapped equipment ID, not the unmapped alarm one.
                                int ichi = 0;
                                string str = "";

                                // データ通知送信メッセージ
                                str = pJack.ToString() + ",";               // 画面分割数
                                str = str + ichi.ToString() + ",";          // 分割順序
                                str = str + equipment_id.ToString() + ",";
                                str = str + _alarmCameraInfo.CameraId.ToString() + ",";
                                str = str ?? "";

                                // 再生画面停止
                                allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);

                                // 1画面表示
                                _areaMode = ImageAreaUC.AreaModeType.OneMode;
                                // Area mode and selected area 0 (matching position ichi) are set
                                // before the resize call. After that the panels receive, in order:
                                // image off, stop all areas, the camera-select command built
                                // above, and image on.
                                _selectArea = 0;

                                // リサイズ
                                liveMainFormIP_resize();

                                // 全エリア停止 再生画面停止
                                allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);

                                // show command send
                                allIP_SendMessageString(WMP_CAM_SELECT_0, str);

                                // 再生画面リスタート
                                allIP_SendMessage(WM_MAIN_P_AREA_IMAGEON, 0, IntPtr.Zero);

                                //Live情報作成
                                for (int cnt = 0; cnt < 64; cnt++)
                                {
                                    // Only area index ichi, which is 0, gets the alarm camera. The
                                    // other 63 of the 64 entries are cleared to zero IDs and empty
                                    // strings but keep the live command type. The loop needs
                                    // _areaInfo to hold at least 64 entries.
                                    if (cnt == ichi)
                                    {
                                        // 設定値のバックアップ取り出し
                                        Camera db = new Camera();
                                        // rec stays null unless GetCameraInfo succeeds, and it is
                                        // read only on that success path.
                                        Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraModel rec = null;

                                        // This repeats the FM server mapping above and gives the
                                        // same ID as equipment_id.
                                        int tmpEquipment_id = _alarmCameraInfo.EquipmentId;
                                        if (FMServerDataManager.Instance.CheckFMServerID(_alarmCameraInfo.EquipmentId))
                                        {
                                            tmpEquipment_id = FMServerDataManager.Instance.GetEquipmentID(_alarmCameraInfo.CameraId);
                                        }
                                        _areaInfo[cnt].imageInfo.equipmentID = tmpEquipment_id;
                                        // Name, type, channel and camera name are read through the
                                        // lookup helpers here, not from the popup fields used for
                                        // pImageInfo, so the two sets can differ if those sources
                                        // disagree.
                                        _areaInfo[cnt].imageInfo.equipmentName = GetEquipmentName(_alarmCameraInfo.EquipmentId);
                                        _areaInfo[cnt].imageInfo.equipmentType = GetEquipmentType(_alarmCameraInfo.EquipmentId);
                                        _areaInfo[cnt].imageInfo.cameraID = _alarmCameraInfo.CameraId;
                                        _areaInfo[cnt].imageInfo.cameraCH = GetCameraCh(_alarmCameraInfo.CameraId);
                                        _areaInfo[cnt].imageInfo.cameraName = GetCameraName(_alarmCameraInfo.CameraId);
                                        _areaInfo[cnt].imageInfo.type = COMMAND_TYPE_LIVE;
                                        _areaInfo[cnt].imageInfo.additionImageInfo.alarmMessage = "";         //  アラーム発生通知用メッセージ
                                        // getTarget defaults to 0. It is replaced only when the
                                        // equipment ID is non-zero and GetCameraInfo returns 0.
                                        _areaInfo[cnt].imageInfo.getTarget = 0;

                                        // 【#12273】(Quick)ｽﾙｰﾓｰﾄﾞのﾎﾞﾀﾝに赤枠が出る(熊）undefinedの時
                                        if (_alarmCameraInfo.EquipmentId == 0)
                                        {
                                            // Equipment ID 0 gives an empty icon type and skips
                                            // the camera record lookup entirely.
                                            _areaInfo[cnt].imageInfo.iconType = "";
                                        }
                                        else
                                        {
                                            _areaInfo[cnt].imageInfo.iconType = EquipmentManager.Instance.GetInfo(_alarmCameraInfo.EquipmentId, "IconType", null);

                                            // 設定値の取り出し
                                            if (db.GetCameraInfo(_areaInfo[cnt].imageInfo.cameraID, out rec) == 0)
                                            {
                                                _areaInfo[cnt].imageInfo.getTarget = rec.GetTarget;
                                            }
                                        }

                                        // 設定値バックアップを破棄
                                        db.Dispose();
                                        // The Camera object is disposed and released inside the
                                        // loop. Only the single matching iteration ever creates
                                        // one.
                                        db = null;
                                    }
                                    else
                                    {
                                        _areaInfo[cnt].imageInfo.equipmentID = 0;
                                        _areaInfo[cnt].imageInfo.equipmentName = "";
                                        _areaInfo[cnt].imageInfo.equipmentType = 0;
                                        _areaInfo[cnt].imageInfo.cameraID = 0;
                                        _areaInfo[cnt].imageInfo.cameraCH = 0;
                                        _areaInfo[cnt].imageInfo.cameraName = "";
                                        _areaInfo[cnt].imageInfo.type = COMMAND_TYPE_LIVE;
                                        _areaInfo[cnt].imageInfo.additionImageInfo.alarmMessage = "";         //  アラーム発生通知用メッセージ
                                        _areaInfo[cnt].imageInfo.iconType = "";
                                        _areaInfo[cnt].imageInfo.getTarget = 0;
                                    }
                                }

                                //全画面時の取得エリアを選択状態にしたいのでMake
                                imageArea_AreaModeChange(ImageAreaUC.AreaModeType.OneMode);

                                // 【#12303】アラーム時にPlayに切り替えた時、1000番しか再生されない
                                StartTimeLineDataGetThread(this.TLControl.DisplayDate.AddDays(-1), this.TLControl.DisplayDate.AddDays(2).AddSeconds(-1));

                                // The timeline fetch above covers DisplayDate minus one day
                                // through DisplayDate plus two days minus one second. For example,
                                // a display date of day D at 00:00:00 gives D-1 00:00:00 to D+1
                                // 23:59:59. Only after that is DisposeDataMode cleared.
                                _cu950ControllerEventManager.DisposeDataMode = false;
                            }
                            else if (_alarmPopupMessageForm.AlarmPlayState)
                            {
                                // Playの場合はライブタイマーを止める
                                StopImageAreaReportEntry();
                                #region NW(操作履歴のログを出力する)

                                //NW(操作履歴のログを出力する)
                                OperationLogWriter.Write("OPE_LOG_ALARM_CLICK_PLAY_START",
                                                                                _alarmCameraInfo.EquipmentId, _alarmCameraInfo.CameraId, "OPE_LOG_FORMNAME_ALARM");

                                #endregion

                                // 選択カメラのPlay情報を構造体に格納する
                                ImageAreaUC.ImageInfo pImageInfo = new ImageAreaUC.ImageInfo();
                                // Playback uses the unmapped alarm equipment ID, unlike the live
                                // branch. The type is set to COMMAND_TYPE_LIVE here as well.
                                pImageInfo.equipmentID = _alarmCameraInfo.EquipmentId;

                                pImageInfo.equipmentName = _alarmPopupMessageForm.AlarmEquipmentName;
                                pImageInfo.equipmentType = GetEquipmentType(_alarmCameraInfo.EquipmentId);
                                pImageInfo.cameraID = _alarmCameraInfo.CameraId;
                                pImageInfo.cameraCH = _alarmCameraInfo.ChannelId;
                                pImageInfo.cameraName = _alarmCameraInfo.CameraName;
                                pImageInfo.type = COMMAND_TYPE_LIVE;
                                pImageInfo.iconType = EquipmentManager.Instance.GetInfo(_alarmCameraInfo.EquipmentId, "IconType", null);

                                // Playback starts 5 seconds before the alarm in GMT and keeps the
                                // alarm's time zone and summer-time values. For example, an alarm
                                // at 12:00:05 GMT starts playback at 12:00:00.
                                Lorvolin.Bus.Asx.FW.DateLib.AsDateTime cur_asDateTime = new Lorvolin.Bus.Asx.FW.DateLib.AsDateTime(
                                    _alarmPopupMessageForm.AlarmPlaytime.Gmt.AddSeconds(-5),
                                    _alarmPopupMessageForm.AlarmPlaytime.TimeZone, _alarmPopupMessageForm.AlarmPlaytime.Summertime);

                                // 【#2064】アラーム：機器検知アイコン停止(Cu950)
                                if (this.ResetAlarmMapCameraIcon != null)
                                {
                                    this.ResetAlarmMapCameraIcon(_alarmCameraInfo.CameraId);
                                }                                
                                this.SetDisplaySdPlayMode(SdSearchStatus.SD_SEARCH_STATUS_DEFAULT);

                                //指定のカメラで再生する。
                                OneStrokePlay(pImageInfo, cur_asDateTime, SdSearchStatus.SD_SEARCH_STATUS_DEFAULT, 0);

                                //全画面時の取得エリアを選択状態にしたいのでMake
                                imageArea_AreaModeChange(ImageAreaUC.AreaModeType.OneMode);

                            }

                            // 【#11195 #10986】タイムイベント表示の改良（タイムラインバーの改良）
                            //   アラーム発生時に強制的にEvent閉じ→Event開き
                            if (!_isPOSSearchMonitorDisplay && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_ALARMLOG) && 6 != this._lastTimePanelOpenRowNo)
                            {
                                // Row 6 is the alarm-log row. The previously open row gets the
                                // closed bitmap, row 6 is opened and expanded, and it is recorded
                                // as open. This is skipped during POS search monitor display,
                                // without alarm-log permission, or when row 6 is already open.
                                ReplaceTheCloseBitmap(this._lastTimePanelOpenRowNo);
                                ReplaceTheOpenBitmap(6);
                                this.ExpandtlpControl(6);
                                this._lastTimePanelOpenRowNo = 6;
                            }

                            // 他のアラーム情報ポップアップも表示中
                            if (_displayPopupTroubleMessageFlg)
                            {
                                // Popups stack at x = Width - 562, with the lowest one's bottom
                                // edge 36 pixels above the form's bottom. If the trouble popup sat
                                // above the closed alarm popup, it drops into the bottom slot.
                                // With form height 1000 and trouble height 200, its Y becomes 1000
                                // - 236 = 764.
                                Point _ErrPopupDispLocation = _troublePopupMessageForm.Location;

                                // 後から表示されたメッセージ(機器故障)が表示位置：上部
                                if (_ErrPopupDispLocation.Y < _alarmPopupMessageForm.Location.Y)
                                {
                                    // ライセンス登録依頼中
                                    if (_displayPopupLicenceRegistMessageFlg)
                                    {
                                        // While the license request popup is shown it keeps the
                                        // bottom slot, so the trouble popup is placed directly
                                        // above it by adding the license popup's height.
                                        _troublePopupMessageForm.Location = new Point(this.Width - 562, this.Height - (_LicenceRegistPopupMessageForm.Height + _troublePopupMessageForm.Height + 36));
                                    }
                                    else
                                    {
                                        _troublePopupMessageForm.Location = new Point(this.Width - 562, this.Height - (_troublePopupMessageForm.Height + 36));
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
                            this.Cursor = Cursors.Default;
                        }
                        break;

                    // 機器故障
                    case 1:
                        try
                        {
                            // Type 1 clears the trouble flag and uses timeline row 7, gated by the
                            // hardware error log permission.
                            this.Cursor = Cursors.WaitCursor;

                            // ポップアップ表示フラグに投げる
                            _displayPopupTroubleMessageFlg = false;

                            // 【#11195 #10986】タイムイベント表示の改良（タイムラインバーの改良）
                            //   機器故障発生時に強制的にEvent閉じ→Event開き
                            if (!_isPOSSearchMonitorDisplay && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_HARDWAREERRORLOG) && 7 != this._lastTimePanelOpenRowNo)
                            {
                                ReplaceTheCloseBitmap(this._lastTimePanelOpenRowNo);
                                ReplaceTheOpenBitmap(7);
                                this.ExpandtlpControl(7);
                                this._lastTimePanelOpenRowNo = 7;
                            }

                            // 他のアラーム情報ポップアップも表示中
                            if (_displayPopupAlarmMessageFlg)
                            {
                                // ライセンス登録依頼中
                                if (_displayPopupLicenceRegistMessageFlg)
                                {
                                    _alarmPopupMessageForm.Location = new Point(this.Width - 562, this.Height - (_LicenceRegistPopupMessageForm.Height + _alarmPopupMessageForm.Height + 36));
                                }
                                else
                                {
                                    _alarmPopupMessageForm.Location = new Point(this.Width - 562, this.Height - (_alarmPopupMessageForm.Height + 36));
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
                        break;

                    // 通信異常
                    case 2:
                        try
                        {
                            // Type 2 clears the same trouble flag as type 1, so both types share
                            // _troublePopupMessageForm's slot. It differs only in using row 8 and
                            // the network error log permission.
                            this.Cursor = Cursors.WaitCursor;
                            // ポップアップ表示フラグに投げる
                            _displayPopupTroubleMessageFlg = false;

                            // 【#11195 #10986】タイムイベント表示の改良（タイムラインバーの改良）
                            //   通信異常発生時に強制的にEvent閉じ→Event開き
                            if (!_isPOSSearchMonitorDisplay && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_NETWORKERRORLOG) && 8 != this._lastTimePanelOpenRowNo)
                            {
                                ReplaceTheCloseBitmap(this._lastTimePanelOpenRowNo);
                                ReplaceTheOpenBitmap(8);
                                this.ExpandtlpControl(8);
                                this._lastTimePanelOpenRowNo = 8;
                            }

                            // 他のアラーム情報ポップアップも表示中
                            if (_displayPopupAlarmMessageFlg)
                            {
                                // ライセンス登録依頼中
                                if (_displayPopupLicenceRegistMessageFlg)
                                {
                                    _alarmPopupMessageForm.Location = new Point(this.Width - 562, this.Height - (_LicenceRegistPopupMessageForm.Height + _alarmPopupMessageForm.Height + 36));
                                }
                                else
                                {
                                    _alarmPopupMessageForm.Location = new Point(this.Width - 562, this.Height - (_alarmPopupMessageForm.Height + 36));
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
                        break;

                    // ライセンス登録依頼
                    case 3:
                        // Type 3 never sets the wait cursor, but the finally block still resets it
                        // to Default.
                        try
                        {
                            // ポップアップ表示フラグに投げる
                            _displayPopupLicenceRegistMessageFlg = false;

                            // 【現象】ライセンス登録依頼後にアラーム、または機器情報受信のシーケンスが動作していると位置が重複する
                            // 以下はライセンス登録依頼を上から表示している場合の処理
                            if (_displayPopupAlarmMessageFlg && _displayPopupTroubleMessageFlg)
                            {
                                // With both popups shown, the one that was higher stays higher,
                                // stacked on the lower one. With form height 1000, alarm 150 and
                                // trouble 200, an upper alarm popup gets Y = 1000 - 386 = 614 and
                                // the trouble popup gets 764.
                                Point _AlarmPopupDispLocation = _alarmPopupMessageForm.Location;

                                // アラームメッセージが表示位置：上部
                                if (_AlarmPopupDispLocation.Y < _troublePopupMessageForm.Location.Y)
                                {
                                    _alarmPopupMessageForm.Location = new Point(this.Width - 562, this.Height - (_troublePopupMessageForm.Height + _alarmPopupMessageForm.Height + 36));
                                    _troublePopupMessageForm.Location = new Point(this.Width - 562, this.Height - (_troublePopupMessageForm.Height + 36));
                                }
                                else
                                {
                                    _troublePopupMessageForm.Location = new Point(this.Width - 562, this.Height - (_alarmPopupMessageForm.Height + _troublePopupMessageForm.Height + 36));
                                    _alarmPopupMessageForm.Location = new Point(this.Width - 562, this.Height - (_alarmPopupMessageForm.Height + 36));
                                }
                            }
                            else if (_displayPopupAlarmMessageFlg)
                            {
                                // With only one popup left, it goes straight to the bottom slot.
                                _alarmPopupMessageForm.Location = new Point(this.Width - 562, this.Height - (_alarmPopupMessageForm.Height + 36));
                            }
                            else if (_displayPopupTroubleMessageFlg)
                            {
                                _troublePopupMessageForm.Location = new Point(this.Width - 562, this.Height - (_troublePopupMessageForm.Height + 36));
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
                        break;

                    // Any other AlarmType does nothing beyond the buzzer stop above.
                    default:
                        break;
                }
            }
            // The flag is cleared on every call, so setting _ignoreCloseEvent suppresses only the
            // next close that reaches this handler, including a close with a null sender.
            _ignoreCloseEvent = false;
        }

        #endregion

        #region フルスクリーンフォームイベントハンドラメソッド

        /// <summary>
        /// 終了したときに発生する
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        public void FullScreenFormClosedHandler(object sender, EventArgs e)
        {
            // The catch only rethrows. The finally block disposes the full-screen form and resets
            // the cursor on both normal and failing paths.
            try
            {
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "FullScreenFormClosedHandler() Start");

                //全画面表示の状態操作の終了
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VisibilityEnhancement))
                {
                    // With the VisibilityEnhancement option licensed, the status is reinitialized
                    // and enhancement is re-enabled for the current _areaMode before anything else
                    // runs.
                    InitializeStatus(true);
                    ChangeEnhancementEnable(true, this._areaMode);
                }

                // The full-screen flag is cleared first, and each later use of _fullScreenForm is
                // null-guarded because the handler may run without one.
                _flgFullScreenForm = false;

                // フルスクリーンの客体が存在しているときだけ
                if (_fullScreenForm != null)
                {
                    // StatusTimerControl is set to false on the full-screen form.
                    _fullScreenForm.StatusTimerControl = false;
                }

                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VisibilityEnhancement))
                {
                    // The previous enhancement setting is sent back. Only when _ieForm exists does
                    // image sending move from the full-screen form back to this form, and that
                    // restart happens only in one-screen mode.
                    SendPrevVisibilityEnhancementSetting();

                    if (_ieForm != null)
                    {
                        if (_fullScreenForm != null)
                        {
                            _fullScreenForm.StopSendImage();
                        }

                        if (this._areaMode == ImageAreaUC.AreaModeType.OneMode)
                        {
                            StartSendImage();
                        }
                    }
                }

                //#7554コマ送りのフレーム数が黄色く表示される対応
                //#7555常駐のみでは早送りできない対応
                _cu950ControllerEventManager.FullScreenFormObjectSetting(null);
                // The controller event manager drops the full-screen and sequence objects and is
                // pointed back at the alarm popup form, so controller input now reaches main-form
                // objects.
                _cu950ControllerEventManager.SetSequenceObject = null;
                _cu950ControllerEventManager.SetAlarmMessageFormObject = _alarmPopupMessageForm;

                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "FullScreenFormClosedHandler() End");
            }
            catch
            {
                throw;
            }
            finally
            {
                if (_fullScreenForm != null)
                {
                    // The form is disposed and nulled here, whether or not the body threw, so
                    // later calls see null and skip the guarded steps.
                    _fullScreenForm.Dispose();
                    _fullScreenForm = null;
                }
                // The cursor is reset on every exit path.
                this.Cursor = Cursors.Default;
            }
        }

        #endregion
    }
}
