/*
 * Event handlers for the 4K full-screen live and sequence form. On Shown, the handler stacks
 * whichever alarm, trouble and licence popup forms exist at the bottom-right corner. On the
 * WorkStationS lineup it then restores the configured start-up state, either a camera-group live
 * layout or a sequence, before sending the initial display settings to every image process through
 * allIP_SendMessage. Escape, Alt+F4 and the close menu item do not close this form themselves:
 * each finds the main window by the title in _mainFromName and sends it WM_FULL_C_CLOSE.
 * FormClosing may ask for confirmation and tells the image processes to report play time and
 * close. FormClosed stops the timers and the HTTP listener, releases the shared memory view and
 * then raises FormClosedBefore.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.HttpCommandLib;
using Lorvolin.Bus.Asx.FW.SystemManagementLib;
using Lorvolin.Bus.Asx.FW.Account;
using Camera = Lorvolin.Bus.Asx.Logic.AsDB.Camera;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    ///////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// 4K対応　FullScreenForm
    /// </summary>
    /// <remarks>
    /// ライブ・シーケンスフルスクリーン画面クラス
    /// </remarks>
    public partial class FullScreenForm_4K : FullScreenFormBase
    {
        #region メソッド


        #region フルスクリーンフォーム表示後
        /// <summary>
        /// フルスクリーンフォーム表示後
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FullScreenForm_Shown(object sender, EventArgs e)
        {
            // popup message
            popupMsgSendToBack();
            // Every handler in this class logs at Debug7 under the "FullScreenForm" tag, so these
            // entries show the order in which the form events fired.
            APLog.Print(
            "FullScreenForm",
            APLog.LogLevel.Debug7,
            "FullScreenForm_Shown()");

            // 表示モードがワークステーションSの場合
            if (ConstantManager.Lineup == ConstantManager.LineupConstants.WorkStationS)
            {
                // Maximizing happens before the popup positions below are computed, and those
                // positions are all derived from this.Width and this.Height.
                this.WindowState = FormWindowState.Maximized;
            }

            // 4K対応
            if ((null != _fullScreenAlarmPopupMessageForm) && 
                (null != _fullScreenTroublePopupMessageForm) &&
                (null != _fullScreenLicenceRegistPopupMessageForm))
            {
                // PopupMsgTopState chooses the stacking order: when true the alarm popup sits
                // above the trouble popup, otherwise the trouble popup sits above the alarm popup,
                // and the licence popup is at the bottom in both cases. Each popup's X is 552
                // pixels left of the form's right edge. Its Y is the form height minus the sum of
                // its own height and the heights of every popup below it.
                if (MainForm_4K.MainFormInstance.PopupMsgTopState)
                {
                    // Worked example: with a form height of 2160 and popup heights alarm 100,
                    // trouble 120 and licence 80, alarm gets Y = 2160 - 300 = 1860, trouble gets
                    // 2160 - 200 = 1960 and licence gets 2160 - 80 = 2080, so the three touch with
                    // no gap.
                    _fullScreenAlarmPopupMessageForm.Location = new System.Drawing.Point(this.Width - 552, this.Height - (_fullScreenLicenceRegistPopupMessageForm.Height + _fullScreenTroublePopupMessageForm.Height + _fullScreenAlarmPopupMessageForm.Height));
                    _fullScreenTroublePopupMessageForm.Location = new System.Drawing.Point(this.Width - 552, this.Height - (_fullScreenLicenceRegistPopupMessageForm.Height + _fullScreenTroublePopupMessageForm.Height));
                    _fullScreenLicenceRegistPopupMessageForm.Location = new System.Drawing.Point(this.Width - 552, this.Height - _fullScreenLicenceRegistPopupMessageForm.Height);
                }
                else
                {
                    // Same stack with the trouble popup on top: trouble's Y subtracts all three
                    // heights and alarm's subtracts alarm plus licence.
                    _fullScreenTroublePopupMessageForm.Location = new System.Drawing.Point(this.Width - 552, this.Height - (_fullScreenLicenceRegistPopupMessageForm.Height + _fullScreenAlarmPopupMessageForm.Height + _fullScreenTroublePopupMessageForm.Height));
                    _fullScreenAlarmPopupMessageForm.Location = new System.Drawing.Point(this.Width - 552, this.Height - (_fullScreenLicenceRegistPopupMessageForm.Height + _fullScreenAlarmPopupMessageForm.Height));
                    _fullScreenLicenceRegistPopupMessageForm.Location = new System.Drawing.Point(this.Width - 552, this.Height - _fullScreenLicenceRegistPopupMessageForm.Height);
                }
            }
            else if ((null != _fullScreenAlarmPopupMessageForm) &&
                (null != _fullScreenTroublePopupMessageForm) &&
                (null == _fullScreenLicenceRegistPopupMessageForm))
            {
                // With no licence form, only alarm and trouble are stacked, and the bottom one
                // sits flush with the form's lower edge; the order again follows PopupMsgTopState.
                if (MainForm_4K.MainFormInstance.PopupMsgTopState)
                {
                    _fullScreenAlarmPopupMessageForm.Location = new System.Drawing.Point(this.Width - 552, this.Height - (_fullScreenTroublePopupMessageForm.Height + _fullScreenAlarmPopupMessageForm.Height));
                    _fullScreenTroublePopupMessageForm.Location = new System.Drawing.Point(this.Width - 552, this.Height - _fullScreenTroublePopupMessageForm.Height);
                }
                else
                {
                    _fullScreenTroublePopupMessageForm.Location = new System.Drawing.Point(this.Width - 552, this.Height - (_fullScreenAlarmPopupMessageForm.Height + _fullScreenTroublePopupMessageForm.Height));
                    _fullScreenAlarmPopupMessageForm.Location = new System.Drawing.Point(this.Width - 552, this.Height - _fullScreenAlarmPopupMessageForm.Height);
                }
            }
            else if ((null != _fullScreenAlarmPopupMessageForm) &&
                (null == _fullScreenTroublePopupMessageForm) &&
                (null != _fullScreenLicenceRegistPopupMessageForm))
            {
                // With no trouble form, the order flag is not consulted, and the alarm popup
                // always sits directly above the licence popup.
                _fullScreenAlarmPopupMessageForm.Location = new System.Drawing.Point(this.Width - 552, this.Height - (_fullScreenLicenceRegistPopupMessageForm.Height + _fullScreenAlarmPopupMessageForm.Height));
                _fullScreenLicenceRegistPopupMessageForm.Location = new System.Drawing.Point(this.Width - 552, this.Height - _fullScreenLicenceRegistPopupMessageForm.Height);
            }
            else if ((null == _fullScreenAlarmPopupMessageForm) &&
                (null != _fullScreenTroublePopupMessageForm) &&
                (null != _fullScreenLicenceRegistPopupMessageForm))
            {
                // With no alarm form, the trouble popup sits directly above the licence popup,
                // again without consulting the order flag.
                _fullScreenTroublePopupMessageForm.Location = new System.Drawing.Point(this.Width - 552, this.Height - (_fullScreenLicenceRegistPopupMessageForm.Height + _fullScreenTroublePopupMessageForm.Height));
                _fullScreenLicenceRegistPopupMessageForm.Location = new System.Drawing.Point(this.Width - 552, this.Height - _fullScreenLicenceRegistPopupMessageForm.Height);
            }
            else if (_displayAlarmMessageState)
            {
                // Reached only when at most one of the three popup forms exists. The display-state
                // flags, checked in alarm, trouble, licence order, decide which single popup is
                // placed flush in the corner. The null check skips placement when a flag is set
                // but its form is absent.
                if (null != _fullScreenAlarmPopupMessageForm)
                {
                    _fullScreenAlarmPopupMessageForm.Location = new System.Drawing.Point(this.Width - 552, this.Height - _fullScreenAlarmPopupMessageForm.Height);
                }
            }
            else if (_displayTroubleMessageState)
            {
                // Checked only when the alarm display flag is false.
                if (null != _fullScreenTroublePopupMessageForm)
                {
                    _fullScreenTroublePopupMessageForm.Location = new System.Drawing.Point(this.Width - 552, this.Height - _fullScreenTroublePopupMessageForm.Height);
                }
            }
            else if (_displayLicenceRegistMessageState)
            {
                // Checked only when both the alarm and trouble display flags are false.
                if (null != _fullScreenLicenceRegistPopupMessageForm)
                {
                    _fullScreenLicenceRegistPopupMessageForm.Location = new System.Drawing.Point(this.Width - 552, this.Height - _fullScreenLicenceRegistPopupMessageForm.Height);
                }
            }

            // The whole start-up restore below runs only on the WorkStationS lineup. Other lineups
            // take the else branch, which hides the exit menu item and starts status polling
            // instead.
            if ((ConstantManager.Lineup == ConstantManager.LineupConstants.WorkStationS))
            {
                // 終了ボタン非表示（viewalto対応）
                mnuCloseToolStripMenuItem.Visible = false;
                // シーケンス間隔
                _seqInterval = _systemSettingModel.SequenceInterval;

                // HTTPリスナ稼動中
                if (SettingData.Instance.HttpCommand && this.hclHttpCommand.ListeningPort != 0)
                {
                    // The listener is started only when HTTP commands are enabled, a listening
                    // port is configured, and _isListeningPort is also true. FormClosed stops it
                    // without checking _isListeningPort.
                    if (_isListeningPort)
                    {
                        // Start is called on the component placed on this form, so HTTP commands
                        // begin to be accepted only once the form has been shown.
                        this.hclHttpCommand.Start();
                    }
                }

                // 起動時の状態に合わせ、画面を移行する
                switch (_systemSettingModel.StartMonitorStatus)
                {
                    // ライブ
                    case 0:
                        // StartMonitorStatus 0 restores a live layout for camera group
                        // StartGroupSeq. A StartGroupSeq of 0 skips the restore and leaves the
                        // current layout.
                        if (0 != _systemSettingModel.StartGroupSeq)
                        {
                            // カメラグループを取得する
                            CommandInfo commandInfoGrp;
                            // The camera-group command is obtained through PermissionController.
                            // If it comes back null or with a status other than Normal, the live
                            // restore is skipped without any message.
                            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAGROUP, null, out commandInfoGrp);
                            if ((null != commandInfoGrp) && (CommandStatus.Normal == commandInfoGrp.CommandStatus))
                            {
                                // The returned command object is cast to ICameraGroup;
                                // GetGroupList returning 0 means the list was read, and any other
                                // value skips the restore.
                                ICameraGroup aCamGrp = (ICameraGroup)commandInfoGrp.Command;
                                Collection<CameraGroupModel> getGrpList = new Collection<CameraGroupModel>();

                                // カメラグループマスタから各カメラグループの情報を取得する
                                int ret = aCamGrp.GetGroupList(out getGrpList);

                                // カメラグループマスタから情報取得成功時
                                if (0 == ret)
                                {
                                    // 取得した各カメラグループ情報ループ
                                    foreach (CameraGroupModel grpData in getGrpList)
                                    {
                                        // Each group whose GroupSeq equals StartGroupSeq is
                                        // applied. There is no break after a successful apply, so
                                        // if several entries matched, each would be applied in
                                        // turn and the last one would win.
                                        if (_systemSettingModel.StartGroupSeq.Equals(grpData.GroupSeq))
                                        {
                                            // 分割数
                                            int cntmode = grpData.ScreenCount;
                                            // Screen counts 301 and 302 are folded to 3 only for
                                            // the licence check below. The unchanged
                                            // grpData.ScreenCount is still what gets passed to
                                            // ScreenCntToAreaMode, GetAreaNo and
                                            // fullAreaNoToGroupLayoutNo.
                                            if ((cntmode == 301) ||
                                                (cntmode == 302))
                                            {
                                                cntmode = 3;
                                            }

                                            // Layouts with more than 16 areas require the
                                            // MULTIPLE_MONI option. Without it, break leaves the
                                            // foreach before anything is changed, so the image
                                            // processes keep whatever they showed before.
                                            if ((cntmode > 16) &&
                                                (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MULTIPLE_MONI)))
                                            {
                                                break;
                                            }

                                            /// 各IP映像停止のメッセージ送信
                                            allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);

                                            // Play「Live」
                                            iaPlayState = ImageAreaUC.PlayStateType.Live;

                                            // カメラグループの分割数で取得したAreaModeをセットする
                                            iaAreaMode = ScreenCntToAreaMode(grpData.ScreenCount);

                                            // 前回時のAreaModeもセットする
                                            PrevAreaMode = iaAreaMode;

                                            // The resize runs after both iaAreaMode and
                                            // PrevAreaMode have been set to the new mode, and
                                            // before the main-area number and image count are
                                            // recomputed.
                                            liveMainFormIP_resize();
                                            int groupLayoutNo = 0;
                                            string sendString = "";

                                            // 初期のメインエリアNoを保存
                                            int selectNo = SelectAreaNo;

                                            // 分割数に対応していない場合は初期値セット
                                            int returnNo = selectAreaNoCheck(iaAreaMode, selectNo);
                                            // A negative result from selectAreaNoCheck means the
                                            // saved main area cannot be used in the new mode, so
                                            // the main area falls back to area 0. Otherwise the
                                            // number returned by the check is used.
                                            if (returnNo < 0)
                                            {
                                                // 0セット
                                                SelectAreaNo = 0;
                                            }
                                            else
                                            {
                                                // The value stored here is the one later serialized
                                                // into the SelectArea part of the layout message.
                                                SelectAreaNo = returnNo;
                                            }

                                            // The image count is derived from the area mode rather
                                            // than read straight from ScreenCount, so counts such
                                            // as 301 or 302 go through ScreenCntToAreaMode first.
                                            iaImageCount = AreaModeToScreenCnt(iaAreaMode);

                                            // groupIdAry is the list of area numbers for this
                                            // screen count. fullAreaNoToGroupLayoutNo maps each
                                            // full-screen slot i to an index into
                                            // grpData.CameraGroupData, and -1 marks a slot the
                                            // layout does not use. Its is4KId output says whether
                                            // the data belongs at area groupIdAry[groupLayoutNo]
                                            // instead of at slot i.
                                            int[] groupIdAry = _screenComponent.GetAreaNo(grpData.ScreenCount);
                                            // Every one of the SIXTY_FOUR_SCREEN slots is visited,
                                            // so slots that the new layout does not use are
                                            // explicitly cleared and keep nothing from the
                                            // previous layout.
                                            for (int i = 0; i < SIXTY_FOUR_SCREEN; i++)
                                            {
                                                // is4KId is reset before each call, so one slot's
                                                // result never carries over to the next.
                                                bool is4KId = false;
                                                groupLayoutNo = fullAreaNoToGroupLayoutNo(grpData.ScreenCount, i, groupIdAry, out is4KId);
                                                if (groupLayoutNo != -1)
                                                {
                                                    // カメラグループ表示
                                                    Camera changCamera = new Camera();
                                                    CameraModel changeCameraModel = null;

                                                    // This branch and the else branch write the same
                                                    // fields from the same group entry. The only
                                                    // difference is the destination: a 4K slot writes to
                                                    // iaAreaImageData[groupIdAry[groupLayoutNo]], an
                                                    // ordinary slot writes to iaAreaImageData[i].
                                                    if (is4KId)
                                                    {
                                                        // 表示領域の配置情報にカメラグループの値をセットする
                                                        iaAreaImageData[groupIdAry[groupLayoutNo]].imageInfo.equipmentID = Convert.ToInt32(grpData.CameraGroupData[groupLayoutNo].EquipmentId);
                                                        // Names and types are looked up by ID through
                                                        // GetEquipmentName, GetEquipmentType and
                                                        // GetCameraName rather than taken from the group
                                                        // record.
                                                        iaAreaImageData[groupIdAry[groupLayoutNo]].imageInfo.equipmentName = GetEquipmentName(grpData.CameraGroupData[groupLayoutNo].EquipmentId);
                                                        iaAreaImageData[groupIdAry[groupLayoutNo]].imageInfo.equipmentType = GetEquipmentType(grpData.CameraGroupData[groupLayoutNo].EquipmentId);
                                                        iaAreaImageData[groupIdAry[groupLayoutNo]].imageInfo.cameraID = grpData.CameraGroupData[groupLayoutNo].CameraId;
                                                        iaAreaImageData[groupIdAry[groupLayoutNo]].imageInfo.cameraCH = grpData.CameraGroupData[groupLayoutNo].ChannelId;
                                                        iaAreaImageData[groupIdAry[groupLayoutNo]].imageInfo.cameraName = GetCameraName(grpData.CameraGroupData[groupLayoutNo].CameraId);
                                                        iaAreaImageData[groupIdAry[groupLayoutNo]].imageInfo.type = COMMAND_TYPE_LIVE;
                                                        // The alarm message is cleared because this entry is
                                                        // a plain live view of the group camera.
                                                        iaAreaImageData[groupIdAry[groupLayoutNo]].imageInfo.additionImageInfo.alarmMessage = "";

                                                        // 取込み先情報
                                                        iaAreaImageData[groupIdAry[groupLayoutNo]].imageInfo.getTarget = 0;

                                                        // An EquipmentId of 0 marks an empty group position:
                                                        // the icon type is left blank, GetCameraInfo is
                                                        // never called, and getTarget stays at the 0 set
                                                        // just above.
                                                        if (grpData.CameraGroupData[groupLayoutNo].EquipmentId == 0)
                                                        {
                                                            iaAreaImageData[groupIdAry[groupLayoutNo]].imageInfo.iconType = "";
                                                        }
                                                        else
                                                        {
                                                            // For real equipment, the icon type comes from the
                                                            // equipment's "IconType" attribute in
                                                            // EquipmentManager.
                                                            iaAreaImageData[groupIdAry[groupLayoutNo]].imageInfo.iconType = EquipmentManager.Instance.GetInfo(grpData.CameraGroupData[groupLayoutNo].EquipmentId, "IconType", null);

                                                            // getTarget is copied from the camera record only
                                                            // when GetCameraInfo returns 0. Any other result
                                                            // keeps the 0 default.
                                                            if (changCamera.GetCameraInfo(iaAreaImageData[groupIdAry[groupLayoutNo]].imageInfo.cameraID, out changeCameraModel) == 0)
                                                            {
                                                                iaAreaImageData[groupIdAry[groupLayoutNo]].imageInfo.getTarget = changeCameraModel.GetTarget;
                                                            }
                                                        }

                                                        // The Camera object created for this slot is
                                                        // disposed at the end of whichever branch used it,
                                                        // so each slot builds and releases its own instance.
                                                        changCamera.Dispose();
                                                        changCamera = null;
                                                    }
                                                    else
                                                    {

                                                        // 表示領域の配置情報にカメラグループの値をセットする
                                                        iaAreaImageData[i].imageInfo.equipmentID = Convert.ToInt32(grpData.CameraGroupData[groupLayoutNo].EquipmentId);
                                                        // Same lookups as the 4K branch, stored at the
                                                        // slot's own index i.
                                                        iaAreaImageData[i].imageInfo.equipmentName = GetEquipmentName(grpData.CameraGroupData[groupLayoutNo].EquipmentId);
                                                        iaAreaImageData[i].imageInfo.equipmentType = GetEquipmentType(grpData.CameraGroupData[groupLayoutNo].EquipmentId);
                                                        iaAreaImageData[i].imageInfo.cameraID = grpData.CameraGroupData[groupLayoutNo].CameraId;
                                                        iaAreaImageData[i].imageInfo.cameraCH = grpData.CameraGroupData[groupLayoutNo].ChannelId;
                                                        iaAreaImageData[i].imageInfo.cameraName = GetCameraName(grpData.CameraGroupData[groupLayoutNo].CameraId);
                                                        iaAreaImageData[i].imageInfo.type = COMMAND_TYPE_LIVE;
                                                        iaAreaImageData[i].imageInfo.additionImageInfo.alarmMessage = "";

                                                        // 取込み先情報
                                                        iaAreaImageData[i].imageInfo.getTarget = 0;

                                                        // Same empty-entry rule as the 4K branch: an
                                                        // EquipmentId of 0 leaves the icon blank and
                                                        // getTarget at 0.
                                                        if (grpData.CameraGroupData[groupLayoutNo].EquipmentId == 0)
                                                        {
                                                            iaAreaImageData[i].imageInfo.iconType = "";
                                                        }
                                                        else
                                                        {
                                                            iaAreaImageData[i].imageInfo.iconType = EquipmentManager.Instance.GetInfo(grpData.CameraGroupData[groupLayoutNo].EquipmentId, "IconType", null);

                                                            if (changCamera.GetCameraInfo(iaAreaImageData[i].imageInfo.cameraID, out changeCameraModel) == 0)
                                                            {
                                                                // Only a successful GetCameraInfo overwrites the
                                                                // default getTarget of 0.
                                                                iaAreaImageData[i].imageInfo.getTarget = changeCameraModel.GetTarget;
                                                            }
                                                        }

                                                        // Disposal mirrors the 4K branch, so the instance is
                                                        // released on both paths.
                                                        changCamera.Dispose();
                                                        changCamera = null;
                                                    }

                                                }
                                                else
                                                {
                                                    // 空セットを行う
                                                    iaAreaImageData[i].width = 0;
                                                    // Unused slots lose their size and position as well
                                                    // as every image field, and their type is blank
                                                    // rather than COMMAND_TYPE_LIVE, so the image
                                                    // processes receive an explicitly empty area.
                                                    iaAreaImageData[i].height = 0;
                                                    iaAreaImageData[i].locationX = 0;
                                                    iaAreaImageData[i].locationY = 0;
                                                    iaAreaImageData[i].imageInfo.equipmentID = 0;
                                                    iaAreaImageData[i].imageInfo.equipmentName = "";
                                                    iaAreaImageData[i].imageInfo.equipmentType = 0;
                                                    iaAreaImageData[i].imageInfo.cameraID = 0;
                                                    iaAreaImageData[i].imageInfo.cameraCH = 0;
                                                    iaAreaImageData[i].imageInfo.cameraName = "";
                                                    // An empty type string is what separates a cleared
                                                    // slot from a live one in the serialized layout.
                                                    iaAreaImageData[i].imageInfo.type = "";
                                                    iaAreaImageData[i].imageInfo.additionImageInfo.alarmMessage = "";
                                                    iaAreaImageData[i].imageInfo.iconType = "";

                                                    // 取込み先情報
                                                    iaAreaImageData[i].imageInfo.getTarget = 0;
                                                }
                                                // Each slot's serialized entry is read from the
                                                // index that was just written: i for ordinary slots,
                                                // groupIdAry[groupLayoutNo] for 4K slots. The
                                                // message order follows the slot loop in both cases.
                                                if (!is4KId)
                                                {
                                                    //メッセージ情報にカメラグループの値をセットする
                                                    sendString += imageInfoToString(i, iaAreaImageData);
                                                }
                                                else
                                                {
                                                    //メッセージ情報にカメラグループの値をセットする
                                                    sendString += imageInfoToString(groupIdAry[groupLayoutNo], iaAreaImageData);
                                                }
                                            }

                                            // モード、メインエリアNoを文字列で送信用を作成しておく
                                            sendString += "AreaMode:";
                                            // The "d" format gives plain decimal digits. For
                                            // example, a mode value of 5 and main area 2 append
                                            // "AreaMode:5:AreaModeSelectArea:2:SelectArea" after
                                            // all the per-slot entries.
                                            sendString += ((int)iaAreaMode).ToString("d");
                                            sendString += ":AreaMode";
                                            sendString += "SelectArea:";
                                            // This is the main-area number chosen by the
                                            // selectAreaNoCheck step above, not necessarily the
                                            // one saved before the layout change.
                                            sendString += SelectAreaNo.ToString("d");
                                            sendString += ":SelectArea";

                                            // 変更した映像画面動作
                                            WaitMutex(m_MutexMessage, -1);
                                            // 映像画面停止
                                            allIP_SendMessage(WM_FULL_P_STOP_ALL_AREA, 0, IntPtr.Zero);
                                            // 配置情報送信
                                            allIP_SendMessageString(WMP_IMAGE_INFO_SET, sendString);
                                            // The mutex is held across both sends, so the stop-all
                                            // message and the new layout reach the image processes
                                            // back to back with respect to any other code that
                                            // takes m_MutexMessage. It is released only after the
                                            // layout string has been sent.
                                            ReleaseMutex(m_MutexMessage);

                                            // 操作ログ出力
                                            this.OperationLogWriterLap("OPE_LOG_GRP_CLICK_ICON", false, false, false);
                                            // The refresh is sent between sending the popups back
                                            // and bringing them to the front, so the popups finish
                                            // above the refreshed image windows.
                                            popupMsgSendToBack();
                                            // 映像画面更新
                                            allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, iaProcNumber, IntPtr.Zero);
                                            popupMsgBringToFront();

                                            // The mode becomes Live only after a matching group
                                            // has been fully applied. A failed lookup or a licence
                                            // break leaves _fullScreenMode unchanged.
                                            _fullScreenMode = FullScreenModeType.Live;
                                        }
                                    }
                                }
                            }
                        }
                        // Ends the live case whether or not a group was found and applied.
                        break;

                    // シーケンス
                    case 1:
                        // シーケンス再生に設定
                        allIP_SendMessage(WM_FULL_P_SET_SEQ_MODE, 1, IntPtr.Zero);

                        // Sequence mode is announced to the image processes before
                        // StartSequenceSeq is checked, so they are switched to sequence mode even
                        // when the start sequence is 0 and nothing else is loaded.
                        if (0 != _systemSettingModel.StartSequenceSeq)
                        {
                            // シーケンスリストを取得する
                            CommandInfo commandInfoSlst;
                            PermissionController.Instance.QueryCommand(COMMAND_TYPE_SEQUENCELIST, null, out commandInfoSlst);

                            // A null command object skips the sequence restore and leaves the
                            // image processes in sequence mode with no sequence loaded.
                            if (null != commandInfoSlst)
                            {
                                if (CommandStatus.Normal == commandInfoSlst.CommandStatus)
                                {
                                    // Unlike the camera-group path, the command is cast to the
                                    // concrete SequenceList type, and GetSequenceList returning 0
                                    // means success.
                                    SequenceList seqLst = (SequenceList)commandInfoSlst.Command;
                                    Collection<SequenceListModel> getSlstList = new Collection<SequenceListModel>();

                                    // シーケンスマスタから各シーケンス情報を取得する
                                    int ret = seqLst.GetSequenceList(out getSlstList);

                                    // シーケンスマスタから情報取得成功時
                                    if (0 == ret)
                                    {
                                        // 取得した各シーケンス情報ループ
                                        foreach (SequenceListModel slstData in getSlstList)
                                        {
                                            if (_systemSettingModel.StartSequenceSeq.Equals(slstData.SequenceSeq))
                                            {
                                                // Only the first matching sequence is used, because
                                                // both outcomes break out of the loop.
                                                // PreprocessSequence receives the configured
                                                // interval; a false result falls back to
                                                // PreprocessNonSequence.
                                                if (PreprocessSequence(slstData, _systemSettingModel.SequenceInterval))
                                                {
                                                    // 処理終了後は以下処理は行わない
                                                    break;
                                                }
                                                else
                                                {
                                                    // シーケンス結果がnullの場合ライブで起動
                                                    PreprocessNonSequence();
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Any StartMonitorStatus other than 0 or 1 falls to the default case and
                        // leaves the display as it already is.
                        break;

                    // 前回終了時
                    default:
                        // 処理なし
                        break;
                }

            }
            else
            {
                // ステータス取得タイマーイベントを開始
                mnuExitToolStripMenuItem.Visible = false;
                // On non-WorkStationS lineups, the status timer and _tmrStatusFlg are switched on
                // together, so code reading the flag sees that polling is active.
                tmrGetStatus.Enabled = true;
                this._tmrStatusFlg = true;
            }

            // The image-information setting is passed as 1 or 0 in the message parameter.
            if (this.iaImageInformation)
            {
                // メッセージ送信
                allIP_SendMessage(WM_MAIN_P_CAM_DATE_CHANGE, 1, IntPtr.Zero);
            }
            else
            {
                // メッセージ送信
                allIP_SendMessage(WM_MAIN_P_CAM_DATE_CHANGE, 0, IntPtr.Zero);
            }
            // メッセージ送信
            // 映像画面初期音量設定
            allIP_SendMessage(WM_MAIN_P_SET_VOL_INIT, this.iaVolume, IntPtr.Zero);
            // 映像画面初期ミュート設定
            allIP_SendMessage(WM_MAIN_P_SET_MUTE, this.iaMute, IntPtr.Zero);
            // 映像画面更新
            allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, iaProcNumber, IntPtr.Zero);
            // This matches the popupMsgSendToBack call at the start of the handler: after the
            // initial date display, volume, mute and refresh messages have been sent to every
            // image process, the popups are raised back above the image windows.
            popupMsgBringToFront();


        }
        #endregion


        #region キー押下時
        /// <summary>
        /// キー押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FullScreenForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Uses the same log tag as Shown, so a key event can be placed relative to the form's
            // start-up.
            APLog.Print(
                   "FullScreenForm",
                   APLog.LogLevel.Debug7,
                   "FullScreenForm_KeyPress()");
            // Character code 27 is Escape. The form does not close itself: it looks up the main
            // window by title and asks it to close via WM_FULL_C_CLOSE.
            if (e.KeyChar == 27)
            {
                // パフォーマンス向上対応（全画面表示OFF時の領域MainAP内IPアドレスのハンドルを取得するように終了に対応）
                _hWnd = FindWindow(null, _mainFromName);
                // _hWnd is refreshed on every press rather than cached, and a result of 0 means no
                // window with that title was found. In that case the handler returns without
                // sending anything and without marking the key handled.
                if (_hWnd == 0)
                {
                    return;
                }

                // 終了メッセージ送信
                SendMessage((IntPtr)_hWnd, WM_FULL_C_CLOSE, 0, IntPtr.Zero);
                // The key is marked handled only after the close request has actually been sent.
                e.Handled = true;
            }

        }
        #endregion

        #region キーダウン時
        /// <summary>
        /// キーダウン時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FullScreenForm_KeyDown(object sender, KeyEventArgs e)
        {
            APLog.Print(
                   "FullScreenForm",
                   APLog.LogLevel.Debug7,
                   "FullScreenForm_KeyDown()");

            // Matches exactly Alt+F4 with no other modifiers and takes the same close-request path
            // as Escape.
            if (e.KeyData == (Keys.F4 | Keys.Alt))
            {
                // パフォーマンス向上対応（全画面表示OFF時の領域MainAP内IPアドレスのハンドルを取得するように終了に対応）
                _hWnd = FindWindow(null, _mainFromName);
                if (_hWnd == 0)
                {
                    // As with Escape, a failed window lookup leaves Alt+F4 unhandled, so normal
                    // key processing continues.
                    return;
                }

                // 終了メッセージ送信
                SendMessage((IntPtr)_hWnd, WM_FULL_C_CLOSE, 0, IntPtr.Zero);
                // Marking the key handled stops further KeyDown processing of Alt+F4 once the
                // close request has gone to the main window.
                e.Handled = true;
            }
        }
        #endregion

        #region マウスダウン
        /// <summary>
        /// マウスダウン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FullScreenForm_MouseDown(object sender, MouseEventArgs e)
        {
            // Any mouse press on the full-screen form sends WM_MAIN_P_MENU_CLOSE with a parameter
            // of -1 to every image process.
            allIP_SendMessage(WM_MAIN_P_MENU_CLOSE, -1, IntPtr.Zero);
        }
        #endregion


        #region フォーム閉じる前
        /// <summary>
        /// フォーム閉じる前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FullScreenForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The Start and End log lines bracket the closing decision, including the time the
            // confirmation dialog stays open.
            APLog.Print(
                 "FullScreenForm",
                 APLog.LogLevel.Debug7,
                 "FullScreenForm_FormClosing() Start");

            // 表示モードがワークステーションSで、通常の終了操作の場合
            if (ConstantManager.Lineup == ConstantManager.LineupConstants.WorkStationS &&
                ShutdownManagement.Instance.ClosedOperation == ClosedOperationType.NONE)
            {
                // パフォーマンス向上対応（終了判定を変更）
                int AutoExit = 0;
                // If reading AutoExit throws, AutoExit keeps its initial 0, which means the
                // confirmation dialog is shown.
                try
                {
                    // GetAsInt's result is passed through Convert.ToInt32 again before being
                    // compared with 0.
                    AutoExit = Convert.ToInt32(ConstantManager.Instance.GetAsInt("AutoExit"));
                }
                catch (Exception)
                {
                    // 取得失敗時は確認メッセージを表示する
                }

                // Zero means the user must confirm the exit; any other value closes without
                // asking. On other lineups, or when ClosedOperation is not NONE, none of this
                // runs, and the handler neither prompts nor messages the image processes.
                if (AutoExit == 0)
                {
                    // Cancel is set only when the user chooses Cancel; OK lets the close go ahead.
                    // The final 0 argument means no extra MessageBoxOptions.
                    e.Cancel = (MessageBox.Show(
                                                _mainRM.GetString("MF_MSG_EXIT"),
                                                _mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"),
                                                MessageBoxButtons.OKCancel,
                                                MessageBoxIcon.Question,
                                                MessageBoxDefaultButton.Button1,
                                                0)) == DialogResult.Cancel;

                    // Play-time information is requested from the image processes before they are
                    // sent WM_CLOSE. _closing and the end-of-file operation log are set only on
                    // this confirmed path.
                    if (e.Cancel == false)
                    {
                        // 各IP映像再生時間情報取得メッセージ送信
                        allIP_SendMessage(WM_FULL_P_GET_PLAYTIME, 0, IntPtr.Zero);
                        // 各IP映像に終了メッセージ送信(WM_CLOSE)
                        allIP_SendMessage(WM_CLOSE, 0, IntPtr.Zero);
                        // 閉じる決定時の終了フラグを設定
                        _closing = true;
                        // 操作ログ出力
                        this.OperationLogWriterLap("OPE_LOG_FILE_END", false, false, false);
                    }
                }
                else
                {

                    // 各IP映像再生時間情報取得メッセージ送信
                    allIP_SendMessage(WM_FULL_P_GET_PLAYTIME, 0, IntPtr.Zero);
                    // 各IP映像に終了メッセージ送信(WM_CLOSE)
                    allIP_SendMessage(WM_CLOSE, 0, IntPtr.Zero);
                    // 閉じる決定時の終了フラグを設定
                    _closing = true;
                    // 操作ログ出力
                    this.OperationLogWriterLap("OPE_LOG_FILE_END", false, false, false);

                }
            }

            // This End line is also logged when the user cancels, so the log alone does not show
            // whether the form actually closed.
            APLog.Print(
                 "FullScreenForm",
                 APLog.LogLevel.Debug7,
                 "FullScreenForm_FormClosing() End");
        }

        #endregion

        #region フォーム閉じた後
        /// <summary>
        /// フォーム閉じた後
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FullScreenForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after FormClosing has allowed the close, and it runs on every lineup.
            APLog.Print(
                 "FullScreenForm",
                 APLog.LogLevel.Debug7,
                 "FullScreenForm_FormClosed() Start");

            // 終了処理
            _procEnding = true;

            // _procEnding is set before the expiration and reset-frame stops and before resources
            // are released, so it is already true while they run.
            ExpirationStop();
            ResetFrameStop();

            // HTTPリスナ稼動中
            if (SettingData.Instance.HttpCommand && hclHttpCommand.ListeningPort != 0)
            {
                // The listener is stopped under the same setting and port test used to start it in
                // Shown.
                hclHttpCommand.Stop();
            }

            // メモリマップ解放
            UnmapViewOfFile(m_memAreaPointer);
            // The view is unmapped before the mapping handle is closed; after these two calls,
            // neither m_memAreaPointer nor m_memAreaHandle can be used.
            CloseHandle(m_memAreaHandle);

            // Subscribers to FormClosedBefore are notified only after shared memory and the listener are
            // released.
            if (null != FormClosedBefore)
            {
                // if subscriber exists
                FormClosedBefore(this, EventArgs.Empty);
            }

            // Logged after FormClosedBefore subscribers have returned, so any work they do appears
            // between Start and End.
            APLog.Print(
                 "FullScreenForm",
                 APLog.LogLevel.Debug7,
                 "FullScreenForm_FormClosed() End");
        }
        #endregion

        #region [閉じる]ツールメニューボタン押下時
        /// <summary>
        /// [閉じる]ツールメニューボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void mnuCloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item is hidden on WorkStationS in Shown, so this path applies to other
            // lineups unless the item is invoked directly, which is possible because the method is
            // public.
            APLog.Print(
                 "FullScreenForm",
                 APLog.LogLevel.Debug7,
                 "mnuCloseToolStripMenuItem_Click() Start");

            // パフォーマンス向上対応（全画面表示OFF時の領域MainAP内IPアドレスのハンドルを取得するように終了に対応）
            _hWnd = FindWindow(null, _mainFromName);
            // Same lookup as the key handlers: if the main window is not found, the method returns
            // silently and the End log line is never written.
            if (_hWnd == 0)
            {
                return;
            }

            // 終了メッセージ送信
            SendMessage((IntPtr)_hWnd, WM_FULL_C_CLOSE, 0, IntPtr.Zero);

            // The End line is written only after WM_FULL_C_CLOSE has been sent to the main window.
            APLog.Print(
                 "FullScreenForm",
                 APLog.LogLevel.Debug7,
                 "mnuCloseToolStripMenuItem_Click() End");

        }
        #endregion
        #endregion
    }
}
