/*
 * Forwards camera zoom, focus and auto-tracking operations for one image area to the equipment
 * layer, and switches the selected area's video control into and out of cropping mode. Each camera
 * method reads the equipment ID, camera ID and channel stored for the area in _area, does nothing
 * when the camera ID is 0, asks EquipmentManager for a command object by name, and calls it only
 * when the returned status is Normal. Fish-eye state from GetFishEyeMode changes how zoom and
 * auto-pan requests are handled, and ASR500 or VI devices get an extra open check before zoom or
 * focus end. The cropping methods act on the video control at _selectPositon, keep the current
 * mode on the CroppingComponent singleton, and report results to the MainAPRemoteObject client as
 * ReturnInfo messages with codes 7 and 8.
 */
namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    using System;
    using System.Drawing.Imaging;
    using System.Windows.Forms;
    using System.Timers;
    using Lorvolin.Bus.Asx.Logic;
    using Lorvolin.Bus.Asx.Logic.Equipments;
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;
    using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
    using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
    using Lorvolin.Bus.Asx.Logic.AsDB;
    using Lorvolin.Bus.Asx.FW;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.Common;
    using IVideoActiveX = Lorvolin.Bus.Asx.FW.Equipments.IVideoActiveX;
    using Lorvolin.Bus.Asx.FW.Equipments;
    using Lorvolin.Bus.Asx.FW.RemoteObjects;
    using Lorvolin.Bus.Asx.FW.Account;
    using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
    using IAccessAdapter = Lorvolin.Bus.Asx.Logic.Equipments.IAccessAdapter;

    /// <summary>
    /// イメージエリア部 User Control 
    /// </summary>
    public partial class ImageAreaUC : UserControl
    {
        /// <summary>
        /// カメラズームレバーの終了操作実行
        /// </summary>
        /// <param name="areaNo">選択画面</param>
        public void OperatesCameraZoomEnd(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraZoomEnd() area=" + areaNo.ToString("d"));

            // A camera ID of 0 means no camera is bound to the area, so no command is sent and the
            // method returns without effect.
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                // The IconType value decides whether the open check below applies; only "ASR500"
                // and "VI" are gated, and every other type, including a null result, goes straight
                // to the zoom end command.
                string deviceType =
                    EquipmentManager.Instance.GetInfo(_area[areaNo].imageInfo.equipmentID, "IconType", null);

                if (deviceType == "ASR500" || deviceType == "VI")
                {
                    // isFound ends the outer loop once the matching video control has been
                    // examined. isOpen stays false, which drops the end command, when no matching
                    // control exists or when the pan/tilt query does not return Normal.
                    bool isFound = false;
                    bool isOpen = false;

                    // Scans the panels named CTRNAME_PANEL whose Tag equals this area number,
                    // looking for the video control that shows the same equipment and camera as
                    // the area.
                    foreach (Control ctr in Controls)
                    {
                        if (ctr.Name.Equals(CTRNAME_PANEL) && ctr.Tag.Equals(areaNo))
                        {
                            foreach (Control ctr2 in ctr.Controls)
                            {
                                IVideoActiveX ctrlVideo = ctr2 as IVideoActiveX;
                                if (ctrlVideo != null && ctrlVideo.EquipmentId == _area[areaNo].imageInfo.equipmentID && ctrlVideo.CameraId == _area[areaNo].imageInfo.cameraID)
                                {
                                    // With no UserControl attached the end is allowed through.
                                    // Otherwise Asr500PanTiltOpenCheck on the pan/tilt command
                                    // decides, for VI devices as well as ASR500 ones.
                                    if (ctrlVideo.UserControl == null)
                                    {
                                        isOpen = true;
                                    }
                                    else
                                    {
                                        CommandInfo result = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT, null);
                                        if (result.CommandStatus == CommandStatus.Normal)
                                        {
                                            ICameraPanTilt temp = (ICameraPanTilt)result.Command;
                                            isOpen = temp.Asr500PanTiltOpenCheck();
                                        }
                                    }
                                    isFound = true;
                                    break;
                                }
                            }
                        }
                        if (isFound)
                        {
                            break;
                        }
                    }

                    // A gated device that failed the open check returns here, so the camera never
                    // receives End.
                    if (!isOpen)
                    {
                        return;
                    }
                }

                CommandInfo info =
                    EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAZOOM, null);

                if (info.CommandStatus == CommandStatus.Normal)
                {
                    FishEyeReceiveModeType receiveMode;
                    FishEyeDecodeModeType decodeMode;
                    this.GetFishEyeMode(areaNo, out receiveMode, out decodeMode);
                    // In Normal receive mode with FishEyeCrop1 or FishEyeCrop4 decoding, the
                    // camera is not told to end the zoom. Instead the _fishEyePTZTimer flag is
                    // cleared and tmrFishEyePTZ is disabled.
                    if (FishEyeReceiveModeType.Normal == receiveMode &&
                    (FishEyeDecodeModeType.FishEyeCrop1 == decodeMode || FishEyeDecodeModeType.FishEyeCrop4 == decodeMode))
                    {
                        _fishEyePTZTimer = false;
                        tmrFishEyePTZ.Enabled = false;
                        return;
                    }

                    // End is sent only during live playback. In any other play state the method
                    // returns after the fish-eye check and does nothing further.
                    if (PlayStateType.Live == _playState)
                    {
                        ICameraZoom zoomIf = (ICameraZoom)info.Command;
                        zoomIf.End(_area[areaNo].imageInfo.cameraCH);
                    }
                }
            }
        }

        /// <summary>
        /// カメラズームレバーのズーム値リセット操作実行
        /// </summary>
        /// <param name="areaNo">選択画面</param>
        public void OperatesCameraZoomReset(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraZoomReset() area=" + areaNo.ToString("d"));

            // Uses the same camera-ID gate as the other operations, but no device-type open check
            // comes before the reset.
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo info =
                    EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAZOOM, null);

                if (info.CommandStatus == CommandStatus.Normal)
                {
                    FishEyeReceiveModeType receiveMode;
                    FishEyeDecodeModeType decodeMode;
                    this.GetFishEyeMode(areaNo, out receiveMode, out decodeMode);
                    if (FishEyeReceiveModeType.Normal == receiveMode &&
                    (FishEyeDecodeModeType.FishEyeCrop1 == decodeMode || FishEyeDecodeModeType.FishEyeCrop4 == decodeMode))
                    {
                        // In the fish-eye crop decode case the zoom rate of the current crop
                        // number is set back to 1d instead of resetting the camera.
                        // KeepFishEyeCropInfo runs only when SetFishEyeZoomRate returns true, and
                        // both paths return before any camera command.
                        if (false == this.SetFishEyeZoomRate(areaNo, _fishEyeCropNumber, 1d, false))
                        {
                            return;
                        }

                        this.KeepFishEyeCropInfo(areaNo, true);
                        return;
                    }

                    // The camera reset is sent only during live playback.
                    if (PlayStateType.Live == _playState)
                    {
                        // 魚眼クロップ or 4分割
                        int fishEyeCropNo = 0;
                        // Only a FishEyeCrop4 receive mode passes the current _fishEyeCropNumber.
                        // Every other receive mode sends crop number 0.
                        if (FishEyeReceiveModeType.FishEyeCrop4 == receiveMode)
                        {
                            fishEyeCropNo = _fishEyeCropNumber;
                        }

                        ICameraZoom zoomIf = (ICameraZoom)info.Command;
                        zoomIf.Reset(_area[areaNo].imageInfo.cameraCH, fishEyeCropNo);
                    }
                }
            }
        }

        /// <summary>
        /// 切り出しラインの作成開始/解除（引数指定モード）
        /// </summary>
        /// <param name="croppingAreaInfo">切り出しモード（指定なし、ワイド/ノーマル/エンハンスメント）</param>
        public void CroppingAreaCreate(int croppingAreaInfo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "CroppingAreaCreate()");
            // Works on the video control at the selected position, not on an area passed in. If
            // there is none, nothing happens, and CroppingComponent's mode is left unchanged as
            // well.
            IVideoActiveX ctrlVideo = this.GetIVideoActiveXOfSpecifiedArea(_selectPositon);

            if (ctrlVideo != null)
            {
                // 切り出しモードの取得
                int tmpCroppingMode = CroppingComponent.Instance.CroppingMode;

                // The previous mode is saved before it is overwritten, so the branches below can
                // tell entering cropping (old value -1) apart from switching between crop modes or
                // leaving cropping.
                CroppingComponent.Instance.CroppingMode = croppingAreaInfo;

                // Any value other than -1 starts crop line creation with that mode, and -1 clears
                // cropping.
                if (croppingAreaInfo != -1)
                {
                    // ソース解像度向きの切り出しと拡大と分割の初期化
                    if (this.SelectAreaElectronicZoom != ElectronicZoomType.OneTimes)
                    {
                        // Electronic zoom is forced back to one-times before crop lines are
                        // created, but only when it is not already OneTimes.
                        this.OperatesCameraElectronicZoom(_selectPositon, ElectronicZoomType.OneTimes);
                    }

                    //ロックを外す＋顔認識クリア
                    if (ConstantManager.OptionList.Contains(OptionFunction.AI) && PermissionController.Instance.QueryCommandCategory("faceOperation") && _timerFaceTrack != null && _stopWatch != null && _colDetectResult != null)
                    {
                        // 顔認識表示クリア
                        ClearFaceFrame();
                    }

                    // AVMD frames, face frames and fish-eye decoding are switched off on the
                    // control for cropping. The clearing branch later restores AVMD and fish-eye
                    // from _avmdFrameValid and _fishEyeDecodeEnable.
                    ctrlVideo.AvmdFrameValid = 0;

                    // ポストフレームクリア
                    ctrlVideo.FaceFrameValid = 0;

                    // 魚眼は先に解除しておく
                    ctrlVideo.FishEyeDecodeEnabled = 0;

                    // The control is hidden, re-laid out and refreshed only when moving from no
                    // cropping to cropping, for example old -1 and new 2. Switching from one crop
                    // mode to another skips this and goes straight to CreateCroppingArea.
                    if (tmpCroppingMode == -1)
                    {
                        // 切り出しを走らせる前に画質を絶対に変えるので、ここでVisibleをfalseに変更する。
                        this.Visible = false;

                        CalculateAreaSizeAndPosition();

                        ReSizeArea();

                        //収拾された面積情報で再描画する(メモリが小さい環境下において2×2の4面以上で切り出しモードで画像が消えなくなる問題に対して)
                        this.Refresh();
                    }

                    // VideoActiveXに対して切り出しラインの作成開始を指示
                    CroppingComponent.Instance.CreateCroppingArea(ctrlVideo, croppingAreaInfo);
                }
                else
                {
                    // Mirrors the branch above: the layout is rebuilt only if cropping was active
                    // before. A -1 request while already at -1 skips the rebuild but still calls
                    // ClearCroppingMode with _parentimageCount.
                    if (tmpCroppingMode != -1)
                    {
                        this.Visible = false;

                        CalculateAreaSizeAndPosition();

                        ReSizeArea();

                        //収拾された面積情報で再描画する(メモリが小さい環境下において2×2の4面以上で切り出しモードで画像が消えなくなる問題に対して)
                        this.Refresh();
                    }

                    // 切り出しゾーン解除
                    CroppingComponent.Instance.ClearCroppingMode(ctrlVideo, _parentimageCount);

                    // With the AI option and faceOperation permission, face detection is rerun if
                    // the equipment's playback is paused. Otherwise the face frame buffer is
                    // re-enabled from _faceFrameValid.
                    if (ConstantManager.OptionList.Contains(OptionFunction.AI) && PermissionController.Instance.QueryCommandCategory("faceOperation"))
                    {
                        if (this.CheckPlayStatusPausing(ctrlVideo.EquipmentId))
                        {
                            this.FaceDetect();
                        }
                        else
                        {
                            // ポストアドレスバッファ有効化
                            ctrlVideo.FaceFrameValid = _faceFrameValid;
                        }
                    }
                    // These flags are restored on every clearing call, even when cropping was not
                    // active beforehand.
                    ctrlVideo.AvmdFrameValid = _avmdFrameValid;
                    ctrlVideo.FishEyeDecodeEnabled = _fishEyeDecodeEnable;
                }

                // 表示
                if (this.Visible == false)
                {
                    // Both branches that hid the control are covered here, so the control ends
                    // visible on every path that found a video control.
                    this.Visible = true;
                }
            }
        }

        /// <summary>
        /// 切り出し可能な設定であるか
        /// </summary>
        /// <param name="visibilityEnhancementFlag">画像受信強調有効/無効</param>
        /// <param name="selectCameraId">選択している画像枠のcameraId</param>
        public void CheckSelectedAreaCroppingEnable(bool visibilityEnhancementFlag, int selectCameraId)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "CheckSelectedAreaCroppingEnable()");

            // The status sent in message 7 is 0 by default, 1 or 3 when the first size test passes
            // (1 for _grpID 0, 3 for any other group), 2 when the database gives a crop mode, and
            // 4 whenever visibilityEnhancementFlag is true.
            int croppingAreaStatus = 0;
            // Nothing at all is reported when the selected position has no video control, or when
            // that control shows a camera other than selectCameraId.
            IVideoActiveX ctrlVideo = this.GetIVideoActiveXOfSpecifiedArea(_selectPositon);

            // 選択しているカメラがすでに表示されているか確認
            if (null != ctrlVideo && selectCameraId == ctrlVideo.CameraId)
            {
                // DBからカメラIDに対する切り出しモード取得
                int tmpMode;

                if (false == visibilityEnhancementFlag)
                {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "CheckSelectedAreaCroppingEnable() ★★★★★★★★★★解像度=" + ctrlVideo.ImageDecodeWidth + "×" + ctrlVideo.ImageDecodeHeight);

                    // Status 1 or 3 needs _enhancementMode false, CheckImageInfo to accept the
                    // control, and a raw image at least as large as CroppingLayoutManager's
                    // ResolutionWidth and ResolutionHeight in both dimensions.
                    if (false == _enhancementMode && CroppingComponent.Instance.CheckImageInfo(ctrlVideo) &&
                        (ctrlVideo.RawImageWidth >= CroppingLayoutManager.Instance.GetAsInt("ResolutionWidth") && ctrlVideo.RawImageHeight >= CroppingLayoutManager.Instance.GetAsInt("ResolutionHeight")) 
                       )
                    {
                        // 画質切り替え有効
                        if (0 == _grpID)
                        {
                            croppingAreaStatus = 1;
                        }
                        else
                        {
                            croppingAreaStatus = 3;
                        }
                    }
                    // 画質切り替え無効
                    else if (false == _enhancementMode && false == _sequence
                        && 10 != ctrlVideo.ImageDecodeWidth
                        && 10 != ctrlVideo.ImageDecodeHeight
                        && 320 != ctrlVideo.ImageDecodeWidth
                        && 240 != ctrlVideo.ImageDecodeHeight
                        && 0 != ctrlVideo.ImageDecodeWidth
                        && 0 != ctrlVideo.ImageDecodeHeight)
                    {
                        // Reached only when the test above fails, neither _enhancementMode nor
                        // _sequence is set, and the decoded size avoids 0 and 10 in either
                        // dimension, a width of 320 and a height of 240. For example, 640×480
                        // passes, but 320×480 and 640×240 do not. Status becomes 2 only if
                        // JudgeAndGetCroppingType returns true with a mode other than -1.
                        CroppingResolution cropRes = new CroppingResolution();
                        if (cropRes.JudgeAndGetCroppingType(ctrlVideo.CameraId, out tmpMode) && -1 != tmpMode)
                        {
                            croppingAreaStatus = 2;
                        }
                    }
                }
                else
                {
                    // When the enhancement flag is set, status 4 is chosen without checking the
                    // image size or the database.
                    croppingAreaStatus = 4;
                }

                // 切り出しモード状態を通知
                var messageReceive = new ReturnInfo(
                    7,
                    croppingAreaStatus,
                    0,
                    null,
                    null);

                // The message goes out only when a MainAPRemoteObject client is registered.
                // Otherwise the computed status is discarded.
                if (true == RemoteObjectManager.Instance.
                    CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    var mainApClient =
                        (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
                    mainApClient.NotifyMessageReturn(messageReceive);
                }
            }
        }

        /// <summary>
        /// 指定エリアのIVideoActiveX.CroppingMode有効/無を取得する。
        /// </summary>
        /// <param name="areaNo">画面位置</param>
        /// <param name="ctrlVideo">IVideoActiveX参照</param>
        /// <returns>切り出しモード情報</returns>
        public bool CheckCroppingAreaEnable(int areaNo, out IVideoActiveX ctrlVideo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "CheckCroppingAreaEnable()");
            bool tmpCroppingMode = false;

            // 指定エリアのIVideoActiveX取得
            ctrlVideo = this.GetIVideoActiveXOfSpecifiedArea(areaNo);
            // If no video control exists for the area, the method returns false and the out
            // parameter is null, so callers must check ctrlVideo before using it.
            if (ctrlVideo != null)
            {
                // 指定エリアのImageAreaBufferからの切り出しモード情報を取得
                tmpCroppingMode = ctrlVideo.CroppingMode;
            }
            return tmpCroppingMode;
        }

        /// <summary>
        /// 切り出し枠ラインの表示状態変更
        /// </summary>
        /// <param name="croppingRectDisplayMode">切り出し枠の表示状態フラグ</param>
        public void ChangeCroppingRectDisplayMode(int croppingRectDisplayMode)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "ChangeCroppingRectDisplayMode()");
            IVideoActiveX ctrlVideo = this.GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            // The display mode is stored on CroppingComponent before the checks, so it is kept
            // even when no frame is redrawn.
            CroppingComponent.Instance.CroppingRectDisplayMode = croppingRectDisplayMode;
            // The frame is redrawn only when a selected video control exists and its CroppingMode
            // is true.
            if (ctrlVideo != null && (true == ctrlVideo.CroppingMode))
            {
                CroppingComponent.Instance.ChangeCroppingRectDisplayMode(ctrlVideo);
            }

            // ClientControlで使用するメッセージとして代用するフレーム表示状態の通知
            var messageReceive = new ReturnInfo(
                8,
                croppingRectDisplayMode,
                0,
                null,
                null);

            // Message 8 carries the new display mode and is sent whether or not a frame was
            // redrawn, as long as the client is registered.
            if (true == RemoteObjectManager.Instance.
                CheckRemoteObjectClient("MainAPRemoteObject"))
            {
                var mainApClient =
                    (MainAPRemoteObject) RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
                mainApClient.NotifyMessageReturn(messageReceive);
            }
        }

        /// <summary>
        /// カメラフォーカス操作(自動)をコントロールに転送
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        public void OperatesCameraFocusAuto(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraFocusAuto() area=" + areaNo.ToString("d"));

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo info =
                    EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAFOCUS, null);

                if (info.CommandStatus == CommandStatus.Normal)
                {
                    ICameraFocus focusIf = (ICameraFocus)info.Command;
                    // Focus commands take only the channel. Unlike zoom and auto-pan, no fish-eye
                    // mode or play state is checked here.
                    focusIf.Auto(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }


        /// <summary>
        /// カメラフォーカス操作(近側)をコントロールに転送
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        public void OperatesCameraFocusNear(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraFocusNear() area=" + areaNo.ToString("d"));

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo info =
                    EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAFOCUS, null);

                if (info.CommandStatus == CommandStatus.Normal)
                {
                    ICameraFocus focusIf = (ICameraFocus)info.Command;
                    // Sends a single Near request for the area's channel, with the same camera-ID
                    // and command-status gates as Auto.
                    focusIf.Near(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }


        /// <summary>
        /// カメラフォーカス操作(遠側)をコントロールに転送
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        public void OperatesCameraFocusFar(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraFocusFar() area=" + areaNo.ToString("d"));

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo info =
                    EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAFOCUS, null);

                if (info.CommandStatus == CommandStatus.Normal)
                {
                    ICameraFocus focusIf = (ICameraFocus)info.Command;
                    // Sends a single Far request for the area's channel, with the same gates as
                    // Near.
                    focusIf.Far(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }

        /// <summary>
        /// カメラフォーカスレバーの終了操作実行
        /// </summary>
        /// <param name="areaNo">選択画面</param>
        public void OperatesCameraFocusEnd(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraFocusEnd() area=" + areaNo.ToString("d"));

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                string deviceType =
                    EquipmentManager.Instance.GetInfo(_area[areaNo].imageInfo.equipmentID, "IconType", null);

                // Uses the same open check as zoom end, except that VI devices ask the focus
                // command's ViFoucsOpenCheck while ASR500 devices ask the pan/tilt command.
                if (deviceType == "ASR500" || deviceType == "VI")
                {
                    bool isFound = false;
                    bool isOpen = false;

                    foreach (Control ctr in Controls)
                    {
                        if (ctr.Name.Equals(CTRNAME_PANEL) && ctr.Tag.Equals(areaNo))
                        {
                            foreach (Control ctr2 in ctr.Controls)
                            {
                                IVideoActiveX ctrlVideo = ctr2 as IVideoActiveX;
                                if (ctrlVideo != null && ctrlVideo.EquipmentId == _area[areaNo].imageInfo.equipmentID && ctrlVideo.CameraId == _area[areaNo].imageInfo.cameraID)
                                {
                                    if (ctrlVideo.UserControl == null)
                                    {
                                        isOpen = true;
                                    }
                                    else
                                    {
                                        // Only reached when the matching control has a
                                        // UserControl. If the chosen query does not return Normal,
                                        // isOpen stays false and End is skipped.
                                        if ("VI" == deviceType)
                                        {
                                            CommandInfo result =
                                                EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAFOCUS, null);

                                            if (result.CommandStatus == CommandStatus.Normal)
                                            {
                                                ICameraFocus temp = (ICameraFocus)result.Command;
                                                isOpen = temp.ViFoucsOpenCheck();
                                            }
                                        }
                                        else
                                        {
                                            CommandInfo result = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT, null);
                                            if (result.CommandStatus == CommandStatus.Normal)
                                            {
                                                ICameraPanTilt temp = (ICameraPanTilt)result.Command;
                                                isOpen = temp.Asr500PanTiltOpenCheck();
                                            }
                                        }
                                    }
                                    isFound = true;
                                    break;
                                }
                            }
                        }
                        if (isFound)
                        {
                            break;
                        }
                    }

                    // A gated device that fails its check returns here without sending End.
                    if (!isOpen)
                    {
                        return;
                    }
                }

                {
                    // The focus command is queried again even if the VI check has just fetched it.
                    // Unlike zoom end, End here does not depend on play state or fish-eye mode.
                    CommandInfo info =
                        EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAFOCUS, null);

                    if (info.CommandStatus == CommandStatus.Normal)
                    {
                        ICameraFocus focusIf = (ICameraFocus)info.Command;
                        focusIf.End(_area[areaNo].imageInfo.cameraCH);
                    }
                }
            }
        }

        /// <summary>
        /// カメラ自動視野追跡モード操作(自動視野追跡開始)をコントロールに転送
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        public bool OperatesCameraAutoStart(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraAutoStart() area=" + areaNo.ToString("d"));

            // A true result means the request was withheld because the area decodes a fish-eye
            // crop in Normal receive mode. False is returned both after sending and when nothing
            // was sent because the camera ID is 0 or the command status is not Normal.
            bool isFisheyeLensCorrect = false;

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo info =
                    EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN, null);

                if (info.CommandStatus == CommandStatus.Normal)
                {
                    FishEyeReceiveModeType receiveMode;
                    FishEyeDecodeModeType decodeMode;
                    this.GetFishEyeMode(areaNo, out receiveMode, out decodeMode);
                    if (FishEyeReceiveModeType.Normal == receiveMode &&
                    (FishEyeDecodeModeType.FishEyeCrop1 == decodeMode || FishEyeDecodeModeType.FishEyeCrop4 == decodeMode))
                    {
                        isFisheyeLensCorrect = true;
                        return isFisheyeLensCorrect;
                    }

                    // 魚眼クロップ or 4分割
                    int fishEyeCropNo = 0;
                    // Only a FishEyeCrop4 receive mode passes the current crop number; every other
                    // receive mode sends crop number 0.
                    if (FishEyeReceiveModeType.FishEyeCrop4 == receiveMode)
                    {
                        fishEyeCropNo = _fishEyeCropNumber;
                    }

                    ICameraAutoPan autoPanIf = (ICameraAutoPan)info.Command;
                    // AutoPan receives the channel and crop number; no play-state check is made
                    // before sending.
                    autoPanIf.AutoPan(_area[areaNo].imageInfo.cameraCH, fishEyeCropNo);
                }
            }

            return isFisheyeLensCorrect;
        }


        /// <summary>
        /// カメラ自動視野追跡モード操作(自動視野追跡)をコントロールに転送
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        public void OperatesCameraAutoAutoTrack(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraAutoAutoTrack() area=" + areaNo.ToString("d"));

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo info =
                    EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN, null);

                if (info.CommandStatus == CommandStatus.Normal)
                {
                    ICameraAutoPan autoPanIf = (ICameraAutoPan)info.Command;
                    // Auto-track sends only the channel, with no fish-eye or play-state check.
                    autoPanIf.AutoTrack(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }

        /// <summary>
        /// カメラ自動視野追跡モード操作(マニュアルロックオン)をコントロールに転送
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        public void OperatesCameraManualLockOn(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraManualLockOn() area=" + areaNo.ToString("d"));

            // The lock-on point is the control's last right-click position, sent together with the
            // decoded image width. No conversion is done here, and no command is sent when the
            // area has no video control.
            IVideoActiveX ctrlVideo = this.GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (ctrlVideo != null)
            {
                int imageWidth = ctrlVideo.ImageDecodeWidth;
                int pointX = ctrlVideo.RightClickX;
                int pointY = ctrlVideo.RightClickY;

                // Both a video control and a nonzero camera ID are needed. The control is looked
                // up first because it supplies the coordinates.
                if (_area[areaNo].imageInfo.cameraID != 0)
                {
                    CommandInfo info =
                        EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN, null);
                    if (info.CommandStatus == CommandStatus.Normal)
                    {
                        ICameraAutoPan autoPanIf = (ICameraAutoPan)info.Command;
                        autoPanIf.ManualLockOn(_area[areaNo].imageInfo.cameraCH, pointX, pointY, imageWidth);
                    }
                }
            }
        }


        /// <summary>
        /// カメラ自動視野追跡モード操作(マニュアルロックオン・中心値)をコントロールに転送
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        public void OperatesCameraManualLockOnCenter(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraManualLockOnCenter() area=" + areaNo.ToString("d"));

            IVideoActiveX ctrlVideo = this.GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (ctrlVideo != null)
            {
                int imageWidth = ctrlVideo.ImageDecodeWidth;
                int imageHight = ctrlVideo.ImageDecodeHeight;

                // Integer halving rounds down. A 1920×1080 decode gives the point (960, 540), and
                // an odd width of 1281 gives x 640.
                int centerX = imageWidth / 2;
                int centerY = imageHight / 2;

                if (_area[areaNo].imageInfo.cameraID != 0)
                {
                    CommandInfo info =
                        EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN, null);
                    if (info.CommandStatus == CommandStatus.Normal)
                    {
                        ICameraAutoPan autoPanIf = (ICameraAutoPan)info.Command;
                        autoPanIf.ManualLockOn(_area[areaNo].imageInfo.cameraCH, centerX, centerY, imageWidth);
                    }
                }
            }
        }

        /// <summary>
        /// カメラ自動視野追跡モード操作(プリセットシーケンス)をコントロールに転送
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        public bool OperatesCameraAutoPresetSequence(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraAutoPresetSequence() area=" + areaNo.ToString("d"));

            // A true result means a fish-eye crop decode in Normal receive mode blocked the
            // request. False covers both a sent request and one that was skipped for camera ID 0
            // or an abnormal command status.
            bool isFisheyeLensCorrect = false;

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo info =
                    EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN, null);

                if (info.CommandStatus == CommandStatus.Normal)
                {
                    FishEyeReceiveModeType receiveMode;
                    FishEyeDecodeModeType decodeMode;
                    this.GetFishEyeMode(areaNo, out receiveMode, out decodeMode);
                    if (FishEyeReceiveModeType.Normal == receiveMode &&
                    (FishEyeDecodeModeType.FishEyeCrop1 == decodeMode || FishEyeDecodeModeType.FishEyeCrop4 == decodeMode))
                    {
                        isFisheyeLensCorrect = true;
                        return isFisheyeLensCorrect;
                    }

                    // 魚眼クロップ or 4分割
                    int fishEyeCropNo = 0;
                    if (FishEyeReceiveModeType.FishEyeCrop4 == receiveMode)
                    {
                        // As in OperatesCameraAutoStart, only FishEyeCrop4 receive mode sends the
                        // current crop number; every other receive mode sends 0.
                        fishEyeCropNo = _fishEyeCropNumber;
                    }

                    ICameraAutoPan autoPanIf = (ICameraAutoPan)info.Command;
                    autoPanIf.PresetSequence(_area[areaNo].imageInfo.cameraCH, fishEyeCropNo);
                }
            }

            return isFisheyeLensCorrect;
        }

        /// <summary>
        /// カメラ自動視野追跡モード操作(オートソート)をコントロールに転送
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        public void OperatesCameraAutoSort(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraAutoSort() area=" + areaNo.ToString("d"));

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo info =
                    EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN, null);

                if (info.CommandStatus == CommandStatus.Normal)
                {
                    ICameraAutoPan autoPanIf = (ICameraAutoPan)info.Command;
                    // Auto-sort, like auto-track, sends only the channel, with no fish-eye or
                    // play-state gate.
                    autoPanIf.AutoSort(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }
    }
}
