/*
 * Sends camera, zoom, alarm and image requests for one display area of the image grid. Most public
 * methods find the area's entry in _area and return early when its cameraID is 0. They then ask
 * EquipmentManager.Instance.QueryCommand for a named command on that area's equipment, and cast
 * and call the returned Command only when CommandStatus is Ok. The zoom methods work on the area's
 * IVideoActiveX instead, switching VMD, face-frame and marker state as the zoom level changes. The
 * reset and manual-alarm methods target the area in _selectPositon. GetVideoImage is marshalled to
 * the control's UI thread before it touches any video control.
 */
#region Using Directives
using System;
using System.Windows.Forms;
using System.IO;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
#endregion

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    public partial class ImageAreaUC : UserControl
    {
        #region Function
        /// <summary>
        /// カメラによる電子ズームフォーム上のカメラを等倍2倍4倍8倍に変更する
        /// </summary>
        /// <param name="areaNo">エリアNo</param>
        /// <param name="electronicZoomType">変更するパラメータ</param>
        public void OperatesCameraElectronicZoom(int areaNo, ElectronicZoomType electronicZoomType)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Path, "OperatesCameraElectronicZoom() area=" + areaNo.ToString("d"));

            // When the area has no video control, the method returns and no zoom, VMD or
            // face-frame state is touched.
            IVideoActiveX video = this.GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (video == null)
            {
                return;
            }

            // Only the four listed zoom levels do anything; any other ElectronicZoomType value
            // falls to the empty default.
            switch (electronicZoomType)
            {
                // １倍
                case ElectronicZoomType.OneTimes:
                    // 新DotByDotが有効になっている場合はDotByDotに設定する
                    if (this._dotBydot == 1 && 
                        ConstantManager.Instance.GetAsInt("DotByDot_PanelNumber") >= this._parentimageCount)
                    {
                        // This branch is taken only when _dotBydot is 1 and the configured
                        // DotByDot_PanelNumber is at least _parentimageCount. For example, a
                        // configured value of 4 with 4 panels enters it, but 9 panels does not.
                        video.DotByDot = 1;
                        // Only an HDVideo also has ElectronicZoom reset to 1x here; other video
                        // types keep their current zoom value. The break skips the VMD and
                        // face-frame handling below, so those stay as the magnified cases left
                        // them.
                        if (video.GetType() == typeof(HDVideo))
                        {
                            video.ElectronicZoom = ElectronicZoomValue.ZoomTimes1;
                        }
                        break;
                    }

                    // This is the normal 1x path. VMD is switched back on only when drag zoom is
                    // enabled, because every magnified case below sets VmdEnable to 0.
                    video.ElectronicZoom = ElectronicZoomValue.ZoomTimes1;
                    if (video.DragZoomEnable) { video.VmdEnable = 1; }
                    // 顔検出処理終了後の描画処理を行うかを判定する
                    if (this.CheckFaceDetectCondition(video.EquipmentId))
                    {
                        // CheckFaceDetectCondition decides for this equipment whether the face
                        // frame is drawn now or whether only the face-frame properties are
                        // restored on the video control.
                        this.DrawFaceFrame();
                    }
                    else
                    {
                        this.SetFaceFrameProperty(video);
                    }

                    break;

                // ２倍
                case ElectronicZoomType.TwoTimes:
                    // The 2x, 4x and 8x cases run the same four steps and differ only in the
                    // ElectronicZoomValue. Each one turns off VMD, turns off the face frame and
                    // clears markers, and only the 1x case above restores any of them.
                    video.VmdEnable = 0;
                    video.ElectronicZoom = ElectronicZoomValue.ZoomTimes2;
                    video.FaceFrameValid = 0;
                    this.MarkerOff();
                    break;

                // ４倍
                case ElectronicZoomType.FourTimes:
                    video.VmdEnable = 0;
                    video.ElectronicZoom = ElectronicZoomValue.ZoomTimes4;
                    video.FaceFrameValid = 0;
                    this.MarkerOff();
                    break;

                // ８倍
                case ElectronicZoomType.EightTimes:
                    video.VmdEnable = 0;
                    video.ElectronicZoom = ElectronicZoomValue.ZoomTimes8;
                    video.FaceFrameValid = 0;
                    this.MarkerOff();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// カメラによるドラッグズームを行う
        /// </summary>
        /// <param name="areaNo">エリアNo</param>
        /// <param name="sx">始点Ｘ座標</param>
        /// <param name="sy">始点Ｙ座標</param>
        /// <param name="ex">終点Ｘ座標</param>
        /// <param name="ey">終点Ｙ座標</param>
        public void DragAndZoom(int areaNo, int sx, int sy, int ex, int ey)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Path, "DragAndZoom() area=" + areaNo);

            // The whole method depends on this pan/tilt query succeeding. Even the fisheye crop
            // path, which never moves the camera, is nested inside the Ok check, so an equipment
            // without the command ignores the drag.
            CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(
                this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT, null);
            if (commandInfo.CommandStatus == CommandStatus.Ok)
            {
                FishEyeReceiveModeType receiveType;
                FishEyeDecodeModeType decodeType;
                // GetFishEyeMode reports how this area receives the fisheye image and how it is
                // decoded. Only a camera-side fisheye feed in a crop decode mode diverts the drag
                // away from the camera.
                this.GetFishEyeMode(areaNo, out receiveType, out decodeType);
                if (receiveType == FishEyeReceiveModeType.CameraFishEye)
                {
                    // FishEye CROP付近をドラッグした場合は
                    // カメラ操作は行わず、FishEye CROP表示の方でドラッグを行う
                    if (decodeType == FishEyeDecodeModeType.FishEyeCrop1 ||
                        decodeType == FishEyeDecodeModeType.FishEyeCrop4)
                    {
                        // In crop-1 or crop-4 mode the drag repositions and rezooms the crop view.
                        // The method then returns whether or not the crop update succeeds, so the
                        // camera pan/tilt call below is never reached in these modes.
                        int div;
                        int cropType;
                        double zoom;
                        int franeWithInVisibleArea;
                        int frameHeightInVisibleArea;
                        int panValue;
                        int tiltValue;
                        // 現在のCROP値を取得。失敗した場合は何もしない
                        if (this.GetFishEyeCropPosCommon(
                            areaNo, this._fishEyeCropNumber, out div, out cropType, out zoom,
                            out franeWithInVisibleArea, out frameHeightInVisibleArea, out panValue, out tiltValue))
                        {
                            // The zero initialisers are overwritten at once. The drag coordinates
                            // are taken to lie on a fixed 640x480 map, which these two values
                            // describe.
                            int cameraEditMapWidth = 0;   // マップ幅
                            int cameraEditMapHeight = 0;  // マップ高さ
                            // ver3（仕様変更MAP対応）
                            cameraEditMapWidth = 640;
                            cameraEditMapHeight = 480;

                            // マウスの始点終点から中央と枠をセット
                            sx = sx * franeWithInVisibleArea / cameraEditMapWidth;
                            // These lines scale each coordinate from the 640x480 map into the
                            // visible crop frame using integer arithmetic, multiplying before
                            // dividing. For example, a visible width of 1280 and sx of 100 give
                            // 100*1280/640 = 200.
                            sy = sy * frameHeightInVisibleArea / cameraEditMapHeight;
                            ex = ex * franeWithInVisibleArea / cameraEditMapWidth;
                            ey = ey * frameHeightInVisibleArea / cameraEditMapHeight;
                            // The size and centre assume the end point lies right of and below the
                            // start. For example, sx 200 and ex 600 give frameWidth 400 and posX
                            // 400. A drag made the other way gives negative sizes, and the centre
                            // still falls midway between the two points.
                            int frameWidth = ex - sx;           // ドラッグ枠の横幅
                            int frameHeight = ey - sy;          // ドラッグ枠の高さ
                            int posX = frameWidth / 2 + sx;    // ドラッグ枠の中央Ｘ
                            int posY = frameHeight / 2 + sy;   // ドラッグ枠の中央Ｙ

                            // ドラッグ領域内に収めるため、ドラッグ枠、画像サイズの縦横何れか比率の合うx2をだぶらせる
                            int howManyX = 0;   // ドラッグ枠幅の判定値
                            // In crop-1 the reference size is the whole visible frame. In crop-4
                            // each view is one quarter, so the reference is half the width and
                            // half the height.
                            int howManyY = 0;   // ドラッグ枠高さの判定値
                            // 4分割の場合はx2
                            if (FishEyeDecodeModeType.FishEyeCrop1 == decodeType)
                            {
                                howManyX = franeWithInVisibleArea;
                                howManyY = frameHeightInVisibleArea;
                            }
                            else
                            {
                                howManyX = franeWithInVisibleArea / 2;
                                howManyY = frameHeightInVisibleArea / 2;
                            }

                            // 縦横の比を見てズーム値を算出
                            if (frameWidth > frameHeight)
                            {
                                // The zoom is multiplied by the reference size divided by the drag
                                // size on the longer side of the drag. For example, zoom 1.0 in
                                // crop-1 with a visible width of 1280 and a drag width of 320
                                // gives 4.0. In crop-4 the reference is 640, so the same drag
                                // gives 2.0.
                                zoom *= (double)howManyX / (double)frameWidth;
                            }
                            else
                            {
                                // Drags that are taller than wide, or square, use the height ratio
                                // instead. For example, zoom 2.0, reference height 480 and drag
                                // height 240 give 4.0.
                                zoom *= (double)howManyY / (double)frameHeight;
                            }
                            
                            // The new centre and zoom apply to crop view _fishEyeCropNumber. The
                            // crop information is kept only when SetFishEyeCropPosAndZoom reports
                            // success.
                            if (this.SetFishEyeCropPosAndZoom(areaNo, this._fishEyeCropNumber, posX, posY, zoom, false))
                            {
                                this.KeepFishEyeCropInfo(areaNo, true);
                            }
                            return;
                        }
                        // Reached when the current crop values could not be read; the drag is
                        // dropped without moving the camera.
                        return;
                    }
                }

                // The camera itself is driven only in live play state. The coordinates passed are
                // the original, unscaled drag points for the area's camera channel.
                if (this._playState == PlayStateType.Live)
                {
                    ICameraPanTilt cameraPanTilt = (ICameraPanTilt)commandInfo.Command;
                    cameraPanTilt.DragAndZoom(this._area[areaNo].imageInfo.cameraCH, sx, sy, ex, ey);
                }
            }
        }

        /// <summary>
        /// 選択エリアのドラッグズーム固定値を設定する
        /// </summary>
        /// <param name="areaNo">エリアNo</param>
        /// <param name="sx">始点Ｘ座標</param>
        /// <param name="sy">始点Ｙ座標</param>
        /// <param name="ex">終点Ｘ座標</param>
        /// <param name="ey">終点Ｙ座標</param>
        public void FixedDragAndZoom(int areaNo, int sx, int sy, int ex, int ey)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Path, "FixedDragAndZoom() area=" + areaNo);
            
            // This method also depends on the pan/tilt command being Ok, even though all of its
            // changes go through the video control's electronic zoom rather than that command.
            CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(
                this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT, null);
            if (commandInfo.CommandStatus == CommandStatus.Ok)
            {
                int ret;
                IVideoActiveX videoActiveX = this.GetIVideoActiveXOfSpecifiedArea(areaNo);

                try
                {
                    if (videoActiveX != null)
                    {
                        //ドラッグ前の座標を取得
                        int befforeCameraX, befforeCameraY, befforeCameraW, befforeCameraH = 0;
                        // GetViewPosition returns the current electronic-zoom cut-out as x, y,
                        // width and height in decoded-image pixels. Its return code is only
                        // logged, and the cut-out values are used as returned.
                        ret = videoActiveX.GetViewPosition(out befforeCameraX, out befforeCameraY, out befforeCameraW, out befforeCameraH);
                        APLog.Print("ImageAreaUC", APLog.LogLevel.Path, "GetViewPosition() =" + ret + ", cuttingPosX=" + befforeCameraX + ", cuttingPosY=" + befforeCameraY + ", cuttingWidth=" + befforeCameraW + ", cuttingHeight=" + befforeCameraH);

                        //等倍画像サイズ
                        int equalWidth = videoActiveX.ImageDecodeWidth / videoActiveX.EleZoomMax;
                        // This is the smallest cut-out the zoom may reach. For example, a
                        // 1920x1080 decode with EleZoomMax 4 gives 480x270.
                        int equalHeight = videoActiveX.ImageDecodeHeight / videoActiveX.EleZoomMax;

                        //最小値取得
                        int leftTopX;
                        // The drag's top-left corner is taken from whichever point is smaller on
                        // each axis, so a drag in any direction maps to the same rectangle.
                        if (sx > ex)
                        {
                            leftTopX = ex;
                        }
                        else
                        {
                            leftTopX = sx;
                        }
                        int leftTopY;
                        if (sy > ey)
                        {
                            leftTopY = ey;
                        }
                        else
                        {
                            leftTopY = sy;
                        }

                        //ドラッグのビュー上の相対値取得
                        int viewPlaneWidth = Math.Abs(ex - sx);
                        // The drag sizes are absolute values, so they are never negative here.
                        int viewPlaneHeight = Math.Abs(ey - sy);

                        //指定サイズ補正
                        int addDrawX = 0;
                        int addDrawY = 0;
                        int imageDrawWidth = 0;
                        // Both aspect ratios of the decoded image are computed so the drag
                        // rectangle can be widened or heightened to match the picture's shape.
                        double decordWidth = (double)videoActiveX.ImageDecodeWidth / (double)videoActiveX.ImageDecodeHeight;
                        double decordHeight = (double)videoActiveX.ImageDecodeHeight / (double)videoActiveX.ImageDecodeWidth;
                        // When the drag is narrower than it is tall, the width is widened to the
                        // image aspect ratio and the difference is split to keep the drag centred.
                        // For example, a 100x200 drag on a 16:9 decode gives a width of
                        // round(200*1.777..) = 356 and addDrawX = (356-100)/2 = 128.
                        if (viewPlaneWidth < viewPlaneHeight)
                        {
                            imageDrawWidth = viewPlaneWidth;
                            viewPlaneWidth = (int)Math.Round(viewPlaneHeight * decordWidth);
                            addDrawX = Math.Abs(viewPlaneWidth - imageDrawWidth) / 2;
                        }
                        else
                        {
                            // Otherwise the height is recomputed from the width, and
                            // imageDrawWidth holds the original height. For example, a 320x100
                            // drag on 16:9 gives a height of 180 and addDrawY = 40.
                            imageDrawWidth = viewPlaneHeight;
                            viewPlaneHeight = (int)Math.Round(viewPlaneWidth * decordHeight);
                            addDrawY = Math.Abs(viewPlaneHeight - imageDrawWidth) / 2;
                        }

                        // XY座標補正
                        int nextX = (int)Math.Round((double)leftTopX / videoActiveX.ViewWidth * befforeCameraW) + befforeCameraX - (int)Math.Round((double)addDrawX / videoActiveX.ViewWidth * befforeCameraW);
                        // The view-pixel corner is mapped into the current cut-out: view fraction
                        // times cut-out size, plus the cut-out origin, minus the centring padding
                        // scaled the same way. For example, a view width of 640, cut-out x 0 and
                        // width 1920, leftTopX 160 and addDrawX 0 give nextX = 480.
                        int nextY = (int)Math.Round((double)leftTopY / videoActiveX.ViewHeight * befforeCameraH) + befforeCameraY - (int)Math.Round((double)addDrawY / videoActiveX.ViewHeight * befforeCameraH);
                        // Sizes scale by the same view-to-cut-out factor. For example, 356 view
                        // pixels on a 640-wide view over a 1920-wide cut-out give 1068.
                        int nextWidth = (int)Math.Round((double)viewPlaneWidth / videoActiveX.ViewWidth * befforeCameraW);
                        int nextHeight = (int)Math.Round((double)viewPlaneHeight / videoActiveX.ViewHeight * befforeCameraH);

                        //反映処理判定
                        if (equalWidth < nextWidth && equalHeight < nextHeight)
                        {//等倍以上だったら

                            // The requested rectangle is applied as is only when it is strictly
                            // larger than the minimal cut-out on both axes. If either axis is at
                            // or below the minimum, the clamping branch below runs.
                            ret = videoActiveX.SetEleZoomView(nextX, nextY, nextWidth, nextHeight);
                            APLog.Print("ImageAreaUC", APLog.LogLevel.Path, "SetEleZoomView() =" + ret + ", nextX=" + nextX + ", nextY=" + nextY + ", nextWidth=" + nextWidth + ", nextHeight=" + nextHeight);

                            //映像範囲取得
                            ret = videoActiveX.GetViewPosition(out befforeCameraX, out befforeCameraY, out befforeCameraW, out befforeCameraH);
                            // The cut-out is read back after the change. Only when it covers the
                            // whole decoded image is the face frame restored through the same
                            // check used at 1x; any partial view turns the face frame off.
                            if (befforeCameraW == videoActiveX.ImageDecodeWidth && befforeCameraH == videoActiveX.ImageDecodeHeight)
                            {
                                if (this.CheckFaceDetectCondition(videoActiveX.EquipmentId))
                                {
                                    this.DrawFaceFrame();
                                }
                                else
                                {
                                    this.SetFaceFrameProperty(videoActiveX);
                                }
                            }
                            else
                            {
                                videoActiveX.FaceFrameValid = 0;
                            }
                        }
                        else
                        {
                            // The requested area is too small, so the current cut-out is read to
                            // see whether the maximum zoom has already been reached.
                            ret = videoActiveX.GetViewPosition(out befforeCameraX, out befforeCameraY, out befforeCameraW, out befforeCameraH);
                            if (befforeCameraW == equalWidth && befforeCameraH == equalHeight)
                            {
                                // At the minimal size the zoom cannot go further, so the drag
                                // start point in view pixels is used to recentre the view instead.
                                this.EleZoomClickCentering(sx, sy);
                            }
                            else
                            {
                                // Otherwise the view is clamped to the minimal cut-out size,
                                // placed at the computed origin.
                                ret = videoActiveX.SetEleZoomView(nextX, nextY, equalWidth, equalHeight);
                                APLog.Print("ImageAreaUC", APLog.LogLevel.Path, "SetEleZoomView() =" + ret + ", nextX=" + nextX + ", nextY=" + nextY + ", nextWidth=" + nextWidth + ", nextHeight=" + nextHeight);
                            }
                        }                        
                    }
                }
                catch
                {
                    throw;
                }
            }
        }
        
        /// <summary>
        /// 自動バックフォーカス調整を行います
        /// </summary>
        /// <param name="areaNo">対象映像枠(0～15、-1:全映像)</param>
        public void OperatesCameraAutoBackFocus(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Path, "OperatesCameraAutoBackFocus() area=" + areaNo.ToString("d"));

            // 該当エリアが未割り当ての場合は処理しない
            if (this._area[areaNo].imageInfo.cameraID == 0)
            {
                return;
            }
            // Each camera command below follows the same pattern: skip unassigned areas, query the
            // named command for the area's equipment, and call it on the area's camera channel
            // only when the query returns Ok. Otherwise the request is silently dropped.
            CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(
                this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOBACKFOCUS, null);

            if (commandInfo.CommandStatus == CommandStatus.Ok)
            {
                ICameraAutoBackFocus cameraAutoBackFocus = (ICameraAutoBackFocus)commandInfo.Command;
                cameraAutoBackFocus.CameraAutoBackFocus(this._area[areaNo].imageInfo.cameraCH);
            }
        }

        /// <summary>
        /// 逆光補正設定ON
        /// </summary>
        /// <param name="areaNo">対象映像枠(0～15、-1:全映像)</param>
        public void OperatesCameraSuperDynamicON(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Path, "OperatesCameraSuperDynamicON() area=" + areaNo.ToString("d"));

            // 該当エリアが未割り当ての場合は処理しない
            if (this._area[areaNo].imageInfo.cameraID == 0)
            {
                return;
            }
            CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(
                this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERASUPERDYNAMIC, null);

            if (commandInfo.CommandStatus == CommandStatus.Ok)
            {
                ICameraSuperDynamic cameraSuperDynamic = (ICameraSuperDynamic)commandInfo.Command;
                // The second argument carries the state: 1 here and 0 in the OFF method below,
                // with both sharing the same command name.
                cameraSuperDynamic.CameraSuperDynamic(this._area[areaNo].imageInfo.cameraCH, 1);
            }
        }

        /// <summary>
        /// 逆光補正設定OFF
        /// </summary>
        /// <param name="areaNo">対象映像枠(0～15、-1:全映像)</param>
        public void OperatesCameraSuperDynamicOFF(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Path, "OperatesCameraSuperDynamicOFF() area=" + areaNo.ToString("d"));

            // 該当エリアが未割り当ての場合は処理しない
            if (this._area[areaNo].imageInfo.cameraID == 0)
            {
                return;
            }
            CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(
                this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERASUPERDYNAMIC, null);

            if (commandInfo.CommandStatus == CommandStatus.Ok)
            {
                ICameraSuperDynamic cameraSuperDynamic = (ICameraSuperDynamic)commandInfo.Command;
                cameraSuperDynamic.CameraSuperDynamic(this._area[areaNo].imageInfo.cameraCH, 0);
            }
        }

        /// <summary>
        /// 暗所補正設定ON
        /// </summary>
        /// <param name="areaNo">対象映像枠(0～15、-1:全映像)</param>
        /// <param name="compensationValue">暗所補正値</param>
        public void OperatesCameraCompensationOn(int areaNo, string compensationValue)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Path, "OperatesCameraCompensationOn() area=" + areaNo.ToString("d"));

            // 該当エリアが未割り当ての場合は処理しない
            if (this._area[areaNo].imageInfo.cameraID == 0)
            {
                return;
            }
            CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(
                this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERACOMPENSATION, null);

            if (commandInfo.CommandStatus == CommandStatus.Ok)
            {
                ICameraCompensation cameraCompensation = (ICameraCompensation)commandInfo.Command;
                // The mode argument is 1 here, 0 in the Off method and -1 in the value-setting
                // method. compensationValue is passed through unchanged in all three.
                cameraCompensation.CameraCompensation(this._area[areaNo].imageInfo.cameraCH, 1, compensationValue);
            }
        }

        /// <summary>
        /// 暗所補正設定OFF
        /// </summary>
        /// <param name="areaNo">対象映像枠(0～15、-1:全映像)</param>
        /// <param name="compensationValue">暗所補正値</param>
        public void OperatesCameraCompensationOff(int areaNo, string compensationValue)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Path, "OperatesCameraCompensationOff() area=" + areaNo.ToString("d"));

            // 該当エリアが未割り当ての場合は処理しない
            if (this._area[areaNo].imageInfo.cameraID == 0)
            {
                return;
            }
            CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(
                this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERACOMPENSATION, null);

            if (commandInfo.CommandStatus == CommandStatus.Ok)
            {
                ICameraCompensation cameraCompensation = (ICameraCompensation)commandInfo.Command;
                cameraCompensation.CameraCompensation(this._area[areaNo].imageInfo.cameraCH, 0, compensationValue);
            }
        }

        /// <summary>
        /// 暗所補正値設定
        /// </summary>
        /// <param name="areaNo">対象映像枠(0～15、-1:全映像)</param>
        /// <param name="compensationValue">暗所補正値</param>
        public void OperatesCameraSetCompensationValue(int areaNo, string compensationValue)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Path, "OperatesCameraSetCompensationValue() area=" + areaNo.ToString("d"));

            // 該当エリアが未割り当ての場合は処理しない
            if (this._area[areaNo].imageInfo.cameraID == 0)
            {
                return;
            }
            CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(
                this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERACOMPENSATION, null);

            if (commandInfo.CommandStatus == CommandStatus.Ok)
            {
                ICameraCompensation cameraCompensation = (ICameraCompensation)commandInfo.Command;
                // The same compensation command as On and Off is reused, with -1 in the mode
                // position alongside the value.
                cameraCompensation.CameraCompensation(this._area[areaNo].imageInfo.cameraCH, -1, compensationValue);
            }
        }

        /// <summary>
        /// プライバシーゾーン設定ON
        /// </summary>
        /// <param name="areaNo">対象映像枠(0～15、-1:全映像)</param>
        public void OperatesCameraPrivacyModeOn(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Path, "OperatesCameraPrivacyModeOn() area=" + areaNo.ToString("d"));

            // 該当エリアが未割り当ての場合は処理しない
            if (this._area[areaNo].imageInfo.cameraID == 0)
            {
                return;
            }
            CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(
                this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPRIVACYMODE, null);

            if (commandInfo.CommandStatus == CommandStatus.Ok)
            {
                ICameraPrivacyMode cameraPrivacyMode = (ICameraPrivacyMode)commandInfo.Command;
                // Privacy mode is selected by the string "on" here and "off" in the method below.
                cameraPrivacyMode.CameraPrivacyMode(this._area[areaNo].imageInfo.cameraCH, "on");
            }
        }

        /// <summary>
        /// プライバシーゾーン設定OFF
        /// </summary>
        /// <param name="areaNo">対象映像枠(0～15、-1:全映像)</param>
        public void OperatesCameraPrivacyModeOff(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Path, "OperatesCameraPrivacyModeOff() area=" + areaNo.ToString("d"));

            // 該当エリアが未割り当ての場合は処理しない
            if (this._area[areaNo].imageInfo.cameraID == 0)
            {
                return;
            }
            CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(
                this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPRIVACYMODE, null);

            if (commandInfo.CommandStatus == CommandStatus.Ok)
            {
                ICameraPrivacyMode cameraPrivacyMode = (ICameraPrivacyMode)commandInfo.Command;
                cameraPrivacyMode.CameraPrivacyMode(this._area[areaNo].imageInfo.cameraCH, "off");
            }
        }

        /// <summary>
        /// SD録画開始
        /// </summary>
        /// <param name="areaNo">対象映像枠(0～15、-1:全映像)</param>
        public void OperatesCameraSDRedcordingStart(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Path, "OperatesCameraSDRedcordingStart() area=" + areaNo.ToString("d"));

            // 該当エリアが未割り当ての場合は処理しない
            if (this._area[areaNo].imageInfo.cameraID == 0)
            {
                return;
            }
            CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(
                this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_SDRECORDING, null);

            if (commandInfo.CommandStatus == CommandStatus.Ok)
            {
                ICameraSDRecording cameraSDRecording = (ICameraSDRecording)commandInfo.Command;
                // Recording is started with "start"; the stop method sends "end" through the same
                // command.
                cameraSDRecording.CameraSDRecording (this._area[areaNo].imageInfo.cameraCH, "start");
            }
        }

        /// <summary>
        /// SD録画停止
        /// </summary>
        /// <param name="areaNo">対象映像枠(0～15、-1:全映像)</param>
        public void OperatesCameraSDRedcordingStop(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Path, "OperatesCameraSDRedcordingStop() area=" + areaNo.ToString("d"));

            if (this._area[areaNo].imageInfo.cameraID == 0)
            {
                return;
            }
            CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(
                this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_SDRECORDING, null);

            if (commandInfo.CommandStatus == CommandStatus.Ok)
            {
                ICameraSDRecording cameraSDRecording = (ICameraSDRecording)commandInfo.Command;
                cameraSDRecording.CameraSDRecording(this._area[areaNo].imageInfo.cameraCH, "end");
            }
        }

        /// <summary>
        /// ワイパー制御（開始）
        /// </summary>
        /// <param name="areaNo">対象映像枠(0～15、-1:全映像)</param>
        /// <param name="wiperType">制御種別</param>
        public void OperatesCameraWiperStart(int areaNo, WiperCtrlType wiperType)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Path, "OperatesCameraWiperStart() area=" + areaNo.ToString("d") + " type=" + wiperType);

            // 該当エリアが未割り当ての場合は処理しない
            if (this._area[areaNo].imageInfo.cameraID == 0)
            {
                return;
            }
            CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(
                this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_WIPER, null);
            if (commandInfo.CommandStatus == CommandStatus.Ok)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Path, "OK");
                ICameraWiper cameraWiper = (ICameraWiper)commandInfo.Command;

                // Each WiperCtrlType maps to one wiper call. A value outside the four handled here
                // makes no call, although the OK line has already been logged.
                if (wiperType == WiperCtrlType.ContinuousHigh)
                {//連続High動作
                    cameraWiper.StartContinuousHigh(this._area[areaNo].imageInfo.cameraCH);
                }
                else if (wiperType == WiperCtrlType.ContinuousLow)
                {//連続Low動作
                    cameraWiper.StartContinuousLow(this._area[areaNo].imageInfo.cameraCH);
                }
                else if (wiperType == WiperCtrlType.OneShot)
                {//ワンショット動作
                    cameraWiper.OneShot(this._area[areaNo].imageInfo.cameraCH);
                }
                else if (wiperType == WiperCtrlType.WithWasher)
                {//ウォッシャー動作
                    cameraWiper.WithWasher(this._area[areaNo].imageInfo.cameraCH);
                }
            }
        }

        /// <summary>
        /// ワイパー制御（停止）
        /// </summary>
        /// <param name="areaNo">対象映像枠(0～15、-1:全映像)</param>
        public void OperatesCameraWiperStop(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Path, "OperatesCameraWiperStart() area=" + areaNo.ToString("d"));

            // 該当エリアが未割り当ての場合は処理しない
            if (this._area[areaNo].imageInfo.cameraID == 0)
            {
                return;
            }
            CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(
                this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_WIPER, null);
            if (commandInfo.CommandStatus == CommandStatus.Ok)
            {
                ICameraWiper cameraWiper = (ICameraWiper)commandInfo.Command;
                // Stopping uses the same wiper command and calls End on the area's camera channel,
                // regardless of which start mode was used.
                cameraWiper.End(this._area[areaNo].imageInfo.cameraCH);
            }
        }

        /// <summary>
        /// アラームリセット（選択エリア）
        /// </summary>
        public void AlarmResetSelectArea()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Path, "AlarmResetSelectArea()");

            // The three methods below act on the selected area's video control rather than on
            // _area. An equipment id of 0 is treated as unassigned and skipped.
            IVideoActiveX video = this.GetIVideoActiveXOfSpecifiedArea(this._selectPositon);
            if (video != null)
            {
                if (video.EquipmentId != 0)
                {
                    CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(
                        video.EquipmentId, COMMANDNAME_ALARMRESET, null);
                    if (commandInfo.CommandStatus == CommandStatus.Ok)
                    {
                        IReset alarmReset = (IReset)commandInfo.Command;
                        // The alarm reset and error reset below use the same IReset interface and
                        // differ only in the command name queried.
                        alarmReset.Reset();
                    }
                }
            }
        }

        /// <summary>
        /// エラーリセット（選択エリア）
        /// </summary>
        public void ErrorResetSelectArea()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Path, "ErrorResetSelectArea()");

            IVideoActiveX video = this.GetIVideoActiveXOfSpecifiedArea(this._selectPositon);
            if (video != null)
            {
                if (video.EquipmentId != 0)
                {
                    CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(
                        video.EquipmentId, COMMANDNAME_ERRRESET, null);
                    if (commandInfo.CommandStatus == CommandStatus.Ok)
                    {
                        IReset errReset = (IReset)commandInfo.Command;
                        errReset.Reset();
                    }
                }
            }
        }

        /// <summary>
        /// 手動通報（選択エリア）
        /// </summary>
        public void ManualAlarmSelectArea()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Path, "ManualAlarmSelectArea()");

            IVideoActiveX video = this.GetIVideoActiveXOfSpecifiedArea (this._selectPositon);
            if (video != null)
            {
                if (video.EquipmentId != 0)
                {
                    CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(
                        video.EquipmentId, COMMANDNAME_MANUALALARM, null);
                    if (commandInfo.CommandStatus == CommandStatus.Ok)
                    {
                        IManualAlarm manualAlarm = (IManualAlarm)commandInfo.Command;
                        // The manual alarm is sent for the video control's channel number, cast to
                        // int.
                        manualAlarm.Send((int)video.ChannelNo);
                    }
                }
            }
        }

        /// <summary>
        /// SDﾊﾞｯｸｱｯﾌﾟ 要求
        /// </summary>
        /// <param name="areaNo">対象映像枠(0～15、-1:全映像)</param>
        public void HasQuerySdBackup(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Path, "HasQuerySdBackup() area=" + areaNo.ToString("d"));

            if (this._area[areaNo].imageInfo.cameraID == 0)
            {
                return;
            }
            CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(
                this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_SDBACKUP, null);
            if (commandInfo.CommandStatus == CommandStatus.Ok)
            {
                ISdBackup sdBackup = (ISdBackup)commandInfo.Command;
                // This only asks the equipment whether SD data exists; no result is returned to
                // the caller from here.
                sdBackup.QueryHasSdData();
            }
        }

        /// <summary>
        /// ＳＤバックアップ
        /// </summary>
        /// <param name="areaNo">対象映像枠(0～15、-1:全映像)</param>
        public void SdBackup(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Path, "SdBackup() area=" + areaNo.ToString("d"));

            if (this._area[areaNo].imageInfo.cameraID == 0)
            {
                return;
            }
            CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(
                this._area[areaNo].imageInfo.equipmentID, COMMANDNAME_SDBACKUP, null);
            if (commandInfo.CommandStatus == CommandStatus.Ok)
            {
                ISdBackup sdBackup = (ISdBackup)commandInfo.Command;
                // This starts the backup on the equipment and returns at once with no status.
                sdBackup.BeginSdBackup();
            }
        }

        /// <summary>
        /// 映像を取得するエリアの映像情報を取得可能かどうかを判定する
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <returns>判定結果。映像を取得可能な場合にTrue。</returns>
        public bool JudgeAcquireImage(int areaNo)
        {
            // 該当エリアの映像情報を取得可能かを判定する
            FW.Equipments.IVideoActiveX videoActiveX = this.GetIVideoActiveXOfSpecifiedArea(areaNo);
            // The result is true exactly when a video control exists for the area; nothing about
            // its stream state is checked.
            if (videoActiveX == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 対象エリアの映像を取得する
        /// このメソッド使用後はVideoImageのDisposeメソッドを呼ぶこと
        /// </summary>
        /// <param name="areaNo">映像を返す対象のエリア番号</param>
        /// <returns>映像データ</returns>
        public VideoImage GetVideoImage(int areaNo)
        {
            if (this.InvokeRequired)
            {
                // A call from another thread is re-issued synchronously on the control's UI thread
                // through Invoke. The calling thread blocks until the image is produced or null is
                // returned.
                return (VideoImage)this.Invoke(new DelegateGetVideoImage(GetVideoImage), new object[] { areaNo });
            }
            
            APLog.Print("ImageAreaUC", APLog.LogLevel.Path, "GetVideoImage() area=" + areaNo.ToString("d"));
            VideoImage ret = null;
            try
            {
                // 対象のエリアの映像を取得する
                IVideoActiveX video = this.GetIVideoActiveXOfSpecifiedArea(areaNo);
                if (video == null)
                {
                    return null;
                }

                // この時点では、映像データ取得に必要なコマンドを発行する装置側は
                // 選択位置により一意ではないため、
                // YUV映像NCを拾って実行しているコマンドからLorvolin.Bus.Asx.FW.Common.CommandInfoを取得する
                CommandManager commandManager = CommandManager.Instance;
                // The image command is looked up through CommandManager by equipment id, not
                // through EquipmentManager as the camera commands are.
                QueryCommandParameter parameter = new QueryCommandParameter();
                parameter.EquipmentId = video.EquipmentId;
                CommandInfo commandInfo = commandManager.QueryCommand(COMMANDNAME_IMAGE, parameter);

                // 映像データの取得
                if (commandInfo.CommandStatus == CommandStatus.Ok)
                {
                    // ↓映像NCの実施しているILogicIPPrint.GetImageDataの中身
                    IPrint imageController = (IPrint)commandInfo.Command;
                    // The play state is passed as its integer value, so the same call serves both
                    // live and playback images.
                    ret = imageController.GetImageData(video, (int)this._playState);
                }
            }
            catch (Exception e)
            {
                // Any exception is logged and swallowed. A partly built image is disposed and null
                // is returned, so callers see a failure the same way as a missing video control.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Path, "GetVideoImage() ERROR Message = " + e.Message + ", StackTrace = " + e.StackTrace);

                // 異常終了の場合は取得途中のImageを破棄する
                if (ret != null && ret.Image != null)
                {
                    ret.Image.Dispose();
                }
                ret = null;
            }
            return ret;
        }
        #endregion
    }
}
