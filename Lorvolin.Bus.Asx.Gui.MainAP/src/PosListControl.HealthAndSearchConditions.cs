/*
 * Keeps the POS search screen's equipment tree, result list, image area and saved search
 * conditions in step with the user and the system. The health methods look up tree nodes by
 * equipment and camera ID and switch their OK/NG icons. The setup methods build tooltips, context
 * menus, localized titles and the single-view image area, all with text from the shared `_mainRM`
 * resource manager. The search-condition methods turn saved condition models into control items,
 * check wildcard use in text values, and reload the saved list through a modal dialog that is
 * handed the same `_sqlPos` object that `CancelPosSearch` cancels. `_uc2` (the image area) and
 * `_selectSearchResultItem` are shared by several methods, and `SetControlTitle` sets the text of
 * zoom menu items that `SetImageAreaInitialize` creates here.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using System.Resources;
using System.Threading;
using ScalingLibrary;

using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.POS;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using EventList = Lorvolin.Bus.Asx.Gui.EventListControl.EventListVirtual;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class PosListControl : System.Windows.Controls.UserControl, IDisposable
    {
        /// <summary>
        /// カメラツリーの端末のヘルス状態（OK）を変更する
        /// </summary>
        /// <param name="equipmentID">端末ID</param>
        /// <param name="cameraID">カメラID</param>
        public void SetEquipmentHealthStateOk(int equipmentID, int cameraID)
        {
            // ログ出力
            APLog.Print(ModuleName, APLog.LogLevel.TEST, "PosListControl.SetEquipmentHealthStateOk() EquipmentID = " + equipmentID + ", CameraID" + cameraID);

            // The `as` cast gives null when the tree has no items source or is bound to another
            // collection type, and then nothing is changed.
            List<EquipmentTreeNode> eqList = EqTreeView.ItemsSource as List<EquipmentTreeNode>;
            if (eqList != null)
            {
                foreach (EquipmentTreeNode node in eqList)
                {
                    // Only top-level nodes carry the equipment match; camera nodes are searched
                    // only under a matching equipment node.
                    if (equipmentID == node.EquipmentID)
                    {
                        // 端末
                        if (0 != cameraID)
                        {
                            // A non-zero camera ID targets one camera under this equipment, so
                            // only the child whose CameraID matches is switched.
                            foreach (EquipmentTreeNode cNode in node.ChildrenNodes)
                            {
                                if (cameraID == cNode.CameraID)
                                {
                                    // カメラ
                                    cNode.OkVisible = Visibility.Visible;
                                    cNode.NgVisible = Visibility.Collapsed;
                                    // Returning here ends the whole method, so at most one camera
                                    // node is changed per call.
                                    return;
                                }
                            }
                            // If no child camera matched, the scan moves on to later top-level
                            // nodes, so a second node with the same equipment ID can still supply
                            // the camera.
                            continue;
                        }
                        else
                        {
                            // 端末
                            node.OkVisible = Visibility.Visible;
                            // Camera ID 0 means the equipment as a whole: the node itself turns OK
                            // and so does every camera under it, whatever state each had.
                            node.NgVisible = Visibility.Collapsed;

                            // 同じ端末のカメラも変更する
                            foreach (EquipmentTreeNode cNode in node.ChildrenNodes)
                            {
                                // Each child is forced to OK even if it was NG before, so an
                                // equipment-level OK clears every camera-level NG under it.
                                cNode.OkVisible = Visibility.Visible;
                                cNode.NgVisible = Visibility.Collapsed;
                            }
                        }
                        // Unlike the camera path, the equipment path stops at the first matching
                        // node, so duplicate equipment nodes after it are left as they were.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// カメラツリーの端末のヘルス状態（NG）を変更する
        /// </summary>
        /// <param name="equipmentID">端末ID</param>
        /// <param name="cameraID">カメラID</param>
        public void SetEquipmentHealthStateNg(int equipmentID, int cameraID)
        {
            // ログ出力
            APLog.Print(ModuleName, APLog.LogLevel.TEST, "PosListControl.SetEquipmentHealthStateNg() EquipmentID = " + equipmentID + ", CameraID" + cameraID);

            // Mirrors SetEquipmentHealthStateOk step for step with the two visibilities swapped,
            // so changes to the matching rules should be made in both methods.
            List<EquipmentTreeNode> eqList = EqTreeView.ItemsSource as List<EquipmentTreeNode>;
            if (eqList != null)
            {
                foreach (EquipmentTreeNode node in eqList)
                {
                    if (equipmentID == node.EquipmentID)
                    {
                        // 端末
                        if (0 != cameraID)
                        {
                            foreach (EquipmentTreeNode cNode in node.ChildrenNodes)
                            {
                                if (cameraID == cNode.CameraID)
                                {
                                    // カメラ
                                    cNode.OkVisible = Visibility.Collapsed;
                                    cNode.NgVisible = Visibility.Visible;
                                    // As in the OK method, the first matching camera ends the
                                    // call.
                                    return;
                                }
                            }
                            // An unmatched camera ID keeps scanning later top-level nodes with the
                            // same equipment ID.
                            continue;
                        }
                        else
                        {
                            // 端末
                            node.OkVisible = Visibility.Collapsed;
                            node.NgVisible = Visibility.Visible;
                            // 同じ端末のカメラも変更する
                            foreach (EquipmentTreeNode cNode in node.ChildrenNodes)
                            {
                                cNode.OkVisible = Visibility.Collapsed;
                                cNode.NgVisible = Visibility.Visible;
                            }
                        }
                        // The equipment-level NG path stops at the first node with this ID, after
                        // marking the node and every camera under it NG.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// POSリストの表示中のデータをクリアする
        /// </summary>
        public void ClearEventList()
        {
            // ログ出力
            APLog.Print(ModuleName, APLog.LogLevel.TEST, "PosListControl.ClearEventList()");

            // The list data is cleared first; the selected-item reference and counters below are
            // reset to match the now-empty list.
            EventList.ClearEventData();
            // Dropped together with the list data so that no search result stays recorded as
            // selected after the list is emptied.
            _selectSearchResultItem = null;

            // The start and end counters show the text "0" rather than being blanked.
            txtStartNum.Text = "0";
            txtEndNum.Text = "0";

            // The image area is stopped last, after the list and counters are reset.
            StopImageArea();
        }

        /// <summary>
        /// Writes one or more operation-log entries about what the image area shows. The form name
        /// comes from windowMode: 0 search, 1 simple play panel, 2 camera panel, 3 print form, 4
        /// export form. For example, windowMode 3 with allInfo false logs the selected area under
        /// the print form name. equipment and camera choose whether the real IDs or 0 go into each
        /// entry.
        /// </summary>
        public void OperationLogWriterLap(string logMasseg, bool equipment, bool camera, bool allInfo, int windowMode = 0)
        {
            // ログ出力
            APLog.Print(ModuleName, APLog.LogLevel.TEST, "PosListControl.OperationLogWriterLap()");

            // Both IDs stay 0 unless the matching flag asks for the real value, so a false flag
            // logs 0 for that ID.
            int eqId = 0;
            int cId = 0;

            // Set before the switch so any windowMode outside 0 to 4 falls back to the search form
            // name.
            string strFormName = OperationConstant.OPE_LOG_FORMNAME_POS_SEARCH;
            switch (windowMode)
            {
                case 0:
                    strFormName = OperationConstant.OPE_LOG_FORMNAME_POS_SEARCH;
                    break;
                case 1:
                    strFormName = OperationConstant.OPE_LOG_FORMNAME_POS_SIMPLE_PLAY_PANEL;
                    break;
                case 2:
                    strFormName = OperationConstant.OPE_LOG_FORMNAME_POS_CAMERA_PANEL;
                    break;
                case 3:
                    strFormName = OperationConstant.OPE_LOG_FORMNAME_POS_PRINT_FORM;
                    break;
                case 4:
                    strFormName = OperationConstant.OPE_LOG_FORMNAME_POS_EXPORT_FORM;
                    break;
            }
            // With allInfo every displayed image gets its own entry; otherwise only the selected
            // area is logged.
            if (true == allInfo)
            {
                // 全て
                foreach (ImageAreaUC2.ImageInfo info in _uc2.DisplayedImageInfoInfo)
                {
                    // Reset on every pass so a flag that is false logs 0 rather than the previous
                    // image's ID.
                    eqId = 0;
                    cId = 0;
                    if (true == equipment)
                    {
                        eqId = info.equipmentID;
                    }
                    if (true == camera)
                    {
                        cId = info.cameraID;
                    }
                    OperationLogWriter.Write(logMasseg, eqId, cId, strFormName);
                }
            }
            else
            {
                if (true == equipment)
                {
                    // The single-entry path reads from the selected area instead of the displayed
                    // list.
                    eqId = _uc2.SelectAreaInfo.equipmentID;
                }
                if (true == camera)
                {
                    cId = _uc2.SelectAreaInfo.cameraID;
                    // When the camera ID is requested and the selected area's camera ID is 0, no
                    // entry is written at all. Without the camera flag an entry is written even
                    // with camera ID 0.
                    if (0 == cId)
                    {
                        return;
                    }
                }
                OperationLogWriter.Write(logMasseg, eqId, cId, strFormName);
            }
        }

        /// <summary>
        /// POSデータ検索をキャンセルする
        /// </summary>
        public void CancelPosSearch()
        {
            // ログ出力
            APLog.Print(ModuleName, APLog.LogLevel.TEST, "PosListControl.CancelPosSearch()");

            // Nothing happens when no SQL object exists yet.
            if (null != _sqlPos)
            {
                // This is the same object that SetSearchConditionList hands to its dialog through
                // SqlPOS.
                _sqlPos.Cancel();
            }
        }

        /// <summary>
        /// 画面遷移時にメモの未保存確認
        /// </summary>
        /// <returns>True：未保存ではない（または破棄する）
        /// False：未保存かつ処理を破棄しない</returns>
        public bool CheckNoteUnsaved()
        {
            // ログ出力
            APLog.Print(ModuleName, APLog.LogLevel.TEST, "PosListControl.CheckNoteUnsaved()");

            // Starts as true, so the method passes straight through when no memo edit is pending.
            bool ret = true;
            // A visible memo title is taken as the mark of unsaved memo text;
            // InitializeForPlayState and the No branch below hide it again.
            if (Visibility.Visible == iWindow.InfoMemoSpaceTitleVisibility)
            {
                // YesNoCancel gives three outcomes: save, discard, or stay. Closing the box
                // without choosing also reports Cancel.
                DialogResult result = System.Windows.Forms.MessageBox.Show(_mainRM.GetString(PosConsts.POS_CHECK_NOTES)
                                                                            , _mainRM.GetString(PosConsts.POS_NOTES_TITLE)
                                                                            , MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation
                                                                            , MessageBoxDefaultButton.Button1);
                // Yes runs the save handler directly with null arguments and then reads
                // `_noteSavedSuccessFlag`, so a failed save keeps the caller on this screen.
                if (DialogResult.Yes == result)
                {
                    SaveButton_Click(null, null);
                    if (!_noteSavedSuccessFlag)
                    {
                        ret = false;
                    }
                }
                else if (DialogResult.No == result)
                {
                    // No discards the edit by restoring the memo from `_memoSpaceCopy` and hiding
                    // the title, so a later check passes straight through.
                    iWindow.InfoMemoSpace = _memoSpaceCopy;
                    iWindow.InfoMemoSpaceTitleVisibility = Visibility.Hidden;
                }
                else
                {
                    // Cancel leaves the memo as it is and tells the caller not to go on.
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// 選択されているイベントの共通チェック
        /// </summary>
        /// <param name="equipmentID">端末ID</param>
        /// <returns>True：OK、False：NG</returns>
        public bool CheckPlayableEquipment(int equipmentID)
        {
            // ログ出力
            APLog.Print(ModuleName, APLog.LogLevel.TEST, "PosListControl.CheckPlayableEquipment() EquipmentID = " + equipmentID);

            // 簡易再生起動時のみにつかわれるためチェックがきつめ

            //端末情報の取得
            var iconType = EquipmentManager.Instance.GetInfo(equipmentID, "IconType");

            // 選択されていなければ処理抜け
            if (null == EventList.SelectedItem)
            {
                // The selection check comes before the equipment checks, so with no selected event
                // the user sees only this message.
                System.Windows.Forms.MessageBox.Show(_mainRM.GetString(PosConsts.POS_MAP_LINKAGE_NOT_SELECTED), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Every failing path shows its own message before returning false, so callers need
                // not report the reason again.
                return false;
            }

            // 探索装置でないならNG
            if (0 != GetEquipmentType(equipmentID)
                || "HD300" == iconType
                || "ASR500" == iconType
                || "VI" == iconType
                || !PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, equipmentID))
            {
                // Rejected when GetEquipmentType gives anything but 0, when the icon type is
                // HD300, ASR500 or VI, or when the logged-on user's camera partition lookup with 0
                // and this equipment ID fails. Any one of these is enough.
                System.Windows.Forms.MessageBox.Show(_mainRM.GetString(PosConsts.POS_MAP_LINKAGE_NOT_SUPPORTED), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // True only after a selected event exists and the equipment passes every check above.
            return true;
        }

        /// <summary>
        /// ボタン、表示言語等、ツールチップの設定
        /// </summary>
        private void SetToolTip()
        {
            // ログ出力
            APLog.Print(ModuleName, APLog.LogLevel.TEST, "PosListControl.SetToolTip()");

            // Every tooltip is read from `_mainRM` at call time, so the text follows the resource
            // manager's culture at that moment. The date-time control is cast to FrameworkElement
            // to reach its ToolTip.
            SearchPanelHeader.ToolTip = _mainRM.GetString(PosConsts.POS_TOOL_TIP_SEARCH_PANEL);
            ((FrameworkElement)dTime).ToolTip = _mainRM.GetString(PosConsts.POS_TOOL_TIP_DATETIME);
            SearchConditionList.ToolTip = _mainRM.GetString(PosConsts.POS_TOOL_TIP_REG_SEARCH_LIST);
            SearchConditionName.ToolTip = _mainRM.GetString(PosConsts.POS_TOOL_TIP_SEARCH_TITLE);
            AddButton.ToolTip = _mainRM.GetString(PosConsts.POS_TOOL_TIP_SEARCH_ADD);
            UpdateButton.ToolTip = _mainRM.GetString(PosConsts.POS_TOOL_TIP_SEARCH_UPDATE);
            DeleteButton.ToolTip = _mainRM.GetString(PosConsts.POS_TOOL_TIP_SEARCH_DELETE);
            SearchButton.ToolTip = _mainRM.GetString(PosConsts.POS_TOOL_TIP_EXEC_SEARCH);
            CameraTreeHeader.ToolTip = _mainRM.GetString(PosConsts.POS_TOOL_TIP_CAMERA_PANEL);
            LinkageCameraButton.ToolTip = _mainRM.GetString(PosConsts.POS_TOOL_TIP_LINKAGE_CAMERA);
            PrintButton.ToolTip = _mainRM.GetString(PosConsts.POS_TOOL_TIP_PRINT);
            OutputButton.ToolTip = _mainRM.GetString(PosConsts.POS_TOOL_TIP_EXPORT);
        }

        /// <summary>
        /// コンテキストメニューの設定
        /// </summary>
        private void SetContextMenu()
        {
            // ログ出力
            APLog.Print(ModuleName, APLog.LogLevel.TEST, "PosListControl.SetContextMenu()");

            // 検索画面
            System.Windows.Controls.ContextMenu contextMenu1 = new System.Windows.Controls.ContextMenu();
            // The search panel and the play-control panel each get a one-item WPF menu that hides
            // that panel, each with its own click handler.
            System.Windows.Controls.MenuItem menuItem1 = new System.Windows.Controls.MenuItem();
            menuItem1.Header = _mainRM.GetString(PosConsts.POS_HIDE_PANEL);
            menuItem1.Click += new RoutedEventHandler(SearchDisplay_Click);
            contextMenu1.Items.Add(menuItem1);
            MenuPanelGrid.ContextMenu = contextMenu1;

            // カメラ画面
            System.Windows.Controls.ContextMenu contextMenu2 = new System.Windows.Controls.ContextMenu();
            System.Windows.Controls.MenuItem menuItem2 = new System.Windows.Controls.MenuItem();
            menuItem2.Header = _mainRM.GetString(PosConsts.POS_HIDE_PANEL);
            menuItem2.Click += new RoutedEventHandler(PlayControlDisplay_Click);
            contextMenu2.Items.Add(menuItem2);
            PlayControlGrid.ContextMenu = contextMenu2;

            // 音声コンテキストメニュー
            _cmnVolumeUp = new ToolStripMenuItem();
            // The volume items are WinForms ToolStripMenuItems because SoundPicBox takes a
            // WinForms ContextMenuStrip, not a WPF ContextMenu.
            _cmnVolumeUp.Text = _mainRM.GetString(PosConsts.POS_VOLUME_UP);
            // All three volume items share one click handler, so Tag is what tells them apart: up
            // 10, normal 9, down 8. Normal matches the volume 9 that SetImageAreaInitialize sets
            // when live audio is on.
            _cmnVolumeUp.Tag = 10;
            _cmnVolumeUp.Click += new EventHandler(SoundPicBox_VolumeItem_Click);

            _cmnVolumeNormal = new ToolStripMenuItem();
            _cmnVolumeNormal.Text = _mainRM.GetString(PosConsts.POS_VOLUME_NORMAL);
            _cmnVolumeNormal.Tag = 9;
            _cmnVolumeNormal.Click += new EventHandler(SoundPicBox_VolumeItem_Click);

            _cmnVolumeDown = new ToolStripMenuItem();
            _cmnVolumeDown.Text = _mainRM.GetString(PosConsts.POS_VOLUME_DOWN);
            _cmnVolumeDown.Tag = 8;
            _cmnVolumeDown.Click += new EventHandler(SoundPicBox_VolumeItem_Click);

            ContextMenuStrip contextMenu3 = new ContextMenuStrip();
            contextMenu3.Items.AddRange(new ToolStripItem[] { _cmnVolumeUp, _cmnVolumeNormal, _cmnVolumeDown });
            // An Opening handler runs before the strip is shown each time, so it can adjust or
            // cancel the volume menu.
            contextMenu3.Opening += new System.ComponentModel.CancelEventHandler(SoundPicBox_Opening);
            SoundPicBox.ContextMenuStrip = contextMenu3;
        }

        /// <summary>
        /// 画像エリアの初期化
        /// </summary>
        private void SetImageAreaInitialize()
        {
            // ログ出力
            APLog.Print(ModuleName, APLog.LogLevel.TEST, "PosListControl.SetImageAreaInitialize()");

            // 簡易再生エリアの初期化
            _uc2.AreaMode = ImageAreaUC2.AreaModeType.OneMode;
            // The image area is set to single-view mode, and its smooth fast-play and fish-eye
            // modes are copied from SettingData.
            _uc2.ImageDisplayMethod = 1;

            // 線形補間モード
            _uc2.SmoothFastPlayModeReg = SettingData.Instance.SmoothFastPlay;

            // 魚眼平面展開モード
            _uc2.FishEyeDecodeMode = SettingData.Instance.FishEyeDecodeMode;

            //モニタ設定する
            _uc2.Monitor = AsLogicMain.AppType.APP_TYPE_MAINAP;
            // Sequence is turned off for this simple-play area.
            _uc2.Sequence = false;
            // With live audio on, the area starts unmuted at volume 9, the value of the "normal"
            // volume item. With it off, the area starts at volume 0 and muted.
            if(true == SettingData.Instance.AudioLivePlay)
            {
                _uc2.Volume = 9;
                _uc2.Mute = 0;
            }
            else
            {
                _uc2.Volume = 0;
                _uc2.Mute = 1;
            }
            // Date and time display styles are copied once here, so later changes to SettingData
            // do not reach this area until it is set up again.
            _uc2.DateFormat = SettingData.Instance.DateFormat;                      //日付表示スタイル
            _uc2.TimeNotation = SettingData.Instance.TimeNotation;                  //時刻表示スタイル
            // AVMD frames and trace lines start off, while the AVMD area mode comes from the
            // constant store under the key shown.
            _uc2.AvmdFrameValid = 0;
            _uc2.TraceLineValid = 0;                                                //画像重畳情報の追跡線の表示設定
            _uc2.AvmdAreaMode = ConstantManager.Instance.GetAsInt("Operation_AvmdAreaMode");
            // Wheel events on the WinForms image area go to Area_MouseWheel.
            _uc2.MouseWheel += new System.Windows.Forms.MouseEventHandler(Area_MouseWheel);

            // 簡易再生エリアの電子ズームのイベント登録
            _cmnImageArea = new System.Windows.Forms.ContextMenuStrip();
            // The zoom menu is a single top-level item with the four levels as its drop-down.
            // Their text is left empty here and filled by SetControlTitle.
            _cmnElZoom = new System.Windows.Forms.ToolStripMenuItem();
            _cmnElZoom1 = new System.Windows.Forms.ToolStripMenuItem();
            _cmnElZoom2 = new System.Windows.Forms.ToolStripMenuItem();
            _cmnElZoom4 = new System.Windows.Forms.ToolStripMenuItem();
            _cmnElZoom8 = new System.Windows.Forms.ToolStripMenuItem();
            // Only `_cmnElZoom` sits on the strip itself; the Opening handler runs before the
            // strip is shown each time.
            _cmnImageArea.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { _cmnElZoom });
            _cmnImageArea.Opening += new System.ComponentModel.CancelEventHandler(cmnImageArea_Opening);
            _cmnElZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { _cmnElZoom1, _cmnElZoom2, _cmnElZoom4, _cmnElZoom8, });
            // Every level item is set up the same way: it starts checked, toggles its check on
            // click, and uses the shared cmnElectronicZoom_Click handler.
            _cmnElZoom1.Checked = true;
            _cmnElZoom1.CheckOnClick = true;
            _cmnElZoom1.CheckState = System.Windows.Forms.CheckState.Checked;
            _cmnElZoom1.Click += new EventHandler(cmnElectronicZoom_Click);
            _cmnElZoom2.Checked = true;
            _cmnElZoom2.CheckOnClick = true;
            _cmnElZoom2.CheckState = System.Windows.Forms.CheckState.Checked;
            _cmnElZoom2.Click += new EventHandler(cmnElectronicZoom_Click);
            _cmnElZoom4.Checked = true;
            _cmnElZoom4.CheckOnClick = true;
            _cmnElZoom4.CheckState = System.Windows.Forms.CheckState.Checked;
            _cmnElZoom4.Click += new EventHandler(cmnElectronicZoom_Click);
            _cmnElZoom8.Checked = true;
            _cmnElZoom8.CheckOnClick = true;
            _cmnElZoom8.CheckState = System.Windows.Forms.CheckState.Checked;
            _cmnElZoom8.Click += new EventHandler(cmnElectronicZoom_Click);
            // Attaching the strip to `_uc2` makes the zoom menu the image area's right-click menu.
            _uc2.ContextMenuStrip = _cmnImageArea;
        }

        /// <summary>
        /// コントロールタイトルの多言語化
        /// </summary>
        private void SetControlTitle()
        {
            // ログ出力
            APLog.Print(ModuleName, APLog.LogLevel.TEST, "PosListControl.SetControlTitle()");
            
            //戻り文言
            ReturnButtonTitle.Text = _mainRM.GetString(PosConsts.POS_RETURN_BUTTON_TITLE);

            //検索文言
            SearchTitle.Text = _mainRM.GetString(PosConsts.POS_SEARCH_TITLE);

            //フォームtitleの表示
            dTime.ControlTitle = _mainRM.GetString(PosConsts.POS_TIME_DATE_TITLE);

            //現在登録している検索条件文言
            SearchConditionListTitleText.Text = _mainRM.GetString(PosConsts.POS_SEARCH_LIST_TITLE);

            //検索条件文言
            SearchConditionItemList.ConditionTitle = _mainRM.GetString(PosConsts.POS_SEARCH_CONDITION_TITLE);

            //登録した検索条件の表示
            SavedSearchTitle.Text = _mainRM.GetString(PosConsts.POS_SAVED_SEARCH_CONDITION_TITLE);

            //カメラリスト
            CameraListTitle.Text = _mainRM.GetString(PosConsts.POS_CAMERA_LIST_TITLE);

            // Like the titles above, this label text is read from `_mainRM` when the method runs.
            LinkageCameraButtonTitle.Text = _mainRM.GetString(PosConsts.POS_LIKAGE_CAMERA_BUTTON_TITLE);

            // 一覧ヘッダー
            EventList.HeaderName00 = _mainRM.GetString(PosConsts.POS_HEADER00);
            // Twelve column headers, 00 through 11, are set one to one from the matching resource
            // keys.
            EventList.HeaderName01 = _mainRM.GetString(PosConsts.POS_HEADER01);
            EventList.HeaderName02 = _mainRM.GetString(PosConsts.POS_HEADER02);
            EventList.HeaderName03 = _mainRM.GetString(PosConsts.POS_HEADER03);
            EventList.HeaderName04 = _mainRM.GetString(PosConsts.POS_HEADER04);
            EventList.HeaderName05 = _mainRM.GetString(PosConsts.POS_HEADER05);
            EventList.HeaderName06 = _mainRM.GetString(PosConsts.POS_HEADER06);
            EventList.HeaderName07 = _mainRM.GetString(PosConsts.POS_HEADER07);
            EventList.HeaderName08 = _mainRM.GetString(PosConsts.POS_HEADER08);
            EventList.HeaderName09 = _mainRM.GetString(PosConsts.POS_HEADER09);
            EventList.HeaderName10 = _mainRM.GetString(PosConsts.POS_HEADER10);
            EventList.HeaderName11 = _mainRM.GetString(PosConsts.POS_HEADER11);

            // コンテキストメニューの多言語化対応
            _cmnElZoom.Text = _mainRM.GetString(PosConsts.ELE_ZOOM);
            // These zoom items must already exist; in this file they are created by
            // SetImageAreaInitialize.
            _cmnElZoom1.Text = _mainRM.GetString(PosConsts.ELE_ZOOM_X1);
            _cmnElZoom2.Text = _mainRM.GetString(PosConsts.ELE_ZOOM_X2);
            _cmnElZoom4.Text = _mainRM.GetString(PosConsts.ELE_ZOOM_X4);
            _cmnElZoom8.Text = _mainRM.GetString(PosConsts.ELE_ZOOM_X8);

            // Notes
            iWindow.InfoMemoSpaceTitle = _mainRM.GetString(PosConsts.POS_NOTES_UPDATE);

            //印刷
            PrintTitle.Text = _mainRM.GetString(PosConsts.POS_PRINT);

            //書出し
            OutputTitle.Text = _mainRM.GetString(PosConsts.POS_EXPORT);

        }

        /// <summary>
        /// 再生領域の初期化
        /// </summary>
        private void InitializeForPlayState()
        {
            // ログ出力
            APLog.Print(ModuleName, APLog.LogLevel.TEST, "PosListControl.InitializeForPlayState()");

            // Clears the info text and memo and disables saving, so the play view starts with no
            // event details.
            iWindow.InfoTextSpace = "";
            iWindow.InfoMemoSpace = "";
            iWindow.SaveButtonEnable = false;
            // Hiding the memo title also clears the unsaved-memo mark that CheckNoteUnsaved tests.
            iWindow.InfoMemoSpaceTitleVisibility = Visibility.Hidden;
            // Print and export stay disabled until something re-enables them.
            PrintButton.IsEnabled = false;
            OutputButton.IsEnabled = false;
            // The list selection and the stored selected result are cleared together so they stay
            // in step.
            EventList.ClearSelectedData();
            _selectSearchResultItem = null;

            // 検索エリアや左のカメラエリアを押容ができないようにする
            SearchPanelHeader.IsEnabled = false;
            // Both panel headers are disabled before the search panel is collapsed through its own
            // title-click handler, and the timer is then stopped for the length of playback.
            CameraTreeHeader.IsEnabled = false;

            // 検索エリアを非表示にする
            SearchTitle_Click(null, null);

            // 画像再生中は検索対象情報取得タイマーを止める
            _timer.Stop();
        }

        /// <summary>
        /// 検索条件データの取得
        /// </summary>
        /// <param name="item">POS検索条件モデル</param>
        /// <returns>検索条件リスト</returns>
        private List<Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.SearchConditionControl.SearchConditionControl.SearchConditionItem> GetSearchConditionItems(POSSearchConditionModel item)
        {
            // ログ出力
            APLog.Print(ModuleName, APLog.LogLevel.TEST, "PosListControl.GetSearchConditionItems()");

            // One control item is built per saved model item, in the same order, so the result
            // always has as many entries as `item.Items`.
            List<Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.SearchConditionControl.SearchConditionControl.SearchConditionItem> list = new List<Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.SearchConditionControl.SearchConditionControl.SearchConditionItem>();
            foreach (POSSearchConditionItemModel pscItem in item.Items)
            {
                APLog.Print(ModuleName, APLog.LogLevel.TEST, "PosListControl.GetSearchConditionItems() MainItem = " + pscItem.MainItem);
                // The item is created empty with null arguments and filled from the model below.
                Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.SearchConditionControl.SearchConditionControl.SearchConditionItem ritem = new Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.SearchConditionControl.SearchConditionControl.SearchConditionItem(null, null, null);
                // The shown label is the localized text for the MainItem key; the switch below
                // decides which value property gets the stored Value.
                ritem.TargetValue = _mainRM.GetString(pscItem.MainItem);
                switch (pscItem.MainItem)
                {
                    // 数字
                    case PosConsts.POS_SEARCH_CONDITION_ALL_AMOUNT:
                    case PosConsts.POS_SEARCH_CONDITION_AMOUNT:
                    case PosConsts.POS_SEARCH_CONDITION_OPERATOR_ID:
                    case PosConsts.POS_SEARCH_CONDITION_TERMINAL:
                    case PosConsts.POS_SEARCH_CONDITION_TRANSACTION_ID:
                    case PosConsts.POS_SEARCH_CONDITION_CUSTOMER_ID:
                        // Numeric fields support the full set of comparisons; an unknown SubItem,
                        // like EQUEL, maps to EQUAL.
                        switch (pscItem.SubItem)
                        {
                            case SearchType.GREATER:
                                ritem.ConditionValue = GREATER;
                                break;
                            case SearchType.GREATER_EQUEL:
                                ritem.ConditionValue = GREATER_EQUAL;
                                break;
                            case SearchType.LESS:
                                ritem.ConditionValue = LESS;
                                break;
                            case SearchType.LESS_EQUEL:
                                ritem.ConditionValue = LESS_EQUAL;
                                break;
                            case SearchType.NOT_EQUEL:
                                ritem.ConditionValue = NOT_EQUAL;
                                break;
                            case SearchType.EQUEL:
                            default:
                                ritem.ConditionValue = EQUAL;
                                break;
                        }
                        // The Value is cast to string, so a non-string value throws
                        // InvalidCastException, while null passes through.
                        ritem.NumericValue = (string)pscItem.Value;
                        break;

                    case PosConsts.POS_SEARCH_CONDITION_PRODUCT_CODE:
                    case PosConsts.POS_SEARCH_CONDITION_PRODUCT_DESCRIPTION:
                    case PosConsts.POS_SEARCH_CONDITION_OPERATOR_NAME:
                    case PosConsts.POS_SEARCH_CONDITION_NOTE:
                        {
                            // Text fields carry only the string value, with no comparison
                            // operator.
                            ritem.StringValue = (string)pscItem.Value;
                        }
                        break;
                    case PosConsts.POS_SEARCH_CONDITION_DEPARTMENT_NAME:
                    case PosConsts.POS_SEARCH_CONDITION_DEPARTMENT_ID:
                    case PosConsts.POS_SEARCH_CONDITION_TENDER_TYPE:
                    case PosConsts.POS_SEARCH_CONDITION_TRANSACTION_TYPE:
                        {
                            // List fields keep only equal or not-equal, so a saved greater or less
                            // comparison is shown as EQUAL.
                            switch (pscItem.SubItem)
                            {
                                case SearchType.NOT_EQUEL:
                                    ritem.ConditionValue = NOT_EQUAL;
                                    break;
                                case SearchType.GREATER:
                                case SearchType.GREATER_EQUEL:
                                case SearchType.LESS:
                                case SearchType.LESS_EQUEL:
                                case SearchType.EQUEL:

                                default:
                                    ritem.ConditionValue = EQUAL;
                                    break;
                            }
                            // The list selection is set only for a non-empty value, leaving the
                            // control's own default otherwise.
                            if (false == String.IsNullOrEmpty((string)pscItem.Value))
                            {
                                ritem.ListSelectedValue = (string)pscItem.Value;
                            }
                        }
                        break;

                    // All-transactions has no value, so only its label is set.
                    case PosConsts.POS_SEARCH_CONDITION_ALL_TRANSACTIONS:
                        break;
                    case PosConsts.POS_SEARCH_CONDITION_CASH:
                    case PosConsts.POS_SEARCH_CONDITION_CREDIT_CARD:
                    case PosConsts.POS_SEARCH_CONDITION_CHEQUE:
                    case PosConsts.POS_SEARCH_CONDITION_EFTPOS:
                    case PosConsts.POS_SEARCH_CONDITION_GIFT_CARD:
                    case PosConsts.POS_SEARCH_CONDITION_INCOME_SUPPORT:
                    case PosConsts.POS_SEARCH_CONDITION_CLUB_CARD:

                    case PosConsts.POS_SEARCH_CONDITION_SUSPEND:
                    case PosConsts.POS_SEARCH_CONDITION_PRICE_INQUIRY:
                    case PosConsts.POS_SEARCH_CONDITION_VOID:
                    case PosConsts.POS_SEARCH_CONDITION_STAFF_PURCHASE:
                    case PosConsts.POS_SEARCH_CONDITION_TRAINING:
                    case PosConsts.POS_SEARCH_CONDITION_REFUND:
                    case PosConsts.POS_SEARCH_CONDITION_SIGN_ON:
                    case PosConsts.POS_SEARCH_CONDITION_SIGN_OFF:
                    case PosConsts.POS_SEARCH_CONDITION_CANCELED_ORDER:
                    case PosConsts.POS_SEARCH_CONDITION_PURCHASE:
                    case PosConsts.POS_SEARCH_CONDITION_CASH_OUT:
                    case PosConsts.POS_SEARCH_CONDITION_AGE_RESTRICTION:
                        {
                            // Flag conditions unbox Value to bool, so a null or non-bool value
                            // throws here.
                            ritem.TrueValue = (bool)pscItem.Value;
                        }
                        break;
                    default:
                        // ここにこない
                        APLog.Print(ModuleName, APLog.LogLevel.TEST, "PosListControl.GetSearchConditionItems() Unknown Item = " + pscItem.MainItem);
                        // An unknown key is only logged; the item is still added with just its
                        // label.
                        break;
                }
                list.Add(ritem);
            }
            return list;
        }

        /// <summary>
        /// POSファイル共通化のチェック
        /// </summary>
        /// <param name="mainItem">選択した項目</param>
        /// <param name="value">入力値</param>
        /// <returns>0：OK、1：検索値なし、2：「?」が必要以上に入っています、3：「*」の使い方が正しくありません、4：「?」と「*」が両方使われている</returns>
        private int CheckSearchConditionString(string mainItem, ref string value)
        {
            // ログ出力
            APLog.Print(ModuleName, APLog.LogLevel.TEST, "PosListControl.CheckSearchConditionString()");

            // Later checks can overwrite earlier codes, so the code returned is the last rule that
            // failed.
            int ret = 0;    // OK

            // An empty or null value gives 1 for every field.
            if (string.IsNullOrEmpty(value))
            {
                ret = 1;    // 検索値なし
            }
            else
            {
                // Wildcard rules apply only to the text and list fields listed here; any other
                // field with a non-empty value returns 0.
                switch (mainItem)
                {
                    case PosConsts.POS_SEARCH_CONDITION_PRODUCT_CODE:
                    case PosConsts.POS_SEARCH_CONDITION_PRODUCT_DESCRIPTION:
                    case PosConsts.POS_SEARCH_CONDITION_OPERATOR_NAME:
                    case PosConsts.POS_SEARCH_CONDITION_NOTE:
                    case PosConsts.POS_SEARCH_CONDITION_TENDER_TYPE:
                    case PosConsts.POS_SEARCH_CONDITION_TRANSACTION_TYPE:
                    case PosConsts.POS_SEARCH_CONDITION_DEPARTMENT_NAME:
                    case PosConsts.POS_SEARCH_CONDITION_DEPARTMENT_ID:
                        if (value.Contains(PosConsts.QUESTION))
                        {
                            // Splitting on the question marker gives two parts only when it occurs
                            // exactly once. For example, "AB?C" splits into 2 parts and passes,
                            // while "A??" splits into 3 and gives 2.
                            if (value.Split(PosConsts.QUESTION.ToCharArray()).Length != 2)
                            {
                                ret = 2;    // ?が必要以上に入っています
                            }
                        }

                        // Splitting on the asterisk marker counts occurrences: 1 part means none,
                        // 2 means one, which must be at the start or end, and 3 means two, which
                        // must be at both ends. For example, "*AB*" passes, while "A*B" and "**A"
                        // give 3. Four or more parts always give 3.
                        switch (value.Split(PosConsts.ASTER.ToCharArray()).Length)
                        {
                            case 2:
                                if (!(value.StartsWith(PosConsts.ASTER) || value.EndsWith(PosConsts.ASTER)))
                                {
                                    ret = 3;    // *の使い方が正しくありません
                                }
                                break;
                            case 3:
                                if (!(value.StartsWith(PosConsts.ASTER) && value.EndsWith(PosConsts.ASTER)))
                                {
                                    ret = 3;    // *の使い方が正しくありません
                                }
                                break;
                            case 1:
                                break;
                            default:
                                ret = 3;    // *の使い方が正しくありません
                                break;
                        }

                        // Using both markers overrides any earlier code. For example, "A??*" first
                        // gives 2 and then returns 4.
                        if ((value.Contains(PosConsts.QUESTION)) && (value.Contains(PosConsts.ASTER)))
                        {
                            ret = 4;    // ?と*が両方使われている
                        }
                        break;
                }
            }


            return ret;
        }

        /// <summary>
        /// 検索条件データリストの設定
        /// </summary>
        private void SetSearchConditionList()
        {
            // ログ出力
            APLog.Print(ModuleName, APLog.LogLevel.TEST, "PosListControl.SetSearchConditionList()");


            // The dialog is disposed in the finally block whether loading succeeds or throws.
            DialogControl dlg = new DialogControl(3);
            try
            {
                // Pos検索条件リストの初期化
                SearchConditionList.ItemsSource = null;

                // POS検索条件リストの取得処理を実施
                dlg.MessageType = 4;
                // The dialog gets the shared SQL object, so CancelPosSearch acts on the same
                // object while the dialog is open.
                dlg.SqlPOS = _sqlPos;
                // ShowDialog blocks until the dialog closes; Result and ScList are read only after
                // that.
                dlg.ShowDialog();

                // The result is passed to SqlExecuted before the list is rebuilt.
                SqlExecuted(dlg.Result);

                List<SearchConditionListBoxItem> lbItems = new List<SearchConditionListBoxItem>();
                // Because ItemsSource was cleared before the dialog, an exception here (for
                // example a null ScList) leaves the list empty and is only logged below.
                List<POSSearchConditionModel> scList = dlg.ScList;
                foreach (POSSearchConditionModel sc in scList)
                {
                    SearchConditionListBoxItem item1 = new SearchConditionListBoxItem(sc.Title, sc);
                    lbItems.Add(item1);
                }
                // Each list entry pairs the condition's title with its full model.
                SearchConditionList.ItemsSource = lbItems;

                // Adding is disabled once the count reaches MAX_SEARCH_CONDITION and enabled again
                // when it drops below.
                if (scList.Count >= MAX_SEARCH_CONDITION)
                {
                    AddButton.IsEnabled = false;
                }
                else
                {
                    AddButton.IsEnabled = true;
                }

                // 現在登録している検索条件数の設定
                if (SqlPOSInfo.SqlResult.NORMAL_END == dlg.Result)
                {
                    // On a normal end the counter shows the count over a literal 50, such as
                    // "3/50". On any other result it shows "-", while the list is still filled
                    // from ScList.
                    SearchConditionListTitleCount.Text = scList.Count + "/50";
                }
                else
                {
                    SearchConditionListTitleCount.Text = "-";
                }
            }
            catch (Exception ce)
            {
                // Errors are logged and not rethrown, so callers carry on with whatever state the
                // list reached.
                APLog.Print(ModuleName, APLog.LogLevel.ERROR, "PosListControl.SetSearchConditionList() Error = " + ce.Message + ", StackTrace = " + ce.StackTrace);
            }
            finally
            {
                if (null != dlg)
                {
                    // Disposing here runs on both the success and the error paths.
                    dlg.Dispose();
                    dlg = null;
                }
            }
        }
    }
}
