/*
 * Builds the status-bar notification for the selected image area and pushes related display states
 * to connected clients. GetStatus first queries the selected equipment's status command. On
 * success it maps the recorder's StatusInfoData fields to display codes in the ref
 * ClGetStatusNtyData. If the command fails, it falls back to the image area control's own play
 * state and SD recording checks. Display toggles go out through helpers that each broadcast a
 * ClStateNtyData to every entry of ServerImpl.Clients on a new thread. The fields _prevState and
 * _prevSpeed hold the last play mode and speed, and ChangeStateVisibilityEnhancement reads them
 * before GetStatus overwrites them.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using static Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC;
using OperationDataModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// ﾗｲﾌﾞ監視メインクラス。
    /// </summary>
    public partial class LiveMainFormIP : Form
    {
        /// <summary>
        /// ステータスで表示して欲しい情報を返す。
        /// </summary>
        /// <param name="res">表示する内容</param>
        /// <param name="areaMode">表示モード</param>
        /// <param name="flgDownloadForm">エクスポート設定フォーム分割表示フラグ</param>
        /// <param name="controlPanelChecked">コントロールパネル分割表示フラグ</param>
        /// <param name="audioLivePlay">音声ライブ再生可能であるか？</param>
        /// <param name="soundState">表示するアイコンの状態</param>
        /// <param name="volume">音量調整値</param>
        /// <param name="volume2317">音量調整値2317</param>
        private void GetStatus(ref ClGetStatusNtyData res, int areaMode, bool flgDownloadForm, bool controlPanelChecked, bool audioLivePlay, int soundState, int volume, int volume2317)
        {
            // The query carries only the selected area's equipment id; an id of 0 skips every
            // query and resets the status bar in the final else branch.
            QueryCommandParameter query = new QueryCommandParameter();
            ClVolumeNtyData volumeInfo = new ClVolumeNtyData();
            query.EquipmentId = uiaImageArea.SelectAreaInfo.equipmentID;
            if(query.EquipmentId != 0)
            {
                string iconType = "";
                // The icon type string from EquipmentManager drives three later choices:
                // refreshing the play state, whether copy status goes to res.buff or res.copy, and
                // whether the partial status bar is shown.
                iconType = EquipmentManager.Instance.GetInfo(uiaImageArea.SelectAreaInfo.equipmentID, "IconType", null);
                // A successful status command takes the recorder path below; any other
                // CommandStatus takes the camera-side fallback path further down.
                CommandInfo info = CommandManager.Instance.QueryCommand(COMMAND_TYPE_STATUS, query);
                if (info.CommandStatus == CommandStatus.Success)
                {
                    // For these two icon types the image area's play state is refreshed before the
                    // recorder information is read.
                    if (iconType == "VI" || iconType == "ASR500")
                    {
                        uiaImageArea.UpdatesPlayState();
                    }
                    StatusInfoData sendData = new StatusInfoData();
                    // The command object is cast to IStatus; a null result from
                    // AcquisitionRecorderInfo sends control to the else branch that resets the bar
                    // and hides the audio icon.
                    sendData = ((IStatus)info.Command).AcquisitionRecorderInfo();
                    // Stays false unless SetRecorderAudioIcon runs and reports that it handled the
                    // icon; a false value hides the audio icon near the end of this branch.
                    bool isRecorderAudioState = false;
                    if (sendData != null)
                    {
                        // res.playMode and res.playSpeed are filled only when mode or speed
                        // differs from the last values seen, so they carry a value only on a
                        // change.
                        if (sendData.PlayMode != _prevState ||
                            sendData.PlaySpeed != _prevSpeed)
                        {
                            res.playMode = sendData.PlayMode;
                            res.playSpeed = sendData.PlaySpeed;
                            // 視認性向上機能
                            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VisibilityEnhancement) 
                                && (uiaImageArea.AreaMode == 0))
                            {
                                // This is called before _prevState and _prevSpeed are overwritten,
                                // because ChangeStateVisibilityEnhancement compares the new status
                                // against the previous values to detect leaving a fast or special
                                // mode.
                                ChangeStateVisibilityEnhancement(sendData);
                            }
                            _prevState = sendData.PlayMode;
                            _prevSpeed = sendData.PlaySpeed;
                        }
                        // Two tables map PlayMode to res.state depending on SDPlayMode: mode 0 and
                        // unknown modes give 15 in both. For example, PlayMode 3 gives 18 with SD
                        // play off and 23 with it on.
                        if (sendData.SDPlayMode == 0)  // SD再生モードがオフの場合
                        {
                            // Audio icon handling runs only with SD play off; with SD play on
                            // isRecorderAudioState stays false, so the audio icon is hidden
                            // further down.
                            isRecorderAudioState = SetRecorderAudioIcon(sendData, audioLivePlay, soundState,volume,volume2317);
                            switch (sendData.PlayMode)
                            {
                                case 0:
                                    res.state = 15;
                                    break;
                                case 1:
                                    res.state = 16;
                                    break;
                                case 2:
                                    res.state = 17;
                                    break;
                                case 3:
                                    res.state = 18;
                                    break;
                                case 4:
                                    res.state = 19;
                                    break;
                                case 5:
                                    res.state = 20;
                                    break;
                                default:
                                    res.state = 15;
                                    break;
                            }
                        }
                        else // SD再生モードがオンの場合
                        {
                            switch (sendData.PlayMode)
                            {
                                case 0:
                                    res.state = 15;
                                    break;
                                case 1:
                                    res.state = 21;
                                    break;
                                case 2:
                                    res.state = 22;
                                    break;
                                case 3:
                                    res.state = 23;
                                    break;
                                case 4:
                                    res.state = 24;
                                    break;
                                case 5:
                                    res.state = 25;
                                    break;
                                default:
                                    res.state = 15;
                                    break;
                            }

                        }
                        // Speeds 0 to 7 map to 26 plus the speed, and any other value gives 26.
                        // For example, PlaySpeed 4 gives 30 and PlaySpeed 9 gives 26.
                        switch (sendData.PlaySpeed)
                        {
                            case 0:
                                res.step = 26;
                                break;
                            case 1:
                                res.step = 27;
                                break;
                            case 2:
                                res.step = 28;
                                break;
                            case 3:
                                res.step = 29;
                                break;
                            case 4:
                                res.step = 30;
                                break;
                            case 5:
                                res.step = 31;
                                break;
                            case 6:
                                res.step = 32;
                                break;
                            case 7:
                                res.step = 33;
                                break;
                            default:
                                res.step = 26;
                                break;
                        }
                        // コピー
                        if (iconType == "ASR500")
                        {
                            int exportStatus = sendData.Copy;
                            if (exportStatus == 1)
                            {
                                res.buff = 58;
                            }
                            else
                            {
                                res.buff = 57;
                            }
                        }
                        else
                        {
                            switch (sendData.Copy)
                            {
                                case 0:
                                    res.copy = 34;
                                    break;
                                case 1:
                                    res.copy = 35;
                                    break;
                                default:
                                    res.copy = 34;
                                    break;
                            }
                        }
                        
                        // Delete 1 gives 37; 0 and any other value give 36.
                        switch (sendData.Delete)
                        {
                            case 0:
                                res.dell = 36;
                                break;
                            case 1:
                                res.dell = 37;
                                break;
                            default:
                                res.dell = 36;
                                break;
                        }
                        // The selected area's camera channel indexes RecordChannel. Channel 0, or
                        // a channel greater than the list count, gives res.rec 38 and writes a
                        // message to the console instead.
                        int cameraDH = uiaImageArea.SelectAreaInfo.cameraCH;
                        int dhCount = sendData.RecordChannel.Count;
                        if (cameraDH != 0 && dhCount >= cameraDH)
                        {
                            // Only a recorded value of 0 gives 38; values 1 to 4 and any other
                            // value all give 39.
                            switch (sendData.RecordChannel[cameraDH])
                            {
                                case 0:
                                    res.rec = 38;
                                    break;
                                case 1:
                                    res.rec = 39;
                                    break;
                                case 2:
                                    res.rec = 39;
                                    break;
                                case 3:
                                    res.rec = 39;
                                    break;
                                case 4:
                                    res.rec = 39;
                                    break;
                                default:
                                    res.rec = 39;
                                    break;
                            }
                        }
                        else
                        {
                            res.rec = 38;
                            System.Console.WriteLine("カメラDHが0ですよ。（異常）");

                        }
                        // Alarm 0 gives 40 and every other value gives 41. Below, Err 1 gives 43
                        // and every other value gives 42.
                        switch (sendData.Alarm)
                        {
                            case 0:
                                res.alarm = 40;
                                break;
                            case 1:
                                res.alarm = 41;
                                break;
                            case 2:
                                res.alarm = 41;
                                break;
                            default:
                                res.alarm = 41;
                                break;
                        }
                        switch (sendData.Err)
                        {
                            case 0:
                                res.err = 42;
                                break;
                            case 1:
                                res.err = 43;
                                break;
                            default:
                                res.err = 42;
                                break;
                        }

                        //E録
						if (sendData.EmergencyRecord == 1)
							res.emr = 1;
						else
							res.emr = 0;   

                        // Without permission for the manual recording category, the SD backup
                        // display is broadcast as hidden (Param 0) and res.SdBuckup is not set.
                        if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_MANUALRECORDING))
                        {
                            // With the SD record button at 1, the backup state is broadcast as
                            // Param 0 with code 44 when ImageData is 0, and as Param 1 with code
                            // 45 otherwise. The backup display is then shown with Param 1; a
                            // button value other than 1 hides it.
                            if (sendData.SDRecordButton == 1)
                            {
                                if (sendData.ImageData == 0)
                                {
                                    res.SdBuckup = 44;
                                    // Each broadcast runs on its own new thread so the client
                                    // calls do not hold up this method. The try sits inside the
                                    // loop, so a failing client is logged and the remaining
                                    // clients are still notified.
                                    System.Threading.Thread thr = new System.Threading.Thread(() =>
                                    {
                                        ClStateNtyData sdBackupText = new ClStateNtyData();
                                        sdBackupText.Param = 0;
                                        // 受信しているクライアントに対して
                                        foreach (var client in ServerImpl.Clients)
                                        {
                                            // 一斉送信する。
                                            try
                                            {
                                                client.ClStateNty(ClStateNtyData.StateType.StateSdBuckup, sdBackupText);
                                            }
                                            catch (Exception ex)
                                            {
                                                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] GetStatus()" + ex.Message);
                                            }
                                        }
                                    });
                                    thr.Start();
                                }
                                else
                                {
                                    res.SdBuckup = 45;
                                    System.Threading.Thread thr = new System.Threading.Thread(() =>
                                    {
                                        ClStateNtyData sdBackupText = new ClStateNtyData();
                                        sdBackupText.Param = 1;
                                        // 受信しているクライアントに対して
                                        foreach (var client in ServerImpl.Clients)
                                        {
                                            // 一斉送信する。
                                            try
                                            {
                                                client.ClStateNty(ClStateNtyData.StateType.StateSdBuckup, sdBackupText);
                                            }
                                            catch (Exception ex)
                                            {
                                                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] GetStatus()" + ex.Message);
                                            }
                                        }
                                    });
                                    thr.Start();
                                }
                                // The display flag goes out on a separate thread from the state
                                // broadcast above, so nothing orders the two notifications
                                // relative to each other.
                                System.Threading.Thread thr2 = new System.Threading.Thread(() =>
                                {
                                    ClStateNtyData SdBuckupDisplay = new ClStateNtyData();
                                    SdBuckupDisplay.Param = 1;
                                    // 受信しているクライアントに対して
                                    foreach (var client in ServerImpl.Clients)
                                    {
                                        // 一斉送信する。
                                        try
                                        {
                                            client.ClStateNty(ClStateNtyData.StateType.StateSdBuckupDisplay, SdBuckupDisplay);
                                        }
                                        catch (Exception ex)
                                        {
                                            APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] GetStatus()" + ex.Message);
                                        }
                                    }
                                });
                                thr2.Start();
                            }
                            else
                            {
                                System.Threading.Thread thr2 = new System.Threading.Thread(() =>
                                {
                                    ClStateNtyData SdBuckupDisplay = new ClStateNtyData();
                                    SdBuckupDisplay.Param = 0;
                                    // 受信しているクライアントに対して
                                    foreach (var client in ServerImpl.Clients)
                                    {
                                        // 一斉送信する。
                                        try
                                        {
                                            client.ClStateNty(ClStateNtyData.StateType.StateSdBuckupDisplay, SdBuckupDisplay);
                                        }
                                        catch (Exception ex)
                                        {
                                            APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] GetStatus()" + ex.Message);
                                        }
                                    }
                                });
                                thr2.Start();
                            }
                        }
                        else
                        {
                            System.Threading.Thread thr = new System.Threading.Thread(() =>
                            {
                                ClStateNtyData SdBuckupDisplay = new ClStateNtyData();
                                SdBuckupDisplay.Param = 0;
                                // 受信しているクライアントに対して
                                foreach (var client in ServerImpl.Clients)
                                {
                                    // 一斉送信する。
                                    try
                                    {
                                        client.ClStateNty(ClStateNtyData.StateType.StateSdBuckupDisplay, SdBuckupDisplay);
                                    }
                                    catch (Exception ex)
                                    {
                                        APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] GetStatus()" + ex.Message);
                                    }
                                }
                            });
                            thr.Start();
                        }
                        //外部出力
                        if ((sendData.LivePlay == 1)
                            && (areaMode == 0)
                            && (flgDownloadForm == false)
                            && controlPanelChecked)
                        {
                            // The download menu items are enabled only when live play is 1, area
                            // mode is 0, the download form is not split and the control panel is
                            // checked. Nothing in this method disables them.
                            this.cmnDownload.Enabled = true;
                            this.cmnQuickDownload.Enabled = true;
                            this.cmnQuickDownloadAll.Enabled = true;
                        }
                        // The two icon types tested at the top hide the step, copy and rec texts
                        // (Param 0); every other type shows them.
                        if (iconType == "ASR500" || iconType == "VI")
                        {
                            DisplayPartialStatusBar(false);
                        }
                        else
                        {
                            DisplayPartialStatusBar(true);
                        }
                        // A false result means SetRecorderAudioIcon either was not called or did
                        // not handle the icon, so the audio icon is hidden here.
                        if (!isRecorderAudioState)
                        {
                            NonDisplayAudioIcon();
                        }
                    }
                    else
                    {
                        // With no recorder data the bar is reset to its initial codes. The same
                        // partial-bar rule by icon type applies, and the audio icon is hidden.
                        InitializeStatusBar(ref res);
                        if (iconType == "ASR500" || iconType == "VI")
                        {
                            DisplayPartialStatusBar(false);
                        }
                        else
                        {
                            DisplayPartialStatusBar(true);
                        }
                        NonDisplayAudioIcon();
                    }
                    sendData = null;
                }
                else
                {
                    // On a failed status command the fields are reset first, and the branches
                    // below overwrite state, step and rec from the camera side.
                    InitializeStatusBar(ref res);
                    // In the Search branch these stay 0, so the change check after it compares
                    // mode 0 and speed 0 against the previous values.
                    int sPlayMode = 0;
                    int sPlaySpeed = 0;
                    // In Search play state, res.state always ends as 15, and the SD checks only
                    // decide the rec code and which texts are shown.
                    if (uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Search)
                    {
                        // checkSD only ever sets its ref flags to true, which is why both start
                        // false here.
                        if (uiaImageArea.CheckSDStatusCommand(uiaImageArea.SelectAreaInfo.equipmentID) == true)
                        {
                            bool flgSdRec = false;
                            bool flgSdPlay = false;
                            bool flgStream2 = false;
                            checkSD(uiaImageArea.SelectAreaInfo.equipmentID, ref flgSdPlay, ref flgStream2);

                            //SD再生モードがONの場合
                            if (flgSdPlay)
                            {
                                int sdCameraPlayMode1 = 0;
                                int sdCameraPlayMode2 = 0;
                                // The past SD statuses for streams 1 and 2 of the selected area
                                // are read into these locals before the new statuses replace them
                                // below.
                                uiaImageArea.GetPastSDStatusSelectArea(1, ref sdCameraPlayMode1);
                                uiaImageArea.GetPastSDStatusSelectArea(2, ref sdCameraPlayMode2);
                                // 画像エリアのステータスバー表示制御（部分画像1,2非表示）
                                DisplayPartial2StatusBar(false);
                                // 画像エリアのステータスバー表示制御（録画情報）
                                DisplayRecStatusBar(true);

                                int sdStatus1 = 0;
                                int sdStatus2 = 0;
                                // With a single stream only stream 1 is checked. With stream 2, an
                                // error on either stream clears the flag, and recording on either
                                // stream sets it.
                                if (flgStream2 == false)
                                {
                                    uiaImageArea.GetSDRecordingStateSelectArea(1, ref sdStatus1);
                                    // Error codes are tested before the bit test, so an error
                                    // value never counts as recording. Mask 14 tests the bits
                                    // worth 2, 4 and 8: for example, status 4 gives 4 & 14 = 4
                                    // (recording) and status 1 gives 0 (not recording).
                                    if (sdStatus1 == SD_REC_HEADER_INFO_ERROR || sdStatus1 == SD_REC_OTHER_ERROR)
                                    {
                                        flgSdRec = false;
                                    }
                                    else if ((sdStatus1 & 14) != 0)
                                    {
                                        // 録画種別判定（アラーム録画中）
                                        flgSdRec = true;
                                    }
                                    // The new statuses are stored back as the past SD statuses; in
                                    // single-stream mode stream 2 is recorded as 0.
                                    uiaImageArea.SetPastSDStatusSelectArea(1, sdStatus1);
                                    uiaImageArea.SetPastSDStatusSelectArea(2, 0);
                                }
                                else
                                {
                                    uiaImageArea.GetSDRecordingStateSelectArea(1, ref sdStatus1);
                                    uiaImageArea.GetSDRecordingStateSelectArea(2, ref sdStatus2);
                                    if ((sdStatus1 == SD_REC_HEADER_INFO_ERROR)
                                        || sdStatus1 == SD_REC_OTHER_ERROR
                                        || (sdStatus2 == SD_REC_HEADER_INFO_ERROR)
                                        || sdStatus2 == SD_REC_OTHER_ERROR)
                                    {
                                        flgSdRec = false;
                                    }
                                    else if (((sdStatus1 & 14) != 0)
                                            || ((sdStatus2 & 14) != 0))
                                    {
                                        // 録画種別判定（アラーム録画中）
                                        flgSdRec = true;
                                    }
                                    uiaImageArea.SetPastSDStatusSelectArea(1, sdStatus1);
                                    uiaImageArea.SetPastSDStatusSelectArea(2, sdStatus2);
                                }

                                // flgSdRec maps to rec code 39 when true and 38 when false; if
                                // neither status test matched, the flag keeps its initial false.
                                if (flgSdRec)
                                {
                                    res.rec = 39;
                                }
                                else
                                {
                                    res.rec = 38;
                                }
                            }
                            else
                            {
                                // 画像エリアのステータスバーに情報を表示
                                DisplayPartialStatusBar(false);
                            }
                        }
                        else
                        {
                            // 画像エリアのステータスバーに情報を表示
                            DisplayPartialStatusBar(false);
                        }
                        // Every Search path, including the ones where the SD check fails, reports
                        // state 15.
                        res.state = 15;
                    }
                    else
                    {
                        // Outside Search, play mode and speed come from the image area for the
                        // selected position. Mode uses the same table as the SD-on recorder path
                        // (1 to 5 give 21 to 25). Speeds 0 to 5 give 26 to 31, and 6 or more give
                        // 26.
                        DisplayPartialStatusBar(false);
                        uiaImageArea.GetCameraPlayStatus(uiaImageArea.SelectPositon, out sPlayMode, out sPlaySpeed);
                        switch (sPlayMode)
                        {
                            case 0:
                                res.state = 15;
                                break;
                            case 1:
                                res.state = 21;
                                break;
                            case 2:
                                res.state = 22;
                                break;
                            case 3:
                                res.state = 23;
                                break;
                            case 4:
                                res.state = 24;
                                break;
                            case 5:
                                res.state = 25;
                                break;
                            default:
                                res.state = 15;
                                break;
                        }
                        switch (sPlaySpeed)
                        {
                            case 0:
                                res.step = 26;
                                break;
                            case 1:
                                res.step = 27;
                                break;
                            case 2:
                                res.step = 28;
                                break;
                            case 3:
                                res.step = 29;
                                break;
                            case 4:
                                res.step = 30;
                                break;
                            case 5:
                                res.step = 31;
                                break;
                            default:
                                res.step = 26;
                                break;
                        }
                    }

                    // The same change check as the recorder path applies. A temporary
                    // StatusInfoData with SDPlayMode 1 carries the camera-side mode and speed into
                    // ChangeStateVisibilityEnhancement.
                    if (sPlayMode != _prevState ||
                        sPlaySpeed != _prevSpeed)
                    {
                        res.playMode = sPlayMode;
                        res.playSpeed = sPlaySpeed;
                        // 視認性向上機能
                        if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VisibilityEnhancement) 
                            && (uiaImageArea.AreaMode == 0))
                        {
                            StatusInfoData temp = new StatusInfoData();
                            temp.SDPlayMode = 1;
                            temp.PlayMode = sPlayMode;
                            temp.PlaySpeed = sPlaySpeed;
                            ChangeStateVisibilityEnhancement(temp);
                        }
                        _prevState = sPlayMode;
                        _prevSpeed = sPlaySpeed;
                    }
                    // The camera path always ends by querying the independent camera status with
                    // the same audio parameters that the recorder path passes to
                    // SetRecorderAudioIcon.
                    QueryCommandGetIndependentCameraStatus(audioLivePlay, soundState, volume, volume2317);
                }
                info = null;
            }
            else
            {
                // With no equipment selected the bar is reset, the partial texts are shown (Param
                // 1) and the audio icon is hidden.
                InitializeStatusBar(ref res);
                DisplayPartialStatusBar(true);
                NonDisplayAudioIcon();
            }

            query = null;
        } // GetStatus()

        /// <summary>
        /// SD情報確認
        /// </summary>
        private void checkSD(int equipmentId, ref bool sdEnable, ref bool stream2)
        {
            // Reads the model name and version of the equipment's first camera and sets sdEnable
            // and stream2 only to true, so callers must pass them in as false. The names stay
            // empty if no camera is read, and they then appear empty in the warnings.
            CommandInfo camList;
            string displayModelName = "";
            string versionNo = "";
            // The camera info command has to return Success before the camera list is requested
            // from the ASDB remote object.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out camList);
            if (camList != null && camList.CommandStatus == CommandStatus.Success)
            {
                Collection<OperationDataModel.CameraModel> Cameras = new Collection<OperationDataModel.CameraModel>();
                // A return value of 0 from GetCameraList is treated as success; an empty list
                // leaves both flags untouched.
                if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(equipmentId, ref Cameras) == 0)
                {
                    // The break makes only the first camera in the list count toward the flags.
                    foreach (OperationDataModel.CameraModel cameraModel in Cameras)
                    {
                        displayModelName = cameraModel.DispCatalogName;
                        versionNo = cameraModel.VersionNo;
                        // SD play requires both the SD play check and the SD recording metadata
                        // check to pass for the model and version.
                        if (CapabilityInfoCommon.CheckSDPlay(displayModelName, versionNo)
                                && CapabilityInfoCommon.CheckMetaTypeSdrec(displayModelName, versionNo))
                        {
                            sdEnable = true;
                        }
                        if (CapabilityInfoCommon.CheckSDStream2(displayModelName, versionNo))
                        {
                            stream2 = true;
                        }
                        break;
                    }
                }
            }
            // A warning is logged for each flag that is still false, including flags that were
            // already false because the command or list lookup failed.
            if (sdEnable == false)
            {
                APLog.Print("LiveMainFormIP", APLog.LogLevel.WARN, "checkSD() SD Status doesn't exist. " + displayModelName + ", Version = " + versionNo);
            }
            if (stream2 == false)
            {
                APLog.Print("LiveMainFormIP", APLog.LogLevel.WARN, "checkSD() SD stream2 doesn't exist. " + displayModelName + ", Version = " + versionNo);
            }
        }

        /// <summary>
        /// SD情報確認
        /// </summary>
        private bool CheckSdOperation(ImageInfo imageInfo)
        {
            // Returns true only for equipment type 1. If the equipment's CapabilityInfo is exactly
            // "True", the camera model decides. Otherwise SDMemoryCardDownload equal to "True"
            // gives true. Any other string or null gives false.
            bool retVal = false;
            if(imageInfo.equipmentType == 1)
            {
                if("True" == EquipmentManager.Instance.GetInfo(imageInfo.equipmentID, "CapabilityInfo", null))
                {
                    CommandInfo camList;
                    PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out camList);
                    if (camList != null && camList.CommandStatus == CommandStatus.Success)
                    {
                        OperationDataModel.CameraModel cameraModel = null;
                        // The camera is looked up by the image's camera id; a return value of 0
                        // counts as success, and any other value leaves the result false.
                        if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(imageInfo.cameraID, ref cameraModel) == 0)
                        {
                            retVal = CapabilityInfoCommon.CheckSDInfomation(cameraModel.DispCatalogName, cameraModel.VersionNo);
                        }
                    }
                }
                else if ("True" == EquipmentManager.Instance.GetInfo(imageInfo.equipmentID, "SDMemoryCardDownload", null))
                {
                    retVal = true;
                }
            }
            return retVal;
        }

        /// <summary>
        /// フル画面表示のステータスバーに情報を表示
        /// </summary>
        private void GetStatusForFullScreen()
        {
        }

        /// <summary>
        /// 視認性向上機能の表示ステータスの変更
        /// </summary>
        private void ChangeStateVisibilityEnhancement(StatusInfoData statusInfo)
        {
            // Acts only in area mode 0 and uses _prevState and _prevSpeed as the previous mode and
            // speed, so callers must update those fields after calling it.
            if (uiaImageArea.AreaMode == 0)
            {
                if (uiaImageArea.EnhancementMode)
                {
                    // PlayMode 2 to 4 or a speed above 1 clears enhancement. Otherwise,
                    // enhancement info for the selected position is reapplied when the previous
                    // mode or speed was above 1.
                    if ((statusInfo.PlayMode > 1 && statusInfo.PlayMode < 5)
                        || statusInfo.PlaySpeed > 1)
                    {
                        uiaImageArea.ClearVisibilityEnhancement(false);
                    }
                    else
                    {
                        if (_prevState > 1 || _prevSpeed > 1)
                        {
                            uiaImageArea.SetEnhancementInfo(uiaImageArea.SelectPositon);
                        }
                        if (statusInfo.PlayMode == 5)
                        {
                            // For PlayMode 5, enhancement is kept only when the suspend setting is
                            // 1 and the select mode is neither 0 nor in 4 to 7. For example,
                            // setting 1 with select mode 2 keeps it, while select mode 5 or
                            // setting 0 clears it.
                            if (ConstantManager.Instance.GetAsInt("VisibilityEnhancement_SuspendMode") != 1 ||
                                (uiaImageArea.EnhancementInfo.EnhancementSelectMode == 0 ||
                                 (uiaImageArea.EnhancementInfo.EnhancementSelectMode >= 4 &&
                                  uiaImageArea.EnhancementInfo.EnhancementSelectMode <= 7)))
                            {
                                uiaImageArea.ClearVisibilityEnhancement(false);
                            }
                        }
                    }
                }
                // Unlike enhancement, the mask turns off for any PlayMode above 1, including 5, or
                // any speed above 1. It is restored only when the previous mode or speed was above
                // 1.
                if (uiaImageArea.MaskMode == true)
                {
                    if (statusInfo.PlayMode > 1
                        || statusInfo.PlaySpeed > 1)
                    {
                        uiaImageArea.SetMaskArea(uiaImageArea.SelectPositon, false);
                    }
                    else
                    {
                        if (_prevState > 1 || _prevSpeed > 1)
                        {
                            uiaImageArea.SetMaskArea(uiaImageArea.SelectPositon, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// VCRへ接続されているカメラが音声を流しているかを問い合わせ、アイコン状態を変更する
        /// </summary>
        private bool SetRecorderAudioIcon(StatusInfoData status, bool audioLivePlay, int soundState, int volume, int volume2317)
        {
            // The return value tells GetStatus whether the audio icon was handled; false makes
            // GetStatus hide it. With live play 0 and get target 2, the camera's own status
            // decides.
            if (status.LivePlay == 0)
            {
                if (uiaImageArea.SelectAreaInfo.getTarget == 2)
                {
                    QueryCommandParameter query2 = new QueryCommandParameter();
                    // The camera status command is keyed by the selected area's camera id rather
                    // than its equipment id.
                    query2.EquipmentId = uiaImageArea.SelectAreaInfo.cameraID;
                    CommandInfo info2 = CommandManager.Instance.QueryCommand(COMMAND_TYPE_CAMERASTATUS, query2);
                    if (info2.CommandStatus == CommandStatus.Success)
                    {
                        // GetCameraStatus handles the icon only on success. On failure the icon is
                        // hidden here, and control falls through to return false, so GetStatus
                        // hides it again.
                        GetCameraStatus(info2, audioLivePlay, soundState, volume, volume2317);
                        return true;
                    }
                    else
                    {
                        NonDisplayAudioIcon();
                    }
                }
                else
                {
                    // Both channel lists (keyed from channel 1) must exist and be at least as long
                    // as the camera channel number before they are indexed.
                    if (status.AudioCameraChannel != null && status.AudioCameraChannel.Count >= uiaImageArea.SelectAreaInfo.cameraCH &&
                        status.LiveAudioChannel != null && status.LiveAudioChannel.Count >= uiaImageArea.SelectAreaInfo.cameraCH &&
                        audioLivePlay &&
                        uiaImageArea.AudioArea == true)
                    {
                        // Sound is shown only when both the audio channel and the live audio
                        // channel are 1 for this camera channel.
                        if ((status.AudioCameraChannel[uiaImageArea.SelectAreaInfo.cameraCH] == 1) &&
                            (status.LiveAudioChannel[uiaImageArea.SelectAreaInfo.cameraCH] == 1))
                        {
                            // When the list checks or the channel values fail, an UnCheckSound
                            // broadcast goes to all clients instead. This branch returns true
                            // either way, so GetStatus does not hide the icon afterwards.
                            SetSoundIcon(soundState);
                        }
                        else
                        {
                            System.Threading.Thread thr = new System.Threading.Thread(() =>
                            {
                                // 受信しているクライアントに対して
                                foreach (var client in ServerImpl.Clients)
                                {
                                    // 一斉送信する。
                                    try
                                    {
                                        client.ClSoundStateNty(ClSoundStateNtyData.SoundType.UnCheckSound);
                                    }
                                    catch (Exception ex)
                                    {
                                        APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SetRecorderAudioIcon()" + ex.Message);
                                    }
                                }
                            });
                            thr.Start();
                        }
                    }
                    else
                    {
                        System.Threading.Thread thr = new System.Threading.Thread(() =>
                        {
                            // 受信しているクライアントに対して
                            foreach (var client in ServerImpl.Clients)
                            {
                                // 一斉送信する。
                                try
                                {
                                    client.ClSoundStateNty(ClSoundStateNtyData.SoundType.UnCheckSound);
                                }
                                catch (Exception ex)
                                {
                                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SetRecorderAudioIcon()" + ex.Message);
                                }
                            }
                        });
                        thr.Start();
                    }
                    return true;
                }
            }
            else if (status.LivePlay == 1 &&
                uiaImageArea.AudioArea &&
                audioLivePlay)
            {
                // With live play 1, the audio area active and audio live play allowed, only the
                // six listed icon types show the sound icon. Every other combination returns
                // false.
                if (uiaImageArea.SelectAreaInfo.iconType == "ND200" ||
                    uiaImageArea.SelectAreaInfo.iconType == "ND400" ||
                    uiaImageArea.SelectAreaInfo.iconType == "HD600" ||
                    uiaImageArea.SelectAreaInfo.iconType == "ASR500" ||
                    uiaImageArea.SelectAreaInfo.iconType == "NV200" ||
                    uiaImageArea.SelectAreaInfo.iconType == "NX400")
                {
                    SetSoundIcon(soundState);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 選択画像エリアのステータスバーを初期状態にする。
        /// </summary>
        private void InitializeStatusBar(ref ClGetStatusNtyData res)
        {
            // Resets only state, step, copy, dell and rec; alarm, err, buff, emr and SdBuckup keep
            // whatever the caller already put in res. It also broadcasts the SD backup display as
            // hidden.
            res.state = 46;
            res.step = 26;
            res.copy = 34;
            res.dell = 36;
            res.rec = 38;

            System.Threading.Thread thr = new System.Threading.Thread(() =>
            {
                ClStateNtyData stateText = new ClStateNtyData();
                stateText.Param = 0;
                // 受信しているクライアントに対して
                foreach (var client in ServerImpl.Clients)
                {
                    // 一斉送信する。
                    try
                    {
                        client.ClStateNty(ClStateNtyData.StateType.StateSdBuckupDisplay, stateText);
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] InitializeStatusBar()" + ex.Message);
                    }
                }
            });
            thr.Start();
        }

        /// <summary>
        /// ステータスバーに表示情報を表示/非表示する。
        /// </summary>
        /// <param name="value">パラメータ</param>
        private void DisplayPartialStatusBar(bool value)
        {
            // The flag becomes a 1 or 0 Param before the thread starts, and the thread's lambda
            // captures it.
            int paramValue = 0;
            if (value)
            {
                paramValue = 1;
            }
            else
            {
                paramValue = 0;
            }

            System.Threading.Thread thr = new System.Threading.Thread(() =>
            {
                ClStateNtyData tempBool = new ClStateNtyData();
                tempBool.Param = paramValue;
                // 受信しているクライアントに対して
                foreach (var client in ServerImpl.Clients)
                {
                    // 一斉送信する。
                    try
                    {
                        // The three notifications share one try per client, so an exception on the
                        // step text skips the copy and rec texts for that client only.
                        client.ClStateNty(ClStateNtyData.StateType.StateStepText, tempBool);
                        client.ClStateNty(ClStateNtyData.StateType.StateCopyText, tempBool);
                        client.ClStateNty(ClStateNtyData.StateType.StateRecText, tempBool);
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] DisplayPartialStatusBar()" + ex.Message);
                    }
                }
            });
            thr.Start();
        }

        /// <summary>
        /// ステータスバーに表示情報を表示/非表示する。（機種別判定結果情報）
        /// </summary>
        /// <param name="value">パラメータ</param>
        private void DisplayPartial2StatusBar(bool value)
        {
            // Covers only the step and copy texts and leaves the rec text to DisplayRecStatusBar;
            // the SD play path uses this split to hide step and copy while showing rec.
            int paramValue = 0;
            if (value)
            {
                paramValue = 1;
            }
            else
            {
                paramValue = 0;
            }

            System.Threading.Thread thr = new System.Threading.Thread(() =>
            {
                ClStateNtyData tempBool = new ClStateNtyData();
                tempBool.Param = paramValue;
                // 受信しているクライアントに対して
                foreach (var client in ServerImpl.Clients)
                {
                    // 一斉送信する。
                    try
                    {
                        client.ClStateNty(ClStateNtyData.StateType.StateStepText, tempBool);
                        client.ClStateNty(ClStateNtyData.StateType.StateCopyText, tempBool);
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] DisplayPartial2StatusBar()" + ex.Message);
                    }
                }
            });
            thr.Start();
        }

        /// <summary>
        /// ステータスバーに表示情報を表示/非表示する。（録画情報）
        /// </summary>
        /// <param name="value">パラメータ</param>
        private void DisplayRecStatusBar(bool value)
        {
            // Sends only the rec text state, with Param 1 for true and 0 for false, to every
            // client on a new thread.
            int paramValue = 0;
            if (value)
            {
                paramValue = 1;
            }
            else
            {
                paramValue = 0;
            }

            System.Threading.Thread thr = new System.Threading.Thread(() =>
            {
                ClStateNtyData tempBool = new ClStateNtyData();
                tempBool.Param = paramValue;
                // 受信しているクライアントに対して
                foreach (var client in ServerImpl.Clients)
                {
                    // 一斉送信する。
                    try
                    {
                        client.ClStateNty(ClStateNtyData.StateType.StateRecText, tempBool);
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] DisplayRecStatusBar()" + ex.Message);
                    }
                }
            });
            thr.Start();
        }
    }
}
