/*
 * Converts an ImageAreaUC area-layout mode into the integer that the main form uses as the parent
 * area's count, which the summary calls 列数. The single private method reads and writes no form
 * state and only writes log entries, so it can be called at any time and in any order. Modes whose
 * names differ only by a letter suffix all map to the same number. Any value outside the listed
 * cases falls back to 1.
 */
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using static Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// メインフォームクラス
    /// </summary>
    public partial class LiveMainFormIP : Form
    {
        #region メッセージです
        #endregion

        /// <summary>
        /// 親エリアのモード変更を合わせる関数
        /// </summary>
        /// <param name="areaMode">areaMode</param>
        /// <returns>列数</returns>
        private int ChangesParentAreaMode(FromMain.ImageAreaUC.AreaModeType areaMode)
        {
            // Starts at 1, so the result is a single area even before any case assigns a value.
            int areaLine = 1;
            // This entry is written on every call, before the switch, under the "ImageAreaUC" tag,
            // so it appears whether or not the mode is recognised.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Error, "ChangesAreaMode()");
            // Many branches group several enum members, and the letter suffix never changes the
            // result; for example, TwoBMode falls through to the body under TwoAMode and returns
            // 2.
            switch (areaMode)
            {
                // 1列
                case FromMain.ImageAreaUC.AreaModeType.OneMode:
                    areaLine = 1;
                    break;
                // 2列
                case FromMain.ImageAreaUC.AreaModeType.TwoAMode:
                case FromMain.ImageAreaUC.AreaModeType.TwoBMode:
                    areaLine = 2;
                    break;
                // 4列
                case FromMain.ImageAreaUC.AreaModeType.FourAMode:
                case FromMain.ImageAreaUC.AreaModeType.FourBMode:
                case FromMain.ImageAreaUC.AreaModeType.FourCMode:
                case FromMain.ImageAreaUC.AreaModeType.FourDMode:
                // FourMode and FourEMode are listed among the lettered four-modes and return 4
                // like them.
                case FromMain.ImageAreaUC.AreaModeType.FourMode:
                case FromMain.ImageAreaUC.AreaModeType.FourEMode:
                    areaLine = 4;
                    break;
                // 5列
                case FromMain.ImageAreaUC.AreaModeType.FiveAMode:
                case FromMain.ImageAreaUC.AreaModeType.FiveMode:
                    areaLine = 5;
                    break;
                // 6列
                case FromMain.ImageAreaUC.AreaModeType.SixAMode:
                case FromMain.ImageAreaUC.AreaModeType.SixBMode:
                case FromMain.ImageAreaUC.AreaModeType.SixCMode:
                case FromMain.ImageAreaUC.AreaModeType.SixMode:
                    areaLine = 6;
                    break;
                // 8列
                case FromMain.ImageAreaUC.AreaModeType.EightAMode:
                case FromMain.ImageAreaUC.AreaModeType.EightBMode:
                case FromMain.ImageAreaUC.AreaModeType.EightCMode:
                    areaLine = 8;
                    break;
                // 9列
                case FromMain.ImageAreaUC.AreaModeType.NineMode:
                // NineEtcMode returns 9, the same as NineMode.
                case FromMain.ImageAreaUC.AreaModeType.NineEtcMode:
                    areaLine = 9;
                    break;
                // 12列
                case FromMain.ImageAreaUC.AreaModeType.TwelveAMode:
                case FromMain.ImageAreaUC.AreaModeType.TwelveBMode:
                    areaLine = 12;
                    break;
                // 13列
                case FromMain.ImageAreaUC.AreaModeType.ThirteenAMode:
                case FromMain.ImageAreaUC.AreaModeType.ThirteenBMode:
                    areaLine = 13;
                    break;
                // 16列
                case FromMain.ImageAreaUC.AreaModeType.SixteenMode:
                    areaLine = 16;
                    break;
                // 25列
                case FromMain.ImageAreaUC.AreaModeType.TwentyFiveMode:
                    areaLine = 25;
                    break;
                // 36列
                case FromMain.ImageAreaUC.AreaModeType.ThirtySixMode:
                    areaLine = 36;
                    break;
                // 49列
                case FromMain.ImageAreaUC.AreaModeType.FortyNineMode:
                    areaLine = 49;
                    break;
                // 64列
                case FromMain.ImageAreaUC.AreaModeType.SixtyFourMode:
                    areaLine = 64;
                    break;
                // HIMA列
                case FromMain.ImageAreaUC.AreaModeType.HimaMode:
                    // HimaMode is the only case whose returned number is not written in its enum
                    // name; it returns 20.
                    areaLine = 20;
                    break;
                // 3列
                case FromMain.ImageAreaUC.AreaModeType.ThreeAMode:
                // These cases come after the 64 case in the source, but a C# switch picks its case
                // by value, so this order has no effect on the result.
                case FromMain.ImageAreaUC.AreaModeType.ThreeBMode:
                case FromMain.ImageAreaUC.AreaModeType.ThreeCMode:
                    areaLine = 3;
                    break;
                // 7列
                case FromMain.ImageAreaUC.AreaModeType.SevenMode:
                case FromMain.ImageAreaUC.AreaModeType.SevenAMode:
                    areaLine = 7;
                    break;
                // 10列
                case FromMain.ImageAreaUC.AreaModeType.TenMode:
                    areaLine = 10;
                    break;
                // 13列
                case FromMain.ImageAreaUC.AreaModeType.ThirteenMode:
                    // ThirteenMode has its own branch, separate from ThirteenAMode and
                    // ThirteenBMode above, but all three return 13.
                    areaLine = 13;
                    break;
                default:
                    // Reached for any enum value not listed, including an integer cast to the enum
                    // outside its defined members; a second entry ending in " ERROR" marks this
                    // path.
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Error, "ChangesAreaMode() ERROR");
                    // Falls back to one area, so callers always receive a positive count.
                    areaLine = 1;
                    break;
            }
            // Every path returns one of the assigned values: 1 through 10, 12, 13, 16, 20, 25, 36,
            // 49 or 64.
            return areaLine;
        }
    }
}
