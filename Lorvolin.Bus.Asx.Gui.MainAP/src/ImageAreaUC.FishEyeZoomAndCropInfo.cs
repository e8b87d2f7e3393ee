/*
 * Converts fisheye crop positions, zoom ratios and pitching angles between the video control shown
 * in a screen area and the callers' own coordinates, clamps them, and saves per-camera crop state.
 * Each operation first looks up the area's IVideoActiveX and skips the control work when none is
 * found. GetFishEyeCropPosCommon reads one crop's position, zoom and sizes, clamps them, and
 * writes back values that are too far out; the position getters and KeepFishEyeCropInfo build on
 * it. Pan/tilt moves go through GetPosRateForFishEyeDecodeMode, which reads the angles of the crop
 * in _fishEyeCropNumber, steps them by direction and decode mode, then limits them. Draw4PtzFrame
 * reads and may change that shared _fishEyeCropNumber.
 */
using System;
using System.Windows.Forms;
using WpfControlLibrary = System.Windows.Controls;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 画像表示領域ユーザーコントロール
    /// </summary>
    public partial class ImageAreaUC : UserControl
    {
        // 魚眼固有処理 Start
        /// <summary>
        /// 指定エリアの指定クロップNo（1～4）に対し、魚眼画像上のクロップ座標を指定する
        /// </summary>
        /// <param name="areaNo">対象エリア位置</param>
        /// <param name="cropNumber">対象クロップ番号 Crop1/2/3/4</param>
        /// <param name="x">物体検知結果 CROP左上を原点としたX座標</param>
        /// <param name="y">物体検知結果 CROP左上を原点としたY座標</param>
        /// <param name="width">物体検知結果 開始矩形サイズ width</param>
        /// <param name="height">物体検知結果 開始矩形サイズ height</param>
        public bool SetFishEyeCropPosFishEyeControl(
                       int areaNo,
                       int cropNumber,
                       int x,
                       int y,
                       int width,
                       int height)
        {
            // Stays false unless a control is found, all four sizes are positive and the control
            // returns 0 from the position call.
            bool result = false;

            // 画面表示されているActiveXインスタンスを取得
            IVideoActiveX iva = GetIVideoActiveXOfSpecifiedArea(areaNo);

            // With no control in the area the method returns false without logging anything.
            if (iva != null)
            {
                // 描画サイズと魚眼データサイズ取得
                int viewWidth = iva.ViewWidth;
                int viewHeight = iva.ViewHeight;
                int fishEyWidth = iva.FishEyeImageDecodeWidth;
                int fishEyeHeight = iva.FishEyeImageDecodeHeight;

                // The sizes are divisors and scale factors below, so a zero or negative size only
                // logs the values and returns false.
                if ((viewWidth > 0) && (viewHeight > 0) && (fishEyWidth > 0) && (fishEyeHeight > 0))
                {
                    // 魚眼上座標を算出
                    int offsetX = (fishEyWidth - fishEyeHeight) / 2;
                    // Half the extra width of the decoded fisheye frame beyond its height,
                    // rescaled from fisheye pixels to the detection rectangle's scale; the
                    // multiplication comes before the integer division so small values don't
                    // truncate to 0 early.
                    offsetX = offsetX * width / fishEyeHeight;
                    // The detection rectangle is taken to cover the centred square of side
                    // fishEyeHeight, so the x origin is shifted by one side margin and the total
                    // width widened by both margins.
                    int ptzf_x = x + offsetX;
                    int ptzf_width = width + (offsetX * 2);

                    // Example: fisheye 2000x1000, width 400, x 100 and view width 1600 give
                    // offsetX 500 then 200, ptzf_x 300, ptzf_width 800 and dx 300*1600/800 = 600;
                    // integer division truncates toward zero.
                    int dx = (ptzf_x * viewWidth) / ptzf_width;
                    // y needs no margin because the square's height is the full fisheye height; y
                    // 100 of height 400 with view height 800 gives dy 200.
                    int dy = (y * viewHeight) / height;

                    APLog.Print(
                        "ImageAreaUC",
                        APLog.LogLevel.DEBUG3,
                        "SetFishEyeCropPosFishEyeControl() " +
                               "areaNo=" + areaNo + ", " +
                               "cropNo=" + cropNumber + ", " +
                               "xy=(" + dx + ", " + dy + "), " +
                               "view=(" + viewWidth + ", " + viewHeight + "), " +
                               "fishEye=(" + fishEyWidth + ", " + fishEyeHeight + "), " +
                               "mode=魚眼上指定");

                    // The control reports success as 0; any other value is logged and the result
                    // stays false.
                    if (iva.SetFishEyeCropPos(cropNumber, dx, dy, 0) == 0)
                    {
                        result = true;
                    }
                    else
                    {
                        APLog.Print(
                            "ImageAreaUC",
                            APLog.LogLevel.DEBUG3,
                            "SetFishEyeCropPosFishEyeControl() ★★★座標設定エラー");
                    }
                }
                else
                {
                    APLog.Print(
                        "ImageAreaUC",
                        APLog.LogLevel.DEBUG3,
                        "SetFishEyeCropPosFishEyeControl() " +
                        "★★★描画サイズor魚眼サイズ取得エラー " +
                        "view=(" + viewWidth + ", " + viewHeight + "), " +
                        "fishEye=(" + fishEyWidth + ", " + fishEyeHeight + ")");
                }
            }

            return result;
        }

        /// <summary>
        /// サイズ変更前、枠取得時の座標取得処理(共通化したものの呼出)<br />
        /// 魚眼上の値取得→範囲外ならカレントのみ強制設定書き込みし再取得 というルール
        /// </summary>
        /// <param name="areaNo">対象エリア位置</param>
        /// <param name="cropNumber">対象クロップ番号 Crop1/2/3/4</param>
        /// <param name="x">取得できた座標 x</param>
        /// <param name="y">取得できた座標 y</param>
        /// <param name="z">取得できた倍率</param>
        /// <param name="viewWidth">描画サイズ</param>
        /// <param name="viewHeight">描画サイズ</param>
        /// <param name="fishEyeWidth">魚眼サイズ</param>
        /// <param name="fishEyeHeight">魚眼サイズ</param>
        private bool GetFishEyeCropPosCommon(
                        int areaNo,
                        int cropNumber,
                        out int x,
                        out int y,
                        out double z,
                        out int viewWidth,
                        out int viewHeight,
                        out int fishEyeWidth,
                        out int fishEyeHeight
                     )
        {
            // When no control is found every out value stays -1, which the final log then shows.
            bool result = false;
            x = -1;
            y = -1;
            z = -1;
            viewWidth = -1;
            viewHeight = -1;
            fishEyeWidth = -1;
            fishEyeHeight = -1;

            // 画面表示されているActiveXインスタンスを取得
            IVideoActiveX iva = GetIVideoActiveXOfSpecifiedArea(areaNo);

            if (iva != null)
            {
                // 座標取得、描画サイズ取得、魚眼サイズ取得
                x = iva.GetFishEyeCropPos(cropNumber, (int)APConstant.XY.X, 0);
                // Positions are in drawing pixels, as the checks against ViewWidth and ViewHeight
                // below show; -9999 in either coordinate is treated as a read error.
                y = iva.GetFishEyeCropPos(cropNumber, (int)APConstant.XY.Y, 0);
                z = iva.GetFishEyeZoomRatio(cropNumber);
                viewWidth = iva.ViewWidth;
                viewHeight = iva.ViewHeight;
                fishEyeWidth = iva.FishEyeImageDecodeWidth;
                fishEyeHeight = iva.FishEyeImageDecodeHeight;

                // 取得値チェック
                if ((x != -9999) &&
                    (y != -9999) &&
                    (viewWidth > 0) &&
                    (viewHeight > 0) &&
                    (fishEyeWidth > 0) &&
                    (fishEyeHeight > 0))
                {
                    // From here the result is true even if values get clamped or written back;
                    // out-of-range reads are corrected, not rejected.
                    result = true;
                    bool xIsInRange = true;
                    bool yIsInRange = true;
                    bool zIsInRange = true;
                    // The three per-value flags record any out-of-range value, while
                    // rangeIsIsInRange turns false only when a coordinate overshoots its edge by
                    // more than 18% of the view size.
                    bool rangeIsIsInRange = true;

                    // 値に異常が無ければ カレントのみ範囲外値を修正して再設定
                    //【Minカット】
                    if (x < 0)
                    {
                        APLog.Print(
                            "ImageAreaUC",
                            APLog.LogLevel.DEBUG3,
                            "GetFishEyeCropPosCommon() " +
                               "areaNo=" + areaNo + ", " +
                               "cropNo=" + cropNumber + ", " +
                                "★範囲外の値を取得 x=" + x);

                        // Example: viewWidth 1000 and x -150 gives 0.15, a small overshoot that is
                        // only clamped; x -200 gives 0.2 and forces the write-back below.
                        if (Math.Abs((double)x / (double)viewWidth) > 0.18)
                        {
                            rangeIsIsInRange = false;
                        }

                        // Pinning to the edge keeps later ratios within 0..1 and converted
                        // positions inside the picture.
                        x = 0;
                        xIsInRange = false;
                    }

                    //【Maxカット】
                    if (x > viewWidth)
                    {
                        APLog.Print(
                            "ImageAreaUC",
                            APLog.LogLevel.DEBUG3,
                            "GetFishEyeCropPosCommon() " +
                               "areaNo=" + areaNo + ", " +
                               "cropNo=" + cropNumber + ", " +
                                "★範囲外の値を取得 x=" + x);

                        // The overshoot is measured past the right edge: viewWidth 1000 and x 1250
                        // gives 0.25, above the 18% limit.
                        if (Math.Abs((double)(x - viewWidth) / (double)viewWidth) > 0.18)
                        {
                            rangeIsIsInRange = false;
                        }

                        x = viewWidth;
                        xIsInRange = false;
                    }

                    //【Minカット】
                    if (y < 0)
                    {
                        APLog.Print(
                            "ImageAreaUC",
                            APLog.LogLevel.DEBUG3,
                            "GetFishEyeCropPosCommon() " +
                               "areaNo=" + areaNo + ", " +
                               "cropNo=" + cropNumber + ", " +
                                "★範囲外の値を取得 y=" + y);

                        // The vertical checks apply the same rule against viewHeight.
                        if (Math.Abs((double)y / (double)viewHeight) > 0.18)
                        {
                            rangeIsIsInRange = false;
                        }

                        y = 0;
                        yIsInRange = false;
                    }

                    //【Maxカット】
                    if (y > viewHeight)
                    {
                        APLog.Print(
                            "ImageAreaUC",
                            APLog.LogLevel.DEBUG3,
                            "GetFishEyeCropPosCommon() " +
                               "areaNo=" + areaNo + ", " +
                               "cropNo=" + cropNumber + ", " +
                                "★範囲外の値を取得 y=" + y);


                        if (Math.Abs((double)(y - viewHeight) / (double)viewHeight) > 0.18)
                        {
                            rangeIsIsInRange = false;
                        }

                        y = viewHeight;
                        yIsInRange = false;
                    }

                    //【値の範囲外】
                    if (z < 1)
                    {
                        APLog.Print(
                            "ImageAreaUC",
                            APLog.LogLevel.DEBUG3,
                            "GetFishEyeCropPosCommon() " +
                               "areaNo=" + areaNo + ", " +
                               "cropNo=" + cropNumber + ", " +
                                "★範囲外の値を取得 z=" + z);

                        // Zoom is kept within 1..16, the same range SetFishEyeZoomRate enforces.
                        z = 1;
                        zIsInRange = false;
                    }

                    if (z > 16)
                    {
                        APLog.Print(
                            "ImageAreaUC",
                            APLog.LogLevel.DEBUG3,
                            "GetFishEyeCropPosCommon() " +
                               "areaNo=" + areaNo + ", " +
                               "cropNo=" + cropNumber + ", " +
                                "★範囲外の値を取得 z=" + z);

                        z = 16;
                        zIsInRange = false;
                    }

                    // 範囲外の為 再設定
                    if (((!xIsInRange) && (!yIsInRange)) ||
                        (!rangeIsIsInRange) || (!zIsInRange))
                    {
                        // The write-back happens when x and y both overshoot, when either
                        // overshoots by more than 18%, or when zoom was out of range; a small
                        // overshoot on one axis alone is only clamped in the returned values.
                        APLog.Print(
                            "ImageAreaUC",
                            APLog.LogLevel.DEBUG3,
                            "GetFishEyeCropPosCommon() " +
                               "areaNo=" + areaNo + ", " +
                               "cropNo=" + cropNumber + ", " +
                                "★範囲外の為再設定 xyz=(" + x + ", " + y + ", " + z + "), " +
                                "mode=魚眼上指定");

                        // Position and zoom are written together so the control holds the same
                        // clamped values that are returned.
                        iva.SetFishEyeCropPos(cropNumber, x, y, 0);
                        iva.SetFishEyeZoomRatio(cropNumber, z);
                    }
                }
                else
                {
                    APLog.Print(
                        "ImageAreaUC",
                        APLog.LogLevel.DEBUG3,
                        "GetFishEyeCropPosCommon() " +
                           "areaNo=" + areaNo + ", " +
                           "cropNo=" + cropNumber + ", " +
                           "★★★座標or描画or魚眼サイズ取得エラー");
                }
            }

            // Logged on every path, including when no control was found.
            APLog.Print(
                "ImageAreaUC",
                APLog.LogLevel.DEBUG3,
                "GetFishEyeCropPosCommon() " +
                   "areaNo=" + areaNo + ", " +
                   "cropNo=" + cropNumber + ", " +
                   "xyz=(" + x + ", " + y + ", " + z + "), " +
                   "view=(" + viewWidth + ", " + viewHeight + "), " +
                   "fishEye=(" + fishEyeWidth + ", " + fishEyeHeight + ")");

            return result;
        }

        /// <summary>
        /// 指定エリアの指定クロップNo（1～4）の魚眼画像上のクロップ座標を取得する<br />
        /// 内部で魚眼上の値とクロップサイズは最低保障されている前提
        /// </summary>
        /// <param name="areaNo">対象エリア位置</param>
        /// <param name="cropNumber">対象クロップ番号 Crop1/2/3/4</param>
        /// <param name="width">対象サイズ（枠表示したい画像サイズ）の幅</param>
        /// <param name="height">対象サイズ（枠表示したい画像サイズ）の高さ</param>
        /// return bool 取得結果 true=成功、false=失敗
        /// <param name="x">取得できたCROP左上を原点としたX座標</param>
        /// <param name="y">取得できたCROP左上を原点としたY座標</param>
        public bool GetFishEyeCropPosFishEyeControl(
                        int areaNo,
                        int cropNumber,
                        int width,
                        int height,
                        out int x,
                        out int y)
        {
            bool result = false;
            int orgX = -1;
            int orgY = -1;
            double orgZ = -1;
            int viewWidth = -1;
            int viewHeight = -1;
            int fishEyeWidth = -1;
            int fishEyeHeight = -1;
            x = -1;
            y = -1;

            // Relies on the clamping in GetFishEyeCropPosCommon, so orgX lies within 0..viewWidth
            // and orgY within 0..viewHeight.
            result = GetFishEyeCropPosCommon(
                        areaNo,
                        cropNumber,
                        out orgX,
                        out orgY,
                        out orgZ,
                        out viewWidth,
                        out viewHeight,
                        out fishEyeWidth,
                        out fishEyeHeight);

            // Reverses the mapping in SetFishEyeCropPosFishEyeControl: drawing pixels to fisheye
            // pixels, remove the left margin, then scale the centred square of side fishEyeHeight
            // to width by height.
            if (result)
            {
                // 対象サイズに変換
                x = orgX * fishEyeWidth / viewWidth;
                // Example with view 1600x800 and fisheye 2000x1000: orgX 600 and orgY 200 give 750
                // and 250; subtracting the 500 margin leaves x 250; with width and height 400 both
                // end as 100, matching the set example.
                y = orgY * fishEyeHeight / viewHeight;

                // トータルサイズまでのオフセット
                int offsetX = (fishEyeWidth - fishEyeHeight) / 2;

                // 位置をオフセット
                x = x - offsetX;

                // 上下左右端のみ範囲チェック
                if (x > fishEyeHeight)
                {
                    // A position inside a side margin lies outside the square, so x is pinned to
                    // its nearest edge; y needs no pin since the clamped orgY already maps within
                    // 0..fishEyeHeight.
                    x = fishEyeHeight;
                }
                else if (x < 0)
                {
                    x = 0;
                }

                // 対象サイズに変換
                x = x * width / fishEyeHeight;
                // Both axes divide by fishEyeHeight, the side of the square.
                y = y * height / fishEyeHeight;
            }

            return result;
        }

        /// <summary>
        /// 指定エリアの指定クロップNo（1～4）のクロップ座標の描画サイズに対する割合と拡大倍率（下限1、上限16）を取得する
        /// </summary>
        /// <param name="areaNo">対象エリア位置</param>
        /// <param name="cropNumber">対象クロップ番号 Crop1/2/3/4</param>
        /// <param name="xRate">取得できた割合 x</param>
        /// <param name="yRate">取得できた割合 y</param>
        /// <param name="zoom">取得できた倍率</param>
        private bool GetFishEyeCropPosRate(
                        int areaNo,
                        int cropNumber,
                        out double xRate,
                        out double yRate,
                        out double zoom
                     )
        {
            bool result = false;
            int orgX = -1;
            int orgY = -1;
            double orgZ = -1;
            int viewWidth = -1;
            int viewHeight = -1;
            int fishEyeWidth = -1;
            int fishEyeHeight = -1;
            xRate = -1;
            yRate = -1;
            zoom = -1;

            result = GetFishEyeCropPosCommon(
                        areaNo,
                        cropNumber,
                        out orgX,
                        out orgY,
                        out orgZ,
                        out viewWidth,
                        out viewHeight,
                        out fishEyeWidth,
                        out fishEyeHeight);

            if (result)
            {
                // Rates are fractions of the drawing size, within 0..1 after clamping; e.g. orgX
                // 600 of view width 1600 gives 0.375.
                xRate = (double)orgX / viewWidth;
                yRate = (double)orgY / viewHeight;
                zoom = orgZ;
            }

            return result;
        }

        /// <summary>
        /// 指定エリアの指定クロップNo（1～4）のピッチング情報を取得する
        /// </summary>
        /// <param name="areaNo">対象エリア位置</param>
        /// <param name="cropNumber">対象クロップ番号 Crop1/2/3/4</param>
        /// <param name="roll">Roll値</param>
        /// <param name="pitch">Pitching値</param>
        /// <param name="yaw">Yawing値</param>
        /// <param name="fishEyeInstallationStyle">魚眼設置方法</param>
        private bool GetFishEyeCropPitching(
                        int areaNo,
                        int cropNumber,
                        out double roll,
                        out double pitch,
                        out double yaw,
                        out int fishEyeInstallationStyle
                     )
        {
            bool result = false;
            // Angles and style stay 0 when no control is found.
            roll = 0;
            pitch = 0;
            yaw = 0;
            fishEyeInstallationStyle = 0;

            // 画面表示されているActiveXインスタンスを取得
            IVideoActiveX iva = GetIVideoActiveXOfSpecifiedArea(areaNo);

            if (iva != null)
            {
                // ピッチング情報、魚眼設置情報取得
                roll = iva.GetFishEyeCropPitching(cropNumber, (int)APConstant.RPY.Roll);
                pitch = iva.GetFishEyeCropPitching(cropNumber, (int)APConstant.RPY.Pitch);
                yaw = iva.GetFishEyeCropPitching(cropNumber, (int)APConstant.RPY.Yaw);
                // The installation style comes from the control, not per crop;
                // GetPosRateForFishEyeDecodeMode acts only on 0, 180 and 90.
                fishEyeInstallationStyle = iva.FishEyeInstallationStyle;

                APLog.Print(
                    "ImageAreaUC",
                    APLog.LogLevel.DEBUG3,
                    "GetFishEyeCropPitching() " +
                       "areaNo=" + areaNo + ", " +
                       "cropNo=" + cropNumber + ", " +
                       "rpy=(" + roll + ", " + pitch + ", " + yaw + "), " +
                       "FishEyeInstallationStyle=" + fishEyeInstallationStyle);

                // 取得値チェック
                if ((roll != -9999) &&
                    (pitch != -9999) &&
                    (yaw != -9999))
                {
                    // -9999 in any angle counts as a read failure; the values read are still left
                    // in the out parameters.
                    result = true;
                }
                else
                {
                    APLog.Print(
                        "ImageAreaUC",
                        APLog.LogLevel.DEBUG3,
                        "GetFishEyeCropPitching() " +
                        "★★★ピッチング情報取得エラー");
                }
            }

            return result;
        }

        /// <summary>
        /// 魚眼カメラの受信モードとデコードモードの取得
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="receiveType">受信モードの種類</param>
        /// <param name="decodeType">デコードモードの種類</param>
        public bool GetFishEyeMode(int areaNo, out FishEyeReceiveModeType receiveType, out FishEyeDecodeModeType decodeType)
        {
            // Other is the fallback on every failure path, so outputs are defined even when
            // callers ignore the return value.
            receiveType = FishEyeReceiveModeType.Other;
            decodeType = FishEyeDecodeModeType.Other;

            bool result = false;

            try
            {
                // 画面表示されているActiveXインスタンスを取得
                IVideoActiveX iva = GetIVideoActiveXOfSpecifiedArea(areaNo);

                if (iva != null)
                {
                    string receiveText;
                    string decodeText;

                    int rcvMode = iva.FishEyeReceiveMode;
                    switch (rcvMode)
                    {
                        // Receive codes 1 to 6 all count as single-crop PTZ, 7 as four-crop, 9 and
                        // 10 as the two panorama types; 8 and any other code become Other.
                        case 0:
                            receiveType = FishEyeReceiveModeType.FishEye;
                            receiveText = "魚眼";
                            break;

                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                            receiveType = FishEyeReceiveModeType.FishEyeCrop1;
                            receiveText = "1画PTZ";
                            break;

                        case 7:
                            receiveType = FishEyeReceiveModeType.FishEyeCrop4;
                            receiveText = "4画PTZ";
                            break;

                        case 9:
                            receiveType = FishEyeReceiveModeType.Panorama;
                            receiveText = "パノラマ";
                            break;

                        case 10:
                            receiveType = FishEyeReceiveModeType.PanoramaW;
                            receiveText = "Wパノラマ";
                            break;

                        default:
                            receiveType = FishEyeReceiveModeType.Other;
                            receiveText = "その他";
                            break;
                    }

                    int dcdMode = iva.FishEyeDecodeMode;
                    // Decode codes use the same grouping but have no panorama types, so 9 and 10
                    // become Other here.
                    switch (dcdMode)
                    {
                        case 0:
                            decodeType = FishEyeDecodeModeType.FishEye;
                            decodeText = "魚眼";
                            break;

                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                            decodeType = FishEyeDecodeModeType.FishEyeCrop1;
                            decodeText = "1画PTZ(歪補正)";
                            break;

                        case 7:
                            decodeType = FishEyeDecodeModeType.FishEyeCrop4;
                            decodeText = "4画PTZ(歪補正)";
                            break;

                        default:
                            decodeType = FishEyeDecodeModeType.Other;
                            decodeText = "その他";
                            break;
                    }

                    result = true;

                    APLog.Print(
                        "ImageAreaUC",
                        APLog.LogLevel.DEBUG3,
                        "GetFishEyeMode() areaNo=" + areaNo + ", " +
                                         "rcv=" + receiveText + ", " +
                                         "decode=" + decodeText + ", " +
                                         "cropNo=" + _fishEyeCropNumber);
                }
                else
                {
                    APLog.Print(
                        "ImageAreaUC",
                        APLog.LogLevel.DEBUG3,
                        "GetFishEyeMode() areaNo=" + areaNo + ", " +
                        "★ActiveXが見つからない為その他とする");

                    receiveType = FishEyeReceiveModeType.Other;
                    decodeType = FishEyeDecodeModeType.Other;
                    result = false;
                }
            }
            catch
            {
                // Any exception raised while reading the control is caught here and reported as
                // Other with false.
                APLog.Print(
                    "ImageAreaUC",
                    APLog.LogLevel.DEBUG3,
                    "GetFishEyeMode() areaNo=" + areaNo + ", " +
                    "★ActiveXエラーが発生した為その他とする");

                receiveType = FishEyeReceiveModeType.Other;
                decodeType = FishEyeDecodeModeType.Other;
                result = false;
            }

            return result;
        }

        // 画面にPTZの映像枠を表示
        public void Draw4PtzFrame(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG3, "Draw4PtzFrame areaNo=" + areaNo);

            IVideoActiveX iva = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (iva != null)
            {
                bool dispFrame = false;
                // The frame is considered only when the dot-by-dot ratio is not the 100% setting,
                // or when the configured DotByDot_PanelNumber is below _parentimageCount.
                if (_dotBydot != (int)APConstant.DotByDot_NomalDpi.DPI_RATIO100 ||
                     ConstantManager.Instance.GetAsInt("DotByDot_PanelNumber") < _parentimageCount)
                {
                    // Within that, only the selected area with _selectFrame set and
                    // _selectFrameDisp equal to 1 gets the frame.
                    if (_selectFrame == true && _selectFrameDisp == 1 && _selectPositon == areaNo)
                    {
                        if (_fishEyeCropNumber == 0)
                        {
                            // A crop number of 0 becomes 1 before drawing, and the change stays in
                            // the shared field used by later pitching reads.
                            _fishEyeCropNumber = 1;
                        }
                        dispFrame = true;
                    }
                }
                // Called whenever a control exists, passing false when the conditions fail, so the
                // control always receives the current display state.
                iva.Draw4PtzFrame(_fishEyeCropNumber, dispFrame);
            }
        }

        // 画面からPTZの映像枠を非表示
        private void Delete4PtzFrame(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG3, "Delete4PtzFrame areaNo=" + areaNo);

            // Does nothing when the area has no control.
            IVideoActiveX iva = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (iva != null)
            {
                iva.Delete4PtzFrame();
            }
        }
        // 魚眼固有処理 End

        #region 魚眼ズーム倍率設定
        /// <summary>
        /// 魚眼ズーム倍率設定関数
        /// 指定エリアの[ズーム操作中のPTZ番号]の拡大倍率を変更する
        /// 設定可能な倍率は「1.0〜16.0」の間で指定
        /// ※変更範囲を超える場合は最大値、最小値に設定
        /// </summary>
        /// <param name="areaNo">設定対象のエリア番号</param>
        /// <param name="cropNumber"></param>
        /// <param name="setRate">設定倍率</param>
        /// <param name="type">その時点の倍率に足す処理</param>
        /// <returns>設定結果による返り値</returns>
        private bool SetFishEyeZoomRate(int areaNo, int cropNumber, double setRate, bool type)
        {
            bool result = false;

            // 現在のズーム倍率を取得
            double zoom = 0;

            // 画面表示されているActiveXインスタンスを取得
            IVideoActiveX iva = GetIVideoActiveXOfSpecifiedArea(areaNo);

            if (iva != null)
            {
                // When type is true setRate is a step added to the current ratio; when false zoom
                // stays 0, so setRate becomes the absolute ratio.
                if (type)
                {
                    zoom = iva.GetFishEyeZoomRatio(cropNumber);
                }

                // 設定倍率分を足して、正式ズーム値に設定
                zoom = zoom + setRate;

                // 値のチェック
                const double ZOOM_MIN = 1.0;    // 最小値
                const double ZOOM_MAX = 16.0;   // 最大値

                // Example: current 15.5 plus step 1.0 gives 16.5, sent as 16; an absolute 0.5 is
                // raised to 1.0.
                if (zoom < ZOOM_MIN)
                {
                    zoom = ZOOM_MIN;
                }
                else if (ZOOM_MAX < zoom)
                {
                    zoom = ZOOM_MAX;
                }

                APLog.Print(
                    "ImageAreaUC",
                    APLog.LogLevel.DEBUG3,
                    "SetFishEyeZoomRatio() " + "areaNo=" + areaNo + ", " 
                    + "cropNo=" + cropNumber + ", " + "z=" + zoom);

                // 魚眼ズーム倍率設定関数
                int setResult = iva.SetFishEyeZoomRatio(cropNumber, zoom);

                // The control returns 0 on success; the value sent is always the clamped one.
                result = setResult == 0 ? true : false;
                if (!result)
                {
                    APLog.Print(
                        "ImageAreaUC",
                        APLog.LogLevel.DEBUG3,
                        "SetFishEyeZoomRate() " +
                        "★★★拡大縮小倍率指定エラー");
                }
            }

            return result;
        }
        #endregion

        #region 魚眼のクロップ情報保存メソッド
 
        /// <summary>
        /// 指定エリアの魚眼クロップ情報を鏡筒IDに紐づけて保存
        /// </summary>
        /// <param name="areaNo">対象のエリアNo</param>
        /// <param name="keepPtzInfo">PTZ情報も保存する場合はTrue</param>
        public void KeepFishEyeCropInfo(int areaNo, bool keepPtzInfo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG3, "KeepFishEyeCropInfo() areaNo=" + areaNo);

            // 対象エリアのカメラIDを取得
            int cameraID = _area[areaNo].imageInfo.cameraID;

            // Camera ID 0 means nothing is saved for this area.
            if (cameraID != 0)
            {
                // Records are keyed by play state and camera ID; an existing record is updated in
                // place, so slots not refreshed below keep their earlier values.
                FishEyeCropPosData crp = FishEyeCropPosManager.Instance.GetCropPos((int)_playState, cameraID);
                if (crp == null)
                {
                    crp = new FishEyeCropPosData();
                }
                
                //魚眼の処理を行っていない時の保存処理
                FishEyeReceiveModeType receivMode;
                FishEyeDecodeModeType decodeMode;

                // The return value is not used; on failure both modes are Other, so the check
                // below skips saving.
                GetFishEyeMode(areaNo, out receivMode, out decodeMode);
                if (receivMode == FishEyeReceiveModeType.FishEye)
                {
                    int cropNum = 0;
                    // The decode mode picks the stored Type (0, 1, 2) and how many crops to read
                    // (0, 1, 4); an Other decode mode leaves Type unchanged and reads no crops,
                    // but the record is still stored.
                    switch (decodeMode)
                    {
                        case FishEyeDecodeModeType.FishEye:
                            crp.Type = 0;
                            cropNum = 0;
                            break;
                        case FishEyeDecodeModeType.FishEyeCrop1:
                            crp.Type = 1;
                            cropNum = 1;
                            break;
                        case FishEyeDecodeModeType.FishEyeCrop4:
                            crp.Type = 2;
                            cropNum = 4;
                            break;
                        default:
                            break;
                    }

                    if (keepPtzInfo)
                    {
                        // Slot cropno holds crop cropno+1 because crop numbers start at 1; a crop
                        // whose read fails keeps its slot's previous values.
                        for (int cropno = 0; cropno < cropNum; cropno++)
                        {
                            double x;
                            double y;
                            double z;
                            if (GetFishEyeCropPosRate(areaNo, cropno + 1, out x, out y, out z))
                            {
                                crp.X[cropno] = x;
                                crp.Y[cropno] = y;
                                crp.Z[cropno] = z;
                            }
                        }
                    }
                    // SaveTime is refreshed even when no PTZ values were read.
                    crp.SaveTime = DateTime.Now;

                    FishEyeCropPosManager.Instance.SetCropPos((int)_playState, cameraID, crp);
                }
            }
        }

        #endregion

        #region 値計算メソッド

        /// <summary>
        /// 魚眼カメラの、D&amp;Pモードにおいてピッチング情報を取得
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="roll">Roll値</param>
        /// <param name="pitch">Pitching値</param>
        /// <param name="yaw">Yawing値</param>
        /// <param name="panTiltType">パンチルトの方向を指定</param>
        /// <param name="decodeModeType">4画PTZか1画PTZか</param>
        /// <returns>成功時はtrue, 失敗（エラーが出た時や例外が発生した時など）はfalse</returns>
        private bool GetPosRateForFishEyeDecodeMode(int areaNo, out double roll, out double pitch, out double yaw, PanTiltType panTiltType, FishEyeDecodeModeType decodeModeType)
        {
            bool functionResult = false;
            int rspss = 0;
            // The angles stay 0 when no control is found; after a failed read they hold what
            // GetFishEyeCropPitching left and false is returned.
            roll = pitch = yaw = 0;

            // ピッチング情報の取得
            if (GetFishEyeCropPitching(areaNo, _fishEyeCropNumber, out roll, out pitch, out yaw, out rspss))
            {
                // The installation style picks the axes: 0 and 180 move pitch with roll, 90 moves
                // pitch with yaw, and any other style returns false with the angles unmoved.
                switch (rspss)
                {
                    case 0:
                        functionResult = CalculateMovedPitchingInfo(panTiltType, decodeModeType, ref pitch, ref roll);
                        break;

                    //天吊・・・180度PTZは逆方向補正
                    case 180:
                        // For 180 the direction is reversed first, so each move goes the opposite
                        // way to style 0.
                        ReversePanTiltType(ref panTiltType);
                        functionResult = CalculateMovedPitchingInfo(panTiltType, decodeModeType, ref pitch, ref roll);
                        break;

                    case 90:
                        functionResult = CalculateMovedPitchingInfo(panTiltType, decodeModeType, ref pitch, ref yaw);
                        break;

                    default:
                        functionResult = false;
                        break;
                }

                // Limits apply only after a successful move; roll is shifted by one full turn
                // toward the range 0..2π.
                if (functionResult)
                {
                    // value >= 0
                    if (roll < 0)
                    {
                        roll += Math.PI * 2;
                    }
                    // roll >= 2π
                    else if (roll > Math.PI * 2)
                    {
                        roll -= Math.PI * 2;
                    }

                    //天吊補正
                    if (rspss == 0 || rspss == 180)
                    {
                        // For styles 0 and 180 pitch is kept within 0..π/2.
                        if (pitch < 0)
                        {
                            pitch = 0;
                        }
                        else if (pitch > Math.PI / 2)
                        {
                            pitch = Math.PI / 2;
                            // Upper and lower limits are truncated to 5 decimals, so π/2 becomes
                            // 1.57079 and -π/2 becomes -1.57079, just inside the exact bounds; the
                            // 0 limit needs no truncation.
                            pitch = Math.Truncate(pitch * 100000) / 100000;
                        }
                    }
                    //側面
                    else
                    {
                        // For style 90 pitch may also go negative, down to -π/2.
                        if (pitch < -(Math.PI / 2))
                        {
                            pitch = -(Math.PI / 2);
                            pitch = Math.Truncate(pitch * 100000) / 100000;
                        }
                        else if (pitch > Math.PI / 2)
                        {
                            pitch = Math.PI / 2;
                            pitch = Math.Truncate(pitch * 100000) / 100000;
                        }
                    }

                    // -π/2 <= value <= π/2
                    if (yaw < -(Math.PI / 2))
                    {
                        // Yaw is limited to -π/2..π/2 for every style, including 0 and 180 where
                        // it is not moved.
                        yaw = -(Math.PI / 2);
                        yaw = Math.Truncate(yaw * 100000) / 100000;
                    }
                    else if (yaw > Math.PI / 2)
                    {
                        yaw = Math.PI / 2;
                        yaw = Math.Truncate(yaw * 100000) / 100000;
                    }
                }

                // Logged whenever the pitching read succeeded, whether or not the move did.
                APLog.Print(
                    "ImageAreaUC", APLog.LogLevel.DEBUG3, 
                    "GetPosRateForFishEyeDecodeMode() " + 
                    "rpy=(" + roll + ", " + pitch + ", " + yaw + ")");
            }
            // The moved angles reach the caller only through the out parameters; nothing is
            // written to the control here.
            return functionResult;
        }
        
        /// <summary>
        /// 指定方向に１８０度回転する
        /// </summary>
        /// <param name="panTiltType"></param>
        private void ReversePanTiltType(ref PanTiltType panTiltType)
        {
            // Each of the eight directions maps to its opposite; any other value is left as is.
            switch (panTiltType)
            {
                case PanTiltType.Up: panTiltType = PanTiltType.Down; break;
                case PanTiltType.RightUp: panTiltType = PanTiltType.LeftDown; break;
                case PanTiltType.Right: panTiltType = PanTiltType.Left; break;
                case PanTiltType.RightDown: panTiltType = PanTiltType.LeftUp; break;
                case PanTiltType.Down: panTiltType = PanTiltType.Up; break;
                case PanTiltType.LeftDown: panTiltType = PanTiltType.RightUp; break;
                case PanTiltType.Left: panTiltType = PanTiltType.Right; break;
                case PanTiltType.LeftUp: panTiltType = PanTiltType.RightDown; break;
                default: break;
            }
        }

        /// <summary>
        /// ピッチング情報を移動させる
        /// </summary>
        /// <param name="panTiltType">回転方向を指定</param>
        /// <param name="decodeModeType">「１画PTZ」か「４画PTZ」かを指定</param>
        /// <param name="pitch">カメラの見る角度（上下）</param>
        /// <param name="rollOrYaw">カメラの見る角度（横）</param>
        /// <returns>成功すればTrue</returns>
        private bool CalculateMovedPitchingInfo(PanTiltType panTiltType, FishEyeDecodeModeType decodeModeType, ref double pitch, ref double rollOrYaw)
        {
            //移動量
            int moveValue = 0;
            // One step is π/2 * moveValue / 1024 radians: 68 for single-crop gives about 0.1043
            // (about 6 degrees), 34 for four-crop gives half that, about 0.0522.
            switch (decodeModeType)
            {
                case FishEyeDecodeModeType.FishEyeCrop1: moveValue = 68; break;
                case FishEyeDecodeModeType.FishEyeCrop4: moveValue = 34; break;
                // Any other decode mode, or any direction outside the eight below, returns false
                // with both angles unchanged.
                default: return false;
            }

            switch (panTiltType)
            {
                // Up raises pitch and Right raises rollOrYaw; the opposite directions subtract the
                // same step.
                case PanTiltType.Up: pitch += Math.PI / 2 * moveValue / 1024; break;
                // Diagonal moves apply a full step on both axes rather than splitting it between
                // them.
                case PanTiltType.RightUp: rollOrYaw += Math.PI / 2 * moveValue / 1024; pitch += Math.PI / 2 * moveValue / 1024; break;
                case PanTiltType.Right: rollOrYaw += Math.PI / 2 * moveValue / 1024; break;
                case PanTiltType.RightDown: rollOrYaw += Math.PI / 2 * moveValue / 1024; pitch -= Math.PI / 2 * moveValue / 1024; break;
                case PanTiltType.Down: pitch -= Math.PI / 2 * moveValue / 1024; break;
                case PanTiltType.LeftDown: rollOrYaw -= Math.PI / 2 * moveValue / 1024; pitch -= Math.PI / 2 * moveValue / 1024; break;
                case PanTiltType.Left: rollOrYaw -= Math.PI / 2 * moveValue / 1024; break;
                case PanTiltType.LeftUp:
                    {
                        rollOrYaw -= Math.PI / 2 * moveValue / 1024;
                        pitch += Math.PI / 2 * moveValue / 1024;
                        break;
                    }
                default: return false;
            }
            return true;
        }
        #endregion
    }
}
