/*
 * Drives a report-browsing form. Changing the report type refills the place list and five filter
 * check lists from ReportTypeManager, with every item checked. Selecting an alarm row that passes
 * the camera, recorder and permission checks starts a single-view playback of recorded pictures
 * around the alarm time. Shared fields hold the play state: _flgSelectedPlay goes from 1 to 2 once
 * SetPlayPosition confirms the range, _playSts holds the mode plus a pause bit, and _datePlayStart
 * and _datePlayEnd bound the range. Transport handlers change _playSts and the image area, a timer
 * keeps the track bar in step, and each action writes an operation log.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.Windows.Forms;
using System.Resources;

using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Gui.GuiLib;

using IconType = Lorvolin.Bus.Asx.FW.Equipments.IconType;

using DataModel = Lorvolin.Bus.Asx.Gui.DataModel;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// ブロックリストのレポート入力フォームクラス
    /// </summary>
    public partial class ReportEntryForm : Form
    {
        #region Private Method
        /// <summary>
        /// レポートの種類リスト変更時処理
        /// </summary>
        /// <param name="sender">EventHandlerオブジェクト</param>
        /// <param name="e">イベント</param>
        private void cbxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ---------------------------
            //  レポート内容変更処理
            // ---------------------------
            // 場所処理
            // インスタンス生成
            Dictionary<string, Collection<int>> PlaceList_Wk;
            // 場所取得
            PlaceList_Wk = ReportTypeManager.Instance.GetReportPlaceList((string)cbxType.SelectedItem);
            // 場所クリア
            clbPlace.Items.Clear();
            // キーで回す ex key=ALL I/F:1
            foreach (string Key_Wk in PlaceList_Wk.Keys)
            {
                // 場所追加
                clbPlace.Items.Add(Key_Wk, true);
            }

            // レポート内容
            // インスタンス生成
            Collection<String> ReportContentList_Wk;
            // レポート内容取得
            // SelectedItem 選択された1行目のイベント内容
            ReportContentList_Wk = ReportTypeManager.Instance.GetReportContentList((string)cbxType.SelectedItem);

            // 国籍
            // インスタンス生成
            Collection<String> CountryList_Wk;
            // 国籍取得
            CountryList_Wk = ReportTypeManager.Instance.GetReportCountryList((string)cbxType.SelectedItem);

            // 年齢
            // インスタンス生成
            Collection<String> AgeList_Wk;
            // 年齢取得
            AgeList_Wk = ReportTypeManager.Instance.GetReportAgeList((string)cbxType.SelectedItem);

            // @グループ
            // インスタンス生成
            Collection<String> GroupList_Wk;
            // グループ取得
            GroupList_Wk = ReportTypeManager.Instance.GetReportGroupList((string)cbxType.SelectedItem);

            // 結果
            // インスタンス生成
            Collection<String> ResultList_Wk;
            // 結果取得
            ResultList_Wk = ReportTypeManager.Instance.GetReportResultList((string)cbxType.SelectedItem);

            
            // 画面表示項目クリア
            clbLogContents.Items.Clear();
            // All five lists are cleared before any refill, so items from the previous report type
            // never mix with the new ones. The place box above is filled only from the dictionary
            // keys; the integer collections stored as values are not read here.
            clbCountry.Items.Clear();
            clbAge.Items.Clear();
            clbGroup.Items.Clear();
            clbResult.Items.Clear();

            // count分回す。
            for (int Cnt_Wk = 0; Cnt_Wk < ReportContentList_Wk.Count; Cnt_Wk++)
            {
                // レポート内容追加
                clbLogContents.Items.Add(ReportContentList_Wk[Cnt_Wk], true);
            }
            // Every entry is added already checked, so after a type change all filters start fully
            // selected. An empty collection simply leaves its box empty.
            for (int Cnt_Wk = 0; Cnt_Wk < CountryList_Wk.Count; Cnt_Wk++)
            {
                // 国籍情報追加
                clbCountry.Items.Add(CountryList_Wk[Cnt_Wk], true);
            }
            for (int Cnt_Wk = 0; Cnt_Wk < AgeList_Wk.Count; Cnt_Wk++)
            {
                // 年齢情報追加
                clbAge.Items.Add(AgeList_Wk[Cnt_Wk], true);
            }
            for (int Cnt_Wk = 0; Cnt_Wk < GroupList_Wk.Count; Cnt_Wk++)
            {
                // グループ情報追加
                clbGroup.Items.Add(GroupList_Wk[Cnt_Wk], true);
            }
            for (int Cnt_Wk = 0; Cnt_Wk < ResultList_Wk.Count; Cnt_Wk++)
            {
                // 検出結果情報追加
                clbResult.Items.Add(ResultList_Wk[Cnt_Wk], true);
            }
        }

        /// <summary>
        /// 再生動作
        /// </summary>
        /// <param name="sender">EventHandlerオブジェクト</param>
        /// <param name="e">イベント</param>
        private void picPlay_MouseClick(object sender, MouseEventArgs e)
        {
            // A null event argument counts as a left click, so the handler can also be called
            // directly from code. Other mouse buttons do nothing.
            if ((e == null) || (e.Button == MouseButtons.Left))
            {

                APLog.Print("ReportEntryForm", APLog.LogLevel.DEBUG, "picPlay_MouseClick()");

                // 再生表示中以外の場合は実行しない。
                if (2 != _flgSelectedPlay)
                {
                    // Only value 2 passes. SetAlarmPlayImageInfo sets 1, and SetPlayPosition
                    // raises it to 2 once it sees the play time inside the range, so a click
                    // before that confirmation is ignored.
                    return;
                }

                // The wait cursor is restored in finally on every path. On any exception, playback
                // is stopped through StopPlay and the exception is rethrown to the caller.
                try
                {
                    // リサイズ対応
                    this.Cursor = Cursors.WaitCursor;
                    // 4K再生であれば、静止画へ
                    StopImageArea_4K();

                    // 停止状態もしくは、停止状態よりも再生機能有効の場合に、再生スタートタイムから再生する
                    if ((uiaImageArea.Playtime.Gmt >= _datePlayEnd) ||
                        (trkPlayTime.Value >= trkPlayTime.Maximum) ||
                        (_playSts == 0))
                    {
                        // 停止状態であるので、レポートの再生スタートタイムより開始を行う
                        AsDateTime asDateTime = new AsDateTime(_datePlayStart, _iTimeZone, _bSummerFlag);

                        // 再生バーをゼロポジへ
                        trkPlayTime.Value = 0;
                        // Restart case: the end time was reached, the bar is at its maximum, or
                        // _playSts is 0 after StopPlay. Assigning the whole status drops any
                        // reverse, fast or pause bits left from before, and the start time is
                        // rebuilt from the stored zone and summer-time flag.
                        _playSts = PLAY_STATUS_PLAY;

                        // ワンストローク再生
                        OneStrokePlay(_imgInfo, asDateTime, SdSearchStatus.STARTING);

                        // Starting the timer resumes the periodic SetPlayPosition calls that move
                        // the bar, colour the outline and pause at the range end.
                        tmrPlayTime.Start();

                        // 再生中ボタンの表示切替
                        SetDispButton();

                        // 操作ログ（オリジナル操作）
                        OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY", true, true, true);
                    }
                    else
                    {
                        // Resume case: the play time is still inside the range and playback was
                        // not stopped, which includes a paused state and any reverse or fast mode.
                        // The status is reset to plain play, and the image area continues from its
                        // current position instead of restarting.
                        _playSts = PLAY_STATUS_PLAY;
                        // 再開動作
                        uiaImageArea.StartPlay();

                        tmrPlayTime.Start();

                        // 再生中ボタンの表示切替
                        SetDispButton();

                        // 操作ログ（オリジナル操作）
                        OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY", true, true, true);
                    }
                }
                catch
                {
                    // 異常動作したら全て停止する
                    StopPlay();
                    throw;
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }

            }
        }

        /// <summary>
        /// 画像再生情報設定
        /// 選択されている行の情報を再生しやすい情報に変える
        /// </summary>
        private void SetAlarmPlayImageInfo()
        {
            // アラームログで、レポートログを検索する
            APLog.Print("ReportEntryForm", APLog.LogLevel.DEBUG, "SetAlarmPlayImageInfo()");
            // Both branches of the loop body end with break, so only the first selected row is
            // examined. With no selection the body never runs, and the play and download flags
            // keep their previous values.
            foreach (AlarmListItem alarmListItem_Wk in lvwReportList.SelectedItems)
            {
                // A row is playable only when its ids pass IsValidEquipmentAndCamera, the
                // equipment's Type info equals the string Recorder, and its ImageIndex is 0. Any
                // other row stops playback and clears both button flags in the else branch.
                if (IsValidEquipmentAndCamera(alarmListItem_Wk.EquipmentId, alarmListItem_Wk.CameraId) &&
                    ("Recorder" == EquipmentManager.Instance.GetInfo(alarmListItem_Wk.EquipmentId, "Type", null)) &&
                    (alarmListItem_Wk.ImageIndex == 0))
                {
                    // 再生権限がある場合。
                    if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY))
                    {
                        // 再生に必要な情報
                        _imgInfo.equipmentID = alarmListItem_Wk.EquipmentId;
                        // Names and the equipment type come from separate equipment-info and
                        // camera-info queries. On a failed lookup they fall back to an empty
                        // string or -1 instead of throwing.
                        _imgInfo.equipmentName = GetEquipmentName(alarmListItem_Wk.EquipmentId);
                        _imgInfo.equipmentType = GetEquipmentType(alarmListItem_Wk.EquipmentId);
                        _imgInfo.cameraID = alarmListItem_Wk.CameraId;
                        _imgInfo.cameraCH = alarmListItem_Wk.CameraCh;
                        _imgInfo.cameraName = GetCameraName(alarmListItem_Wk.CameraId);
                        _imgInfo.type = COMMAND_TYPE_LIVE;
                        _imgInfo.iconType = EquipmentManager.Instance.GetInfo(alarmListItem_Wk.EquipmentId, "IconType", null);
                        // _imgInfo is a shared field reused for every selection, so the alarm
                        // message is cleared to keep no text from an earlier row.
                        _imgInfo.additionImageInfo.alarmMessage = "";
                        _imgInfo.getTarget = (int)SdSearchContentsType.Picture;

                        // 再生範囲の時間を決める
                        AsDateTime datePlayStart = new AsDateTime((alarmListItem_Wk.AsDateTime.Gmt).AddSeconds(_playRangeStart), alarmListItem_Wk.AsDateTime.TimeZone, alarmListItem_Wk.AsDateTime.Summertime);
                        // The range is the alarm time shifted by _playRangeStart and _playRangeEnd
                        // seconds, keeping the row's time zone and summer-time flag; only the GMT
                        // values are stored. For example, an alarm at 10:00:00 with values -10 and
                        // 20 gives 09:59:50 to 10:00:20.
                        _datePlayStart = datePlayStart.Gmt;

                        AsDateTime datePlayEnd = new AsDateTime((alarmListItem_Wk.AsDateTime.Gmt).AddSeconds(_playRangeEnd), alarmListItem_Wk.AsDateTime.TimeZone, alarmListItem_Wk.AsDateTime.Summertime);
                        _datePlayEnd = datePlayEnd.Gmt;

                        // 時差情報保存
                        _iTimeZone = alarmListItem_Wk.AsDateTime.TimeZone;
                        // The zone and summer-time flag are kept so later restarts, such as the
                        // play click and the slider release, can rebuild an AsDateTime from the
                        // GMT fields.
                        _bSummerFlag = alarmListItem_Wk.AsDateTime.Summertime;

                        // Bar values are ticks measured from _datePlayStart, so a new range always
                        // begins at bar position 0.
                        trkPlayTime.Value = 0;

                        // 再生ボタン表示可能
                        _flgSelectedPlay = 1;
                        // With the flag at 1, the new selection is not yet confirmed. Stop works
                        // at this point, but the other transport buttons ignore clicks until
                        // SetPlayPosition raises the flag to 2.
                        _playSts = PLAY_STATUS_PLAY;

                        // 再生を行う
                        StopImageArea_4K();
                        // StopImageArea_4K runs before OneStrokePlay, the same order as in
                        // picPlay_MouseClick. The timer then drives the bar and the range checks.
                        OneStrokePlay(_imgInfo, datePlayStart, SdSearchStatus.STARTING);
                        tmrPlayTime.Start();
                    }
                    else
                    {
                        // 再生中断処理
                        StopPlay();

                        // 再生ボタン表示不可能
                        _flgSelectedPlay = 0;
                    }

                    // 画像のダウンロード権限がある場合。
                    if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_DOWNLOAD))
                    {
                        // ダウンロードの範囲の時間を決める
                        AsDateTime datePlayStart = new AsDateTime((alarmListItem_Wk.AsDateTime.Gmt).AddSeconds(_playRangeStart), alarmListItem_Wk.AsDateTime.TimeZone, alarmListItem_Wk.AsDateTime.Summertime);
                        // The range is computed again here because the play branch above is
                        // skipped without play permission. Download needs the same start and end,
                        // plus the ids stored below.
                        _datePlayStart = datePlayStart.Gmt;

                        AsDateTime datePlayEnd = new AsDateTime((alarmListItem_Wk.AsDateTime.Gmt).AddSeconds(_playRangeEnd), alarmListItem_Wk.AsDateTime.TimeZone, alarmListItem_Wk.AsDateTime.Summertime);
                        _datePlayEnd = datePlayEnd.Gmt;

                        // 時差情報保存
                        _iTimeZone = alarmListItem_Wk.AsDateTime.TimeZone;
                        _bSummerFlag = alarmListItem_Wk.AsDateTime.Summertime;

                        // These ids are kept apart from _imgInfo and are only set when download is
                        // allowed.
                        _equipmentID = alarmListItem_Wk.EquipmentId;
                        _cameraCH = alarmListItem_Wk.CameraCh;
                        _cameraID = alarmListItem_Wk.CameraId;

                        // ダウンロードボタン表示可能
                        _flgSelectedDL = true;
                    }
                    else
                    {
                        // ダウンロードボタン表示不可能
                        _flgSelectedDL = false;
                    }

                    // 操作ログ（ぴったり制御）
                    OperationLogWriterLap("OPE_LOG_NOTICE_PLAY_ALARM_LOG", alarmListItem_Wk.EquipmentId, alarmListItem_Wk.CameraId);
                    // The qualifying row has been handled, and the break keeps any further
                    // selected rows from overriding it.
                    break;
                }
                else
                {
                    // 再生中断処理
                    StopPlay();

                    // 再生ボタン表示不可能
                    _flgSelectedPlay = 0;

                    // ダウンロードボタン表示不可能
                    _flgSelectedDL = false;
                    break;
                }
            }
        }

        /// <summary>
        /// 画像のワンストローク再生を行う
        /// </summary>
        /// <param name="imageInfo">再生機器情報</param>
        /// <param name="playTime">スタート日時</param>
        /// <param name="sdSearchStatus">SD状態</param>
        private void OneStrokePlay(ImageAreaUC2.ImageInfo imageInfo, AsDateTime playTime, SdSearchStatus sdSearchStatus)
        {
            // Play permission is checked again, so without it the image area is left untouched,
            // while callers still go on to start the timer. The area is cleared and put in
            // one-picture mode at position 0 before the start call, so the new stream replaces
            // whatever was shown.
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY))
            {
                //次画像のために第３ポジションをクリアする。
                uiaImageArea.Clear();
                //１画面モードの選択されたポジション
                uiaImageArea.SelectPositon = 0;
                //1画面モード
                uiaImageArea.AreaMode = ImageAreaUC2.AreaModeType.OneMode;
                //開始
                uiaImageArea.StartPlaySingularImage(imageInfo, playTime, sdSearchStatus,(int)ImageAreaUC2.PositonType.POSITION_TYPE_1);     
            }
        }

        /// <summary>
        /// 機器名取得
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <returns>機器名</returns>
        static private string GetEquipmentName(int equipmentId)
        {
            // 機器詳細情報を取得する
            CommandInfo cmdInfo;
            // GetEquipmentName, GetEquipmentType and GetEquipmentIpAddress each issue a fresh
            // equipment-info query on every call, and nothing is cached between calls.
            PermissionController.Instance.QueryCommand(
                COMMAND_TYPE_EQUIPMENTINFO, null, out cmdInfo);

            // A command status other than NoError skips the lookup and falls through to the blank
            // result.
            if (cmdInfo.CommandStatus == CommandStatus.NoError)
            {
                IEquipmentInfo logic = (IEquipmentInfo)cmdInfo.Command;
                EquipmentModel model;

                // Equipment id 0 is rejected before GetEquipmentInfo is called, and any non-zero
                // return from GetEquipmentInfo is treated as not found. Because of the &&, the
                // model is read only when both conditions hold.
                if ((equipmentId != 0) &&
                    (logic.GetEquipmentInfo(equipmentId, out model) == 0))
                {
                    return model.EquipmentName;
                }
            }

            // アクセスエラー発生時はブランク
            return ("");
        }

        /// <summary>
        /// 機器タイプ取得
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <returns>機器タイプ</returns>
        static private int GetEquipmentType(int equipmentId)
        {
            // 機器詳細情報を取得する
            CommandInfo cmdInfo;
            PermissionController.Instance.QueryCommand(
                COMMAND_TYPE_EQUIPMENTINFO, null, out cmdInfo);

            if (cmdInfo.CommandStatus == CommandStatus.NoError)
            {
                IEquipmentInfo logic = (IEquipmentInfo)cmdInfo.Command;
                EquipmentModel model;

                if ((equipmentId != 0) &&
                    (logic.GetEquipmentInfo(equipmentId, out model) == 0))
                {
                    // On success the stored type is returned. Every failure path, whether a
                    // command error, id 0 or a failed lookup, ends in -1 below.
                    return model.EquipmentType;
                }
            }

            // アクセスエラー発生時は -1 を返す
            return (-1);
        }

        /// <summary>
        /// 機器IPアドレス取得
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <returns>機器IPアドレス</returns>
        static private string GetEquipmentIpAddress(int equipmentId)
        {
            // 機器詳細情報を取得する
            CommandInfo cmdInfo;
            // Same query-and-check pattern as GetEquipmentName, returning the IPAddress field or
            // an empty string.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out cmdInfo);

            if (cmdInfo.CommandStatus == CommandStatus.NoError)
            {
                IEquipmentInfo logic = (IEquipmentInfo)cmdInfo.Command;
                EquipmentModel model;

                if ((equipmentId != 0) &&
                    (logic.GetEquipmentInfo(equipmentId, out model) == 0))
                {
                    return model.IPAddress;
                }
            }

            // アクセスエラー発生時はブランク
            return ("");
        }

        /// <summary>
        /// カメラ名取得
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <returns>カメラ名</returns>
        static private string GetCameraName(int cameraId)
        {
            // カメラ詳細情報を取得する
            CommandInfo cmdInfo;
            PermissionController.Instance.QueryCommand(
                COMMAND_TYPE_CAMERAINFO, null, out cmdInfo);

            if (cmdInfo.CommandStatus == CommandStatus.NoError)
            {
                ICameraInfo logic = (ICameraInfo)cmdInfo.Command;
                CameraModel model;

                // Camera id 0 short-circuits to the blank result, the same way equipment id 0 does
                // in the equipment lookups.
                if ((cameraId != 0) &&
                    (logic.GetCameraInfo(cameraId, out model) == 0))
                {
                    return model.CameraName;
                }
            }

            // アクセスエラー発生時はブランク
            return ("");

        }

        /// <summary>
        /// 機器IDとカメラIDから妥当な操作対象かどうかの判定を行う
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        /// <returns>正否判定(true:有効, false:無効)</returns>
        static private bool IsValidEquipmentAndCamera(int equipmentId, int cameraId)
        {
            // 機器・カメラIDが有効か
            if (EquipmentManager.IsValidEquipmentId(equipmentId))
            {
                // 機器・カメラIDから機器の状態を取得する
                CameraKey key = EquipmentManager.GetCameraKeyFromId(equipmentId, cameraId);
                // Three checks must all pass: the equipment id is valid, a camera key exists for
                // the id pair, and both ids appear in the logged-on user's enabled-camera
                // partition. Any failure yields false.
                if (key != null)
                {
                    // 映像設備・カメラがユーザのカメラ操作権限内であるか
                    if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, equipmentId) &&
                        PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, cameraId))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 停止動作
        /// </summary>
        /// <param name="sender">EventHandlerオブジェクト</param>
        /// <param name="e">イベント</param>
        private void picStop_MouseClick(object sender, MouseEventArgs e)
        {
            if ((e == null) || (e.Button == MouseButtons.Left))
            {
                // As in the other transport handlers, nothing happens while the image area reports
                // an Error state.
                if (uiaImageArea.PlayState != ImageAreaUC2.AreaPlayStatus.Error)
                {
                    APLog.Print("ReportEntryForm", APLog.LogLevel.DEBUG, "picStop_MouseClick()");

                    // 再生表示不可能、または停止中の場合は実行しない。
                    if ((0 == _flgSelectedPlay) ||
                        (0 == _playSts))
                    {
                        // Stop is accepted with _flgSelectedPlay at 1 or 2, unlike the other
                        // controls, which require 2. It is refused when _playSts is already 0.
                        return;
                    }

                    // Unlike the other handlers, an exception here is rethrown without another
                    // StopPlay call. The cursor is still restored in finally.
                    try
                    {
                        // リサイズ対応
                        this.Cursor = Cursors.WaitCursor;

                        // 再生強制停止
                        StopPlay();
                        // 操作ログ（停止）
                        OperationLogWriterLap("OPE_LOG_REP_CLICK_PLAY_STOP", true, true, true);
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
            }
        }

        /// <summary>
        /// 停止処理
        /// </summary>
        private void StopPlay()
        {
            // 再生停止
            tmrPlayTime.Stop();
            // The timer is stopped first, so no later tick calls SetPlayPosition against the
            // stopped area.
            uiaImageArea.StopAllArea();

            // The reset leaves exactly the stopped state that picPlay_MouseClick tests for: bar at
            // 0, grey outline and _playSts 0. The next play click therefore restarts from
            // _datePlayStart.
            trkPlayTime.Value = 0;
            uiaImageArea.ColorOutLine = 0xFF5F5F5F;
            _playSts = 0;
            // 再生中ボタンの表示切替
            SetDispButton();

            // 再描画
            this.Refresh();
        }

        /// <summary>
        /// 一時停止動作
        /// </summary>
        /// <param name="sender">イベントのあるオブジェクト</param>
        /// <param name="e">EventHandlerオブジェクト</param>
        private void picTemporaryStop_MouseClick(object sender, MouseEventArgs e)
        {
            if ((e == null) || (e.Button == MouseButtons.Left))
            {
                if (uiaImageArea.PlayState != ImageAreaUC2.AreaPlayStatus.Error)
                {
                    APLog.Print("ReportEntryForm", APLog.LogLevel.DEBUG, "picTemporaryStop_MouseClick()");

                    // 再生表示中以外の場合は実行しない。
                    if ((2 != _flgSelectedPlay) ||
                        (0 == _playSts))
                    {
                        // Pause requires a confirmed selection (flag 2) and a status that is not
                        // stopped.
                        return;
                    }

                    // The 0x10000 bit in _playSts marks pause. It is ORed onto the current mode,
                    // so the direction bits survive and the resume branch can check the bar edge
                    // for the right direction.
                    try
                    {
                        // リサイズ対応
                        this.Cursor = Cursors.WaitCursor;

                        // 再生状態により、動作が異なる
                        if ((_playSts & 0x10000) != 0x10000)
                        {
                            // 一時停止ボタンクリック時の処理
                            tmrPlayTime.Stop();

                            // 一時停止
                            uiaImageArea.Pause();

                            // 再生タイマーセット
                            SetPlayPosition(false);

                            // 再生状態は一時停止とする。
                            _playSts |= 0x10000;
                        }
                        else
                        {
                            // 再生時刻が、再生スタート時刻よりも後、エンド時刻よりも前である場合
                            // かつ再生バーが端に乗っていない。
                            if (_datePlayStart < uiaImageArea.Playtime.Gmt && uiaImageArea.Playtime.Gmt < _datePlayEnd)
                            {
                                // Resume also requires the play time to lie strictly between start
                                // and end. It is refused when the bar sits at 0 while reversing or
                                // at its maximum while going forward. When refused, the status
                                // stays paused, but the log entry below is still written.
                                if (!((trkPlayTime.Value == 0) && ((_playSts & PLAY_DIR_REVERSE) == PLAY_DIR_REVERSE)))
                                {
                                    if (!((trkPlayTime.Value == trkPlayTime.Maximum) && ((_playSts & PLAY_DIR_NORMAL) == PLAY_DIR_NORMAL)))
                                    {
                                        // 一時停止ボタンクリック時の処理
                                        _playSts &= ~0x10000;

                                        // Only the pause bit is cleared, so the previous mode is
                                        // kept. The image area's Pause is called in this branch
                                        // too, before the timer restarts.
                                        uiaImageArea.Pause();

                                        tmrPlayTime.Start();
                                    }
                                }
                            }
                        }
                        // 操作ログ（一時停止）
                        OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
                    }
                    catch
                    {
                        // 異常動作したら全て停止する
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

        /// <summary>
        /// 高速再生動作(4Xまで)
        /// </summary>
        /// <param name="sender">EventHandlerオブジェクト</param>
        /// <param name="e">イベント</param>
        private void picHighSpeedPlay_MouseClick(object sender, MouseEventArgs e)
        {
            if ((e == null) || (e.Button == MouseButtons.Left))
            {
                if (uiaImageArea.PlayState != ImageAreaUC2.AreaPlayStatus.Error)
                {
                    APLog.Print("ReportEntryForm", APLog.LogLevel.DEBUG, "picHighSpeedPlay_MouseClick()");

                    //再生表示中以外の場合は実行しない。
                    if ((2 != _flgSelectedPlay) ||
                        (0 == _playSts))
                    {
                        return;
                    }

                    // 再生時刻が、再生終了時刻より以前または、再生バーが最大値以下であること
                    // 同じであれば、再生ボタンが効かない！
                    if ((uiaImageArea.Playtime.Gmt >= _datePlayEnd) || (trkPlayTime.Value >= trkPlayTime.Maximum))
                    {
                        // Fast forward is refused once the play time reaches _datePlayEnd or the
                        // bar is at its maximum. The reverse handlers make the mirror check
                        // against _datePlayStart and 0.
                        return;
                    }

                    try
                    {
                        // リサイズ対応
                        this.Cursor = Cursors.WaitCursor;

                        // Assigning the fast-play status clears the pause bit, so a paused
                        // playback goes straight into fast play.
                        _playSts = PLAY_STATUS_HSPLAY;
                        // 再生を行う。
                        // 高速再生
                        uiaImageArea.FastPlay();
                        tmrPlayTime.Start();
                        // 操作ログ（高速再生）
                        OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
                    }
                    catch
                    {
                        // 異常動作したら全て停止する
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

        /// <summary>
        /// シーン送り動作
        /// </summary>
        /// <param name="sender">EventHandlerオブジェクト</param>
        /// <param name="e">イベント</param>
        private void picSceneSending_MouseClick(object sender, MouseEventArgs e)
        {
            if ((e == null) || (e.Button == MouseButtons.Left))
            {

                if (uiaImageArea.PlayState != ImageAreaUC2.AreaPlayStatus.Error)
                {
                    APLog.Print("ReportEntryForm", APLog.LogLevel.DEBUG, "picSceneSending_MouseClick()");

                    //再生表示中以外の場合は実行しない。
                    if ((2 != _flgSelectedPlay) ||
                        (0 == _playSts))
                    {
                        return;
                    }

                    // 再生時刻が、再生終了時刻より前である場合
                    // かつ再生バーが乗っていない。
                    if ((uiaImageArea.Playtime.Gmt >= _datePlayEnd) || (trkPlayTime.Value >= trkPlayTime.Maximum))
                    {
                        return;
                    }

                    try
                    {
                        // リサイズ対応
                        this.Cursor = Cursors.WaitCursor;

                        // During frame stepping the timer stays off, so the bar moves only through
                        // the SetPlayPosition(false) call after each step. With act false,
                        // reaching the range end only pins the bar. SetPlayPosition runs before
                        // PLAY_STATUS_SCENE is assigned, so its edge checks use the previous
                        // mode's direction bits.
                        tmrPlayTime.Stop();

                        // 一コマ送り
                        uiaImageArea.FramePlay();

                        // 再生タイマーセット
                        SetPlayPosition(false);

                        // 再生状態は１コマ送りとする。
                        _playSts = PLAY_STATUS_SCENE;

                        // 操作ログ（シーン送り）
                        OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
                    }
                    catch
                    {
                        // 異常動作したら全て停止する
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

        /// <summary>
        /// 逆再生動作
        /// </summary>
        /// <param name="sender">EventHandlerオブジェクト</param>
        /// <param name="e">イベント</param>
        private void picReversePlay_MouseClick(object sender, MouseEventArgs e)
        {
            if ((e == null) || (e.Button == MouseButtons.Left))
            {
                if (uiaImageArea.PlayState != ImageAreaUC2.AreaPlayStatus.Error)
                {
                    APLog.Print("ReportEntryForm", APLog.LogLevel.DEBUG, "picReversePlay_MouseClick()");

                    //再生中以外の場合は実行しない。
                    if ((2 != _flgSelectedPlay) ||
                        (0 == _playSts))
                    {
                        return;
                    }

                    // 再生時刻が、再生スタート時刻よりも後時刻である場合
                    // かつ再生バーが乗っていない。
                    if ((uiaImageArea.Playtime.Gmt <= _datePlayStart) || (trkPlayTime.Value <= 0))
                    {
                        // Reverse modes are refused once the play time is at or before
                        // _datePlayStart or the bar is at 0.
                        return;
                    }

                    try
                    {
                        // リサイズ対応
                        this.Cursor = Cursors.WaitCursor;

                        // 再生状態
                        _playSts = PLAY_STATUS_R_PLAY;

                        // リバース再生
                        uiaImageArea.BackPlay();
                        // Assigning the reverse status clears the pause bit, and the timer keeps
                        // the bar and the start-edge check in step.
                        tmrPlayTime.Start();

                        // 操作ログ（逆再生）
                        OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
                    }
                    catch
                    {
                        // 異常動作したら全て停止する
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

        /// <summary>
        /// 逆再生高速再生動作
        /// </summary>
        /// <param name="sender">EventHandlerオブジェクト</param>
        /// <param name="e">イベント</param>
        private void picReverseHighSpeedPlay_MouseClick(object sender, MouseEventArgs e)
        {
            if ((e == null) || (e.Button == MouseButtons.Left))
            {
                if (uiaImageArea.PlayState != ImageAreaUC2.AreaPlayStatus.Error)
                {
                    APLog.Print("ReportEntryForm", APLog.LogLevel.DEBUG, "picReverseHighSpeedPlay_MouseClick()");

                    //再生中以外の場合は実行しない。
                    if ((2 != _flgSelectedPlay) ||
                        (0 == _playSts))
                    {
                        return;
                    }

                    // 再生時刻が、再生スタート時刻よりも後時刻である場合
                    // かつ再生バーが乗っていない。
                    if ((uiaImageArea.Playtime.Gmt <= _datePlayStart) || (trkPlayTime.Value <= 0))
                    {
                        return;
                    }

                    try
                    {
                        // リサイズ対応
                        this.Cursor = Cursors.WaitCursor;

                        // 再生状態
                        _playSts = PLAY_STATUS_R_HSPLAY;

                        // 逆戻し高速再生
                        uiaImageArea.BackFastPlay();
                        tmrPlayTime.Start();

                        // 操作ログ（逆再生高速再生）
                        OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
                    }
                    catch
                    {
                        // 異常動作したら全て停止する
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

        /// <summary>
        /// 逆再生シーン送り動作
        /// </summary>
        /// <param name="sender">EventHandlerオブジェクト</param>
        /// <param name="e">イベント</param>
        private void picReverseSceneSending_MouseClick(object sender, MouseEventArgs e)
        {
            if ((e == null) || (e.Button == MouseButtons.Left))
            {
                if (uiaImageArea.PlayState != ImageAreaUC2.AreaPlayStatus.Error)
                {
                    APLog.Print("ReportEntryForm", APLog.LogLevel.DEBUG, "picReverseSceneSending_MouseClick()");

                    //再生中以外の場合は実行しない。
                    if ((2 != _flgSelectedPlay) ||
                        (0 == _playSts))
                    {
                        return;
                    }

                    // 再生時刻が、再生スタート時刻よりも後時刻である場合
                    // かつ再生バーが乗っていない。
                    if ((uiaImageArea.Playtime.Gmt <= _datePlayStart) || (trkPlayTime.Value <= 0))
                    {
                        return;
                    }

                    try
                    {
                        // リサイズ対応
                        this.Cursor = Cursors.WaitCursor;

                        // As with forward frame stepping, the timer stays off and the bar updates
                        // once per click. SetPlayPosition sees the status from before
                        // PLAY_STATUS_R_SCENE is assigned.
                        tmrPlayTime.Stop();

                        // 逆戻しコマ送り
                        uiaImageArea.BackFramePlay();

                        // 再生タイマーセット
                        SetPlayPosition(false);

                        // 再生状態
                        _playSts = PLAY_STATUS_R_SCENE;

                        // 操作ログ（逆再生シーン送り）
                        OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
                    }
                    catch
                    {
                        // 異常動作したら全て停止する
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

        /// <summary>
        /// 動画再生中のタイマー制御(再生スライダー、人物位置枠　変更用)
        /// </summary>
        /// <param name="sender">タイマーイベントのあるオブジェクト</param>
        /// <param name="e">EventHandlerオブジェクト</param>
        private void tmrPlayTime_Tick(object sender, EventArgs e)
        {

            // Each tick passes act true, which lets SetPlayPosition stop the timer and pause at a
            // range edge. The UI handlers pass false, which only moves the bar.
            SetPlayPosition(true);
        }

        /// <summary>
        /// 再生タイマーセット
        /// </summary>
        /// <param name="act">true:処理側のタイマ  false:UI側のタイマー</param>
        private void SetPlayPosition(bool act)
        {
            // The play time is read once, so all checks below agree on a single value.
            DateTime playTime = uiaImageArea.Playtime.Gmt;
            long trackBarPos;
            // The bar position is the elapsed time in 100-nanosecond ticks from _datePlayStart.
            // For example, 2.5 seconds after the start gives 25,000,000.
            trackBarPos = playTime.Ticks - _datePlayStart.Ticks;

            // アラーム発生画像枠線表示対応
            if (_alarmBorderDisplayTime != 0)
            {
                // 表示すべき範囲の場合は赤枠表示、そうでないときはグレー枠表示
                if (_datePlayStart.AddSeconds(_playRangeStart * -1) <= playTime && playTime < _datePlayStart.AddSeconds((_playRangeStart * -1) + _alarmBorderDisplayTime))
                {
                    // Subtracting _playRangeStart seconds from _datePlayStart gives back the alarm
                    // time, so the outline is red from the alarm for _alarmBorderDisplayTime
                    // seconds. With -10 and 3, an alarm at 10:00:00 is red from 10:00:00 up to,
                    // but not including, 10:00:03. The colour is set and repainted only when it
                    // changes; a display time of 0 skips this block.
                    if (uiaImageArea.ColorOutLine != 0xFFFF0000)
                    {
                        uiaImageArea.ColorOutLine = 0xFFFF0000;
                        uiaImageArea.Refresh();
                    }
                }
                else
                {
                    // Outside that window the outline returns to grey, again repainting only when
                    // the colour changes.
                    if (uiaImageArea.ColorOutLine != 0xFF5F5F5F)
                    {
                        uiaImageArea.ColorOutLine = 0xFF5F5F5F;
                        uiaImageArea.Refresh();
                    }
                }
            }

            // レポートを再生した際、再生範囲外の場合は再生ボタンを非活性とする
            if (_flgSelectedPlay == 1)
            {
                // This confirms a new selection. A play time no more than 10 seconds before the
                // start or after the end raises the flag to 2 and updates the buttons. Anything
                // further away stops playback, sets the flag to 0 and skips the bar update.
                if ((_datePlayStart.AddSeconds(-10) <= playTime) && (playTime <= _datePlayEnd.AddSeconds(10)))
                {
                    _flgSelectedPlay = 2;
                    SetDispButton();
                }
                else
                {
                    StopPlay();
                    _flgSelectedPlay = 0;
                    return;
                }
            }

            // 実際の値を見て、強制的に再生を停止するか
            // 再生状態が逆再生指定
            // 再生時間が、スタート時間よりも小さい時間
            if (((_playSts & PLAY_DIR_REVERSE) == PLAY_DIR_REVERSE) && playTime.Ticks <= _datePlayStart.Ticks)
            {
                // Reverse edge: once the play time is at or before the start, a timer call stops
                // the timer, pauses and sets the pause bit. A UI call only pins the bar to 0. In
                // both cases the normal bar update below is skipped.
                if (act)
                {
                    // 再生停止
                    tmrPlayTime.Stop();

                    // 一時停止
                    uiaImageArea.Pause();
                    _playSts |= 0x10000;
                }
                // スライダーはスタート位置
                trkPlayTime.Value = 0;
                return;
            }

            // 再生状態が順方向
            // 現サーバー時間が再生終了時間を過ぎた場合
            if (((_playSts & PLAY_DIR_NORMAL) == PLAY_DIR_NORMAL) && _datePlayEnd.Ticks <= playTime.Ticks)
            {
                // The forward edge mirrors the reverse case: once the play time reaches
                // _datePlayEnd, the bar is pinned to its maximum.
                if (act)
                {
                    // 再生停止
                    tmrPlayTime.Stop();

                    // 一時停止
                    uiaImageArea.Pause();
                    _playSts |= 0x10000;
                }

                // スライダーはエンド位置
                trkPlayTime.Value = trkPlayTime.Maximum;
                return;
            }

            try
            {
                // If the tick count cannot be set, for example because it lies outside the bar's
                // Minimum to Maximum range, the exception is caught and playback stopped instead
                // of escaping the tick handler.
                trkPlayTime.Value = (int)trackBarPos;
            }
            catch
            {
                // 停止する
                StopPlay();
            }
        }

        /// <summary>
        /// 再生タイマ−スライダー移動時
        /// </summary>
        /// <param name="sender">MouseClickイベントのあるオブジェクト</param>
        /// <param name="e">EventHandlerオブジェクト</param>
        private void trkPlayTime_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // フォーカスをちらつき上やりにくい。
            lvwReportList.Select();
        }

        /// <summary>
        /// 再生タイマ−スライダーマウス押下時の処理
        /// </summary>
        private void trkPlayTime_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // 再生停止
            tmrPlayTime.Stop();
            // フォーカスをちらつき上やりにくい。
            lvwReportList.Select();
        }

        /// <summary>
        /// 再生タイマ−スライダー移動時
        /// </summary>
        /// <param name="sender">MouseUpイベントのあるオブジェクト</param>
        /// <param name="e">EventHandlerオブジェクト</param>
        private void trkPlayTime_MouseUp(object sender, MouseEventArgs e)
        {

            // Repositioning happens only for a confirmed selection that is playing or paused. On
            // this early return, the timer stopped in trkPlayTime_MouseDown is not restarted.
            if ((2 != _flgSelectedPlay) ||
                (0 == _playSts))
            {
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // 画像表示
                DateTime dateTime = _datePlayStart.AddTicks(trkPlayTime.Value);
                // The bar value is turned back into a time by adding its ticks to _datePlayStart,
                // the inverse of SetPlayPosition. For example, 50,000,000 gives the start plus 5
                // seconds, in the stored zone and summer-time setting.
                AsDateTime asDateTime = new AsDateTime(dateTime, _iTimeZone, _bSummerFlag);

                // Seeking always resumes in plain forward play, dropping any pause, reverse or
                // fast bits.
                _playSts = PLAY_STATUS_PLAY;

                // ワンストローク再生
                OneStrokePlay(_imgInfo, asDateTime, SdSearchStatus.STARTING);
                tmrPlayTime.Start();

                //再生中の電子ズーム設定の値を適用。
                ImageAreaUC2.ElectronicZoomType electronicZoomType = ImageAreaUC2.ElectronicZoomType.OneTimes;

                // OneStrokePlay clears the area, so the zoom is applied again from whichever zoom
                // label shows SELECTED_FORECOLOR. The labels are checked in the order 1x, 2x, 4x,
                // and 1x is used when none matches.
                if (lblElectricZoomX1.ForeColor == SELECTED_FORECOLOR)
                {
                    electronicZoomType = ImageAreaUC2.ElectronicZoomType.OneTimes;
                }
                else if (lblElectricZoomX2.ForeColor == SELECTED_FORECOLOR)
                {
                    electronicZoomType = ImageAreaUC2.ElectronicZoomType.TwoTimes;
                }
                else if (lblElectricZoomX4.ForeColor == SELECTED_FORECOLOR)
                {
                    electronicZoomType = ImageAreaUC2.ElectronicZoomType.FourTimes;
                }
                uiaImageArea.OperatesCameraElectronicZoom(uiaImageArea.SelectPositon, electronicZoomType);
                DispElectricZoomType();

                // 操作ログ（再生タイマー操作後）
                OperationLogWriterLap("OPE_LOG_REP_CLICK_CONTROL", true, true, true);
            }
            catch
            {
                // 異常動作したら全て停止する
                StopPlay();
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// @曜日の表示情報の取得
        /// </summary>
        /// <param name="weekId">@曜日ID</param>
        /// <returns>@曜日</returns>
        private String DispDayOfWeek(int weekId)
        {
            // @取得する@曜日
            string weekNm = "";

            int dispWeekId = weekId;
            
            // Week ids run from 1 for Sunday to 7 for Saturday, unlike System.DayOfWeek, where
            // Sunday is 0. The text comes from the _mainRM resource strings.
            switch (dispWeekId)
            {
                // 日曜日
                case 1:
                    weekNm = _mainRM.GetString("REP_ETC_SUNDAY");
                    break;
                // 月曜日
                case 2:
                    weekNm = _mainRM.GetString("REP_ETC_MONDAY");
                    break;
                // 火曜日
                case 3:
                    weekNm = _mainRM.GetString("REP_ETC_TUESDAY");
                    break;
                // 水曜日
                case 4:
                    weekNm = _mainRM.GetString("REP_ETC_WEDNESDAY");
                    break;
                // 木曜日
                case 5:
                    weekNm = _mainRM.GetString("REP_ETC_THURSDAY");
                    break;
                // 金曜日
                case 6:
                    weekNm = _mainRM.GetString("REP_ETC_FRIDAY");
                    break;
                // 土曜日
                case 7:
                    weekNm = _mainRM.GetString("REP_ETC_SATURDAY");
                    break;
                // Any id outside 1 to 7 is shown as SPACE instead of raising an error.
                default:
                    // おそらくありえないが、表示では、なし。とする。
                    weekNm = SPACE;
                    break;
            }						

            return weekNm;
        }

        /// <summary>
        /// レポート区分の表示情報の取得
        /// </summary>
        /// <param name="reportId">GUIレポートID</param>
        /// <returns>レポート区分</returns>
        private String DispReportId(int reportId)
        {
            String reportNm = SPACE;

            // Only the low 24 bits of the id form the key, so ids that differ only in the top byte
            // share a name. For example, 0x01000005 and 0x00000005 both look up 5. Unknown keys
            // show SPACE.
            if (_contentsRevTable.ContainsKey(reportId & 0xFFFFFF))
            {
                reportNm = (string)_contentsRevTable[reportId & 0xFFFFFF];
            }

            return reportNm;
        }

        /// <summary>
        /// 性別の表示情報の取得
        /// </summary>
        /// <param name="sexId">性別ID</param>
        /// <returns>性別</returns>
        private String DispSexId(int sexId)
        {
            String sexNm = SPACE;

            // The remaining Disp helpers share this pattern: look the id up in its reverse table
            // and fall back to SPACE when the key is absent.
            if (_sexRevTable.ContainsKey(sexId))
            {
                sexNm = (string)_sexRevTable[sexId];
            }

            return sexNm;
        }

        /// <summary>
        /// 年齢の表示情報の取得
        /// </summary>
        /// <param name="ageId">年齢ID</param>
        /// <returns>年齢</returns>
        private String DispAgeId(int ageId)
        {
            String ageNm = SPACE;
            if (_ageRevTable.ContainsKey(ageId))
            {
                // Table values are cast to String, so each reverse table must hold string values
                // for the ids it contains.
                ageNm = (String)_ageRevTable[ageId];
            }

            return ageNm;

        }

        /// <summary>
        /// グループの表示情報の取得
        /// </summary>
        /// <param name="grpId">グループID</param>
        /// <returns>グループ</returns>
        private String DispGroupId(int grpId)
        {
            String grpNm = SPACE;
            if (_groupRevTable.ContainsKey(grpId))
            {
                grpNm = (String)_groupRevTable[grpId];
            }

            return grpNm;
        }

        /// <summary>
        /// 国籍の表示情報の取得
        /// </summary>
        /// <param name="countryId">国籍ID</param>
        /// <returns>国籍</returns>
        private String DispCountryId(int countryId)
        {
            String countryNm = SPACE;
            if (_countryRevTable.ContainsKey(countryId))
            {
                countryNm = (String)_countryRevTable[countryId];
            }

            return countryNm;
        }

        /// <summary>
        /// 検出結果の表示情報の取得
        /// </summary>
        /// <param name="resultId">検出結果ID</param>
        /// <returns>検出結果</returns>
        private String DispResultId(int resultId)
        {
            String resultNm = SPACE;
            if (_resultRevTable.ContainsKey(resultId))
            {
                resultNm = (String)_resultRevTable[resultId];
            }

            return resultNm;
        }

        /// <summary>
        /// 操作ログ記録
        /// </summary>
        /// <param name="logMasseg">logMassege</param>
        /// <param name="equipmentID">機器ID</param>
        /// <param name="cameraID">カメラID</param>
        private void OperationLogWriterLap(String logMasseg, int equipmentID, int cameraID)
        {
            // This overload logs the given ids directly, tagged with FORM_NAME, without reading
            // the image area.
            OperationLogWriter.Write(logMasseg, equipmentID, cameraID, FORM_NAME);
        }

        /// <summary>
        /// 操作ログ記録
        /// </summary>
        /// <param name="logMasseg">logMassege</param>
        /// <param name="equipment">機器情報</param>
        /// <param name="camera">カメラ情報</param>
        /// <param name="allInfo">true:表示されているすべての画像情報 false:選択されている*1*画像情報</param>
        private void OperationLogWriterLap(String logMasseg, bool equipment, bool camera, bool allInfo)
        {
            int getequipmentID = 0;
            int getcameraID = 0;

            // With allInfo true, one entry is written per displayed image, so an empty display
            // writes nothing. The ids are reset to 0 on each pass, so a false flag logs 0 rather
            // than the previous image's id.
            if (allInfo)
            {
                foreach (ImageAreaUC2.ImageInfo imageInfo_Wk in this.uiaImageArea.DisplayedImageInfoInfo)
                {
                    // 情報取る
                    getequipmentID = 0;
                    getcameraID = 0;

                    if (equipment)
                    {
                        getequipmentID = imageInfo_Wk.equipmentID;
                    }
                    if (camera)
                    {
                        getcameraID = imageInfo_Wk.cameraID;
                    }

                    OperationLogWriter.Write(logMasseg, getequipmentID, getcameraID, FORM_NAME);
                }
            }
            else
            {
                // With allInfo false, only the selected area is logged. When the camera flag is
                // set and that area's camera id is 0, no entry is written at all.
                if (equipment)
                {
                    getequipmentID = this.uiaImageArea.SelectAreaInfo.equipmentID;
                }
                if (camera)
                {
                    getcameraID = this.uiaImageArea.SelectAreaInfo.cameraID;
                    // カメラが出ていないパターンの場合は、このログを非表示とする。
                    if (getcameraID == 0)
                    {
                        return;
                    }
                }
                OperationLogWriter.Write(logMasseg, getequipmentID, getcameraID, FORM_NAME);
            }
        }

        /// <summary>
        /// 電子ズーム１倍クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picElectricZoomX1_MouseClick(object sender, MouseEventArgs e)
        {
            if ((e == null) || (e.Button == MouseButtons.Left))
            {
                // The zoom is logged for the selected area before it is applied, and
                // DispElectricZoomType is called afterwards. trkPlayTime_MouseUp later reads the
                // chosen zoom back from the labels' ForeColor.
                OperationLogWriterLap("OPE_LOG_ZOOM_1", true, true, false);
                uiaImageArea.OperatesCameraElectronicZoom(uiaImageArea.SelectPositon, ImageAreaUC2.ElectronicZoomType.OneTimes);
                DispElectricZoomType();
            }
        }

        /// <summary>
        /// 電子ズーム２倍クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picElectricZoomX2_MouseClick(object sender, MouseEventArgs e)
        {
            if ((e == null) || (e.Button == MouseButtons.Left))
            {
                OperationLogWriterLap("OPE_LOG_ZOOM_2", true, true, false);
                uiaImageArea.OperatesCameraElectronicZoom(uiaImageArea.SelectPositon, ImageAreaUC2.ElectronicZoomType.TwoTimes);
                DispElectricZoomType();
            }
        }

        /// <summary>
        /// 電子ズーム４倍クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picElectricZoomX4_MouseClick(object sender, MouseEventArgs e)
        {
            if ((e == null) || (e.Button == MouseButtons.Left))
            {
                // Same log, apply and display sequence as the 1x handler, using FourTimes.
                OperationLogWriterLap("OPE_LOG_ZOOM_4", true, true, false);
                uiaImageArea.OperatesCameraElectronicZoom(uiaImageArea.SelectPositon, ImageAreaUC2.ElectronicZoomType.FourTimes);
                DispElectricZoomType();
            }
        }
        #endregion　// Private Method
    }
}
