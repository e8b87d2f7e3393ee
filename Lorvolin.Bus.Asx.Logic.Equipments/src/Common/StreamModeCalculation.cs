/*
 * Scales a stream request down by how many screens are shown. Both methods change the caller's
 * values in place through ref parameters, using the same thresholds of 4 and 9 screens.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 画面分割数に応じてカメラ・録画装置に要求するストリームを軽くする。呼び出し側が既定の
    /// 大きさ（画像サイズ・ビットレートなど2つ）、画質の指定、フレームレートを渡し、4分割以上では
    /// 大きさを半分、9分割以上では1/4にし、9分割以上ではフレームレートを半分にする。
    /// </summary>
    public static class StreamModeCalculation
    {
        public static void GetSreamMode(int screenNumber, ref int size1, ref int size2, ref string quality, ref int frameRate)
        {
            // Example: 9 or more screens give divisor 4, so 1920 becomes 480; 4 to 8 give 2 (960);
            // fewer give 1.
            int divisor = (screenNumber >= 9) ? 4 : (screenNumber >= 4) ? 2 : 1;
            size1 /= divisor;
            size2 /= divisor;
            if (screenNumber >= 9)
            {
                // Math.Max keeps the rate at least 1, so a rate of 1 stays 1 instead of dropping
                // to 0.
                frameRate = Math.Max(1, frameRate / 2);
            }
        }

        /// <summary>
        /// JPEG 配信を同じ規則で軽くする（NT304 042 の ChangeJpegModeSet）: 4分割以上では解像度を VGA から
        /// QVGA に、9分割以上ではフレームレートを半分にする。画質の段階はそのまま。
        /// </summary>
        public static void GetJpegMode(int screenNumber, ref string resolution, ref int level, ref float frameRate)
        {
            if (screenNumber >= 4 && "VGA" == resolution)
            {
                resolution = "QVGA";
            }
            if (screenNumber >= 9)
            {
                frameRate = frameRate / 2;
            }
        }
    }
}
