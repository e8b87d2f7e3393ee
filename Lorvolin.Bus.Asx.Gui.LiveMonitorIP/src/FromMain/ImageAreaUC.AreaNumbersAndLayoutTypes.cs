/*
 * Maps screen-layout modes to the cell numbers they show, and derives per-cell display rules for
 * the image area control. GetAreaNo and ConvertScreenCount turn an AreaModeType, together with the
 * current _imageCount, into the numeric codes passed to _screenComponent.GetAreaNo.
 * GetAreaLayoutType and GetAreaAspectRatioType then use the resulting cell lists to classify
 * individual cells. GetLineCountAndCellCount and GetImageAreaSize work out grid dimensions and
 * cell sizes from the control's Size, and SetDistortionCorrectionEnable uses those sizes to switch
 * distortion correction per cell. The remaining methods send a converted snapshot to the main
 * application's remote object, start MOR initial learning for a camera's cell, look up equipment
 * and camera records, and read clamped auto-threshold settings, reading shared fields such as
 * _areaMode, _imageCount, _area and _screenComponent at call time.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// 映像エリアUser Control.
    /// </summary>
    public partial class ImageAreaUC : UserControl
    {
        /// <summary>
        /// 指定カメラのエリア番号を返す
        /// </summary>
        /// <param name="areaMode">AreaModeType</param>
        /// <returns>指定カメラのエリア番号。</returns>
        public int[] GetAreaNo(AreaModeType areaMode)
        {
            // Each mode is resolved in one of two ways: by asking _screenComponent for the list
            // that belongs to a numeric code, or by returning a fixed literal array. The codes
            // match those ConvertScreenCount produces: a plain count for unlettered modes, and the
            // count times 100 plus a variant index for lettered ones, so FourCMode becomes 403.
            // Unrecognised modes reach the default branch and return null.
            APLog.Print("ImageAreaUC", APLog.LogLevel.None, "GetAreaNo()");
            int[] areaNo = null;
            switch (areaMode)
            {
                case AreaModeType.OneMode:
                    // Single-cell mode does not consult _screenComponent. It returns only the
                    // currently selected position, so the result follows _selectPositon at the
                    // moment of the call.
                    areaNo = new int[] { _selectPositon };
                    break;
                case AreaModeType.TwoAMode:
                    areaNo = _screenComponent.GetAreaNo(201);
                    break;
                case AreaModeType.TwoBMode:
                    areaNo = _screenComponent.GetAreaNo(202);
                    break;
                case AreaModeType.FourMode:
                    areaNo = _screenComponent.GetAreaNo(4);
                    break;
                case AreaModeType.FourAMode:
                    areaNo = _screenComponent.GetAreaNo(401);
                    break;
                case AreaModeType.FourBMode:
                    areaNo = _screenComponent.GetAreaNo(402);
                    break;
                case AreaModeType.FourCMode:
                    areaNo = _screenComponent.GetAreaNo(403);
                    break;
                case AreaModeType.FourDMode:
                    areaNo = _screenComponent.GetAreaNo(404);
                    break;
                case AreaModeType.FourEMode:
                    areaNo = _screenComponent.GetAreaNo(405);
                    break;
                case AreaModeType.FiveMode:
                // FiveMode and FiveAMode share code 5, so both return the same cell list.
                case AreaModeType.FiveAMode:
                    areaNo = _screenComponent.GetAreaNo(5);
                    break;
                case AreaModeType.SixMode:
                    areaNo = _screenComponent.GetAreaNo(6);
                    break;
                case AreaModeType.SixAMode:
                    areaNo = _screenComponent.GetAreaNo(601);
                    break;
                case AreaModeType.SixBMode:
                    areaNo = _screenComponent.GetAreaNo(602);
                    break;
                case AreaModeType.SixCMode:
                    areaNo = _screenComponent.GetAreaNo(603);
                    break;
                case AreaModeType.EightAMode:
                    // The eight-cell, twelve-cell, thirteen-A/B and Hima layouts use literal lists
                    // instead of _screenComponent. Each list's length equals the number of cells
                    // shown, e.g. eight entries for EightBMode. Editing these numbers changes
                    // which cells PCMORLearnInitialization and other callers treat as part of the
                    // layout.
                    areaNo = new int[] { 0, 1, 2, 3, 4, 5, 6, 7 };
                    break;
                case AreaModeType.EightBMode:
                    areaNo = new int[] { 0, 3, 7, 11, 12, 13, 14, 15 };
                    break;
                case AreaModeType.EightCMode:
                    areaNo = new int[] { 0, 1, 2, 3, 4, 8, 12, 15 };
                    break;
                case AreaModeType.NineMode:
                    areaNo = _screenComponent.GetAreaNo(9);
                    break;
                case AreaModeType.NineEtcMode:
                    areaNo = _screenComponent.GetAreaNo(999);
                    break;
                case AreaModeType.TwelveAMode:
                    areaNo = new int[] { 0, 1, 2, 8, 9, 10, 16, 17, 18, 24, 25, 26 };
                    break;
                case AreaModeType.TwelveBMode:
                    areaNo = new int[] { 0, 1, 2, 3, 8, 9, 10, 11, 16, 17, 18, 19 };
                    break;
                case AreaModeType.ThirteenAMode:
                    areaNo = new int[] { 0, 2, 3, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 };
                    break;
                case AreaModeType.ThirteenBMode:
                    areaNo = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 12, 13, 15 };
                    break;
                case AreaModeType.ThirteenMode:
                    areaNo = _screenComponent.GetAreaNo(13);
                    break;
                case AreaModeType.SixteenMode:
                    areaNo = _screenComponent.GetAreaNo(16);
                    break;
                case AreaModeType.TwentyFiveMode:
                    areaNo = _screenComponent.GetAreaNo(25);
                    break;
                case AreaModeType.ThirtySixMode:
                    areaNo = _screenComponent.GetAreaNo(36);
                    break;
                case AreaModeType.FortyNineMode:
                    areaNo = _screenComponent.GetAreaNo(49);
                    break;
                case AreaModeType.SixtyFourMode:
                    areaNo = _screenComponent.GetAreaNo(64);
                    break;
                case AreaModeType.HimaMode:
                    // Hima mode lists 20 consecutive cells, 0 through 19.
                    areaNo = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19 };
                    break;
                case AreaModeType.ThreeAMode:
                    areaNo = _screenComponent.GetAreaNo(301);
                    break;
                case AreaModeType.ThreeBMode:
                    areaNo = _screenComponent.GetAreaNo(302);
                    break;
                case AreaModeType.ThreeCMode:
                    areaNo = _screenComponent.GetAreaNo(303);
                    break;
                case AreaModeType.SevenMode:
                    areaNo = _screenComponent.GetAreaNo(7);
                    break;
                case AreaModeType.SevenAMode:
                    areaNo = _screenComponent.GetAreaNo(701);
                    break;
                case AreaModeType.TenMode:
                    areaNo = _screenComponent.GetAreaNo(10);
                    break;
                default:
                    // Unknown modes are only logged, and the null result is left for the caller to
                    // handle.
                    APLog.Print("ImageAreaUC", APLog.LogLevel.None, "AcquiresSlowestAreaTime() ERROR");
                    areaNo = null;
                    break;
            }
            return areaNo;
        }

        /// <summary>
        /// スナップショット画像を送信する。<br />
        /// スナップショット画像が正常に取得できなかった場合、スナップショット画像に長さ 0 の配列を設定する。<br />
        /// </summary>
        /// <param name="snapShotImage">カメラのスナップショット画像</param>
        /// <param name="cameraId">カメラID</param>
        public void SendSnapShot(VideoImage snapShotImage, int cameraId)
        {
            // A missing snapshot or a missing image still produces a notification for cameraId.
            // Only the buffer differs: it stays null here, so the receiver can tell that
            // acquisition failed.
            APLog.Print("ImageAreaUC", APLog.LogLevel.None, "SendSnapShot()");
            byte[] snapShotBuffer = null;
            if (snapShotImage != null && snapShotImage.Image != null)
            {
                // ImageConverter serialises the Image into a byte array in the image's stored
                // format, so the data can cross the remote call as bytes rather than as an Image
                // object.
                ImageConverter ic = new ImageConverter();
                snapShotBuffer = (byte[])ic.ConvertTo(snapShotImage.Image, typeof(byte[]));
                // The image is disposed right after conversion, so the caller must not use
                // snapShotImage.Image once this method returns.
                snapShotImage.Image.Dispose(); // 画像描写に使用したメモリを開放
            }
            GetSnapShotResult value = new GetSnapShotResult(snapShotBuffer, cameraId);
            // The result is sent only when a MainAPRemoteObject client is registered. Otherwise it
            // is dropped without retry or error.
            if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
            {
                ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifySnapShotResult(value);
            }
            if (snapShotBuffer != null)
            {
                snapShotBuffer.Initialize();
            }
        }
        /// <summary>
        /// PCMOR初期設定.
        /// </summary>
        /// <param name="cameraId">カメラID.</param>
        public void PCMORLearnInitialization(int cameraId)
        {
            // Finds the first area whose camera matches cameraId and, if that cell passes every
            // check, starts MOR initial learning on it. Each failed check uses break, which ends
            // the whole search, so later areas showing the same camera are never tried. Success
            // returns immediately.
            APLog.Print("ImageAreaUC", APLog.LogLevel.None, "PCMORLearnInitialization()");
            // currentNo advances in step with currentId, so it holds the area's index in _area.
            // That index is matched against the cell numbers of the current layout.
            int currentNo = 0;
            for (int currentId = 0; currentId < _area.Length; currentId++)
            {
                if (_area[currentId].imageInfo.cameraID == cameraId)
                {
                    // The index is looked up in the current layout's cell list. If it is not
                    // found, targetNo stays 0 and the control of cell 0 is used. Example: in
                    // EightBMode index 3 is listed, so targetNo becomes 3, while index 5 is not
                    // listed, so targetNo stays 0.
                    int[] targetList = GetAreaNo(_areaMode);
                    int targetNo = 0;
                    foreach (int areaNo in targetList)
                    {
                        if (currentNo == areaNo)
                        {
                            targetNo = areaNo;
                            break;
                        }
                    }

                    IVideoActiveX iVideoActiveX = GetIVideoActiveXOfSpecifiedArea(targetNo);

                    // Learning proceeds only when PcMorEnable is true, MORInitialLearnMode equals
                    // 2, and both raw dimensions exceed 100. For example, a 96×96 image stops the
                    // search here.
                    if (iVideoActiveX.PcMorEnable == false)
                    {
                        break;
                    }
                    if (iVideoActiveX.MORInitialLearnMode != 2)
                    {
                        break;
                    }
                    if (iVideoActiveX.RawImageWidth <= 100 || iVideoActiveX.RawImageHeight <= 100)
                    {
                        break;
                    }
                    //前回の学習時と解像度が同じなら退出
                    if (iVideoActiveX.RawImageWidth == iVideoActiveX.prevMorLearnImageWidth &&
                        iVideoActiveX.RawImageHeight == iVideoActiveX.prevMorLearnImageHeight)
                    {
                        break;
                    }

                    APLog.Print("ImageAreaUC", APLog.LogLevel.None, "解像度：" + iVideoActiveX.RawImageWidth.ToString() + " × " + iVideoActiveX.RawImageHeight.ToString());
                    // The resolution is recorded only after learning has started. The next call at
                    // the same resolution therefore exits early, while a change such as 1280×720
                    // to 1920×1080 triggers learning again.
                    iVideoActiveX.StartMORInitialLearn();

                    iVideoActiveX.prevMorLearnImageWidth = iVideoActiveX.RawImageWidth;
                    iVideoActiveX.prevMorLearnImageHeight = iVideoActiveX.RawImageHeight;
                    return;
                }
                currentNo++;
            }
        }

        /// <summary>
        /// Gets Equipment Model with Camera ID.
        /// </summary>
        /// <param name="cameraId">カメラ ID</param>
        /// <returns>機器モデル</returns>
        private EquipmentModel GetEquipmentModelFromCameraID(int cameraId)
        {
            // Returns an equipment record with the requested camera added to it. It returns null
            // when the camera-info command is missing or unsuccessful, when cameraId is 0, when
            // the camera lookup returns non-zero, or when the equipment lookup yields null.
            APLog.Print("TRACE", APLog.LogLevel.None, "LiveMainFormIP.GetCameraName()");

            CommandInfo cameraCommand;
            // The command result is checked only for presence and Success status before any
            // database access.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out cameraCommand);

            if (cameraCommand != null && cameraCommand.CommandStatus == CommandStatus.Success)
            {
                CameraModel cameraModel = null;
                // A return value of 0 from GetCameraInfo is treated as success. cameraId 0 is
                // rejected before the database is queried, thanks to the short-circuit &&.
                if (cameraId != 0 && ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(cameraId, ref cameraModel) == 0)
                {
                    // GetEquipmentModel runs its own command check, so both the camera-info and
                    // equipment-info commands must succeed for a record to be returned.
                    EquipmentModel equipmentModel = this.GetEquipmentModel(cameraModel.EquipmentId);
                    if (equipmentModel != null)
                    {
                        //チャンネルIDをキーにしてカメラを保持
                        equipmentModel.CameraList.Add(cameraModel.ChannelId, cameraModel);
                        return equipmentModel;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Gets Equipment Model with equipment ID.
        /// </summary>
        /// <param name="equipmentId">機器 ID</param>
        /// <returns>機器モデル</returns>
        private EquipmentModel GetEquipmentModel(int equipmentId)
        {
            // Returns null unless the equipment-info command succeeds and GetEquipmentInfo returns
            // 0 for equipmentId.
            APLog.Print("TRACE", APLog.LogLevel.None, "LiveMainFormIP.GetEquipmentName()");

            CommandInfo equipmentCommand;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out equipmentCommand);

            if (equipmentCommand != null && equipmentCommand.CommandStatus == CommandStatus.Success)
            {
                EquipmentModel equipmentModel = null;
                if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentId, ref equipmentModel) == 0)
                {
                    return equipmentModel;
                }
            }
            return null;
        }

        /// <summary>
        /// 歪み補正モニタリング ON/OFF 設定処理
        /// </summary>
        /// <param name="cellNo">セル番号</param>
        /// <param name="iVideoActiveX">設定対象のIVideoActiveXコントロール。</param>
        private void SetDistortionCorrectionEnable(int cellNo, IVideoActiveX iVideoActiveX)
        {
            // When monitoring is switched off globally, the cell is forced off without measuring
            // any sizes.
            if (_distortionCorrectionMonitorEnable == false)
            {
                iVideoActiveX.DistortionCorrectionEnable = false;
                return;
            }
            //表示エリアのサイズを取得
            double dispAreaWidth = 0;
            double dispAreaHeight = 0;
            // Only the out sizes are used here; the area that GetImageAreaSize returns is
            // discarded.
            this.GetImageAreaSize(out dispAreaWidth, out dispAreaHeight);

            // Correction is enabled only when the cell is at least half the display size in both
            // directions. Example: a 1280×960 display gives thresholds of 640 and 480, so a
            // 640×480 cell is switched on and a 320×240 cell is switched off. cellNo indexes _area
            // directly.
            if (_area[cellNo].width >= (dispAreaWidth / 2) && _area[cellNo].height >= (dispAreaHeight / 2))
            {
                iVideoActiveX.DistortionCorrectionEnable = true;
            }
            else
            {
                iVideoActiveX.DistortionCorrectionEnable = false;
            }
        }

        /// <summary>
        /// 歪み補正モニタリング ON/OFF 設定処理で使用するImageAreaUCの表示サイズを取得するメソッド
        /// </summary>
        /// <param name="dispAreaWidth">返却値：ImageAreaUCの幅</param>
        /// <param name="dispAreaHeight">返却値：ImageAreaUCの高さ</param>
        /// <returns>返却値：ImageAreaUCの表示面積（収容面積）</returns>
        private double GetImageAreaSize(out double dispAreaWidth, out double dispAreaHeight)
        {
            // Computes one cell's size from the control's own layout, then multiplies it by the
            // parent layout's cell counts to get the display size. The return value is that width
            // times that height.
            int width = 0;
            int height = 0;
            int imageAreaUCWidth = Size.Width;
            int imageAreaUCHeight = Size.Height;
            // These starting values are always overwritten through the out parameters of
            // GetLineCountAndCellCount before they are read.
            int widthSelectLineCount = 2;
            int heightSelectLineCount = 2;
            int widthCellCount = 1;
            int heightCellCount = 1;

            //自画面の線幅と画面領域からセル幅を求める
            GetLineCountAndCellCount(_imageCount,
                out widthSelectLineCount, out heightSelectLineCount, out widthCellCount, out heightCellCount);
            // Each dimension subtracts two pixels per grid line and then uses integer division by
            // the cell count. CalculateRatioOfThreeFour then fills width and height. Example: a
            // 1000×800 control with a 2×2 grid (three lines each way) passes (1000-6)/2 = 497 and
            // (800-6)/2 = 397.
            CalculateRatioOfThreeFour(
                (imageAreaUCWidth - (widthSelectLineCount * 2)) / widthCellCount,
                (imageAreaUCHeight - (heightSelectLineCount * 2)) / heightCellCount, ref width, ref height);
            
            //親画面の線幅と画面領域からセル幅、セル高さを求める
            GetLineCountAndCellCount(_parentimageCount,
                out widthSelectLineCount, out heightSelectLineCount, out widthCellCount, out heightCellCount);
            // The cell counts now come from _parentimageCount, while width and height still hold
            // the own-layout cell size. For example, a w×h cell in a parent with a 3×3 grid gives
            // a display of 3w × 3h.
            dispAreaWidth = (double)width * widthCellCount;
            dispAreaHeight = (double)height * heightCellCount;

            return (double)width * widthCellCount * ((double)height * heightCellCount);
        }

        /// <summary>線が何本要るのかを取得</summary>
        /// <param name="areaCount">画面数</param>
        /// <param name="widthSelectLineCount">横線を書く本数</param>
        /// <param name="heightSelectLineCount">縦線を書く本数</param>
        /// <param name="widthCellCount">横幅の画面枚数</param>
        /// <param name="heightCellCount">縦幅の画面枚数</param>
        private void GetLineCountAndCellCount(int areaCount, out int widthSelectLineCount, out int heightSelectLineCount,
            out int widthCellCount, out int heightCellCount)
        {
            // In every case the line count is one more than the cell count in that direction,
            // because n cells across need n+1 border lines. GetImageAreaSize subtracts those
            // lines, so keep this relation when adding a case. The counts describe a grid, not the
            // number of images: two screens use a 2×2 grid and five use 3×3.
            switch (areaCount)
            {
                case 1:
                    widthSelectLineCount = 2;
                    heightSelectLineCount = 2;
                    widthCellCount = 1;
                    heightCellCount = 1;
                    break;
                case 2:
                    widthSelectLineCount = 3;
                    heightSelectLineCount = 3;
                    widthCellCount = 2;
                    heightCellCount = 2;
                    break;
                case 5:
                    widthSelectLineCount = 4;
                    heightSelectLineCount = 4;
                    widthCellCount = 3;
                    heightCellCount = 3;
                    break;
                // Three-screen and six-screen grids also depend on the _areaMode field, not only
                // on areaCount. ThreeAMode and ThreeBMode use 3 columns by 2 rows; other
                // three-screen modes use 3×3.
                case 3:
                    if (_areaMode == AreaModeType.ThreeAMode || _areaMode == AreaModeType.ThreeBMode)
                    {
                        widthSelectLineCount = 4;
                        heightSelectLineCount = 3;
                        widthCellCount = 3;
                        heightCellCount = 2;
                    }
                    else
                    {
                        widthSelectLineCount = 4;
                        heightSelectLineCount = 4;
                        widthCellCount = 3;
                        heightCellCount = 3;
                    }
                    break;
                // For six screens, SixMode and SixBMode are 3×2 and SixAMode is 2×3. Any other
                // mode is 2×3 when _liveIPIndex is non-zero and 4×3 when it is 0.
                case 6:
                    if (_areaMode == ImageAreaUC.AreaModeType.SixMode || _areaMode == ImageAreaUC.AreaModeType.SixBMode)
                    {
                        widthSelectLineCount = 4;
                        heightSelectLineCount = 3;
                        widthCellCount = 3;
                        heightCellCount = 2;
                    }
                    else if (_areaMode == ImageAreaUC.AreaModeType.SixAMode)
                    {
                        widthSelectLineCount = 3;
                        heightSelectLineCount = 4;
                        widthCellCount = 2;
                        heightCellCount = 3;
                    }
                    else if (_liveIPIndex != 0)
                    {
                        widthSelectLineCount = 3;
                        heightSelectLineCount = 4;
                        widthCellCount = 2;
                        heightCellCount = 3;
                    }
                    else
                    {
                        widthSelectLineCount = 5;
                        heightSelectLineCount = 4;
                        widthCellCount = 4;
                        heightCellCount = 3;
                    }
                    break;
                case 4:
                    //4Eの場合だけ任意のサイズのセル
                    if (_areaMode == ImageAreaUC.AreaModeType.FourEMode)
                    {
                        widthSelectLineCount = 5;
                        heightSelectLineCount = 5;
                        widthCellCount = 4;
                        heightCellCount = 4;
                    }
                    else
                    {
                        widthSelectLineCount = 3;
                        heightSelectLineCount = 3;
                        widthCellCount = 2;
                        heightCellCount = 2;
                    }
                    break;
                case 9:
                    widthSelectLineCount = 4;
                    heightSelectLineCount = 4;
                    widthCellCount = 3;
                    heightCellCount = 3;
                    break;
                case 7:
                    //7Mだけ特殊な分割
                    if (_areaMode == AreaModeType.SevenMode)
                    {
                        widthSelectLineCount = 5;
                        heightSelectLineCount = 5;
                        widthCellCount = 4;
                        heightCellCount = 4;
                    }
                    else
                    {
                        widthSelectLineCount = 4;
                        heightSelectLineCount = 4;
                        widthCellCount = 3;
                        heightCellCount = 3;
                    }
                    break;
                // Ten, thirteen and sixteen screens share the 4×4 grid.
                case 10:
                case 13:
                case 16:
                    widthSelectLineCount = 5;
                    heightSelectLineCount = 5;
                    widthCellCount = 4;
                    heightCellCount = 4;
                    break;
                case 25:
                    widthSelectLineCount = 6;
                    heightSelectLineCount = 6;
                    widthCellCount = 5;
                    heightCellCount = 5;
                    break;
                case 36:
                    widthSelectLineCount = 7;
                    heightSelectLineCount = 7;
                    widthCellCount = 6;
                    heightCellCount = 6;
                    break;
                case 49:
                    widthSelectLineCount = 8;
                    heightSelectLineCount = 8;
                    widthCellCount = 7;
                    heightCellCount = 7;
                    break;
                case 64:
                    widthSelectLineCount = 9;
                    heightSelectLineCount = 9;
                    widthCellCount = 8;
                    heightCellCount = 8;
                    break;
                default:
                    // Any unlisted count is logged and treated as one full cell. As a result every
                    // path sets non-zero cell counts, so the divisions in GetImageAreaSize never
                    // divide by zero.
                    APLog.Print("ImageAreaUC", APLog.LogLevel.None, "GetLineCountAndCellCount() 1～16画以外の画数");
                    widthSelectLineCount = 2;
                    heightSelectLineCount = 2;
                    widthCellCount = 1;
                    heightCellCount = 1;
                    break;
            }
        }

        /// <summary>
        /// 指定エリアの歪み補正モニタリング ON/OFF取得処理
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <returns>歪み補正モニタリングのON/OFF</returns>
        public bool GetDistortionCorrectionEnable(int areaNo)
        {
            // Reports false when no control exists for areaNo, so a missing cell reads the same as
            // correction switched off.
            bool distortionCorrectionEnable = false;

            IVideoActiveX iVideoActiveX = this.GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (iVideoActiveX != null)
            {
                distortionCorrectionEnable = iVideoActiveX.DistortionCorrectionEnable;
            }
            return distortionCorrectionEnable;
        }

        /// <summary>
        /// Auto Threshold Value取得. 
        /// </summary>
        private void GetAutoThreshold(ref int s4_1, ref int s4_2, ref int s4_3, ref int s4_4, ref int s2_1, ref int s2_2)
        {
            // Reads six settings, each in its own try block, so one missing or malformed setting
            // does not affect the others. A value outside 1 to 128, or a read failure, is replaced
            // by that setting's default; for example, 200 for the second 4S stream becomes 4.
            // Every ref parameter is assigned on every path, so the caller's incoming values are
            // always replaced.
            APLog.Print("ImageAreaUC", APLog.LogLevel.None, "ImageAreaUC.GetAutoThreshold()");
            try
            {
                // The defaults are 1, 4, 6 and 36 for the four 4S streams, and 1 and 4 for the two
                // 2S streams.
                s4_1 = ConstantManager.Instance.GetAsInt("4S_H264AutoThres_Stream1");
                if ((s4_1 < 1) || (128 < s4_1))
                {
                    s4_1 = 1;
                }
            }
            catch (Exception msg)
            {
                // The message and stack trace are logged and the exception is not rethrown, so the
                // method always completes with usable values.
                APLog.Print("ImageAreaUC", APLog.LogLevel.None, "ImageAreaUC.GetAutoThreshold() Auto Threshold [4S 1] Read Error. " + msg.Message + ", StackTrace = " + msg.StackTrace);
                s4_1 = 1;
            }
            try
            {
                s4_2 = ConstantManager.Instance.GetAsInt("4S_H264AutoThres_Stream2");
                if ((s4_2 < 1) || (128 < s4_2))
                {
                    s4_2 = 4;
                }
            }
            catch (Exception msg)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.None, "ImageAreaUC.GetAutoThreshold() Auto Threshold [4S 2] Read Error. " + msg.Message + ", StackTrace = " + msg.StackTrace);
                s4_2 = 4;
            }
            try
            {
                s4_3 = ConstantManager.Instance.GetAsInt("4S_H264AutoThres_Stream3");
                if ((s4_3 < 1) || (128 < s4_3))
                {
                    s4_3 = 6;
                }
            }
            catch (Exception msg)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.None, "ImageAreaUC.GetAutoThreshold() Auto Threshold [4S 3] Read Error. " + msg.Message + ", StackTrace = " + msg.StackTrace);
                s4_3 = 6;
            }
            try
            {
                s4_4 = ConstantManager.Instance.GetAsInt("4S_H264AutoThres_Stream4");
                if ((s4_4 < 1) || (128 < s4_4))
                {
                    s4_4 = 36;
                }
            }
            catch (Exception msg)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.None, "ImageAreaUC.GetAutoThreshold() Auto Threshold [4S 4] Read Error. " + msg.Message + ", StackTrace = " + msg.StackTrace);
                s4_4 = 36;
            }
            try
            {
                s2_1 = ConstantManager.Instance.GetAsInt("2S_H264AutoThres_Stream1");
                if ((s2_1 < 1) || (128 < s2_1))
                {
                    s2_1 = 1;
                }
            }
            catch (Exception msg)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.None, "ImageAreaUC.GetAutoThreshold() Auto Threshold [2S 1] Read Error. " + msg.Message + ", StackTrace = " + msg.StackTrace);
                s2_1 = 1;
            }
            try
            {
                s2_2 = ConstantManager.Instance.GetAsInt("2S_H264AutoThres_Stream2");
                if ((s2_2 < 1) || (128 < s2_2))
                {
                    s2_2 = 4;
                }
            }
            catch (Exception msg)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.None, "ImageAreaUC.GetAutoThreshold() Auto Threshold [2S 2] Read Error. " + msg.Message + ", StackTrace = " + msg.StackTrace);
                s2_2 = 4;
            }
        }

        /// <summary>
        /// 画面数変換処理
        /// </summary>
        /// <param name="areaMode"></param>
        /// <returns></returns>
        private int ConvertScreenCount(AreaModeType areaMode)
        {
            // Starts from _imageCount and replaces it with a variant code only when the mode
            // matches a lettered variant for that count; otherwise the plain count is returned
            // unchanged. Example: _imageCount 4 with FourCMode gives 403, _imageCount 4 with
            // NineMode stays 4, and counts other than 2, 3, 4, 6, 7 and 9 pass straight through.
            APLog.Print("ImageAreUC", APLog.LogLevel.None, "ConvertCount()");
            int count = this._imageCount;
            if (count == 2)
            {
                if (areaMode == AreaModeType.TwoAMode)
                {
                    count = 201;
                }
                else if (areaMode == AreaModeType.TwoBMode)
                {
                    count = 202;
                }
            }
            else if (count == 3)
            {
                if (areaMode == AreaModeType.ThreeAMode)
                {
                    count = 301;
                }
                else if (areaMode == AreaModeType.ThreeBMode)
                {
                    count = 302;
                }
                else if (areaMode == AreaModeType.ThreeCMode)
                {
                    count = 303;
                }
            }
            else if (count == 4)
            {
                if (areaMode == AreaModeType.FourMode)
                {
                    count = 4;
                }
                else if (areaMode == AreaModeType.FourAMode)
                {
                    count = 401;
                }
                else if (areaMode == AreaModeType.FourBMode)
                {
                    count = 402;
                }
                else if (areaMode == AreaModeType.FourCMode)
                {
                    count = 403;
                }
                else if (areaMode == AreaModeType.FourDMode)
                {
                    count = 404;
                }
                else if (areaMode == AreaModeType.FourEMode)
                {
                    count = 405;
                }
            }
            else if (count == 6)
            {
                // For six screens the variant is taken from the _areaMode field rather than the
                // areaMode argument, so the result follows the current layout whatever mode is
                // passed in.
                if (_areaMode == AreaModeType.SixAMode)
                {
                    count = 601;
                }
                else if (_areaMode == AreaModeType.SixBMode)
                {
                    count = 602;
                }
                else if (_areaMode == AreaModeType.SixCMode)
                {
                    count = 603;
                }
                else if (_areaMode == AreaModeType.SixMode)
                {
                    count = 6;
                }
            }
            else if (count == 7)
            {
                // Only SevenAMode has a code of its own; SevenMode keeps the plain count 7.
                if (areaMode == AreaModeType.SevenAMode)
                {
                    count = 701;
                }
            }
            else if (count == 9)
            {
                if (areaMode == AreaModeType.NineMode)
                {
                    count = 9;
                }
                else if (areaMode == AreaModeType.NineEtcMode)
                {
                    count = 999;
                }
            }

            return count;
        }

        /// <summary>
        /// エリアレイアウト種別取得。<br />
        /// 画面モード と AreaNo からレイアウト種別を返す。<br />
        /// AreaMode と AreaNo の関係が規定外の場合には、種別：／を返す。
        /// </summary>
        /// <param name="areaMode">画面モード</param>
        /// <param name="areaNo">AreaNo</param>
        private AreaLayoutType GetAreaLayoutType(AreaModeType areaMode, int areaNo)
        {
            APLog.Print("ImageAreUC", APLog.LogLevel.None, "GetAreaLayoutType() AreaMode = " + areaMode + ", AreaNo = " + areaNo);
            // Cells default to S and become M only at specific positions in the converted mode's
            // cell list, compared by value. For example, in ThreeBMode the cell equal to the third
            // list entry is M and all others are S.
            AreaLayoutType areaLayoutType = AreaLayoutType.S;

            int convertMode = ConvertScreenCount(areaMode);

            // The list is fetched for every mode, including modes that never index it. Modes that
            // do index it need enough entries for the highest position used, which is the fourth
            // entry for SevenAMode.
            int[] areaNoList = _screenComponent.GetAreaNo(convertMode);
            switch (areaMode)
            {
                // TwoAMode, TwoBMode and ThreeCMode mark every cell M regardless of areaNo.
                case AreaModeType.TwoAMode:
                    areaLayoutType = AreaLayoutType.M;
                    break;
                case AreaModeType.TwoBMode:
                    areaLayoutType = AreaLayoutType.M;
                    break;
                case AreaModeType.ThreeAMode:
                    if (areaNo == areaNoList[0])
                    {
                        areaLayoutType = AreaLayoutType.M;
                    }
                    break;
                case AreaModeType.ThreeBMode:
                    if (areaNo == areaNoList[2])
                    {
                        areaLayoutType = AreaLayoutType.M;
                    }
                    break;
                case AreaModeType.ThreeCMode:
                    areaLayoutType = AreaLayoutType.M;
                    break;
                case AreaModeType.FiveMode:
                    if (areaNo == areaNoList[0] || areaNo == areaNoList[1])
                    {
                        areaLayoutType = AreaLayoutType.M;
                    }
                    break;
                case AreaModeType.SixCMode:
                    if (areaNo == areaNoList[0] || areaNo == areaNoList[1] || areaNo == areaNoList[2])
                    {
                        areaLayoutType = AreaLayoutType.M;
                    }
                    break;
                case AreaModeType.SevenMode:
                    if (areaNo == areaNoList[0] || areaNo == areaNoList[1] || areaNo == areaNoList[2])
                    {
                        areaLayoutType = AreaLayoutType.M;
                    }
                    break;
                case AreaModeType.SevenAMode:
                    if (areaNo == areaNoList[3])
                    {
                        areaLayoutType = AreaLayoutType.M;
                    }
                    break;
                case AreaModeType.TenMode:
                    if (areaNo == areaNoList[0] || areaNo == areaNoList[1])
                    {
                        areaLayoutType = AreaLayoutType.M;
                    }
                    break;
                case AreaModeType.ThirteenMode:
                    if (areaNo == areaNoList[0])
                    {
                        areaLayoutType = AreaLayoutType.M;
                    }
                    break;
                default:
                    areaLayoutType = AreaLayoutType.S;
                    break;
            }

            return areaLayoutType;
        }

        /// <summary>
        /// エリア縦横比種別取得。<br />
        /// 画面モード と AreaNo から縦横比の種別を返す。<br />
        /// AreaMode と AreaNo の関係が規定外の場合には、種別：無しを返す。
        /// </summary>
        /// <param name="areaMode">画面モード</param>
        /// <param name="areaNo">AreaNo</param>
        private AreaQuoridorType GetAreaAspectRatioType(AreaModeType areaMode, int areaNo)
        {
            APLog.Print("ImageAreUC", APLog.LogLevel.None, "GetAreaAspectRatioType() AreaMode = " + areaMode + ", AreaNo = " + areaNo);
            // The result starts at NONE. The two-screen modes, the three-screen modes and
            // FourEMode give one ratio to every cell. FiveMode, SixCMode and SevenAMode give B3_4
            // to the listed positions and A16_9 to the rest.
            AreaQuoridorType areaQuoridorType = AreaQuoridorType.NONE;

            int convertMode = ConvertScreenCount(areaMode);
            int[] areaNoList = _screenComponent.GetAreaNo(convertMode);

            switch (areaMode)
            {
                case AreaModeType.TwoAMode:
                    areaQuoridorType = AreaQuoridorType.A16_9;
                    break;
                case AreaModeType.TwoBMode:
                    areaQuoridorType = AreaQuoridorType.B3_4;
                    break;
                case AreaModeType.ThreeAMode:
                    areaQuoridorType = AreaQuoridorType.A16_9;
                    break;
                case AreaModeType.ThreeBMode:
                    areaQuoridorType = AreaQuoridorType.A16_9;
                    break;
                case AreaModeType.ThreeCMode:
                    areaQuoridorType = AreaQuoridorType.B3_4;
                    break;
                case AreaModeType.FourEMode:
                    areaQuoridorType = AreaQuoridorType.B3_4;
                    break;
                case AreaModeType.FiveMode:
                    // Example: in FiveMode the first two list entries get B3_4 and every other
                    // cell gets A16_9. These are the same positions that GetAreaLayoutType marks
                    // M.
                    if (areaNo == areaNoList[0] || areaNo == areaNoList[1])
                    {
                        areaQuoridorType = AreaQuoridorType.B3_4;
                    }
                    else
                    {
                        areaQuoridorType = AreaQuoridorType.A16_9;
                    }
                    break;
                case AreaModeType.SixCMode:
                    if (areaNo == areaNoList[0] ||
                        areaNo == areaNoList[1] ||
                        areaNo == areaNoList[2])
                    {
                        areaQuoridorType = AreaQuoridorType.B3_4;
                    }
                    else
                    {
                        areaQuoridorType = AreaQuoridorType.A16_9;
                    }
                    break;
                case AreaModeType.SevenAMode:
                    if (areaNo == areaNoList[3])
                    {
                        areaQuoridorType = AreaQuoridorType.B3_4;
                    }
                    else
                    {
                        areaQuoridorType = AreaQuoridorType.A16_9;
                    }
                    break;
                // Modes with no case here, and the empty cases for SevenMode, TenMode,
                // ThirteenMode, FourMode and SixMode, keep the initial NONE.
                case AreaModeType.SevenMode:
                    break;
                case AreaModeType.TenMode:
                    break;
                case AreaModeType.ThirteenMode:
                    break;
                case AreaModeType.FourMode:
                    break;
                case AreaModeType.SixMode:
                    break;
            }

            return areaQuoridorType;
        }
    }
}
