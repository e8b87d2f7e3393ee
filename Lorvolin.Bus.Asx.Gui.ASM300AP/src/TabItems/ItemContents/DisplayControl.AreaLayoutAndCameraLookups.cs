/*
 * Converts area numbers between full-layout numbering and compact layout indexes, checks a
 * selected area number against the current split mode, and looks up equipment and camera
 * attributes. Each lookup first asks PermissionController about a command and reads the remote
 * database only if that query succeeded. On any failure it returns -1, 0, an empty string or null
 * instead of throwing. The playback and split-mode methods read and write shared state in _G and
 * send notifications through LiveIP_Assist.WcfCtl. ChangeRaiseNumberOfAreaRes stores response
 * flags in _G and then enables or disables toolbar buttons and panels, partly through queued
 * dispatcher work.
 */
using System.Collections.ObjectModel;
using System.Windows;

using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using AreaModeType = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType;
using EquipmentType = Lorvolin.Bus.Asx.Logic.AsDB.DBEquipmentType;
using PanTiltType = Lorvolin.Bus.Asx.FW.Common.ConstantManager.PanTiltType;
using FourStreamMode = Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants.FourStreamMode;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents
{
    public partial class DisplayControl : WcfCall
    {
        /// <summary>
        /// Returns the compact layout index for a full-layout area number, or -1 when the number
        /// does not map for the given screen count. Three strategies are used: for one screen only
        /// area 0 maps to 0; for the listed counts and literal codes the index comes from searching
        /// areaNo; for the 25, 36, 49 and 64 cases it comes from fixed number bands. newLayoutFlag
        /// becomes true only when the areaNo search finds a match, so band-mapped results leave it
        /// false even when they succeed.
        /// </summary>
        public int fullAreaNoToGroupLayoutNo(int screenCnt, int fullAreaNo, int[] areaNo, out bool newLayoutFlag)
        {
            // -1 marks "not found" and survives when no case or band matches, including any screen
            // count without a case.
            int layoutNo = -1;
            newLayoutFlag = false;
            switch (screenCnt)
            {
                case (int)ScreenCnt.one:
                    {
                        if (fullAreaNo == 0)
                        {
                            layoutNo = fullAreaNo;
                        }
                        break;
                    }
                case (int)ScreenCnt.four:
                case (int)ScreenCnt.five:
                case (int)ScreenCnt.six:
                case (int)ScreenCnt.seven:
                case (int)ScreenCnt.thirteen:  // 6C
                case (int)ScreenCnt.nine:
                case (int)ScreenCnt.sixteen:
                case (int)ScreenCnt.two:
                case (int)ScreenCnt.three:
                case (int)ScreenCnt.ten:  //4E
                case 201:
                case 202:
                case 301:
                case 302:
                case 303:
                case 405:
                case 601:
                case 603:
                case 701:
                    {
                        // The loop does not break, so if areaNo holds the same value twice the
                        // last matching index wins. areaNo is only read in this branch, so it must
                        // be non-null here. Example: areaNo {0, 1, 8, 9} and fullAreaNo 8 give
                        // layoutNo 2 with newLayoutFlag true.
                        for (int i = 0; i < areaNo.Length; i++)
                        {
                            if (areaNo[i] == fullAreaNo)
                            {
                                layoutNo = i;
                                newLayoutFlag = true;
                            }
                        }
                    }
                    break;
                // Full-layout numbers come in bands separated by gaps, and each band subtracts a
                // larger offset so the bands pack into consecutive layout indexes. Example: band 1
                // maps 0..4 to 0..4, and band 2 starts at 8, which minus 3 gives 5, directly after
                // band 1. Numbers in the gaps fall through and stay -1.
                case (int)ScreenCnt.twentyfive:  // 3A
                    {
                        //-1-
                        if (fullAreaNo >= 0 && fullAreaNo <= 4)
                        {
                            layoutNo = fullAreaNo;
                        }
                        //-2-
                        else if (fullAreaNo >= 8 && fullAreaNo <= STROKES_SWITCH_3A_TAGNO)
                        {
                            layoutNo = fullAreaNo - 3;
                        }
                        //-3-
                        else if (fullAreaNo >= STROKES_SWITCH_13_TAGNO && fullAreaNo <= STROKES_SWITCH_4_TAGNO)
                        {
                            layoutNo = fullAreaNo - 6;
                        }
                        //-4-
                        else if (fullAreaNo >= STROKES_SWITCH_6C_TAGNO && fullAreaNo <= 28)
                        {
                            layoutNo = fullAreaNo - 9;
                        }
                        //-5-
                        else if (fullAreaNo >= 32 && fullAreaNo <= 36)
                        {
                            layoutNo = fullAreaNo - STROKES_SWITCH_3A_TAGNO;
                        }
                    }
                    break;
                // Uses the same banding with six-wide bands, so the offsets step by 2. Example:
                // 0..5 map to themselves and 8 minus 2 gives 6. Band 6 subtracts a named constant
                // instead of a literal.
                case (int)ScreenCnt.thirtysix:  // 6
                    {
                        //-1-
                        if (fullAreaNo >= 0 && fullAreaNo <= 5)
                        {
                            layoutNo = fullAreaNo;
                        }
                        //-2-
                        else if (fullAreaNo >= 8 && fullAreaNo <= STROKES_SWITCH_3B_TAGNO)
                        {
                            layoutNo = fullAreaNo - 2;
                        }
                        //-3-
                        else if (fullAreaNo >= STROKES_SWITCH_13_TAGNO && fullAreaNo <= STROKES_SWITCH_4E_TAGNO)
                        {
                            layoutNo = fullAreaNo - 4;
                        }
                        //-4-
                        else if (fullAreaNo >= STROKES_SWITCH_6C_TAGNO && fullAreaNo <= 29)
                        {
                            layoutNo = fullAreaNo - 6;
                        }
                        //-5-
                        else if (fullAreaNo >= 32 && fullAreaNo <= 37)
                        {
                            layoutNo = fullAreaNo - 8;
                        }
                        //-6-
                        else if (fullAreaNo >= 40 && fullAreaNo <= 45)
                        {
                            layoutNo = fullAreaNo - STROKES_SWITCH_64_TAGNO;
                        }
                    }
                    break;
                // Uses seven-wide bands with offsets growing by 1 per band. Example: 8 minus 1
                // gives 7, directly after 0..6. The last band, 48..54, minus 6 gives 42..48, so
                // the seven bands fill indexes 0..48 with no gaps.
                case (int)ScreenCnt.fourtynine:  // 7
                    {
                        //-1-
                        if (fullAreaNo >= 0 && fullAreaNo <= 6)
                        {
                            layoutNo = fullAreaNo;
                        }
                        //-2-
                        else if (fullAreaNo >= 8 && fullAreaNo <= STROKES_SWITCH_7_TAGNO)
                        {
                            layoutNo = fullAreaNo - 1;
                        }
                        //-3-
                        else if (fullAreaNo >= STROKES_SWITCH_13_TAGNO && fullAreaNo <= STROKES_SWITCH_5_TAGNO)
                        {
                            layoutNo = fullAreaNo - 2;
                        }
                        //-4-
                        else if (fullAreaNo >= STROKES_SWITCH_6C_TAGNO && fullAreaNo <= 30)
                        {
                            layoutNo = fullAreaNo - 3;
                        }
                        //-5-
                        else if (fullAreaNo >= 32 && fullAreaNo <= 38)
                        {
                            layoutNo = fullAreaNo - 4;
                        }
                        //-6-
                        else if (fullAreaNo >= 40 && fullAreaNo <= 46)
                        {
                            layoutNo = fullAreaNo - 5;
                        }
                        //-7-
                        else if (fullAreaNo >= 48 && fullAreaNo <= 54)
                        {
                            layoutNo = fullAreaNo - 6;
                        }
                    }
                    break;
                // Full and layout numbering coincide here. Any value from 0 to the enum value
                // minus one maps to itself, and anything outside that range stays -1.
                case (int)ScreenCnt.sixtyfour:  // 10
                    {
                        if (fullAreaNo >= 0 && fullAreaNo <= (int)ScreenCnt.sixtyfour - 1)
                        {
                            layoutNo = fullAreaNo;
                        }
                    }
                    break;
            }
            return layoutNo;

        }

        /// <summary>
        /// Returns true when areaNo is valid for areaMode and leaves it unchanged. Otherwise it
        /// rewrites areaNo through ref to a default for the mode and returns false, so callers
        /// always get back a usable area. Depending on the case, the default is 0, the first entry
        /// of the mode's area list, or the lower bound of the mode's first valid range.
        /// </summary>
        public bool selectAreaNoCheck(AreaModeType areaMode, ref int areaNo)
        {
            bool areaNonaCheck = false;

            // The screen count is derived from the requested mode, then adjusted by GetScreenCount
            // against the current _G._areaMode before the valid area numbers are fetched. Cases
            // below index checkAreaNo directly, so the returned array must have at least as many
            // entries as the highest index a case reads, or an IndexOutOfRangeException follows.
            int screenCnt = AreaModeToScreenCnt(areaMode);
            screenCnt = GetScreenCount(screenCnt, _G._areaMode);
            int[] checkAreaNo = _G._screenComponent.GetAreaNo(screenCnt);

            switch (areaMode)
            {
                // Single-area mode accepts only area 0 and resets anything else to 0.
                case AreaModeType.ONE:
                    {
                        if (areaNo == 0)
                        {
                            areaNonaCheck = true;
                        }
                        else
                        {
                            areaNo = 0;
                        }
                    }
                    break;
                case AreaModeType.TWO:
                case AreaModeType.TWO_L:
                    {
                        if (areaNo == checkAreaNo[0] || areaNo == checkAreaNo[1])
                        {
                            areaNonaCheck = true;
                        }
                        else
                        {
                            areaNo = 0;
                        }
                    }
                    break;
                case AreaModeType.FOUR:
                case AreaModeType.THREE_S:
                case AreaModeType.THREE_S_L:
                    {
                        if (areaNo == checkAreaNo[0] || areaNo == checkAreaNo[1] || areaNo == checkAreaNo[2] || areaNo == checkAreaNo[3])
                        {
                            areaNonaCheck = true;
                        }
                        else
                        {
                            areaNo = checkAreaNo[0];
                        }
                    }
                    break;
                // This mode checks fixed ranges instead of checkAreaNo. The fallback, 2, is the
                // lower bound of its first range.
                case AreaModeType.FIVE_C:
                    {
                        if ((areaNo >= 2 && areaNo <= 3) || (areaNo >= STROKES_SWITCH_64_TAGNO && areaNo <= STROKES_SWITCH_6_TAGNO))
                        {
                            areaNonaCheck = true;
                        }
                        else
                        {
                            areaNo = 2;
                        }
                    }
                    break;
                // Falls back to STROKES_SWITCH_13_TAGNO, the lower bound of the first accepted
                // range.
                case AreaModeType.SIX_D:
                    {
                        if ((areaNo >= STROKES_SWITCH_13_TAGNO && areaNo <= STROKES_SWITCH_2A_TAGNO) || (areaNo >= STROKES_SWITCH_6C_TAGNO && areaNo <= STROKES_SWITCH_7A_TAGNO))
                        {
                            areaNonaCheck = true;
                        }
                        else
                        {
                            areaNo = STROKES_SWITCH_13_TAGNO;
                        }
                    }
                    break;
                // Falls back to STROKES_SWITCH_2B_TAGNO, the lower bound of the first accepted
                // range.
                case AreaModeType.SIX_DD:
                    {
                        if (((areaNo >= STROKES_SWITCH_2B_TAGNO && areaNo <= STROKES_SWITCH_3C_TAGNO)) || (areaNo >= STROKES_SWITCH_FIVE_CROPPING_TAGNO && areaNo <= STROKES_SWITCH_ONE_CROPPING_TAGNO))
                        {
                            areaNonaCheck = true;
                        }
                        else
                        {
                            areaNo = STROKES_SWITCH_2B_TAGNO;
                        }
                    }
                    break;
                case AreaModeType.FIVE_CC:
                case AreaModeType.FIVE_CC_L:
                    {
                        if (areaNo == checkAreaNo[0] || areaNo == checkAreaNo[1] || areaNo == checkAreaNo[2] || areaNo == checkAreaNo[3] || areaNo == checkAreaNo[4])
                        {
                            areaNonaCheck = true;
                        }
                        else
                        {
                            areaNo = checkAreaNo[0];
                        }
                    }
                    break;
                case AreaModeType.SEVEN_FCC:
                case AreaModeType.SEVEN_FCC_L:
                case AreaModeType.SEVEN_FLC_L:
                case AreaModeType.SIX_TL:
                    {
                        if (areaNo == checkAreaNo[0] || areaNo == checkAreaNo[1] || areaNo == checkAreaNo[2] || areaNo == checkAreaNo[3] || areaNo == checkAreaNo[4] || areaNo == checkAreaNo[5])
                        {
                            areaNonaCheck = true;
                        }
                        else
                        {
                            areaNo = checkAreaNo[0];
                        }
                    }
                    break;
                case AreaModeType.NINE:
                case AreaModeType.NINE_5_L:
                    {
                        if (areaNo == checkAreaNo[0] || areaNo == checkAreaNo[1] || areaNo == checkAreaNo[2] || areaNo == checkAreaNo[3] ||
                            areaNo == checkAreaNo[4] || areaNo == checkAreaNo[5] || areaNo == checkAreaNo[6] || areaNo == checkAreaNo[7] || areaNo == checkAreaNo[8])
                        {
                            areaNonaCheck = true;
                        }
                        else
                        {
                            areaNo = checkAreaNo[0];
                        }
                    }
                    break;
                // Accepts the first ten list entries plus the entries at the indexes named by the
                // six constants. checkAreaNo must therefore extend past the largest of those
                // indexes.
                case AreaModeType.TWENTY:
                    {
                        if (areaNo == checkAreaNo[0] || areaNo == checkAreaNo[1] || areaNo == checkAreaNo[2] || areaNo == checkAreaNo[3] || areaNo == checkAreaNo[4] ||
                            areaNo == checkAreaNo[5] || areaNo == checkAreaNo[6] || areaNo == checkAreaNo[7] || areaNo == checkAreaNo[8] || areaNo == checkAreaNo[9] ||
                            areaNo == checkAreaNo[STROKES_SWITCH_64_TAGNO] || areaNo == checkAreaNo[STROKES_SWITCH_6_TAGNO] || areaNo == checkAreaNo[STROKES_SWITCH_3A_TAGNO] || areaNo == checkAreaNo[STROKES_SWITCH_3B_TAGNO] ||
                            areaNo == checkAreaNo[STROKES_SWITCH_7_TAGNO] || areaNo == checkAreaNo[STROKES_SWITCH_10_TAGNO])
                        {
                            areaNonaCheck = true;
                        }
                        else
                        {
                            areaNo = checkAreaNo[0];
                        }
                    }
                    break;
                // These ranges repeat the twentyfive bands in fullAreaNoToGroupLayoutNo. A number
                // accepted here therefore also maps to a layout index there, and the two must
                // change together.
                case AreaModeType.SIXTEEN_L:
                    {
                        if ((areaNo >= 0 && areaNo <= 4) || (areaNo >= 8 && areaNo <= STROKES_SWITCH_3A_TAGNO) || (areaNo >= STROKES_SWITCH_13_TAGNO && areaNo <= STROKES_SWITCH_4_TAGNO) || (areaNo >= STROKES_SWITCH_6C_TAGNO && areaNo <= 28) || (areaNo >= 32 && areaNo <= 36))
                        {
                            areaNonaCheck = true;
                        }
                        else
                        {
                            areaNo = 0;
                        }

                    }
                    break;
                // Mirrors the thirtysix bands in fullAreaNoToGroupLayoutNo and must stay in step
                // with them.
                case AreaModeType.THIRTY_SIX_L:
                    {
                        if ((areaNo >= 0 && areaNo <= 5) || (areaNo >= 8 && areaNo <= STROKES_SWITCH_3B_TAGNO) || (areaNo >= STROKES_SWITCH_13_TAGNO && areaNo <= STROKES_SWITCH_4E_TAGNO) || (areaNo >= STROKES_SWITCH_6C_TAGNO && areaNo <= 29) || (areaNo >= 32 && areaNo <= 37) || (areaNo >= 40 && areaNo <= 45))
                        {
                            areaNonaCheck = true;
                        }
                        else
                        {
                            areaNo = 0;
                        }

                    }
                    break;
                // Mirrors the fortynine bands in fullAreaNoToGroupLayoutNo and must stay in step
                // with them.
                case AreaModeType.FORTY_NINE_L:
                    {
                        if ((areaNo >= 0 && areaNo <= 6) || (areaNo >= 8 && areaNo <= STROKES_SWITCH_7_TAGNO) || (areaNo >= STROKES_SWITCH_13_TAGNO && areaNo <= STROKES_SWITCH_5_TAGNO) || (areaNo >= STROKES_SWITCH_6C_TAGNO && areaNo <= 30) ||
                            (areaNo >= 32 && areaNo <= 38) || (areaNo >= 40 && areaNo <= 46) || (areaNo >= 48 && areaNo <= 54))
                        {
                            areaNonaCheck = true;
                        }
                        else
                        {
                            areaNo = 0;
                        }
                    }
                    break;
                // Uses the same identity range as the sixtyfour case of fullAreaNoToGroupLayoutNo.
                case AreaModeType.SIXTY_FOUR:
                    {
                        if (areaNo >= 0 && areaNo <= (int)ScreenCnt.sixtyfour - 1)
                        {
                            areaNonaCheck = true;
                        }
                        else
                        {
                            areaNo = 0;
                        }
                    }
                    break;
                // These three modes share a check against the first three list entries only.
                case AreaModeType.THREE_L_UM:
                case AreaModeType.THREE_L_DM:
                case AreaModeType.NINE_L:
                    {
                        if (areaNo == checkAreaNo[0] || areaNo == checkAreaNo[1] || areaNo == checkAreaNo[2])
                        {
                            areaNonaCheck = true;
                        }
                        else
                        {
                            areaNo = checkAreaNo[0];
                        }
                    }
                    break;
                // Checks the first seven list entries and falls back to the first one.
                case AreaModeType.FOUR_L_TM:
                case AreaModeType.FOUR_L_BM:
                    {
                        if (areaNo == checkAreaNo[0] || areaNo == checkAreaNo[1] || areaNo == checkAreaNo[2] || areaNo == checkAreaNo[3] || areaNo == checkAreaNo[4] ||
                            areaNo == checkAreaNo[5] || areaNo == checkAreaNo[6])
                        {
                            areaNonaCheck = true;
                        }
                        else
                        {
                            areaNo = checkAreaNo[0];
                        }
                    }
                    break;
                // Checks the first ten list entries and falls back to the first one.
                case AreaModeType.FIVE_L:
                    {
                        if (areaNo == checkAreaNo[0] || areaNo == checkAreaNo[1] || areaNo == checkAreaNo[2] || areaNo == checkAreaNo[3] || areaNo == checkAreaNo[4] ||
                            areaNo == checkAreaNo[5] || areaNo == checkAreaNo[6] || areaNo == checkAreaNo[7] || areaNo == checkAreaNo[8] || areaNo == checkAreaNo[9])
                        {
                            areaNonaCheck = true;
                        }
                        else
                        {
                            areaNo = checkAreaNo[0];
                        }
                    }
                    break;
                // Checks the first ten list entries plus three constant-indexed entries, a subset
                // of the TWENTY check.
                case AreaModeType.SIX_L:
                    {
                        if (areaNo == checkAreaNo[0] || areaNo == checkAreaNo[1] || areaNo == checkAreaNo[2] || areaNo == checkAreaNo[3] || areaNo == checkAreaNo[4] ||
                            areaNo == checkAreaNo[5] || areaNo == checkAreaNo[6] || areaNo == checkAreaNo[7] || areaNo == checkAreaNo[8] || areaNo == checkAreaNo[9] ||
                            areaNo == checkAreaNo[STROKES_SWITCH_64_TAGNO] || areaNo == checkAreaNo[STROKES_SWITCH_6_TAGNO] || areaNo == checkAreaNo[STROKES_SWITCH_3A_TAGNO])
                        {
                            areaNonaCheck = true;
                        }
                        else
                        {
                            areaNo = checkAreaNo[0];
                        }
                    }
                    break;

            }
            // A mode with no case leaves areaNo untouched and returns false.
            return areaNonaCheck;
        }

        /// <summary>
        /// Returns the equipment type from the database, or -1 when the command query fails, the id
        /// is 0, or the lookup reports an error. An id of 0 short-circuits before the database
        /// call.
        /// </summary>
        public static int GetEquipmentType(int equipmentId)
        {
            CommandInfo cmdInfo;
            PermissionController.Instance.QueryCommand("EquipmentInfo", null, out cmdInfo);
            if (cmdInfo != null && cmdInfo.CommandStatus == CommandStatus.Success)
            {
                EquipmentModel equipmentModel = null;
                if (equipmentId != 0
                    && ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentId, ref equipmentModel) == ErrorNoConst.ERR_NONE)
                {
                    return equipmentModel.EquipmentType;
                }

            }

            return -1;
        }

        /// <summary>
        /// For equipment in NormalFourStream mode, the name comes from the first camera's
        /// FourStreamChName, which needs a second, camera-info command query. Other modes return
        /// EquipmentName directly. Every failed path falls through to an empty string.
        /// </summary>
        public static string GetEquipmentName(int equipmentId)
        {
            CommandInfo cmdInfo;
            PermissionController.Instance.QueryCommand("EquipmentInfo", null, out cmdInfo);
            if (cmdInfo != null && cmdInfo.CommandStatus == CommandStatus.Success)
            {
                EquipmentModel equipmentModel = null;
                if (equipmentId != 0
                    && ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentId, ref equipmentModel) == ErrorNoConst.ERR_NONE)
                {
                    if (equipmentModel.FourStreamMode == FourStreamMode.NormalFourStream)
                    {
                        CommandInfo cmdInfo2;
                        PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out cmdInfo2);
                        if (cmdInfo2.CommandStatus == CommandStatus.Success)
                        {
                            Collection<CameraModel> cameraModelList = null;
                            if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(equipmentModel.EquipmentId, ref cameraModelList) == ErrorNoConst.ERR_NONE)
                            {
                                // Index 0 is read without a count check, so the camera list
                                // returned for this equipment must be non-empty.
                                return cameraModelList[0].FourStreamChName;
                            }
                        }
                    }
                    else
                    {
                        return equipmentModel.EquipmentName;
                    }
                }

            }

            return "";
        }

        /// <summary>
        /// Returns the camera's name, or an empty string when permission, the id or the lookup
        /// fails.
        /// </summary>
        public static string GetCameraName(int cameraId)
        {
            CommandInfo cmdInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out cmdInfo);
            if (cmdInfo != null && cmdInfo.CommandStatus == CommandStatus.Success)
            {
                CameraModel cameraModel = null;
                if (cameraId != 0
                    && ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(cameraId, ref cameraModel) == ErrorNoConst.ERR_NONE)
                {
                    return cameraModel.CameraName;
                }
            }
            return "";
        }

        /// <summary>
        /// Returns the camera's channel id, or 0 when the query, the id or the lookup fails.
        /// Callers cannot tell a failure from a stored channel 0.
        /// </summary>
        public static int GetCameraCh(int cameraId)
        {
            APLog.Print(APLog.Category.TRACE, APLog.LogLevel.LogLevelTrace, "LiveMainFormIP.GetCameraCh()");

            CommandInfo cmdInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out cmdInfo);
            if (cmdInfo != null && cmdInfo.CommandStatus == CommandStatus.Success)
            {
                CameraModel cameraModel = null;
                if (cameraId != 0
                    && ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(cameraId, ref cameraModel) == ErrorNoConst.ERR_NONE)
                {
                    return cameraModel.ChannelId;
                }
            }
            return 0;
        }

        /// <summary>
        /// Same guarded lookup as the static helpers, but returns the whole CameraModel, or null on
        /// any failure. Callers must null-check the result.
        /// </summary>
        private CameraModel GetCameraInfo(int cameraId)
        {
            CommandInfo cmdInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out cmdInfo);
            if (cmdInfo != null && cmdInfo.CommandStatus == CommandStatus.Success)
            {
                CameraModel cameraModel = null;
                if (cameraId != 0
                    && ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(cameraId, ref cameraModel) == ErrorNoConst.ERR_NONE)
                {
                    return cameraModel;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the owning equipment id of a camera, or 0 on any failure. Because 0 is also
        /// treated as "no id" by GetEquipmentType and GetEquipmentName, passing this result
        /// straight to them yields their failure values.
        /// </summary>
        public static int GetEquipmentID(int cameraId)
        {
            APLog.Print(APLog.Category.TRACE, APLog.LogLevel.LogLevelTrace, "LiveMainFormIP.GetCameraCh()");

            CommandInfo cmdInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out cmdInfo);
            if (cmdInfo != null && cmdInfo.CommandStatus == CommandStatus.Success)
            {
                CameraModel cameraModel = null;
                if (cameraId != 0
                    && ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(cameraId, ref cameraModel) == ErrorNoConst.ERR_NONE)
                {
                    return cameraModel.EquipmentId;
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns the camera's PanTiltType code, or 0 on any failure. ChangeRaiseNumberOfAreaRes
        /// compares the same field against CAMERA_PLATFORM.
        /// </summary>
        public static int GetPanTiltType(int cameraId)
        {
            APLog.Print(APLog.Category.TRACE, APLog.LogLevel.LogLevelTrace, "MainForm.GetPanTiltType()");
            CommandInfo cmdInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out cmdInfo);
            if (cmdInfo != null && cmdInfo.CommandStatus == CommandStatus.Success)
            {
                CameraModel cameraModel = null;
                if (cameraId != 0
                    && ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(cameraId, ref cameraModel) == ErrorNoConst.ERR_NONE)
                {
                    return cameraModel.PanTiltType;
                }
            }
            return 0;
        }

        /**
		 * 巻戻し再生確認応答の処理。
		 * @param res 再生状態データ
		 */
        public void SetPlayStatus(SvPlayStatusReqDataRes res)
        {
            // Mode and speed are stored only for a successful response. On failure _G keeps its
            // earlier values, which PlayContinue reads later.
            if (res.result == true)
            {
                this._G._playMode = res.mode;		//再生モード:５ＦＦ；６ＲＪ
                this._G._playSpeed = res.speed;	//再生速度
            }
        }

        public void PlayContinue(int equipmentID)
        {
            // Notifications go out in a fixed order: stop all areas, send the play time, restart
            // all areas with the current PlayState, optionally send play-continue, and only then
            // mark the state as playing.
            SvPlayTimeNtyData timeData = new SvPlayTimeNtyData();

            //全窓ストップ通知
            LiveIP_Assist.WcfCtl.StopAllAreaNty(0);

            // When _playTime is null, timeData keeps the values it was constructed with, and those
            // values are sent in the play-time notification.
            if (_G._playTime != null)
            {
                //受信日時を作成
                timeData.searchTime = _G._playTime.Gmt;
                timeData.TimeZone = _G._playTime.TimeZone;

                //サマータイム情報を作成
                if (_G._playTime.Summertime == true)
                {
                    timeData.summertime = 1;
                }
                else
                {
                    timeData.summertime = 0;
                }
            }

            //ライブ再生時刻連携通知
            LiveIP_Assist.WcfCtl.PlayTimeNty(timeData.searchTime, timeData.TimeZone, timeData.summertime);

            //全窓リスタート通知
            LiveIP_Assist.WcfCtl.RestartAllAreaNty((int)_G.PlayState);

            //タイムサーチ要求を行ってライブ映像再生中に(巻戻し,コマ送り)はあとで設定する。
            if ((_G._playMode != -1) && (_G._playSpeed != -1))
            {
                //指定ｶﾒﾗを指定時刻で再生する通知
                LiveIP_Assist.WcfCtl.PlayContinueNty(equipmentID,      //装置コード
                                                 _G._playMode,     //再生モード:５ＦＦ；６ＲＪ
                                                 _G._playSpeed);    //再生速度
            }
            // Set after the restart notification, so that notification carries the state from
            // before this call rather than PlayModePlaying.
            _G.PlayState = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.PlayStateType.PlayModePlaying;
        }

        /// <summary>
        /// Handles the split-mode change response. The two flags are stored in _G first because
        /// both dispatcher lambdas below read them. MOR monitor mode is switched on here when the
        /// MOR grid is collapsed and switched off further down when it is visible. Camera
        /// capabilities are looked up on the calling thread, and toolbar and panel states are
        /// updated from the results.
        /// </summary>
        public void ChangeRaiseNumberOfAreaRes(ClChangeRaiseNumberOfAreaData data)
        {
            _G._JudgeImage = data.judgeImage;
            _G._distortionCorrectionEnable = data.disioration;

            if (_owner.MORGrid.Visibility == Visibility.Collapsed)
            {
                _owner.morControl.SetMORRRectEditMonitorMode(true);
            }
            _owner.MicSetupControlEnable(false);

            // Queued with BeginInvoke, so this block runs later on the UI thread and reads _G as
            // it is then. In single-area mode, picture save and print follow _JudgeImage, but only
            // when PRINT permission is granted; without it they keep their previous state. In
            // multi-area mode both are always disabled.
            _owner.Dispatcher.BeginInvoke(new System.Action(() =>
            {
                if (this._G._areaMode == AreaModeType.ONE)
                {
                    //印刷制御
                    if (PermissionController.Instance.QueryCommandCategory(CommandCategory.PRINT))
                    {
                        //画像保存可否状態が有効
                        if (_G._JudgeImage)
                        {
                            //ツールバーの操作
                            _owner.ToolbarPicturePreservation.IsEnabled = true;
                            _owner.ToolbarPrint.IsEnabled = true;
                        }
                        else
                        {
                            //ツールバーの操作
                            _owner.ToolbarPicturePreservation.IsEnabled = false;
                            _owner.ToolbarPrint.IsEnabled = false;
                        }
                    }

                    // Enhancement is enabled only in single-area mode with _JudgeImage set, and
                    // only when the ImageQuality option is installed. Without the option it is
                    // never touched.
                    if (ConstantManager.OptionList.Contains(OptionFunction.ImageQuality))
                    {
                        //エンハンスメントの操作可否
                        if (_G._JudgeImage)
                        {
                            _owner.commonControl.ChangeEnhancementEnable(true, _G._areaMode, _G._selectArea);
                        }
                        else
                        {
                            _owner.commonControl.ChangeEnhancementEnable(false, _G._areaMode, _G._selectArea);
                        }
                    }

                }
                else
                {
                    //ツールバーの操作
                    _owner.ToolbarPicturePreservation.IsEnabled = false;
                    _owner.ToolbarPrint.IsEnabled = false;

                    if (ConstantManager.OptionList.Contains(OptionFunction.ImageQuality))
                    {
                        //エンハンスメントの操作可否
                        _owner.commonControl.ChangeEnhancementEnable(false, _G._areaMode, _G._selectArea);
                    }
                }


                int screenCnt = AreaModeToScreenCnt(this._G._areaMode);

            }));

            //------------------------------------------------------------------------------------
            //広角系操作可否
            //------------------------------------------------------------------------------------
            CommandInfo cmdInfo;
            // The database query runs before the second dispatch, so the lambda captures the final
            // fishEyeFunction value. Both capability flags stay false when permission fails, the
            // selected area has camera id 0, or the camera cannot be read. _G._selectArea must be
            // a valid index into _G._areaInfo.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out cmdInfo);
            CameraModel cameraModel = null;
            bool fishEyeFunction = false;
            bool wiperFunction = false;
            if (cmdInfo != null
                && _G._areaInfo[_G._selectArea].imageInfo.cameraID != 0 && cmdInfo.CommandStatus == CommandStatus.Success)
            {
                ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(_G._areaInfo[_G._selectArea].imageInfo.cameraID, ref cameraModel);
                if (cameraModel != null)
                {
                    // Fish-eye capability is decided from the camera's catalog name and version,
                    // not from its icon type. The icon check is applied separately in the lambda.
                    fishEyeFunction = CapabilityInfoCommon.CheckFishEyeFunction(cameraModel.DispCatalogName, cameraModel.VersionNo);

                    // Wiper support depends on the equipment type. A monitoring camera qualifies
                    // only when mounted on a camera platform, a MIC output camera is checked by
                    // catalog and version, and any other type leaves wiperFunction false.
                    if (_G._areaInfo[_G._selectArea].imageInfo.equipmentType == (int)EquipmentType.MONITORING_CAMERA)
                    {
                        if (cameraModel.PanTiltType == (int)PanTiltType.CAMERA_PLATFORM)
                        {
                            wiperFunction = true;
                        }
                    }
                    else if (_G._areaInfo[_G._selectArea].imageInfo.equipmentType == (int)EquipmentType.MIC_OUTPUT)
                    {
                        wiperFunction = CapabilityInfoCommon.CheckWiperFunction(cameraModel.DispCatalogName, cameraModel.VersionNo);
                    }
                }
            }

            // The fish-eye button is enabled only when all conditions hold together: image
            // judgment allowed, icon type one of the four listed strings, fish-eye capability,
            // distortion correction enabled, CONTROL permission, and _pcMorCheckFlag cleared.
            // Otherwise it is disabled.
            _owner.Dispatcher.BeginInvoke(new System.Action(() =>
            {
                //魚眼マーク
                if (_G._JudgeImage &&
                       (_G._areaInfo[_G._selectArea].imageInfo.iconType == "ND400"
                       || _G._areaInfo[_G._selectArea].imageInfo.iconType == "NV200"
                       || _G._areaInfo[_G._selectArea].imageInfo.iconType == "FishEyeCamera"
                       || _G._areaInfo[_G._selectArea].imageInfo.iconType == "NX400")
                       && fishEyeFunction
                       && _G._distortionCorrectionEnable && PermissionController.Instance.QueryCommandCategory(CommandCategory.CONTROL)
                       && !_G._pcMorCheckFlag
                   )
                {
                    _owner.ToolbarFishEyeButton.IsEnabled = true;
                }
                else
                {
                    _owner.ToolbarFishEyeButton.IsEnabled = false;
                }
            }));



            // Both cropping buttons are disabled on every response, whatever the new mode.
            _owner.ToolbarCropping01.IsEnabled = false;
            _owner.ToolbarCropping05.IsEnabled = false;

            if (this._owner.MORGrid.Visibility == Visibility.Visible)
            {
                this._owner.morControl.SetMORRRectEditMonitorMode(false);
            }

            //分割/タンデム/フレーム切り替え時、ワイパー操作可否処理をMainControlから移動
            if (wiperFunction)
            {
                // Wiper and privacy panels are exclusive. When wipers apply, privacy is hidden;
                // otherwise the wiper panel is collapsed and SetPrivacyModeVisible decides privacy
                // visibility.
                _owner.wiperPanel.Visibility = Visibility.Visible;
                _owner.privacyPanel.Visibility = Visibility.Collapsed;
            }
            else
            {
                _owner.wiperPanel.Visibility = Visibility.Collapsed;
                SetPrivacyModeVisible();
            }


            //ライブ本体操作画面 カメラ操作欄のプリセット関連のボタンが転倒時・方向補正時の条件も考慮し、ｶﾒﾗ操作欄に反映
            _owner.cameraControl.SetPresetControl(
                    _G._areaInfo[_G._selectArea]
                    );
        }

        /// <summary>
        /// Sends the split-mode change with a background area number. Single-area mode always sends
        /// 0, and any other mode sends the caller's selectArea unchanged.
        /// </summary>
        public void ChangeRaiseNumberOfArea(AreaModeType areaMode, int selectArea)
        {
            int backgroundAreaNo = -1;
            if (areaMode == AreaModeType.ONE)
            {
                backgroundAreaNo = 0;
            }
            else
            {
                backgroundAreaNo = selectArea;
            }

            LiveIP_Assist.WcfCtl.ChangeRaiseNumberOfAreaNty(
                (int)areaMode,      //分割モード
                backgroundAreaNo);

        }

        /// <summary>
        /// Asks the server for the distortion-correction state of the selected area, using area 0
        /// in single-area mode. The answer is cached in _G._distortionCorrectionEnable, which the
        /// fish-eye button check in ChangeRaiseNumberOfAreaRes reads, and is also returned.
        /// </summary>
        public bool GetSelectAreaDistortionCorrectionEnable()
        {
            APLog.Print("MainForm", APLog.LogLevel.LogLevelTrace, "GetSelectAreaDistortionCorrectionEnable()");
            int statusAreaNo = _G._selectArea;

            //1分割の場合、0番ｴﾘｱの方向補正状態を確認する。
            if (_G._areaMode == AreaModeType.ONE)
            {
                statusAreaNo = 0;
            }
            _G._distortionCorrectionEnable = LiveIP_Assist.WcfCtl.DistortionCorrectionReq((int)_G._areaMode, statusAreaNo);

            return _G._distortionCorrectionEnable;
        }

    }
}
