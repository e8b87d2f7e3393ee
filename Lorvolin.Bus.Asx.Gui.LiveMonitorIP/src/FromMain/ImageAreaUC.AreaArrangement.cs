/*
 * Builds the live-video layout of this user control for the current area mode. ArrangesArea turns
 * _areaMode into a list of cell indices into _area. For each cell, CreateArea adds a black panel
 * and an information bar, and CreateAddVideoControl adds a configured video control when the cell
 * has a camera. Cells whose video setup returns a nonzero result are collected and sent in one
 * request to the MainAPRemoteObject client, after which AxChangeASR500 runs. CreateAddVideoControl
 * reads many fields of this partial class (monitor type, display counts, AVMD, title and cropping
 * settings) and writes back _fishEyeCropNumber, _fishEyeDecodeEnable and _pastAudioRcvEnable.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;
using Lorvolin.Bus.Asx.FW.Equipments;
using System.Net;
using CALRIVEX.Lib.EvApi;
using CALRIVEX.Lib.VIApi;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using RecordStatus = CALRIVEX.Lib.VIApi.RecordStatus;
using DownloadStatus = CALRIVEX.Lib.VIApi.DownloadStatus;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain {
    /// <summary>
    /// ライブ映像エリア用表示コントロールクラス
    /// </summary>
    public partial class ImageAreaUC : UserControl {
        #region コントロールパネル配置
        /// <summary>
        /// Lays out every cell of the current mode in three steps: choose the cell indices, create
        /// each cell with stream type 0, then notify the remote side and AxChangeASR500. Each
        /// cell's panel is added to this.Controls; nothing here removes earlier controls.
        /// </summary>
        private void ArrangesArea() {
            APLog.Print("ImageAreaUC", APLog.LogLevel.INFOMATION, "ArrangesArea()");
            int[] areaNo = null;
            // Each mode yields the indices into _area that get a panel. Some come from
            // _screenComponent.GetAreaNo with a per-mode selector and others are fixed arrays.
            // Every index must be valid for _area, because CreateArea indexes it without a range
            // check.
            switch (_areaMode) {
                case AreaModeType.OneMode:
                    // A single-cell layout shows only the cell at _selectPositon, not cell 0.
                    areaNo = new int[1] { _selectPositon };
                    break;
                case AreaModeType.TwoAMode:
                case AreaModeType.TwoBMode:
                    // Grouped case labels share one break, and the if-chain inside picks the
                    // selector for the exact mode. Adding a mode to a group therefore also needs a
                    // branch here, or areaNo stays null.
                    if (_areaMode == AreaModeType.TwoAMode) {
                        areaNo = _screenComponent.GetAreaNo(201);
                    } else if (_areaMode == AreaModeType.TwoBMode) {
                        areaNo = _screenComponent.GetAreaNo(202);
                    }
                    break;
                case AreaModeType.FourMode:
                case AreaModeType.FourAMode:
                case AreaModeType.FourBMode:
                case AreaModeType.FourCMode:
                case AreaModeType.FourDMode:
                case AreaModeType.FourEMode:
                case AreaModeType.ThreeAMode:
                case AreaModeType.ThreeBMode:
                case AreaModeType.ThreeCMode:
                    if (_areaMode == AreaModeType.FourMode) {
                        areaNo = _screenComponent.GetAreaNo(4);
                    } else if (_areaMode == AreaModeType.FourAMode) {
                        areaNo = _screenComponent.GetAreaNo(401);
                    } else if (_areaMode == AreaModeType.FourBMode) {
                        areaNo = _screenComponent.GetAreaNo(402);
                    } else if (_areaMode == AreaModeType.FourCMode) {
                        areaNo = _screenComponent.GetAreaNo(403);
                    } else if (_areaMode == AreaModeType.FourDMode) {
                        areaNo = _screenComponent.GetAreaNo(404);
                    } else if (_areaMode == AreaModeType.FourEMode) {
                        areaNo = _screenComponent.GetAreaNo(405);
                    } else if (_areaMode == AreaModeType.ThreeAMode) {
                        areaNo = _screenComponent.GetAreaNo(301);
                    } else if (_areaMode == AreaModeType.ThreeBMode) {
                        areaNo = _screenComponent.GetAreaNo(302);
                    } else if (_areaMode == AreaModeType.ThreeCMode) {
                        areaNo = _screenComponent.GetAreaNo(303);
                    }
                    break;
                case AreaModeType.FiveMode:
                case AreaModeType.FiveAMode:
                    areaNo = _screenComponent.GetAreaNo(5);
                    break;
                case AreaModeType.SixMode:
                case AreaModeType.SixAMode:
                case AreaModeType.SixBMode:
                case AreaModeType.SixCMode:
                    if (_areaMode == AreaModeType.SixMode) {
                        areaNo = _screenComponent.GetAreaNo(6);
                    } else if (_areaMode == AreaModeType.SixAMode) {
                        areaNo = _screenComponent.GetAreaNo(601);
                    } else if (_areaMode == AreaModeType.SixBMode) {
                        areaNo = _screenComponent.GetAreaNo(602);
                    } else if (_areaMode == AreaModeType.SixCMode) {
                        areaNo = _screenComponent.GetAreaNo(603);
                    }
                    break;
                case AreaModeType.EightAMode:
                    // The eight-, twelve-, thirteen-cell and HimaMode layouts use fixed index
                    // lists, so the cells they name must already exist in _area.
                    areaNo = new int[8] { 0, 1, 2, 3, 4, 5, 6, 7 };
                    break;
                case AreaModeType.EightBMode:
                    areaNo = new int[8] { 0, 3, 7, 11, 12, 13, 14, 15 };
                    break;
                case AreaModeType.EightCMode:
                    areaNo = new int[8] { 0, 1, 2, 3, 4, 8, 12, 15 };
                    break;
                case AreaModeType.NineMode:
                case AreaModeType.NineEtcMode:
                    if (_areaMode == AreaModeType.NineMode) {
                        areaNo = _screenComponent.GetAreaNo(9);
                    } else if (_areaMode == AreaModeType.NineEtcMode) {
                        areaNo = _screenComponent.GetAreaNo(999);
                    }
                    break;
                case AreaModeType.TwelveAMode:
                    areaNo = new int[12] { 0, 1, 2, 8, 9, 10, 16, 17, 18, 24, 25, 26 };
                    break;
                case AreaModeType.TwelveBMode:
                    areaNo = new int[12] { 0, 1, 2, 3, 8, 9, 10, 11, 16, 17, 18, 19 };
                    break;
                case AreaModeType.ThirteenAMode:
                    areaNo = new int[13] { 0, 2, 3, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 };
                    break;
                case AreaModeType.ThirteenBMode:
                    areaNo = new int[13] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 12, 13, 15 };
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
                case AreaModeType.SevenMode:
                    areaNo = _screenComponent.GetAreaNo(7);
                    break;
                case AreaModeType.SevenAMode:
                    areaNo = _screenComponent.GetAreaNo(701);
                    break;
                case AreaModeType.TenMode:
                    areaNo = _screenComponent.GetAreaNo(10);
                    break;
                case AreaModeType.ThirteenMode:
                    areaNo = _screenComponent.GetAreaNo(13);
                    break;
                case AreaModeType.HimaMode:
                    areaNo = new int[20] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19 };
                    break;
                default:
                    // An unknown mode gets an array of length one, whose only element is 0, so
                    // cell 0 is still built.
                    areaNo = new int[1];
                    break;
            }
            // Collects only the cells whose video setup returned nonzero. Cells without a camera
            // return 0 and are left out of the request below.
            List<int> createAreaList = new List<int>();
            foreach (int i in areaNo) {
                // Example: for indices {0, 1, 2, 3} where only cells 0 and 2 have cameras and
                // their video setup returns nonzero, createAreaList ends as {0, 2}.
                int rtnId = CreateArea(i, 0);
                if (rtnId != 0) {
                    createAreaList.Add(i);
                }
            }

            // The request is sent once for all created cells, not once per cell, and is skipped
            // entirely when no cell qualified.
            if (createAreaList.Count > 0) {
                // 起動画配信依頼
                ReturnInfo retInfo = new ReturnInfo(11, 0, 0, (EquipmentModel)null, createAreaList.ToArray());
                // The call is made only when the remote client is registered, so a missing client
                // means the request is silently dropped.
                if (RemoteObjectManager.Instance.CheckRemoteObjectClient(typeof(MainAPRemoteObject).Name)) {
                    ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient(typeof(MainAPRemoteObject).Name)).NotifyMessageReturn(retInfo);
                }
            }

            // ASR-500にアナログカメラの表示CHを通知
            AxChangeASR500();

            // レイアウト処理で利用した値の初期化
            if(areaNo != null) {
                areaNo.Initialize();
                areaNo = null;
            }
        }

        /// <summary>
        /// Builds one cell and returns the result of its video setup, or 0 when the cell has no
        /// camera. Children are added in a fixed order: the panel to this control, then the video
        /// host, then the information bar last.
        /// </summary>
        private int CreateArea(int cellNo, int streamtype) {
            APLog.Print("ImageAreaUC", APLog.LogLevel.INFOMATION, "CreateArea() area=" + cellNo.ToString());

            // ひまわり画面起動時 配置した映像エリアのクリックタイマーを停止
            _clickTimer.Stop();
            // Clears the stored click arguments along with the stopped timer, so no click state is
            // carried into the new layout.
            _clickSender = null;
            _clickE = null;
            _mouseClickE = null;
            // Panel作成
            Panel ctr = new Panel();
            // -16777216 is 0xFF000000 as a signed ARGB integer, which is opaque black.
            ctr.BackColor = Color.FromArgb(-16777216);
            // The panel is inset 2 pixels on each side of the cell rectangle. Example: a cell at
            // (100, 50) sized 320x240 yields a panel at (102, 52) sized 316x236.
            ctr.Location = new Point(_area[cellNo].locationX + 2, _area[cellNo].locationY + 2);
            ctr.Size = new Size(_area[cellNo].width - 4, _area[cellNo].height - 4);
            ctr.Name = CTRNAME_PANEL;
            ctr.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // The cell index in Tag is what the shared Area_* handlers use to tell which cell
            // raised an event. The bar and video host below carry the same Tag.
            ctr.Tag = cellNo;
            ctr.Click += new EventHandler(Area_Click);
            ctr.DoubleClick += new EventHandler(Area_DoubleClick);
            ctr.MouseUp += new MouseEventHandler(Area_MouseUp);
            // Two handlers are attached to MouseUp; they run in the order added, Area_MouseUp
            // first, then Area_DragAndZoom.
            ctr.MouseUp += new MouseEventHandler(Area_DragAndZoom);
            ctr.MouseDown += new MouseEventHandler(Area_MouseDown);
            // Drag-and-drop handlers are attached only when _liveIndex is 10.
            // CreateAddVideoControl wires the video's drag-drop notification under the same
            // condition.
            if (_liveIndex == 10) {
                ctr.AllowDrop = true;
                ctr.DragEnter += new DragEventHandler(Area_DragEnter);
                ctr.DragDrop += new DragEventHandler(Area_DragDrop);
                ctr.QueryContinueDrag += new QueryContinueDragEventHandler(Area_QueryContinueDrag);
                ctr.MouseCaptureChanged += new EventHandler(Area_MouseCaptureChanged);
            }
            this.Controls.Add(ctr);

            // Stays 0 for a cell with cameraID 0, which leaves the panel black and keeps the cell
            // out of ArrangesArea's request list.
            int retCam = 0;
            if (_area[cellNo].imageInfo.cameraID != 0) {
                // 使用できない場合は、0黒画像
                retCam = CreateAddVideoControl(ctr, cellNo, streamtype);
            }

            // Enhancement info is set only when the parent shows a single image. It uses
            // SelectPositon rather than cellNo.
            if (_parentimageCount == 1 && _enhancementMode) {
                // 高画質補正情報を設定する。
                SetEnhancementInfo(SelectPositon);
            }
            // The bar sits at the panel's top-left, and its visibility follows _imageInformation.
            // That is also the flag CreateAddVideoControl uses to decide whether to leave room for
            // the bar.
            ImageInformationBar imageInformationBar = new ImageInformationBar(_useDisplaySize, _scale);
            imageInformationBar.Location = new Point(0, 0);
            imageInformationBar.BackColor = Color.FromArgb(-16777216);
            imageInformationBar.Name = CTRNAME_INFO;
            imageInformationBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            imageInformationBar.Tag = cellNo;
            imageInformationBar.Visible = _imageInformation;
            imageInformationBar.Click += new EventHandler(Area_Click);
            imageInformationBar.DoubleClick += new EventHandler(Area_DoubleClick);
            imageInformationBar.MouseDown += new MouseEventHandler(Area_MouseDown);
            imageInformationBar.MouseUp += new MouseEventHandler(Area_MouseUp);
            imageInformationBar.MouseUp += new MouseEventHandler(Area_DragAndZoom);
            ctr.Controls.Add(imageInformationBar);
            // The bar width is the full cell width, 4 pixels wider than the panel it sits in, so
            // its right edge is clipped by the panel.
            imageInformationBar.Size = new Size(_area[cellNo].width, INFOBAR_HIGHT);

            // For a camera cell this is the value of StartPCMOR, passed through
            // CreateAddVideoControl.
            return retCam;
        }

        /// <summary>
        /// Creates and configures the video control for one cell, adds it to the panel and starts
        /// it. The return value of StartPCMOR becomes the cell's result. Properties are set before
        /// the control is placed and before StartPCMOR runs.
        /// </summary>
        private int CreateAddVideoControl(Control ctr, int cellNo, int streamtype) {
            APLog.Print("ImageAreaUC", APLog.LogLevel.INFOMATION, "CreateAddVideoControl() area=" + cellNo.ToString());
            

            // The video object is created from the cell's equipment ID, camera ID and type;
            // everything below configures this one instance.
            IVideoActiveX video = EquipmentManager.Instance.NewVideoActiveX(_area[cellNo].imageInfo.equipmentID, _area[cellNo].imageInfo.cameraID, _area[cellNo].imageInfo.type, false);
            // 映像エリアのアスペクト比タイプを設定する
            video.QuoridorType = GetAreaAspectRatioType(_areaMode, cellNo);
            // 映像エリアの表速サイズを設定する
            video.LayoutType = GetAreaLayoutType(_areaMode, cellNo);

            AxHost axHost;
            UserControl evVideo;
            int axHostWidth;
            int axHostHeight;
            int pointX;
            int pointY;

            #region 映像エリアの基準ストリーム判定
            // 映像エリア面積取得
            double displaySize;
            double scaleFactor;
            // 画像サイズ取得
            double imageSize = GetImageAreaSize(out displaySize, out scaleFactor);

            // The cell's share of the whole image area selects the stream size. Example: a 640x360
            // cell (230400 pixels) in an imageSize of 921600 gives _imageAreaPer = 0.25, which is
            // then matched against bands bounded by 1 / threshold.
            double _areaSize = (double)_area[cellNo].width * (double)_area[cellNo].height;
            double _imageAreaPer = _areaSize / imageSize;

            EquipmentModel model = GetEquipmentModel(video.EquipmentId);

            // Equipment with the four-stream capability (checked by catalog name and version) has
            // four size steps. Any ratio outside the first three bands, at either end, falls to
            // the last branch and gets RATE8_05.
            if (CapabilityInfoCommon.Check4StreamFunction(model.DispCatalogName, model.VersionNo)) {
                if ((1 / AUTO_THRESHOLD_4STREAM_2) < _imageAreaPer && _imageAreaPer <= (1 / AUTO_THRESHOLD_4STREAM_1)) {
                    // 720x480
                    video.RateType = SizeRateType.RATE1_05;
                } else if ((1 / AUTO_THRESHOLD_4STREAM_3) < _imageAreaPer && _imageAreaPer <= (1 / AUTO_THRESHOLD_4STREAM_2)) {
                    // 360x240
                    video.RateType = SizeRateType.RATE2_05;
                } else if ((1 / AUTO_THRESHOLD_4STREAM_4) < _imageAreaPer && _imageAreaPer <= (1 / AUTO_THRESHOLD_4STREAM_3)) {
                    // 180x120
                    video.RateType = SizeRateType.RATE4_05;
                } else {
                    // 126x90
                    video.RateType = SizeRateType.RATE8_05;
                }
            } else {
                // Other equipment has only two steps: only the top band gets RATE1_05, and every
                // other ratio gets RATE2_05.
                if ((1 / AUTO_THRESHOLD_2STREAM_2) < _imageAreaPer && _imageAreaPer <= (1 / AUTO_THRESHOLD_2STREAM_1)) {
                    // 720x480
                    video.RateType = SizeRateType.RATE1_05;
                } else {
                    // 360x240
                    video.RateType = SizeRateType.RATE2_05;
                }
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.INFOMATION, "CreateAddVideoControl() RateType = " + video.RateType);
            #endregion

            // Must run before the distortion block below, which reads
            // video.DistortionCorrectionEnable to set FishEyeDecodeEnabled.
            SetDistortionCorrectionEnable(cellNo, video);

            _fishEyeCropNumber = 0;

            // デバック用モードの設定
            video.DebugOutputMode = ConstantManager.Instance.GetAsInt("DebugOutputMode");

            #region 画像表示方式
            //画面サイズに合わせて表示
            if (_imageDisplayMethod == 2) {
                // Both branches of the first test set 1, so the net result is ImageFitToControl =
                // 2 when _imageDisplayMethod is 0 and 1 for every other value.
                video.ImageFitToControl = 1;
            } else {
                video.ImageFitToControl = 1;
            }
            //画素 = ドットバイドット表示を有効にする場合、映像領域より表示サイズが大きくても、映像領域のサイズを変更しないよう制御する。
            if (_imageDisplayMethod == 0) {
                video.ImageFitToControl = 2;
            }
            //早送り時の動作選択レジストリを設定する
            video.SmoothFastPlayModeReg = _smoothFastPlayModeReg;
            //魚眼クロップレジストリを設定する
            video.FishEyeCropMode = _fishEyeDecodeBlackEnable;
            #endregion

            #region 歪み表示
            // 歪み補正表示
            if (video.DistortionCorrectionEnable) {
                // 歪み補正表示をする。
                video.FishEyeDecodeEnabled = 1;
            } else {
                // 歪み補正表示をしない。
                video.FishEyeDecodeEnabled = 0;
            }
            // Keeps the fish-eye decode state chosen here in the control's field.
            _fishEyeDecodeEnable = video.FishEyeDecodeEnabled;
            #endregion

            // The H.264 maximum rate is set only for one- and four-image parent layouts.
            if (_parentimageCount == 1 || _parentimageCount == 4) {
                SetH264MaxRate(video, _parentimageCount);
            }

            #region 音声受信許可
            // 音声受信許可
            video.AudioPossibleScreen = AudioPossibleScreenCheck(cellNo);
            // Whenever this cell may receive audio, the stored previous audio-receive state is
            // reset to -1.
            if (video.AudioPossibleScreen) {
                _pastAudioRcvEnable = -1;
            }
            #endregion
            #region 音声受信中アイコン表示決定
            // The audio-receiving icon is enabled only for the LIVEMAIN application type.
            if (_monitor == AsLogicMain.AppType.LIVEMAIN) {
                video.AudioIconDisplayMonitor = true;
            } else {
                video.AudioIconDisplayMonitor = false;
            }
            #endregion

            // ArrangesArea passes 0 through CreateArea, so that call path always sets stream type
            // 0.
            video.StreamType = streamtype;

            #region 音声ボリューム、ミュートレベル設定
            // 音声ボリューム、ミュートレベル設定
            video.VolumeLevel = _volume;
            video.MuteLevel = _mute;
            #endregion
            #region AVMD映像枠色、枠線太さ、色味付きライン色、色味付きライン幅
            // AVMD映像枠色
            video.SetAvmdFrameColor(1, _avmdFrameColorBefore);
            video.SetAvmdFrameColor(2, _avmdFrameColorAfter);
            // AVMD映像枠エッジサイズ
            video.SetAvmdFrameEdgeSize(1, _avmdFrameSize);
            video.SetAvmdFrameEdgeSize(2, _avmdFrameSize);
            // 色味付きライン
            video.TraceLineColor = _avmdTraceLineColor;
            video.TraceLineSize = _avmdTraceLineSize;
            #endregion
            #region 複数配信要求
            // The multiple-distribution request setting is copied from _sequence.
            video.Sequence = _sequence;
            #endregion
            // AVMD有無
            SetAvmdProperty(video);
            SetFaceFrameProperty(video);
            #region ドットバイドット表示
            //ドットバイドット表示 (PSの設定に依存。)
            video.DotByDotMode = _dotBydot;
            #endregion
            #region 高速表示
            // 4面超で高速表示有りは､高速表示を行わない
            if (_parentimageCount <= ConstantManager.Instance.GetAsInt("SmoothViewPanelNumber") && _smoothView == 1) {
                video.SmoothView = 1;
            } else {
                video.SmoothView = 0;
            }
            #endregion
            #region フルレンジ
            if (_fullrange == 1) {
                video.H264ColorRangeMode = 1;
            } else {
                video.H264ColorRangeMode = 0;
            }
            #endregion
            #region 半調表示
            // モニター状態の設定
            switch (_monitor) {
                // SmoothView set just above is overridden to 0 for LIVE1 to LIVE4. Each app type
                // reads its own half-tone limit key, compared with _parentimageCount. App types
                // not listed leave Monitor and HalfTone as created.
                case AsLogicMain.AppType.KANSI:
                case AsLogicMain.AppType.LIVEMAIN:
                    video.Monitor = (int)VideoModes.LIVE;
                    // 半調機能
                    // 4面以下で半調有りは､半調を行う
                    if (_parentimageCount <= ConstantManager.Instance.GetAsInt("Operation_HalftoneMode") && _halfTone == 1) {
                        video.HalfTone = 1;
                    } else {
                        video.HalfTone = 0;
                    }
                    break;
                case AsLogicMain.AppType.LIVE1:
                    video.Monitor = (int)VideoModes.ADVANCED_MONITOR_1;
                    // 高速表示を行わない
                    video.SmoothView = 0;
                    // 半調機能
                    // 4面以下で半調有りは､半調を行う
                    if (_parentimageCount <= ConstantManager.Instance.GetAsInt("LiveMonitor1_HalftoneMode") && _halfTone == 1) {
                        video.HalfTone = 1;
                    } else {
                        video.HalfTone = 0;
                    }
                    break;
                case AsLogicMain.AppType.LIVE2:
                    video.Monitor = (int)VideoModes.ADVANCED_MONITOR_2;
                    // 高速表示を行わない
                    video.SmoothView = 0;
                    // 半調機能
                    // 4面以下で半調有りは､半調を行う
                    if (_parentimageCount <= ConstantManager.Instance.GetAsInt("LiveMonitor2_HalftoneMode") && _halfTone == 1) {
                        video.HalfTone = 1;
                    } else {
                        video.HalfTone = 0;
                    }
                    break;
                case AsLogicMain.AppType.LIVE3:
                    video.Monitor = (int)VideoModes.ADVANCED_MONITOR_3;
                    // 高速表示を行わない
                    video.SmoothView = 0;
                    // 半調機能
                    // 4面以下で半調有りは､半調を行う
                    if (_parentimageCount <= ConstantManager.Instance.GetAsInt("LiveMonitor3_HalftoneMode") && _halfTone == 1) {
                        // LIVE3 and LIVE4 set HalfTone only when the condition holds and have no
                        // else branch, so otherwise the value from creation is kept.
                        video.HalfTone = 1;
                    }
                    break;
                case AsLogicMain.AppType.LIVE4:
                    video.Monitor = (int)VideoModes.ADVANCED_MONITOR_4;
                    // 高速表示を行わない
                    video.SmoothView = 0;
                    // 半調機能
                    // 4面以下で半調有りは､半調を行う
                    if (_parentimageCount <= ConstantManager.Instance.GetAsInt("LiveMonitor4_HalftoneMode") && _halfTone == 1) {
                        video.HalfTone = 1;
                    }
                    break;
            }
            #endregion

            #region ビデオエリアハンドル取得
            // カメラID取得
            video.CameraId = _area[cellNo].imageInfo.cameraID;

            // The cell video shares this control's context menu.
            video.ContextMenuStrip = this.ContextMenuStrip;

            // クリック
            video.Click += new EventHandler(Area_Click);
            // ダブルクリック
            video.DoubleClick += new EventHandler(Area_DoubleClick);
            // 黒画像
            video.BlackImage += new EventHandler(Area_BlackImage);
            // マウスダウン
            video.MouseDown += new MouseEventHandler(Area_MouseDown);
            // マウスアップ
            video.MouseUp += new MouseEventHandler(Area_MouseUp);
            // As on the panel, Area_MouseUp runs before Area_DragAndZoom on the video, so a click
            // is handled the same wherever it lands in the cell.
            video.MouseUp += new MouseEventHandler(Area_DragAndZoom);
            // マウスホイール
            video.MouseWheel += new MouseEventHandler(Area_MouseWheel);

            // MouseClick goes to the pan/tilt handler, separately from the Click handler above.
            video.MouseClick += new MouseEventHandler(Area_PanTiltClick);
            #endregion

            #region VC or VB
            // 映像エラー
            video.EvError += new EventHandler<ErrorArgs>(Area_EvVideo_Error);
            // 再生ステータス
            video.EvPlayStatus += new EventHandler<PlayStatusArgs>(Area_EvVideo_PlayStatus);
            // 録画ステータス
            video.EvRecordStatus += new EventHandler<RecordStatus>(Area_EvVideo_RecordStatus);
            // 検索ステータス
            video.EvSearchStatus += new EventHandler<SearchStatus>(Area_EvVideo_SearchStatus);
            // ダウンロード再生ステータス
            video.EvDownloadStatus += new EventHandler<DownloadStatus>(Area_EvVideo_DownloadStatus);
            #endregion



            #region タイトル
            // The arbitrary-title branch draws up to two configured lines, looked up by the
            // equipment's IP address and camera channel. The other branch draws the camera name as
            // a single line at a preset position.
            if (_cameraTextVisible) {
                if (_cameraTitleArbitrarySetup) {
                    EquipmentModel equipmentModel = null;
                    // The equipment record is fetched from the AS database only to get the IP
                    // address used as the title lookup key.
                    ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(_area[cellNo].imageInfo.equipmentID, ref equipmentModel);
                    string TextLine1 = ConstantManager.Instance.GetCameraTitle(equipmentModel.IPAddress, _area[cellNo].imageInfo.cameraCH, 1);
                    string TextLine2 = ConstantManager.Instance.GetCameraTitle(equipmentModel.IPAddress, _area[cellNo].imageInfo.cameraCH, 2);

                    // 32 is used only if neither size branch below runs. Each active line takes
                    // its own size when enabled, otherwise the shared _cameraTextSize.
                    int fontSize1 = 32, fontSize2 = 32;
                    if (_cameraTitleLine1Active) {
                        if (_cameraTitleFontSize1Active) {
                            fontSize1 = _cameraTitleFontSize1;
                        } else {
                            fontSize1 = _cameraTextSize;
                        }
                        video.SetTitle(1, TextLine1, _cameraTitleX1, _cameraTitleY1, 0, this.Font.Name, fontSize1, 16777215, 0, 0);
                    }
                    if (_cameraTitleLine2Active) {
                        if (_cameraTitleFontSize2Active) {
                            fontSize2 = _cameraTitleFontSize2;
                        } else {
                            fontSize2 = _cameraTextSize;
                        }
                        video.SetTitle(2, TextLine2, _cameraTitleX2, _cameraTitleY2, 0, this.Font.Name, fontSize2, 16777215, 0, 0);
                    }
                } else {
                    int x, y;
                    // The preset position is converted to X/Y offsets, and the position enum is
                    // also passed as an int.
                    ChangeCameraTextPositionType(_cameraTextPosition, out x, out y);
                    video.SetTitle(1, _area[cellNo].imageInfo.cameraName, x, y, (int)_cameraTextPosition, this.Font.Name, _cameraTextSize, 16777215, 0, 0);
                }
            }
            #endregion

            #region 座標位置
            // For this equipment, exactly one of AxHost and UserControl is used below: a null
            // UserControl selects the AxHost path.
            axHost = video.AxHost;
            evVideo = video.UserControl;
            // axHost座標
            axHostWidth = 0;
            axHostHeight = 0;
            pointX = 0;
            pointY = 0;

            // 高さ、幅
            if (_imageInformation) {
                // Leaves room for the information bar and fits the video into the space below it,
                // with the helper writing the size through ref. Example: a panel 400 wide with a
                // fitted width of 320 gives pointX = 40, centring it horizontally.
                CalculateRatioOfThreeFour(ctr.Width, ctr.Height - INFOBAR_HIGHT, ref axHostWidth, ref axHostHeight);
                if ((ctr.Width - axHostWidth) != 0) {
                    pointX = ((ctr.Width - axHostWidth) / 2);
                } else {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.INFOMATION, "CreateAddVideoControl()　0割発生");
                }

                if ((ctr.Height - axHostHeight) != 0) {
                    // Centres vertically in the space under the bar, then shifts down by the bar
                    // height. When the fitted height equals the full panel height, pointY stays 0
                    // and only a log line is written.
                    pointY = (((ctr.Height - INFOBAR_HIGHT) - axHostHeight) / 2) + INFOBAR_HIGHT;
                } else {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.INFOMATION, "CreateAddVideoControl()　0割発生");
                }
            } else {
                // x, y座標
                pointX = 0;
                pointY = 0;
                // Without the information bar (which is then hidden) the video fills the whole
                // panel from its top-left corner.
                axHostWidth = ctr.Width;
                axHostHeight = ctr.Height;
            }

            // Axのアレンジ
            if (evVideo == null) {
                // ActiveX path: the host is placed, tagged with the cell index and named
                // CTRNAME_VIDEO before being added to the panel.
                axHost.Location = new Point(pointX, pointY);
                axHost.Size = new Size(axHostWidth, axHostHeight);

                APLog.Print("ImageAreaUC", APLog.LogLevel.INFOMATION, "◎◎◎CreateAddVideoControl() axHost.Location pointX=" + pointX + ", pointY=" + pointY);
                APLog.Print("ImageAreaUC", APLog.LogLevel.INFOMATION, "◎◎◎CreateAddVideoControl() axHost.Size axHostWidth=" + axHostWidth + ", axHostHeight=" + axHostHeight);

                axHost.Tag = cellNo;
                axHost.Name = CTRNAME_VIDEO;
                ctr.Controls.Add(axHost);
            } else {
                // UserControl path: the sleep interval is taken from a constant chosen by the
                // number of cells in the mode. Modes not listed, such as the 8, 12, 25 and larger
                // layouts, use 0.
                int eventTime = 0;
                switch (_areaMode) {
                    case AreaModeType.OneMode:
                    case AreaModeType.TwoAMode:
                    case AreaModeType.TwoBMode:
                        eventTime = ConstantManager.Instance.GetAsInt("SleepMilliseconds_1");
                        break;
                    case AreaModeType.FourMode:
                    case AreaModeType.FourAMode:
                    case AreaModeType.FourBMode:
                    case AreaModeType.FourCMode:
                    case AreaModeType.FourDMode:
                    case AreaModeType.FourEMode:
                    case AreaModeType.ThreeAMode:
                    case AreaModeType.ThreeBMode:
                    case AreaModeType.ThreeCMode:
                        eventTime = ConstantManager.Instance.GetAsInt("SleepMilliseconds_4");
                        break;
                    case AreaModeType.FiveMode:
                    case AreaModeType.SixMode:
                    case AreaModeType.FiveAMode:
                    case AreaModeType.SixAMode:
                    case AreaModeType.SixBMode:
                    case AreaModeType.SixCMode:
                    case AreaModeType.NineMode:
                    case AreaModeType.NineEtcMode:
                    case AreaModeType.SevenMode:
                    case AreaModeType.SevenAMode:
                    case AreaModeType.TenMode:
                    case AreaModeType.ThirteenMode:
                        eventTime = ConstantManager.Instance.GetAsInt("SleepMilliseconds_9");
                        break;
                    case AreaModeType.SixteenMode:
                        eventTime = ConstantManager.Instance.GetAsInt("SleepMilliseconds_16");
                        break;
                    default:
                        eventTime = 0;
                        break;
                }
                // The cast is chosen by the exact runtime type: only a VIVideo instance is treated
                // as UserVIAPI, and any other control as UserEvAPI.
                if (evVideo.GetType() == typeof(VIVideo)) {
                    ((UserVIAPI)evVideo).SleepMilliseconds = eventTime;
                } else {
                    ((UserEvAPI)evVideo).SleepMilliseconds = eventTime;
                }

                // SetFrameFullrateTimerTime
                if (evVideo.GetType() == typeof(VIVideo)) {
                    ((UserVIAPI)evVideo).SetFrameFullrateTimerIntervalReversePlay = ConstantManager.Instance.GetAsInt("SetFrameFullrateTimerInterval");
                } else {
                    ((UserEvAPI)evVideo).SetFrameFullrateTimerIntervalReversePlay = ConstantManager.Instance.GetAsInt("SetFrameFullrateTimerInterval");
                }

                // Placed with the same offsets and size as the ActiveX path, but named
                // CTRNAME_EVVIDEO.
                evVideo.Location = new Point(pointX, pointY);
                evVideo.Size = new Size(axHostWidth, axHostHeight);

                APLog.Print("ImageAreaUC", APLog.LogLevel.INFOMATION, "◎◎◎CreateAddVideoControl() axHost.Location pointX=" + pointX + ", pointY=" + pointY);
                APLog.Print("ImageAreaUC", APLog.LogLevel.INFOMATION, "◎◎◎CreateAddVideoControl() axHost.Size axHostWidth=" + axHostWidth + ", axHostHeight=" + axHostHeight);

                // Tag and Name are set before the control joins the panel, like the other
                // children, so handlers can read the cell index.
                evVideo.Tag = cellNo;
                evVideo.Name = CTRNAME_EVVIDEO;
                ctr.Controls.Add(evVideo);
            }
            #endregion
            // D&Dコントロールの場合
            if (_liveIndex == 10) {
                // 参照経路はasLiveIPMainに合わせる。
                video.SetDragDrop();
                // The video reports drag-drop through this control's NotifyDragDrop.
                video.NotifyDragDrop = new NotifyDragDropDelegate(NotifyDragDrop);
            }
            // 初期化処理
            CroppingComponent.Instance.SelectedRectInitialize(video.CameraId);

            //クロッピングチェック処理
            if (_LiveMonitorIdx == 10 || _LiveMonitorIdx == 11) {
                int croppingMode = 0;
                // Pre-cropping needs three things: a cropping type for the camera in the AS
                // database, a single-cell layout with enhancement select mode 8, and group 0. Any
                // other case sets the shared CroppingComponent back to -1 and redoes the layout,
                // but only if it was not already -1.
                if (ASDBRemoteObjectManager.Instance.ASDB.JudgeAndGetCroppingType(video.CameraId, ref croppingMode)) {
                    if (AreaModeType.OneMode == _areaMode
                        && _enhancementInfo.EnhancementSelectMode == 8
                        && _grpID == 0) {
                        // The cropping mode lives in the CroppingComponent singleton, so it is
                        // shared state. Layout size and position are recalculated and the areas
                        // resized after every change to it.
                        CroppingComponent.Instance.CroppingMode = croppingMode;

                        CalculateAreaSizeAndPosition();
                        ReSizeArea();

                        // A mode of -1 means no cropping. For any other mode, the AVMD frame, face
                        // frame and fish-eye decoding are switched off before the cropping area is
                        // applied.
                        if (croppingMode != -1) {
                            APLog.Print("ImageAreaUC", APLog.LogLevel.INFOMATION, "CreateAddVideoControl() 事前クロッピング画面構築 CroppingType = " + croppingMode);

                            // 動画検知、顔検知の検知結果表示をOFFする表示中のものがあれば
                            video.AvmdFrameValid = 0;
                            video.FaceFrameValid = 0;
                            video.FishEyeDecodeEnabled = 0;
                            CroppingComponent.Instance.setPrevCroppingArea(video, croppingMode);
                        }
                    } else {
                        // The check avoids recalculating the layout when cropping is already off.
                        if (CroppingComponent.Instance.CroppingMode != -1) {
                            CroppingComponent.Instance.CroppingMode = -1;

                            CalculateAreaSizeAndPosition();
                            ReSizeArea();
                        }
                    }
                } else {
                    // Same reset as above, for a camera that has no cropping type in the database.
                    if (CroppingComponent.Instance.CroppingMode != -1) {
                        CroppingComponent.Instance.CroppingMode = -1;

                        CalculateAreaSizeAndPosition();
                        ReSizeArea();
                    }
                }
            }

            //画像が表示されていない時に、ライブIPからの固定ズームが効かない対策
            if (_liveIndex == 10 && _areaMode == AreaModeType.OneMode && _imageDisplayMethod != 2) {
                SetFixedZoomEnable(video);
            }

            // Starts the video for the cell's camera. The result becomes CreateArea's return
            // value, and ArrangesArea treats any nonzero value as a created cell.
            return StartPCMOR(video, _area[cellNo].imageInfo.cameraID);
        }
        #endregion
    }
}
