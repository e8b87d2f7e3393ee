/*
 * Drives the visibility-enhancement, mask, Edge SD playback and audio-extraction features of one
 * image area. It forwards settings to the IVideoActiveX control returned by
 * GetIVideoActiveXOfSpecifiedArea and reports failures to the MainAPRemoteObject client when that
 * client is registered. Enhancement and mask settings are first stored in fields such as
 * _enhancementInfo, _enhancementMode, _startPos, _endPos, _maskMode and the overlay text fields,
 * then pushed to a control by SetEnhancementInfo and SetMaskArea, so the storing calls must come
 * before the applying calls. Edge playback rebuilds the area and keeps play status and speed in
 * _camPlayStatus and _camPlaySpeed, which GetCameraPlayStatus reports back. Most audio calls act
 * on area 0 and delegate to ExtractionAudioManager.Instance.
 */
using System;
using System.Linq;
using System.Drawing;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.RemoteObjects;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    public partial class ImageAreaUC : System.Windows.Forms.UserControl
    {
        #region VisibilityEnhancement
        /// <summary>
        /// Captures two images of the selected area and converts each to a byte array with
        /// ImageConverter: the first (pre) array comes from
        /// GetVideoVisibilityEnhancementDecodeImage and the second (post) from GetVideoDecodeImage.
        /// Both arrays are sent as one VisibilityEnhancementResult to the main application. Returns
        /// true only when both images are present and the MainAPRemoteObject client is registered;
        /// otherwise it returns false and nothing is sent.
        /// </summary>
        public bool SendVisibilityEnhancement()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.METHOD, "SendVisibilityEnhancement()");
            bool ret = false;
            VideoImage preImg = GetVideoVisibilityEnhancementDecodeImage(SelectPositon);
            VideoImage postImg = GetVideoDecodeImage(SelectPositon);

            // If either VideoImage or its Image is null, the method returns false without
            // converting or disposing anything.
            if (preImg != null && postImg != null && preImg.Image != null && postImg.Image != null)
            {
                byte[] _VisibilityEnhancementPreImgData = null;
                byte[] _VisibilityEnhancementPostImgData = null;

                ImageConverter imgConv = new ImageConverter();
                _VisibilityEnhancementPreImgData = (byte[])imgConv.ConvertTo(preImg.Image, typeof(byte[]));
                _VisibilityEnhancementPostImgData = (byte[])imgConv.ConvertTo(postImg.Image, typeof(byte[]));
                // Both bitmaps are disposed as soon as their bytes are taken, even if the remote
                // client turns out to be missing below. The VideoImage objects must not be drawn
                // from after this call.
                preImg.Image.Dispose();
                postImg.Image.Dispose();

                VisibilityEnhancementResult result = new VisibilityEnhancementResult(_VisibilityEnhancementPreImgData, _VisibilityEnhancementPostImgData);
                // The result is delivered only when the MainAPRemoteObject client is registered;
                // otherwise the converted bytes are dropped and ret stays false.
                if (Lorvolin.Bus.Asx.FW.RemoteObjects.RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    (Lorvolin.Bus.Asx.FW.RemoteObjects.RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject") as MainAPRemoteObject).NotifyVisibilityEnhancementResult(result);

                    _VisibilityEnhancementPreImgData.Initialize();
                    _VisibilityEnhancementPostImgData.Initialize();

                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// Puts the selected area's control into enhancement setting mode and starts
        /// _timerVisibilityEnhancement at a 1000 ms interval. The timer is started only when
        /// _timerVisibilityEnhancementStopFlg is set, so repeated calls while the flag is clear do
        /// not restart it.
        /// </summary>
        public void StartSendImage()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.METHOD, "StartSendImage()");
            IVideoActiveX ax = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            if (ax != null)
            {
                ax.VisibilityEnhancementSettingMode = true;
            }

            if (_timerVisibilityEnhancementStopFlg == true)
            {
                _timerVisibilityEnhancementStopFlg = false;

                _timerVisibilityEnhancement.Interval = 1000;
                _timerVisibilityEnhancement.Start();
            }
        }

        /// <summary>
        /// Takes the selected area's control out of setting mode and sets the stop flag. The timer
        /// itself is not stopped here; the flag is what allows the next StartSendImage to start it
        /// again.
        /// </summary>
        public void StopSendImage()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.METHOD, "StopSendImage()");
            IVideoActiveX ax = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            if (ax != null)
            {
                ax.VisibilityEnhancementSettingMode = false;
            }
            _timerVisibilityEnhancementStopFlg = true;
        }

        /// <summary>
        /// Turns enhancement off on the selected area's control and removes its overlay title. Only
        /// when isModeOFF is true is the stored state also reset (mode flag off, select mode NONE).
        /// With false, _enhancementInfo and _enhancementMode stay as they are, so
        /// SetEnhancementInfo can reapply them later.
        /// </summary>
        public void ClearVisibilityEnhancement(bool isModeOFF)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.METHOD, "ClearVisibilityEnhancement() ModeOff = " + isModeOFF.ToString());
            IVideoActiveX ax = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            if (ax != null)
            {
                ax.VisibilityEnhancement(false, false);
                ax.DeleteTitle((int)VideoTitle.TitlePosType.POS_2D_VISIBILITYENHANCEMENT);
            }

            if (isModeOFF == true)
            {
                _enhancementMode = false;
                _enhancementInfo.EnhancementSelectMode = (int)EnhancementSelModeType.NONE;
                APLog.Print("ImageAreaUC", APLog.LogLevel.METHOD, "ClearVisibilityEnhancement() EnhancementStop:VisibilityEnhancementMode OFF");
            }
            else
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.METHOD, "ClearVisibilityEnhancement() VisibilityEnhancementMode OFF");
            }
        }

        /// <summary>
        /// Applies the stored _enhancementInfo to the control of selectPosition and returns the
        /// control's result code. Nothing is applied, and OK is returned, when the area has no
        /// control, is running a sequence, or has VMREnable equal to 2. A negative result is also
        /// reported to the main application as VISIBILITY_ENHANCEMENT_ERROR.
        /// </summary>
        public int SetEnhancementInfo(int selectPosition)
        {
            VisibilityEnhancementDataManager.Instance.WriteDebugLogForVisibilityEnhancementParam("ImageAreaUC", "SetEnhancementInfo()", _enhancementInfo);

            int ret = (int)VisibilityEnhancementResultCode.OK;
            IVideoActiveX ax = GetIVideoActiveXOfSpecifiedArea(selectPosition);
            if (ax != null && ax.Sequence == false && ax.VMREnable != 2)
            {
                // Enhancement is switched off before the three per-feature enable flags change. It
                // is switched back on with VisibilityEnhancement(true, true) only after all three
                // flags are set.
                ax.VisibilityEnhancement(false, false);

                // Each enable flag follows its feature's IsUse value as converted by
                // Convert.ToBoolean.
                if (System.Convert.ToBoolean(_enhancementInfo.ParamSnow.IsUse) == true)
                {
                    ax.VisibilityEnhancementSnowEnable = true;
                }
                else
                {
                    ax.VisibilityEnhancementSnowEnable = false;
                }

                if (System.Convert.ToBoolean(_enhancementInfo.ParamDtcc.IsUse) == true)
                {
                    ax.VisibilityEnhancementDtccEnable = true;
                }
                else
                {
                    ax.VisibilityEnhancementDtccEnable = false;
                }

                if (System.Convert.ToBoolean(_enhancementInfo.ParamFrmsyn.IsUse) == true)
                {
                    ax.VisibilityEnhancementFrmsynEnable = true;
                }
                else
                {
                    ax.VisibilityEnhancementFrmsynEnable = false;
                }

                ret = ax.VisibilityEnhancement(true, true);

                // On success, the overlay title is drawn only if SetVisibilityEnhancementText
                // turned text display on. On failure, any earlier enhancement title is removed.
                if (ret == (int)VisibilityEnhancementResultCode.OK)
                {
                    if (_textDisp == true)
                    {
                        int posX, posY;
                        // Converts the stored corner position into pixel coordinates for SetTitle;
                        // the same position value is also passed to SetTitle as an int.
                        ChangeCameraTextPositionType(_dispVisibilityEnhancementPos, out posX, out posY);

                        ax.SetTitle((int)VideoTitle.TitlePosType.POS_2D_VISIBILITYENHANCEMENT, _enhancementText,
                                                 posX,
                                                 posY,
                                                 (int)_dispVisibilityEnhancementPos,
                                                  _enhancementFont,
                                                 (int)VideoTitle.TitleSizeType.SIZE_16,
                                                 (int)VideoTitle.TitleColorType.COLOR_WHITE,
                                                 (int)VideoTitle.TitleOpaqueType.OPAQUE_OFF,
                                                 (int)VideoTitle.TitleColorType.COLOR_BLACK);
                    }
                }
                else
                {
                    ax.DeleteTitle((int)VideoTitle.TitlePosType.POS_2D_VISIBILITYENHANCEMENT);
                }

                //●雪対策　切り替え
                if (System.Convert.ToBoolean(_enhancementInfo.ParamSnow.IsUse) == true)
                {
                    // The per-feature parameters are sent after enhancement is re-enabled, and
                    // only for features whose IsUse is true. A disabled feature gets only its
                    // enable flag cleared above.
                    ax.SetVisibilityEnhancementSnow(_enhancementInfo.ParamSnow.Mode, _enhancementInfo.ParamSnow.Level);
                }

                //●DTCC切換
                if (System.Convert.ToBoolean(_enhancementInfo.ParamDtcc.IsUse) == true)
                {
                    ax.SetVisibilityEnhancementDtcc(_enhancementInfo.ParamDtcc.Mode, _enhancementInfo.ParamDtcc.Level, _enhancementInfo.ParamDtcc.Brightness, _enhancementInfo.ParamDtcc.ColorLevel, _enhancementInfo.ParamDtcc.Size);
                }

                //●視界不良対策　切り替え
                if (System.Convert.ToBoolean(_enhancementInfo.ParamFrmsyn.IsUse) == true)
                {
                    ax.SetVisibilityEnhancementFrmsyn(_enhancementInfo.ParamFrmsyn.Type,
                                                                   _enhancementInfo.ParamFrmsyn.Precision,
                                                                   _enhancementInfo.ParamFrmsyn.Range,
                                                                   _enhancementInfo.ParamFrmsyn.DetectMode,
                                                                   _enhancementInfo.ParamFrmsyn.DetectLevel,
                                                                   _enhancementInfo.ParamFrmsyn.NoiseLevel);
                }
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.METHOD, "SetEnhancementInfo() EnhancementRet = " + ret.ToString());

            // Only negative codes count as errors here, so a positive code is returned without any
            // notification.
            if (0 > ret)
            {
                ReturnInfo retInfo = new ReturnInfo((int)MainAPRemoteObject.ErrorMessageType.VISIBILITY_ENHANCEMENT_ERROR, ret, 0, null, null);
                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    (Lorvolin.Bus.Asx.FW.RemoteObjects.RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject") as MainAPRemoteObject).NotifyMessageReturn(retInfo);
                }
            }

            return ret;
        }

        /// <summary>
        /// Sets a mask rectangle on the selected area's control and, on success, stores the two
        /// corners and sets _maskMode, so SetMaskArea can later apply the same rectangle. Any code
        /// at or above OK counts as success. When the area has no control, retMask stays OK and the
        /// corners are still stored.
        /// </summary>
        public void SetVisibilityEnhancementMaskArea(Point startPos, Point endPos)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.METHOD, "SetVisibilityEnhancementMaskArea() startPos(X = " + startPos.X + ",Y = " + startPos.Y + "), endPos(X = " + endPos.X + ",Y = " + endPos.Y + ")");
            int retMask = (int)VisibilityEnhancementResultCode.OK;
            IVideoActiveX ax = GetIVideoActiveXOfSpecifiedArea(SelectPositon);
            if (ax != null)
            {
                retMask = ax.SetVisibilityEnhancementMaskArea(startPos.X, startPos.Y, endPos.X, endPos.Y);
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.METHOD, "SetVisibilityEnhancementMaskArea() MaskRet = " + retMask.ToString());

            if (retMask >= (int)VisibilityEnhancementResultCode.OK)
            {
                _startPos = startPos;
                _endPos = endPos;
                _maskMode = true;
            }
            else
            {
                // On failure, the stored rectangle and _maskMode keep their previous values and
                // the code is reported as VISIBILITY_ENHANCEMENT_MASK_ERROR.
                ReturnInfo retInfo = new ReturnInfo((int)MainAPRemoteObject.ErrorMessageType.VISIBILITY_ENHANCEMENT_MASK_ERROR, retMask, 0, null, null);
                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    (Lorvolin.Bus.Asx.FW.RemoteObjects.RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject") as MainAPRemoteObject).NotifyMessageReturn(retInfo);
                }
            }
        }

        /// <summary>
        /// Removes the mask from the selected area's control, and clears _maskMode even when there
        /// is no control. The stored corners remain.
        /// </summary>
        public void ClearVisibilityEnhancementMaskArea()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.METHOD, "ClearVisibilityEnhancementMaskArea()");
            IVideoActiveX ax = GetIVideoActiveXOfSpecifiedArea(SelectPositon);
            if (ax != null)
            {
                ax.ClearVisibilityEnhancementMaskArea();
            }
            _maskMode = false;
        }

        /// <summary>
        /// Stores the overlay text settings that SetEnhancementInfo uses later; nothing is drawn
        /// here. A pos value matching none of the six positions leaves
        /// _dispVisibilityEnhancementPos unchanged, while the display flag, text and font are still
        /// updated.
        /// </summary>
        public void SetVisibilityEnhancementText(bool isDisp, int pos, string title, string fontName)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.METHOD, "SetVisibilityEnhancementText()");

            _textDisp = isDisp;

            switch (pos)
            {
                case (int)ConstantData.VisibilityEnhancementPosition.TOP_LEFT:
                    _dispVisibilityEnhancementPos = ImageAreaUC.CameraTextPositionType.TopLeft;
                    break;
                case (int)ConstantData.VisibilityEnhancementPosition.TOP_CENTER:
                    _dispVisibilityEnhancementPos = ImageAreaUC.CameraTextPositionType.TopCenter;
                    break;
                case (int)ConstantData.VisibilityEnhancementPosition.TOP_RIGHT:
                    _dispVisibilityEnhancementPos = ImageAreaUC.CameraTextPositionType.TopRight;
                    break;
                case (int)ConstantData.VisibilityEnhancementPosition.BOTTOM_LEFT:
                    _dispVisibilityEnhancementPos = ImageAreaUC.CameraTextPositionType.BottomLeft;
                    break;
                case (int)ConstantData.VisibilityEnhancementPosition.BOTTOM_CENTER:
                    _dispVisibilityEnhancementPos = ImageAreaUC.CameraTextPositionType.BottomCenter;
                    break;
                case (int)ConstantData.VisibilityEnhancementPosition.BOTTOM_RIGHT:
                    _dispVisibilityEnhancementPos = ImageAreaUC.CameraTextPositionType.BottomRight;
                    break;
            }

            _enhancementText = title;
            _enhancementFont = fontName;
        }

        /// <summary>
        /// Reapplies the stored _startPos/_endPos rectangle to the given area when isSet is true,
        /// or removes the mask when it is false. It neither reads nor changes _maskMode or the
        /// stored corners. Codes below OK are reported as VISIBILITY_ENHANCEMENT_MASK_ERROR, and
        /// nothing happens when the area has no control.
        /// </summary>
        public void SetMaskArea(int selectPosition, bool isSet)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.METHOD, "SetMaskArea() isSet = " + isSet.ToString());
            IVideoActiveX ax = GetIVideoActiveXOfSpecifiedArea(selectPosition);
            if (ax != null)
            {
                if (isSet == true)
                {
                    int retMask = (int)VisibilityEnhancementResultCode.OK;
                    retMask = ax.SetVisibilityEnhancementMaskArea(_startPos.X, _startPos.Y, _endPos.X, _endPos.Y);
                    APLog.Print("ImageAreaUC", APLog.LogLevel.METHOD, "SetMaskArea() MaskRet = " + retMask.ToString());
                    if (retMask < (int)VisibilityEnhancementResultCode.OK)
                    {
                        ReturnInfo retInfo = new ReturnInfo((int)MainAPRemoteObject.ErrorMessageType.VISIBILITY_ENHANCEMENT_MASK_ERROR, retMask, 0, null, null);
                        if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                        {
                            (Lorvolin.Bus.Asx.FW.RemoteObjects.RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject") as MainAPRemoteObject).NotifyMessageReturn(retInfo);
                        }
                    }
                }
                else
                {
                    ax.ClearVisibilityEnhancementMaskArea();
                }
            }
        }

        /// <summary>
        /// Builds a fresh EnhancementInfo from notification data, stores it and sets
        /// _enhancementMode; no control is touched until SetEnhancementInfo runs. For a feature
        /// whose IsUse converts to false, an empty default object is stored instead, so that
        /// feature's other values in the data are dropped.
        /// </summary>
        public void SetVisibilityEnhancementParam(SvVisibleEnhancementNtyData data)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.METHOD, "SetVisibilityEnhancementParam()");
            EnhancementInfo info = new EnhancementInfo();

            if (System.Convert.ToBoolean(data.snowIsUse) == true)
            {
                info.ParamSnow = new EnhancementInfoSnow()
                {
                    IsUse = data.snowIsUse,
                    Mode = data.snowIsMode,
                    Level = data.snowIsLevel,
                };
            }
            else
            {
                // The disabled-feature object is non-null, so the later reads of ParamSnow.IsUse
                // in SetEnhancementInfo do not hit a null reference; the same holds for ParamDtcc
                // and ParamFrmsyn below.
                info.ParamSnow = new EnhancementInfoSnow()
                {

                };
            }

            if (System.Convert.ToBoolean(data.dtccIsUse) == true)
            {
                info.ParamDtcc = new EnhancementInfoDtcc()
                {
                    IsUse = data.dtccIsUse,
                    Mode = data.dtccMode,
                    Level = data.dtccLevel,
                    Brightness = data.dtccBrightness,
                    ColorLevel = data.dtccColorLevel,
                    Size = data.dtccSize,
                };
            }
            else
            {
                info.ParamDtcc = new EnhancementInfoDtcc()
                {
                };
            }

            if (System.Convert.ToBoolean(data.frmsynIsUse) == true)
            {
                info.ParamFrmsyn = new EnhancementInfoFrmsyn()
                {
                    IsUse = data.frmsynIsUse,
                    Type = data.frmsynType,
                    Precision = data.frmsynPrecision,
                    Range = data.frmsynRange,
                    DetectMode = data.frmsynDetectMode,
                    DetectLevel = data.frmsynDetectLevel,
                    NoiseLevel = data.frmsynNoiseLevel,
                };
            }
            else
            {
                info.ParamFrmsyn = new EnhancementInfoFrmsyn()
                {
                };
            }

            // The select mode is copied from ImageInfo whatever the feature flags are. The
            // previous _enhancementInfo is replaced whole, not merged.
            info.EnhancementSelectMode = data.ImageInfo;
            _enhancementInfo = info;
            _enhancementMode = true;
        }

        /// <summary>
        /// Resets only the stored state, unlike ClearVisibilityEnhancement(true), which also turns
        /// the effect off on the control. The feature parameters in _enhancementInfo are kept.
        /// </summary>
        public void SetVisibilityEnhancementClear()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.METHOD, "SetVisibilityEnhancementClear()");
            _enhancementInfo.EnhancementSelectMode = (int)EnhancementSelModeType.NONE;
            _enhancementMode = false;
        }

        /// <summary>
        /// Stores a mask rectangle without sending it to any control; SetMaskArea applies it later.
        /// </summary>
        public void SetMaskParam(Point startPos, Point endPos)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.METHOD, "SetMaskParam()");
            _startPos = startPos;
            _endPos = endPos;
            _maskMode = true;
        }

        /// <summary>
        /// Clears only the flag; the stored corners remain for a later SetMaskParam or SetMaskArea.
        /// </summary>
        public void SetMaskClear()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.METHOD, "SetMaskClear()");
            _maskMode = false;
        }
        #endregion

        #region VideoActiveXControl
        /// <summary>
        /// ライブモニタ操作可否の取得
        /// </summary>
        public bool GetLiveMonitorOperation()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.METHOD, "GetLiveMonitorOperation()");
            bool ret = false;

            // Operation is allowed only for the LiveMain and Live_1 to Live_3 application types,
            // and then only when the LiveMonitorPTZEnable constant is nonzero. Any other type
            // returns false without reading the constant.
            if ((_monitor == AsLogicMain.AppType.LiveMain)
                || (_monitor == AsLogicMain.AppType.Live_1)
                || (_monitor == AsLogicMain.AppType.Live_2)
                || (_monitor == AsLogicMain.AppType.Live_3))
            {
                if (ConstantManager.Instance.GetAsInt("LiveMonitorPTZEnable") != 0)
                {
                    ret = true;
                }
            }
            return ret;
        }
        #endregion VideoActiveXControl

        #region CameraPlayMethod
        /// <summary>
        /// Reports the cached play status and speed that PlayControlForEdge last set. The area
        /// argument is not used, so every area number gets the same values from this control.
        /// </summary>
        public void GetCameraPlayStatus(int area, out int playStatus, out int playSpeed)
        {
            playStatus = playSpeed = 0;
            playStatus = _camPlayStatus;
            playSpeed = _camPlaySpeed;
        }
        #endregion

        #region EdgePlayback
        /// <summary>
        /// Edge SD 画像再生を開始する。
        /// </summary>
        /// <param name="imageInfo">カメラ情報</param>
        /// <param name="gotoTime">再生日時</param>
        /// <param name="sdSearchStatus">SD探索モード</param>
        /// <param name="areaNo">エリア</param>
        /// <param name="sdStream">SD再生ストリーム</param>
        /// <param name="sdDstType">SD転送形式</param>
        public void StartPlaySingularImageForEdge(ImageInfo imageInfo, AsDateTime gotoTime, SdSearchStatus sdSearchStatus, int areaNo, int sdStream, int sdDstType)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.METHOD, "StartPlaySingularImageForEdge() Start area=" + areaNo.ToString("d"));

            // The camera info for areaNo is set before the current frame time is read and before
            // the area is deleted and recreated below.
            SetCameraInfo(imageInfo, areaNo);

            // Edge SD再生時日時の初期値
            IVideoActiveX axVideo = GetIVideoActiveXOfSpecifiedArea(areaNo);
            // If no time is given, playback starts from the frame time currently shown, read
            // before the area is deleted below; an area with no control leaves the time unset.
            if (gotoTime == null && axVideo != null && axVideo.FrameDate != null)
            {
                gotoTime = new AsDateTime(axVideo.FrameDate.Gmt);
            }

            // 再生対象の画像エリアが存在するかチェック
            if ((CheckSameEquipmentInAreaNo(areaNo) == true)
                || (CheckSameEquipmentInEquipmentId(imageInfo.equipmentID, areaNo) == true))
            {
                // 存在する場合、存在するエリアを削除する
                DeleteImageArea(areaNo, NetworkErrorStatus.RECONNECT);
            }
            else
            {
                // With no matching equipment, the area is still deleted, only with
                // NetworkErrorStatus.NULL instead of RECONNECT.
                DeleteImageArea(areaNo, NetworkErrorStatus.NULL);
            }

            // The play state switches to PlaySD before the new area is created.
            _playState = PlayStateType.PlaySD;

            int retvalu = CreateArea(areaNo, imageInfo.streamType);
            // A nonzero CreateArea result is reported as CREATE_AREA_ERROR together with the area
            // number, but the method does not return; the playback start below still runs.
            if (retvalu != 0)
            {
                ReturnInfo retInfo = new ReturnInfo((int)MainAPRemoteObject.ErrorMessageType.CREATE_AREA_ERROR, 0, 0, null, new int[] { areaNo });
                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    (Lorvolin.Bus.Asx.FW.RemoteObjects.RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject") as MainAPRemoteObject).NotifyMessageReturn(retInfo);
                }
            }

            // 画像エリアの状態遷移の都合ここで行う
            AxChangeASR500();
            // Playback starts from gotoTime, which is still null if none was passed and the area
            // had no control or frame time.
            StartPlaySelectAreaForEdge(areaNo, gotoTime, sdSearchStatus, sdStream, sdDstType);
            UpdatesInfoBar();
            APLog.Print("ImageAreaUC", APLog.LogLevel.METHOD, "StartLiveSingularImage() End area=" + areaNo.ToString("d"));
        }

        /// <summary>
        /// Edge 再生コントロールを処理する。
        /// </summary>
        /// <param name="areaNo">操作対象のエリア</param>
        /// <param name="ctrlType">再生制御種別</param>
        /// <param name="directStep">ステップ処理の方向</param>
        /// <param name="addSeconds">ジャンプ秒数</param>
        /// <param name="playTime">再生日時</param>
        public void PlayControlForEdge(int areaNo, int ctrlType, int directStep, int addSeconds, AsDateTime playTime)
        {
            // ctrlTypeの値 0:mode変更:1:再生風景上りstep 2:mode変更:3:Speed:4:Jump:5;range:6SD logPlay:7SD IBPlay

            switch (ctrlType)
            {
                // Cases 0 and 2 forward the mode change with step -1. Which branch follows depends
                // on whether ctrlType equals StatusLiveMode.
                case 0:
                case 2:
                    // 再生モード
                    PlayControlForEdge(ctrlType, areaNo, null, SdSearchStatus.THROUGH, TimeSpan.Zero, -1);//ライブ

                    // Going live sets live-mode status and live-play speed, sets the play state to
                    // Live and calls RestartAllArea(false). The other mode only marks the cached
                    // state as paused at live-play speed.
                    if (ctrlType == (int)PlayModes.Status.StatusLiveMode)
                    {
                        _camPlayStatus = (int)PlayModes.Status.StatusLiveMode;
                        _camPlaySpeed = (int)PlayModes.Slow.SlowLivePlay;
                        _playState = PlayStateType.Live;
                        RestartAllArea(false);
                    }
                    else
                    {
                        _camPlayStatus = (int)PlayModes.ExStatus.ExStatusPause;
                        _camPlaySpeed = (int)PlayModes.Slow.SlowLivePlay;
                    }

                    break;
                case 1:
                    // ステップ再生

                    PlayControlForEdge(ctrlType, areaNo, null, SdSearchStatus.THROUGH, TimeSpan.Zero, directStep);//ステップ

                    // After a step, the cached state reads as recorded-data playback at
                    // SlowPlaySpeed1.
                    _camPlayStatus = (int)PlayModes.Status.StatusPlayRecordingData;
                    _camPlaySpeed = (int)PlayModes.Slow.SlowPlaySpeed1;
                    break;
                case 3:
                    // 記録再生 Slow
                    _camPlayStatus = (int)PlayModes.Status.StatusSlowPlay;

                    // A directStep of -1 moves the speed value one up: from SlowLivePlay it goes
                    // straight to SlowPlaySpeed2, otherwise it is incremented. For example,
                    // starting at SlowPlayEnd, the increment passes the end, so the speed is
                    // clamped back to SlowPlayEnd. The method then returns without a control call,
                    // leaving the status as StatusSlowPlay.
                    if (directStep == -1)
                    {
                        if (_camPlaySpeed == (int)PlayModes.Slow.SlowLivePlay)
                        {
                            _camPlaySpeed = (int)PlayModes.Slow.SlowPlaySpeed2;
                        }
                        else
                        {
                            _camPlaySpeed++;
                        }

                        if (_camPlaySpeed > (int)PlayModes.Slow.SlowPlayEnd)
                        {
                            _camPlaySpeed = (int)PlayModes.Slow.SlowPlayEnd;
                            // 遅送り以上の場合リトライしない。
                            return;
                        }

                        PlayControlForEdge(ctrlType, areaNo, null, SdSearchStatus.THROUGH, TimeSpan.Zero, -1);
                    }
                    else
                    {
                        // Any other directStep is taken as the speed value itself. A value equal
                        // to SlowPlaySpeed1 makes the cached status read as recorded-data playback
                        // instead of slow play.
                        _camPlaySpeed = directStep;

                        if (_camPlaySpeed == (int)PlayModes.Slow.SlowPlaySpeed1)
                        {
                            _camPlayStatus = (int)PlayModes.Status.StatusPlayRecordingData;
                        }

                        //ステップ
                        PlayControlForEdge(ctrlType, areaNo, null, SdSearchStatus.THROUGH, TimeSpan.Zero, directStep);
                    }
                    break;
                // Only these two modes pass playTime to the overload; every other case passes null
                // as the time.
                case (int)PlayModes.Status.StatusPlayBackLogPlay:	//	6
                case (int)PlayModes.Status.StatusPlayBackFrameByFrame:	//	7
                    // 再生モード
                    PlayControlForEdge(ctrlType, areaNo, playTime, SdSearchStatus.THROUGH, TimeSpan.Zero, directStep);

                    _camPlayStatus = (int)PlayModes.Status.StatusPlayRecordingData;
                    _camPlaySpeed = (int)PlayModes.Slow.SlowPlaySpeed1;
                    break;
                case 4:
                case 5:
                    // ジャンプ再生
                    PlayControlForEdge(ctrlType, areaNo, null, SdSearchStatus.THROUGH, new TimeSpan(0, 0, addSeconds), -1);

                    _camPlayStatus = (int)PlayModes.Status.StatusPlayRecordingData;
                    _camPlaySpeed = (int)PlayModes.Slow.SlowPlaySpeed1;
                    break;
                // Any other ctrlType is ignored, and the cached status and speed stay unchanged.
                default:
                    break;
            }
        }
        #endregion

        #region playback 
        #region 音声拡張 開始
        /// <summary>
        /// 拡張音声有効のセットが必要か確認し、必要であれば設定する
        /// </summary>
        public void SetExtractionAudioMode(bool mode)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.METHOD, "SetExtractionAudioMode()");

            IVideoActiveX ax = GetIVideoActiveXOfSpecifiedArea(0);
            // The mode is set only when area 0 has a control that is not running a sequence and
            // whose runtime type name contains WebMediaActiveX. Other controls are skipped without
            // notice.
            if (ax != null && ax.Sequence == false && ax.GetType().ToString().Contains("WebMediaActiveX") == true)
            {
                ExtractionAudioManager.Instance.SetExtractionAudioMode(mode, ax);
            }
        }
        /// <summary>
        /// 拡張音声の有効/無効を設定する
        /// </summary>
        public void SetExtractionAudio(int no, bool enable)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.METHOD, "SetExtractionAudio()");

            IVideoActiveX ax = GetIVideoActiveXOfSpecifiedArea(0);
            // Unlike SetExtractionAudioMode, no control-type or sequence check is made here; any
            // control in area 0 is passed on.
            if (ax != null)
            {
                ExtractionAudioManager.Instance.SetExtractionAudioEnable(no, enable, ax);
            }
        }
        #endregion 音声拡張 終了

        #region 音声クリア 開始
        /// <summary>
        /// 音声クリアのレベルを設定する。
        /// </summary>
        public void SetVoiceClear(int level)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.METHOD, "SetVoiceClear()");

            IVideoActiveX ax = GetIVideoActiveXOfSpecifiedArea(0);
            // Delegates to the manager with area 0's control; nothing happens if area 0 has none.
            if (ax != null)
            {
                ExtractionAudioManager.Instance.SetVoiceClear(ax, level);
            }
        }
        #endregion 音声クリア 終了

        #region アイコン表示確認
        /// <summary>
        /// 拡張音声情報アイコン表示切替の表示確認
        /// </summary>
        public bool CheckSelectAreaExtractionAudioEnable(bool notification)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.METHOD, "CheckSelectAreaExtractionAudioEnable() notification = " + notification.ToString());

            // ret and apiRet answer different questions. ret becomes true once the manager reports
            // extraction audio enabled for area 0's control within the screen-count limit. apiRet
            // is OK only if, in addition, the selected area is 0, the fish-eye receive and decode
            // modes are both 0 or the receive mode is 9, VMREnable is not 2 and no sequence runs.
            // With no control, ret stays false and apiRet stays NG.
            bool ret = false;
            int apiRet = (int)MainAPRemoteObject.ErrorCodeExImageArea.RET_EVAPI_IMAGEAREA_EXTRACTION_AUDIO_NG;
            IVideoActiveX ax = GetIVideoActiveXOfSpecifiedArea(0);
            if (ax != null)
            {
                // The configured screen limit is clamped to the range Display_1image to
                // Display_16images: zero or a negative value becomes Display_1image, and anything
                // above Display_16images is cut down to it.
                int maxCnt = ConstantManager.Instance.GetAsInt("ExtractionAudioMaxScreen");
                if (maxCnt <= 0)
                {
                    maxCnt = (int)ConstantManager.ExtractionAudioMaxScreenType.Display_1image;
                }
                else if (maxCnt > (int)ConstantManager.ExtractionAudioMaxScreenType.Display_16images)
                {
                    maxCnt = (int)ConstantManager.ExtractionAudioMaxScreenType.Display_16images;
                }

                // When the parent shows more images than the limit, ret is false and apiRet is NG.
                if (this._parentimageCount <= maxCnt)
                {
                    if (ExtractionAudioManager.Instance.CheckEctractionAudioEnable(ax) == true)
                    {
                        ret = true;
                        // 画像エリアチェック
                        if (_selectPositon == 0)
                        {
                            // 魚眼モードチェック
                            if ((ax.FishEyeReceiveMode == 0 && ax.FishEyeDecodeMode == 0) || ax.FishEyeReceiveMode == 9)
                            {
                                // VMR処理中チェック
                                if (ax.VMREnable != 2 && ax.Sequence == false)
                                {
                                    apiRet = (int)MainAPRemoteObject.ErrorCodeExImageArea.RET_EVAPI_IMAGEAREA_EXTRACTION_AUDIO_OK;
                                }
                                else
                                {
                                    apiRet = (int)MainAPRemoteObject.ErrorCodeExImageArea.RET_EVAPI_IMAGEAREA_EXTRACTION_AUDIO_NG;
                                }
                            }
                            else
                            {
                                apiRet = (int)MainAPRemoteObject.ErrorCodeExImageArea.RET_EVAPI_IMAGEAREA_EXTRACTION_AUDIO_NG;
                            }
                        }
                        else
                        {
                            apiRet = (int)MainAPRemoteObject.ErrorCodeExImageArea.RET_EVAPI_IMAGEAREA_EXTRACTION_AUDIO_NG;
                        }
                    }
                    else
                    {
                        ret = false;
                        apiRet = (int)MainAPRemoteObject.ErrorCodeExImageArea.RET_EVAPI_IMAGEAREA_EXTRACTION_AUDIO_NG;
                    }
                }
                else
                {
                    ret = false;
                    apiRet = (int)MainAPRemoteObject.ErrorCodeExImageArea.RET_EVAPI_IMAGEAREA_EXTRACTION_AUDIO_NG;
                }
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.METHOD, "CheckSelectAreaExtractionAudioEnable() bRet = " + ret + ", ret = " + apiRet);

            // When notification is requested, apiRet is sent as EXTRACTIONAUDIO_ERROR whether it
            // is OK or NG, so the receiver has to check the code itself.
            if (notification == true)
            {
                ReturnInfo retInfo = new ReturnInfo((int)MainAPRemoteObject.ErrorMessageType.EXTRACTIONAUDIO_ERROR, apiRet, 0, null, null);
                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    (Lorvolin.Bus.Asx.FW.RemoteObjects.RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject") as MainAPRemoteObject).NotifyMessageReturn(retInfo);
                }
            }
            return ret;
        }
    
        #endregion アイコン表示確認
        #region 音声拡張 拡張音声のON/OFF変更
       /// <summary>
        /// 拡張音声情報 拡張音声のON/OFF変更
        /// </summary>
        public void ExecExtractionAudio(bool exec)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.METHOD, "ExecExtractionAudio()　exec = " + exec.ToString());

            // Only a WebMediaActiveX control in area 0 is handled: true reapplies the manager's
            // previous settings and false clears extraction audio. Other control types are left
            // alone.
            IVideoActiveX ax = GetIVideoActiveXOfSpecifiedArea(0);
            if (ax != null)
            {             
                if (ax.GetType().ToString().Contains("WebMediaActiveX") == true)
                {
                    if (exec == true)
                    {
                        ExtractionAudioManager.Instance.SetExtractionAudioPrevSettings(ax);
                    }
                    else
                    {
                        ExtractionAudioManager.Instance.ClearExtractionAudio(ax);
                    }
                }
            }
        }
        #endregion 音声拡張 拡張音声のON/OFF変更

        #region 音声拡張チャンネル情報 設定
        /// <summary>
        /// 拡張音声チャンネル情報設定
        /// </summary>
        public void SetExtractionAudioGroupID(int grpID)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.METHOD, "SetExtractionAudioGroupID() grpID = " + grpID);

            // The group ID is stored on ExtractionAudioManager.Instance, not on this control; no
            // area is involved.
            ExtractionAudioManager.Instance.GroupSeqID = grpID;
        }
        #endregion 音声拡張チャンネル情報 設定

        #region 設定情報更新
        /// <summary>
        /// 拡張音声の設定情報を読み込む
        /// </summary>
        public void ReloadExtractionAudioInfo()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.METHOD, "ReloadExtractionAudioInfo()");
            // Delegates straight to the manager; no area or control is involved in this call.
            ExtractionAudioManager.Instance.ReadExtractionAudioInfo();
        }
        #endregion 設定情報更新

        #region 編集情報更新
        /// <summary>
        /// 拡張音声の設定情報を登録する
        /// </summary>
        public void RegExtractionAudioInfo()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.METHOD, "RegExtractionAudioInfo()");
            // Delegates the registration straight to the manager, with no area or control check.
            ExtractionAudioManager.Instance.RegExtractionAudioInfo();
        }
        #endregion 編集情報更新

        #region 拡張音声情報のアイコン表示切替確認処理を呼ぶ
        /// <summary>
        /// 拡張音声情報アイコン表示設定をチェックする。
        /// </summary>
        public bool CheckExtractionAudioIconMode()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.METHOD, "CheckExtractionAudioIconMode()");
            // Unlike the other audio methods, this reads the selected area rather than area 0. It
            // returns false when that area has no control.
            IVideoActiveX ax = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            return (ax != null) && ax.ExtractionAudioIconMode;
        }
        #endregion 

        #region ノイズリダクション設定
        /// <summary>
        /// Passes level to the manager with area 0's control, with no type or sequence check.
        /// Nothing happens when area 0 has no control.
        /// </summary>
        public void SetNoiseReduction(int level)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.METHOD, "SetNoiseReduction()");

            IVideoActiveX ax = GetIVideoActiveXOfSpecifiedArea(0);
            if (ax != null)
            {
                ExtractionAudioManager.Instance.SetNoiseReduction(ax, level);
            }
        }
        #endregion ノイズリダクション設定

        #endregion 
    }
}
