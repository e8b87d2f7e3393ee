/*
 * Offers buttons that initialize, back up and restore the settings database, clear the application
 * log, and back up, restore and clear timeline data. The database and timeline jobs refuse
 * AdminType.General users and, when a file is involved, check its extension. They then hand the
 * work and a WorkProgressDialog to the shared DatabaseMaintenance in _maintenance and run it
 * behind a ProgressBarForm. _wpd_RunWorkerCompleted turns _maintenance.Result into a message and
 * sets progressCompleted, which the click handler reads afterwards to decide on
 * ExceptionManager.RebootMe. A settings restore then reports lists that _maintenance filled during
 * the load, while clearing the log or timeline data runs synchronously in its click handler.
 */
using System;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Collections.Generic;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    #region middle item maintenance management

    /// <summary>
    /// middle item maintenance management.
    /// </summary>
    public class MiddleItemMaintenanceManagement : MiddleItemBase
    {
        #region fields

        /// <summary>
        /// resource.
        /// </summary>
        private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemMaintenanceManagement).Assembly);

        /// <summary>
        /// setting maintenance.
        /// </summary>
        private DatabaseMaintenance _maintenance = new DatabaseMaintenance();

        /// <summary>
        /// ログ情報機能.
        /// </summary>
        private LogInfo _logInfo = new LogInfo();

        /// <summary>
        /// タイムライン情報機能.
        /// </summary>
        private TimeLineInfo _timelineInfo = new TimeLineInfo();

        /// <summary>
        /// work progress dialog.
        /// </summary>
        private WorkProgressDialog _wpd = null;

        /// <summary>
        /// file info
        /// </summary>
        private FileInfo info;

        /// <summary>
        /// progress completed.
        /// </summary>
        private bool progressCompleted;

        /// <summary>
        /// バックアップファイル拡張子.
        /// </summary>
        private const string BACKUP_FILE_EXTENSION = ".bak";

        /// <summary>
        /// ダイアログフィルタ.
        /// </summary>
        private const string DIALOG_FILTER_STRING = "bak files (*.bak)|*.bak";

        /// <summary>
        /// タイムラインバックアップファイル拡張子.
        /// </summary>
        private const string TL_BACKUP_FILE_EXTENSION = ".tba";

        /// <summary>
        /// タイムラインダイアログフィルタ.
        /// </summary>
        private const string TL_DIALOG_FILTER_STRING = "timeline bak files (*.tba)|*.tba";

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region constructor

        /// <summary>
        /// initializes a new instance of the <see cref="MiddleItemMaintenanceManagement"/> class.
        /// </summary>
        public MiddleItemMaintenanceManagement()
        {
            // Controls must exist before anything else touches them. TabName only needs the
            // resource lookup.
            this.InitializeComponent();

            // ResourceManager.GetString returns null for a key it cannot find, so a missing key
            // would leave TabName null rather than throw.
            this.TabName = _resourceManager.GetString("MNT_CTL_MIDDLE_TITLE_MANAGEMENT");
        }

        #endregion

        #region private methods

        /// <summary>
        /// load.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">event data.</param>
        private void MiddleItemMaintenanceManagement_Load(object sender, EventArgs e)
        {
            // ファイル保存ダイアログの初期化.
            this.InitializeSaveFileDialog();
            // ファイルを開くダイアログの初期化.
            this.InitializeOpenFileDialog();
            // ファイル保存ダイアログの初期化.
            this.InitializeTLSaveFileDialog();
            // ファイルを開くダイアログの初期化.
            this.InitializeTLOpenFileDialog();
            
            // タイムラインサーバ設定取得処理
            TimelineServerSetting setting = new TimelineServerSetting();                            // タイムラインサーバ設定
            // model is passed as an out argument below, so GetTimelineServerSetting must assign it
            // before returning and this first instance is simply replaced.
            TimelineServerSettingModel model = new TimelineServerSettingModel();  // モデル

            // タイムラインサーバ設定取得
            setting.GetTimelineServerSetting(out model);

            // ローカルタイムラインサーバが有効な場合
            if (model.LocalTLServerEnable)
            {
                // Only the three buttons are switched here, and their panels stay enabled, so
                // ChangeControl can still disable the panels afterwards.
                this.btnTLSave.Enabled = true;
                this.btnTLLoad.Enabled = true;
                this.btnTimelineInit.Enabled = true;
            }
            // 無効な場合
            else
            {
                // Without a local timeline server, timeline backup, restore and initialize are all
                // unavailable from the start.
                this.btnTLSave.Enabled = false;
                this.btnTLLoad.Enabled = false;
                this.btnTimelineInit.Enabled = false;
            }
            // This has to run after the button states are set above. For the ASM20 lineup it
            // disables the panels that hold those buttons, which overrides the Enabled = true set
            // for a local timeline server.
            ChangeControl();
        }

        /// <summary>
        /// initialize button click.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">event data.</param>
        private void btnInit_Click(object sender, EventArgs e)
        {
            // Admin以外の場合、処理を抜ける
            if(SetupData.Instance.AdminFlag == AdminType.General)
            {
                // General is the only AdminType refused here; every other value goes on to the
                // confirmation prompt.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"), _resourceManager.GetString("COM_MSG_CAPTION_SET"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 0);
                // Users with AdminType.General get a notice and nothing runs. The same check guards
                // save, load and both timeline operations.
                return;
            }

            // 初期化の確認.
            if (MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_INITIALIZE"), _resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"), 
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, 0) != DialogResult.OK)
            {
                // Cancel is the default button, so pressing Enter does not wipe the database.
                return;
            }


            // The same four steps follow in each worker-based handler: build the progress form,
            // subscribe the completion handler, give the job to _maintenance, then call RunWork.
            using (this._wpd = new WorkProgressDialog())
            {
                // The wait cursor is set here and put back only after the using block ends, so it
                // covers building, running and disposing the progress form.
                this.Cursor = Cursors.WaitCursor;

                // 処理中ウインドウの表示.
                ProgressBarForm progressBarForm = new ProgressBarForm("MNT_CTL_MNG_PROG_INIT_TITLE", "MNT_CTL_MNG_PROG_INITIALIZE");
                // 進捗画面の「キャンセル」ボタンは非表示.
                progressBarForm.NoDispCancel();

                // 進捗画面のコントロールボックスを非表示.
                progressBarForm.NoControlBox();

                // initialize
                this._wpd = new WorkProgressDialog();
                // The completion handler is subscribed before the work starts, so the result is
                // always seen and progressCompleted is always set for this run.
                this._wpd.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(_wpd_RunWorkerCompleted);
                // This only gives the work to _wpd. RunWork below runs it and shows the progress
                // form.
                this._maintenance.InitializeDBData(this._wpd);
                // The code after this call reads progressCompleted, which only the completion
                // handler writes, so a restart follows only if that handler has run by the time
                // RunWork returns.
                this._wpd.RunWork(progressBarForm);

                // The progress form is disposed inside the using block, before the cursor is
                // reset.
                progressBarForm.Dispose();
                // The local is nulled after Dispose so it cannot be used again inside this block.
                progressBarForm = null;
            }
            // The cursor is reset before the restart check, so the page is back to normal if no
            // restart happens.
            this.Cursor = Cursors.Default;

            // progressCompleted is written only by _wpd_RunWorkerCompleted. It is true only for
            // results 0 and 12, so a failed, refused or cancelled initialization never restarts
            // the program.
            if (progressCompleted)
            {
                // 再起動.
                ExceptionManager.RebootMe();
            }
        }

        /// <summary>
        /// save button click.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">event data.</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Admin以外の場合、処理を抜ける
            if(SetupData.Instance.AdminFlag == AdminType.General)
            {
                // The message uses the same "no order" text and Set caption as the other admin
                // checks on this page.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"), _resourceManager.GetString("COM_MSG_CAPTION_SET"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 0);
                // Returning here leaves the dialogs, the cursor and the remembered directories
                // untouched.
                return;
            }

            // This starts empty and is filled only once the dialog returns OK.
            string filePath = "";

            // DB_yyyyMMddhhmmss.bak
            saveFileDialog.FileName = ConstantManager.Instance.GetAsString("SaveDatabaseFileName") + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + BACKUP_FILE_EXTENSION;
            // The name set just above uses yyyyMMddHHmmss, a 14-digit 24-hour timestamp, so
            // suggested backup names differ by second and sort by time.
            saveFileDialog.Title = this._resourceManager.GetString("COM_MSG_CAPTION_SAVE");
            // The start folder is the one remembered after the last save, shared with timeline
            // backups, which write the same setting.
            saveFileDialog.InitialDirectory = SetupData.Instance.SetUpDataSaveDialogDirectory;
            // Before ShowDialog returns OK, saveFileDialog_FileOk runs and may keep the dialog
            // open if the user declines to overwrite an existing file.
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                // Cancelling the dialog ends the save with nothing stored and the remembered
                // folder unchanged.
                return;
            }
            // 保存先のパス.
            filePath = saveFileDialog.FileName;

            //拡張子チェック
            info = new FileInfo(filePath);

            // string.Equals is an ordinal, case-sensitive comparison, so a name ending in ".BAK"
            // is rejected along with any other extension.
            if (!info.Extension.Equals(BACKUP_FILE_EXTENSION))
            {
                // FileInfo.Extension is the text from the last dot, so a name such as backup.txt
                // yields .txt and is refused here before any work starts.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_SAVE_FAILED"), _resourceManager.GetString("COM_MSG_CAPTION_SAVE_FILE_ERR"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                // No progress form or worker has been created yet, so there is nothing to dispose
                // on this path.
                return;
            }

            // Same worker pattern as initialization, but this is the only job that also listens to
            // ProgressChanged.
            using (this._wpd = new WorkProgressDialog())
            {
                // Wait cursor from here until the folder has been remembered below.
                this.Cursor = Cursors.WaitCursor;

                // 処理中ウインドウの表示.
                ProgressBarForm progressBarForm = new ProgressBarForm("MNT_CTL_MNG_PROG_SAVE_TITLE", "MNT_CTL_MNG_PROG_SAVE");
                // 進捗画面の「キャンセル」ボタンは非表示.
                progressBarForm.NoDispCancel();

                // 進捗画面のコントロールボックスを非表示.
                progressBarForm.NoControlBox();

                // save
                this._wpd = new WorkProgressDialog();
                // The same completion handler serves every worker job, so the save result message
                // comes from _maintenance.Result just like a restore.
                this._wpd.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(_wpd_RunWorkerCompleted);
                // Only the settings save subscribes this handler, so the local copy step at 50
                // percent happens for no other job.
                this._wpd.ProgressChanged += _wpd_ProgressChangedSave;
                // SaveDBDataLocal, called later from the progress handler, takes no arguments, so
                // any path it needs must already be held by _maintenance, and this call hands it
                // over first.
                this._maintenance.SetSaveFilePath(filePath);
                // This only gives the job to _wpd; nothing is written until RunWork runs it.
                this._maintenance.SaveDBRegistryData(filePath, this._wpd);
                // progressCompleted may become true here, but the save handler never reads it, so
                // a successful save does not restart the program.
                this._wpd.RunWork(progressBarForm);

                // The progress form is disposed whether or not the save succeeded.
                progressBarForm.Dispose();
                progressBarForm = null;
            }

            // The last-used directory is remembered only for a non-empty path shorter than 260
            // characters, the classic Windows path limit. It is updated whatever the result of the
            // save.
            if (saveFileDialog.FileName.Length > 0 && saveFileDialog.FileName.Length < 260)
            {
                // Path.GetDirectoryName keeps everything before the last separator, so a chosen
                // file D:\Backup\DB_x.bak stores D:\Backup as the next start folder.
                SetupData.Instance.SetUpDataSaveDialogDirectory = Path.GetDirectoryName(saveFileDialog.FileName);
            }
            // The cursor goes back to default only after the folder has been stored.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// load button click.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">event data.</param>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Admin以外の場合、処理を抜ける
            if(SetupData.Instance.AdminFlag == AdminType.General)
            {
                // Same General-user refusal as initialization and save.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"), _resourceManager.GetString("COM_MSG_CAPTION_SET"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 0);
                // Nothing is loaded and the report lists are not read when the user is refused.
                return;
            }

            // This is filled from openFileDialog only after both the pick and the confirmation
            // succeed.
            string filePath = "";

            // The file name is cleared so an earlier pick is not offered again as the restore
            // source.
            openFileDialog.FileName = "";
            // Title and start folder are reset on each click, because the designer and Load only
            // set them once.
            openFileDialog.Title = this._resourceManager.GetString("COM_MSG_CAPTION_OPEN");
            // Open and save remember separate folders, so picking a restore file does not move
            // where backups are offered.
            openFileDialog.InitialDirectory = SetupData.Instance.SetUpDataOpenDialogDirectory;
            // openFileDialog has no FileOk handler, so the only checks after OK are the
            // confirmation and the extension test below.
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                // A cancelled pick leaves the remembered open folder as it was.
                return;
            }

            // The overwrite confirmation comes after the file pick but before the extension check,
            // so a wrong file is still refused after OK.
            if (MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_LOAD"), _resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, 0) != DialogResult.OK)
            {
                // Button2, Cancel, is the default here as in the other destructive prompts, so
                // Enter does not start a restore.
                return;
            }

            // 読込元のパス.
            filePath = openFileDialog.FileName;

            //拡張子チェック
            info = new FileInfo(filePath);

            // Like the save check, this compares ordinally, so only the exact lower-case .bak
            // passes.
            if (!info.Extension.Equals(BACKUP_FILE_EXTENSION))
            {
                // The warning uses the not-readable text and load-error caption, distinct from the
                // save failure text.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NOT_READ"), _resourceManager.GetString("COM_MSG_CAPTION_LOAD_FILE_ERR"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                // Returning here skips the folder update, so a refused file does not become the
                // next start folder.
                return;
            }

            // Same worker pattern as save, without the ProgressChanged handler.
            using (this._wpd = new WorkProgressDialog())
            {
                // Wait cursor until the folder is remembered below.
                this.Cursor = Cursors.WaitCursor;

                // 処理中ウインドウの表示.
                ProgressBarForm progressBarForm = new ProgressBarForm("MNT_CTL_MNG_PROG_LOAD_TITLE", "MNT_CTL_MNG_PROG_LOAD");
                // 進捗画面の「キャンセル」ボタンは非表示.
                progressBarForm.NoDispCancel();

                // 進捗画面のコントロールボックスを非表示.
                progressBarForm.NoControlBox();

                // load
                this._wpd = new WorkProgressDialog();
                // The completion handler sets progressCompleted for this restore, which is read at
                // the end of this method after the report.
                this._wpd.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(_wpd_RunWorkerCompleted);
                // Besides the result code, this fills GetTargetList, the three OtherEquipment
                // lists, EquipmentLoginIdDisableFlag and EquipmentLoginId, which the report below
                // reads.
                this._maintenance.LoadDBData(filePath, this._wpd);
                // The report lists are read only after this returns, so they reflect this load.
                this._wpd.RunWork(progressBarForm);

                // The progress form is gone before the report form is shown.
                progressBarForm.Dispose();
                // The local is cleared once its form has been disposed.
                progressBarForm = null;
            }

            // The open directory is remembered the same way as in save. It is stored before the
            // restore report is built and before any restart.
            if (openFileDialog.FileName.Length > 0 && openFileDialog.FileName.Length < 260)
            {
                // The folder is stored even when the restore failed, as long as the chosen path is
                // under 260 characters.
                SetupData.Instance.SetUpDataOpenDialogDirectory = Path.GetDirectoryName(openFileDialog.FileName);
            }
            // The report and any restart come after the cursor is reset.
            this.Cursor = Cursors.Default;

            // 削除情報になし.
            string message = string.Empty;

            // 復元対象リスト
            if (this._maintenance.GetTargetList.Count > 0)
            {
                // Each target entry adds its own line with no duplicate check, unlike the three
                // lists below.
                foreach (SqlApplyOldDatabaseSetting.RecorderCameraInfo recorderCameraInfo in this._maintenance.GetTargetList)
                {
                    // ●は復元対象です。
                    string ochg_Target = this._resourceManager.GetString("MNT_CTL_DELETE_LIST_CHG_TARGET");
                    // 置換後メッセージ
                    ochg_Target = ChangeDeleteMessage(ochg_Target, recorderCameraInfo);
                    // メッセージ格納
                    message = message + ochg_Target + Environment.NewLine;
                }
            }

            {
                // 削除メッセージList
                if (this._maintenance.OtherEquipmentList.Count > 0)
                {
                    // 重複チェック用リスト
                    List<string> serchList = new List<string>();

                    // Entries are merged by recorderId alone, so two cameras on one recorder give
                    // one line, filled from the first of them. recorderName "--" picks the camera
                    // wording, any other name the recorder wording.
                    foreach (SqlApplyOldDatabaseSetting.RecorderCameraInfo recorderCameraInfo in this._maintenance.OtherEquipmentList)
                    {
                        // まだ追加されていない場合
                        if (!serchList.Contains(recorderCameraInfo.recorderId))
                        {
                            // 重複チェック用リストに追加
                            serchList.Add(recorderCameraInfo.recorderId);

                            // ■は今回インポートデータに含まれない機器です
                            string odel_other = string.Empty;

                            // 不明（カメラ）の場合
                            if (recorderCameraInfo.recorderName == "--")
                            {
                                // ■（カメラ）は今回インポートデータに含まれない機器です
                                odel_other = this._resourceManager.GetString("MNT_CTL_DELETE_LIST_DEL_CAMERA");
                            }
                            // 不明（カメラ）以外の場合
                            else
                            {
                                // ■（レコーダー）は今回インポートデータに含まれない機器です
                                odel_other = this._resourceManager.GetString("MNT_CTL_DELETE_LIST_DEL_RECORDER");
                            }

                            // 置換後メッセージ
                            odel_other = ChangeDeleteMessage(odel_other, recorderCameraInfo);
                            // メッセージ格納
                            message = message + odel_other + Environment.NewLine;
                        }
                    }
                }

                // 削除グループメッセージList
                if (this._maintenance.OtherEquipmentGroupList.Count > 0)
                {
                    // 重複チェック用リスト
                    List<string> serchList = new List<string>();

                    // The key is groupName followed directly by recorderId, so group G1 on
                    // recorder R7 is keyed G1R7 and repeats of that pair are dropped.
                    foreach (SqlApplyOldDatabaseSetting.RecorderCameraInfo recorderCameraInfo in this._maintenance.OtherEquipmentGroupList)
                    {
                        // まだ追加されていない場合
                        if (!serchList.Contains(recorderCameraInfo.groupName + recorderCameraInfo.recorderId))
                        {
                            // 重複チェック用リストに追加
                            serchList.Add(recorderCameraInfo.groupName + recorderCameraInfo.recorderId);

                            // ▲は今回インポートデータに含まれないグループです
                            string odel_othergroup = string.Empty;

                            // 不明（カメラ）の場合
                            if (recorderCameraInfo.recorderName == "--")
                            {
                                // ▲（カメラ）は今回インポートデータに含まれないグループです
                                odel_othergroup = this._resourceManager.GetString("MNT_CTL_DELETE_LIST_DEL_GROUP");
                            }
                            // 不明（カメラ）以外の場合
                            else
                            {
                                // ▲（レコーダー）は今回インポートデータに含まれないグループです
                                odel_othergroup = this._resourceManager.GetString("MNT_CTL_DELETE_LIST_DEL_GROUP_REC");
                            }

                            // 置換後メッセージ
                            odel_othergroup = ChangeDeleteMessage(odel_othergroup, recorderCameraInfo);
                            // メッセージ格納
                            message = message + odel_othergroup + Environment.NewLine;
                        }
                    }
                }

                // 削除マップメッセージList
                if (this._maintenance.OtherEquipmentMapList.Count > 0)
                {
                    // 重複チェック用リスト
                    List<string> serchList = new List<string>();

                    // Maps use the same scheme with mapName, so map M2 on recorder R7 gives the
                    // key M2R7 and only its first entry is reported.
                    foreach (SqlApplyOldDatabaseSetting.RecorderCameraInfo recorderCameraInfo in this._maintenance.OtherEquipmentMapList)
                    {
                        // まだ追加されていない場合
                        if (!serchList.Contains(recorderCameraInfo.mapName + recorderCameraInfo.recorderId))
                        {
                            // 重複チェック用リストに追加
                            serchList.Add(recorderCameraInfo.mapName + recorderCameraInfo.recorderId);

                            // ★は今回インポートデータに含まれないマップです
                            string odel_othermap = string.Empty;

                            // 不明（カメラ）の場合
                            if (recorderCameraInfo.recorderName == "--")
                            {
                                // ★（カメラ）は今回インポートデータに含まれないマップです
                                odel_othermap = this._resourceManager.GetString("MNT_CTL_DELETE_LIST_DEL_MAP");
                            }
                            // 不明（カメラ）以外の場合
                            else
                            {
                                // ★（レコーダー）は今回インポートデータに含まれないマップです
                                odel_othermap = this._resourceManager.GetString("MNT_CTL_DELETE_LIST_DEL_MAP_REC");
                            }

                            // 置換後メッセージ
                            odel_othermap = ChangeDeleteMessage(odel_othermap, recorderCameraInfo);
                            // メッセージ格納
                            message = message + odel_othermap + Environment.NewLine;
                        }
                    }
                }

                // 変更メッセージ
                if (this._maintenance.EquipmentLoginIdDisableFlag)
                {
                    // ●の機器ユーザ名は登録済みのためユーザ名のみ今回インポートデータを反映させません
                    string ochg_userid = this._resourceManager.GetString("MNT_CTL_DELETE_LIST_CHG_LOGINID");
                    // 置換後メッセージ
                    ochg_userid = ChangeDeleteMessage(ochg_userid, new SqlApplyOldDatabaseSetting.RecorderCameraInfo());
                    // メッセージ格納
                    message = message + ochg_userid + Environment.NewLine;
                }

                // 削除情報が存在したら
                if (!string.IsNullOrEmpty(message))
                {
                    // 削除情報リストを出力する
                    MiddleItemMaintenanceDeleteListForm middleItemMaintenanceDeleteListForm = new MiddleItemMaintenanceDeleteListForm(message);
                    // The report is modal, so the restart check below waits until it is closed.
                    middleItemMaintenanceDeleteListForm.ShowDialog();
                    // 後始末.
                    middleItemMaintenanceDeleteListForm.Dispose();
                    // The form was disposed on the line above; the reference is cleared so it is
                    // not reused.
                    middleItemMaintenanceDeleteListForm = null;
                }

                // The restart comes last, so the restore report is seen before the program goes
                // down.
                if (this.progressCompleted)
                {
                    // 再起動.
                    ExceptionManager.RebootMe();
                }
            }
        }

        /// <summary>
        /// Each @-token in the resource text is replaced with the matching field. Tokens missing
        /// from a message are left as they are, and text without tokens comes back unchanged.
        /// </summary>
        private string ChangeDeleteMessage(string message, SqlApplyOldDatabaseSetting.RecorderCameraInfo recorderCamerainfo)
        {
            // Strings are immutable, so each Replace below returns a new string and message itself
            // is never changed.
            string returnMessage = message;

            // ●に指定機器名を入れる
            returnMessage = returnMessage.Replace("@AAAA", recorderCamerainfo.recorderName);

            // ●に指定機器タイプを入れる
            returnMessage = returnMessage.Replace("@BBBB", recorderCamerainfo.recorderCatalogName);

            // ●に指定カメラ名を入れる
            returnMessage = returnMessage.Replace("@XXXX", recorderCamerainfo.cameraName);

            // ●に指定カメラタイプを入れる
            returnMessage = returnMessage.Replace("@YYYY", recorderCamerainfo.cameraCatalogName);

            // ●に指定グループ名を入れる
            returnMessage = returnMessage.Replace("@GGGG", recorderCamerainfo.groupName);

            // ●に指定マップ名を入れる
            returnMessage = returnMessage.Replace("@MMMM", recorderCamerainfo.mapName);
            
            // ●に機器ユーザ名を入れる
            returnMessage = returnMessage.Replace("@UUUU", this._maintenance.EquipmentLoginId);

            // string.Replace treats a null replacement as empty, so a null field removes its
            // token. @UUUU always comes from _maintenance.EquipmentLoginId, which is why a blank
            // RecorderCameraInfo still yields the user name.
            return returnMessage;
        }

        /// <summary>
        /// WorkProgressDialog RunWorkerCompleted.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">RunWorkerCompletedEventArgs.</param>
        /// <summary>
        /// At 50 the settings are stored in the database: it is saved to the chosen file on this
        /// PC and the save waits for the copy, so the completion reports the file's result.
        /// </summary>
        private void _wpd_ProgressChangedSave(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // The local copy runs only when the reported progress is exactly 50 and the earlier
            // steps left Result at 0, so a failed save skips it.
            if (e.ProgressPercentage == 50 && this._maintenance.Result == 0)
            {
                // This is called from the event handler itself, so it runs in the middle of the
                // save job.
                this._maintenance.SaveDBDataLocal();
                // The loop re-reads Progress every 100 ms and returns only when it equals 100, so
                // whatever raised ProgressChanged waits here until then.
                while (this._maintenance.Progress != 100)
                {
                    // Each pause blocks the thread that raised the event for 100 ms.
                    System.Threading.Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// Result codes with no branch below, such as 7, 8 or anything above 12, show no message
        /// and leave progressCompleted false.
        /// </summary>
        private void _wpd_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // This is cleared before any result is checked, so a success left over from an earlier
            // operation on this page cannot trigger a restart for this one.
            this.progressCompleted = false;

            // A cancelled run shows nothing and keeps progressCompleted false, so no restart
            // follows.
            if (!e.Cancelled)
            {
                // OK(0)の場合.
                if (this._maintenance.Result == 0)
                {
                    //処理に成功しました。
                    MessageBox.Show(this._resourceManager.GetString("MNT_MSG_TEXT_RESULT_OK"),
                        this._resourceManager.GetString("MNT_MSG_CAPTION_RESULT_OK"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 0);

                    // Result 0 is one of only two codes that allow a restart.
                    this.progressCompleted = true;
                }
                // 12(OK、切り捨て対象外相違アリ）の場合.
                else if (this._maintenance.Result == 12)
                {
                    //処理に成功しました。
                    MessageBox.Show(this._resourceManager.GetString("MNT_MSG_TEXT_RESULT_OK_DEL_EXCEPT_ASR500"),
                        this._resourceManager.GetString("MNT_MSG_CAPTION_RESULT_OK"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);

                    // 12 also counts as success, shown with a warning icon and its own text, and
                    // sets progressCompleted like 0.
                    this.progressCompleted = true;
                }
                // 1(NG)の場合.
                else if (this._maintenance.Result == 1)
                {
                    //処理が失敗しました。
                    MessageBox.Show(this._resourceManager.GetString("MNT_MSG_TEXT_RESULT_NG"),
                        this._resourceManager.GetString("MNT_MSG_CAPTION_RESULT_NG"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                }
                // ▼復元対象外の場合
                // サービスが再起動できませんでした.初期化済みデータベースへの復元は危険なため、復元処理を中止しました。
                else if (this._maintenance.Result == 2)
                {
                    // Codes 2 to 6, 10 and 11 each show their own text with the settings-data
                    // caption and a warning icon, and none of them sets progressCompleted.
                    MessageBox.Show(this._resourceManager.GetString("MNT_CTL_RESULT_SERVICE_STOP_NG"),
                        this._resourceManager.GetString("MNT_MSG_CAPTION_SETTING_DATA"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                }
                else if (this._maintenance.Result == 3)
                {
                    // Code 3 has its own service message, separate from code 2.
                    MessageBox.Show(this._resourceManager.GetString("MNT_CTL_RESULT_SERVICE_START_NG"),
                        this._resourceManager.GetString("MNT_MSG_CAPTION_SETTING_DATA"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                }
                else if (this._maintenance.Result == 4)
                {
                    // Code 4 shows the log import failure text.
                    MessageBox.Show(this._resourceManager.GetString("MNT_CTL_RESULT_LOG_IMPORT_NG"),
                        this._resourceManager.GetString("MNT_MSG_CAPTION_SETTING_DATA"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                }
                else if (this._maintenance.Result == 5)
                {
                    // Code 5 shows the registry failure text.
                    MessageBox.Show(this._resourceManager.GetString("MNT_CTL_RESULT_REGISTRY_NG"),
                        this._resourceManager.GetString("MNT_MSG_CAPTION_SETTING_DATA"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                }
                else if (this._maintenance.Result == 6)
                {
                    // Code 6 shows the version failure text.
                    MessageBox.Show(this._resourceManager.GetString("MNT_CTL_RESULT_VERSION_NG"),
                        this._resourceManager.GetString("MNT_MSG_CAPTION_SETTING_DATA"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                }
                else if (this._maintenance.Result == 9)
                {
                    // Result 9 has one message per product lineup. Only ASM200 and ASM20 are
                    // handled; any other lineup reaches the throw below instead of showing a
                    // message.
                    if (ConstantManager.Lineup == ConstantManager.LineupValue.ASM200)
                    {
                        // The message key is chosen by ConstantManager.Lineup, not by anything in
                        // the result.
                        MessageBox.Show(this._resourceManager.GetString("MNT_CTL_RESULT_LINEUP_ASM200_NG"),
                            this._resourceManager.GetString("MNT_MSG_CAPTION_SETTING_DATA"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                    }
                    else if (ConstantManager.Lineup == ConstantManager.LineupValue.ASM190)
                    {
                        // This branch tests the same lineup value as ChangeControl, which hides
                        // the timeline rows.
                        MessageBox.Show(this._resourceManager.GetString("MNT_CTL_RESULT_LINEUP_ASM20_NG"),
                            this._resourceManager.GetString("MNT_MSG_CAPTION_SETTING_DATA"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                    }
                    else
                    {
                        // This exception leaves the completion handler while progressCompleted is
                        // still false, so no restart follows.
                        throw new Exception("MiddleItemMaintenanceManagement._wpd_RunWorkerCompleted ★ラインナップ異常");
                    }
                }
                //▼復元対象外の場合
                else if (this._maintenance.Result == 10)
                {
                    // 設置可能台数を超えています。初期化済みデータベースへの復元は危険なため、復元処理を中止しました。
                    MessageBox.Show(this._resourceManager.GetString("MNT_CTL_RESULT_DEVICE_NUMBER_NG"),
                        this._resourceManager.GetString("MNT_MSG_CAPTION_SETTING_DATA"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                }
                else if (this._maintenance.Result == 11)
                {
                    // 旧システムとMS SQL Serverのバージョンが異なる為、復元処理を中止。
                    MessageBox.Show(this._resourceManager.GetString("MNT_CTL_RESULT_SQLSERVER_VERSION_NG"),
                        this._resourceManager.GetString("MNT_MSG_CAPTION_SETTING_DATA"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                }
            }
        }

        /// <summary>
        /// FileOk event.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">CancelEventArgs.</param>
        private void saveFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {

            // File.Exists checks the name as typed or picked, after the dialog has applied
            // DefaultExt.
            if (File.Exists(saveFileDialog.FileName))
            {
                // OverwritePrompt is off, so this is the only overwrite confirmation. Setting
                // e.Cancel keeps the dialog open so another name can be picked.
                if (MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_OVER_WRITE"), this._resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"), 
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, 0) != DialogResult.OK)
                {
                    // ファイル保存ダイアログでのファイル名が不正だと、こちらの処理が呼び出されない.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// FileOk event.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">CancelEventArgs.</param>
        private void saveTLFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {

            // The timeline save dialog gets the same check, since OverwritePrompt is turned off
            // for it as well.
            if (File.Exists(saveTLFileDialog.FileName))
            {
                // This is the same overwrite confirmation as saveFileDialog_FileOk, for timeline
                // backups.
                if (MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_OVER_WRITE"), this._resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, 0) != DialogResult.OK)
                {
                    // ファイル保存ダイアログでのファイル名が不正だと、こちらの処理が呼び出されない.
                    e.Cancel = true;
                }
            }
        }


        /// <summary>
        /// ファイル保存ダイアログの初期化.
        /// </summary>
        private void InitializeSaveFileDialog()
        {
            // ファイル名
            saveFileDialog.FileName = "";
            // 保存先のパス
            saveFileDialog.InitialDirectory = SetupData.Instance.SetUpDataSaveDialogDirectory;
            // 既存ファイル上書きダイアログを、表示しない(FileOkイベントで確認する).
            saveFileDialog.OverwritePrompt = false;

            // フィルタ
            saveFileDialog.Filter = DIALOG_FILTER_STRING;

            // ダイアログボックスを閉じる前に現在のディレクトリを復元する(true)
            saveFileDialog.RestoreDirectory = true;
            // デフォルトの拡張子
            saveFileDialog.DefaultExt = "bak";
        }

        /// <summary>
        /// ファイルを開くダイアログの初期化.
        /// </summary>
        private void InitializeOpenFileDialog()
        {
            // ファイル名.
            openFileDialog.FileName = "";
            // 保存先のパス.
            openFileDialog.InitialDirectory = SetupData.Instance.SetUpDataOpenDialogDirectory;

            // フィルタ.
            openFileDialog.Filter = DIALOG_FILTER_STRING;
            // ダイアログボックスを閉じる前に現在のディレクトリを復元する(true).
            openFileDialog.RestoreDirectory = true;
            // デフォルトの拡張子.
            openFileDialog.DefaultExt = "bak";
        }

        /// <summary>
        /// ファイル保存ダイアログの初期化.
        /// </summary>
        private void InitializeTLSaveFileDialog()
        {
            // ファイル名
            saveTLFileDialog.FileName = "";
            // 保存先のパス
            saveTLFileDialog.InitialDirectory = SetupData.Instance.SetUpDataSaveDialogDirectory;
            // 既存ファイル上書きダイアログを、表示しない(FileOkイベントで確認する).
            saveTLFileDialog.OverwritePrompt = false;

            // フィルタ
            saveTLFileDialog.Filter = TL_DIALOG_FILTER_STRING;

            // ダイアログボックスを閉じる前に現在のディレクトリを復元する(true)
            saveTLFileDialog.RestoreDirectory = true;
            // デフォルトの拡張子
            saveTLFileDialog.DefaultExt = "tba";
        }

        /// <summary>
        /// ファイルを開くダイアログの初期化.
        /// </summary>
        private void InitializeTLOpenFileDialog()
        {
            // ファイル名.
            openTLFileDialog.FileName = "";
            // 保存先のパス.
            openTLFileDialog.InitialDirectory = SetupData.Instance.SetUpDataOpenDialogDirectory;

            // フィルタ.
            openTLFileDialog.Filter = TL_DIALOG_FILTER_STRING;
            // ダイアログボックスを閉じる前に現在のディレクトリを復元する(true).
            openTLFileDialog.RestoreDirectory = true;
            // デフォルトの拡張子.
            openTLFileDialog.DefaultExt = "tba";
        }

        /// <summary>
        /// ログを初期化ボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLogInit_Click(object sender, EventArgs e)
        {
            // 初期化の確認.
            if (MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_INIT_APLOG"), _resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"), 
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, 0) != DialogResult.OK)
            {
                // Declining leaves the log untouched and shows no result message.
                return;
            }
            // The log delete runs directly on the UI thread, so the wait cursor is the only
            // feedback until it returns.
            this.Cursor = Cursors.WaitCursor;

            // アプリケーションログの削除.
            bool result = this._logInfo.DeleteAllLogInfo();

            // The cursor is restored before the result message, so the message box appears with a
            // normal cursor.
            this.Cursor = Cursors.Default;

            // Success and failure come only from the bool DeleteAllLogInfo returns; this path has
            // no progress form and no restart.
            if (result)
            {
                //処理に成功しました。
                MessageBox.Show(this._resourceManager.GetString("MNT_MSG_TEXT_RESULT_OK"), this._resourceManager.GetString("MNT_MSG_CAPTION_RESULT_OK"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 0);
            }
            else
            {
                //処理に失敗しました。
                MessageBox.Show(this._resourceManager.GetString("MNT_MSG_TEXT_RESULT_NG"), this._resourceManager.GetString("MNT_MSG_CAPTION_RESULT_NG"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
            }
        }

        /// <summary>
        /// タイムラインを初期化ボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTimelineInit_Click(object sender, EventArgs e)
        {
            // 初期化の確認.
            if (MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_INIT_TIMELINE_INFO"), _resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, 0) != DialogResult.OK)
            {
                // Cancel is the default, as for the other initialize prompts.
                return;
            }

            // タイムライン情報の削除.
            this.Cursor = Cursors.WaitCursor;
            // The wait cursor is set first because these deletes block the click handler until
            // they return.
            int deleteCount = ASDBRemoteObjectManager.Instance.ASDB.DeleteAllTimeLineColRangeInfo();
            // The three deletes run as a chain. Each later delete runs only when the one before it
            // returned 0. A nonzero count stops the chain, and the same value then decides the
            // failure message below. Success is shown only when all three returned 0.
            if (deleteCount == 0)
            {
                // Reached only when the first delete returned 0.
                deleteCount = ASDBRemoteObjectManager.Instance.ASDB.DeleteAllTimeLineInfo();
                // If the first returns 0 and this one 5, the third delete is skipped and
                // deleteCount stays 5, giving the failure message.
                if (deleteCount == 0)
                {
                    // Only when this also returns 0 does the chain end in success.
                    deleteCount = ASDBRemoteObjectManager.Instance.ASDB.DeleteAllTimeLineColError();
                }
            }

            // タイムラインサーバ設定取得処理
            TimelineServerSetting timelineServerSetting = new TimelineServerSetting();                            // タイムラインサーバ設定
            // As in the Load handler, this instance is replaced by the out argument below.
            TimelineServerSettingModel timelineServerSettingModel = new TimelineServerSettingModel();  // モデル

            // タイムラインサーバ設定取得
            timelineServerSetting.GetTimelineServerSetting(out timelineServerSettingModel);

            // タイムラインを表示する場合
            if (timelineServerSettingModel.TimelinePannelDisp && timelineServerSettingModel.LocalTLServerEnable)
            {
                // A separate DatabaseMaintenance is used here, so the results and report lists in
                // _maintenance are left as they were.
                DatabaseMaintenance dbMaint = new DatabaseMaintenance();

                // TimelineServerサービスの停止
                bool result = dbMaint.StopCheckTimeLineServerService();

                // サービスの停止に失敗した場合の処理
                if (result == false)
                {
                    // This form runs only when stopping the service failed. It is modal, so the
                    // result message below waits until it closes.
                    TLServiceRebootingForm tlServiceRebootingForm = new TLServiceRebootingForm();
                    // The action code is set before the form is shown.
                    tlServiceRebootingForm.ServiceAction = 2;
                    // ShowDialog blocks until the form closes, so the cursor reset and result
                    // message below wait for it.
                    tlServiceRebootingForm.ShowDialog();
                }
            }


            // The wait cursor spans both the deletes and the service stop with its possible form.
            this.Cursor = Cursors.Default;

            // Only deleteCount decides the message, so a failed service stop does not turn a
            // successful delete into a failure.
            if (deleteCount == 0)
            {
                //処理に成功しました。
                MessageBox.Show(this._resourceManager.GetString("MNT_MSG_TEXT_RESULT_OK"), this._resourceManager.GetString("MNT_MSG_CAPTION_RESULT_OK"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 0);
            }
            else
            {
                //処理に失敗しました。
                MessageBox.Show(this._resourceManager.GetString("MNT_MSG_TEXT_RESULT_NG"), this._resourceManager.GetString("MNT_MSG_CAPTION_RESULT_NG"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
            }
        }

        /// <summary>
        /// タイムラインをバックアップする。
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">event data.</param>
        private void btnTLSave_Click(object sender, EventArgs e)
        {
            // Admin以外の場合、処理を抜ける
            if (SetupData.Instance.AdminFlag == AdminType.General)
            {
                // Same General-user refusal as the settings backup.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"), _resourceManager.GetString("COM_MSG_CAPTION_SET"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 0);
                // Returns before the dialog is touched, so its previous name stays in place.
                return;
            }

            // Filled only after the dialog returns OK.
            string filePath = "";

            // DB_yyyyMMddhhmmss.tba
            saveTLFileDialog.FileName = ConstantManager.Instance.GetAsString("SaveDatabaseFileName") + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + TL_BACKUP_FILE_EXTENSION;
            // The suggested name uses the same SaveDatabaseFileName prefix and timestamp as
            // settings backups, differing only in the .tba extension.
            saveTLFileDialog.Title = this._resourceManager.GetString("COM_MSG_CAPTION_SAVE");
            // Timeline and settings backups share one remembered save folder.
            saveTLFileDialog.InitialDirectory = SetupData.Instance.SetUpDataSaveDialogDirectory;
            // DefaultExt is set again here as well as in InitializeTLSaveFileDialog, so a name
            // typed without an extension gets ".tba".
            saveTLFileDialog.DefaultExt = "tba";
            // saveTLFileDialog_FileOk runs before OK is returned and can keep the dialog open.
            if (saveTLFileDialog.ShowDialog() != DialogResult.OK)
            {
                // Cancelling ends here with no file written.
                return;
            }
            // 保存先のパス.
            filePath = saveTLFileDialog.FileName;

            //拡張子チェック
            info = new FileInfo(filePath);

            // Like the .bak check, this is case-sensitive, so ".TBA" is refused.
            if (!info.Extension.Equals(TL_BACKUP_FILE_EXTENSION))
            {
                // The same save-failed text is used for timeline backups as for settings backups.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_SAVE_FAILED"), _resourceManager.GetString("COM_MSG_CAPTION_SAVE_FILE_ERR"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                // Nothing has been started yet, so returning needs no cleanup.
                return;
            }

            // Same worker pattern as the settings save, without the ProgressChanged handler.
            using (this._wpd = new WorkProgressDialog())
            {
                // Wait cursor until the remembered folder is updated below.
                this.Cursor = Cursors.WaitCursor;

                // 処理中ウインドウの表示.
                ProgressBarForm progressBarForm = new ProgressBarForm("MNT_CTL_MNG_PROG_SAVE_TITLE", "MNT_CTL_MNG_PROG_TL_SAVE");
                // 進捗画面の「キャンセル」ボタンは非表示.
                progressBarForm.NoDispCancel();

                // 進捗画面のコントロールボックスを非表示.
                progressBarForm.NoControlBox();

                // save
                this._wpd = new WorkProgressDialog();
                // The shared completion handler reports the result, but this method never reads
                // progressCompleted, so a timeline backup does not restart the program.
                this._wpd.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(_wpd_RunWorkerCompleted);
                // This only gives the job to _wpd, as with the other jobs.
                this._maintenance.SaveTLDBData(filePath, this._wpd);
                // The backup itself runs here behind the progress form.
                this._wpd.RunWork(progressBarForm);

                // The progress form is disposed whatever the result.
                progressBarForm.Dispose();
                // The local is cleared once its form has been disposed.
                progressBarForm = null;
            }

            // Remembered under the same 260-character limit as the settings save.
            if (saveTLFileDialog.FileName.Length > 0 && saveTLFileDialog.FileName.Length < 260)
            {
                // Writing this also changes where the next settings backup dialog starts.
                SetupData.Instance.SetUpDataSaveDialogDirectory = Path.GetDirectoryName(saveTLFileDialog.FileName);
            }
            // Cursor restored last; no restart follows a timeline save.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// タイムラインを復元する。
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">event data.</param>
        private void btnTLLoad_Click(object sender, EventArgs e)
        {
            // Admin以外の場合、処理を抜ける
            if (SetupData.Instance.AdminFlag == AdminType.General)
            {
                // Same refusal as the settings restore.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"), _resourceManager.GetString("COM_MSG_CAPTION_SET"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 0);
                // Nothing is loaded for a refused user.
                return;
            }

            // Filled only after both the pick and the confirmation succeed.
            string filePath = "";

            // The previous pick is cleared so it is not offered again.
            openTLFileDialog.FileName = "";
            // Title and start folder are reset on each click.
            openTLFileDialog.Title = this._resourceManager.GetString("COM_MSG_CAPTION_OPEN");
            // Timeline and settings restores share one remembered open folder.
            openTLFileDialog.InitialDirectory = SetupData.Instance.SetUpDataOpenDialogDirectory;
            // openTLFileDialog has no FileOk handler, so OK goes straight to the confirmation.
            if (openTLFileDialog.ShowDialog() != DialogResult.OK)
            {
                // Cancelling the pick leaves the remembered folder unchanged.
                return;
            }

            // The restore uses the same confirmation text as the settings restore.
            if (MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_LOAD"), _resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, 0) != DialogResult.OK)
            {
                // Cancel is the default button, so Enter stops the restore.
                return;
            }

            // 読込元のパス.
            filePath = openTLFileDialog.FileName;

            //拡張子チェック
            info = new FileInfo(filePath);

            // Only the exact lower-case .tba extension is accepted.
            if (!info.Extension.Equals(TL_BACKUP_FILE_EXTENSION))
            {
                // Same warning as a refused settings restore file.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NOT_READ"), _resourceManager.GetString("COM_MSG_CAPTION_LOAD_FILE_ERR"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                // A refused file does not update the remembered folder.
                return;
            }

            // Same worker pattern as the other jobs.
            using (this._wpd = new WorkProgressDialog())
            {
                // Wait cursor until the folder is stored below.
                this.Cursor = Cursors.WaitCursor;

                // 処理中ウインドウの表示.
                ProgressBarForm progressBarForm = new ProgressBarForm("MNT_CTL_MNG_PROG_LOAD_TITLE", "MNT_CTL_MNG_PROG_TL_LOAD");
                // 進捗画面の「キャンセル」ボタンは非表示.
                progressBarForm.NoDispCancel();

                // 進捗画面のコントロールボックスを非表示.
                progressBarForm.NoControlBox();

                // load
                this._wpd = new WorkProgressDialog();
                // This sets progressCompleted, which is read at the end of this method.
                this._wpd.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(_wpd_RunWorkerCompleted);
                // This only gives the job to _wpd; RunWork runs it.
                this._maintenance.LoadTLDBData(filePath, this._wpd);
                // The restore runs here behind the progress form.
                this._wpd.RunWork(progressBarForm);

                // The progress form is disposed whatever the result.
                progressBarForm.Dispose();
                // The local is cleared once its form has been disposed.
                progressBarForm = null;
            }

            // Same 260-character rule as the other dialogs.
            if (openTLFileDialog.FileName.Length > 0 && openTLFileDialog.FileName.Length < 260)
            {
                // Stored before the possible restart.
                SetupData.Instance.SetUpDataOpenDialogDirectory = Path.GetDirectoryName(openTLFileDialog.FileName);
            }
            // Unlike the settings restore, no report of target or excluded devices is built here.
            this.Cursor = Cursors.Default;

            // A successful timeline restore also restarts the program, just as a settings restore
            // does.
            if (this.progressCompleted)
            {
                // 再起動.
                ExceptionManager.RebootMe();
            }
        }

        /// <summary>
        /// タイムラインバックアップ・復元のコントロールを非表示にする
        /// </summary>
        private void ChangeControl()
        {
            // 20/190ラインなら
            if (ConstantManager.Lineup == ConstantManager.LineupValue.ASM190)
            {
                // ▼tblMainの高くするため、行スタイルを取得する
                int height;

                // タイムラインバックアップのコントロールを非表示にする
                height = (int)tblMain.RowStyles[4].Height;
                // Rows 4, 5 and 6 hold the timeline backup, restore and initialize controls. Each
                // row's height is removed from both the table and this control, so no empty space
                // is left. For example, three rows of 40 shrink both heights by 120.
                tblMain.RowStyles[4].Height = 0;
                // RowStyle.Height is a float, and the int cast above truncates it, so a row of
                // 40.6 removes 40 from both heights.
                tblMain.Height = tblMain.Height - height;
                // The page height shrinks by the same amount as the table.
                this.Height = this.Height - height;

                // タイムライン復元のコントロールを非表示にする
                height = (int)tblMain.RowStyles[5].Height;
                // Row 5 holds the timeline restore label and panel.
                tblMain.RowStyles[5].Height = 0;
                // The table height is reduced by the removed row's height.
                tblMain.Height = tblMain.Height - height;
                // The page height drops with it.
                this.Height = this.Height - height;

                // タイムライン初期化のコントロールを非表示にする
                height = (int)tblMain.RowStyles[6].Height;
                // Row 6 holds the timeline initialize label and panel.
                tblMain.RowStyles[6].Height = 0;
                // After all three rows, the table is shorter by their combined height.
                tblMain.Height = tblMain.Height - height;
                // The page ends up shorter by the same total as the table.
                this.Height = this.Height - height;

                // タイムラインバックアップ・復元のコントロールそれ自体の「Enabled」をfalseにしておく
                pnlTLLoad.Enabled = false;
                // Disabling the panel disables its child button, whatever the Load handler set on
                // the button.
                pnlTLSave.Enabled = false;
                // Disabling the panel also blocks btnTimelineInit on this lineup.
                pnlTimelineInit.Enabled = false;
            }
        }


        private void lblTLLoad_Click(object sender, EventArgs e)
        {

        }
        #endregion

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components is released only when managed resources are being freed and it exists.
            if (disposing && (components != null))
            {
                // This disposes every component held in the container.
                components.Dispose();
            }
            // Disposing _logInfo and _maintenance here ties their lifetime to this page.
            if (disposing)
            {
                // _logInfo and _maintenance are disposed whenever managed resources are released,
                // whether or not the designer components exist.
                this._logInfo.Dispose();
                // _maintenance holds the results and report lists that every operation reads, so
                // it stays alive until the page itself is disposed.
                this._maintenance.Dispose();
            }
            // The base class is disposed after this class's own members.
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemMaintenanceManagement));
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblTLLoad = new System.Windows.Forms.Label();
            this.lblTLSave = new System.Windows.Forms.Label();
            this.lblTimelineInit = new System.Windows.Forms.Label();
            this.pnlLogInit = new System.Windows.Forms.Panel();
            this.btnLogInit = new System.Windows.Forms.Button();
            this.lblLogInit = new System.Windows.Forms.Label();
            this.lblInit = new System.Windows.Forms.Label();
            this.lblLoad = new System.Windows.Forms.Label();
            this.lblSave = new System.Windows.Forms.Label();
            this.pnlInit = new System.Windows.Forms.Panel();
            this.btnInit = new System.Windows.Forms.Button();
            this.pnlLoad = new System.Windows.Forms.Panel();
            this.btnLoad = new System.Windows.Forms.Button();
            this.pnlSave = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.pnlTimelineInit = new System.Windows.Forms.Panel();
            this.btnTimelineInit = new System.Windows.Forms.Button();
            this.pnlTLSave = new System.Windows.Forms.Panel();
            this.btnTLSave = new System.Windows.Forms.Button();
            this.pnlTLLoad = new System.Windows.Forms.Panel();
            this.btnTLLoad = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveTLFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openTLFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.tblMain.SuspendLayout();
            this.pnlLogInit.SuspendLayout();
            this.pnlInit.SuspendLayout();
            this.pnlLoad.SuspendLayout();
            this.pnlSave.SuspendLayout();
            this.pnlTimelineInit.SuspendLayout();
            this.pnlTLSave.SuspendLayout();
            this.pnlTLLoad.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.lblTLLoad, 0, 5);
            this.tblMain.Controls.Add(this.lblTLSave, 0, 4);
            this.tblMain.Controls.Add(this.lblTimelineInit, 0, 6);
            this.tblMain.Controls.Add(this.pnlLogInit, 1, 3);
            this.tblMain.Controls.Add(this.lblLogInit, 0, 3);
            this.tblMain.Controls.Add(this.lblInit, 0, 2);
            this.tblMain.Controls.Add(this.lblLoad, 0, 1);
            this.tblMain.Controls.Add(this.lblSave, 0, 0);
            this.tblMain.Controls.Add(this.pnlInit, 1, 2);
            this.tblMain.Controls.Add(this.pnlLoad, 1, 1);
            this.tblMain.Controls.Add(this.pnlSave, 1, 0);
            this.tblMain.Controls.Add(this.pnlTimelineInit, 1, 6);
            this.tblMain.Controls.Add(this.pnlTLSave, 1, 4);
            this.tblMain.Controls.Add(this.pnlTLLoad, 1, 5);
            this.tblMain.Name = "tblMain";
            // 
            // lblTLLoad
            // 
            this.lblTLLoad.AutoEllipsis = true;
            this.lblTLLoad.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblTLLoad, "lblTLLoad");
            this.lblTLLoad.ForeColor = System.Drawing.Color.White;
            this.lblTLLoad.Name = "lblTLLoad";
            this.lblTLLoad.Click += new System.EventHandler(this.lblTLLoad_Click);
            // 
            // lblTLSave
            // 
            this.lblTLSave.AutoEllipsis = true;
            this.lblTLSave.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblTLSave, "lblTLSave");
            this.lblTLSave.ForeColor = System.Drawing.Color.White;
            this.lblTLSave.Name = "lblTLSave";
            // 
            // lblTimelineInit
            // 
            this.lblTimelineInit.AutoEllipsis = true;
            this.lblTimelineInit.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblTimelineInit, "lblTimelineInit");
            this.lblTimelineInit.ForeColor = System.Drawing.Color.White;
            this.lblTimelineInit.Name = "lblTimelineInit";
            // 
            // pnlLogInit
            // 
            this.pnlLogInit.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlLogInit.Controls.Add(this.btnLogInit);
            resources.ApplyResources(this.pnlLogInit, "pnlLogInit");
            this.pnlLogInit.Name = "pnlLogInit";
            // 
            // btnLogInit
            // 
            this.btnLogInit.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLogInit, "btnLogInit");
            this.btnLogInit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLogInit.Name = "btnLogInit";
            this.btnLogInit.UseVisualStyleBackColor = false;
            this.btnLogInit.Click += new System.EventHandler(this.btnLogInit_Click);
            // 
            // lblLogInit
            // 
            this.lblLogInit.AutoEllipsis = true;
            this.lblLogInit.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblLogInit, "lblLogInit");
            this.lblLogInit.ForeColor = System.Drawing.Color.White;
            this.lblLogInit.Name = "lblLogInit";
            // 
            // lblInit
            // 
            this.lblInit.AutoEllipsis = true;
            this.lblInit.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblInit, "lblInit");
            this.lblInit.ForeColor = System.Drawing.Color.White;
            this.lblInit.Name = "lblInit";
            // 
            // lblLoad
            // 
            this.lblLoad.AutoEllipsis = true;
            this.lblLoad.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblLoad, "lblLoad");
            this.lblLoad.ForeColor = System.Drawing.Color.White;
            this.lblLoad.Name = "lblLoad";
            // 
            // lblSave
            // 
            this.lblSave.AutoEllipsis = true;
            this.lblSave.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblSave, "lblSave");
            this.lblSave.ForeColor = System.Drawing.Color.White;
            this.lblSave.Name = "lblSave";
            // 
            // pnlInit
            // 
            this.pnlInit.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlInit.Controls.Add(this.btnInit);
            resources.ApplyResources(this.pnlInit, "pnlInit");
            this.pnlInit.Name = "pnlInit";
            // 
            // btnInit
            // 
            this.btnInit.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnInit, "btnInit");
            this.btnInit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnInit.Name = "btnInit";
            this.btnInit.UseVisualStyleBackColor = false;
            this.btnInit.Click += new System.EventHandler(this.btnInit_Click);
            // 
            // pnlLoad
            // 
            this.pnlLoad.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlLoad.Controls.Add(this.btnLoad);
            resources.ApplyResources(this.pnlLoad, "pnlLoad");
            this.pnlLoad.Name = "pnlLoad";
            // 
            // btnLoad
            // 
            this.btnLoad.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnLoad, "btnLoad");
            this.btnLoad.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.UseVisualStyleBackColor = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // pnlSave
            // 
            this.pnlSave.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlSave.Controls.Add(this.btnSave);
            resources.ApplyResources(this.pnlSave, "pnlSave");
            this.pnlSave.Name = "pnlSave";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // pnlTimelineInit
            // 
            this.pnlTimelineInit.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlTimelineInit.Controls.Add(this.btnTimelineInit);
            resources.ApplyResources(this.pnlTimelineInit, "pnlTimelineInit");
            this.pnlTimelineInit.Name = "pnlTimelineInit";
            // 
            // btnTimelineInit
            // 
            this.btnTimelineInit.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnTimelineInit, "btnTimelineInit");
            this.btnTimelineInit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTimelineInit.Name = "btnTimelineInit";
            this.btnTimelineInit.UseVisualStyleBackColor = false;
            this.btnTimelineInit.Click += new System.EventHandler(this.btnTimelineInit_Click);
            // 
            // pnlTLSave
            // 
            this.pnlTLSave.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlTLSave.Controls.Add(this.btnTLSave);
            resources.ApplyResources(this.pnlTLSave, "pnlTLSave");
            this.pnlTLSave.Name = "pnlTLSave";
            // 
            // btnTLSave
            // 
            this.btnTLSave.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnTLSave, "btnTLSave");
            this.btnTLSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTLSave.Name = "btnTLSave";
            this.btnTLSave.UseVisualStyleBackColor = false;
            this.btnTLSave.Click += new System.EventHandler(this.btnTLSave_Click);
            // 
            // pnlTLLoad
            // 
            this.pnlTLLoad.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlTLLoad.Controls.Add(this.btnTLLoad);
            resources.ApplyResources(this.pnlTLLoad, "pnlTLLoad");
            this.pnlTLLoad.Name = "pnlTLLoad";
            // 
            // btnTLLoad
            // 
            this.btnTLLoad.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnTLLoad, "btnTLLoad");
            this.btnTLLoad.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTLLoad.Name = "btnTLLoad";
            this.btnTLLoad.UseVisualStyleBackColor = false;
            this.btnTLLoad.Click += new System.EventHandler(this.btnTLLoad_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog_FileOk);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            // 
            // saveTLFileDialog
            // 
            this.saveTLFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveTLFileDialog_FileOk);
            // 
            // openTLFileDialog
            // 
            this.openTLFileDialog.FileName = "openFileDialog2";
            // 
            // MiddleItemMaintenanceManagement
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
            this.Controls.Add(this.tblMain);
            this.Name = "MiddleItemMaintenanceManagement";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.MiddleItemMaintenanceManagement_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlLogInit.ResumeLayout(false);
            this.pnlInit.ResumeLayout(false);
            this.pnlLoad.ResumeLayout(false);
            this.pnlSave.ResumeLayout(false);
            this.pnlTimelineInit.ResumeLayout(false);
            this.pnlTLSave.ResumeLayout(false);
            this.pnlTLLoad.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Row indexes matter: InitializeComponent puts settings save, load, initialize and log
        /// initialize in rows 0 to 3, and the timeline save, restore and initialize pairs in rows 4
        /// to 6, which ChangeControl collapses.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Panel pnlInit;
        private System.Windows.Forms.Button btnInit;
        private System.Windows.Forms.Panel pnlLoad;
        private System.Windows.Forms.Button btnLoad;
        private Label lblSave;
        private Label lblLoad;
        private System.Windows.Forms.Panel pnlSave;
        private System.Windows.Forms.Button btnSave;
        /// <summary>
        /// Its FileOk event is wired to the overwrite check, and InitializeSaveFileDialog turns off
        /// its built-in OverwritePrompt.
        /// </summary>
        private SaveFileDialog saveFileDialog;
        /// <summary>
        /// The designer's placeholder FileName is cleared in InitializeOpenFileDialog and again on
        /// each restore click.
        /// </summary>
        private OpenFileDialog openFileDialog;
        /// <summary>
        /// Set up like saveFileDialog but with the .tba filter and default extension.
        /// </summary>
        private SaveFileDialog saveTLFileDialog;
        /// <summary>
        /// Its designer placeholder name is cleared in InitializeTLOpenFileDialog and on each
        /// timeline restore click.
        /// </summary>
        private OpenFileDialog openTLFileDialog;
        private Panel pnlLogInit;
        private Button btnLogInit;
        private Label lblLogInit;
        private Label lblInit;
        private Label lblTimelineInit;
        /// <summary>
        /// ChangeControl disables this panel, while the Load handler switches only the button it
        /// holds.
        /// </summary>
        private Panel pnlTimelineInit;
        /// <summary>
        /// Enabled only when the timeline server settings report a local server.
        /// </summary>
        private Button btnTimelineInit;
        private Label lblTLLoad;
        private Label lblTLSave;
        /// <summary>
        /// Row 4 panel, disabled by ChangeControl on the lineup it tests.
        /// </summary>
        private Panel pnlTLSave;
        /// <summary>
        /// Enabled in Load only when a local timeline server is configured.
        /// </summary>
        private Button btnTLSave;
        /// <summary>
        /// Row 5 panel, disabled by ChangeControl on the lineup it tests.
        /// </summary>
        private Panel pnlTLLoad;
        /// <summary>
        /// Enabled in Load under the same local timeline server condition as btnTLSave.
        /// </summary>
        private Button btnTLLoad;
    }

    #endregion middle item maintenance management
}
