/*
 * Gathers per-area helpers of the image area control: camera SD capability checks, a fast refresh
 * of one area's information bar, the choice of which screen position plays audio for each layout,
 * and pushing motion-detection, face-frame and EV settings into the video controls. Most methods
 * find their targets by walking this.Controls for children named "Panel", whose Tag holds the area
 * index, and then those panels' children named "video", "EvVideo" or "ImageInformationBar".
 * FaceDetectInitialize must run before DeleteFaceFrameForResize, since it creates the shape number
 * list that method drains. MarkerOnStart records the area number that MarkerOnEnd later reads
 * back, and ReSizeArea lays out panels and video controls from the _area table.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    public partial class ImageAreaUC : UserControl
    {
        #region WAKAME_MIC用

        /// <summary>
        /// Reads the SD capability flags of the first camera the database lists for the equipment.
        /// The ref flags are only ever set to true here and never reset, so the caller's starting
        /// values survive when the command query fails, the list is empty or a check fails; pass
        /// false to get a fresh answer. sdEnable needs both the SD play check and the SD recording
        /// meta type check, while stream2 rests on its own check.
        /// </summary>
        private void checkSD(int equipmentId, ref bool sdEnable, ref bool stream2)
        {
            // Declared outside the loop so the log lines below can show what was read; they stay
            // empty when no camera was examined.
            string dispCatalogName = "";
            string versionNo = "";
            CommandInfo queryCommand;
            // The camera info query gates the database read: unless it yields a command in Normal
            // status, neither flag changes.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out queryCommand);
            if (queryCommand != null && queryCommand.CommandStatus == CommandStatus.Normal)
            {
                Collection<CameraModel> col = new Collection<CameraModel>();
                // Only a list read reported as ERROR_NORMAL is looked at; any other return leaves
                // both flags untouched.
                if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(equipmentId, ref col) == (int)ASDBConstantDefine.Err.ERROR_NORMAL)
                {
                    foreach (CameraModel camera in col)
                    {
                        dispCatalogName = camera.DispCatalogName;
                        versionNo = camera.VersionNo;
                        if (CapabilityInfoCommon.CheckSDPlay(dispCatalogName, versionNo)
                            && CapabilityInfoCommon.CheckMetaTypeSdrec(dispCatalogName, versionNo))
                        {
                            sdEnable = true;
                        }
                        if (CapabilityInfoCommon.CheckSDStream2(dispCatalogName, versionNo))
                        {
                            stream2 = true;
                        }
                        // Only the first camera of the list is examined; any others are ignored.
                        break;
                    }
                }
            }
            // Logging happens whatever the cause, including when the query or the list read failed
            // before any camera was seen.
            if (sdEnable == false)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Output, "checkSD() Didn't SD Play. " + dispCatalogName + ", Version = " + versionNo);
            }
            if (stream2 == false)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Output, "checkSD() SD stream2 doesn't exist. " + dispCatalogName + ", Version = " + versionNo);
            }
        }

        /// <summary>
        /// Decides whether SD operations apply to the area's image, and only equipment type 1 can
        /// give true. When the equipment's CapabilityInfo entry is exactly the string "True" (the
        /// comparison is case-sensitive), the answer comes from the camera's catalog name and
        /// version via CheckSDInfomation. Otherwise an exact "True" in SDMemoryCardDownload gives
        /// true outright. A failed query, a failed database read or any other equipment type yields
        /// false.
        /// </summary>
        private bool CheckSdOperation(ImageInfo imageInfo)
        {
            bool ret = false;

            if (imageInfo.equipmentType == 1)
            {
                // カメラの場合
                if ("True" == EquipmentManager.Instance.GetInfo(imageInfo.equipmentID, "CapabilityInfo", null))
                {
                    // ケーパブリチIFを利用する場合
                    CommandInfo commandInfo = null;

                    // カメラ情報取得依頼コマンドを発行する
                    PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commandInfo);

                    if (commandInfo != null && commandInfo.CommandStatus == CommandStatus.Normal)
                    {
                        CameraModel camModel = null;
                        // camModel is only read when the database call reports ERROR_NORMAL.
                        if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(imageInfo.cameraID, ref camModel) == (int)ASDBConstantDefine.Err.ERROR_NORMAL)
                        {
                            ret = CapabilityInfoCommon.CheckSDInfomation(camModel.DispCatalogName, camModel.VersionNo);
                        }
                    }
                }
                else if ("True" == EquipmentManager.Instance.GetInfo(imageInfo.equipmentID, "SDMemoryCardDownload", null))
                {
                    ret = true;
                }
            }
            return ret;
        }
        #endregion
        #region WAKAME_MIC用.
        /// <summary>
        /// 【WAKAME_MIC用】映像情報エリアを高速に表示更新する
        /// Spec:2.3.3 映像状態表示
        /// </summary>
        /// <param name="areaNo"></param>
        private void UpdatesInfoBarForSequenceSpeedup(int areaNo)
        {
            // Logs every call, even when the information display is off and nothing else happens.
            APLog.Print("ImageAreaUC",
                APLog.LogLevel.Output,
                "UpdatesInfoBarForSequenceSpeedup() area=" + areaNo.ToString());

            if (!this._imageInformation)
            {
                // 画像情報表示設定無効
                return;
            }
            ImageInformationBar imageInfoBar;
            IVideoActiveX activex;
            Control ctlPanel;
            // 画像情報表示が有効な場合
            foreach (Control ctl in this.Controls)
            {
                // Panels are matched by Tag.Equals(areaNo), which compares the boxed tag with the
                // boxed area number, so only a tag holding the same int value matches.
                if (!ctl.Name.Equals("Panel") || !ctl.Tag.Equals(areaNo))
                {
                    continue;
                }
                ctlPanel = ctl;
                activex = null;
                imageInfoBar = null;
                // Scans all children of the matching panel; if several carry the same name, the
                // last one wins.
                foreach (Control ctl2 in ctlPanel.Controls)
                {
                    if (ctl2.Name.Equals("ImageInformationBar"))
                    {
                        // 画像情報バーのコントロールを取得
                        imageInfoBar = (ImageInformationBar)ctl2;
                    }
                    if (ctl2.Name.Equals("video") || ctl2.Name.Equals("EvVideo"))
                    {
                        // ActiveXのコントロールを取得
                        activex = (IVideoActiveX)ctl2;
                    }
                }
                // Unless both the bar and a video control are found, nothing is updated and the
                // search ends rather than trying later panels.
                if (imageInfoBar == null || activex == null) {
                    break;
                }
                // アラーム発生中あるいは、イベント検知中の場合
                 
                if (this._alarmMode) {
                    imageInfoBar.TextAreaA = this._area[areaNo].imageInfo.cameraName;
                    imageInfoBar.TextAreaB = this._area[areaNo].imageInfo.additionImageInfo.alarmMessage;
                    imageInfoBar.IconImage = ImageInformationBar.IconImageType.Alarm;
                    return;
                }
                    // Time stays null, and the bar's second text is blanked, when the
                    // ImageInformationBarTimeMode constant is 0 or the video control reports no
                    // frame date.
                    AsDateTime time = null;
                    // 時刻表示設定を確認
                    if (ConstantManager.Instance.GetAsInt("ImageInformationBarTimeMode") != 0)
                    {
                        // ●ActiveXより、再生位置の時刻を取得
                        time = activex.FrameDate;
                    }
                    if (time != null)
                    {
                        AsDateFormatter formatter = new AsDateFormatter(this._dateFormat, this._timeNotation);
                        imageInfoBar.TextAreaB = formatter.FormatDateTime(time);
                    }
                    else
                    {
                        imageInfoBar.TextAreaB = "";
                    }

                    // From here ctlPanel.Tag serves as the area index; it equals areaNo because of
                    // the match above. RecOff is set first so that every path unable to read a
                    // status leaves the icon off.
                    imageInfoBar.TextAreaA = this._area[(int)ctlPanel.Tag].imageInfo.cameraName;
                    imageInfoBar.IconImage = ImageInformationBar.IconImageType.RecOff;
                    QueryCommandParameter qcpStatus = new QueryCommandParameter();
                    qcpStatus.EquipmentId = this._area[(int)ctlPanel.Tag].imageInfo.equipmentID;
                    //記録状態の取得タスク
                    {
                        // An equipment ID of 0 skips the status query, leaving RecOff.
                        if (qcpStatus.EquipmentId != 0)
                        {
                            CommandInfo commandStatus = CommandManager.Instance.QueryCommand(COMMANDNAME_STATUS, qcpStatus);
                            if (commandStatus.CommandStatus == CommandStatus.Normal)
                            {
                                //ステータスを要求する
                                Lorvolin.Bus.Asx.Logic.Equipments.StatusInfoData statusData = new Lorvolin.Bus.Asx.Logic.Equipments.StatusInfoData();
                                // The status command is cast to IStatus; the recorder info it
                                // returns may be null, which shows RecOff.
                                statusData = ((Lorvolin.Bus.Asx.Logic.Equipments.IStatus)commandStatus.Command).AcquisitionRecorderInfo();
                                if (statusData != null)
                                {
                                    int cameraCh = this._area[(int)ctlPanel.Tag].imageInfo.cameraCH;
                                    // The value at the camera's channel index picks the icon: 0
                                    // gives RecOff, 1 to 4 give RecOn, anything else RecOff. For
                                    // example, RecordChannel [0, 2] with cameraCh 1 reads 2 and
                                    // shows RecOn, while cameraCh 2 fails the Count check (2 is
                                    // not greater than 2) and shows RecOff.
                                    if (statusData.RecordChannel.Count > cameraCh)
                                    {
                                        //記録状態表示
                                        switch (statusData.RecordChannel[cameraCh])
                                        {
                                            case 0:
                                                imageInfoBar.IconImage = ImageInformationBar.IconImageType.RecOff;
                                                break;
                                            case 1:
                                                imageInfoBar.IconImage = ImageInformationBar.IconImageType.RecOn;
                                                break;
                                            case 2:
                                                imageInfoBar.IconImage = ImageInformationBar.IconImageType.RecOn;
                                                break;
                                            case 3:
                                                imageInfoBar.IconImage = ImageInformationBar.IconImageType.RecOn;
                                                break;
                                            case 4:
                                                imageInfoBar.IconImage = ImageInformationBar.IconImageType.RecOn;
                                                break;
                                            default:
                                                imageInfoBar.IconImage = ImageInformationBar.IconImageType.RecOff;
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        imageInfoBar.IconImage = ImageInformationBar.IconImageType.RecOff;
                                    }
                                }
                                else
                                {
                                    imageInfoBar.IconImage = ImageInformationBar.IconImageType.RecOff;
                                }
                            }
                        }
                    }
                    // Only the first panel that matches areaNo is handled.
                    break;
            }

        }
        #endregion
        #region SPEC : 3.5.1 音声連動枠表示数制限設定
        /// <summary>
        /// 選択画面の音声出力可否を設定する
        /// </summary>
        private void SetAudioArea()
        {
            // Caches in _audioArea whether the currently selected position is the one that outputs
            // audio under the current layout.
            _audioArea = AudioScreen(_selectPositon);
        }
        /// <summary>
        /// TVにて音声連動枠表示を行うか判断する
        /// </summary>
        /// <param name="cellNo">選択画面番号</param>
        /// <returns>[True] TVにて音声を行うならば, [False] TVにて音声を行わないならば</returns>
        private bool AudioPossibleScreenCheck(int cellNo)
        {
            bool blAudioEnable = false;
            // Only the two mobile application types consult the layout; every other monitor type
            // gets false for any cell.
            if (_monitor == AsLogicMain.AppType.AppTypeMobileIntegratedViewing
                 || _monitor == AsLogicMain.AppType.AppTypeMobileLiveMonitor)
            {
                blAudioEnable = AudioScreen(cellNo);
            }
            return blAudioEnable;
        }
        #endregion

        #region SPEC : 3.4.1.2  音声再生の実装
        /// <summary>
        /// Answers whether the given screen position is the audio position under the current
        /// _areaMode. Single-screen mode always passes, each multi-screen group allows just one
        /// position, and an unlisted mode gives false. Whatever the layout says, a nonzero
        /// _audioAreaStop forces false at the end.
        /// </summary>
        private bool AudioScreen(int selectPositon)
        {
            bool blAudioScreen = false;
            switch (_areaMode)
            {
                case AreaModeType.OneMode:
                    // 1画面の場合
                    blAudioScreen = true;
                    break;
                case AreaModeType.SixAMode:                     // 6A画面の場合
                case AreaModeType.TwelveAMode:                  // 12画面の場合
                case AreaModeType.TwelveBMode:                  // 12B画面の場合
                case AreaModeType.TwentyFiveMode:               // 25画面の場合
                case AreaModeType.ThirtySixMode:                // 36画面の場合
                case AreaModeType.FortyNineMode:                // 49画面の場合
                case AreaModeType.SixtyFourMode:                // 64画面の場合
                    // For these layouts the audio position is fixed at 0, so for example position
                    // 3 in the 25-screen layout gives false.
                    if (selectPositon == 0)
                    {
                        blAudioScreen = true;
                    }
                    else
                    {
                        blAudioScreen = false;
                    }
                    break;
                case AreaModeType.FourAMode:                    // 4A画面の場合
                case AreaModeType.FiveAMode:                    // 5A画面の場合
                case AreaModeType.SixCMode:                     // 6C画面の場合
                case AreaModeType.NineMode:                     // 9画面の場合
                case AreaModeType.NineEtcMode:                  // 9B,9C画面の場合
                case AreaModeType.SixteenMode:                  // 16画面の場合
                case AreaModeType.ThreeAMode:                   // 3A画面の場合
                case AreaModeType.ThreeBMode:                   // 3B画面の場合
                case AreaModeType.SevenMode:                    // 7画面の場合
                case AreaModeType.TenMode:                      // 10画面の場合
                case AreaModeType.ThirteenMode:                 // 13画面の場合
                case AreaModeType.TwoAMode:                     // 2A画面の場合
                case AreaModeType.TwoBMode:                     // 2B画面の場合
                case AreaModeType.ThreeCMode:                   // 3C画面の場合
                case AreaModeType.FourMode:                     // 4画面の場合
                case AreaModeType.FourEMode:                    // 4E画面の場合
                case AreaModeType.FiveMode:                     // 5画面の場合
                case AreaModeType.SixMode:                      // 6画面の場合
                case AreaModeType.SevenAMode:                     // 7A画面の場合
                    // 「08:出力音声が加算されないマルチ画面モード」以外の場合
                    int imgCnt = _imageCount;                                    //ActiveX数
                    // The control's image count is mapped through GetScreenCount for the current
                    // mode, and the area numbers GetAreaNo returns for that count decide the audio
                    // position: only the first entry, ary[0], passes.
                    imgCnt = GetScreenCount(imgCnt, _areaMode);
                    int[] ary = _screenComponent.GetAreaNo(imgCnt);

                    
                    if (selectPositon == ary[0])
                    {
                        blAudioScreen = true;
                    }
                    else
                    {
                        blAudioScreen = false;
                    }
                    break;
                // 4B, 4C and 4D each have a fixed audio position, 2, 16 and 18 respectively; any
                // other position gives false.
                case AreaModeType.FourBMode:                    // 4B画面の場合
                    if (selectPositon == 2)
                    {
                        blAudioScreen = true;
                    }
                    else
                    {
                        blAudioScreen = false;
                    }
                    break;
                case AreaModeType.FourCMode:                    // 4C画面の場合
                    if (selectPositon == 16)
                    {
                        blAudioScreen = true;
                    }
                    else
                    {
                        blAudioScreen = false;
                    }
                    break;
                case AreaModeType.FourDMode:                    // 4D画面の場合
                    if (selectPositon == 18)
                    {
                        blAudioScreen = true;
                    }
                    else
                    {
                        blAudioScreen = false;
                    }
                    break;
                default:
                    // 対象外の画面モード
                    blAudioScreen = false;
                    break;
            }

            // Applied after the switch so it overrides every layout, single-screen mode included.
            if (this._audioAreaStop != 0)
            {
                blAudioScreen = false;
            }
            return blAudioScreen;
        }
        #endregion

        #region SPEC : 2.7.5  動体検知枠の設定/複写

        #region SPEC : 2.7.5.8  動体検知枠の設定/複写

        /// <summary>
        /// 全て表示画像の動体枠を変更する
        /// </summary>

        private void ChangeAvmdSetting()
        {
            // Applies SetAvmdProperty to every control named "video" or "EvVideo" in every panel,
            // whatever its area.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Output, "ChangeAvmdSetting()");
            foreach (Control ctrParent in this.Controls)
            {
                if (ctrParent.Name.Equals("Panel"))
                {
                    IVideoActiveX activex = null;
                    foreach (Control ctr in ctrParent.Controls)
                    {
                        if (ctr.Name.Equals("video") || ctr.Name.Equals("EvVideo"))
                        {
                            activex = (IVideoActiveX)ctr;
                            SetAvmdProperty(activex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 動体検知枠設定
        /// </summary>

        private void SetAvmdProperty(IVideoActiveX iVideoActiveX)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Output, "SetAvmdProperty()");

            // EV mode wins when it is on (_evModeValid 1), the parent image count is within
            // _evModeScreenNumber and the control is not in sequence; VMREnable then becomes 2.
            if (_evModeValid == 1 && _parentimageCount <= this._evModeScreenNumber && iVideoActiveX.Sequence == false)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Output, "SetAvmdProperty() EVMode Start");
                iVideoActiveX.VMREnable = 2;
            }
            else
            {
                // Otherwise VMREnable is 4 only for draw mode 1 with at most 16 parent images on
                // one of the two mobile application types, and 0 in every other case. For example,
                // 25 parent images on a mobile live monitor with draw mode 1 gives 0.
                if (_drawmode == 1 && _parentimageCount <= 16
                    && (_monitor == AsLogicMain.AppType.AppTypeMobileIntegratedViewing
                        || _monitor == AsLogicMain.AppType.AppTypeMobileLiveMonitor))
                {
                    iVideoActiveX.VMREnable = 4;
                }
                else
                {
                    iVideoActiveX.VMREnable = 0;
                }
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.Output, "SetAvmdProperty() VMREnable=" + iVideoActiveX.VMREnable);

            // The motion-detection frame and trace lines are shown only while the parent image
            // count is within _avmdAreaMode; with _avmdAreaMode 4, for example, a 9-image layout
            // turns both off.
            if (_parentimageCount <= _avmdAreaMode)
            {
                iVideoActiveX.AvmdFrameValid = _avmdFrameValid;

                // _traceLineValid 1 enables trace lines by passing _traceLineTime as the value;
                // any other setting passes 0.
                if (_traceLineValid == 1)
                {
                    iVideoActiveX.TraceLineValid = _traceLineTime;
                }
                else
                {
                    iVideoActiveX.TraceLineValid = 0;
                }
                // Frame configs 1, 2 and 3 all receive the same category value.
                iVideoActiveX.SetAvmdFrameConfig(1, _avmdFrameConfigIdCategory);
                iVideoActiveX.SetAvmdFrameConfig(2, _avmdFrameConfigIdCategory);
                iVideoActiveX.SetAvmdFrameConfig(3, _avmdFrameConfigIdCategory);
            }
            else
            {
                // Beyond the limit both the frame display and trace lines are turned off, and no
                // frame configs are sent.
                iVideoActiveX.AvmdFrameValid = 0;
                iVideoActiveX.TraceLineValid = 0;
            }
        }

        #endregion

        #endregion
        #region face detect
        /// <summary>
        /// 【新規】SPEC : 3.5.4    指定エリア内の顔枠表示数
        /// </summary>
        private void ChangeFaceFrameSetting()
        {
            // Unlike ChangeAvmdSetting, only controls named "video" are updated; "EvVideo"
            // controls keep their face frame setting.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Output, "ChangeFaceFrameSetting()");
            foreach (Control ctrParent in this.Controls)
            {
                if (ctrParent.Name.Equals("Panel"))
                {
                    IVideoActiveX activex = null;
                    foreach (Control ctr in ctrParent.Controls)
                    {
                        if (ctr.Name.Equals("video"))
                        {
                            activex = (IVideoActiveX)ctr;
                            SetFaceFrameProperty(activex);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 顔枠表示制限判定ロジック
        /// </summary>
        private void SetFaceFrameProperty(IVideoActiveX iVideoActiveX)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Output, "SetFaceFrameProperty()");
            // The configured _faceFrameValid applies only with at most one parent image, no
            // electronic zoom and CroppingMode -1; any other combination sets the Fixed value.
            if (_parentimageCount <= 1 &&
                iVideoActiveX.ElectronicZoom == ElectronicZoomValue.NO &&
                CroppingComponent.Instance.CroppingMode == -1)
            {
                iVideoActiveX.FaceFrameValid = _faceFrameValid;
                APLog.Print("ImageAreaUC", APLog.LogLevel.Output, "SetFaceFrameProperty() FaceFrameValid = " + _faceFrameValid);
            }
            else
            {
                iVideoActiveX.FaceFrameValid = (int)FaceFrameValidContinuousTime.Fixed;
                APLog.Print("ImageAreaUC", APLog.LogLevel.Output, "SetFaceFrameProperty() FaceFrameValid = 0(Fixed)");
            }
        }
        #endregion

        #region SPEC : Enhance EV
        /// <summary>
        /// 全て表示画像のEVモードを変更する
        /// </summary>

        private void ChangeEvModeSetting()
        {
            // Same walk as ChangeFaceFrameSetting, limited to controls named "video".
            APLog.Print("ImageAreaUC", APLog.LogLevel.Output, "ChangeEvModeSetting()");
            foreach (Control ctrParent in this.Controls)
            {
                if (ctrParent.Name.Equals("Panel"))
                {
                    IVideoActiveX activex = null;
                    foreach (Control ctr in ctrParent.Controls)
                    {
                        if (ctr.Name.Equals("video"))
                        {
                            activex = (IVideoActiveX)ctr;
                            SetEvModeProperty(activex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// EVモード設定
        /// </summary>

        private void SetEvModeProperty(IVideoActiveX iVideoActiveX)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Output, "SetEvModeProperty()");

            // Same EV mode test as SetAvmdProperty, but without the draw-mode branch: outside EV
            // mode VMREnable is always 0, so this replaces a 4 set by SetAvmdProperty.
            if (_evModeValid == 1 && _parentimageCount <= this._evModeScreenNumber && !iVideoActiveX.Sequence)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Output, "SetAvmdProperty() EVMode Start");
                iVideoActiveX.VMREnable = 2;
            }
            else
            {
                iVideoActiveX.VMREnable = 0;
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.Output, "SetEvModeProperty() VMREnable=" + iVideoActiveX.VMREnable);
        }
        #endregion

        #region SPEC : 2.7.5.7 縮小/拡大の場合の動体検知枠の処理 3.5.4 指定エリア内の顔枠表示数
        /// <summary>
        /// 現在画像の特徴枠を消す
        /// </summary>

        private bool DeleteFaceFrameForResize()
        {
            //選択した映像のActiveXコントロールを取得する
            IVideoActiveX iVideoActiveX = GetIVideoActiveXOfSpecifiedArea(_selectPositon);

            //画像のActiveXが異常の場合は
            if (iVideoActiveX == null)
            {
                // Fails before touching the shape list, so nothing is removed when the selected
                // area has no video control.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Output, "DeleteFaceFrameForResize() GetIVideoActiveX ERROR");
                return false;
            }

            //検知結果の番号でループを行う
            for (int i = this._colShapeNumber.Count - 1; i >= 0; i--)
            {
                //カメラに特徴枠を削除させる
                if (iVideoActiveX.DeleteFaceFrame(this._colShapeNumber[i]) != 0)
                {
                    // The loop runs from the last index down so that RemoveAt(i) never shifts an
                    // entry not yet visited. On a failed delete the method returns at once and the
                    // entries at indices 0 to i stay in the list, so a later call tries them
                    // again; an empty list returns true immediately.
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Output, "DeleteFaceFrameForResize() DeleteFaceFrame ERROR");
                    return false;
                }
                //検知結果リストから削除する
                this._colShapeNumber.RemoveAt(i);
            }
            // True means every shape number was deleted and the list is now empty.
            return true;
        }

        #endregion



        #region SPEC : 3.5.2 ターゲット検知結果のオーバレイ処理
        #region 顔検知処理・コンストラクタ
        /// <summary>
        /// 顔認識処理の初期化処理
        /// </summary>
        public void FaceDetectInitialize()
        {
            //ConstantFileから表示枠数を取得する
            this._faceSelectFrameNumber = ConstantManager.Instance.GetAsInt("FaceSelectFrameNumber");
            // Out-of-range settings fall back rather than fail: a frame number outside 0 to 7
            // becomes 7.
            if (this._faceSelectFrameNumber < 0
                || this._faceSelectFrameNumber > 7)
            {
                this._faceSelectFrameNumber = 7;
            }
            //ConstantFileから検知間隔を取得する
            this._faceTrackInterval = ConstantManager.Instance.GetAsInt("FaceTrackInterval");
            // An interval outside 200 to 1000 becomes 200; a configured 1500, for example, is
            // replaced by 200, not limited to 1000.
            if (this._faceTrackInterval < 200 || this._faceTrackInterval > 1000)
            {
                this._faceTrackInterval = 200;
            }
            //ConstantFileから追尾時間を取得する
            this._faceTrackDuration = ConstantManager.Instance.GetAsInt("FaceTrackDuration");
            // A duration below 1000 or above MAX_FACE_TRACK_DURATION becomes
            // DEFAULT_FACE_TRACK_DURATION.
            if (this._faceTrackDuration < 1000 || this._faceTrackDuration > MAX_FACE_TRACK_DURATION)
            {
                this._faceTrackDuration = DEFAULT_FACE_TRACK_DURATION;
            }
            string faceImageThreshold = ConstantManager.Instance.GetAsString("FaceImageThreshold");

            this._faceImageThreshold = (float)Convert.ToDouble(faceImageThreshold, CultureInfo.InvariantCulture);
            if (this._faceImageThreshold < 0f || this._faceImageThreshold > 3f)
            {
                this._faceImageThreshold = 0f;
            }

            //顔検知結果リストを初期化する。
            this._colDetectResult = new Collection<DetectResultAsm>();
            //特徴枠作成依頼時の図形番号リストを初期化する
            this._colShapeNumber = new Collection<int>();
            //追尾検知結果を初期化する
            this._colTrackResult = new Collection<DetectResultAsm>();

            //追尾検知時間のタイマを初期化する
            this._timerFaceTrack = new Timer();
            // The tick handler is attached but no interval is set here; the timer stays stopped
            // until started elsewhere.
            this._timerFaceTrack.Tick += new EventHandler(this.tmrFaceTrack_Tick);
            this._timerFaceTrack.Stop();

            //追尾検知時間の計算用のタイマを初期化する
            this._stopWatch = new Stopwatch();
            // Reset leaves the stopwatch at zero and not running.
            this._stopWatch.Reset();
        }
        #endregion
        #endregion

        #region SPEC : 3.5.6 臨場感映像表示
        /// <summary>
        /// ビジビリティ機能管理タイマの初期化処理
        /// </summary>
        public void VisibilityEnhancementInitialize()
        {
            //設定環境依存
            this._timerVisibilityEnhancement = new Timer();
            // Ticks once a second once started; it is created stopped.
            this._timerVisibilityEnhancement.Tick += new EventHandler(_timerVisibilityEnhancement_Tick);
            this._timerVisibilityEnhancement.Interval = 1000;
            this._timerVisibilityEnhancement.Stop();

            // Each of the three parameter objects is created along with the container, so none of
            // them is null after this call.
            this._enhancementInfo = new EnhancementInfo();
            this._enhancementInfo.ParamSnow = new EnhancementInfoSnow();
            this._enhancementInfo.ParamDtcc = new EnhancementInfoDtcc();
            this._enhancementInfo.ParamFrmsyn = new EnhancementInfoFrmsyn();
        }
        #endregion
        #region SPEC : 2.4.3.2 画像上へ枠/32図形表示
        /// <summary>
        /// 枠・32図形表示の画像判断エリアを表示し直すタイマー初期化
        /// </summary>
        public void Draw4PtzFrameTimerInitialize()
        {
            // The null check makes repeated calls harmless: only the first creates the timer and
            // attaches the tick handler, so the handler is never attached twice.
            if (this._draw4PtzFrameTimer == null)
            {
                this._draw4PtzFrameTimer = new Timer();
                this._draw4PtzFrameTimer.Tick += new EventHandler(_draw4PtzFrameTimer_Tick);
                // Ticks every 500 ms once started; it is created stopped.
                this._draw4PtzFrameTimer.Interval = 500;
                this._draw4PtzFrameTimer.Stop();
            }
        }
        #endregion

        #region 全面ズームマーカー表示
        /// <summary>
        /// 全面ズーム開始時の処理を行う
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        private void MarkerOnStart(int areaNo)
        {
            //CameraScreen墜落事象避け
            tmrMarkerOff.Stop();
            
            // Stopping tmrMarkerOff first keeps a pending tick from an earlier zoom end from
            // firing during the new zoom. The marker is set up only when the image count is within
            // _markerModeArea, the area has a video control with AutoTrackSetting 1 and no
            // electronic zoom is active.
            if (this._imageCount <= this._markerModeArea)
            {
                //画像のActiveXを取得する
                IVideoActiveX iVideoActiveX = GetIVideoActiveXOfSpecifiedArea(areaNo);
                
                if (iVideoActiveX != null && iVideoActiveX.AutoTrackSetting == 1 &&
                    iVideoActiveX.ElectronicZoom == ElectronicZoomValue.NO)
                {
                    // Marker size depends on the layout's image count, and only 1, 4, 6, 9 and 16
                    // are accepted. For example, 9 images uses _markerSize9, while 12 images (when
                    // within _markerModeArea) throws.
                    switch (this._imageCount)
                    {
                        case 1:
                            iVideoActiveX.MarkerSize = _markerSize1;
                            break;
                        case 4:
                            iVideoActiveX.MarkerSize = _markerSize4;
                            break;
                        case 6:
                            iVideoActiveX.MarkerSize = _markerSize6;
                            break;
                        case 9:
                            iVideoActiveX.MarkerSize = _markerSize9;
                            break;
                        case 16:
                            iVideoActiveX.MarkerSize = _markerSize16;
                            break;
                        default:
                            //画数エラー。
                            throw new Exception("MarkerOnStart 画数エラー発生");
                    }
                    // 【WakameII連携仕様】「01:全面ズームマーカー表示（枠表示・黄）」を設定
                    iVideoActiveX.MarkerMode = (int)ElectronicZoomMarkerDisplay.ON_FRAMEYELLOW;

                    // Remembered so MarkerOnEnd can find the same area later.
                    this._markerOffAreaNo = areaNo;
                }
            }
        }

        /// <summary>
        /// 全面ズーム終了時の処理を行う
        /// </summary>
        private void MarkerOnEnd()
        {
            // Stop followed by Start restarts the countdown, so each zoom end waits a full
            // interval. The timer is started only when the recorded area still has a video control
            // showing the yellow frame marker.
            tmrMarkerOff.Stop();
            IVideoActiveX iVideoActiveX = GetIVideoActiveXOfSpecifiedArea(this._markerOffAreaNo);
            if (iVideoActiveX != null && iVideoActiveX.MarkerMode == (int)ElectronicZoomMarkerDisplay.ON_FRAMEYELLOW)
            {
                tmrMarkerOff.Start();
            }
        }
        #endregion
        #region SPEC : 3.5.5 感度制限機能
        /// <summary>
        /// Returns true only when the key exists and its text parses as an Int32: "12" gives true,
        /// while "12.5", "abc", a value beyond the int range or a missing key gives false.
        /// </summary>
        private bool CheckXMLIntDataExist(string xmlKeyName)
        {
            bool xmlKeyNameRet = ConstantManager.Instance.CheckKey(xmlKeyName);
            if (xmlKeyNameRet)
            {
                string xmlKeyNameValue = ConstantManager.Instance.GetAsString(xmlKeyName);
                int xmlKeyNameNum = 0;
                if (Int32.TryParse(xmlKeyNameValue, out xmlKeyNameNum))
                {
                    xmlKeyNameRet = true;
                }
                else
                {
                    xmlKeyNameRet = false;
                }
            }
            else
            {
                xmlKeyNameRet = false; 
            }
            return xmlKeyNameRet;
        }
        #endregion

        #region SPEC:3.1.3.2 MIC/EV連携機能の実装 
        /// <summary>
        /// エリア内の（パネル）リサイズ処理を行う
        /// </summary>
        private void ReSizeArea()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Output, "ReSizeArea()");
            foreach (Control ctlPanel in this.Controls)
            {
                if (ctlPanel.Name.Equals("Panel"))
                {
                    // The panel Tag becomes the area index through its text, so any tag whose
                    // ToString is an integer works; a non-numeric tag makes int.Parse throw.
                    int areaIdx = int.Parse(ctlPanel.Tag.ToString());
                    // Each panel is inset by 2 pixels on every side of its area rectangle: an area
                    // at (100, 50) of 320 by 240 gives a panel at (102, 52) of 316 by 236.
                    ctlPanel.Location = new Point(this._area[areaIdx].locationX + 2, this._area[areaIdx].locationY + 2);
                    ctlPanel.Size = new Size(this._area[areaIdx].width - 4, this._area[areaIdx].height - 4);
                    foreach (Control ctlActiveX in ctlPanel.Controls)
                    {
                        if (ctlActiveX.Name.Equals("video") || ctlActiveX.Name.Equals("EvVideo"))
                        {
                            int imgWidth = 0, imgHeight = 0, locationX, locationY;
                            if (this._imageInformation)
                            {
                                // With the information bar shown, the video size comes from
                                // CalculateRatioOfThreeFour for the panel width and the height
                                // left after INFOBAR_HIGHT and 4 more pixels.
                                this.CalculateRatioOfThreeFour(ctlPanel.Width, ctlPanel.Height - INFOBAR_HIGHT - 4, ref imgWidth, ref imgHeight);
                                // The video is centred horizontally: a 316-wide panel with a
                                // 300-wide image gives locationX 8.
                                if (ctlPanel.Width - imgWidth != 0)
                                {
                                    locationX = (ctlPanel.Width - imgWidth) / 2;
                                }
                                else
                                {
                                    locationX = 0;
                                }

                                if (ctlPanel.Height - imgHeight != 0)
                                {
                                    // Vertically the video is centred in the space left below the
                                    // bar and then shifted down by INFOBAR_HIGHT to start below
                                    // the bar region.
                                    locationY = (ctlPanel.Height - INFOBAR_HIGHT - imgHeight - 2) / 2 + INFOBAR_HIGHT;
                                }
                                else
                                {
                                    locationY = 0;
                                }
                            }
                            else
                            {
                                // Without the bar the video fills the whole panel from its
                                // top-left corner.
                                locationX = 0;
                                locationY = 0;
                                imgWidth = ctlPanel.Width;
                                imgHeight = ctlPanel.Height;
                            }
                            // Every path adds 2 pixels to the vertical position, so a full-panel
                            // video is placed at (0, 2).
                            ctlActiveX.Location = new Point(locationX, locationY + 2);
                            ctlActiveX.Size = new Size(imgWidth, imgHeight);
                            APLog.Print("ImageAreaUC", APLog.LogLevel.Output,
                                "ReSizeArea() No=" + areaIdx.ToString() + ", Panel.Location=" + ctlPanel.Location.ToString() + ", Panel.Size=" + ctlPanel.Size.ToString() + ", ActiveX.Location=" + ctlActiveX.Location.ToString() + ", ActiveX.Size=" + ctlActiveX.Size.ToString());
                        }
                    }
                }
            }
        }
        #endregion
    }
}
