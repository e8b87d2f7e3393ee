/*
 * Runs the main form's download panel. The user picks a from/to date and time and ticks cameras in
 * a two-level tree of recorders and cameras, and CheckDownloadCondition keeps the start button in
 * step with those inputs. On start, the period is checked again and a folder is chosen.
 * CreateDownloadFiles then groups the cameras by recorder and asks each recorder's download
 * command for file names, and StartDownloadForm connects those commands to a new DownloadForm.
 * While that form is open, _flgDownloadForm blocks further starts. The report entry screen uses
 * the same path through DownloadProcessReport and shares the last save folder through
 * DownloadPath.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// ダウンロード欄: 録画機（SetDownloadTree が機器とカメラを並べる）のチェックしたカメラの、
    /// 期間内の録画をダウンロードフォームで保存先へ落とす
    /// </summary>
    public partial class MainForm : Form, IReportEntryOwner, IReportEntryDownload
    {
        /// <summary>ダウンロードできる期間の上限（分）: 24 時間（コンソールと同じ）</summary>
        private const int DOWNLOAD_MAX_MINUTES = 1440;

        /// <summary>前回のダウンロード保存先</summary>
        private string _downloadSelectedPath = "";

        #region 期間

        /// <summary>
        /// 期間の既定: 今日の 00:00:00 から 23:59:59
        /// </summary>
        private void SetDefaultDisplayDownloadTime()
        {
            // The combo indexes are the hour, minute and second values, so this gives 00:00:00 to
            // 23:59:59 (1439 min 59 s). That is inside DOWNLOAD_MAX_MINUTES, so the default period
            // passes the check once a camera is ticked.
            DateTime today = DateTime.Today;
            dtpDownloadFromDate.Value = today;
            dtpDownloadToDate.Value = today;
            SelectIndex(cboDownloadFromHour, 0);
            SelectIndex(cboDownloadFromMinute, 0);
            SelectIndex(cboDownloadFromSec, 0);
            SelectIndex(cboDownloadToHour, 23);
            SelectIndex(cboDownloadToMinute, 59);
            SelectIndex(cboDownloadToSec, 59);
        }

        /// <summary>
        /// 時のコンボボックスに日時の時を表示する（項目は 0 時から順）
        /// </summary>
        private void SetDisplayTimeToComboBox(DateTime time, ComboBox hourComboBox)
        {
            // An hour past the last item leaves the combo unchanged. Text and SelectedIndex are
            // both set to the same item.
            if (time.Hour < hourComboBox.Items.Count)
            {
                hourComboBox.Text = hourComboBox.Items[time.Hour].ToString();
                hourComboBox.SelectedIndex = time.Hour;
            }
        }

        /// <summary>
        /// 項目があれば選ぶ
        /// </summary>
        private static void SelectIndex(ComboBox comboBox, int index)
        {
            // An index out of range, or a combo with no items, is ignored, so the previous
            // selection stays.
            if (index >= 0 && index < comboBox.Items.Count)
            {
                comboBox.SelectedIndex = index;
            }
        }

        /// <summary>
        /// ダウンロード欄の日付・時・分・秒から日時を作る（時分秒は項目の順番）
        /// </summary>
        private static DateTime GetDownloadDateTime(DateTimePicker date, ComboBox hour, ComboBox minute, ComboBox second)
        {
            // Item position is used as the value, so the combos must list values from 0 upward. No
            // selection (-1) counts as 0 through Math.Max. For example, indexes 13, 5 and 0 give
            // the chosen day at 13:05:00.
            return date.Value.Date.AddHours(Math.Max(hour.SelectedIndex, 0))
                                  .AddMinutes(Math.Max(minute.SelectedIndex, 0))
                                  .AddSeconds(Math.Max(second.SelectedIndex, 0));
        }

        /// <summary>
        /// 右クリック（ライブIP・検索結果）からのダウンロード: 再生時刻の前後を期間にする
        /// </summary>
        /// <param name="playTime">再生時刻</param>
        /// <param name="beforeSeconds">開始（秒、負なら前）</param>
        /// <param name="afterSeconds">終了（秒）</param>
        private void SetDownloadTimeFromRightClick(AsDateTime playTime, int beforeSeconds, int afterSeconds)
        {
            // Without a play time the period is left as it was.
            if (playTime == null)
            {
                return;
            }
            // The play time is held as GMT and turned into local time to match the pickers. With
            // -5 and 590, a play time of 10:00:00 gives 09:59:55 to 10:09:50. Crossing midnight
            // moves the date picker to the other day.
            DateTime local = playTime.Gmt.ToLocalTime();
            SetDownloadDateTime(local.AddSeconds(beforeSeconds), dtpDownloadFromDate, cboDownloadFromHour, cboDownloadFromMinute, cboDownloadFromSec);
            SetDownloadDateTime(local.AddSeconds(afterSeconds), dtpDownloadToDate, cboDownloadToHour, cboDownloadToMinute, cboDownloadToSec);
        }

        private static void SetDownloadDateTime(DateTime time, DateTimePicker date, ComboBox hour, ComboBox minute, ComboBox second)
        {
            // Only the date part goes to the picker. The time parts are selected by index, using
            // the same index-equals-value rule as GetDownloadDateTime.
            date.Value = time.Date;
            SelectIndex(hour, time.Hour);
            SelectIndex(minute, time.Minute);
            SelectIndex(second, time.Second);
        }

        /// <summary>
        /// ダウンロード期間の変更
        /// </summary>
        private void cboDownloadDateTime_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Any committed change to the period re-evaluates the start button.
            CheckDownloadCondition();
        }

        #endregion

        #region ダウンロード対象

        /// <summary>
        /// ダウンロード開始ボタンの有効・無効: カメラがチェックされ、開始が終了より前で、期間が上限以内
        /// （ダウンロード中は無効のまま）
        /// </summary>
        private void CheckDownloadCondition()
        {
            // While the download form is open, the button stays disabled whatever the inputs are.
            if (_flgDownloadForm)
            {
                picDownloadStart.Enabled = false;
                return;
            }
            DateTime from = GetDownloadDateTime(dtpDownloadFromDate, cboDownloadFromHour, cboDownloadFromMinute, cboDownloadFromSec);
            DateTime to = GetDownloadDateTime(dtpDownloadToDate, cboDownloadToHour, cboDownloadToMinute, cboDownloadToSec);
            // The limit is inclusive: from 00:00:00 to 00:00:00 the next day is exactly 1440
            // minutes and is allowed, but one second more is not. A period whose end equals its
            // start is refused.
            picDownloadStart.Enabled = GetCheckedDownloadCameras().Count > 0 && from < to && from.AddMinutes(DOWNLOAD_MAX_MINUTES) >= to;
        }

        /// <summary>
        /// チェックしたカメラ（録画機の子ノード）
        /// </summary>
        private List<DOWNLOADCAMERA> GetCheckedDownloadCameras()
        {
            List<DOWNLOADCAMERA> cameras = new List<DOWNLOADCAMERA>();
            // Only two levels are walked, recorder nodes and their direct children. Nodes that are
            // not EquipmentTreeNode, or that have CameraId 0, are never returned.
            foreach (TreeNode equipmentNode in tvwDownload.Nodes)
            {
                foreach (TreeNode cameraNode in equipmentNode.Nodes)
                {
                    EquipmentTreeNode camera = cameraNode as EquipmentTreeNode;
                    if (camera != null && camera.CameraId != 0 && camera.Checked)
                    {
                        DOWNLOADCAMERA downloadCamera = new DOWNLOADCAMERA();
                        downloadCamera.EquipmentID = camera.EquipmentId;
                        downloadCamera.CameraID = camera.CameraId;
                        downloadCamera.CameraCH = camera.CameraCh;
                        downloadCamera.CheckState = 1;
                        cameras.Add(downloadCamera);
                    }
                }
            }
            return cameras;
        }

        /// <summary>
        /// チェック: 機器のチェックはそのカメラ全部に、カメラのチェックは機器に（1台でもあれば）反映する
        /// </summary>
        private void tvwDownload_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Setting Checked from code raises AfterCheck with Action Unknown. Returning here
            // keeps the propagation below from setting off itself again.
            if (e.Action == TreeViewAction.Unknown)
            {
                // コードからのチェック（下の反映）では繰り返さない
                return;
            }
            // A recorder node pushes its state down to every camera under it.
            if (e.Node.Parent == null)
            {
                foreach (TreeNode child in e.Node.Nodes)
                {
                    child.Checked = e.Node.Checked;
                }
            }
            else
            {
                // A camera node makes its recorder checked while any sibling is checked, and
                // unchecked once the last one is cleared.
                bool anyChecked = false;
                foreach (TreeNode sibling in e.Node.Parent.Nodes)
                {
                    anyChecked |= sibling.Checked;
                }
                e.Node.Parent.Checked = anyChecked;
            }
            // The button is recomputed after each user check, including the propagated changes.
            CheckDownloadCondition();
        }

        /// <summary>
        /// マウスを押したノードを選ぶ（ダウンロード中は変えない）
        /// </summary>
        private void tvwDownload_MouseDown(object sender, MouseEventArgs e)
        {
            // Nodes are found from the mouse-down point, and the selection is frozen while a
            // download is running.
            TreeNode node = tvwDownload.GetNodeAt(e.X, e.Y);
            if (node != null && !_flgDownloadForm)
            {
                tvwDownload.SelectedNode = node;
            }
        }

        /// <summary>
        /// 右クリックからのダウンロード: そのカメラだけをチェックする（録画機も）
        /// </summary>
        private void CheckDownloadTreeFromRightClick(int equipmentId, int cameraId)
        {
            // Every camera under every recorder is reset, so only the matching camera stays
            // checked. If nothing matches, the whole tree ends unchecked and the start button is
            // disabled.
            foreach (TreeNode equipmentNode in tvwDownload.Nodes)
            {
                bool anyChecked = false;
                foreach (TreeNode cameraNode in equipmentNode.Nodes)
                {
                    EquipmentTreeNode camera = cameraNode as EquipmentTreeNode;
                    // A camera matches only when both the recorder id and the camera id are equal.
                    bool check = camera != null && camera.EquipmentId == equipmentId && camera.CameraId == cameraId;
                    cameraNode.Checked = check;
                    anyChecked |= check;
                }
                // The recorder state is set here directly, because code-made checks skip the
                // AfterCheck propagation.
                equipmentNode.Checked = anyChecked;
                if (anyChecked)
                {
                    // The matching recorder is expanded so the checked camera can be seen.
                    equipmentNode.Expand();
                }
            }
        }

        /// <summary>
        /// ダウンロード欄のカメラのアイコンを正常に戻す（アイコンリセット）
        /// </summary>
        private void ResetDownloadTreeCameraIcon(int cameraId)
        {
            foreach (TreeNode equipmentNode in tvwDownload.Nodes)
            {
                foreach (TreeNode cameraNode in equipmentNode.Nodes)
                {
                    EquipmentTreeNode camera = cameraNode as EquipmentTreeNode;
                    // Matching is by camera id alone across all recorders, so every node with that
                    // id is reset.
                    if (camera != null && camera.CameraId == cameraId)
                    {
                        // The new index is derived from the current one, and both image indexes
                        // are set so the icon stays the same when the node is selected.
                        int imageIndex = Lorvolin.Bus.Asx.Gui.GuiLib.IconManager.ChangeIconOK(camera.ImageIndex);
                        camera.ImageIndex = imageIndex;
                        camera.SelectedImageIndex = imageIndex;
                    }
                }
            }
        }

        /// <summary>
        /// POS検索画面のダウンロードフォームが開いているか
        /// </summary>
        public bool IsDownloadingFormForPos()
        {
            // With no POS search screen this is false.
            return _aeSearchForPos != null && _aeSearchForPos.IsDownloadFormOpen;
        }

        /// <summary>
        /// 報告書作成画面がダウンロード中か
        /// </summary>
        private bool CheckDownloadState()
        {
            // A disposed report entry form counts as not downloading.
            return _reportEntryForm != null && !_reportEntryForm.IsDisposed && _reportEntryForm.IsDownloading();
        }

        #endregion

        #region ダウンロード開始

        /// <summary>
        /// 検索結果の右クリック「ダウンロード」: 選択した結果のカメラと時刻をダウンロード欄に設定して開く
        /// </summary>
        private void cmnSearchResultDownload_Click(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.INFO, "cmnSearchResultDownload_Click()");
            // Only the first selected row is used, and nothing happens unless its Tag is a
            // SearchResultItem.
            if (lvwSearchResult.SelectedItems.Count == 0 || !(lvwSearchResult.SelectedItems[0].Tag is SearchResultItem))
            {
                return;
            }
            SearchResultItem tag = (SearchResultItem)lvwSearchResult.SelectedItems[0].Tag;
            CheckDownloadTreeFromRightClick(tag.EquipmentId, tag.CameraId);
            // The period becomes 5 s before the record time to 590 s after it, a span of 9 min 55
            // s.
            SetDownloadTimeFromRightClick(tag.RecordDateTime, -5, 590);
            // The download panel is opened only when another row was last open. That row gets the
            // closed bitmap and becomes the last open row no more.
            if (_lastTimePanelOpenRowNo != DOWNLOAD_PANEL_ROWNO)
            {
                ReplaceTheCloseBitmap(_lastTimePanelOpenRowNo);
                ReplaceTheOpenBitmap(DOWNLOAD_PANEL_ROWNO);
                ExpandtlpControl(DOWNLOAD_PANEL_ROWNO);
                _lastTimePanelOpenRowNo = DOWNLOAD_PANEL_ROWNO;
            }
            // Both the tree and the period have changed, so the button state is recomputed.
            CheckDownloadCondition();
        }

        /// <summary>
        /// ダウンロード開始: チェックしたカメラの期間内の録画ファイルを録画機ごとに集め、保存先を選んで
        /// ダウンロードフォームで落とす（録画機の Download / HttpDownload コマンド）
        /// </summary>
        private void picDownloadStart_MouseClick(object sender, MouseEventArgs e)
        {
            // Only left clicks are handled, and nothing happens while a download form is open or
            // the button is disabled.
            if (e.Button != MouseButtons.Left || !picDownloadStart.Enabled || _flgDownloadForm)
            {
                return;
            }
            APLog.Print("MainForm", APLog.LogLevel.INFO, "picDownloadStart_MouseClick()");

            // The period is validated again with the same rule as CheckDownloadCondition, but a
            // failure here shows a message instead of silently disabling.
            DateTime from = GetDownloadDateTime(dtpDownloadFromDate, cboDownloadFromHour, cboDownloadFromMinute, cboDownloadFromSec);
            DateTime to = GetDownloadDateTime(dtpDownloadToDate, cboDownloadToHour, cboDownloadToMinute, cboDownloadToSec);
            if (from >= to || from.AddMinutes(DOWNLOAD_MAX_MINUTES) < to)
            {
                MessageBox.Show(_mainRM.GetString("MF_MSG_DOWNLOAD_START_ERR"), _mainRM.GetString("MF_MSG_DOWNLOAD_START_ERR_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            List<DOWNLOADCAMERA> cameras = GetCheckedDownloadCameras();
            if (cameras.Count == 0)
            {
                MessageBox.Show(_mainRM.GetString("MF_MSG_DOWNLOAD_CAMERA_NONE"), _mainRM.GetString("MF_MSG_DOWNLOAD_CAMERA_NONE_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // 保存先
            string path;
            // The dialog opens at the previous folder. Cancelling abandons the start without
            // changing the stored path. The chosen path is remembered and is also seen through
            // DownloadPath.
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = _mainRM.GetString("MF_ETC_DOWNLOAD_FOLDER");
                dialog.SelectedPath = _downloadSelectedPath;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                path = dialog.SelectedPath;
                _downloadSelectedPath = path;
            }

            try
            {
                // A wait cursor covers the command queries. The finally block restores the cursor
                // on every exit, including the no-file return and exceptions.
                this.Cursor = Cursors.WaitCursor;
                OperationLogWriterLap("OPE_LOG_DOWN_CLICK_START", false, false, false);

                // The selection is kept in the form's downloadCamera, downloadEquipment and
                // downloadFiles fields, and the same values are passed on below.
                downloadCamera = cameras.ToArray();
                // This fails only when no recorder returned any file name. Recorders whose command
                // query fails are skipped if others still have files.
                if (!CreateDownloadFiles(downloadCamera, from, to, chkAudio.Checked, out downloadEquipment, out downloadFiles))
                {
                    MessageBox.Show(_mainRM.GetString("MF_MSG_DOWNLOAD_FILE_NONE"), _mainRM.GetString("DL_MSG_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The viewer, SD, DVD and audio checkboxes are passed as options of this download.
                StartDownloadForm(downloadEquipment, downloadFiles, path, chkViewer.Checked, chkReservedSD.Checked, chkDvdBurn.Checked, chkAudio.Checked, downloadCamera);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// ダウンロードフォームで落とす: 録画機ごとのダウンロードの進み（最後の録画機は終わり）をフォームに
        /// つなぎ、ダウンロード中はダウンロード欄・報告書・POS一覧のダウンロードを止める（frmDownload_Closed で戻す）
        /// </summary>
        private void StartDownloadForm(DOWNLOADEQUIPMENT[] equipments, Collection<DOWNLOADFILE> files, string path,
                                       bool viewer, bool reservedSD, bool dvdBurn, bool audio, DOWNLOADCAMERA[] cameras)
        {
            // A new DownloadForm is created for every start, and its Closed handler is attached
            // before anything starts.
            _frmDownload = new DownloadForm(equipments, files, path);
            _frmDownload.Closed += new EventHandler(frmDownload_Closed);
            // Each recorder's command reports progress to the form. Every recorder but the last
            // sends its final event to DownloadNextEquipEvent and the last sends it to
            // DownloadFinalEvent, so the form moves through recorders in array order. A recorder
            // with no command gets no handlers.
            for (int i = 0; i < equipments.Length; i++)
            {
                IFtpDownload ftpDownload = equipments[i].ftpDownload;
                if (ftpDownload == null)
                {
                    continue;
                }
                ftpDownload.DownloadEvent += new EventHandler<DownloadEventArgs>(_frmDownload.DownloadEvent);
                if (i < equipments.Length - 1)
                {
                    ftpDownload.DownloadFinalEvent += new EventHandler<DownloadFinalEventArgs>(_frmDownload.DownloadNextEquipEvent);
                }
                else
                {
                    ftpDownload.DownloadFinalEvent += new EventHandler<DownloadFinalEventArgs>(_frmDownload.DownloadFinalEvent);
                }
            }

            // The flag blocks CheckDownloadCondition, tree selection, the start click and
            // DownloadProcessReport until it is cleared. The panel, the report screen and the POS
            // screen are all disabled together.
            _flgDownloadForm = true;
            SetDownloadControlsEnabled(false);
            if (_reportEntryForm != null)
            {
                _reportEntryForm.SetEnabledDownload(false);
            }
            if (_aeSearchForPos != null)
            {
                _aeSearchForPos.SetEnableDownload(false);
            }

            // The download starts before the form is shown, and the form is shown modeless with
            // the main form as its owner.
            _frmDownload.DownloadStart(viewer, reservedSD, dvdBurn, audio, cameras);
            _frmDownload.Show(this);
        }

        /// <summary>
        /// 報告書作成画面のダウンロード（IReportEntryOwner.DownloadCommonControl）: メイン画面が受ける
        /// </summary>
        public IReportEntryDownload DownloadCommonControl
        {
            // The main form itself serves as the IReportEntryDownload used by the report entry
            // screen.
            get { return this; }
        }

        /// <summary>
        /// 報告書の録画機のファイルを保存先へ落とす（報告書作成画面から）: 録画機のダウンロードコマンドで、
        /// メイン画面のダウンロードフォームを使う
        /// </summary>
        public void DownloadProcessReport(Collection<string> downloadFilesName, int equipmentID, string recorderName, string CameraName,
                                          bool isViewerChecked, bool isAudioChecked, bool isSDChecked, int formatType, string downloadPath)
        {
            // The log records a count of 0 when the name list is null.
            APLog.Print("MainForm", APLog.LogLevel.INFO, "DownloadProcessReport() equipment = " + equipmentID + ", files = " + (downloadFilesName == null ? 0 : downloadFilesName.Count));
            // A request is dropped without a message while the main form's own download runs or
            // when there are no files.
            if (_flgDownloadForm || downloadFilesName == null || downloadFilesName.Count == 0)
            {
                return;
            }
            // A single recorder entry is built with no period set, because the file names are
            // given directly instead of coming from CreateDownloadFiles.
            DOWNLOADEQUIPMENT[] equipments = new DOWNLOADEQUIPMENT[1];
            equipments[0].EquipmentID = equipmentID;
            equipments[0].Hostname = "";
            // The command is chosen by the same rule as a download started from the panel.
            CommandInfo info = EquipmentManager.Instance.QueryCommand(equipmentID, DownloadCommandOf(equipmentID), null);
            if (info == null || info.CommandStatus != CommandStatus.Success)
            {
                APLog.Print("MainForm", APLog.LogLevel.ERROR, "DownloadProcessReport() no download command for equipment " + equipmentID);
                return;
            }
            equipments[0].ftpDownload = (IFtpDownload)info.Command;
            equipments[0].DLexec = true;
            Collection<DOWNLOADFILE> files = new Collection<DOWNLOADFILE>();
            foreach (string fileName in downloadFilesName)
            {
                DOWNLOADFILE file = new DOWNLOADFILE();
                file.EquipmentID = equipmentID;
                file.FileName = fileName;
                files.Add(file);
            }
            // DVD burning is always off here, and the camera list is empty.
            StartDownloadForm(equipments, files, downloadPath, isViewerChecked, isSDChecked, false, isAudioChecked, new DOWNLOADCAMERA[0]);
        }

        /// <summary>
        /// 録画機のダウンロードコマンド: HSMode か HttpDownload の定数があり、機器が HttpDownload を持てば HttpDownload
        /// </summary>
        private string DownloadCommandOf(int equipmentId)
        {
            // HttpDownload is chosen when HSMode is "1", or when the HttpDownload constant exists
            // and is non-zero, and in either case the recorder must support that command. For
            // example, HSMode "0" with the constant at 1 on a recorder without HttpDownload gives
            // Download. CheckKey is called before GetAsInt, so a missing key is never read.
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
            // Enabling also turns the start button on unconditionally, so a caller that re-enables
            // should then call CheckDownloadCondition, as SetDownloadEnabled does.
            tvwDownload.Enabled = enabled;
            dtpDownloadFromDate.Enabled = enabled;
            dtpDownloadToDate.Enabled = enabled;
            cboDownloadFromHour.Enabled = enabled;
            cboDownloadFromMinute.Enabled = enabled;
            cboDownloadFromSec.Enabled = enabled;
            cboDownloadToHour.Enabled = enabled;
            cboDownloadToMinute.Enabled = enabled;
            cboDownloadToSec.Enabled = enabled;
            chkViewer.Enabled = enabled;
            chkReservedSD.Enabled = enabled;
            chkAudio.Enabled = enabled;
            chkDvdBurn.Enabled = enabled;
            picDownloadStart.Enabled = enabled;
        }

        /// <summary>
        /// 録画機ごとのダウンロード: カメラを録画機ごとにまとめ、録画機のダウンロードコマンド（HSMode か
        /// HttpDownload の定数があれば HttpDownload）で期間内のファイル名を得る
        /// </summary>
        /// <returns>ファイルが 1 つでもあれば true</returns>
        private bool CreateDownloadFiles(DOWNLOADCAMERA[] cameras, DateTime from, DateTime to, bool audio,
                                         out DOWNLOADEQUIPMENT[] equipments, out Collection<DOWNLOADFILE> files)
        {
            // Recorder ids are kept distinct in first-seen order. That order decides which
            // recorder StartDownloadForm treats as the last one.
            List<int> equipmentIds = new List<int>();
            foreach (DOWNLOADCAMERA camera in cameras)
            {
                if (!equipmentIds.Contains(camera.EquipmentID))
                {
                    equipmentIds.Add(camera.EquipmentID);
                }
            }
            equipments = new DOWNLOADEQUIPMENT[equipmentIds.Count];
            files = new Collection<DOWNLOADFILE>();
            for (int i = 0; i < equipmentIds.Count; i++)
            {
                int equipmentId = equipmentIds[i];
                // The channels of this recorder's checked cameras are collected, and CameraCount
                // is their number.
                List<int> channels = new List<int>();
                foreach (DOWNLOADCAMERA camera in cameras)
                {
                    if (camera.EquipmentID == equipmentId)
                    {
                        channels.Add(camera.CameraCH);
                    }
                }
                equipments[i].EquipmentID = equipmentId;
                equipments[i].CameraCount = channels.Count;
                // Every recorder is given the same period.
                equipments[i].fromDownloadTime = new AsDateTime(from);
                equipments[i].toDownloadTime = new AsDateTime(to);
                equipments[i].Hostname = "";

                string command = DownloadCommandOf(equipmentId);
                CommandInfo info = EquipmentManager.Instance.QueryCommand(equipmentId, command, null);
                // When the command query fails, DLexec is false, ftpDownload keeps its default and
                // the recorder adds no files.
                if (info == null || info.CommandStatus != CommandStatus.Success)
                {
                    APLog.Print("MainForm", APLog.LogLevel.ERROR, "CreateDownloadFiles() no " + command + " for equipment " + equipmentId);
                    equipments[i].DLexec = false;
                    continue;
                }
                equipments[i].ftpDownload = (IFtpDownload)info.Command;
                Collection<string> fileNames = equipments[i].ftpDownload.GetDownloadFileNames(channels.ToArray(), equipments[i].fromDownloadTime, equipments[i].toDownloadTime, audio, EXTENSION.Normal);
                // DLexec is true only when at least one file came back. A null list counts as no
                // files.
                equipments[i].DLexec = fileNames != null && fileNames.Count > 0;
                if (fileNames == null)
                {
                    continue;
                }
                foreach (string fileName in fileNames)
                {
                    DOWNLOADFILE downloadFile = new DOWNLOADFILE();
                    downloadFile.EquipmentID = equipmentId;
                    downloadFile.FileName = fileName;
                    files.Add(downloadFile);
                }
            }
            // The result is true only when some recorder added at least one file to the shared
            // collection.
            return files.Count > 0;
        }

        #endregion

        #region 報告書作成画面から（報告書のダウンロード・保存先）

        /// <summary>前回のダウンロード保存先（報告書作成画面と共用）</summary>
        public string DownloadPath
        {
            get { return _downloadSelectedPath; }
            // A null value is stored as an empty string, so the folder dialog always gets a
            // string.
            set { _downloadSelectedPath = value ?? ""; }
        }

        /// <summary>前回のグラフ出力先（報告書作成画面）</summary>
        public string GraphPath { get; set; }

        /// <summary>前回の静止画保存先（報告書作成画面）</summary>
        public string StillPicturePath { get; set; }

        /// <summary>
        /// 報告書作成画面が再生を始める前に、メイン画面の画像エリアを止める
        /// </summary>
        public void StopImageArea()
        {
            // A stop message is sent to all image areas before the report entry screen starts
            // playback.
            allIP_SendMessage(WM_MAIN_P_STOP_ALL_AREA, 0, IntPtr.Zero);
        }

        /// <summary>
        /// 報告書作成画面のダウンロード中はメイン画面のダウンロード欄を止める（終われば戻す）
        /// </summary>
        public void SetDownloadEnabled(bool enabled)
        {
            // On re-enable, the button is recomputed, because enabling the controls would
            // otherwise switch it on regardless of inputs or a running download.
            SetDownloadControlsEnabled(enabled);
            if (enabled)
            {
                CheckDownloadCondition();
            }
        }

        /// <summary>
        /// POS一覧に未登録のメモがないか（ない: true）
        /// </summary>
        public bool CheckPosNotesState()
        {
            // With no POS search screen, there is nothing unsaved and the result is true.
            return _aeSearchForPos == null || _aeSearchForPos.CheckNoteUnsaved();
        }

        /// <summary>
        /// メイン画面のダウンロードフォームがダウンロード中か
        /// </summary>
        public bool IsDownloadingForm()
        {
            // This reports the main form's own download state only, not the report entry or POS
            // screens.
            return _flgDownloadForm;
        }

        #endregion
    }
}
