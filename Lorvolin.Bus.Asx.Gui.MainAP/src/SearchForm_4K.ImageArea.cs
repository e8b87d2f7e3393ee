/*
 * Runs the image area of the VMD search dialog: it loads one still frame from a chosen camera into
 * a video control hosted in pnlImage, lets the user set up to four detection areas on that frame,
 * and then runs the search. GetVideoImageData always calls ClearVideoImageData first, then creates
 * a new control through EquipmentManager and asks the "VmdSearch" command for the frame at the
 * time entered in the date and time fields. Most handlers that can change the areas query that
 * command again for the control's equipment. They then probe areas 0 to 3 through
 * JudgedDeleteButtonEnabled and set the delete buttons, sensitivity combos, mask interval combo
 * and OK button to match. The shared state is _activeX, which is null whenever no image is shown,
 * and the handlers that use it return early in that case. The OK handler reads the conditions and
 * targets and runs the search under a progress dialog.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.Resources;
using System.Text;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Common;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using static Lorvolin.Bus.Asx.Gui.ScalingLibrary.EventTreeControl;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.MainAP {
    partial class SearchForm_4K {
        /// <summary>
        /// 前回のVMD検索条件で映像エリアを再表示します。
        /// </summary>
        private void SetDisplayImageArea()
        {
            // 検索対象の先頭カメラの映像を取得する
            //
            _imageData = GetVideoImageData(_researchInfo.vmdSearchTargetCollection[0].EquipmentId,
                                           _researchInfo.vmdSearchTargetCollection[0].TargetCameraIdList[0]);
            // _imageData records whether GetVideoImageData placed a frame, using the first search
            // target and its first camera ID, so both collections must hold at least one entry.
            // When it is false, ClearVideoImageData has already run inside GetVideoImageData, so
            // every area control stays disabled and nothing is restored.
            if (_imageData) {
                // VMD検索コマンドを設定する
                // 機器IDは検索対象の機器IDを設定する
                QueryCommandParameter vmdSearchParam = new QueryCommandParameter();
                // The command is looked up for the equipment of the control now on screen, which
                // is the control that GetVideoImageData just created.
                vmdSearchParam.EquipmentId = _activeX.EquipmentId;
                // Only a Success status lets Command be cast to IVmdSearch. With any other status
                // the area restore is skipped, but the all-area and image display buttons below
                // are still enabled.
                CommandInfo ci = CommandManager.Instance.QueryCommand("VmdSearch", vmdSearchParam);
                if (ci.CommandStatus == CommandStatus.Success) {

                    IVmdSearch iVmdSearch = (IVmdSearch)ci.Command;

                    // 検索エリアを復元する
                    int areaNo = 0;
                    // The saved coordinate arrays are replayed in order, so the n-th array becomes
                    // area n. For example, three saved arrays restore areas 0, 1 and 2, and area 3
                    // is left as the control already has it. The value 2 passed last here is
                    // passed the same way in every area call in this file.
                    foreach (int[] coordinates in _researchInfo.vmdSearchCondition.VmdCoordinates) {
                        iVmdSearch.SetVmdArea(_activeX, areaNo, coordinates, 2);
                        areaNo++;
                    }

                    // Areas 0 to 3 pair with the white, blue, green and red delete buttons and
                    // with sensitivity combos 1 to 4. When an area exists, its delete button is
                    // enabled. Its combo is enabled only if it was disabled and CheckFindHD600
                    // holds. When the area is missing, both are disabled and the combo goes back
                    // to index 0.
                    if (JudgedDeleteButtonEnabled(iVmdSearch, 0))
                    {
                        btnDeleteWhite.Enabled = true;
                        if (!cboSensitive1.Enabled && CheckFindHD600())
                        {
                            cboSensitive1.Enabled = true;
                            // Restoring puts back the saved sensitivity, while the mouse, all-area
                            // and delete handlers give a newly enabled combo index 2.
                            cboSensitive1.SelectedIndex = _researchInfo.vmdSearchCondition.Sensitive1;
                        }
                    }
                    else
                    {
                        btnDeleteWhite.Enabled = false;
                        cboSensitive1.Enabled = false;
                        cboSensitive1.SelectedIndex = 0;
                    }
                    //
                    if (JudgedDeleteButtonEnabled(iVmdSearch, 1))
                    {
                        btnDeleteBlue.Enabled = true;
                        if (!cboSensitive2.Enabled && CheckFindHD600())
                        {
                            cboSensitive2.Enabled = true;
                            cboSensitive2.SelectedIndex = _researchInfo.vmdSearchCondition.Sensitive2;
                        }
                    }
                    else
                    {
                        btnDeleteBlue.Enabled = false;
                        cboSensitive2.Enabled = false;
                        cboSensitive2.SelectedIndex = 0;
                    }
                    //
                    if (JudgedDeleteButtonEnabled(iVmdSearch, 2))
                    {
                        btnDeleteGreen.Enabled = true;
                        if (!cboSensitive3.Enabled && CheckFindHD600())
                        {
                            cboSensitive3.Enabled = true;
                            cboSensitive3.SelectedIndex = _researchInfo.vmdSearchCondition.Sensitive3;
                        }
                    }
                    else
                    {
                        btnDeleteGreen.Enabled = false;
                        cboSensitive3.Enabled = false;
                        cboSensitive3.SelectedIndex = 0;
                    }
                    //
                    if (JudgedDeleteButtonEnabled(iVmdSearch, 3))
                    {
                        btnDeleteRed.Enabled = true;
                        if (!cboSensitive4.Enabled && CheckFindHD600())
                        {
                            cboSensitive4.Enabled = true;
                            cboSensitive4.SelectedIndex = _researchInfo.vmdSearchCondition.Sensitive4;
                        }
                    }
                    else
                    {
                        btnDeleteRed.Enabled = false;
                        cboSensitive4.Enabled = false;
                        cboSensitive4.SelectedIndex = 0;
                    }
                    //
                    if ((btnDeleteWhite.Enabled ||
                         btnDeleteBlue.Enabled ||
                         btnDeleteGreen.Enabled ||
                         btnDeleteRed.Enabled) &&
                         CheckFindRecorderVMDSearch(new string[] { "HD600", "NV200" }))
                    {
                        // The mask interval combo is usable only when at least one area exists and
                        // CheckFindRecorderVMDSearch finds one of the two models it is given. On
                        // restore its saved index is also put back.
                        cboMaskInterval.Enabled = true;
                        cboMaskInterval.SelectedIndex = _researchInfo.vmdSearchCondition.MaskInterval;
                    }
                    else
                    {
                        // The selection here keeps the index 0 that ClearVideoImageData set at the
                        // start of GetVideoImageData.
                        cboMaskInterval.Enabled = false;
                    }
                }
                // These two buttons follow only the success of the frame fetch, so they are
                // enabled even when the VmdSearch command query above did not succeed.
                btnAllArea.Enabled = true;
                btnImageDisplay.Enabled = true;
            }
        }

        /// <summary>
        /// 映像データを取得します。
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        private bool GetVideoImageData(int equipmentId, int cameraId)
        {
            // 右画面をクリアする。
            //
            ClearOperationMonitorImageArea();
            // 他の画像バッファを停止する。
            //
            if (StopElseImageArea != null) {
                // Before the new frame is requested, the right-hand area is cleared and other
                // image buffers are stopped through StopElseImageArea. The null check keeps the
                // call from failing when nothing is attached.
                StopElseImageArea();
            }
            // 映像初期化
            //
            ClearVideoImageData();
            
            // 映像コントロールを取得する
            _activeX = EquipmentManager.Instance.NewVideoActiveX(equipmentId, cameraId, COMMAND_TYPE_LIVE);

            // 送信日時（ローカル）
            AsDateTime localTime = new AsDateTime(
                                        DateTime.Parse(
                                            dtpVmdSearchFromDate.Value.Year.ToString("d") + "/" +
                                            dtpVmdSearchFromDate.Value.Month.ToString("d") + "/" +
                                            dtpVmdSearchFromDate.Value.Day.ToString("d") + " " +
                                            cboVmdSearchFromHour.Text + ":" +
                                            cboVmdSearchFromMinute.Text,
                                        CultureInfo.InvariantCulture));

            // 右画面エリアに描画を開始する。
            //
            _activeX.AxHost.Dock = DockStyle.Fill;
            // The host fills pnlImage and is left out of tab order. The frame time is built from
            // the year, month and day of the date picker plus the hour and minute combo text, in
            // the form year/month/day hour:minute. It is parsed with InvariantCulture, so the
            // seconds are zero and non-numeric combo text makes DateTime.Parse throw.
            _activeX.AxHost.TabStop = false;
            // MouseUp is attached here and detached in ClearVideoImageData, so each control gets
            // exactly one subscription for its lifetime. A mouse release on the image runs
            // ImageArea_MouseUp.
            _activeX.MouseUp += new MouseEventHandler(ImageArea_MouseUp);
            _activeX.ImageFitToControl = 1 ;
            // The host is added to the panel before the frame is requested. If the request fails,
            // ClearVideoImageData at the end disposes it again.
            pnlImage.Controls.Add(_activeX.AxHost);
            //
            // VMD検索コマンドを設定する
            // 機器IDは検索対象の機器IDを設定する
            QueryCommandParameter vmdSearchParam = new QueryCommandParameter();
            vmdSearchParam.EquipmentId = equipmentId;
            // Unlike the handlers, this lookup uses the equipment ID passed in rather than the ID
            // read back from the control.
            CommandInfo ci = CommandManager.Instance.QueryCommand("VmdSearch", vmdSearchParam);
            //
            if (ci.CommandStatus == CommandStatus.Success) {
                // The entered local time is turned into the equipment's own time through
                // EquipmentManager.ToAsDateTime before GetImageData is called.
                IVmdSearch iVmdSearch = (IVmdSearch)ci.Command;

                // 画像を取得する場合。
                //
                if (iVmdSearch.GetImageData(_activeX, EquipmentManager.ToAsDateTime(equipmentId, localTime.LocalTime), 2)
                    && (_activeX.FrameDate != null)) {
                    // 映像インフォメーション欄の時刻表示を更新する
                    lblImageInfomation.Text = _asDateformatter.FormatDateTime(_activeX.FrameDate, "/", ":");

                    // Success needs both a true result from GetImageData and a non-null FrameDate.
                    // The information label then shows the frame time with "/" as the date
                    // separator and ":" as the time separator.
                    return true;
                }
            }
            // 映像データなし
            //
            ClearVideoImageData();

            // Each failure path ends here: the command is unavailable, GetImageData returns false,
            // or no frame date comes back. In every case the control is released first, so a false
            // result always leaves _activeX null and the area controls reset.
            return false;
        }

        /// <summary>
        /// 映像データをクリアします。
        /// </summary>
        private void ClearVideoImageData()
        {
            // 映像解放
            //
            if (_activeX != null) {
                // The handler is removed before the host is disposed, so the released control no
                // longer calls back into this form.
                _activeX.MouseUp -= new MouseEventHandler(ImageArea_MouseUp);
                // Disposing the host is how the image leaves pnlImage, because nothing else in
                // this file removes it from the panel.
                _activeX.AxHost.Dispose();
                // A null _activeX is the test that ImageArea_MouseUp, btnAllArea_Click and
                // btnDelete_Click use to mean no image.
                _activeX = null;
            }

            // 映像初期化
            //
            lblImageInfomation.Text = null;

            // ボタン初期化
            //
            btnAllArea.Enabled = false;
            // All four delete buttons and sensitivity combos return to the state that means no
            // area, which is disabled with index 0. JudgedDeleteButtonEnabled callers build on
            // this when they enable a combo only if it was disabled.
            btnDeleteWhite.Enabled = false;
            btnDeleteBlue.Enabled = false;
            btnDeleteGreen.Enabled = false;
            btnDeleteRed.Enabled = false;
            cboSensitive1.Enabled = false;
            cboSensitive2.Enabled = false;
            cboSensitive3.Enabled = false;
            cboSensitive4.Enabled = false;
            cboSensitive1.SelectedIndex = 0;
            cboSensitive2.SelectedIndex = 0;
            cboSensitive3.SelectedIndex = 0;
            cboSensitive4.SelectedIndex = 0;
            //
            // マスク間隔の設定
            cboMaskInterval.Enabled = false;
            // The mask interval items are rebuilt on every clear, so the list matches the recorder
            // type of the current selection. _maskIntervalListForNV200 is used when
            // CheckFindRecorderVMDSearch finds the single model it is given, and
            // _maskIntervalListForHD600 otherwise.
            cboMaskInterval.Items.Clear();
            if (CheckFindRecorderVMDSearch(new string[] { "NV200" }))
            {
                foreach (string maskInterval in _maskIntervalListForNV200)
                {
                    cboMaskInterval.Items.Add(maskInterval);
                }
            }
            else
            {
                // NV200の機器を選択していない場合
                foreach (string maskInterval in _maskIntervalListForHD600)
                {
                    cboMaskInterval.Items.Add(maskInterval);
                }
            }
            // Setting index 0 requires the chosen list to hold at least one entry, because a
            // ComboBox throws ArgumentOutOfRangeException on an index past its items.
            cboMaskInterval.SelectedIndex = 0;
        }
        /// <summary>
        /// Reports whether an area exists by reading it back from the control with the current mask
        /// interval. It returns true when element 0 or element 2 of the returned array is positive.
        /// For example, {0,0,0,0} gives false and {10,0,0,0} gives true. The array allocated first
        /// is replaced by the returned one, which must have at least three elements.
        /// </summary>
        bool JudgedDeleteButtonEnabled(IVmdSearch iVmdSearch, int areaNo)
        {
            int[] vmdAreaStruct = new int[4];
            // The mask interval comes from GetVMDMaskIntervalValue on each probe, so all four
            // probes in a refresh use the same current selection.
            int maskInterval = GetVMDMaskIntervalValue();
            vmdAreaStruct = iVmdSearch.GetVmdArea(_activeX, areaNo, maskInterval, 2);
            if (vmdAreaStruct[0] > 0 || vmdAreaStruct[2] > 0) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// マウスボタンをクリックしたときに呼ばれます。
        /// </summary>
        /// <param name="sender">イベントが接続されるオブジェクト</param>
        /// <param name="e">イベント データ</param>

        void ImageArea_MouseUp(object sender, MouseEventArgs e) {

            // 映像コントロールがない場合は何もしない
            if (_activeX == null) {
                // The handler returns early when no image control is shown.
                return;
            }
            // VMD検索コマンドを設定する
            // 機器IDは検索対象の機器IDを設定する
            QueryCommandParameter vmdSearchParam = new QueryCommandParameter();
            vmdSearchParam.EquipmentId = _activeX.EquipmentId;
            CommandInfo ci = CommandManager.Instance.QueryCommand("VmdSearch", vmdSearchParam);
            if (ci.CommandStatus == CommandStatus.Success) {

                IVmdSearch iVmdSearch = (IVmdSearch)ci.Command;

                    // A mouse release may have drawn or changed an area, so all four areas are
                    // probed again in the same pattern as the restore. The difference is that a
                    // combo enabled here starts at index 2.
                    if (JudgedDeleteButtonEnabled(iVmdSearch, 0))
                    {
                        btnDeleteWhite.Enabled = true;
                        if (!cboSensitive1.Enabled && CheckFindHD600())
                        {// V5.1.0 チャンネル別感度は本体ごとで設定するため一回だけ実行する
                            cboSensitive1.Enabled = true;
                            cboSensitive1.SelectedIndex = 2;
                        }
                    }
                    else
                    {
                        btnDeleteWhite.Enabled = false;
                        cboSensitive1.Enabled = false;
                        cboSensitive1.SelectedIndex = 0;
                    }
                    //
                    if (JudgedDeleteButtonEnabled(iVmdSearch, 1))
                    {
                        btnDeleteBlue.Enabled = true;
                        if (!cboSensitive2.Enabled && CheckFindHD600())
                        {// V5.1.0 チャンネル別感度は本体ごとで設定するため一回だけ実行する
                            cboSensitive2.Enabled = true;
                            cboSensitive2.SelectedIndex = 2;
                        }
                    }
                    else
                    {
                        btnDeleteBlue.Enabled = false;
                        cboSensitive2.Enabled = false;
                        cboSensitive2.SelectedIndex = 0;
                    }
                    //
                    if (JudgedDeleteButtonEnabled(iVmdSearch, 2))
                    {
                        btnDeleteGreen.Enabled = true;
                        if (!cboSensitive3.Enabled && CheckFindHD600())
                        {// V5.1.0 チャンネル別感度は本体ごとで設定するため一回だけ実行する
                            cboSensitive3.Enabled = true;
                            cboSensitive3.SelectedIndex = 2;
                        }
                    }
                    else
                    {
                        btnDeleteGreen.Enabled = false;
                        cboSensitive3.Enabled = false;
                        cboSensitive3.SelectedIndex = 0;
                    }
                    //
                    if (JudgedDeleteButtonEnabled(iVmdSearch, 3))
                    {
                        btnDeleteRed.Enabled = true;
                        if (!cboSensitive4.Enabled && CheckFindHD600())
                        {// V5.1.0 チャンネル別感度は本体ごとで設定するため一回だけ実行する
                            cboSensitive4.Enabled = true;
                            cboSensitive4.SelectedIndex = 2;
                        }
                    }
                    else
                    {
                        btnDeleteRed.Enabled = false;
                        cboSensitive4.Enabled = false;
                        cboSensitive4.SelectedIndex = 0;
                    }
                    //
                    if  ((btnDeleteWhite.Enabled ||
                         btnDeleteBlue.Enabled ||
                         btnDeleteGreen.Enabled ||
                         btnDeleteRed.Enabled ) &&
                         CheckFindRecorderVMDSearch(new string[] { "HD600", "NV200" }))
                    {
                        // Unlike the restore, this handler changes only whether the mask interval
                        // combo is enabled and leaves its selection alone.
                        cboMaskInterval.Enabled = true;
                    }
                    else
                    {
                        cboMaskInterval.Enabled = false;
                    }
            }

            // The OK button follows CheckVmdSearchCondition after every mouse release, even when
            // the command query above failed.
            if (CheckVmdSearchCondition()) {
                btnVmdSearchOk.Enabled = true;
            }
            else {
                btnVmdSearchOk.Enabled = false;
            }
        }
        /// <summary>
        /// イベントツリーのチェックボックスのチェックが切り替わったときに発生します。
        /// </summary>
        /// <param name="sender">イベントが接続されるオブジェクト</param>
        /// <param name="e">イベント データ</param>
        void tvwVmdSearchEquipment_AfterCheck(object sender, EventArgs e) {
            // 静止画を変更するため、映像を更新
            ClearVideoImageData();

            //チェックを付けた後に再度同じチェックを付け直した場合AfterCheckは1回しか通らない為、
            //画像表示ボタンを使用不可にしてしまうと再度使用可能にする手段がない。
            //ということをふまえ、要件及び挙動は変更する。
            //最終的に、動作完了後にはチェックボックスのチェックが付いている状態（public状態）になっているかで、ボタンの使用可能不可を決定することとする。
            List<EventTreeNode> checkedNodeList = tvwVmdSearchEquipment.GetCheckedEventTreeNodes();
            // The call at the top discards the current image and areas on any check change. The
            // loop then decides whether the image display button can be used from what is checked
            // once the change is done. A hierarchy node counts only if it is a camera, while any
            // checked node of another type enables the button at once.
            if (checkedNodeList.Count > 0) {
                bool enabled = false;

                // For example, with a checked hierarchy group node followed by a checked hierarchy
                // camera node, the first is skipped and the second sets enabled and ends the loop.
                foreach (EventTreeNode node in checkedNodeList) {
                    HierarchyEventNode hierarchyEnode = node as HierarchyEventNode;
                    if (hierarchyEnode != null) {
                        if (hierarchyEnode.NodeType != HierarchyNodeType.Camera) {
                            continue;
                        }
                        enabled = true;
                        break;
                    }
                    else {
                        enabled = true;
                        break;
                    }
                }
                // If every checked node is a hierarchy node that is not a camera, enabled stays
                // false and the button is disabled.
                btnImageDisplay.Enabled = enabled;
            }
            else {
                // With no checked nodes the button is disabled.
                btnImageDisplay.Enabled = false;
            }

            // The OK state is checked again after the image and areas were cleared above.
            if (CheckVmdSearchCondition()) {
                btnVmdSearchOk.Enabled = true;
            }
            else {
                btnVmdSearchOk.Enabled = false;
            }
        }
        /// <summary>
        /// マウスが押された時に発生します。
        /// </summary>
        /// <param name="sender">イベントが接続されるオブジェクト</param>
        /// <param name="e">イベント データ</param>
        void tvwVmdSearchEquipment_MouseDown(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// 画像表示ボタンがクリックされときに発生します。
        /// </summary>
        /// <param name="sender">イベントが接続されるオブジェクト</param>
        /// <param name="e">イベント データ</param>
        void btnImageDisplay_Click(object sender, EventArgs e) {
            // The empty catch rethrows the exception unchanged. The finally block still updates
            // the OK button and restores the cursor.
            try {
                this.Cursor = Cursors.WaitCursor;

                // Every checked node is visited and the loop does not stop after a frame loads.
                // Because each GetVideoImageData call clears the previous control, the image left
                // on screen comes from the last node that loaded one.
                foreach (EventTreeNode node in tvwVmdSearchEquipment.GetAllEventTreeNodes()) {
                    if (node.IsChecked) {
                        // An equipment node loads the first of its checked child cameras, and the
                        // break below ends the child loop after that camera.
                        EquipmentEventTreeNode equipmentNode = node as EquipmentEventTreeNode;
                        //機器
                        if (equipmentNode != null) {
                            //カメラ
                            foreach (EquipmentEventTreeNode cameraNode in equipmentNode.ChildrenNodes) {
                                if (cameraNode.IsChecked) {
                                    bool enabled = false;                                   // V4:mi.(PC-MOR)
                                    // The PCMOR check runs only when OptionList contains the
                                    // option at TEN_SCREEN_IMAGE_INDEX. Otherwise enabled stays
                                    // false and the frame is always requested.
                                    if (ConstantManager.OptionList.Contains((OptionFunction)TEN_SCREEN_IMAGE_INDEX)) {
                                        enabled = PCMORComponent.Instance.GetPCMOREnable(cameraNode.CameraId);
                                    }
                                    // When PCMOR is enabled for the camera, no frame is requested
                                    // and a message is shown instead.
                                    if (enabled == false) {                                 // V4:mi.
                                        // 映像を取得し、右下に貼付ける
                                        if (GetVideoImageData(cameraNode.EquipmentId, cameraNode.CameraId)) {
                                            btnAllArea.Enabled = true;
                                        }
                                        else {
                                            // Message texts come from _mainRM by resource key.
                                            // After a failed load _activeX is already null, so the
                                            // area refresh after the loop is skipped for that
                                            // node.
                                            MessageBox.Show(_mainRM.GetString("SF_MSG_GETIMAGE_FAILURE"), _mainRM.GetString("SF_MSG_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            btnAllArea.Enabled = false;
                                        }
                                    }                                                       // V4:mi.(PC-MOR) Start
                                    else {
                                        MessageBox.Show(_mainRM.GetString("SF_MSG_VMD_PC_MOR_ERROR"), _mainRM.GetString("SF_MSG_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        btnAllArea.Enabled = false;
                                    }                                                       // V4:mi.(PC-MOR) End
                                    // Ends the child loop whether the load succeeded, failed or
                                    // was refused.
                                    break;
                                }
                            }
                        }
                        //カメラ
                        //カメラノードの場合は、ノード上の値でインスタンスを作成
                        else {
                            // Any checked node that is not an equipment node is cast to
                            // HierarchyEventNode. GetCheckedHierarchyCameraNode fills
                            // archiveCameraIdList by ref and returns the camera to show, and the
                            // list is not used again here.
                            Collection<int> archiveCameraIdList = new Collection<int>();

                            //選択ツリーから機器と選択されているカメラノードを取得
                            Logic.DataModel.OperationDataModel.CameraModel cameraHierarchyNode = GetCheckedHierarchyCameraNode((HierarchyEventNode)node, ref archiveCameraIdList);

                            // 映像を取得し、右下に貼付ける
                            if (cameraHierarchyNode != null) {
                                // Same PCMOR test as for equipment nodes. When the returned camera
                                // is null, this node shows no frame and no message.
                                bool enabled = false;                                   // V4:mi.(PC-MOR)
                                if (ConstantManager.OptionList.Contains((OptionFunction)TEN_SCREEN_IMAGE_INDEX)) {
                                    enabled = PCMORComponent.Instance.GetPCMOREnable(cameraHierarchyNode.CameraId);
                                }
                                if (enabled == false) {                                 // V4:mi.
                                    if (GetVideoImageData(cameraHierarchyNode.EquipmentId, cameraHierarchyNode.CameraId)) {
                                        btnAllArea.Enabled = true;
                                    }
                                    else {
                                        MessageBox.Show(_mainRM.GetString("SF_MSG_GETIMAGE_FAILURE"), _mainRM.GetString("SF_MSG_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        btnAllArea.Enabled = false;
                                    }
                                }                                                       // V4:mi.(PC-MOR) Start
                                else {
                                    MessageBox.Show(_mainRM.GetString("SF_MSG_VMD_PC_MOR_ERROR"), _mainRM.GetString("SF_MSG_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    btnAllArea.Enabled = false;
                                }                                                       // V4:mi.(PC-MOR) End
                            }
                        }
                    }
                }
                //新しく映像が表示されたので、新しい映像のための最大数の初期化を実施する。
                //
                // VMD検索コマンドを設定する
                // 機器IDは検索対象の機器IDを設定する
                if (_activeX != null)
                {
                    // When a control exists after the loop, the four areas are probed for it in
                    // the same pattern as the other handlers.
                    QueryCommandParameter vmdSearchParam = new QueryCommandParameter();
                    vmdSearchParam.EquipmentId = _activeX.EquipmentId;
                    CommandInfo ci = CommandManager.Instance.QueryCommand("VmdSearch", vmdSearchParam);
                    if (ci.CommandStatus == CommandStatus.Success)
                    {

                        IVmdSearch iVmdSearch = (IVmdSearch)ci.Command;

                        if (JudgedDeleteButtonEnabled(iVmdSearch, 0))
                        {
                            btnDeleteWhite.Enabled = true;
                            if (!cboSensitive1.Enabled && CheckFindHD600())
                            {// V5.1.0 チャンネル別感度は本体ごとで設定するため一回だけ実行する
                                cboSensitive1.Enabled = true;
                                cboSensitive1.SelectedIndex = 2;
                            }
                        }
                        else
                        {
                            btnDeleteWhite.Enabled = false;
                            cboSensitive1.Enabled = false;
                            cboSensitive1.SelectedIndex = 0;
                        }
                        //
                        if (JudgedDeleteButtonEnabled(iVmdSearch, 1))
                        {
                            btnDeleteBlue.Enabled = true;
                            if (!cboSensitive2.Enabled && CheckFindHD600())
                            {// V5.1.0 チャンネル別感度は本体ごとで設定するため一回だけ実行する
                                cboSensitive2.Enabled = true;
                                cboSensitive2.SelectedIndex = 2;
                            }
                        }
                        else
                        {
                            btnDeleteBlue.Enabled = false;
                            cboSensitive2.Enabled = false;
                            cboSensitive2.SelectedIndex = 0;
                        }
                        //
                        if (JudgedDeleteButtonEnabled(iVmdSearch, 2))
                        {
                            btnDeleteGreen.Enabled = true;
                            if (!cboSensitive3.Enabled && CheckFindHD600())
                            {// V5.1.0 チャンネル別感度は本体ごとで設定するため一回だけ実行する
                                cboSensitive3.Enabled = true;
                                cboSensitive3.SelectedIndex = 2;
                            }
                        }
                        else
                        {
                            btnDeleteGreen.Enabled = false;
                            cboSensitive3.Enabled = false;
                            cboSensitive3.SelectedIndex = 0;
                        }
                        //
                        if (JudgedDeleteButtonEnabled(iVmdSearch, 3))
                        {
                            btnDeleteRed.Enabled = true;
                            if (!cboSensitive4.Enabled && CheckFindHD600())
                            {// V5.1.0 チャンネル別感度は本体ごとで設定するため一回だけ実行する
                                cboSensitive4.Enabled = true;
                                cboSensitive4.SelectedIndex = 2;
                            }
                        }
                        else
                        {
                            btnDeleteRed.Enabled = false;
                            cboSensitive4.Enabled = false;
                            cboSensitive4.SelectedIndex = 0;
                        }
                        //
                        if ((btnDeleteWhite.Enabled ||
                             btnDeleteBlue.Enabled ||
                             btnDeleteGreen.Enabled ||
                             btnDeleteRed.Enabled) &&
                             CheckFindRecorderVMDSearch(new string[] { "HD600", "NV200" }))
                        {
                            cboMaskInterval.Enabled = true;
                        }
                        else
                        {
                            cboMaskInterval.Enabled = false;
                        }
                    }
                }
            }
            catch {
                throw;
            }
            finally {
                // This runs even when an exception was rethrown, so the OK button and cursor never
                // stay in their busy state.
                if (CheckVmdSearchCondition()) {
                    btnVmdSearchOk.Enabled = true;
                }
                else {
                    btnVmdSearchOk.Enabled = false;
                }
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// ALLエリアボタンがクリックされときに発生します。
        /// </summary>
        /// <param name="sender">イベントが接続されるオブジェクト</param>
        /// <param name="e">イベント データ</param>
        void btnAllArea_Click(object sender, EventArgs e) {
            // 映像コントロールがない場合は何もしない
            if (_activeX == null) {
                // The handler returns early when no image control is shown.
                return;
            }

            // VMD検索コマンドを設定する
            // 機器IDは検索対象の機器IDを設定する
            QueryCommandParameter vmdSearchParam = new QueryCommandParameter();
            vmdSearchParam.EquipmentId = _activeX.EquipmentId;
            CommandInfo ci = CommandManager.Instance.QueryCommand("VmdSearch", vmdSearchParam);
            if (ci.CommandStatus == CommandStatus.Success) {

                IVmdSearch iVmdSearch = (IVmdSearch)ci.Command;

                // Area 0 through area 3 are then probed as usual.
                iVmdSearch.SetVmdAllArea(_activeX, 2);

                if (JudgedDeleteButtonEnabled(iVmdSearch, 0))
                {
                    btnDeleteWhite.Enabled = true;
                    if (!cboSensitive1.Enabled && CheckFindHD600())
                    {// V5.1.0 チャンネル別感度は本体ごとで設定するため一回だけ実行する
                        cboSensitive1.Enabled = true;
                        cboSensitive1.SelectedIndex = 2;
                    }
                }
                else
                {
                    btnDeleteWhite.Enabled = false;
                    cboSensitive1.Enabled = false;
                    cboSensitive1.SelectedIndex = 0;
                }
                //
                if (JudgedDeleteButtonEnabled(iVmdSearch, 1))
                {
                    btnDeleteBlue.Enabled = true;
                    if (!cboSensitive2.Enabled && CheckFindHD600())
                    {// V5.1.0 チャンネル別感度は本体ごとで設定するため一回だけ実行する
                        cboSensitive2.Enabled = true;
                        cboSensitive2.SelectedIndex = 2;
                    }
                }
                else
                {
                    btnDeleteBlue.Enabled = false;
                    cboSensitive2.Enabled = false;
                    cboSensitive2.SelectedIndex = 0;
                }
                //
                if (JudgedDeleteButtonEnabled(iVmdSearch, 2))
                {
                    btnDeleteGreen.Enabled = true;
                    if (!cboSensitive3.Enabled && CheckFindHD600())
                    {// V5.1.0 チャンネル別感度は本体ごとで設定するため一回だけ実行する
                        cboSensitive3.Enabled = true;
                        cboSensitive3.SelectedIndex = 2;
                    }
                }
                else
                {
                    btnDeleteGreen.Enabled = false;
                    cboSensitive3.Enabled = false;
                    cboSensitive3.SelectedIndex = 0;
                }
                //
                if (JudgedDeleteButtonEnabled(iVmdSearch, 3))
                {
                    btnDeleteRed.Enabled = true;
                    if (!cboSensitive4.Enabled && CheckFindHD600())
                    {// V5.1.0 チャンネル別感度は本体ごとで設定するため一回だけ実行する
                        cboSensitive4.Enabled = true;
                        cboSensitive4.SelectedIndex = 2;
                    }
                }
                else
                {
                    btnDeleteRed.Enabled = false;
                    cboSensitive4.Enabled = false;
                    cboSensitive4.SelectedIndex = 0;
                }
                //
                if ((btnDeleteWhite.Enabled ||
                     btnDeleteBlue.Enabled ||
                     btnDeleteGreen.Enabled ||
                     btnDeleteRed.Enabled) &&
                     CheckFindRecorderVMDSearch(new string[] { "HD600", "NV200" }))
                {
                    // Only the enabled state of the mask interval combo changes here, and its
                    // selection stays as it was.
                    cboMaskInterval.Enabled = true;
                }
                else
                {
                    cboMaskInterval.Enabled = false;
                }
            }
            // The OK state follows the new area set.
            if (CheckVmdSearchCondition()) {
                btnVmdSearchOk.Enabled = true;
            }
            else {
                btnVmdSearchOk.Enabled = false;
            }
        }
        /// <summary>
        /// xボタンがクリックされときに発生します。
        /// </summary>
        /// <param name="sender">イベントが接続されるオブジェクト</param>
        /// <param name="e">イベント データ</param>
        void btnDelete_Click(object sender, EventArgs e) {
            // 映像コントロールがない場合は何もしない
            if (_activeX == null) {
                // The handler returns early when no image control is shown.
                return;
            }

            // VMD検索コマンドを設定する
            // 機器IDは検索対象の機器IDを設定する
            QueryCommandParameter vmdSearchParam = new QueryCommandParameter();
            vmdSearchParam.EquipmentId = _activeX.EquipmentId;
            CommandInfo ci = CommandManager.Instance.QueryCommand("VmdSearch", vmdSearchParam);
            if (ci.CommandStatus == CommandStatus.Success) {

                IVmdSearch iVmdSearch = (IVmdSearch)ci.Command;

                // The four delete buttons share this handler, and the area number comes from the
                // clicked control's Tag. Convert.ToInt32 gives 0 for a null Tag and throws for
                // text that is not a number.
                int areaNo = Convert.ToInt32(((Control)sender).Tag);

                // 検索エリアの削除
                iVmdSearch.DereteVmdArea(_activeX, areaNo);

                // After the delete, all four areas are probed, not only the deleted one.
                if (JudgedDeleteButtonEnabled(iVmdSearch, 0))
                {
                    btnDeleteWhite.Enabled = true;
                    if (!cboSensitive1.Enabled && CheckFindHD600())
                    {// V5.1.0 チャンネル別感度は本体ごとで設定するため一回だけ実行する
                        cboSensitive1.Enabled = true;
                        cboSensitive1.SelectedIndex = 2;
                    }
                }
                else
                {
                    btnDeleteWhite.Enabled = false;
                    cboSensitive1.Enabled = false;
                    cboSensitive1.SelectedIndex = 0;
                }
                //
                if (JudgedDeleteButtonEnabled(iVmdSearch, 1))
                {
                    btnDeleteBlue.Enabled = true;
                    if (!cboSensitive2.Enabled && CheckFindHD600())
                    {// V5.1.0 チャンネル別感度は本体ごとで設定するため一回だけ実行する
                        cboSensitive2.Enabled = true;
                        cboSensitive2.SelectedIndex = 2;
                    }
                }
                else
                {
                    btnDeleteBlue.Enabled = false;
                    cboSensitive2.Enabled = false;
                    cboSensitive2.SelectedIndex = 0;
                }
                //
                if (JudgedDeleteButtonEnabled(iVmdSearch, 2))
                {
                    btnDeleteGreen.Enabled = true;
                    if (!cboSensitive3.Enabled && CheckFindHD600())
                    {// V5.1.0 チャンネル別感度は本体ごとで設定するため一回だけ実行する
                        cboSensitive3.Enabled = true;
                        cboSensitive3.SelectedIndex = 2;
                    }
                }
                else
                {
                    btnDeleteGreen.Enabled = false;
                    cboSensitive3.Enabled = false;
                    cboSensitive3.SelectedIndex = 0;
                }
                //
                if (JudgedDeleteButtonEnabled(iVmdSearch, 3))
                {
                    btnDeleteRed.Enabled = true;
                    if (!cboSensitive4.Enabled && CheckFindHD600())
                    {// V5.1.0 チャンネル別感度は本体ごとで設定するため一回だけ実行する
                        cboSensitive4.Enabled = true;
                        cboSensitive4.SelectedIndex = 2;
                    }
                }
                else
                {
                    btnDeleteRed.Enabled = false;
                    cboSensitive4.Enabled = false;
                    cboSensitive4.SelectedIndex = 0;
                }
                //
                if ((btnDeleteWhite.Enabled ||
                     btnDeleteBlue.Enabled ||
                     btnDeleteGreen.Enabled ||
                     btnDeleteRed.Enabled) &&
                     CheckFindRecorderVMDSearch(new string[] { "HD600", "NV200" }))
                {
                    cboMaskInterval.Enabled = true;
                }
                else
                {
                    cboMaskInterval.Enabled = false;
                }
            }
            if (CheckVmdSearchCondition()) {
                btnVmdSearchOk.Enabled = true;
            }
            else {
                btnVmdSearchOk.Enabled = false;
            }
        }
        /// <summary>
        /// OKボタンがクリックされときに発生します。
        /// </summary>
        /// <param name="sender">イベントが接続されるオブジェクト</param>
        /// <param name="e">イベント データ</param>
        void btnVmdSearchOk_Click(object sender, EventArgs e) {
            // 検索結果を削除
            lvwVmdSearchResult.Items.Clear();
            // Old results are removed before the search, so the count label shows 0 while it runs.
            lblVmdSearchResultCount.Text = lvwVmdSearchResult.Items.Count.ToString();
            try {
                this.Cursor = Cursors.WaitCursor;
                //設定値の取得
                SetVmdSearchCondition();
                // 検索対象の取得
                if (SetVmdSearchTargetCollection()) {
                    // ＶＭＤ検索開始
                    // 運用ログ出力(VMD検索の開始)
                    OperationLogWriter.Write("OPE_LOG_VMD_SEARCH_START", _vmdSearchTargetInfoCollection[0].EquipmentId,
                        _vmdSearchTargetInfoCollection[0].TargetCameraIdList[0], "OPE_LOG_FORMNAME_MAIN");
                    //再生画像インデックスが開かれている場合は閉じる
                    StopPlay();
                    // SDメモリーカード再生が実行されている場合は終了させる
                    ReleasesSdPlayMode(SdSearchStatus.SdExportSearch);
                    // The condition is read first, and SetVmdSearchTargetCollection decides
                    // whether anything runs. Only when it returns true is the start logged for the
                    // first target's first camera, playback stopped and SD playback released. The
                    // worker then runs with the progress form, which the using block disposes.
                    using (ProgressForm_4K pDialog = new ProgressForm_4K()) {
                        workProgressVmdDialog.RunWork(pDialog);
                    }
                }
            }
            catch {
                // Rethrows unchanged, and the finally block still runs.
                throw;
            }
            finally {
                // Runs after a failed search as well. The first result is selected and focus moves
                // to the list, but only when there is at least one result.
                this.Cursor = Cursors.Default;
                //一覧の一番最初を選択状態に設定する
                if (0 != lvwVmdSearchResult.Items.Count) {
                    lvwVmdSearchResult.Items[0].Selected = true;
                    lvwVmdSearchResult.Select();
                }
            }
        }
        /// <summary>
        /// Cancelボタンがクリックされときに発生します。
        /// </summary>
        /// <param name="sender">イベントが接続されるオブジェクト</param>
        /// <param name="e">イベント データ</param>
        void btnVmdSearchCancel_Click(object sender, EventArgs e)
        {
            //ダイアログを閉じる
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// 一覧内でキー入力が行われたときに発生します。
        /// </summary>
        /// <param name="sender">イベントが接続されるオブジェクト</param>
        /// <param name="e">イベント データ</param>
        void lvwVmdSearchResult_KeyPress(object sender, KeyPressEventArgs e) {
            try {
                // Only Enter, seen as '\r', acts, and only when an item is selected.
                if (((ListView)sender).SelectedItems.Count > 0 && e.KeyChar == '\r') {
                    this.Cursor = Cursors.WaitCursor;
                    // Both the key and click handlers call this pair in the same order.
                    SetMaintainsVmdSearchInfo();
                    SetOneStrokePlayImageInfo();
                }
            }
            catch {
                throw;
            }
            finally {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 一覧内の項目がクリックされときに発生します。
        /// </summary>
        /// <param name="sender">イベントが接続されるオブジェクト</param>
        /// <param name="e">イベント データ</param>
        void lvwVmdSearchResult_MouseClick(object sender, MouseEventArgs e) {
            // Only left clicks act, and unlike the key handler there is no check that an item is
            // selected.
            if (e.Button == MouseButtons.Left) {
                try {
                    this.Cursor = Cursors.WaitCursor;
                    SetMaintainsVmdSearchInfo();
                    SetOneStrokePlayImageInfo();
                }
                catch {
                    throw;
                }
                finally {
                    this.Cursor = Cursors.Default;
                }
            }
        }
    }
}
