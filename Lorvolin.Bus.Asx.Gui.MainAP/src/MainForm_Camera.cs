/*
 * Converts tile numbers between three numberings of an image area grid: a tile's number inside one
 * of four processing quarters, its number on a full grid with a row stride of 8, and its dense
 * position within the chosen layout. childAreaNoToFullAreaNo does the first step. For the 25, 36,
 * 49 and 64 tile modes it adds a fixed row and column offset per quarter, and for the other
 * handled modes it checks the tile against the list that _screenComponent.GetAreaNo returns.
 * fullAreaNoToGroupLayoutNo takes a number in that stride-8 form and either removes the unused
 * columns of each row or finds the number's position in the same kind of list. Both share the
 * three-screen codes THREE_A_SCREEN and THREE_B_SCREEN: the first method swaps them in so
 * GetAreaNo can tell A from B, and the second folds them back to 3. Both return -1 for a tile that
 * has no place in the layout.
 */
using System.Windows.Forms;
using System.Net.NetworkInformation;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Setting;



namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    partial class MainForm
    {






























        /// <summary>
        /// Maps a tile number inside one processing quarter (procNo 0 to 3) to its number on the
        /// full grid for the given split mode. Both numberings use a row stride of 8, so the row
        /// starts are 0, 8, 16, 24 and so on. The result is -1 whenever the tile does not belong to
        /// that quarter in that mode, when procNo is outside 0 to 3, or when the mode has no case
        /// below.
        /// </summary>
        private int childAreaNoToFullAreaNo(ImageAreaUC.AreaModeType areaMode, int procNo, int childAreaNo)
        {
            // Stays -1 unless one of the branches below accepts childAreaNo, so callers can treat
            // -1 as "no tile here".
            int fullAreaNo = -1;

            // AreaModeToScreenCnt turns the mode into a tile count, and this method uses that
            // count only as the key for GetAreaNo. The switch further down still branches on
            // areaMode itself, so two modes that report the same count read the same tile list.
            int scCnt = AreaModeToScreenCnt(areaMode);
            // The three-screen modes share a screen count of 3, so they are swapped for the
            // private codes 301 and 302. This lets GetAreaNo return the right tile list for A
            // versus B, and fullAreaNoToGroupLayoutNo folds those codes back to 3.
            if (scCnt == 3)
            {

                // Only ThreeAMode gets the A code. Any other mode whose count comes back as 3,
                // ThreeBMode included, takes the B code in the else branch.
                if (areaMode == ImageAreaUC.AreaModeType.ThreeAMode)
                {
                    scCnt = THREE_A_SCREEN;
                }
                else
                {
                    scCnt = THREE_B_SCREEN;
                }
            }
            // The mode's tile list is read before the switch. Only the list-checking cases below
            // use it, and they index it up to the mode's tile count, so the list must be at least
            // that long.
            int[] areaNo = _screenComponent.GetAreaNo(scCnt);

            // There is no default case, so a procNo of 4 or a negative procNo goes straight to the
            // return with fullAreaNo still -1, and the tile list read above goes unused.
            switch (procNo)
            {
                // Quarter 0 is the only quarter that handles the small and irregular modes. In
                // those modes every tile is processed here.
                case 0:
                    // Some modes have no case in this inner switch, such as FiveAMode, SixAMode,
                    // the Eight and Twelve variants, ThirteenAMode, ThirteenBMode, the P variants
                    // and HimaMode. They leave fullAreaNo at -1 here. Quarters 1 to 3 list them
                    // with an empty break, so for these modes no quarter yields a tile.
                    switch (areaMode)
                    {

                        case ImageAreaUC.AreaModeType.OneMode:
                            // The single-tile mode accepts only child 0 and keeps it as 0. Any
                            // other child number, such as 1 or 8, gives -1.
                            if (childAreaNo == 0)
                            {
                                fullAreaNo = childAreaNo;
                            }
                            break;
                        // FourAMode checks the first four entries of the tile list, so the list
                        // for its count must hold at least four numbers. The order of the entries
                        // does not matter for this test.
                        case ImageAreaUC.AreaModeType.FourAMode:
                            // For modes driven by a tile list, the number is not changed: the list
                            // only decides whether childAreaNo is a real tile of the layout.
                            if (childAreaNo == areaNo[0] || childAreaNo == areaNo[1] ||
                                childAreaNo == areaNo[2] || childAreaNo == areaNo[3])
                            {
                                fullAreaNo = childAreaNo;
                            }
                            break;
                        // FourBMode places a 2x2 block at columns 2 and 3 of rows 0 and 1, so
                        // children 0, 1, 8 and 9 become 2, 3, 10 and 11. Child 2 or 10 lies
                        // outside both ranges and stays -1.
                        case ImageAreaUC.AreaModeType.FourBMode:
                            if (childAreaNo >= 0 && childAreaNo <= 1)
                            {
                                // The same offset is applied to rows 0 and 1 of the child grid.
                                // For example, child 8 gives full 10.
                                fullAreaNo = childAreaNo + 2;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 9)
                            fullAreaNo = childAreaNo + 2;

                            break;
                        // FourCMode adds 16, two whole rows, with no column shift. Children 0, 1,
                        // 8 and 9 become 16, 17, 24 and 25, a 2x2 block at rows 2 and 3, columns 0
                        // and 1.
                        case ImageAreaUC.AreaModeType.FourCMode:
                            if (childAreaNo >= 0 && childAreaNo <= 1)
                            {
                                fullAreaNo = childAreaNo + 16;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 9)
                            {
                                fullAreaNo = childAreaNo + 16;
                            }
                            break;
                        // FourDMode adds 18, two rows plus two columns. Children 0, 1, 8 and 9
                        // become 18, 19, 26 and 27, the block to the right of FourCMode's, so the
                        // FourB, FourC and FourD blocks never share a full number.
                        case ImageAreaUC.AreaModeType.FourDMode:
                            if (childAreaNo >= 0 && childAreaNo <= 1)
                            {
                                fullAreaNo = childAreaNo + 18;
                            }

                            else if (childAreaNo >= 8 && childAreaNo <= 9)
                            fullAreaNo = childAreaNo + 18;
                            break;
                        // SixBMode compares against the first six list entries, so its list needs
                        // at least six numbers. A match returns the child number unchanged, so
                        // child and full numbers are the same for this mode.
                        case ImageAreaUC.AreaModeType.SixBMode:
                            if (childAreaNo == areaNo[0] || childAreaNo == areaNo[1] ||
                                childAreaNo == areaNo[2] || childAreaNo == areaNo[3] ||
                                childAreaNo == areaNo[4] || childAreaNo == areaNo[5])
                            {
                                fullAreaNo = childAreaNo;
                            }
                            break;
                        // NineMode is resolved through the nine-entry list, not through the 3x3
                        // arithmetic used for 25 and 36 tiles. Its tiles can therefore sit
                        // wherever the list puts them on the stride-8 grid.
                        case ImageAreaUC.AreaModeType.NineMode:
                            if (childAreaNo == areaNo[0] || childAreaNo == areaNo[1] ||
                                childAreaNo == areaNo[2] || childAreaNo == areaNo[3] ||
                                childAreaNo == areaNo[4] || childAreaNo == areaNo[5] ||
                                childAreaNo == areaNo[6] || childAreaNo == areaNo[7] ||
                                childAreaNo == areaNo[8])
                            {
                                fullAreaNo = childAreaNo;
                            }
                            break;
                        // For 25 tiles this top-left 3x3 block covers 9 of the 25, and the other
                        // quarters take the remaining 6, 6 and 4. For 36 tiles each quarter takes
                        // 9.
                        case ImageAreaUC.AreaModeType.TwentyFiveMode:
                        case ImageAreaUC.AreaModeType.ThirtySixMode:

                            // Quarter 0 covers the top-left 3x3 block. Its numbers already match
                            // the full grid, so they pass through unchanged: child 17 stays 17.
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                // For 25 tiles these children lie in columns 0 to 2 of the 5-wide
                                // grid. fullAreaNoToGroupLayoutNo later maps 17, for example, to
                                // dense index 11.
                                fullAreaNo = childAreaNo;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                fullAreaNo = childAreaNo;

                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {

                                fullAreaNo = childAreaNo;

                            }
                            break;
                        // SixteenMode tests all sixteen list entries, so the 4x4 layout is handled
                        // here as a list, and quarters 1 to 3 return -1 for it.
                        case ImageAreaUC.AreaModeType.SixteenMode:
                            if (childAreaNo == areaNo[0] || childAreaNo == areaNo[1] ||
                                childAreaNo == areaNo[2] || childAreaNo == areaNo[3] ||
                                childAreaNo == areaNo[4] || childAreaNo == areaNo[5] ||
                                childAreaNo == areaNo[6] || childAreaNo == areaNo[7] ||
                                childAreaNo == areaNo[8] || childAreaNo == areaNo[9] ||
                                childAreaNo == areaNo[10] || childAreaNo == areaNo[11] ||
                                childAreaNo == areaNo[12] || childAreaNo == areaNo[13] ||
                                childAreaNo == areaNo[14] || childAreaNo == areaNo[15])
                            {
                                fullAreaNo = childAreaNo;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.FortyNineMode:
                        case ImageAreaUC.AreaModeType.SixtyFourMode:

                            // For 49 and 64 tiles, quarter 0 is the top-left 4x4 block, taken
                            // unchanged.
                            if (childAreaNo >= 0 && childAreaNo <= 3)
                            {
                                fullAreaNo = childAreaNo;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 11)
                            {
                                fullAreaNo = childAreaNo;

                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 19)
                            {
                                fullAreaNo = childAreaNo;

                            }
                            else if (childAreaNo >= 24 && childAreaNo <= 27)
                            {
                                // The fourth child row, 24 to 27, exists only for 49 and 64 tiles.
                                // The shared 25 and 36 case above stops at 18.
                                fullAreaNo = childAreaNo;

                            }


                            break;


                        // (3画面)パネル表示用にプロシージャNo0として扱う
                        case ImageAreaUC.AreaModeType.ThreeAMode:
                        // Both three-screen modes share this test. areaNo was read with the A or B
                        // code chosen at the top, so the three accepted tiles can differ between
                        // the two modes.
                        case ImageAreaUC.AreaModeType.ThreeBMode:
                            if (childAreaNo == areaNo[0] || childAreaNo == areaNo[1] ||
                                childAreaNo == areaNo[2])
                            {
                                fullAreaNo = childAreaNo;
                            }
                            break;

                        // SevenMode checks seven list entries, so the list must have at least that
                        // many.
                        case ImageAreaUC.AreaModeType.SevenMode:
                            if (childAreaNo == areaNo[0] || childAreaNo == areaNo[1] ||
                                childAreaNo == areaNo[2] || childAreaNo == areaNo[3] ||
                                childAreaNo == areaNo[4] || childAreaNo == areaNo[5] ||
                                childAreaNo == areaNo[6])
                            {
                                fullAreaNo = childAreaNo;
                            }
                            break;
                        // TenMode checks ten list entries, so the list must have at least ten.
                        case ImageAreaUC.AreaModeType.TenMode:
                            if (childAreaNo == areaNo[0] || childAreaNo == areaNo[1] ||
                                childAreaNo == areaNo[2] || childAreaNo == areaNo[3] ||
                                childAreaNo == areaNo[4] || childAreaNo == areaNo[5] ||
                                childAreaNo == areaNo[6] || childAreaNo == areaNo[7] ||
                                childAreaNo == areaNo[8] || childAreaNo == areaNo[9])
                            {
                                fullAreaNo = childAreaNo;
                            }
                            break;
                        // ThirteenMode, checked against thirteen entries, is a separate mode from
                        // ThirteenAMode and ThirteenBMode. Those two have no case in this quarter
                        // and so always give -1.
                        case ImageAreaUC.AreaModeType.ThirteenMode:
                            if (childAreaNo == areaNo[0] || childAreaNo == areaNo[1] ||
                                childAreaNo == areaNo[2] || childAreaNo == areaNo[3] ||
                                childAreaNo == areaNo[4] || childAreaNo == areaNo[5] ||
                                childAreaNo == areaNo[6] || childAreaNo == areaNo[7] ||
                                childAreaNo == areaNo[8] || childAreaNo == areaNo[9] ||
                                childAreaNo == areaNo[10] || childAreaNo == areaNo[11] ||
                                childAreaNo == areaNo[12])
                            {
                                fullAreaNo = childAreaNo;
                            }
                            break;


                    }
                    // C# does not allow one outer case to fall into the next, so each quarter ends
                    // with its own break.
                    break;

                // In quarters 1 to 3, every mode except 25, 36, 49 and 64 is listed only to return
                // -1 on purpose. These modes are fully handled by quarter 0.
                case 1:
                    // Quarter 1 covers the columns to the right of quarter 0's block, so its
                    // offsets add columns only: 3 for 25 and 36 tiles, and 4 for 49 and 64.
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
                        case ImageAreaUC.AreaModeType.FourDMode: break;
                        case ImageAreaUC.AreaModeType.FiveAMode:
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

                        // (3画面)パネル表示用にプロシージャNo0として扱う
                        case ImageAreaUC.AreaModeType.ThreeAMode:
                        case ImageAreaUC.AreaModeType.ThreeBMode:
                            break;

                        case ImageAreaUC.AreaModeType.SevenMode:
                            break;
                        case ImageAreaUC.AreaModeType.TenMode:
                            break;
                        case ImageAreaUC.AreaModeType.ThirteenMode:
                            break;

                        // For 25 tiles the grid is 5 wide and quarter 0 took columns 0 to 2, so
                        // only two columns remain. Children 0-1, 8-9 and 16-17 map to columns 3
                        // and 4 of rows 0 to 2. Child 2 would land on column 5, which the grid
                        // lacks, so it stays -1.
                        case ImageAreaUC.AreaModeType.TwentyFiveMode:

                            // Quarter 1 shifts the block 3 columns right. For example, child 9
                            // (row 1, column 1) becomes full 12.
                            if (childAreaNo >= 0 && childAreaNo <= 1)
                            {
                                fullAreaNo = childAreaNo + 3;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 9)
                            {
                                fullAreaNo = childAreaNo + 3;

                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 17)
                            {
                                fullAreaNo = childAreaNo + 3;

                            }



                            break;
                        // For 36 tiles quarter 1 is a full 3x3 block at columns 3 to 5 of rows 0
                        // to 2. Child 18 becomes 21, row 2, column 5, on the right edge of the
                        // 6-wide grid.
                        case ImageAreaUC.AreaModeType.ThirtySixMode:

                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                fullAreaNo = childAreaNo + 3;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                fullAreaNo = childAreaNo + 3;

                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {

                                fullAreaNo = childAreaNo + 3;

                            }

                            break;
                        case ImageAreaUC.AreaModeType.FortyNineMode:

                            // For 49 tiles, quarter 1 is a 3-wide block shifted 4 columns, so
                            // child 10 becomes 14. Rows 0 to 3 are accepted.
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                // Child 0 becomes 4, row 0, column 4, directly right of quarter
                                // 0's 4-wide block.
                                fullAreaNo = childAreaNo + 4;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                fullAreaNo = childAreaNo + 4;

                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {

                                fullAreaNo = childAreaNo + 4;

                            }
                            else if (childAreaNo >= 24 && childAreaNo <= 26)
                            {
                                // Child 24 becomes 28, row 3, column 4. A 3-wide block over four
                                // rows gives this quarter 12 tiles.
                                fullAreaNo = childAreaNo + 4;

                            }

                            break;
                        case ImageAreaUC.AreaModeType.SixtyFourMode:
                            // For 64 tiles, quarter 1 is the top-right 4x4 block. Child 27 becomes
                            // 31, the last tile of row 3.
                            if (childAreaNo >= 0 && childAreaNo <= 3)
                            {
                                fullAreaNo = childAreaNo + 4;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 11)
                            {
                                fullAreaNo = childAreaNo + 4;

                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 19)
                            {
                                fullAreaNo = childAreaNo + 4;

                            }
                            else if (childAreaNo >= 24 && childAreaNo <= 27)
                            {
                                fullAreaNo = childAreaNo + 4;

                            }

                            break;




                    }
                    break;

                // Quarter 2 moves the child block down by whole rows with no column shift. An
                // offset of 24 is 3 rows and 32 is 4 rows.
                case 2:
                    // Quarter 2 keeps quarter 0's block widths, 3 columns for 25 and 36 tiles and
                    // 4 for 49 and 64, but accepts fewer rows wherever the grid runs out.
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
                        case ImageAreaUC.AreaModeType.FourDMode: break;
                        case ImageAreaUC.AreaModeType.FiveAMode:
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

                        // (3画面)パネル表示用にプロシージャNo0として扱う
                        case ImageAreaUC.AreaModeType.ThreeAMode:
                        case ImageAreaUC.AreaModeType.ThreeBMode:
                            break;

                        case ImageAreaUC.AreaModeType.SevenMode:
                            break;
                        case ImageAreaUC.AreaModeType.TenMode:
                            break;
                        case ImageAreaUC.AreaModeType.ThirteenMode:
                            break;

                        case ImageAreaUC.AreaModeType.TwentyFiveMode:

                            // For 25 tiles, child 9 becomes 33, which is row 4, column 1. Only
                            // child rows 0 and 1 are accepted here.
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                // Child 0 becomes 24, row 3, column 0, the first tile below
                                // quarter 0's block.
                                fullAreaNo = childAreaNo + 24;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                // Child 10 becomes 34, row 4, column 2. A row-2 child such as 16
                                // would map to 40, row 5, beyond the 5-row grid, so no branch
                                // accepts it.
                                fullAreaNo = childAreaNo + 24;

                            }
                            
                            break;
                        // For 36 tiles the 3x3 block moves down to rows 3 to 5. Child 18 becomes
                        // 42, row 5, column 2.
                        case ImageAreaUC.AreaModeType.ThirtySixMode:

                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                fullAreaNo = childAreaNo + 24;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                fullAreaNo = childAreaNo + 24;

                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {
                                fullAreaNo = childAreaNo + 24;

                            }
                            break;
                        case ImageAreaUC.AreaModeType.FortyNineMode:

                            // For 49 and 64 tiles, the offset of 32 starts the block at row 4. For
                            // example, child 9 becomes 41.
                            if (childAreaNo >= 0 && childAreaNo <= 3)
                            {
                                fullAreaNo = childAreaNo + 32;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 11)
                            {
                                fullAreaNo = childAreaNo + 32;

                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 19)
                            {

                                // Child 19 becomes 51, row 6, column 3. Child row 3 is not
                                // accepted, because child 24 would map to 56, row 7, past the
                                // 7-row grid.
                                fullAreaNo = childAreaNo + 32;

                            }

                            break;
                        // For 64 tiles the 4x4 block starts at row 4, column 0. Child 27 becomes
                        // 59, row 7, column 3.
                        case ImageAreaUC.AreaModeType.SixtyFourMode:
                            if (childAreaNo >= 0 && childAreaNo <= 3)
                            {
                                fullAreaNo = childAreaNo + 32;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 11)
                            {
                                fullAreaNo = childAreaNo + 32;

                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 19)
                            {
                                fullAreaNo = childAreaNo + 32;

                            }
                            else if (childAreaNo >= 24 && childAreaNo <= 27)
                            {
                                fullAreaNo = childAreaNo + 32;
                            }
                            break;

                    }
                    break;

                // Quarter 3 combines the row shift of quarter 2 with the column shift of quarter
                // 1. 27 is 3 rows plus 3 columns, and 36 is 4 rows plus 4 columns.
                case 3:
                    // Here the block widths follow quarter 1 and the heights follow quarter 2, so
                    // this is the smallest block: 4 tiles for 25, 9 for 36 and 49, and 16 for 64.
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
                        case ImageAreaUC.AreaModeType.FourDMode: break;
                        case ImageAreaUC.AreaModeType.FiveAMode:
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
                        case ImageAreaUC.AreaModeType.ThreeBMode:
                            break;

                        case ImageAreaUC.AreaModeType.SevenMode:
                            break;
                        case ImageAreaUC.AreaModeType.TenMode:
                            break;
                        case ImageAreaUC.AreaModeType.ThirteenMode:
                            break;

                        // Children 0, 1, 8 and 9 become 27, 28, 35 and 36. The quarters then give
                        // 9, 6, 6 and 4 tiles, which together cover all 25.
                        case ImageAreaUC.AreaModeType.TwentyFiveMode:

                            if (childAreaNo >= 0 && childAreaNo <= 1)
                            {
                                // For 25 tiles, child 9 becomes 36, which is row 4, column 4, the
                                // bottom-right tile.
                                fullAreaNo = childAreaNo + 27;

                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 9)
                            {
                                fullAreaNo = childAreaNo + 27;

                            }
                            break;
                        // Child 0 becomes 27, row 3, column 3, and child 18 becomes 45, row 5,
                        // column 5. With 9 tiles in each quarter, all 36 are covered.
                        case ImageAreaUC.AreaModeType.ThirtySixMode:

                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                fullAreaNo = childAreaNo + 27;

                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                fullAreaNo = childAreaNo + 27;

                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {
                                fullAreaNo = childAreaNo + 27;

                            }
                            break;
                        // Child 0 becomes 36, row 4, column 4. The quarters hold 16, 12, 12 and 9
                        // tiles, 49 in all.
                        case ImageAreaUC.AreaModeType.FortyNineMode:

                            // For 49 tiles, child 18 becomes 54, which is row 6, column 6, the
                            // last tile of the 7x7 grid.
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                fullAreaNo = childAreaNo + 36;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                fullAreaNo = childAreaNo + 36;

                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {

                                fullAreaNo = childAreaNo + 36;

                            }

                            break;
                        case ImageAreaUC.AreaModeType.SixtyFourMode:

                            // For 64 tiles, child 27 becomes 63, the bottom-right tile of the 8x8
                            // grid.
                            if (childAreaNo >= 0 && childAreaNo <= 3)
                            {
                                fullAreaNo = childAreaNo + 36;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 11)
                            {
                                fullAreaNo = childAreaNo + 36;

                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 19)
                            {
                                // Child 16 becomes 52, row 6, column 4. Each of the four quarters
                                // maps 16 children, 64 in all.
                                fullAreaNo = childAreaNo + 36;

                            }
                            else if (childAreaNo >= 24 && childAreaNo <= 27)
                            {
                                fullAreaNo = childAreaNo + 36;

                            }
                            break;

                    }
                    break;


            }

           

            // An unknown mode, an unknown quarter and a tile outside the quarter all reach this
            // point with the same -1.
            return fullAreaNo;
        }



        /// <summary>
        /// Converts a full-grid number (row stride 8) into a dense index within the layout, counted
        /// row by row. The result is -1 when the tile is not part of the layout. newLayoutFlag is
        /// true only when the index comes from the areaNo list rather than from arithmetic.
        /// </summary>
        private int fullAreaNoToGroupLayoutNo(int screenCnt, int fullAreaNo, int[] areaNo,
            out bool newLayoutFlag)
        {
            // This default stands for every screen count and every tile that no branch below
            // accepts.
            int groupLayoutNo = -1;
            // Set before any branch so that the out parameter always holds a value, including when
            // no case matches.
            newLayoutFlag = false;


            // Undoes the 301 and 302 codes used for GetAreaNo. The areaNo passed in must already
            // be the list for the specific A or B variant.
            if (screenCnt == THREE_A_SCREEN || screenCnt == THREE_B_SCREEN)
            {

                screenCnt = 3;
            }
            // Counts with no case, such as 5, 8 or 12, leave the result at -1 and the flag false.
            // Only the list-searching cases read areaNo, so it must be non-null for them, while
            // the 1, 25, 36, 49 and 64 cases never touch it.
            switch (screenCnt)
            {
                case 1:
                    // The single-tile layout accepts only full 0 and returns 0. The flag stays
                    // false here even though the tile is found.
                    if (fullAreaNo == 0)
                    {
                        groupLayoutNo = fullAreaNo;
                    }
                    break;
                // Counts 3 and 4 are resolved purely by position in areaNo. For example, with a
                // list of 2, 3, 10 and 11, full 10 gives 2 and sets the flag, while full 4 gives
                // -1.
                case 3:
                case 4:
                    // This is a linear search over the tile list. If a number appears more than
                    // once, the last position wins, because the loop does not stop at the first
                    // match.
                    for (int i = 0; i < areaNo.Length; i++)
                    {
                        if (areaNo[i] == fullAreaNo)
                        {
                            groupLayoutNo = i;
                            newLayoutFlag = true;
                        }
                    }
                    break;
                // Six and seven tile layouts use the same search, so the order of the list alone
                // decides the dense index.
                case 7:
                case 6:
                    for (int i = 0; i < areaNo.Length; i++)
                    {
                        if (areaNo[i] == fullAreaNo)
                        {
                            groupLayoutNo = i;
                            newLayoutFlag = true;
                        }
                    }
                    break;
                // Nine and ten tile layouts repeat the same position lookup. An empty list leaves
                // the result at -1 and the flag false.
                case 10:
                case 9:
                    for (int i = 0; i < areaNo.Length; i++)
                    {
                        if (areaNo[i] == fullAreaNo)
                        {
                            groupLayoutNo = i;
                            newLayoutFlag = true;
                        }
                    }
                    break;
                // 13 and 16 tile layouts share the search too. With a 16-entry list, a tile that
                // is present gives a result from 0 to 15.
                case 13:
                case 16:
                    for (int i = 0; i < areaNo.Length; i++)
                    {
                        if (areaNo[i] == fullAreaNo)
                        {
                            groupLayoutNo = i;
                            newLayoutFlag = true;
                        }
                    }
                    break;
                // The grid is 5 tiles wide, so each row start drops 3 unused columns (8 - 5). For
                // example, full 17 is row 2, column 1, which gives 17 - 6 = 11 = 2*5 + 1.
                case 25:
                    // Full 36, the last tile that quarter 3 of TwentyFiveMode produces, gives 36 -
                    // 12 = 24, the last dense index. Full 5 to 7 fall between the ranges and
                    // return -1.
                    if (fullAreaNo >= 0 && fullAreaNo <= 4)
                    {
                        groupLayoutNo = fullAreaNo; ;
                    }
                    else if (fullAreaNo >= 8 && fullAreaNo <= 12)
                    {
                        groupLayoutNo = fullAreaNo - 3; ;

                    }
                    else if (fullAreaNo >= 16 && fullAreaNo <= 20)
                    {
                        groupLayoutNo = fullAreaNo - 6; ;

                    }
                    else if (fullAreaNo >= 24 && fullAreaNo <= 28)
                    {
                        groupLayoutNo = fullAreaNo - 9;
                    }
                    else if (fullAreaNo >= 32 && fullAreaNo <= 36)
                    {
                        // Row 4 removes 4 times 3 unused columns, so full 32 gives 20, the first
                        // tile of the last row.
                        groupLayoutNo = fullAreaNo - 12;
                    }
                    break;
                case 36:
                    // The grid is 6 tiles wide, so each row drops 2 columns. For example, full 12
                    // becomes 10, and full 45 becomes 35, the last of 36.
                    if (fullAreaNo >= 0 && fullAreaNo <= 5)
                    {
                        groupLayoutNo = fullAreaNo;
                    }
                    else if (fullAreaNo >= 8 && fullAreaNo <= 13)
                    {

                        // Full 8 becomes 6, the first tile of row 1 in the 6-wide grid.
                        groupLayoutNo = fullAreaNo - 2;

                    }
                    else if (fullAreaNo >= 16 && fullAreaNo <= 21)
                    {

                        groupLayoutNo = fullAreaNo - 4;

                    }
                    else if (fullAreaNo >= 24 && fullAreaNo <= 29)
                    {

                        groupLayoutNo = fullAreaNo - 6;

                    }
                    else if (fullAreaNo >= 32 && fullAreaNo <= 37)
                    {
                        // Full 32 is row 4, column 0, and 32 - 8 = 24 = 4*6.
                        groupLayoutNo = fullAreaNo - 8;

                    }
                    else if (fullAreaNo >= 40 && fullAreaNo <= 45)
                    {
                        // Full 40 gives 30, the start of row 5. Anything past 45 returns -1.
                        groupLayoutNo = fullAreaNo - 10;
                    }

                    break;


                case 49:

                    // The grid is 7 tiles wide, so each row drops 1 column. For example, full 17
                    // becomes 15, and full 54 becomes 48, the last of 49.
                    if (fullAreaNo >= 0 && fullAreaNo <= 6)
                    {
                        groupLayoutNo = fullAreaNo;
                    }
                    else if (fullAreaNo >= 8 && fullAreaNo <= 14)
                    {
                        groupLayoutNo = fullAreaNo - 1;

                    }
                    else if (fullAreaNo >= 16 && fullAreaNo <= 22)
                    {
                        groupLayoutNo = fullAreaNo - 2;

                    }
                    else if (fullAreaNo >= 24 && fullAreaNo <= 30)
                    {
                        groupLayoutNo = fullAreaNo - 3;

                    }
                    else if (fullAreaNo >= 32 && fullAreaNo <= 38)
                    {
                        groupLayoutNo = fullAreaNo - 4;

                    }
                    else if (fullAreaNo >= 40 && fullAreaNo <= 46)
                    {
                        groupLayoutNo = fullAreaNo - 5;

                    }
                    else if (fullAreaNo >= 48 && fullAreaNo <= 54)
                    {
                        // Full 48 gives 42 = 6*7, the start of the last row. Column-7 numbers such
                        // as 7 and 15 fall outside every range and return -1.
                        groupLayoutNo = fullAreaNo - 6;

                    }

                    break;

                case 64:


                    // The grid is 8 tiles wide, which equals the row stride, so the full number is
                    // already the dense index. Anything outside 0 to 63 stays -1.
                    if (fullAreaNo >= 0 && fullAreaNo <= 63)
                    {
                        // The flag stays false for 64 tiles, as it does for every arithmetic case,
                        // so only a list match sets it.
                        groupLayoutNo = fullAreaNo;
                    }


                    break;


            }


            // Callers get -1 for a screen count with no case here, as well as for a tile that is
            // not in the layout.
            return groupLayoutNo;
        }
    }
}
