/*
 * Drives playback of recorded video for an alarm picked from the report list, along with the
 * helpers that feed it. SetAlarmPlayImageInfo takes the first selected list item, builds _imgInfo
 * and the playback window (_datePlayStart to _datePlayEnd), and starts playback through
 * OneStrokePlay in pane 0 of uiaImageArea. The transport buttons, the tmrPlayTime tick and the
 * slider handlers then share _flgSelectedPlay (0 none, 1 first frame only, 2 full controls), the
 * _playSts mode and direction bits, and trkPlayTime, whose value is a tick offset from
 * _datePlayStart. StopPlay is the common reset path, and every failure inside a handler falls back
 * to it. Lookup helpers turn IDs into display strings, and the two log wrappers record each
 * operation.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;


using Lorvolin.Bus.Asx.Gui.GuiLib;



using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;


using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// リポートメイン画面フォームクラス
    /// </summary>
    /// <remarks></remarks>
    public partial class ReportEntryForm : Form
    {
        ///-----------------------------------------------------------------------------
        /// <summary>
        /// 再生ボタンがクリックされた時の処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントに関連するデータを含む EventArgs</param>
        /// <returns></returns>
        /// <remarks> </remarks>
        ///-----------------------------------------------------------------------------
        private void picPlay_MouseClick(object sender, MouseEventArgs e)
        {
            // A null MouseEventArgs counts as a left click, so code can call this handler directly
            // with e = null.
            if (e == null || e.Button == MouseButtons.Left)
            {
                APLog.Print("ReportEntryForm", APLog.LogLevel.TRACE, "picPlay_MouseClick()");

                // Only full playback mode (2) accepts Play. Mode 1 is promoted to 2 by
                // SetPlayPosition once the shown time lies near the window.
                if (_flgSelectedPlay != 2)
                {
                    return;
                }

                try
                {
                    // The wait cursor is set inside the try so that the finally block always
                    // restores it, even when playback start throws.
                    this.Cursor = Cursors.WaitCursor;
                    
                    //再生開始（連続送り）
                    StopImageArea_4K();

                    // Restart from the window start when playback has reached or passed
                    // _datePlayEnd, when the slider is at its maximum, or when playback is stopped
                    // (_playSts 0). In any other case a paused or other-mode session simply
                    // resumes.
                    if (uiaImageArea.Playtime.Gmt >= _datePlayEnd || trkPlayTime.Value >= trkPlayTime.Maximum || _playSts == 0)
                    {
                        // The start time is rebuilt with the time zone and summer-time flag saved
                        // by SetAlarmPlayImageInfo, so the restart uses the same local-time
                        // context as the original alarm.
                        AsDateTime datePlayStart = new AsDateTime(_datePlayStart, _iTimeZone, _bSummerFlag);
                        // The slider is reset before OneStrokePlay so the thumb matches the
                        // restart point until the next timer tick moves it.
                        trkPlayTime.Value = 0;
                        // Setting a plain play status here also drops the 0x10000 pause bit, so
                        // later pause clicks treat playback as running.
                        _playSts = PLAY_STATUS_PLAY;
                        
                        OneStrokePlay(_imgInfo, datePlayStart, SdSearchStatus.Normal);

                        // The timer is started after playback so each tick reads the new play time
                        // through SetPlayPosition.
                        tmrPlayTime.Start();
                        SetDispButton();
                        OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY", true, true, true);
                    }
                    else
                    {
                        // Resume branch: playback continues from the current point without
                        // clearing the pane, unlike the restart branch above.
                        _playSts = PLAY_STATUS_PLAY;
                        uiaImageArea.StartPlay();
                        tmrPlayTime.Start();
                        SetDispButton();
                        OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY", true, true, true);
                    }
                }
                catch
                {
                    // Playback and the UI go back to the stopped state before the exception
                    // propagates, so the buttons never show a half-started session.
                    StopPlay();     //ストップボタンイベントを呼び出す。
                    throw;
                 }
                finally
                 {
                     this.Cursor = Cursors.Default;
                }
            }
        }
        ///-----------------------------------------------------------------------------
        /// <summary>
        /// アラーム一覧の設定情報をもとに自動再生に使う情報を受け取る
        /// </summary>
        /// <returns></returns>
        /// <remarks> </remarks>
        ///-----------------------------------------------------------------------------
        private void SetAlarmPlayImageInfo()
        {
            // Only the first selected item is examined. Both branches of the check end with break,
            // and an empty selection leaves all state as it was.
            APLog.Print("ReportEntryForm", APLog.LogLevel.TRACE, "SetAlarmPlayImageInfo()");

            // A selected item can play only if the equipment and camera are valid and enabled for
            // the user, the equipment's Type info is "Recorder", and the item's ImageIndex is 0.
            foreach (AlarmListItem item in lvwReportList.SelectedItems)
            {
                // 再生できるかをのチェック（一つのカメラ映像のみ再生）
                if (IsValidEquipmentAndCamera(item.EquipmentId, item.CameraId)  // 有効な機器とカメラか？
                    && EquipmentManager.Instance.GetInfo(item.EquipmentId, "Type", null) == "Recorder" // 機器は「Recorder」であるか？ 
                    && item.ImageIndex == 0)
                {
                    // 再生コマンドの権限取得
                    if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY))
                    {
                        //先頭画面の各種情報を取得
                        _imgInfo.equipmentID = item.EquipmentId;
                        // These lookups return "" or -1 when the user lacks the info command or
                        // the database call fails. _imgInfo is still filled in that case.
                        _imgInfo.equipmentName = GetEquipmentName(item.EquipmentId);
                        _imgInfo.equipmentType = GetEquipmentType(item.EquipmentId);
                        _imgInfo.cameraID = item.CameraId;
                        _imgInfo.cameraCH = item.CameraCh;
                        _imgInfo.cameraName = GetCameraName(item.CameraId);
                        _imgInfo.type = COMMAND_TYPE_LIVE;
                        // The icon type comes from EquipmentManager info, not from the database
                        // like the other fields.
                        _imgInfo.iconType = EquipmentManager.Instance.GetInfo(item.EquipmentId, "IconType", null);
                        _imgInfo.additionImageInfo.alarmMessage = "";   // アラームメッセージ
                        _imgInfo.getTarget = 0;    //過去時間

                        // The window is the alarm time offset by _playRangeStart and
                        // _playRangeEnd, in seconds. For an alarm at T with offsets -10 and +20,
                        // playback covers T-10 s to T+20 s.
                        AsDateTime datePlayStart = new AsDateTime(item.AsDateTime.Gmt.AddSeconds(_playRangeStart), 
                                                                        item.AsDateTime.TimeZone, item.AsDateTime.Summertime);

                        // Only the GMT value is stored. The zone and summer flag are kept
                        // separately so callers can rebuild an AsDateTime later.
                        _datePlayStart = datePlayStart.Gmt;
                        AsDateTime datePlayEnd = new AsDateTime(item.AsDateTime.Gmt.AddSeconds(_playRangeEnd), 
                                                                        item.AsDateTime.TimeZone, item.AsDateTime.Summertime);

                        _datePlayEnd = datePlayEnd.Gmt;

                        // These two fields let picPlay and trkPlayTime_MouseUp rebuild AsDateTime
                        // values for the same alarm.
                        _iTimeZone = item.AsDateTime.TimeZone;
                        _bSummerFlag = item.AsDateTime.Summertime;

                        trkPlayTime.Value = 0;
                        // Mode 1 means only the first frame is confirmed. The timer tick promotes
                        // it to 2 once the shown time is within 10 seconds of the window, or stops
                        // playback if it is not.
                        _flgSelectedPlay = 1;
                        _playSts = PLAY_STATUS_PLAY;

                        //再生開始（連続送り）
                        StopImageArea_4K();
                        // Playback starts at the window start, not at the alarm time itself.
                        OneStrokePlay(_imgInfo, datePlayStart, SdSearchStatus.Normal);
                        
                        // Each timer tick calls SetPlayPosition(true), which handles the mode 1
                        // promotion, the alarm outline and the end of the window.
                        tmrPlayTime.Start();
                    }
                    else
                    {
                        // Without play permission, any current playback is stopped and the play
                        // mode is cleared, but the download check below still runs.
                        StopPlay();
                        _flgSelectedPlay = 0;
                    }

                    // The download check does not depend on the play check. A user may be able to
                    // download a clip they cannot play, and the other way round.
                    if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_DOWNLOAD))
                    {
                        // The same window as above is computed again, so the download fields hold
                        // the right values even when the play branch was skipped.
                        AsDateTime datePlayStart = new AsDateTime(item.AsDateTime.Gmt.AddSeconds(_playRangeStart), item.AsDateTime.TimeZone, item.AsDateTime.Summertime);
                        _datePlayStart = datePlayStart.Gmt;
                        AsDateTime datePlayEnd = new AsDateTime(item.AsDateTime.Gmt.AddSeconds(_playRangeEnd), item.AsDateTime.TimeZone, item.AsDateTime.Summertime);
                        _datePlayEnd = datePlayEnd.Gmt;
                        _iTimeZone = item.AsDateTime.TimeZone;
                        _bSummerFlag = item.AsDateTime.Summertime;
                        _equipmentID = item.EquipmentId;
                        _cameraCH = item.CameraCh;
                        _cameraID = item.CameraId;
                        _cameraname = item.Cameraname;
                        _equipmentName = item.EquipmentName;
                        // _flgSelectedDL marks that the stored download target is valid for this
                        // selection.
                        _flgSelectedDL = true;
                    }
                    else
                    {
                        _flgSelectedDL = false;
                    }

                    // オペレーションログ
                    OperationLogWriterLap("OPE_LOG_NOTICE_PLAY_ALARM_LOG", item.EquipmentId, item.CameraId);

                    // Only one camera is played, so the loop ends after the first qualifying item.
                    break;// 一つのカメラ映像のみ再生
                }
                else
                {
                    // If the first selected item cannot be played, both playback and download are
                    // turned off rather than trying the next selected item.
                    StopPlay();
                    _flgSelectedPlay = 0;
                    _flgSelectedDL = false;
                    break;
                }
            }
        }

        ///-----------------------------------------------------------------------------
        /// <summary>
        /// 連続送り処理<br/>
        /// 「一括表示ダイアログ」タブ体の初期状態の一つ目の４分割枠に対して連続送りを行う
        /// </summary>
        /// <param name="imageInfo"> 表示するイメージの情報</param>
        /// <param name="playTime">再生時刻</param>
        /// <returns></returns>
        /// <remarks></remarks>
        ///-----------------------------------------------------------------------------
        private void OneStrokePlay(ImageAreaUC2.ImageInfo imageInfo, AsDateTime playTime, SdSearchStatus sdSearchStatus)
        {
            // 連続送りコマンド権限取得
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY))
            {
                //一度すべてのイメージを解除する
                uiaImageArea.Clear();

                //１つ目（ここでは先頭ということで０）選択
                uiaImageArea.SelectPositon = 0;

                //見え方モード
                uiaImageArea.AreaMode = ImageAreaUC2.AreaModeType.Playback;

                // Playback always goes into pane 0, the one selected just above. If the user lacks
                // play permission, this method does nothing at all, not even clearing the area.
                uiaImageArea.StartPlaySingularImage(imageInfo, playTime, sdSearchStatus, 0);
            }
        }

        ///-----------------------------------------------------------------------------
        /// <summary>
        /// 機器IDから機器名を取得する
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <returns>機器IDに紐づく機器名</returns>
        /// <remarks></remarks>
        ///-----------------------------------------------------------------------------
        private static string GetEquipmentName(int equipmentId)
        {
            // The equipment-info command is checked first. If it fails, "" is returned without
            // touching the database.
            CommandInfo retVal;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out retVal);

            // 権限情報が取れない場合は空文字を返却する
            if (retVal.CommandStatus != CommandStatus.OK)
            {
                return "";
            }

            // The fully qualified type name names the OperationDataModel equipment model
            // explicitly.
            Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.EquipmentModel deviceParam = null;

            // ID 0 is treated as "no equipment" and returns "" without a database call.
            if (equipmentId != 0)
            {
                // GetEquipmentInfo returns 0 on success, and only then is deviceParam read. Any
                // other result falls through to "".
                if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentId, ref deviceParam) == 0)
                {
                    return deviceParam.EquipmentName;
                }
            }

            return "";
        }
        ///-----------------------------------------------------------------------------
        /// <summary>
        /// 機器IDから機器種別を取得する
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <returns>機器IDに紐づく機器種別</returns>
        /// <remarks></remarks>
        ///-----------------------------------------------------------------------------
        private static int GetEquipmentType(int equipmentId)
        {
            // Same steps as GetEquipmentName, but -1 is the failure value because the result is an
            // int.
            CommandInfo retVal;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out retVal);

            // 権限情報が取れない場合は-1を返却する
            if (retVal.CommandStatus != CommandStatus.OK)
            {
                return -1;
            }

            Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.EquipmentModel deviceParam = null;

            if (equipmentId != 0)
            {
                // A return of 0 means success. The equipment type is returned as stored, and any
                // failure gives -1.
                if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentId, ref deviceParam) == 0)
                {
                    return deviceParam.EquipmentType;
                }
            }

            return -1;
        }
        ///-----------------------------------------------------------------------------
        /// <summary>
        /// 機器IDから機器IPアドレスを取得する
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <returns>機器IDに紐づく機器IPアドレス</returns>
        /// <remarks></remarks>
        ///-----------------------------------------------------------------------------
        private static string GetEquipmentIpAddress(int equipmentId)
        {
            // Same permission check and lookup as GetEquipmentName, but returns the IP address
            // string. Permission failure, ID 0 and lookup failure all give "".
            CommandInfo retVal;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out retVal);

            // 権限情報が取れない場合は空文字を返却する
            if (retVal.CommandStatus != CommandStatus.OK)
            {
                return "";
            }

            Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.EquipmentModel deviceParam = null;

            if (equipmentId != 0)
            {
                if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentId, ref deviceParam) == 0)
                {
                    return deviceParam.IPAddress;
                }
            }

            return "";
        }
        ///-----------------------------------------------------------------------------
        /// <summary>
        /// カメラIDからカメラ名を取得する
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <returns>カメラIDに紐づくカメラ名</returns>
        /// <remarks></remarks>
        ///-----------------------------------------------------------------------------
        private static string GetCameraName(int cameraId)
        {
            CommandInfo retVal;
            // The camera-info command is checked here, not the equipment-info one, so a user may
            // get equipment names but not camera names.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out retVal);

            // 権限情報が取れない場合は空文字を返却する
            if (retVal.CommandStatus != CommandStatus.OK)
            {
                return "";
            }

            Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraModel deviceParam = null;

            // Camera ID 0 returns "" without a database lookup.
            if (cameraId != 0)
            {
                // GetCameraInfo follows the same convention as GetEquipmentInfo: 0 means success.
                if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(cameraId, ref deviceParam) == 0)
                {
                    return deviceParam.CameraName;
                }
            }

            return "";
        }
        ///-----------------------------------------------------------------------------
        /// <summary>
        /// 機器情報、カメラ情報の有効性を判定する
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        /// <returns>機器情報、カメラ情報の有効性フラグ</returns>
        /// <remarks></remarks>
        ///-----------------------------------------------------------------------------
        private static bool IsValidEquipmentAndCamera(int equipmentId, int cameraId)
        {
            // The checks run in order and stop at the first failure: the equipment ID must be
            // valid, the camera must belong to that equipment, and both IDs must appear in the
            // logged-on user's enabled-camera partition.
            if (
                EquipmentManager.IsValidEquipmentId(equipmentId) 
                && EquipmentManager.GetCameraKeyFromId(equipmentId, cameraId) != null 
                && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains((int)CodeType.EquipmentId, equipmentId)
                && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains((int)CodeType.CameraId, cameraId)
                )
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #region 再生用ボタン
        ///-----------------------------------------------------------------------------
        /// <summary>
        /// ストップボタンが押された時の処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントに関連するデータを含む EventArgs</param>
        /// <returns></returns>
        /// <remarks> </remarks>
        ///-----------------------------------------------------------------------------
        private void picStop_MouseClick(object sender, MouseEventArgs e)
        {
            // As with Play, a null MouseEventArgs is accepted as a left click.
            if (e == null || e.Button == MouseButtons.Left)
            {
                // A click does nothing while the image area already reports the Stop state.
                if (uiaImageArea.PlayState != ImageAreaUC2.PlayStateType.Stop)
                {
                    APLog.Print("ReportEntryForm", APLog.LogLevel.TRACE, "picStop_MouseClick()");

                    // Stop is allowed in mode 1 as well as mode 2, unlike the other transport
                    // buttons, so a first-frame-only session can still be stopped.
                    if (_flgSelectedPlay == 0 || _playSts == 0)
                    {
                        return;
                    }

                    try
                    {
                        this.Cursor = Cursors.WaitCursor;

                        //UI処理
                        StopPlay();

                        // The stop is logged after StopPlay, once for each image still reported as
                        // displayed.
                        OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY_STOP", true, true, true);
                    }
                    catch
                    {
                        // This catch only rethrows. Unlike the other handlers, Stop does not call
                        // StopPlay again on failure.
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }
        ///-----------------------------------------------------------------------------
        /// <summary>
        /// メインフォームの再生ストップボタンがクリックされた時の処理
        /// </summary>
        /// <returns></returns>
        /// <remarks> </remarks>
        ///-----------------------------------------------------------------------------
        private void StopPlay()
        {
            //再生状態時刻スタンプタイマー停止
            tmrPlayTime.Stop();

            //IMGAREAUC再生ストップ
            uiaImageArea.StopAllArea();

            //フレームスライダの座標は再生開始位置に戻しておく
            trkPlayTime.Value = 0;

            //枠の色を通常色（グレー）に戻しておく。
            uiaImageArea.ColorOutLine = 0xFF5F5F5F;

            // _playSts 0 is the stopped marker. Every transport handler and trkPlayTime_MouseUp
            // test it and return early.
            _playSts = 0;

            // The button display is refreshed only after the timer, slider, outline and status are
            // all reset.
            SetDispButton();

            // The whole form is repainted so the reset slider and outline color show at once.
            this.Refresh();
        }

        ///-----------------------------------------------------------------------------
        /// <summary>
        /// １コマ停止ボタンが押された時の処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントに関連するデータを含む EventArgs</param>
        /// <returns></returns>
        /// <remarks> </remarks>
        ///-----------------------------------------------------------------------------
        private void picTemporaryStop_MouseClick(object sender, MouseEventArgs e)
        {
            // This button toggles: the first press pauses, and a second press resumes unless
            // playback sits at a window edge in its current direction.
            if (e == null || e.Button == MouseButtons.Left)
            {
                if (uiaImageArea.PlayState != ImageAreaUC2.PlayStateType.Stop)
                {
                    APLog.Print("ReportEntryForm", APLog.LogLevel.TRACE, "picTemporaryStop_MouseClick()");

                    // Pause requires full playback mode (2) and a non-stopped status.
                    if (_flgSelectedPlay != 2 || _playSts == 0)
                    {
                        return;
                    }

                    try
                    {
                        this.Cursor = Cursors.WaitCursor;

                        // The 0x10000 bit is ORed onto the current status, so the direction bits
                        // stay in place for SetPlayPosition while paused.
                        if ((_playSts & 0x10000) != 0x10000)    //１コマ表示中は、無効
                        {
                            tmrPlayTime.Stop();
                            uiaImageArea.Pause();
                            // The slider is synced once with act=false, so this call never stops
                            // the timer or sets the pause bit itself.
                            SetPlayPosition(false);
                            _playSts |= 0x10000;
                        }
                        else if (_datePlayStart < uiaImageArea.Playtime.Gmt && uiaImageArea.Playtime.Gmt < _datePlayEnd)
                        {
                            // At slider 0 in reverse, or at the maximum in forward, the pause is
                            // kept: resuming would run straight past the window edge.
                            if (trkPlayTime.Value == 0 && (_playSts & PLAY_DIR_REVERSE) == PLAY_DIR_REVERSE)
                            {
                                //start時刻の前（previous）ボタンON状態で一時停止したら、解除。
                            }
                            else if (trkPlayTime.Maximum == trkPlayTime.Value && (_playSts & PLAY_DIR_NORMAL) == PLAY_DIR_NORMAL)
                            {
                                //end時刻の後（next）ボタンON状態で一時停止したら、解除。
                            }
                            else
                            {
                                // The bit is cleared first and the image area's Pause is called
                                // again. The timer restart then resumes slider tracking.
                                _playSts &= ~0x10000;   //１コマ表示解除
                                uiaImageArea.Pause();
                                tmrPlayTime.Start();
                            }
                        }

                        // Both pause and resume log under the same generic control message.
                        OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
                    }
                    catch
                    {
                        StopPlay();
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }

        ///-----------------------------------------------------------------------------
        /// <summary>
        /// 早送りボタンが押された時の処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントに関連するデータを含む EventArgs</param>
        /// <returns></returns>
        /// <remarks> </remarks>
        ///-----------------------------------------------------------------------------
        private void picHighSpeedPlay_MouseClick(object sender, MouseEventArgs e)
        {
            // Fast-forward has the same left-click, non-stopped and mode 2 guards as the other
            // transport buttons.
            if (e == null || e.Button == MouseButtons.Left)
            {
                if (uiaImageArea.PlayState != ImageAreaUC2.PlayStateType.Stop)
                {
                    APLog.Print("ReportEntryForm", APLog.LogLevel.TRACE, "picHighSpeedPlay_MouseClick()");

                    if (_flgSelectedPlay != 2 || _playSts == 0)
                    {
                        return;
                    }

                    // Forward fast play is refused at or past the window end, or with the slider
                    // at its maximum. In either case nothing changes and nothing is logged.
                    if (uiaImageArea.Playtime.Gmt >= _datePlayEnd || trkPlayTime.Value >= trkPlayTime.Maximum)
                    {
                        return; //表示位置がトラックバーの最大値を超えたらストップ
                    }

                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // Assigning the status outright also clears the 0x10000 pause bit, so fast
                        // play leaves a paused state.
                        _playSts = PLAY_STATUS_HSPLAY;
                        uiaImageArea.FastPlay();
                        // The timer is restarted so SetPlayPosition tracks fast play and pauses it
                        // at _datePlayEnd.
                        tmrPlayTime.Start();

                        OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
                    }
                    catch
                    {
                        StopPlay();
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }

        ///-----------------------------------------------------------------------------
        /// <summary>
        /// コマ送りボタンが押された時の処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントに関連するデータを含む EventArgs</param>
        /// <returns></returns>
        /// <remarks> </remarks>
        ///-----------------------------------------------------------------------------
        private void picSceneSending_MouseClick(object sender, MouseEventArgs e)
        {
            if (e == null || e.Button == MouseButtons.Left)
            {
                if (uiaImageArea.PlayState != ImageAreaUC2.PlayStateType.Stop)
                {
                    APLog.Print("ReportEntryForm", APLog.LogLevel.TRACE, "picSceneSending_MouseClick()");

                    if (_flgSelectedPlay != 2 || _playSts == 0)
                    {
                        return;
                    }

                    // Frame advance is refused at or past the window end, just as fast-forward is.
                    if (uiaImageArea.Playtime.Gmt >= _datePlayEnd || trkPlayTime.Value >= trkPlayTime.Maximum)
                    {
                        return; //表示位置がトラックバーの最大値を超えたらストップ
                    }

                    try
                    {
                        this.Cursor = Cursors.WaitCursor;

                        // The timer is stopped because frame stepping shows one frame per click.
                        // The slider is updated once below instead of on each tick.
                        tmrPlayTime.Stop();
                        uiaImageArea.FramePlay();
                        // SetPlayPosition runs before _playSts is set, so its edge checks still
                        // use the direction of the mode that was active before this step.
                        SetPlayPosition(false);
                        // The scene status replaces the previous value, which clears any pause
                        // bit.
                        _playSts = PLAY_STATUS_SCENE;

                        OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
                    }
                    catch
                    {
                        StopPlay();
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }

        ///-----------------------------------------------------------------------------
        /// <summary>
        /// 逆再生（戻し再生）ボタンがクリックされた時の処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントに関連するデータを含む EventArgs</param>
        /// <returns></returns>
        /// <remarks> </remarks>
        ///-----------------------------------------------------------------------------
        private void picReversePlay_MouseClick(object sender, MouseEventArgs e)
        {
            if (e == null || e.Button == MouseButtons.Left)
            {
                if (uiaImageArea.PlayState != ImageAreaUC2.PlayStateType.Stop)
                {
                    APLog.Print("ReportEntryForm", APLog.LogLevel.TRACE, "picReversePlay_MouseClick()");

                    if (_flgSelectedPlay != 2 || _playSts == 0)
                    {
                        return;
                    }

                    // Reverse modes are refused at or before _datePlayStart or with the slider at
                    // 0, the mirror of the forward end checks.
                    if (uiaImageArea.Playtime.Gmt <= _datePlayStart || trkPlayTime.Value <= 0)
                    {
                        return; //表示位置が再生範囲の開始位置以前なら、何もしない
                    }

                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // A reverse status is assumed to include PLAY_DIR_REVERSE. Only then does
                        // SetPlayPosition stop the reverse playback at the window start.
                        _playSts = PLAY_STATUS_R_PLAY;
                        uiaImageArea.BackPlay();
                        // The timer resumes so reverse playback is tracked and stopped at the
                        // window start.
                        tmrPlayTime.Start();

                        OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
                    }
                    catch
                    {
                        StopPlay();
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }

        ///-----------------------------------------------------------------------------
        /// <summary>
        /// 逆再生（戻し再生）高速ボタンがクリックされた時の処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントに関連するデータを含む EventArgs</param>
        /// <returns></returns>
        /// <remarks> </remarks>
        ///-----------------------------------------------------------------------------
        private void picReverseHighSpeedPlay_MouseClick(object sender, MouseEventArgs e)
        {
            if (e == null || e.Button == MouseButtons.Left)
            {
                if (uiaImageArea.PlayState != ImageAreaUC2.PlayStateType.Stop)
                {
                    APLog.Print("ReportEntryForm", APLog.LogLevel.TRACE, "picReverseHighSpeedPlay_MouseClick()");

                    if (_flgSelectedPlay != 2 || _playSts == 0)
                    {
                        return;
                    }

                    if (uiaImageArea.Playtime.Gmt <= _datePlayStart || trkPlayTime.Value <= 0)
                    {
                        return; //表示位置が再生範囲の開始位置以前なら、何もしない
                    }

                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // Fast reverse replaces the status, clears the pause bit, and relies on
                        // the timer to stop at the window start.
                        _playSts = PLAY_STATUS_R_HSPLAY;
                        uiaImageArea.BackFastPlay();
                        tmrPlayTime.Start();

                        OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
                    }
                    catch
                    {
                        StopPlay();
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }

        ///-----------------------------------------------------------------------------
        /// <summary>
        /// 逆再生（戻し再生）コマ送りボタンがクリックされた時の処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントに関連するデータを含む EventArgs</param>
        /// <returns></returns>
        /// <remarks> </remarks>
        ///-----------------------------------------------------------------------------
        private void picReverseSceneSending_MouseClick(object sender, MouseEventArgs e)
        {
            if (e == null || e.Button == MouseButtons.Left)
            {
                if (uiaImageArea.PlayState != ImageAreaUC2.PlayStateType.Stop)
                {
                    APLog.Print("ReportEntryForm", APLog.LogLevel.TRACE, "picReverseSceneSending_MouseClick()");

                    if (_flgSelectedPlay != 2 || _playSts == 0)
                    {
                        return;
                    }

                    if (uiaImageArea.Playtime.Gmt <= _datePlayStart || trkPlayTime.Value <= 0)
                    {
                        return; //表示位置が再生範囲の開始位置以前なら、何もしない
                    }

                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // The timer stops, as with forward frame stepping. The slider is updated
                        // once after the reverse frame step.
                        tmrPlayTime.Stop();
                        uiaImageArea.BackFramePlay();
                        // SetPlayPosition runs before the status changes, so this step uses the
                        // previous mode's direction for its edge checks.
                        SetPlayPosition(false);
                        _playSts = PLAY_STATUS_R_SCENE;

                        OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
                    }
                    catch
                    {
                        StopPlay();
                        throw;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }
        #endregion
        ///-----------------------------------------------------------------------------
        /// <summary>
        /// 再生時刻スタンプタイマ
        /// 再生されている場面の時刻情報を取得してフレームスライダの座標にセットする
        /// </summary>
        /// <param name="sender"><para>オブジェクト</para></param>
        /// <param name="e"><para>イベントに関連するデータを含む EventArgs</para></param>
        /// <returns></returns>
        /// <remarks> </remarks> 
        ///-----------------------------------------------------------------------------
        private void tmrPlayTime_Tick(object sender, EventArgs e)
        {
            // act=true lets SetPlayPosition stop the timer and pause the image area when playback
            // reaches the window edge in its direction.
            SetPlayPosition(true);
        }

        /// ----------------------------------------------------------------------------- 
        /// <summary>
        /// フレームスライダ操作処理<br/>
        /// 再生されている場面の時刻情報を取得してトラックバー（フレームスライダ）の座標にセットする
        /// </summary>
        /// <param name="act">タイマーStopの有無（true:再生範囲外でタイマーStopさせる、false:タイマーStopさせない）</param>
        /// <returns></returns>
        /// <remarks> </remarks> 
        /// ----------------------------------------------------------------------------- 
        private void SetPlayPosition(bool act)
        {
            // The image area's current play time is the single source for the outline, the mode 1
            // promotion and the slider position.
            DateTime playTime = uiaImageArea.Playtime.Gmt;

            // The slider unit is ticks of 100 ns. A play time 5 s after _datePlayStart gives
            // 50,000,000.
            long dTick = playTime.Ticks - _datePlayStart.Ticks;

            #region アラーム発生線情報更新処理
            // A zero _alarmBorderDisplayTime turns off the outline switching, so the outline color
            // is left as it is.
            if (_alarmBorderDisplayTime != 0)
            {
                //--- アラーム発生線（赤枠）の表示・非表示 を切り替える。
                if (playTime >= _datePlayStart.AddSeconds((_playRangeStart * -1)) && playTime < _datePlayStart.AddSeconds((_playRangeStart * -1) + _alarmBorderDisplayTime))
                {
                    // The color is compared first, so the area is repainted only when the outline
                    // actually changes, not on every tick.
                    if (uiaImageArea.ColorOutLine != 0xFFFF0000)
                    {
                        uiaImageArea.ColorOutLine = 0xFFFF0000;
                        this.uiaImageArea.Refresh();
                    }
                }
                else
                {
                    if (uiaImageArea.ColorOutLine != 0xFF5F5F5F)
                    {
                        uiaImageArea.ColorOutLine = 0xFF5F5F5F;
                        this.uiaImageArea.Refresh();
                    }
                }
            }
            #endregion

            //再生中
            if (_flgSelectedPlay == 1)  //1:再生可能（１コマのみ） 2:再生可能(再生あり)
            {
                // _datePlayStart.AddSeconds(-10):再生開始位置の１０秒前までボタン有効にする
                // _datePlayEnd.AddSeconds(10):再生終了位置の１０秒後までボタン有効にする
                if (playTime >= _datePlayStart.AddSeconds(-10) && playTime <= _datePlayEnd.AddSeconds(10))
                {
                    _flgSelectedPlay = 2;   //再生可能
                    // The buttons are refreshed right after promotion so the mode 2 controls
                    // become usable at once.
                    this.SetDispButton();
                }
                else
                {
                    StopPlay();
                    _flgSelectedPlay = 0;
                    return;
                }
            }

            // Reverse playback at or before the window start pins the slider to 0. With act=true
            // it also stops the timer, pauses, and sets the 0x10000 bit so the pause button stays
            // pressed.
            if ((_playSts & PLAY_DIR_REVERSE) == PLAY_DIR_REVERSE && playTime.Ticks <= _datePlayStart.Ticks)
            {
                //再生終了
                if (act)
                {
                    tmrPlayTime.Stop();
                    uiaImageArea.Pause();
                    _playSts |= 0x10000; //１コマ表示
                }

                trkPlayTime.Value = 0;

                return;
            }

            // Forward playback at or after the window end pins the slider to its maximum, the
            // mirror of the reverse check above.
            if ((_playSts & PLAY_DIR_NORMAL) == PLAY_DIR_NORMAL && _datePlayEnd.Ticks <= playTime.Ticks)
            {
                //再生終了
                if (act)
                {
                    tmrPlayTime.Stop();
                    uiaImageArea.Pause();
                    _playSts |= 0x10000; //１コマ表示
                }

                trkPlayTime.Value = trkPlayTime.Maximum;

                return;
            }

            try
            {
                // The tick offset is cast to int for the slider. If the TrackBar rejects the value
                // as outside its range, the catch stops playback.
                trkPlayTime.Value = (int)dTick; //トラックバーのつまみの現在の位置
            }
            catch
            {
                StopPlay();
            }

            return;
        }

        #region フレームスライダ

        ///-----------------------------------------------------------------------------
        /// <summary>
        /// フレームスライダがクリックされた時の処理
        /// </summary>
        /// <param name="sender"><para>オブジェクト</para></param>
        /// <param name="e"><para>イベントに関連するデータを含む EventArgs</para></param>
        /// <returns></returns>
        /// <remarks>
        /// 　フレームスライダをドラッグ：MouseDow -> MouseUp
        /// 　フレームスライダをクリック（フレームスライダの座標に移動）：MouseDow -> MouseClick -> MouseUp
        ///  ・MouseDown:自動再生タイマ処理を止める。
        ///  ・MouseUp:自動再生タイマ処理を再開する。
        /// </remarks>
        ///-----------------------------------------------------------------------------
        private void trkPlayTime_MouseClick(object sender, MouseEventArgs e)
        {
            //リストビューにフォーカスを移動（スペースキーとか押したらトラックバーがおかしくなる）
            this.lvwReportList.Select();
        }

        ///-----------------------------------------------------------------------------
        /// <summary>
        /// フレームスライダがドラッグされた時の処理
        /// </summary>
        /// <param name="sender"><para>オブジェクト</para></param>
        /// <param name="e"><para>イベントに関連するデータを含む EventArgs</para></param>
        /// <returns></returns>
        /// <remarks>
        /// 　フレームスライダ停止によるImageArea自動再生タイマ処理停止
        /// </remarks> 
        ///-----------------------------------------------------------------------------
        private void trkPlayTime_MouseDown(object sender, MouseEventArgs e)
        {
            // The timer is stopped while the thumb is held, so ticks do not move it from under the
            // user. MouseUp restarts it.
            tmrPlayTime.Stop();

            //リストビューにフォーカスを移動（スペースキーとか押したらトラックバーがおかしくなる）
            this.lvwReportList.Select();
        }

        ///-----------------------------------------------------------------------------
        /// <summary>
        /// フレームスライダが離された時の処理
        /// </summary>
        /// <param name="sender"><para>オブジェクト</para></param>
        /// <param name="e"><para>イベントに関連するデータを含む EventArgs</para></param>
        /// <returns></returns>
        /// <remarks>
        /// 　フレームスライダ開始によるImageArea自動再生タイマ処理再開
        /// 　フレームスライダ停止時の表示「指定時刻以降の最初の位置」から再生を行う
        /// </remarks> 
        ///-----------------------------------------------------------------------------
        private void trkPlayTime_MouseUp(object sender, MouseEventArgs e)
        {
            // Outside full playback mode, or when stopped, the release does nothing. The timer
            // that MouseDown stopped then stays stopped.
            if (_flgSelectedPlay != 2 || _playSts == 0)
            {
                return;
            }

            try
            {
                //トラックバーキュアを待ちにする
                this.Cursor = Cursors.WaitCursor;

                //連続送り
                AsDateTime datePlayStart = new AsDateTime(_datePlayStart.AddTicks(trkPlayTime.Value), _iTimeZone, _bSummerFlag);      //再生開始時刻も合わせて変更する
                // A release always restarts as normal forward play, whatever mode was active
                // before the drag, and clears any pause bit.
                _playSts = PLAY_STATUS_PLAY;

                // Playback restarts at _datePlayStart plus the slider offset in ticks, through
                // OneStrokePlay, which clears and restarts pane 0. _datePlayStart itself is not
                // changed.
                OneStrokePlay(_imgInfo, datePlayStart, SdSearchStatus.Normal);

                tmrPlayTime.Start();
                
                //指定した電子ズーム状態に更新
                ImageAreaUC2.ElectronicZoomType eZoomType = ImageAreaUC2.ElectronicZoomType.X1;
                // After the pane restarts, the zoom is sent again. The level comes from whichever
                // zoom label shows SELECTED_FORECOLOR, and X1 is used if none does.
                if (lblElectricZoomX1.ForeColor == SELECTED_FORECOLOR)
                {
                    eZoomType = ImageAreaUC2.ElectronicZoomType.X1;
                }
                else if (lblElectricZoomX2.ForeColor == SELECTED_FORECOLOR)
                {
                    eZoomType = ImageAreaUC2.ElectronicZoomType.X2;
                }
                else if (lblElectricZoomX4.ForeColor == SELECTED_FORECOLOR)
                {
                    eZoomType = ImageAreaUC2.ElectronicZoomType.X4;
                }
                
                // Zoom applies to the selected position, which OneStrokePlay has just set to pane
                // 0.
                uiaImageArea.OperatesCameraElectronicZoom(uiaImageArea.SelectPositon, eZoomType);
                DispElectricZoomType();

                OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
            }
            catch
            {
                StopPlay();
                throw;
            }
            finally
            {
                //トラックバーキュアを元に戻す
                this.Cursor = Cursors.Default;
            }
        }

        #endregion

        #region ボタンからdic形式で出力される値をハッシュテーブルから参照し、該当する制約条件の語句を表示させるメソッド

        ///-----------------------------------------------------------------------------
        /// <summary>
        /// 曜日IDの語句を表示させる
        /// </summary>
        ///-----------------------------------------------------------------------------
        private string DispDayOfWeek(int weekId)
        {
            // Weekday IDs run from 1 for Sunday to 7 for Saturday. Any other value, including 0,
            // returns SPACE.
            string strWeek = "";

            switch (weekId)
            {
                case 1:
                    strWeek = MainAPResource.REP_ETC_SUNDAY;
                    break;
                case 2:
                    strWeek = MainAPResource.REP_ETC_MONDAY;
                    break;
                case 3:
                    strWeek = MainAPResource.REP_ETC_TUESDAY;
                    break;
                case 4:
                    strWeek = MainAPResource.REP_ETC_WEDNESDAY;
                    break;
                case 5:
                    strWeek = MainAPResource.REP_ETC_THURSDAY;
                    break;
                case 6:
                    strWeek = MainAPResource.REP_ETC_FRIDAY;
                    break;
                case 7:
                    strWeek = MainAPResource.REP_ETC_SATURDAY;
                    break;
                default:
                    strWeek = SPACE;
                    break;
            }
            return strWeek;
        }

        ///-----------------------------------------------------------------------------
        /// <summary>
        /// 分類IDの種別を表示させる
        /// </summary>
        ///-----------------------------------------------------------------------------
        private string DispReportId(int reportId)
        {
            string strPurpose = SPACE;

            // Only the low 24 bits of the report ID are used as the key. For example, 0x01000005
            // is looked up as 0x000005.
            if (_contentsRevTable.ContainsKey(reportId & 0x00FFFFFF))
            {
                // The cast with "as" yields null if the stored value is not a string, so callers
                // can get null as well as SPACE.
                strPurpose = _contentsRevTable[reportId & 0x00FFFFFF] as string;
            }
            return strPurpose;
        }

        ///-----------------------------------------------------------------------------
        /// <summary>
        /// 性別コードの語句を表示させる
        /// </summary>
        ///-----------------------------------------------------------------------------
        private string DispSexId(int sexId)
        {
            // Unknown sex codes return SPACE. This method and the ones below follow the same
            // lookup pattern, each on its own reverse table.
            string strPurpose = SPACE;

            if (_sexRevTable.ContainsKey(sexId))
            {
                strPurpose = _sexRevTable[sexId] as string;
            }
            return strPurpose;
        }

        ///-----------------------------------------------------------------------------
        /// <summary>
        /// 年齢分類コードの語句を表示させる
        /// </summary>
        ///-----------------------------------------------------------------------------
        private string DispAgeId(int ageId)
        {
            string strPurpose = SPACE;

            // Age codes missing from _ageRevTable return SPACE.
            if (_ageRevTable.ContainsKey(ageId))
            {
                strPurpose = _ageRevTable[ageId] as string;
            }

            return strPurpose;
        }

        ///-----------------------------------------------------------------------------
        /// <summary>
        /// グループコードの語句を表示させる
        /// </summary>
        ///-----------------------------------------------------------------------------
        private string DispGroupId(int grpId)
        {
            string strPurpose = SPACE;

            // Group codes missing from _groupRevTable return SPACE.
            if (_groupRevTable.ContainsKey(grpId))
            {
                strPurpose = _groupRevTable[grpId] as string;
            }

            return strPurpose;
        }

        ///-----------------------------------------------------------------------------
        /// <summary>
        /// 国コードの語句を表示させる
        /// </summary>
        ///-----------------------------------------------------------------------------
        private string DispCountryId(int countryId)
        {
            string strPurpose = SPACE;

            // Country codes missing from _countryRevTable return SPACE.
            if (_countryRevTable.ContainsKey(countryId))
            {
                strPurpose = _countryRevTable[countryId] as string;
            }

            return strPurpose;
        }

        ///-----------------------------------------------------------------------------
        /// <summary>
        /// 結果コードの語句を表示させる
        /// </summary>
        ///-----------------------------------------------------------------------------
        private string DispResultId(int resultId)
        {
            string strPurpose = SPACE;

            // Result codes missing from _resultRevTable return SPACE.
            if (_resultRevTable.ContainsKey(resultId))
            {
                strPurpose = _resultRevTable[resultId] as string;
            }

            return strPurpose;
        }
        #endregion

        #region 操作ログ
        ///-----------------------------------------------------------------------------
        /// <summary>
        /// 操作ログ(機器ID、カメラID指定）
        /// </summary>
        /// <param name="logMasseg">ログに出力するメッセージ内容</param>
        /// <param name="equipmentID">機器ID</param>
        /// <param name="cameraID">カメラID</param>
        /// <returns></returns>
        /// <remarks></remarks>
        ///-----------------------------------------------------------------------------
        private void OperationLogWriterLap(string logMasseg, int equipmentID, int cameraID)
        {
            // This overload logs the given IDs directly, tagged with FORM_NAME.
            // SetAlarmPlayImageInfo uses it, before the image area has its displayed info.
            Lorvolin.Bus.Asx.Gui.GuiLib.OperationLogWriter.Write(logMasseg, equipmentID, cameraID, FORM_NAME);
        }

        ///-----------------------------------------------------------------------------
        /// <summary>
        /// 操作ログ（再生時使用）
        /// </summary>
        /// <param name="logMasseg">ログに出力するメッセージ内容</param>
        /// <param name="equipment">true:機器ID取得する／false:機器ID取得しない</param>
        /// <param name="camera">true:カメラID取得する／false:カメラID取得しない</param>
        /// <param name="allInfo">true:すべての機器ID、カメラIDを取得する／false:選択枠の機器ID、カメラIDを取得する</param>
        /// <returns></returns>
        /// <remarks></remarks>
        ///-----------------------------------------------------------------------------
        private void OperationLogWriterLap(string logMasseg, bool equipment, bool camera, bool allInfo)
        {
            int eqID = 0;
            int cmID = 0;

            // In allInfo mode one log entry is written per displayed image. If nothing is
            // displayed, nothing is logged.
            if (allInfo)
            {//全ての情報
                foreach (ImageAreaUC2.ImageInfo info in uiaImageArea.DisplayedImageInfoInfo)
                {
                    // Both IDs are reset on each pass, so an excluded ID is logged as 0, not as
                    // the value left from the previous image.
                    eqID = 0;
                    cmID = 0;

                    if (equipment)
                    {
                        eqID = info.equipmentID;
                    }
                    if (camera)
                    {
                        cmID = info.cameraID;
                    }

                    Lorvolin.Bus.Asx.Gui.GuiLib.OperationLogWriter.Write(logMasseg, eqID, cmID, FORM_NAME);
                }
            }
            else
            {//選択枠の情報だけ
                if (equipment)
                {
                    eqID = uiaImageArea.SelectAreaInfo.equipmentID;
                }
                if (camera)
                {
                    cmID = uiaImageArea.SelectAreaInfo.cameraID;

                    // In selected-frame mode, a camera ID of 0 means the selected pane has no
                    // camera, so no entry is logged. That check runs only when the camera ID was
                    // requested.
                    if (cmID == 0)
                    {
                        return;
                    }
                }

                Lorvolin.Bus.Asx.Gui.GuiLib.OperationLogWriter.Write(logMasseg, eqID, cmID, FORM_NAME);
            }
        }
        #endregion

        #region 拡大

        ///-----------------------------------------------------------------------------
        /// <summary>
        /// 電子ズーム x1
        /// </summary>
        /// <remarks></remarks>
        ///-----------------------------------------------------------------------------
        private void picElectricZoomX1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e == null || e.Button == MouseButtons.Left)
            {
                // Only the selected frame is logged, with its equipment and camera IDs, and the
                // entry is written before the zoom is applied.
                OperationLogWriterLap("OPE_LOG_ZOOM_1", true, true, false);
                // The zoom targets the selected pane. DispElectricZoomType then updates the zoom
                // label display, which trkPlayTime_MouseUp reads to restore the zoom.
                uiaImageArea.OperatesCameraElectronicZoom(uiaImageArea.SelectPositon, ImageAreaUC2.ElectronicZoomType.X1);
                DispElectricZoomType();        
            }
        }

        ///-----------------------------------------------------------------------------
        /// <summary>
        /// 電子ズーム x2
        /// </summary>
        /// <remarks></remarks>
        ///-----------------------------------------------------------------------------
        private void picElectricZoomX2_MouseClick(object sender, MouseEventArgs e)
        {
            if (e == null || e.Button == MouseButtons.Left)
            {
                // Same order as the X1 handler: log the selected frame, apply X2 to the selected
                // pane, then refresh the labels.
                OperationLogWriterLap("OPE_LOG_ZOOM_2", true, true, false);
                uiaImageArea.OperatesCameraElectronicZoom(uiaImageArea.SelectPositon, ImageAreaUC2.ElectronicZoomType.X2);
                DispElectricZoomType(); 
            }
        }

        ///-----------------------------------------------------------------------------
        /// <summary>
        /// 電子ズーム x4
        /// </summary>
        /// <remarks></remarks>
        ///-----------------------------------------------------------------------------
        private void picElectricZoomX4_MouseClick(object sender, MouseEventArgs e)
        {
            if (e == null || e.Button == MouseButtons.Left)
            {
                // Same order as the X1 handler: log the selected frame, apply X4 to the selected
                // pane, then refresh the labels.
                OperationLogWriterLap("OPE_LOG_ZOOM_4", true, true, false);
                uiaImageArea.OperatesCameraElectronicZoom(uiaImageArea.SelectPositon, ImageAreaUC2.ElectronicZoomType.X4);
                DispElectricZoomType(); 
            }
        }
        #endregion
    }
}
