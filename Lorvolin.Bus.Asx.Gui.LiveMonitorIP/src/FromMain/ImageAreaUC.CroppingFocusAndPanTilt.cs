/*
 * Implements the cropping-status checks and the camera focus, auto-pan and pan-tilt operations for
 * the display areas of ImageAreaUC. Each camera operation reads the area's imageInfo from _area by
 * areaNo and skips the area when its cameraID is 0. It then queries EquipmentManager for a command
 * by equipmentID and command-name constant, and calls the matching interface method with the
 * area's cameraCH only when the query status is Succeeded. The pan-tilt and auto-pan methods first
 * call GetFishEyeMode. In the software-crop case they either move the crop locally through the
 * SetFishEyeCrop helpers or skip the camera, and otherwise drive the camera (pan-tilt only in live
 * mode). The two cropping methods act on the selected area (_selectPositon) and report their
 * result to the "MainAPRemoteObject" client as a ReturnInfo.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.Equipments;
using System.Runtime.CompilerServices;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// ImageArea.cs のユーザー コントロールです。
    /// </summary>
    public partial class ImageAreaUC : UserControl
    {
        #region メソッド

        /// <summary>
        /// 選択されているエリアの切り出しチェック
        /// </summary>
        /// <param name="visibilityEnhancementFlag">高精細起動の有無</param>
        /// <param name="selectCameraId">選択されたエリアのCameraId</param>
        public void CheckSelectedAreaCroppingEnable(bool visibilityEnhancementFlag, int selectCameraId)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "CheckSelectedAreaCroppingEnable()");
            // croppingStatus stays 0 unless a branch below sets it, so the reported value is one
            // of 0, 1, 2, 3 or 4.
            int croppingStatus = 0; //(切り出しOFF)
            // The area checked is always the selected one (_selectPositon), not one chosen by the
            // caller; selectCameraId only has to match it, and a missing control or a different
            // camera returns without any notification.
            IVideoActiveX ctrlVideo = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            if (ctrlVideo != null)
            {
                if (ctrlVideo.CameraId == selectCameraId)
                {
                    if (visibilityEnhancementFlag == false)
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "CheckSelectedAreaCroppingEnable() ★★★★★★★★★★解像度=" + ctrlVideo.ImageDecodeWidth + "×" + ctrlVideo.ImageDecodeHeight);
                        // The first kind of cropping needs enhancement mode off, CroppingComponent
                        // accepting the image info, and a raw image at least as large as the
                        // configured ResolutionWidth and ResolutionHeight in both axes. For
                        // example, a 1920×1080 raw image against a configured 1280×960 passes, and
                        // _grpID then picks status 1 when it is 0 or status 3 otherwise.
                        if (!_enhancementMode && CroppingComponent.Instance.CheckImageInfo(ctrlVideo) &&
                            ctrlVideo.RawImageWidth >= CroppingLayoutManager.Instance.GetAsInt("ResolutionWidth") &&
                            ctrlVideo.RawImageHeight >= CroppingLayoutManager.Instance.GetAsInt("ResolutionHeight")
                            )
                        {
                            if (_grpID == 0)
                            {
                                croppingStatus = 1; //高精細機能(切り出しON)
                            }
                            else
                            {
                                croppingStatus = 3; //高精細機能(切り出しXGA以上、かつ同期シーケンス)
                            }
                        }
                        else if (!_enhancementMode && !_sequence && ctrlVideo.ImageDecodeWidth != 10 && ctrlVideo.ImageDecodeHeight != 10 && ctrlVideo.ImageDecodeWidth != 320 && ctrlVideo.ImageDecodeHeight != 240 && ctrlVideo.ImageDecodeWidth != 0 && ctrlVideo.ImageDecodeHeight != 0)
                        {
                            // Reached only when the first test fails, enhancement mode and
                            // _sequence are both off, the decode width is none of 10, 320 or 0,
                            // and the decode height is none of 10, 240 or 0; the database then
                            // decides whether this camera has a cropping type.
                            int croppingType = 0;
                            // croppingType is used only when the call returns true; a false return
                            // or a type of -1 both leave the status at 0.
                            if (ASDBRemoteObjectManager.Instance.ASDB.JudgeAndGetCroppingType(ctrlVideo.CameraId, ref croppingType))
                            {
                                if (croppingType != -1)
                                {
                                    croppingStatus = 2; //ControlPlaneソフトウェアデコード切り出し機能(切り出しON)
                                }
                            }
                        }
                    }
                    else
                    {
                        // A true visibilityEnhancementFlag skips every image test and reports 4
                        // whatever the control's size or mode.
                        croppingStatus = 4; //表示待機中
                    }

                    #region MainAPにメッセージ通知
                    // ---------------------------
                    // 選択したエリアの切り出し状態をMainAPに通知
                    // ---------------------------
                    ReturnInfo messageReturn = new ReturnInfo(7, croppingStatus, 0, null, null);
                    // The status is sent with ReturnInfo code 7 only when a client named
                    // "MainAPRemoteObject" is registered; otherwise the computed status is dropped
                    // with no error.
                    if (FW.RemoteObjects.RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                    {
                        ((MainAPRemote.MainAPRemoteObject)FW.RemoteObjects.RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(messageReturn);
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// 切り出しをサポートしているか確認
        /// </summary>
        /// <param name="areaNo">エリア位置 0オリジン</param>
        /// <param name="ctrlVideo">コントロールのオブジェクト</param>
        /// <returns>true=サポートしている、false=サポートしていない</returns>
        public bool CheckCroppingAreaEnable(int areaNo, out IVideoActiveX ctrlVideo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "CheckCroppingAreaEnable()");
            bool croppingMode = false;
            // ctrlVideo is always assigned, possibly to null, so the caller gets the control back
            // even when the result is false; a missing control simply yields false.
            ctrlVideo = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (ctrlVideo != null)
            {
                croppingMode = ctrlVideo.CroppingMode;
            }
            return croppingMode;
        }

        /// <summary>
        /// 切り出し枠の表示モードを切り替える
        /// </summary>
        /// <param name="croppingRectDisplayMode">0:通常表示、1:監視モニタ表示、3:録画映像リプレイ時 4:イベントモニタエリア</param>
        public void ChangeCroppingRectDisplayMode(int croppingRectDisplayMode)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "ChangeCroppingRectDisplayMode()");
            IVideoActiveX ctrlVideo = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            // The mode is stored on the shared CroppingComponent before the control is checked, so
            // it applies from now on even when the selected area has no control or is not
            // cropping.
            CroppingComponent.Instance.CroppingRectDisplayMode = croppingRectDisplayMode;
            if (ctrlVideo != null)
            {
                // Only a control already in cropping mode is redrawn with the new frame display
                // mode.
                if (ctrlVideo.CroppingMode == true)
                {
                    CroppingComponent.Instance.ChangeCroppingRectDisplayMode(ctrlVideo);
                }
            }

            #region MainAPにメッセージ通知
            // ---------------------------
            // 選択したエリアの切り出し状態をMainAPに通知
            // ---------------------------
            ReturnInfo messageReturn = new ReturnInfo(8, croppingRectDisplayMode, 0, null, null);
            // Unlike the cropping check, this notification (code 8, carrying the mode) goes out
            // whenever the MainAP client is registered, whether or not a control was found.
            if (FW.RemoteObjects.RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
            {
                ((MainAPRemote.MainAPRemoteObject)FW.RemoteObjects.RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(messageReturn);
            }
            #endregion
        }

        /// <summary>
        /// カメラフォーカス自動 取得
        /// </summary>
        /// <param name="areaNo">エリア位置 0オリジン</param>
        public void OperatesCameraFocusAuto(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraFocusAuto() area=" + areaNo.ToString("d"));
            // An area with cameraID 0 is ignored. A command query with any status other than
            // Succeeded sends nothing, and the caller gets no signal of either case.
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAFOCUS, null);
                if (commandInfo.CommandStatus == CommandStatus.Succeeded)
                {
                    ((ICameraFocus)commandInfo.Command).Auto(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }
        
        /// <summary>
        /// カメラフォーカス 近
        /// </summary>
        /// <param name="areaNo">エリア位置 0オリジン</param>
        public void OperatesCameraFocusNear(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraFocusNear() area=" + areaNo.ToString("d"));
            // Same gating and command as the auto-focus call; only the ICameraFocus method invoked
            // differs.
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAFOCUS, null);
                if (commandInfo.CommandStatus == CommandStatus.Succeeded)
                {
                    ((ICameraFocus)commandInfo.Command).Near(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }

        /// <summary>
        /// カメラフォーカス 遠
        /// </summary>
        /// <param name="areaNo">エリア位置 0オリジン</param>
        public void OperatesCameraFocusFar(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraFocusFar() area=" + areaNo.ToString("d"));
            // Same gating and command as the auto-focus call; only the ICameraFocus method invoked
            // differs.
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAFOCUS, null);
                if (commandInfo.CommandStatus == CommandStatus.Succeeded)
                {
                    ((ICameraFocus)commandInfo.Command).Far(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }

        /// <summary>
        /// カメラフォーカス動作終了
        /// </summary>
        /// <param name="areaNo">エリア位置 0オリジン</param>
        public void OperatesCameraFocusEnd(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraFocusEnd() area=" + areaNo.ToString("d"));
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                // The equipment's IconType decides whether an extra open check runs first; for any
                // icon type other than "ASR500" or "VI", End is sent directly.
                string iconType = EquipmentManager.Instance.GetInfo(_area[areaNo].imageInfo.equipmentID, "IconType", null);

                if (iconType == "ASR500" || iconType == "VI")
                {
                    // isCommandLaunchable starts false, so if no matching video frame is found in
                    // any panel the method returns without sending End.
                    bool isFound = false;
                    bool isCommandLaunchable = false;

                    // Only direct children named CTRNAME_PANEL whose Tag equals areaNo are
                    // searched, and within them only children that are IVideoActiveX frames
                    // matching both the area's equipment ID and camera ID.
                    foreach (System.Windows.Forms.Control ctr in this.Controls)
                    {
                        if (ctr.Name.Equals(CTRNAME_PANEL) && ctr.Tag.Equals(areaNo))
                        {
                            //imageInfo.equipmentIDを元にコントロールを特定
                            foreach (System.Windows.Forms.Control innerCtrl in ctr.Controls)
                            {
                                IVideoActiveX frame = innerCtrl as IVideoActiveX;

                                if (frame != null)
                                {
                                    if (frame.EquipmentId == _area[areaNo].imageInfo.equipmentID && frame.CameraId == _area[areaNo].imageInfo.cameraID)
                                    {
                                        // When the frame hosts a UserControl, the device is asked
                                        // whether the command may run: "VI" uses the focus
                                        // command's check and "ASR500" uses the pan-tilt command's
                                        // check. A failed query leaves the flag false, so End is
                                        // skipped.
                                        if (frame.UserControl != null)
                                        {
                                            if (iconType == "VI")
                                            {
                                                //コマンド取得
                                                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAFOCUS, null);
                                                //取得可能ならメソッドの実行
                                                if (commandInfo.CommandStatus == CommandStatus.Succeeded)
                                                {
                                                    isCommandLaunchable = ((ICameraFocus)commandInfo.Command).ViFoucsOpenCheck();
                                                }
                                            }
                                            else
                                            {
                                                //コマンド取得
                                                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT, null);
                                                //取得可能ならメソッドの実行
                                                if (commandInfo.CommandStatus == CommandStatus.Succeeded)
                                                {
                                                    isCommandLaunchable = ((ICameraPanTilt)commandInfo.Command).Asr500PanTiltOpenCheck();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // A matching frame without a UserControl counts as
                                            // launchable with no device check.
                                            isCommandLaunchable = true;
                                        }

                                        // The first match ends the inner loop, and isFound then
                                        // ends the outer one, so later panels are never examined.
                                        isFound = true;
                                        break;
                                    }
                                }
                            }
                        }

                        if (isFound)
                        {
                            break;
                        }
                    }
                    //コマンド取得不可能ならここで終了。
                    if (!isCommandLaunchable)
                    {
                        return;
                    }
                }

                //コマンド取得
                CommandInfo commandInfo2 = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAFOCUS, null);
                //取得可能ならメソッドの実行
                if (commandInfo2.CommandStatus == CommandStatus.Succeeded)
                {
                    ((ICameraFocus)commandInfo2.Command).End(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }

        /// <summary>
        /// カメラ自動パン 開始
        /// </summary>
        /// <param name="areaNo">エリア位置 0オリジン</param>
        /// <returns>true:切り出し魚眼ソフトウェアデコードがある場合</returns>
        /// <remarks>
        /// 切り出し魚眼ソフトウェアデコードがある場合は、trueを返し、
        /// AutoPan()は実行しません。
        /// </remarks>
        public bool OperatesCameraAutoStart(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraAutoStart() area=" + areaNo.ToString("d"));

            #region メソッド
            // result becomes true only in the software-crop case. A zero cameraID, a failed query
            // and a sent AutoPan all return false, so a false result does not prove the camera
            // started.
            bool result = false;
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN, null);
                if (commandInfo.CommandStatus == CommandStatus.Succeeded)
                {
                    FishEyeReceiveModeType receiveMode;
                    FishEyeDecodeModeType decodeMode;
                    // GetFishEyeMode returns both the receive mode and the decode mode; the skip
                    // test uses both, and the crop number depends only on the receive mode.
                    GetFishEyeMode(areaNo, out receiveMode, out decodeMode);

                    // Receive mode FishEyeDisusing together with decode mode Crop1 or Crop4 is the
                    // case that returns true before AutoPan is called; other combinations fall
                    // through to the camera command.
                    if (receiveMode == FishEyeReceiveModeType.FishEyeDisusing)
                    {
                        if (FishEyeDecodeModeType.FishEyeCrop1 == decodeMode ||
                            FishEyeDecodeModeType.FishEyeCrop4 == decodeMode)
                        {
                            result = true;
                            return result;
                        }
                    }

                    // The crop number is sent only when the receive mode is FishEyeCrop4. For
                    // example, with _fishEyeCropNumber 2, receive mode FishEyeCrop4 gives
                    // AutoPan(ch, 2), while any other receive mode gives AutoPan(ch, 0).
                    int cutNo = 0;
                    if (FishEyeReceiveModeType.FishEyeCrop4 == receiveMode)
                    {
                        cutNo = _fishEyeCropNumber;
                    }
                    ((ICameraAutoPan)commandInfo.Command).AutoPan(_area[areaNo].imageInfo.cameraCH, cutNo);
                }
            }
            #endregion

            #region 終了処理
            return result;
            #endregion
        }

        /// <summary>
        /// カメラ自動パン 自動追尾
        /// </summary>
        /// <param name="areaNo">エリア位置 0オリジン</param>
        public void OperatesCameraAutoAutoTrack(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraAutoAutoTrack() area=" + areaNo.ToString("d"));
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN, null);
                if (commandInfo.CommandStatus == CommandStatus.Succeeded)
                {
                    ((ICameraAutoPan)commandInfo.Command).AutoTrack(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }

        /// <summary>
        /// カメラマニュアルロックオン
        /// </summary>
        /// <param name="areaNo">エリア位置 0オリジン</param>
        public void OperatesCameraManualLockOn(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraManualLockOn() area=" + areaNo.ToString("d"));

            #region コントロールの取得
            // The control is fetched before the cameraID check, so an area with a camera but no
            // video control sends nothing.
            IVideoActiveX ctrlVideo = GetIVideoActiveXOfSpecifiedArea(areaNo);

            if (ctrlVideo != null)
            {
                //デコード画角を取得する
                int viewWidth = ctrlVideo.ImageDecodeWidth;

                //右クリック時の座標
                int coordinatesX = ctrlVideo.RightClickX;
                // The lock-on point is the control's last recorded right-click position, sent with
                // the decode width; the decode height is read nowhere here and is not sent.
                int coordinatesY = ctrlVideo.RightClickY;

                #endregion

                #region メソッドの取得と実行
                if (_area[areaNo].imageInfo.cameraID != 0)
                {
                    CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN, null);
                    if (commandInfo.CommandStatus == CommandStatus.Succeeded)
                    {
                        ((ICameraAutoPan)commandInfo.Command).ManualLockOn(_area[areaNo].imageInfo.cameraCH, coordinatesX, coordinatesY, viewWidth);
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// カメラマニュアルロックオン
        /// </summary>
        /// <param name="areaNo">エリア位置 0オリジン</param>
        public void OperatesCameraManualLockOnCenter(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraManualLockOnCenter() area=" + areaNo.ToString("d"));

            #region コントロールの取得
            // Same command as the right-click variant, but the point is computed from the decode
            // size instead of a click.
            IVideoActiveX ctrlVideo = GetIVideoActiveXOfSpecifiedArea(areaNo);

            if (ctrlVideo != null)
            {
                //デコード画角を取得する
                int viewWidth = ctrlVideo.ImageDecodeWidth;
                int viewHeight = ctrlVideo.ImageDecodeHeight;

                //指定座標
                int coordinatesX = viewWidth / 2;
                // Integer division picks the decode image centre and truncates odd sizes:
                // 1920×1080 gives (960, 540), and a width of 1281 gives 640.
                int coordinatesY = viewHeight / 2;

                #endregion

                #region メソッドの取得と実行
                if (_area[areaNo].imageInfo.cameraID != 0)
                {
                    CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN, null);
                    if (commandInfo.CommandStatus == CommandStatus.Succeeded)
                    {
                        ((ICameraAutoPan)commandInfo.Command).ManualLockOn(_area[areaNo].imageInfo.cameraCH, coordinatesX, coordinatesY, viewWidth);
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// カメラ自動パン プリセットシーケンス カメラオリジナルパン開始
        /// </summary>
        /// <param name="areaNo">エリア位置 0オリジン</param>
        /// <returns>true:切り出し魚眼ソフトウェアデコードがある場合</returns>
        /// <remarks>
        /// 切り出し魚眼ソフトウェアデコードがある場合は、trueを返し、
        /// PresetSequence()は実行しません。
        /// </remarks>
        public bool OperatesCameraAutoPresetSequence(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraAutoPresetSequence() area=" + areaNo.ToString("d"));

            #region メソッド
            // Uses the same fish-eye skip test and crop-number rule as OperatesCameraAutoStart,
            // applied to PresetSequence; true means the sequence was not sent to the camera, and
            // false covers every other outcome.
            bool result = false;
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN, null);
                if (commandInfo.CommandStatus == CommandStatus.Succeeded)
                {
                    FishEyeReceiveModeType receiveMode;
                    FishEyeDecodeModeType decodeMode;
                    GetFishEyeMode(areaNo, out receiveMode, out decodeMode);

                    if (receiveMode == FishEyeReceiveModeType.FishEyeDisusing)
                    {
                        if (FishEyeDecodeModeType.FishEyeCrop1 == decodeMode ||
                            FishEyeDecodeModeType.FishEyeCrop4 == decodeMode)
                        {
                            result = true;
                            return result;
                        }
                    }

                    int cutNo = 0;
                    if (FishEyeReceiveModeType.FishEyeCrop4 == receiveMode)
                    {
                        cutNo = _fishEyeCropNumber;
                    }
                    ((ICameraAutoPan)commandInfo.Command).PresetSequence(_area[areaNo].imageInfo.cameraCH, cutNo);
                }
            }
            #endregion

            #region 終了処理
            return result;
            #endregion
        }

        /// <summary>
        /// カメラ自動パン 全カメラソート
        /// </summary>
        /// <param name="areaNo">エリア位置 0オリジン</param>
        public void OperatesCameraAutoSort(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraAutoSort() area=" + areaNo.ToString("d"));
            // Passes only the camera channel; auto sort takes no crop number and has no fish-eye
            // check.
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN, null);
                if (commandInfo.CommandStatus == CommandStatus.Succeeded)
                {
                    ((ICameraAutoPan)commandInfo.Command).AutoSort(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }

        /// <summary>
        /// カメラ自動パン 巡回
        /// </summary>
        /// <param name="areaNo">エリア位置 0オリジン</param>
        public void OperatesCameraAutoPatrol(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraAutoPatrol() area=" + areaNo.ToString("d"));
            // Passes only the camera channel; the fish-eye modes are not consulted.
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN, null);
                if (commandInfo.CommandStatus == CommandStatus.Succeeded)
                {
                    ((ICameraAutoPan)commandInfo.Command).Patrol(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }

        /// <summary>
        /// カメラ自動パン 巡回 カメラオリジナルパン開始
        /// </summary>
        /// <param name="areaNo">エリア位置 0オリジン</param>
        /// <param name="patrolNo">巡回する自動パン制御情報No</param>
        public void OperatesCameraAutoPatrolExtend(int areaNo, int patrolNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraAutoPatrolExtended() area=" + areaNo.ToString("d"));
            // patrolNo is passed to PatrolExtend unchanged, with no range check here.
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN, null);
                if (commandInfo.CommandStatus == CommandStatus.Succeeded)
                {
                    ((ICameraAutoPan)commandInfo.Command).PatrolExtend(_area[areaNo].imageInfo.cameraCH, patrolNo);
                }
            }
        }

        /// <summary>
        /// カメラ自動パン ストップ/再生
        /// </summary>
        /// <param name="areaNo">エリア位置 0オリジン</param>
        public void OperatesCameraAutoEnd(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraAutoEnd() area=" + areaNo.ToString("d"));
            if (_area[areaNo].imageInfo.cameraID != 0)
            {

                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN, null);
                if (commandInfo.CommandStatus == CommandStatus.Succeeded)
                {
                    FishEyeReceiveModeType receiveMode;
                    FishEyeDecodeModeType decodeMode;
                    // Both modes are read so that the crop number below follows the same rule as
                    // auto start.
                    GetFishEyeMode(areaNo, out receiveMode, out decodeMode);

                    // This is the negation of the software-crop test in auto start. Under software
                    // crop a patrol is still sent to the camera, so End goes out there too, with
                    // crop number 0.
                    if (receiveMode != FishEyeReceiveModeType.FishEyeDisusing ||
                        (FishEyeDecodeModeType.FishEyeCrop1 != decodeMode &&
                         FishEyeDecodeModeType.FishEyeCrop4 != decodeMode))
                    {
                        // The crop number comes from _fishEyeCropNumber only when the receive mode
                        // is FishEyeCrop4. For example, with crop number 3, receive mode
                        // FishEyeCrop4 gives End(ch, 3), and the software-crop branch below gives
                        // End(ch, 0).
                        int cutNo = 0;
                        if (FishEyeReceiveModeType.FishEyeCrop4 == receiveMode)
                        {
                            cutNo = _fishEyeCropNumber;
                        }
                        ((ICameraAutoPan)commandInfo.Command).End(_area[areaNo].imageInfo.cameraCH, cutNo);
                    }
                    else
                    {
                        ((ICameraAutoPan)commandInfo.Command).End(_area[areaNo].imageInfo.cameraCH, 0);
                    }
                }
            }
        }

        /// <summary>
        /// カメラパンチルト操作
        /// </summary>
        /// <param name="areaNo">エリア位置 0オリジン</param>
        /// <param name="panTiltType">パンチルトの方向</param>
        public void OperatesCameraPanTilt(int areaNo, PanTiltType panTiltType)
        {
            // This overload moves in a fixed direction, and the one below moves toward a point;
            // both choose between a local crop move and a live camera command from the fish-eye
            // modes.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraPanTilt() area=" + areaNo + ", type=" + panTiltType);
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT, null);
                if (commandInfo.CommandStatus == CommandStatus.Succeeded)
                {
                    FishEyeReceiveModeType receiveMode;
                    FishEyeDecodeModeType decodeMode;
                    GetFishEyeMode(areaNo, out receiveMode, out decodeMode);

                    // 切り出し魚眼ソフトウェアデコードがある場合
                    if (receiveMode == FishEyeReceiveModeType.FishEyeDisusing &&
                        (FishEyeDecodeModeType.FishEyeCrop1 == decodeMode ||
                         FishEyeDecodeModeType.FishEyeCrop4 == decodeMode))
                    {
                        double tilt;
                        double pan;
                        double zoom;
                        // In the software-crop case the direction is turned into pan, tilt and
                        // zoom rates for the current decode mode; if that fails, the method
                        // returns before any crop change or timer state is touched.
                        if (!GetPosRateForFishEyeDecodeMode(areaNo, out pan, out tilt, out zoom, panTiltType, decodeMode))
                        {
                            return;
                        }
                        // The crop info is kept only when the PTZ change succeeded, but the timer
                        // fields below are set whether or not it did.
                        if (SetFishEyeCropPitchingPTZ(areaNo, _fishEyeCropNumber, pan, tilt, zoom))
                        {
                            // 写真モード・録画映像リプレイ中は、切り出し情報を保存する
                            KeepFishEyeCropInfo(areaNo, true);
                        }

                        // The direction, a zero zoom and the _fishEyePTZTimer flag are stored
                        // before tmrFishEyePTZ is enabled, so the timer runs with this call's
                        // direction.
                        _moveWay = panTiltType;
                        _zoom = 0;
                        _fishEyePTZTimer = true;
                        tmrFishEyePTZ.Enabled = true;
                    }
                    else if (_playState == PlayStateType.LiveMode)
                    {
                        // The camera itself is driven only in live mode; any other play state
                        // without software crop makes this call do nothing. The crop number
                        // follows the FishEyeCrop4 rule used by auto pan.
                        int cutNo = 0;
                        if (FishEyeReceiveModeType.FishEyeCrop4 == receiveMode)
                        {
                            cutNo = _fishEyeCropNumber;
                        }

                        #region メソッドを実行
                        ICameraPanTilt methodExec = (ICameraPanTilt)commandInfo.Command;
                        // Each of the eight directions maps to its own ICameraPanTilt method; any
                        // other PanTiltType value sends nothing.
                        switch (panTiltType)
                        {
                            case PanTiltType.Up:
                                methodExec.Up(_area[areaNo].imageInfo.cameraCH, cutNo);
                                break;
                            case PanTiltType.RightUp:
                                methodExec.RightUp(_area[areaNo].imageInfo.cameraCH, cutNo);
                                break;
                            case PanTiltType.Right:
                                methodExec.Right(_area[areaNo].imageInfo.cameraCH, cutNo);
                                break;
                            case PanTiltType.RightDown:
                                methodExec.RightDown(_area[areaNo].imageInfo.cameraCH, cutNo);
                                break;
                            case PanTiltType.Down:
                                methodExec.Down(_area[areaNo].imageInfo.cameraCH, cutNo);
                                break;
                            case PanTiltType.LeftDown:
                                methodExec.LeftDown(_area[areaNo].imageInfo.cameraCH, cutNo);
                                break;
                            case PanTiltType.Left:
                                methodExec.Left(_area[areaNo].imageInfo.cameraCH, cutNo);
                                break;
                            case PanTiltType.LeftUp:
                                methodExec.LeftUp(_area[areaNo].imageInfo.cameraCH, cutNo);
                                break;
                        }
                        #endregion
                    }
                }
            }
        }

        /// <summary>
        /// カメラパンチルト操作
        /// </summary>
        /// <param name="areaNo">エリア位置 0オリジン</param>
        /// <param name="coordinatesX">指定座標X</param>
        /// <param name="coordinatesY">指定座標Y</param>
        public void OperatesCameraPanTilt(int areaNo, int coordinatesX, int coordinatesY)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "OperatesCameraPanTilt() area=" + areaNo + ", x=" + coordinatesX + ", y=" + coordinatesY);
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT, null);
                if (commandInfo.CommandStatus == CommandStatus.Succeeded)
                {
                    FishEyeReceiveModeType receiveMode;
                    FishEyeDecodeModeType decodeMode;
                    GetFishEyeMode(areaNo, out receiveMode, out decodeMode);

                    // 切り出し魚眼ソフトウェアデコードがある場合
                    if (receiveMode == FishEyeReceiveModeType.FishEyeDisusing &&
                        (FishEyeDecodeModeType.FishEyeCrop1 == decodeMode ||
                         FishEyeDecodeModeType.FishEyeCrop4 == decodeMode))
                    {
                        // 魚眼Crop映像の表示画角を算出
                        IVideoActiveX ctrlVideo = GetIVideoActiveXOfSpecifiedArea(areaNo);
                        // Without a video control the crop position cannot be scaled, so the call
                        // ends with no crop change.
                        if (ctrlVideo == null)
                        {
                            return;
                        }
                        // Both axes start from 32, and the position is taken from the far edge, so
                        // a larger coordinate gives a smaller rate.
                        int viewWidth = 32;
                        int viewHeight = 32;
                        int posX = viewWidth - coordinatesX;
                        int posY = viewHeight - coordinatesY;

                        int viewCenter;
                        // The longer view side is widened by the aspect difference scaled to 32,
                        // and the position is shifted by half of that. For example, ViewWidth 640
                        // and ViewHeight 480 give viewCenter (int)(32×160/640) = 8, so viewWidth
                        // becomes 40 and posX becomes 32−x+4. With x = 16 and y = 16 the rates are
                        // 20/40 = 0.5 and 16/32 = 0.5. Equal sides take the else branch with
                        // viewCenter 0.
                        if (ctrlVideo.ViewWidth > ctrlVideo.ViewHeight)
                        {
                            viewCenter = (int)((double)viewWidth * (double)(ctrlVideo.ViewWidth - ctrlVideo.ViewHeight) / ctrlVideo.ViewWidth);
                            viewWidth += viewCenter;
                            posX += viewCenter / 2;
                        }
                        else
                        {
                            viewCenter = (int)((double)viewHeight * (double)(ctrlVideo.ViewHeight - ctrlVideo.ViewWidth) / ctrlVideo.ViewHeight);
                            viewHeight += viewCenter;
                            posY += viewCenter / 2;
                        }

                        double xRate = (double)posX / (double)viewWidth;
                        double yRate = (double)posY / (double)viewHeight;

                        // A failed crop update returns before KeepFishEyeCropInfo, so stored crop
                        // info changes only when the new position was applied.
                        if (!SetFishEyeCropPosRate(areaNo, _fishEyeCropNumber, xRate, yRate))
                        {
                            return;
                        }
                        // 写真モード・録画映像リプレイ中は、切り出し情報を保存する
                        KeepFishEyeCropInfo(areaNo, true);
                    }
                    else if (_playState == PlayStateType.LiveMode)
                    {
                        // In live mode the raw coordinates go to the camera with the FishEyeCrop4
                        // crop-number rule; other play states without software crop do nothing.
                        int cutNo = 0;
                        if (FishEyeReceiveModeType.FishEyeCrop4 == receiveMode)
                        {
                            cutNo = _fishEyeCropNumber;
                        }
                        
                        #region メソッドを実行
                        ((ICameraPanTilt)commandInfo.Command).Start(_area[areaNo].imageInfo.cameraCH, coordinatesX, coordinatesY, cutNo);
                        #endregion
                    }
                }
            }
        }
    #endregion
    }
}
