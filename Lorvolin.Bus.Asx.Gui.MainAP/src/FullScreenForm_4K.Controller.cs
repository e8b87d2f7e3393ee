/*
 * Handles the large-display full-screen view's popup closing and its CU-950 controller keys and
 * joystick by building comma-separated command strings and sending them to the live viewers
 * through allIP_SendMessage and allIP_SendMessageString. Closing an event popup restarts the view
 * on the alarm's camera, either live or playing from five seconds before the alarm, in a single
 * area. Closing any popup restacks the others along the bottom-right edge. The camera operations
 * address the selected area as "area mode, area number", and most refuse to run while MainForm_4K
 * reports cropping. The CU-950 manager's JudgmentFlag and DisposeDataMode are lowered around the
 * work and raised again afterwards.
 */
namespace Lorvolin.Bus.Asx.Gui.MainAP {
  // The large-display view's popup closing and CU-950 camera operations, as FullScreenForm.ControllerPanTiltAndPreset.cs
  // has them, with the 4K popup form, MainForm_4K and its CU-950 key mapping.
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using CALRIVEX.Lib.VIApi;
    using Lorvolin.Bus.Asx.FW;
    using Lorvolin.Bus.Asx.FW.Account;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.FW.ControllerLib.Cu950;
    using Lorvolin.Bus.Asx.FW.DateLib;
    using Lorvolin.Bus.Asx.FW.Equipments;
    using Lorvolin.Bus.Asx.Gui.GuiLib;
    using Lorvolin.Bus.Asx.Logic;
    using Lorvolin.Bus.Asx.Logic.AsDB;
    using Lorvolin.Bus.Asx.Logic.DataModel;
    using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
    using Lorvolin.Bus.Asx.Logic.Equipments;
    using System.Windows.Controls;
    using System.Windows.Forms;
    using System.Runtime.Remoting.Channels;
    using PresetInfo = CALRIVEX.Lib.VIApi.PresetInfo;

  /// <summary>
  /// フルスクリーン表示用モデルクラス
  /// </summary>
  public partial class FullScreenForm_4K : FullScreenFormBase {
    //----------------------------------CU950を使用したライブ画面制御機能の追加 START-----------------------------
    #region CU950を使用したライブ画面制御機能の追加
    /// <summary>
    /// カメラの状態によるアイコン設定（機器ツリー）: the large-display main window's equipment tree is
    /// its event tree, whose icons it sets itself (MainForm_4K.SetCameraIcon, one copy)
    /// </summary>
    /// <param name="cameraConnectionState">カメラの接続状態</param>
    /// <param name="equipmentId">機器ID</param>
    /// <param name="cameraId">カメラID</param>
    public static void SetCameraIcon(
      HardwareErrorEventArgs.CameraConnectionState cameraConnectionState,
      int equipmentId,
      int cameraId) {
      // Only logs and forwards; the icon change itself is done by MainForm_4K against its own
      // equipment tree, read from the main form's single instance.
      APLog.Print("FullScreenForm_4K", APLog.LogLevel.Debug, "SetCameraIcon()");
      MainForm_4K.SetCameraIcon(cameraConnectionState, equipmentId, cameraId, MainForm_4K.MainFormInstance.EquipmentTree);
    }
    #endregion
    //----------------------------------CU950を使用したライブ画面制御機能の追加 END-----------------------------

    #region アラームメッセージフォームClosed
    /// <summary>
    /// アラームメッセージフォームClosed
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void amf_Closed(object sender, EventArgs e) {
      // Branches on the closing popup's AlarmType: event, hardware or network error, or
      // face-matching licence registration. Any other kind only stops the buzzer. The sender is
      // cast to AlarmMessageForm_4K, so a sender of any other form type throws here.
      APLog.Print("FullScreenForm_4K", APLog.LogLevel.Debug, "amf_Closed()");

      //ブザー停止
      StopBuzzer();

      //イベントメッセージ
      if (((AlarmMessageForm_4K)sender).AlarmType == AlarmMessageForm.AlarmMessageFormKind.Event) {
        // The wait cursor is restored in finally, so it is reset even when a step throws; the
        // catch only rethrows.
        try {
          this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
          // Cleared first so the trouble-popup placement below treats the alarm popup as gone.
          _displayAlarmMessageState = false;

          // AlarmLiveState and AlarmPlayState on the popup choose how the alarm's camera is shown;
          // when neither is set, no video is changed and only the remaining popups are moved.
          if (_fullScreenAlarmPopupMessageForm.AlarmLiveState) {
            // 中断コマンド送信しない時にイメージエリア中で送ったデータを上書きされないように準備
            _cu950ControllerEventManager.SetSequenceObject = null;
            // CU-950 input is discarded from here until the live start finishes, when
            // DisposeDataMode is set back to false.
            _cu950ControllerEventManager.DisposeDataMode = true;
            //自動シーケンスTimerを中止。
            StopControlTimer();

            if (this.StopElseImageArea != null) {
              this.StopElseImageArea();
            }
            // Resets the extraction-audio and cropping group IDs to "0" and clears _lastGroupID,
            // so no group settings from the previous layout stay active for the single area.
            allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");
            allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
            _lastGroupID = 0;

            // The operation log is written before the switch, with the alarm's equipment and
            // camera IDs.
            OperationLogWriter.Write("OPE_LOG_ALARM_CLICK_LIVE_START", _alarmCameraInfo.EquipmentId, _alarmCameraInfo.CameraId, "OPE_LOG_FORMNAME_ALARM");

            ImageAreaUC.ImageInfo[] imageInfo = new ImageAreaUC.ImageInfo[1];
            imageInfo[0].equipmentID = _alarmCameraInfo.EquipmentId;
            imageInfo[0].equipmentName = _fullScreenAlarmPopupMessageForm.AlarmEquipmentName;
            imageInfo[0].equipmentType = GetEquipmentType(_alarmCameraInfo.EquipmentId);
            imageInfo[0].cameraID = _alarmCameraInfo.CameraId;
            imageInfo[0].cameraCH = _alarmCameraInfo.ChannelId;
            imageInfo[0].cameraName = _alarmCameraInfo.CameraName;
            imageInfo[0].type = COMMAND_TYPE_LIVE;
            imageInfo[0].iconType = EquipmentManager.Instance.GetInfo(_alarmCameraInfo.EquipmentId, "IconType", null);
            // Stops the sequence timer and tells every viewer the sequence is off, so the sequence
            // does not replace the alarm camera.
            tmrSequence.Enabled = false;
            this.allIP_SendMessage(WM_FULL_P_SET_SEQ_STATE, 0, IntPtr.Zero);
            this.allIP_SendMessage(WM_MAIN_P_EVMODE_CHECK, _evModeValid, IntPtr.Zero); //顔照合

            this.iaPlayState = ImageAreaUC.PlayStateType.Live;
            // The camera-select string is "areaNo,targetArea,equipmentId,cameraId," with a
            // trailing comma; for equipment 3 and camera 12 it is "1,0,3,12,".
            int areaNo = 1;
            int targetArea = 0;
            string imageInfoString = "";

            //ライブ開始処理
            imageInfoString = areaNo.ToString("d");
            imageInfoString += ",";
            imageInfoString += targetArea.ToString("d");
            imageInfoString += ",";
            imageInfoString += _alarmCameraInfo.EquipmentId.ToString("d");
            imageInfoString += ",";
            imageInfoString += _alarmCameraInfo.CameraId.ToString("d");
            imageInfoString += ",";

            // Images are turned off, the layout is forced to one area with area 0 selected, the
            // viewers are resized and stopped, and only then is the camera selected and images
            // turned back on.
            this.allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);
            this.iaAreaMode = ImageAreaUC.AreaModeType.OneMode;
            this.SelectAreaNo = 0;
            this.PrevAreaMode = this.iaAreaMode;
            this.liveMainFormIP_resize();
            this.allIP_SendMessage(WM_FULL_P_STOP_ALL_AREA, 0, IntPtr.Zero);
            allIP_SendMessageString(WMP_CAM_SELECT_0, imageInfoString);
            this.allIP_SendMessage(WM_MAIN_P_AREA_IMAGEON, 0, IntPtr.Zero);

            //イメージエリア・イメージ情報を1面で再設定
            for (int targetareaIp = 0; targetareaIp < SIXTY_FOUR_SCREEN; targetareaIp++) {
              if (targetareaIp == targetArea) {
                Camera cameraInfo = new Camera();
                CameraModel camMemberParam = null;

                // Names and the channel are looked up again by ID here, instead of copied from the
                // popup as in the select string.
                this.iaAreaImageData[targetareaIp].imageInfo.equipmentID = _alarmCameraInfo.EquipmentId;
                this.iaAreaImageData[targetareaIp].imageInfo.equipmentName = GetEquipmentName(_alarmCameraInfo.EquipmentId);
                this.iaAreaImageData[targetareaIp].imageInfo.equipmentType = GetEquipmentType(_alarmCameraInfo.EquipmentId);
                this.iaAreaImageData[targetareaIp].imageInfo.cameraID = _alarmCameraInfo.CameraId;
                this.iaAreaImageData[targetareaIp].imageInfo.cameraCH = GetCameraCh(_alarmCameraInfo.CameraId);
                this.iaAreaImageData[targetareaIp].imageInfo.cameraName = GetCameraName(_alarmCameraInfo.CameraId);
                this.iaAreaImageData[targetareaIp].imageInfo.type = COMMAND_TYPE_LIVE;
                this.iaAreaImageData[targetareaIp].imageInfo.additionImageInfo.alarmMessage = "";
                //GetTarget不具合対応
                this.iaAreaImageData[targetareaIp].imageInfo.getTarget = 0;

                //映像取出し機能追加 start
                if (_alarmCameraInfo.EquipmentId == 0) {
                  this.iaAreaImageData[targetareaIp].imageInfo.iconType = "";
                }
                else {
                  this.iaAreaImageData[targetareaIp].imageInfo.iconType = EquipmentManager.Instance.GetInfo(_alarmCameraInfo.EquipmentId, "IconType", null);

                  // GetCameraInfo returning 0 means the camera model was found; any other result
                  // leaves getTarget at the 0 set above.
                  if (cameraInfo.GetCameraInfo(this.iaAreaImageData[targetareaIp].imageInfo.cameraID, out camMemberParam) == 0) {
                    //インターレース追加
                    this.iaAreaImageData[targetareaIp].imageInfo.getTarget = camMemberParam.GetTarget;
                  }
                }
                //映像取出し機能追加 end
                cameraInfo.Dispose();
                cameraInfo = null;
              }
              else {
                this.iaAreaImageData[targetareaIp].imageInfo.equipmentID = 0;
                this.iaAreaImageData[targetareaIp].imageInfo.equipmentName = "";
                this.iaAreaImageData[targetareaIp].imageInfo.equipmentType = 0;
                this.iaAreaImageData[targetareaIp].imageInfo.cameraID = 0;
                this.iaAreaImageData[targetareaIp].imageInfo.cameraCH = 0;
                this.iaAreaImageData[targetareaIp].imageInfo.cameraName = "";
                this.iaAreaImageData[targetareaIp].imageInfo.type = COMMAND_TYPE_LIVE;
                this.iaAreaImageData[targetareaIp].imageInfo.additionImageInfo.alarmMessage = "";
                //映像取出し機能追加 start
                this.iaAreaImageData[targetareaIp].imageInfo.iconType = "";
                //映像取出し機能追加 end
                //GetTarget不具合対応
                this.iaAreaImageData[targetareaIp].imageInfo.getTarget = 0;
              }
            }
            // Image enhancement is enabled only when the ImageProcessing option is licensed.
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.ImageProcessing)) {
              ChangeEnhancementEnable(true, this.iaAreaMode);
            }
            //ライブ開始処理

            //フルスクリーンモード設定
            _fullScreenMode = FullScreenModeType.Live;
            _cu950ControllerEventManager.DisposeDataMode = false;
          }
          else if (_fullScreenAlarmPopupMessageForm.AlarmPlayState) {
            // 中断コマンド送信しない時にイメージエリア中で送ったデータを上書きされないように準備
            _cu950ControllerEventManager.SetSequenceObject = null;
            _cu950ControllerEventManager.DisposeDataMode = true;

            //自動シーケンスTimerを中止。
            StopControlTimer();

            if (this.StopElseImageArea != null) {
              this.StopElseImageArea();
            }
            allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");
            allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
            _lastGroupID = 0;

            // Play path: the same preparation as the live path, then a playback from a point
            // before the alarm.
            OperationLogWriter.Write("OPE_LOG_ALARM_CLICK_PLAY_START", _alarmCameraInfo.EquipmentId, _alarmCameraInfo.CameraId, "OPE_LOG_FORMNAME_ALARM");

            //再生開始処理 START
            this.iaSelectPositon = 0;

            this.iaAreaMode = ImageAreaUC.AreaModeType.OneMode;
            this.PrevAreaMode = this.iaAreaMode;
            //一面映像で始点を合わせに行く
            ImageAreaUC.ImageInfo imageInfoInit = new ImageAreaUC.ImageInfo();
            imageInfoInit.equipmentID = _alarmCameraInfo.EquipmentId;
            imageInfoInit.equipmentName = _fullScreenAlarmPopupMessageForm.AlarmEquipmentName;
            imageInfoInit.equipmentType = GetEquipmentType(_alarmCameraInfo.EquipmentId);
            imageInfoInit.cameraID = _alarmCameraInfo.CameraId;
            imageInfoInit.cameraCH = _alarmCameraInfo.ChannelId;
            imageInfoInit.cameraName = _alarmCameraInfo.CameraName;
            imageInfoInit.type = COMMAND_TYPE_LIVE;
            //映像取出し機能追加 start
            imageInfoInit.iconType = EquipmentManager.Instance.GetInfo(_alarmCameraInfo.EquipmentId, "IconType", null);
            //映像取出し機能追加 end

            DateTime DWtmpTime = _fullScreenAlarmPopupMessageForm.AlarmPlaytime.Gmt;
            // Playback starts five seconds before the alarm, taken on the GMT value with the
            // alarm's time zone and summer-time flag kept; an alarm at 10:00:00 GMT plays from
            // 09:59:55.
            AsDateTime dtmpTime = new AsDateTime(DWtmpTime.AddSeconds(-5),
                                                                     _fullScreenAlarmPopupMessageForm.AlarmPlaytime.TimeZone,
                                                                     _fullScreenAlarmPopupMessageForm.AlarmPlaytime.Summertime);

            tmrSequence.Enabled = false;
            this.allIP_SendMessage(WM_FULL_P_SET_SEQ_STATE, 0, IntPtr.Zero);

            //顔照合対応対応
            this.allIP_SendMessage(WM_MAIN_P_EVMODE_CHECK, _evModeValid, IntPtr.Zero);

            // Without play permission nothing is sent to the viewers, yet the mode below is still
            // set to Play and iaPlaytime to the start time.
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY)) {
              this.SelectAreaNo = 0;
              this.AreaMode = ImageAreaUC.AreaModeType.OneMode;

              // The same area reset as the live path, keyed on SelectAreaNo, which is 0 here.
              for (int targetareaIp = 0; targetareaIp < SIXTY_FOUR_SCREEN; targetareaIp++) {
                if (targetareaIp == this.SelectAreaNo) {
                  Camera cameraInfo = new Camera();
                  CameraModel camMemberParam = null;

                  this.iaAreaImageData[targetareaIp].imageInfo.equipmentID = imageInfoInit.equipmentID;
                  this.iaAreaImageData[targetareaIp].imageInfo.equipmentName = GetEquipmentName(imageInfoInit.equipmentID);
                  this.iaAreaImageData[targetareaIp].imageInfo.equipmentType = GetEquipmentType(imageInfoInit.equipmentID);
                  this.iaAreaImageData[targetareaIp].imageInfo.cameraID = imageInfoInit.cameraID;
                  this.iaAreaImageData[targetareaIp].imageInfo.cameraCH = GetCameraCh(imageInfoInit.cameraID);
                  this.iaAreaImageData[targetareaIp].imageInfo.cameraName = GetCameraName(imageInfoInit.cameraID);
                  this.iaAreaImageData[targetareaIp].imageInfo.type = COMMAND_TYPE_LIVE;
                  this.iaAreaImageData[targetareaIp].imageInfo.additionImageInfo.alarmMessage = "";
                  //GetTarget不具合対応
                  this.iaAreaImageData[targetareaIp].imageInfo.getTarget = 0;
                  //映像取出し機能追加 start
                  if (imageInfoInit.equipmentID == 0) {
                    this.iaAreaImageData[targetareaIp].imageInfo.iconType = "";
                  }
                  else {
                    this.iaAreaImageData[targetareaIp].imageInfo.iconType = EquipmentManager.Instance.GetInfo(imageInfoInit.equipmentID, "IconType", null);
                    if (cameraInfo.GetCameraInfo(this.iaAreaImageData[targetareaIp].imageInfo.cameraID, out camMemberParam) == 0) {
                      //インターレース追加
                      this.iaAreaImageData[targetareaIp].imageInfo.getTarget = camMemberParam.GetTarget;
                    }
                  }
                  //映像取出し機能追加 end
                  cameraInfo.Dispose();
                  cameraInfo = null;
                }
                else {
                  this.iaAreaImageData[targetareaIp].imageInfo.equipmentID = 0;
                  this.iaAreaImageData[targetareaIp].imageInfo.equipmentName = "";
                  this.iaAreaImageData[targetareaIp].imageInfo.equipmentType = 0;
                  this.iaAreaImageData[targetareaIp].imageInfo.cameraID = 0;
                  this.iaAreaImageData[targetareaIp].imageInfo.cameraCH = 0;
                  this.iaAreaImageData[targetareaIp].imageInfo.cameraName = "";
                  this.iaAreaImageData[targetareaIp].imageInfo.type = COMMAND_TYPE_LIVE;
                  this.iaAreaImageData[targetareaIp].imageInfo.additionImageInfo.alarmMessage = "";
                  //映像取出し機能追加 start
                  this.iaAreaImageData[targetareaIp].imageInfo.iconType = "";
                  //映像取出し機能追加 end
                  //GetTarget不具合対応
                  this.iaAreaImageData[targetareaIp].imageInfo.getTarget = 0;
                }
              }
              // Concatenates each area's imageInfoToString, then appends "AreaMode:<n>:AreaMode"
              // and "SelectArea:0:SelectArea" so the viewers get the whole layout in one message.
              string playInfoString = "";
              //停止コマンド送信
              for (int targetareaIp = 0; targetareaIp < SIXTY_FOUR_SCREEN; targetareaIp++) {
                playInfoString += this.imageInfoToString(targetareaIp, this.iaAreaImageData);
              }
              playInfoString += "AreaMode:";
              playInfoString += ((int)this.iaAreaMode).ToString();
              playInfoString += ":AreaMode";
              playInfoString += "SelectArea:";
              playInfoString += this.SelectAreaNo.ToString();
              playInfoString += ":SelectArea";

              this.allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);
              this.liveMainFormIP_resize();
              // The stop and the layout message are sent together while m_MutexMessage is held, so
              // no other message sent under that mutex can come between them.
              WaitMutex(m_MutexMessage, -1);
                this.allIP_SendMessage(WM_FULL_P_STOP_ALL_AREA, 0, IntPtr.Zero);
                this.allIP_SendMessageString(WMP_IMAGE_INFO_SET, playInfoString);
              ReleaseMutex(m_MutexMessage);
              if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.ImageProcessing)) {
                this.ChangeEnhancementEnable(true, this.iaAreaMode);
              }
              //再生開始処理 
              string playStartString = "";

              // Play-start fields in order: equipment ID, channel, camera ID, the GMT year, month,
              // day, hour, minute, second and millisecond, time zone, summer time as "1" or "0",
              // and a last field always "0".
              playStartString += imageInfoInit.equipmentID.ToString();
              playStartString += ",";
              playStartString += imageInfoInit.cameraCH.ToString();
              playStartString += ",";
              playStartString += imageInfoInit.cameraID.ToString();
              playStartString += ",";
              playStartString += dtmpTime.Gmt.Year.ToString();
              playStartString += ",";
              playStartString += dtmpTime.Gmt.Month.ToString();
              playStartString += ",";
              playStartString += dtmpTime.Gmt.Day.ToString();
              playStartString += ",";
              playStartString += dtmpTime.Gmt.Hour.ToString();
              playStartString += ",";
              playStartString += dtmpTime.Gmt.Minute.ToString();
              playStartString += ",";
              playStartString += dtmpTime.Gmt.Second.ToString();
              playStartString += ",";
              playStartString += dtmpTime.Gmt.Millisecond.ToString();
              playStartString += ",";
              playStartString += dtmpTime.TimeZone.ToString();
              playStartString += ",";
              if (true == dtmpTime.Summertime) {
                playStartString += "1";
              }
              else {
                playStartString += "0";
              }
              playStartString += ",";
              //厳選AP対応
              playStartString += "0";
              // Playback is started before images are turned on, and the play state becomes Play
              // only after both messages.
              this.allIP_SendMessageString(WMP_MAIN_P_SEARCH_PLAY, playStartString);
              this.allIP_SendMessage(WM_MAIN_P_AREA_IMAGEON, 0, IntPtr.Zero);

              this.iaPlayState = ImageAreaUC.PlayStateType.Play;
              //再生開始処理 END
            }

            //フルスクリーンモード設定
            _fullScreenMode = FullScreenModeType.Play;
            this.iaPlaytime = dtmpTime;
            _cu950ControllerEventManager.DisposeDataMode = false;
          }

          //トラブルメッセージ
          if (_displayTroubleMessageState) {
            // The trouble popup keeps the shared column x = Width - 552. With the licence popup
            // still shown it sits directly above it: Height 1000, licence 200 and trouble 150 give
            // y = 650; otherwise y = 1000 - 150 = 850, flush with the bottom.
            if (_displayLicenceRegistMessageState) {
              _fullScreenTroublePopupMessageForm.Location = new Point(this.Width - 552,
                                                                      this.Height - (_fullScreenLicenceRegistPopupMessageForm.Height + _fullScreenTroublePopupMessageForm.Height));
            }
            else {
              _fullScreenTroublePopupMessageForm.Location = new Point(this.Width - 552,
                                                                      this.Height - _fullScreenTroublePopupMessageForm.Height);
            }
          }
          // _closePopupMessage records which kind of popup was closed last.
          _closePopupMessage = ClosePopupMessage.Alarm;
        }
        catch {
          throw;
        } // try
        finally {
          this.Cursor = System.Windows.Forms.Cursors.Default;
        }
      }
      //トラブルメッセージ
      else if (((AlarmMessageForm_4K)sender).AlarmType == AlarmMessageForm.AlarmMessageFormKind.HardwareError ||
               ((AlarmMessageForm_4K)sender).AlarmType == AlarmMessageForm.AlarmMessageFormKind.NetworkError) {
        try {
          this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
          // Closing a trouble popup moves the alarm popup, if still shown, down by the same rule:
          // above the licence popup when that is shown, else at the bottom.
          _displayTroubleMessageState = false;
          //イベントメッセージ
          if (_displayAlarmMessageState) {
            if (_displayLicenceRegistMessageState) {
              _fullScreenAlarmPopupMessageForm.Location = new Point(this.Width - 552,
                                                                    this.Height - (_fullScreenLicenceRegistPopupMessageForm.Height + _fullScreenAlarmPopupMessageForm.Height));
            }
            else {
              _fullScreenAlarmPopupMessageForm.Location = new Point(this.Width - 552,
                                                                    this.Height - _fullScreenAlarmPopupMessageForm.Height);
            }
          }
          // Hardware and network errors share this branch, and only the recorded close kind
          // differs.
          if (((AlarmMessageForm_4K)sender).AlarmType == AlarmMessageForm.AlarmMessageFormKind.HardwareError) {
            _closePopupMessage = ClosePopupMessage.HardwareError;
          }
          else {
            _closePopupMessage = ClosePopupMessage.NetworkError;
          }
        }
        catch {
          throw;
        } // try
        finally {
          this.Cursor = System.Windows.Forms.Cursors.Default;
        }
      }
      //FMライセンス登録メッセージ
      else if (((AlarmMessageForm_4K)sender).AlarmType == AlarmMessageForm.AlarmMessageFormKind.FMLicenseRegist) {
        try {
          this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
          // Closing the licence popup frees the bottom slot, so the remaining popups are restacked
          // from the bottom up.
          _displayLicenceRegistMessageState = false;
          //アラームメッセージ、トラブルメッセージが表示されている場合の表示位置再設定処理
          if (_displayAlarmMessageState && _displayTroubleMessageState) {
            // With both popups shown, the one with the larger Y (the lower one) goes to the bottom
            // and the other is placed directly above it, so their order on screen is kept.
            Point alarm_loacation = _fullScreenAlarmPopupMessageForm.Location;
            if (alarm_loacation.Y > _fullScreenTroublePopupMessageForm.Location.Y) {
              _fullScreenTroublePopupMessageForm.Location = new Point(this.Width - 552,
                                                                      this.Height - (_fullScreenAlarmPopupMessageForm.Height + _fullScreenTroublePopupMessageForm.Height));
              _fullScreenAlarmPopupMessageForm.Location = new Point(this.Width - 552,
                                                                    this.Height - _fullScreenAlarmPopupMessageForm.Height);
            }
            else {
              _fullScreenAlarmPopupMessageForm.Location = new Point(this.Width - 552,
                                                                    this.Height - (_fullScreenTroublePopupMessageForm.Height + _fullScreenAlarmPopupMessageForm.Height));
              _fullScreenTroublePopupMessageForm.Location = new Point(this.Width - 552,
                                                                      this.Height - _fullScreenTroublePopupMessageForm.Height);
            }
          }
          //アラームメッセージだけが表示されている場合の表示位置再設定処理
          else if (_displayAlarmMessageState && !_displayTroubleMessageState) {
            _fullScreenAlarmPopupMessageForm.Location = new Point(this.Width - 552,
                                                                  this.Height - _fullScreenAlarmPopupMessageForm.Height);
          }
          //トラブルメッセージだけが表示されている場合の表示位置再設定処理
          else if (!_displayAlarmMessageState && _displayTroubleMessageState) {
            _fullScreenTroublePopupMessageForm.Location = new Point(this.Width - 552,
                                                                    this.Height - _fullScreenTroublePopupMessageForm.Height);
          }
        }
        catch {
          throw;
        } // try
        finally {
          this.Cursor = System.Windows.Forms.Cursors.Default;
        }
      }
    }
    #endregion

    #region ※※※※※CU950-----フルスクリーンライブ操作※※※※※
    // ------------------------------------------
    #region フルスクリーン時操作

    #region パン・チルト操作開始
    /// <summary>
    /// パン・チルト操作開始
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public void ControllerPanTiltStart(object sender, Cu950JoystickEventArgs e) {

      // JudgeLiveIPCroppingMode returns -1 when no cropping is active; any other value ends the
      // operation with only a debug log.
      if (MainForm_4K.MainFormInstance.JudgeLiveIPCroppingMode() != -1) {
        APLog.Print("FullScreenForm_4K", APLog.LogLevel.Debug, "ControllerPanTiltStart() クロッピング中の為処理終了");
        return;
      }

      try {
        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

        // A null event sends nothing; the cursor is still restored in finally.
        if (e != null) {
          // Format "areaMode,area,pan,tilt,zoom,direct", where area is 0 in one-area mode and
          // SelectAreaNo otherwise; for area 2 with pan 10, tilt -5 and zoom 0 the string is
          // "<mode>,2,10,-5,0,<direct>".
          string sendData = ((int)iaAreaMode).ToString("d") + ",";
          if (iaAreaMode == ImageAreaUC.AreaModeType.OneMode)
            sendData += "0";
          else
            sendData += SelectAreaNo.ToString("d");

          sendData += "," + e.Pan.ToString("d");
          sendData += "," + e.Tilt.ToString("d");
          sendData += "," + e.Zoom.ToString("d");
          sendData += "," + e.Direct;

          allIP_SendMessageString(WMP_MAIN_P_CONTROLLER_PT_START, sendData);
        }
      }
      catch {
        throw;
      } // try
      finally {
        this.Cursor = System.Windows.Forms.Cursors.Default;
      }
    }
    #endregion

    #region パン・チルト操作終了
    /// <summary>
    /// パン・チルト操作終了
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public void ControllerPanTiltEnd(object sender, Cu950JoystickEventArgs e) {
      // The CU-950 event path also writes the lap operation log; the overload without arguments
      // sends only the stop.
      ControllerPanTiltEnd();
      OperationLogWriterLap("OPE_LOG_CU_CAM_STICK_PAN-TILT", true, true, false);
    }

    /// <summary>
    /// パン・チルト操作終了
    /// </summary>
    public void ControllerPanTiltEnd() {
      try {
        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
        // The stop carries just "areaMode,area", chosen by the same area rule as the start, so it
        // addresses the area the start addressed if the layout has not changed meanwhile.
        string sendData = ((int)iaAreaMode).ToString("d") + ",";
        if (iaAreaMode == ImageAreaUC.AreaModeType.OneMode)
          sendData += "0";
        else
          sendData += SelectAreaNo.ToString("d");

        this.allIP_SendMessageString(WMP_MAIN_P_CONTROLLER_PT_END, sendData);
      }
      catch {
        throw;
      } // try
      finally {
        this.Cursor = System.Windows.Forms.Cursors.Default;
      }
    }
    #endregion

    #region プリセットボタンが押される時 プリセットの呼び出し
    /// <summary>
    /// プリセットボタンが押される時 プリセットの呼び出し
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public void picSetPresetForController(object sender, Cu950KeyEventArgs e) {

      if (MainForm_4K.MainFormInstance.JudgeLiveIPCroppingMode() != -1) {
        APLog.Print("FullScreenForm_4K", APLog.LogLevel.Debug, "picSetPresetForController() クロッピング中の為処理終了");
        return;
      }

      try {

        // Returns before the flag is lowered, but finally still sets JudgmentFlag to true.
        if (e == null)
          return;

        //マウスクリックした時の処理と競合しないように、Cu950クリックした時の処理判断フラグを設ける
        _cu950ControllerEventManager.JudgmentFlag = false;

        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

        string sendData = ((int)iaAreaMode).ToString("d") + ",";
        if (iaAreaMode == ImageAreaUC.AreaModeType.OneMode)
          sendData += "0";
        else
          sendData += SelectAreaNo.ToString("d");

        // In preset mode the key number is sent as is. In delete mode the key number is an index
        // into VIPresetList, and that entry's PresetID is sent; for key 2 with five entries the
        // third entry's ID goes out. An empty or null list, or an index past the end, sends 0.
        if (!MainForm_4K.MainFormInstance.PresetDeleteVisible) {
          //preset操作に切換時
          sendData += "," + e.Number.ToString("d");
        }
        else {
          //preset削除機能に切換時
          if (MainForm_4K.MainFormInstance.VIPresetList != null &&
              MainForm_4K.MainFormInstance.VIPresetList.Count != 0 &&
              e.Number < MainForm_4K.MainFormInstance.VIPresetList.Count) {  //バーチャルプリセットリストの存在 AND プリセット値を数以内

            PresetInfo info = (PresetInfo)MainForm_4K.MainFormInstance.VIPresetList[e.Number];
            sendData += ",";
            sendData += info.PresetID.ToString();//実体のプリセット値をリストの先頭から取得する
          }
          else {
            sendData += ",";
            sendData += "0";
          }
        }
        allIP_SendMessageString(WMP_MAIN_P_CAM_PRESET, sendData);
        this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_PRESET", true, true, false);
      }
      catch {
        throw;
      } // try
      finally {
        this.Cursor = System.Windows.Forms.Cursors.Default;

        // Raised in finally, so mouse clicks are handled again even when sending throws.
        _cu950ControllerEventManager.JudgmentFlag = true;

      }
    }
    #endregion

    #region プリセットの登録(プリセット登録ボタンにより)
    /// <summary>
    /// プリセットの登録(プリセット登録ボタンにより)
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public void picRegistrationPresetForController(object sender, Cu950KeyEventArgs e) {

      if (MainForm_4K.MainFormInstance.JudgeLiveIPCroppingMode() != -1) {
        APLog.Print("FullScreenForm_4K", APLog.LogLevel.Debug, "picRegistrationPresetForController() クロッピング中の為処理終了");
        return;
      }

      try {
        if (e == null)
          return;

        string sendData;


        //画像解析エリアか否か
        string sendData2 = ((int)iaAreaMode).ToString("d") + ",";
        if (iaAreaMode == ImageAreaUC.AreaModeType.OneMode)
          sendData2 += "0";
        else
          sendData2 += SelectAreaNo.ToString("d");
        this.allIP_SendMessageString(WMP_MAIN_P_JUDGE_IMAEG, sendData2);

        if (iaJudgeImage == false)
          return;

        //preset操作に切換時
        if (!MainForm_4K.MainFormInstance.PresetDeleteVisible && e.Number != 0) {
          //マウスクリックした時の処理と競合しないように、Cu950クリックした時の処理判断フラグを設ける
          _cu950ControllerEventManager.JudgmentFlag = false;

          //処理的にFull画面の中にある映像が一時に＃99の映像を再生するので
          this.popupMsgSendToBack();
          // The selected area is refreshed with iaProcNumber while the popups are sent behind the
          // view and then brought back to the front, before the confirmation box is shown.
          this.allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, iaProcNumber, IntPtr.Zero);
          this.popupMsgBringToFront();

          // The preset is saved only when the user presses OK; the operation log below is written
          // for both OK and Cancel.
          if (System.Windows.Forms.DialogResult.OK == System.Windows.Forms.MessageBox.Show(_mainRM.GetString("MF_MSG_PRESET_REGISTRATION"),
                                                                                              _mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"),
                                                                                              MessageBoxButtons.OKCancel,
                                                                                              MessageBoxIcon.Question,
                                                                                              MessageBoxDefaultButton.Button1)) {

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            sendData = ((int)iaAreaMode).ToString("d") + ",";
            if (iaAreaMode == ImageAreaUC.AreaModeType.OneMode)
              sendData += "0";
            else
              sendData += SelectAreaNo.ToString("d");

            // The save string is "areaMode,area,number", with the key number as the preset slot.
            sendData += "," + e.Number.ToString("d");

            //処理的にFull画面の中にある映像が一時に＃99の映像を再生するので
            this.popupMsgSendToBack();
            this.allIP_SendMessageString(WMP_MAIN_P_CAM_PRESET_SAVE, sendData);
            this.popupMsgBringToFront();
          }

          this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_PRESET_RESIST", true, true, false);
        }
      }
      catch {
        throw;
      } // try
      finally {
        this.Cursor = System.Windows.Forms.Cursors.Default;

        _cu950ControllerEventManager.JudgmentFlag = true;

      }
    }
    #endregion

    #region 補助画面を表示する
    /// <summary>
    /// 補助画面を表示する
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public void picOpenAux1OnForController(object sender, Cu950KeyEventArgs e) {
      try {
        //ライブ画面の場合
        if (iaPlayState == ImageAreaUC.PlayStateType.Live) {
          //マウスクリックした時の処理と競合しないように、Cu950クリックした時の処理判断フラグを設ける
          _cu950ControllerEventManager.JudgmentFlag = false;

          this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

          string sendData = ((int)iaAreaMode).ToString("d") + ",";
          if (iaAreaMode == ImageAreaUC.AreaModeType.OneMode)
            sendData += "0";
          else
            sendData += SelectAreaNo.ToString("d");

          // The trailing ",1" selects auxiliary output 1 for the selected area.
          sendData += ",1";
          allIP_SendMessageString(WMP_MAIN_P_CAM_AUX_OPEN, sendData);
          this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_AUX1_OPEN", true, true, false);
        }
      }
      catch {
        throw;
      } // try
      finally {
        this.Cursor = System.Windows.Forms.Cursors.Default;

        _cu950ControllerEventManager.JudgmentFlag = true;

      }
    }
    #endregion

    #region ナイトモード表示
    #region ナイトモードの入り切り
    /// <summary>
    /// ナイトモードの入り切り
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public void picNightModeOnForController(object sender, Cu950KeyEventArgs e) {
      try {
        //マウスクリックした時の処理と競合しないように、Cu950クリックした時の処理判断フラグを設ける
        _cu950ControllerEventManager.JudgmentFlag = false;

        // Runs only for a non-null event on live video and when the VideoTecMode setting is 1;
        // otherwise it returns, with finally restoring the cursor and the flag.
        if (e == null || iaPlayState != ImageAreaUC.PlayStateType.Live || FW.Common.ConstantManager.Instance.GetAsInt("VideoTecMode") != 1)
          return;

        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

        string sendData = ((int)iaAreaMode).ToString("d") + ",";
        if (iaAreaMode == ImageAreaUC.AreaModeType.OneMode)
          sendData += "0";
        else
          sendData += SelectAreaNo.ToString("d");

        // Sends the fixed number 88 through the preset-save message, as "areaMode,area,88", rather
        // than through a dedicated night-mode message.
        sendData += ",88";

        allIP_SendMessageString(WMP_MAIN_P_CAM_PRESET_SAVE, sendData);
        this.OperationLogWriterLap("OPE_LOG_CAM_CLICK_NIGHTMODE_ON", true, true, false);
      }
      catch {
        throw;
      }
      finally {
        // Same clean-up as the other key handlers: default cursor, then CU-950 input judged again.
        this.Cursor = System.Windows.Forms.Cursors.Default;
        _cu950ControllerEventManager.JudgmentFlag = true;
      }
    }
    #endregion

    #endregion
    #endregion
    #endregion

  }
}
