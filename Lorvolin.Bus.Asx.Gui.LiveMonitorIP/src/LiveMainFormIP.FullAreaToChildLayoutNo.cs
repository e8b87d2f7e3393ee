/*
 * Converts an area number on the full parent grid into the area number used by one child layout,
 * which is picked by _LiveMonitorIPIdx (0 to 3), for the display mode given. In the fixed-range
 * modes, parent numbers step by 8 from one row to the next, so 0, 8, 16, 24 and so on begin
 * successive rows. Each child keeps one rectangular block of that grid. The block's top-left
 * parent number is subtracted, so the block starts at 0 and keeps the same row step of 8. The
 * smaller modes are handled only for index 0: there a parent number passes through unchanged when
 * it matches one of the leading entries of the area table for the screen count, and anything else
 * returns -1.
 */
using System.Collections.Specialized;    // NameValueCollection 用

using System.Runtime.InteropServices;    //リモート結合

using System.IO;                         // StreamReader 用

using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

using System.Windows.Forms;





using Regex = System.Text.RegularExpressions.Regex;
using Match = System.Text.RegularExpressions.Match;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;


namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    #region class LiveMainFormIP

    public partial class LiveMainFormIP : System.Windows.Forms.Form
    {
        #region メッセージ定義

        /// <summary>
        /// Worth 56. FullAreaNoToChildLayoutNo uses it as the lower bound of the 56..59 range for
        /// the second child in the 64-split.
        /// </summary>
        public const int WMP_MAIN_P_CAM_AUTO_TRACKORFOCUS               = 56;  // 自動追尾かオートフォーカスか

        /// <summary>
        /// Worth 42. FullAreaNoToChildLayoutNo uses it as the upper bound of the 40..42 range for
        /// the second child in the 36-split.
        /// </summary>
        public const int WMP_PLAY_SEARCH_DATA                           = 42;  // シーンデータ 再生/停止

        /// <summary>
        /// Worth 43. It bounds the 40..43 range and starts the 43..45 range in
        /// FullAreaNoToChildLayoutNo.
        /// </summary>
        public const int WMP_MAIN_P_JUDGE_IMAEG                         = 43;  // テスト(画像判定)

        /// <summary>
        /// Worth 44 and 45. FullAreaNoToChildLayoutNo uses these as range bounds for the third
        /// child in the 36-, 49- and 64-splits.
        /// </summary>
        public const int WMP_MAIN_C_GET_CAMERA_TEXT = 44;              // カメラ制御情報取得要求

        // ========================================================================
        // 検索
        // ========================================================================
        public const int WMP_MAIN_P_SEARCH_PLAY = 46;
        /// <summary>
        /// Worth 46 and 47. They end the 44..46 and 44..47 ranges for the third child in the 49-
        /// and 64-splits.
        /// </summary>
        public const int WMP_MAIN_P_EASY_SEARCH_PLAY = 47;
        #endregion メッセージ定義
        #region メンバ変数
		#endregion メンバ変数

        /// <summary>
        /// フルエリア番号に対するエリア番号変換
        /// </summary>
        /// <param name="parentAreaNo"></param>
        /// <returns></returns>
        private int FullAreaNoToChildLayoutNo(ImageAreaUC.AreaModeType areaMode, int parentAreaNo)
        {
            // Stays -1 unless a branch below matches. Each empty case, and each mode not listed
            // under the current index, falls through to this value.
            int iRet = -1;
            // The screen count comes from the mode first and is then adjusted by GetScreenCount.
            // The table fetched below is for that adjusted count.
            int iScnNum = AreaModeToScreenCnt(areaMode);
            iScnNum = GetScreenCount(iScnNum, areaMode);
            // The equality checks below read up to 16 entries of this table, matching the count
            // each mode implies. The table must be at least that long for the mode in use, or
            // indexing throws.
            int[] aryAreaNo = uiaImageArea.ScreenCompnent.GetAreaNo(iScnNum);
            
            // For the 25-, 36-, 49- and 64-splits, the four index blocks together cover every cell
            // of the square grid exactly once. In the 25-split, for example, the blocks hold 3x3,
            // 2x3, 3x2 and 2x2 cells, which is 9+6+6+4 = 25. An index outside 0..3 matches no
            // case, and the result stays -1. The table is fetched before this switch even for
            // indexes whose branches never read it.
            switch (_LiveMonitorIPIdx)
            {

                #region 0 n4 親画面

                // Index 0 takes the top-left part of the parent grid. For the table-driven modes
                // the number passes through unchanged when it appears in the split's table.
                case 0:
                    // Modes that have no case here, such as EightAMode, TwelveAMode, ThirteenAMode
                    // or ThirteenBMode, skip every branch, so index 0 returns -1 for them.
                    switch (areaMode)
                    {
                        // This is the only mode under index 0 that neither reads aryAreaNo nor
                        // applies a fixed range. Its result is 0 or -1.
                        case ImageAreaUC.AreaModeType.OneMode:
                            // A single-view split only maps parent area 0.
                            if (parentAreaNo == 0)
                            {
                                // Because the test above allows only 0, this always returns 0.
                                iRet = parentAreaNo;
                            }
                            break;
                        // Both two-view modes use the same test. A parent number equal to either
                        // of the first two table entries comes back unchanged, and every other
                        // number gives -1. The table must hold at least two entries for this
                        // count.
                        case ImageAreaUC.AreaModeType.TwoAMode:
                        case ImageAreaUC.AreaModeType.TwoBMode:
                            // The comparisons are plain equality, so the order of the table
                            // entries does not matter. Only their presence among the first two
                            // slots counts.
                            if (parentAreaNo == aryAreaNo[0] || parentAreaNo == aryAreaNo[1])
                            {
                                iRet = parentAreaNo;
                            }
                            break;
                        // These three modes test table membership. FourBMode, FourCMode and
                        // FourDMode below use fixed ranges and an offset instead.
                        case ImageAreaUC.AreaModeType.FourAMode:
                        case ImageAreaUC.AreaModeType.FourMode:
                        case ImageAreaUC.AreaModeType.FourEMode:
                            // Reads indexes 0..3, so the table for the count that GetScreenCount
                            // returns must have at least four entries.
                            if (parentAreaNo == aryAreaNo[0] || parentAreaNo == aryAreaNo[1] || parentAreaNo == aryAreaNo[2] || parentAreaNo == aryAreaNo[3])
                            {
                                iRet = parentAreaNo;
                            }
                            break;
                        // Worked example: parent 11 falls in 10..11 and returns 11 - 2 = 9. Parent
                        // 4 matches neither range and returns -1.
                        case ImageAreaUC.AreaModeType.FourBMode:
                            // Parent areas 2..3 and 10..11 become 0..1 and 8..9. Both rows shift
                            // left by 2.
                            if (parentAreaNo >= 2 && parentAreaNo <= 3)
                            {
                                // The same offset of 2 is used in both branches. This keeps the
                                // row step of 8 between the two kept rows.
                                iRet = (parentAreaNo - 2);
                            }
                            else if (parentAreaNo >= 10 && parentAreaNo <= 11)
                            {
                                iRet = (parentAreaNo - 2);
                            }
                            break;
                        // Worked example: parent 25 falls in 24..25 and returns 25 - 16 = 9.
                        // Parent 18 returns -1.
                        case ImageAreaUC.AreaModeType.FourCMode:
                            // Bounds are 16..17 and 24..25.
                            // Subtracting 16 gives 0..1 and 8..9.
                            if (parentAreaNo >= 16 && parentAreaNo <= 17)
                            {
                                iRet = (parentAreaNo - 16);
                            }
                            else if (parentAreaNo >= 24 && parentAreaNo <= 25)
                            {
                                iRet = (parentAreaNo - 16);
                            }

                            break;

                        // Worked example: parent 26 returns 26 - 18 = 8 and parent 19 returns 1.
                        // This block sits two columns to the right of the FourCMode block in the
                        // same rows.
                        case ImageAreaUC.AreaModeType.FourDMode:
                            // Bounds are 18..19 and 26..27. Subtracting 18 gives 0..1 and
                            // 8..9.
                            if (parentAreaNo >= 18 && parentAreaNo <= 19)
                            {
                                iRet = (parentAreaNo - 18);
                            }
                            else if (parentAreaNo >= 26 && parentAreaNo <= 27)
                            {
                                iRet = (parentAreaNo - 18);
                            }

                            break;

                        // Both five-view modes check the first five table entries, so indexes 0..4
                        // must exist.
                        case ImageAreaUC.AreaModeType.FiveAMode:
                        case ImageAreaUC.AreaModeType.FiveMode:
                            if (parentAreaNo == aryAreaNo[0] || parentAreaNo == aryAreaNo[1] || parentAreaNo == aryAreaNo[2] || parentAreaNo == aryAreaNo[3] || parentAreaNo == aryAreaNo[4])
                            {
                                iRet = parentAreaNo;
                            }
                            break;
                        // All four six-view modes share one membership test over table indexes
                        // 0..5. The table therefore needs at least six entries for the count in
                        // use.
                        case ImageAreaUC.AreaModeType.SixAMode:
                        case ImageAreaUC.AreaModeType.SixBMode:
                        case ImageAreaUC.AreaModeType.SixCMode:
                        case ImageAreaUC.AreaModeType.SixMode:
                            if (parentAreaNo == aryAreaNo[0] || parentAreaNo == aryAreaNo[1] || parentAreaNo == aryAreaNo[2] || parentAreaNo == aryAreaNo[3] || parentAreaNo == aryAreaNo[4] || parentAreaNo == aryAreaNo[5])
                            {
                                iRet = parentAreaNo;
                            }
                            break;
                        // NineMode and NineEtcMode read table indexes 0..8. A parent number that
                        // is not among those nine gives -1.
                        case ImageAreaUC.AreaModeType.NineMode:
                        case ImageAreaUC.AreaModeType.NineEtcMode:
                            if (parentAreaNo == aryAreaNo[0] || parentAreaNo == aryAreaNo[1] || parentAreaNo == aryAreaNo[2] || parentAreaNo == aryAreaNo[3] || parentAreaNo == aryAreaNo[4] || parentAreaNo == aryAreaNo[5] || parentAreaNo == aryAreaNo[6] || parentAreaNo == aryAreaNo[7] || parentAreaNo == aryAreaNo[8])
                            {
                                iRet = parentAreaNo;
                            }
                            break;
                        // This branch makes the longest table read in the method, indexes 0 to 15.
                        // The table for this mode's screen count must have at least sixteen
                        // entries, or indexing throws.
                        case ImageAreaUC.AreaModeType.SixteenMode:
							if (parentAreaNo == aryAreaNo[0] || parentAreaNo == aryAreaNo[1] || parentAreaNo == aryAreaNo[2] || parentAreaNo == aryAreaNo[3] ||
                                parentAreaNo == aryAreaNo[4] || parentAreaNo == aryAreaNo[5] || parentAreaNo == aryAreaNo[6] || parentAreaNo == aryAreaNo[7] ||
                                parentAreaNo == aryAreaNo[8] || parentAreaNo == aryAreaNo[9] || parentAreaNo == aryAreaNo[10] || parentAreaNo == aryAreaNo[11] ||
                                parentAreaNo == aryAreaNo[12] || parentAreaNo == aryAreaNo[13] || parentAreaNo == aryAreaNo[14] || parentAreaNo == aryAreaNo[15])
                            {
                                iRet = parentAreaNo;
                            }
                            break;
                        // Both modes keep the same 3x3 block for index 0. Index 1 is where they
                        // differ: its block is two wide in the 25-split and three wide in the
                        // 36-split. Example: parent 9 returns 9, while parent 3 returns -1 here
                        // because index 1 takes it.
                        case ImageAreaUC.AreaModeType.TwentyFiveMode:
                        case ImageAreaUC.AreaModeType.ThirtySixMode:
                            // This child keeps a 3-wide block from the first three rows: 0..2,
                            // 8..10 and 16..18. Numbers are
                            // unchanged.
                            if (parentAreaNo >= 0 && parentAreaNo <= 2)
                            {
                                // No offset is needed, because this block already starts at parent
                                // 0.
                                iRet = parentAreaNo;
                            }
                            else if (parentAreaNo >= 8 && parentAreaNo <= 10)
                            {
                                iRet = parentAreaNo;
                            }
                            else if (parentAreaNo >= 16 && parentAreaNo <= 18)
                            {
                                iRet = parentAreaNo;
                            }
                            break;
                        // Both modes keep a 4x4 block, which is the top-left quarter in the
                        // 64-split. Example: parent 27 returns 27, while parent 28 returns -1
                        // here; in the 49-split index 1 maps 28 to 24.
                        case ImageAreaUC.AreaModeType.FortyNineMode:
                        case ImageAreaUC.AreaModeType.SixtyFourMode:
                            // This child keeps a 4-wide block from four rows: 0..3, 8..11, 16..19
                            // and 24..27. Numbers are
                            // unchanged.
                            if (parentAreaNo >= 0 && parentAreaNo <= 3)
                            {
                                iRet = parentAreaNo;
                            }
                            else if (parentAreaNo >= 8 && parentAreaNo <= 11)
                            {
                                iRet = parentAreaNo;
                            }
                            else if (parentAreaNo >= 16 && parentAreaNo <= 19)
                            {
                                iRet = parentAreaNo;
                            }
                            else if (parentAreaNo >= 24 && parentAreaNo <= 27)
                            {
                                iRet = parentAreaNo;
                            }
                            break;
                        // The three three-view modes check table indexes 0..2.
                        case ImageAreaUC.AreaModeType.ThreeAMode:
                        case ImageAreaUC.AreaModeType.ThreeBMode:
                        case ImageAreaUC.AreaModeType.ThreeCMode:
                            if (parentAreaNo == aryAreaNo[0] || parentAreaNo == aryAreaNo[1] || parentAreaNo == aryAreaNo[2])
                            {
                                iRet = parentAreaNo;
                            }
                            break;
                        // SevenMode and SevenAMode both check the first seven entries, indexes
                        // 0..6.
                        case ImageAreaUC.AreaModeType.SevenMode:
                        case ImageAreaUC.AreaModeType.SevenAMode:
                            if (parentAreaNo == aryAreaNo[0] || parentAreaNo == aryAreaNo[1] || parentAreaNo == aryAreaNo[2] || parentAreaNo == aryAreaNo[3] || parentAreaNo == aryAreaNo[4] || parentAreaNo == aryAreaNo[5] || parentAreaNo == aryAreaNo[6])
                            {
                                iRet = parentAreaNo;
                            }
                            break;
                        // Ten entries are read, indexes 0..9. There is no lettered variant of this
                        // mode in this switch.
                        case ImageAreaUC.AreaModeType.TenMode:
                            if (parentAreaNo == aryAreaNo[0] || parentAreaNo == aryAreaNo[1] || parentAreaNo == aryAreaNo[2] || parentAreaNo == aryAreaNo[3] || parentAreaNo == aryAreaNo[4] || parentAreaNo == aryAreaNo[5] || parentAreaNo == aryAreaNo[6] || parentAreaNo == aryAreaNo[7] || parentAreaNo == aryAreaNo[8] || parentAreaNo == aryAreaNo[9])
                            {
                                iRet = parentAreaNo;
                            }
                            break;
                        // ThirteenMode reads table indexes 0..12. ThirteenAMode and ThirteenBMode
                        // have no case under index 0, so they return -1 here.
                        case ImageAreaUC.AreaModeType.ThirteenMode:
                            if (parentAreaNo == aryAreaNo[0] || parentAreaNo == aryAreaNo[1] || parentAreaNo == aryAreaNo[2] || parentAreaNo == aryAreaNo[3] ||
                                parentAreaNo == aryAreaNo[4] || parentAreaNo == aryAreaNo[5] || parentAreaNo == aryAreaNo[6] || parentAreaNo == aryAreaNo[7] ||
                                parentAreaNo == aryAreaNo[8] || parentAreaNo == aryAreaNo[9] || parentAreaNo == aryAreaNo[10] || parentAreaNo == aryAreaNo[11] ||
                                parentAreaNo == aryAreaNo[12])
                            {
                                iRet = parentAreaNo;
                            }
                            break;

                    }
                    // This leaves the outer switch with whatever value iRet holds, either a
                    // matched number or the initial -1.
                    break;

                #endregion

                #region 1 n4 親画面 １段目
                // Index 1 takes the block to the right of index 0's block in the larger splits.
                // Its rows are shifted left so they start at column 0. The smaller splits give
                // this child nothing and return -1.
                case 1:
                    // Modes missing from this list entirely, such as TwoAMode or FourMode, also
                    // return -1. They behave the same as the empty cases.
                    switch (areaMode)
                    {
                        // Each empty case only breaks, which leaves iRet at -1. Removing one of
                        // these cases would not change the result.
                        case ImageAreaUC.AreaModeType.OneMode:

                            break;
                        case ImageAreaUC.AreaModeType.FourAMode:

                            break;
                        case ImageAreaUC.AreaModeType.FourBMode:

                            break;
                        case ImageAreaUC.AreaModeType.FourCMode:

                            break;
                        case ImageAreaUC.AreaModeType.FourDMode:

                            break;
                        case ImageAreaUC.AreaModeType.FiveAMode:

                            break;
                        case ImageAreaUC.AreaModeType.SixAMode:

                            break;
                        case ImageAreaUC.AreaModeType.SixBMode:

                            break;
                        case ImageAreaUC.AreaModeType.SixCMode:

                            break;
                        case ImageAreaUC.AreaModeType.EightAMode:

                            break;
                        case ImageAreaUC.AreaModeType.EightBMode:

                            break;
                        case ImageAreaUC.AreaModeType.EightCMode:

                            break;
                        case ImageAreaUC.AreaModeType.NineMode:

                            break;
                        case ImageAreaUC.AreaModeType.NineEtcMode:

                            break;
                        case ImageAreaUC.AreaModeType.TwelveAMode:

                            break;
                        case ImageAreaUC.AreaModeType.TwelveBMode:

                            break;
                        case ImageAreaUC.AreaModeType.ThirteenAMode:

                            break;
                        case ImageAreaUC.AreaModeType.ThirteenBMode:

                            break;
                        case ImageAreaUC.AreaModeType.SixteenMode:

                            break;
                        case ImageAreaUC.AreaModeType.TwentyFiveMode:
                            // Areas 3..4, 11..12 and 19..20 minus 3 give 0..1, 8..9 and 16..17.
                            // For example, parent 12 becomes 9.
                            if (parentAreaNo >= 3 && parentAreaNo <= 4)
                            {
                                // The columns 3..4 start right where index 0's block (0..2) ends.
                                // Together they cover all five columns of the 25-split's first
                                // three rows, so each of those parent numbers maps to exactly one
                                // child.
                                iRet = (parentAreaNo - 3);
                            }
                            else if (parentAreaNo >= 11 && parentAreaNo <= 12)
                            {
                                iRet = (parentAreaNo - 3);
                            }
                            else if (parentAreaNo >= 19 && parentAreaNo <= 20)
                            {
                                iRet = (parentAreaNo - 3);
                            }
                            break;
                        // Worked example: parent 21 falls in 19..21 and returns 21 - 3 = 18.
                        // Parent 6 is outside every range and returns -1.
                        case ImageAreaUC.AreaModeType.ThirtySixMode:
                            // Areas 3..5, 11..13 and 19..21 minus 3 give 0..2, 8..10 and 16..18.
                            if (parentAreaNo >= 3 && parentAreaNo <= 5)
                            {
                                // The offset is 3 because index 0's block in this mode is three
                                // columns wide (0..2).
                                iRet = (parentAreaNo - 3);
                            }
                            else if (parentAreaNo >= 11 && parentAreaNo <= 13)
                            {
                                iRet = (parentAreaNo - 3);
                            }
                            else if (parentAreaNo >= 19 && parentAreaNo <= 21)
                            {
                                iRet = (parentAreaNo - 3);
                            }
                            break;
                        // The offset is 4 because index 0's block in the 49-split is four wide
                        // (0..3). This block is three wide, which reaches column 6, the last
                        // column of a 7-wide grid. Example: parent 30 returns 26.
                        case ImageAreaUC.AreaModeType.FortyNineMode:
                            // Areas 4..6, 12..14, 20..22 and 28..30 minus 4 give 0..2, 8..10,
                            // 16..18 and 24..26.
                            if (parentAreaNo >= 4 && parentAreaNo <= 6)
                            {
                                iRet = (parentAreaNo - 4);
                            }
                            else if (parentAreaNo >= 12 && parentAreaNo <= 14)
                            {
                                iRet = (parentAreaNo - 4);
                            }
                            else if (parentAreaNo >= 20 && parentAreaNo <= 22)
                            {
                                iRet = (parentAreaNo - 4);
                            }
                            else if (parentAreaNo >= 28 && parentAreaNo <= 30)
                            {
                                iRet = (parentAreaNo - 4);
                            }
                            break;
                        // In the 64-split this block is four wide and reaches column 7, the last
                        // column of the 8-wide grid. Example: parent 31 returns 27, and parent 32
                        // returns -1 here because index 2 takes it.
                        case ImageAreaUC.AreaModeType.SixtyFourMode:
                            // Areas 4..7, 12..15, 20..23 and 28..31 minus 4 give 0..3, 8..11,
                            // 16..19 and 24..27.
                            if (parentAreaNo >= 4 && parentAreaNo <= 7)
                            {
                                iRet = (parentAreaNo - 4);
                            }
                            else if (parentAreaNo >= 12 && parentAreaNo <= 15)
                            {
                                iRet = (parentAreaNo - 4);
                            }
                            else if (parentAreaNo >= 20 && parentAreaNo <= 23)
                            {
                                iRet = (parentAreaNo - 4);
                            }
                            else if (parentAreaNo >= 28 && parentAreaNo <= 31)
                            {
                                iRet = (parentAreaNo - 4);
                            }
                            break;
                    }
                    // Leaves the outer switch for index 1.
                    break;

                #endregion

                #region 2 n4 親画面 ２段目
                // Index 2 takes the block below index 0's block. The subtracted offset moves that
                // block's first area to 0. Only the 25-, 36-, 49- and 64-splits give it areas.
                case 2:
                    // As with index 1, modes not listed here return -1.
                    switch (areaMode)
                    {
                        case ImageAreaUC.AreaModeType.OneMode:

                            break;
                        case ImageAreaUC.AreaModeType.FourAMode:

                            break;
                        case ImageAreaUC.AreaModeType.FourBMode:

                            break;
                        case ImageAreaUC.AreaModeType.FourCMode:

                            break;
                        case ImageAreaUC.AreaModeType.FourDMode:

                            break;
                        case ImageAreaUC.AreaModeType.FiveAMode:

                            break;
                        case ImageAreaUC.AreaModeType.SixAMode:

                            break;
                        case ImageAreaUC.AreaModeType.SixBMode:

                            break;
                        case ImageAreaUC.AreaModeType.SixCMode:

                            break;
                        case ImageAreaUC.AreaModeType.EightAMode:

                            break;
                        case ImageAreaUC.AreaModeType.EightBMode:

                            break;
                        case ImageAreaUC.AreaModeType.EightCMode:

                            break;
                        case ImageAreaUC.AreaModeType.NineMode:

                            break;
                        case ImageAreaUC.AreaModeType.NineEtcMode:

                            break;
                        case ImageAreaUC.AreaModeType.TwelveAMode:

                            break;
                        case ImageAreaUC.AreaModeType.TwelveBMode:

                            break;
                        case ImageAreaUC.AreaModeType.ThirteenAMode:

                            break;
                        case ImageAreaUC.AreaModeType.ThirteenBMode:

                            break;
                        case ImageAreaUC.AreaModeType.SixteenMode:

                            break;
                        // These rows start at 24 and 32, which are the fourth and fifth rows. They
                        // lie just below index 0's three rows in the 25-split, so subtracting 24
                        // moves row 24 to row 0.
                        case ImageAreaUC.AreaModeType.TwentyFiveMode:
                            // 25-split: areas 24..26 and 32..34 minus 24 give 0..2 and 8..10. For
                            // example, parent 33 becomes 9.
                            if (parentAreaNo >= 24 && parentAreaNo <= 26)
                            {
                                // Worked example: parent 26 returns 2, and parent 27 returns -1
                                // here because index 3 takes it.
                                iRet = (parentAreaNo - 24);
                            }
                            else if (parentAreaNo >= 32 && parentAreaNo <= 34)
                            {
                                iRet = (parentAreaNo - 24);
                            }

                            break;
                        // Worked example: parent 42 falls in 40..42 and returns 42 - 24 = 18, the
                        // same number as parent 18 under index 0.
                        case ImageAreaUC.AreaModeType.ThirtySixMode:
                            // 36-split: areas 24..26, 32..34 and 40..42 minus 24 give 0..2, 8..10
                            // and 16..18.
                            if (parentAreaNo >= 24 && parentAreaNo <= 26)
                            {
                                iRet = (parentAreaNo - 24);
                            }
                            else if (parentAreaNo >= 32 && parentAreaNo <= 34)
                            {
                                iRet = (parentAreaNo - 24);
                            }
                            else if (parentAreaNo >= 40 && parentAreaNo <= 42)
                            {
                                iRet = (parentAreaNo - 24);
                            }

                            break;
                        // The rows start at 32 because index 0's block in this mode uses four rows
                        // (0 to 24). Worked example: parent 51 returns 51 - 32 = 19.
                        case ImageAreaUC.AreaModeType.FortyNineMode:
                            // 49-split: areas 32..35, 40..43 and 48..51 minus 32 give 0..3, 8..11
                            // and 16..19.
                            if (parentAreaNo >= 32 && parentAreaNo <= 35)
                            {
                                iRet = (parentAreaNo - 32);
                            }
                            else if (parentAreaNo >= 40 && parentAreaNo <= 43)
                            {
                                iRet = (parentAreaNo - 32);
                            }
                            else if (parentAreaNo >= 48 && parentAreaNo <= 51)
                            {
                                iRet = (parentAreaNo - 32);
                            }
                            break;
                        // Worked example: parent 59 falls in 56..59 and returns 27, the same
                        // number that parent 27 gives under index 0 and parent 31 gives under
                        // index 1.
                        case ImageAreaUC.AreaModeType.SixtyFourMode:
                            // 64-split adds a fourth row: areas 32..35, 40..43, 48..51 and 56..59
                            // minus 32 give 0..3, 8..11, 16..19 and 24..27.
                            if (parentAreaNo >= 32 && parentAreaNo <= 35)
                            {
                                iRet = (parentAreaNo - 32);
                            }
                            else if (parentAreaNo >= 40 && parentAreaNo <= 43)
                            {
                                iRet = (parentAreaNo - 32);
                            }
                            else if (parentAreaNo >= 48 && parentAreaNo <= 51)
                            {
                                iRet = (parentAreaNo - 32);
                            }
                            else if (parentAreaNo >= 56 && parentAreaNo <= 59)
                            {
                                iRet = (parentAreaNo - 32);
                            }
                            break;
                    }
                    // Leaves the outer switch for index 2.
                    break;

                #endregion

                #region 3 n4 親画面 ３段目～
                // Index 3 takes the block diagonally below and to the right. Only the 25-, 36-,
                // 49- and 64-splits give it areas.
                case 3:
                    // As with indexes 1 and 2, modes not listed here return -1.
                    switch (areaMode)
                    {
                        case ImageAreaUC.AreaModeType.OneMode:

                            break;
                        case ImageAreaUC.AreaModeType.FourAMode:

                            break;
                        case ImageAreaUC.AreaModeType.FourBMode:

                            break;
                        case ImageAreaUC.AreaModeType.FourCMode:

                            break;
                        case ImageAreaUC.AreaModeType.FourDMode:

                            break;
                        case ImageAreaUC.AreaModeType.FiveAMode:

                            break;
                        case ImageAreaUC.AreaModeType.SixAMode:

                            break;
                        case ImageAreaUC.AreaModeType.SixBMode:

                            break;
                        case ImageAreaUC.AreaModeType.SixCMode:

                            break;
                        case ImageAreaUC.AreaModeType.EightAMode:

                            break;
                        case ImageAreaUC.AreaModeType.EightBMode:

                            break;
                        case ImageAreaUC.AreaModeType.EightCMode:

                            break;
                        case ImageAreaUC.AreaModeType.NineMode:

                            break;
                        case ImageAreaUC.AreaModeType.NineEtcMode:

                            break;
                        case ImageAreaUC.AreaModeType.TwelveAMode:

                            break;
                        case ImageAreaUC.AreaModeType.TwelveBMode:

                            break;
                        case ImageAreaUC.AreaModeType.ThirteenAMode:

                            break;
                        case ImageAreaUC.AreaModeType.ThirteenBMode:

                            break;
                        case ImageAreaUC.AreaModeType.SixteenMode:

                            break;
                        // The block here is 2x2, the smallest of the four in the 25-split. Worked
                        // example: parent 36 falls in 35..36 and returns 9.
                        case ImageAreaUC.AreaModeType.TwentyFiveMode:
                            // 25-split: areas 27..28 and 35..36 minus 27 give 0..1 and 8..9.
                            if (parentAreaNo >= 27 && parentAreaNo <= 28)
                            {
                                // The offset 27 is row 24 plus three columns, which is index 0's
                                // block width in this mode.
                                iRet = (parentAreaNo - 27);
                            }
                            else if (parentAreaNo >= 35 && parentAreaNo <= 36)
                            {
                                iRet = (parentAreaNo - 27);
                            }

                            break;
                        // Worked example: parent 45 falls in 43..45 and returns 18, and parent 46
                        // returns -1.
                        case ImageAreaUC.AreaModeType.ThirtySixMode:
                            // 36-split: areas 27..29, 35..37 and 43..45 minus 27 give 0..2, 8..10
                            // and 16..18.
                            if (parentAreaNo >= 27 && parentAreaNo <= 29)
                            {
                                iRet = (parentAreaNo - 27);
                            }
                            else if (parentAreaNo >= 35 && parentAreaNo <= 37)
                            {
                                iRet = (parentAreaNo - 27);
                            }
                            else if (parentAreaNo >= 43 && parentAreaNo <= 45)
                            {
                                iRet = (parentAreaNo - 27);
                            }

                            break;
                        // Each row of this block covers three parent numbers, starting at 36, 44
                        // and 52. Parent 39 matches no range and returns -1.
                        case ImageAreaUC.AreaModeType.FortyNineMode:
                            // 49-split: areas 36..39, 44..46 and 52..54 minus 36 give 0..3, 8..10
                            // and 16..18.
                            if (parentAreaNo >= 36 && parentAreaNo <= 38)
                            {
                                // The offset 36 is row 32 plus four columns, which is index 0's
                                // block width in the 49-split. Parent 38 returns 2.
                                iRet = (parentAreaNo - 36);
                            }
                            else if (parentAreaNo >= 44 && parentAreaNo <= 46)
                            {
                                iRet = (parentAreaNo - 36);
                            }
                            else if (parentAreaNo >= 52 && parentAreaNo <= 54)
                            {
                                iRet = (parentAreaNo - 36);
                            }

                            break;
                        // This is the only 4x4 block among the four children in the 64-split that
                        // needs both a row shift and a column shift. Each of its rows ends at the
                        // grid's last column: 39, 47, 55 and 63.
                        case ImageAreaUC.AreaModeType.SixtyFourMode:
                            // 64-split: areas 36..39, 44..47, 52..55 and 60..63 minus 36 give
                            // 0..3, 8..11, 16..19 and 24..27. For example, parent 63 becomes 27.
                            if (parentAreaNo >= 36 && parentAreaNo <= 39)
                            {
                                iRet = (parentAreaNo - 36);
                            }
                            else if (parentAreaNo >= 44 && parentAreaNo <= 47)
                            {
                                iRet = (parentAreaNo - 36);
                            }
                            else if (parentAreaNo >= 52 && parentAreaNo <= 55)
                            {
                                iRet = (parentAreaNo - 36);
                            }
                            else if (parentAreaNo >= 60 && parentAreaNo <= 63)
                            {
                                iRet = (parentAreaNo - 36);
                            }

                            break;
                    }
                    // Leaves the outer switch for index 3, and iRet is returned unchanged.
                    break;
                #endregion //3 n4 親画面 ３段目～
            }
            // 該当しない親画面の場合は -1

            return iRet;
        }

    }
	    #endregion class LiveMainFormIP
}
