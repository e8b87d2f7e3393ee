/*
 * Helper methods of the live monitor form. One maps a requested screen-split mode to the mode
 * shown for the current monitor index, `_LiveMonitorIPIdx`. One sends a direct fast-forward or
 * fast-backward play to each video control in `uiaImageArea`. One turns a jump-interval combo
 * index into a `TimeSpan`, and one splits a comma-separated area parameter string into its fields.
 * The methods do not call one another, and none of them needs to run before another.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.LogsData;
using Lorvolin.Bus.Asx.Gui.Common;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Gui.Common.Dialog;
using Lorvolin.Bus.Asx.Gui.Common.TimeZone;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Gui.AsPlayer;
using Lorvolin.Bus.Asx.Gui.MainAP.MultiPlayer;
using AreaModeType = Lorvolin.Bus.Asx.Gui.MainAP.ImageAreaUC.AreaModeType;

using Bus.Logic.Equipments;
using Bus.Framework;
using Bus.Public.Equipments.Common;
using Bus.Public.Equipments.Common.DatatDefine;


// **************************************************************** //
namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// Main画面の処理用クラス。
    /// </summary>
    public partial class LiveMainFormIP : Form
    {
        #region AreaModeToAreaModeIP
        /// <summary>
        /// リモコンMode別AreaModeIP作成。
        /// </summary>
        /// <param name="areaMode">映像表示の画面分割モード</param>
        private AreaModeType AreaModeToAreaModeIP(AreaModeType areaMode)
        {

            // Starts at SINGLE, so a path that matches no case still returns a valid single-area
            // mode.
            AreaModeType tmp_AreaModeType = AreaModeType.SINGLE;

            // Only monitor indices 0 to 3 have their own mapping table. Any other index returns
            // SINGLE whatever `areaMode` is.
            switch (_LiveMonitorIPIdx)
            {
                case 0:
                    // Index 0 keeps most split modes but narrows some of them. The five WIPE
                    // camera-control modes (lumi end, preset, preset save, aux open, aux close)
                    // pass through unchanged.
                    switch (areaMode)
                    {
                        case AreaModeType.SINGLE:
                            //Mode1
                            tmp_AreaModeType = AreaModeType.SINGLE;
                            break;
                        // Four inputs collapse into one result. For example, a TRIPLE or FIVE
                        // request returns DOUBLE.
                        case AreaModeType.DOUBLE:
                        case AreaModeType.TRIPLE:
                        case AreaModeType.QUADRUPLE:
                        case AreaModeType.FIVE:
                            //Mode2
                            tmp_AreaModeType = AreaModeType.DOUBLE;
                            break;
                        case AreaModeType.EIGHT:
                            //Mode3
                            tmp_AreaModeType = AreaModeType.EIGHT;
                            break;
                        case AreaModeType.TEN:
                            //Mode4
                            tmp_AreaModeType = AreaModeType.TEN;
                            break;
                        case AreaModeType.THIRTEEN:
                            //Mode5
                            tmp_AreaModeType = AreaModeType.THIRTEEN;
                            break;
                        case AreaModeType.SIXTEEN:
                            //Mode6
                            tmp_AreaModeType = AreaModeType.SIXTEEN;
                            break;
                        // TWENTYFIVE is not kept for index 0. A TWENTYFIVE request returns
                        // THIRTEEN.
                        case AreaModeType.TWENTYFIVE:
                            //Mode7
                            tmp_AreaModeType = AreaModeType.THIRTEEN;
                            break;
                        // The three AUTO_PATROL modes become ordinary split modes instead of
                        // passing through: PATROL gives THIRTEEN, and PATROL2 and PATROL3 give
                        // SIXTEEN.
                        case AreaModeType.WIPE_MAIN_P_CAM_AUTO_PATROL:
                            tmp_AreaModeType = AreaModeType.THIRTEEN;
                            break;
                        case AreaModeType.WIPE_MAIN_P_CAM_AUTO_PATROL2:
                            tmp_AreaModeType = AreaModeType.SIXTEEN;
                            break;
                        case AreaModeType.WIPE_MAIN_P_CAM_AUTO_PATROL3:
                            tmp_AreaModeType = AreaModeType.SIXTEEN;
                            break;
                        case AreaModeType.WIPE_MAIN_P_CAM_LUMI_END:
                            tmp_AreaModeType = AreaModeType.WIPE_MAIN_P_CAM_LUMI_END;
                            break;
                        case AreaModeType.WIPE_MAIN_P_CAM_PRESET:
                            tmp_AreaModeType = AreaModeType.WIPE_MAIN_P_CAM_PRESET;
                            break;
                        case AreaModeType.WIPE_MAIN_P_CAM_PRESET_SAVE:
                            tmp_AreaModeType = AreaModeType.WIPE_MAIN_P_CAM_PRESET_SAVE;
                            break;
                        case AreaModeType.WIPE_MAIN_P_CAM_AUX_OPEN:
                            tmp_AreaModeType = AreaModeType.WIPE_MAIN_P_CAM_AUX_OPEN;
                            break;
                        case AreaModeType.WIPE_MAIN_P_CAM_AUX_CLOSE:
                            tmp_AreaModeType = AreaModeType.WIPE_MAIN_P_CAM_AUX_CLOSE;
                            break;
                        // Any mode not listed for index 0, including PIXSG and PIXSTFST, falls
                        // back to SINGLE.
                        default:
                            tmp_AreaModeType = AreaModeType.SINGLE;
                            break;
                    }
                    break;
                case 1:
                    // For indices 1 to 3, only TWENTYFIVE and the three AUTO_PATROL modes are
                    // mapped. Every other request, even SIXTEEN, returns SINGLE. For TWENTYFIVE,
                    // index 1 gives EIGHT, index 2 gives TEN and index 3 gives DOUBLE.
                    switch (areaMode)
                    {
                        case AreaModeType.TWENTYFIVE:
                            tmp_AreaModeType = AreaModeType.EIGHT;
                            break;
                        case AreaModeType.WIPE_MAIN_P_CAM_AUTO_PATROL:
                            tmp_AreaModeType = AreaModeType.THIRTEEN;
                            break;
                        case AreaModeType.WIPE_MAIN_P_CAM_AUTO_PATROL2:
                            // PATROL2 is the mapping that differs most by index: PIXSG here,
                            // PIXSTFST for index 2 and THIRTEEN for index 3. PATROL and PATROL3
                            // give THIRTEEN and SIXTEEN for every index from 0 to 3.
                            tmp_AreaModeType = AreaModeType.PIXSG;
                            break;
                        case AreaModeType.WIPE_MAIN_P_CAM_AUTO_PATROL3:
                            tmp_AreaModeType = AreaModeType.SIXTEEN;
                            break;
                        default:
                            tmp_AreaModeType = AreaModeType.SINGLE;
                            break;
                    }
                    break;
                case 2:
                    switch (areaMode)
                    {
                        case AreaModeType.TWENTYFIVE:
                            tmp_AreaModeType = AreaModeType.TEN;
                            break;
                        case AreaModeType.WIPE_MAIN_P_CAM_AUTO_PATROL:
                            tmp_AreaModeType = AreaModeType.THIRTEEN;
                            break;
                        case AreaModeType.WIPE_MAIN_P_CAM_AUTO_PATROL2:
                            tmp_AreaModeType = AreaModeType.PIXSTFST;
                            break;
                        case AreaModeType.WIPE_MAIN_P_CAM_AUTO_PATROL3:
                            tmp_AreaModeType = AreaModeType.SIXTEEN;
                            break;
                        default:
                            tmp_AreaModeType = AreaModeType.SINGLE;
                            break;
                    }
                    break;
                case 3:
                    switch (areaMode)
                    {
                        case AreaModeType.TWENTYFIVE:
                            tmp_AreaModeType = AreaModeType.DOUBLE;
                            break;
                        case AreaModeType.WIPE_MAIN_P_CAM_AUTO_PATROL:
                            tmp_AreaModeType = AreaModeType.THIRTEEN;
                            break;
                        case AreaModeType.WIPE_MAIN_P_CAM_AUTO_PATROL2:
                            tmp_AreaModeType = AreaModeType.THIRTEEN;
                            break;
                        case AreaModeType.WIPE_MAIN_P_CAM_AUTO_PATROL3:
                            tmp_AreaModeType = AreaModeType.SIXTEEN;
                            break;
                        default:
                            tmp_AreaModeType = AreaModeType.SINGLE;
                            break;
                    }

                    break;
                default:
                    tmp_AreaModeType = AreaModeType.SINGLE;
                    break;
            }
            return tmp_AreaModeType;
        }
        #endregion

        #region DirectFastPlaySetting
        /// <summary>
        /// Live映像操作コマンドの実行。
        /// </summary>
        /// <param name="playFlags"></param>
        /// <param name="directStep"></param>
        private void DirectFastPlaySetting(bool playFlags, int directStep)
        {
            // The control list is fetched once, and each entry is handled on its own with its own
            // `EquipmentId` and `AreaNo`.
            List<VideoCtrs> vclists = uiaImageArea.GetVideoCtrList();

            /// すべての映像表示インスタンスを操作する
            foreach (VideoCtrs vc in vclists)
            {
                QueryCommandParameter tmeParam = new QueryCommandParameter();
                tmeParam.EquipmentId = vc.EquipmentId;
                // The play command is looked up per equipment. When its status is not Normal, that
                // control is skipped without notice and the loop moves to the next one.
                CommandInfo cmdInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, tmeParam);
                if (cmdInfo.CommandStatus == CommandStatus.Normal)
                {
                    IPlay playIns = (IPlay)cmdInfo.Command;
                    // True plays forward and false plays backward. Both calls get the same step,
                    // the image area's total image count, the shared memory pointer, this
                    // control's area number and the shared mutex.
                    if (playFlags)
                    {                        
                        // Only the forward call takes the two trailing arguments, passed here as 0
                        // and 0.
                        playIns.DirectFastPlay(vc.iVideoActiveX.ToArray(), directStep, this.uiaImageArea.ImageCount,
                                                      m_memAreaPointer, vc.AreaNo, m_shareMemMutex, 0, 0);
                    }
                    else
                    {
                        playIns.DirectBackFastPlay(vc.iVideoActiveX.ToArray(), directStep, this.uiaImageArea.ImageCount,
                                                        m_memAreaPointer, vc.AreaNo, m_shareMemMutex);
                    }
                }
            }
        }
        #endregion

        #region ChangesCboJumpIntervalTextIntoTime
        /// <summary>
        /// JumpTap間隔を得る。
        /// </summary>
        /// <param name="JumpIntervalIndex"></param>
        /// <returns></returns>
        private TimeSpan ChangesCboJumpIntervalTextIntoTime(int JumpIntervalIndex)
        {
            TimeSpan jumpInterval;

            // The index follows the jump-interval combo's item order, from 0 to 5.
            switch (JumpIntervalIndex)
            {
                case 0:
                    //30S
                    jumpInterval = new TimeSpan(0, 0, 30);
                    break;
                case 1:
                    //1M
                    jumpInterval = new TimeSpan(0, 1, 0);
                    break;
                case 2:
                    //5M
                    jumpInterval = new TimeSpan(0, 5, 0);
                    break;
                case 3:
                    //10M
                    jumpInterval = new TimeSpan(0, 10, 0);
                    break;
                case 4:
                    //30M
                    jumpInterval = new TimeSpan(0, 30, 0);
                    break;
                case 5:
                    //1H
                    jumpInterval = new TimeSpan(0, 60, 0);
                    break;
                // Any index outside 0 to 5, such as -1 or 6, returns `TimeSpan.Zero`. The caller
                // gets a zero interval, not an exception.
                default:
                    //Default
                    jumpInterval = new TimeSpan(0, 0, 0);
                    break;
            }
            return jumpInterval;
        }
        #endregion

        #region deployAreaParam
        /// <summary>
        /// deployAreaParam
        /// </summary>
        private void deployAreaParam(string orgParam, ref int width, ref int height, ref int X, ref int Y,
            ref int equipmentID, ref int cameraID, ref int getTarget, ref string type, ref string message)
        {
            // The fields are read in this order: width, height, X, Y, equipmentID, cameraID,
            // getTarget, type, message. `idx1` marks where the current field starts, and `idx2`
            // marks the comma that ends it.
            int idx1 = 0;
            int idx2 = 0;

            // A null `orgParam` throws `NullReferenceException` here. Whenever a comma is missing,
            // the method returns early. Fields parsed so far are already written back, and the
            // rest keep the values the caller passed in.
            idx2 = orgParam.IndexOf(",", idx1);
            if (idx2 == -1)
            {
                return;
            }
            // `int.Parse` throws `FormatException` for an empty or non-numeric field, for example
            // two commas in a row. It throws `OverflowException` beyond the int range. Nothing
            // here catches either, and fields set before the failure stay set.
            width = int.Parse(orgParam.Substring(idx1, idx2 - idx1));
            
            idx1 = idx2 + 1;
            idx2 = orgParam.IndexOf(",", idx1);
            if (idx2 == -1)
            {
                return;
            }
            // Each numeric field repeats the same step: move `idx1` past the last comma, find the
            // next comma, then parse the text between them.
            height = int.Parse(orgParam.Substring(idx1, idx2 - idx1));

            idx1 = idx2 + 1;
            idx2 = orgParam.IndexOf(",", idx1);
            if (idx2 == -1)
            {
                return;
            }
            X = int.Parse(orgParam.Substring(idx1, idx2 - idx1));

            idx1 = idx2 + 1;
            idx2 = orgParam.IndexOf(",", idx1);
            if (idx2 == -1)
            {
                return;
            }
            Y = int.Parse(orgParam.Substring(idx1, idx2 - idx1));

            idx1 = idx2 + 1;
            idx2 = orgParam.IndexOf(",", idx1);
            if (idx2 == -1)
            {
                return;
            }
            equipmentID = int.Parse(orgParam.Substring(idx1, idx2 - idx1));

            idx1 = idx2 + 1;
            idx2 = orgParam.IndexOf(",", idx1);
            if (idx2 == -1)
            {
                return;
            }
            cameraID = int.Parse(orgParam.Substring(idx1, idx2 - idx1));

            idx1 = idx2 + 1;
            idx2 = orgParam.IndexOf(",", idx1);
            if (idx2 == -1)
            {
                return;
            }
            getTarget = int.Parse(orgParam.Substring(idx1, idx2 - idx1));

            idx1 = idx2 + 1;
            idx2 = orgParam.IndexOf(",", idx1);
            // `type` also needs a comma after it. A string that ends right after the type field,
            // such as "640,480,0,0,3,1,0,A", returns with `type` and `message` left unchanged.
            if (idx2 == -1)
            {
                return;
            }
            // `type` is taken as plain text and is not parsed or checked.
            type = orgParam.Substring(idx1, idx2 - idx1);

            idx1 = idx2 + 1;
            // `message` takes everything after the eighth comma, so it may contain commas and may
            // be empty. For example, "640,480,0,0,3,1,0,A,hi,there" gives width 640, height 480, X
            // 0, Y 0, equipmentID 3, cameraID 1, getTarget 0, type "A" and message "hi,there".
            message = orgParam.Substring(idx1);
        }
        #endregion

    }
}
