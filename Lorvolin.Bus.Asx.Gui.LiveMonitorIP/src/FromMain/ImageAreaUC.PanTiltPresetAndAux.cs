/*
 * Routes camera operations for a numbered display area to equipment commands looked up through
 * EquipmentManager by the area's equipment ID. The operations are pan/tilt start and end,
 * screen-click pan/tilt, iris brightness, preset call, save and delete, and AUX on/off. For
 * pan/tilt, screen moves and presets, GetFishEyeMode decides the route. With receive type Normal
 * and decode mode FishEyeCrop1 or FishEyeCrop4, the fisheye crop is adjusted locally and recorded
 * with KeepFishEyeCropInfo. Otherwise the camera command is sent, and only while _playState is
 * PlayEnable. ControllerCameraPanTiltStart shares _moveWay, _zoom, _fishEyePTZTimer and
 * tmrFishEyePTZ with the end methods: it switches the timer on, and ControllerCameraPanTiltEnd or
 * OperatesCameraPanTiltEnd switch it off.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{

    /// <summary>
    /// 各映像提供エリアUserControl
    /// </summary>
    public partial class ImageAreaUC : UserControl
    {
        /// <summary>
        /// ◇◆かめらパンチルト制御(開始)
        /// </summary>
        /// <param name="areaNo">映像提供エリアの番号 </param>
        /// <param name="coordinatesX">ボタン押下座標X軸</param>
        /// <param name="coordinatesY">ボタン押下座標Y軸</param>
        /// <param name="zoom">ズーム値</param>
        /// <param name="direct">パン・チルト方向</param>
        public void ControllerCameraPanTiltStart(int areaNo, int coordinatesX, int coordinatesY, int zoom, string direct)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "ControllerCameraPanTiltStart() area=" + areaNo + ", x=" + coordinatesX + ", y=" + coordinatesY + ", z=" + zoom + ", direct=" + direct);

            // 文言貼り上げ／除去。
            this.MarkerOnStart(areaNo);

            // A camera ID of 0 makes the rest of the method a no-op. MarkerOnStart above has
            // already run by then, so the marker changes even when nothing is sent.
            if (0 != _area[areaNo].imageInfo.cameraID)
            {
                // カメラ方向転換コントロールの情報を取得
                CommandInfo cameraInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERADIRECTCTRL, null);
                // Both the fisheye route and the camera route need the direction-control command
                // to be queried as OK. A failed query skips both, so the fisheye timer is not
                // started either.
                if (CommandStatus.OK == cameraInfo.CommandStatus)
                {
                    // 映像受信タイプ、魚眼デコードモードを取得
                    ImageAreaUC.FishEyeReceiveModeType receiveType;
                    ImageAreaUC.FishEyeDecodeModeType fisheyeMode;
                    // The receive type and the decode mode together choose between driving the
                    // local fisheye crop and sending a command to the physical camera. The same
                    // test is repeated in the other pan/tilt and preset methods.
                    this.GetFishEyeMode(areaNo, out receiveType, out fisheyeMode);

                    if (ImageAreaUC.FishEyeReceiveModeType.Normal == receiveType)
                    {
                        // The fisheye-crop branch never checks _playState and never sends anything
                        // to the camera. It only changes what is decoded for crop number
                        // _fishEyeCropNumber.
                        if ((ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop1 == fisheyeMode) ||
                            (ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop4 == fisheyeMode))
                        {
                            // 魚眼デコードモードが魚眼トリミング1画面モード、または魚眼トリミング4画面モードの場合、
                            // 魚眼映像の操作としてパンチルトズーム制御を行う。
                            bool bRet1 = false;
                            // bRet1 records whether the pan/tilt update succeeded and bRet2
                            // whether the zoom update succeeded. Either one being true is enough
                            // to record the crop info below.
                            bool bRet2 = false;

                            // パン・チルト方向取得
                            ImageAreaUC.PanTiltType panTiltType = this.GetWayForCU950(coordinatesX, coordinatesY);
                            // A direction of Non skips the pan/tilt update entirely, but the zoom
                            // step below still runs. The Non value is also what gets stored in
                            // _moveWay.
                            if (panTiltType != ImageAreaUC.PanTiltType.Non)
                            {
                                double panRate = 0;
                                double tiltRate = 0;
                                double zoomRate = 0;

                                // Pan, tilt and zoom rates come from the direction and the decode
                                // mode. If the rate lookup returns false, the crop position is
                                // left untouched and bRet1 stays false.
                                if (this.GetPosRateForFishEyeDecodeMode(areaNo, out panRate, out tiltRate, out zoomRate, panTiltType, fisheyeMode))
                                {
                                    bRet1 = this.SetFishEyeCropPitchingPTZ(areaNo, _fishEyeCropNumber, panRate, tiltRate, zoomRate);
                                }
                            }

                            double zoomRatio = 0.0; // ズーム倍率
                            // A zoom of 0 leaves zoomRatio at 0.0 and skips the zoom call, so only
                            // the direction applies.
                            if (0 != zoom)
                            {
                                // The integer zoom is scaled by one tenth in floating point. For
                                // example, zoom 15 gives a ratio of 1.5 and zoom 3 gives 0.3;
                                // integer division would have truncated these to 1 and 0.
                                zoomRatio = ((double)zoom / 10);
                                bRet2 = this.SetFishEyeZoomRate(areaNo, _fishEyeCropNumber, zoomRatio, true);
                            }

                            // Crop info is kept only when at least one update succeeded. When both
                            // fail, the stored decode information is not rewritten.
                            if (bRet1 || bRet2)
                            {
                                // 魚眼トリみング画面のデコード情報を保持
                                this.KeepFishEyeCropInfo(areaNo, true);
                            }

                            // The direction, the zoom ratio and the timer flag are stored, and the
                            // timer is switched on, even when both updates failed or the direction
                            // is Non. The timer stays enabled until one of the end methods clears
                            // it.
                            _moveWay = panTiltType;
                            _zoom = zoomRatio;
                            _fishEyePTZTimer = true;
                            this.tmrFishEyePTZ.Enabled = true;
                            // Returning here keeps the camera branch below from also running for a
                            // fisheye crop gesture.
                            return;
                        }
                    }

                    // The camera route runs only in the PlayEnable state; in any other state the
                    // call silently does nothing. The same guard appears before every camera
                    // command in the pan/tilt and preset methods.
                    if (PlayStateType.PlayEnable == this._playState)
                    {
                        // パン・チルト制御 開始
                        int fishEyeCropNumber = 0; // 魚眼トリミングデコード番号
                        // The crop number is passed to the camera only for receive type
                        // FishEyeCrop4; every other receive type sends 0.
                        if (ImageAreaUC.FishEyeReceiveModeType.FishEyeCrop4 == receiveType)
                        {
                            fishEyeCropNumber = _fishEyeCropNumber;
                        }
                        ((ICameraDirectCtrl)cameraInfo.Command).Start(_area[areaNo].imageInfo.cameraCH, coordinatesX, coordinatesY, zoom, direct, fishEyeCropNumber);
                    }
                }
            }

        }


        /// <summary>
        /// ◇◆かめらパンチルト制御(終了)
        /// </summary>
        /// <param name="areaNo">映像提供エリアの番号 </param>
        public void ControllerCameraPanTiltEnd(int areaNo)
        {
            // The fisheye check comes before the play-state and camera-ID checks. That way the
            // timer started by ControllerCameraPanTiltStart is stopped even when the area has no
            // camera or is not playing.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "ControllerCameraPanTiltEnd() area=" + areaNo.ToString("d"));

            // 映像受信タイプ、魚眼デコードモードを取得
            ImageAreaUC.FishEyeReceiveModeType receiveType;
            ImageAreaUC.FishEyeDecodeModeType fisheyeMode;
            this.GetFishEyeMode(areaNo, out receiveType, out fisheyeMode);

            if (ImageAreaUC.FishEyeReceiveModeType.Normal == receiveType)
            {
                if ((ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop1 == fisheyeMode) ||
                    (ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop4 == fisheyeMode))
                {
                    // The flag and the timer are cleared together, ending the repeated fisheye
                    // pan/tilt/zoom that began at start. Nothing is sent to the camera in this
                    // mode.
                    _fishEyePTZTimer = false;
                    this.tmrFishEyePTZ.Enabled = false;
                    return;
                }
            }

            // MarkerOnEnd runs only in the PlayEnable state, whereas MarkerOnStart runs
            // unconditionally at start. An end outside PlayEnable therefore leaves the marker as
            // start set it.
            if (PlayStateType.PlayEnable == this._playState)
            {
                // 文言貼り上げ／除去。
                this.MarkerOnEnd();

                if (0 != _area[areaNo].imageInfo.cameraID)
                {
                    // The equipment's IconType string is read to decide whether an extra check
                    // must pass before the stop command is sent.
                    string tmpType = EquipmentManager.Instance.GetInfo(_area[areaNo].imageInfo.equipmentID, "IconType", null);

                    // For "ASR500" and "VI" equipment the stop is sent only if screanStop becomes
                    // true. Any other type goes straight to the stop command.
                    if (tmpType == "ASR500" || tmpType == "VI")
                    {
                        // screanStop starts false, so if no matching panel and screen are found,
                        // the method returns without sending End.
                        bool findPanelFlag = false;
                        bool screanStop = false;

                        // Panelを検索
                        foreach (Control ctrl in this.Controls)
                        {
                            // Panels are matched by the name CTRNAME_PANEL and by a Tag equal to
                            // the area number. Only child controls of this UserControl are
                            // searched.
                            if (ctrl.Name.Equals(CTRNAME_PANEL) && ctrl.Tag.Equals(areaNo))
                            {
                                // Panel内のScreenを検索
                                foreach (Control content in ctrl.Controls)
                                {
                                    IVideoActiveX screen = content as IVideoActiveX;
                                    // A screen is taken only when it implements IVideoActiveX and
                                    // shows the same equipment ID and camera ID as the area.
                                    if (screen != null && screen.EquipmentId == this._area[areaNo].imageInfo.equipmentID && screen.CameraId == this._area[areaNo].imageInfo.cameraID)
                                    {
                                        // If the screen has a UserControl, the stop depends on
                                        // what Asr500PanTiltOpenCheck returns, and stays false if
                                        // the pan/tilt command query is not OK. A screen without a
                                        // UserControl always allows the stop.
                                        if (screen.UserControl != null)
                                        {
                                            CommandInfo panTiltInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT, null);
                                            if (CommandStatus.OK == panTiltInfo.CommandStatus)
                                            {
                                                screanStop = ((ICameraPanTilt)panTiltInfo.Command).Asr500PanTiltOpenCheck();
                                            }
                                        }
                                        else
                                        {
                                            screanStop = true;
                                        }
                                        // The first matching screen ends the search. The outer
                                        // loop below breaks on the same flag, so at most one panel
                                        // decides the outcome.
                                        findPanelFlag = true;
                                        break;
                                    }
                                }
                            }
                            if (findPanelFlag == true)
                            {
                                break;
                            }
                        }

                        // Returning here leaves the direction-control pan/tilt running on the
                        // camera side, because End is not sent.
                        if (screanStop == false)
                        {
                            return;
                        }
                    }

                    // カメラ方向転換コントロールの情報を取得
                    CommandInfo cameraInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERADIRECTCTRL, null);
                    // The stop goes through the direction-control command used by
                    // ControllerCameraPanTiltStart. OperatesCameraPanTiltEnd stops through the
                    // separate pan/tilt command instead.
                    if (CommandStatus.OK == cameraInfo.CommandStatus)
                    {
                        // パン・チルト制御 終了
                        ((ICameraDirectCtrl)cameraInfo.Command).End(_area[areaNo].imageInfo.cameraCH);
                    }
                }
            }
        }


        /// <summary>
        /// ◇◆かめらパンチルト操作(終了）
        /// </summary>
        /// <param name="areaNo">映像提供エリアの番号 </param>
        public void OperatesCameraPanTiltEnd(int areaNo)
        {
            // This method follows ControllerCameraPanTiltEnd step for step, except that it never
            // calls MarkerOnEnd and sends End through the pan/tilt command.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraPanTiltEnd() area=" + areaNo.ToString("d"));

            // 映像受信タイプ、魚眼デコードモードを取得
            ImageAreaUC.FishEyeReceiveModeType receiveType;
            ImageAreaUC.FishEyeDecodeModeType fisheyeMode;
            this.GetFishEyeMode(areaNo, out receiveType, out fisheyeMode);

            if (ImageAreaUC.FishEyeReceiveModeType.Normal == receiveType)
            {
                if ((ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop1 == fisheyeMode) ||
                    (ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop4 == fisheyeMode))
                {
                    // Only the local fisheye timer is stopped here. The camera receives nothing in
                    // fisheye crop mode.
                    _fishEyePTZTimer = false;
                    this.tmrFishEyePTZ.Enabled = false;
                    return;
                }
            }

            // Both conditions are checked before any equipment query, so an area with camera ID 0
            // or a non-playing state sends no stop.
            if (PlayStateType.PlayEnable == this._playState && 0 != _area[areaNo].imageInfo.cameraID)
            {
                string tmpType = EquipmentManager.Instance.GetInfo(_area[areaNo].imageInfo.equipmentID, "IconType", null);

                // The same ASR500/VI gate as in ControllerCameraPanTiltEnd: without a matching
                // screen, or with a false open check, no End is sent.
                if (tmpType == "ASR500" || tmpType == "VI")
                {
                    bool findPanelFlag = false;
                    bool screanStop = false;

                    // Panelを検索
                    foreach (Control ctrl in this.Controls)
                    {
                        // The matching rule is the same as before: panel name CTRNAME_PANEL, a Tag
                        // equal to areaNo, then a screen with the area's equipment and camera IDs.
                        if (ctrl.Name.Equals(CTRNAME_PANEL) && ctrl.Tag.Equals(areaNo))
                        {
                            // Panel内のScreenを検索
                            foreach (Control content in ctrl.Controls)
                            {
                                IVideoActiveX screen = content as IVideoActiveX;
                                if (screen != null && screen.EquipmentId == this._area[areaNo].imageInfo.equipmentID && screen.CameraId == this._area[areaNo].imageInfo.cameraID)
                                {
                                    // A screen with a UserControl defers to
                                    // Asr500PanTiltOpenCheck; a screen without one allows the stop
                                    // outright.
                                    if (screen.UserControl != null)
                                    {
                                        CommandInfo panTiltInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT, null);
                                        if (CommandStatus.OK == panTiltInfo.CommandStatus)
                                        {
                                            screanStop = ((ICameraPanTilt)panTiltInfo.Command).Asr500PanTiltOpenCheck();
                                        }
                                    }
                                    else
                                    {
                                        screanStop = true;
                                    }
                                    findPanelFlag = true;
                                    break;
                                }
                            }
                        }
                        if (findPanelFlag == true)
                        {
                            break;
                        }
                    }

                    // Returning here skips the End command for gated equipment whose check did not
                    // allow stopping.
                    if (screanStop == false)
                    {
                        return;
                    }
                }

                // The pan/tilt command is queried again here rather than reusing the one from the
                // loop. Equipment outside the ASR500/VI gate never runs that inner query at all.
                CommandInfo command = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT, null);
                if (CommandStatus.OK == command.CommandStatus)
                {
                    ((ICameraPanTilt)command.Command).End(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }


        /// <summary>
        /// ◇◆かめらパンチルト操作(パッド終了）
        /// </summary>
        /// <param name="areaNo">映像提供エリアの番号 </param>
        public void OperatesCameraPanTiltPadEnd(int areaNo)
        {
            // Unlike the other two end methods, the fisheye crop case returns without touching
            // _fishEyePTZTimer or tmrFishEyePTZ. A timer started by ControllerCameraPanTiltStart
            // is not stopped by this call.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraPanTiltPadEnd() area=" + areaNo.ToString("d"));

            // 映像受信タイプ、魚眼デコードモードを取得
            ImageAreaUC.FishEyeReceiveModeType receiveType;
            ImageAreaUC.FishEyeDecodeModeType fisheyeMode;
            this.GetFishEyeMode(areaNo, out receiveType, out fisheyeMode);

            if (ImageAreaUC.FishEyeReceiveModeType.Normal == receiveType &&
                ((ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop1 == fisheyeMode) ||
                (ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop4 == fisheyeMode)))
            {
                return;
            }

            // Apart from the fisheye handling, the gating matches OperatesCameraPanTiltEnd. The
            // final call is PtPadEnd instead of End.
            if (PlayStateType.PlayEnable == this._playState && 0 != _area[areaNo].imageInfo.cameraID)
            {
                string tmpType = EquipmentManager.Instance.GetInfo(_area[areaNo].imageInfo.equipmentID, "IconType", null);

                // ASR500 and VI equipment again need a matching screen whose check allows stopping
                // before PtPadEnd is sent.
                if (tmpType == "ASR500" || tmpType == "VI")
                {
                    bool findPanelFlag = false;
                    bool screanStop = false;

                    // Panelを検索
                    foreach (Control ctrl in this.Controls)
                    {
                        // Panels are matched by name and by area-number Tag, and the search stops
                        // at the first screen showing the area's equipment and camera IDs.
                        if (ctrl.Name.Equals(CTRNAME_PANEL) && ctrl.Tag.Equals(areaNo))
                        {
                            // Panel内のScreenを検索
                            foreach (Control content in ctrl.Controls)
                            {
                                IVideoActiveX screen = content as IVideoActiveX;
                                if (screen != null && screen.EquipmentId == this._area[areaNo].imageInfo.equipmentID && screen.CameraId == this._area[areaNo].imageInfo.cameraID)
                                {
                                    // If a UserControl is present, Asr500PanTiltOpenCheck decides
                                    // the stop; if it is absent, the stop always proceeds.
                                    if (screen.UserControl != null)
                                    {
                                        CommandInfo panTiltInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT, null);
                                        if (CommandStatus.OK == panTiltInfo.CommandStatus)
                                        {
                                            screanStop = ((ICameraPanTilt)panTiltInfo.Command).Asr500PanTiltOpenCheck();
                                        }
                                    }
                                    else
                                    {
                                        screanStop = true;
                                    }
                                    findPanelFlag = true;
                                    break;
                                }
                            }
                        }
                        if (findPanelFlag == true)
                        {
                            break;
                        }
                    }

                    // A false screanStop, including when no screen matched, returns without
                    // sending PtPadEnd.
                    if (screanStop == false)
                    {
                        return;
                    }
                }

                // PtPadEnd is sent on the pan/tilt command for the area's camera channel.
                CommandInfo command = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT, null);
                if (CommandStatus.OK == command.CommandStatus)
                {
                    ((ICameraPanTilt)command.Command).PtPadEnd(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }


        /// <summary>
        /// ◇◆かめらパンチルト操作（スクリーン移動)
        /// </summary>
        /// <param name="areaNo">映像提供エリアの番号 </param>
        /// <param name="coordinatesX">クリック押下座標X軸</param>
        /// <param name="coordinatesY">クリック押下座標Y軸</param>
        /// <param name="coordinatesX_org">ビットマップ座標X軸</param>
        /// <param name="coordinatesY_org">ビットマップ座標Y軸</param>
        /// <param name="viewX">画面X軸サイズ</param>
        /// <param name="viewY">画面Y軸サイズ</param>
        public void OperatesCameraPanTiltScreen(int areaNo, int coordinatesX, int coordinatesY, int coordinatesX_org, int coordinatesY_org, int viewX, int viewY)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraPanTiltScreen() area=" + areaNo.ToString("d"));

            // The camera-ID and pan/tilt command checks come before the fisheye test here. A
            // failed query therefore also blocks the local crop move.
            if (0 != _area[areaNo].imageInfo.cameraID)
            {
                CommandInfo command = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT, null);
                if (CommandStatus.OK == command.CommandStatus)
                {
                    // 映像受信タイプ、魚眼デコードモードを取得
                    ImageAreaUC.FishEyeReceiveModeType receiveType;
                    ImageAreaUC.FishEyeDecodeModeType fisheyeMode;
                    // Click coordinates go to the camera, while the fisheye crop path uses only
                    // the view size.
                    this.GetFishEyeMode(areaNo, out receiveType, out fisheyeMode);

                    if (ImageAreaUC.FishEyeReceiveModeType.Normal == receiveType)
                    {
                        if ((ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop1 == fisheyeMode) ||
                            (ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop4 == fisheyeMode))
                        {

                            // In fisheye crop mode only viewX and viewY are passed. The four click
                            // coordinates are not used on this path, and _playState is not
                            // checked.
                            bool setRet = this.SetFishEyeCropPos(areaNo, _fishEyeCropNumber, viewX, viewY);
                            // A failed crop position update returns before KeepFishEyeCropInfo, so
                            // the recorded crop info stays as it was.
                            if (!setRet)
                                return;

                            // 魚眼トリみング画面のデコード情報を保持
                            this.KeepFishEyeCropInfo(areaNo, true);

                            return;
                        }
                    }

                    // The camera is moved only in the PlayEnable state. The call passes both the
                    // click coordinates and the bitmap coordinates along with the crop number.
                    if (PlayStateType.PlayEnable == this._playState)
                    {
                        // パン・チルト制御（スクリーン移動）
                        int cropNumber = 0;
                        // A nonzero crop number is sent only for receive type FishEyeCrop4; for
                        // any other receive type cropNumber stays 0.
                        if (ImageAreaUC.FishEyeReceiveModeType.FishEyeCrop4 == receiveType)
                        {
                            cropNumber = _fishEyeCropNumber;
                        }

                        // 拡張ズーム制御対応（引数の追加）
                        ((ICameraPanTilt)command.Command).ScreenPt(_area[areaNo].imageInfo.cameraCH, coordinatesX, coordinatesY, coordinatesX_org, coordinatesY_org, cropNumber);
                    }
                }
            }

        }


        /// <summary>
        /// ◇◆かめら明暗調整制御（暗スタート）
        /// </summary>
        /// <param name="areaNo">映像提供エリアの番号 </param>
        public void OperatesCameraLuminosityDown(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraLuminosityDown() area=" + areaNo.ToString("d"));

            // The four iris methods share this pattern: camera ID check, then the iris command
            // query, then one call. Down sends Close, Up sends Open, Normal sends Reset and End
            // sends End. None of them checks _playState or the fisheye mode.
            if (0 != _area[areaNo].imageInfo.cameraID)
            {
                // Close is sent on the area's camera channel with no play-state or fisheye check.
                CommandInfo command = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAIRIS, null);
                if (CommandStatus.OK == command.CommandStatus)
                {
                    // 明暗調整制御（暗スタート）
                    ((ICameraIris)command.Command).Close(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }


        /// <summary>
        /// ◇◆かめら明暗調整制御（リセット）
        /// </summary>
        /// <param name="areaNo">映像提供エリアの番号 </param>
        public void OperatesCameraLuminosityNormal(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraLuminosityNormal() area=" + areaNo.ToString("d"));

            if (0 != _area[areaNo].imageInfo.cameraID)
            {
                // Reset is sent on the area's camera channel under the same camera-ID and
                // command-status checks.
                CommandInfo command = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAIRIS, null);
                if (CommandStatus.OK == command.CommandStatus)
                {
                    // 明暗調整制御（リセット）
                    ((ICameraIris)command.Command).Reset(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }


        /// <summary>
        /// ◇◆かめら明暗調整制御（明スタート）
        /// </summary>
        /// <param name="areaNo">映像提供エリアの番号 </param>
        public void OperatesCameraLuminosityUp(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraLuminosityUp() area=" + areaNo.ToString("d"));

            if (0 != _area[areaNo].imageInfo.cameraID)
            {
                // Open is sent on the area's camera channel; the call does not depend on whether
                // the area is playing.
                CommandInfo command = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAIRIS, null);
                if (CommandStatus.OK == command.CommandStatus)
                {
                    // 明暗調整制御（明スタート）
                    ((ICameraIris)command.Command).Open(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }


        /// <summary>
        /// ◇◆かめら明暗調整制御（終了）
        /// </summary>
        /// <param name="areaNo">映像提供エリアの番号 </param>
        public void OperatesCameraLuminosityEnd(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraLuminosityEnd() area=" + areaNo.ToString("d"));

            if (0 != _area[areaNo].imageInfo.cameraID)
            {
                // End is sent on the area's camera channel to finish whichever iris adjustment was
                // started.
                CommandInfo command = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAIRIS, null);
                if (CommandStatus.OK == command.CommandStatus)
                {
                    // 明暗調整制御（終了）
                    ((ICameraIris)command.Command).End(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }


        /// <summary>
        /// ◇◆かめらプリセット制御
        /// </summary>
        /// <param name="areaNo">映像提供エリアの番号 </param>
        /// <param name="presetNo">プリセット番号</param>
        public void OperatesCameraPreset(int areaNo, int presetNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraPreset() area=" + areaNo + ", preset=" + presetNo);

            // A camera ID of 0 or a preset command that is not OK makes the whole call a no-op, in
            // fisheye mode too.
            if (0 != _area[areaNo].imageInfo.cameraID)
            {
                CommandInfo command = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPRESET, null);
                if (CommandStatus.OK == command.CommandStatus)
                {
                    // 映像受信タイプ、魚眼デコードモードを取得
                    ImageAreaUC.FishEyeReceiveModeType receiveType;
                    ImageAreaUC.FishEyeDecodeModeType fisheyeMode;
                    // The fisheye crop path applies the preset to the decoded crop instead of
                    // moving the camera. It sets the crop size first and gives up if that fails.
                    this.GetFishEyeMode(areaNo, out receiveType, out fisheyeMode);

                    if (ImageAreaUC.FishEyeReceiveModeType.Normal == receiveType)
                    {
                        if ((ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop1 == fisheyeMode) ||
                            (ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop4 == fisheyeMode))
                        {

                            // 魚眼デコードモード、魚眼トリミングミングサイズ情報設定
                            if (!this.SetFishEyeCropSize(areaNo, fisheyeMode))
                                return;

                            // 魚眼デコードモード、魚眼トリミングパン・チルト座標情報設定
                            bool ret = false;
                            // Preset number 0 acts as a reset. In FishEyeCrop1 mode crop 1 gets
                            // preset 1; in FishEyeCrop4 mode crops 1 to 4 get presets 1 to 4. The
                            // current _fishEyeCropNumber is ignored in this case.
                            if (0 == presetNo)
                            {
                                // “初期化”プリセット番号の場合
                                if (ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop1 == fisheyeMode)
                                {
                                    ret = this.SetFishEyeCropPitchingPreset(areaNo, 1, 1);

                                    // 画角25度バグ対策
                                    if (!ret)
                                    {
                                        // If the preset cannot be applied, the crop falls back to
                                        // its default position. ret is true if either step
                                        // succeeds.
                                        ret = this.SetFishEyeCropPosDefault(areaNo, 1, 1);
                                    }
                                }
                                else if (ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop4 == fisheyeMode)
                                {
                                    bool ret1 = false;
                                    bool ret2 = false;
                                    bool ret3 = false;
                                    bool ret4 = false;
                                    // All four preset attempts run before any fallback, so one
                                    // failed crop does not stop the others from being attempted.
                                    ret1 = this.SetFishEyeCropPitchingPreset(areaNo, 1, 1);
                                    ret2 = this.SetFishEyeCropPitchingPreset(areaNo, 2, 2);
                                    ret3 = this.SetFishEyeCropPitchingPreset(areaNo, 3, 3);
                                    ret4 = this.SetFishEyeCropPitchingPreset(areaNo, 4, 4);

                                    // 画角25度バグ対策
                                    if (!ret1)
                                    {
                                        // Each failed crop falls back to its default position on
                                        // its own; crops that succeeded with the preset are left
                                        // alone.
                                        ret1 = this.SetFishEyeCropPosDefault(areaNo, 1, 1);
                                    }
                                    if (!ret2)
                                    {
                                        ret2 = this.SetFishEyeCropPosDefault(areaNo, 2, 2);
                                    }
                                    if (!ret3)
                                    {
                                        ret3 = this.SetFishEyeCropPosDefault(areaNo, 3, 3);
                                    }
                                    if (!ret4)
                                    {
                                        ret4 = this.SetFishEyeCropPosDefault(areaNo, 4, 4);
                                    }

                                    // ret becomes true only when all four crops ended with a
                                    // preset or a default. One failure leaves ret false, so the
                                    // method returns below.
                                    if (ret1 && ret2 && ret3 && ret4)
                                    {
                                        ret = true;
                                    }
                                }
                            }
                            else
                            {
                                // デフォルトのプリセット番号（プリセット番号 1～100)
                                ret = this.SetFishEyeCropPitchingPreset(areaNo, presetNo, _fishEyeCropNumber);

                                // 画角25度バグ対策
                                if (!ret)
                                {
                                    // The default-position fallback uses the same preset and crop
                                    // number, so a failed preset still moves the current crop.
                                    ret = this.SetFishEyeCropPosDefault(areaNo, presetNo, _fishEyeCropNumber);
                                }
                            }
                            // Any failure returns before SetFishEyeDecodeMode and
                            // KeepFishEyeCropInfo. The crops may have been partly changed, but the
                            // decode mode and the stored crop info are not updated.
                            if (!ret)
                                return;

                            // 魚眼デコードモードの設定
                            this.SetFishEyeDecodeMode(areaNo, receiveType, fisheyeMode);

                            // The calling thread pauses for 500 ms after the decode
                            // mode is set and before the crop info is kept. Because this is a UI
                            // control, the screen is not updated during the pause.
                            Thread.Sleep(500);

                            // 魚眼トリみング画面のデコード情報を保持
                            this.KeepFishEyeCropInfo(areaNo, true);

                            // Returning here means the physical camera never receives the preset
                            // in fisheye crop mode.
                            return;
                        }
                    }

                    // The preset is sent to the camera only in the PlayEnable state, with the crop
                    // number for FishEyeCrop4 receive type and 0 otherwise.
                    if (PlayStateType.PlayEnable == this._playState)
                    {
                        // プリセット呼び出し制御
                        int fishEyeCropNumber = 0; // 魚眼トリミングデコード番号
                        if (ImageAreaUC.FishEyeReceiveModeType.FishEyeCrop4 == receiveType)
                        {
                            fishEyeCropNumber = _fishEyeCropNumber;
                        }
                        ((ICameraPresetSet)command.Command).PresetSet(_area[areaNo].imageInfo.cameraCH, presetNo, fishEyeCropNumber);
                    }
                }
            }

        }


        /// <summary>
        /// ◇◆かめらプリセット登録
        /// </summary>
        /// <param name="areaNo">映像提供エリアの番号 </param>
        /// <param name="presetNo">プリセット番号</param>
        /// <param name="presetName">プリセット名</param>
        /// <returns>プリセット登録情報</returns>
        public object OperatesCameraPresetSave(int areaNo, int presetNo, string presetName)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraPresetSave() area=" + areaNo + ", preset=" + presetNo);

            // The method returns null in three cases: camera ID 0, a preset-entry command that is
            // not OK, or a state other than PlayEnable. Callers must handle null as well as the
            // FISH_EYE_MODE result.
            if (0 != _area[areaNo].imageInfo.cameraID)
            {
                CommandInfo command = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPREENTRY, null);
                if (CommandStatus.OK == command.CommandStatus)
                {
                    // 映像受信タイプ、魚眼デコードモードを取得
                    ImageAreaUC.FishEyeReceiveModeType receiveType;
                    ImageAreaUC.FishEyeDecodeModeType fisheyeMode;
                    this.GetFishEyeMode(areaNo, out receiveType, out fisheyeMode);

                    // Presets cannot be saved in fisheye crop mode. Instead of sending anything,
                    // the method returns a fresh result object marked FISH_EYE_MODE.
                    if (ImageAreaUC.FishEyeReceiveModeType.Normal == receiveType)
                    {
                        if ((ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop1 == fisheyeMode) ||
                            (ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop4 == fisheyeMode))
                        {
                            // Only Result is set on the returned object; its other fields keep
                            // their defaults.
                            PresetEntryInfoCommon info = new PresetEntryInfoCommon();
                            info.Result = PresetEntryResult.FISH_EYE_MODE;
                            return info;
                        }
                    }

                    // Outside fisheye crop mode the save request goes to the camera, and its
                    // result is returned to the caller after a cast to PresetEntryInfoCommon.
                    if (PlayStateType.PlayEnable == this._playState)
                    {
                        // プリセット登録を要求し、その結果を取得
                        int fishEyeCropNumber = 0; // 魚眼トリミングデコード番号
                        // As with calling presets, the crop number is sent only for receive type
                        // FishEyeCrop4.
                        if (ImageAreaUC.FishEyeReceiveModeType.FishEyeCrop4 == receiveType)
                        {
                            fishEyeCropNumber = _fishEyeCropNumber;
                        }
                        return (PresetEntryInfoCommon)((ICameraPresetEntry)command.Command).PresetEntry(_area[areaNo].imageInfo.cameraCH, presetNo, fishEyeCropNumber, presetName);
                    }
                }
            }

            return null;
        }


        /// <summary>
        /// ◇◆かめらプリセット削除
        /// </summary>
        /// <param name="areaNo">映像提供エリアの番号 </param>
        /// <param name="presetNo">プリセット番号</param>
        public void DeleteCameraPreset(int areaNo, int presetNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraPreset() area=" + areaNo + ", preset=" + presetNo);

            // Deletion checks neither _playState nor the fisheye mode; it needs only a nonzero
            // camera ID and an OK delete command.
            if (0 != _area[areaNo].imageInfo.cameraID)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "プリセット削除の対象カメラID：" + _area[areaNo].imageInfo.cameraID);

                // The two debug prints around the query record the camera ID, then whether the
                // delete command was obtained.
                CommandInfo command = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPREDELETE, null);
                if (CommandStatus.OK == command.CommandStatus)
                {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "プリセット削除コマンド情報取得OK（PresetDelete)");

                    // プリセット削除制御
                    ((ICameraPresetDelete)command.Command).PresetDelete(_area[areaNo].imageInfo.cameraCH, presetNo);
                }
            }

        }


        /// <summary>
        /// ◇◆プリセット呼び出し制御
        /// </summary>
        /// <param name="equipmentID">装置ID</param>
        /// <param name="ch">CH情報</param>
        /// <param name="presetNo">プリセット番号</param>
        public void OperatesPresetLinkage(int equipmentID, int ch, int presetNo)
        {
            // This method takes the equipment ID and channel directly instead of an area number,
            // so there is no camera-ID or fisheye check. The preset is always sent with crop
            // number 0, and only in the PlayEnable state.
            CommandInfo command = EquipmentManager.Instance.QueryCommand(equipmentID, COMMANDNAME_CAMERAPRESET, null);
            if (CommandStatus.OK == command.CommandStatus)
            {
                if (PlayStateType.PlayEnable == this._playState)
                {
                    ((ICameraPresetSet)command.Command).PresetSet(ch, presetNo, 0);
                }
            }
        }


        /// <summary>
        /// ◇◆かめらAUX制御（OPEN）
        /// </summary>
        /// <param name="areaNo">映像提供エリアの番号 </param>
        /// <param name="auxNo">AUX番号</param>
        public void OperatesCameraAuxOpen(int areaNo, int auxNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraAuxOpen() area=" + areaNo + ", aux=" + auxNo);

            // The AUX number is sent to the camera unchanged with On. There is no play-state or
            // fisheye check, only a nonzero camera ID and an OK AUX command.
            if (0 != _area[areaNo].imageInfo.cameraID)
            {
                CommandInfo command = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUX, null);
                if (CommandStatus.OK == command.CommandStatus)
                {
                    // AUX制御（OPEN）
                    ((ICameraAux)command.Command).On(_area[areaNo].imageInfo.cameraCH, auxNo);
                }
            }
        }


        /// <summary>
        /// ◇◆かめらAUX制御（CLOSE）
        /// </summary>
        /// <param name="areaNo">映像提供エリアの番号 </param>
        /// <param name="auxNo">AUX番号</param>
        public void OperatesCameraAuxClose(int areaNo, int auxNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OperatesCameraAuxClose() area=" + areaNo + ", aux=" + auxNo);

            // This mirrors OperatesCameraAuxOpen, sending Off for the same camera channel and AUX
            // number.
            if (0 != _area[areaNo].imageInfo.cameraID)
            {
                CommandInfo command = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUX, null);
                if (CommandStatus.OK == command.CommandStatus)
                {
                    // AUX制御（CLOSE）
                    ((ICameraAux)command.Command).Off(_area[areaNo].imageInfo.cameraCH, auxNo);
                }
            }
        }


    }
}
