/*
 * Adds the main 4K window's handlers for its POS search screen, downloads, notification lists,
 * face matching, playback and the hardware controller. It hosts a POS list inside pnlPosSearch and
 * switches between that list and the live viewers, locking or unlocking the main controls on each
 * switch. It builds download jobs from the download panel or the report entry and runs them in a
 * DownloadForm_4K. It fills the alarm and hardware-error lists and drives the viewers through
 * allIP_SendMessage string messages. Several members share state: _aeSearchForPos,
 * _reportEntryForm, _flgDownloadForm, _areaInfo, _selectArea, _areaMode and _playState. While
 * _flgDownloadForm is set, the download-start button and report downloads stay blocked.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Windows.Media.Imaging;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.UserControls.UCKnowWhoSearch;
using CALRIVEX.control.GUI.MainWindow;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.ScalingLibrary;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using static Lorvolin.Bus.Asx.Gui.ScalingLibrary.EventTreeControl;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.FW.ControllerLib.Cu950;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// メインフォーム(4K): bodies its handlers and pieces call that neither main window had (the
    /// same work as MainForm's where that has it, and as the console's, 017, where only it does).
    /// </summary>
    public partial class MainForm_4K : Form, IReportEntryOwner, IReportEntryDownload
    {
        #region 他画面の画像エリア

        /// <summary>
        /// レポート入力・POS 検索の画像エリアを止める: the main window starts its own play, so the
        /// report entry's and the shown POS list's playback stop (the console's
        /// StopImageAreaReportEntry).
        /// </summary>
        private void StopImageAreaReportEntry()
        {
            // The report entry form may not exist. Only an open one is told to stop its playback.
            if (this._reportEntryForm != null)
            {
                this._reportEntryForm.StopImageArea();
            }
            // The POS list is stopped only while its panel is visible. A list that was built at
            // startup but is hidden is left alone.
            if (this._aeSearchForPos != null && this.pnlPosSearch.Visible)
            {
                this._aeSearchForPos.StopImageArea();
            }
        }

        #endregion

        #region 機器ツリーのアイコン

        /// <summary>
        /// 階層ツリーの下のカメラのアイコンを正常 / 異常にする: a hierarchy node's own icon when it is
        /// the camera (its Tag the CameraModel), then its children, equipment nodes and folders alike
        /// (cameraId 0: every camera of the equipment).
        /// </summary>
        /// <param name="node">階層ノード</param>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID (0: 全カメラ)</param>
        /// <param name="ok">true: 正常, false: 異常</param>
        private static void ChangeHierarchyNodeIcon(HierarchyEventNode node, int equipmentId, int cameraId, bool ok)
        {
            // Recursive calls pass each child cast to HierarchyEventNode, and that cast gives null
            // for any other node type. This return ends those branches.
            if (node == null)
            {
                return;
            }
            // A hierarchy node that stands for a camera carries its CameraModel in Tag. For folder
            // nodes the cast gives null, so only their children are examined.
            CameraModel camera = node.Tag as CameraModel;
            // A cameraId of 0 matches every camera of the equipment. For example, equipmentId 3
            // with cameraId 0 changes the icon of every camera node whose EquipmentId is 3. With
            // cameraId 2, only camera 2 of equipment 3 changes.
            if (camera != null && camera.EquipmentId == equipmentId && (cameraId == 0 || camera.CameraId == cameraId))
            {
                ChangeNodeIcon(node, ok);
            }
            // A hierarchy node with no children list ends the walk after its own icon has been
            // handled.
            if (node.ChildrenNodes == null)
            {
                return;
            }
            // Equipment nodes are treated as leaves: they are matched and changed but never
            // descended into. Every other child is walked recursively.
            foreach (EventTreeNode child in node.ChildrenNodes)
            {
                EquipmentEventTreeNode equipmentNode = child as EquipmentEventTreeNode;
                if (equipmentNode != null)
                {
                    if (equipmentNode.EquipmentId == equipmentId && (cameraId == 0 || equipmentNode.CameraId == cameraId))
                    {
                        ChangeNodeIcon(equipmentNode, ok);
                    }
                }
                else
                {
                    // A child that is neither an equipment node nor a hierarchy node arrives here
                    // as null and returns at the top guard.
                    ChangeHierarchyNodeIcon(child as HierarchyEventNode, equipmentId, cameraId, ok);
                }
            }
        }

        /// <summary>
        /// ノードのアイコンを正常 / 異常のものにする (選択時も同じ)
        /// </summary>
        private static void ChangeNodeIcon(EventTreeNode node, bool ok)
        {
            // IconManager maps the current image index to its normal or abnormal counterpart. The
            // node keeps its icon kind and only its state changes.
            int imageIndex = ok ? IconManager.ChangeIconOK(node.ImageIndex) : IconManager.ChangeIconNG(node.ImageIndex);
            node.ImageIndex = imageIndex;
            // The selected image index is set to the same value, so the icon does not flip back to
            // the other state when the node is selected.
            node.SelectedImageIndex = imageIndex;
            // The drawn icon is rebuilt from the new index, so the image index and the shown Icon
            // stay in step.
            node.Icon = GetIcon(imageIndex, false);
        }

        /// <summary>
        /// 階層ツリーの下の障害カメラ (異常アイコンのカメラ) を集める
        /// </summary>
        /// <param name="node">階層ノード</param>
        /// <param name="disconnectedCameraIdCollection">障害カメラID</param>
        private void GetHealthNGCameraList(HierarchyEventNode node, ref Collection<int> disconnectedCameraIdCollection)
        {
            // An empty or leaf node adds nothing. The ref collection keeps whatever it already
            // held.
            if (node == null || node.ChildrenNodes == null)
            {
                return;
            }
            foreach (EventTreeNode child in node.ChildrenNodes)
            {
                EquipmentEventTreeNode equipmentNode = child as EquipmentEventTreeNode;
                if (equipmentNode != null)
                {
                    // CheckIconStatus returns false for an abnormal icon, and that equipment
                    // node's camera id is added. Ids are never de-duplicated, so a camera reached
                    // by two paths is added twice.
                    if (!IconManager.CheckIconStatus(child.ImageIndex))
                    {
                        disconnectedCameraIdCollection.Add(equipmentNode.CameraId);
                    }
                    // Equipment nodes are leaves, so the hierarchy checks and recursion below are
                    // skipped for them.
                    continue;
                }
                HierarchyEventNode hierarchyNode = child as HierarchyEventNode;
                // A hierarchy node counts as a camera only when its Tag is a CameraModel. Folder
                // nodes are not added themselves but are still walked.
                CameraModel camera = hierarchyNode == null ? null : hierarchyNode.Tag as CameraModel;
                if (camera != null && !IconManager.CheckIconStatus(child.ImageIndex))
                {
                    disconnectedCameraIdCollection.Add(camera.CameraId);
                }
                // Every hierarchy child is descended into, including camera nodes, so cameras
                // nested under a camera node are collected too. A child that is neither kind
                // reaches here as null and returns at the guard.
                GetHealthNGCameraList(hierarchyNode, ref disconnectedCameraIdCollection);
            }
        }

        /// <summary>
        /// ダウンロードツリーのカメラアイコンを正常に戻す (地図のカメラアイコンの再表示; 機器ツリーの
        /// ResetEquipmentTreeCameraIcon と同じ)
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        private void ResetDownloadTreeCameraIcon(int cameraId)
        {
            // Walks every node the download tree returns and resets the icon of the given camera
            // wherever it appears.
            foreach (EventTreeNode node in tvwDownload.GetAllEventTreeNodes())
            {
                // When ResetCameraIcon reports that this node matched, its direct children are
                // reset too and the hierarchy walk is skipped for this node.
                if (ResetCameraIcon(node, cameraId))
                {
                    foreach (EventTreeNode child in node.ChildrenNodes)
                    {
                        ResetCameraIcon(child, cameraId);
                    }
                    continue;
                }
                if (node is HierarchyEventNode)
                {
                    // For hierarchy nodes the equipment id is derived from the camera id through
                    // GetEquipmentID. With ok set to true, only normal icons are restored and
                    // nothing is marked abnormal.
                    ChangeHierarchyNodeIcon((HierarchyEventNode)node, GetEquipmentID(cameraId), cameraId, true);
                }
            }
        }

        #endregion

        #region POS 検索画面

        /// <summary>
        /// POS 機器があれば POS 検索画面を作る (起動時): its toolbar button is usable only then. The
        /// list is hosted in pnlPosSearch, hidden until the button shows it.
        /// </summary>
        private void InitializePosSearch()
        {
            // Both toolbar buttons start disabled and the panel starts hidden. If the equipment
            // read fails or no POS equipment exists, the POS button stays unusable.
            this.tbrPosSearch.Enabled = false;
            this.tbrMainform.Enabled = false;
            this.pnlPosSearch.Visible = false;

            Collection<EquipmentModel> equipmentList = new Collection<EquipmentModel>();
            // A nonzero return from GetEquipmentList counts as failure, and so does a null list.
            // In both cases no POS screen is created.
            if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentList(ref equipmentList) != 0 || equipmentList == null)
            {
                return;
            }
            foreach (EquipmentModel model in equipmentList)
            {
                // Only equipment of the POS type is used. All other types are skipped.
                if (model.EquipmentType != (int)DBEquipmentType.POS)
                {
                    continue;
                }
                // The list gets five callbacks into this form: playback start, image area size
                // change, download state change, the download-running query and the return button.
                this._aeSearchForPos = new PosListControl(model,
                    new PosListControl.DelegatePlayStarted(StopImageAreaReportEntryForPos),
                    new PosListControl.DelegateChangeImageAreaSize(ChangeImageAreaSizeForPos),
                    new PosListControl.DelegateChangeDownloadState(ChangeDownloadStateForPos),
                    new PosListControl.DelegateCheckDownloadState(CheckDownloadState),
                    new PosListControl.Return_Click_Delegate(ReturnMainFormFromPos));
                // The list shares the main window's image information bar rather than having its
                // own.
                this._aeSearchForPos.SetImageInformationBar(this._imageInformation);
                // The list is a WPF element. It is placed in an ElementHost that fills
                // pnlPosSearch.
                this._aeSearchHostForPos = new System.Windows.Forms.Integration.ElementHost();
                this._aeSearchHostForPos.Dock = DockStyle.Fill;
                this._aeSearchHostForPos.Child = this._aeSearchForPos;
                this.pnlPosSearch.Controls.Add(this._aeSearchHostForPos);
                // The POS toolbar button is enabled only after the list is hosted, so pressing it
                // always finds a list.
                this.tbrPosSearch.Enabled = true;
                // Only the first POS equipment gets a list. Any later POS equipment is ignored.
                break;
            }
        }

        /// <summary>
        /// POS 検索画面を表示する: the live viewers are hidden behind it and the main window's other
        /// controls are locked until the return.
        /// </summary>
        private void ShowPOSSearchMonitor()
        {
            // Repeated presses while the POS screen is already shown do nothing, so the list is
            // not initialised twice.
            if (this._aeSearchForPos == null || this._isPOSSearchMonitorDisplay)
            {
                return;
            }
            // ダウンロード中はレポート入力を閉じられないので POS 画面へ移らない
            if (this._reportEntryForm != null)
            {
                if (this._reportEntryForm.IsDownloading())
                {
                    return;
                }
                // The report entry is closed rather than hidden, with FrmClosingFlg set to true
                // beforehand. Its playback and window go away before the POS list starts.
                this._reportEntryForm.FrmClosingFlg = true;
                this._reportEntryForm.Close();
            }
            // If the list fails to initialise, nothing on the main window has changed yet, so it
            // simply stays as it was.
            if (!this._aeSearchForPos.Initialize())
            {
                return;
            }
            // The move to the POS screen is written to the operation log only after initialisation
            // has succeeded.
            this._aeSearchForPos.OperationLogWriterLap("POS Server,OPE_LOG_POS_MONITOR_MOVE", false, false, false);

            // The flag must be set before SetPOSSearchMonitorMode runs, because that method shows
            // pnlHddOperationForPOS only while the flag is true.
            this._isPOSSearchMonitorDisplay = true;
            // The live viewers sit behind the panel, so they are told to turn their image off.
            // ReturnMainForm turns it back on.
            this.allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);
            this.pnlPosSearch.Visible = true;
            this.pnlPosSearch.BringToFront();
            this.pnlHddOperationForPOS.Visible = true;
            // The toolbar buttons swap: the POS button is disabled and the main-form button is
            // enabled. ReturnMainForm reverses both.
            this.tbrPosSearch.Enabled = false;
            this.tbrMainform.Enabled = true;
            // Passing false locks the main window's other panels, menus and buttons while the POS
            // screen is up.
            SetPOSSearchMonitorMode(false);
            // SetMapMonitorPOSMode may have no subscriber, so it is invoked only when set.
            if (this.SetMapMonitorPOSMode != null)
            {
                this.SetMapMonitorPOSMode(true);
            }
        }

        /// <summary>
        /// POS 検索画面の間、メイン画面の操作を止める (false) / 戻す (true): the panels, menus and
        /// toolbar buttons the MOR rectangle editor locks (SetMORRRectEditMonitorMode), the same way.
        /// </summary>
        /// <param name="enable">メイン画面の操作を許可するか</param>
        private void SetPOSSearchMonitorMode(bool enable)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "SetPOSSearchMonitorMode() enable = " + enable);
            // The shared lock and unlock of controls is done by SetMORRRectEditMonitorMode. Only
            // the two HDD operation panels are handled here.
            SetMORRRectEditMonitorMode(enable);
            this.pnlHddOperation.Visible = enable;
            // Worked cases: enable false while the POS screen is shown makes the POS HDD panel
            // visible and the normal one hidden. Enable true hides the POS panel whatever the flag
            // says.
            this.pnlHddOperationForPOS.Visible = !enable && this._isPOSSearchMonitorDisplay;
        }

        /// <summary>
        /// POS 検索画面からメイン (監視) 画面に戻る: false when a note is still unsaved (the POS
        /// screen stays and its toolbar button stays disabled).
        /// </summary>
        /// <returns>戻ったか</returns>
        private bool ReturnMainForm()
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "ReturnMainForm()");

            // CheckNoteUnsaved returns false while an unsaved note remains, and then the return is
            // refused. The check applies only while the POS screen is actually shown.
            if (this._aeSearchForPos != null && this._isPOSSearchMonitorDisplay && !this._aeSearchForPos.CheckNoteUnsaved())
            {
                // 未登録のメモが残っているので戻らない
                return false;
            }
            // The log entry and playback stop need a list. The rest of the restore runs even when
            // no list exists.
            if (this._aeSearchForPos != null)
            {
                this._aeSearchForPos.OperationLogWriterLap("POS Server,OPE_LOG_POS_MAIN_MONITOR_MOVE", false, false, false);
                this._aeSearchForPos.StopImageArea();
            }

            // The flag is cleared before SetPOSSearchMonitorMode(true), so the POS HDD panel stays
            // hidden and the normal one is shown.
            this._isPOSSearchMonitorDisplay = false;
            this.pnlPosSearch.Visible = false;
            this.pnlHddOperationForPOS.Visible = false;
            SetPOSSearchMonitorMode(true);
            // The POS button comes back only when a list exists. The main-form button is disabled
            // again.
            this.tbrPosSearch.Enabled = this._aeSearchForPos != null;
            this.tbrMainform.Enabled = false;
            if (this.SetMapMonitorPOSMode != null)
            {
                this.SetMapMonitorPOSMode(false);
            }
            // The viewers turn their image back on, are resized to the panel, and then the area
            // selection is reapplied through imageArea_AreaClick.
            this.allIP_SendMessage(WM_MAIN_P_AREA_IMAGEON, 0, IntPtr.Zero);
            this.liveMainFormIP_resize();
            this.imageArea_AreaClick();
            return true;
        }

        /// <summary>POS 一覧の「戻る」</summary>
        private void ReturnMainFormFromPos()
        {
            // The result is dropped. When an unsaved note blocks the return, the POS screen simply
            // stays.
            ReturnMainForm();
        }

        /// <summary>POS 一覧が再生を始めた: the report entry's playback stops.</summary>
        private void StopImageAreaReportEntryForPos()
        {
            // Only the report entry's playback is stopped here. The main window's viewer areas get
            // no stop message from this callback.
            if (this._reportEntryForm != null)
            {
                this._reportEntryForm.StopImageArea();
            }
        }

        /// <summary>POS 一覧が画像エリアの大きさを変えた: the hidden live viewers follow the panel.</summary>
        private void ChangeImageAreaSizeForPos(bool isPrev)
        {
            // isPrev is not used: every size change from the list triggers the same resize.
            this.liveMainFormIP_resize();
        }

        /// <summary>POS 一覧のダウンロードの開始・終了: the main window's download start follows it.</summary>
        private void ChangeDownloadStateForPos(bool enable)
        {
            // The start button follows the list's state directly. When it is enabled, the full
            // condition is checked again so the button turns off if no camera is checked or the
            // period is invalid.
            this.picDownloadStart.Enabled = enable;
            if (enable)
            {
                CheckDownloadCondition();
            }
        }

        /// <summary>
        /// POS 検索画面のダウンロード画面が開いているか
        /// </summary>
        public bool IsDownloadingFormForPos()
        {
            // True only when a list exists and reports its download form open.
            // CheckDownloadCondition uses this to keep the main download start disabled.
            return this._aeSearchForPos != null && this._aeSearchForPos.IsDownloadFormOpen;
        }

        /// <summary>
        /// メイン画面・レポート入力がダウンロード中か (POS 一覧が尋ねる)
        /// </summary>
        private bool CheckDownloadState()
        {
            // A download counts as running when the main window's download form flag is set or the
            // report entry reports a download. The POS list asks this before starting its own.
            return this._flgDownloadForm || (this._reportEntryForm != null && this._reportEntryForm.IsDownloading());
        }

        /// <summary>
        /// POS 機器・カメラのアイコンを正常 / 異常にする (ネットワーク障害のメッセージ)
        /// </summary>
        private void SetRecorderAndCameraIconForPOSSearchMonitor(string messageId, int equipmentId, int cameraId)
        {
            // Without a POS list there are no POS icons to update.
            if (this._aeSearchForPos == null)
            {
                return;
            }
            // The four OK message ids and the four NG ids each map to one call. Any other message
            // id leaves the icons unchanged.
            switch (messageId)
            {
                case "NW_LOG_HEALTH_OK":
                case "NW_LOG_HEALTH_ENCODER_OK":
                case "NW_LOG_HEALTH_CAMERA_OK":
                case "NW_LOG_HEALTH_NETWORK_MIC_OK":
                    this._aeSearchForPos.SetEquipmentHealthStateOk(equipmentId, cameraId);
                    break;
                case "NW_LOG_HEALTH_NG":
                case "NW_LOG_HEALTH_ENCODER_NG":
                case "NW_LOG_HEALTH_CAMERA_NG":
                case "NW_LOG_HEALTH_NETWORK_MIC_NG":
                    this._aeSearchForPos.SetEquipmentHealthStateNg(equipmentId, cameraId);
                    break;
            }
        }

        /// <summary>
        /// POS 機器・カメラのアイコンを接続状態にする (装置障害のカメラ接続状態)
        /// </summary>
        private void SetCameraIconForPOSSearchMonitor(HardwareErrorEventArgs.CameraConnectionState cameraState, int equipmentId, int cameraId)
        {
            if (this._aeSearchForPos == null)
            {
                return;
            }
            // Only the Connected and DisConnected states change the icon. Any other state leaves
            // it as it is.
            if (cameraState == HardwareErrorEventArgs.CameraConnectionState.DisConnected)
            {
                this._aeSearchForPos.SetEquipmentHealthStateNg(equipmentId, cameraId);
            }
            else if (cameraState == HardwareErrorEventArgs.CameraConnectionState.Connected)
            {
                this._aeSearchForPos.SetEquipmentHealthStateOk(equipmentId, cameraId);
            }
        }

        /// <summary>
        /// POS 検索画面の前方ジャンプ (POS 一覧の間隔; MainForm alike)
        /// </summary>
        private void JumpForPOS(object sender, EventArgs e)
        {
            // The jump is forwarded with null sender and arguments, so the POS list uses its own
            // interval.
            if (this._aeSearchForPos != null)
            {
                this._aeSearchForPos.Jump(null, null);
            }
        }

        /// <summary>
        /// POS 検索画面の後方ジャンプ (POS 一覧の間隔)
        /// </summary>
        private void ReverseJumpForPOS(object sender, EventArgs e)
        {
            if (this._aeSearchForPos != null)
            {
                this._aeSearchForPos.ReverseJump(null, null);
            }
        }

        #endregion

        #region ダウンロード

        /// <summary>
        /// ダウンロード開始を押せるか: a camera is checked, the period starts before it ends and no
        /// download runs (the console's DLButtonIsValidCheck)
        /// </summary>
        private void CheckDownloadCondition()
        {
            // Only the nodes the tree returns and their direct children are checked. The
            // comparison with true counts only a set check mark.
            bool check = false;
            foreach (EventTreeNode node in tvwDownload.GetAllEventTreeNodes())
            {
                if (node.IsChecked == true)
                {
                    check = true;
                    break;
                }
                if (node.ChildrenNodes != null)
                {
                    foreach (EventTreeNode child in node.ChildrenNodes)
                    {
                        if (child.IsChecked == true)
                        {
                            check = true;
                            break;
                        }
                    }
                }
                // The inner break leaves only the child loop, so this break ends the outer loop as
                // soon as a check is found.
                if (check)
                {
                    break;
                }
            }
            DateTime from = GetDownloadDateTime(dtpDownloadFromDate, cboDownloadFromHour, cboDownloadFromMinute, cboDownloadFromSec);
            DateTime to = GetDownloadDateTime(dtpDownloadToDate, cboDownloadToHour, cboDownloadToMinute, cboDownloadToSec);
            // The period must be strictly increasing. With both ends at 10:00:00, as
            // SetDefaultDisplayDownloadTime leaves them, the button is disabled. With the end at
            // 10:00:01, a checked camera and no download running in either window, it is enabled.
            picDownloadStart.Enabled = check && from < to && !this._flgDownloadForm && !IsDownloadingFormForPos();
        }

        /// <summary>
        /// ダウンロード期間の初期表示: 開始・終了とも現在
        /// </summary>
        private void SetDefaultDisplayDownloadTime()
        {
            // Both ends get the same moment, so the start button stays off until the user widens
            // the period.
            DateTime now = DateTime.Now;
            SetDownloadDateTime(dtpDownloadFromDate, cboDownloadFromHour, cboDownloadFromMinute, cboDownloadFromSec, now);
            SetDownloadDateTime(dtpDownloadToDate, cboDownloadToHour, cboDownloadToMinute, cboDownloadToSec, now);
        }

        /// <summary>
        /// 右クリックのダウンロード: その時刻 (機器の現地時刻) の前後をダウンロード期間にする (the
        /// console's: 5 seconds before, 590 after)
        /// </summary>
        /// <param name="date">時刻</param>
        /// <param name="fromSeconds">開始 (秒, 時刻から)</param>
        /// <param name="toSeconds">終了 (秒, 時刻から)</param>
        private void SetDownloadTimeFromRightClick(AsDateTime date, int fromSeconds, int toSeconds)
        {
            // A null time leaves the download period as it was.
            if (date == null)
            {
                return;
            }
            // Both offsets are added to the time, so an offset before it must be passed as a
            // negative number. For example, local time 12:00:00 with -5 and 590 gives 11:59:55 to
            // 12:09:50.
            SetDownloadDateTime(dtpDownloadFromDate, cboDownloadFromHour, cboDownloadFromMinute, cboDownloadFromSec, date.LocalTime.AddSeconds(fromSeconds));
            SetDownloadDateTime(dtpDownloadToDate, cboDownloadToHour, cboDownloadToMinute, cboDownloadToSec, date.LocalTime.AddSeconds(toSeconds));
        }

        /// <summary>
        /// 日付と時・分・秒 (項目はその数の順) を設定する
        /// </summary>
        private static void SetDownloadDateTime(Lorvolin.Bus.Asx.Gui.ScalingLibrary.DatePickerControl.DatePickerControl date, ComboBox hour, ComboBox minute, ComboBox second, DateTime value)
        {
            // The picker gets only the date. The time parts go to the combos by index; for
            // example, 14:07:30 selects indices 14, 7 and 30.
            date.Value = value.Date;
            SelectComboIndex(hour, value.Hour);
            SelectComboIndex(minute, value.Minute);
            SelectComboIndex(second, value.Second);
        }

        /// <summary>
        /// 右クリックのダウンロード: ダウンロードツリーでそのカメラだけをチェックする
        /// </summary>
        private void CheckDownloadTreeFromRightClick(int equipmentId, int cameraId)
        {
            // Every node in the tree is unchecked. Only the one camera child that matches both the
            // equipment and the camera ends up checked.
            foreach (EventTreeNode node in tvwDownload.GetAllEventTreeNodes())
            {
                EquipmentEventTreeNode equipmentNode = node as EquipmentEventTreeNode;
                // A child is checked only when its parent is the equipment node with this id, so
                // the same camera id under another equipment stays unchecked.
                bool isEquipment = equipmentNode != null && equipmentNode.EquipmentId == equipmentId;
                // The parent is cleared first, so any earlier selection anywhere in the tree is
                // removed.
                node.IsChecked = false;
                if (node.ChildrenNodes == null)
                {
                    continue;
                }
                foreach (EventTreeNode child in node.ChildrenNodes)
                {
                    EquipmentEventTreeNode camera = child as EquipmentEventTreeNode;
                    child.IsChecked = isEquipment && camera != null && camera.CameraId == cameraId;
                    if (child.IsChecked == true)
                    {
                        // The parent of the checked camera is expanded so it can be seen. Other
                        // nodes keep whatever expansion they had.
                        node.IsExpanded = true;
                    }
                }
            }
        }

        /// <summary>
        /// ダウンロードフォームを開いて落とし始める: ダウンロード中はダウンロード欄・報告書作成・POS のダウンロード
        /// を止める (MainForm alike)
        /// </summary>
        private void StartDownloadForm(DOWNLOADEQUIPMENT[] equipments, Collection<DOWNLOADFILE> files, string path,
                                       bool viewer, bool reservedSD, bool dvdBurn, bool audio, DOWNLOADCAMERA[] cameras)
        {
            // Each call builds a new download form and replaces _frmDownload. Its Closed event is
            // wired to frmDownload_Closed.
            this._frmDownload = new DownloadForm_4K(equipments, files, path);
            this._frmDownload.Closed += new EventHandler(frmDownload_Closed);
            // Each downloader sends progress to the form. For all but the last entry the final
            // event goes to DownloadNextEquipEvent, and for the last it goes to
            // DownloadFinalEvent. With three entries, indices 0 and 1 go to next and 2 goes to
            // final.
            for (int i = 0; i < equipments.Length; i++)
            {
                IFtpDownload ftpDownload = equipments[i].ftpDownload;
                // Entries without a downloader get no handlers and are skipped.
                if (ftpDownload == null)
                {
                    continue;
                }
                ftpDownload.DownloadEvent += new EventHandler<DownloadEventArgs>(this._frmDownload.DownloadEvent);
                if (i < equipments.Length - 1)
                {
                    ftpDownload.DownloadFinalEvent += new EventHandler<DownloadFinalEventArgs>(this._frmDownload.DownloadNextEquipEvent);
                }
                else
                {
                    ftpDownload.DownloadFinalEvent += new EventHandler<DownloadFinalEventArgs>(this._frmDownload.DownloadFinalEvent);
                }
            }

            // The flag is set before the download starts, so CheckDownloadCondition,
            // DownloadProcessReport and CheckDownloadState all see a download running from this
            // point on.
            this._flgDownloadForm = true;
            // The main download panel is locked, and the report entry and POS list are told to
            // disable their own downloads.
            SetDownloadControlsEnabled(false);
            if (this._reportEntryForm != null)
            {
                this._reportEntryForm.SetEnabledDownload(false);
            }
            if (this._aeSearchForPos != null)
            {
                this._aeSearchForPos.SetEnableDownload(false);
            }

            // The download is started before the form is shown. Show(this) makes the main window
            // its owner.
            this._frmDownload.DownloadStart(viewer, reservedSD, dvdBurn, audio, cameras);
            this._frmDownload.Show(this);
        }

        /// <summary>
        /// 録画機のダウンロードコマンド: HSMode か HttpDownload の定数があり、機器が HttpDownload を持てば HttpDownload
        /// (MainForm alike)
        /// </summary>
        private string DownloadCommandOf(int equipmentId)
        {
            // HTTP download is chosen when HSMode is "1" or the HttpDownload constant exists and
            // is nonzero, and in either case only if the equipment supports that command.
            // Otherwise the plain download command is used.
            if ((ConstantManager.Instance.GetAsString("HSMode") == "1" || (ConstantManager.Instance.CheckKey(COMMAND_TYPE_HTTP_DOWNLOAD) && ConstantManager.Instance.GetAsInt(COMMAND_TYPE_HTTP_DOWNLOAD) != 0))
                && EquipmentManager.Instance.IsQueryCommand(equipmentId, COMMAND_TYPE_HTTP_DOWNLOAD))
            {
                return COMMAND_TYPE_HTTP_DOWNLOAD;
            }
            return COMMAND_TYPE_DOWNLOAD;
        }

        /// <summary>
        /// ダウンロード欄の入力の有効・無効
        /// </summary>
        private void SetDownloadControlsEnabled(bool enabled)
        {
            // The panel mixes WPF-style IsEnabled and WinForms Enabled properties. Passing true
            // turns picDownloadStart on whatever the conditions, so callers run
            // CheckDownloadCondition afterwards.
            this.tvwDownload.IsEnabled = enabled;
            this.dtpDownloadFromDate.IsEnabled = enabled;
            this.dtpDownloadToDate.IsEnabled = enabled;
            this.cboDownloadFromHour.Enabled = enabled;
            this.cboDownloadFromMinute.Enabled = enabled;
            this.cboDownloadFromSec.Enabled = enabled;
            this.cboDownloadToHour.Enabled = enabled;
            this.cboDownloadToMinute.Enabled = enabled;
            this.cboDownloadToSec.Enabled = enabled;
            this.chkViewer.IsEnabled = enabled;
            this.chkReservedSD.IsEnabled = enabled;
            this.chkAudio.IsEnabled = enabled;
            this.chkDvdBurn.IsEnabled = enabled;
            this.picDownloadStart.Enabled = enabled;
        }

        #endregion

        #region 報告書作成画面から (IReportEntryOwner: 報告書のダウンロード・保存先・画像エリア)

        /// <summary>報告書作成画面のダウンロード: メイン画面が受ける</summary>
        public IReportEntryDownload DownloadCommonControl
        {
            // Returns this form itself, which implements IReportEntryDownload.
            get { return this; }
        }

        /// <summary>
        /// 報告書の録画機のファイルを保存先へ落とす (報告書作成画面から): 録画機のダウンロードコマンドで、
        /// メイン画面のダウンロードフォームを使う (MainForm alike)
        /// </summary>
        public void DownloadProcessReport(Collection<string> downloadFilesName, int equipmentID, string recorderName, string CameraName,
                                          bool isViewerChecked, bool isAudioChecked, bool isSDChecked, int formatType, string downloadPath)
        {
            // A null file list is logged as 0 files.
            APLog.Print("MainForm", APLog.LogLevel.INFO, "DownloadProcessReport() equipment = " + equipmentID + ", files = " + (downloadFilesName == null ? 0 : downloadFilesName.Count));
            // Requests are ignored while the main download form is running or when there are no
            // files.
            if (this._flgDownloadForm || downloadFilesName == null || downloadFilesName.Count == 0)
            {
                return;
            }
            DOWNLOADEQUIPMENT[] equipments = new DOWNLOADEQUIPMENT[1];
            equipments[0].EquipmentID = equipmentID;
            equipments[0].Hostname = "";
            // The download command is chosen by DownloadCommandOf. If the query fails, the error
            // is logged and no download starts.
            CommandInfo info = EquipmentManager.Instance.QueryCommand(equipmentID, DownloadCommandOf(equipmentID), null);
            if (info == null || info.CommandStatus != CommandStatus.Success)
            {
                APLog.Print("MainForm", APLog.LogLevel.ERROR, "DownloadProcessReport() no download command for equipment " + equipmentID);
                return;
            }
            // The command object is used as the equipment's downloader and marked for execution.
            equipments[0].ftpDownload = (IFtpDownload)info.Command;
            equipments[0].DLexec = true;
            Collection<DOWNLOADFILE> files = new Collection<DOWNLOADFILE>();
            // Each file name becomes a DOWNLOADFILE tagged with the single equipment id.
            foreach (string fileName in downloadFilesName)
            {
                DOWNLOADFILE file = new DOWNLOADFILE();
                file.EquipmentID = equipmentID;
                file.FileName = fileName;
                files.Add(file);
            }
            // For report downloads, DVD burning is always off and the camera list is empty. The
            // viewer, SD and audio choices come from the report entry.
            StartDownloadForm(equipments, files, downloadPath, isViewerChecked, isSDChecked, false, isAudioChecked, new DOWNLOADCAMERA[0]);
        }

        /// <summary>前回の静止画保存先 (報告書作成画面)</summary>
        public string StillPicturePath { get; set; }

        /// <summary>
        /// 報告書作成画面が再生を始める前に、メイン画面の画像エリアを止める
        /// </summary>
        public void StopImageArea()
        {
            // Sends stop to every area before the report entry plays, so two playbacks never run
            // at once.
            allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);
        }

        /// <summary>
        /// 報告書作成画面のダウンロード中はメイン画面のダウンロード欄を止める (終われば戻す)
        /// </summary>
        public void SetDownloadEnabled(bool enabled)
        {
            // Enabling turns the start button on unconditionally, so CheckDownloadCondition runs
            // right after it to apply the real conditions.
            SetDownloadControlsEnabled(enabled);
            if (enabled)
            {
                CheckDownloadCondition();
            }
        }

        /// <summary>
        /// POS 一覧に未登録のメモがないか (ない: true)
        /// </summary>
        public bool CheckPosNotesState()
        {
            // True when there is no POS list, or when the list reports no unsaved note.
            return this._aeSearchForPos == null || this._aeSearchForPos.CheckNoteUnsaved();
        }

        /// <summary>
        /// メイン画面のダウンロードフォームがダウンロード中か
        /// </summary>
        public bool IsDownloadingForm()
        {
            // Reflects only the main window's download form, not the report entry's or the POS
            // list's downloads.
            return this._flgDownloadForm;
        }

        #endregion

        #region 通知一覧 (アラーム・装置障害)

        /// <summary>
        /// アラーム通知一覧を取得する (AlarmLog コマンド): a full read replaces the rows, an update adds
        /// the logs not shown yet on top (MainForm alike). Each row keeps its log in Tag.
        /// </summary>
        /// <param name="alarmUpdateFlg">アラームの更新かどうか</param>
        private void GetAlarmLogInfo(bool alarmUpdateFlg)
        {
            CommandInfo commandInfo;
            // The command is queried through the permission controller. On failure or no
            // permission the list is left unchanged.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_ALARMLOG, null, out commandInfo);
            if (commandInfo == null || !commandInfo.CommandStatus.Equals(CommandStatus.Success))
            {
                return;
            }
            Collection<LogInfoModel> logs;
            // Rows are set only when the read returns the database success code. Any other result
            // leaves the list as it is.
            if (((IAlarmLog)commandInfo.Command).GetAlarmLog(false, out logs) == (int)DBConstant.DBReturnCode.Success)
            {
                // Alarm logs are shown as stored text, capped on updates by _maxDispAlarmLog.
                SetLogRows(this.lvwAlarmLog, logs, alarmUpdateFlg, this._maxDispAlarmLog, true);
            }
        }

        /// <summary>
        /// 装置障害通知一覧を取得する (HardwareErrorLog コマンド; アラーム通知と同じ)
        /// </summary>
        /// <param name="alarmUpdateFlg">アラームの更新かどうか</param>
        private void GetTroubleNoticeInfo(bool alarmUpdateFlg)
        {
            CommandInfo commandInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_HARDWAREERRORLOG, null, out commandInfo);
            if (commandInfo == null || !commandInfo.CommandStatus.Equals(CommandStatus.Success))
            {
                return;
            }
            Collection<LogInfoModel> logs;
            if (((IHardwareErrorLog)commandInfo.Command).GetHardwareErrorLog(false, out logs) == (int)DBConstant.DBReturnCode.Success)
            {
                // Passing false makes SetLogRows look the contents up in the resource manager,
                // with its own cap _maxDispHardwareErrorLog.
                SetLogRows(this.lvwTroubleNotice, logs, alarmUpdateFlg, this._maxDispHardwareErrorLog, false);
            }
        }

        /// <summary>
        /// 通知の行を作る: 発生日時、内容、機器、カメラ (回線故障一覧と同じ列と隠し列: 並べ替え用の検索日時、
        /// LOG_SEQ). An update puts new logs on top in the order given and drops the oldest beyond
        /// the maximum; a log already shown (same LOG_SEQ) is not added again.
        /// </summary>
        private void SetLogRows(ListView list, Collection<LogInfoModel> logs, bool alarmUpdateFlg, int maxRows, bool alarm)
        {
            // A null log collection leaves the list untouched, even on a full read.
            if (logs == null)
            {
                return;
            }
            // A full read clears the rows inside BeginUpdate, so the list is repainted only at
            // EndUpdate. Updates change rows without deferring the repaint.
            if (!alarmUpdateFlg)
            {
                list.BeginUpdate();
                list.Items.Clear();
            }
            // The sorter is removed so that rows inserted at a given index stay where they are
            // put.
            list.ListViewItemSorter = null;
            // index is where the next new row goes, so new logs stack at the top in the order
            // given. Shown [C,B,A] updated with [E,D] becomes [E,D,C,B,A].
            int index = 0;
            foreach (LogInfoModel logInfo in logs)
            {
                // Only alarm contents that hold the face-search alarm message and a comma are
                // changed: everything from the first comma on is dropped. The model is changed in
                // place, so the row's Tag carries the shortened text.
                if (alarm && logInfo.LogContents != null && logInfo.LogContents.Contains(FMServerDataManager.Instance.FaceSeachAlarmMsg) && logInfo.LogContents.Contains(","))
                {
                    // 顔検知の連続検知回数を外す
                    logInfo.LogContents = logInfo.LogContents.Split(',')[0];
                }
                // The time is built from the outbreak time, time zone and summer-time flag, then
                // formatted with "/" and ":" separators.
                AsDateTime datetime = new AsDateTime(logInfo.OutbreakTime, logInfo.TimeZone, logInfo.SummerTimeFlag);
                // Hardware-error contents are resource keys. When no resource exists for a key,
                // the key itself is shown.
                string contents = alarm ? logInfo.LogContents : (_logRM.GetString(logInfo.LogContents) ?? logInfo.LogContents);
                // Six columns; the last two hold the search time in SORT_DATE_FORMAT and the
                // LOG_SEQ used for sorting.
                ListViewItem row = new ListViewItem(new string[] {
                        _asDateformatter.FormatDateTime(datetime, "/", ":"),
                        contents,
                        logInfo.DispEquipmentName,
                        logInfo.DispCameraName,
                        logInfo.SearchDateTime.ToString(SORT_DATE_FORMAT, System.Globalization.CultureInfo.CurrentCulture),
                        logInfo.LogSeq.ToString(System.Globalization.CultureInfo.CurrentCulture) });
                row.Tag = logInfo;

                if (!alarmUpdateFlg)
                {
                    list.Items.Add(row);
                    continue;
                }
                // On updates, each log is compared with every row already shown. A matching LogSeq
                // skips it, so a repeated read adds nothing twice.
                bool isNew = true;
                foreach (ListViewItem item in list.Items)
                {
                    LogInfoModel shown = item.Tag as LogInfoModel;
                    if (shown != null && shown.LogSeq == logInfo.LogSeq)
                    {
                        isNew = false;
                        break;
                    }
                }
                if (!isNew)
                {
                    continue;
                }
                list.Items.Insert(index, row);
                index++;
                // A cap of 0 or less means no cap. Rows are removed from the bottom: with a cap of
                // 3, [C,B,A] plus E becomes [E,C,B], and then D becomes [E,D,C].
                while (maxRows > 0 && list.Items.Count > maxRows)
                {
                    list.Items.RemoveAt(list.Items.Count - 1);
                }
            }
            if (!alarmUpdateFlg)
            {
                foreach (ColumnHeader col in list.Columns)
                {
                    // A width of -2 autosizes each column to fit both header and contents. This
                    // happens only on full reads.
                    col.Width = -2;
                }
                list.EndUpdate();
            }
        }

        /// <summary>
        /// 機器・カメラが有効で、ログオンユーザのカメラ権限内か
        /// </summary>
        private bool IsValidEquipmentAndCamera(int equipmentId, int cameraId)
        {
            // Passed straight to CameraAccess.IsValidEquipmentAndCamera with the same ids.
            return CameraAccess.IsValidEquipmentAndCamera(equipmentId, cameraId);
        }

        #endregion

        #region 顔照合

        /// <summary>
        /// 顔照合ウインドウを表示する: created once (events, language, date format and servers set),
        /// then shown again as it was (it hides when closed)
        /// </summary>
        private void FM_Show()
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "FM_Show()");
            try
            {
                // The window is created only once. Later calls reuse it, keeping its tabs and
                // state.
                if (this.m_frmFm == null)
                {
                    this.m_frmFm = new FMWindow(this._fmWinPrevTab);
                    this.m_frmFm.Closed += new EventHandler(FMWindow_Closed);
                    FM_SetupEvent();
                    FM_InitialSetup();
                    // EnableModelessKeyboardInterop lets the modeless WPF window receive keyboard
                    // input while the message loop belongs to Windows Forms.
                    System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(this.m_frmFm);
                }
                this.m_frmFm.Show();
                // The shown flag is set only after Show returns. If Show throws, the flag is not
                // set.
                this._bFMWinShow = true;
                this.m_frmFm.Activate();
            }
            catch (Exception ex)
            {
                // Failures are logged at INFO and not rethrown, so the caller cannot tell whether
                // the window opened.
                APLog.Print("MainForm", APLog.LogLevel.INFO, "FM_Show() ★起動失敗 " + ex.Message);
            }
        }

        /// <summary>
        /// 画像エリアの右クリック「人物検索」: the face goes to the face window's slot for the menu
        /// item (1, 2 the faces to match; the others KnowWho search's; the console's knowWho_Click)
        /// </summary>
        /// <param name="img">顔画像</param>
        /// <param name="value">選んだメニュー (FaceTrackEventArgs.ParticularPersonMenuSelect)</param>
        /// <param name="data">顔の位置</param>
        private void knowWho_Click(BitmapImage img, int value, KnowWhoData data)
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "knowWho_Click()");
            if (!this._bFMWinShow || this.m_frmFm == null || this.m_frmFm.IsClose)
            {
                // The move to face matching is logged only when this click is the one that opens
                // the window.
                OperationLogWriterLap("OPE_LOG_FORMNAME_FACEMATCHING", false, false, false);
            }
            try
            {
                FM_Show();
                // FM_Show swallows its own exceptions, so the window may still be null here.
                if (this.m_frmFm == null)
                {
                    return;
                }
                int pane;
                // The menu value picks a pane: 1 gives 7, 2 gives 5, 3 gives 6, 4 the top pane and
                // 5 the bottom pane. Any other value does nothing.
                switch (value)
                {
                    case 1: pane = 7; break;
                    case 2: pane = 5; break;
                    case 3: pane = 6; break;
                    case 4: pane = (int)FMWindow.PaneType.kPaneTypeTop; break;
                    case 5: pane = (int)FMWindow.PaneType.kPaneTypeBottom; break;
                    default: pane = 0; break;
                }
                if (pane == 0)
                {
                    return;
                }
                // The top and bottom panes are filled through imgNum, imgSrc and SetFaceImage. The
                // other panes get the image, the pane number and the face position through
                // SetKnowWhoImage.
                if (pane == (int)FMWindow.PaneType.kPaneTypeTop || pane == (int)FMWindow.PaneType.kPaneTypeBottom)
                {
                    this.m_frmFm.imgNum = pane;
                    this.m_frmFm.imgSrc = img;
                    this.m_frmFm.SetFaceImage(data);
                }
                else
                {
                    this.m_frmFm.SetKnowWhoImage(img, pane, data);
                }
            }
            catch (Exception ex)
            {
                APLog.Print("MainForm", APLog.LogLevel.INFO, "knowWho_Click() " + ex.Message);
            }
        }

        #endregion

        #region ライブ・再生

        /// <summary>
        /// 魚眼の切出し位置をレジストリへ保存 / 読込みするようライブIPに伝える
        /// (WM_MAIN_P_FISHEYE_REGISTRY_WRITE / _READ)
        /// </summary>
        /// <param name="message">メッセージ</param>
        public void ReadWriteFishEyeCropInfo(int message)
        {
            // The message id is passed through unchanged, with 0 and a zero pointer as arguments.
            allIP_SendMessage(message, 0, IntPtr.Zero);
        }

        /// <summary>
        /// エリアを変えた後に再生を続ける: the areas restart at the play time the viewers last gave
        /// (WM_MAIN_P_GET_PLAYTIME) in the current play state, then the play mode and speed (the
        /// full-screen view's return does the same)
        /// </summary>
        /// <param name="equipmentId">基準カメラの機器ID</param>
        private void PlayContinue(int equipmentId)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "PlayContinue() equipmentId = " + equipmentId);
            // Order matters here: stop all areas, send the play time, restart with the stored play
            // state, then send mode and speed. equipmentId is only written to the log.
            allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);
            allIP_SendMessageString(WMP_MAIN_P_SET_PLAYTIME, PlayTimeToMessage(this._playTime));
            allIP_SendMessage(WM_MAIN_P_RESTART_ALL_AREA, (int)this._playState, IntPtr.Zero);
            // -1 marks an unknown mode or speed, and the continue message needs both. For example,
            // area mode 4, mode 2 and speed 3 send "4,2,3".
            if (this._playMode != -1 && this._playSpeed != -1)
            {
                allIP_SendMessageString(WM_MAIN_P_PLAY_CONTINUE,
                    ((int)this._areaMode).ToString() + "," + this._playMode.ToString() + "," + this._playSpeed.ToString());
            }
            this._forceSyncMove = true;
        }

        /// <summary>
        /// 再生時刻のメッセージ: 年,月,日,時,分,秒,ミリ秒 (GMT),タイムゾーン,サマータイム (1/0);
        /// 時刻がなければ空の 9 項目
        /// </summary>
        private static string PlayTimeToMessage(AsDateTime playTime)
        {
            if (playTime == null)
            {
                // Eight commas make nine empty fields, so the message keeps its field count even
                // without a time.
                return ",,,,,,,,";
            }
            DateTime gmt = playTime.Gmt;
            // Parts have no zero padding. For example, 9:05:03.040 GMT gives fields 9, 5, 3 and
            // 40, followed by the zone and 1 or 0 for summer time.
            return gmt.Year + "," + gmt.Month + "," + gmt.Day + "," + gmt.Hour + "," + gmt.Minute + ","
                + gmt.Second + "," + gmt.Millisecond + "," + playTime.TimeZone + "," + (playTime.Summertime ? "1" : "0");
        }

        /// <summary>
        /// タイムラインの「この時刻へ」: 全エリアをその時刻 (機器の現地時刻) から再生する (かんたん再生と同じ
        /// メッセージ)
        /// </summary>
        /// <param name="requestTime">時刻 (GMT)</param>
        /// <param name="timeZone">タイムゾーン</param>
        /// <param name="summerTime">サマータイム</param>
        private void PlayControl_GoToDate(DateTime requestTime, int timeZone, bool summerTime)
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "PlayControl_GoToDate()");
            try
            {
                // The wait cursor and DisposeDataMode are reset in finally, even if a send throws.
                this.Cursor = Cursors.WaitCursor;
                this._cu950ControllerEventManager.DisposeDataMode = true;
                StopControlTimer();
                StopImageAreaReportEntry();

                // Unlike PlayTimeToMessage, this message carries the device's local time rather
                // than GMT, has seven time fields and ends with a fixed "0".
                DateTime local = new AsDateTime(requestTime, timeZone, summerTime).LocalTime;
                string message = local.Year + "," + local.Month + "," + local.Day + "," + local.Hour + ","
                    + local.Minute + "," + local.Second + "," + local.Millisecond + ",0";
                // SD mode is reset and the state set to Play before the viewers are told to play,
                // then their image is turned on.
                SetDisplaySdPlayMode(SdSearchStatus.none);
                this._playState = ImageAreaUC.PlayStateType.Play;
                allIP_SendMessageString(WMP_MAIN_P_EASY_SEARCH_PLAY, message);
                allIP_SendMessage(WM_MAIN_P_AREA_IMAGEON, 0, IntPtr.Zero);
                this._forceSyncMove = true;
            }
            finally
            {
                this._cu950ControllerEventManager.DisposeDataMode = false;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 表示中のレイアウトのエリア番号 (小さい順): the 8-column grid's areas of the layout (the four
        /// four-area layouts B to D are their quarter of the 16-area one)
        /// </summary>
        /// <param name="areaMode">エリアモード</param>
        /// <returns>エリア番号</returns>
        private List<int> GetLiveIPAreas(ImageAreaUC.AreaModeType areaMode)
        {
            List<int> areas = new List<int>();
            switch (areaMode)
            {
                // The four-area layouts B, C and D use fixed area numbers. Every other layout asks
                // _screenComponent by its screen count.
                case ImageAreaUC.AreaModeType.FourBMode:
                    areas.AddRange(new int[] { 2, 3, 10, 11 });
                    break;
                case ImageAreaUC.AreaModeType.FourCMode:
                    areas.AddRange(new int[] { 16, 17, 24, 25 });
                    break;
                case ImageAreaUC.AreaModeType.FourDMode:
                    areas.AddRange(new int[] { 18, 19, 26, 27 });
                    break;
                default:
                    int screen = AreaModeToScreenCnt(areaMode);
                    // A count of 3 is ambiguous, so the three-area modes are mapped to
                    // THREE_A_SCREEN or THREE_B_SCREEN.
                    if (screen == 3)
                    {
                        screen = (areaMode == ImageAreaUC.AreaModeType.ThreeAMode) ? THREE_A_SCREEN : THREE_B_SCREEN;
                    }
                    areas.AddRange(this._screenComponent.GetAreaNo(screen));
                    break;
            }
            // Sorted so callers get ascending area numbers whatever order the source returned.
            areas.Sort();
            return areas;
        }

        /// <summary>
        /// 機器をエリアに落とした入れ替え: the area showing the dropped equipment's camera and the drop
        /// position exchange their cameras (the console's StartLiveForSwap); nothing when the camera
        /// is not shown or already there
        /// </summary>
        /// <param name="eq">落とした機器</param>
        /// <param name="position">落としたエリア</param>
        private void StartLiveForSwap(EquipmentModel eq, int position)
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "StartLiveForSwap() position = " + position);
            // There are 64 areas. Positions outside 0 to 63 are ignored because they index
            // _areaInfo.
            if (eq == null || eq.CameraList == null || position < 0 || position >= 64)
            {
                return;
            }
            int shownArea = -1;
            // Flash movie cameras are skipped. Matching is by camera id only, and a later camera's
            // match replaces an earlier one, so the last camera found decides shownArea.
            foreach (KeyValuePair<int, CameraModel> camera in eq.CameraList)
            {
                if (camera.Value.CompressType == (int)Logic.ManageData.CompressType.FlashMovie)
                {
                    continue;
                }
                for (int i = 0; i < 64; i++)
                {
                    if (this._areaInfo[i].imageInfo.cameraID == camera.Value.CameraId)
                    {
                        shownArea = i;
                        break;
                    }
                }
            }
            // If the camera is not shown, or is already at the drop position, nothing changes.
            if (shownArea == -1 || shownArea == position)
            {
                return;
            }

            try
            {
                this._cu950ControllerEventManager.DisposeDataMode = true;
                StopControlTimer();
                StopImageAreaReportEntry();
                // The audio-extraction and cropping groups are set to 0 and _lastGroupID is
                // cleared, because the swap replaces whatever group was shown.
                allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");
                allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
                this._lastGroupID = 0;
                if (this.cameraControlPanelPage == 2 || this.cameraControlPanelPage == 3)
                {
                    // When the camera control panel is on page 2 or 3, it is returned through the
                    // mic return handler before the swap.
                    picMicReturn_MouseClick(null, null);
                }
                // During playback with PlayContiniue on, the viewers are asked for their time and
                // status before the areas are cleared, so PlayContinue can restart from there.
                if (this._playState != ImageAreaUC.PlayStateType.Live && SettingData.Instance.PlayContiniue)
                {
                    allIP_SendMessage(WM_MAIN_P_GET_PLAYTIME, 0, IntPtr.Zero);
                    allIP_SendMessage(WM_MAIN_P_PLAY_STATUS, 0, IntPtr.Zero);
                }

                ImageAreaUC.ImageInfo atShown = this._areaInfo[shownArea].imageInfo;
                ImageAreaUC.ImageInfo atPosition = this._areaInfo[position].imageInfo;
                int mode = (int)this._areaMode;

                // 両エリアを初期化してから、互いのカメラを表示する
                allIP_SendMessageString(WMP_AREA_CLEAR, mode + "," + position + ",0,0,0");
                allIP_SendMessageString(WMP_AREA_CLEAR, mode + "," + shownArea + ",0,0,0");
                // The drop position gets the shown camera. The old area gets the position's camera
                // only if one was there; otherwise it stays cleared.
                allIP_SendMessageString(WMP_CAM_SELECT_2, mode + "," + position + "," + atShown.equipmentID + "," + atShown.cameraID + ",");
                if (atPosition.cameraID != 0)
                {
                    allIP_SendMessageString(WMP_CAM_SELECT_2, mode + "," + shownArea + "," + atPosition.equipmentID + "," + atPosition.cameraID + ",");
                }
                allIP_SendMessageString(WMP_MAIN_P_CHANGE_SELECT_AREA, atShown.cameraID.ToString());

                // The local table is swapped to match the viewers, and the selection moves to the
                // drop position.
                this._areaInfo[position].imageInfo = atShown;
                this._areaInfo[shownArea].imageInfo = atPosition;
                this._selectArea = position;

                // Playback continues from the saved time; otherwise the state falls back to live.
                if (this._playState != ImageAreaUC.PlayStateType.Live && SettingData.Instance.PlayContiniue)
                {
                    PlayContinue(atShown.equipmentID);
                }
                else
                {
                    this._playState = ImageAreaUC.PlayStateType.Live;
                }

                // Popups are sent back during the refresh and brought to the front afterwards.
                popupMsgSendToBack();
                allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, this._procNumber, IntPtr.Zero);
                popupMsgBringToFront();
                // The timeline data spans from a day before the display date to the end of the
                // next day. For a display date at midnight of day D, that is D-1 00:00:00 to D+1
                // 23:59:59.
                StartTimeLineDataGetThread(this.TLControl.DisplayDate.AddDays(-1), this.TLControl.DisplayDate.AddDays(2).AddSeconds(-1));
                imageArea_AreaClick();
                imageArea_AreaModeChange(this._areaMode);

                // One operation log entry is written per camera placed, and two when both areas
                // got a camera.
                OperationLogWriterLap("OPE_LOG_EQUIP_CLICK_CAMERA_ICON", atShown.equipmentID, atShown.cameraID);
                if (atPosition.cameraID != 0)
                {
                    OperationLogWriterLap("OPE_LOG_EQUIP_CLICK_CAMERA_ICON", atPosition.equipmentID, atPosition.cameraID);
                }
            }
            finally
            {
                this._cu950ControllerEventManager.DisposeDataMode = false;
            }
        }

        /// <summary>
        /// 指定したエリアを空にする (PC-MOR を始められなかったエリア)
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        private void SpecificAreaClear(int[] areaNo)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "SpecificAreaClear()");
            if (areaNo == null)
            {
                return;
            }
            int mode = (int)this._areaMode;
            foreach (int area in areaNo)
            {
                // Areas outside 0 to 63 are skipped, so a bad entry does not stop the others.
                if (area < 0 || area >= 64)
                {
                    continue;
                }
                // The viewer clears the area, then the table entry is reset to an empty live area
                // with zero ids and empty names.
                allIP_SendMessageString(WMP_AREA_CLEAR, mode + "," + area + ",0,0,0");
                this._areaInfo[area].imageInfo.equipmentID = 0;
                this._areaInfo[area].imageInfo.equipmentName = "";
                this._areaInfo[area].imageInfo.equipmentType = 0;
                this._areaInfo[area].imageInfo.cameraID = 0;
                this._areaInfo[area].imageInfo.cameraCH = 0;
                this._areaInfo[area].imageInfo.cameraName = "";
                this._areaInfo[area].imageInfo.type = COMMAND_TYPE_LIVE;
                this._areaInfo[area].imageInfo.additionImageInfo.alarmMessage = "";
                this._areaInfo[area].imageInfo.iconType = "";
                this._areaInfo[area].imageInfo.getTarget = 0;
            }
            // The selection is reapplied once, after all the areas are cleared.
            imageArea_AreaClick();
        }

        /// <summary>
        /// ライブIPの画像エリアの表示情報 ("AreaNNST:幅,高さ,X,Y,機器,カメラ,取得先,種別,メッセージ:AreaNNED")
        /// を読む (the viewers' own reader, 016's LiveMainFormIP, one copy)
        /// </summary>
        private static void deployAreaParam(string orgParam, ref int width, ref int height, ref int x, ref int y,
            ref int equipmentID, ref int cameraID, ref int getTarget, ref string type, ref string message)
        {
            // All values come back through the ref parameters unchanged by this wrapper.
            Lorvolin.Bus.Asx.Gui.LiveMonitorIP.LiveMainFormIP.deployAreaParam(orgParam, ref width, ref height, ref x, ref y,
                ref equipmentID, ref cameraID, ref getTarget, ref type, ref message);
        }

        /// <summary>
        /// 選択エリアの魚眼の歪み補正が有効か: the viewer answers WMP_MAIN_P_GET_DISTORTION_CORRECTION_ENABLE
        /// with WM_MAIN_C_GET_DISTORTION_CORRECTION_ENABLE (area 0 in one-area mode)
        /// </summary>
        private bool GetSelectAreaDistortionCorrectionEnable()
        {
            // In one-area mode, area 0 is queried whatever _selectArea says.
            int area = (this._areaMode == ImageAreaUC.AreaModeType.OneMode) ? 0 : this._selectArea;
            allIP_SendMessageString(WMP_MAIN_P_GET_DISTORTION_CORRECTION_ENABLE, ((int)this._areaMode).ToString() + "," + area.ToString());
            // The field is read right after the send. It reflects the viewer's answer only if that
            // reply has already updated _distortionCorrectionEnable.
            return this._distortionCorrectionEnable;
        }

        /// <summary>
        /// 時のコンボボックスをその時刻にする (項目は 0 時からの順; 12 時間表示でも同じ)
        /// </summary>
        private static void SetDisplayTimeToComboBox(DateTime time, ComboBox hour)
        {
            // The item index equals the hour, 0 to 23.
            SelectComboIndex(hour, time.Hour);
        }

        #endregion

        #region CU-950 コントローラ (カメラ・グループ・シーケンスの選択)

        /// <summary>
        /// CU-950 のカメラ選択: 番号のカメラ (コントローラ番号、ユーザのカメラ権限で許されたもの) を 1画面
        /// でライブする (MainForm alike)
        /// </summary>
        public void CuController_CameraSelect(object sender, Cu950KeyEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "CuController_CameraSelect() number = " + e.Number);
            // An unknown number, or a camera outside the user's permission, does nothing.
            CameraModel camera = GetControllerCamera(e.Number);
            if (camera == null)
            {
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this._cu950ControllerEventManager.DisposeDataMode = true;
                StopControlTimer();
                StopImageAreaReportEntry();
                allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, "0");
                allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
                this._lastGroupID = 0;
                if (this.cameraControlPanelPage == 2 || this.cameraControlPanelPage == 3)
                {
                    picMicReturn_MouseClick(null, null);
                }
                // SD play mode is set to NotExitSdMode before the live view starts.
                SetDisplaySdPlayMode(SdSearchStatus.NotExitSdMode);
                // 選んだカメラは 1画面で出す
                if (this._areaMode != ImageAreaUC.AreaModeType.OneMode)
                {
                    // Other layouts are switched to one area through the menu handler, with
                    // mnuStrokesSwitch1 as the sender.
                    mnuStrokesSwitch_Click(this.mnuStrokesSwitch1, EventArgs.Empty);
                }
                // Area 0 is selected so the camera fills the single area.
                this._selectArea = 0;
                StartControllerCameraLive(camera);
            }
            finally
            {
                this._cu950ControllerEventManager.DisposeDataMode = false;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// CU-950 のカメラ▲▼: 選択エリアのカメラからコントローラ番号の順 (逆順) に次のカメラを選択エリアで
        /// ライブする
        /// </summary>
        public void CuController_CameraSwitching(object sender, Cu950KeyEventArgs e)
        {
            try
            {
                // JudgmentFlag is off during the switch and restored in finally, even on an early
                // return.
                this._cu950ControllerEventManager.JudgmentFlag = false;
                this.Cursor = Cursors.WaitCursor;
                // The up key searches forward. Every other code searches in reverse.
                ControllerCollection.SearchDirection direction = (e.Code == Cu950Function.CameraSelectUp)
                    ? ControllerCollection.SearchDirection.Forward : ControllerCollection.SearchDirection.Reverse;
                // The search starts from the camera in the selected area. An empty area passes
                // camera id 0.
                int number = ControllerCollection.Instance.Search(this._areaInfo[this._selectArea].imageInfo.cameraID, direction);
                CameraModel camera = GetControllerCamera(number);
                if (camera == null)
                {
                    return;
                }
                // Unlike a camera select, the groups and layout are left as they are, and the
                // camera replaces the one in the selected area.
                StopImageAreaReportEntry();
                SetDisplaySdPlayMode(SdSearchStatus.NotExitSdMode);
                StartControllerCameraLive(camera);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this._cu950ControllerEventManager.JudgmentFlag = true;
            }
        }

        /// <summary>
        /// CU-950 のグループ選択: 番号のグループ (コントローラ番号) を始める
        /// </summary>
        public void CuController_GroupSelect(object sender, Cu950KeyEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "CuController_GroupSelect() number = " + e.Number);
            CameraGroupModel group = null;
            // A nonzero result or a null group makes the key press do nothing.
            if (ASDBRemoteObjectManager.Instance.ASDB.GetControllerGroupInfo(e.Number, ref group) != 0 || group == null)
            {
                return;
            }
            // The group's sequence number is stored in _startGroupSeq first, and then
            // StartMonitorGroup is called.
            this._startGroupSeq = group.GroupSeq;
            StartMonitorGroup();
        }

        /// <summary>
        /// CU-950 のシーケンス選択: 番号のシーケンス (コントローラ番号) をシーケンス一覧で選んで始める
        /// </summary>
        public void CuController_SequenceSelect(object sender, Cu950KeyEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "CuController_SequenceSelect() number = " + e.Number);
            SequenceListModel sequence = null;
            if (ASDBRemoteObjectManager.Instance.ASDB.GetControllerSequenceInfo(e.Number, ref sequence) != 0 || sequence == null)
            {
                return;
            }
            // The model list and the combo items are matched by index, and the loop stops at the
            // shorter of the two. A sequence not found in the list does nothing.
            for (int i = 0; i < this._sequenceListModel.Count && i < this.cboSequenceSelection.Items.Count; i++)
            {
                if (this._sequenceListModel[i].SequenceSeq == sequence.SequenceSeq)
                {
                    this.cboSequenceSelection.SelectedIndex = i;
                    // The sequence is selected in the combo and then started through the start
                    // button's own handler.
                    picSequenceStart_MouseClick(null, null);
                    return;
                }
            }
        }

        /// <summary>
        /// コントローラ番号のカメラ (ユーザのカメラ権限で許されたものだけ、なければ null)
        /// </summary>
        private static CameraModel GetControllerCamera(int number)
        {
            CameraModel camera = null;
            if (ASDBRemoteObjectManager.Instance.ASDB.GetControllerCameraInfo(number, ref camera) != 0 || camera == null)
            {
                return null;
            }
            // The camera must appear in the logged-on user's enabled cameras under
            // CAMERA_LIST_KEY. Otherwise it is treated as not found.
            if (!PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(DBConstant.CAMERA_LIST_KEY, camera.CameraId))
            {
                return null;
            }
            return camera;
        }

        /// <summary>
        /// コントローラで選んだカメラを選択エリアでライブする (機器ツリーのクリックと同じ)
        /// </summary>
        private void StartControllerCameraLive(CameraModel camera)
        {
            // An unknown equipment stops here before any area changes.
            EquipmentModel equipment = getEquipmentModelInfo(camera.EquipmentId);
            if (equipment == null)
            {
                return;
            }
            // After the live start, the areas are refreshed with popups kept behind. Then the
            // click is logged, the layout reapplied and the three-day timeline data requested.
            EquipmentsLive(camera.CameraId, camera.ChannelId, equipment.EquipmentId, equipment.EquipmentName, equipment.EquipmentType, camera.CameraName);
            popupMsgSendToBack();
            allIP_SendMessage(WM_MAIN_P_AREA_REFLESH, this._procNumber, IntPtr.Zero);
            popupMsgBringToFront();
            OperationLogWriterLap("OPE_LOG_EQUIP_CLICK_CAMERA_ICON", equipment.EquipmentId, camera.CameraId);
            imageArea_AreaModeChange(this._areaMode);
            StartTimeLineDataGetThread(this.TLControl.DisplayDate.AddDays(-1), this.TLControl.DisplayDate.AddDays(2).AddSeconds(-1));
        }

        #endregion

        #region カメラ設定ページ・PC-MOR

        /// <summary>
        /// プライバシーモード欄の表示: 選択エリアにカメラがあり、カメラ制御の権限があるときだけ (ワイパー欄と
        /// 同じ場所; the console's SetPrivacyModeVisible)
        /// </summary>
        private void SetPrivacyModeVisible()
        {
            // Hidden when there is no area table, when the selected area has no camera, or when
            // the user lacks the control category.
            this.pnlPrivacyMode.Visible = this._areaInfo != null
                && this._areaInfo[this._selectArea].imageInfo.cameraID != 0
                && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL);
        }

        /// <summary>
        /// 補正値の設定 (スライダーと加減・リセット) を使えるか: 選択エリアにカメラの画像があり、カメラ制御の
        /// 権限があり、クロッピング中でないとき
        /// </summary>
        private void SetCompensationValueSettingEnable()
        {
            // All five conditions must hold: an area table, a camera, an image, the control
            // permission and _judgeCroppingMode equal to -1.
            bool enable = this._areaInfo != null
                && this._areaInfo[this._selectArea].imageInfo.cameraID != 0
                && this._JudgeImage
                && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL)
                && this._judgeCroppingMode == -1;
            this.sliderCompensationValue.Enabled = enable;
            this.lblCompensationAdd.Enabled = enable;
            this.picCompensationAdd.Enabled = enable;
            this.lblCompensationDeff.Enabled = enable;
            this.picCompensationDeff.Enabled = enable;
            this.lblCompensationReset.Enabled = enable;
            this.picCompensationReset.Enabled = enable;
        }

        /// <summary>
        /// PC-MOR の状態でメイン画面の操作を変える: 0 ライブMOR, 1 MOR はクロッピング・魚眼・視認性向上を
        /// 止め、-1 (他のプログラムが切出しを使っていた) はエリアを作り直す (the console's MORControl)
        /// </summary>
        /// <param name="pcMorState">PC-MOR の状態</param>
        private void SetControlEnableFromPCMORState(int pcMorState)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "SetControlEnableFromPCMORState() PC-MOR State = " + pcMorState);
            switch (pcMorState)
            {
                // States 0 and 1 disable the cropping and fisheye buttons. Enhancement is disabled
                // only when that option is licensed. Nothing here enables them again.
                case 0:
                case 1:
                    this.tbrOneCroppingArea.Enabled = false;
                    this.tbrFiveCroppingArea.Enabled = false;
                    this.tbrFishEye.Enabled = false;
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Enhance))
                    {
                        ChangeEnhancementEnable(false, this._areaMode);
                    }
                    break;
                // State -1 rebuilds the areas for the current layout. Any other state changes
                // nothing.
                case -1:
                    ChangeRaiseNumberOfArea(this._areaMode);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// PC-MOR メニューを使えるか: オプションと権限があり、表示数が PC-MOR の上限以下で、魚眼・クロッピング・
        /// 視認性向上を使っていないとき (the console's SetPCMORMenuEnable)
        /// </summary>
        private void SetPCMORMenuEnable()
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "SetPCMORMenuEnable()");
            // Without the option or the pcMor permission, the method returns without touching
            // mnuPCMOR, which keeps whatever state it had.
            if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.PcMOR)
                || !PermissionController.Instance.QueryCommandCategory("pcMor"))
            {
                return;
            }
            // The layout's screen count must not exceed PcMorMaxScreen; for example, a maximum of
            // 4 with a nine-area layout disables the menu. Fisheye must be 0 or less, cropping -1
            // and enhancement off.
            this.mnuPCMOR.Enabled = AreaModeToScreenCnt(this._areaMode) <= PCMORComponent.Instance.PcMorMaxScreen
                && this._fishEyeMode <= 0
                && this._judgeCroppingMode == -1
                && !VisibilityEnhancementDataManager.Instance.PrevSendVisibilityEnhancementMode;
        }

        #endregion
    }
}
