/*
 * Shows a camera's SD-card recording list and hands the chosen entry to the main window for
 * playback or downloads its files. The constructor looks up the equipment's SD command and must
 * succeed before searching is enabled. Searching fills three parallel stores: the list view rows,
 * whose Tag holds the parsed time, the parsed times in _entryTimes, and the raw file records in
 * _files. Play sends every listed time plus the selected one through the EdgeRecording delegate.
 * Download matches raw records by the row's date text. The portal CGI subclass only changes the
 * command name and list type, and keeps the shared memory handles it is given.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// SD 録画一覧（カメラの SD メモリーカード）: the list window the main window's SD list button
    /// (picList_MouseClick) opens for the selected area's camera. The camera's SD command lists the
    /// alarm (1st) and manual (2nd) log files (ICameraFtpDownload.GetLogFileList); one entry per date
    /// is shown, newest first as the camera gives them, and the chosen entry is played from the SD card
    /// through the main window (EdgeRecording: the entries' times, the stream chosen, the list kind).
    /// SDLogListDispForm reads the FTP log list (SDMemoryCardOperation), SDLogListDispPortalCGIForm the
    /// portal CGI one (SDMemoryCardCgiOperation).
    /// </summary>
    public class SDLogListDispForm : Form
    {
        /// <summary>SD 再生を main window に頼む（EdgeRecording と同じ引数）</summary>
        public delegate void EdgeRecording(ImageAreaUC.ImageInfo imageInfo, AsDateTime playTime, SdSearchStatus sdSearchStatus,
                                           List<DateTime> sdDataList, int sdStream, int sdDstType);

        /// <summary>FTP のログ一覧（017 の SD ログ窓の NEW）</summary>
        protected const int LIST_TYPE_FTP = 0;
        /// <summary>CGI の録画一覧（017 の SD ログ窓の OLD）</summary>
        protected const int LIST_TYPE_CGI = 1;

        /// <summary>
        /// Log kinds passed to GetLogFileList; the alarm list is read before the manual list.
        /// </summary>
        private const int LOG_TYPE_ALARM = 0;
        private const int LOG_TYPE_MANUAL = 1;

        /// <summary>
        /// Strings are read in InitializeComponent, after the constructor has set the UI culture,
        /// so they follow SettingData's culture.
        /// </summary>
        protected readonly ResourceManager _mainRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(SDLogListDispForm).Assembly);
        private readonly ImageAreaUC.ImageInfo _imageInfo;
        private readonly EdgeRecording _edgeRecording;
        /// <summary>
        /// Passed unchanged as the sdDstType argument of EdgeRecording, so the main window knows
        /// whether an FTP list or a CGI list was shown.
        /// </summary>
        private readonly int _listType;
        private ICameraFtpDownload _sdComponent;
        /// <summary>
        /// One parsed time per shown row, in the same order as lvwLog.Items.
        /// </summary>
        private readonly List<DateTime> _entryTimes = new List<DateTime>();
        /// <summary>
        /// Every file record from the last search, including duplicates and unparsable dates;
        /// download searches it by date text.
        /// </summary>
        private readonly List<FoFtpFileListInfoDisp> _files = new List<FoFtpFileListInfoDisp>();

        private readonly CheckBox chkAlarmLog = new CheckBox();
        private readonly CheckBox chkManualLog = new CheckBox();
        private readonly RadioButton rbtnStream1 = new RadioButton();
        private readonly RadioButton rbtnStream2 = new RadioButton();
        private readonly Button btnSearch = new Button();
        private readonly Button btnPlay = new Button();
        private readonly Button btnDownload = new Button();
        private readonly Button btnClose = new Button();
        private readonly ListView lvwLog = new ListView();

        /// <summary>
        /// SD 録画一覧（FTP のログ一覧）
        /// </summary>
        /// <param name="imageInfo">選択エリアの画像情報</param>
        /// <param name="edgeRecording">SD 再生</param>
        public SDLogListDispForm(ImageAreaUC.ImageInfo imageInfo, EdgeRecording edgeRecording)
            : this(imageInfo, edgeRecording, "SDMemoryCardOperation", LIST_TYPE_FTP)
        {
        }

        /// <summary>
        /// SD 録画一覧（コマンドと一覧の種別を選ぶ）
        /// </summary>
        protected SDLogListDispForm(ImageAreaUC.ImageInfo imageInfo, EdgeRecording edgeRecording, string commandName, int listType)
        {
            // Set before InitializeComponent so every label is looked up in the configured
            // culture.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(SettingData.Instance.Culture);
            _imageInfo = imageInfo;
            _edgeRecording = edgeRecording;
            _listType = listType;

            InitializeComponent();
            this.Text = imageInfo.equipmentName + " / " + imageInfo.cameraName;

            // The command counts only if the query reports Success and the object implements
            // ICameraFtpDownload. Any other result leaves _sdComponent null.
            CommandInfo command = EquipmentManager.Instance.QueryCommand(imageInfo.equipmentID, commandName, null);
            if (command != null && command.CommandStatus == CommandStatus.Success)
            {
                _sdComponent = command.Command as ICameraFtpDownload;
            }
            if (_sdComponent == null)
            {
                APLog.Print("SDLogListDispForm", APLog.LogLevel.ERROR, "no " + commandName + " for equipment " + imageInfo.equipmentID);
                // With no SD command, Search is disabled and the search and download handlers
                // return at once, so the list stays empty.
                btnSearch.Enabled = false;
            }
        }

        /// <summary>
        /// Builds a fixed-size dialog by hand. Double-clicking a row runs the same handler as Play,
        /// and Escape closes the dialog through CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new Size(420, 420);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;

            chkAlarmLog.SetBounds(12, 12, 120, 22);
            chkAlarmLog.Text = _mainRM.GetString("MF_SDLOG_ALARM");
            chkAlarmLog.Checked = true;
            chkManualLog.SetBounds(140, 12, 120, 22);
            chkManualLog.Text = _mainRM.GetString("MF_SDLOG_MANUAL");
            btnSearch.SetBounds(316, 10, 92, 26);
            btnSearch.Text = _mainRM.GetString("MF_SDLOG_SEARCH");
            btnSearch.Click += new EventHandler(btnSearch_Click);

            lvwLog.SetBounds(12, 44, 396, 300);
            lvwLog.View = View.Details;
            lvwLog.FullRowSelect = true;
            lvwLog.MultiSelect = false;
            lvwLog.HideSelection = false;
            lvwLog.Columns.Add(_mainRM.GetString("MF_SDLOG_DATE"), 380);
            lvwLog.DoubleClick += new EventHandler(btnPlay_Click);

            rbtnStream1.SetBounds(12, 352, 100, 22);
            rbtnStream1.Text = _mainRM.GetString("MF_SDLOG_STREAM1");
            rbtnStream1.Checked = true;
            rbtnStream2.SetBounds(120, 352, 100, 22);
            rbtnStream2.Text = _mainRM.GetString("MF_SDLOG_STREAM2");
            btnPlay.SetBounds(216, 382, 92, 28);
            btnPlay.Text = _mainRM.GetString("MF_SDLOG_PLAY");
            btnPlay.Click += new EventHandler(btnPlay_Click);
            btnDownload.SetBounds(116, 382, 92, 28);
            btnDownload.Text = _mainRM.GetString("MF_SDLOG_DOWNLOAD");
            btnDownload.Click += new EventHandler(btnDownload_Click);
            btnClose.SetBounds(316, 382, 92, 28);
            btnClose.Text = _mainRM.GetString("MF_PCMOR_EDIT_CLOSE");
            btnClose.Click += (s, e) => this.Close();

            this.Controls.AddRange(new Control[] { chkAlarmLog, chkManualLog, btnSearch, lvwLog, rbtnStream1, rbtnStream2, btnPlay, btnDownload, btnClose });
            this.CancelButton = btnClose;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 一覧を読む: 選んだログ（警報・手動、両方なら両方）を、同じ日時の重複を除いて並べる
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Guards against a direct call, because the button is already disabled in this case.
            if (_sdComponent == null)
            {
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // All three stores are cleared together so that rows, times and file records never
                // mix results from two searches.
                lvwLog.Items.Clear();
                _entryTimes.Clear();
                _files.Clear();
                List<FoFtpFileListInfoDisp> files = _files;
                // Both results start at -1, so a kind that was not searched counts as failed. With
                // only alarm checked and returning 0, the list is shown. With nothing checked, the
                // error message always appears.
                int alarmRet = -1;
                int manualRet = -1;
                if (chkAlarmLog.Checked)
                {
                    // Alarm and manual results accumulate in the same list through the ref
                    // argument, alarm entries first.
                    alarmRet = _sdComponent.GetLogFileList(LOG_TYPE_ALARM, ref files);
                }
                if (chkManualLog.Checked)
                {
                    manualRet = _sdComponent.GetLogFileList(LOG_TYPE_MANUAL, ref files);
                }
                // The error appears only when no searched kind returned 0. One success is enough
                // to show what was read.
                if (alarmRet != 0 && manualRet != 0)
                {
                    MessageBox.Show(this, _mainRM.GetString("MF_MSG_SD_RECORD_LIST_ERR"), _mainRM.GetString("MF_MSG_SD_RECORD_LIST_ERR_TITLE"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                string lastDate = null;
                foreach (FoFtpFileListInfoDisp file in files)
                {
                    // Only an entry with the same date as the one just before it is skipped. For
                    // dates A, A, B, A the rows are A, B, A.
                    if (file.cAlarmDate == lastDate)
                    {
                        continue;
                    }
                    // lastDate is updated before parsing, so a repeat of an unparsable date is
                    // also skipped.
                    lastDate = file.cAlarmDate;
                    DateTime time;
                    // Asterisks are removed only for parsing, and a null date is parsed as empty.
                    // An entry that still fails to parse gets no row.
                    if (!DateTime.TryParse((file.cAlarmDate ?? "").Replace("*", ""), CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
                    {
                        continue;
                    }
                    // The row shows the raw date text, and download matches files by that text.
                    // The parsed time goes into Tag for playback.
                    ListViewItem item = new ListViewItem(file.cAlarmDate);
                    item.Tag = time;
                    lvwLog.Items.Add(item);
                    _entryTimes.Add(time);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 選んだ日時から SD 再生する（一覧の日時も渡す）
        /// </summary>
        private void btnPlay_Click(object sender, EventArgs e)
        {
            if (lvwLog.SelectedItems.Count == 0 || _edgeRecording == null)
            {
                return;
            }
            // Tag always holds a DateTime, because a row is added only after a successful parse.
            DateTime time = (DateTime)lvwLog.SelectedItems[0].Tag;
            // Stream 2 is used only when its radio button is checked. Otherwise stream 1 is used.
            int stream = rbtnStream2.Checked ? ImageAreaUC.StreamIndexInfo.Stream2 : ImageAreaUC.StreamIndexInfo.Stream1;
            APLog.Print("SDLogListDispForm", APLog.LogLevel.INFO, "Play " + time + " stream " + stream);
            // The time list is copied, so a later search here does not change the list the main
            // window received. The search status passed is always Alarm.
            _edgeRecording(_imageInfo, new AsDateTime(time), SdSearchStatus.Alarm, new List<DateTime>(_entryTimes), stream, _listType);
        }

        /// <summary>
        /// 選んだ日時のファイルを保存先へダウンロードする: the camera's SD command downloads them and the
        /// download form (DownloadForm for a camera) shows the results until it is closed
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            if (lvwLog.SelectedItems.Count == 0 || _sdComponent == null)
            {
                return;
            }
            Collection<string> files = new Collection<string>();
            foreach (FoFtpFileListInfoDisp file in _files)
            {
                // Collects every file record, of either log kind, whose date text equals the
                // selected row's text. That includes the duplicates hidden from the list.
                if (file.cAlarmDate == lvwLog.SelectedItems[0].Text)
                {
                    files.Add(file.cFilePath);
                }
            }
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = _mainRM.GetString("MF_ETC_DOWNLOAD_FOLDER");
                // Because of the short-circuit, the folder dialog is not shown when no file
                // matched.
                if (files.Count == 0 || dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                DownloadForm form = new DownloadForm(files, _imageInfo.equipmentID);
                // Handlers are attached before StartFTPDownload, so the form receives every
                // progress event. They are detached when the form closes. The local copy keeps the
                // same command object for the unsubscribe.
                ICameraFtpDownload sd = _sdComponent;
                sd.DownloadEvent += form.CameraDownloadEvent;
                sd.DownloadFinalEvent += form.DownloadFinalEvent;
                form.FormClosed += (s, a) => { sd.DownloadEvent -= form.CameraDownloadEvent; sd.DownloadFinalEvent -= form.DownloadFinalEvent; };
                sd.StartFTPDownload(files, dialog.SelectedPath, false, false, null);
                // The form is shown without blocking, so this dialog stays usable while the
                // download runs.
                form.Show(this);
            }
        }

        /// <summary>
        /// 強制的に閉じる（PC 自動再起動など）
        /// </summary>
        public void ForcedClose()
        {
            // Goes through the normal Close path, so FormClosing and FormClosed handlers still
            // run.
            this.Close();
        }
    }

    /// <summary>
    /// SD 録画一覧（ポータル CGI のカメラ）: SDLogListDispForm の一覧を SDMemoryCardCgiOperation で読む。
    /// main window hands its shared memory mutex and area (the camera UID the CGI uses is kept there).
    /// </summary>
    public class SDLogListDispPortalCGIForm : SDLogListDispForm
    {
        /// <summary>
        /// Keeps the main window's shared-memory mutex, area pointer and list form value for this
        /// dialog's lifetime. The constructor only stores them and logs sdLogForm.
        /// </summary>
        private readonly Mutex _mutex;
        private readonly IntPtr _memAreaPointer;
        private readonly int _sdLogForm;

        /// <summary>
        /// SD 録画一覧（ポータル CGI）
        /// </summary>
        /// <param name="imageInfo">選択エリアの画像情報</param>
        /// <param name="edgeRecording">SD 再生</param>
        /// <param name="mutex">共有メモリのミューテックス</param>
        /// <param name="memAreaPointer">共有メモリ</param>
        /// <param name="sdLogForm">カメラの一覧の形（CapabilityInfoCommon.CheckSDLogForm）</param>
        public SDLogListDispPortalCGIForm(ImageAreaUC.ImageInfo imageInfo, EdgeRecording edgeRecording, Mutex mutex, IntPtr memAreaPointer, int sdLogForm)
            : base(imageInfo, edgeRecording, "SDMemoryCardCgiOperation", LIST_TYPE_CGI)
        {
            _mutex = mutex;
            _memAreaPointer = memAreaPointer;
            _sdLogForm = sdLogForm;
            APLog.Print("SDLogListDispPortalCGIForm", APLog.LogLevel.INFO, "sdLogForm = " + sdLogForm);
        }
    }
}
