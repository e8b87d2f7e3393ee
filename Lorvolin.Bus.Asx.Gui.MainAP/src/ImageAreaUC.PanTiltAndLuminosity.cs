/*
 * Camera controls for the image area: auto patrol start and end, pan-tilt by direction, by point
 * and by on-screen drag, operation-panel start and end, and iris darken and reset. Device commands
 * are sent only when the area's cameraID is nonzero and the EquipmentManager query for the named
 * command on the area's equipmentID returns Success; the returned Command is then cast to the
 * matching camera interface. Most pan-tilt paths read the fisheye receive and decode modes first.
 * When nothing is cropped on receive and the decode mode is Crop1 or Crop4, the crop is moved
 * locally through the fisheye crop helpers and tmrFishEyePTZ. Otherwise the command goes to the
 * device only during live play, with _fishEyeCropNumber for receive-side Crop4 and 0 otherwise.
 * The start methods set _moveWay, _zoom and _fishEyePTZTimer and enable the timer; the End methods
 * are what disable it.
 */
using System;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;

using Lorvolin.Bus.Asx.Logic.Equipments;








namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class ImageAreaUC : UserControl
    {
        #region カメラ操作
        /// <summary>
        /// カメラ自動パトロール処理
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        public void OperatesCameraAutoPatrol(int areaNo)
        {
            // Patrol start ignores the fisheye mode and the play state: whenever the area has a
            // camera and the auto-pan command is available, Patrol goes to the device with only
            // the camera channel and no crop number.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Fine, "OperatesCameraAutoPatrol() area="+areaNo.ToString());
            // 画像情報の取得
            if (_area[areaNo].imageInfo.cameraID != 0)
            {

                // 機器のコマンドEx取得
                CommandInfo ci = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN, null);
                // 取得成功した場合
                if (ci.CommandStatus == CommandStatus.Success)
                {
                    // カメラ自動パンインターフェイス宣言
                    ICameraAutoPan cap = (ICameraAutoPan)ci.Command;
                    // 自動パトロール指令
                    cap.Patrol(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }

        /// <summary>
        /// カメラ自動パトロール処理（拡張）
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        public void OperatesCameraAutoPatrolExtend(int areaNo, int patrolNo)
        {
            // The log text reads OperatesCameraAutoPatrolExtended, not the method name, so search
            // the logs for that spelling.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Fine, "OperatesCameraAutoPatrolExtended() area=" + areaNo.ToString());
            // The gating is the same as in OperatesCameraAutoPatrol; the only difference is that
            // patrolNo is passed to PatrolExtend unchanged, with no range check here.
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                // 機器のコマンドEx取得
                CommandInfo ci = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN, null);
                // 取得成功した場合
                if (ci.CommandStatus == CommandStatus.Success)
                {
                    // カメラ自動パンインターフェイス宣言
                    ICameraAutoPan cap = (ICameraAutoPan)ci.Command;
                    // 自動パトロール指令
                    cap.PatrolExtend(_area[areaNo].imageInfo.cameraCH,patrolNo);
                }
            }
        }

        /// <summary>
        /// カメラ自動パトロール終了処理
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        public void OperatesCameraAutoEnd(int areaNo)
        {
            // Patrol end queries the same auto-pan command as patrol start, but unlike the start
            // it passes a crop number, which depends on the fisheye mode read below.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Fine, "OperatesCameraAutoEnd() area=" + areaNo.ToString());
            // 画像情報の取得
            if (_area[areaNo].imageInfo.cameraID != 0)
            {

                // 機器のコマンドEx取得
                CommandInfo ci = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOPAN, null);
                // 取得成功した場合
                if (ci.CommandStatus == CommandStatus.Success)
                {
                    // The fisheye mode decides which crop number the device is told to end.
                    FishEyeReceiveModeType receiveType;
                    FishEyeDecodeModeType decodeType;

                    // GetFishEyeMode fills both out values for this area; every branch below
                    // compares against them, so it must run before either End call.
                    GetFishEyeMode(areaNo, out receiveType, out decodeType);

                    // When the client decodes the fisheye crop itself (nothing cropped on the
                    // receive side, Crop1 or Crop4 decode), the patrol was still sent to the
                    // camera, so the end goes out with crop number 0. Every other combination
                    // falls through to the camera.
                    if (
                        (FishEyeReceiveModeType.FishEyeNone == receiveType) && 
                        (
                         (FishEyeDecodeModeType.FishEyeCrop1 == decodeType) || 
                         (FishEyeDecodeModeType.FishEyeCrop4 == decodeType)
                        )
                       )
                    {
                        // The cast assumes that the command returned for COMMANDNAME_CAMERAAUTOPAN
                        // implements ICameraAutoPan; a command of another type throws
                        // InvalidCastException here.
                        ICameraAutoPan cap = (ICameraAutoPan)ci.Command;
                        cap.End(_area[areaNo].imageInfo.cameraCH, 0);
                    }
                    else
                    {
                        // Any receive mode other than Crop4 ends with crop 0. Example: receive
                        // Crop4 with _fishEyeCropNumber 2 sends End(channel, 2), while receive
                        // None with a decode mode other than Crop1 or Crop4 sends End(channel, 0).
                        int cropNumber = 0;
                        // 魚眼クロップ４の場合
                        if (FishEyeReceiveModeType.FishEyeCrop4 == receiveType)
                        {
                            // _fishEyeCropNumber is a single field of the control, not indexed by
                            // area, so the same crop number is used whatever areaNo is.
                            cropNumber = _fishEyeCropNumber;
                        }

                        // カメラ自動パンインターフェイス宣言
                        ICameraAutoPan cap = (ICameraAutoPan)ci.Command;
                        // 自動パトロール終了指令
                        cap.End(_area[areaNo].imageInfo.cameraCH, cropNumber);
                    }
                }
            }
        }

        /// <summary>
        /// カメラパチルト処理
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="panTiltType">パチルト方向</param>
        public void OperatesCameraPanTilt(int areaNo, PanTiltType panTiltType)
        {
            // Direction-based pan-tilt. In client-decode fisheye mode it moves the local crop and
            // arms tmrFishEyePTZ; otherwise, only during live play, it sends one directional
            // command to the camera.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Fine, "OperatesCameraPanTilt() area=" + areaNo + ", type=" + panTiltType);
            // 画像情報の取得
            if (_area[areaNo].imageInfo.cameraID != 0)
            {

                // 機器のコマンドEx取得
                CommandInfo ci = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT, null);
                // 取得成功した場合
                if (ci.CommandStatus == CommandStatus.Success)
                {
                    FishEyeReceiveModeType receiveType;
                    FishEyeDecodeModeType decodeType;

                    GetFishEyeMode(areaNo, out receiveType, out decodeType);

                    // Client-decode case: nothing is cropped on receive and the decoder shows
                    // Crop1 or Crop4. The queried command is not used on this path, but its
                    // Success status still decides whether the path is reached.
                    if (
                        (FishEyeReceiveModeType.FishEyeNone == receiveType)&&
                        (
                         (FishEyeDecodeModeType.FishEyeCrop1 == decodeType)||
                         (FishEyeDecodeModeType.FishEyeCrop4 == decodeType)
                        )
                       )
                    {

                        double PosRateX;
                        double PosRateY;
                        double PosRateZ;
                        // GetPosRateForFishEyeDecodeMode derives the X, Y and Z rates for this
                        // direction and decode mode. On false the method returns before _moveWay
                        // and the timer are set.
                        if (GetPosRateForFishEyeDecodeMode(areaNo, out PosRateX, out PosRateY, out PosRateZ, panTiltType, decodeType) == false)
                        {
                            return;
                        }

                        // The crop is remembered through KeepFishEyeCropInfo only when the move
                        // succeeded, but the timer below is armed either way.
                        if (SetFishEyeCropPitchingPTZ(areaNo, _fishEyeCropNumber, PosRateX, PosRateY, PosRateZ))
                        {
                            // 魚眼クロップ画像座標を記憶
                            KeepFishEyeCropInfo(areaNo, true);
                        }

                        // The direction is stored and _zoom reset to 0, so a direction press
                        // carries no zoom. The flag and tmrFishEyePTZ are set together here and
                        // cleared together by OperatesCameraPanTiltEnd and
                        // ControllerCameraPanTiltEnd.
                        _moveWay = panTiltType;
                        _zoom = 0;
                        _fishEyePTZTimer = true;
                        tmrFishEyePTZ.Enabled = true;
                    }
                    else
                    {
                        // Any _playState other than Live sends nothing on the device path.
                        if (_playState == PlayStateType.Live)
                        {
                            // The crop number is 0 for every receive mode except Crop4, which
                            // passes this control's _fishEyeCropNumber.
                            int cropNumber = 0;
                            // 魚眼クロップ４の場合、次のイメージＵＣ
                            if (FishEyeReceiveModeType.FishEyeCrop4 == receiveType)
                            {
                                cropNumber = _fishEyeCropNumber;
                            }

                            // カメラパンチルトインターフェイス宣言
                            ICameraPanTilt cpt = (ICameraPanTilt)ci.Command;

                            // Each of the eight directions maps to the ICameraPanTilt method of
                            // the same name, called with the same channel and crop arguments.
                            switch (panTiltType)
                            {
                                case ImageAreaUC.PanTiltType.Up:
                                    cpt.Up(_area[areaNo].imageInfo.cameraCH, cropNumber);
                                    break;
                                case ImageAreaUC.PanTiltType.RightUp:
                                    cpt.RightUp(_area[areaNo].imageInfo.cameraCH, cropNumber);
                                    break;
                                case ImageAreaUC.PanTiltType.Right:
                                    cpt.Right(_area[areaNo].imageInfo.cameraCH, cropNumber);
                                    break;
                                case ImageAreaUC.PanTiltType.RightDown:
                                    cpt.RightDown(_area[areaNo].imageInfo.cameraCH, cropNumber);
                                    break;
                                case ImageAreaUC.PanTiltType.Down:
                                    cpt.Down(_area[areaNo].imageInfo.cameraCH, cropNumber);
                                    break;
                                case ImageAreaUC.PanTiltType.LeftDown:
                                    cpt.LeftDown(_area[areaNo].imageInfo.cameraCH, cropNumber);
                                    break;
                                case ImageAreaUC.PanTiltType.Left:
                                    cpt.Left(_area[areaNo].imageInfo.cameraCH, cropNumber);
                                    break;
                                case ImageAreaUC.PanTiltType.LeftUp:
                                    cpt.LeftUp(_area[areaNo].imageInfo.cameraCH, cropNumber);
                                    break;
                                // PanTiltType.Non and any value not listed send nothing and raise
                                // no error.
                                default:
                                    break;

                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// カメラパチルト処理
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="coordinatesX">X座標</param>
        /// <param name="coordinatesY">Y座標</param>
        public void OperatesCameraPanTilt(int areaNo, int coordinatesX, int coordinatesY)
        {
            // Point-based pan-tilt. In client-decode fisheye mode the point is turned into X and Y
            // position rates for the local crop; otherwise the raw coordinates go to the camera
            // through Start during live play.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Fine, "OperatesCameraPanTilt() area=" + areaNo + ", x=" + coordinatesX + ", y=" + coordinatesY);
            // 画像情報の取得
            if (_area[areaNo].imageInfo.cameraID != 0)
            {

                // 機器のコマンドEx取得
                CommandInfo ci = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT, null);
                // 取得成功した場合
                if (ci.CommandStatus == CommandStatus.Success)
                {
                    FishEyeReceiveModeType receiveType;
                    FishEyeDecodeModeType decodeType;

                    GetFishEyeMode(areaNo, out receiveType, out decodeType);

                    if (
                        (FishEyeReceiveModeType.FishEyeNone == receiveType) &&
                        (
                         (FishEyeDecodeModeType.FishEyeCrop1 == decodeType) ||
                         (FishEyeDecodeModeType.FishEyeCrop4 == decodeType)
                        )
                       )
                    {
                        // IVideoActiveX取得
                        IVideoActiveX videoActiveX = GetIVideoActiveXOfSpecifiedArea(areaNo);
                        // The rates need the view size of this area's video control; when no
                        // control is found the method returns without moving anything.
                        if (videoActiveX == null)
                        {
                            return;
                        }

                        // クロップエリアサイズ（単位：ピクセル）
                        // 魚眼画像のクロップ率から割り出したサイズ（四角形のクロップ領域内で円形クロップされる場合はその円形クロップの直径）
                        // 360度魚眼クロップ４の場合、左上のサイズを指定
                        int cropCircleSizeX = 32;
                        int cropCircleSizeY = 32;

                        // 魚眼画像のクロップ率から求めたクロップ領域サイズから目的サイズ（魚眼画像の円形領域）に対して相対的に導出しなければならない
                        int cropAllSizeX = cropCircleSizeX - coordinatesX;
                        // Both sizes start at 32 and the point is subtracted from them:
                        // coordinatesX 10 gives cropAllSizeX 22. A coordinate above 32 gives a
                        // negative value, and so a negative rate below.
                        int cropAllSizeY = cropCircleSizeY - coordinatesY;

                        // クロップエリアが長方形である際の計算
                        if (videoActiveX.ViewWidth > videoActiveX.ViewHeight)
                        {
                            // Only the longer view side is widened: capDest is 32 scaled by the
                            // share of that side beyond the shorter one. Worked example with a 640
                            // x 480 view: (int)(32 * 160 / 640) = 8, so cropCircleSizeX becomes 40
                            // and cropAllSizeX gains 8 / 2 = 4.
                            int capDestSizeX = (int)(((double)cropCircleSizeX) * ((double)(videoActiveX.ViewWidth - videoActiveX.ViewHeight)) / ((double)videoActiveX.ViewWidth));
                            cropCircleSizeX = cropCircleSizeX + capDestSizeX;
                            cropAllSizeX = cropAllSizeX + (capDestSizeX / 2);
                        }
                        else
                        {
                            // A square view lands here and adds 0, which leaves both sizes at 32.
                            // Integer division rounds odd halves down: capDestSizeY 7 adds 3 to
                            // cropAllSizeY.
                            int capDestSizeY = (int)(((double)cropCircleSizeY) * ((double)(videoActiveX.ViewHeight - videoActiveX.ViewWidth)) / ((double)videoActiveX.ViewHeight));
                            cropCircleSizeY = cropCircleSizeY + capDestSizeY;
                            cropAllSizeY = cropAllSizeY + (capDestSizeY / 2);
                        }

                        // Continuing the 640 x 480 example with point (10, 20): posRateX = 26 / 40
                        // = 0.65 and posRateY = 12 / 32 = 0.375.
                        double posRateX = (double)cropAllSizeX / (double)cropCircleSizeX;
                        double posRateY = (double)cropAllSizeY / (double)cropCircleSizeY;

                        // Unlike the direction and panel paths, this one-shot move neither sets
                        // _moveWay nor arms tmrFishEyePTZ.
                        if (SetFishEyeCropPosRate(areaNo, _fishEyeCropNumber, posRateX, posRateY))
                        {
                            // 魚眼クロップ画像座標を記憶
                            KeepFishEyeCropInfo(areaNo, true);
                        }
                    }
                    else
                    {
                        if (_playState == PlayStateType.Live)
                        {
                            int cropNumber = 0;
                            // 魚眼クロップ４の場合、次のイメージＵＣ
                            if (FishEyeReceiveModeType.FishEyeCrop4 == receiveType)
                            {
                                cropNumber = _fishEyeCropNumber;
                            }

                            // カメラパンチルトインターフェイス宣言
                            ICameraPanTilt cpt = (ICameraPanTilt)ci.Command;

                            // The coordinates go to the camera unchanged, together with the crop
                            // number; none of the rate arithmetic above applies on this path.
                            cpt.Start(_area[areaNo].imageInfo.cameraCH, coordinatesX, coordinatesY ,cropNumber);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// カメラパチルト（操作パネル）処理
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="coordinatesX">X座標</param>
        /// <param name="coordinatesY">Y座標</param>
        /// <param name="zoom">ズーム</param>
        /// <param name="direct">方向（RIGHT/LEFT）</param>
        public void ControllerCameraPanTiltStart(int areaNo, int coordinatesX, int coordinatesY, int zoom, string direct)
        {
            // Operation-panel start. MarkerOnStart runs before the cameraID check, so the marker
            // is switched on even for an area without a camera or when the direct-control query
            // fails.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Fine, "ControllerCameraPanTiltStart() area=" + areaNo + ", x=" + coordinatesX + ", y=" + coordinatesY + ", z=" + zoom + ", direct=" + direct);
            // 画像情報の取得
            // マーカーONに設定する処理
            MarkerOnStart(areaNo);
            if (_area[areaNo].imageInfo.cameraID != 0)
            {

                // 機器のコマンドEx取得
                CommandInfo ci = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERADIRECTCTRL, null);
                // 取得成功した場合
                if (ci.CommandStatus == CommandStatus.Success)
                {
                    FishEyeReceiveModeType receiveType;
                    FishEyeDecodeModeType decodeType;

                    GetFishEyeMode(areaNo, out receiveType, out decodeType);

                    // Client-decode fisheye case: the panel's X and Y become a direction and its
                    // zoom becomes a rate, and both are applied locally to the crop.
                    if (
                        (FishEyeReceiveModeType.FishEyeNone == receiveType) &&
                        (
                         (FishEyeDecodeModeType.FishEyeCrop1 == decodeType) ||
                         (FishEyeDecodeModeType.FishEyeCrop4 == decodeType)
                        )
                       )
                    {
                        bool               pitchingResult=false;
                        bool               zoomResult = false;
                        // Each result starts false and each rate starts at 0, so a skipped step
                        // counts as no change.
                        PanTiltType        panTiltType=ImageAreaUC.PanTiltType.Non;
                        double             PosRateX = 0;
                        double             PosRateY = 0;
                        double             PosRateZ = 0;
                        double             zoomRate = 0;
 
                        // GetWayForCU950 turns the panel coordinates into a PanTiltType. Non means
                        // no direction, and then no pitching is attempted.
                        panTiltType = GetWayForCU950(coordinatesX, coordinatesY);
                        if (panTiltType != PanTiltType.Non)
                        {
                            // A false result here only skips the pitching. Unlike
                            // OperatesCameraPanTilt, the method does not return, so zoom and the
                            // timer still go ahead.
                            if (GetPosRateForFishEyeDecodeMode(areaNo, out PosRateX, out PosRateY, out PosRateZ,panTiltType,decodeType))
                            {
                                pitchingResult = SetFishEyeCropPitchingPTZ(areaNo, _fishEyeCropNumber, PosRateX, PosRateY, PosRateZ);
                            }
                        }
                        if (zoom != 0)
                        {
                            // Panel zoom is divided by ten: zoom 5 gives 0.5 and zoom -3 gives
                            // -0.3. A zoom of 0 skips SetFishEyeZoomRate and leaves zoomRate at 0.
                            zoomRate = zoom / 10d;
                            zoomResult = SetFishEyeZoomRate(areaNo, _fishEyeCropNumber, zoomRate,true);
                        }
                        // The crop is remembered when either the pitch or the zoom took effect.
                        if (pitchingResult || zoomResult)
                        {
                            // 魚眼クロップ画像座標を記憶
                            KeepFishEyeCropInfo(areaNo, true);
                        }
                        // The direction (possibly Non) and the zoom rate are stored and the timer
                        // armed even when neither step succeeded; ControllerCameraPanTiltEnd
                        // clears the flag and the timer.
                        _moveWay = panTiltType;
                        _zoom = zoomRate;
                        _fishEyePTZTimer = true;
                        tmrFishEyePTZ.Enabled = true;
                    }
                    else
                    {
                        if (_playState == PlayStateType.Live)
                        {
                            int cropNumber = 0;
                            // 魚眼クロップ４の場合、次のイメージＵＣ
                            if (FishEyeReceiveModeType.FishEyeCrop4 == receiveType)
                            {
                                cropNumber = _fishEyeCropNumber;
                            }

                            // カメラコントロールインターフェイス宣言
                            ICameraDirectCtrl cdc = (ICameraDirectCtrl)ci.Command;

                            // The panel values go to ICameraDirectCtrl unchanged, with direct
                            // passed through as given; on this path the zoom is not divided by
                            // ten.
                            cdc.Start(_area[areaNo].imageInfo.cameraCH, coordinatesX, coordinatesY, zoom, direct, cropNumber);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// カメラパチルト（操作パネル）処理
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        public void ControllerCameraPanTiltEnd(int areaNo)
        {
            // Operation-panel end. Unlike the start, it reads the fisheye mode before checking
            // cameraID, so the client-decode branch stops the timer for any area.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Fine, "ControllerCameraPanTiltEnd() area=" + areaNo);

            FishEyeReceiveModeType receiveType;
            FishEyeDecodeModeType decodeType;

            GetFishEyeMode(areaNo, out receiveType, out decodeType);

            if (
                (FishEyeReceiveModeType.FishEyeNone == receiveType) &&
                (
                 (FishEyeDecodeModeType.FishEyeCrop1 == decodeType) ||
                 (FishEyeDecodeModeType.FishEyeCrop4 == decodeType)
                )
               )
            {
                // Stopping the local crop motion only clears the flag and the timer; _moveWay and
                // _zoom keep their last values until the next start overwrites them.
                _fishEyePTZTimer = false;
                tmrFishEyePTZ.Enabled = false;
            }
            else
            {
                // Among these methods, MarkerOnEnd runs only here, in live play outside
                // client-decode mode, while MarkerOnStart runs on every panel start call.
                if (_playState == PlayStateType.Live)
                {
                    // マーカーOFFに設定する処理
                    MarkerOnEnd();
                    // 画像情報の取得
                    if (_area[areaNo].imageInfo.cameraID != 0)
                    {
                        // The equipment's IconType picks out ASR500 and VI units, which must pass
                        // an extra check before the stop command is sent.
                        string iconType = EquipmentManager.Instance.GetInfo(_area[areaNo].imageInfo.equipmentID, "IconType");
                        // ArchiSolutionsの場合
                        if ((iconType == "ASR500") || (iconType == "VI"))
                        {
                            // useFlag records that the matching video control was found, so the
                            // outer loop can stop. moveFlag decides whether the stop is sent, and
                            // it stays false when no match is found.
                            bool useFlag = false;
                            bool moveFlag = false;

                            foreach (Control ctrl in this.Controls)
                            {
                                // The area's panel is found by name and by a Tag equal to areaNo
                                // as a boxed int; a Tag holding another numeric type, such as a
                                // long, does not match.
                                if (ctrl.Name.Equals(CTRNAME_PANEL) && ctrl.Tag.Equals(areaNo))
                                {
                                    // IVideoActiveX検索
                                    foreach (Control videoActiveXCtrl in ctrl.Controls)
                                    {
                                        IVideoActiveX videoActiveX = videoActiveXCtrl as IVideoActiveX;
                                        // The video control must belong to the same equipment and
                                        // camera as the area.
                                        if ((videoActiveX != null) &&
                                            (videoActiveX.EquipmentId == _area[areaNo].imageInfo.equipmentID) &&
                                            (videoActiveX.CameraId == _area[areaNo].imageInfo.cameraID))
                                        {
                                            // 使用中状態確認
                                            if (videoActiveX.UserControl != null)
                                            {
                                                // 機器の コマンドEx 取得
                                                CommandInfo ptci = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT, null);
                                                // 取得成功した場合
                                                if (ptci.CommandStatus == CommandStatus.Success)
                                                {
                                                    // カメラパチルトインターフェイス宣言
                                                    ICameraPanTilt cpt = (ICameraPanTilt)ptci.Command;
                                                    // ActiveX内カメラパチルト操作開始指令（使用中状態を更新）
                                                    moveFlag = cpt.Asr500PanTiltOpenCheck();
                                                }
                                            }
                                            else
                                            {
                                                // With no UserControl attached, the stop is allowed
                                                // without asking the device. With one attached,
                                                // Asr500PanTiltOpenCheck decides, and a failed
                                                // pan-tilt query leaves moveFlag false.
                                                moveFlag = true;
                                            }
                                            useFlag = true;
                                            break;
                                        }
                                    }
                                }
                                if (useFlag)
                                {
                                    break;
                                }
                            }
                            if (!moveFlag)
                            {
                                // For ASR500 and VI units, a missing video control, a failed query
                                // or a false check all end the method here with no stop command
                                // sent.
                                return;
                            }
                        }

                        // The stop goes through the direct-control command, the same one
                        // ControllerCameraPanTiltStart uses, not through ICameraPanTilt.
                        CommandInfo ci = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERADIRECTCTRL, null);

                        if (ci.CommandStatus == CommandStatus.Success)
                        {
                            ICameraDirectCtrl cdc = (ICameraDirectCtrl)ci.Command;
                            // End takes only the camera channel, so the crop number sent at start
                            // is not named in the stop.
                            cdc.End(_area[areaNo].imageInfo.cameraCH);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// カメラパチルト終了処理
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        public void OperatesCameraPanTiltEnd(int areaNo)
        {
            // End of a direction or point pan-tilt. It has the same structure as
            // ControllerCameraPanTiltEnd, but makes no marker call and sends the stop through
            // ICameraPanTilt.End.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Fine, "OperatesCameraPanTiltEnd() area=" + areaNo);

            FishEyeReceiveModeType receiveType;
            FishEyeDecodeModeType decodeType;

            GetFishEyeMode(areaNo, out receiveType, out decodeType);

            if (
                (FishEyeReceiveModeType.FishEyeNone == receiveType) &&
                (
                 (FishEyeDecodeModeType.FishEyeCrop1 == decodeType) ||
                 (FishEyeDecodeModeType.FishEyeCrop4 == decodeType)
                )
               )
            {
                // As in the panel end, only the flag and the timer are cleared; the stored
                // direction and zoom remain.
                _fishEyePTZTimer = false;
                tmrFishEyePTZ.Enabled = false;
            }
            else
            {
                if (_playState == PlayStateType.Live)
                {
                    // 画像情報の取得
                    if (_area[areaNo].imageInfo.cameraID != 0)
                    {
                        string iconType = EquipmentManager.Instance.GetInfo(_area[areaNo].imageInfo.equipmentID, "IconType");
                        // ArchiSolutionsの場合
                        if ((iconType == "ASR500") || (iconType == "VI"))
                        {
                            bool useFlag = false;
                            bool moveFlag = false;

                            foreach (Control ctrl in this.Controls)
                            {
                                if (ctrl.Name.Equals(CTRNAME_PANEL) && ctrl.Tag.Equals(areaNo))
                                {
                                    // IVideoActiveX検索
                                    foreach (Control videoActiveXCtrl in ctrl.Controls)
                                    {
                                        IVideoActiveX videoActiveX = videoActiveXCtrl as IVideoActiveX;
                                        if ((videoActiveX != null) &&
                                            (videoActiveX.EquipmentId == _area[areaNo].imageInfo.equipmentID) &&
                                            (videoActiveX.CameraId == _area[areaNo].imageInfo.cameraID))
                                        {
                                            // 使用中状態確認
                                            if (videoActiveX.UserControl != null)
                                            {
                                                // 機器の コマンドEx 取得
                                                CommandInfo ptci = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT, null);
                                                // 取得成功した場合
                                                if (ptci.CommandStatus == CommandStatus.Success)
                                                {
                                                    // カメラパチルトインターフェイス宣言
                                                    ICameraPanTilt cpt = (ICameraPanTilt)ptci.Command;
                                                    // ActiveX内カメラパチルト操作開始指令（使用中状態を更新）
                                                    moveFlag = cpt.Asr500PanTiltOpenCheck();
                                                }
                                            }
                                            else
                                            {
                                                moveFlag = true;
                                            }
                                            useFlag = true;
                                            break;
                                        }
                                    }
                                }
                                if (useFlag)
                                {
                                    break;
                                }
                            }
                            if (!moveFlag)
                            {
                                return;
                            }
                        }

                        // The stop goes through the pan-tilt command, the counterpart of the Up,
                        // Down and Start calls in OperatesCameraPanTilt.
                        CommandInfo ci = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT, null);

                        if (ci.CommandStatus == CommandStatus.Success)
                        {
                            ICameraPanTilt cpt = (ICameraPanTilt)ci.Command;
                            // End takes only the channel; no crop number is passed.
                            cpt.End(_area[areaNo].imageInfo.cameraCH);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// カメラパチルト終了処理
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        public void OperatesCameraPanTiltPadEnd(int areaNo)
        {
            // Pad-specific end. It never touches tmrFishEyePTZ, and it sends PtPadEnd instead of
            // End.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Fine, "OperatesCameraPanTiltPadEnd() area=" + areaNo);

            FishEyeReceiveModeType receiveType;
            FishEyeDecodeModeType decodeType;

            GetFishEyeMode(areaNo, out receiveType, out decodeType);

            // Both client-decode modes (receive None with decode Crop1 or Crop4) return at once,
            // with nothing sent and the timer left as it is.
            if (
                (FishEyeReceiveModeType.FishEyeNone == receiveType) &&
                (
                 (FishEyeDecodeModeType.FishEyeCrop1 == decodeType) 
                )
               )
            {
                return;
            }
            else
            {
                if (
                    (FishEyeReceiveModeType.FishEyeNone == receiveType) &&
                    (FishEyeDecodeModeType.FishEyeCrop4 == decodeType)
                   )
                {
                    return;
                }

                // From here the flow matches OperatesCameraPanTiltEnd: live play, a camera on the
                // area, the ASR500 and VI check, then the stop.
                if (_playState == PlayStateType.Live)
                {
                    // 画像情報の取得
                    if (_area[areaNo].imageInfo.cameraID != 0)
                    {
                        string iconType = EquipmentManager.Instance.GetInfo(_area[areaNo].imageInfo.equipmentID, "IconType");
                        // ArchiSolutionsの場合
                        if ((iconType == "ASR500") || (iconType == "VI"))
                        {
                            bool useFlag = false;
                            bool moveFlag = false;

                            foreach (Control ctrl in this.Controls)
                            {
                                if (ctrl.Name.Equals(CTRNAME_PANEL) && ctrl.Tag.Equals(areaNo))
                                {
                                    // IVideoActiveX検索
                                    foreach (Control videoActiveXCtrl in ctrl.Controls)
                                    {
                                        IVideoActiveX videoActiveX = videoActiveXCtrl as IVideoActiveX;
                                        if ((videoActiveX != null) &&
                                            (videoActiveX.EquipmentId == _area[areaNo].imageInfo.equipmentID) &&
                                            (videoActiveX.CameraId == _area[areaNo].imageInfo.cameraID))
                                        {
                                            // 使用中状態確認
                                            if (videoActiveX.UserControl != null)
                                            {
                                                // 機器の コマンドEx 取得
                                                CommandInfo ptci = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT, null);
                                                // 取得成功した場合
                                                if (ptci.CommandStatus == CommandStatus.Success)
                                                {
                                                    // カメラパチルトインターフェイス宣言
                                                    ICameraPanTilt cpt = (ICameraPanTilt)ptci.Command;
                                                    // ActiveX内カメラパチルト操作開始指令（使用中状態を更新）
                                                    moveFlag = cpt.Asr500PanTiltOpenCheck();
                                                }
                                            }
                                            else
                                            {
                                                moveFlag = true;
                                            }
                                            useFlag = true;
                                            break;
                                        }
                                    }
                                }
                                if (useFlag)
                                {
                                    break;
                                }
                            }
                            if (!moveFlag)
                            {
                                return;
                            }
                        }

                        CommandInfo ci = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT, null);

                        if (ci.CommandStatus == CommandStatus.Success)
                        {
                            ICameraPanTilt cpt = (ICameraPanTilt)ci.Command;
                            // PtPadEnd takes only the channel; no crop number is passed on this
                            // stop.
                            cpt.PtPadEnd(_area[areaNo].imageInfo.cameraCH);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// カメラパチルト（画面内移動）処理
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="coordinatesX">X座標</param>
        /// <param name="coordinatesY">Y座標</param>
        /// <param name="viewX">画面X座標</param>
        /// <param name="viewY">画面Y座標</param>
        public void OperatesCameraPanTiltScreen(int areaNo, int coordinatesX, int coordinatesY, int coordinatesX_org, int coordinatesY_org, int viewX, int viewY)
        {
            // On-screen move. Client-decode mode moves the local crop to the view position viewX,
            // viewY; otherwise the camera receives both the current and the original coordinates.
            // Each path ignores the other path's arguments.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Fine, "OperatesCameraPanTiltScreen() area=" + areaNo);
            // 画像情報の取得
            if (_area[areaNo].imageInfo.cameraID != 0)
            {

                // 機器のコマンドEx取得
                CommandInfo ci = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT, null);
                // 取得成功した場合
                if (ci.CommandStatus == CommandStatus.Success)
                {
                    FishEyeReceiveModeType receiveType;
                    FishEyeDecodeModeType decodeType;

                    GetFishEyeMode(areaNo, out receiveType, out decodeType);

                    if (
                        (FishEyeReceiveModeType.FishEyeNone == receiveType) &&
                        (
                         (FishEyeDecodeModeType.FishEyeCrop1 == decodeType) ||
                         (FishEyeDecodeModeType.FishEyeCrop4 == decodeType)
                        )
                       )
                    {
                        // No timer is armed here; a successful move is remembered through
                        // KeepFishEyeCropInfo.
                        if (SetFishEyeCropPos(areaNo, _fishEyeCropNumber, viewX, viewY))
                        {
                            // 魚眼クロップ画像座標を記憶
                            KeepFishEyeCropInfo(areaNo, true);
                        }
                    }
                    else
                    {
                        if (_playState == PlayStateType.Live)
                        {
                            int cropNumber = 0;
                            // 魚眼クロップ４の場合、次のイメージＵＣ
                            if (FishEyeReceiveModeType.FishEyeCrop4 == receiveType)
                            {
                                cropNumber = _fishEyeCropNumber;
                            }

                            // カメラパンチルトインターフェイス宣言
                            ICameraPanTilt cpt = (ICameraPanTilt)ci.Command;

                            // coordinatesX_org and coordinatesY_org are passed after the current
                            // coordinates, in that order, followed by the crop number.
                            cpt.ScreenPt(_area[areaNo].imageInfo.cameraCH, coordinatesX, coordinatesY, coordinatesX_org, coordinatesY_org, cropNumber);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// カメラ露出処理（暗くする）
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        public void OperatesCameraLuminosityDown(int areaNo)
        {
            // Darkening maps to ICameraIris.Close on the area's channel. There is no fisheye or
            // play-state check, so the command is sent in any play state.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Fine, "OperatesCameraLuminosityDown() area=" + areaNo);
            // 画像情報の取得
            if (_area[areaNo].imageInfo.cameraID != 0)
            {

                // 機器のコマンドEx取得
                CommandInfo ci = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAIRIS, null);
                // 取得成功した場合
                if (ci.CommandStatus == CommandStatus.Success)
                {
                    // カメラ虹彩インターフェイス宣言
                    ICameraIris ci2 = (ICameraIris)ci.Command;
                    // ダウン指令
                    ci2.Close(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }

        /// <summary>
        /// カメラ露出処理（明るくする）
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        public void OperatesCameraLuminosityNormal(int areaNo)
        {
            // Returning to normal brightness maps to ICameraIris.Reset, with the same gating as
            // OperatesCameraLuminosityDown.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Fine, "OperatesCameraLuminosityNormal() area=" + areaNo);
            // 画像情報の取得
            if (_area[areaNo].imageInfo.cameraID != 0)
            {

                // 機器のコマンドEx取得
                CommandInfo ci = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAIRIS, null);
                // 取得成功した場合
                if (ci.CommandStatus == CommandStatus.Success)
                {
                    // カメラ虹彩インターフェイス宣言
                    ICameraIris ci2 = (ICameraIris)ci.Command;
                    // ノーマル指令
                    ci2.Reset(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }
        #endregion
    }
}
