/*
 * Maps a side of the screen and a frame index to an area number, stores the selection and alarm
 * frames drawn around the screen, reads marker, right-click and auto-track state from an area's
 * video control, and drives fisheye crop changes. Each per-area query goes through
 * GetIVideoActiveXOfSpecifiedArea and falls back to 0 or false when that returns null. Changing
 * the fisheye decode mode runs in a fixed order. It checks the current receive and decode modes,
 * then sets the crop size. It places each crop window from a saved position, then a camera preset,
 * then a computed default. Only when placement succeeds does it update the decode mode, repaint,
 * wait and keep the crop info. The private placement helpers report failure as false, for example
 * when the control is missing, the view size is not positive or a control call returns non-zero.
 */
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class ImageAreaUC : UserControl
    {
#region << Public method >>
        /// <summary>
        /// 指定位置の周囲の色枠表示領域番号を返す
        /// </summary>
        /// <param name="areaMode">エリアモード</param>
        /// <param name="side">サイドフレーム 0=上 1=下 2=左 3=右</param>
        /// <param name="aroundFrameNo">周囲枠番号</param>
        /// <returns>表示対象エリア番号、取得できない場合は-1</returns>
        public int areaModeToSetAroundFrameAreaNo(AreaModeType areaMode, int side, int aroundFrameNo)
        {
            // Stays -1 when the side is not 0-3, the mode has no case for that side, or
            // aroundFrameNo is outside the range the mode allows.
            int areaNo = -1;

            // The arithmetic below treats area numbers as row * 8 + column. Top frames are row 0,
            // bottom frames add the base of the last row, left frames are column 0 of each row,
            // and right frames add the last column. Example: TwentyFiveMode bottom frame 2 gives 2
            // + 32 = 34, and right frame 3 gives 3 * 8 + 4 = 28.
            switch (side)
            {
                case 0: // 上
                    // Top side: the frame index is a column in row 0, so it is returned unchanged
                    // once it is within the mode's column count.
                    switch (areaMode)
                    {
                        case AreaModeType.OneMode:
                            // OneMode only rejects negative values; any non-negative index is
                            // returned as it is, with no upper limit.
                            if (aroundFrameNo >= 0)
                            {
                                areaNo = aroundFrameNo;
                            }
                            break;
                        case AreaModeType.FourAMode:
                        case AreaModeType.FourBMode:
                        case AreaModeType.FourCMode:
                        case AreaModeType.FourDMode:
                        case AreaModeType.SixAMode:
                            // Example: FourAMode top frame 1 returns area 1, while top frame 2 is
                            // out of range and leaves -1.
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 1)
                            {
                                areaNo = aroundFrameNo;
                            }
                            break;
                        case AreaModeType.SixBMode:
                        case AreaModeType.NineMode:
                        case AreaModeType.TwelveAMode:
                        case AreaModeType.ThreeAMode:
                        case AreaModeType.ThreeBMode:
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 2)
                            {
                                areaNo = aroundFrameNo;
                            }
                            break;
                        // Four-column layouts accept top indices 0-3, so frame 3 returns area 3.
                        case AreaModeType.TwelveBMode:
                        case AreaModeType.SixteenMode:
                        case AreaModeType.SevenMode:
                        case AreaModeType.TenMode:
                        case AreaModeType.ThirteenMode:
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 3)
                            {
                                areaNo = aroundFrameNo;
                            }
                            break;
                        // Top ranges grow by one column for each larger grid: 25 areas allow 0-4,
                        // 36 allow 0-5, 49 allow 0-6 and 64 allow 0-7.
                        case AreaModeType.TwentyFiveMode:
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 4)
                            {
                                areaNo = aroundFrameNo;
                            }
                            break;
                        case AreaModeType.ThirtySixMode:
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 5)
                            {
                                areaNo = aroundFrameNo;
                            }
                            break;
                        case AreaModeType.FortyNineMode:
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 6)
                            {
                                areaNo = aroundFrameNo;
                            }
                            break;
                        case AreaModeType.SixtyFourMode:
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 7)
                            {
                                areaNo = aroundFrameNo;
                            }
                            break;
                    }
                    break;
                case 1: // 下
                    // Bottom side: the index is shifted by the number of the first area in the
                    // mode's last row, which is 8 times that row's index.
                    switch (areaMode)
                    {
                        case AreaModeType.OneMode:
                            if (aroundFrameNo >= 0)
                            {
                                areaNo = aroundFrameNo;
                            }
                            break;
                        case AreaModeType.FourAMode:
                        case AreaModeType.FourBMode:
                        case AreaModeType.FourCMode:
                        case AreaModeType.FourDMode:
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 1)
                            {
                                // Example: frame 1 in a four-area mode gives 1 + 8 = 9, the second
                                // area of row 1.
                                areaNo = aroundFrameNo + 8;
                            }
                            break;
                        case AreaModeType.SixAMode:
                            // SixAMode takes its bottom row base from row 2, so frame 0 maps to 16
                            // and frame 1 to 17.
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 1)
                            {
                                areaNo = aroundFrameNo + 16;
                            }
                            break;
                        case AreaModeType.SixBMode:
                        case AreaModeType.ThreeAMode:
                        case AreaModeType.ThreeBMode:
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 2)
                            {
                                areaNo = aroundFrameNo + 8;
                            }
                            break;
                        case AreaModeType.NineMode:
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 2)
                            {
                                areaNo = aroundFrameNo + 16;
                            }
                            break;
                        case AreaModeType.TwelveAMode:
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 2)
                            {
                                // Example: TwelveAMode bottom frame 2 gives 2 + 24 = 26.
                                areaNo = aroundFrameNo + 24;
                            }
                            break;
                        case AreaModeType.TwelveBMode:
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 3)
                            {
                                // TwelveBMode bottom frames 0-3 map to areas 16-19.
                                areaNo = aroundFrameNo + 16;
                            }
                            break;
                        case AreaModeType.SixteenMode:
                        case AreaModeType.SevenMode:
                        case AreaModeType.TenMode:
                        case AreaModeType.ThirteenMode:
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 3)
                            {
                                areaNo = aroundFrameNo + 24;
                            }
                            break;
                        case AreaModeType.TwentyFiveMode:
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 4)
                            {
                                areaNo = aroundFrameNo + 32;
                            }
                            break;
                        case AreaModeType.ThirtySixMode:
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 5)
                            {
                                areaNo = aroundFrameNo + 40;
                            }
                            break;
                        case AreaModeType.FortyNineMode:
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 6)
                            {
                                areaNo = aroundFrameNo + 48;
                            }
                            break;
                        case AreaModeType.SixtyFourMode:
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 7)
                            {
                                // Frame 7 in SixtyFourMode gives 7 + 56 = 63, the highest number
                                // this method returns outside OneMode.
                                areaNo = aroundFrameNo + 56;
                            }
                            break;
                    }
                    break;
                case 2: // 左
                    // Left side: the index is a row, so the area is the first column of that row,
                    // aroundFrameNo * 8.
                    switch (areaMode)
                    {
                        case AreaModeType.OneMode:
                            if (aroundFrameNo >= 0)
                            {
                                areaNo = aroundFrameNo;
                            }
                            break;
                        case AreaModeType.FourAMode:
                        case AreaModeType.FourBMode:
                        case AreaModeType.FourCMode:
                        case AreaModeType.FourDMode:
                        case AreaModeType.SixBMode:
                        case AreaModeType.ThreeAMode:
                        case AreaModeType.ThreeBMode:
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 1)
                            {
                                // Example: frame 1 gives 8, the first area of row 1; frame 0 gives
                                // 0, the same area as top frame 0.
                                areaNo = aroundFrameNo * 8;
                            }
                            break;
                        case AreaModeType.SixAMode:
                        case AreaModeType.NineMode:
                        case AreaModeType.TwelveBMode:
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 2)
                            {
                                areaNo = aroundFrameNo * 8;
                            }
                            break;
                        case AreaModeType.TwelveAMode:
                        case AreaModeType.SixteenMode:
                        case AreaModeType.SevenMode:
                        case AreaModeType.TenMode:
                        case AreaModeType.ThirteenMode:
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 3)
                            {
                                areaNo = aroundFrameNo * 8;
                            }
                            break;
                        case AreaModeType.TwentyFiveMode:
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 4)
                            {
                                areaNo = aroundFrameNo * 8;
                            }
                            break;
                        case AreaModeType.ThirtySixMode:
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 5)
                            {
                                areaNo = aroundFrameNo * 8;
                            }
                            break;
                        case AreaModeType.FortyNineMode:
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 6)
                            {
                                areaNo = aroundFrameNo * 8;
                            }
                            break;
                        case AreaModeType.SixtyFourMode:
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 7)
                            {
                                areaNo = aroundFrameNo * 8;
                            }
                            break;
                    }
                    break;
                case 3: // 右
                    // Right side: the index is a row, and the added constant is the mode's last
                    // column, giving aroundFrameNo * 8 + lastColumn.
                    switch (areaMode)
                    {
                        case AreaModeType.OneMode:
                            if (aroundFrameNo >= 0)
                            {
                                areaNo = aroundFrameNo;
                            }
                            break;
                        case AreaModeType.FourAMode:
                        case AreaModeType.FourBMode:
                        case AreaModeType.FourCMode:
                        case AreaModeType.FourDMode:
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 1)
                            {
                                // Example: frame 1 in a four-area mode gives 1 * 8 + 1 = 9.
                                areaNo = aroundFrameNo * 8 + 1;
                            }
                            break;
                        case AreaModeType.SixAMode:
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 2)
                            {
                                // SixAMode accepts rows 0-2 with column 1, so frame 2 gives 2 * 8
                                // + 1 = 17.
                                areaNo = aroundFrameNo * 8 + 1;
                            }
                            break;
                        case AreaModeType.SixBMode:
                        case AreaModeType.ThreeAMode:
                        case AreaModeType.ThreeBMode:
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 1)
                            {
                                areaNo = aroundFrameNo * 8 + 2;
                            }
                            break;
                        case AreaModeType.NineMode:
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 2)
                            {
                                areaNo = aroundFrameNo * 8 + 2;
                            }
                            break;
                        case AreaModeType.TwelveAMode:
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 3)
                            {
                                areaNo = aroundFrameNo * 8 + 2;
                            }
                            break;
                        case AreaModeType.TwelveBMode:
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 2)
                            {
                                // TwelveBMode right frames stop at row 2, so frame 2 gives 2 * 8 +
                                // 3 = 19.
                                areaNo = aroundFrameNo * 8 + 3;
                            }
                            break;
                        case AreaModeType.SixteenMode:
                        case AreaModeType.SevenMode:
                        case AreaModeType.TenMode:
                        case AreaModeType.ThirteenMode:
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 3)
                            {
                                areaNo = aroundFrameNo * 8 + 3;
                            }
                            break;
                        case AreaModeType.TwentyFiveMode:
                            // For 25 areas the last column is 4, so frame 4 gives 4 * 8 + 4 = 36.
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 4)
                            {
                                areaNo = aroundFrameNo * 8 + 4;
                            }
                            break;
                        case AreaModeType.ThirtySixMode:
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 5)
                            {
                                areaNo = aroundFrameNo * 8 + 5;
                            }
                            break;
                        case AreaModeType.FortyNineMode:
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 6)
                            {
                                areaNo = aroundFrameNo * 8 + 6;
                            }
                            break;
                        case AreaModeType.SixtyFourMode:
                            if (aroundFrameNo >= 0 && aroundFrameNo <= 7)
                            {
                                // Example: frame 7 gives 7 * 8 + 7 = 63.
                                areaNo = aroundFrameNo * 8 + 7;
                            }
                            break;
                    }
                    break;
            }
            // Callers must treat -1 as "no area for this combination" rather than as an index.
            return areaNo;
        }

        /// <summary>
        /// 画面周りの枠を表示する
        /// </summary>
        /// <param name="side">サイドフレーム 0=上 1=下 2=左 3=右</param>
        /// <param name="position">エリア位置(0～7)</param>
        /// <param name="color">色</param>
        /// <param name="effect">有効・無効</param>
        /// <param name="type">0=選択枠, 1=アラーム枠</param>
        /// <returns>True=設定した;False=設定しなかった</returns>
        public bool SetAroundFrame(int side, int position, uint color, bool effect, int type)
        {
            // Stays false when the position is outside the range for the frame type or the side is
            // unknown.
            bool result = false;

            // Type 0 keeps a single selection frame as a side and index pair. Any other type value
            // goes to the per-side arrays, which hold a color and an on/off flag for each slot.
            if (type == 0)
            {
                // 選択枠
                if (side < 4 && position < 8)
                {
                    if (effect)
                    {
                        // Only one selection frame is held at a time, so setting a new one
                        // replaces the previous side and index.
                        _aroundSelFrameSide = side;
                        _aroundSelFrameNo = position;
                    }
                    else
                    {
                        // Clearing stores -1 in both fields. It clears whatever is held, whatever
                        // side and position were passed, as long as they pass the range check
                        // above.
                        _aroundSelFrameSide = -1;
                        _aroundSelFrameNo = -1;
                    }

                    result = true;
                }
            }
            else
            {
                // Each side has its own array, and that array's length limits the position, in
                // place of the fixed 8 used for the selection frame.
                switch (side)
                {
                    case 0: // 上
                        if (position < _upperAroundFrame.Length)
                        {
                            // Writes both values of the indexed slot. An unknown side falls to
                            // default and changes nothing.
                            _upperAroundFrame[position].color = color;
                            _upperAroundFrame[position].effect = effect;
                            result = true;
                        }
                        break;
                    case 1: // 下
                        if (position < _lowerAroundFrame.Length)
                        {
                            _lowerAroundFrame[position].color = color;
                            _lowerAroundFrame[position].effect = effect;
                            result = true;
                        }
                        break;
                    case 2: // 左
                        if (position < _leftAroundFrame.Length)
                        {
                            _leftAroundFrame[position].color = color;
                            _leftAroundFrame[position].effect = effect;
                            result = true;
                        }
                        break;
                    case 3: // 右
                        if (position < _rightAroundFrame.Length)
                        {
                            _rightAroundFrame[position].color = color;
                            _rightAroundFrame[position].effect = effect;
                            result = true;
                        }
                        break;
                    default:
                        break;
                }
            }

            // Refresh runs even when nothing was stored, so the control repaints on every call,
            // failed ones included.
            Refresh();
            return result;
        }

        /// <summary>
        /// 指定したエリアで表示されてるのが、ライブ映像かつ、レコードされている映像だった場合のマーカーモードを取得する
        /// </summary>
        /// <param name="areaNo"></param>
        /// <returns></returns>
        public int GetMarkerMode(int areaNo)
        {
            // Returns 0 when the area has no video control, the same value MarkerOff writes to
            // switch the marker off.
            int markerMode = 0;

            // The lookup uses the specified area.
            IVideoActiveX videoActXObj = GetIVideoActiveXOfSpecifiedArea(areaNo);

            if (videoActXObj != null)
            {
                markerMode = videoActXObj.MarkerMode;
            }
            
            return markerMode;
        }

        /// <summary>
        /// 右クリックしているかどうかを調べる
        /// </summary>
        /// <returns>True=右クリック状態;False=それ以外</returns>
        public bool GetRightClickOnDrawingArea()
        {
            // Looks at the currently selected area (_selectPositon) rather than taking an area
            // number, and gives false when that area has no video control.
            bool rt = false;

            IVideoActiveX videoActXObj = GetIVideoActiveXOfSpecifiedArea(_selectPositon);

            if (videoActXObj != null)
            {
                rt = videoActXObj.RightClickOnDrawingArea;
            }

            return rt;
        }

        /// <summary>
        /// 選択中のエリアの動体追跡設定を取得する
        /// </summary>
        /// <returns>動体追跡設定。0=OFF,1=ON,2=設定なし。</returns>
        public int GetAutoTrackSetting()
        {
            // Defaults to 0 when the selected area has no video control, so a missing control
            // reads the same as the documented OFF value.
            int result = 0;

            IVideoActiveX videoActXObj = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            if (videoActXObj != null)
            {
                result = videoActXObj.AutoTrackSetting;
            }

            return result;
        }

        /// <summary>
        /// マーカーをoff
        /// </summary>
        public void MarkerOff()
        {
            // tmrMarkerOff is stopped first, then mode 0 is written to the marker of the area held
            // in _markerOffAreaNo.
            tmrMarkerOff.Stop();

            IVideoActiveX videoActXObj = GetIVideoActiveXOfSpecifiedArea(_markerOffAreaNo);

            if (videoActXObj != null)
            {
                videoActXObj.MarkerMode = 0;
            }

            // The stored area number is reset to 0 whether or not a control was found. A later
            // call therefore targets area 0 unless the field is set again.
            _markerOffAreaNo = 0;   
        }

        /// <summary>
        /// 魚眼カメラの切り出しサイズを変更する
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="fishEyeDecodeModeType">切り出しサイズ</param>
        public void OperatesCameraFishEyeDecodeMode(int areaNo,
            FishEyeDecodeModeType fishEyeDecodeModeType)
        {
            // Reads the area's current receive mode and decode mode. The decode mode is compared
            // with the request, so asking for the mode already in use does nothing.
            FishEyeReceiveModeType receiveModeType;
            FishEyeDecodeModeType keepDecodeModeType;
            GetFishEyeMode(areaNo, out receiveModeType, out keepDecodeModeType);

            // 受信設定が「自動」、切り出しサイズが変更されていたら処理する
            if (receiveModeType == FishEyeReceiveModeType.Automatic
            && fishEyeDecodeModeType != keepDecodeModeType)
            {
                // 切り出し設定の変更
                if (SetFishEyeCropSize(areaNo, fishEyeDecodeModeType))
                {
                    // パンチルトズームのリセット。
                    bool keepCropPos = false;
                    // isSetCrop gates the final update. It becomes true only when the chosen
                    // mode's crop windows were placed, or for the plain fisheye view, which needs
                    // no placement.
                    bool isSetCrop = false;
                    // The crop size has already been sent to the control at this point. A failed
                    // placement below leaves the new size set without the decode mode update that
                    // follows.
                    switch (fishEyeDecodeModeType)
                    {
                        // The plain fisheye view needs no crop window position, so the update goes
                        // ahead with keepCropPos false.
                        case FishEyeDecodeModeType.FishEye:
                            // 座標リセット
                            isSetCrop = true;
                            keepCropPos = false;
                            break;
                        case FishEyeDecodeModeType.FishEyeCrop1:
                            bool isSet = false;

                            // 画面の中心を指定（パンチルト補正の有無を確認する）
                            isSet = SetFishEyeCropPosRegistry(areaNo, 1);
                            // Fallback order for the single crop window: the saved position for
                            // this camera, then camera preset 1, then the computed default for
                            // preset 1. Each step runs only when the one before it failed.
                            if (!isSet)
                            {
                                isSet = SetFishEyeCropPitchingPreset(areaNo, 1, 1);
                            }
                            if (!isSet)
                            {
                                isSet = SetFishEyeCropPosDefault(areaNo, 1, 1);
                            }

                            // Positions count as kept only when one of the three sources
                            // succeeded; otherwise isSetCrop stays false and the decode mode is
                            // not changed.
                            if (isSet)
                            {
                                isSetCrop = true;
                                keepCropPos = true;
                            }
                            break;
                        case FishEyeDecodeModeType.FishEyeCrop4:
                            // Each of the four crop windows n tries its saved position first, then
                            // preset n, then default n.
                            bool isSet1 = false, isSet2 = false, isSet3 = false, isSet4 = false;

                            // 1画面を指定（パンチルト補正の有無を確認する）
                            isSet1 = SetFishEyeCropPosRegistry(areaNo, 1);
                            // All four saved positions are tried before any preset. One window may
                            // therefore come from saved data while another comes from a preset or
                            // the default.
                            isSet2 = SetFishEyeCropPosRegistry(areaNo, 2);
                            isSet3 = SetFishEyeCropPosRegistry(areaNo, 3);
                            isSet4 = SetFishEyeCropPosRegistry(areaNo, 4);

                            // Only windows whose saved position failed fall through to the camera
                            // preset with the same number.
                            if (!isSet1)
                            {
                                isSet1 = SetFishEyeCropPitchingPreset(areaNo, 1, 1);
                            }
                            if (!isSet2)
                            {
                                isSet2 = SetFishEyeCropPitchingPreset(areaNo, 2, 2);
                            }
                            if (!isSet3)
                            {
                                isSet3 = SetFishEyeCropPitchingPreset(areaNo, 3, 3);
                            }
                            if (!isSet4)
                            {
                                isSet4 = SetFishEyeCropPitchingPreset(areaNo, 4, 4);
                            }

                            // Windows still unset after the presets get the computed default
                            // layout for their number.
                            if (!isSet1)
                            {
                                isSet1 = SetFishEyeCropPosDefault(areaNo, 1, 1);
                            }
                            if (!isSet2)
                            {
                                isSet2 = SetFishEyeCropPosDefault(areaNo, 2, 2);
                            }
                            if (!isSet3)
                            {
                                isSet3 = SetFishEyeCropPosDefault(areaNo, 3, 3);
                            }
                            if (!isSet4)
                            {
                                isSet4 = SetFishEyeCropPosDefault(areaNo, 4, 4);
                            }

                            // The update proceeds only when all four windows were placed; a single
                            // failure leaves isSetCrop false.
                            if (isSet1 && isSet2 && isSet3 && isSet4)
                            {
                                isSetCrop = true;
                                keepCropPos = true;
                            }
                            break;
                        // Any other decode mode leaves isSetCrop false, so nothing is applied
                        // after the crop size change.
                        default:
                            // 座標リセット
                            isSetCrop = false;
                            keepCropPos = false;
                            break;
                    }

                    if (isSetCrop == true)
                    {
                        // The crop number is reset to 1 before the decode mode is applied.
                        FishEyeCropNumber = 1;
                        // The receive mode passed back is the one just read, which is Automatic in
                        // this branch.
                        SetFishEyeDecodeMode(areaNo, receiveModeType, fishEyeDecodeModeType);
                        Refresh();
                        // Thread.Sleep blocks the calling thread for INFOBAR_RENEWCOUNT
                        // milliseconds between the repaint and KeepFishEyeCropInfo.
                        System.Threading.Thread.Sleep(INFOBAR_RENEWCOUNT);
                        // keepCropPos is true only for the crop modes whose window positions were
                        // set above, and false for the plain fisheye view.
                        KeepFishEyeCropInfo(areaNo, keepCropPos);
                    }
                }
            }
        }

        /// <summary>
        /// 魚眼カメラの切り出しサイズ情報を設定する
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="type">切り出しサイズ</param>
        /// <returns>True=正常;False=異常。</returns>
        private bool SetFishEyeCropSize(int areaNo, FishEyeDecodeModeType type)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DBG, "SetFishEyeCropSize() areaNo=" + areaNo + ", decType=" + type);
            // Returns false when the area has no video control. Otherwise it returns the control's
            // own result from SetFishEyeCropSizeAll, which receives the enum's numeric value.
            bool rt = false;

            IVideoActiveX videoActXObj = GetIVideoActiveXOfSpecifiedArea(areaNo);

            if (videoActXObj != null)
            {
                rt = videoActXObj.SetFishEyeCropSizeAll((int)type);
            }

            return rt;
        }

        /// <summary>
        /// 魚眼カメラの画像サイズを取得する
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <returns>表示サイズ</returns>
        public int GetFishEyeImageSize(int areaNo)
        {
            // Returns the decode width only when both width and height are positive. A missing
            // control, or a zero or negative dimension, gives 0.
            int imageSize = 0;
            // Width and height start at -1, so the log line shows -1 for both when no control was
            // found.
            int width = -1;
            int height = -1;

            IVideoActiveX videoActXObj = GetIVideoActiveXOfSpecifiedArea(areaNo);

            if (videoActXObj != null)
            {
                width = videoActXObj.FishEyeImageDecodeWidth;
                height = videoActXObj.FishEyeImageDecodeHeight;
                if (width > 0 && height > 0)
                {
                    // Only the width is returned; the height is read for the positivity check and
                    // the log.
                    imageSize = width;
                }
            }

            APLog.Print("ImageAreaUC", APLog.LogLevel.DBG, "GetFishEyeImageSize() areaNo=" + areaNo + ", width=" + width + ", height=" + height);

            return imageSize;
        }
#endregion

#region << Private method >>

        /// <summary>
        /// フリッパーのパンチルト情報を設定する
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="cropNumber">０：魚眼、１～４：切り出し画像番号</param>
        /// <returns>True=正常;False=異常。</returns>
        private bool SetFishEyeCropPosRegistry(int areaNo, int cropNumber)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DBG, "SetFishEyeCropPosRegistry() areaNo=" + areaNo + ", cropNo=" + cropNumber);

            // cropNumber 0, the whole fisheye, has no saved position here. It returns false and
            // leaves the caller to fall back.
            if (cropNumber >= 1)
            {
                // Saved positions are looked up by the current play state and the area's camera
                // ID; no data for that pair returns false.
                FishEyeCropPosData cropPosObj = FishEyeCropPosManager.Instance.GetCropPos((int)_playState, _area[areaNo].imageInfo.cameraID);

                if (cropPosObj != null)
                {
                    // Slot cropNumber - 1 holds the values for this crop window. Whatever the
                    // local names say, X and Y go to SetFishEyeCropPosRate as fractions of the
                    // view size, and Z goes to SetFishEyeZoomRate.
                    double roll = cropPosObj.X[cropNumber - 1];
                    double pitch = cropPosObj.Y[cropNumber - 1];
                    double yaw = cropPosObj.Z[cropNumber - 1]; 

                    // All three values at 0 are treated as no saved position, which lets the
                    // caller try a preset or the default instead.
                    if (roll == 0 && pitch == 0 && yaw == 0)
                    {
                        return false;
                    }

                    bool rt = false;
                    // Because of the &&, the zoom is set only when the position was set, and the
                    // result is true only when both succeed.
                    if (SetFishEyeCropPosRate(areaNo, cropNumber, roll, pitch) &&
                        SetFishEyeZoomRate(areaNo, cropNumber, yaw, false))
                    {
                        rt = true;
                    }

                    return rt;
                }
            }

            return false;
        }

        /// <summary>
        /// フリッパーのパンチルト情報を設定する(PITCHING情報)
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="presetNo">PITCHING情報番号</param>
        /// <param name="cropNumber">１～４：切り出し画像番号</param>
        /// <returns>True=正常;False=異常。</returns>
        private bool SetFishEyeCropPitchingPreset(
            int areaNo,
            int presetNo,
            int cropNumber)
        {
            // False when the area has no control, the control returns no preset for presetNo, or
            // either control call returns non-zero.
            bool rt = false;

            IVideoActiveX videoActXObj = GetIVideoActiveXOfSpecifiedArea(areaNo);

            if (videoActXObj != null)
            {
                // presetNo selects which stored preset is read, and cropNumber selects which crop
                // window receives it. The calls in this file pass the same number for both.
                PresetInfo pitchingInfo = videoActXObj.GetFishEyePresetInfo(presetNo);
                if (pitchingInfo != null)
                {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.DBG, "SetFishEyeCropPitchingPreset() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", rpyz=(" + pitchingInfo.Roll + ", " + pitchingInfo.Pitch + ", " + pitchingInfo.Yaw + ", " + pitchingInfo.Zoom + ")");
                    
                    // The control signals success with 0, and the zoom ratio is applied only after
                    // the roll, pitch and yaw call succeeds.
                    if (videoActXObj.SetFishEyeCropPitching(cropNumber, pitchingInfo.Roll, pitchingInfo.Pitch, pitchingInfo.Yaw) == 0 &&
                        videoActXObj.SetFishEyeZoomRatio(cropNumber, pitchingInfo.Zoom) == 0)
                    {
                        rt = true;
                    }
                    else
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.DBG, "SetFishEyeCropPitchingPreset() ★★★座標設定エラー");
                    }
                }
            }
            return rt;
        }

        /// <summary>
        /// フリッパーのパンチルト情報を設定する(teia指定)
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="cropNumber">１～４：切り出し画像番号</param>
        /// <param name="roll">roll</param>
        /// <param name="pitch">pitch</param>
        /// <param name="yaw">yaw</param>
        /// <returns>True=正常;False=異常。</returns>
        private bool SetFishEyeCropPitchingPTZ(
            int areaNo,
            int cropNumber,
            double roll,
            double pitch,
            double yaw)
        {
            // Sets only roll, pitch and yaw for the crop window; unlike the preset version, it
            // does not touch the zoom ratio.
            bool rt = false;

            IVideoActiveX videoActXObj = GetIVideoActiveXOfSpecifiedArea(areaNo);

            if (videoActXObj != null)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DBG, "SetFishEyeCropPitchingPTZ() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", rpy=(" + roll + ", " + pitch + ", " + yaw + ")");
                
                // A return of 0 from the control means success; anything else is logged and gives
                // false.
                if (videoActXObj.SetFishEyeCropPitching(cropNumber, roll, pitch, yaw) == 0)
                {
                    rt = true;
                }
                else
                {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.DBG, "SetFishEyeCropPitchingPTZ() ★★★座標設定エラー");
                }
            }
            return rt;
        }

        /// <summary>
        /// 画像上指定
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="cropNumber">１～４</param>
        /// <param name="x">中心座標からの水平移動距離</param>
        /// <param name="y">中心座標からの垂直移動距離</param>
        /// <returns>True=正常;False=異常。</returns>
        private bool SetFishEyeCropPos(int areaNo, int cropNumber, int x, int y)
        {
            // x and y are offsets from the center. ChangeCropPos converts them using the current
            // view size before they reach the control.
            bool rt = false;

            IVideoActiveX videoActXObj = GetIVideoActiveXOfSpecifiedArea(areaNo);

            if (videoActXObj != null)
            {
                int viewWidth = videoActXObj.ViewWidth;
                int viewHeight = videoActXObj.ViewHeight;

                // A zero or negative view size stops here with a log entry and false, because the
                // conversion needs the view size.
                if (viewWidth > 0 && viewHeight > 0)
                {
                    Point p = ChangeCropPos(cropNumber, x, y, viewWidth, viewHeight);
                    x = p.X;
                    y = p.Y;

                    // Mode 1 tells the control the coordinates lie on the crop image, as the log
                    // text states; the fisheye-based setters in this file pass 0 instead.
                    int actxMode = 1;

                    APLog.Print("ImageAreaUC", APLog.LogLevel.DBG,
                        "SetFishEyeCropPos() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", xy=(" + x + ", " + y + "), view=(" + viewWidth + ", " + viewHeight + "), mode=切り出し画像上指定");

                    if (videoActXObj.SetFishEyeCropPos(cropNumber, x, y, actxMode) == 0)
                    {
                        rt = true;
                    }
                    else
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.DBG, "SetFishEyeCropPos() ★★★座標設定エラー");
                    }
                }
                else
                {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.DBG, "SetFishEyeCropPos() ★★★描画サイズエラー view=(" + viewWidth + ", " + viewHeight + ")");
                }
            }

            return rt;
        }

        /// <summary>
        /// 魚眼上指定(デフォルト)
        /// </summary>
        /// <remarks>
        /// 例）
        /// １画面切り出し：presetNumber = 1
        /// ４画面切り出し：presetNumber = 1, 2, 3, 4
        /// </remarks>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="presetNo">切り出しデフォルト番号</param>
        /// <param name="cropNumber">１～４</param>
        /// <returns>True=正常;False=異常。</returns>
        private bool SetFishEyeCropPosDefault(int areaNo, int presetNo, int cropNumber)
        {
            // A presetNo outside 1-4 returns false without touching the control.
            bool rt = false;

            if (presetNo >= 1 && presetNo <= 4)
            {
                IVideoActiveX videoActXObj = GetIVideoActiveXOfSpecifiedArea(areaNo);

                if (videoActXObj != null)
                {
                    int xOffset = 0;
                    int yOffset = 0;
                    double zoom = 0;

                    // The default points are fractions of the current view size, so they scale
                    // with the control's drawing size.
                    int viewWidth = videoActXObj.ViewWidth;
                    int viewHeight = videoActXObj.ViewHeight;

                    if (viewWidth > 0 && viewHeight > 0)
                    {
                        // For a 640 x 480 view, preset 1 gives (320, 120) above the center, 2
                        // gives (440, 240) to the right, 3 gives (320, 360) below and 4 gives
                        // (200, 240) to the left, all with zoom 1.0.
                        switch (presetNo)
                        {
                            case 1:
                                xOffset = viewWidth / 2;
                                yOffset = viewHeight / 4;
                                zoom = 1.0;
                                break;
                            case 2:
                                // Multiplication happens before the integer division, so 11 / 16
                                // is not truncated to 0; for a width of 1000 this gives 11000 / 16
                                // = 687.
                                xOffset = viewWidth * 11 / 16;
                                yOffset = viewHeight / 2;
                                zoom = 1.0;
                                break;
                            case 3:
                                xOffset = viewWidth / 2;
                                yOffset = viewHeight * 3 / 4;
                                zoom = 1.0;
                                break;
                            case 4:
                                xOffset = viewWidth * 5 / 16;
                                yOffset = viewHeight / 2;
                                zoom = 1.0;
                                break;
                            // presetNo is already limited to 1-4 above, so each call takes one of
                            // the four cases.
                            default:
                                break;
                        }

                        APLog.Print("ImageAreaUC", APLog.LogLevel.DBG,
                            "SetFishEyeCropPosDefault() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", xyz=(" + xOffset + ", " + yOffset + ", " + zoom + "), view=(" + viewWidth + ", " + viewHeight + "), mode=魚眼上指定");

                        int mode = 0;   // 魚眼上指定

                        // Both the position call and the zoom call must return 0, and the zoom is
                        // sent only after the position call succeeds.
                        if (videoActXObj.SetFishEyeCropPos(cropNumber, xOffset, yOffset, mode) == 0
                            && videoActXObj.SetFishEyeZoomRatio(cropNumber, zoom) == 0)
                        {
                            rt = true;
                        }
                        else
                        {
                            APLog.Print("ImageAreaUC", APLog.LogLevel.DBG, "SetFishEyeCropPosDefault() ★★★座標設定エラー");
                        }

                    }
                    else
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.DBG, "SetFishEyeCropPosDefault() ★★★描画サイズエラー view=(" + viewWidth + ", " + viewHeight + ")");
                    }
                }
            }
            return rt;
        }

        /// <summary>
        /// 魚眼上指定
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="cropNumber">１～４</param>
        /// <param name="xRate"></param>
        /// <param name="yRate"></param>
        /// <returns>True=正常;False=異常。</returns>
        private bool SetFishEyeCropPosRate(int areaNo, int cropNumber, double xRate, double yRate)
        {
            // xRate and yRate are fractions of the view size; the saved X and Y values from
            // SetFishEyeCropPosRegistry arrive here.
            bool rt = false;

            IVideoActiveX videoActXObj = GetIVideoActiveXOfSpecifiedArea(areaNo);

            if (videoActXObj != null)
            {
                int viewWidth = videoActXObj.ViewWidth;
                int viewHeight = videoActXObj.ViewHeight;

                if (viewWidth > 0 && viewHeight > 0)
                {
                    // The int cast truncates each product toward zero. For a 640 x 480 view, rates
                    // 0.25 and 0.5 give (160, 240).
                    int xOffset = (int)(xRate * viewWidth);
                    int yOffset = (int)(yRate * viewHeight);

                    int actxMode = 0;   // 魚眼上指定

                    APLog.Print("ImageAreaUC", APLog.LogLevel.DBG,
                        "SetFishEyeCropPosRate() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", xy=(" + xOffset + ", " + yOffset + "), view=(" + viewWidth + ", " + viewHeight + "), mode=魚眼上指定");

                    // Only the position is set here; for saved data, the caller applies the zoom
                    // separately after this returns true.
                    if (videoActXObj.SetFishEyeCropPos(cropNumber, xOffset, yOffset, actxMode) == 0)
                    {
                        rt = true;
                    }
                    else
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.DBG, "SetFishEyeCropPosRate() ★★★座標設定エラー");
                    }
                }
                else
                {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.DBG, "SetFishEyeCropPosRate() ★★★描画サイズエラー view=(" + viewWidth + ", " + viewHeight + ")");
                }
            }

            return rt;
        }
#endregion
    }
}
