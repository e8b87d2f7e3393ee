/*
 * Handles the live window's face-frame and EV-mode menu toggles, the fish-eye window's events, the
 * refresh timer for that window, and the building of the camera group and sequence menus. Menu
 * toggles update flags on uiaImageArea, then broadcast the new visibility to every entry in
 * ServerImpl.Clients from a fresh thread. Fish-eye handlers act only while the fish-eye window and
 * uiaImageArea agree on SelectPositon (and, for crop moves, on the crop number), and then refresh
 * the zoom frame through UpdateFishEyeControl. The refresh timer keeps re-arming itself only while
 * _fishEyeForm is non-null, and closing that window stops it and sets the field to null. The list
 * builders query PermissionController and the ASDB remote object, then filter groups, sequences
 * and cameras by the logged-on user's permissions and the licence options before adding menu items
 * or filling _GroupListItems.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using System.Text;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// ライブ用のアプリケーションウィンドウ
    /// </summary>
    public partial class LiveMainFormIP : Form

    {
        /// <summary>
        /// Base limit on cameras per group: 16 screens, doubled to 32 in SetGroupCollection when
        /// AlphaOption is licensed, and the threshold above which SetSequenceList needs AlphaOption
        /// plus the IsOverSixteenSequnece setting.
        /// </summary>
        private const int CAMERAGROUP_MAX_COUNT = 16;

        /// <summary>
        /// Mirrors the face-frame menu check into uiaImageArea.FaceFrameValid (1 checked, 0
        /// unchecked) and tells every connected client, with VisibleType.FaceFrameValid and
        /// visibleFlg matching the check. A new thread is started on every change and is never
        /// joined.
        /// </summary>
        private void mnuFaceFrame_CheckedChanged(object sender, System.EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.DebugInfo, "LiveMainFormIP.mnuFaceFrame_CheckedChanged");

            if (mnuFaceFrame.Checked)
            {
                this.uiaImageArea.FaceFrameValid = 1;
                // Clients are notified on a new thread so the menu handler returns without waiting
                // on the calls; the UI state is already set before the thread starts.
                var th = new Thread(() =>
                {
                    // The notification object is built inside the thread, and the one instance is
                    // passed to every client in the loop.
                    var data = new ClMoniVisibleNtyData();
                    data.visibleFlg = true;
                    foreach (var client in ServerImpl.Clients)
                    {
                        // Each client call has its own try, so an exception from one client is
                        // logged and the remaining clients are still notified.
                        try
                        {
                            client.ClMoniVisibleNty(data, ClMoniVisibleNtyData.VisibleType.FaceFrameValid);
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] mnuFaceFrame_CheckedChanged()" + ex.Message);
                        }
                    }
                });
                th.Start();
            }
            else
            {
                // The unchecked branch is the same broadcast with visibleFlg false.
                this.uiaImageArea.FaceFrameValid = 0;
                var th = new Thread(() =>
                {
                    var data = new ClMoniVisibleNtyData();
                    data.visibleFlg = false;
                    foreach (var client in ServerImpl.Clients)
                    {
                        try
                        {
                            client.ClMoniVisibleNty(data, ClMoniVisibleNtyData.VisibleType.FaceFrameValid);
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] mnuFaceFrame_CheckedChanged()" + ex.Message);
                        }
                    }
                });
                th.Start();
            }
        }

        /// <summary>
        /// Switches uiaImageArea between EV mode and the normal overlays. The broadcast to clients
        /// carries only VisibleType.EvModeValid. The AVMD, trace-line and face-frame changes made
        /// here are applied locally and are not sent to clients by this handler.
        /// </summary>
        private void mnuEvMode_CheckedChanged(object sender, System.EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.DebugInfo, "LiveMainFormIP.mnuEvMode_CheckedChanged");

            if (mnuEvMode.Checked)
            {
                // Turning EV mode on hides the AVMD frame, trace line and face frame; turning it
                // off restores them from their own menu checks.
                this.uiaImageArea.EvModeValid = 1;
                // These three overlays are zeroed whatever their own menu checks say, so EV mode
                // always shows without them.
                this.uiaImageArea.AvmdFrameValid = 0;
                this.uiaImageArea.TraceLineValid = 0;
                this.uiaImageArea.FaceFrameValid = 0;
                var th = new Thread(() =>
                {
                    var data = new ClMoniVisibleNtyData();
                    data.visibleFlg = true;
                    foreach (var client in ServerImpl.Clients)
                    {
                        try
                        {
                            client.ClMoniVisibleNty(data, ClMoniVisibleNtyData.VisibleType.EvModeValid);
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] mnuEvMode_CheckedChanged()" + ex.Message);
                        }
                    }
                });
                th.Start();
            }
            else
            {
                // Restoring reads the current menu checks, not the values saved before EV mode was
                // turned on, so a menu changed while EV mode was active takes effect here.
                this.uiaImageArea.EvModeValid = 0;
                // An overlay whose menu is unchecked is left at its current value, which is 0
                // after the EV-on branch has run.
                if (mnuAvmdFrame.Checked)
                {
                    this.uiaImageArea.AvmdFrameValid = 1;
                }
                // Checked after mnuAvmdFrame, so when both are checked the value 2 wins.
                if (mnuAvmdFrame2.Checked)
                {
                    // Example: AVMD frame and AVMD frame 2 both checked: AvmdFrameValid is set to
                    // 1, then overwritten with 2.
                    this.uiaImageArea.AvmdFrameValid = 2;
                }
                if (mnuAvmdTraceLine.Checked)
                {
                    this.uiaImageArea.TraceLineValid = 1;
                }
                if (mnuFaceFrame.Checked)
                {
                    this.uiaImageArea.FaceFrameValid = 1;
                }
                // The EV-off broadcast sends visibleFlg false with the same
                // VisibleType.EvModeValid as the EV-on case.
                var th = new Thread(() =>
                {
                    var data = new ClMoniVisibleNtyData();
                    data.visibleFlg = false;
                    foreach (var client in ServerImpl.Clients)
                    {
                        try
                        {
                            client.ClMoniVisibleNty(data, ClMoniVisibleNtyData.VisibleType.EvModeValid);
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] mnuEvMode_CheckedChanged()" + ex.Message);
                        }
                    }
                });
                th.Start();
            }
        }

        /// <summary>
        /// 広角展開画面で選択枠が変更されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _fishEyeForm_SelectAreaChanged(object sender, FishEyeForm.FishEyeControlEventArgs e)
        {
            // Reacts to a new selection in the fish-eye window. In receive mode Both with decode
            // mode Crop1 or Crop4, uiaImageArea takes over the window's selected crop number. In
            // Crop4 the four PTZ frames are redrawn as well. Every call that passes the position
            // check ends with a full refresh of the zoom frames.
            APLog.Print("LiveMainFormIP", APLog.LogLevel.DebugInfo, $"_fishEyeForm_SelectAreaChanged()");

            // 選択位置が異なる場合は処理しない
            if (this.uiaImageArea.SelectPositon != this._fishEyeForm.SelectPositon)
            {
                // A selection for a camera position other than the one selected in the image area
                // changes nothing, not even the zoom frames.
                return;
            }

            // 広角展開画面のズーム枠座標をカメラへ送る場合
            FromMain.ImageAreaUC.FishEyeReceiveModeType fishEyeReceiveMode;
            FromMain.ImageAreaUC.FishEyeDecodeModeType fishEyeDecodeMode;
            // The mode is read for the window's position, which equals the image area's position
            // after the check above.
            this.uiaImageArea.GetFishEyeMode(this._fishEyeForm.SelectPositon
                , out fishEyeReceiveMode, out fishEyeDecodeMode);
            // The crop number is taken over only when the camera is receiving in Both mode with a
            // crop decode mode.
            if (fishEyeReceiveMode == ImageAreaUC.FishEyeReceiveModeType.Both)
            {
                if (fishEyeDecodeMode == ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop1
                    || fishEyeDecodeMode == ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop4)
                {
                    // FishEyeCropNumber must be set here, because the CropAreaMoving and
                    // CropAreaMoved handlers ignore events whose crop number differs from it.
                    this.uiaImageArea.FishEyeCropNumber = this._fishEyeForm.SelectedCropNumber;

                    // カメラに広角展開した時投入された命令が実施された場合、イメージエリアに枠を描写する
                    if (fishEyeDecodeMode == ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop4)
                    {
                        // Only Crop4 draws the four-frame overlay. Crop1 just records the crop
                        // number.
                        this.uiaImageArea.Draw4PtzFrame(this._fishEyeForm.SelectPositon);
                    }
                }
            }

            // 広角展開画面のズーム枠座標を更新する
            this.UpdateFishEyeControl(true);
        }

        /// <summary>
        /// 広角展開画面上のズーム枠が動いたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _fishEyeForm_CropAreaMoving(object sender, FishEyeForm.FishEyeControlEventArgs e)
        {
            // Called repeatedly while a zoom frame is being dragged. It only refreshes the window
            // with UpdateFishEyeControl(false) and sends nothing to the camera. The crop position
            // is sent only when the drag ends, in _fishEyeForm_CropAreaMoved.
            APLog.Print("LiveMainFormIP", APLog.LogLevel.DebugInfo, $"_fishEyeForm_CropAreaMoving()");

            // 複数広角カメラで、別の広角展開を移動した場合は無視する
            if (this.uiaImageArea.SelectPositon != this._fishEyeForm.SelectPositon ||
                this.uiaImageArea.FishEyeCropNumber != this._fishEyeForm.SelectedCropNumber)
            {
                // A drag on another camera's window, or on a crop other than the one the image
                // area tracks, is ignored, so the selected crop's frame is not refreshed by
                // unrelated moves.
                return;
            }

            // 広角展開画面のズーム枠座標を更新する
            this.UpdateFishEyeControl(false);
        }

        /// <summary>
        /// 広角展開画面上のズーム枠が移動したとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _fishEyeForm_CropAreaMoved(object sender, FishEyeForm.FishEyeControlEventArgs e)
        {
            // Runs when a zoom-frame drag ends. If the moved frame is the image area's selected
            // position and crop, and the camera is in receive mode Both with decode mode Crop1 or
            // Crop4, the drop point is sent as the new crop position. The window is refreshed and
            // the operation log is written in every case.
            APLog.Print("LiveMainFormIP", APLog.LogLevel.DebugInfo, $"_fishEyeForm_CropAreaMoved()");

            // 選択中の広角展開を移動した場合のみズーム指示を実施する
            if (this.uiaImageArea.SelectPositon == this._fishEyeForm.SelectPositon &&
                this.uiaImageArea.FishEyeCropNumber == this._fishEyeForm.SelectedCropNumber)
            {
                // 広角展開画面のズーム枠によるズーム指示を実施する場合
                FromMain.ImageAreaUC.FishEyeReceiveModeType fishEyeReceiveMode;
                FromMain.ImageAreaUC.FishEyeDecodeModeType fishEyeDecodeMode;
                // SelectPositon from uiaImageArea is used here; the enclosing condition guarantees
                // it equals the window's position.
                this.uiaImageArea.GetFishEyeMode(this.uiaImageArea.SelectPositon
                    , out fishEyeReceiveMode, out fishEyeDecodeMode);
                if (fishEyeReceiveMode == ImageAreaUC.FishEyeReceiveModeType.Both)
                {
                    if (fishEyeDecodeMode == ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop1
                        || fishEyeDecodeMode == ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop4)
                    {
                        // The crop position is sent using the click point and the window's image
                        // size so the camera can scale the point.
                        this.uiaImageArea.SetFishEyeCropPosFishEyeControl(
                            this.uiaImageArea.SelectPositon
                            , this._fishEyeForm.SelectedCropNumber
                            , e.X, e.Y
                            , this._fishEyeForm.ImageAreaSize.Width, this._fishEyeForm.ImageAreaSize.Height
                        );
                        // Called right after the position is sent, with the same position and
                        // true. It is not called when the mode check fails.
                        this.uiaImageArea.KeepFishEyeCropInfo(
                            this.uiaImageArea.SelectPositon
                            , true);
                    }
                }
            }

            // 広角展開画面のズーム枠座標を更新する
            this.UpdateFishEyeControl(true);
            // The operation log entry is written whether or not the crop position was sent.
            this.OperationLogWriterLap("OPE_LOG_FISHEYE_CROPPOS", true, true, false);
        }

        /// <summary>
        /// 広角展開画面が閉じられるとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _fishEyeForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Saves the window's last position, stops the refresh timer, then releases the window.
            // Location is read before Dispose, and the timer is disabled first so no tick runs in
            // between on a form that is being torn down.
            APLog.Print("LiveMainFormIP", APLog.LogLevel.DebugInfo, $"_fishEyeForm_FormClosed()");

            // 最後にウィンドウ位置を保存する
            MaintenanceData.Instance.FishEyeFormWindowPoint = this._fishEyeForm.Location;

            // 状態更新を止める
            this.tmrImageUpdate.Enabled = false;

            // 広角展開画面解放
            this._fishEyeForm.Dispose();
            // tmrImageUpdate_Tick tests this field for null, so clearing it keeps the timer from
            // re-arming even if it is enabled again later.
            this._fishEyeForm = null;

            // メインウィンドウをアクティブにする
            this.Activate();
        }

        /// <summary>
        /// 広角のズーム枠座標を取得するタイマーの動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmrImageUpdate_Tick(object sender, EventArgs e)
        {
            // Refreshes the fish-eye zoom frames once per tick.
            APLog.Print("LiveMainFormIP", APLog.LogLevel.DebugInfo, $"★★★tmrImageUpdate_Tick()");

            // The timer is stopped while the tick runs and is only restarted while the window is
            // still open, so ticks never overlap and stop once the window closes.
            this.tmrImageUpdate.Enabled = false;

            // Once the window has closed the timer stays disabled, and a new start must come from
            // outside this handler.
            if (this._fishEyeForm != null)
            {
                UpdateFishEyeControl(true);
                // The interval is re-read from _fishEyeFormUpdateInterval before each restart, so
                // a changed value applies from the next tick.
                this.tmrImageUpdate.Interval = this._fishEyeFormUpdateInterval;
                this.tmrImageUpdate.Enabled = true;
            }
        }

        /// <summary>
        /// グループ一覧を設定する
        /// </summary>
        private void SetGroupList()
        {
            // Fills the group-change submenu with one checkable item per camera group the user may
            // see. The steps are: check the group-list command, find whether the user is an
            // administrator, load the user's group filter, then walk the groups in GetGroupList
            // order. Items are appended to DropDownItems, and nothing in this method removes
            // earlier items. When no item is added, the disabled placeholder is added instead.
            APLog.Print("TRACE", APLog.LogLevel.DebugInfo, "LiveMainFormIP.SetGroupList()");

            // outCommand is reused below for the equipment-info command query and overwritten
            // there.
            CommandInfo outCommand;

            //カメラグループ一覧取得コマンドをチェックし、状態取得
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAGROUP
                , null, out outCommand);

            //カメラグループ一覧取得コマンドのステータスが実行可能の場合
            if (outCommand != null && outCommand.CommandStatus == CommandStatus.Enabled)
            {
                Collection<int> userGroupPartInfo = null;
                //4-1.ログオンしたユーザーの管理者かどうかを取得
                UserDataModel userInfo = null;
                ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(
                    PermissionController.Instance.LogOnUserInfo.UserSeq,
                    ref userInfo);

                // Only non-administrators are filtered; for an administrator userGroupPartInfo
                // stays null, which the loop below treats as "all groups allowed".
                if (userInfo.AdminFlag != 1)
                {
                    //4-2.ログオンしたユーザの「グループ表示可能対象情報」を取得
                    Collection<UserSettingDataModel> users = null;
                    // A non-zero result from GetUserList counts as failure; userGroupPartInfo then
                    // stays null and no group filter applies.
                    if (ASDBRemoteObjectManager.Instance.ASDB.GetUserList(ref users) == 0)
                    {
                        // First throws if the user list has no entry for the logged-on user, so
                        // this assumes that user is always present in GetUserList.
                        UserSettingDataModel user = users.Where(
                            data => data.UserSeq == userInfo.UserSeq).First<UserSettingDataModel>();
                        // A user with AllGroupEnabledFlag true also keeps the null filter, the
                        // same as an administrator.
                        if (user.AllGroupEnabledFlag == false)
                        {
                            userGroupPartInfo = user.GroupPartInfo;
                        }
                    }
                }

                // GetGroupList fills the collection by ref. A non-zero result or a null collection
                // skips all groups, and only the placeholder is added.
                Collection<CameraGroupModel> cameraGroups = new Collection<CameraGroupModel>();
                //カメラグループ一覧を取得
                if (ASDBRemoteObjectManager.Instance.ASDB.GetGroupList(ref cameraGroups)
                    == 0 && cameraGroups != null)
                {
                    foreach (CameraGroupModel cgList in cameraGroups)

                    {
                        // A null filter means every group is allowed; otherwise only groups whose
                        // GroupSeq is in the user's list are shown.
                        if (userGroupPartInfo == null ||
                            userGroupPartInfo.Contains(cgList.GroupSeq))
                        {
                            // メニュー選択済みの分割画面数取得
                            int screenCount = cgList.ScreenCount;
                            // The adjusted screenCount is used only for the 16-screen and
                            // _liveMaxScreenNumber limits below.
                            screenCount = GetScreenCount(screenCount);

                            // 分割数が「17～」で、αOP表示でなければ、
                            // メニューリストを作らない(メニューのDropDownItemsに新規のGroupListMenuItemsを作らない)
                            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.AlphaOption) != true && 16 < screenCount)
                            {
                                // Example: adjusted screenCount 25 without AlphaOption gives 16 <
                                // 25, so the group gets no menu item; with AlphaOption the group
                                // goes on to the camera loop.
                                continue;
                            }

                            // Arrays are sized by the stored ScreenCount, not the adjusted
                            // screenCount, so each slot index matches the position of a camera
                            // within the group.
                            int[] cameras1 = new int[cgList.ScreenCount];
                            int[] catalog = new int[cgList.ScreenCount];
                            string[] property = new string[cgList.ScreenCount];
                            int[] cameras2 = new int[cgList.ScreenCount];
                            int[] channels = new int[cgList.ScreenCount];
                            string[] cameraName = new string[cgList.ScreenCount];
                            // atListFlag becomes true once any camera passes the EnableCameras
                            // check, even when the equipment command is not enabled or
                            // GetEquipmentInfo fails and that slot stays at 0 and null. Only the
                            // VI skip leaves it unset for a permitted camera.
                            bool atListFlag = false;
                            // loop starts at 0 for each group and is the shared slot index into
                            // all six arrays.
                            int loop = 0;

                            // loop is the slot index and must advance once per CameraGroupData
                            // entry in every branch, so slot n of each array always belongs to the
                            // n-th camera of the group.
                            foreach (CameraGroupDataModel cgdm in cgList.CameraGroupData)
                            {
                                // Groups whose adjusted screen count exceeds _liveMaxScreenNumber
                                // get no camera data filled in, yet loop still advances and no
                                // menu item is added for them because atListFlag stays false.
                                if (screenCount <= _liveMaxScreenNumber)
                                {
                                    //ログオンしたユーザの「表示可能カメラ情報」（ネットカメラ単位）を取得 
                                    if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, cgdm.EquipmentId) &&
                                               PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, cgdm.CameraId))
                                    {
                                        //機器情報取得コマンドをチェックし、状態取得
                                        PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO
                                            , null, out outCommand);
                                        //機器情報取得コマンドのステータスが実行可能の場合
                                        if (outCommand != null && outCommand.CommandStatus == CommandStatus.Enabled)
                                        {
                                            //機器情報を取得する
                                            EquipmentModel em = null;
                                            // A non-zero reply leaves the slot at the array
                                            // defaults, but the camera still counts toward
                                            // atListFlag.
                                            int reply = ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(cgdm.EquipmentId, ref em);

                                            if (reply == 0)
                                            {
                                                // A "VI" device without the MultiIpConnectVIOption
                                                // licence is skipped, but loop still advances so
                                                // later cameras keep their own slot; the skipped
                                                // slot stays at the array defaults (0 and null), and
                                                // atListFlag is not set by this camera.
                                                if (em.CatalogName == "VI" && !ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MultiIpConnectVIOption))
                                                {
                                                    loop++;
                                                    continue;
                                                }

                                                // Slot mapping: channels holds CameraId, cameras2
                                                // holds ChannelId, cameras1 holds EquipmentId, and
                                                // catalog holds EquipmentType (a number, not the
                                                // catalog name that the VI test reads).
                                                channels[loop] = cgdm.CameraId;
                                                cameras2[loop] = cgdm.ChannelId;
                                                cameras1[loop] = cgdm.EquipmentId;
                                                cameraName[loop] = cgdm.CameraName;
                                                property[loop] = em.EquipmentName;
                                                catalog[loop] = em.EquipmentType;
                                            }
                                        }

                                        // カメラが一台でもあればリストに追加
                                        atListFlag = true;
                                    }
                                    else
                                    {
                                        // Cameras the user may not view keep an empty slot (0 or
                                        // null) rather than being removed, so the layout of the
                                        // remaining cameras is unchanged.
                                        cameras1[loop] = 0;
                                        catalog[loop] = 0;
                                        property[loop] = null;
                                        channels[loop] = 0;
                                        cameras2[loop] = 0;
                                        cameraName[loop] = null;
                                    }
                                }

                                // The advance happens even when the _liveMaxScreenNumber check is
                                // false, so the index always equals the camera's position in
                                // CameraGroupData.
                                loop++;
                            }

                            //表示可能カメラがあるか確認
                            if (atListFlag == true)
                            {
                                // The arrays are passed in the order cameras1, catalog, property,
                                // channels, cameras2, cameraName, followed by GroupSeq, and the
                                // click handler gets them through this item.
                                GroupListMenuItem gl = new GroupListMenuItem(cameras1, catalog, property, channels, cameras2, cameraName, cgList.GroupSeq);

                                // "&" is doubled so Windows Forms shows a literal ampersand
                                // instead of treating the next character as an access key.
                                gl.Text = cgList.GroupName.Replace("&", "&&");
                                // グループ名にアクセスキーが付かないようにする
                                gl.CheckOnClick = true;
                                // All group items share one click handler, which has to identify
                                // the group from the clicked item.
                                gl.Click += new System.EventHandler(this.mnuGroupToolStripMenuItem_Click);
                                // Items appear in the order GetGroupList returned the groups, not
                                // sorted by screen count.
                                this.mnuGroupChangToolStripMenuItem.DropDownItems.AddRange(
                                    new ToolStripItem[] { gl });
                            }
                        }
                    }
                }
            }


            // When nothing was added, a disabled placeholder item is shown so the submenu never
            // opens empty.
            if (this.mnuGroupChangToolStripMenuItem.DropDownItems.Count == 0)
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem();
                // The text comes from the localised resource key LIV_MNU_NOTING. The item is
                // disabled so it cannot be clicked.
                menuItem.Text = this.LocRM.GetString("LIV_MNU_NOTING");
                menuItem.Enabled = false;
                this.mnuGroupChangToolStripMenuItem.DropDownItems.AddRange(
                    new ToolStripItem[] { menuItem });
            }
        }

        /// <summary>
        /// カメラリストの作成
        /// </summary>
        private void SetGroupCollection()
        {
            // Rebuilds _GroupListItems from scratch with the groups the user may see, ordered by
            // ascending ScreenCount. The log text names SetGroupList. This list is filled with no
            // menu text or click handler, and it is never added to a menu here.
            APLog.Print("TRACE", APLog.LogLevel.DebugInfo, "LiveMainFormIP.SetGroupList()");

            // 初期化
            this._GroupListItems.Clear();

            // screenCountMax bounds the sort pass below, so groups whose ScreenCount is 0 or
            // larger than this value are never added.
            int screenCountMax;
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.AlphaOption) == true)
            {
                // With AlphaOption the largest allowed screen count doubles from 16 to 32.
                screenCountMax = CAMERAGROUP_MAX_COUNT * 2;
            }
            else
            {
                screenCountMax = CAMERAGROUP_MAX_COUNT;
            }


            CommandInfo outCommand;

            //カメラグループ一覧取得コマンドをチェックし、状態取得
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAGROUP
                , null, out outCommand);

            //カメラグループ一覧取得コマンドのステータスが実行可能の場合
            if (outCommand != null && outCommand.CommandStatus == CommandStatus.Enabled)
            {
                // The administrator and group-filter lookup is the same as in SetGroupList,
                // including the null filter meaning all groups.
                Collection<int> userGroupPartInfo = null;
                //4-1.ログオンしたユーザーの管理者かどうかを取得
                UserDataModel userInfo = null;
                ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(
                    PermissionController.Instance.LogOnUserInfo.UserSeq,
                    ref userInfo);

                if (userInfo.AdminFlag != 1)
                {
                    //4-2.ログオンしたユーザの「グループ表示可能対象情報」を取得
                    Collection<UserSettingDataModel> users = null;
                    if (ASDBRemoteObjectManager.Instance.ASDB.GetUserList(ref users) == 0)
                    {
                        UserSettingDataModel user = users.Where(
                            data => data.UserSeq == userInfo.UserSeq).First<UserSettingDataModel>();
                        if (user.AllGroupEnabledFlag == false)
                        {
                            userGroupPartInfo = user.GroupPartInfo;
                        }
                    }
                }

                Collection<CameraGroupModel> cameraGroups = new Collection<CameraGroupModel>();
                //カメラグループ一覧を取得
                if (ASDBRemoteObjectManager.Instance.ASDB.GetGroupList(ref cameraGroups)
                    == 0 && cameraGroups != null)
                {
                    // メニューの「分割数」にあわせた順番で表示する
                    for (int i = 0; i < screenCountMax; i++)
                    {
                        foreach (CameraGroupModel cgList in cameraGroups)
                        {
                            // 分割数がiと一致しない場合は次へ
                            if(cgList.ScreenCount != i + 1)
                            {
                                // ScreenCount is compared as stored; GetScreenCount is not applied
                                // here as it is in SetGroupList.
                                continue;
                            }
                        
                            if (userGroupPartInfo == null ||
                                userGroupPartInfo.Contains(cgList.GroupSeq))
                            {
                                int[] cameras1 = new int[cgList.ScreenCount];
                                int[] cameras2 = new int[cgList.ScreenCount];
                                string[] cameraName = new string[cgList.ScreenCount];
                                int[] channels = new int[cgList.ScreenCount];
                                string[] property = new string[cgList.ScreenCount];
                                int[] catalog = new int[cgList.ScreenCount];
                                // atListFlag follows the same rule as in SetGroupList: one
                                // permitted camera is enough, even if its equipment lookup fails.
                                bool atListFlag = false;
                                int loop = 0;

                                // Unlike SetGroupList, this pass has no _liveMaxScreenNumber check
                                // and no VI licence check, so both lists can differ for the same
                                // group.
                                foreach (CameraGroupDataModel cgdm in cgList.CameraGroupData)
                                {
                                    //ログオンしたユーザの「表示可能カメラ情報」（ネットカメラ単位）を取得 
                                    if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, cgdm.EquipmentId) &&
                                           PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, cgdm.CameraId))
                                    {
                                        //機器情報取得コマンドをチェックし、状態取得
                                        PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO
                                            , null, out outCommand);
                                        //機器情報取得コマンドのステータスが実行可能の場合
                                        if (outCommand != null && outCommand.CommandStatus == CommandStatus.Enabled)
                                        {
                                            //機器情報を取得する
                                            EquipmentModel em = null;
                                            // On a non-zero result the slot keeps its defaults of
                                            // 0 and null.
                                            if (0 == ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(cgdm.EquipmentId, ref em))
                                            {
                                                // The slot mapping matches SetGroupList, so items
                                                // built by either method hold their values in the
                                                // same arrays.
                                                channels[loop] = cgdm.CameraId;
                                                cameras2[loop] = cgdm.ChannelId;
                                                cameras1[loop] = cgdm.EquipmentId;
                                                cameraName[loop] = cgdm.CameraName;
                                                property[loop] = em.EquipmentName;
                                                catalog[loop] = em.EquipmentType;
                                            }
                                        }

                                        // カメラが一台でもあればリストに追加
                                        atListFlag = true;
                                    }
                                    else
                                    {
                                        cameras1[loop] = 0;
                                        cameras2[loop] = 0;
                                        cameraName[loop] = null;
                                        channels[loop] = 0;
                                        property[loop] = null;
                                        catalog[loop] = 0;
                                    }

                                    // loop advances for every camera, permitted or not, so slot n
                                    // belongs to the n-th camera of the group.
                                    loop++;
                                }

                                //表示可能カメラがあるか確認
                                if (atListFlag == true)
                                {
                                    // The constructor arguments are the same as in SetGroupList,
                                    // so GroupListMenuItem instances from both sources can be
                                    // handled alike.
                                    GroupListMenuItem gl = new GroupListMenuItem(cameras1, catalog, property, channels, cameras2, cameraName, cgList.GroupSeq);
                                    
                                    _GroupListItems.Add(gl);
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 順次グループ一覧を設定する
        /// </summary>
        private void SetSequenceList()
        {
            // Fills the sequence submenu. For each sequence the user may see, it wraps the
            // sequence's camera groups in a SequenceListMenuItem, blanks the cameras the user may
            // not view and VI cameras that lack the licence, and removes groups with no viewable
            // camera left. A sequence is added only if at least one group remains. Camera entries
            // are changed in place through sl.SeqCameraGroupData. Items are appended to the
            // submenu, and nothing in this method removes earlier ones.
            APLog.Print("TRACE", APLog.LogLevel.DebugInfo, "LiveMainFormIP.SetSequenceList()");

            SequenceListMenuItem sl;

            CommandInfo outCommand;
            //順次表示グループ一覧取得コマンドのステータスを取得
            bool atListFlag = false;
            //カメラグループ一覧取得コマンドをチェックし、状態取得
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_SEQUENCELIST
                , null, out outCommand);

            //カメラグループ一覧取得コマンドのステータスが実行可能の場合
            if (outCommand != null && outCommand.CommandStatus == CommandStatus.Enabled)
            {
                // Two separate filters are kept: the group filter limits which groups inside a
                // sequence count, and the sequence filter limits which sequences are listed. Null
                // means no limit for either one.
                Collection<int> userGroupPartInfo = null;
                Collection<int> userSequencePartInfo = null;
                //4-1.ログオンしたユーザーの管理者かどうかを取得
                UserDataModel userInfo = null;
                ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(
                    PermissionController.Instance.LogOnUserInfo.UserSeq,
                    ref userInfo);

                if (userInfo.AdminFlag != 1)
                {
                    //4-2.ログオンしたユーザの「グループ表示可能対象情報」を取得
                    Collection<UserSettingDataModel> users = null;
                    if (ASDBRemoteObjectManager.Instance.ASDB.GetUserList(ref users) == 0)
                    {
                        UserSettingDataModel user = users.Where(
                            data => data.UserSeq == userInfo.UserSeq).First<UserSettingDataModel>();

                        if (user.AllGroupEnabledFlag == false)
                        {
                            userGroupPartInfo = user.GroupPartInfo;
                        }
                        // The sequence filter is set independently of the group filter, so a user
                        // can be limited on one and not the other.
                        if (user.AllSequenceEnabledFlag == false)
                        {
                            userSequencePartInfo = user.SequencePartInfo;
                        }
                    }
                }

                System.Collections.ObjectModel.Collection<SequenceListModel> cameraSequences = new System.Collections.ObjectModel.Collection<SequenceListModel>();
                //カメラグループ一覧を取得
                if (ASDBRemoteObjectManager.Instance.ASDB.GetSequenceList(ref cameraSequences)
                    == 0)
                {
                    foreach (SequenceListModel seList in cameraSequences)
                    {
                        //順次表示グループ一覧に乗せる情報を作る
                        if (userSequencePartInfo == null ||
                            userSequencePartInfo.Contains(seList.SequenceSeq))
                        {
                            // Groups are visited from last to first, so removing group i does not
                            // shift the indexes of groups that have not been visited yet.
                            sl = new SequenceListMenuItem(seList.SequenceSeq, seList.SeqCameraGroupData);

                            //メニューアクセスが無い場合、ソフトウェア多面のOPと共通でなく、CameraGroupDataを削除
                            for (int i = sl.SeqCameraGroupData.Count - 1; i >= 0; i--)
                            {
                                // Both flags are reset for every group, so a group is removed when
                                // none of its cameras is left viewable after the checks below.
                                atListFlag = false;
                                bool atList = false;
                                // Cameras are only blanked and never removed, so walking them
                                // backward does not change which entries are visited. The
                                // group-access test inside depends only on i, so a group the user
                                // may not access has no camera counted and is removed.
                                for (int j = sl.SeqCameraGroupData[i].CameraGroupData.Count - 1; j >= 0; j--)
                                {
                                    //グループアクセス可能
                                    if (userGroupPartInfo == null ||
                                        userGroupPartInfo.Contains(sl.SeqCameraGroupData[i].GroupSeq))
                                    {
                                        // Groups above _liveMaxScreenNumber, or above 16 screens
                                        // unless AlphaOption and the IsOverSixteenSequnece setting
                                        // are both on, are never checked, so they keep no visible
                                        // camera and are removed.
                                        if (sl.SeqCameraGroupData[i].CameraGroupData.Count <= _liveMaxScreenNumber)
                                        {
                                            // ソフトウェア多面かつ32分割表示オプションの場合は、アクセスレベルのチェックを行わない
                                            if ((ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.AlphaOption) &&
                                                ConstantManager.Instance.GetAsInt("IsOverSixteenSequnece")
                                                       == (int)AsDBAsKeyConstantValue.IS_OVER_SIXTEEN_SEQUNECE.ON) ||
                                                       sl.SeqCameraGroupData[i].CameraGroupData.Count <= CAMERAGROUP_MAX_COUNT)
                                            {
                                                //ログオンしたユーザの「表示可能カメラ情報」（ネットカメラ単位）を取得 
                                                if (!PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, sl.SeqCameraGroupData[i].CameraGroupData[j].EquipmentId) ||
                                                           !PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, sl.SeqCameraGroupData[i].CameraGroupData[j].CameraId))
                                                {
                                                    // カメラがアクセスレベルに許可されていない場合は初期化
                                                    sl.SeqCameraGroupData[i].CameraGroupData[j].CameraId = 0;
                                                    // The camera entry is blanked in place rather than
                                                    // removed, so the positions of the other cameras in
                                                    // the group stay the same.
                                                    sl.SeqCameraGroupData[i].CameraGroupData[j].CameraName = "";
                                                    // Every identifying field is cleared, including
                                                    // EquipmentId, which makes the VI test below skip
                                                    // this entry.
                                                    sl.SeqCameraGroupData[i].CameraGroupData[j].CompressType = 0;
                                                    sl.SeqCameraGroupData[i].CameraGroupData[j].ChannelId = 0;
                                                    sl.SeqCameraGroupData[i].CameraGroupData[j].EquipmentId = 0;
                                                    sl.SeqCameraGroupData[i].CameraGroupData[j].GroupInfoSeq = 0;
                                                    sl.SeqCameraGroupData[i].CameraGroupData[j].GroupSeq = 0;
                                                    sl.SeqCameraGroupData[i].CameraGroupData[j].CatalogName = "";
                                                }

                                                // EquipmentId is tested first so
                                                // getEquipmentModelInfo is not called for entries
                                                // already blanked above.
                                                if (sl.SeqCameraGroupData[i].CameraGroupData[j].EquipmentId > 0 &&
                                                   getEquipmentModelInfo(sl.SeqCameraGroupData[i].CameraGroupData[j].EquipmentId).CatalogName == "VI" && !ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MultiIpConnectVIOption))
                                                {
                                                    // VIの一括登録アップコンバート語の登録でときたまMultiIpConnectVIOption非搭載環境にVIデータが入ってしまうことがあるので強制削除
                                                    sl.SeqCameraGroupData[i].CameraGroupData[j].CameraId = 0;
                                                    // Same blanking as for a camera without access, so
                                                    // CameraId 0 here also keeps the camera from
                                                    // counting as viewable.
                                                    sl.SeqCameraGroupData[i].CameraGroupData[j].CameraName = "";
                                                    sl.SeqCameraGroupData[i].CameraGroupData[j].CompressType = 0;
                                                    sl.SeqCameraGroupData[i].CameraGroupData[j].ChannelId = 0;
                                                    sl.SeqCameraGroupData[i].CameraGroupData[j].EquipmentId = 0;
                                                    sl.SeqCameraGroupData[i].CameraGroupData[j].GroupInfoSeq = 0;
                                                    sl.SeqCameraGroupData[i].CameraGroupData[j].GroupSeq = 0;
                                                    sl.SeqCameraGroupData[i].CameraGroupData[j].CatalogName = "";
                                                }

                                                // A camera counts as viewable only if it survived
                                                // both blanking steps with a non-zero CameraId.
                                                if (sl.SeqCameraGroupData[i].CameraGroupData[j].CameraId != 0)
                                                {
                                                    // Both flags are set together and reset together for
                                                    // each group, so the removal test below gives the
                                                    // same result as testing either one.
                                                    atList = true;
                                                    atListFlag = true;
                                                }
                                            }
                                        }
                                    }
                                }

                                // Example: a 20-camera group without AlphaOption fails 20 <= 16,
                                // so none of its cameras is examined, both flags stay false, and
                                // the group is removed. The same happens for any group whose
                                // cameras were all blanked.
                                if (!atList && !atListFlag)
                                {
                                    // Removal is done by passing the group object, and the group
                                    // drops out of the list held by sl.
                                    sl.SeqCameraGroupData.Remove(sl.SeqCameraGroupData[i]);
                                }
                            }

                            // A sequence with no group left is not added to the menu.
                            if (sl.SeqCameraGroupData.Count != 0)
                            {

                                // The item's settings are applied only when the sequence is kept,
                                // so discarded SequenceListMenuItem objects never get a click
                                // handler.
                                sl.CheckOnClick = true;
                                // The doubled ampersand keeps a sequence name containing "&" from
                                // showing an access-key underline.
                                sl.Text = seList.SequenceName.Replace("&", "&&");
                                // グループ名にアクセスキーが付かないようにする
                                sl.Click += new EventHandler(this.mnuSequenceToolStripMenuItem_Click);

                                // Sequences appear in the order GetSequenceList returned them.
                                this.mnuSequenceChangToolStripMenuItem.DropDownItems.AddRange(
                                      new ToolStripItem[] { sl });
                            }
                        }
                    }
                }
            }

            // Same placeholder as for the group menu, shown when no sequence is left.
            if (this.mnuSequenceChangToolStripMenuItem.DropDownItems.Count == 0)
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem();
                // Uses the same resource key and disabled state as the placeholder in the group
                // menu.
                menuItem.Text = this.LocRM.GetString("LIV_MNU_NOTING");
                menuItem.Enabled = false;
                this.mnuSequenceChangToolStripMenuItem.DropDownItems.AddRange(
                    new ToolStripItem[] { menuItem });
            }

        }
    }
}
