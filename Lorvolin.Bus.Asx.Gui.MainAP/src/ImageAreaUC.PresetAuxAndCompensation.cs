/*
 * Turns operator actions on one display area into camera commands: luminosity, presets, AUX
 * outputs, digital zoom, drag-and-zoom, back focus, super dynamic, compensation, privacy mode and
 * SD recording. Most methods read the area's entry in _area, do nothing when its cameraID is 0,
 * and ask EquipmentManager for a named command object for the area's equipmentID. Only when that
 * query reports SUCCESS do they cast the object to the matching camera interface and send the
 * area's cameraCH with the action's arguments. Preset call, preset save and drag-and-zoom first
 * read the fish-eye receive and decode modes. In fish-eye crop playback they move the local crop
 * view, or refuse the save, instead of commanding the camera; otherwise they send only while
 * _playState is REALTIME_MODE. Digital zoom works on the area's video ActiveX object rather than
 * through EquipmentManager.
 */
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 画像描画領域クラス
    /// </summary>
    public partial class ImageAreaUC : System.Windows.Forms.UserControl
    {
        #region publicメソッド



        #region カメラ操作関連
        #region ルミ操作

        /// <summary>
        /// 操作ボタン押下時のカメラ輝度UP実行です
        /// </summary>
        /// <param name="areaNo"></param>
        public void OperatesCameraLuminosityUp(int areaNo)
        {
            APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.DEBUG, "OperatesCameraLuminosityUp() area=" + areaNo.ToString("d"));
            // The command is sent only for a non-zero cameraID; with 0 the method returns after
            // the debug log, with no error reported to the caller.
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                // The third argument is null for every query in this class. The status must be
                // SUCCESS before Command is read; any other status means nothing is sent.
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAIRIS, null);
                if (cmdInfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.SUCCESS)
                {
                    // A plain cast, so a command object that does not implement ICameraIris throws
                    // InvalidCastException here rather than being skipped.
                    Lorvolin.Bus.Asx.Logic.Equipments.ICameraIris commandOBJ = (Lorvolin.Bus.Asx.Logic.Equipments.ICameraIris)cmdInfo.Command;
                    // Open starts the luminosity change on the area's channel. It runs until
                    // OperatesCameraLuminosityEnd sends End for the same channel, so button press
                    // and release calls must be paired.
                    commandOBJ.Open(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }

        /// <summary>
        /// 操作ボタン解放時のカメラ輝度操作終了です
        /// </summary>
        /// <param name="areaNo"></param>
        public void OperatesCameraLuminosityEnd(int areaNo)
        {
            APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.DEBUG, "OperatesCameraLuminosityEnd() area=" + areaNo.ToString("d"));
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAIRIS, null);
                if (cmdInfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.SUCCESS)
                {
                    Lorvolin.Bus.Asx.Logic.Equipments.ICameraIris commandOBJ = (Lorvolin.Bus.Asx.Logic.Equipments.ICameraIris)cmdInfo.Command;
                    // End goes to the same channel that Open used. The query is repeated here
                    // rather than reusing the press-time object, so it works even if the press
                    // call found no command.
                    commandOBJ.End(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }
        #endregion

        #region プリセット操作
        /// <summary>
        /// 再生/リアルタイム再生状態の場合
        /// プリセットを呼び出す
        /// </summary>
        /// <param name="areaNo"></param>
        /// <param name="presetNo"></param>
        public void OperatesCameraPreset(int areaNo, int presetNo)
        {
            APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.DEBUG, "OperatesCameraPreset() area=" + areaNo + ", preset=" + presetNo);
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                // The preset command is queried before the fish-eye check, so even the local crop
                // path runs only when the equipment offers a preset command.
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPRESET, null);
                if (cmdInfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.SUCCESS)
                {
                    FishEyeReceiveModeType fisheyemode;
                    FishEyeDecodeModeType decodemode;
                    // Both modes come back through out parameters and drive the branch below. The
                    // decode mode also chooses between the one-panel and four-panel crop handling.
                    GetFishEyeMode(areaNo, out fisheyemode, out decodemode);
                    // Crop playback is when the receive mode is FishEye and the decode mode is
                    // FishEyeCrop1 or FishEyeCrop4. This branch never sends PresetSet and returns
                    // on every path, so the real-time camera command below is not reached.
                    if ((FishEyeReceiveModeType.FishEye == fisheyemode) && 
                        ((FishEyeDecodeModeType.FishEyeCrop1 == decodemode) ||
                        (FishEyeDecodeModeType.FishEyeCrop4 == decodemode)) )
                    {//魚眼クロップモード再生中の場合
                        //初期位置のみ
                        if (SetFishEyeCropSize(areaNo, decodemode))
                        {
                            // Reached only when SetFishEyeCropSize succeeded for the current
                            // decode mode. work_ret records whether the crop position could be
                            // applied, either from a pitching preset or from the default position.
                            bool work_ret = false;
                            // Preset 0 resets every crop panel to its initial position. Panel n is
                            // asked for preset n, so in four-panel mode panels 1 to 4 use presets
                            // 1 to 4.
                            if( 0 == presetNo )
                            {
                                if( FishEyeDecodeModeType.FishEyeCrop1 == decodemode )
                                {//1分割の場合
                                    // The pitching preset is tried first; the default position is
                                    // used only as a fallback when that call returns false.
                                    work_ret = SetFishEyeCropPitchingPreset( areaNo, 1, 1 );
                                    if( false == work_ret )
                                    {
                                        work_ret = SetFishEyeCropPosDefault( areaNo, 1, 1 );
                                    }
                                }
                                else if( FishEyeDecodeModeType.FishEyeCrop4 == decodemode )
                                {//4分割の場合
                                    bool work1_ret = false;
                                    bool work2_ret = false;
                                    bool work3_ret = false;
                                    bool work4_ret = false;
                                    // All four panels try their preset before any fallback runs,
                                    // and each fallback is attempted only for a panel whose preset
                                    // failed.
                                    work1_ret = SetFishEyeCropPitchingPreset( areaNo, 1, 1 );
                                    work2_ret = SetFishEyeCropPitchingPreset( areaNo, 2, 2 );
                                    work3_ret = SetFishEyeCropPitchingPreset( areaNo, 3, 3 );
                                    work4_ret = SetFishEyeCropPitchingPreset( areaNo, 4, 4 );
                                    if( false == work1_ret )
                                    {
                                        work1_ret = SetFishEyeCropPosDefault( areaNo, 1, 1 );
                                    }
                                    if( false == work2_ret )
                                    {
                                        work2_ret = SetFishEyeCropPosDefault( areaNo, 2, 2 );
                                    }
                                    if( false == work3_ret )
                                    {
                                        work3_ret = SetFishEyeCropPosDefault( areaNo, 3, 3 );
                                    }
                                    if( false == work4_ret )
                                    {
                                        work4_ret = SetFishEyeCropPosDefault( areaNo, 4, 4 );
                                    }
                                    // work_ret becomes true only when all four panels ended up
                                    // positioned. For example, if panel 3 fails both its preset
                                    // and its default, work_ret stays false and the method returns
                                    // before any mode is re-applied.
                                    if( work1_ret && work2_ret && work3_ret && work4_ret )
                                    {
                                        work_ret = true;
                                    }
                                }
                            }
                            else
                            {
                                // A non-zero preset applies only to the currently selected crop
                                // panel, _fishEyeCropNumber, instead of to every panel.
                                work_ret = SetFishEyeCropPitchingPreset( areaNo, presetNo, _fishEyeCropNumber );
                                if( false == work_ret )
                                {
                                    work_ret = SetFishEyeCropPosDefault( areaNo, presetNo, _fishEyeCropNumber );
                                }
                            }
                            // On failure the method returns before SetFishEyeDecodeMode and
                            // KeepFishEyeCropInfo run, so the decode mode and the stored crop
                            // coordinates are left unchanged.
                            if( false == work_ret )
                            {
                                return;
                            }
                            //再生配信の魚眼モードを再設定
                            SetFishEyeDecodeMode( areaNo, fisheyemode, decodemode );
                            //スレッドスリープ処理
                            System.Threading.Thread.Sleep(INFOBAR_RENEWCOUNT);
                            //魚眼クロップモード中の座標値を初期位置へ初期化
                            KeepFishEyeCropInfo( areaNo, true ); /* 通常カメラ配置書き直し処理中(0=>1)からの書き直し */
                            // Reached after the decode mode is re-applied, the calling thread
                            // sleeps for INFOBAR_RENEWCOUNT milliseconds and the crop coordinates
                            // are stored. That order, with the pause, comes before the saved
                            // coordinates are refreshed.
                            return;
                        }
                        // SetFishEyeCropSize failed, so nothing is repositioned and no camera
                        // command is sent.
                        return;
                    }
                    // Outside crop playback the preset goes to the camera only in REALTIME_MODE.
                    // Any other play state makes the call a no-op.
                    if (_playState == PlayStateType.REALTIME_MODE)
                    {
                        int command_ch = 0;
                        // This compares the receive mode with FishEyeReceiveModeType.FishEyeCrop4.
                        // When they match, the selected crop panel number is sent as the third
                        // argument; otherwise 0 is sent.
                        if( FishEyeReceiveModeType.FishEyeCrop4 == fisheyemode )
                        {
                            command_ch = _fishEyeCropNumber;
                        }
                        ICameraPresetSet commandOBJ = (ICameraPresetSet)cmdInfo.Command;
                        // The camera channel comes from the area's imageInfo and the preset number
                        // is passed through unchanged.
                        commandOBJ.PresetSet(_area[areaNo].imageInfo.cameraCH, presetNo, command_ch);
                    }
                }
            }
        }

        /// <summary>
        /// プリセット保存ボタン押下時のプリセット保存処理
        /// </summary>
        /// <param name="areaNo"></param>
        /// <param name="presetNo"></param>
        /// <param name="presetName"></param>
        /// <returns></returns>
        public object OperatesCameraPresetSave(int areaNo, int presetNo, string presetName)
        {
            APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.DEBUG, "OperatesCameraPresetSave() area=" + areaNo + ", preset=" + presetNo);

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                // Uses the preset-entry command, which is separate from the command used to recall
                // presets.
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPREENTRY, null);
                if (cmdInfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.SUCCESS)
                {
                    FishEyeReceiveModeType fisheyemode;
                    FishEyeDecodeModeType decodemode;
                    GetFishEyeMode(areaNo, out fisheyemode, out decodemode);
                    if( (FishEyeReceiveModeType.FishEye == fisheyemode) && 
                        ((FishEyeDecodeModeType.FishEyeCrop1 == decodemode) || 
                        (FishEyeDecodeModeType.FishEyeCrop4 == decodemode)) )
                    {//魚眼クロップモード再生中の場合
                        // Saving is refused during fish-eye crop playback. An error result with
                        // ERR_PRESET_ENTRY_STATUS is returned without contacting the camera, so
                        // the caller can tell this case apart from a null return.
                        PresetEntryInfoCommon ret = new PresetEntryInfoCommon();
                        ret.Result = PresetEntryResult.ERR_PRESET_ENTRY_STATUS;
                        return ret;
                    }
                    // As with recall, the entry is sent only in REALTIME_MODE. The crop panel
                    // number rides along only when the receive mode equals FishEyeCrop4.
                    if (_playState == PlayStateType.REALTIME_MODE)
                    {
                        int command_ch = 0;
                        if( FishEyeReceiveModeType.FishEyeCrop4 == fisheyemode )
                        {
                            command_ch = _fishEyeCropNumber;
                        }
                        ICameraPresetEntry commandOBJ = (ICameraPresetEntry)cmdInfo.Command;
                        // The command's return value is cast to PresetEntryInfoCommon and handed
                        // back as the method's object result.
                        PresetEntryInfoCommon ret = (PresetEntryInfoCommon)commandOBJ.PresetEntry(_area[areaNo].imageInfo.cameraCH, presetNo, command_ch, presetName);
                        return ret;
                    }
                }
            }
            // Null is returned when cameraID is 0, when the command query does not succeed, or
            // when the play state is not real-time. Callers must handle null as well as an error
            // result.
            return null;

        }

        /// <summary>
        /// カメラプリセット削除
        /// </summary>
        /// <param name="areaNo"></param>
        /// <param name="presetNo"></param>
        public void DeleteCameraPreset(int areaNo, int presetNo)
        {
            APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.DEBUG, "OperatesCameraPreset() area=" + areaNo + ", preset=" + presetNo);

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPREDELETE, null);
                if (cmdInfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.SUCCESS)
                {
                    // Deletion has no fish-eye or play-state check, so it is sent in any play
                    // state once the query succeeds.
                    ICameraPresetDelete commandOBJ = (ICameraPresetDelete)cmdInfo.Command;
                    commandOBJ.PresetDelete(_area[areaNo].imageInfo.cameraCH, presetNo);
                }
            }

        }


        /// <summary>
        /// プリセット連携実行処理
        /// </summary>
        /// <param name="equipmentID">装置ID</param>
        /// <param name="ch">チャンネル</param>
        /// <param name="presetNo">プリセット番号</param>
        public void OperatesPresetLinkage(int equipmentID, int ch, int presetNo)
        {
            // Takes an equipment ID and channel directly instead of an area. There is therefore no
            // cameraID check and no fish-eye handling.
            Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdInfo = EquipmentManager.Instance.QueryCommand(equipmentID, COMMANDNAME_CAMERAPRESET, null);
            if (cmdInfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.SUCCESS)
            {
                // Recall through linkage is also limited to REALTIME_MODE, and the crop panel
                // argument is always 0.
                if (_playState == PlayStateType.REALTIME_MODE)
                {
                    ICameraPresetSet commandOBJ = (ICameraPresetSet)cmdInfo.Command;
                    commandOBJ.PresetSet(ch, presetNo, 0);
                }
            }
        }

        #endregion


        #region AUX操作
        /// <summary>
        /// 操作ボタン押下時のカメラAUX
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="auxNo">AUX番号</param>
        public void OperatesCameraAuxOpen(int areaNo, int auxNo)
        {
            APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.DEBUG, "OperatesCameraAuxOpen() area=" + areaNo + ", aux=" + auxNo);
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUX, null);
                if (cmdInfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.SUCCESS)
                {
                    Lorvolin.Bus.Asx.Logic.Equipments.ICameraAux commandOBJ = (Lorvolin.Bus.Asx.Logic.Equipments.ICameraAux)cmdInfo.Command;
                    // On switches the given AUX output on the area's channel.
                    // OperatesCameraAuxClose sends the matching Off with the same auxNo.
                    commandOBJ.On(_area[areaNo].imageInfo.cameraCH, auxNo);
                }
            }
        }

        /// <summary>
        /// AUXクローズ
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="auxNo">AUX番号</param>
        public void OperatesCameraAuxClose(int areaNo, int auxNo)
        {
            APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.DEBUG, "OperatesCameraAuxClose() area=" + areaNo + ", aux=" + auxNo);
            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUX, null);
                if (cmdInfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.SUCCESS)
                {
                    Lorvolin.Bus.Asx.Logic.Equipments.ICameraAux commandOBJ = (Lorvolin.Bus.Asx.Logic.Equipments.ICameraAux)cmdInfo.Command;
                    // Off mirrors the On call in OperatesCameraAuxOpen; both query the same AUX
                    // command.
                    commandOBJ.Off(_area[areaNo].imageInfo.cameraCH, auxNo);
                }
            }
        }


        #endregion

        #region Digital Zoom操作
        /// <summary>
        /// Digital Zoom操作
        /// </summary>
        /// <param name="areaNo"></param>
        /// <param name="electronicZoomType"></param>
        public void OperatesCameraElectronicZoom(int areaNo, ElectronicZoomType electronicZoomType)
        {
            APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.DEBUG, "OperatesCameraElectronicZoom() area=" + areaNo.ToString("d"));
            // Zoom is applied to the area's video control itself. When no control is returned for
            // the area, the call does nothing.
            Lorvolin.Bus.Asx.FW.Equipments.IVideoActiveX elecZoomActiveX = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (elecZoomActiveX != null)
            {
                switch (electronicZoomType)
                {
                    case ElectronicZoomType.OneTimes:
                        // One-times zoom shows dot-by-dot instead when _dotBydot is 1 and the
                        // configured DotByDot_PanelNumber is at least _parentimageCount. For
                        // example, with a limit of 4, a 4-panel layout gets DotByDot = 1, while a
                        // 9-panel layout takes the normal reset path.
                        if (_dotBydot == 1 && ConstantManager.Instance.GetAsInt("DotByDot_PanelNumber") >= _parentimageCount)
                        {
                            elecZoomActiveX.DotByDot = 1;
                        }
                        else
                        {
                            elecZoomActiveX.ElectronicZoom = ElectronicZoomValue.NoZoom;

                            // Leaving zoom re-enables VMD only when drag zoom is enabled on the
                            // control. Every zoomed case sets VmdEnable to 0.
                            if (elecZoomActiveX.DragZoomEnable)
                            {
                                elecZoomActiveX.VmdEnable = 1;
                            }

                            // Face frames are restored in one of two ways: SetFaceFrameProperty
                            // when CheckFaceDetectCondition is false for the control's equipment,
                            // and DrawFaceFrame otherwise.
                            if (!CheckFaceDetectCondition(elecZoomActiveX.EquipmentId))
                            {
                                SetFaceFrameProperty(elecZoomActiveX);
                            }
                            else
                            {
                                DrawFaceFrame();
                            }
                        }
                        break;
                    case ElectronicZoomType.TwoTimes:
                        // Each zoomed level turns off VMD and face frames and then calls MarkerOff
                        // to clear any face markers already drawn. The one-times path is what
                        // brings them back.
                        elecZoomActiveX.VmdEnable = 0;
                        elecZoomActiveX.ElectronicZoom = ElectronicZoomValue.TwoTimes;
                        elecZoomActiveX.FaceFrameValid = 0;
                        // 顔フレーム符号を一旦消去
                        MarkerOff();
                        break;
                    case ElectronicZoomType.FourTimes:
                        elecZoomActiveX.VmdEnable = 0;
                        elecZoomActiveX.ElectronicZoom = ElectronicZoomValue.FourTimes;
                        elecZoomActiveX.FaceFrameValid = 0;
                        // 顔フレーム符号を一旦消去
                        MarkerOff();
                        break;
                    case ElectronicZoomType.EightTimes:
                        elecZoomActiveX.VmdEnable = 0;
                        elecZoomActiveX.ElectronicZoom = ElectronicZoomValue.EightTimes;
                        elecZoomActiveX.FaceFrameValid = 0;
                        // 顔フレーム符号を一旦消去
                        MarkerOff();
                        break;
                    // Any other zoom type leaves the control unchanged.
                    default:
                        break;
                }
            }
        }
        #endregion

        #region ドラッグアンドズーム

        /// <summary>
        /// ドラッグアンドズーム
        /// </summary>
        /// <param name="areaNo"></param>
        /// <param name="sx"></param>
        /// <param name="sy"></param>
        /// <param name="ex"></param>
        /// <param name="ey"></param>
        public void DragAndZoom(int areaNo, int sx, int sy, int ex, int ey)
        {
            APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.DEBUG, "DragAndZoom() area=" + areaNo);

            // Unlike most methods here there is no cameraID check; the pan/tilt query is made for
            // the area's equipment directly.
            Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPANTILT, null);
            if (cmdInfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.SUCCESS)
            {
                FishEyeReceiveModeType fisheyemode;
                FishEyeDecodeModeType decodemode;
                GetFishEyeMode(areaNo, out fisheyemode, out decodemode);
                if( (FishEyeReceiveModeType.FishEye == fisheyemode) && 
                    ((FishEyeDecodeModeType.FishEyeCrop1 == decodemode) || 
                    (FishEyeDecodeModeType.FishEyeCrop4 == decodemode)) )
                {//魚眼クロップモード再生中の場合
                    int pos_h = 0, pos_v = 0;
                    double zoom = 0.0;
                    int crop_width = 0, crop_height = 0;
                    int view_width = 0, view_height = 0;
                    // The current crop position, zoom, crop size and view size are read first. If
                    // they cannot be read, the drag is ignored.
                    if( false == GetFishEyeCropPosCommon( areaNo, _fishEyeCropNumber, out pos_h, out pos_v, out zoom, out crop_width, out crop_height, out view_width, out view_height ) )
                    {
                        return;
                    }

                    //魚眼user_area座標変換の高さ幅を固定化し座標取得時に取得した画面サイズから表示位置に座標を変更
                    int area_width  = 640;
                    // Drag coordinates are taken as lying on a fixed 640 by 480 area and are
                    // rescaled to the crop size below.
                    int area_height = 480;
                    //---------------------------------------------
                    sx = sx * crop_width  / area_width;
                    // Multiplication happens before integer division. For example, with a crop of
                    // 1280 by 960, sx 320 becomes 640 and sy 240 becomes 480.
                    sy = sy * crop_height / area_height;
                    ex = ex * crop_width  / area_width;
                    ey = ey * crop_height / area_height;

                    //座標サイズ変換処理
                    //横
                    int work_width  = ex - sx;
                    //高
                    int work_height = ey - sy;
                    //変換結果の中心座標
                    //横
                    int center_width  = work_width  / 2 + sx;
                    //高
                    int center_height = work_height / 2 + sy;

                    //ズーム率計算の根拠となる幅座標
                    int addsize_width  = 0;
                    // The reference size for the zoom ratio is the whole crop in one-panel mode
                    // and half the crop in four-panel mode, since each panel then covers a
                    // quarter.
                    int addsize_height = 0;
                    if( FishEyeDecodeModeType.FishEyeCrop1 == decodemode )
                    {//1分割の場合
                        addsize_width  = crop_width;
                        addsize_height = crop_height;
                    }
                    else
                    {//4分割の場合
                        addsize_width  = crop_width  / 2;
                        addsize_height = crop_height / 2;
                    }

                    //ズーム率計算
                    if( work_width > work_height )
                    {//幅GT高
                        // The current zoom is scaled by the reference size over the dragged size
                        // along the longer side of the selection. For example, in one-panel mode
                        // with a 1280-wide crop, a selection 320 wide and 200 high multiplies the
                        // zoom by 4.
                        zoom *= (double)addsize_width / (double)work_width;
                    }
                    else
                    {//幅LT高
                        zoom *= (double)addsize_height / (double)work_height;
                    }

                    // The crop is re-centred on the middle of the rescaled selection with the new
                    // zoom, for the selected crop panel only.
                    bool work_ret = SetFishEyeCropPosAndZoom( areaNo, _fishEyeCropNumber, center_width, center_height, zoom, false );
                    // The crop coordinates are stored only when the new position was accepted. On
                    // failure the previously stored values are left as they were.
                    if( false != work_ret )
                    {//応答確認成功
                        //魚眼クロップモード中の座標値を応答座標値へ更新する
                        KeepFishEyeCropInfo( areaNo, true ); /* 通常カメラ配置書き直し処理中(0=>1)からの書き直し */
                    }
                    // Crop playback never sends a camera drag-and-zoom, whether or not the
                    // repositioning succeeded.
                    return;
                }
                // Outside crop playback the original drag coordinates go to the camera unscaled,
                // and only in REALTIME_MODE.
                if (_playState == PlayStateType.REALTIME_MODE)
                {
                    Lorvolin.Bus.Asx.Logic.Equipments.ICameraPanTilt commandOBJ = (Lorvolin.Bus.Asx.Logic.Equipments.ICameraPanTilt)cmdInfo.Command;
                    commandOBJ.DragAndZoom(_area[areaNo].imageInfo.cameraCH, sx, sy, ex, ey);
                }
            }
        }
        #endregion

        #region 自動Back Focus操作

        /// <summary>
        /// カメラ自動BackFocus
        /// </summary>
        /// <param name="areaNo"></param>
        public void OperatesCameraAutoBackFocus(int areaNo)
        {
            APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.DEBUG, "OperatesCameraAutoBackFocus() area=" + areaNo.ToString("d"));

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAAUTOBACKFOCUS, null);
                if (cmdInfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.SUCCESS)
                {
                    Lorvolin.Bus.Asx.Logic.Equipments.ICameraAutoBackFocus commandOBJ = (Lorvolin.Bus.Asx.Logic.Equipments.ICameraAutoBackFocus)cmdInfo.Command;
                    // Sends the back-focus request for the area's channel only; no other argument
                    // is passed.
                    commandOBJ.CameraAutoBackFocus(_area[areaNo].imageInfo.cameraCH);
                }
            }
        }

        #endregion


        #region スーパーダイナミック

        /// <summary>
        /// カメラ画像統合モード(ON)
        /// </summary>
        /// <param name="areaNo"></param>
        public void OperatesCameraSuperDynamicON(int areaNo)
        {
            APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.DEBUG, "OperatesCameraSuperDynamicON() area=" + areaNo.ToString("d"));

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERASUPERDYNAMIC, null);
                if (cmdInfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.SUCCESS)
                {
                    Lorvolin.Bus.Asx.Logic.Equipments.ICameraSuperDynamic commandOBJ = (Lorvolin.Bus.Asx.Logic.Equipments.ICameraSuperDynamic)cmdInfo.Command;
                    // On and off share one command object. The second argument selects the state:
                    // 1 here and 0 in OperatesCameraSuperDynamicOFF.
                    commandOBJ.CameraSuperDynamic(_area[areaNo].imageInfo.cameraCH, 1);
                }
            }
        }

        /// <summary>
        /// カメラ画像統合モード(OFF)
        /// </summary>
        /// <param name="areaNo"></param>
        public void OperatesCameraSuperDynamicOFF(int areaNo)
        {
            APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.DEBUG, "OperatesCameraSuperDynamicOFF() area=" + areaNo.ToString("d"));

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERASUPERDYNAMIC, null);
                if (cmdInfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.SUCCESS)
                {
                    Lorvolin.Bus.Asx.Logic.Equipments.ICameraSuperDynamic commandOBJ = (Lorvolin.Bus.Asx.Logic.Equipments.ICameraSuperDynamic)cmdInfo.Command;
                    // 0 turns the mode off on the same channel that OperatesCameraSuperDynamicON
                    // used.
                    commandOBJ.CameraSuperDynamic(_area[areaNo].imageInfo.cameraCH, 0);
                }
            }
        }

        #endregion


        #region 画像補正

        /// <summary>
        /// カメラ補正ON
        /// </summary>
        /// <param name="areaNo"></param>
        public void OperatesCameraCompensationOn(int areaNo, string compensationValue)
        {
            APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.DEBUG, "OperatesCameraCompensationOn() area=" + areaNo.ToString("d"));

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERACOMPENSATION, null);
                if (cmdInfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.SUCCESS)
                {
                    Lorvolin.Bus.Asx.Logic.Equipments.ICameraCompensation commandOBJ = (Lorvolin.Bus.Asx.Logic.Equipments.ICameraCompensation)cmdInfo.Command;
                    // All three compensation methods use one command. The second argument selects
                    // the action: 1 for on, 0 for off and -1 for setting the value.
                    // compensationValue is passed through unchanged.
                    commandOBJ.CameraCompensation(_area[areaNo].imageInfo.cameraCH, 1, compensationValue);
                }
            }
        }

        /// <summary>
        /// カメラ補正OFF
        /// </summary>
        /// <param name="areaNo"></param>
        public void OperatesCameraCompensationOff(int areaNo, string compensationValue)
        {
            APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.DEBUG, "OperatesCameraCompensationOff() area=" + areaNo.ToString("d"));

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERACOMPENSATION, null);
                if (cmdInfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.SUCCESS)
                {
                    Lorvolin.Bus.Asx.Logic.Equipments.ICameraCompensation commandOBJ = (Lorvolin.Bus.Asx.Logic.Equipments.ICameraCompensation)cmdInfo.Command;
                    // 0 selects off. The value string is still forwarded, as it is in the on call.
                    commandOBJ.CameraCompensation(_area[areaNo].imageInfo.cameraCH, 0, compensationValue);
                }
            }
        }

        /// <summary>
        /// カメラ補正値設定
        /// </summary>
        /// <param name="areaNo"></param>
        public void OperatesCameraSetCompensationValue(int areaNo, string compensationValue)
        {
            APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.DEBUG, "OperatesCameraSetCompensationValue() area=" + areaNo.ToString("d"));

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERACOMPENSATION, null);
                if (cmdInfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.SUCCESS)
                {
                    Lorvolin.Bus.Asx.Logic.Equipments.ICameraCompensation commandOBJ = (Lorvolin.Bus.Asx.Logic.Equipments.ICameraCompensation)cmdInfo.Command;
                    // -1 asks for only the value to be set, without switching compensation on or
                    // off.
                    commandOBJ.CameraCompensation(_area[areaNo].imageInfo.cameraCH, -1, compensationValue);
                }
            }
        }

        #endregion


        #region プライバシーモード

        /// <summary>
        /// プライバシーモードON
        /// </summary>
        /// <param name="areaNo"></param>
        public void OperatesCameraPrivacyModeOn(int areaNo)
        {
            APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.DEBUG, "OperatesCameraPrivacyModeOn() area=" + areaNo.ToString("d"));

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPRIVACYMODE, null);
                if (cmdInfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.SUCCESS)
                {
                    Lorvolin.Bus.Asx.Logic.Equipments.ICameraPrivacyMode commandOBJ = (Lorvolin.Bus.Asx.Logic.Equipments.ICameraPrivacyMode)cmdInfo.Command;
                    // The mode is passed as the text "on"; OperatesCameraPrivacyModeOff sends
                    // "off" through the same command.
                    commandOBJ.CameraPrivacyMode(_area[areaNo].imageInfo.cameraCH, "on");
                }
            }
        }

        /// <summary>
        /// プライバシーモードOFF
        /// </summary>
        /// <param name="areaNo"></param>
        public void OperatesCameraPrivacyModeOff(int areaNo)
        {
            APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.DEBUG, "OperatesCameraPrivacyModeOff() area=" + areaNo.ToString("d"));

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_CAMERAPRIVACYMODE, null);
                if (cmdInfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.SUCCESS)
                {
                    Lorvolin.Bus.Asx.Logic.Equipments.ICameraPrivacyMode commandOBJ = (Lorvolin.Bus.Asx.Logic.Equipments.ICameraPrivacyMode)cmdInfo.Command;
                    // "off" pairs with the "on" sent by OperatesCameraPrivacyModeOn.
                    commandOBJ.CameraPrivacyMode(_area[areaNo].imageInfo.cameraCH, "off");
                }
            }
        }

        #endregion


        #region SD記録

        /// <summary>
        /// カメラSD記録開始
        /// </summary>
        /// <param name="areaNo"></param>
        public void OperatesCameraSDRedcordingStart(int areaNo)
        {
            APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.DEBUG, "OperatesCameraSDRedcordingStart() area=" + areaNo.ToString("d"));

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_SDRECORDING, null);
                if (cmdInfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.SUCCESS)
                {
                    Lorvolin.Bus.Asx.Logic.Equipments.ICameraSDRecording commandOBJ = (Lorvolin.Bus.Asx.Logic.Equipments.ICameraSDRecording)cmdInfo.Command;
                    // Recording is started by the text "start"; the stop method sends "end", not
                    // "stop".
                    commandOBJ.CameraSDRecording(_area[areaNo].imageInfo.cameraCH, "start");
                }
            }
        }

        /// <summary>
        /// カメラSD記録停止
        /// </summary>
        /// <param name="areaNo"></param>
        public void OperatesCameraSDRedcordingStop(int areaNo)
        {
            APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.DEBUG, "OperatesCameraSDRedcordingStop() area=" + areaNo.ToString("d"));

            if (_area[areaNo].imageInfo.cameraID != 0)
            {
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdInfo = EquipmentManager.Instance.QueryCommand(_area[areaNo].imageInfo.equipmentID, COMMANDNAME_SDRECORDING, null);
                if (cmdInfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.SUCCESS)
                {
                    Lorvolin.Bus.Asx.Logic.Equipments.ICameraSDRecording commandOBJ = (Lorvolin.Bus.Asx.Logic.Equipments.ICameraSDRecording)cmdInfo.Command;
                    // Stopping sends "end" through the same SD recording command that the start
                    // method used.
                    commandOBJ.CameraSDRecording(_area[areaNo].imageInfo.cameraCH, "end");
                }
            }
        }
        #endregion
        #endregion

        #endregion
    }
}
