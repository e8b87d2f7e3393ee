/*
 * Starts group playback from a chosen time, alarm playback, latest-video playback and camera
 * sequences on the display, and restores state when full screen is left. StartGroupPlay and
 * LatestVideoButton_Click put their work in a closure passed to LiveIP_Assist.WcfCtl.SetAction.
 * Each of those closures stops image-area report entry, audio extraction and cropping, and clears
 * _G._lastGroupID. If the area mode is one of four listed modes, it also switches to another mode
 * and resends all 64 area descriptors while holding AsmMutex.MutexMessage. They share state
 * through _G fields such as _areaMode, _selectArea, _areaInfo and PlayState, and StartSequence
 * creates _sequenceTimer once and reuses it on later calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using System.Reflection;

using System.Windows.Media.Animation;

using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Timer;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using System.Windows.Threading;
using System.Drawing.Printing;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.WcfDownloadQueue;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using AreaModeType = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType;
using ImageInfo = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.ImageInfo;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents
{
    public partial class DisplayControl : WcfCall
    {
        // グループ選択時再生情報
        public void StartGroupPlay(CameraGroupModel groupInfo, DateTime dt)
        {
            // time
            DateTime selectedDate = dt;
            // ダウンロード？
            bool sdPlayCheckBox = false;

            // The whole play sequence is built as a closure and handed to SetAction at the end of
            // the method. Nothing here takes effect when StartGroupPlay returns, only when
            // SetAction runs the closure.
            Action act = () =>
            {
                APLog.Print("DisplayControl", APLog.LogLevel.Debug, "EasyPlayButton_Click()");

                // ローカル検索Cu950画面送りフラグ
                try
                { 
                    // DisposeDataMode stays true for the whole closure body and is set back to
                    // false in the finally block. This holds on the early return and on exceptions
                    // as well.
                    if(_owner.cu950Control.cu950ControllerEventManager != null)
                    {
                        _owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = true;
                    }

                    // Control timers are stopped before any area or play notifications are sent,
                    // so they cannot act on the layout while it is being changed.
                    StopControlTimer();

                    StopImageAreaReportEntry();

                    // 音声停止を通知
                    LiveIP_Assist.WcfCtl.ExtractionAudioNty((Logic.WcfLiveIP.Server.Data.SvExtractionAudioNtyData.AudioType)STROKES_SWITCH_64_TAGNO, "0");
                    // Audio extraction and cropping are cancelled first, so neither carries over
                    // from the previous view into playback.
                    LiveIP_Assist.WcfCtl.CroppingNty(Logic.WcfLiveIP.Server.Data.SvCroppingNtyData.CroppingAreaType.CANCEL, "0");

                    // 選択中のグループIDを初期化する
                    _G._lastGroupID = 0;

                    //simple play back
                    if (_G.cameraControlPanelPage == 2 || _G.cameraControlPanelPage == 3)
                    {
                        // 強調をオフにして切り替える
                        _owner.commonControl.picMicReturn_MouseClick(null, null);
                    }

                    // The four listed area modes are collapsed into a single other mode before
                    // playback; every other mode is left as it is.
                    if (_G._areaMode == (AreaModeType)STROKES_SWITCH_3C_TAGNO ||
                        _G._areaMode == (AreaModeType)STROKES_SWITCH_4_TAGNO ||
                        _G._areaMode == (AreaModeType)STROKES_SWITCH_4E_TAGNO ||
                        _G._areaMode == (AreaModeType)STROKES_SWITCH_5_TAGNO)
                    {
                        // Area image updates are switched off while the layout changes and
                        // switched back on near the end of the closure, once the play notification
                        // has gone out.
                        LiveIP_Assist.WcfCtl.AreaImageNty(false);
                        _G._areaMode = (AreaModeType)STROKES_SWITCH_2B_TAGNO;
                        _owner.AdjustLiveIpSize();
                        // selectAreaNoCheck receives _G._selectArea by ref, so the selected area
                        // can be changed to fit the new mode before it is copied into the packet
                        // below.
                        selectAreaNoCheck(_G._areaMode, ref _G._selectArea);
                        ChangeRaiseNumberOfArea(_G._areaMode, _G._selectArea);
                        //IPによる画像エリア情報をメインから送信データへ渡す

                        List<ImageAreaInfoData> tmpArea = new List<ImageAreaInfoData>();
                        // Exactly 64 entries are copied, so _G._areaInfo must have at least 64
                        // elements, and each element's imageInfo must be non-null.
                        for (int loop = 0; loop < 64; loop++)
                        {
                            ImageAreaInfoData wrk = new ImageAreaInfoData();
                            wrk.width = _G._areaInfo[loop].width;
                            wrk.height = _G._areaInfo[loop].height;
                            wrk.locationX = _G._areaInfo[loop].locationX;
                            wrk.locationY = _G._areaInfo[loop].locationY;
                            wrk.equipmentID = _G._areaInfo[loop].imageInfo.equipmentID;
                            wrk.cameraID = _G._areaInfo[loop].imageInfo.cameraID;
                            wrk.cameraCH = _G._areaInfo[loop].imageInfo.cameraCH;
                            wrk.getTarget = _G._areaInfo[loop].imageInfo.getTarget;
                            wrk.type = _G._areaInfo[loop].imageInfo.type;
                            // additionImageInfo must also be non-null for every one of the 64
                            // areas, or this line throws and the closure fails.
                            wrk.alarmMessage = _G._areaInfo[loop].imageInfo.additionImageInfo.alarmMessage;

                            tmpArea.Add(wrk);
                        }

                        // Waits with no timeout, so this blocks until the mutex is free. The mutex
                        // is released right after ImageInfoNty.
                        AsmMutex.WaitMutex(AsmMutex.MutexMessage, System.Threading.Timeout.Infinite);
                        // PACKET
                        SvImageInfoNtyData data = new SvImageInfoNtyData();
                        data.areaMode = (int)_G._areaMode;
                        data.selectArea = _G._selectArea;
                        data.area = tmpArea;
                        // All areas are stopped before the new layout packet is sent, so the
                        // receiver rebuilds from a stopped state.
                        LiveIP_Assist.WcfCtl.StopAllAreaNty(0);
                        // ここでメインから送信
                        LiveIP_Assist.WcfCtl.ImageInfoNty(data);
                        AsmMutex.ReleaseMutex(AsmMutex.MutexMessage);
                        // ライブの処理を流用します。
                        imageArea_AreaClick();
                    }

                    // Check if this is sd search and whether the selected area is not empty
                    if (sdPlayCheckBox && _G._areaInfo[_G._selectArea].imageInfo.equipmentID != 0)
                    {
                        
                        if (_G._areaInfo[_G._selectArea].imageInfo.iconType == "HD300" ||
                            _G._areaInfo[_G._selectArea].imageInfo.iconType == "HD600" ||
                            _G._areaInfo[_G._selectArea].imageInfo.iconType == "NV200" ||
                            _G._areaInfo[_G._selectArea].imageInfo.iconType == "ASR500" ||
                            _G._areaInfo[_G._selectArea].imageInfo.iconType == "VI")
                        {
                            MessageBox.Show(Properties.MainAPResource.MF_MSG_SIMPLE_PLAY_SD_ERR, Properties.MainAPResource.MF_MSG_DOWNLOAD_START_ERR_TITLE, MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK);
                            return;
                        }
                    }



                    // The AsDateTime is built from the requested time; its LocalTime becomes the
                    // search time sent in the play message.
                    AsDateTime dt1 = new AsDateTime(selectedDate);

                    // The requested time and the go-to flag are stored in _G before the play
                    // notification is sent, so they are already set when playback starts.
                    _G._goToDateTime = selectedDate;
                    _G._displayGoToDateFlg = true;

                    // search info
                    SvSearchPlayNtyData Messages = new SvSearchPlayNtyData(); 	//	サーチ

                    // Only the search time and the SD search status are filled in on the message
                    // before it is sent with type PLAY.
                    Messages.searchTime = dt1.LocalTime;

                    if (sdPlayCheckBox)
                    {
                        _owner.commonControl.SetDisplaySdPlayMode(Lorvolin.Bus.Asx.Logic.Equipments.SdSearchStatus.SearchingSdCard);
                        Messages.sdSearchStatus = (int)Lorvolin.Bus.Asx.Logic.Equipments.SdSearchStatus.SearchingSdCard;
                        // 録画状態
                        _G.PlayState = Gui.LiveMonitorIP.FromMain.ImageAreaUC.PlayStateType.DOWNLOAD;
                    }
                    else
                    {
                        _owner.commonControl.SetDisplaySdPlayMode(Lorvolin.Bus.Asx.Logic.Equipments.SdSearchStatus.NotSearchingSdCard);
                        Messages.sdSearchStatus = (int)Lorvolin.Bus.Asx.Logic.Equipments.SdSearchStatus.NotSearchingSdCard;
                        // 録画状態
                        _G.PlayState = Gui.LiveMonitorIP.FromMain.ImageAreaUC.PlayStateType.PLAY;
                    }

                    // プレイを通知
                    LiveIP_Assist.WcfCtl.SearchPlayNty(SvSearchPlayNtyData.SearchPlayType.PLAY, Messages);

                    // Re-enables area image updates after the play notification, pairing with the
                    // AreaImageNty(false) call made when the layout was changed.
                    LiveIP_Assist.WcfCtl.AreaImageNty(true);

                    //操作ログ
                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_SIMPLE-PLAY_CLICK_SEARCH_TIME"
                        ,true ,true ,true ,_G);

                    // _forceSyncMove is set last, only after every notification in the try block
                    // has succeeded.
                    _G._forceSyncMove = true;
                }
                catch
                {
                    throw;
                }
                finally
                {
                    // Runs on success, on the early return and on exceptions, so DisposeDataMode
                    // never stays true after the closure.
                    if (_owner.cu950Control.cu950ControllerEventManager != null)
                    {
                        _owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
                    }
                }
            };
            // The closure is passed to SetAction here; StartGroupPlay itself returns without doing
            // any of the playback work.
            LiveIP_Assist.WcfCtl.SetAction(act);

        }

        /// <summary>
        /// Does nothing unless the alarm item's icon is visible. Otherwise it builds an image
        /// descriptor for the alarm's camera and starts playback a little before the alarm time, in
        /// single-area mode.
        /// </summary>
        public void SetAlarmPlayImageInfo(ErrorListViewItemViewModel alarmListItem)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, System.Reflection.MethodBase.GetCurrentMethod().Name + "()");

            if(alarmListItem.IconVisible)
            {
                StopImageAreaReportEntry();

                // 画像情報生成
                int equipmentID = alarmListItem.EquipmentID;
                // By default the equipment ID comes from the alarm and the channel comes from the
                // camera ID.
                int cameraCh = GetCameraCh(alarmListItem.CameraID);
                // When the alarm's equipment ID is recognised as an FM server, the equipment ID is
                // looked up again from the camera ID instead. The channel is looked up the same
                // way in both cases.
                if (FMServerDataManager.Instance.CheckFMServerID(alarmListItem.EquipmentID) == true)
                {
                    equipmentID = GetEquipmentID(alarmListItem.CameraID);
                    cameraCh = GetCameraCh(alarmListItem.CameraID);
                }

                // The name and type come from the resolved equipmentID, but iconType is fetched
                // with the alarm's own EquipmentID. The descriptor is marked as recorded rather
                // than live (isLive false).
                ImageInfo imageInfo = new ImageInfo()
                {
                    equipmentID = equipmentID,
                    equipmentName = GetEquipmentName(equipmentID),
                    equipmentType = GetEquipmentType(equipmentID),
                    cameraID = alarmListItem.CameraID,
                    cameraCH = cameraCh,
                    cameraName = GetCameraName(alarmListItem.CameraID),
                    type = "NW",
                    iconType = EquipmentManager.Instance.GetInfo(alarmListItem.EquipmentID, "IconType"),
                    additionImageInfo = {
                        alarmMessage = ""
                    },
                    getTarget = 0,
                    streamType = 0,
                    isLive = false
                };
                // Playback starts five seconds before the alarm, keeping its time zone and
                // summertime setting. For example, an alarm at 10:00:05 GMT plays from 10:00:00
                // GMT.
                AsDateTime playDateTime = new AsDateTime(alarmListItem.AsDateTime.Gmt.AddSeconds(-5), alarmListItem.AsDateTime.TimeZone, alarmListItem.AsDateTime.Summertime);

                // Area image updates are switched off while playback starts and the layout changes
                // to one area, then switched back on at the end.
                LiveIP_Assist.WcfCtl.AreaImageNty(false);

                // 再生開始
                _owner.commonControl.OneStrokePlay(imageInfo, playDateTime, Lorvolin.Bus.Asx.Logic.Equipments.SdSearchStatus.NotSearchingSdCard, 0);
                //操作ログ
                CommonControlEvent.OperationLogWriterLap("OPE_LOG_NOTICE_PLAY_ALARM_LOG"
                    , alarmListItem.EquipmentID, alarmListItem.CameraID, _G._flgFullScreenForm);

                // 1画面に切り替え
                imageArea_AreaModeChange(AreaModeType.TYPE_1);
                // Turned back on only after the area mode has changed to TYPE_1, so updates resume
                // with the new single-area layout.
                LiveIP_Assist.WcfCtl.AreaImageNty(true);
            }
        }

        /// <summary>
        /// Called when the full-screen form is hidden. It re-enables color enhancement when that
        /// option is licensed, stops a running sequence, and remembers the area mode that was in
        /// use.
        /// </summary>
        public void FullScreenFormHide()
        {
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.COLOR_ENHANCEMENT_FUNCTION_OPTION))
            {
                _owner.commonControl.ChangeEnhancementEnable(true, _G._areaMode, _G._selectArea);
            }

            // シーケンス再生中の場合は、シーケンス再生を停止する
            if (this.SequenceTimer != null && this.SequenceTimer.IsEnabled)
            {
                // Only a timer that exists and is enabled is stopped and logged as a sequence
                // stop. In every other case the return from full screen is logged instead.
                this.SequenceTimer.Stop();

                CommonControlEvent.OperationLogWriterLap("OPE_LOG_SEQ_CLICK_SEQ_STOP"
                    ,0, 0, false);

                // シーケンスを通知
                LiveIP_Assist.WcfCtl.SequenceStateNty(false);

                // 輝度調整状態更新
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.COLOR_ENHANCEMENT_FUNCTION_OPTION))
                {
                    // Once the sequence stops, the earlier enhancement setting is resent. Image
                    // sending restarts only in single-area mode.
                    _owner.visibilityEnhancementControl.SendPrevVisibilityEnhancementSetting();
                    if (_G._areaMode == AreaModeType.TYPE_1)
                    {
                        _owner.visibilityEnhancementControl.StartSendImage();
                    }
                }
            }

            // フルスクリーンからの切り替えで返ってきた場合
            else
            {
                CommonControlEvent.OperationLogWriterLap("OPE_LOG_BACK_FULLSCREEN"
                    ,0, 0, false);
            }

            // _prevAreaMode is recorded on both paths, after any sequence has been stopped.
            _prevAreaMode = _G._areaMode;
        }

        /// <summary>
        /// Does nothing when seqInfo is null. Otherwise it ends any audio, cropping, fisheye
        /// control and playback, then starts _sequenceTimer over the sequence's camera groups from
        /// the first group.
        /// </summary>
        public void StartSequence(SequenceListModel seqInfo, int seqInterval)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            if (seqInfo != null)
            {
                try
                {
                    // フルスクリーンフォーム未表示
                    if (!_G._flgFullScreenForm)
                    {
                        // Marks the full-screen form as shown. The flag is only ever set here,
                        // never cleared.
                        _G._flgFullScreenForm = true;
                    }

                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_SEQ_CLICK_START"
                        ,false ,false ,false ,_G);

                    _owner.commonControl.SetDisplaySdPlayMode(Logic.Equipments.SdSearchStatus.NotSearchingSdCard);

                    // ローカル検索Cu950画面送りフラグ
                    if(_owner.cu950Control.cu950ControllerEventManager != null)
                    {
                        // DisposeDataMode is set true while the sequence is being set up and reset
                        // in the finally block, as in the play closures.
                        _owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = true;
                    }

                    StopControlTimer();

                    // Fisheye control is disabled during setup and enabled again once the timer
                    // has started.
                    LiveIP_Assist.WcfCtl.FisheyeCtlNty(SvFisheyeCtlNtyData.FisheyeCtlDataType.DISABLE, 0, 0);

                    StopImageAreaReportEntry();

                    // 音声停止を通知
                    LiveIP_Assist.WcfCtl.ExtractionAudioNty((Logic.WcfLiveIP.Server.Data.SvExtractionAudioNtyData.AudioType)STROKES_SWITCH_64_TAGNO, "0");
                    LiveIP_Assist.WcfCtl.CroppingNty(Logic.WcfLiveIP.Server.Data.SvCroppingNtyData.CroppingAreaType.CANCEL, "0");

                    // 選択中のグループIDを初期化する
                    _G._lastGroupID = 0;


                    //simple play back
                    if (_G.cameraControlPanelPage == 2 || _G.cameraControlPanelPage == 3)
                    {
                        // 強調をオフにして切り替える
                        _owner.commonControl.picMicReturn_MouseClick(null, null);
                    }


                    // After the typed audio stop above, audio extraction is also cleared with an
                    // empty value before playback is stopped.
                    LiveIP_Assist.WcfCtl.ExtractionAudioNty(Logic.WcfLiveIP.Server.Data.SvExtractionAudioNtyData.AudioType.CLEAR, "");

                    // When the selected area holds equipment type 1 and the state is DOWNLOAD, an
                    // edge-recording control message with zero control type and step is sent for
                    // that area. The state is then forced to STOP.
                    if (_G._areaInfo[_G._selectArea].imageInfo.equipmentType == 1 && _G.PlayState == Gui.LiveMonitorIP.FromMain.ImageAreaUC.PlayStateType.DOWNLOAD)
                    {
                        SvEdgeRecordingCtlNtyData data = new SvEdgeRecordingCtlNtyData();
                        data.areaNo = _G._selectArea;
                        data.ctrlType = 0;
                        data.directStep = 0;
                        LiveIP_Assist.WcfCtl.EdgeRecordingCtlNty(data);

                        _G.PlayState = Gui.LiveMonitorIP.FromMain.ImageAreaUC.PlayStateType.STOP;
                        // 再生状態
                        _owner.commonControl.SetDisplaySdPlayMode(Lorvolin.Bus.Asx.Logic.Equipments.SdSearchStatus.NotSearchingSdCard);
                    }


                    // Because the branch above already sets STOP, the download case skips
                    // StopPlay. Any other non-stopped state is stopped here.
                    if (_G.PlayState != Gui.LiveMonitorIP.FromMain.ImageAreaUC.PlayStateType.STOP)
                    {
                        // 再生中の場合は再生を停止する
                        StopPlay();
                    }

                    LiveIP_Assist.WcfCtl.StopAllAreaNty(0);
                    // The context menu type is set only when the owner's TabId is 0.
                    if (_owner.TabId == 0)
                    {
                        LiveIP_Assist.WcfCtl.SetContextMenuNty(SvSetContextMenuNtyData.ContextMenuType.TYPE_1);
                    }

                    // The timer is created on the first call only. Later calls stop it and
                    // reconfigure the same instance with the new groups and interval.
                    if (_sequenceTimer == null)
                    {
                        _sequenceTimer = new SequenceTimer(seqInterval, _owner, seqInfo.SeqCameraGroupData);
                    }
                    else
                    {
                        _sequenceTimer.Stop();
                        // Setting a 1 ms interval together with GroupIndex 0 and
                        // FirstSequenceStart true makes the restarted timer begin almost at once
                        // from the first group. LocalInterval keeps the caller's interval.
                        _sequenceTimer.Interval = new TimeSpan(0, 0, 0, 0, 1);
                        _sequenceTimer.SeqCameraGroupData = seqInfo.SeqCameraGroupData;
                        _sequenceTimer.LocalInterval = seqInterval;
                        _sequenceTimer.GroupIndex = 0;
                        _sequenceTimer.FirstSequenceStart = true;
                    }

                    // Audio is stopped for the sequence only when the SequenceAudioStop setting
                    // equals 1.
                    if (1 == ConstantManager.Instance.GetAsInt("SequenceAudioStop"))
                    {
                        LiveIP_Assist.WcfCtl.AudioStopNty(SvAudioStopNtyData.AudioStatus.STATUS_START);
                    }

                    // The timer is started only after it is fully configured. The sequence-state
                    // notification follows it.
                    _sequenceTimer.Start();

                    // シーケンスを通知
                    LiveIP_Assist.WcfCtl.SequenceStateNty(true);

                    // The selected area is reset to 0 after the sequence has started and before
                    // fisheye control is enabled again.
                    _G._selectArea = 0;
                    LiveIP_Assist.WcfCtl.FisheyeCtlNty(SvFisheyeCtlNtyData.FisheyeCtlDataType.ENABLE, 0, 0);
                    // 輝度強調を更新
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.COLOR_ENHANCEMENT_FUNCTION_OPTION))
                    {
                        // With the enhancement option, the earlier setting is resent, image
                        // sending is stopped, and enhancement is disabled for the current mode and
                        // area. FullScreenFormHide reverses this.
                        _owner.visibilityEnhancementControl.SendPrevVisibilityEnhancementSetting();
                        _owner.visibilityEnhancementControl.StopSendImage();
                        _owner.commonControl.ChangeEnhancementEnable(false, _G._areaMode, _G._selectArea);
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    if (_owner.cu950Control.cu950ControllerEventManager != null)
                    {
                        _owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
                    }
                }
            }
        }
        /// <summary>
        /// Like StartGroupPlay, all work is packaged as a closure for SetAction, but it plays the
        /// latest recording instead of a chosen time. Unlike StartGroupPlay, it does not stop the
        /// control timers and resizes through liveMainFormIP_resize.
        /// </summary>
        private void LatestVideoButton_Click(System.Object sender, System.Windows.RoutedEventArgs e)
        {
            Action act = () =>
            {
                APLog.Print("DisplayControl", APLog.LogLevel.Debug, "LatestVideoButton_Click()");


                // ローカル検索Cu950画面送りフラグ
                try
                { 
                    // DisposeDataMode is raised for the closure body and lowered again in finally.
                    if(_owner.cu950Control.cu950ControllerEventManager != null)
                    {
                        _owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = true;
                    }

                    // Report entry, audio extraction and cropping are stopped before the layout is
                    // touched, in the same order as in StartGroupPlay.
                    StopImageAreaReportEntry();

                    // 音声停止を通知
                    LiveIP_Assist.WcfCtl.ExtractionAudioNty((Logic.WcfLiveIP.Server.Data.SvExtractionAudioNtyData.AudioType)STROKES_SWITCH_64_TAGNO, "0");
                    LiveIP_Assist.WcfCtl.CroppingNty(Logic.WcfLiveIP.Server.Data.SvCroppingNtyData.CroppingAreaType.CANCEL, "0");

                    // 選択中のグループIDを初期化する
                    _G._lastGroupID = 0;

                    //simple play back
                    if (_G.cameraControlPanelPage == 2 || _G.cameraControlPanelPage == 3)
                    {
                        // 強調をオフにして切り替える
                        _owner.commonControl.picMicReturn_MouseClick(null, null);
                    }

                    // Same mode collapse as in StartGroupPlay; modes outside the four listed are
                    // kept.
                    if (_G._areaMode == (AreaModeType)STROKES_SWITCH_3C_TAGNO ||
                        _G._areaMode == (AreaModeType)STROKES_SWITCH_4_TAGNO ||
                        _G._areaMode == (AreaModeType)STROKES_SWITCH_4E_TAGNO ||
                        _G._areaMode == (AreaModeType)STROKES_SWITCH_5_TAGNO)
                    {
                        LiveIP_Assist.WcfCtl.AreaImageNty(false);
                        _G._areaMode = (AreaModeType)STROKES_SWITCH_2B_TAGNO;
                        // The window resize comes after the mode change so the new mode is
                        // applied, and before selectAreaNoCheck, which may change _G._selectArea
                        // by ref.
                        liveMainFormIP_resize();
                        selectAreaNoCheck(_G._areaMode, ref _G._selectArea);
                        ChangeRaiseNumberOfArea(_G._areaMode, _G._selectArea);

                        //IPによる画像エリア情報をメインから送信データへ渡す

                        List<ImageAreaInfoData> tmpArea = new List<ImageAreaInfoData>();
                        // All 64 areas are copied, so _G._areaInfo and each element's imageInfo
                        // and additionImageInfo must be non-null.
                        for (int loop = 0; loop < 64; loop++)
                        {
                            ImageAreaInfoData wrk = new ImageAreaInfoData();
                            wrk.width = _G._areaInfo[loop].width;
                            wrk.height = _G._areaInfo[loop].height;
                            wrk.locationX = _G._areaInfo[loop].locationX;
                            wrk.locationY = _G._areaInfo[loop].locationY;
                            wrk.equipmentID = _G._areaInfo[loop].imageInfo.equipmentID;
                            wrk.cameraID = _G._areaInfo[loop].imageInfo.cameraID;
                            wrk.cameraCH = _G._areaInfo[loop].imageInfo.cameraCH;
                            wrk.getTarget = _G._areaInfo[loop].imageInfo.getTarget;
                            wrk.type = _G._areaInfo[loop].imageInfo.type;
                            wrk.alarmMessage = _G._areaInfo[loop].imageInfo.additionImageInfo.alarmMessage;

                            tmpArea.Add(wrk);
                        }

                        // The mutex is held with no timeout while all areas are stopped and the
                        // new layout is sent.
                        AsmMutex.WaitMutex(AsmMutex.MutexMessage, System.Threading.Timeout.Infinite);
                        // PACKET
                        SvImageInfoNtyData data = new SvImageInfoNtyData();
                        data.areaMode = (int)_G._areaMode;
                        data.selectArea = _G._selectArea;
                        data.area = tmpArea;
                        LiveIP_Assist.WcfCtl.StopAllAreaNty(0);
                        // ここでメインから送信
                        LiveIP_Assist.WcfCtl.ImageInfoNty(data);
                        AsmMutex.ReleaseMutex(AsmMutex.MutexMessage);
                        imageArea_AreaClick();
                    }

                    // JudgmentFlag is false while latest-video playback starts. The finally block
                    // sets it back to true, also on exceptions.
                    if(_owner.cu950Control.cu950ControllerEventManager != null)
                    {
                        _owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = false;
                    }
                    _owner.commonControl.SetDisplaySdPlayMode(Logic.Equipments.SdSearchStatus.NotSearchingSdCard);
                    // 録画状態
                    _G.PlayState = Gui.LiveMonitorIP.FromMain.ImageAreaUC.PlayStateType.PLAY;
                    // The latest-video request is an HDD command of TYPE_1 with no payload
                    // (IntPtr.Zero). No time is sent, unlike the time search in StartGroupPlay.
                    LiveIP_Assist.WcfCtl.HddCommandNty(SvHddCommandNtyData.CommandType.TYPE_1, IntPtr.Zero);

                    // Area image updates are switched back on only after the HDD command has been
                    // sent.
                    LiveIP_Assist.WcfCtl.AreaImageNty(true);

                    CommonControlEvent.OperationLogWriterLap("OPE_LOG_SIMPLE-PLAY_CLICK_LATEST_IMAGE"
                        ,true ,true ,true ,_G);


                    // _forceSyncMove is set only when every step in the try block has succeeded.
                    _G._forceSyncMove = true;
                }
                catch
                {
                    throw;
                }
                finally
                {
                    // Both cu950 flags are restored here, each after its own null check, whether
                    // the body succeeds or throws.
                    if (_owner.cu950Control.cu950ControllerEventManager != null)
                    {
                        _owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
                    }
                    if(_owner.cu950Control.cu950ControllerEventManager != null)
                    {
                        _owner.cu950Control.cu950ControllerEventManager.JudgmentFlag = true;
                    }
                }
            };
            // The closure is handed to SetAction; the click handler does no playback work itself.
            LiveIP_Assist.WcfCtl.SetAction(act);
        }
    }
}
