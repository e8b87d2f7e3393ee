/*
 * Splits the frame rate given to the process across the shown screens, and picks how much to
 * shrink decoding for each kind of device. Rates go through Share, which caps each screen at 30
 * and never goes below 1. Decode modes go through DecodeMode, which looks only at the screen count
 * and the layout. Recorder, ASR500 and VI decoding all follow the recorder rule, while cameras
 * keep full decoding for small resolutions.
 */
using System;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 画面分割数に応じたフレームレートとデコードの縮小。プロセスに割り当てられた全体の
    /// フレームレート（AfterLogOn の allFrameRate）を表示中の画面で分け、1画面30fpsまでとする。
    /// </summary>
    public static class FrameRateCalculation
    {
        private const int MaxRate = 30;

        /// <summary>録画装置のライブのフレームレート</summary>
        public static int GetRecorderLiveRate(int screenNumber, int allFrameRate)
        {
            return Share(screenNumber, allFrameRate);
        }

        /// <summary>録画装置の再生のフレームレート</summary>
        public static int GetPlayRate(int screenNumber, int allFrameRate)
        {
            return Share(screenNumber, allFrameRate);
        }

        /// <summary>カメラのライブのフレームレート（カメラのJPEGフレームレートを超えない）</summary>
        public static int GetCameraLiveRate(int screenNumber, int allFrameRate, int resolution, float jpegFrameRate)
        {
            int rate = Share(screenNumber, allFrameRate);
            // Example: a share of 15 with a JPEG rate of 7.5 gives 7. A JPEG rate of 0.5 truncates
            // to 0 and is raised to 1. A JPEG rate of zero or less leaves the share unchanged.
            return (jpegFrameRate > 0 && jpegFrameRate < rate) ? Math.Max(1, (int)jpegFrameRate) : rate;
        }

        /// <summary>録画装置の映像のデコードの縮小（Mpeg4DecodeMode）</summary>
        public static int GetMpeg4DecModeForRecorder(int screenNumber, int monitor, AreaLayoutType layoutType, AreaQuoridorType quoridorType)
        {
            return DecodeMode(screenNumber, layoutType);
        }

        /// <summary>カメラの映像のデコードの縮小（小さい解像度は縮小しない）</summary>
        public static int GetMpeg4DecModeForCamera(int screenNumber, int resolution, AreaLayoutType layoutType, AreaQuoridorType quoridorType)
        {
            // Resolutions from 1 to 640 are always decoded in full, whatever the layout. A
            // resolution of 0 or less falls back to the screen-based mode.
            return (resolution > 0 && resolution <= 640) ? (int)Mpeg4DecodeMode.FULL : DecodeMode(screenNumber, layoutType);
        }

        /// <summary>
        /// 解像度が変わったとき、そのまま描くと性能の上限（フルHDを縮小なし）を超えるか。
        /// </summary>
        public static bool CheckResolutionChangeReduceDrawing(int rawImageWidth, int rawImageHeight, int decodeMode)
        {
            int divisor = (decodeMode == (int)Mpeg4DecodeMode.QUARTER) ? 4 : (decodeMode == (int)Mpeg4DecodeMode.HALF) ? 2 : 1;
            // Example: 3840×2160 at HALF becomes 1920×1080, which equals the limit, so the result
            // is false; the same frame at FULL exceeds it and gives true. Integer division drops
            // odd pixels before the product is taken.
            return (rawImageWidth / divisor) * (rawImageHeight / divisor) > 1920 * 1080;
        }

        /// <summary>ASR500 の映像のデコードの縮小（録画装置の映像と同じ）</summary>
        public static int GetDecModeForASR500(int screenNumber, int monitor, AreaLayoutType layoutType, AreaQuoridorType quoridorType)
        {
            return GetMpeg4DecModeForRecorder(screenNumber, monitor, layoutType, quoridorType);
        }

        /// <summary>ビデオサーバー（VI）の映像のデコードの縮小（録画装置の映像と同じ）</summary>
        public static int GetDecModeForVI(int screenNumber, int monitor, AreaLayoutType layoutType, AreaQuoridorType quoridorType)
        {
            return GetMpeg4DecModeForRecorder(screenNumber, monitor, layoutType, quoridorType);
        }

        /// <summary>
        /// 再生・ライブの間引きデコード（FastPlayMode / FastLiveMode）: 縮小してもフルHDを超える映像は
        /// 間引く（1: ×1）、それ以外は間引かない（0）。
        /// </summary>
        public static int GetFastPlayMode(int decodeMode, int widthResolution)
        {
            int divisor = (decodeMode == (int)Mpeg4DecodeMode.QUARTER) ? 4 : (decodeMode == (int)Mpeg4DecodeMode.HALF) ? 2 : 1;
            // Example: width 3840 at HALF becomes 1920, which is not above 1920, so the result is
            // Normal; at FULL the same width gives Fast.
            return (widthResolution / divisor > 1920) ? (int)FastPlayMode.Fast : (int)FastPlayMode.Normal;
        }

        private static int Share(int screenNumber, int allFrameRate)
        {
            // A rate of zero or less means no limit was handed out, so each screen gets the full
            // 30.
            if (allFrameRate <= 0)
            {
                return MaxRate;
            }
            // Example: 60 over 4 screens gives 15, and 60 over 1 screen is capped to 30. 2 over 4
            // screens gives 0, which is raised to 1. A screen count of 0 or less is treated as 1.
            return Math.Max(1, Math.Min(MaxRate, allFrameRate / Math.Max(1, screenNumber)));
        }

        private static int DecodeMode(int screenNumber, AreaLayoutType layoutType)
        {
            // A single screen or a Large layout always decodes in full. Otherwise up to 4 screens
            // use HALF and more use QUARTER, so 9 screens give QUARTER.
            if (screenNumber <= 1 || layoutType == AreaLayoutType.Large)
            {
                return (int)Mpeg4DecodeMode.FULL;
            }
            return (screenNumber <= 4) ? (int)Mpeg4DecodeMode.HALF : (int)Mpeg4DecodeMode.QUARTER;
        }
    }
}
