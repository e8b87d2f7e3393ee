/*
 * Switches the live display to a chosen camera group and starts dragging a camera out of the
 * device tree. SwitchImageInfoNty stops timers and playback, rebuilds the 64 area slots in
 * _G._areaInfo from the group's camera list, and sends notifications through LiveIP_Assist.WcfCtl
 * in a fixed order. Some of those sends are made while holding the message mutex. It then queues
 * label updates on the owner's dispatcher and resumes or ends playback. The four-way test on
 * _sequenceTimer decides which sends a running sequence step may skip. The drag handler stages the
 * selected device's model in DragDropMemoryMap before a WPF drag starts.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization.Json;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.ExceptionServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Documents;
using System.Windows.Media.Media3D;
using System.Windows.Interop;
using System.Windows.Threading;
using MahApps.Metro.Controls;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using CameraModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraModel;
using AreaModeType = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents
{
    public partial class DisplayControl : WcfCall
    {
        private delegate void DelegateliveMainFormIP_resize();
        private delegate void DelegatePopupMsgSendToFront();
        private delegate void DelegatePopupMsgSendToBack();
        /// <summary>
        /// groupInfo supplies ScreenCount, GroupSeq, GroupName and CameraGroupData. message becomes
        /// the alarm text of every filled slot. speedUp marks an area scroll and only has an effect
        /// while a sequence is running. Every exception ends in the outer catch, where it is logged
        /// and then dropped, so callers never see a failure.
        /// </summary>
        public void SwitchImageInfoNty(CameraGroupModel groupInfo, string message, bool speedUp)
        {
            // Only set to true when a slot visited in the loop ends up with a nonzero equipment
            // ID. It decides whether CamLayoutNty is sent 1 or 0.
            bool cameraExists = false;
            try
            {
                // START and END bracket the whole switch. END is not written when an exception
                // reaches the outer catch.
                APLog.Print("MainForm", APLog.LogLevel.Trace, "lvwGroup_MouseClick() START");

                #region Dispose制御

                // The inner try exists for its finally, which resets DisposeDataMode even on
                // failure. The bare rethrow then passes the exception to the outer catch.
                try
                {
                    if (this._owner.cu950Control.cu950ControllerEventManager != null)
                    {
                        // Stays true for the whole switch. It is cleared in the finally below, not
                        // here.
                        this._owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = true;
                    }

                    //タイマーを停止。
                    this.StopControlTimer();
                    //エリア情報制御
                    this.StopImageAreaReportEntry();

                    //動作分岐の為
                    var nowMode = this.ScreenCntToAreaMode(groupInfo.ScreenCount);

                    #region 現在が再生中かつ、音声出力ボタンのチェックがONの場合。

                    // Holds the equipment ID of the selected slot, read before the loop overwrites
                    // _areaInfo, so that PlayContinue can resume with it later. It stays 0 when
                    // nothing is playing or the continue flag is off.
                    int aNo = 0;
                    // Playback is kept running only when something is playing and the registry
                    // continue flag is set. Otherwise the else branch stops it.
                    if (this._G.PlayState != ImageAreaUC.PlayStateType.Stop && RegistryAssistant.Instance.PlayContiniue)
                    {
                        // This read must come before the area loop, because the loop replaces the
                        // slot contents.
                        aNo = this._G._areaInfo[this._G._selectArea].imageInfo.equipmentID;
                        //音声取得ノーティフィケーション
                        if (this._sequenceTimer == null ||
                            (this._sequenceTimer != null && !this._sequenceTimer.IsEnabled) ||
                            (this._sequenceTimer != null && this._sequenceTimer.IsEnabled && (nowMode != this._G._areaMode)) ||
                            (this._sequenceTimer != null && this._sequenceTimer.IsEnabled && (this._sequenceTimer.FirstSequenceStart)))
                        {
                            //現時点ではここで良いのではないかと？一理あり
                            this.LiveIP_Assist.WcfCtl.AreaImageNty(false);
                        }

                    }

                    #endregion

                    #region 上記の場合以外 現在停止中 もしくは、音声出力チェックボタンがOFF

                    else
                    {
                        //音声取得ノーティフィケーション
                        if (this._sequenceTimer == null ||
                            (this._sequenceTimer != null && !this._sequenceTimer.IsEnabled) ||
                            (this._sequenceTimer != null && this._sequenceTimer.IsEnabled && (nowMode != this._G._areaMode)) ||
                            (this._sequenceTimer != null && this._sequenceTimer.IsEnabled && (this._sequenceTimer.FirstSequenceStart)))
                        {
                            // Here nowMode is compared with the previous _areaMode, because
                            // _areaMode is not reassigned until further down. The send is skipped
                            // only when a sequence step is running, it is past its first step, and
                            // the mode stays the same. AreaImageNty(true) near the end closes this
                            // pair.
                            this.LiveIP_Assist.WcfCtl.AreaImageNty(false);
                        }

                        // With the continue flag off, playback that is running is stopped at this
                        // point instead of being resumed later.
                        if (this._G.PlayState != ImageAreaUC.PlayStateType.Stop)
                        {
                            //停止中では無い場合は、停止処理を行う。
                            this.StopPlay();
                        }
                    }

                    #endregion

                    #region カメラ音声取得Nty送信

                    // The group's sequence number is passed as a string to select the camera-sound
                    // source.
                    this.LiveIP_Assist.WcfCtl.ExtractionAudioNty(SvExtractionAudioNtyData.AudioType.CameraSound, groupInfo.GroupSeq.ToString());

                    #endregion

                    #region 切り出し機能通知NTY送信？

                    // Cropping is reset to None with area "0" before the new layout is sent.
                    this.LiveIP_Assist.WcfCtl.CroppingNty(SvCroppingNtyData.CroppingAreaType.None, "0");

                    #endregion

                    //選択したグループをメモリに保持する。
                    this._G._lastGroupID = groupInfo.GroupSeq;

                    //音声出力ボタンのチェックがＯＮになっている場合、ONをOFFに切り替える。
                    if (this._G.cameraControlPanelPage == 2 || this._G.cameraControlPanelPage == 3)
                    {
                        // The handler is called with null sender and args, so it must not read
                        // them. It runs only when the control panel is on page 2 or 3.
                        this._owner.commonControl.picMicReturn_MouseClick(null, null);
                    }

                    #region 現在のエリアモードをメモリに保持

                    // This uses the same ScreenCount as nowMode. From here on, the nowMode !=
                    // _areaMode tests can only be true if the switch below forces AreaTwoB.
                    AreaModeType currentMode = this._G._areaMode = this.ScreenCntToAreaMode(groupInfo.ScreenCount);
                    this._prevAreaMode = currentMode;

                    #endregion

                    // Receives the group layout index for each slot, or -1 when the slot is not
                    // part of the layout.
                    int cnt = 0;
                    // One entry is added per loop pass, so the list always holds 64 entries in
                    // slot order.
                    List<ImageAreaInfoData> area = new List<ImageAreaInfoData>();

                    #region 有効カメラ有無フラグ用変数

                    // Becomes true when a used slot holds nonzero equipment of type 0. It gates
                    // both the AreaTwoB override and the resuming of playback.
                    bool cameraValid = false;

                    #endregion

                    int m;
                    m = groupInfo.ScreenCount;

                    #region エリア数取得メソッド

                    // The raw ScreenCount can be adjusted for the current mode before noArray is
                    // fetched.
                    m = GetScreenCount(m, this._G._areaMode);

                    #endregion

                    // noArray maps a layout index (cnt) to a slot number in _areaInfo.
                    int[] noArray = this._G._screenComponent.GetAreaNo(m);

                    #region エリア情報をメモリへ保持

                    // The table is walked over a fixed 64 slots, so _areaInfo must have at least
                    // 64 entries whatever the group size is.
                    for (int areaNo = 0; areaNo < 64; areaNo++)
                    {
                        bool cameraInclusion = false;

                        // cameraInclusion chooses the target slot. When it is true, data goes to
                        // noArray[cnt], which can differ from areaNo. When it is false, data goes
                        // to areaNo itself. CameraGroupData must have more than cnt entries.
                        cnt = this.fullAreaNoToGroupLayoutNo(groupInfo.ScreenCount, areaNo, noArray, out cameraInclusion);

                        if (cnt != -1)
                        {
                            CameraModel cameraInfo = null;

                            // This branch and the else branch write the same fields. They differ
                            // only in the target index, noArray[cnt] here and areaNo below.
                            if (cameraInclusion == true)
                            {
                                this._G._areaInfo[noArray[cnt]].imageInfo.equipmentID = groupInfo.CameraGroupData[cnt].EquipmentId;
                                this._G._areaInfo[noArray[cnt]].imageInfo.equipmentName = GetEquipmentName(groupInfo.CameraGroupData[cnt].EquipmentId);
                                this._G._areaInfo[noArray[cnt]].imageInfo.equipmentType = GetEquipmentType(groupInfo.CameraGroupData[cnt].EquipmentId);
                                this._G._areaInfo[noArray[cnt]].imageInfo.cameraID = groupInfo.CameraGroupData[cnt].CameraId;
                                this._G._areaInfo[noArray[cnt]].imageInfo.cameraCH = GetCameraCh(groupInfo.CameraGroupData[cnt].CameraId);
                                this._G._areaInfo[noArray[cnt]].imageInfo.cameraName = groupInfo.CameraGroupData[cnt].CameraName;
                                this._G._areaInfo[noArray[cnt]].imageInfo.type = "NW";
                                this._G._areaInfo[noArray[cnt]].imageInfo.additionImageInfo.alarmMessage = message;
                                // getTarget is cleared first, so a failed camera lookup leaves 0
                                // rather than the value of the slot's previous camera.
                                this._G._areaInfo[noArray[cnt]].imageInfo.getTarget = 0;

                                //カメラを持っているかどうか。
                                if (groupInfo.CameraGroupData[cnt].EquipmentId != 0)
                                {
                                    // Only a slot with a nonzero equipment ID gets an icon type
                                    // from EquipmentManager. An ID of 0 is treated as an empty
                                    // slot.
                                    this._G._areaInfo[noArray[cnt]].imageInfo.iconType =
                                    EquipmentManager.Instance.GetInfo(groupInfo.CameraGroupData[cnt].EquipmentId, "IconType", null);
                                    //割出する(静止画・再生用)データを取得。
                                    if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(this._G._areaInfo[noArray[cnt]].imageInfo.cameraID, ref cameraInfo) == 0)
                                    {
                                        // A return value of 0 from GetCameraInfo is taken as
                                        // success. Only then is cameraInfo, filled through ref,
                                        // used.
                                        this._G._areaInfo[noArray[cnt]].imageInfo.getTarget = cameraInfo.GetTarget;
                                    }
                                }
                                else
                                {
                                    // A slot without equipment still keeps its camera ID and name,
                                    // but its icon type is blank.
                                    this._G._areaInfo[noArray[cnt]].imageInfo.iconType = "";
                                }
                            }
                            else
                            {
                                // Same field set as the branch above, written to the loop's own
                                // slot.
                                this._G._areaInfo[areaNo].imageInfo.equipmentID = groupInfo.CameraGroupData[cnt].EquipmentId;
                                this._G._areaInfo[areaNo].imageInfo.equipmentName = GetEquipmentName(groupInfo.CameraGroupData[cnt].EquipmentId);
                                this._G._areaInfo[areaNo].imageInfo.equipmentType = GetEquipmentType(groupInfo.CameraGroupData[cnt].EquipmentId);
                                this._G._areaInfo[areaNo].imageInfo.cameraID = groupInfo.CameraGroupData[cnt].CameraId;
                                this._G._areaInfo[areaNo].imageInfo.cameraCH = GetCameraCh(groupInfo.CameraGroupData[cnt].CameraId);
                                this._G._areaInfo[areaNo].imageInfo.cameraName = groupInfo.CameraGroupData[cnt].CameraName;
                                this._G._areaInfo[areaNo].imageInfo.type = "NW";
                                this._G._areaInfo[areaNo].imageInfo.additionImageInfo.alarmMessage = message;
                                this._G._areaInfo[areaNo].imageInfo.getTarget = 0;

                                //カメラを持っているかどうか。
                                if (groupInfo.CameraGroupData[cnt].EquipmentId != 0)
                                {
                                    this._G._areaInfo[areaNo].imageInfo.iconType =
                                    EquipmentManager.Instance.GetInfo(groupInfo.CameraGroupData[cnt].EquipmentId, "IconType", null);
                                    //割出する(静止画・再生用)データを取得。
                                    if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(this._G._areaInfo[areaNo].imageInfo.cameraID, ref cameraInfo) == 0)
                                    {
                                        this._G._areaInfo[areaNo].imageInfo.getTarget = cameraInfo.GetTarget;
                                    }
                                }
                                else
                                {
                                    this._G._areaInfo[areaNo].imageInfo.iconType = "";
                                }
                            }

                            //有効カメラ有無判定
                            if (groupInfo.CameraGroupData[cnt].EquipmentId != 0)
                            {
                                // Only equipment type 0 counts here. Other types fill a slot but
                                // don't enable the AreaTwoB override or resumed playback.
                                if (GetEquipmentType(groupInfo.CameraGroupData[cnt].EquipmentId) == 0)
                                {
                                    cameraValid = true;
                                }
                            }
                        }
                        else
                        {
                            // A slot outside the layout has its geometry set to zero and its
                            // identity cleared, so it is still sent, but with zero size and no
                            // camera.
                            this._G._areaInfo[areaNo].width = 0;
                            this._G._areaInfo[areaNo].height = 0;
                            this._G._areaInfo[areaNo].locationX = 0;
                            this._G._areaInfo[areaNo].locationY = 0;
                            this._G._areaInfo[areaNo].imageInfo.equipmentID = 0;
                            this._G._areaInfo[areaNo].imageInfo.equipmentName = "";
                            this._G._areaInfo[areaNo].imageInfo.equipmentType = 0;
                            this._G._areaInfo[areaNo].imageInfo.cameraID = 0;
                            this._G._areaInfo[areaNo].imageInfo.cameraCH = 0;
                            this._G._areaInfo[areaNo].imageInfo.cameraName = "";
                            this._G._areaInfo[areaNo].imageInfo.type = "";
                            this._G._areaInfo[areaNo].imageInfo.additionImageInfo.alarmMessage = "";
                            this._G._areaInfo[areaNo].imageInfo.iconType = "";
                            this._G._areaInfo[areaNo].imageInfo.getTarget = 0;
                        }

                        #region エリア情報設定
                        // A fresh object is filled for each slot from the _areaInfo values as they
                        // are at this point in the loop, which is before liveMainFormIP_resize
                        // runs.
                        ImageAreaInfoData _areaObj = new ImageAreaInfoData();
                        // The copy source mirrors the write target above. An included slot's list
                        // entry is built from noArray[cnt], not from areaNo.
                        if (!cameraInclusion)
                        {
                            _areaObj.width = this._G._areaInfo[areaNo].width;
                            _areaObj.height = this._G._areaInfo[areaNo].height;
                            _areaObj.locationX = this._G._areaInfo[areaNo].locationX;
                            _areaObj.locationY = this._G._areaInfo[areaNo].locationY;
                            _areaObj.equipmentID = this._G._areaInfo[areaNo].imageInfo.equipmentID;
                            _areaObj.cameraID = this._G._areaInfo[areaNo].imageInfo.cameraID;
                            _areaObj.cameraCH = this._G._areaInfo[areaNo].imageInfo.cameraCH;
                            _areaObj.getTarget = this._G._areaInfo[areaNo].imageInfo.getTarget;
                            _areaObj.type = this._G._areaInfo[areaNo].imageInfo.type;
                            _areaObj.alarmMessage = this._G._areaInfo[areaNo].imageInfo.additionImageInfo.alarmMessage;
                            area.Add(_areaObj);
                        }
                        else
                        {
                            _areaObj.width = this._G._areaInfo[noArray[cnt]].width;
                            _areaObj.height = this._G._areaInfo[noArray[cnt]].height;
                            _areaObj.locationX = this._G._areaInfo[noArray[cnt]].locationX;
                            _areaObj.locationY = this._G._areaInfo[noArray[cnt]].locationY;
                            _areaObj.equipmentID = this._G._areaInfo[noArray[cnt]].imageInfo.equipmentID;
                            _areaObj.cameraID = this._G._areaInfo[noArray[cnt]].imageInfo.cameraID;
                            _areaObj.cameraCH = this._G._areaInfo[noArray[cnt]].imageInfo.cameraCH;
                            _areaObj.getTarget = this._G._areaInfo[noArray[cnt]].imageInfo.getTarget;
                            _areaObj.type = this._G._areaInfo[noArray[cnt]].imageInfo.type;
                            _areaObj.alarmMessage = this._G._areaInfo[noArray[cnt]].imageInfo.additionImageInfo.alarmMessage;
                            area.Add(_areaObj);
                        }
                        #endregion

                        //カメラ有り無し判定
                        if (this._G._areaInfo[areaNo].imageInfo.equipmentID != 0)
                        {
                            // This tests slot areaNo after this pass's writes.
                            cameraExists = true;
                        }
                    }


                    #endregion

                    #region 2分割テーブルに2b設定

                    //取込分(3分割以上の場合)
                    switch (this._G._areaMode)
                    {
                        // For these four layouts, while playback continues with a valid camera,
                        // the mode sent is replaced by AreaTwoB. Other modes are sent unchanged.
                        case ImageAreaUC.AreaModeType.AreaThreeC:
                        case ImageAreaUC.AreaModeType.AreaFour:
                        case ImageAreaUC.AreaModeType.AreaFourE:
                        case ImageAreaUC.AreaModeType.AreaFive:


                            //再生中の場合
                            //カメラ有無のフラグがtrueの場合。
                            if (this._G.PlayState != ImageAreaUC.PlayStateType.Stop && cameraValid &&
                                RegistryAssistant.Instance.PlayContiniue)
                            {
                                //2分割のエリアパターンを２Ｂに強制変更。
                                this._G._areaMode = ImageAreaUC.AreaModeType.AreaTwoB;
                            }

                            // Leaving playback stopped, the flag off or no valid camera keeps the
                            // group's own mode.
                            break;
                    }
                    #endregion

                    //乱れを少なくするため、クロップ開始ボタンを押した後の表示中のエリアのみ
                    //静止画取得ノーティフィケーションを送信する。
                    if (this._sequenceTimer == null ||
                       (this._sequenceTimer != null && !this._sequenceTimer.IsEnabled) ||
                       (this._sequenceTimer != null && this._sequenceTimer.IsEnabled && (nowMode != this._G._areaMode)) ||
                       (this._sequenceTimer != null && this._sequenceTimer.IsEnabled && (this._sequenceTimer.FirstSequenceStart)))
                    {
                        //エリア情報制御
                        this.liveMainFormIP_resize();
                    }

                    // For AreaNone the selection resets to 0. Otherwise selectAreaNoCheck may move
                    // _selectArea through ref to fit the final mode.
                    if (this._G._areaMode == AreaModeType.AreaNone)
                    {
                        this._G._selectArea = 0;
                    }
                    else
                    {
                        // Single-area mode is cleared before the selection is checked. It is
                        // cleared again after the popup handling near the end.
                        this._singleAreaMode = false;
                        selectAreaNoCheck(this._G._areaMode, ref this._G._selectArea);
                    }

                    // The message mutex is held across StopAllAreaNty, ImageInfoNty and
                    // CamLayoutNty, so other holders of MutexMessage can't interleave with these
                    // sends.
                    AsmMutex.WaitMutex(AsmMutex.MutexMessage, -1);

                    // Carries the final mode (which may be the forced AreaTwoB), the checked
                    // selection, and the 64-entry list.
                    var info = new SvImageInfoNtyData();
                    info.areaMode = (int)this._G._areaMode;
                    info.selectArea = this._G._selectArea;
                    info.area = area;

                    // エリアスクロール時は、スピードアップになる
                    if (speedUp && this._sequenceTimer != null && this._sequenceTimer.IsEnabled && !this._sequenceTimer.FirstSequenceStart)
                    {
                        // Only honoured while a sequence runs past its first step. Otherwise
                        // speedUp is not assigned here.
                        info.speedUp = 1;
                    }

                    //シーケンスで接合面以外のエリアで行われた
                    if (this._sequenceTimer == null ||
                       (this._sequenceTimer != null && !this._sequenceTimer.IsEnabled) ||
                       (this._sequenceTimer != null && this._sequenceTimer.IsEnabled && (nowMode != this._G._areaMode)) ||
                       (this._sequenceTimer != null && this._sequenceTimer.IsEnabled && (this._sequenceTimer.FirstSequenceStart)))
                    {
                        // The same four-way test is used here. A sequence step that keeps the mode
                        // and is past its first step doesn't stop all areas first.
                        this.LiveIP_Assist.WcfCtl.StopAllAreaNty(0);
                    }

                    // Always sent, whichever branches were taken above.
                    this.LiveIP_Assist.WcfCtl.ImageInfoNty(info);

                    //切替終了した場合
                    if (this._sequenceTimer != null && this._sequenceTimer.IsEnabled && this._sequenceTimer.FirstSequenceStart)
                    {
                        // Clearing the flag after the first notification lets later sequence steps
                        // take the speed-up path and skip the stop, resize and audio sends.
                        this._sequenceTimer.FirstSequenceStart = false;
                    }

                    #region カメラ有無Nty

                    if (cameraExists)
                    {
                        // 1 when any slot visited in the loop holds equipment, otherwise 0.
                        this.LiveIP_Assist.WcfCtl.CamLayoutNty(1);
                    }
                    else
                    {
                        this.LiveIP_Assist.WcfCtl.CamLayoutNty(0);
                    }
                    #endregion

                    // This ends the group of sends started at WaitMutex.
                    AsmMutex.ReleaseMutex(AsmMutex.MutexMessage);

                    #region グループ名表示
                    // BeginInvoke queues the label update on the owner's dispatcher. It runs later
                    // and reads _G._selectArea as it is at that time.
                    this._owner.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // Tab 0 shows the equipment and camera name of the selected slot. Other
                        // tabs show the group name and the sequence icons.
                        if (this._owner.TabId == 0)
                        {
                            // シーケンス制御プルダウン選択時
                            this._owner.RecorderAndCamNameTextBlock.Text = DisplayControl.GetEquipmentName(this._G._areaInfo[this._G._selectArea].imageInfo.equipmentID) + " " + DisplayControl.GetCameraName(this._G._areaInfo[this._G._selectArea].imageInfo.cameraID);
                        }
                        else
                        {
                            // シーケンス制御アイコン選択時
                            if (this._sequenceTimer != null &&
                           this._sequenceTimer.IsEnabled)
                            {
                                // SEC_ON is visible only while the timer runs. SEC_OFF is hidden
                                // in both branches.
                                this._owner.SequenceIconGrid.Visibility = Visibility.Visible;
                                this._owner.SEC_ON.Visibility = Visibility.Visible;
                                this._owner.SEC_OFF.Visibility = Visibility.Hidden;
                            }
                            else
                            {
                                this._owner.SequenceIconGrid.Visibility = Visibility.Hidden;
                                this._owner.SEC_ON.Visibility = Visibility.Hidden;
                                this._owner.SEC_OFF.Visibility = Visibility.Hidden;
                            }

                            // Set on tabs other than 0, after the icons.
                            this._owner.RecorderAndCamNameTextBlock.Text = groupInfo.GroupName;
                        }
                    }));

                    #endregion

                    //エリアモードが変更した。
                    imageArea_AreaModeChange(this._G._areaMode);

                    //再生制御
                    //音声出力が無効の場合も同様に停止させる。
                    //ドラットアンドドロップで変更した場合。
                    //もしくは、クロップ中であれば停止しない。
                    if ((this._G.PlayState != ImageAreaUC.PlayStateType.Stop && this._G.PlayState != ImageAreaUC.PlayStateType.CropProcessing) &&
                        cameraValid && RegistryAssistant.Instance.PlayContiniue &&
                        speedUp == false)
                    {
                        //再生開始
                        PlayContinue(aNo);
                    }
                    else
                    {
                        // Playback resumes with aNo only when it is playing and not cropping, a
                        // valid camera exists, the flag is on, and speedUp is false. For example,
                        // playing with speedUp true skips PlayContinue and sets CropProcessing.
                        if (speedUp)
                        {
                            // An area scroll marks the state as cropping instead of stopping it.
                            this._G.PlayState = ImageAreaUC.PlayStateType.CropProcessing;
                        }
                        else
                        {
                            //再生停止
                            this._G.PlayState = ImageAreaUC.PlayStateType.Stop;
                        }
                    }

                    // The popup is sent behind while AreaImageNty(true) goes out, then brought
                    // back to the front.
                    this.popupMsgSendToBack();

                    // This closes the AreaImageNty(false) sent at the start.
                    this.LiveIP_Assist.WcfCtl.AreaImageNty(true);

                    this.popupMsgBringToFront();

                    // The timeline thread then reloads a three-day window. If DisplayDate is
                    // midnight of day D, the window runs from D-1 00:00 to D+1 23:59:59.
                    this._singleAreaMode = false;

                    // グ詳細の更新
                    this.StartTimeLineDataGetThread(this._owner.TimeLine.DisplayDate.AddDays((double)(-1)), this._owner.TimeLine.DisplayDate.AddDays(2).AddSeconds((double)(-1)));
                }
                catch
                {
                    // A bare rethrow keeps the stack trace and still runs the finally before the
                    // outer catch logs the error.
                    throw;
                }
                finally
                {
                    if (this._owner.cu950Control.cu950ControllerEventManager != null)
                    {
                        // This restores the flag set at the start, on both success and failure.
                        this._owner.cu950Control.cu950ControllerEventManager.DisposeDataMode = false;
                    }
                }

                #endregion
                // Reached only when the inner block completes.
                APLog.Print("MainForm", APLog.LogLevel.Trace, "lvwGroup_MouseClick() END");
            }
            catch (Exception ee)
            {
                // The error is logged with the exception text. The method then returns normally.
                APLog.Print("ERROR", APLog.LogLevel.Trace, "WCFサービスでエラー発生。" + ee);
            }
        }


        #region 機器ツリー

        /// <summary>
        /// 機器ツリーマウスムーブ
        /// メモリ上下記項目を登録しているので保存しておいてください。
        /// ・待避モデル
        /// ・カメラ番号
        /// ・カメラCH
        /// ・切り替え情報リスト
        /// @date 2015/08/XX 
        /// </summary>
        /// <param name="sender">発生オブジェクト</param>
        /// <param name="e">マウスイベント引数</param>       
        private void tvwEquipmentsTree_MouseMove(object sender, MouseEventArgs e)
        {
            // Nothing happens without a selected tree item.
            if (this._owner.DeviceTreeView.SelectedItem == null)
            {
                return;
            }

            DeviceTreeViewItem tvwCommon = this._owner.DeviceTreeView.SelectedItem as DeviceTreeViewItem;
            // A drag starts only for a DeviceTreeViewItem while the left button is held.
            if (tvwCommon == null || e.LeftButton != MouseButtonState.Pressed)
            {
                return;
            }

            // 請求者権限の場合は、D&D操作させない。
            if (Lorvolin.Bus.Asx.FW.Account.PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains((int)CameraPartition.SearchType.live, tvwCommon.CameraID) == false)
            {
                // A camera the logged-on user may not view live cannot be dragged.
                return;
            }

            // The tree is focused before any memory-map work.
            this._owner.DeviceTreeView.Focus();

            // The model is looked up by equipment ID. A missing model is logged as a warning and
            // ends the drag.
            var dropEqModel = getEquipmentModelInfo(tvwCommon.EquipmentID);
            if (dropEqModel == null)
            {
                APLog.Print("MainForm", APLog.LogLevel.Trace,
                    "Warning : ドロップしようとしたモデルが存在しない。EquipmentId:" + tvwCommon.EquipmentID);
                return;
            }

            // ClearCameraMemoryMap always runs on the owner's dispatcher thread: directly when
            // already on it, otherwise through a synchronous Invoke.
            if (this._owner.Dispatcher.CheckAccess())
            {
                DragDropMemoryMap.ClearCameraMemoryMap();
            }
            else
            {
                this._owner.Dispatcher.Invoke(new Action(() =>
                {
                    DragDropMemoryMap.ClearCameraMemoryMap();
                }));
            }

            // 待避用モデル
            DragDropMemoryMap.DropEqModel = dropEqModel;
            // The dragged camera goes to the shared drag map too: a viewer pane that shows video
            // takes the drop in its video control and reads the camera from there (NotifyDragDrop).
            DragDropMemoryMap.WriteMemoryMap(dropEqModel, System.Windows.Forms.DragDropEffects.Copy);
            // This is evaluated now, before the queued drag runs, so it reflects the state at
            // mouse-move time.
            bool isPosInArea = this.selectAreaCheckAnyVector();
            // BeginInvoke starts the drag after this handler returns. DoDragDrop blocks inside the
            // queued action until the drop ends.
            this._owner.Dispatcher.BeginInvoke(new Action(() =>
            {
                DragDropEffects effect = DragDrop.DoDragDrop(tvwCommon, dropEqModel, DragDropEffects.Copy);
                APLog.Print("MainForm", APLog.LogLevel.Trace,
                    "tvwEquipmentsTree_MouseMove() Drop End. Effect:" + effect + ", isPosInArea:" + isPosInArea);

                // The shared map is cleared when the drop was cancelled or the area check failed.
                // Otherwise it is left for the drop target to read.
                if (effect == DragDropEffects.None || !isPosInArea)
                {
                    DragDropMemoryMap.ClearMemoryMap();
                }
            }));
        }

        #endregion

        #region 機器定義メソッド群

        /// <summary>
        /// P/Invoke declarations for user32 window placement and show state.
        /// </summary>
        internal static class NativeMethods
        {
            /// <summary>
            /// SetLastError lets a caller read the Win32 error through Marshal.GetLastWin32Error
            /// after MoveWindow returns false.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
            internal static extern bool MoveWindow(IntPtr hwnd, int x, int y, int cx, int cy, bool repaint);

            [System.Runtime.InteropServices.DllImport("user32.dll")]
            internal static extern int ShowWindow(IntPtr hwnd, int nCmdShow);
        }

        #endregion

        #region DelegateThread
        private delegate void tmrStatus_EnabledDelegate(bool state);
        #endregion

    }
}
