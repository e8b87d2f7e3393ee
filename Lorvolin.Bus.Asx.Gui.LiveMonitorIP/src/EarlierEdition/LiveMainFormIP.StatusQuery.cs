/*
 * Polls the selected equipment's status and mirrors it on the main window's status bar by sending
 * window messages to that window, which is looked up by title on each call. When the status query
 * command succeeds, the recorder's StatusInfoData picks the play-state, speed, copy, delete,
 * record, alarm, error, emergency and SD-backup images. When the query fails, the image area's own
 * SD recording state or camera play status is used instead. Both paths share _prevState and
 * _prevSpeed, so a state-change message goes out only when mode or speed differ from the last
 * value sent. checkSD and CheckSdOperation ask the camera info table which SD capabilities a
 * camera's catalog name and version have.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Gui.MainAP.Common;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Camera;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    public partial class LiveMainFormIP : Form
    {
        /// <summary>
        /// 機器の状態を取得し、ステータスバーを更新する
        /// </summary>
        private void GetStatus(int areaMode, bool flgDownloadForm, bool controlPanelChecked, bool audioLivePlay, int soundState, int volume, int volume2317)
        {
            // メインフォームのウィンドウハンドル値を取得
            _hWnd = FindWindow(null, _mainFromName);
            // FindWindow yields 0 when no window has that title. Without a target window none of
            // the later messages could be delivered, so the method leaves at once, and the status
            // bar and the cached _prevState/_prevSpeed keep their values.
            if (_hWnd == 0)
            {
                return;
            }

            // 機器状態照会情報を生成
            QueryCommandParameter queryCommandParameter = new QueryCommandParameter();

            // The id is compared against both 0 and null below, so an area with no equipment
            // assigned resets the bar instead of issuing a status query.
            queryCommandParameter.EquipmentId = this.uiaImageArea.SelectAreaInfo.equipmentID; // 機器ID

            // 機器IDが設定されているか ?
            if (queryCommandParameter.EquipmentId == 0 || queryCommandParameter.EquipmentId == null)
            {
                // With no equipment the bar returns to its initial look, the partial section is
                // shown and the audio icon is hidden, and no command is queried.
                this.InitializeStatusBar();
                this.DisplayPartialStatusBar(true);
                this.NonDisplayAudioIcon();
                return;
            }

            // 機器情報取得
            string iconType = "";
            // IconType selects per-model handling further down: "VI" and "ASR500" hide the partial
            // status bar, and only "ASR500" uses the buffer image for the copy state. The checks
            // are exact, case-sensitive string matches, so any other value takes the default path.
            iconType = EquipmentManager.Instance.GetInfo(this.uiaImageArea.SelectAreaInfo.equipmentID, "IconType", null);

            // レコーダー状態取得
            CommandInfo recorderCommand = CommandManager.Instance.QueryCommand(COMMAND_TYPE_STATUS, queryCommandParameter);

            // 生成成功 ?
            if (recorderCommand.CommandStatus == CommandStatus.Success)
            {
                // Only these two icon types refresh the image area's play state before the status
                // snapshot is read.
                if (iconType == "VI" || iconType == "ASR500") {
                    uiaImageArea.UpdatesPlayState();
                }

                StatusInfoData recorderStatusData = new StatusInfoData();
                IStatus recorderStatus = recorderCommand.Command as IStatus;
                // This snapshot feeds every switch below. A null result takes the else branch,
                // which clears the bar instead.
                recorderStatusData = recorderStatus.AcquisitionRecorderInfo();

                // enable holds what SetRecorderAudioIcon returned. It stays false on the SD
                // playback branch, and a false value hides the audio icon at the end of this
                // block.
                bool enable = false;

                if (recorderStatusData != null)
                {
                    // A change in either mode or speed sends WM_MAIN_C_STATE_CHANGE with the mode
                    // in wParam and the speed in lParam. For example, a previous (1,2) and a
                    // current (1,3) sends (1,3) and caches it, and a repeated (1,3) on the next
                    // poll sends nothing.
                    if (recorderStatusData.PlayMode != this._prevState
                        || recorderStatusData.PlaySpeed != this._prevSpeed)
                    {
                        _sendMessage((IntPtr)_hWnd, WM_MAIN_C_STATE_CHANGE, recorderStatusData.PlayMode, (IntPtr)recorderStatusData.PlaySpeed);
                        // Enhancement visibility follows the state only when EnhanceFunction is in
                        // the option list and the area is in individual mode.
                        if (ConstantManager.OptionList.Contains(OptionFunction.EnhanceFunction)
                            && this.uiaImageArea.AreaMode == ImageAreaUC.AreaModeType.INDIVIDUAL)
                        {
                            this.ChangeStateVisibilityEnhancement(recorderStatusData);
                        }
                        // The cache is written after the message is sent and is shared with the
                        // failed-query path below. Switching between the two sources therefore
                        // still compares against the last pair that was sent.
                        this._prevState = recorderStatusData.PlayMode;
                        this._prevSpeed = recorderStatusData.PlaySpeed;
                    }
                    // SDPlayMode 0 selects the recorder play-state table together with the audio
                    // icon. Any other value selects the SD table in the else branch, which reads
                    // the same mode numbers with different images and leaves enable false.
                    if (recorderStatusData.SDPlayMode == 0)
                    {
                        enable = SetRecorderAudioIcon(recorderStatusData, audioLivePlay, soundState, volume, volume2317);

                        // Modes 1 to 5 each map to their own image, while 0 and any unknown mode
                        // share the stop image 15.
                        switch (recorderStatusData.PlayMode)
                        {
                            case 0://停止
                                _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STATE_IMG, 15, (IntPtr)0);
                                break;
                            case 1://再生
                                _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STATE_IMG, 16, (IntPtr)0);
                                break;
                            case 2://逆転
                                _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STATE_IMG, 17, (IntPtr)0);
                                break;
                            case 3://静止
                                _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STATE_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_AUTO_PATROL, (IntPtr)0);
                                break;
                            case 4://送り
                                _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STATE_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_AUTO_PATROL2, (IntPtr)0);
                                break;
                            case 5://停止待ち
                                _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STATE_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_AUTO_PATROL3, (IntPtr)0);
                                break;
                            default://停止
                                _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STATE_IMG, 15, (IntPtr)0);
                                break;
                        }
                    }
                    else
                    {
                        // Same mode numbers as the recorder table, but these images match the
                        // camera-side table used when the query fails. An SD playback therefore
                        // shows the same image from either source.
                        switch (recorderStatusData.PlayMode)
                        {
                            case 0://停止
                                _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STATE_IMG, 15, (IntPtr)0);
                                break;
                            case 1://再生
                                _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STATE_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_AUTO_PATROL4, (IntPtr)0);
                                break;
                            case 2://再生中（状態）
                                _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STATE_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_AUTO_END, (IntPtr)0);
                                break;
                            case 3://停止中（状態）
                                _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STATE_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_LUMI_DOWN, (IntPtr)0);
                                break;
                            case 4://倒置再生（途中）
                                _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STATE_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_LUMI_NORMAL, (IntPtr)0);
                                break;
                            case 5://倒置再生中（状態）
                                _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STATE_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_LUMI_UP, (IntPtr)0);
                                break;
                            default://停止
                                _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STATE_IMG, 15, (IntPtr)0);
                                break;
                        }
                    }

                    // Speed codes 0 to 7 each pick a step image, and an unknown code falls back to
                    // the image for code 0. The camera-side table further down stops at code 5, so
                    // only this recorder path shows images for codes 6 and 7.
                    switch (recorderStatusData.PlaySpeed)
                    {
                        case 0://再生1/8
                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STEP_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_LUMI_END, (IntPtr)0);
                            break;
                        case 1://再生1/4
                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STEP_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_PRESET, (IntPtr)0);
                            break;
                        case 2://標準
                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STEP_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_PRESET_SAVE, (IntPtr)0);
                            break;
                        case 3://再生高速
                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STEP_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_AUX_OPEN, (IntPtr)0);
                            break;
                        case 4://逆転高速
                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STEP_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_AUX_CLOSE, (IntPtr)0);
                            break;
                        case 5://逆転標準
                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STEP_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_PANTILT_UP, (IntPtr)0);
                            break;
                        case 6://静止高速
                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STEP_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_PANTILT_RUP, (IntPtr)0);
                            break;
                        case 7://静止標準
                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STEP_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_PANTILT_RIGHT, (IntPtr)0);
                            break;
                        default://再生
                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STEP_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_LUMI_END, (IntPtr)0);
                            break;
                    }

                    // ASR500 reports copy through the buffer image message with the fixed values
                    // 57 and 58, and only Copy 1 gives 58. Other models use the copy image
                    // message, and every value except 1 shows the stopped image.
                    if (iconType == "ASR500") {
                        switch (recorderStatusData.Copy)
                        {
                            case 0: //コピー停止
                            default:
                                _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_BUFF_IMG, 57, (IntPtr)0);
                                break;
                            case 1: //コピー中
                                _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_BUFF_IMG, 58, (IntPtr)0);
                                break;
                        }
                    }
                    else
                    {
                        switch (recorderStatusData.Copy)
                        {
                            case 0: //コピー停止
                                _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_COPY_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_PANTILT_RDOWN, (IntPtr)0);
                                break;
                            case 1: //コピー中
                                _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_COPY_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_PANTILT_DOWN, (IntPtr)0);
                                break;
                            default:
                                _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_COPY_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_PANTILT_RDOWN, (IntPtr)0);
                                break;
                        }
                    }
                    // Delete value 1 selects the blinking image; 0 and every other value show the
                    // normal one.
                    switch (recorderStatusData.Delete)
                    {
                        case 0: //通常
                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_DEL_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_PANTILT_LDOWN, (IntPtr)0);
                            break;
                        case 1: //点滅中
                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_DEL_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_PANTILT_LEFT, (IntPtr)0);
                            break;
                        default:
                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_DEL_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_PANTILT_LDOWN, (IntPtr)0);
                            break;
                    }

                    // 複数カメラの場合の録画マークを識別する処理。

                    int cameraCount = this.uiaImageArea.SelectAreaInfo.cameraCH;
                    // 機器がカメラ登録、且つ、複数カメラアップを想定
                    if (cameraCount != 0 && recorderStatusData.RecordChannel.Count >= cameraCount)
                    {
                        // RecordChannel is indexed by cameraCH itself, so cameraCH 2 reads
                        // RecordChannel[2]. Value 0 shows the standby image, and every other
                        // value, listed or not, shows the recording image.
                        switch (recorderStatusData.RecordChannel[cameraCount])
                        {
                            case 0: //録画待機
                                _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_REC_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_PANTILT_LUP, (IntPtr)0);
                                break;
                            case 1: //定時録画中
                                _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_REC_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_PANTILT_XY, (IntPtr)0);
                                break;
                            case 2: //事象録画中
                                _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_REC_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_PANTILT_XY, (IntPtr)0);
                                break;
                            case 3: //モーション録画中
                                _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_REC_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_PANTILT_XY, (IntPtr)0);
                                break;
                            case 4: //非常録画中
                                _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_REC_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_PANTILT_XY, (IntPtr)0);
                                break;
                            default:
                                _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_REC_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_PANTILT_XY, (IntPtr)0);
                                break;
                        }
                    }
                    else
                    {
                        // With no camera channel, or a channel list shorter than cameraCH, the
                        // standby image is shown and a line is written to the console.
                        _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_REC_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_PANTILT_LUP, (IntPtr)0);
                        // 関数にDebugPruritを入れていないため、入れました。
                        // for Debug
                        Console.WriteLine("カメラDHが0ですよ。（異常）");
                    }

                    // Alarm 0 shows one image; 1, 2 and any other value all show the other.
                    switch (recorderStatusData.Alarm)
                    {
                        // アラームステータスの値が取れたときの動作
                        // （ウィンドウをアクティブにしたとき、ステータスバーの表示等）
                        case 0: //正常
                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_ALARM_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_PANTILT_PAD_END, (IntPtr)0);
                            break;
                        case 1: //異常
                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_ALARM_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_PANTILT_END, (IntPtr)0);
                            break;
                        case 2: //通常
                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_ALARM_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_PANTILT_END, (IntPtr)0);
                            break;
                        default:
                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_ALARM_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_PANTILT_END, (IntPtr)0);
                            break;
                    }

                    // Only Err 1 shows the error image; every other value shows the normal one.
                    switch (recorderStatusData.Err)
                    {
                        case 0:// 通常
                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_ERR_IMG, LiveMainFormIP.WMP_PLAY_SEARCH_DATA, (IntPtr)0);
                            break;
                        case 1:// エラー
                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_ERR_IMG, LiveMainFormIP.WMP_MAIN_P_JUDGE_IMAEG, (IntPtr)0);
                            break;
                        default:
                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_ERR_IMG, LiveMainFormIP.WMP_PLAY_SEARCH_DATA, (IntPtr)0);
                            break;
                    }

                    // The flag is narrowed so the main window receives exactly 1 or 0. Any value
                    // other than 1 counts as off.
                    if (recorderStatusData.EmergencyRecord == 1)
                    {
                        _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_EMR_REC, 1, (IntPtr)0);
                    }
                    else
                    {
                        _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_EMR_REC, 0, (IntPtr)0);
                    }

                    //手動録画の権限が存在する・しないで表示。
                    if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_MANUALRECORDING))
                    {
                        // With the manual recording permission and SDRecordButton 1, ImageData 0
                        // hides the backup image and reports data state 0. Any other ImageData
                        // shows the image and reports 1, and the backup control is switched on in
                        // both cases.
                        if (recorderStatusData.SDRecordButton == 1)
                        {
                            if (recorderStatusData.ImageData == 0)
                            {
                                //非表示
                                _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_SD_BKUP_IMG, LiveMainFormIP.WMP_MAIN_C_GET_CAMERA_TEXT, (IntPtr)0);
                                _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SD_DATA_STATE, 0, (IntPtr)0);
                            }
                            else
                            {
                                //表示
                                _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_SD_BKUP_IMG, LiveMainFormIP.WMP_MAIN_P_SET_CAMERA_TEXT, (IntPtr)0);
                                _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SD_DATA_STATE, 1, (IntPtr)0);
                            }
                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SD_BUCKUP_STATE, 1, (IntPtr)0);
                        }
                        else
                        {
                            // SDRecordButton values other than 1 switch the backup control off,
                            // and no image or data state is sent.
                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SD_BUCKUP_STATE, 0, (IntPtr)0);
                        }
                    }
                    else
                    {
                        // Without the manual recording permission the backup control is off
                        // whatever SDRecordButton holds.
                        _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SD_BUCKUP_STATE, 0, (IntPtr)0);
                    }

                    // ライブで且つ個別則時、音声緊急ダウンロードが可能
                    if (recorderStatusData.LivePlay == 1
                        && areaMode == 0
                        && !flgDownloadForm)
                    {
                        // The download menu is enabled only when the recorder reports live play,
                        // areaMode is 0, no download form is open and the control panel box is
                        // checked. Nothing in this method disables it again.
                        if (controlPanelChecked)
                        {
                            cmnDownload.Enabled = true;
                        }
                    }

                    // The partial section is hidden for the two special icon types and shown for
                    // every other model.
                    if (iconType == "ASR500"
                        || iconType == "VI")
                    {
                        DisplayPartialStatusBar(false);
                    }
                    else
                    {
                        DisplayPartialStatusBar(true);
                    }

                    // A false enable means no audio icon was shown by SetRecorderAudioIcon or the
                    // SD branch ran, so the icon is hidden.
                    if (!enable)
                    {
                        NonDisplayAudioIcon();
                    }
                }
                else
                {
                    // A successful command with no status data clears the bar but keeps the same
                    // per-model partial layout and hides the audio icon.
                    this.InitializeStatusBar();

                    if (iconType == "ASR500"
                        || iconType == "VI")
                    {
                        DisplayPartialStatusBar(false);
                    }
                    else
                    {
                        DisplayPartialStatusBar(true);
                    }
                    this.NonDisplayAudioIcon();
                }

                // The references are cleared at the end of the block; no later step reads them.
                recorderStatusData = null;
                recorderStatus = null;
            }
            else
            {
                // When the status command does not succeed, the display falls back to the image
                // area. It uses the SD recording state while a search is pending, and otherwise
                // the camera play status at the selected position.
                this.InitializeStatusBar();

                // Both start at 0 and stay 0 on the search-wait branch, so the change check below
                // compares (0,0) there.
                int playMode = 0;
                int playSpeed = 0;
                if (this.uiaImageArea.PlayState == ImageAreaUC.PlayStateType.WAITSERACH)
                {
                    // If SD status cannot be queried for this equipment, the partial bar is hidden
                    // and only the stop image is sent.
                    if (uiaImageArea.CheckSDStatusCommand(this.uiaImageArea.SelectAreaInfo.equipmentID))
                    {
                        bool enable = false;

                        // SD高画質機かどうか
                        bool sdEnable = false; // SD高画質機か
                        bool stream2 = false; // SD液晶対応機か

                        // checkSD only ever sets its flags to true, so they must start false, as
                        // they do here.
                        checkSD(this.uiaImageArea.SelectAreaInfo.equipmentID, ref sdEnable, ref stream2);

                        if (sdEnable)
                        {
                            int sdRecoding = 0;
                            int sdRecoding2 = 0;
                            this.uiaImageArea.GetPastSDStatusSelectArea(1, ref sdRecoding);
                            this.uiaImageArea.GetPastSDStatusSelectArea(2, ref sdRecoding2);

                            // On SD-capable cameras the second partial section is hidden and the
                            // record section is shown. Only the record image below is updated.
                            this.DisplayPartial2StatusBar(false);
                            this.DisplayRecStatusBar(true);

                            // SD録画の判定
                            int SDRecordingState = 0;
                            int SDRecordingState2 = 0;
                            // Without stream2 only SD slot 1 is read, and the stored past status
                            // for slot 2 is reset to 0.
                            if (!stream2)
                            {
                                this.uiaImageArea.GetSDRecordingStateSelectArea(1, ref SDRecordingState);
                                // The error codes are tested first, so they count as not recording
                                // whatever bits they carry.
                                if (SDRecordingState == SD_REC_HEADER_INFO_ERROR || SDRecordingState == SD_REC_OTHER_ERROR)
                                {
                                    // 録画ヘッダ異常、その他エラーの場合、録画していないと見なす。
                                    enable = false;
                                }
                                else if ((SDRecordingState & 14) != 0)
                                {
                                    // The mask 14 is binary 1110, so any of bits 1 to 3 means
                                    // recording. For example, state 2 gives 2 & 14 = 2 and shows
                                    // the recording image, while state 1 gives 1 & 14 = 0 and does
                                    // not.
                                    enable = true;
                                }
                                // The current state is stored as slot 1's past status, and slot 2
                                // is stored as 0.
                                this.uiaImageArea.SetPastSDStatusSelectArea(1, SDRecordingState);
                                this.uiaImageArea.SetPastSDStatusSelectArea(2, 0);
                            }
                            else
                            {
                                // With stream2 both slots are read. An error in either slot forces
                                // not recording; otherwise recording in either slot is enough. For
                                // example, slot 1 at 4 and slot 2 at 0 give 4 & 14 = 4, which
                                // counts as recording.
                                this.uiaImageArea.GetSDRecordingStateSelectArea(1, ref SDRecordingState); // SD1
                                this.uiaImageArea.GetSDRecordingStateSelectArea(2, ref SDRecordingState2); // SD2
                                if (SDRecordingState == SD_REC_HEADER_INFO_ERROR || SDRecordingState == SD_REC_OTHER_ERROR ||
                                    SDRecordingState2 == SD_REC_HEADER_INFO_ERROR || SDRecordingState2 == SD_REC_OTHER_ERROR)
                                {
                                    // 録画ヘッダ異常、その他エラーの場合、録画していないと見なす。
                                    enable = false;
                                }
                                else if ((SDRecordingState & 14) != 0 || (SDRecordingState2 & 14) != 0)
                                {
                                    enable = true;
                                }

                                // Both current states are stored as the past statuses for their
                                // slots.
                                this.uiaImageArea.SetPastSDStatusSelectArea(1, SDRecordingState);
                                this.uiaImageArea.SetPastSDStatusSelectArea(2, SDRecordingState2);
                            }

                            if (enable)
                            {
                                // These two sends go through SendMessage directly, while the rest
                                // of the method uses _sendMessage.
                                SendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_REC_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_PANTILT_XY, (IntPtr)0);
                            }
                            else
                            {
                                SendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_REC_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_PANTILT_LUP, (IntPtr)0);
                            }
                        }
                        else
                        {
                            // A camera that is not SD-capable only hides the partial section, and
                            // no record image is sent.
                            this.DisplayPartialStatusBar(false);
                        }
                    }
                    else
                    {
                        DisplayPartialStatusBar(false);
                    }
                    // Every search-wait case ends with the stop image, after any SD record
                    // handling.
                    _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STATE_IMG, 15, (IntPtr)0);
                }
                else
                {
                    // Outside search wait the partial bar is hidden, and playMode and playSpeed
                    // are filled by ref from the camera at SelectPositon.
                    DisplayPartialStatusBar(false);
                    this.uiaImageArea.GetCameraPlayStatus(this.uiaImageArea.SelectPositon, ref playMode, ref playSpeed);
                    switch (playMode)
                    {
                        case 0://停止
                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STATE_IMG, 15, (IntPtr)0);
                            break;
                        case 1://再生
                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STATE_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_AUTO_PATROL4, (IntPtr)0);
                            break;
                        case 2://再生中（状態）
                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STATE_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_AUTO_END, (IntPtr)0);
                            break;
                        case 3://停止中（状態）
                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STATE_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_LUMI_DOWN, (IntPtr)0);
                            break;
                        case 4://倒置再生（途中）
                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STATE_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_LUMI_NORMAL, (IntPtr)0);
                            break;
                        case 5://倒置再生中（状態）
                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STATE_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_LUMI_UP, (IntPtr)0);
                            break;
                        default://停止
                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STATE_IMG, 15, (IntPtr)0);
                            break;
                    }

                    // Only codes 0 to 5 have images here; 6, 7 and any other code fall back to the
                    // image for code 0.
                    switch (playSpeed)
                    {
                        case 0://再生1/8
                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STEP_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_LUMI_END, (IntPtr)0);
                            break;
                        case 1://再生1/4
                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STEP_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_PRESET, (IntPtr)0);
                            break;
                        case 2://標準
                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STEP_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_PRESET_SAVE, (IntPtr)0);
                            break;
                        case 3://再生高速
                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STEP_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_AUX_OPEN, (IntPtr)0);
                            break;
                        case 4://逆転高速
                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STEP_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_AUX_CLOSE, (IntPtr)0);
                            break;
                        case 5://逆転標準
                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STEP_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_PANTILT_UP, (IntPtr)0);
                            break;
                        default://再生
                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_STEP_IMG, LiveMainFormIP.WMP_MAIN_P_CAM_LUMI_END, (IntPtr)0);
                            break;
                    }
                }

                // This is the same change check as the recorder path, with the same shared cache,
                // so a return to (0,0) after playback is also announced.
                if (playMode != this._prevState
                        || playSpeed != this._prevSpeed)
                {
                    _sendMessage((IntPtr)_hWnd, WM_MAIN_C_STATE_CHANGE, playMode, (IntPtr)playSpeed);
                    if (ConstantManager.OptionList.Contains(OptionFunction.EnhanceFunction)
                        && this.uiaImageArea.AreaMode == ImageAreaUC.AreaModeType.INDIVIDUAL)
                    {
                        // No recorder snapshot exists on this path, so one is built carrying
                        // SDPlayMode 1 and the camera's mode and speed. All other fields keep
                        // their defaults.
                        StatusInfoData recorderStatusData = new StatusInfoData();

                        recorderStatusData.SDPlayMode = 1;
                        recorderStatusData.PlayMode = playMode;
                        recorderStatusData.PlaySpeed = playSpeed;

                        this.ChangeStateVisibilityEnhancement(recorderStatusData);
                    }
                    this._prevState = playMode;
                    this._prevSpeed = playSpeed;
                }

                // Runs on every failed-query poll once the bar is updated, passing the audio
                // arguments on. The recorder path handles audio through SetRecorderAudioIcon
                // instead.
                QueryCommandGetIndependentCameraStatus(audioLivePlay, soundState, volume, volume2317);
            }
            recorderCommand = null;
        }

        /// <summary>
        /// SD高画質機かどうか.
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="sdEnable">SD高画質機かどうか</param>
        /// <param name="stream2">SD液晶かどうか</param>
        private void checkSD(int equipmentId, ref bool sdEnable, ref bool stream2)
        {
            string catalogName = "";
            string version = "";

            // CommandInfoオブジェクトを生成
            FW.Common.CommandInfo info;
            // The camera info command is requested with no parameter. A null result or a
            // non-success status leaves both flags unchanged, and only the log lines run.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out info);

            if (info != null && info.CommandStatus == CommandStatus.Success)
            {
                // カメラ情報テーブルインターフェイスを生成
                ICameraInfo dataReader = (ICameraInfo)info.Command;

                Collection<CameraModel> list = new Collection<CameraModel>();
                // Only a return of 0 lets the camera list be walked.
                if (dataReader.GetCameraList(equipmentId, out list) == 0)
                {
                    // The loop breaks after its first element, so only the equipment's first
                    // camera is judged. An empty list leaves catalogName and version empty for the
                    // log lines.
                    foreach (CameraModel listElement in list) 
                    {
                        catalogName = listElement.DispCatalogName;
                        version = listElement.VersionNo;
                        // SD quality needs both SD play and the SD recording meta type for this
                        // catalog name and version. stream2 is tested on its own, so a camera can
                        // have stream2 without sdEnable.
                        if (Logic.Equipments.Common.CapabilityInfoCommon.CheckSDPlay(catalogName, version)
                            && Logic.Equipments.Common.CapabilityInfoCommon.CheckMetaTypeSdrec(catalogName, version))
                        {
                            sdEnable = true;
                        }

                        if (Logic.Equipments.Common.CapabilityInfoCommon.CheckSDStream2(catalogName, version))
                        {
                            stream2 = true;
                        }
                        break; // 最初のカメラIDだけを判断
                    }
                }
            }

            // The debug lines include the examined camera's catalog name and version, or empty
            // text when no camera was read.
            if (!(sdEnable))
            {
                // SD高画質機能ではない場合、SDの情報は取れない。
                APLog.Print("LiveMainFormIP", APLog.LogLevel.Debug, "checkSD() SD Status doesn't exist. " + catalogName + ", Version = " + version);
            }

            if (!(stream2))
            {
                // Stream2対応車種は無いです。
                APLog.Print("LiveMainFormIP", APLog.LogLevel.Debug, "checkSD() SD stream2 doesn't exist. " + catalogName + ", Version = " + version);
            }
        }

        /// <summary>
        /// SD操作の録画ボタンを表示するかどうか
        /// </summary>
        /// <returns>表示すべきフラグ true 表示, false 非表示</returns>
        private bool CheckSdOperation(ImageAreaUC.ImageInfo imageInfo)
        {
            // sdOther starts false, so an equipment type other than 1 or any failed lookup hides
            // the SD record button.
            bool sdOther = false;
            if (imageInfo.equipmentType == 1)
            {
                // CapabilityInfo must be exactly the string "True". When it is, the answer comes
                // only from the camera's catalog name and version, and SDMemoryCardDownload is not
                // consulted even if the camera lookup fails.
                if ("True" ==
                    EquipmentManager.Instance.GetInfo(imageInfo.equipmentID, "CapabilityInfo", null))
                {
                    // CommandInfoオブジェクトを生成
                    FW.Common.CommandInfo info;
                    PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out info);

                    if (info != null && info.CommandStatus == CommandStatus.Success)
                    {
                        // カメラ情報テーブルインターフェイスを生成
                        ICameraInfo dataReader = (ICameraInfo)info.Command;

                        CameraModel camera;
                        // The camera is found by the area's cameraID rather than through the
                        // equipment's camera list as in checkSD. A non-zero return leaves sdOther
                        // false.
                        if (dataReader.GetCameraInfo(imageInfo.cameraID, out camera) == 0)
                        {
                            sdOther = Logic.Equipments.Common.CapabilityInfoCommon.CheckSDInfomation(camera.DispCatalogName, camera.VersionNo);
                        }
                    }
                }
                // SDカード機能あり 且つ E-OPアップ
                else if ("True" ==
                    EquipmentManager.Instance.GetInfo(imageInfo.equipmentID, "SDMemoryCardDownload", null))
                {
                    // Without capability info, an exact "True" in SDMemoryCardDownload is enough
                    // on its own to show the button.
                    sdOther = true;
                }
            }
            return sdOther;
        }

    }
}
