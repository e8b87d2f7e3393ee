/*
 * Converts child-screen area numbers into full-screen area numbers, sends area-select and
 * menu-close messages, and reacts to alarm, hardware-error and network-error events with popups,
 * buzzer sounds and camera-icon updates. In areaSelect, AreaModeToScreenCnt feeds
 * childAreaNoToFullAreaNo, which returns -1 for any child number it does not accept. Only accepted
 * numbers are sent out and stored in SelectAreaNo and ProcNumber. The alarm and hardware-error
 * handlers log the event and return on null. They then check a permission category and show a
 * popup only if a settings flag allows it. The buzzer sounds inside the permission check whatever
 * that flag says.
 */
#region using directives

using System;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;


#endregion

#pragma warning disable 1591

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class FullScreenForm : FullScreenFormBase
    {
        #region  子画面番号を親画面番号に変換

        /// <summary>
        /// Maps a child area number for process number procNo to a full-screen area number, or
        /// returns -1 when the pair is not accepted. For procNo 0, most modes keep the number
        /// unchanged once it is found in the GetAreaNo list or in fixed runs, while FourB, FourC
        /// and FourD add 2, 16 or 18. For procNo 1 to 3, only the 25, 36, 49 and 64 modes map
        /// anything, each by adding a fixed offset to runs that start at 0, 8, 16 and 24. A procNo
        /// outside 0 to 3 always yields -1.
        /// </summary>
        private int childAreaNoToFullAreaNo(ImageAreaUC.AreaModeType areaMode, int procNo, int childAreaNo)
        {
            // -1 is the "not mapped" result, and it stays whenever no branch below assigns.
            // areaSelect only acts on values above -1.
            int _fullAreaNo = -1;
            // ThreeAMode and ThreeBMode both give 3 here, so they are split into separate keys
            // before calling GetAreaNo. Each three-area mode then gets its own list of accepted
            // numbers.
            int areaCnt = AreaModeToScreenCnt(areaMode);
            if (areaCnt == 3)
            {
                if (areaMode == ImageAreaUC.AreaModeType.ThreeAMode)
                {
                    areaCnt = 301; //アスペクト比４：３用
                }
                else
                {
                    areaCnt = 302; //アスペクト比16：9用
                }
            }

            // The list-based cases below index this array directly, so it must hold at least as
            // many entries as the highest index read for the mode. That is 16 for SixteenMode and
            // 13 for ThirteenMode; a shorter array throws IndexOutOfRangeException.
            int[] areaNo = _screenComponent.GetAreaNo(areaCnt);
            // procNo picks which offset table applies. Values other than 0 to 3 match no case and
            // fall through to return -1.
            switch (procNo)
            {
                case 0:
                    // Modes not listed in this inner switch, such as FiveAMode, the Eight and
                    // Twelve modes, HimaMode and the P modes, leave the result at -1 for procNo 0.
                    switch (areaMode)
                    {
                        case ImageAreaUC.AreaModeType.OneMode:
                            // OneMode accepts only child 0 and maps it to itself; any other child
                            // gives -1.
                            if (childAreaNo == 0)
                            {
                                _fullAreaNo = childAreaNo;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.FourAMode:
                            // FourAMode keeps the number unchanged, but only if it matches one of
                            // the first four entries returned by GetAreaNo.
                            if (childAreaNo == areaNo[0] ||
                                childAreaNo == areaNo[1] ||
                                childAreaNo == areaNo[2] ||
                                childAreaNo == areaNo[3])
                            {
                                _fullAreaNo = childAreaNo;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.FourBMode:
                            // FourBMode accepts the runs 0-1 and 8-9 and shifts them by 2, so
                            // child 1 becomes 3 and child 8 becomes 10. A child such as 2 or 16
                            // gives -1.
                            if (childAreaNo >= 0 && childAreaNo <= 1)
                            {
                                _fullAreaNo = childAreaNo + 2;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 9)
                            {
                                _fullAreaNo = childAreaNo + 2;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.FourCMode:
                            // FourCMode uses the same two runs shifted by 16, so child 0 becomes
                            // 16 and child 9 becomes 25.
                            if (childAreaNo >= 0 && childAreaNo <= 1)
                            {
                                _fullAreaNo = childAreaNo + 16;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 9)
                            {
                                _fullAreaNo = childAreaNo + 16;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.FourDMode:
                            // FourDMode shifts the same runs by 18, so child 1 becomes 19 and
                            // child 8 becomes 26.
                            if (childAreaNo >= 0 && childAreaNo <= 1)
                            {
                                _fullAreaNo = childAreaNo + 18;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 9)
                            {
                                _fullAreaNo = childAreaNo + 18;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.SixAMode:
                            // SixAMode checks three fixed runs (0-1, 8-9, 16-17) and keeps the
                            // number. SixBMode below checks the GetAreaNo list instead.
                            if (childAreaNo >= 0 && childAreaNo <= 1)
                            {
                                _fullAreaNo = childAreaNo;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 9)
                            {
                                _fullAreaNo = childAreaNo;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 17)
                            {
                                _fullAreaNo = childAreaNo;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.SixBMode:
                            // SixBMode accepts a child only if it equals one of the first six list
                            // entries, and then keeps it unchanged.
                            if (childAreaNo == areaNo[0] ||
                                childAreaNo == areaNo[1] ||
                                childAreaNo == areaNo[2] ||
                                childAreaNo == areaNo[3] ||
                                childAreaNo == areaNo[4] ||
                                childAreaNo == areaNo[5])
                            {

                                _fullAreaNo = childAreaNo;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.NineMode:
                            // NineMode works the same way against nine list entries.
                            if (childAreaNo == areaNo[0] ||
                                childAreaNo == areaNo[1] ||
                                childAreaNo == areaNo[2] ||
                                childAreaNo == areaNo[3] ||
                                childAreaNo == areaNo[4] ||
                                childAreaNo == areaNo[5] ||
                                childAreaNo == areaNo[6] ||
                                childAreaNo == areaNo[7] ||
                                childAreaNo == areaNo[8])
                            {
                                _fullAreaNo = childAreaNo;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.TwentyFiveMode:
                        case ImageAreaUC.AreaModeType.ThirtySixMode:
                            // For procNo 0, TwentyFiveMode and ThirtySixMode share the runs 0-2,
                            // 8-10 and 16-18, kept unchanged. Child 10 stays 10, while child 3
                            // gives -1.
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                _fullAreaNo = childAreaNo;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                _fullAreaNo = childAreaNo;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {
                                _fullAreaNo = childAreaNo;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.SixteenMode:
                            // SixteenMode membership is tested against sixteen list entries, and
                            // the number is kept unchanged.
                            if (childAreaNo == areaNo[0] ||
                            childAreaNo == areaNo[1] ||
                            childAreaNo == areaNo[2] ||
                            childAreaNo == areaNo[3] ||
                            childAreaNo == areaNo[4] ||
                            childAreaNo == areaNo[5] ||
                            childAreaNo == areaNo[6] ||
                            childAreaNo == areaNo[7] ||
                            childAreaNo == areaNo[8] ||
                            childAreaNo == areaNo[9] ||
                            childAreaNo == areaNo[10] ||
                            childAreaNo == areaNo[11] ||
                            childAreaNo == areaNo[12] ||
                            childAreaNo == areaNo[13] ||
                            childAreaNo == areaNo[14] ||
                            childAreaNo == areaNo[15])
                            {
                                _fullAreaNo = childAreaNo;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.FortyNineMode:
                        case ImageAreaUC.AreaModeType.SixtyFourMode:
                            // For procNo 0, FortyNineMode and SixtyFourMode share four runs of
                            // four (0-3, 8-11, 16-19, 24-27), kept unchanged. Child 27 stays 27,
                            // while child 28 gives -1.
                            if (childAreaNo >= 0 && childAreaNo <= 3)
                            {
                                _fullAreaNo = childAreaNo;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 11)
                            {
                                _fullAreaNo = childAreaNo;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 19)
                            {
                                _fullAreaNo = childAreaNo;
                            }
                            else if (childAreaNo >= 24 && childAreaNo <= 27)
                            {
                                _fullAreaNo = childAreaNo;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.ThreeAMode:
                        case ImageAreaUC.AreaModeType.ThreeBMode:
                            // The three-area list comes from the 301 or 302 key chosen above, so
                            // the two modes can accept different numbers.
                            if (childAreaNo == areaNo[0] ||
                                childAreaNo == areaNo[1] ||
                                childAreaNo == areaNo[2])
                            {
                                _fullAreaNo = childAreaNo;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.SevenMode:
                            // SevenMode is tested against seven list entries and the number is
                            // kept unchanged.
                            if (childAreaNo == areaNo[0] ||
                                childAreaNo == areaNo[1] ||
                                childAreaNo == areaNo[2] ||
                                childAreaNo == areaNo[3] ||
                                childAreaNo == areaNo[4] ||
                                childAreaNo == areaNo[5] ||
                                childAreaNo == areaNo[6])
                            {
                                _fullAreaNo = childAreaNo;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.TenMode:
                            // TenMode is tested against ten list entries and the number is kept
                            // unchanged.
                            if (childAreaNo == areaNo[0] ||
                                childAreaNo == areaNo[1] ||
                                    childAreaNo == areaNo[2] ||
                                    childAreaNo == areaNo[3] ||
                                    childAreaNo == areaNo[4] ||
                                    childAreaNo == areaNo[5] ||
                                    childAreaNo == areaNo[6] ||
                                    childAreaNo == areaNo[7] ||
                                    childAreaNo == areaNo[8] ||
                                    childAreaNo == areaNo[9])
                            {
                                _fullAreaNo = childAreaNo;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.ThirteenMode:
                            // ThirteenMode is tested against thirteen list entries and the number
                            // is kept unchanged.
                            if (childAreaNo == areaNo[0] ||
                                childAreaNo == areaNo[1] ||
                                childAreaNo == areaNo[2] ||
                                childAreaNo == areaNo[3] ||
                                childAreaNo == areaNo[4] ||
                                childAreaNo == areaNo[5] ||
                                childAreaNo == areaNo[6] ||
                                childAreaNo == areaNo[7] ||
                                childAreaNo == areaNo[8] ||
                                childAreaNo == areaNo[9] ||
                                childAreaNo == areaNo[10] ||
                                childAreaNo == areaNo[11] ||
                                childAreaNo == areaNo[12])
                            {
                                _fullAreaNo = childAreaNo;
                            }
                            break;
                    }
                    break;
                case 1:
                    // For procNo 1, only the four large-grid modes below map anything; every other
                    // mode leaves -1.
                    switch (areaMode)
                    {
                        // These modes are listed only to break. They end with -1 exactly as an
                        // unlisted mode would.
                        case ImageAreaUC.AreaModeType.OneMode:
                        case ImageAreaUC.AreaModeType.FourAMode:
                        case ImageAreaUC.AreaModeType.FourBMode:
                        case ImageAreaUC.AreaModeType.FourCMode:
                        case ImageAreaUC.AreaModeType.FourDMode:
                        case ImageAreaUC.AreaModeType.FiveAMode:
                        case ImageAreaUC.AreaModeType.SixAMode:
                        case ImageAreaUC.AreaModeType.SixBMode:
                        case ImageAreaUC.AreaModeType.EightAMode:
                        case ImageAreaUC.AreaModeType.EightBMode:
                        case ImageAreaUC.AreaModeType.EightCMode:
                        case ImageAreaUC.AreaModeType.NineMode:
                        case ImageAreaUC.AreaModeType.TwelveAMode:
                        case ImageAreaUC.AreaModeType.TwelveBMode:
                        case ImageAreaUC.AreaModeType.ThirteenAMode:
                        case ImageAreaUC.AreaModeType.ThirteenBMode:
                        case ImageAreaUC.AreaModeType.SixteenMode:
                        case ImageAreaUC.AreaModeType.TwentyFivePMode:
                        case ImageAreaUC.AreaModeType.ThirtySixPMode:
                        case ImageAreaUC.AreaModeType.FortyNinePMode:
                        case ImageAreaUC.AreaModeType.SixtyFourPMode:
                        case ImageAreaUC.AreaModeType.HimaMode:
                        case ImageAreaUC.AreaModeType.ThreeAMode:
                        case ImageAreaUC.AreaModeType.ThreeBMode:
                        case ImageAreaUC.AreaModeType.SevenMode:
                        case ImageAreaUC.AreaModeType.TenMode:
                        case ImageAreaUC.AreaModeType.ThirteenMode:
                            break;
                        case ImageAreaUC.AreaModeType.TwentyFiveMode:
                            // TwentyFiveMode for procNo 1 accepts 0-1, 8-9 and 16-17 and adds 3.
                            // Child 9 becomes 12, while child 2 gives -1.
                            if (childAreaNo >= 0 && childAreaNo <= 1)
                            {
                                _fullAreaNo = childAreaNo + 3;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 9)
                            {
                                _fullAreaNo = childAreaNo + 3;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 17)
                            {
                                _fullAreaNo = childAreaNo + 3;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.ThirtySixMode:
                            // ThirtySixMode for procNo 1 accepts three runs of three and adds 3,
                            // so child 18 becomes 21.
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                _fullAreaNo = childAreaNo + 3;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                _fullAreaNo = childAreaNo + 3;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {
                                _fullAreaNo = childAreaNo + 3;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.FortyNineMode:
                            // FortyNineMode for procNo 1 accepts four runs of three (0-2 through
                            // 24-26) and adds 4, so child 26 becomes 30 and child 3 gives -1.
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                _fullAreaNo = childAreaNo + 4;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                _fullAreaNo = childAreaNo + 4;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {
                                _fullAreaNo = childAreaNo + 4;
                            }
                            else if (childAreaNo >= 24 && childAreaNo <= 26)
                            {
                                _fullAreaNo = childAreaNo + 4;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.SixtyFourMode:
                            // SixtyFourMode for procNo 1 accepts four runs of four and adds 4, so
                            // child 27 becomes 31.
                            if (childAreaNo >= 0 && childAreaNo <= 3)
                            {
                                _fullAreaNo = childAreaNo + 4;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 11)
                            {
                                _fullAreaNo = childAreaNo + 4;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 19)
                            {
                                _fullAreaNo = childAreaNo + 4;
                            }
                            else if (childAreaNo >= 24 && childAreaNo <= 27)
                            {
                                _fullAreaNo = childAreaNo + 4;
                            }
                            break;

                    }
                    break;
                case 2:
                    // procNo 2 keeps the same no-op list as procNo 1; only the four large-grid
                    // modes below produce a number.
                    switch (areaMode)
                    {
                        case ImageAreaUC.AreaModeType.OneMode:
                        case ImageAreaUC.AreaModeType.FourAMode:
                        case ImageAreaUC.AreaModeType.FourBMode:
                        case ImageAreaUC.AreaModeType.FourCMode:
                        case ImageAreaUC.AreaModeType.FourDMode:
                        case ImageAreaUC.AreaModeType.FiveAMode:
                        case ImageAreaUC.AreaModeType.SixAMode:
                        case ImageAreaUC.AreaModeType.SixBMode:
                        case ImageAreaUC.AreaModeType.EightAMode:
                        case ImageAreaUC.AreaModeType.EightBMode:
                        case ImageAreaUC.AreaModeType.EightCMode:
                        case ImageAreaUC.AreaModeType.NineMode:
                        case ImageAreaUC.AreaModeType.TwelveAMode:
                        case ImageAreaUC.AreaModeType.TwelveBMode:
                        case ImageAreaUC.AreaModeType.ThirteenAMode:
                        case ImageAreaUC.AreaModeType.ThirteenBMode:
                        case ImageAreaUC.AreaModeType.SixteenMode:
                        case ImageAreaUC.AreaModeType.TwentyFivePMode:
                        case ImageAreaUC.AreaModeType.ThirtySixPMode:
                        case ImageAreaUC.AreaModeType.FortyNinePMode:
                        case ImageAreaUC.AreaModeType.SixtyFourPMode:
                        case ImageAreaUC.AreaModeType.HimaMode:
                        case ImageAreaUC.AreaModeType.ThreeAMode:
                        case ImageAreaUC.AreaModeType.ThreeBMode:
                        case ImageAreaUC.AreaModeType.SevenMode:
                        case ImageAreaUC.AreaModeType.TenMode:
                        case ImageAreaUC.AreaModeType.ThirteenMode:
                            break;
                        case ImageAreaUC.AreaModeType.TwentyFiveMode:
                            // TwentyFiveMode for procNo 2 accepts only two runs (0-2, 8-10) and
                            // adds 24. Child 10 becomes 34, while child 16 gives -1.
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                _fullAreaNo = childAreaNo + 24;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                _fullAreaNo = childAreaNo + 24;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.ThirtySixMode:
                            // ThirtySixMode for procNo 2 accepts three runs of three and adds 24,
                            // so child 18 becomes 42.
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                _fullAreaNo = childAreaNo + 24;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                _fullAreaNo = childAreaNo + 24;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {
                                _fullAreaNo = childAreaNo + 24;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.FortyNineMode:
                            // FortyNineMode for procNo 2 accepts three runs of four and adds 32.
                            // Child 19 becomes 51, while child 24 gives -1.
                            if (childAreaNo >= 0 && childAreaNo <= 3)
                            {
                                _fullAreaNo = childAreaNo + 32;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 11)
                            {
                                _fullAreaNo = childAreaNo + 32;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 19)
                            {
                                _fullAreaNo = childAreaNo + 32;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.SixtyFourMode:
                            // SixtyFourMode for procNo 2 accepts four runs of four and adds 32, so
                            // child 0 becomes 32 and child 27 becomes 59.
                            if (childAreaNo >= 0 && childAreaNo <= 3)
                            {
                                _fullAreaNo = childAreaNo + 32;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 11)
                            {
                                _fullAreaNo = childAreaNo + 32;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 19)
                            {
                                _fullAreaNo = childAreaNo + 32;
                            }
                            else if (childAreaNo >= 24 && childAreaNo <= 27)
                            {
                                _fullAreaNo = childAreaNo + 32;
                            }
                            break;

                    }
                    break;
                case 3:
                    // procNo 3 follows the same pattern, with offsets 27 and 36.
                    switch (areaMode)
                    {
                        case ImageAreaUC.AreaModeType.OneMode:
                        case ImageAreaUC.AreaModeType.FourAMode:
                        case ImageAreaUC.AreaModeType.FourBMode:
                        case ImageAreaUC.AreaModeType.FourCMode:
                        case ImageAreaUC.AreaModeType.FourDMode:
                        case ImageAreaUC.AreaModeType.FiveAMode:
                        case ImageAreaUC.AreaModeType.SixAMode:
                        case ImageAreaUC.AreaModeType.SixBMode:
                        case ImageAreaUC.AreaModeType.EightAMode:
                        case ImageAreaUC.AreaModeType.EightBMode:
                        case ImageAreaUC.AreaModeType.EightCMode:
                        case ImageAreaUC.AreaModeType.NineMode:
                        case ImageAreaUC.AreaModeType.TwelveAMode:
                        case ImageAreaUC.AreaModeType.TwelveBMode:
                        case ImageAreaUC.AreaModeType.ThirteenAMode:
                        case ImageAreaUC.AreaModeType.ThirteenBMode:
                        case ImageAreaUC.AreaModeType.SixteenMode:
                        case ImageAreaUC.AreaModeType.TwentyFivePMode:
                        case ImageAreaUC.AreaModeType.ThirtySixPMode:
                        case ImageAreaUC.AreaModeType.FortyNinePMode:
                        case ImageAreaUC.AreaModeType.SixtyFourPMode:
                        case ImageAreaUC.AreaModeType.HimaMode:
                        case ImageAreaUC.AreaModeType.ThreeAMode:
                        case ImageAreaUC.AreaModeType.ThreeBMode:
                        case ImageAreaUC.AreaModeType.SevenMode:
                        case ImageAreaUC.AreaModeType.TenMode:
                        case ImageAreaUC.AreaModeType.ThirteenMode:
                            break;
                        case ImageAreaUC.AreaModeType.TwentyFiveMode:
                            // TwentyFiveMode for procNo 3 accepts 0-1 and 8-9 and adds 27, so
                            // child 9 becomes 36.
                            if (childAreaNo >= 0 && childAreaNo <= 1)
                            {
                                _fullAreaNo = childAreaNo + 27;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 9)
                            {
                                _fullAreaNo = childAreaNo + 27;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.ThirtySixMode:
                            // ThirtySixMode for procNo 3 accepts three runs of three and adds 27,
                            // so child 18 becomes 45.
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                _fullAreaNo = childAreaNo + 27;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                _fullAreaNo = childAreaNo + 27;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {
                                _fullAreaNo = childAreaNo + 27;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.FortyNineMode:
                            // FortyNineMode for procNo 3 accepts three runs of three and adds 36,
                            // so child 18 becomes 54.
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                _fullAreaNo = childAreaNo + 36;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                _fullAreaNo = childAreaNo + 36;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {
                                _fullAreaNo = childAreaNo + 36;
                            }
                            break;
                        case ImageAreaUC.AreaModeType.SixtyFourMode:
                            // SixtyFourMode for procNo 3 adds 36, so child 27 becomes 63. Across
                            // procNo 0 to 3, the results for each of the 25, 36, 49 and 64 modes
                            // never overlap. For 64 they cover 0-63, with procNo 0 giving 0-3,
                            // 8-11 and so on, and procNo 1 giving 4-7, 12-15 and so on.
                            if (childAreaNo >= 0 && childAreaNo <= 3)
                            {
                                _fullAreaNo = childAreaNo + 36;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 11)
                            {
                                _fullAreaNo = childAreaNo + 36;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 19)
                            {
                                _fullAreaNo = childAreaNo + 36;
                            }
                            else if (childAreaNo >= 24 && childAreaNo <= 27)
                            {
                                _fullAreaNo = childAreaNo + 36;
                            }
                            break;

                    }
                    break;
            }
            // Returns either the mapped number or -1. No exception is raised for unaccepted input,
            // other than from indexing a short GetAreaNo array.
            return _fullAreaNo;

        }

        #endregion

        #region FMSサーバにメッセージを送信し、画面分割を

        ///<summary>
        ///<para>画面に対して分割要求を出す</para>
        ///<para>子画面に対して有効な以外の画面分割は無視する</para>
        ///</summary>

        public void areaSelect(int wParam, int lParam)
        {
            // wParam is used as the process number and lParam as the child area number. The popup
            // stays behind until popupMsgBringToFront at the end of this method.
            popupMsgSendToBack();
            //ドラッグ中はPosiviewからの情報を取得しないよう、これをセットしてOFFにするまで止める。
            _cu950ControllerEventManager.DisposeDataMode = true;

            // With nullMode, nothing is converted or sent, but the surrounding popup and
            // DisposeDataMode steps still run.
            if (AreaMode != ImageAreaUC.AreaModeType.nullMode)
            {
                //0オリジン番号に変換
                int fullAreaNo = childAreaNoToFullAreaNo(AreaMode, wParam, lParam);

                // This comparison runs before the -1 check. An unaccepted child therefore also
                // stops the timer whenever SelectAreaNo holds a real area.
                if (SelectAreaNo != fullAreaNo)
                {
                    //なめる用タイマ止める
                    StopControlTimer();
                }

                // Only a mapped number is sent and stored; -1 leaves SelectAreaNo and ProcNumber
                // as they were.
                if (fullAreaNo > -1)
                {
                    // Builds "procNo,mode,area" text. For example, wParam 1 with fullAreaNo 12
                    // gives "1,<mode>,12". The middle value is iaAreaMode cast to int, not the
                    // AreaMode used for the conversion.
                    string msgString = "";
                    msgString = wParam.ToString();
                    msgString += ",";
                    msgString += ((int)iaAreaMode).ToString();
                    msgString += ",";
                    msgString += fullAreaNo.ToString();

                    // Sent before SelectAreaNo is updated. The next call then compares against the
                    // area that was last sent.
                    allIP_SendMessageString(WMP_FULL_P_AREA_SELECT, msgString);
                    SelectAreaNo = fullAreaNo;
                    ProcNumber = wParam;
                }
            }

            // Cleared on every normal exit, including the nullMode and -1 paths, so the stop on
            // incoming data lasts only for this call.
            _cu950ControllerEventManager.DisposeDataMode = false;
            popupMsgBringToFront();
        }
        #endregion

        #region メニュー終了関数

        ///<summary>
        ///<para>Cu950に対して、元のモードに戻すように要求を出す。</para>
        ///</summary>

        public void menuClose(int wParam, int lParam)
        {
            // The popup menu is closed locally before the close request is sent. wParam goes out
            // unchanged, and lParam is passed as an IntPtr.
            mnuPopUp.Close();

            allIP_SendMessage(WM_MAIN_P_MENU_CLOSE, wParam, (System.IntPtr)lParam);
        }

        #endregion

        #region エリアモードをスクリーンコンポーネント用の数値に変換する

        ///<summary>
        ///<para>スクリーンコンポーネントを呼び出すための画面割数に変換</para>
        ///</summary>
        private int AreaModeToScreenCnt(ImageAreaUC.AreaModeType areaMode)
        {
            // Modes without a case, such as FiveAMode, the Eight modes, ThirteenA/B, HimaMode, the
            // P modes and nullMode, return 0. childAreaNoToFullAreaNo still passes that 0 to
            // GetAreaNo.
            int _areaCnt = 0;
            switch (areaMode)
            {
                case ImageAreaUC.AreaModeType.OneMode:
                    _areaCnt = 1;
                    break;

                case ImageAreaUC.AreaModeType.FourAMode:
                case ImageAreaUC.AreaModeType.FourBMode:
                case ImageAreaUC.AreaModeType.FourCMode:
                case ImageAreaUC.AreaModeType.FourDMode:
                    _areaCnt = 4;
                    break;

                case ImageAreaUC.AreaModeType.SixAMode:
                case ImageAreaUC.AreaModeType.SixBMode:
                    _areaCnt = 6;
                    break;

                case ImageAreaUC.AreaModeType.NineMode:
                    _areaCnt = 9;
                    break;

                case ImageAreaUC.AreaModeType.TwelveAMode:
                case ImageAreaUC.AreaModeType.TwelveBMode:
                    _areaCnt = 12;
                    break;

                case ImageAreaUC.AreaModeType.SixteenMode:
                    _areaCnt = 16;
                    break;

                case ImageAreaUC.AreaModeType.TwentyFiveMode:
                    _areaCnt = 25;
                    break;

                case ImageAreaUC.AreaModeType.ThirtySixMode:
                    // The 36- and 64-area counts come from class constants rather than literals.
                    // Changing those constants changes the key that childAreaNoToFullAreaNo passes
                    // to GetAreaNo.
                    _areaCnt = THRTYSIX_SCREEN;
                    break;

                case ImageAreaUC.AreaModeType.FortyNineMode:
                    _areaCnt = 49;
                    break;

                case ImageAreaUC.AreaModeType.SixtyFourMode:
                    _areaCnt = SIXTY_FOUR_SCREEN;
                    break;

                case ImageAreaUC.AreaModeType.ThreeAMode:
                case ImageAreaUC.AreaModeType.ThreeBMode:
                    // ThreeAMode and ThreeBMode share 3 here. The caller is what turns them into
                    // separate keys.
                    _areaCnt = 3;
                    break;

                case ImageAreaUC.AreaModeType.SevenMode:
                    _areaCnt = 7;
                    break;

                case ImageAreaUC.AreaModeType.TenMode:
                    _areaCnt = 10;
                    break;

                case ImageAreaUC.AreaModeType.ThirteenMode:
                    _areaCnt = 13;
                    break;

            }
            return _areaCnt;
        }
        #endregion

        #region データ状態変化通知イベントハンドラ

        ///<summary>
        ///<para>アラーム監視で、アラームを受信した時に発生する</para>
        ///<para>(Cu950Controller The received of Alarm.Since the Event of Appearance occurs.)</para>
        ///<para>警報消音：有効、無効に応じてブザーを鳴らす</para>
        ///</summary>
        public void AlarmEventHandler(object sender, AlarmEventArgs e)
        {
            // The entry line is logged before the null check, so a null event still leaves one log
            // line.
            APLog.Print("FullScreenForm", APLog.LogLevel.Info, "AlarmEventHandler()");
            if (e == null)
            {
                return;
            }

            APLog.Print("FullScreenForm", APLog.LogLevel.Info,
                        "AlarmEventHandler() EquipmentId=" + e.EquipmentId.ToString("d")
                       + ", CameraId=" + e.CameraId.ToString("d")
                       + ", message=" + e.Message);

            // External device linkage runs before the permission and display checks. It happens
            // for every non-null alarm, whatever the user's rights or the popup setting.
            ExDeviceLinkage(e);

            #region アラームログ閲覧権限の確認 アラーム登録部の機能番号は50号機からアプリケーションIDが変更
            // Without this category permission, neither the popup nor the buzzer section runs.
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_ALARMLOG))
            {
                #region アラーム表示：有効、無効に応じてポップアップ表示

                // AlarmDispFlag gates only the popup. The buzzer section after this block still
                // runs when the flag is off.
                if (SettingData.Instance.SystemSettingData.AlarmDispFlag)
                {
                    int equipmentId = e.EquipmentId;
                    // AutoFSMShow is called only for alarms that carry FMAlarmData, passing its
                    // DctPath and the GMT time of the alarm.
                    if (e.FMAlarmData != null)
                    {
                        AutoFSMShow(e.EquipmentId, e.CameraId, e.Date.Gmt, e.FMAlarmData.DctPath);
                    }

                    // This writes back into e.Message, keeping only the text before the first
                    // comma, so "A,B" becomes "A". The shortened text is what the popup shows and
                    // what GetSoundFile receives later. When AlarmDispFlag is off, this step is
                    // skipped and the sound lookup sees the full message.
                    if (e.Message.Contains(FMServerDataManager.Instance.FaceSeachAlarmMsg) && e.Message.Contains(","))
                    {
                        e.Message = e.Message.Split(',')[0];
                    }

                    // Camera name and IP address stay empty unless the camera lookup below
                    // succeeds.
                    string equipmentName = GetEquipmentName(e.EquipmentId);
                    string cameraName = "";
                    string cameraIPAddress = "";

                    CommandInfo cmdInfo;
                    // Camera data is reached through the permission controller. Command is cast to
                    // ICameraInfo only when the status is SUCCEED.
                    PermissionController.Instance.QueryCommand (COMMAND_TYPE_CAMERAINFO, null, out cmdInfo);
                    if (cmdInfo != null && cmdInfo.CommandStatus == CommandStatus.SUCCEED)
                    {
                        //情報を取得して、属性変数にセットする。
                        ICameraInfo cameraInfo = (ICameraInfo)cmdInfo.Command;
                        CameraModel cameraModel;
                        // A CameraId of 0 skips the lookup, and GetCameraInfo must return 0 to
                        // count as found. _alarmCameraInfo is replaced only on success, so
                        // otherwise it keeps the camera from an earlier alarm.
                        if (e.CameraId != 0 && cameraInfo.GetCameraInfo(e.CameraId, out cameraModel) == 0)
                        {
                            _alarmCameraInfo = cameraModel;
                            cameraName = cameraModel.CameraName;
                            cameraIPAddress = cameraModel.IPAddress;
                        }
                    }

                    // Passes 0 where the hardware-error handlers pass 1. This call also supplies
                    // the camera IP, Picout, the stream-match flag and FMAlarmData, which the
                    // hardware-error calls leave out.
                    ShowPopUpAlarmMessage(equipmentId, e.CameraId, equipmentName, cameraName, e.Message, e.Date, 0, _dispPopupMessageCount, cameraIPAddress, e.Picout, e.IsFourStreamMatch, e.FMAlarmData);
                }
                #endregion
                #region 警報消音：有効、無効に応じてブザーを鳴らす

                // A path from the linkage lookup takes priority. Only a null result falls back to
                // the sound file chosen by message text.
                string soundPath = AlarmBuzzerLinakge(e);

                if (soundPath == null)
                {
                    soundPath = SettingData.Instance.GetSoundFile(e.Message);
                }

                // The buzzer is sounded with 0 here and 1 in the hardware-error handlers, and with
                // the path resolved above.
                SoundBuzzer(0, soundPath);

                #endregion
            }
            #endregion
        }

        #endregion

        #region HardwareError

        /// <summary>
        /// Takes the camera connection state as a separate argument instead of reading it from e,
        /// and has no sender parameter. It is called directly rather than wired as an event.
        /// Otherwise it matches HardwareErrorEvent2Handler step for step.
        /// </summary>
        public void HardwareErrorEventHandler(HardwareErrorEventArgs e, HardwareErrorEventArgs.CameraConnectionState cameraState)
        {
            APLog.Print("FullScreenForm", APLog.LogLevel.Info, "HardwareErrorEventHandler()");
            if (e == null) return;
            APLog.Print("FullScreenForm", APLog.LogLevel.Info,
                        "HardwareErrorEventHandler() EquipmentId=" + e.EquipmentId.ToString("d")
                       + ", CameraId=" + e.CameraId.ToString("d")
                       + ", message=" + e.Message);

            #region ハードウエアエラーログ閲覧権限の確認
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_HARDWAREERRORLOG))
            {
                #region トラブル表示：有効、無効に応じてポップアップ表示
                // TroubleDispFlag gates only the popup; the buzzer below still sounds when it is
                // off.
                if (SettingData.Instance.SystemSettingData.TroubleDispFlag)
                {
                    string equipmentName = GetEquipmentName(e.EquipmentId);
                    // The camera name comes from GetCameraName here, not from the
                    // permission-controller camera lookup used for alarms.
                    string cameraName = GetCameraName(e.CameraId);
                    string strErrorPopUpMessageEx;

                    // For equipment recognized as an FM server, the message is treated as an error
                    // ID and converted to display text; for other equipment, the raw message is
                    // shown.
                    if (FMServerDataManager.Instance.CheckFMServerID(e.EquipmentId))
                    {
                        strErrorPopUpMessageEx = FMServerDataManager.Instance.ConvertErrorIDToErrorInfo(e.Message);
                    }
                    else
                    {
                        strErrorPopUpMessageEx = e.Message;
                    }

                    // The check is against the original e.Message, so this resource text replaces
                    // even a converted FM-server message.
                    if (e.Message == "NW_LOG_NETWORK_MIC_INVALID_SOUND")
                    {
                        strErrorPopUpMessageEx = _mainRM.GetString("NW_LOG_POPUP_NETWORK_MIC_INVALID_SOUND");
                    }

                    // Uses the shorter popup call without camera IP, Picout or FM data, and passes
                    // 1 where the alarm handler passes 0.
                    ShowPopUpAlarmMessage(e.EquipmentId
                                         , e.CameraId
                                         , equipmentName
                                         , cameraName
                                         , strErrorPopUpMessageEx
                                         , e.Date, 1, _dispPopupMessageCount);
                }
                #endregion
                #region 警報消音：有効、無効に応じてブザーを鳴らす

                // Passes a null path, so no per-message sound is chosen for hardware errors.
                SoundBuzzer(1, null);
                #endregion
            }
            #endregion

            // This check sits outside the permission check. Camera icons update even for users who
            // may not see the hardware-error log, and a Normal state leaves the icon untouched.
            if (cameraState != HardwareErrorEventArgs.CameraConnectionState.Normal)
            {
                SetCameraIcon(cameraState, e.EquipmentId, e.CameraId);
            }
        }
        #endregion

        #region HardwareError2
        /// <summary>
        /// An event-handler form of the hardware-error path: it ignores sender and reads the camera
        /// state from e.CameraState. The permission, popup and buzzer steps are the same as in
        /// HardwareErrorEventHandler.
        /// </summary>
        public void HardwareErrorEvent2Handler(object sender, HardwareErrorEventArgs e)
        {
            APLog.Print("FullScreenForm", APLog.LogLevel.Info, "HardwareErrorEventHandler()");
            if (e == null) return;
            APLog.Print("FullScreenForm", APLog.LogLevel.Info,
                        "HardwareErrorEventHandler() EquipmentId=" + e.EquipmentId.ToString("d")
                       + ", CameraId=" + e.CameraId.ToString("d")
                       + ", message=" + e.Message);

            #region ハードウエアエラーログ閲覧権限の確認
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_HARDWAREERRORLOG))
            {
                #region トラブル表示：有効、無効に応じてポップアップ表示
                // As in the other handler, TroubleDispFlag gates only the popup and not the
                // buzzer.
                if (SettingData.Instance.SystemSettingData.TroubleDispFlag)
                {
                    string equipmentName = GetEquipmentName(e.EquipmentId);
                    string cameraName = GetCameraName(e.CameraId);
                    string strErrorPopUpMessageEx;

                    // FM-server equipment gets its message converted from an error ID; other
                    // equipment shows e.Message as it is.
                    if (FMServerDataManager.Instance.CheckFMServerID(e.EquipmentId))
                    {
                        strErrorPopUpMessageEx = FMServerDataManager.Instance.ConvertErrorIDToErrorInfo(e.Message);
                    }
                    else
                    {
                        strErrorPopUpMessageEx = e.Message;
                    }

                    // The microphone resource text overrides the converted message as well as the
                    // raw one.
                    if (e.Message == "NW_LOG_NETWORK_MIC_INVALID_SOUND")
                    {
                        strErrorPopUpMessageEx = _mainRM.GetString("NW_LOG_POPUP_NETWORK_MIC_INVALID_SOUND");
                    }

                    ShowPopUpAlarmMessage(e.EquipmentId
                                         , e.CameraId
                                         , equipmentName
                                         , cameraName
                                         , strErrorPopUpMessageEx
                                         , e.Date, 1, _dispPopupMessageCount);
                }
                #endregion
                #region 警報消音：有効、無効に応じてブザーを鳴らす

                // The hardware-error buzzer is sounded with 1 and no sound path, and only within
                // the permission check.
                SoundBuzzer(1, null);
                #endregion
            }
            #endregion

            // The state comes from the event itself, and the icon update runs whatever the
            // permission outcome.
            if (e.CameraState != HardwareErrorEventArgs.CameraConnectionState.Normal)
            {
                SetCameraIcon(e.CameraState, e.EquipmentId, e.CameraId);
            }
        }

        #endregion

        #region NetworkError

        ///<summary>
        ///<para>ネットワーク死活監視結果に応じたイベントを受領する(NW_KEEP_ALIVE)</para>
        ///</summary>
        public void NetworkErrorEventHandler(object sender, NetworkErrorEventArgs e)
        {
            // Drops sender and forwards e, null or not, to the single-argument overload, which
            // does all the handling.
            NetworkErrorEventHandler(e);
        }
        #endregion
    }
}

#pragma warning restore 1591
