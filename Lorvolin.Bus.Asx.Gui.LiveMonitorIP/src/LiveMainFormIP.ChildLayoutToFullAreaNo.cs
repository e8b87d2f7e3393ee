/*
 * Translates an area number chosen in a child monitor's layout into the matching area number in
 * the full image area. The translation depends on `_LiveMonitorIPIdx` and the layout mode. The
 * single method first turns the mode into a screen count with AreaModeToScreenCnt and adjusts it
 * with GetScreenCount. It then asks `uiaImageArea.ScreenCompnent` for that count's area numbers
 * and returns them through `areaNo`. For index 0 it either accepts the child number when it
 * matches one of the leading entries of that array, or accepts or shifts numbers that fall inside
 * fixed row groups. For indexes 1 to 3 only the 25, 36, 49 and 64 area modes map, each by adding a
 * fixed offset. Every other combination returns -1.
 */
using System.Windows.Forms;

using System.Drawing.Imaging;
using System.Resources;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    public partial class LiveMainFormIP : Form
    {
        #region MessageID
        /// <summary>
        /// Compile-time constant with the value 18 in the MessageID region; because it is `const`,
        /// code that reads it has the value built in, and changing it needs those callers rebuilt.
        /// </summary>
        public const int WMP_MAIN_P_CAM_AUTO_PATROL = (18);      //cam window orbit start
        #endregion

        /// <summary>
        /// Starts as null, and childLayoutNoToFullAreaNo reads its ScreenCompnent on every call, so
        /// it must be assigned before the first call or the method throws a NullReferenceException.
        /// </summary>
        private ImageAreaUC uiaImageArea = null;



        /// <summary>
        /// areaNoを取得する
        /// </summary>
        /// <param name="areaMode">画像エリアタイプ</param>
        /// <param name="childAreaNo">保持するエリア番号</param>
        /// <param name="areaNo">返却するエリア番号配列</param>
        /// <param name="newLayoutFlag">新規レイアウト取得フラグ</param>
        /// <returns>真の画面番号</returns>
        private int childLayoutNoToFullAreaNo(ImageAreaUC.AreaModeType areaMode, int childAreaNo, out int[] areaNo, out bool newLayoutFlag)
        {
            // The -1 sentinel survives to the return whenever no branch matches: an index other
            // than 0 to 3, a mode the index's switch does not list, a listed mode with an empty
            // case, or a child number outside the accepted values.
            int ret = -1;
            // Holds the raw count from AreaModeToScreenCnt and is then overwritten by
            // GetScreenCount, so the adjusted count, not the raw one, is what GetAreaNo receives;
            // swapping those two steps would fetch the area numbers for the wrong count.
            int wScreenNum;

            //画像総数を取得する
            wScreenNum = AreaModeToScreenCnt(areaMode);

            //指定画像総数がサポートされていない場合、最大の画像総数を取得する
            wScreenNum = GetScreenCount(wScreenNum, areaMode);

            //全画面のエリア番号を取得する
            areaNo = uiaImageArea.ScreenCompnent.GetAreaNo(wScreenNum);

            // Cleared before the switch so the out parameter is definitely assigned on every path;
            // it becomes true only in index 0 when the child number is found among the leading
            // entries of `areaNo`, never for range-mapped modes or for indexes 1 to 3.
            newLayoutFlag = false;

            // The area array is fetched before this switch, so the caller receives `areaNo` even
            // when the index is not handled and the result is -1.
            switch (_LiveMonitorIPIdx)
            {
                // For index 0 most modes return the child number unchanged and only check that it
                // is valid; the four-area B, C and D modes instead shift it by a fixed offset.
                case 0:
                    //１画面
                    switch (areaMode)
                    {
                        // EightA/B/C, TwelveA/B and ThirteenA/B have no case under index 0, so for
                        // this index they fall out of the switch and return -1.
                        case ImageAreaUC.AreaModeType.OneMode:
                            //１エリアに対する１画面
                            if (childAreaNo == 0)
                            {
                                // Child 0 is the only accepted value; it comes back as 0 and,
                                // unlike the membership checks further down, leaves newLayoutFlag
                                // false.
                                ret = childAreaNo;
                            }
                            break;
                        // Membership is checked against the first two entries of the fetched array
                        // rather than a fixed range, so the accepted numbers follow whatever
                        // GetAreaNo returns; if the array began with 3 and 5, child 5 would give 5
                        // with the flag true and child 4 would give -1.
                        case ImageAreaUC.AreaModeType.TwoAMode:
                        case ImageAreaUC.AreaModeType.TwoBMode:
                            //２エリアに対するエリア番号
                            if ((childAreaNo == areaNo[(int)ScreenNoOrder._First] || childAreaNo == areaNo[(int)ScreenNoOrder._Second]))
                            {
                                //エリア番号の場合
                                ret = childAreaNo;
                                // Marks that the result was validated against the layout's own
                                // area array; the range-mapped modes in this switch leave it
                                // false.
                                newLayoutFlag = true;
                            }
                            break;
                        // Compares against the first four entries of `areaNo`, so these modes rely
                        // on GetAreaNo returning at least four entries for the resolved count;
                        // indexing past the end would throw IndexOutOfRangeException.
                        case ImageAreaUC.AreaModeType.FourAMode:
                        case ImageAreaUC.AreaModeType.FourMode:
                        case ImageAreaUC.AreaModeType.FourEMode:
                            //４エリアに対するエリア番号
                            if (childAreaNo == areaNo[(int)ScreenNoOrder._First] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Second] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Third] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Forth])
                            {
                                //エリア番号の場合
                                ret = childAreaNo;
                                newLayoutFlag = true;
                            }
                            break;
                        // Two groups of two are shifted by 2 and the flag stays false: 0 and 1
                        // become 2 and 3, and 8 and 9 become 10 and 11; child 2 or 7 gives -1.
                        case ImageAreaUC.AreaModeType.FourBMode:
                            //４エリアに対する詳細再生画面番号
                            if (childAreaNo >= 0 && childAreaNo <= 1)
                            {
                                // Both groups use the same +2 offset, so the gap of 8 between the
                                // groups is kept in the result.
                                ret = childAreaNo + 2;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 9)
                            {
                                ret = childAreaNo + 2;
                            }
                            break;
                        // Same two groups as the B mode but shifted by 16: children 0 and 1 become
                        // 16 and 17, and 8 and 9 become 24 and 25.
                        case ImageAreaUC.AreaModeType.FourCMode:
                            //４エリアに対するロミレス詳細画面番号
                            if (childAreaNo >= 0 && childAreaNo <= 1)
                            {
                                ret = childAreaNo + 16;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 9)
                            {
                                // Child 9 traces through here to 25; the flag remains false for
                                // this mode.
                                ret = childAreaNo + 16;
                            }
                            break;
                        // The offset is 18: children 0 and 1 become 18 and 19, and children 8 and 9
                        // become 26 and 27.
                        case ImageAreaUC.AreaModeType.FourDMode:
                            //４エリアに対するパトロール詳細画面番号
                            if (childAreaNo >= 0 && childAreaNo <= 1)
                            {
                                ret = childAreaNo + 18;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 9)
                            {
                                ret = childAreaNo + 18;
                            }
                            break;
                        // Checks the first six entries of `areaNo`; the returned number equals the
                        // input, so the check only decides between that value and -1.
                        case ImageAreaUC.AreaModeType.SixAMode:
                        case ImageAreaUC.AreaModeType.SixBMode:
                        case ImageAreaUC.AreaModeType.SixCMode:
                        case ImageAreaUC.AreaModeType.SixMode:
                            //６エリアに対するエリア番号
                            if (childAreaNo == areaNo[(int)ScreenNoOrder._First] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Second] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Third] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Forth] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Fifth] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Sixth])
                            {
                                // The match does not change the number, so for a layout whose
                                // sixth entry is 12, child 12 returns 12 with the flag set.
                                ret = childAreaNo;
                                newLayoutFlag = true;
                            }
                            break;
                        // Nine entries are compared, which needs GetAreaNo to return at least nine
                        // numbers for the resolved count.
                        case ImageAreaUC.AreaModeType.NineMode:
                        case ImageAreaUC.AreaModeType.NineEtcMode:
                            //９エリアに対するエリア番号
                            if (childAreaNo == areaNo[(int)ScreenNoOrder._First] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Second] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Third] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Forth] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Fifth] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Sixth] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Seventh] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Eighth] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Ninth])
                            {
                                ret = childAreaNo;
                                newLayoutFlag = true;
                            }
                            break;
                        // Sixteen entries are compared one by one; a child number listed twice in
                        // the array is still accepted once and returned unchanged.
                        case ImageAreaUC.AreaModeType.SixteenMode:
                            //16エリアに対するエリア番号
                            if (childAreaNo == areaNo[(int)ScreenNoOrder._First] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Second] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Third] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Forth] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Fifth] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Sixth] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Seventh] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Eighth] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Ninth] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Tenth] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Eleventh] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Twelfth] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Thirteenth] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Fourteenth] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Fifteenth] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Sixteenth])
                            {
                                // The same identity result as the smaller modes; only
                                // newLayoutFlag tells the caller that the array was consulted.
                                ret = childAreaNo;
                                newLayoutFlag = true;
                            }
                            break;
                        // Three rows of three are accepted as-is: 0 to 2, 8 to 10 and 16 to 18.
                        case ImageAreaUC.AreaModeType.TwentyFiveMode:
                            //２５エリアに対するエリア番号
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                // Child 1 stays 1, child 9 stays 9 and child 17 stays 17; child 3
                                // or 11 falls between the groups and leaves -1.
                                ret = childAreaNo;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                ret = childAreaNo;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {
                                ret = childAreaNo;
                            }
                            break;
                        // Uses exactly the ranges of the 25-area case for index 0, so child 18
                        // returns 18 and child 19 returns -1.
                        case ImageAreaUC.AreaModeType.ThirtySixMode:
                            //３６エリアに対するエリア番号
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                ret = childAreaNo;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                ret = childAreaNo;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {
                                ret = childAreaNo;
                            }
                            break;
                        // Four rows of four are accepted as-is: 0 to 3, 8 to 11, 16 to 19 and 24
                        // to 27.
                        case ImageAreaUC.AreaModeType.FortyNineMode:
                            //４９エリアに対するエリア番号
                            if (childAreaNo >= 0 && childAreaNo <= 3)
                            {
                                // Child 3 returns 3 and child 27 returns 27; child 4 or 28 leaves
                                // -1, and the flag is never set for this mode.
                                ret = childAreaNo;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 11)
                            {
                                ret = childAreaNo;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 19)
                            {
                                ret = childAreaNo;
                            }
                            else if (childAreaNo >= 24 && childAreaNo <= 27)
                            {
                                ret = childAreaNo;
                            }
                            break;
                        // Same four-by-four ranges as the 49-area case, with the same bounds.
                        case ImageAreaUC.AreaModeType.SixtyFourMode:
                            //６４エリアに対するエリア番号
                            if (childAreaNo >= 0 && childAreaNo <= 3)
                            {
                                ret = childAreaNo;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 11)
                            {
                                ret = childAreaNo;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 19)
                            {
                                ret = childAreaNo;
                            }
                            else if (childAreaNo >= 24 && childAreaNo <= 27)
                            {
                                ret = childAreaNo;
                            }
                            break;
                        // Three modes compare against the first three entries of `areaNo` and
                        // return the child unchanged when found.
                        case ImageAreaUC.AreaModeType.ThreeAMode:
                        case ImageAreaUC.AreaModeType.ThreeBMode:
                        case ImageAreaUC.AreaModeType.ThreeCMode:
                            //３エリアに対するエリア番号
                            if (childAreaNo == areaNo[(int)ScreenNoOrder._First] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Second] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Third])
                            {
                                //エリア番号の場合
                                ret = childAreaNo;
                                newLayoutFlag = true;
                            }
                            break;
                        // Five entries are compared for both five-area modes, with the flag set
                        // only on a match.
                        case ImageAreaUC.AreaModeType.FiveAMode:
                        case ImageAreaUC.AreaModeType.FiveMode:
                            //５エリアに対するエリア番号
                            if (childAreaNo == areaNo[(int)ScreenNoOrder._First] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Second] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Third] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Forth] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Fifth])
                            {
                                //エリア番号の場合
                                ret = childAreaNo;
                                newLayoutFlag = true;
                            }
                            break;
                        // Seven entries are compared for both seven-area modes; a miss leaves ret
                        // at -1 and the flag false.
                        case ImageAreaUC.AreaModeType.SevenMode:
                        case ImageAreaUC.AreaModeType.SevenAMode:
                            //７エリアに対するエリア番号
                            if (childAreaNo == areaNo[(int)ScreenNoOrder._First] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Second] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Third] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Forth] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Fifth] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Sixth] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Seventh])
                            {
                                //エリア番号の場合
                                ret = childAreaNo;
                                newLayoutFlag = true;
                            }
                            break;
                        // Ten entries are compared, so GetAreaNo must return at least ten numbers
                        // for the resolved count.
                        case ImageAreaUC.AreaModeType.TenMode:
                            //１０エリアに対するエリア番号
                            if (childAreaNo == areaNo[(int)ScreenNoOrder._First] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Second] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Third] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Forth] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Fifth] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Sixth] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Seventh] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Eighth] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Ninth] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Tenth])
                            {
                                //エリア番号の場合
                                ret = childAreaNo;
                                newLayoutFlag = true;
                            }
                            break;
                        // This is ThirteenMode only; ThirteenAMode and ThirteenBMode are separate
                        // values that index 0 does not list, so they return -1 here.
                        case ImageAreaUC.AreaModeType.ThirteenMode:
                            //１３エリアに対するエリア番号
                            if (childAreaNo == areaNo[(int)ScreenNoOrder._First] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Second] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Third] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Forth] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Fifth] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Sixth] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Seventh] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Eighth] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Ninth] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Tenth] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Eleventh] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Twelfth] ||
                                    childAreaNo == areaNo[(int)ScreenNoOrder._Thirteenth])
                            {
                                //エリア番号の場合
                                ret = childAreaNo;
                                newLayoutFlag = true;
                            }
                            break;


                    }
                    // Ends index 0; without it the code would not compile, since C# forbids
                    // falling from one switch section into the next.
                    break;
                // For index 1 only the 25, 36, 49 and 64 area modes produce a number, using
                // offsets 3 and 4; modes not listed here, such as TwoAMode or FourMode, also give
                // -1.
                case 1:
                    //２画面
                    switch (areaMode)
                    {
                        // Each of these cases only breaks, so for index 1 these modes yield -1 and
                        // a false flag, exactly as an unlisted mode would.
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
                        // Three groups of two are shifted by 3: child 0 becomes 3, child 9 becomes
                        // 12 and child 17 becomes 20; child 2 lies outside the first group and
                        // gives -1.
                        case ImageAreaUC.AreaModeType.TwentyFiveMode:
                            //２５エリアに対するエリア番号
                            if (childAreaNo >= 0 && childAreaNo <= 1)
                            {
                                ret = childAreaNo + 3;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 9)
                            {
                                ret = childAreaNo + 3;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= (16 + 1))
                            {
                                ret = childAreaNo + 3;
                            }
                            break;
                        // Three groups of three are shifted by 3: child 2 becomes 5, child 10
                        // becomes 13 and child 18 becomes 21.
                        case ImageAreaUC.AreaModeType.ThirtySixMode:
                            //３６エリアに対するエリア番号
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                ret = childAreaNo + 3;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                ret = childAreaNo + 3;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= (16 + 2))
                            {
                                ret = childAreaNo + 3;
                            }
                            break;
                        // Shifted 4 over four row groups. The last group is 24 to 26, so child 26
                        // becomes 30.
                        case ImageAreaUC.AreaModeType.FortyNineMode:
                            //４９エリアに対するエリア番号
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                ret = childAreaNo + 4;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                ret = childAreaNo + 4;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= (16 + 2))
                            {
                                ret = childAreaNo + 4;
                            }
                            else if (childAreaNo >= 24 && childAreaNo <= 26)
                            {
                                ret = childAreaNo + 4;
                            }
                            break;
                        // Four groups of four are shifted by 4: child 0 becomes 4, child 11
                        // becomes 15, child 19 becomes 23 and child 27 becomes 31.
                        case ImageAreaUC.AreaModeType.SixtyFourMode:
                            //６４エリアに対するエリア番号
                            if (childAreaNo >= 0 && childAreaNo <= 3)
                            {
                                ret = childAreaNo + 4;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 11)
                            {
                                ret = childAreaNo + 4;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= (16 + 3))
                            {
                                ret = childAreaNo + 4;
                            }
                            else if (childAreaNo >= 24 && childAreaNo <= 27)
                            {
                                ret = childAreaNo + 4;
                            }
                            break;
                    }
                    // Ends index 1; the flag is untouched in this index, so it stays false
                    // whatever the result.
                    break;
                // Offsets here are 24 and 32, which places the block
                // in rows further down the full grid.
                case 2:
                    //２チャンネルの画面
                    switch (areaMode)
                    {
                        // As in index 1, these listed modes only break and return -1 for index 2.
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
                        // The offset is 24. Children 0 to 2
                        // become 24 to 26, and children 8 to 10 become 32 to 34. Only two rows are
                        // mapped, so children 16 to 18 give -1.
                        case ImageAreaUC.AreaModeType.TwentyFiveMode:
                            //２５エリアに対するエリア番号
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                ret = childAreaNo + 24;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= (8 + 2))
                            {
                                ret = childAreaNo + 24;
                            }
                            break;
                        // Three groups of three are shifted by 24: 0 to 2 become 24 to 26, 8 to 10
                        // become 32 to 34, and 16 to 18 become 40 to 42.
                        case ImageAreaUC.AreaModeType.ThirtySixMode:
                            //３６エリアに対するエリア番号
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                ret = childAreaNo + 24;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= (8 + 2))
                            {
                                ret = childAreaNo + 24;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= (16 + 2))
                            {
                                ret = childAreaNo + 24;
                            }
                            break;
                        // The offset is 32. Children 0 to 3
                        // become 32 to 35, and children 16 to 19 become 48 to 51. The 24 to 27 row
                        // is not mapped here.
                        case ImageAreaUC.AreaModeType.FortyNineMode:
                            //４９エリアに対するエリア番号
                            if (childAreaNo >= 0 && childAreaNo <= 3)
                            {
                                ret = childAreaNo + 32;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= (8 + 3))
                            {
                                ret = childAreaNo + 32;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= (16 + 3))
                            {
                                ret = childAreaNo + 32;
                            }
                            break;
                        // Four groups of four are shifted by 32: child 0 becomes 32, child 11
                        // becomes 43, child 19 becomes 51 and child 27 becomes 59.
                        case ImageAreaUC.AreaModeType.SixtyFourMode:
                            //６４エリアに対するエリア番号
                            if (childAreaNo >= 0 && childAreaNo <= 3)
                            {
                                ret = childAreaNo + 32;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= (8 + 3))
                            {
                                ret = childAreaNo + 32;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= (16 + 3))
                            {
                                ret = childAreaNo + 32;
                            }
                            else if (childAreaNo >= 24 && childAreaNo <= 27)
                            {
                                ret = childAreaNo + 32;
                            }
                            break;
                    }
                    // Ends index 2; results here are never flagged, so the caller can tell them
                    // apart only by value.
                    break;
                // Offsets here are 27 and 36.
                case 3:
                    //3チャンネル
                    switch (areaMode)
                    {
                        // These listed modes only break for index 3 as well, leaving -1 and a
                        // false flag.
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
                        // Two groups of two are shifted by 27: children 0 and 1 become 27 and 28,
                        // and 8 and 9 become 35 and 36; children 16 and above give -1.
                        case ImageAreaUC.AreaModeType.TwentyFiveMode:
                            //２５エリアに対するエリア番号
                            if (childAreaNo >= 0 && childAreaNo <= 1)
                            {
                                ret = childAreaNo + 27;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= (8 + 1))
                            {
                                ret = childAreaNo + 27;
                            }
                            break;
                        // Three groups of three are shifted by 27, so child 18 becomes 45 and
                        // child 8 becomes 35.
                        case ImageAreaUC.AreaModeType.ThirtySixMode:
                            //３６エリアに対するエリア番号
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                ret = childAreaNo + 27;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= (8 + 2))
                            {
                                ret = childAreaNo + 27;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= (16 + 2))
                            {
                                ret = childAreaNo + 27;
                            }
                            break;
                        // Three groups of three are shifted by 36: child 0 becomes 36, child 10
                        // becomes 46 and child 18 becomes 54; children 24 to 26 are not in any
                        // group and give -1.
                        case ImageAreaUC.AreaModeType.FortyNineMode:
                            //４９エリアに対するエリア番号
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                ret = childAreaNo + 36;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= (8 + 2))
                            {
                                ret = childAreaNo + 36;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= (16 + 2))
                            {
                                ret = childAreaNo + 36;
                            }
                            break;
                        // Four groups of four are shifted by 36, so child 3 becomes 39 and child
                        // 27 becomes 63.
                        case ImageAreaUC.AreaModeType.SixtyFourMode:
                            //６４エリアに対するエリア番号
                            if (childAreaNo >= 0 && childAreaNo <= 3)
                            {
                                ret = childAreaNo + 36;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= (8 + 3))
                            {
                                ret = childAreaNo + 36;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= (16 + 3))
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

            // Returns either -1 or the translated full-area number; `areaNo` and `newLayoutFlag`
            // have been set on every path before this point.
            return (ret);
        }
    }
}
