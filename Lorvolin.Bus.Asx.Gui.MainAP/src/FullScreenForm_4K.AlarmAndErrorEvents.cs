/*
 * Handles tree-view area selection and alarm, hardware-error and network-error events for the
 * full-screen form, as one part of the partial class. areaSelect turns a processing number and a
 * child tile number into a tile number for the whole layout through childAreaNoToFullAreaNo. That
 * method reads the screen count from AreaModeToScreenCnt and a tile table from _screenComponent.
 * When a tile is found, areaSelect broadcasts it and records it in SelectAreaNo and ProcNumber,
 * with DisposeDataMode held true for the whole selection. The alarm and hardware-error handlers
 * check the user's log-view permission first, then a display flag, then build names and a message,
 * show a pop-up and sound the buzzer; the hardware-error handlers also update camera icons, even
 * without that permission.
 */
using System;
using System.Diagnostics;
using System.Resources;
using System.Text;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;

using Lorvolin.Bus.Asx.Gui.MainAP;

using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;

using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments;



namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// フルスクリーンフォーム表示クラス
    /// </summary>
    public partial class FullScreenForm_4K : FullScreenFormBase
    {
        #region Private メソッド
        /// <summary>
        /// Maps a child tile number within one processing slot (procNo 0 to 3) to a tile number in
        /// the full layout, or -1 when nothing matches. The fixed-offset branches accept tiles in
        /// bands that start at 0, 8, 16 and 24, so results stay in a numbering with 8 positions per
        /// row. For example, in ThirtySixMode the four procNo cases give 0-2/8-10/16-18,
        /// 3-5/11-13/19-21, 24-26/32-34/40-42 and 27-29/35-37/43-45, which together cover a 6 by 6
        /// grid without overlap.
        /// </summary>
        private int childAreaNoToFullAreaNo(ImageAreaUC.AreaModeType areaMode, int procNo, int childAreaNo)
        {
            // -1 is the "no match" result. It is returned for a procNo outside 0 to 3, for a mode
            // with no case under that procNo, or for a child number outside the accepted bands or
            // table.
            int ret = -1;
            // The count is used only to choose which tile table GetAreaNo returns. It is not used
            // for the range checks below.
            int areaScreenCnt = AreaModeToScreenCnt(areaMode);
            // ThreeAMode and ThreeBMode both count as 3, so they are given the separate keys 301
            // and 302 here. That way each gets its own table from GetAreaNo, although both share
            // one case below.
            if (areaScreenCnt == 3)
            {
                if (areaMode == ImageAreaUC.AreaModeType.ThreeAMode)
                {
                    areaScreenCnt = 301;
                }
                else
                {
                    areaScreenCnt = 302;
                }
            }

            // The table is fetched for every mode. Only the table-based branches under procNo 0
            // read it: FourA, SixB, Nine, Sixteen, ThreeA/B, Seven, Ten and Thirteen. Each of
            // those indexes areaNo up to the mode's tile count minus one, so the table must hold
            // at least that many entries.
            int[] areaNo = _screenComponent.GetAreaNo(areaScreenCnt);

            // procNo picks which block of the layout the child tile belongs to. Only case 0
            // handles the small layouts. Cases 1 to 3 map only the 25, 36, 49 and 64 layouts, each
            // with its own fixed offset.
            switch (procNo)
            {
                // Slot 0 keeps the child number unchanged in most modes, either by checking it
                // against the table or by checking fixed bands. FourB, FourC and FourD are the
                // exceptions and add an offset.
                case 0: //1CH 固定
                    switch (areaMode)
                    {
                        case ImageAreaUC.AreaModeType.OneMode:
                            // In OneMode only child 0 is accepted, and it maps to 0. Any other
                            // number leaves -1.
                            if (childAreaNo == 0)
                            {
                                ret = childAreaNo;

                            }
                            break;

                        case ImageAreaUC.AreaModeType.FourAMode:
                            // The child number must equal one of the four table entries, and it is
                            // returned as is, with no offset.
                            if (childAreaNo == areaNo[0] || childAreaNo == areaNo[1]
                            || childAreaNo == areaNo[2] || childAreaNo == areaNo[3])
                            {
                                ret = childAreaNo;

                            }
                            break;

                        case ImageAreaUC.AreaModeType.FourBMode:
                            // Bands 0-1 and 8-9 are shifted by 2. So 0→2, 1→3, 8→10 and 9→11,
                            // which is a 2 by 2 block starting at column 2.
                            if (childAreaNo >= 0 && childAreaNo <= 1)
                            {
                                ret = childAreaNo + 2;//0～1

                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 9)
                            {
                                ret = childAreaNo + 2;//8～9

                            }
                            break;

                        case ImageAreaUC.AreaModeType.FourCMode:
                            // Same bands as FourB, shifted by 16, which is two 8-wide rows. So
                            // 0→16, 1→17, 8→24 and 9→25.
                            if (childAreaNo >= 0 && childAreaNo <= 1)
                            {
                                ret = childAreaNo + 16;//0～1

                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 9)
                            {
                                ret = childAreaNo + 16;//8～9

                            }
                            break;

                        case ImageAreaUC.AreaModeType.FourDMode:
                            // Shifted by 18, which is two rows plus two columns. So 0→18, 1→19,
                            // 8→26 and 9→27.
                            if (childAreaNo >= 0 && childAreaNo <= 1)
                            {
                                ret = childAreaNo + 18;//0～1

                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 9)
                            {
                                ret = childAreaNo + 18;//8～9

                            }
                            break;

                        case ImageAreaUC.AreaModeType.SixAMode:
                            // Three rows of two tiles (0-1, 8-9, 16-17) are accepted and returned
                            // unchanged. Other numbers, such as 2 or 10, give -1.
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

                        case ImageAreaUC.AreaModeType.SixBMode:
                            // Membership in the six-entry table decides the result, and the child
                            // number is returned unchanged.
                            if (childAreaNo == areaNo[0] || childAreaNo == areaNo[1] || childAreaNo == areaNo[2]
                               || childAreaNo == areaNo[3] || childAreaNo == areaNo[4] || childAreaNo == areaNo[5])
                            {
                                ret = childAreaNo;

                            }
                            break;

                        case ImageAreaUC.AreaModeType.NineMode:
                            // Accepted only if the child number matches one of the nine table
                            // entries.
                            if (childAreaNo == areaNo[0] || childAreaNo == areaNo[1] || childAreaNo == areaNo[2]
                                || childAreaNo == areaNo[3] || childAreaNo == areaNo[4] || childAreaNo == areaNo[5]
                                || childAreaNo == areaNo[6] || childAreaNo == areaNo[7] || childAreaNo == areaNo[8])
                            {
                                ret = childAreaNo;

                            }
                            break;

                        case ImageAreaUC.AreaModeType.TwentyFiveMode:
                        case ImageAreaUC.AreaModeType.ThirtySixMode:
                            // The 25 and 36 layouts share the same top-left 3 by 3 block for slot
                            // 0. In the 25 layout, the slot 1 case covers the remaining two
                            // columns of those rows.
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


                        case ImageAreaUC.AreaModeType.SixteenMode:
                            // Sixteen-entry table check. A match returns the child number
                            // unchanged.
                            if (childAreaNo == areaNo[0] || childAreaNo == areaNo[1] || childAreaNo == areaNo[2]
                                || childAreaNo == areaNo[3] || childAreaNo == areaNo[4] || childAreaNo == areaNo[5]
                                || childAreaNo == areaNo[6] || childAreaNo == areaNo[7] || childAreaNo == areaNo[8]
                                || childAreaNo == areaNo[9] || childAreaNo == areaNo[10] || childAreaNo == areaNo[11]
                                || childAreaNo == areaNo[12] || childAreaNo == areaNo[13]
                                || childAreaNo == areaNo[14] || childAreaNo == areaNo[15])
                            {
                                ret = childAreaNo;

                            }
                            break;

                        case ImageAreaUC.AreaModeType.FortyNineMode:
                        case ImageAreaUC.AreaModeType.SixtyFourMode:
                            // The 49 and 64 layouts share a 4 by 4 top-left block for slot 0: 0-3,
                            // 8-11, 16-19 and 24-27, all unchanged.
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

                        case ImageAreaUC.AreaModeType.ThreeAMode:
                        case ImageAreaUC.AreaModeType.ThreeBMode:
                            // Both three-tile modes use the same three-entry check. Their tables
                            // differ because of the 301/302 key chosen above.
                            if (childAreaNo == areaNo[0] || childAreaNo == areaNo[1] || childAreaNo == areaNo[2])
                            {
                                ret = childAreaNo;

                            }
                            break;

                        case ImageAreaUC.AreaModeType.SevenMode:
                            // Seven-entry table check.
                            if (childAreaNo == areaNo[0] || childAreaNo == areaNo[1] || childAreaNo == areaNo[2]
                               || childAreaNo == areaNo[3] || childAreaNo == areaNo[4] || childAreaNo == areaNo[5]
                               || childAreaNo == areaNo[6])
                            {
                                ret = childAreaNo;

                            }
                            break;

                        case ImageAreaUC.AreaModeType.TenMode:
                            // Ten-entry table check.
                            if (childAreaNo == areaNo[0] || childAreaNo == areaNo[1] || childAreaNo == areaNo[2]
                                || childAreaNo == areaNo[3] || childAreaNo == areaNo[4] || childAreaNo == areaNo[5]
                                || childAreaNo == areaNo[6] || childAreaNo == areaNo[7] || childAreaNo == areaNo[8]
                                || childAreaNo == areaNo[9])
                            {
                                ret = childAreaNo;

                            }
                            break;

                        case ImageAreaUC.AreaModeType.ThirteenMode:
                            // Thirteen-entry table check.
                            if (childAreaNo == areaNo[0] || childAreaNo == areaNo[1] || childAreaNo == areaNo[2]
                                || childAreaNo == areaNo[3] || childAreaNo == areaNo[4] || childAreaNo == areaNo[5]
                                || childAreaNo == areaNo[6] || childAreaNo == areaNo[7] || childAreaNo == areaNo[8]
                                || childAreaNo == areaNo[9] || childAreaNo == areaNo[10] || childAreaNo == areaNo[11]
                                || childAreaNo == areaNo[12])
                            {
                                ret = childAreaNo;

                            }
                            break;
                    }
                    // Modes with no case under slot 0 leave -1. These are FiveAMode, EightA to
                    // EightC, TwelveA/B, ThirteenA/B, the P modes and HimaMode.
                    break;

                // Slot 1 maps only the four large layouts, to the block right of slot 0's block.
                // Every other listed mode falls out with -1.
                case 1: //2CH固定
                    switch (areaMode)
                    {
                        case ImageAreaUC.AreaModeType.OneMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.FourAMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.FourBMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.FourCMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.FourDMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.FiveAMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.SixAMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.SixBMode: //該当なし
                            break;
                        case ImageAreaUC.AreaModeType.EightAMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.EightBMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.EightCMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.NineMode: //該当なし
                            break;
                        case ImageAreaUC.AreaModeType.TwelveAMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.TwelveBMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.ThirteenAMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.ThirteenBMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.SixteenMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.TwentyFivePMode://該当なし
                            break;
                        case ImageAreaUC.AreaModeType.ThirtySixPMode://該当なし
                            break;
                        case ImageAreaUC.AreaModeType.FortyNinePMode://該当なし
                            break;
                        case ImageAreaUC.AreaModeType.SixtyFourPMode://該当なし
                            break;
                        case ImageAreaUC.AreaModeType.HimaMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.ThreeAMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.ThreeBMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.SevenMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.TenMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.ThirteenMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.TwentyFiveMode:
                            // 25 layout: two columns over three rows, shifted by 3. So 0→3, 1→4,
                            // 8→11, 9→12, 16→19 and 17→20.
                            if (childAreaNo >= 0 && childAreaNo <= 1)
                            {
                                ret = childAreaNo + 3;//0～1

                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 9)
                            {
                                ret = childAreaNo + 3;//8～9

                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 17)
                            {
                                ret = childAreaNo + 3;//16～17
                            }
                            break;

                        case ImageAreaUC.AreaModeType.ThirtySixMode:
                            // 36 layout: three columns over three rows, shifted by 3. So 0→3,
                            // 10→13 and 18→21.
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                ret = childAreaNo + 3;//0～2

                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                ret = childAreaNo + 3;//8～10

                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {
                                ret = childAreaNo + 3;//16～18
                            }
                            break;

                        case ImageAreaUC.AreaModeType.FortyNineMode:
                            // 49 layout: three columns over four rows, shifted by 4, which fills
                            // columns 4 to 6 next to slot 0's 4-wide block. For example 26→30.
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                ret = childAreaNo + 4;//0～2

                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                ret = childAreaNo + 4;//8～10

                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {
                                ret = childAreaNo + 4;//16～18
                            }
                            else if (childAreaNo >= 24 && childAreaNo <= 26)
                            {
                                ret = childAreaNo + 4;//24～26
                            }
                            break;

                        case ImageAreaUC.AreaModeType.SixtyFourMode:
                            // 64 layout: four columns over four rows, shifted by 4. So 0→4, 11→15
                            // and 27→31, the right half of the top four rows.
                            if (childAreaNo >= 0 && childAreaNo <= 3)
                            {
                                ret = childAreaNo + 4;//0～3

                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 11)
                            {
                                ret = childAreaNo + 4;//8～11

                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 19)
                            {
                                ret = childAreaNo + 4;//16～19
                            }
                            else if (childAreaNo >= 24 && childAreaNo <= 27)
                            {
                                ret = childAreaNo + 4;//24～27
                            }
                            break;

                    }
                    break;

                // Slot 2 maps the block below slot 0's block. The offset is 24 (three 8-wide rows)
                // for the 25 and 36 layouts and 32 (four rows) for the 49 and 64 layouts.
                case 2://8CH固定
                    switch (areaMode)
                    {
                        case ImageAreaUC.AreaModeType.OneMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.FourAMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.FourBMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.FourCMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.FourDMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.FiveAMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.SixAMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.SixBMode: //該当なし
                            break;
                        case ImageAreaUC.AreaModeType.EightAMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.EightBMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.EightCMode: //該当なし
                            break;
                        case ImageAreaUC.AreaModeType.NineMode: //該当なし
                            break;
                        case ImageAreaUC.AreaModeType.TwelveAMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.TwelveBMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.ThirteenAMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.ThirteenBMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.SixteenMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.TwentyFivePMode://該当なし
                            break;
                        case ImageAreaUC.AreaModeType.ThirtySixPMode://該当なし
                            break;
                        case ImageAreaUC.AreaModeType.FortyNinePMode://該当なし
                            break;
                        case ImageAreaUC.AreaModeType.SixtyFourPMode://該当なし
                            break;
                        case ImageAreaUC.AreaModeType.HimaMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.ThreeAMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.ThreeBMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.SevenMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.TenMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.ThirteenMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.TwentyFiveMode:
                            // 25 layout: only two rows remain below the top three, so only bands
                            // 0-2 and 8-10 are accepted. So 0→24 and 10→34.
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                ret = childAreaNo + 24;//0～2

                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                ret = childAreaNo + 24;//8～10
                            }
                            break;

                        case ImageAreaUC.AreaModeType.ThirtySixMode:
                            // 36 layout: three columns over three rows, shifted by 24. So 0→24,
                            // 8→32 and 18→42.
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                ret = childAreaNo + 24;//0～2

                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                ret = childAreaNo + 24;//8～10

                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {
                                ret = childAreaNo + 24;//16～18
                            }
                            break;

                        case ImageAreaUC.AreaModeType.FortyNineMode:
                            // 49 layout: four columns over the three remaining rows, shifted by
                            // 32. So 0→32 and 19→51. Band 24-27 is not accepted here.
                            if (childAreaNo >= 0 && childAreaNo <= 3)
                            {
                                ret = childAreaNo + 32;//0～3

                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 11)
                            {
                                ret = childAreaNo + 32;//8～11

                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 19)
                            {
                                ret = childAreaNo + 32;//16～19
                            }
                            break;

                        case ImageAreaUC.AreaModeType.SixtyFourMode:
                            // 64 layout: four by four, shifted by 32. So 0→32 and 27→59.
                            if (childAreaNo >= 0 && childAreaNo <= 3)
                            {
                                ret = childAreaNo + 32;//0～3

                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 11)
                            {
                                ret = childAreaNo + 32;//8～11

                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 19)
                            {
                                ret = childAreaNo + 32;//16～19
                            }
                            else if (childAreaNo >= 24 && childAreaNo <= 27)
                            {
                                ret = childAreaNo + 32;//24～27
                            }
                            break;

                    }
                    break;

                // Slot 3 maps the lower-right block. The offset is 27 (three rows plus three
                // columns) for the 25 and 36 layouts and 36 (four rows plus four columns) for the
                // 49 and 64 layouts.
                case 3: //治具＋2
                    switch (areaMode)
                    {

                        case ImageAreaUC.AreaModeType.OneMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.FourAMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.FourBMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.FourCMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.FourDMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.FiveAMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.SixAMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.SixBMode: //該当なし
                            break;
                        case ImageAreaUC.AreaModeType.EightAMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.EightBMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.EightCMode: //該当なし
                            break;
                        case ImageAreaUC.AreaModeType.NineMode: //該当なし
                            break;
                        case ImageAreaUC.AreaModeType.TwelveAMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.TwelveBMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.ThirteenAMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.ThirteenBMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.SixteenMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.TwentyFivePMode://該当なし
                            break;
                        case ImageAreaUC.AreaModeType.ThirtySixPMode://該当なし
                            break;
                        case ImageAreaUC.AreaModeType.FortyNinePMode://該当なし
                            break;
                        case ImageAreaUC.AreaModeType.SixtyFourPMode://該当なし
                            break;
                        case ImageAreaUC.AreaModeType.HimaMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.ThreeAMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.ThreeBMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.SevenMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.TenMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.ThirteenMode: //該当なし
                            break;

                        case ImageAreaUC.AreaModeType.TwentyFiveMode:
                            // 25 layout: a 2 by 2 block. So 0→27, 1→28, 8→35 and 9→36.
                            if (childAreaNo >= 0 && childAreaNo <= 1)
                            {
                                ret = childAreaNo + 27;//0～1

                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 9)
                            {
                                ret = childAreaNo + 27;//8～9
                            }
                            break;

                        case ImageAreaUC.AreaModeType.ThirtySixMode:
                            // 36 layout: a 3 by 3 block. So 0→27, 10→37 and 18→45.
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                ret = childAreaNo + 27;//0～2

                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                ret = childAreaNo + 27;//8～10

                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {
                                ret = childAreaNo + 27;//16～18
                            }
                            break;

                        // The 49 and 64 layouts add 36 to the tile number, as FullScreenForm does.
                        case ImageAreaUC.AreaModeType.FortyNineMode:
                            // 49 layout: a 3 by 3 block in the corner. So 0→36, 10→46 and 18→54.
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                ret = childAreaNo + 36;//0～2

                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                ret = childAreaNo + 36;//8～10

                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {
                                ret = childAreaNo + 36;//16～18
                            }
                            break;

                        case ImageAreaUC.AreaModeType.SixtyFourMode:
                            // 64 layout: a 4 by 4 block. So 0→36 and 27→63, the last tile of the 8
                            // by 8 numbering.
                            if (childAreaNo >= 0 && childAreaNo <= 3)
                            {
                                ret = childAreaNo + 36;//0～3

                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 11)
                            {
                                ret = childAreaNo + 36;//8～11

                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 19)
                            {
                                ret = childAreaNo + 36;//16～19
                            }
                            else if (childAreaNo >= 24 && childAreaNo <= 27)
                            {
                                ret = childAreaNo + 36;//24～27
                            }
                            break;
                    }
                    break;

            }

            // Either the mapped full-layout tile or -1. areaSelect uses -1 to skip the broadcast.
            return ret;
        }
        #endregion

        #region internal 関数
        /// <summary>
        /// ツリービューから領域変更
        /// </summary>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        public void areaSelect(int wParam, int lParam)
        {
            // サブ画面を前面に持ってくる。
            popupMsgSendToBack();

            //Tを一瞬一旦抜けるように変更
            _cu950ControllerEventManager.DisposeDataMode = true;

            // With no area mode set there is no layout to map against, so nothing is sent. The
            // DisposeDataMode toggle and the pop-up reordering still run.
            if (AreaMode != ImageAreaUC.AreaModeType.nullMode)
            {
                // wParam is used as the processing slot and lParam as the child tile. For example,
                // wParam 1, lParam 9 in ThirtySixMode gives 9 + 3 = 12. The mapping reads
                // AreaMode, while the message below reports iaAreaMode.
                int clickMode = childAreaNoToFullAreaNo(AreaMode, wParam, lParam);

                //選択領域が変わったらアラームを止める
                if (this.SelectAreaNo != clickMode)
                {
                    // This check runs before the -1 test. A click that maps to nothing still stops
                    // the timer unless SelectAreaNo is already -1.
                    this.StopControlTimer();
                }

                // Only a mapped tile is broadcast and recorded, so SelectAreaNo and ProcNumber
                // keep their previous values on a miss.
                if (clickMode > -1)
                {
                    // The message text is "slot,mode,tile". For the example above it is "1," then
                    // the integer value of iaAreaMode, then ",12".
                    string datastr = "";
                    datastr = wParam.ToString();
                    datastr += ",";
                    datastr += ((int)this.iaAreaMode).ToString();
                    datastr += ",";
                    datastr += clickMode.ToString();

                    // Sends the selection to all receivers before the local fields change.
                    allIP_SendMessageString(WMP_FULL_P_AREA_SELECT, datastr);

                    // The next call compares against this value to decide whether to stop the
                    // timer.
                    SelectAreaNo = clickMode;
                    ProcNumber = wParam;
                }
            }

            //Tを一瞬一旦抜けるように変更
            _cu950ControllerEventManager.DisposeDataMode = false;
            // Pairs with popupMsgSendToBack at the start, and runs after DisposeDataMode has been
            // cleared.
            popupMsgBringToFront();
        }

        /// <summary>
        /// システムメニュー画面を閉じる。(ツリービューをクリック時に使用)
        /// </summary>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        public void menuClose(int wParam, int lParam)
        {
            // The pop-up menu is closed locally before the close is forwarded with the same
            // wParam.
            mnuPopUp.Close();
            // lParam is carried as an IntPtr because the message call takes that type for its
            // second value.
            allIP_SendMessage(WM_MAIN_P_MENU_CLOSE, wParam, (IntPtr)lParam);
        }

        /// <summary>
        /// エリアモードを取得する。(トラックのタブエリア選択判定用)
        /// </summary>
        /// <param name="areaMode"></param>
        /// <returns></returns>
        private int AreaModeToScreenCnt(ImageAreaUC.AreaModeType areaMode)
        {
            // Stays 0 for modes without a case: FiveAMode, EightA to EightC, ThirteenA/B, the P
            // modes, HimaMode and nullMode.
            int areaScreenCnt = 0;
            switch (areaMode)
            {
                case ImageAreaUC.AreaModeType.OneMode:
                    areaScreenCnt = 1;
                    break;

                case ImageAreaUC.AreaModeType.FourAMode:
                // All four four-tile variants give the same count. FourB to FourD use fixed
                // offsets, and only FourAMode reads the table.
                case ImageAreaUC.AreaModeType.FourBMode:
                case ImageAreaUC.AreaModeType.FourCMode:
                case ImageAreaUC.AreaModeType.FourDMode:
                    areaScreenCnt = 4;
                    break;

                case ImageAreaUC.AreaModeType.SixAMode:
                case ImageAreaUC.AreaModeType.SixBMode:
                    areaScreenCnt = 6;
                    break;

                case ImageAreaUC.AreaModeType.NineMode:
                    areaScreenCnt = 9;
                    break;

                case ImageAreaUC.AreaModeType.TwelveAMode:
                // The twelve-tile modes get a count, but childAreaNoToFullAreaNo has no mapping
                // for them, so a click in them gives -1.
                case ImageAreaUC.AreaModeType.TwelveBMode:
                    areaScreenCnt = 12;
                    break;

                case ImageAreaUC.AreaModeType.SixteenMode:
                    areaScreenCnt = 16;
                    break;

                case ImageAreaUC.AreaModeType.TwentyFiveMode:
                    areaScreenCnt = 25;
                    break;

                case ImageAreaUC.AreaModeType.ThirtySixMode:
                    // Uses a named constant rather than a literal, unlike the neighbouring cases.
                    areaScreenCnt = THRTYSIX_SCREEN;
                    break;

                case ImageAreaUC.AreaModeType.FortyNineMode:
                    areaScreenCnt = 49;
                    break;

                case ImageAreaUC.AreaModeType.SixtyFourMode:
                    // Uses a named constant as well. It is the table key for the 64 layout.
                    areaScreenCnt = SIXTY_FOUR_SCREEN;
                    break;
				
				// Both three-tile variants return 3. childAreaNoToFullAreaNo then splits them into
				// separate table keys.
				case ImageAreaUC.AreaModeType.ThreeAMode:
                case ImageAreaUC.AreaModeType.ThreeBMode:
                    areaScreenCnt = 3;
                    break;

                case ImageAreaUC.AreaModeType.SevenMode:
                    areaScreenCnt = 7;
                    break;

                case ImageAreaUC.AreaModeType.TenMode:
                    areaScreenCnt = 10;
                    break;

                case ImageAreaUC.AreaModeType.ThirteenMode:
                    areaScreenCnt = 13;
                    break;
            }

            // The caller passes this straight to GetAreaNo as the table key.
            return areaScreenCnt;
        }
        #endregion

        #region アラーム・故障関連
        //アラームイベントがきた時の対応処理
        //ポップアップを出現させる。
        public void AlarmEventHandler(object sender, AlarmEventArgs e)
        {
            // Logged before the null check, so every call leaves this line.
            APLog.Print("FullScreenForm", APLog.LogLevel.Debug, "AlarmEventHandler()");

            // A null argument is ignored, with no linkage, pop-up or sound.
            if (e == null)
            {
                return;
            }

            APLog.Print("FullScreenForm", APLog.LogLevel.Debug, "AlarmEventHandler() EquipmentId=" + e.EquipmentId.ToString("d") + ", CameraId=" + e.CameraId.ToString("d") + ", message="+ e.Message);

            // Device linkage runs before the permission and display-flag checks. It happens even
            // when the user may not view the alarm log.
            this.ExDeviceLinkage(e);

            //ユーザーの権限が警報ログの閲覧不可の場合、ポップアップ表示させない。
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_ALARMLOG) == true)
            {
                //----------------
                // ポップアップ表示とナレーションの確認
                //----------------
                if (SettingData.Instance.SystemSettingData.AlarmDispFlag)
                {
                    // When the permission check fails, nothing below runs: no pop-up and no
                    // buzzer.
                    int equipmentId = e.EquipmentId;

                    // The automatic display runs only for alarms that carry FMAlarmData. It does
                    // not depend on the camera lookup below.
                    if (e.FMAlarmData != null)
                    {
                        this.AutoFSMShow(e.EquipmentId, e.CameraId, e.Date.Gmt, e.FMAlarmData.DctPath);
                    }



                    //顔認証のアラームメッセージ、日時、メモ情報が飛んでくるので、アラームメッセージからメモ情報を取り除く
                    if (e.Message.Contains(FMServerDataManager.Instance.FaceSeachAlarmMsg) && e.Message.Contains(","))
                    {
                        // Keeps only the text before the first comma. For example, "msg,date,memo"
                        // becomes "msg". This changes e.Message on the event object itself, so the
                        // later sound-file lookup also sees the shortened text, but only when
                        // AlarmDispFlag is set.
                        e.Message = e.Message.Split(new char[] { ',' })[0];
                    }

                    

                    // Resolved here from the equipment id taken from the event.
                    String equipmentName = GetEquipmentName(equipmentId);

                    // Name and address stay empty when the command query fails, when CameraId is
                    // 0, or when the camera lookup fails.
                    string cameraName = "";
                    string ipAddress = "";
                    CommandInfo cmdInfo;
                    ICameraInfo cameraInfo;

                    // The returned command object is cast to ICameraInfo only after its status
                    // reports success.
                    PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out cmdInfo);
                    if (cmdInfo != null && cmdInfo.CommandStatus == CommandStatus.COMMAND_STATUS_SUCCESS)
                    {
                        cameraInfo = (ICameraInfo)cmdInfo.Command;

                        // CameraId 0 skips the lookup, so the pop-up shows no camera name or
                        // address.
                        if (e.CameraId != 0)
                        {
                            CameraModel cameraModel;

                            // A return value of 0 means the lookup found the camera; any other
                            // value leaves the defaults.
                            if (cameraInfo.GetCameraInfo(e.CameraId, out cameraModel) == 0)
                            {
                                // The field changes only when a camera is found. Otherwise it
                                // keeps the previous alarm's camera.
                                _alarmCameraInfo = cameraModel;
                                cameraName = cameraModel.CameraName;
                                ipAddress = cameraModel.IPAddress;
                            }
                        }
                    }

                    // アラームイベントに合わせて、アラームポップアップを表示する。
                    ShowPopUpAlarmMessage(equipmentId, e.CameraId, equipmentName, cameraName, e.Message, e.Date, 0, this._dispPopupMessageCount, ipAddress, e.Picout, e.IsFourStreamMatch, e.FMAlarmData);

                }

                //----------------
                // 連動
                //----------------
                String alarmSoundFile = AlarmBuzzerLinakge(e);
                // A sound file chosen by linkage takes priority. Only a null result falls back to
                // the message-based lookup.
                if (alarmSoundFile == null)
                {
                    alarmSoundFile = SettingData.Instance.GetSoundFile(e.Message);
                }

                // Kind 0 marks an alarm. This runs whenever the permission check passes, even when
                // AlarmDispFlag is off.
                SoundBuzzer(0, alarmSoundFile);
            }
        }

        /// <summary>
        /// Takes the camera state as a separate argument, while HardwareErrorEvent2Handler reads it
        /// from the event args. The two share the same permission, pop-up and buzzer logic.
        /// </summary>
        public void HardwareErrorEventHandler(HardwareErrorEventArgs e, HardwareErrorEventArgs.CameraConnectionState cameraState)
        {
            // Logged before the null check, like the alarm handler.
            APLog.Print("FullScreenForm", APLog.LogLevel.Debug, "HardwareErrorEventHandler()");
            if (e == null)
            {
                return;
            }

            APLog.Print("FullScreenForm", APLog.LogLevel.Debug, "HardwareErrorEventHandler() EquipmentId=" + e.EquipmentId.ToString("d") + ", CameraId=" + e.CameraId.ToString("d") + ", message=" + e.Message);

            //ユーザーの権限が故障ログの閲覧不可の場合、ポップアップ表示させない。
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_HARDWAREERRORLOG) == true)
            {
                //-----------------
                // ポップアップ表示確認
                //-----------------
                if (SettingData.Instance.SystemSettingData.TroubleDispFlag)
                {
                    // Both names are looked up only when the pop-up will be shown.
                    String EquipmentName = GetEquipmentName(e.EquipmentId);
                    String CameraName = GetCameraName(e.CameraId);
                    String Message;

                    // For equipment recognised as FM server equipment, the message is treated as
                    // an error id and turned into display text.
                    if (FMServerDataManager.Instance.CheckFMServerID(e.EquipmentId))
                    {
                        Message = FMServerDataManager.Instance.ConvertErrorIDToErrorInfo(e.Message);
                    }
                    else
                    {
                        Message = e.Message;
                    }

                    //ネットワークマイクのエラーメッセージの差し替え
                    if (e.Message == "NW_LOG_NETWORK_MIC_INVALID_SOUND")
                    {
                        // The check uses the raw e.Message, so this replacement wins over either
                        // branch above, including the FM server conversion.
                        Message = _mainRM.GetString("NW_LOG_POPUP_NETWORK_MIC_INVALID_SOUND");
                    }

                    // Kind 1 marks a hardware error. This call passes no IP address, picture
                    // output or FM data. The buzzer call after this block runs whenever the
                    // permission passes, even when TroubleDispFlag is off.
                    ShowPopUpAlarmMessage(e.EquipmentId, e.CameraId, EquipmentName, CameraName, Message, e.Date, 1, this._dispPopupMessageCount);
                }

                //ブザーまたは装置連動機能を、システム設定画面に反映して、そのステータスによって、ブザーを鳴動・停止するか決める。
                SoundBuzzer(1, null);
            }

            //カメラアイコン変更が必要なメッセージについては、アイコンを変更する
            if (cameraState != HardwareErrorEventArgs.CameraConnectionState.NONE)
            {
                // The icon update is outside the permission check. A connection change updates the
                // camera icon even for users who may not view the hardware-error log.
                SetCameraIcon(cameraState, e.EquipmentId, e.CameraId);
            }
        }

        /// <summary>
        /// イベントハンドラとして登録するためのメソッドのオーバーロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void HardwareErrorEvent2Handler(Object sender, HardwareErrorEventArgs e)
        {
            // The log text is the same as the two-argument handler's, so log lines alone do not
            // show which entry point was used.
            APLog.Print("FullScreenForm", APLog.LogLevel.Debug, "HardwareErrorEventHandler()");
            if (e == null)
            {
                return;
            }
            
            APLog.Print("FullScreenForm", APLog.LogLevel.Debug, "HardwareErrorEventHandler() EquipmentId=" + e.EquipmentId.ToString("d") + ", CameraId=" + e.CameraId.ToString("d") + ", message=" + e.Message);

            //ユーザーの権限が故障ログの閲覧不可の場合、ポップアップ表示させない。
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_HARDWAREERRORLOG) == true)
            {
                //-----------------
                // ポップアップ表示確認
                //-----------------
                if (SettingData.Instance.SystemSettingData.TroubleDispFlag)
                {
                    // From here on, the steps match HardwareErrorEventHandler: names, message
                    // conversion, microphone text replacement, then a kind-1 pop-up.
                    String EquipmentName = GetEquipmentName(e.EquipmentId);
                    String CameraName = GetCameraName(e.CameraId);
                    String Message;

                    if (FMServerDataManager.Instance.CheckFMServerID(e.EquipmentId))
                    {
                        Message = FMServerDataManager.Instance.ConvertErrorIDToErrorInfo(e.Message);
                    }
                    else
                    {
                        Message = e.Message;
                    }

                    //ネットワークマイクのエラーメッセージの差し替え
                    if (e.Message == "NW_LOG_NETWORK_MIC_INVALID_SOUND")
                    {
                        // As in the other handler, the replacement is chosen by the raw message,
                        // whether or not the FM server conversion ran.
                        Message = _mainRM.GetString("NW_LOG_POPUP_NETWORK_MIC_INVALID_SOUND");
                    }

                    // Shown only when TroubleDispFlag is set. The buzzer call after this block
                    // runs whenever the permission passes.
                    ShowPopUpAlarmMessage(e.EquipmentId, e.CameraId, EquipmentName, CameraName, Message, e.Date, 1, this._dispPopupMessageCount);
                }

                //ブザーまたは装置連動機能を、システム設定画面に反映して、そのステータスによって、ブザーを鳴動・停止するか決める。
                SoundBuzzer(1, null);
            }

            //カメラアイコン変更が必要なメッセージについては、アイコンを変更する
            if (e.CameraState != HardwareErrorEventArgs.CameraConnectionState.NONE)
            {
                // The camera state comes from the event args here. This is the only difference in
                // behaviour from HardwareErrorEventHandler.
                SetCameraIcon(e.CameraState, e.EquipmentId, e.CameraId);
            }
        }

        /// <summary>
        /// 通信異常イベントハンドラからの呼び出しメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void NetworkErrorEventHandler(Object sender, NetworkErrorEventArgs e)
        {
            // Has the (sender, args) shape needed for event registration. It drops sender and
            // forwards only the args to the one-argument overload.
            NetworkErrorEventHandler(e);
        }
        #endregion // アラーム・故障関連
    }
}
