/*
 * Code behind for the POS search screen's control: it shows or hides the search and play-control
 * panels, starts playback of a camera chosen against the selected POS search result, resets the
 * image area and the event list, shows health OK or NG in the equipment tree, and writes operation
 * log entries. The methods share state through fields, mainly the image area _uc2, the selected
 * result _selectSearchResultItem and the POS timer _timer. SetImageAreaInitialize creates the zoom
 * menu items that SetControlTitle then labels, so it must run first. Clearing runs from
 * ClearEventList to StopImageArea to InitializeForPlayState, which resets the selection and the
 * buttons and stops the timer.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Globalization;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// PosListControl.xaml の相互作用ロジック
    /// </summary>
    public partial class PosListControl : UserControl
    {
        #region Property/Method/Object

        #region 公開メソッド

        #region SetSearchGridVisible()

        /// <summary>
        /// Posデータ検索パネルの表示状態を設定する。
        /// </summary>
        /// <param name="visible">Posデータ検索パネルの表示状態</param>
        public void SetSearchGridVisible(bool visible)
        {
            APLog.Print("MainAp", APLog.LogLevel.OutPut, "PosListControl.SetSearchGridVisible() Visible = " + visible.ToString());

            // The image area may not exist yet, so layout is suspended only when _uc2 is set; the
            // panel switch below works either way.
            if (_uc2 != null)
            {
                _uc2.SuspendLayout();
            }

            if (visible)
            {
                SearchVisibleModeGrid.Visibility = Visibility.Visible;
                ImageLeft.Visibility = Visibility.Visible;
                ImageRight.Visibility = Visibility.Collapsed;
                MenuPanelGrid.IsEnabled = true;
                SearchHideModeGrid.ToolTip = Properties.MainAPResource.POS_TOOL_TIP_PANEL_MINIMUM;
            }
            else
            {
                SearchVisibleModeGrid.Visibility = Visibility.Collapsed;
                ImageLeft.Visibility = Visibility.Collapsed;
                ImageRight.Visibility = Visibility.Visible;
                MenuPanelGrid.IsEnabled = false;
                SearchHideModeGrid.ToolTip = Properties.MainAPResource.POS_TOOL_TIP_PANEL_MAXIMUM;
            }

            // The size handler is called directly with null sender and arguments, so it must
            // accept nulls; it runs once here so sizing reflects the visibility just changed.
            UserControl_SizeChanged(null, null);
        }

        #endregion

        #region SetPlayControlVisible() I/F

        /// <summary>
        /// プレイコントロールパネルの表示状態を設定する。
        /// </summary>
        /// <param name="visible">プレイコントロールパネルの表示状態</param>
        public void SetPlayControlVisible(bool visible)
        {
            APLog.Print("MainAp", APLog.LogLevel.OutPut, "PosListControl.SetPlayControlVisible() Visible = " + visible.ToString());

            if (_uc2 != null)
            {
                _uc2.SuspendLayout();
            }

            if (visible)
            {
                PlayControlGrid.Visibility = Visibility.Visible;
                PlayControlHidePanel.Visibility = Visibility.Collapsed;
                ImageDown.Visibility = Visibility.Visible;
                ImageUp.Visibility = Visibility.Collapsed;
                PlayControlGrid.IsEnabled = true;
                PlayControlSeparator.ToolTip = Properties.MainAPResource.POS_TOOL_TIP_PANEL_MINIMUM;
            }
            else
            {
                PlayControlGrid.Visibility = Visibility.Collapsed;
                PlayControlHidePanel.Visibility = Visibility.Visible;
                ImageDown.Visibility = Visibility.Collapsed;
                ImageUp.Visibility = Visibility.Visible;
                PlayControlGrid.IsEnabled = false;
                PlayControlSeparator.ToolTip = Properties.MainAPResource.POS_TOOL_TIP_PANEL_MAXIMUM;
            }

            // As in SetSearchGridVisible, calling the size handler with nulls reapplies sizing
            // after the play-control panel has been shown or hidden.
            UserControl_SizeChanged(null, null);
        }

        #endregion

        #region SetEnableDownload()

        /// <summary>
        /// ダウンロードボタンの有効状態を設定します。
        /// </summary>
        /// <param name="enable">true:有効　false:無効</param>
        public void SetEnableDownload(bool enable)
        {
            APLog.Print("MainAp", APLog.LogLevel.OutPut, "PosListControl.PlayStart()");

            // With no search result selected the call does nothing, so the output button keeps
            // whatever state it had.
            if (_selectSearchResultItem != null)
            {
                OutputButton.IsEnabled = enable;
            }
        }

        #endregion

        #region PlayStart() I/F

        /// <summary>
        /// POSデータ検索結果リストで選択したカメラを表示する。
        /// </summary>
        /// <param name="cam">カメラ</param>
        public void PlayStart(Logic.DataModel.OperationDataModel.CameraModel cam)
        {
            APLog.Print("MainAp", APLog.LogLevel.OutPut, "PosListControl.PlayStart()");

            // カメラ情報が存在する場合
            if (cam != null && EventList.SelectedItem != null)
            {
                // POSデータとカメラが連携している場合はカメラパネルを表示し、右クリック再生
                int terminalId;
                // The terminal ID is stored as a string on the selected result's Tag and is parsed
                // with invariant culture and NumberStyles.Any. If it parses, maps to a linked
                // camera whose ID is not -1, and that ID equals the requested camera, the
                // linked-camera path runs instead. For example, terminal "12" linked to camera 7
                // with cam.CameraId 7 takes the linkage path.
                if (int.TryParse(((Logic.DataModel.OperationDataModel.POSSearchResultModel)_selectSearchResultItem.Tag).TerminalID,
                                System.Globalization.NumberStyles.Any,
                                CultureInfo.InvariantCulture,
                                out terminalId) &&
                    _posLinkCam.ContainsKey(terminalId) &&
                    _posLinkCam[terminalId].CameraID != -1 &&
                    _posLinkCam[terminalId].CameraID ==
                    cam.CameraId)
                {
                    // The linkage button handler is reused with null arguments, and the return
                    // skips the single-camera setup and the button disabling below.
                    this.LinkageCameraButton_Click(null, null);
                    return;
                }

                // The end time is cleared because this playback is started by right-click and not
                // bounded by a search result's range.
                _endDateTime = null;

                // ImageInfo gathers the equipment, camera and channel data the image area needs;
                // name, type and icon type are looked up by equipment ID instead of being taken
                // from cam.
                LiveMonitorIP.FromMain.ImageAreaUC2.ImageInfo info = new LiveMonitorIP.FromMain.ImageAreaUC2.ImageInfo();

                info.equipmentID = cam.EquipmentId;
                info.equipmentName = GetEquipmentName(cam.EquipmentId);
                info.equipmentType = GetEquipmentType(cam.EquipmentId);
                info.iconType = FW.Equipments.EquipmentManager.Instance.GetInfo(info.equipmentID, "IconType", null);
                info.getTarget = cam.GetTarget;
                info.type = COMMAND_TYPE_LIVE;
                info.cameraID = cam.CameraId;
                info.cameraName = cam.CameraName;
                info.cameraCH = cam.ChannelId;

                // The start time depends on play state: outside step play it is the selected
                // result's start time; in step play after a record-not-found error it is the last
                // commanded time; otherwise it is the image area's current play time.
                FW.DateLib.AsDateTime nowTime;

                // 再生状態を確認し、再生時間を取得
                if (_uc2.PlayState != LiveMonitorIP.FromMain.ImageAreaUC2.PlayStateType.StepPlay)
                {
                    // 一時停止でも早送りでもない場合は検索開始時間を再生時間の値とする
                    nowTime = ((Logic.DataModel.OperationDataModel.POSSearchResultModel)_selectSearchResultItem.Tag).StartTime;
                }
                else if (_recordNotFoundErrFlg)
                {
                    // レコードが見つからずエラーメッセージを表示したときに最後に再生した時間とする
                    nowTime = _lastCommandDateTime;
                }
                else
                {
                    // In step play with no pending not-found error, the camera joins at the
                    // position already on screen, so it stays in step with what is displayed.
                    nowTime = _uc2.Playtime;
                }

                // Playback starts before the buttons are disabled, so print and output stay off
                // for a right-click playback even if SingleStrokePlay turned them on.
                SingleStrokePlay(info, nowTime);

                // 右クリック再生した場合は印刷、編集ボタンを使用不可にする
                PrintButton.IsEnabled = false;
                OutputButton.IsEnabled = false;
            }
        }

        #endregion

        #region StopImageArea() I/F

        /// <summary>
        /// 止画像エリアを初期表示にします。
        /// </summary>
        public void StopImageArea()
        {
            APLog.Print("MainAp", APLog.LogLevel.OutPut, "PosListControl.StopImageArea()");

            // The POS timer is stopped first so no tick runs against the image area while it is
            // being cleared.
            _timer.Stop();

            if (_uc2 != null)
            {
                _uc2.ClearForPos();
            }

            // After clearing, the pause button is visible and the play button is hidden.
            PlayButton.Visibility = Visibility.Collapsed;
            PauseButton.Visibility = Visibility.Visible;

            // Ver.1.0.0
            // 音声再生無効化対応対応
            // local 2015/09/21 新規作成 Start
            SoundPicBox.Visibility = Visibility.Hidden;
            // local 2015/09/21 新規作成 End

            SetPlayStateIcon(0, 0);

            // This resets the info pane, selection and headers, and stops the timer again, so the
            // control returns to its state before any playback.
            InitializeForPlayState();

            // Ver.1.0.0
            // 自動再生機能削除対応
            // local 2015/09/23 新規作成 Start
            ReturnButtonTitle.Text = Properties.MainAPResource.POS_RETURN_BUTTON_TITLE;
            // local 2015/09/23 新規作成 End
        }

        #endregion

        #region DirectFastPlaySetting() I/F

        /// <summary>
        /// イベント情報リストで選択された行の開始時間に、各カメラの再生時間を設定する。
        /// [高速再生中]
        /// </summary>
        /// <param name="playFlags">再生方向(true:通常再生 false:逆再生)</param>
        /// <param name="directStep">STEP</param>
        public void DirectFastPlaySetting(bool playFlags, int directStep)
        {
            // Without an image area no camera is playing, so nothing is sent.
            if (_uc2 != null)
            {
                foreach (LiveMonitorIP.FromMain.VideoCtrs vn in _uc2.GetVideoCtrList())
                {
                    // 再生中の全カメラに対し直接指定再生を行う
                    FW.Common.QueryCommandParameter p = new FW.Common.QueryCommandParameter();
                    p.EquipmentId = vn.EquipmentId;
                    FW.Common.CommandInfo cinfo = Lorvolin.Bus.Asx.FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, p);

                    // A play command is queried for each video control's equipment; equipment
                    // whose command is not Available is skipped and the loop goes on with the
                    // rest.
                    if (cinfo.CommandStatus == FW.Common.CommandStatus.Available)
                    {
                        Logic.Equipments.IPlay plsave = (Logic.Equipments.IPlay)cinfo.Command;

                        // playFlags selects the direction: true sends DirectFastPlay with two
                        // trailing zero arguments, false sends DirectBackFastPlay; both get the
                        // same step, image count, shared memory name, area number and mutex.
                        if (playFlags)
                        {
                            plsave.DirectFastPlay(vn.iVideoActiveX.ToArray(), directStep, _uc2.ImageCount, ShareMemName, vn.AreaNo, ShareMemMutex, 0, 0);
                        }
                        else
                        {
                            plsave.DirectBackFastPlay(vn.iVideoActiveX.ToArray(), directStep, _uc2.ImageCount, ShareMemName, vn.AreaNo, ShareMemMutex);
                        }
                    }
                }
            }
        }

        #endregion

        #region SetEquipmentHealthStateOk() I/F

        /// <summary>
        /// 【Health監視通知】カメラまたは機器ノードの状態表示をOKに切り替える
        /// </summary>
        /// <param name="equipmentID">機器ノードの機器ID</param>
        /// <param name="cameraID">カメラノードのカメラID。機器ノードの場合は0を指定する</param>
        public void SetEquipmentHealthStateOk(int equipmentID, int cameraID)
        {
            APLog.Print("MainAp", APLog.LogLevel.OutPut, "PosListControl.SetEquipmentHealthStateOk() EquipmentID = " + equipmentID + ", CameraID" + cameraID);
            // The tree's ItemsSource must be a List of EquipmentTreeNode; any other source makes
            // the cast yield null and the call does nothing.
            List<EquipmentTreeNode> nodeList = EqTreeView.ItemsSource as List<EquipmentTreeNode>;
            if (nodeList != null)
            {
                // bReturn ends the outer loop after the first update. If a camera ID is not found
                // under a matching equipment node, it stays false and the search goes on to any
                // later node with the same equipment ID.
                bool bReturn = false;
                foreach (EquipmentTreeNode node in nodeList)
                {
                    if (equipmentID == node.EquipmentID)
                    {
                        // A non-zero camera ID updates only that child. Zero marks the equipment
                        // node and every child, so equipmentID 5 with cameraID 0 sets OK on node 5
                        // and all its cameras.
                        if (cameraID != 0)
                        {
                            foreach (EquipmentTreeNode child in node.ChildrenNodes)
                            {
                                if (cameraID == child.CameraID)
                                {
                                    child.OkVisible = Visibility.Visible;
                                    child.NgVisible = Visibility.Collapsed;
                                    bReturn = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // OkVisible and NgVisible are always set as a pair so that exactly one
                            // of the two indicators is visible.
                            node.OkVisible = Visibility.Visible;
                            node.NgVisible = Visibility.Collapsed;
                            foreach (EquipmentTreeNode child in node.ChildrenNodes)
                            {
                                child.OkVisible = Visibility.Visible;
                                child.NgVisible = Visibility.Collapsed;
                            }
                            // 機器ノードを指定した場合はカメラノードにも反映させる
                            bReturn = true;
                        }
                        // 対象ノードを更新した場合はループを抜ける
                        if (bReturn)
                        {
                            break;
                        }
                    }
                }
            }
        }

        #endregion

        #region SetEquipmentHealthStateNg() I/F

        /// <summary>
        /// 【Health監視通知】カメラまたは機器ノードの状態表示をNGに切り替える
        /// </summary>
        /// <param name="equipmentID">機器ノードの機器ID</param>
        /// <param name="cameraID">カメラノードのカメラID。機器ノードの場合は0を指定する</param>
        public void SetEquipmentHealthStateNg(int equipmentID, int cameraID)
        {
            // Same search and stop rules as SetEquipmentHealthStateOk, with the two visibilities
            // swapped so the NG indicator shows.
            APLog.Print("MainAp", APLog.LogLevel.OutPut, "PosListControl.SetEquipmentHealthStateNg() EquipmentID = " + equipmentID + ", CameraID" + cameraID);
            List<EquipmentTreeNode> nodeList = EqTreeView.ItemsSource as List<EquipmentTreeNode>;
            if (nodeList != null)
            {
                bool bReturn = false;
                foreach (EquipmentTreeNode node in nodeList)
                {
                    if (equipmentID == node.EquipmentID)
                    {
                        if (cameraID != 0)
                        {
                            foreach (EquipmentTreeNode child in node.ChildrenNodes)
                            {
                                if (cameraID == child.CameraID)
                                {
                                    child.OkVisible = Visibility.Collapsed;
                                    child.NgVisible = Visibility.Visible;
                                    bReturn = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            node.OkVisible = Visibility.Collapsed;
                            node.NgVisible = Visibility.Visible;
                            foreach (EquipmentTreeNode child in node.ChildrenNodes)
                            {
                                child.OkVisible = Visibility.Collapsed;
                                child.NgVisible = Visibility.Visible;
                            }
                            // 機器ノードを指定した場合はカメラノードにも反映させる
                            bReturn = true;
                        }
                        // 対象ノードを更新した場合はループを抜ける
                        if (bReturn)
                        {
                            break;
                        }
                    }
                }
            }
        }

        #endregion

        #region ClearEventList() I/F

        /// <summary>
        /// イベント情報一覧の全データ、検索結果一覧の全データを削除する。
        /// </summary>
        public void ClearEventList()
        {
            APLog.Print("MainAp", APLog.LogLevel.OutPut, "PosListControl.ClearEventList()");

            // The event rows are cleared first and the selected result is then dropped, so later
            // code that reads _selectSearchResultItem sees no selection.
            EventList.ClearEventData();

            _selectSearchResultItem = null;

            // Both counters are reset to "0" to match the empty list.
            txtStartNum.Text = "0";
            txtEndNum.Text = "0";

            // Stopping the image area also resets the info pane and buttons through
            // InitializeForPlayState.
            StopImageArea();
        }

        #endregion

        #region OperationLogWriterLap() I/F

        /// <summary>
        /// 操作ログ出力
        /// </summary>
        /// <param name="logMasseg">メッセージ</param>
        /// <param name="equipment">機器IDを渡すか</param>
        /// <param name="camera">カメラIDを渡すか</param>
        /// <param name="allInfo">
        /// <para>true　　　 : 再生中の機器全部への操作</para>
        /// <para>false　　　: 選択枠の機器への操作</para>
        /// </param>
        /// <param name="windowMode">画面の名前</param>
        public void OperationLogWriterLap(string logMasseg, bool equipment = false, bool camera = false, bool allInfo = false, int windowMode = 0)
        {
            APLog.Print("MainAp", APLog.LogLevel.OutPut, "PosListControl.OperationLogWriterLap()");

            int equipmentID = 0;
            int cameraID = 0;
            // The default equals case 0, so any windowMode outside 0 to 4 is logged under the POS
            // search screen. The value is a resource key name, not display text.
            string source = "OPE_LOG_FORMNAME_POS_SEARCH";

            // 画面名の設定
            switch (windowMode)
            {
                // POS画像検索・再生
                case 0:
                    source = "OPE_LOG_FORMNAME_POS_SEARCH";
                    break;
                // 表示向け再生枠
                case 1:
                    source = "OPE_LOG_FORMNAME_POS_SIMPLE_PLAY_PANEL";
                    break;
                // カメラ操作
                case 2:
                    source = "OPE_LOG_FORMNAME_POS_CAMERA_PANEL";
                    break;
                // 印刷
                case 3:
                    source = "OPE_LOG_FORMNAME_POS_PRINT_FORM";
                    break;
                // フレーム画像出力
                case 4:
                    source = "OPE_LOG_FORMNAME_POS_EXPORT_FORM";
                    break;
            }

            // In all-info mode one log entry is written per displayed image; the IDs are reset
            // each pass so an entry never carries the previous image's IDs.
            if (allInfo)
            {
                foreach (LiveMonitorIP.FromMain.ImageAreaUC2.ImageInfo info in _uc2.DisplayedImageInfoInfo)
                {
                    //初期化
                    equipmentID = 0;
                    // An ID is written only when its flag asks for it; otherwise it stays 0.
                    cameraID = 0;

                    //設置
                    if (equipment)
                    {
                        equipmentID = info.equipmentID;
                    }
                    if (camera)
                    {
                        cameraID = info.cameraID;
                    }
                    GuiLib.OperationLogWriter.Write(logMasseg, equipmentID, cameraID, source);
                }
            }
            else
            {
                if (equipment)
                {
                    // In single mode the IDs come from the image area's selected frame.
                    equipmentID = _uc2.SelectAreaInfo.equipmentID;
                }
                if (camera)
                {
                    cameraID = _uc2.SelectAreaInfo.cameraID;
                    // When a camera ID is requested but the selected frame has none (0), nothing
                    // is logged.
                    if (cameraID == 0)
                    {
                        return;
                    }
                }
                GuiLib.OperationLogWriter.Write(logMasseg, equipmentID, cameraID, source);
            }
        }

        #endregion

        #region CancelPosSearch() I/F

        /// <summary>
        /// SQLの実行をキャンセルします。
        /// </summary>
        public void CancelPosSearch()
        {
            APLog.Print("MainAp", APLog.LogLevel.OutPut, "PosListControl.CancelPosSearch()");

            // With no POS query object there is nothing to cancel.
            if (_sqlPos != null)
            {
                _sqlPos.Cancel();
            }
        }

        #endregion

        #region CheckNoteUnsaved() I/F

        /// <summary>
        /// 未保存のメモがあるか確認する。
        /// </summary>
        /// <returns>
        /// <para>true：処理継続</para>
        /// <para>false：処理中断</para>
        /// </returns>
        public bool CheckNoteUnsaved()
        {
            APLog.Print("MainAp", APLog.LogLevel.OutPut, "PosListControl.CheckNoteUnsaved()");

            // The result defaults to continue, so with no unsaved memo the caller proceeds without
            // any dialog.
            bool returnFlg = true;

            // メモの保存ボタンが表示されている場合（保存されていない場合）
            if (iWindow.InfoMemoSpaceTitleVisibility == Visibility.Visible)
            {
                // The save button being visible is what marks the memo as unsaved. Yes saves, No
                // discards the edits, and Cancel or closing the box stops the caller.
                System.Windows.Forms.DialogResult ret = System.Windows.Forms.MessageBox.Show
                                                        (
                                                            Properties.MainAPResource.POS_CHECK_NOTES,// 「メモが登録されていません。\r\n登録しますか？」
                                                            Properties.MainAPResource.POS_NOTES_TITLE,// 「メモ」
                                                            System.Windows.Forms.MessageBoxButtons.YesNoCancel,
                                                            System.Windows.Forms.MessageBoxIcon.Exclamation,
                                                            System.Windows.Forms.MessageBoxDefaultButton.Button1
                                                        );

                if (ret == System.Windows.Forms.DialogResult.Yes)// はい
                {
                    SaveButton_Click(null, null);
                    // The save handler is run with null arguments; if the success flag is false
                    // after it, the caller is told to stop so the unsaved memo is not lost.
                    if (!_noteSavedSuccessFlag)
                    {
                        returnFlg = false;
                    }
                }
                else if (ret == System.Windows.Forms.DialogResult.No)// いいえ（保存前のメモに戻す）
                {
                    // The memo text is restored from the backup and the save button hidden, so the
                    // memo counts as saved again.
                    iWindow.InfoMemoSpace = _memoSpaceCopy;// バックアップしていたメモを復元する
                    iWindow.InfoMemoSpaceTitleVisibility = Visibility.Hidden;// 保存ボタンを非表示にする
                }
                else
                {
                    // Any result other than Yes or No stops the caller.
                    returnFlg = false;
                }
            }

            return returnFlg;
        }

        #endregion

        #region CheckPlayableEquipment() I/F

        /// <summary>
        /// 連動カメラのみ再生出来るか確認する。
        /// </summary>
        /// <param name="equipmentID">機器ID</param>
        /// <returns>
        /// <para>true：再生可能</para>
        /// <para>false：再生不可</para>
        /// </returns>
        public bool CheckPlayableEquipment(int equipmentID)
        {
            APLog.Print("MainAp", APLog.LogLevel.OutPut, "PosListControl.CheckPlayableEquipment() EquipmentID = " + equipmentID);

            // The icon type is read before the checks because it is one of the rejection
            // conditions below.
            string iconType = FW.Equipments.EquipmentManager.Instance.GetInfo(equipmentID, "IconType", null);

            // 選択していない場合
            if (EventList.SelectedItem == null)
            {
                // マップ連携ボタンを押すイベント行が選択されていない場合(「対応しておりません」と表示しない)
                System.Windows.Forms.MessageBox.Show
                (
                    Properties.MainAPResource.POS_MAP_LINKAGE_NOT_SELECTED,
                    "",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk
                );
                return false;
            }

            // Playback is refused when the equipment type is not 0, when the icon type is HD300,
            // ASR500 or VI, or when the logged-on user's enabled cameras do not include this
            // equipment; each case shows the not-supported message.
            if (GetEquipmentType(equipmentID) != 0 ||
                iconType == "HD300" || iconType == "ASR500" || iconType == "VI" ||
                !FW.Account.PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, equipmentID))
            {
                //「対応しておりません」が表示される
                System.Windows.Forms.MessageBox.Show
                (
                    Properties.MainAPResource.POS_MAP_LINKAGE_NOT_SUPPORTED,//「対応しておりません」
                    "",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk
                );
                return false;
            }


            // Reached only with an event row selected and every equipment check passed.
            return true;
        }

        #endregion

        #endregion

        #region 非公開メソッド

        /// <summary>
        /// 外部ツールチップ設定
        /// </summary>
        private void SetToolTip()
        {
            APLog.Print("MainAp", APLog.LogLevel.OutPut, "PosListControl.SetToolTip()");

            // The tooltips come from resources, so they follow the UI language.
            SearchPanelHeader.ToolTip = Properties.MainAPResource.POS_TOOL_TIP_SEARCH_PANEL;
            dTime.ToolTip = Properties.MainAPResource.POS_TOOL_TIP_DATETIME;
            SearchConditionList.ToolTip = Properties.MainAPResource.POS_TOOL_TIP_REG_SEARCH_LIST;
            SearchConditionName.ToolTip = Properties.MainAPResource.POS_TOOL_TIP_SEARCH_TITLE;
            AddButton.ToolTip = Properties.MainAPResource.POS_TOOL_TIP_SEARCH_ADD;
            UpdateButton.ToolTip = Properties.MainAPResource.POS_TOOL_TIP_SEARCH_UPDATE;
            DeleteButton.ToolTip = Properties.MainAPResource.POS_TOOL_TIP_SEARCH_DELETE;
            SearchButton.ToolTip = Properties.MainAPResource.POS_TOOL_TIP_EXEC_SEARCH;
            CameraTreeHeader.ToolTip = Properties.MainAPResource.POS_TOOL_TIP_CAMERA_PANEL;
            LinkageCameraButton.ToolTip = Properties.MainAPResource.POS_TOOL_TIP_LINKAGE_CAMERA;
            PrintButton.ToolTip = Properties.MainAPResource.POS_TOOL_TIP_PRINT;
            OutputButton.ToolTip = Properties.MainAPResource.POS_TOOL_TIP_EXPORT;
        }

        /// <summary>
        /// コンテキストメニュー設定
        /// </summary>
        private void SetContextMenu()
        {
            APLog.Print("MainAp", APLog.LogLevel.OutPut, "PosListControl.SetContextMenu()");

            // 各エリアのコンテキストメニュー設定
            var REMenu0 = new System.Windows.Controls.ContextMenu();
            // Both panel menus have one item with the hide-panel label, each wired to its own
            // panel's show-or-hide click handler.
            var REMenuItem0 = new MenuItem();
            REMenuItem0.Header = Properties.MainAPResource.POS_HIDE_PANEL;
            REMenuItem0.Click += this.SearchDisplay_Click;
            REMenu0.Items.Add(REMenuItem0);
            MenuPanelGrid.ContextMenu = REMenu0;

            var REMenu1 = new System.Windows.Controls.ContextMenu();
            var REMenuItem1 = new MenuItem();
            REMenuItem1.Header = Properties.MainAPResource.POS_HIDE_PANEL;
            REMenuItem1.Click += this.PlayControlDisplay_Click;
            REMenu1.Items.Add(REMenuItem1);
            PlayControlGrid.ContextMenu = REMenu1;

            var menu = new System.Windows.Controls.ContextMenu();
            // The sound icon's menu has its Opening handler attached before the items are added;
            // the three volume items below are kept in fields so they can be reached later.
            menu.ContextMenuOpening += this.SoundPicBox_Opening;
            SoundPicBox.ContextMenu = menu;

            // コンテキストメニューの文言設定
            _cmnVolumeUp = new MenuItem();
            _cmnVolumeUp.Header = Properties.MainAPResource.POS_VOLUME_UP;
            // The volume items carry 10, 9 and 8 in Tag and share one Click handler, so the Tag is
            // what tells them apart; 9 is also the volume SetImageAreaInitialize sets when audio
            // plays.
            _cmnVolumeUp.Tag = 10;
            _cmnVolumeUp.IsCheckable = true;
            _cmnVolumeUp.Click += this.SoundPicBox_VolumeItem_Click;
            menu.Items.Add(_cmnVolumeUp);

            _cmnVolumeNormal = new MenuItem();
            _cmnVolumeNormal.Header = Properties.MainAPResource.POS_VOLUME_NORMAL;
            _cmnVolumeNormal.Tag = 9;
            _cmnVolumeNormal.IsCheckable = true;
            _cmnVolumeNormal.Click += this.SoundPicBox_VolumeItem_Click;
            menu.Items.Add(_cmnVolumeNormal);

            _cmnVolumeDown = new MenuItem();
            _cmnVolumeDown.Header = Properties.MainAPResource.POS_VOLUME_DOWN;
            _cmnVolumeDown.Tag = 8;
            _cmnVolumeDown.IsCheckable = true;
            _cmnVolumeDown.Click += this.SoundPicBox_VolumeItem_Click;
            menu.Items.Add(_cmnVolumeDown);
        }

        /// <summary>
        /// POSデータ再生時の初期設定
        /// </summary>
        private void SetImageAreaInitialize()
        {
            APLog.Print("MainAp", APLog.LogLevel.OutPut, "PosListControl.SetImageAreaInitialize()");

            // 復号モード
            _uc2.AreaMode = LiveMonitorIP.FromMain.ImageAreaUC2.AreaModeType.NORMAL;

            // 画像フレーム描画モード
            _uc2.ImageDisplayMethod = 1;

            // 早送り再生モード
            _uc2.SmoothFastPlayModeReg = RegistryAssistant.Instance.SmoothFastPlay;

            // 魚眼歪補正モード設定
            _uc2.FishEyeDecodeMode = RegistryAssistant.Instance.FishEyeDecodeMode;

            // ライブ再生
            _uc2.Monitor = Logic.AsDB.AsLogicMain.AppType.POS;

            // シーケンス再生フラグ
            _uc2.Sequence = false;

            // 音量初期再生設定
            if (RegistryAssistant.Instance.AudioLivePlay)
            {
                // When the registry enables audio, playback starts at volume 9 unmuted; otherwise
                // volume 0 with mute on.
                _uc2.Volume = 9;
                _uc2.Mute = 0;
            }
            else
            {
                _uc2.Volume = 0;
                _uc2.Mute = 1;
            }

            // 表示フォーマット設定
            _uc2.DateFormat = RegistryAssistant.Instance.DateFormat;
            // Date and time formats are copied from the registry so on-screen timestamps follow
            // the user's settings.
            _uc2.TimeNotation = RegistryAssistant.Instance.TimeNotation;

            // AVMD枠表示
            _uc2.AvmdFrameValid = 0;

            // 軸(X0縦線・Y0横線)表示
            _uc2.TraceLineValid = 0;

            // AVMDAreaMode設定
            _uc2.AvmdAreaMode = FW.Common.ConstantManager.Instance.GetAsInt("Operation_AvmdAreaMode");

            // マウスイベント
            _uc2.MouseWheel += this.Area_MouseWheel;

            // コンテキストメニューの設定
            _cmnImageArea = new System.Windows.Forms.ContextMenuStrip();
            // The zoom items are created here, and SetControlTitle sets their text, so this method
            // must run before SetControlTitle or those assignments hit null fields.
            _cmnElZoom = new System.Windows.Forms.ToolStripMenuItem();
            _cmnElZoom1 = new System.Windows.Forms.ToolStripMenuItem();
            _cmnElZoom2 = new System.Windows.Forms.ToolStripMenuItem();
            _cmnElZoom4 = new System.Windows.Forms.ToolStripMenuItem();
            _cmnElZoom8 = new System.Windows.Forms.ToolStripMenuItem();
            _cmnImageArea.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { _cmnElZoom });
            _cmnImageArea.Opening += this.cmnImageArea_Opening;
            // The four zoom levels sit under a single parent item, and all four share
            // cmnElectronicZoom_Click.
            _cmnElZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { _cmnElZoom1, _cmnElZoom2, _cmnElZoom4, _cmnElZoom8 });
            _cmnElZoom1.Checked = true;
            _cmnElZoom1.CheckOnClick = true;
            _cmnElZoom1.CheckState = System.Windows.Forms.CheckState.Checked;
            _cmnElZoom1.Click += this.cmnElectronicZoom_Click;
            _cmnElZoom2.Checked = true;
            _cmnElZoom2.CheckOnClick = true;
            _cmnElZoom2.CheckState = System.Windows.Forms.CheckState.Checked;
            _cmnElZoom2.Click += this.cmnElectronicZoom_Click;
            _cmnElZoom4.Checked = true;
            _cmnElZoom4.CheckOnClick = true;
            _cmnElZoom4.CheckState = System.Windows.Forms.CheckState.Checked;
            _cmnElZoom4.Click += this.cmnElectronicZoom_Click;
            _cmnElZoom8.Checked = true;
            _cmnElZoom8.CheckOnClick = true;
            _cmnElZoom8.CheckState = System.Windows.Forms.CheckState.Checked;
            _cmnElZoom8.Click += this.cmnElectronicZoom_Click;
            // The menu is a Windows Forms ContextMenuStrip because the image area takes a
            // ContextMenuStrip.
            _uc2.ContextMenuStrip = _cmnImageArea;
        }

        /// <summary>
        /// アコーディオンパネルタイトル設定
        /// </summary>
        private void SetControlTitle()
        {
            APLog.Print("MainAp", APLog.LogLevel.OutPut, "PosListControl.SetControlTitle()");

            //戻るボタン
            ReturnButtonTitle.Text = Properties.MainAPResource.POS_RETURN_BUTTON_TITLE;
            // The return button label set here is the same text StopImageArea sets again after
            // playback stops.
            SearchTitle.Text = Properties.MainAPResource.POS_SEARCH_TITLE;

            //日時 
            dTime.ControlTitle = Properties.MainAPResource.POS_TIME_DATE_TITLE; 
            
            //検索条件 
            SearchConditionListTitleText.Text = Properties.MainAPResource.POS_SEARCH_LIST_TITLE; 
            SearchConditionItemList.ConditionTitle = Properties.MainAPResource.POS_SEARCH_CONDITION_TITLE; 
            SavedSearchTitle.Text = Properties.MainAPResource.POS_SAVED_SEARCH_CONDITION_TITLE;

            //カメラリスト 
            CameraListTitle.Text = Properties.MainAPResource.POS_CAMERA_LIST_TITLE; 
            LinkageCameraButtonTitle.Text = Properties.MainAPResource.POS_LIKAGE_CAMERA_BUTTON_TITLE;

            //イベントリスト
            EventList.HeaderName00 = Properties.MainAPResource.POS_HEADER00;
            EventList.HeaderName01 = Properties.MainAPResource.POS_HEADER01;
            EventList.HeaderName02 = Properties.MainAPResource.POS_HEADER02;
            EventList.HeaderName03 = Properties.MainAPResource.POS_HEADER03;
            EventList.HeaderName04 = Properties.MainAPResource.POS_HEADER04;
            EventList.HeaderName05 = Properties.MainAPResource.POS_HEADER05;
            EventList.HeaderName06 = Properties.MainAPResource.POS_HEADER06;
            EventList.HeaderName07 = Properties.MainAPResource.POS_HEADER07;
            EventList.HeaderName08 = Properties.MainAPResource.POS_HEADER08;
            EventList.HeaderName09 = Properties.MainAPResource.POS_HEADER09;
            EventList.HeaderName10 = Properties.MainAPResource.POS_HEADER10;
            EventList.HeaderName11 = Properties.MainAPResource.POS_HEADER11;

            //再生コンテキストメニュー 
            _cmnElZoom.Text = Properties.MainAPResource.ELE_ZOOM;
            // These assignments need the fields created by SetImageAreaInitialize.
            _cmnElZoom1.Text = Properties.MainAPResource.ELE_ZOOM_X1;
            _cmnElZoom2.Text = Properties.MainAPResource.ELE_ZOOM_X2;
            _cmnElZoom4.Text = Properties.MainAPResource.ELE_ZOOM_X4;
            _cmnElZoom8.Text = Properties.MainAPResource.ELE_ZOOM_X8;

            // メモ
            iWindow.InfoMemoSpaceTitle = Properties.MainAPResource.POS_NOTES_UPDATE;

            //印刷／出力 
            PrintTitle.Text = Properties.MainAPResource.POS_PRINT; 
            OutputTitle.Text = Properties.MainAPResource.POS_EXPORT;
        }

        /// <summary>
        /// 再生停止時にレイアウトの初期設定を行う
        /// </summary>
        private void InitializeForPlayState()
        {
            APLog.Print("MainAp", APLog.LogLevel.OutPut, "PosListControl.InitializeForPlayState()");

            // POS情報領域等のテキストボックスにて再生開始前に初期化を行う
            iWindow.InfoTextSpace = "";
            // Clearing the memo and hiding its save button here means CheckNoteUnsaved sees no
            // unsaved memo after playback stops.
            iWindow.InfoMemoSpace = "";
            iWindow.SaveButtonEnable = false;
            iWindow.InfoMemoSpaceTitleVisibility = Visibility.Hidden;
            // Print and output are enabled only once a result is selected again.
            PrintButton.IsEnabled = false;      //印刷ボタン
            OutputButton.IsEnabled = false;     //編集ボタン

            // 選択状態の初期化
            EventList.ClearSelectedData();
            // The list selection and the cached selected result are cleared together so they stay
            // in step.
            _selectSearchResultItem = null;

            // The search and camera headers are disabled; the search title handler then runs with
            // null arguments to switch to the search view.
            SearchPanelHeader.IsEnabled = false;
            CameraTreeHeader.IsEnabled = false;

            // Ver.1.0.0
            // 自動再生機能削除対応
            // local 2015/09/23 新規作成 Start
            SearchTitle_Click(null, null);
            // local 2015/09/23 新規作成 End

            // POSタイマーの停止
            _timer.Stop();
        }
        
        #endregion

        #endregion

    }
}
