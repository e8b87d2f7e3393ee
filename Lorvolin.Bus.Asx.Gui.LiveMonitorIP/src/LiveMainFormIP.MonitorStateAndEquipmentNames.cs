/*
 * Builds and switches what a live-monitor form shows, and fetches equipment and camera details
 * only when the user's permissions allow it. SetSeqImageInfoDictionary turns each camera group of
 * _sequenceListMenuItem into an array of tile descriptors stored in SeqImageInfoDictionary, keyed
 * by the group's position. imageInfoSet fills one descriptor from the parallel arrays of a
 * GroupListMenuItem. ChangeMonitaState stores the new state in _monitaStateType, then sets menu
 * visibility and the uiaImageArea layout, with alarm state taking its layout from
 * AutoLiveScreenCount capped by _liveMaxScreenNumber. The name, type and channel helpers ask
 * PermissionController first and fall back to -1, "" or 0 when permission or lookup fails.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Equipments;
using OptionFunction = Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    public partial class LiveMainFormIP : Form
    {
        #region メソッド(private)

        #region Group/Sequenceの更新
        /// <summary>
        /// シーケンスの設定、前回シーケンスのクリア
        /// </summary>
        private void SetSeqImageInfoDictionary()
        {

            // Cleared first so that entries from an earlier sequence list don't linger and each
            // index i below is added once.
            SeqImageInfoDictionary.Clear();
            // One dictionary entry per sequence group; the group's position i becomes its key, so
            // keys run from 0 to Count-1.
            for (int i = 0; i < _sequenceListMenuItem.SeqCameraGroupData.Count; i++)
            {
                // ii walks the array in step with the foreach, giving one slot per camera entry,
                // in the group's enumeration order.
                int ii = 0;
                // The array is sized to the group's camera count and filled in place. Fields not
                // assigned below, such as getTarget when there is no camera, keep the values the
                // fresh slot starts with.
                ImageAreaUC.ImageInfo[] ImageInfo = new ImageAreaUC.ImageInfo[_sequenceListMenuItem.SeqCameraGroupData[i].CameraGroupData.Count];
                foreach (var item in _sequenceListMenuItem.SeqCameraGroupData[i].CameraGroupData)
                {
                    ImageInfo[ii].equipmentID = item.EquipmentId;
                    ImageInfo[ii].cameraID = item.CameraId;
                    ImageInfo[ii].cameraCH = item.ChannelId;
                    ImageInfo[ii].cameraName = item.CameraName;
                    ImageInfo[ii].type = COMMAND_TYPE_LIVE;
                    // An EquipmentId of 0 is treated as "no equipment", so name, type and icon get
                    // empty or zero values without any remote lookup.
                    if (item.EquipmentId != 0)
                    {
                        EquipmentModel equipmentModel = null;
                        // As with the camera lookup below, name and type are filled only when the
                        // lookup succeeds; otherwise they are left empty.
                        if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(item.EquipmentId, ref equipmentModel) == 0)
                        {
                            ImageInfo[ii].equipmentName = equipmentModel.EquipmentName;
                            ImageInfo[ii].equipmentType = equipmentModel.EquipmentType;
                        }
                        else
                        {
                            ImageInfo[ii].equipmentName = "";
                            ImageInfo[ii].equipmentType = 0;
                        }
                        // The icon type comes from EquipmentManager whether or not the ASDB lookup
                        // above succeeded.
                        ImageInfo[ii].iconType = EquipmentManager.Instance.GetInfo(item.EquipmentId, "IconType", null);

                    }
                    else
                    {
                        ImageInfo[ii].equipmentName = "";
                        ImageInfo[ii].equipmentType = 0;
                        ImageInfo[ii].iconType = "";
                    }
                    // getTarget is set only when the camera ID is non-zero and the ASDB lookup
                    // returns 0. A failed lookup leaves the slot's earlier value with no fallback
                    // assigned.
                    if (ImageInfo[ii].cameraID != 0)
                    {
                        CameraModel cameraModel = null;
                        if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(ImageInfo[ii].cameraID, ref cameraModel) == 0)
                        {
                            ImageInfo[ii].getTarget = cameraModel.GetTarget;
                        }
                    }

                    ii++;
                }
                // The array is stored only after every camera entry of group i has been filled.
                SeqImageInfoDictionary.Add(i, ImageInfo);
            }
        }
        #endregion

        #region メインメニュFormのメソッド定義
        /// <summary>
        /// グループメニューの全チェックを解除
        /// </summary>
        private void ClearsCheckingOfGroupMenu()
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "LiveMainFormIP.ClearsCheckingOfGroupMnue()");

            // The cast requires every drop-down entry to be a ToolStripMenuItem. Any other item
            // type, such as a separator, fails with InvalidCastException.
            foreach (var item in mnuGroupChangToolStripMenuItem.DropDownItems)
            {
                ((ToolStripMenuItem)item).Checked = false;
            }
        }
        /// <summary>
        /// シーケンスメニューの全チェックを解除
        /// </summary>
        private void ClearsCheckingOfGroupSequence()
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "LiveMainFormIP.ClearsCheckingOfGroupSequence()");

            // This loop has the same cast rule as the group menu: every entry of the sequence
            // drop-down must be a ToolStripMenuItem.
            foreach (var item in mnuSequenceChangToolStripMenuItem.DropDownItems)
            {
                ((ToolStripMenuItem)item).Checked = false;
            }
        }
        /// <summary>
        /// モニタ状態の変更
        /// </summary>
        /// <param name="monitaStateType">モニタモード</param>
        private void ChangeMonitaState(MonitaStateType monitaStateType)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "LiveMainFormIP.ChageMonitaState()");

            // The state is stored before the switch because the NothingState check inside the
            // first case reads the field, not the parameter. A state with no matching case only
            // updates the field and leaves menus and layout as they were.
            _monitaStateType = monitaStateType;

            switch (_monitaStateType)
            {
                case MonitaStateType.NothingState:
                case MonitaStateType.GroupState:
                case MonitaStateType.SequenceState:

                    //通常モードの時は、グループメニュー等はVisibleをtrueにする
                    mnuGroupChangToolStripMenuItem.Visible = true;
                    mnuSequenceChangToolStripMenuItem.Visible = true;
                    mnuSequenceStartStopToolStripMenuItem.Visible = true;
                    mnuInfomationToolStripMenuItem.Visible = true;
                    mnuInfomationGroupToolStripMenuItem.Visible = true;
                    mnuInfomationCameraToolStripMenuItem.Visible = true;
                    mnuAlarmModeCancelToolStripMenuItem.Visible = false;
                    mnuAllScreenClearToolStripMenuItem.Visible = true;
                    // The AVMD menu is shown only when the option is licensed. Otherwise its
                    // visibility is left untouched here, so it stays hidden if an earlier alarm
                    // state hid it.
                    if (ConstantManager.OptionList.Contains(OptionFunction.AnalyticsVidonDetection))
                    {
                        mnuAvmdInfo.Visible = true;
                    }

                    uiaImageArea.AlarmMode = false; // アラーム対象外
                    // Only NothingState resets selection and layout to a single tile; GroupState
                    // and SequenceState keep whatever layout is current.
                    if (_monitaStateType == MonitaStateType.NothingState)
                    {
                        // メインメニューのMode変更の場合は、一番最初に表示する必要有り(Noするとｴﾗｰに)
                        uiaImageArea.SelectPositon = 0; // 選択位置
                        uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.OneMode;
                    }
                    break;
                case MonitaStateType.AlarmState:

                    //アラームモードの時は、グループメニュー等はVisibleをfalseにする
                    mnuGroupChangToolStripMenuItem.Visible = false;
                    mnuSequenceChangToolStripMenuItem.Visible = false;
                    mnuSequenceStartStopToolStripMenuItem.Visible = false;
                    mnuInfomationToolStripMenuItem.Visible = false;
                    mnuInfomationGroupToolStripMenuItem.Visible = false;
                    mnuInfomationCameraToolStripMenuItem.Visible = false;
                    mnuAlarmModeCancelToolStripMenuItem.Visible = true;
                    mnuAllScreenClearToolStripMenuItem.Visible = false;
                    mnuAvmdInfo.Visible = false;

                    // The image area is cleared before alarm mode is turned on, so tiles from the
                    // normal mode don't carry over into alarm display.
                    uiaImageArea.Clear();
                    mnuInfomationCameraToolStripMenuItem.Checked = true;
                    uiaImageArea.AlarmMode = true;
                    uiaImageArea.SelectPositon = 0; // 選択位置

                    // ■ライブ切替（画面数）によるモード
                    int liveCount = _systemSettingModel.AutoLiveScreenCount;
                    // chgno is the tile count drawn from liveCount. Values of 100 or more are
                    // reduced to their hundreds digit, for example 402 gives 4 and 601 gives 6.
                    // Values below 100 are used as they are, for example 16 stays 16.
                    int chgno;

                    // 103 and 203 are forced to 3, since integer division would give 1 or 2.
                    if (liveCount == 103 || liveCount == 203) {

                        chgno = 3;

                    } else if (liveCount >= 100) {

                        chgno = liveCount / 100;

                    } else {

                        chgno = liveCount;

                    }

                    // If the maximum screen number does not exceed chgno, liveCount is replaced by
                    // the maximum itself, so that maximum must be one of the cases below. For
                    // example, max 4 with liveCount 9 gives FourMode. Max 16 with liveCount 402
                    // keeps 402 and gives FourBMode. With max 4, 103 becomes 301 (ThreeAMode). 104
                    // has chgno 1, so max 1 gives OneMode and anything larger gives 302.
                    if (_liveMaxScreenNumber <= chgno) {

                        liveCount = _liveMaxScreenNumber;

                    } else if (liveCount == 103) {

                        liveCount = 301;

                    } else if (liveCount == 104) {

                        liveCount = 302;

                    }

                    // Each accepted value maps to exactly one AreaModeType. 25 and 49 also depend
                    // on _LiveMonitorIPIdx. Any value without a case, such as 8 or 102, reaches
                    // the default and throws.
                    switch (liveCount) {

                        case 1:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.OneMode; /// 1       
                            break;
                        case 201:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.TwoAMode;  
                            break;
                        case 202:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.TwoBMode;/// 2
                            break;
                        case 301:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.ThreeAMode;
                            break;
                        case 302:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.ThreeBMode;   
                            break;
                        case 303:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.ThreeCMode;   
                            break;
                        case 4:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourMode; /// 4      
                            break;
                        case 401:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourAMode;/// 4      
                            break;
                        case 402:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourBMode;/// 4      
                            break;
                        case 403:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourCMode;    
                            break;
                        case 404:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourDMode;    
                            break;
                        case 405:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourEMode;    
                            break;
                        case 5:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FiveMode; /// 5 
                            break;
                        case 6:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.SixMode; // 6
                            break;
                        case 601:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.SixAMode;
                            break;
                        case 602:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.SixBMode;
                            break;
                        case 603:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.SixCMode;
                            break;
                        case 7:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.SevenMode;/// 7
                            break;
                        case 701:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.SevenAMode;/// 7
                            break;
                        case 9:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.NineMode; /// 9         
                            break;
                        case 999:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.NineEtcMode; /// その他ﾀｲﾌﾟ
                            break;
                        case 10:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.TenMode; /// 10      
                            break;
                        case 13:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.ThirteenMode; /// 13       
                            break;
                        case 16:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.SixteenMode; /// 16       
                            break;
                        case 25:
                            // For 25, indexes 1, 2 and 3 pick SixAMode, SixBMode or FourAMode; any
                            // other index falls back to NineEtcMode.
                            switch (_LiveMonitorIPIdx) {
                                case 1:
                                    uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.SixAMode;
                                    break;
                                case 2:
                                    uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.SixBMode;
                                    break;
                                case 3:
                                    uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.FourAMode;
                                    break;
                                default:
                                    uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.NineEtcMode;
                                    break;
                            }
                            break;
                        case 36:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.NineEtcMode;
                            break;
                        case 49:
                            // For 49, indexes 1, 2 and 3 pick TwelveAMode, TwelveBMode or
                            // NineEtcMode; any other index falls back to SixteenMode.
                            switch (_LiveMonitorIPIdx) {
                                case 1:
                                    uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.TwelveAMode;
                                    break;
                                case 2:
                                    uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.TwelveBMode;
                                    break;
                                case 3:
                                    uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.NineEtcMode;
                                    break;
                                default:
                                    uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.SixteenMode;
                                    break;
                            }
                            break;
                        case 64:
                            uiaImageArea.AreaMode = ImageAreaUC.AreaModeType.SixteenMode;
                            break;
                        default:
                            // The exception is not caught in this method, so it leaves
                            // ChangeMonitaState after the menus, Clear and AlarmMode have already
                            // been changed.
                            throw new Exception("ライブ自動切替時同時表示画数が不正です");
                    }

                    break;
            }

        }
        #endregion

        #region IGroupFormのメソッド定義
        /// <summary>
        /// 機器種別取得
        /// </summary>
        /// <param name="equipmentId"></param>
        /// <returns></returns>
        private int GetEquipmentType(int equipmentId)
        {
            CommandInfo commandInfo;
            // Permission is judged from the returned commandInfo and its status, not from the bool
            // result.
            bool ret = PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out commandInfo);

            // 機器情報取得権限有り
            if (commandInfo != null && commandInfo.CommandStatus == CommandStatus.Valid)
            {
                EquipmentModel EquipmentModel = null;
                // An equipmentId of 0 skips the remote lookup and goes straight to the fallback.
                if ((equipmentId != 0) && (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentId, ref EquipmentModel) == 0))
                {
                    return EquipmentModel.EquipmentType;
                }
            }
            // -1 covers a missing permission, equipmentId 0 and a failed lookup alike, so callers
            // can't tell these apart.
            return -1;
        }
        /// <summary>
        /// 機器名称取得
        /// </summary>
        /// <param name="equipmentId"></param>
        /// <returns></returns>
        private string GetEquipmentName(int equipmentId)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "LiveMainFormIP.GetEquipmentName()");

            CommandInfo commandInfo;
            // Same permission check as GetEquipmentType, using the equipment-info command.
            bool ret = PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out commandInfo);

            // 機器情報取得権限有り
            if (commandInfo != null && commandInfo.CommandStatus == CommandStatus.Valid)
            {
                EquipmentModel EquipmentModel = null;
                // Unlike GetEquipmentType, there is no check for 0 here, so an ID of 0 is passed
                // to the remote lookup.
                if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentId, ref EquipmentModel) == 0)
                {
                    return EquipmentModel.EquipmentName;
                }
            }
            // An empty string is returned both without permission and when the lookup fails.
            return "";
        }
        /// <summary>
        /// カメラ名称取得
        /// </summary>
        /// <param name="cameraId"></param>
        /// <returns></returns>
        private string GetCameraName(int cameraId)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "LiveMainFormIP.GetCameraName()");

            CommandInfo commandInfo;
            // Camera name and channel are gated by the camera-info command, not the equipment-info
            // command used above.
            bool ret = PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commandInfo);

            // カメラ情報取得権限有り
            if (commandInfo != null && commandInfo.CommandStatus == CommandStatus.Valid)
            {
                CameraModel CameraModel = null;
                // A cameraId of 0 or a non-zero return from GetCameraInfo leads to the
                // empty-string fallback.
                if ((cameraId != 0) && (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(cameraId, ref CameraModel) == 0))
                {
                    return CameraModel.CameraName;
                }
            }
            return "";
        }
        /// <summary>
        /// カメラチャンネル取得
        /// </summary>
        /// <param name="cameraId"></param>
        /// <returns></returns>
        private int GetCameraCh(int cameraId)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "LiveMainFormIP.GetCameraCh()");

            CommandInfo commandInfo;
            bool ret = PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commandInfo);

            // カメラ情報取得権限有り
            if (commandInfo != null && commandInfo.CommandStatus == CommandStatus.Valid)
            {
                CameraModel CameraModel = null;
                // Uses the same checks as GetCameraName but returns the camera's ChannelId.
                if ((cameraId != 0) && (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(cameraId, ref CameraModel) == 0))
                {
                    return CameraModel.ChannelId;
                }
            }
            // 0 is returned for a missing permission, cameraId 0 and a failed lookup.
            return 0;
        }
        #endregion

        #region 人物検象機能
        /// <summary>
        /// システムが人物検象サーバをもっているかのチェック
        /// </summary>
        private bool CheckParticularPersonServer()
        {
            // The result stays false if the equipment list can't be fetched or no entry qualifies.
            bool retVal = false;
            Collection<EquipmentModel> equipmentModelCol = new Collection<EquipmentModel>();
            if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentList(ref equipmentModelCol) == 0)
            {
                foreach (var item in equipmentModelCol)
                {
                    // Only entries with EquipmentType 4 are checked further, through a second
                    // remote call each.
                    if (item.EquipmentType == 4)
                    {
                        List<string> fmIpList = null;
                        int piPort = 0;
                        string wsPath = null;

                        // The return value of this call is not checked. piPort starts at 0, so a
                        // call that leaves it unset counts as having no server.
                        ASDBRemoteObjectManager.Instance.ASDB.GetFMServerNodeList(item.EquipmentId, ref fmIpList, ref piPort, ref wsPath);
                        if (piPort != 0)
                        {
                            retVal = true;
                            // The scan stops at the first type-4 entry with a non-zero port.
                            break;
                        }

                    }
                }

            }
            return retVal;
        }
        #endregion

        /// <summary>
        /// Copies entry orgIdx of groupListItem's parallel arrays into slot cpyIdx. Both indexes
        /// must be in range: orgIdx for every array of the group item, and cpyIdx for imageInfo.
        /// Names and types are taken from the group item as they are, with no ASDB lookup, and
        /// getTarget is not touched.
        /// </summary>
        private void imageInfoSet(ref ImageAreaUC.ImageInfo[] imageInfo, int cpyIdx, ref GroupListMenuItem groupListItem, int orgIdx)
        {
            imageInfo[cpyIdx].equipmentID = groupListItem.EquipmentId[orgIdx];
            imageInfo[cpyIdx].equipmentName = groupListItem.EquipmentName[orgIdx];
            imageInfo[cpyIdx].equipmentType = groupListItem.EquipmentType[orgIdx];
            imageInfo[cpyIdx].cameraID = groupListItem.CameraId[orgIdx];
            imageInfo[cpyIdx].cameraCH = groupListItem.CameraCh[orgIdx];
            imageInfo[cpyIdx].cameraName = groupListItem.CameraName[orgIdx];
            imageInfo[cpyIdx].type = COMMAND_TYPE_LIVE;

            // The icon rule matches SetSeqImageInfoDictionary: an empty icon for equipment ID 0,
            // otherwise the IconType from EquipmentManager.
            if (groupListItem.EquipmentId[orgIdx] == 0)
            {
                imageInfo[cpyIdx].iconType = "";
            }
            else
            {
                imageInfo[cpyIdx].iconType = EquipmentManager.Instance.GetInfo(groupListItem.EquipmentId[orgIdx], "IconType", null);
            }
        }
        #endregion

    }
}
