/*
 * Converts a child-screen area number into an area number of the parent form's full image area,
 * and maps each child layout type to an integer area mode for the parent form.
 * childLayoutNoToFullAreaNo first gets the area-number array for the layout from the screen
 * component. It then branches on _LiveMonitorIPIdx and on the layout. Some layouts return the
 * child number unchanged when it appears in that array and set newLayoutFlag. Other layouts add a
 * fixed offset to numbers that fall in fixed runs, and every other combination yields -1.
 * ChangesParentAreaMode is a switch with log writes, and neither method assigns any field of the
 * form.
 */
using System.Windows.Forms;

using Lorvolin.Bus.Asx.Gui.AsControl;
using Lorvolin.Bus.Asx.Gui.AsControl.DesignPattern;
using Lorvolin.Bus.Asx.Gui.AsControl.AllCamAllSceenViewerClass;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Gui.MainAP.OnlineImageAreaControl.ImageAreaUserControl;
using Lorvolin.Bus.Asx.Gui.MainAP.ViewerClass;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.Tempalte;

using Lorvolin.Bus.Asx.FW.APLogLib;

using Lorvolin.DataModel.AccessRight;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    public partial class LiveMainFormIP : Form
    {
        #region private メソッド

        /// <summary>
        /// 子画面レイアウトから全画面画像エリア番号に変換します
        /// </summary>
        /// <param name="areaMode">エリアモード</param>
        /// <param name="childAreaNo">子画面画像エリア番号</param>
        /// <param name="areaNo">出力：全画面画像エリア番号保持配列（使わなければ長さ0）</param>
        /// <param name="newLayoutFlag">出力：新規レイアウトかどうかのフラグ</param>
        /// <returns>全画面画像エリア番号　変換できない場合は-1</returns>
        private int childLayoutNoToFullAreaNo(ImageAreaUC.AreaModeType areaMode, int childAreaNo, out int[] areaNo, out bool newLayoutFlag)
        {
            // Stays -1 unless a case below accepts childAreaNo, so any index, layout or number
            // that no branch covers reports that the conversion failed.
            int ret = -1;

            // The count from AreaModeToScreenCnt is used only as the lookup key for GetAreaNo;
            // none of the offsets below depend on it.
            int mode = AreaModeToScreenCnt(areaMode);
            // A count of 3 is not specific enough to pick an area-number array, so it is split
            // into two keys before the lookup.
            if (mode == 3)
            {
                // PRE_SETTING_START_END gets key 301; any other layout whose count is 3 gets key
                // 302.
                if (areaMode == ImageAreaUC.AreaModeType.PRE_SETTING_START_END)
                {
                    mode = 301;
                }
                else
                {
                    mode = 302;
                }
            }
            // Both out parameters are assigned before the switch, so callers get a defined areaNo
            // and a false flag even on the -1 paths. The membership tests below index this array
            // directly, so for those layouts it must hold an entry at every
            // LiveMonitorConst.Number index they read, or the access throws
            // IndexOutOfRangeException.
            areaNo = uiaImageArea.ScreenCompnent.GetAreaNo(mode);
            // Only the index-0 branch can set this flag, and only in the cases that test
            // membership in areaNo.
            newLayoutFlag = false;

            // Each monitor index has its own set of accepted runs and offsets. Any value outside 0
            // to 3 matches no case and returns -1 with the flag false.
            switch (_LiveMonitorIPIdx)
            {
                // Index 0 covers the largest set of layouts. Several return childAreaNo unchanged
                // after a membership test in areaNo, while the PTZ_EACH_*_EX layouts shift it by a
                // fixed amount.
                case 0:
                    // Layouts not named in this inner switch hit no case and return -1.
                    switch (areaMode)
                    {
                        // Only child area 0 converts, to 0, and newLayoutFlag stays false because
                        // areaNo is not consulted.
                        case ImageAreaUC.AreaModeType.AREA_1_SCREEN:
                            if (childAreaNo == 0)
                            {
                                ret = childAreaNo;
                            }
                            break;

                        // Accepts childAreaNo only if it equals one of the first four entries of
                        // areaNo. The number itself is returned unchanged, so the array works as a
                        // list of allowed numbers, not a translation table.
                        case ImageAreaUC.AreaModeType.AREA_4_SCREEN:
                            if (childAreaNo == areaNo[LiveMonitorConst.Number.INT_0] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_1] ||
                                childAreaNo == areaNo[LiveMonitorConst.Number.INT_2] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_3])
                            {
                                ret = childAreaNo;
                                newLayoutFlag = true;
                            }
                            break;

                        // Same test over six entries of areaNo, the ones at INT_0 to INT_5. A
                        // match returns the number unchanged and sets the flag.
                        case ImageAreaUC.AreaModeType.WIDE_BANDWIDTH_5_SCREEN:
                            if (childAreaNo == areaNo[LiveMonitorConst.Number.INT_0] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_1] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_2] ||
                                childAreaNo == areaNo[LiveMonitorConst.Number.INT_3] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_4] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_5])
                            {
                                ret = childAreaNo;
                                newLayoutFlag = true;
                            }
                            break;

                        // Nine-entry test. A child number absent from those entries falls through
                        // with -1 and the flag left false.
                        case ImageAreaUC.AreaModeType.AREA_9_SCREEN:
                            if (childAreaNo == areaNo[LiveMonitorConst.Number.INT_0] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_1] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_2] ||
                                childAreaNo == areaNo[LiveMonitorConst.Number.INT_3] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_4] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_5] ||
                                childAreaNo == areaNo[LiveMonitorConst.Number.INT_6] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_7] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_8])
                            {
                                ret = childAreaNo;
                                newLayoutFlag = true;
                            }
                            break;

                        // Sixteen-entry test, the longest in this method. A match returns
                        // childAreaNo unchanged and sets newLayoutFlag.
                        case ImageAreaUC.AreaModeType.AREA_16_SCREEN:
                            if (childAreaNo == areaNo[LiveMonitorConst.Number.INT_0] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_1] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_2] ||
                                childAreaNo == areaNo[LiveMonitorConst.Number.INT_3] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_4] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_5] ||
                                childAreaNo == areaNo[LiveMonitorConst.Number.INT_6] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_7] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_8] ||
                                childAreaNo == areaNo[LiveMonitorConst.Number.INT_9] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_10] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_11] ||
                                childAreaNo == areaNo[LiveMonitorConst.Number.INT_12] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_13] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_14] ||
                                childAreaNo == areaNo[LiveMonitorConst.Number.INT_15])
                            {
                                ret = childAreaNo;
                                newLayoutFlag = true;
                            }
                            break;

                        // Converts two runs of child numbers, 0–1 and 8–9, by adding 2. For
                        // example, child 0 becomes 2 and child 9 becomes 11.
                        case ImageAreaUC.AreaModeType.PTZ_EACH_9_SCREEN_EX:
                            // Child numbers 2–7, negative numbers and numbers above 9 match
                            // neither range and stay -1.
                            if (childAreaNo >= 0 && childAreaNo <= 1)
                            {
                                ret = childAreaNo + 2;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 9)
                            {
                                ret = childAreaNo + 2;
                            }
                            break;

                        // Same two runs as PTZ_EACH_9_SCREEN_EX, shifted by 16 instead: child 1
                        // becomes 17 and child 8 becomes 24.
                        case ImageAreaUC.AreaModeType.PTZ_EACH_8_SCREEN_TYPE_A_EX:
                            if (childAreaNo >= 0 && childAreaNo <= 1)
                            {
                                ret = childAreaNo + 16;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 9)
                            {
                                ret = childAreaNo + 16;
                            }
                            break;

                        // Same runs with an offset of 18, so the results land at 18–19 and 26–27,
                        // next to the TYPE_A results at 16–17 and 24–25.
                        case ImageAreaUC.AreaModeType.PTZ_EACH_8_SCREEN_TYPE_B_EX:
                            if (childAreaNo >= 0 && childAreaNo <= 1)
                            {
                                ret = childAreaNo + 18;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 9)
                            {
                                ret = childAreaNo + 18;
                            }
                            break;

                        // Returns three two-number runs (0–1, 8–9, 16–17) unchanged, with no
                        // offset and without setting newLayoutFlag.
                        case ImageAreaUC.AreaModeType.INFO_WITH_EACH_9_SCREEN_TYPE_EX:
                            if (childAreaNo >= 0 && childAreaNo <= 1)
                            {
                                ret = childAreaNo;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 9)
                            {
                                ret = childAreaNo;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 17)
                            {
                                ret = childAreaNo;
                            }
                            break;

                        // At index 0 both 16-screen info variants share one rule: the three-number
                        // runs 0–2, 8–10 and 16–18 come back unchanged. At indices 1 to 3 the two
                        // variants have different rules.
                        case ImageAreaUC.AreaModeType.INFO_WITH_EACH_16_SCREEN_TYPE_EX:
                        case ImageAreaUC.AreaModeType.INFO_WITH_EACH_16_SCREEN_TYPE_VER2_EX:
                            if ((childAreaNo >= 0 && childAreaNo <= 2)
                                 || (childAreaNo >= 8 && childAreaNo <= 10)
                                 || (childAreaNo >= 16 && childAreaNo <= 18))
                            {
                                ret = childAreaNo;
                            }
                            break;

                        // Both playback variants accept four-number runs starting at 0, 8, 16 and
                        // 24 and return them unchanged. The two branches give the same result, so
                        // child 25 simply comes back as 25.
                        case ImageAreaUC.AreaModeType.ADVANCE_PRE_ALARM_PLAYBACK:
                        case ImageAreaUC.AreaModeType.ADVANCE_PRE_ALARM_PLAYBACK_VER2:
                            if ((childAreaNo >= 0 && childAreaNo <= 3) ||
                                (childAreaNo >= 8 && childAreaNo <= 11) ||
                                (childAreaNo >= 16 && childAreaNo <= 19))
                            {
                                ret = childAreaNo;
                            }
                            else if ((childAreaNo >= 24) && (childAreaNo <= 27))
                            {
                                ret = childAreaNo;
                            }
                            break;
                            
                        // These two layouts share a three-entry test. If AreaModeToScreenCnt gives
                        // 3 for them, the areaNo tested here was fetched with key 301 for
                        // PRE_SETTING_START_END and 302 for OP_SAVE.
                        case ImageAreaUC.AreaModeType.PRE_SETTING_START_END:
                        case ImageAreaUC.AreaModeType.OP_SAVE:
                            if (childAreaNo == areaNo[LiveMonitorConst.Number.INT_0] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_1] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_2])
                            {
                                ret = childAreaNo;
                                newLayoutFlag = true;
                            }
                            break;

                        // Seven-entry test over areaNo. A match returns the number unchanged and
                        // sets the flag.
                        case ImageAreaUC.AreaModeType.LIVE_PTZ_FUNCTION_DEVELOP:
                            if (childAreaNo == areaNo[LiveMonitorConst.Number.INT_0] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_1] ||
                                childAreaNo == areaNo[LiveMonitorConst.Number.INT_2] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_3] ||
                                childAreaNo == areaNo[LiveMonitorConst.Number.INT_4] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_5] ||
                                childAreaNo == areaNo[LiveMonitorConst.Number.INT_6])
                            {
                                ret = childAreaNo;
                                newLayoutFlag = true;
                            }
                            break;

                        // Ten-entry test with the same rule: return the number unchanged and set
                        // the flag.
                        case ImageAreaUC.AreaModeType.AUX_SETTING_START_END_10_SCREEN:
                            if (childAreaNo == areaNo[LiveMonitorConst.Number.INT_0] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_1] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_2] ||
                                childAreaNo == areaNo[LiveMonitorConst.Number.INT_3] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_4] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_5] ||
                                childAreaNo == areaNo[LiveMonitorConst.Number.INT_6] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_7] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_8] ||
                                childAreaNo == areaNo[LiveMonitorConst.Number.INT_9])
                            {
                                ret = childAreaNo;
                                newLayoutFlag = true;
                            }
                            break;

                        // Thirteen-entry test, the last of the index-0 layouts that return numbers
                        // unchanged.
                        case ImageAreaUC.AreaModeType.AUX_SETTING_START_END_13_SCREEN:
                            if (childAreaNo == areaNo[LiveMonitorConst.Number.INT_0] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_1] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_2] ||
                                childAreaNo == areaNo[LiveMonitorConst.Number.INT_3] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_4] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_5] ||
                                childAreaNo == areaNo[LiveMonitorConst.Number.INT_6] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_7] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_8] ||
                                childAreaNo == areaNo[LiveMonitorConst.Number.INT_9] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_10] || childAreaNo == areaNo[LiveMonitorConst.Number.INT_11] ||
                                childAreaNo == areaNo[LiveMonitorConst.Number.INT_12])
                            {
                                ret = childAreaNo;
                                newLayoutFlag = true;
                            }
                            break;
                    }
                    break;

                // At index 1 most layouts appear only as empty cases and produce -1. Only the
                // 16-screen info layouts and the playback layouts convert, with offsets of 3 and
                // 4.
                case 1:
                    switch (areaMode)
                    {
                        case ImageAreaUC.AreaModeType.AREA_1_SCREEN:
                            break;
                        case ImageAreaUC.AreaModeType.AREA_4_SCREEN:
                            break;
                        case ImageAreaUC.AreaModeType.PTZ_EACH_9_SCREEN_EX:
                            break;
                        case ImageAreaUC.AreaModeType.PTZ_EACH_8_SCREEN_TYPE_A_EX:
                            break;
                        case ImageAreaUC.AreaModeType.PTZ_EACH_8_SCREEN_TYPE_B_EX:
                            break;
                        case ImageAreaUC.AreaModeType.PRESET:
                            break;
                        case ImageAreaUC.AreaModeType.INFO_WITH_EACH_9_SCREEN_TYPE_EX:
                            break;
                        case ImageAreaUC.AreaModeType.WIDE_BANDWIDTH_5_SCREEN:
                            break;
                        case ImageAreaUC.AreaModeType.PRESET_SAVE:
                            break;
                        case ImageAreaUC.AreaModeType.OP_OPEN:
                            break;
                        case ImageAreaUC.AreaModeType.LUMI_END:
                            break;
                        case ImageAreaUC.AreaModeType.AREA_9_SCREEN:
                            break;
                        case ImageAreaUC.AreaModeType.PTZ_EACH_9_SCREEN_EX2:
                            break;
                        case ImageAreaUC.AreaModeType.WIDE_BANDWIDTH_2_SCREEN:
                            break;
                        case ImageAreaUC.AreaModeType.PTZ_20_SCREEN:
                            break;
                        case ImageAreaUC.AreaModeType.PTZ_20_SCREEN_TYPE2:
                            break;
                        case ImageAreaUC.AreaModeType.AREA_16_SCREEN:
                            break;
                        // Two-number runs 0–1, 8–9 and 16–17, shifted by 3, so child 16 becomes
                        // 19. Child 2, which the VER2 case below accepts, is rejected here.
                        case ImageAreaUC.AreaModeType.INFO_WITH_EACH_16_SCREEN_TYPE_EX:
                            if (childAreaNo >= 0 && childAreaNo <= 1)
                            {
                                ret = childAreaNo + 3;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 9)
                            {
                                ret = childAreaNo + 3;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 17)
                            {
                                ret = childAreaNo + 3;
                            }
                            break;
                        // Three-number runs shifted by 3, so the results cover 3–5, 11–13 and
                        // 19–21. For example, child 10 becomes 13.
                        case ImageAreaUC.AreaModeType.INFO_WITH_EACH_16_SCREEN_TYPE_VER2_EX:
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                ret = childAreaNo + 3;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                ret = childAreaNo + 3;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {
                                ret = childAreaNo + 3;
                            }
                            break;
                        // Four three-number runs, including 24–26, shifted by 4. Child 26 becomes
                        // 30, while child 3 or child 27 stays -1.
                        case ImageAreaUC.AreaModeType.ADVANCE_PRE_ALARM_PLAYBACK:
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                ret = childAreaNo + 4;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                ret = childAreaNo + 4;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {
                                ret = childAreaNo + 4;
                            }
                            else if (childAreaNo >= 24 && childAreaNo <= 26)
                            {
                                ret = childAreaNo + 4;
                            }
                            break;
                        // Same as the case above except that each run is four numbers long, so the
                        // results fill 4–7, 12–15, 20–23 and 28–31.
                        case ImageAreaUC.AreaModeType.ADVANCE_PRE_ALARM_PLAYBACK_VER2:
                            if (childAreaNo >= 0 && childAreaNo <= 3)
                            {
                                ret = childAreaNo + 4;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 11)
                            {
                                ret = childAreaNo + 4;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 19)
                            {
                                ret = childAreaNo + 4;
                            }
                            else if (childAreaNo >= 24 && childAreaNo <= 27)
                            {
                                ret = childAreaNo + 4;
                            }
                            break;
                    }
                    break;

                // Index 2 follows the same pattern as index 1 with larger offsets: 24 for the info
                // layouts and 32 for the playback layouts. All other listed layouts return -1.
                case 2:
                    switch (areaMode)
                    {
                        case ImageAreaUC.AreaModeType.AREA_1_SCREEN:
                            break;
                        case ImageAreaUC.AreaModeType.AREA_4_SCREEN:
                            break;
                        case ImageAreaUC.AreaModeType.PTZ_EACH_9_SCREEN_EX:
                            break;
                        case ImageAreaUC.AreaModeType.PTZ_EACH_8_SCREEN_TYPE_A_EX:
                            break;
                        case ImageAreaUC.AreaModeType.PTZ_EACH_8_SCREEN_TYPE_B_EX:
                            break;
                        case ImageAreaUC.AreaModeType.PRESET:
                            break;
                        case ImageAreaUC.AreaModeType.INFO_WITH_EACH_9_SCREEN_TYPE_EX:
                            break;
                        case ImageAreaUC.AreaModeType.WIDE_BANDWIDTH_5_SCREEN:
                            break;
                        case ImageAreaUC.AreaModeType.PRESET_SAVE:
                            break;
                        case ImageAreaUC.AreaModeType.OP_OPEN:
                            break;
                        case ImageAreaUC.AreaModeType.LUMI_END:
                            break;
                        case ImageAreaUC.AreaModeType.AREA_9_SCREEN:
                            break;
                        case ImageAreaUC.AreaModeType.PTZ_EACH_9_SCREEN_EX2:
                            break;
                        case ImageAreaUC.AreaModeType.WIDE_BANDWIDTH_2_SCREEN:
                            break;
                        case ImageAreaUC.AreaModeType.PTZ_20_SCREEN:
                            break;
                        case ImageAreaUC.AreaModeType.PTZ_20_SCREEN_TYPE2:
                            break;
                        case ImageAreaUC.AreaModeType.AREA_16_SCREEN:
                            break;
                        // Only two runs here, 0–2 and 8–10, which map to 24–26 and 32–34. Child
                        // 16, which VER2 accepts, stays -1.
                        case ImageAreaUC.AreaModeType.INFO_WITH_EACH_16_SCREEN_TYPE_EX:
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                ret = childAreaNo + 24;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                ret = childAreaNo + 24;
                            }
                            break;
                        // Adds the 16–18 run, giving results of 24–26, 32–34 and 40–42.
                        case ImageAreaUC.AreaModeType.INFO_WITH_EACH_16_SCREEN_TYPE_VER2_EX:
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                ret = childAreaNo + 24;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                ret = childAreaNo + 24;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {
                                ret = childAreaNo + 24;
                            }
                            break;
                        // Three four-number runs plus 32: child 0 becomes 32 and child 19 becomes
                        // 51. The 24–27 run is not accepted for this variant at this index.
                        case ImageAreaUC.AreaModeType.ADVANCE_PRE_ALARM_PLAYBACK:
                            if (childAreaNo >= 0 && childAreaNo <= 3)
                            {
                                ret = childAreaNo + 32;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 11)
                            {
                                ret = childAreaNo + 32;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 19)
                            {
                                ret = childAreaNo + 32;
                            }
                            break;
                        // All four runs plus 32, so child 24 becomes 56 and child 27 becomes 59.
                        case ImageAreaUC.AreaModeType.ADVANCE_PRE_ALARM_PLAYBACK_VER2:
                            if (childAreaNo >= 0 && childAreaNo <= 3)
                            {
                                ret = childAreaNo + 32;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 11)
                            {
                                ret = childAreaNo + 32;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 19)
                            {
                                ret = childAreaNo + 32;
                            }
                            else if (childAreaNo >= 24 && childAreaNo <= 27)
                            {
                                ret = childAreaNo + 32;
                            }
                            break;
                    }
                    break;

                // Index 3 uses offsets of 27 and 36 and again returns -1 for every other listed
                // layout.
                case 3:
                    switch (areaMode)
                    {
                        case ImageAreaUC.AreaModeType.AREA_1_SCREEN:
                            break;

                        case ImageAreaUC.AreaModeType.AREA_4_SCREEN:
                            break;

                        case ImageAreaUC.AreaModeType.PTZ_EACH_9_SCREEN_EX:
                            break;

                        case ImageAreaUC.AreaModeType.PTZ_EACH_8_SCREEN_TYPE_A_EX:
                            break;

                        case ImageAreaUC.AreaModeType.PTZ_EACH_8_SCREEN_TYPE_B_EX:
                            break;

                        case ImageAreaUC.AreaModeType.PRESET:
                            break;

                        case ImageAreaUC.AreaModeType.INFO_WITH_EACH_9_SCREEN_TYPE_EX:
                            break;

                        case ImageAreaUC.AreaModeType.WIDE_BANDWIDTH_5_SCREEN:
                            break;

                        case ImageAreaUC.AreaModeType.PRESET_SAVE:
                            break;

                        case ImageAreaUC.AreaModeType.OP_OPEN:
                            break;

                        case ImageAreaUC.AreaModeType.LUMI_END:
                            break;

                        case ImageAreaUC.AreaModeType.AREA_9_SCREEN:
                            break;

                        case ImageAreaUC.AreaModeType.PTZ_EACH_9_SCREEN_EX2:
                            break;

                        case ImageAreaUC.AreaModeType.WIDE_BANDWIDTH_2_SCREEN:
                            break;

                        case ImageAreaUC.AreaModeType.PTZ_20_SCREEN:
                            break;

                        case ImageAreaUC.AreaModeType.PTZ_20_SCREEN_TYPE2:
                            break;

                        case ImageAreaUC.AreaModeType.AREA_16_SCREEN:
                            break;

                        // Two-number runs 0–1 and 8–9 plus 27, giving 27–28 and 35–36. Children 2
                        // and 16 stay -1.
                        case ImageAreaUC.AreaModeType.INFO_WITH_EACH_16_SCREEN_TYPE_EX:
                            if (childAreaNo >= 0 && childAreaNo <= 1)
                            {
                                ret = childAreaNo + 27;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 9)
                            {
                                ret = childAreaNo + 27;
                            }
                            break;
                        // Three runs of three numbers plus 27, so child 18 becomes 45.
                        case ImageAreaUC.AreaModeType.INFO_WITH_EACH_16_SCREEN_TYPE_VER2_EX:
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                ret = childAreaNo + 27;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                ret = childAreaNo + 27;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {
                                ret = childAreaNo + 27;
                            }
                            break;
                        // Three runs of three numbers plus 36, giving 36–38, 44–46 and 52–54.
                        // Child 24 stays -1.
                        case ImageAreaUC.AreaModeType.ADVANCE_PRE_ALARM_PLAYBACK:
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                ret = childAreaNo + 36;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                ret = childAreaNo + 36;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {
                                ret = childAreaNo + 36;
                            }
                            break;
                        // All four four-number runs plus 36, so child 0 becomes 36 and child 27
                        // becomes 63.
                        case ImageAreaUC.AreaModeType.ADVANCE_PRE_ALARM_PLAYBACK_VER2:
                            if (childAreaNo >= 0 && childAreaNo <= 3)
                            {
                                ret = childAreaNo + 36;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 11)
                            {
                                ret = childAreaNo + 36;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 19)
                            {
                                ret = childAreaNo + 36;
                            }
                            else if (childAreaNo >= 24 && childAreaNo <= 27)
                            {
                                ret = childAreaNo + 36;
                            }
                            break;
                    }
                    break;
            }

            // Callers detect failure by -1. In that case areaNo still holds the array fetched
            // above and newLayoutFlag is false, because every branch that sets the flag also sets
            // ret.
            return ret;
        }
        /// <summary>
        /// 親フォームの画像エリアモードを変更します
        /// </summary>
        /// <param name="areaMode">子画面レイアウト種別</param>
        /// <returns>親フォーム画像エリアモード</returns>
        private int ChangesParentAreaMode(ImageAreaUC.AreaModeType areaMode)
        {
            // Every call writes one WARNING-level entry under the ImageAreaUC tag, whether or not
            // the layout is known. The message text says ChangesAreaMode rather than this method's
            // own name.
            APLog.Print("ImageAreaUC", APLog.LogLevel.WARNING, "ChangesAreaMode()");
            // Every case overwrites this starting value. The 1 matches what the default branch
            // returns.
            int mode = 1;

            switch (areaMode)
            {
                // A single-area layout maps to 1, the same value returned for unknown layouts. The
                // return value alone cannot tell the two apart; only the extra log entry from the
                // default branch does.
                case ImageAreaUC.AreaModeType.AREA_1_SCREEN:

                    mode = 1;

                    break;
                // Four layouts share mode 4, so this value cannot be mapped back to a single
                // layout.
                case ImageAreaUC.AreaModeType.AREA_4_SCREEN:
                case ImageAreaUC.AreaModeType.PTZ_EACH_9_SCREEN_EX:
                case ImageAreaUC.AreaModeType.PTZ_EACH_8_SCREEN_TYPE_A_EX:
                case ImageAreaUC.AreaModeType.PTZ_EACH_8_SCREEN_TYPE_B_EX:

                    mode = 4;

                    break;

                case ImageAreaUC.AreaModeType.PRESET:

                    mode = 5;

                    break;

                // Two layouts share mode 6.
                case ImageAreaUC.AreaModeType.INFO_WITH_EACH_9_SCREEN_TYPE_EX:
                case ImageAreaUC.AreaModeType.WIDE_BANDWIDTH_5_SCREEN:

                    mode = 6;

                    break;

                // Three layouts share mode 8.
                case ImageAreaUC.AreaModeType.PRESET_SAVE:
                case ImageAreaUC.AreaModeType.OP_OPEN:
                case ImageAreaUC.AreaModeType.LUMI_END:

                    mode = 8;

                    break;

                case ImageAreaUC.AreaModeType.AREA_9_SCREEN:

                    mode = 9;

                    break;

                // Two layouts share mode 12.
                case ImageAreaUC.AreaModeType.PTZ_EACH_9_SCREEN_EX2:
                case ImageAreaUC.AreaModeType.WIDE_BANDWIDTH_2_SCREEN:

                    mode = 12;
                    break;

                // Both PTZ 20-screen layouts get 13, the same value
                // AUX_SETTING_START_END_13_SCREEN gets further down.
                case ImageAreaUC.AreaModeType.PTZ_20_SCREEN:
                case ImageAreaUC.AreaModeType.PTZ_20_SCREEN_TYPE2:
                    mode = 13;
                    break;

                case ImageAreaUC.AreaModeType.AREA_16_SCREEN:
                    mode = 16;
                    break;

                // The two 16-screen info variants get different modes, 25 and 36, although
                // childLayoutNoToFullAreaNo treats them alike at index 0.
                case ImageAreaUC.AreaModeType.INFO_WITH_EACH_16_SCREEN_TYPE_EX:
                    mode = 25;
                    break;

                case ImageAreaUC.AreaModeType.INFO_WITH_EACH_16_SCREEN_TYPE_VER2_EX:
                    mode = 36;
                    break;

                // The two playback variants also get different modes here, 49 and 64.
                case ImageAreaUC.AreaModeType.ADVANCE_PRE_ALARM_PLAYBACK:
                    mode = 49;
                    break;

                case ImageAreaUC.AreaModeType.ADVANCE_PRE_ALARM_PLAYBACK_VER2:
                    mode = 64;
                    break;
                    
                // DIGITAL_20_SCREEN appears only in this method. childLayoutNoToFullAreaNo has no
                // case for it and returns -1.
                case ImageAreaUC.AreaModeType.DIGITAL_20_SCREEN:
                    mode = 20;
                    break;

                // Both layouts map to 3. When childLayoutNoToFullAreaNo gets a count of 3, it
                // separates layouts using keys 301 and 302.
                case ImageAreaUC.AreaModeType.PRE_SETTING_START_END:
                case ImageAreaUC.AreaModeType.OP_SAVE:
                    mode = 3;
                    break;

                // A single layout has mode 7.
                case ImageAreaUC.AreaModeType.LIVE_PTZ_FUNCTION_DEVELOP:
                    mode = 7;
                    break;

                // A single layout has mode 10.
                case ImageAreaUC.AreaModeType.AUX_SETTING_START_END_10_SCREEN:
                    mode = 10;
                    break;

                // This shares 13 with the two PTZ 20-screen layouts above, so a result of 13 does
                // not identify the layout.
                case ImageAreaUC.AreaModeType.AUX_SETTING_START_END_13_SCREEN:
                    mode = 13;
                    break;

                // Any AreaModeType value without its own case, such as LIVE_PTZ_FUNCTION_DEVELOP's
                // neighbours not listed above, writes a second WARNING entry and falls back to
                // mode 1. An unknown layout therefore produces two log lines and a value that
                // looks the same as AREA_1_SCREEN.
                default:
                    APLog.Print("ImageAreaUC", APLog.LogLevel.WARNING, "ChangesAreaMode() ERROR");
                    mode = 1;
                    break;
            }

            // Returns the mode as a plain int. The caller gets no separate error signal for the
            // default case.
            return mode;
        }

        #endregion
    }
}
