/*
 * Converts a child-area number from the current screen layout into a full-screen area number,
 * picking the rule from two inputs: the area mode and a processing number from 0 to 3. The one
 * method first gets the screen count for the requested mode, adjusts it against the mode held in
 * _G._areaMode, and fetches that count's area numbers as a lookup array. Processing number 0
 * mostly checks the child number against that array or fixed ranges and passes it through
 * unchanged. Numbers 1 to 3 instead add a fixed offset that depends on the playback mode. Any
 * input with no matching rule gives -1.
 */
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;
using AreaModeType = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType;


namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents
{
    public partial class DisplayControl : WcfCall
    {      
 
        #region "子画面番号とフル画面番号" +
        // IDが絶対位置（上左から右へ）を表すゆえ、
        // 子画面番号とフル画面番号を相対させる必要がある。
    
        // 子画面番号を全画面番号に変換
        // procNo：処理番号 0:クリックした子画面変更(ACE060ELO,ACE060EMO)      
        //                  1:カレント画面番号変更(ACE060LLO,ACE060MLO)      
        //                  2:現在出力しているストローク変更()      
        //                  3:ｽﾄﾛｰｸ切り替え時ｶﾚﾝﾄ画面番号変更()      
        private int childAreaNoToFullAreaNo(AreaModeType areaMode, int procNo, int childAreaNo)
        {
            // -1 survives to the return whenever no branch below assigns a value: a procNo outside
            // 0 to 3, an areaMode not listed under that procNo, or a childAreaNo outside the
            // accepted set.
            int returnValue = -1;
            // The screen count comes from the requested mode first and is then passed with
            // _G._areaMode to GetScreenCount. This and the tags lookup run for every procNo,
            // although only the procNo 0 table reads tags.
            int areaModeMax = AreaModeToScreenCnt(areaMode);
            areaModeMax = GetScreenCount(areaModeMax, _G._areaMode);
            // The membership tests below read fixed indices from tags, up to tags[15] for
            // PlayBackMode_2B. The array therefore needs that many entries for the mode in use,
            // unless an earlier comparison matches and the || chain stops before the higher index
            // is read.
            int[] tags = _G._screenComponent.GetAreaNo(areaModeMax);
            // Each procNo selects its own table, and the four tables cover different sets of
            // modes. The same mode and child number can therefore map under one procNo and give -1
            // under another.
            switch (procNo)
            {
                // In this table a valid child number is mostly returned as is. The check only
                // confirms that it belongs to the current layout, either by matching an entry of
                // tags or by falling in fixed ranges. The three six-area modes are the only cases
                // here that shift the number.
                case 0:
                    #region "ｸﾘｯｸした子画面の再生ｽﾄﾛｰｸ変更"
                    // ｸﾘｯｸした子画面変更(ACE060ELO,ACE060EMO)
                    // 同じ画面内に同じ子画面番号は無いので、
                    // 現在表示そている画面、対象子画面内の子画面で判断可
                    // （AreaModeで縦横判定可能）
                    switch (areaMode)
                    {
                        case AreaModeType.OneAreaMode:
                            // A single-area layout accepts only child 0 and returns 0. It does not
                            // consult tags.
                            if (childAreaNo == 0)
                            {
                                returnValue = childAreaNo;
                            }
                            break;

                        case AreaModeType.FourAreaMode_Horizontal1:
                        case AreaModeType.FourAreaMode_Horizontal2:
                            // Only tags[0] and tags[1] are compared, so any later entries of the
                            // array are not accepted for these two horizontal four-area modes.
                            if (childAreaNo == tags[0] || childAreaNo == tags[1])
                            {
                                returnValue = childAreaNo;
                            }
                            break;

                        case AreaModeType.FourAreaMode:
                        case AreaModeType.MainMuteAreaMode:
                        case AreaModeType.IchikinMode:
                            // Four entries, tags[0] to tags[3], are accepted for these three
                            // modes, and a match returns the child number unchanged.
                            if (childAreaNo == tags[0] || childAreaNo == tags[1] || childAreaNo == tags[2] || childAreaNo == tags[3])
                            {
                                returnValue = childAreaNo;
                            }
                            break;

                        case AreaModeType.SixAreaMode_13_2B:
                            // The six-area modes accept children 0-1 and 8-9 and shift them by a
                            // per-mode offset, here 2. Child 1 becomes 3 and child 9 becomes 11,
                            // while child 5 falls through to -1. No tags check is made.
                            if (childAreaNo >= 0 && childAreaNo <= 1)
                            {
                                returnValue = childAreaNo + 2;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 9)
                            {
                                returnValue = childAreaNo + 2;
                            }
                            break;
                        case AreaModeType.SixAreaMode_13_4:
                            if (childAreaNo >= 0 && childAreaNo <= 1)
                            {
                                // These are the same two ranges with offset 16: child 0 becomes 16
                                // and child 8 becomes 24.
                                returnValue = childAreaNo + 16;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 9)
                            {
                                returnValue = childAreaNo + 16;
                            }
                            break;
                        case AreaModeType.SixAreaMode_2B_4:
                            if (childAreaNo >= 0 && childAreaNo <= 1)
                            {
                                // These are the same two ranges with offset 18: child 1 becomes 19
                                // and child 9 becomes 27.
                                returnValue = childAreaNo + 18;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 9)
                            {
                                returnValue = childAreaNo + 18;
                            }
                            break;

                        case AreaModeType.FiveAreaMode_5A:
                        case AreaModeType.NineAreaMode_Horizontal1:
                            // Five entries, tags[0] to tags[4], are accepted for these two modes.
                            if (childAreaNo == tags[0] || childAreaNo == tags[1] || childAreaNo == tags[2] || childAreaNo == tags[3] || childAreaNo == tags[4])
                            {
                                returnValue = childAreaNo;
                            }
                            break;

                        case AreaModeType.SevenAreaMode:
                        case AreaModeType.SevenAreaMode_Ex:
                        case AreaModeType.EightAreaMode:
                        case AreaModeType.NineAreaMode_Horizontal2:
                            // Six entries, tags[0] to tags[5], are accepted for these four modes.
                            if (childAreaNo == tags[0] || childAreaNo == tags[1] || childAreaNo == tags[2] || childAreaNo == tags[3] || childAreaNo == tags[4] || childAreaNo == tags[5])
                            {
                                returnValue = childAreaNo;
                            }
                            break;

                        case AreaModeType.PlayBackMode_3A:
                        case AreaModeType.PlayBackMode_3B:
                            // Nine entries, tags[0] to tags[8], are accepted for the 3A and 3B
                            // playback modes.
                            if (childAreaNo == tags[0] || childAreaNo == tags[1] || childAreaNo == tags[2] || childAreaNo == tags[3] || childAreaNo == tags[4] || childAreaNo == tags[5] || childAreaNo == tags[6] || childAreaNo == tags[7] || childAreaNo == tags[8])
                            {
                                returnValue = childAreaNo;
                            }
                            break; 
                        case AreaModeType.PlayBackMode_3C:
                        case AreaModeType.PlayBackMode_4:
                            // Accepted numbers come in three blocks starting at 0, 8 and 16, each
                            // three wide, in line with the absolute numbering noted above. They
                            // pass through unchanged, so 17 returns 17 and 3 returns -1.
                            if ((childAreaNo >= 0 && childAreaNo <= 2))
                            {
                                returnValue = childAreaNo;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                returnValue = childAreaNo;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {
                                returnValue = childAreaNo;
                            }
                        break;
                        case AreaModeType.PlayBackMode_2B:
                            // Sixteen entries, tags[0] to tags[15], are accepted. This is the
                            // longest array read in this table.
                            if (childAreaNo == tags[0] || childAreaNo == tags[1] || childAreaNo == tags[2] || childAreaNo == tags[3] || childAreaNo == tags[4] || childAreaNo == tags[5] || childAreaNo == tags[6] || childAreaNo == tags[7] || childAreaNo == tags[8]
                                || childAreaNo == tags[9]
                                || childAreaNo == tags[10] || childAreaNo == tags[11] || childAreaNo == tags[12] || childAreaNo == tags[13] || childAreaNo == tags[14] 
                                || childAreaNo == tags[15])
                            {
                                returnValue = childAreaNo;
                            }
                            break;
                        case AreaModeType.PlayBackMode_4E:
                        case AreaModeType.PlayBackMode_5:
                            // Blocks 0-3, 8-11 and 16-24 pass through unchanged. For example, 21
                            // is accepted by the 16-24 test and returns 21, while 12 to 15 and
                            // anything above 24 give -1.
                            if (childAreaNo >= 0 && childAreaNo <= 3)
                            {
                                returnValue = childAreaNo;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 11)
                            {
                                returnValue = childAreaNo;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 24)
                            {
                                returnValue = childAreaNo;
                            }
                            else if (childAreaNo >= 20 && childAreaNo <= 23)
                            {
                                returnValue = childAreaNo;
                            }

                        break;
                        case AreaModeType.PlayBack_6B_Wide_Right1_Right4:
                        case AreaModeType.PlayBack_6B_Wide_Left1_Right4:
                        case AreaModeType.PlayBack_6B_Wide_Left1_Left4:
                            // The three wide 6B layouts accept only the first three entries of
                            // tags.
                            if (childAreaNo == tags[0] || childAreaNo == tags[1] || childAreaNo == tags[2])
                            {
                                returnValue = childAreaNo;
                            }
                            break;
                        
                        case AreaModeType.FourAreaMode_Digital:
                        case AreaModeType.NineAreaMode_Digital:
                            // Both digital modes accept seven entries, tags[0] to tags[6].
                            if (childAreaNo == tags[0] || childAreaNo == tags[1] || childAreaNo == tags[2] || childAreaNo == tags[3] || childAreaNo == tags[4] || childAreaNo == tags[5] || childAreaNo == tags[6])
                            {
                                returnValue = childAreaNo;
                            }
                            break;
                        case AreaModeType.FiveAreaMode_PlyaBack:
                            // Ten entries, tags[0] to tags[9], are accepted for this playback
                            // mode.
                            if (childAreaNo == tags[0] || childAreaNo == tags[1] || childAreaNo == tags[2] || childAreaNo == tags[3] || childAreaNo == tags[4] || childAreaNo == tags[5] || childAreaNo == tags[6] || childAreaNo == tags[7] || childAreaNo == tags[8] || childAreaNo == tags[9])
                            {
                                returnValue = childAreaNo;
                            }
                            break;
                        case AreaModeType.AsmippanMode:
                            // Thirteen entries, tags[0] to tags[12], are accepted for this mode.
                            if (childAreaNo == tags[0] || childAreaNo == tags[1] || childAreaNo == tags[2] || childAreaNo == tags[3] || childAreaNo == tags[4] || childAreaNo == tags[5] || childAreaNo == tags[6] || childAreaNo == tags[7] || childAreaNo == tags[8] || childAreaNo == tags[9] || childAreaNo == tags[10] || childAreaNo == tags[11] || childAreaNo == tags[12])
                            {
                                returnValue = childAreaNo;
                            }
                            break;
                        // Any other mode leaves the result at -1.
                        default:
                            break;
                    }
                    break;
                #endregion

                // Only the four playback modes 3C, 4, 4E and 5 have rules here. The child number
                // is shifted by +3 or +4 without any tags check, and every other mode returns -1.
                case 1:
                    #region "ｸﾘｯｸした子画面の再生(ｽﾄﾛｰｸ切り替え)なし"
                    // カレント画面番号変更(ACE060LLO,ACE060MLO)
                    switch (areaMode)
                    {
                        case AreaModeType.PlayBackMode_3C:
                            // 3C accepts the two-wide blocks 0-1, 8-9 and 16-17 and adds 3. Child
                            // 17 becomes 20, while child 2 gives -1.
                            if (childAreaNo >= 0 && childAreaNo <= 1)
                            {
                                returnValue = childAreaNo + 3;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 9)
                            {
                                returnValue = childAreaNo + 3;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 17)
                            {
                                returnValue = childAreaNo + 3;
                            }
                            break;
                        case AreaModeType.PlayBackMode_4:
                            // Mode 4 uses three-wide blocks 0-2, 8-10 and 16-18 with the same +3
                            // offset, so child 10 becomes 13.
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                returnValue = childAreaNo + 3;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                returnValue = childAreaNo + 3;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {
                                returnValue = childAreaNo + 3;
                            }
                            break;
                        case AreaModeType.PlayBackMode_4E:
                            // The offset here is +4, with an extra block 20-22. Child 21 becomes
                            // 25, while child 3 gives -1.
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                returnValue = childAreaNo + 4;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                returnValue = childAreaNo + 4;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {
                                returnValue = childAreaNo + 4;
                            }
                            else if (childAreaNo >= 20 && childAreaNo <= 22)
                            {
                                returnValue = childAreaNo + 4;
                            }
                            break;
                        case AreaModeType.PlayBackMode_5:
                            // Mode 5 adds 4 over 0-3, 8-11 and 16-24, so child 24 becomes 28 and
                            // child 12 gives -1.
                            if (childAreaNo >= 0 && childAreaNo <= 3)
                            {
                                returnValue = childAreaNo + 4;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 11)
                            {
                                returnValue = childAreaNo + 4;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 24)
                            {
                                returnValue = childAreaNo + 4;
                            }
                            else if (childAreaNo >= 20 && childAreaNo <= 23)
                            {
                                returnValue = childAreaNo + 4;
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                #endregion

                // The offsets here are larger: +20 for 3C and 4, and +32 for 4E and 5. Again only
                // these four modes are handled, and tags is not read.
                case 2:
                #region "現在出力しているストローク変更"
                    // 現在出力しているストローク変更
                    switch (areaMode)
                    {
                        case AreaModeType.PlayBackMode_3C:
                            // In this table 3C accepts only two blocks, 0-2 and 8-10. Child 10
                            // becomes 30, while child 16 gives -1 even though procNo 1 accepts it
                            // for 3C.
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                returnValue = childAreaNo + 20;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                returnValue = childAreaNo + 20;
                            }
                            break;
                        case AreaModeType.PlayBackMode_4:
                            // Mode 4 keeps all three blocks with +20, so child 18 becomes 38.
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                returnValue = childAreaNo + 20;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                returnValue = childAreaNo + 20;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {
                                returnValue = childAreaNo + 20;
                            }
                            break;
                        case AreaModeType.PlayBackMode_4E:
                            // Here 4E accepts 0-3, 8-11 and 16-24, which differ from its procNo 1
                            // blocks. Child 11 becomes 43, and child 3, rejected under procNo 1,
                            // becomes 35.
                            if (childAreaNo >= 0 && childAreaNo <= 3)
                            {
                                returnValue = childAreaNo + 32;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 11)
                            {
                                returnValue = childAreaNo + 32;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 24)
                            {
                                returnValue = childAreaNo + 32;
                            }
                            break;
                        case AreaModeType.PlayBackMode_5:
                            // Mode 5 uses the same blocks and +32 offset as 4E in this table, so
                            // child 24 becomes 56.
                            if (childAreaNo >= 0 && childAreaNo <= 3)
                            {
                                returnValue = childAreaNo + 32;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 11)
                            {
                                returnValue = childAreaNo + 32;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 24)
                            {
                                returnValue = childAreaNo + 32;
                            }
                            else if (childAreaNo >= 20 && childAreaNo <= 23)
                            {
                                returnValue = childAreaNo + 32;
                            }
                            break;
                        // Modes other than the four playback modes leave -1.
                        default:
                            break;
                    }
                    break;
               #endregion

                // The offsets are +23 for 3C and 4 and +36 for 4E and 5, applied with no tags
                // check. Each mode's accepted blocks again differ from the other tables.
                case 3:
                #region "ｽﾄﾛｰｸ切り替え時ｶﾚﾝﾄ画面番号変更"
                    // ｽﾄﾛｰｸ切り替え時ｶﾚﾝﾄ画面番号変更
                    switch (areaMode)
                    {
                        case AreaModeType.PlayBackMode_3C:
                            // 3C accepts only 0-1 and 8-9 here. Child 9 becomes 32, while child 2
                            // or 16 gives -1.
                            if (childAreaNo >= 0 && childAreaNo <= 1)
                            {
                                returnValue = childAreaNo + 23;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 9)
                            {
                                returnValue = childAreaNo + 23;
                            }
                            break;
                        case AreaModeType.PlayBackMode_4:
                            // Mode 4 accepts 0-2, 8-10 and 16-18 with +23, so child 16 becomes 39.
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                returnValue = childAreaNo + 23;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                returnValue = childAreaNo + 23;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {
                                returnValue = childAreaNo + 23;
                            }
                            break;
                        case AreaModeType.PlayBackMode_4E:
                            // 4E accepts 0-2, 8-10 and 16-18 with +36, without the 20-22 block it
                            // has under procNo 1. Child 16 becomes 52, while child 20 gives -1.
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                returnValue = childAreaNo + 36;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                returnValue = childAreaNo + 36;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {
                                returnValue = childAreaNo + 36;
                            }
                            break;
                        case AreaModeType.PlayBackMode_5:
                            // Mode 5 adds 36 over 0-3, 8-11 and 16-24, so child 3 becomes 39 and
                            // child 24 becomes 60.
                            if (childAreaNo >= 0 && childAreaNo <= 3)
                            {
                                returnValue = childAreaNo + 36;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 11)
                            {
                                returnValue = childAreaNo + 36;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 24)
                            {
                                returnValue = childAreaNo + 36;
                            }
                            else if (childAreaNo >= 20 && childAreaNo <= 23)
                            {
                                returnValue = childAreaNo + 36;
                            }
                            break;

                        // Any other mode leaves the result at -1.
                        default:
                            break;
                    }
                    break;
                #endregion

            }

            // The result is either the mapped full-screen number or -1. An unmatched input is not
            // reported in any other way, so callers must test for -1 before treating the value as
            // an area number.
            return returnValue;
        }
        #endregion
    }
}
