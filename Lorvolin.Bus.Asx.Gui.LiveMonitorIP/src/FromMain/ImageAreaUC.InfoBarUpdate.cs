/*
 * Refreshes the information bar of every camera pane with the camera name, a clock or alarm text
 * and a status icon, and builds play and audio state for the selected equipment to send to the
 * recorder. Each child panel is searched for its bar and its video control, and the Status, Live
 * and SDStatus commands from CommandManager supply the data that ends up in the bar's properties.
 * One StatusInfoData is filled across all panes and sent with NoticeRecorderInfo once, after the
 * loop. Several fields carry state between calls: _lastAudioCheckTime limits how often device
 * audio is probed, lastAudioCameraChannelState keeps the channel map between probes, and
 * _pastAudioRcvEnable suppresses repeated enable or disable calls. The two ISDStatus slots hold
 * the previous SD states, so an SD stream error is raised only when the state changes into it.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.DateLib;

using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;


using CALRIVEX.Lib.EvApi;
using CameraInfo = CALRIVEX.Lib.VIApi.CameraInfo;
using DeviceInfo = CALRIVEX.Lib.VIApi.DeviceInfo;
using AudioInfo = CALRIVEX.Lib.VIApi.AudioInfo;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    public partial class ImageAreaUC : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Command name passed to CommandManager.QueryCommand. Its result is cast to IStatus and
        /// serves three purposes: the camera count and the recorder info for the icon, and the
        /// final NoticeRecorderInfo call.
        /// </summary>
        private const string COMMANDNAME_STATUS = "Status";
        /// <summary>
        /// Command name whose result is cast to ISDStatus. Slots 1 and 2 of that object hold the
        /// raw SD states written by the previous call, which the error handling compares against.
        /// </summary>
        private const string COMMANDNAME_SDSTATUS = "SDStatus";
        // SD録画状態:録画不可(ヘッダ異常)
        private const int SD_REC_HEADER_INFO_ERROR = 0xFFFF;
        // SD録画状態:録画不可(その他異常)
        private const int SD_REC_OTHER_ERROR = 0xFFFD;

        //--- メンバー変数宣言
        private bool _imageInformation = false;
        /// <summary>
        /// When true, every processed bar gets the alarm layout. No command is queried for that
        /// pane and no audio or SD state is touched.
        /// </summary>
        private bool _alarmMode = false;

        /// <summary>
        /// Holds the channel map from the most recent checking pass. It stays null until such a
        /// pass has stored one. Between checks, this same dictionary object is assigned to both
        /// audio maps of the new StatusInfoData.
        /// </summary>
        private Dictionary<int, int> lastAudioCameraChannelState = null;
        /// <summary>
        /// The value -1 differs from both 0 and 1. The first audio check therefore always sends
        /// either the enable or the disable to the distribution controller. Later checks send only
        /// on a change.
        /// </summary>
        private int _pastAudioRcvEnable = -1;

        //--- 音声出力
        private int _mute = (int)MuteLevel.MUTE_OFF;

        /// <summary>
        /// Takes no arguments and returns nothing. All of its output goes to the bars' TextAreaA,
        /// TextAreaB and IconImage, to the ISDStatus slots, to SDStreamError and to at most one
        /// NoticeRecorderInfo call per invocation.
        /// </summary>
        private void UpdatesInfoBar()
        {
            // Logged before the gate below, so a call is recorded even when the information
            // display is off.
            APLog.Print(typeof(ImageAreaUC).Name, APLog.LogLevel.LEVEL3, "UpdatesInfoBar()");
            // Nothing is refreshed while the information display is off.
            if (!_imageInformation)
            {
                // An early return leaves the bars, the audio timestamp and the stored channel map
                // exactly as the previous call left them.
                return;
            }

            // Reassigned for each panel. After the loop it refers to the last processed bar, and
            // it is cleared at the end.
            ImageInformationBar infoBar;      // 情報バーUC
            IVideoActiveX FullVideoUC;        // 全画面UC
            // A new object is created on every call, so play state from earlier calls is not
            // carried over. Only the audio channel map can be carried, through
            // lastAudioCameraChannelState.
            StatusInfoData recorderStatus = new StatusInfoData();
            // Decides whether the notice is sent after the loop. Panes that do not show the
            // selected equipment never set it.
            bool selectedPaneFound = false;
            // Overwritten by each pane that matches the selection, and then used as the equipment
            // id of the final Status query.
            int cameraId = 0;
            // Makes the channel map reset run only for the first pane that reaches it with a
            // successful Status query. Later matching panes add their channels on top of that
            // reset.
            bool firstRecInfo = true;
            // True only on a call in which at least 1000 ms have passed since the last checking
            // pass. It gates both the device probe and the timestamp update at the end.
            bool checkFlag = false;

            // The audio-capability check is rate-limited to once per 1000 ms. _lastAudioCheckTime
            // is updated only at the end of a call in which checkFlag stayed true.
            TimeSpan span = DateTime.Now - _lastAudioCheckTime;
            // Example: 1500 ms since the last check sets checkFlag, so the devices are probed.
            // After 400 ms it stays false, and the stored map from the last checking pass is
            // reused.
            if (span.TotalMilliseconds > 1000)
            {
                checkFlag = true;
            }

            // カメラ数分ループ
            foreach (System.Windows.Forms.Control pnlCtrl in this.Controls)
            {
                // Each camera pane is a control named "Panel". Its Tag must hold an int index into
                // _area, because it is cast and used for indexing throughout.
                if (pnlCtrl.Name.Equals(CTRNAME_PANEL) == true)
                {
                    // カメラにより情報表示とビデオ表示が異なるため、それぞれ初期化
                    FullVideoUC = null;
                    // Both references are cleared for each panel. Without this, a pane missing one
                    // of its controls would be processed with a control left over from the
                    // previous pane.
                    infoBar = null;

                    // A pane is processed only when it holds both an information bar and a video
                    // control. The last matching child of each kind is used.
                    foreach (System.Windows.Forms.Control ctrl in pnlCtrl.Controls)
                    {
                        // 情報表示を探す
                        if (ctrl.Name.Equals(CTRNAME_INFO) == true)
                        {
                            // The cast throws InvalidCastException if a child named CTRNAME_INFO
                            // is not an ImageInformationBar.
                            infoBar = (ImageInformationBar)ctrl;
                        }
                        // ビデオウインドウを探す
                        if ((ctrl.Name.Equals(CTRNAME_VIDEO) == true) || (ctrl.Name.Equals(CTRNAME_EVVIDEO) == true))
                        {
                            // Both VIVideo and EvVideo are held through IVideoActiveX. Later code
                            // picks the concrete type with GetType(), which matches the exact type
                            // only. Anything that is not exactly VIVideo is cast to EvVideo.
                            FullVideoUC = (IVideoActiveX)ctrl;
                        }
                    }

                    // 情報表示 & ビデオパネルインスタンスの取得可能の場合
                    if ((infoBar != null) && (FullVideoUC != null))
                    {
                        // In alarm mode the bar shows the camera name, the alarm message and the
                        // alarm icon. The clock and the recording icons are skipped.
                        if (_alarmMode == true)
                        {
                            // カメラ名
                            infoBar.TextAreaA = _area[(int)pnlCtrl.Tag].imageInfo.cameraName;
                            // アラーム登録時間
                            infoBar.TextAreaB = _area[(int)pnlCtrl.Tag].imageInfo.additionImageInfo.alarmMessage;
                            // Alarm mode ends the work for this pane here. The recording,
                            // buffering and SD icon logic further down does not run, so the Alarm
                            // icon stays in place.
                            infoBar.IconImage = ImageInformationBar.IconImageType.Alarm;
                        }
                        else
                        {
                            //--- 音声出力
                            if ((this.SelectAreaInfo.iconType == "ASR500") || (this.SelectAreaInfo.iconType == "VI"))
                            {
                                // An equipment id of 0 skips all recorder-notice work for this
                                // pane. The bar's clock, name and icon are still updated below.
                                if (this.SelectAreaInfo.equipmentID != 0)
                                {
                                    // A non-null UserControl leads to the queried path. A null one
                                    // leads to the fixed live values in the else branch further
                                    // down.
                                    if (FullVideoUC.UserControl != null)
                                    {
                                        // Only the pane showing the selected area's equipment
                                        // contributes to the recorder notice. selectedPaneFound and cameraId
                                        // record that such a pane was found.
                                        if (this.SelectAreaInfo.equipmentID == FullVideoUC.EquipmentId)
                                        {
                                            // Set before the Status query is known to succeed. A
                                            // failed query therefore still causes a notice to be
                                            // sent, with whatever recorderStatus already holds.
                                            selectedPaneFound = true;
                                            cameraId = FullVideoUC.EquipmentId;
                                            QueryCommandParameter qc = new QueryCommandParameter();
                                            // The query uses the equipment id stored in _area for
                                            // this pane, not FullVideoUC.EquipmentId. The two are
                                            // equal here only if _area agrees with the video
                                            // control.
                                            qc.EquipmentId = _area[(int)pnlCtrl.Tag].imageInfo.equipmentID;
                                            CommandInfo ci = CommandManager.Instance.QueryCommand(COMMANDNAME_STATUS, qc);
                                            // Play and audio state are gathered only when the
                                            // Status query succeeds. Otherwise this pane adds
                                            // nothing to the list, although selectedPaneFound is already set.
                                            if (ci.CommandStatus == CommandStatus.CMD_EXEC_SUCCEED)
                                            {
                                                // The recorder's camera count sets how many 1-based
                                                // channel keys both audio maps must hold.
                                                int maxCameraCount = ((IStatus)ci.Command).GetMaxCameraCount();
                                                // The maps grow only when they are shorter than the
                                                // camera count. A map that is already at the count
                                                // or longer is left unchanged.
                                                if ((recorderStatus.AudioCameraChannel != null) && (maxCameraCount > recorderStatus.AudioCameraChannel.Count))
                                                {
                                                    // Channel keys are 1-based. With Count 0 and maxCameraCount 4
                                                    // this adds keys 1, 2, 3 and 4. Existing keys are
                                                    // kept.
                                                    for (int i = recorderStatus.AudioCameraChannel.Count + 1; i <= maxCameraCount; i++)
                                                    {
                                                        // Both maps get the same keys, because later writes
                                                        // index both with the same CameraCh.
                                                        recorderStatus.AudioCameraChannel.Add(i, 0);
                                                        recorderStatus.LiveAudioChannel.Add(i, 0);
                                                    }
                                                }

                                                // ALL時には常にマルチ画面情報を取得
                                                int panePlayStatus = 0;
                                                // Reads this pane's own play status. The condition
                                                // below uses it to decide whether play state is
                                                // reported at all in ALL mode.
                                                if (FullVideoUC.GetType() == typeof(VIVideo))
                                                {
                                                    panePlayStatus = ((VIVideo)FullVideoUC).PlayStatus;
                                                }
                                                else
                                                {
                                                    panePlayStatus = ((EvVideo)FullVideoUC).PlayStatus;
                                                }
                                                // Play state is reported when the current mode is
                                                // live. In ALL mode it is reported only when this
                                                // pane itself is playing, stopped at a position, or
                                                // stepping left or right. Otherwise only the
                                                // buffering flag is set.
                                                if ((recorderStatus.PlayMode == (int)ASDBEnum.PlayMode.PLAY_MODE_LIVE)
                                                    || ((recorderStatus.PlayMode == (int)ASDBEnum.PlayMode.PLAY_MODE_ALL)
                                                         && ((panePlayStatus == (int)ASDBEnum.PlayMode.PLAY_MODE_PLAY)
                                                             || (panePlayStatus == (int)ASDBEnum.PlayMode.PLAY_MODE_PLAYNA_LEFT)
                                                             || (panePlayStatus == (int)ASDBEnum.PlayMode.PLAY_MODE_PLAYNA_RIGHT)
                                                             || (panePlayStatus == (int)ASDBEnum.PlayMode.PLAY_MODE_STOP_POSITION))))
                                                {
                                                    // アラームから移動
                                                    if (_playState == PlayStateType.PLAY_STATE_LIVE)
                                                    {
                                                        // Baseline for the live state: live at normal speed
                                                        // with copy off. PlayMode is then read from the
                                                        // multi-screen control when one is available, or
                                                        // from the pane.
                                                        recorderStatus.LivePlay = (int)ASDBEnum.LivePlay.PLAY_LIVE_LIVE;
                                                        recorderStatus.PlaySpeed = (int)ASDBEnum.Speed.PLAY_SPEED_NORMAL;
                                                        recorderStatus.Copy = (int)ASDBEnum.Copy.COPY_OFF;

                                                        // A second parameter object is used so that qc,
                                                        // which is still needed for the channel-map code
                                                        // below, is not changed.
                                                        QueryCommandParameter qc2 = new QueryCommandParameter();
                                                        if (FullVideoUC.GetType() == typeof(VIVideo))
                                                        {
                                                            qc2.EquipmentId = ((VIVideo)(FullVideoUC)).EquipmentId;
                                                        }
                                                        else
                                                        {
                                                            qc2.EquipmentId = ((EvVideo)(FullVideoUC)).EquipmentId;
                                                        }
                                                        // The Live command supplies the multi-screen
                                                        // controller for this equipment. If the query fails,
                                                        // the play mode falls back to the pane's own status.
                                                        CommandInfo ci2 = CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, qc2);
                                                        if (ci2.CommandStatus == CommandStatus.CMD_EXEC_SUCCEED)
                                                        {
                                                            ILive live = (ILive)ci2.Command;

                                                            //マルチ画面用コントローラと配信用コントローラの画面ハンドルの設定
                                                            int setMonitorRet = 0;
                                                            if (FullVideoUC.GetType() == typeof(VIVideo))
                                                            {
                                                                // The pane's window handle is handed to the Live
                                                                // command before the multi-screen control is
                                                                // fetched, so the control returned below is the one
                                                                // tied to this pane.
                                                                setMonitorRet = live.setASR500CurrentMonitor(((VIVideo)(FullVideoUC)).Handle);
                                                            }
                                                            else
                                                            {
                                                                setMonitorRet = live.setASR500CurrentMonitor(((EvVideo)(FullVideoUC)).Handle);
                                                            }
                                                            // A return of -1 is logged and the update continues,
                                                            // with the multi-screen control read below.
                                                            if (setMonitorRet == -1)
                                                            {
                                                                APLog.Print(typeof(ImageAreaUC).Name, APLog.LogLevel.LEVEL3, "Multi UserEvAPI SetCurrentMonitor error(UpdatesInfoBar)");
                                                            }

                                                            // May return null. In that case the pane's own
                                                            // PlayStatus is used instead.
                                                            IVideoActiveX UC = live.getASR500MultiLiveUC();

                                                            if (UC != null)
                                                            {
                                                                if (UC.GetType() == typeof(VIVideo))
                                                                {
                                                                    // The multi-screen control's play status overrides
                                                                    // the mode that was used in the condition above.
                                                                    recorderStatus.PlayMode = ((VIVideo)(UC)).PlayStatus;
                                                                }
                                                                else
                                                                {
                                                                    recorderStatus.PlayMode = ((EvVideo)(UC)).PlayStatus;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (FullVideoUC.GetType() == typeof(VIVideo))
                                                                {
                                                                    recorderStatus.PlayMode = ((VIVideo)(FullVideoUC)).PlayStatus;
                                                                }
                                                                else
                                                                {
                                                                    recorderStatus.PlayMode = ((EvVideo)(FullVideoUC)).PlayStatus;
                                                                }
                                                            }
                                                            // Only local references are cleared. Nothing is
                                                            // disposed or released here.
                                                            live = null;
                                                        }
                                                        else
                                                        {
                                                            // The Live query failed, so only PlayMode is filled,
                                                            // from the pane. LivePlay, speed and copy keep the
                                                            // live baseline set just above.
                                                            if (FullVideoUC.GetType() == typeof(VIVideo))
                                                            {
                                                                recorderStatus.PlayMode = ((VIVideo)(FullVideoUC)).PlayStatus;
                                                            }
                                                            else
                                                            {
                                                                recorderStatus.PlayMode = ((EvVideo)(FullVideoUC)).PlayStatus;
                                                            }
                                                        }

                                                        qc2 = null;
                                                        ci2 = null;
                                                    }
                                                    else
                                                    {
                                                        // LIVE以外も状態を送っているとLIVE側の状態と竜巻する可能性があるので、
                                                        // LIVE以外はLIVE以外の状態からは設定しない
                                                        if (FullVideoUC.GetType() == typeof(VIVideo))
                                                        {
                                                            panePlayStatus = ((VIVideo)FullVideoUC).PlayStatus;
                                                        }
                                                        else
                                                        {
                                                            panePlayStatus = ((EvVideo)FullVideoUC).PlayStatus;
                                                        }

                                                        // Even outside the live state, a pane whose own
                                                        // status is live reports live at normal speed with
                                                        // copy off.
                                                        if (panePlayStatus == (int)ASDBEnum.PlayMode.PLAY_MODE_LIVE)
                                                        {
                                                            recorderStatus.LivePlay = (int)ASDBEnum.LivePlay.PLAY_LIVE_LIVE;
                                                            recorderStatus.PlaySpeed = (int)ASDBEnum.Speed.PLAY_SPEED_NORMAL;
                                                            recorderStatus.Copy = (int)ASDBEnum.Copy.COPY_OFF;
                                                        }
                                                        else
                                                        {
                                                            // Playback: the speed comes from the pane's Speed.
                                                            // Buffering is carried in the Copy field as COPY_ON,
                                                            // and without buffering Copy keeps its previous
                                                            // value.
                                                            recorderStatus.LivePlay = (int)ASDBEnum.LivePlay.PLAY_LIVE_PLAY;

                                                            if (FullVideoUC.GetType() == typeof(VIVideo))
                                                            {
                                                                recorderStatus.PlaySpeed = ((VIVideo)FullVideoUC).Speed;
                                                            }
                                                            else
                                                            {
                                                                recorderStatus.PlaySpeed = ((EvVideo)FullVideoUC).Speed;
                                                            }

                                                            // バッファリング中の場合
                                                            bool buffering = false;
                                                            if (FullVideoUC.GetType() == typeof(VIVideo))
                                                            {
                                                                buffering = ((VIVideo)FullVideoUC).BufferingState;
                                                            }
                                                            else
                                                            {
                                                                buffering = ((EvVideo)FullVideoUC).BufferingState;
                                                            }

                                                            if (buffering == true)
                                                            {
                                                                // バッファ状態は、ユーザが意図せず画像が止まったことを明確にするためのアイコンなので、
                                                                // カメラIDが同じで全体的な再生状態の場合だけ影響を受けさせない
                                                                recorderStatus.Copy = (int)ASDBEnum.Copy.COPY_ON;
                                                            }
                                                        }

                                                        // The mode reported for a non-live state is always
                                                        // the pane's own status. The multi-screen controller
                                                        // is not consulted here.
                                                        if (FullVideoUC.GetType() == typeof(VIVideo))
                                                        {
                                                            recorderStatus.PlayMode = ((VIVideo)(FullVideoUC)).PlayStatus;
                                                        }
                                                        else
                                                        {
                                                            recorderStatus.PlayMode = ((EvVideo)(FullVideoUC)).PlayStatus;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // バッファリング中の場合
                                                    bool buffering = false;
                                                    // Play state is not reported in this case. Only Copy
                                                    // may change, so LivePlay, PlaySpeed and PlayMode
                                                    // keep the defaults or the values an earlier pane
                                                    // set.
                                                    if (FullVideoUC.GetType() == typeof(VIVideo))
                                                    {
                                                        buffering = ((VIVideo)FullVideoUC).BufferingState;
                                                    }
                                                    else
                                                    {
                                                        buffering = ((EvVideo)FullVideoUC).BufferingState;
                                                    }

                                                    if (buffering == true)
                                                    {
                                                        // バッファ状態は、ユーザが意図せず画像が止まったことを明確にするためのアイコンなので、
                                                        // カメラIDが同じで全体的な再生状態の場合だけ影響を受けさせない
                                                        recorderStatus.Copy = (int)ASDBEnum.Copy.COPY_ON;
                                                    }
                                                }

                                               
                                                // Runs once per call, before the per-camera audio
                                                // state is written. It makes every channel key from
                                                // 1 to the recorder's camera count present and OFF.
                                                // The indexer writes keyed by CameraCh below rely on
                                                // those keys existing.
                                                if (firstRecInfo)
                                                {
                                                    // The camera count is read again from the same
                                                    // Status result as above. The reset therefore covers
                                                    // exactly the keys that the growth loop guaranteed.
                                                    int max = ((IStatus)ci.Command).GetMaxCameraCount();
                                                    for (int i = 1; i <= max; i++)
                                                    {
                                                        // A key is added only beyond the current count,
                                                        // otherwise it is overwritten. Example: with Count 2
                                                        // and max 4, keys 1 and 2 are set OFF and keys 3 and
                                                        // 4 are added.
                                                        if (i > recorderStatus.AudioCameraChannel.Count)
                                                        {
                                                            recorderStatus.AudioCameraChannel.Add(i, (int)ASDBEnum.ValueOnOff.OFF);
                                                            recorderStatus.LiveAudioChannel.Add(i, (int)ASDBEnum.ValueOnOff.OFF);
                                                        }
                                                        else
                                                        {
                                                            recorderStatus.AudioCameraChannel[i] = (int)ASDBEnum.ValueOnOff.OFF;
                                                            recorderStatus.LiveAudioChannel[i] = (int)ASDBEnum.ValueOnOff.OFF;
                                                        }
                                                    }
                                                    // Later matching panes in the same call keep the ON
                                                    // or OFF values that earlier panes wrote, so several
                                                    // panes can each mark their own channel.
                                                    firstRecInfo = false;
                                                }

                                                // Only a checking pass probes devices and stores a
                                                // new map. The other passes copy the stored map into
                                                // the new status.
                                                if (checkFlag == true)
                                                {
                                                    // 音声出力が可能かどうかの判定
                                                    if (((EvVideo)FullVideoUC).AudioPossibleScreen == true)
                                                    {
                                                        // ライブ表示中なら、マルチ画面用と配信用のコントローラに画面ハンドルを設定する
                                                        if (_playState == PlayStateType.PLAY_STATE_LIVE)
                                                        {
                                                            // Stays null if the Live query fails. The audio
                                                            // receive calls below are then skipped, but the
                                                            // channel map and _pastAudioRcvEnable are still
                                                            // updated.
                                                            IVideoActiveX UC = null;

                                                            QueryCommandParameter qc2 = new QueryCommandParameter();
                                                            qc2.EquipmentId = ((EvVideo)FullVideoUC).EquipmentId;
                                                            // This is a separate Live query from the one in the
                                                            // play-state block, so the handle is set again even
                                                            // if it was already set earlier in this call.
                                                            CommandInfo ci2 = CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, qc2);
                                                            if (ci2.CommandStatus == CommandStatus.CMD_EXEC_SUCCEED)
                                                            {
                                                                ILive live = (ILive)ci2.Command;

                                                                if (live.setASR500CurrentMonitor(((EvVideo)(FullVideoUC)).Handle) == -1)
                                                                {
                                                                    APLog.Print(typeof(ImageAreaUC).Name, APLog.LogLevel.LEVEL3, "Multi UserEvAPI SetCurrentMonitor error(UpdatesInfoBar)");
                                                                }

                                                                // The multi-screen control that receives the audio
                                                                // enable, volume, mute and start calls below.
                                                                UC = live.getASR500MultiLiveUC();
                                                            }


                                                            // 複数音声受信制御
                                                            if (((EvVideo)FullVideoUC).svOpen() == true)
                                                            {
                                                                // 表示しているカメラのデバイスが音があるかどうか調べる
                                                                bool flg = false;
                                                                // GetCameraInfo takes a zero-based index while
                                                                // CameraCh is 1-based, hence the -1. The same
                                                                // CameraCh, without the -1, is the dictionary key
                                                                // below.
                                                                CameraInfo camData = ((EvVideo)FullVideoUC).GetCameraInfo(((EvVideo)FullVideoUC).CameraCh - 1);
                                                                // dw is an int and i is a uint, so the loop
                                                                // comparison is done in long. A zero or negative
                                                                // count gives no iterations, which leaves flg false.
                                                                int dw = ((EvVideo)FullVideoUC).GetNumDevice();
                                                                // Searches the devices for the one that owns the
                                                                // displayed camera. The first match ends the loop
                                                                // whether or not it has usable audio.
                                                                for (uint i = 0; i < dw; ++i)
                                                                {
                                                                    DeviceInfo devData = ((EvVideo)FullVideoUC).GetDeviceInfo(i);
                                                                    // A null device is skipped without ending the
                                                                    // search. Only a device whose DeviceID matches the
                                                                    // camera's stops it.
                                                                    if (devData == null)
                                                                        continue;

                                                                    if (camData.DeviceID == devData.DeviceID)
                                                                    {
                                                                        // 音声チャンネル数が０なら終了
                                                                        if (((EvVideo)FullVideoUC).GetNumAudios(i) <= 0)
                                                                            break;

                                                                        // Only the first audio entry, index 0, of the
                                                                        // matching device is examined.
                                                                        AudioInfo audiInfo = ((EvVideo)FullVideoUC).GetAudioInfo(i, 0);

                                                                        // 見つからないか、種別が対象外なら無視
                                                                        if ((audiInfo == null) || ((audiInfo.Type & 1) == 0))
                                                                            break;

                                                                        // 出力可能
                                                                        flg = true;
                                                                        // flg becomes true only if bit 0 of the first audio
                                                                        // entry's Type is set. Example: Type 3 passes and
                                                                        // Type 2 does not.
                                                                        break;
                                                                    }
                                                                }

                                                                ((EvVideo)FullVideoUC).svClose();

                                                                if (flg == true)
                                                                {
                                                                    // The channel key must already exist. It was added
                                                                    // by the first-pass loop above for channels up to
                                                                    // the recorder's camera count.
                                                                    recorderStatus.AudioCameraChannel[(int)((EvVideo)FullVideoUC).CameraCh] = (int)ASDBEnum.ValueOnOff.ON;
                                                                    recorderStatus.LiveAudioChannel[(int)((EvVideo)FullVideoUC).CameraCh] = (int)ASDBEnum.ValueOnOff.ON;

                                                                    // ボリュームを再送しなくても初めから受信処理が走っていたかどうか
                                                                    if (_pastAudioRcvEnable != 1)
                                                                    {
                                                                        // 配信用の画面が存在しているのなら
                                                                        if (UC != null)
                                                                        {
                                                                            ((EvVideo)UC).MultiAudioRcvEnable(FullVideoUC.UserControl.Handle);

                                                                            ((EvVideo)UC).VolumeLevel = ((EvVideo)FullVideoUC).VolumeLevel;
                                                                            ((EvVideo)UC).Mute = ((EvVideo)FullVideoUC).MuteLevel;

                                                                            ((EvVideo)UC).AudioRcvEnable = 1;
                                                                            ((EvVideo)UC).StartMultiLive();
                                                                        }
                                                                    }

                                                                    // Set to 1 even when UC was null. The enable
                                                                    // sequence therefore runs again only after a later
                                                                    // pass has set the value to 0.
                                                                    _pastAudioRcvEnable = 1;
                                                                }
                                                                else
                                                                {
                                                                    // No audio found: the channel is set OFF in both
                                                                    // maps. The reset above has already set it OFF, so
                                                                    // this only repeats that value.
                                                                    recorderStatus.AudioCameraChannel[(int)((EvVideo)FullVideoUC).CameraCh] = (int)ASDBEnum.ValueOnOff.OFF;
                                                                    recorderStatus.LiveAudioChannel[(int)((EvVideo)FullVideoUC).CameraCh] = (int)ASDBEnum.ValueOnOff.OFF;

                                                                    // ボリュームを再送しなくても初めから受信処理が走っていたかどうか
                                                                    if (_pastAudioRcvEnable != 0)
                                                                    {
                                                                        // 配信用の画面が存在しているのなら
                                                                        if (UC != null)
                                                                        {
                                                                            ((EvVideo)UC).AudioRcvEnable = 0;
                                                                        }
                                                                    }

                                                                    // Set to 0 whether or not UC existed. A later pass
                                                                    // with audio will then run the full enable sequence
                                                                    // again.
                                                                    _pastAudioRcvEnable = 0;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // When not in live state and the screen allows
                                                            // audio, the channel is marked ON without probing
                                                            // the devices.
                                                            recorderStatus.AudioCameraChannel[(int)((EvVideo)FullVideoUC).CameraCh] = (int)ASDBEnum.ValueOnOff.ON;
                                                            // This write relies on the key existing, just as the
                                                            // writes in the live branch do.
                                                            recorderStatus.LiveAudioChannel[(int)((EvVideo)FullVideoUC).CameraCh] = (int)ASDBEnum.ValueOnOff.ON;
                                                        }
                                                    }
                                                    // The channel map built in a checking pass is kept.
                                                    // Calls between checks reuse it instead of probing
                                                    // the devices again.
                                                    lastAudioCameraChannelState = recorderStatus.AudioCameraChannel;
                                                }
                                                else
                                                {
                                                    // If no checking pass has stored a map yet, both
                                                    // maps become null. The growth-loop null check then
                                                    // skips growing them on later panes of this call.
                                                    recorderStatus.AudioCameraChannel = lastAudioCameraChannelState;
                                                    recorderStatus.LiveAudioChannel = lastAudioCameraChannelState;
                                                }
                                            }
                                            // Local references to the query are cleared. The next
                                            // pane creates new ones.
                                            qc = null;
                                            ci = null;
                                        }
                                    }
                                    else
                                    {
                                        // When the video control has no UserControl, the selected
                                        // pane is reported as plain live at normal speed without
                                        // querying the recorder.
                                        if (this.SelectAreaInfo.equipmentID == FullVideoUC.EquipmentId)
                                        {
                                            // Set the same way as in the queried path, so the
                                            // notice is still sent for a pane without a
                                            // UserControl.
                                            selectedPaneFound = true;
                                            cameraId = FullVideoUC.EquipmentId;

                                            recorderStatus.LivePlay = (int)ASDBEnum.LivePlay.PLAY_LIVE_LIVE;
                                            recorderStatus.PlaySpeed = (int)ASDBEnum.Speed.PLAY_SPEED_NORMAL;
                                            // PlayMode is set to live here. In the queried path it
                                            // is read from a control instead.
                                            recorderStatus.PlayMode = (int)ASDBEnum.PlayMode.PLAY_MODE_LIVE;
                                        }
                                    }
                                }
                            }
                            
                            // 内容がALL画面であっても現在のカメラの情報がほしいのでここでは取得しない
                            AsDateTime nowTime = null;
                            // A time mode of 0 disables the clock, and TextAreaB is then cleared
                            // below. Otherwise, in live state with a UserControl, the time is read
                            // from the multi-screen controller. This keeps the ALL screen from
                            // showing a changing time from other cameras.
                            if (ConstantManager.Instance.GetAsInt("ImageInformationBarTimeMode") != 0)
                            {
                                // The path through the multi-screen controller is taken only while
                                // live and with a UserControl. All other cases read the time
                                // directly from the pane.
                                if ((FullVideoUC.UserControl != null) && (_playState == PlayStateType.PLAY_STATE_LIVE))
                                {
                                    //マルチ画面用のコントローラから全画面表示のコントローラを取得
                                    //情報バーの日時を配信モード時にALLの場合は露光日時が変わっていくのは回避する
                                    QueryCommandParameter queryParam = new QueryCommandParameter();
                                    // The equipment id comes from the concrete control type, just
                                    // as in the play-state block.
                                    if (FullVideoUC.GetType() == typeof(VIVideo))
                                    {
                                        queryParam.EquipmentId = ((VIVideo)(FullVideoUC)).EquipmentId;
                                    }
                                    else
                                    {
                                        queryParam.EquipmentId = ((EvVideo)(FullVideoUC)).EquipmentId;
                                    }
                                    // A failed Live query leaves nowTime null, so the clock text
                                    // is cleared for this refresh.
                                    CommandInfo commandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, queryParam);
                                    if (commandInfo.CommandStatus == CommandStatus.CMD_EXEC_SUCCEED)
                                    {
                                        ILive live = (ILive)commandInfo.Command;

                                        int setMonitorRet = 0;

                                        //マルチ画面用コントローラと配信用コントローラの画面ハンドルの設定
                                        if (FullVideoUC.GetType() == typeof(VIVideo))
                                        {
                                            setMonitorRet = live.setASR500CurrentMonitor(((VIVideo)(FullVideoUC)).Handle);
                                        }
                                        else
                                        {
                                            setMonitorRet = live.setASR500CurrentMonitor(((EvVideo)(FullVideoUC)).Handle);
                                        }
                                        if (setMonitorRet == -1)
                                        {
                                            // A return of -1 is logged under a separate tag and
                                            // the clock is still read from the controls below.
                                            APLog.Print(typeof(ImageAreaUC).Name, APLog.LogLevel.LEVEL3, "Multi UserEvAPI SetCurrentMonitor error(UpdatesInfoBar2)");
                                        }

                                        IVideoActiveX UC = live.getASR500MultiLiveUC();
                                        if (UC != null)
                                        {
                                            // The time comes from the multi-screen control, which
                                            // the comment above gives as the way to keep the ALL
                                            // screen's time steady.
                                            nowTime = getEquipmentLocalTime(UC);
                                        }
                                        else
                                        {
                                            //マルチ画面の領域が取れていない時の処置
                                            nowTime = getEquipmentLocalTime(FullVideoUC);
                                        }
                                        // Only the local reference is cleared. The ILive object
                                        // itself is not released here.
                                        live = null;
                                    }
                                    queryParam = null;
                                    commandInfo = null;
                                }
                                else
                                {
                                    // カメラ装置より時刻を取得
                                    nowTime = getEquipmentLocalTime(FullVideoUC);
                                }
                            }
                            if (nowTime != null)
                            {
                                // A formatter is built for each pane from _dateFormat and
                                // _timeNotation, so a change to either takes effect on the next
                                // refresh.
                                AsDateFormatter formatter = new AsDateFormatter(_dateFormat, _timeNotation);
                                infoBar.TextAreaB = formatter.FormatDateTime(nowTime);
                                formatter = null;
                            }
                            else
                            {
                                // A null time gives an empty TextAreaB. This covers time mode 0, a
                                // failed Live query and a null result from getEquipmentLocalTime.
                                infoBar.TextAreaB = "";
                            }

                            // カメラ名
                            infoBar.TextAreaA = _area[(int)pnlCtrl.Tag].imageInfo.cameraName;

                            // アイコン画像
                            infoBar.IconImage = ImageInformationBar.IconImageType.RecOff;
                            // This Status query runs for every pane with an equipment id, not only
                            // for the selected one. With equipment id 0, the RecOff icon set just
                            // above stays.
                            QueryCommandParameter queryCommandParameter = new QueryCommandParameter();
                            queryCommandParameter.EquipmentId = _area[(int)pnlCtrl.Tag].imageInfo.equipmentID;
                            if (queryCommandParameter.EquipmentId != 0)
                            {
                                // ステータス情報取得
                                CommandInfo ci = CommandManager.Instance.QueryCommand(COMMANDNAME_STATUS, queryCommandParameter);
                                // Success leads to the recorder icon logic. Failure leads to the
                                // SDStatus path, which handles equipment without recorder status.
                                if (ci.CommandStatus == CommandStatus.CMD_EXEC_SUCCEED)
                                {
                                    // 録画レコーダ情報取得
                                    StatusInfoData statusInfoData = new StatusInfoData();
                                    // The empty object created on the line above is replaced by
                                    // this result. A null result leaves the icon as RecOff.
                                    statusInfoData = ((IStatus)ci.Command).AcquisitionRecorderInfo();
                                    if(statusInfoData!=null)
                                    {   
                                        // 画面のカメラノ
                                        int index = _area[(int)pnlCtrl.Tag].imageInfo.cameraCH;

                                        // 録画状態取得
                                        if (statusInfoData.SleepChannel.Contains(index))
                                        {
                                            // The sleep check comes before the recording check, so
                                            // a sleeping channel shows Sleep whatever its
                                            // recording state is.
                                            APLog.PrintEx("LiveIP", APLog.LogLevel.LEVEL3, "Recorder sleep state");
                                            infoBar.IconImage = ImageInformationBar.IconImageType.Sleep;
                                        }
                                        else
                                        {
                                            APLog.PrintEx("LiveIP", APLog.LogLevel.LEVEL3, "Recorder rec state");
                                            // The recording state is looked up by the pane's
                                            // channel number, and the switch maps every recording
                                            // kind to RecOn. Unknown values and the no-play state
                                            // fall to RecOff.
                                            if (statusInfoData.RecordChannel.Count >= index)
                                            {
                                                // RECORD_NOPLAY shares its branch with default, so
                                                // any state value not listed gives RecOff.
                                                switch (statusInfoData.RecordChannel[index])
                                                {
                                                    case (int)ASDBEnum.RecordState.RECORD_NOPLAY:
                                                    default:
                                                        infoBar.IconImage = ImageInformationBar.IconImageType.RecOff;
                                                        break;
                                                    case (int)ASDBEnum.RecordState.RECORD_PLAY:
                                                        infoBar.IconImage = ImageInformationBar.IconImageType.RecOn;
                                                        break;
                                                    case (int)ASDBEnum.RecordState.RECORD_SCHEDULE:
                                                        infoBar.IconImage = ImageInformationBar.IconImageType.RecOn;
                                                        break;
                                                    case (int)ASDBEnum.RecordState.RECORD_ALARM:
                                                        infoBar.IconImage = ImageInformationBar.IconImageType.RecOn;
                                                        break;
                                                    case (int)ASDBEnum.RecordState.RECORD_EXTERNAL:
                                                        infoBar.IconImage = ImageInformationBar.IconImageType.RecOn;
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                infoBar.IconImage = ImageInformationBar.IconImageType.RecOff;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        infoBar.IconImage = ImageInformationBar.IconImageType.RecOff;
                                    }
                                    // Clears only the local reference. The recorder info is read
                                    // again on the next refresh.
                                    statusInfoData = null;

                                    // 再生中バッファリング中の場合はバッファリングアイコン表示
                                    if (_area[(int)pnlCtrl.Tag].imageInfo.iconType == "ASR500" || _area[(int)pnlCtrl.Tag].imageInfo.iconType == "VI")
                                    {
                                        bool buffering = false;
                                        if (FullVideoUC.UserControl != null)
                                        {
                                            // Only EvVideo reports buffering here. A VIVideo pane
                                            // never shows BuffOn.
                                            if (FullVideoUC.GetType() != typeof(VIVideo))
                                            {
                                                buffering = ((EvVideo)FullVideoUC).BufferingState;
                                            }
                                        }

                                        // Buffering shows its icon only outside the live state. In
                                        // live state the icon becomes Nothing even while
                                        // buffering.
                                        if ((buffering == true) && (_playState != PlayStateType.PLAY_STATE_LIVE))
                                        {
                                            infoBar.IconImage = ImageInformationBar.IconImageType.BuffOn;
                                        }
                                        else
                                        {
                                            infoBar.IconImage = ImageInformationBar.IconImageType.Nothing;
                                        }
                                    }
                                }
                                else
                                {
                                    // ビューシステム以外のステータス情報取得（録画状態を取得）
                                    CommandInfo ci2 = CommandManager.Instance.QueryCommand(COMMANDNAME_SDSTATUS, queryCommandParameter);
                                    // The SD state is evaluated only while live. In any other play
                                    // state, or when the query fails, the icon is cleared.
                                    if ((ci2.CommandStatus == CommandStatus.CMD_EXEC_SUCCEED) && (_playState == PlayStateType.PLAY_STATE_LIVE))
                                    {
                                        // This object keeps the previous SD states in slots 1 and
                                        // 2 from one call to the next.
                                        ISDStatus status = (ISDStatus)ci2.Command;

                                        // SD状態テスト
                                        bool sdRecording = false;
                                        bool error = false;
                                        bool sdEnable = false;
                                        bool stream2 = false;

                                        // 必要な情報をセットする
                                        checkSD(FullVideoUC.EquipmentId, ref sdEnable, ref stream2);

                                        // When SD is not enabled, the icon becomes Nothing and the
                                        // stored slots are not changed.
                                        if (sdEnable == true)
                                        {
                                            // The values stored on the previous call are read
                                            // before the SetSDStatus calls below overwrite them.
                                            // The error handling further down compares this call's
                                            // state with these earlier values.
                                            int sdStatus1 = status.GetSDStatus(1); // 前回1のデータが取得できているか
                                            int sdStatus2 = status.GetSDStatus(2); // 前回2のデータが取得できているか
                                            if (stream2 == false)
                                            {
                                                // The equality checks come before the bit test, so
                                                // an error value is never tested against
                                                // SD_REC_ON_STATE_FLAG. The order is: other error,
                                                // then header error, then the recording flag.
                                                if (FullVideoUC.SDRecordingState1 == SD_REC_OTHER_ERROR)
                                                {
                                                    sdRecording = false;
                                                    error = true;
                                                }
                                                else if (FullVideoUC.SDRecordingState1 == SD_REC_HEADER_INFO_ERROR)
                                                {
                                                    // A header error gives RecOff without setting error,
                                                    // so no log entry or event is raised for it.
                                                    sdRecording = false;
                                                }
                                                else if ((FullVideoUC.SDRecordingState1 & SD_REC_ON_STATE_FLAG) != 0x00)
                                                {
                                                    sdRecording = true;
                                                }

                                                // 状態を保持
                                                status.SetSDStatus(1, FullVideoUC.SDRecordingState1);
                                                // In single-stream mode slot 2 is reset to 0. A
                                                // later switch to two streams then starts from a
                                                // value that matches no error.
                                                status.SetSDStatus(2, 0x00000000);
                                            }
                                            else
                                            {
                                                // With two streams, an error on either stream
                                                // counts. The precedence stays the same: other error
                                                // first, then header error, then the recording flag
                                                // on either stream.
                                                if ((FullVideoUC.SDRecordingState1 == SD_REC_OTHER_ERROR) || (FullVideoUC.SDRecordingState2 == SD_REC_OTHER_ERROR))
                                                {
                                                    sdRecording = false;
                                                    error = true;
                                                }
                                                else if ((FullVideoUC.SDRecordingState1 == SD_REC_HEADER_INFO_ERROR) || (FullVideoUC.SDRecordingState2 == SD_REC_HEADER_INFO_ERROR))
                                                {
                                                    sdRecording = false;
                                                }
                                                else if (((FullVideoUC.SDRecordingState1 & SD_REC_ON_STATE_FLAG) != 0x00) || ((FullVideoUC.SDRecordingState2 & SD_REC_ON_STATE_FLAG) != 0x00))
                                                {
                                                    sdRecording = true;
                                                }

                                                // 状態を保持
                                                status.SetSDStatus(1, FullVideoUC.SDRecordingState1);
                                                // Both slots get this call's raw values, so the next
                                                // call compares against them.
                                                status.SetSDStatus(2, FullVideoUC.SDRecordingState2);
                                            }

                                            //--- アイコンセット
                                            if (error == true)
                                            {
                                                // isError says whether the previous stored state,
                                                // read before this call's SetSDStatus, was already
                                                // the other-error value. Only a change into the
                                                // error state counts as new.
                                                bool isError = false;

                                                if (stream2 == false)
                                                {
                                                    // Single stream: only slot 1 is compared. Slot 2 was
                                                    // reset to 0 in that mode and never matches.
                                                    if (sdStatus1 == SD_REC_OTHER_ERROR)
                                                    {
                                                        isError = true;
                                                    }
                                                    else
                                                    {
                                                        isError = false;
                                                    }
                                                }
                                                else
                                                {
                                                    // Two streams: the error is already known if either
                                                    // slot held the other-error value on the previous
                                                    // call.
                                                    if ((sdStatus1 == SD_REC_OTHER_ERROR) || (sdStatus2 == SD_REC_OTHER_ERROR))
                                                    {
                                                        isError = true;
                                                    }
                                                    else
                                                    {
                                                        isError = false;
                                                    }
                                                }

                                                // The log entry and SDStreamError are raised only on
                                                // the change into the other-error state. While the
                                                // stored previous value is already the error, a
                                                // repeated call raises nothing. The icon is then
                                                // left as it was set above.
                                                if (isError == false)
                                                {
                                                    // 変化した場合は表示する
                                                    // アイコンぶっとばす
                                                    infoBar.IconImage = ImageInformationBar.IconImageType.Nothing;
                                                    // SD録画中発報
                                                    ASDBRemoteObjectManager.Instance.ASDB.AddNetworkErrorLog("NW_LOG_SD_STREAM_ERR", FullVideoUC.EquipmentId, FullVideoUC.CameraId);
                                                    // The event is stamped with the current local time,
                                                    // in the same call that writes the network log
                                                    // entry.
                                                    AsDateTime error2 = new AsDateTime(DateTime.Now);
                                                    NetworkErrorEventArgs eventData = new NetworkErrorEventArgs(FullVideoUC.EquipmentId, FullVideoUC.CameraId, "NW_LOG_SD_STREAM_ERR", NetworkErrorStatus.StorageErrorStream, error2, true);
                                                    // Raised in the same call that adds the
                                                    // NW_LOG_SD_STREAM_ERR log entry, with the pane's
                                                    // equipment and camera ids and StorageErrorStream.
                                                    SDStreamError(eventData);
                                                }
                                            }
                                            else if (sdRecording == true)
                                            {
                                                // SD録画中はLIVEアイコンでもRECONを表示する（一部レコーダは変換のエラーであったりするため。）
                                                infoBar.IconImage = ImageInformationBar.IconImageType.RecOn;
                                            }
                                            else
                                            {
                                                // SD録画なし
                                                infoBar.IconImage = ImageInformationBar.IconImageType.RecOff;
                                            }
                                        }
                                        else
                                        {
                                            // ビューシステム以外のアイコン表示はここから下には入り込んでこないのでアイコンイメージなしに
                                            infoBar.IconImage = ImageInformationBar.IconImageType.Nothing;
                                        }
                                    }
                                    else
                                    {
                                        // ビューシステム以外のアイコン表示はここから下には入り込んでこないのでアイコンイメージなしに
                                        infoBar.IconImage = ImageInformationBar.IconImageType.Nothing;
                                    }
                                }
                                // Clears the local reference to the Status result. A new query is
                                // made on the next call.
                                ci = null;
                            }
                            // Cleared before the next panel creates its own parameter.
                            queryCommandParameter = null;
                        }
                    }
                }
            }

            // The notice is sent once, after all panes. It carries the list accumulated during the
            // loop and the equipment id of the last pane that matched the selection.
            if (selectedPaneFound)
            {
                // A third Status query is made with the last matching equipment id. The result of
                // the per-pane query is not reused.
                QueryCommandParameter qc3 = new QueryCommandParameter();
                qc3.EquipmentId = cameraId;
                // If this query fails, the notice is dropped for this call and nothing is logged.
                CommandInfo ci3 = CommandManager.Instance.QueryCommand(COMMANDNAME_STATUS, qc3);
                if (ci3.CommandStatus == CommandStatus.CMD_EXEC_SUCCEED)
                {
                    ((IStatus)ci3.Command).NoticeRecorderInfo(recorderStatus);
                }
            }

            // The timestamp is advanced only after a checking pass. The next check therefore comes
            // at least 1000 ms after this one.
            if (checkFlag == true)
            {
                // Stamped after all panes, so the interval is measured from the end of the
                // checking pass.
                _lastAudioCheckTime = DateTime.Now;
            }

            // Both references are cleared after the loop. They hold the last processed pane's
            // controls until this point.
            infoBar = null;
            FullVideoUC = null;
        }
    }
}
