/*
 * Translates the numbers of the main screen's image areas between three schemes.
 * childAreaNoToFullAreaNo takes an area mode, a processing kind (procNo 0 to 3) and a child area
 * number. It returns a full area number: the child number unchanged, or the child number shifted
 * by a fixed offset into another block of a larger grid. fullAreaNoToGroupLayoutNo turns a full
 * area number into a zero-based position within the layout for a given screen count. Both read
 * grid numbers as row*8 + column, so 0-2, 8-10 and 16-18 are the same three columns on consecutive
 * rows. Both return -1 for input they do not recognise.
 */
using System;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.Logic.Equipments.Common;
namespace Lorvolin.Bus.Asx.Gui.MainAP {
    /// <summary>
    /// メイン画面
    /// </summary>
    /// <version>0.0.0.1</version>
    /// <since>0.0.0.1</since>
    public partial class MainForm_4K : System.Windows.Forms.Form
    {

        /// <summary>
        /// Maps a child area number to a full area number for one mode and processing kind. Some
        /// arrangements are described by an area-number array. For those, the child is accepted
        /// only if it appears in the array, and it is returned unchanged. The fixed square grids
        /// use range tests and may add a constant. Because numbers are row*8 + column, a constant
        /// that is a multiple of 8 moves the block down whole rows, and any remainder moves it
        /// right by that many columns.
        /// </summary>
        private int childAreaNoToFullAreaNo(ImageAreaUC.AreaModeType areaMode, int procNo, int childAreaNo){
            // -1 means not mapped. Every path that matches nothing leaves it in place, including
            // any procNo outside 0-3 and any mode not handled under the chosen procNo.
            int retValue =  -1;

            // A count of 3 does not say which three-panel arrangement is meant. It is therefore
            // replaced by THREE_A_SCREEN or THREE_B_SCREEN before it is used as the key for the
            // area-number lookup.
            int screenCnt = AreaModeToScreenCnt(areaMode);
            if (screenCnt == 3){
                if (areaMode == ImageAreaUC.AreaModeType.ThreeAMode){
                    screenCnt = THREE_A_SCREEN;
                }else{
                    screenCnt = THREE_B_SCREEN;
                }
            }

            // areaNo lists the accepted full area numbers for this screen key. The membership
            // tests below index it directly. It must hold at least as many entries as the highest
            // index a mode reads, for example 4 for FourAMode and 16 for SixteenMode; a shorter
            // array makes indexing throw IndexOutOfRangeException. The array is fetched on every
            // call, even when the chosen branch uses only fixed ranges.
            int[] areaNo = _screenComponent.GetAreaNo(screenCnt);

            // procNo picks which block of the grid the child number lands in, so one child number
            // can give a different result for each kind. Example: child 1 in ThirtySixMode gives 1
            // for procNo 0, 4 for procNo 1 (+3), 25 for procNo 2 (+24) and 28 for procNo 3 (+27).
            switch (procNo){
                case 0 : //入力系
                    switch (areaMode) {
                        case ImageAreaUC.AreaModeType.OneMode :
                            // Only child 0 is accepted in this mode, and it maps to full area 0;
                            // any other number leaves -1.
                            if (childAreaNo == 0) {
                                retValue = childAreaNo;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.FourAMode :
                            // The child must equal one of the first four array entries. It is kept
                            // as is, so here the child number is already a full area number.
                            if (childAreaNo == areaNo[0] || childAreaNo == areaNo[1] || childAreaNo == areaNo[2] || childAreaNo == areaNo[3]) {
                                retValue = childAreaNo;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.FourBMode :
                            // Accepts the 2x2 block 0, 1, 8, 9 and shifts it right by two columns:
                            // 0→2, 1→3, 8→10, 9→11. The literal 02 is plain decimal 2, because C#
                            // has no octal literals.
                            if (childAreaNo >= 0 && childAreaNo <= 1) {
                                retValue = childAreaNo + 02;
                            }else if (childAreaNo >= 8 && childAreaNo <= 9) {
                                retValue = childAreaNo + 02;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.FourCMode:
                            // The same 2x2 block moved down two rows by +16: 0→16, 1→17, 8→24,
                            // 9→25.
                            if (childAreaNo >= 0 && childAreaNo <= 1) {
                                retValue = childAreaNo + 16;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 9) {
                                retValue = childAreaNo + 16;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.FourDMode:
                            // Adds 18, which is two rows plus two columns: 0→18, 1→19, 8→26, 9→27.
                            if (childAreaNo >= 0 && childAreaNo <= 1) {
                                retValue = childAreaNo + 18;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 9) {
                                retValue = childAreaNo + 18;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.SixBMode :
                            // Membership in the first six array entries; the number is kept
                            // unchanged.
                            if (childAreaNo == areaNo[0] || childAreaNo == areaNo[1] || childAreaNo == areaNo[2] || childAreaNo == areaNo[3] || childAreaNo == areaNo[4] || childAreaNo == areaNo[5]) {
                                retValue = childAreaNo;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.NineMode :
                            // Membership in the first nine array entries.
                            if (childAreaNo == areaNo[0] || childAreaNo == areaNo[1] || childAreaNo == areaNo[2] || childAreaNo == areaNo[3]
                            || childAreaNo == areaNo[4] || childAreaNo == areaNo[5] || childAreaNo == areaNo[6] || childAreaNo == areaNo[7] || childAreaNo == areaNo[8]) {
                                retValue = childAreaNo;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.TwentyFiveMode :
                        case ImageAreaUC.AreaModeType.ThirtySixMode :
                            // Both modes accept the top-left 3x3 block and pass it through
                            // unchanged. Children 0-2, 8-10 and 16-18 are kept; anything else,
                            // such as 3 or 24, gives -1.
                            if (childAreaNo >= 0 && childAreaNo <= 2) {
                                retValue = childAreaNo;
                            }else if (childAreaNo >= 8 && childAreaNo <= 10) {
                                retValue = childAreaNo;
                            }else if (childAreaNo >= 16 && childAreaNo <= 18) {
                                retValue = childAreaNo;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.SixteenMode :
                            // Requires all sixteen leading array entries to exist, because every
                            // one of them is compared.
                            if (childAreaNo == areaNo[0] || childAreaNo == areaNo[1] || childAreaNo == areaNo[2] || childAreaNo == areaNo[3] || childAreaNo == areaNo[4]
                               || childAreaNo == areaNo[5] || childAreaNo == areaNo[6] || childAreaNo == areaNo[7] || childAreaNo == areaNo[8] || childAreaNo == areaNo[9]
                               || childAreaNo == areaNo[10] || childAreaNo == areaNo[11] || childAreaNo == areaNo[12] || childAreaNo == areaNo[13] || childAreaNo == areaNo[14] || childAreaNo == areaNo[15]) {
                                retValue = childAreaNo;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.FortyNineMode :
                        case ImageAreaUC.AreaModeType.SixtyFourMode :
                            // Both modes accept the top-left 4x4 block, rows 0-3 and columns 0-3,
                            // unchanged. For example, 27 (row 3, column 3) is kept, while 28 (row
                            // 3, column 4) gives -1.
                            if (childAreaNo >= 0 && childAreaNo <= 3) {
                                retValue = childAreaNo;
                            }else if (childAreaNo >= 8 && childAreaNo <= 11) {
                                retValue = childAreaNo;
                            }else if (childAreaNo >= 16 && childAreaNo <= 19) {
                                retValue = childAreaNo;
                            }else if (childAreaNo >= 24 && childAreaNo <= 27) {
                                retValue = childAreaNo;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.ThreeAMode:
                        case ImageAreaUC.AreaModeType.ThreeBMode:
                            // Each three-panel mode is checked against the array fetched for its
                            // own key. The same child number can therefore pass in one mode and
                            // fail in the other.
                            if (childAreaNo == areaNo[0] || childAreaNo == areaNo[1] || childAreaNo == areaNo[2]) {
                                retValue = childAreaNo;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.SevenMode:
                            // SevenMode, TenMode and ThirteenMode follow the same membership
                            // pattern with 7, 10 and 13 entries respectively.
                            if (childAreaNo == areaNo[0] || childAreaNo == areaNo[1] || childAreaNo == areaNo[2] || childAreaNo == areaNo[3] || childAreaNo == areaNo[4] || childAreaNo == areaNo[5] || childAreaNo == areaNo[6]) {
                                retValue = childAreaNo;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.TenMode:
                            if (childAreaNo == areaNo[0] || childAreaNo == areaNo[1] || childAreaNo == areaNo[2] || childAreaNo == areaNo[3] || childAreaNo == areaNo[4] || childAreaNo == areaNo[5] || childAreaNo == areaNo[6] || childAreaNo == areaNo[7] || childAreaNo == areaNo[8] || childAreaNo == areaNo[9]) {
                                retValue = childAreaNo;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.ThirteenMode:
                            if (childAreaNo == areaNo[0] || childAreaNo == areaNo[1] || childAreaNo == areaNo[2] || childAreaNo == areaNo[3] || childAreaNo == areaNo[4] || childAreaNo == areaNo[5] || childAreaNo == areaNo[6] || childAreaNo == areaNo[7] || childAreaNo == areaNo[8] || childAreaNo == areaNo[9] || childAreaNo == areaNo[10] || childAreaNo == areaNo[11] || childAreaNo == areaNo[12]) {
                                retValue = childAreaNo;
                            }
                            break;
                        // Any mode not handled here, such as FiveAMode or the modes with a P
                        // suffix, yields -1 for procNo 0.
                        default :
                            break;
                    }
                    break;

                case 1: //プレイバック
                    // Every mode with an empty case here returns -1, exactly as the default would.
                    // Only the four large grid modes map a block for procNo 1.
                    switch (areaMode) {
                        case ImageAreaUC.AreaModeType.OneMode :
                            break;
                        case ImageAreaUC.AreaModeType.FourAMode :
                            break;
                        case ImageAreaUC.AreaModeType.FourBMode :
                            break;
                        case ImageAreaUC.AreaModeType.FourCMode :
                            break;
                        case ImageAreaUC.AreaModeType.FourDMode :
                            break;
                        case ImageAreaUC.AreaModeType.FiveAMode :
                            break;
                        case ImageAreaUC.AreaModeType.SixAMode :
                            break;
                        case ImageAreaUC.AreaModeType.SixBMode :
                            break;
                        case ImageAreaUC.AreaModeType.EightAMode :
                            break;
                        case ImageAreaUC.AreaModeType.EightBMode :
                            break;
                        case ImageAreaUC.AreaModeType.EightCMode :
                            break;
                        case ImageAreaUC.AreaModeType.NineMode :
                            break;
                        case ImageAreaUC.AreaModeType.TwelveAMode :
                            break;
                        case ImageAreaUC.AreaModeType.TwelveBMode :
                            break;
                        case ImageAreaUC.AreaModeType.ThirteenAMode :
                            break;
                        case ImageAreaUC.AreaModeType.ThirteenBMode :
                            break;
                        case ImageAreaUC.AreaModeType.SixteenMode :
                            break;
                        case ImageAreaUC.AreaModeType.TwentyFivePMode :
                            break;
                        case ImageAreaUC.AreaModeType.ThirtySixPMode :
                            break;
                        case ImageAreaUC.AreaModeType.FortyNinePMode :
                            break;
                        case ImageAreaUC.AreaModeType.SixtyFourPMode :
                            break;
                        case ImageAreaUC.AreaModeType.HimaMode:
                            break;
                        case ImageAreaUC.AreaModeType.ThreeAMode :
                            break;
                        case ImageAreaUC.AreaModeType.ThreeBMode :
                            break;
                        case ImageAreaUC.AreaModeType.SevenMode :
                            break;
                        case ImageAreaUC.AreaModeType.TenMode :
                            break;
                        case ImageAreaUC.AreaModeType.ThirteenMode :
                            break;
                        case ImageAreaUC.AreaModeType.TwentyFiveMode:
                            // Three rows of two columns (0-1, 8-9, 16-17) moved right three
                            // columns: 0→3, 9→12, 17→20.
                            if (childAreaNo >= 0 && childAreaNo <= 1) {
                                retValue = childAreaNo + 3;
                            }else if (childAreaNo >= 8 && childAreaNo <= 9) {
                                retValue = childAreaNo + 3;
                            }else if (childAreaNo >= 16 && childAreaNo <= 17) {
                                retValue = childAreaNo + 3;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.ThirtySixMode:
                            // A 3x3 block moved right three columns: 0-2→3-5, 8-10→11-13,
                            // 16-18→19-21.
                            if (childAreaNo >= 0 && childAreaNo <= 2) {
                                retValue = childAreaNo + 3;
                            } else if (childAreaNo >= 8 && childAreaNo <= 10) {
                                retValue = childAreaNo + 3;
                            } else if (childAreaNo >= 16 && childAreaNo <= 18) {
                                retValue = childAreaNo + 3;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.FortyNineMode:
                            // Four rows of three columns moved right four columns: 0→4, 10→14,
                            // 26→30.
                            if (childAreaNo >= 0 && childAreaNo <= 2) {
                                retValue = childAreaNo + 4;
                            } else if (childAreaNo >= 8 && childAreaNo <= 10) {
                                retValue = childAreaNo + 4;
                            } else if (childAreaNo >= 16 && childAreaNo <= 18) {
                                retValue = childAreaNo + 4;
                            } else if (childAreaNo >= 24 && childAreaNo <= 26) {
                                retValue = childAreaNo + 4;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.SixtyFourMode:
                            // The 4x4 block moved right four columns, filling columns 4-7 of rows
                            // 0-3: 0→4, 27→31.
                            if (childAreaNo >= 0 && childAreaNo <= 3) {
                                retValue = childAreaNo + 4;
                            } else if (childAreaNo >= 8 && childAreaNo <= 11) {
                                retValue = childAreaNo + 4;
                            } else if (childAreaNo >= 16 && childAreaNo <= 19) {
                                retValue = childAreaNo + 4;
                            } else if (childAreaNo >= 24 && childAreaNo <= 27) {
                                retValue = childAreaNo + 4;
                            }
                            break;
                        default :
                            break;
                    }
                    break;
                case 2: //ズーム
                    // For procNo 2 every mode returns -1 except the four large grids. Those add a
                    // multiple of 8 and so place their block in lower rows at the left edge.
                    switch (areaMode) {
                        case ImageAreaUC.AreaModeType.OneMode :
                            break;
                        case ImageAreaUC.AreaModeType.FourAMode :
                            break;
                        case ImageAreaUC.AreaModeType.FourBMode :
                            break;
                        case ImageAreaUC.AreaModeType.FourCMode :
                            break;
                        case ImageAreaUC.AreaModeType.FourDMode :
                            break;
                        case ImageAreaUC.AreaModeType.FiveAMode :
                            break;
                        case ImageAreaUC.AreaModeType.SixAMode:
                            break;
                        case ImageAreaUC.AreaModeType.SixBMode:
                            break;
                        case ImageAreaUC.AreaModeType.EightAMode:
                            break;
                        case ImageAreaUC.AreaModeType.EightBMode:
                            break;
                        case ImageAreaUC.AreaModeType.EightCMode:
                            break;
                        case ImageAreaUC.AreaModeType.NineMode:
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
                        case ImageAreaUC.AreaModeType.TwentyFivePMode:
                            break;
                        case ImageAreaUC.AreaModeType.ThirtySixPMode:
                            break;
                        case ImageAreaUC.AreaModeType.FortyNinePMode:
                            break;
                        case ImageAreaUC.AreaModeType.SixtyFourPMode:
                            break;
                        case ImageAreaUC.AreaModeType.HimaMode:
                            break;
                        case ImageAreaUC.AreaModeType.ThreeAMode:
                            break;
                        case ImageAreaUC.AreaModeType.ThreeBMode :
                            break;
                        case ImageAreaUC.AreaModeType.SevenMode :
                            break;
                        case ImageAreaUC.AreaModeType.TenMode :
                            break;
                        case ImageAreaUC.AreaModeType.ThirteenMode :
                            break;
                        case ImageAreaUC.AreaModeType.TwentyFiveMode:
                            // Two rows of three columns (0-2, 8-10) moved down three rows by +24:
                            // 0→24, 10→34. Children 16-18 are not accepted in this case.
                            if (childAreaNo >= 0 && childAreaNo <= 2) {
                                retValue = childAreaNo + 24;
                            } else if (childAreaNo >= 8 && childAreaNo <= 10) {
                                retValue = childAreaNo + 24;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.ThirtySixMode:
                            // A 3x3 block moved down three rows: 0-2→24-26, 8-10→32-34,
                            // 16-18→40-42.
                            if (childAreaNo >= 0 && childAreaNo <= 2) {
                                retValue = childAreaNo + 24;
                            } else if (childAreaNo >= 8 && childAreaNo <= 10) {
                                retValue = childAreaNo + 24;
                            } else if (childAreaNo >= 16 && childAreaNo <= 18) {
                                retValue = childAreaNo + 24;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.FortyNineMode:
                            // Three rows of four columns moved down four rows by +32: 0→32, 11→43,
                            // 19→51.
                            if (childAreaNo >= 0 && childAreaNo <= 3) {
                                retValue = childAreaNo + 32;
                            } else if (childAreaNo >= 8 && childAreaNo <= 11) {
                                retValue = childAreaNo + 32;
                            } else if (childAreaNo >= 16 && childAreaNo <= 19) {
                                retValue = childAreaNo + 32;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.SixtyFourMode:
                            // The 4x4 block moved down four rows, filling rows 4-7 of columns 0-3:
                            // 0→32, 27→59.
                            if (childAreaNo >= 0 && childAreaNo <= 3) {
                                retValue = childAreaNo + 32;
                            } else if (childAreaNo >= 8 && childAreaNo <= 11) {
                                retValue = childAreaNo + 32;
                            } else if (childAreaNo >= 16 && childAreaNo <= 19) {
                                retValue = childAreaNo + 32;
                            } else if (childAreaNo >= 24 && childAreaNo <= 27) {
                                retValue = childAreaNo + 32;
                            }
                            break;
                        default :
                            break;

                    }
                    break;
                case 3: //レンズ
                    // For procNo 3 the same pattern holds, but the offsets combine rows and
                    // columns. 27 is three rows plus three columns and 36 is four rows plus four
                    // columns, so the block lands toward the lower right.
                    switch (areaMode) {
                        case ImageAreaUC.AreaModeType.OneMode :
                            break;
                        case ImageAreaUC.AreaModeType.FourAMode :
                            break;
                        case ImageAreaUC.AreaModeType.FourBMode :
                            break;
                        case ImageAreaUC.AreaModeType.FourCMode :
                            break;
                        case ImageAreaUC.AreaModeType.FourDMode :
                            break;
                        case ImageAreaUC.AreaModeType.FiveAMode :
                            break;
                        case ImageAreaUC.AreaModeType.SixAMode :
                            break;
                        case ImageAreaUC.AreaModeType.SixBMode :
                            break;
                        case ImageAreaUC.AreaModeType.EightAMode :
                            break;
                        case ImageAreaUC.AreaModeType.EightBMode:
                            break;
                        case ImageAreaUC.AreaModeType.EightCMode:
                            break;
                        case ImageAreaUC.AreaModeType.NineMode :
                            break;
                        case ImageAreaUC.AreaModeType.TwelveAMode :
                            break;
                        case ImageAreaUC.AreaModeType.TwelveBMode :
                            break;
                        case ImageAreaUC.AreaModeType.ThirteenAMode :
                            break;
                        case ImageAreaUC.AreaModeType.ThirteenBMode :
                            break;
                        case ImageAreaUC.AreaModeType.SixteenMode :
                            break;
                        case ImageAreaUC.AreaModeType.TwentyFivePMode :
                            break;
                        case ImageAreaUC.AreaModeType.ThirtySixPMode :
                            break;
                        case ImageAreaUC.AreaModeType.FortyNinePMode :
                            break;
                        case ImageAreaUC.AreaModeType.SixtyFourPMode :
                            break;
                        case ImageAreaUC.AreaModeType.HimaMode:
                            break;
                        case ImageAreaUC.AreaModeType.ThreeAMode :
                            break;
                        case ImageAreaUC.AreaModeType.ThreeBMode :
                            break;
                        case ImageAreaUC.AreaModeType.SevenMode :
                            break;
                        case ImageAreaUC.AreaModeType.TenMode :
                            break;
                        case ImageAreaUC.AreaModeType.ThirteenMode :
                            break;
                        case ImageAreaUC.AreaModeType.TwentyFiveMode:
                            // A 2x2 block: 0→27, 1→28, 8→35, 9→36.
                            if (childAreaNo >= 0 && childAreaNo <= 1) {
                                retValue = childAreaNo + 27;
                            } else if (childAreaNo >= 8 && childAreaNo <= 9) {
                                retValue = childAreaNo + 27;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.ThirtySixMode:
                            // A 3x3 block moved to rows 3-5 and columns 3-5: 0→27, 18→45.
                            if (childAreaNo >= 0 && childAreaNo <= 2) {
                                retValue = childAreaNo + 27;
                            } else if (childAreaNo >= 8 && childAreaNo <= 10) {
                                retValue = childAreaNo + 27;
                            } else if (childAreaNo >= 16 && childAreaNo <= 18) {
                                retValue = childAreaNo + 27;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.FortyNineMode:
                            // A 3x3 block moved to rows 4-6 and columns 4-6: 0→36, 18→54. Children
                            // 24-26 are not accepted in this case.
                            if (childAreaNo >= 0 && childAreaNo <= 2) {
                                retValue = childAreaNo + 36;
                            } else if (childAreaNo >= 8 && childAreaNo <= 10) {
                                retValue = childAreaNo + 36;
                            } else if (childAreaNo >= 16 && childAreaNo <= 18) {
                                retValue = childAreaNo + 36;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.SixtyFourMode:
                            // The 4x4 block moved to rows 4-7 and columns 4-7. 27 maps to 63, the
                            // highest number in an 8x8 grid.
                            if (childAreaNo >= 0 && childAreaNo <= 3) {
                                retValue = childAreaNo + 36;
                            } else if (childAreaNo >= 8 && childAreaNo <= 11) {
                                retValue = childAreaNo + 36;
                            } else if (childAreaNo >= 16 && childAreaNo <= 19) {
                                retValue = childAreaNo + 36;
                            } else if (childAreaNo >= 24 && childAreaNo <= 27) {
                                retValue = childAreaNo + 36;
                            }
                            break;
                        default :
                            break;
                    }
                    break;
                // Unknown procNo values skip all mapping and return -1.
                default :
                    break;
            }
            return retValue;
        }

        /// <summary>
        /// Converts a full area number to a zero-based layout position for screenCnt. For the
        /// array-described counts (1 aside, 3, 4, 6, 7, 9, 10, 13, 16 and the three-panel keys),
        /// the position is the index of fullAreaNo in areaNo, and newLayoutFlag becomes true. For
        /// the grids 25, 36, 49 and 64, the number row*8 + column is renumbered as row*N + column
        /// with N = 5, 6, 7 or 8, and the flag stays false. Anything else returns -1 with the flag
        /// false.
        /// </summary>
        private int fullAreaNoToGroupLayoutNo(int screenCnt, int fullAreaNo, int[] areaNo, out Boolean newLayoutFlag) {
            int retValue = -1;
            // An out parameter must be assigned on every path, so it starts false and only the
            // array searches set it.
            newLayoutFlag = false;

            // Both three-panel keys fold back into 3 so they share one search branch. The caller's
            // areaNo array is what tells them apart.
            if (screenCnt == THREE_A_SCREEN || screenCnt == THREE_B_SCREEN) {
                screenCnt = 3;
            }

            switch (screenCnt) {
                case 1 :
                    // A single-panel screen recognises only area 0. The flag stays false.
                    if (fullAreaNo == 0) {
                        retValue = fullAreaNo;
                    }
                    break;
                case 4 :
                    // A linear search with no break. If fullAreaNo occurs more than once, the last
                    // matching index wins. If it never occurs, or the array is empty, the result
                    // stays -1 and the flag false. A null array throws when Length is read.
                    for (int i = 0; i < areaNo.Length; i++) {
                        if(areaNo[i]==fullAreaNo){
                            retValue = i;
                            newLayoutFlag = true;
                        }
                    }
                    break;
                // Counts 6, 9 and 16 use the same search as 4. The count only selects the branch;
                // the array's own length bounds the search.
                case 6 :
                    for (int i = 0; i < areaNo.Length; i++) {
                        if(areaNo[i]==fullAreaNo){
                            retValue = i;
                            newLayoutFlag = true;
                        }
                    }
                    break;
                case 9 :
                    for (int i = 0; i < areaNo.Length; i++) {
                        if(areaNo[i]==fullAreaNo){
                            retValue = i;
                            newLayoutFlag = true;
                        }
                    }
                    break;
                case 16 :
                    for (int i = 0; i < areaNo.Length; i++) {
                        if(areaNo[i]==fullAreaNo){
                            retValue = i;
                            newLayoutFlag = true;
                        }
                    }
                    break;
                case 25 :
                    // Rows of five numbers starting at multiples of 8 are packed into consecutive
                    // indices. Each row subtracts 3 more, because 8 - 5 = 3 numbers per row go
                    // unused. Example: 10 is row 1, column 2, and 10 - 3 = 7 = 1*5 + 2. Numbers in
                    // columns 5-7, like 5 or 13, return -1.
                    if (fullAreaNo >= 0 && fullAreaNo <= 4) {
                        retValue = fullAreaNo;
                    }else if (fullAreaNo >= 8 && fullAreaNo <= 12) {
                        retValue = fullAreaNo - 3;
                    }else if (fullAreaNo >= 16 && fullAreaNo <= 20) {
                        retValue = fullAreaNo - 6;
                    }else if (fullAreaNo >= 24 && fullAreaNo <= 28) {
                        retValue = fullAreaNo - 9;
                    }else if (fullAreaNo >= 32 && fullAreaNo <= 36) {
                        retValue = fullAreaNo - 12;
                    }
                    break;
                case 36 :
                    // Six columns, so 2 numbers per row go unused. 13 (row 1, column 5) gives 13 -
                    // 2 = 11 = 1*6 + 5. The last valid number, 45, gives 35.
                    if (fullAreaNo >= 0 && fullAreaNo <= 5) {
                        retValue = fullAreaNo;
                    }else if (fullAreaNo >= 8 && fullAreaNo <= 13) {
                        retValue = fullAreaNo - 2;
                    }else if (fullAreaNo >= 16 && fullAreaNo <= 21) {
                        retValue = fullAreaNo - 4;
                    }else if (fullAreaNo >= 24 && fullAreaNo <= 29) {
                        retValue = fullAreaNo - 6;
                    }else if (fullAreaNo >= 32 && fullAreaNo <= 37) {
                        retValue = fullAreaNo - 8;
                    }else if (fullAreaNo >= 40 && fullAreaNo <= 45) {
                        retValue = fullAreaNo - 10;
                    }
                    break;
                case 49 :
                    // Seven columns, so 1 number per row goes unused. 54 (row 6, column 6) gives
                    // 48, the last index, while 7 and 15 return -1.
                    if (fullAreaNo >= 0 && fullAreaNo <= 6) {
                        retValue = fullAreaNo;
                    }else if (fullAreaNo >= 8 && fullAreaNo <= 14) {
                        retValue = fullAreaNo - 1;
                    }else if (fullAreaNo >= 16 && fullAreaNo <= 22) {
                        retValue = fullAreaNo - 2;
                    }else if (fullAreaNo >= 24 && fullAreaNo <= 30) {
                        retValue = fullAreaNo - 3;
                    }else if (fullAreaNo >= 32 && fullAreaNo <= 38) {
                        retValue = fullAreaNo - 4;
                    }else if (fullAreaNo >= 40 && fullAreaNo <= 46) {
                        retValue = fullAreaNo - 5;
                    }else if (fullAreaNo >= 48 && fullAreaNo <= 54) {
                        retValue = fullAreaNo - 6;
                    }
                    break;
                case 64 :
                    // All eight columns are used, so the full number already equals the index and
                    // only the range 0-63 is checked.
                    if (fullAreaNo >= 0 && fullAreaNo <= 63) {
                        retValue = fullAreaNo;
                    }
                    break;
                // Reached both for a raw count of 3 and for the folded three-panel keys.
                case 3 :
                    for (int i = 0; i < areaNo.Length; i++) {
                        if(areaNo[i]==fullAreaNo){
                            retValue = i;
                            newLayoutFlag = true;
                        }
                    }
                    break;
                // Counts 7, 10 and 13 use the same array search as the other array-described
                // counts.
                case 7 :
                    for (int i = 0; i < areaNo.Length; i++) {
                        if(areaNo[i]==fullAreaNo){
                            retValue = i;
                            newLayoutFlag = true;
                        }
                    }
                    break;
                case 10 :
                    for (int i = 0; i < areaNo.Length; i++) {
                        if(areaNo[i]==fullAreaNo){
                            retValue = i;
                            newLayoutFlag = true;
                        }
                    }
                    break;
                case 13 :
                    for (int i = 0; i < areaNo.Length; i++) {
                        if(areaNo[i]==fullAreaNo){
                            retValue = i;
                            newLayoutFlag = true;
                        }
                    }
                    break;
                // Any other count returns -1 with the flag still false.
                default :
                    break;
            }
            return retValue;
        }
    }
}
