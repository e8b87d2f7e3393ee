using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.libimapi2;
using System.Threading;
using System.IO;
using System.Globalization;
using System.ComponentModel;
using System.Runtime.InteropServices;
using CALRIVEX.Lib.EvApi;
using DownloadStatus = Lorvolin.Bus.Asx.Logic.Equipments.DownloadStatus;
using ErrorArgs = CALRIVEX.Lib.VIApi.ErrorArgs;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// ダウンロードフォームクラスです
    /// </summary>
    public class DownloadForm : Form
    {
        #region 定数
        /// <summary>
        /// Command names passed to EquipmentManager or PermissionController to get a recorder,
        /// camera or info component. COMMAND_TYPE_HTTP_DOWNLOAD is also the ConstantManager key
        /// that is read before the HTTP variant is chosen.
        /// </summary>
        private const string COMMAND_TYPE_DOWNLOAD = "Download";
        private const string COMMAND_TYPE_HTTP_DOWNLOAD = "HttpDownload";
        private const string COMMAND_TYPE_CAMERA_SDDOWNLOAD = "SDMemoryCardOperation";
        private const string COMMAND_TYPE_CAMERA_SDCGIDOWNLOAD = "SDMemoryCardCgiOperation";
        private const string COMMAND_TYPE_CAMERAINFO = "CameraInfo";
        private const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";
        /// <summary>
        /// Given to the IMAPI data writer as its ClientName when the burn worker sets up the write.
        /// </summary>
        private const string ClientName = "ASM200BurnMedia";
        /// <summary>
        /// Format of the start and end times sent to the event interface. It is applied with the
        /// invariant culture, so the separators stay '/' and ':' whatever the PC's regional
        /// settings are.
        /// </summary>
        private const string DATE_TIME_PARAM_FORMAT_EVAPI = "yyyy/MM/dd HH:mm:ss";
        /// <summary>
        /// A downloaded .avi must be longer than this many bytes to count as OK. At 0, any file
        /// with at least one byte passes, and an empty or missing file is reported as no data.
        /// </summary>
        private const long ASR500MinimumFileSize = 0L;
        /// <summary>
        /// Inserted before the extension of every request name, and of every save name in
        /// multi-folder mode. StartDownloadFiles has a worked example.
        /// </summary>
        private const string DownloadFiltering = "_00_00";
        #endregion

        #region フィールド
        /// <summary>
        /// Next position of the busy progress bar. DownloadProgressTimer_Tick wraps it back to 0 at
        /// the bar's maximum.
        /// </summary>
        private int _suitabilityCounter;
        /// <summary>
        /// Equipment now being downloaded. DownloadStart and DownloadNextEquipEvent set it from
        /// _downloadEquipment[_equipIdx], and FileDownloadStart matches camera entries against it.
        /// </summary>
        private int _equipmentId;
        /// <summary>
        /// Set once the user has confirmed a close or the form is shutting down. The
        /// event-interface chain checks it before sending a new request and stops there.
        /// </summary>
        private bool _flagClosing;
        /// <summary>
        /// Last status passed to DownloadEvent. DownloadForm_Shown reads it so that the animation
        /// does not start after a start error.
        /// </summary>
        private DownloadStatus _downloadStatus;
        /// <summary>
        /// The equipment's Type info. "Recorder" selects _downLoadComponent for stop and detach,
        /// and any other value selects _ftpdownLoadComponent.
        /// </summary>
        private string _equipmentTypeName;
        /// <summary>
        /// Recorder component that is stopped on cancel or close. It is the result of the query for
        /// the standard or HTTP download command.
        /// </summary>
        private IFtpDownload _downLoadComponent;
        /// <summary>
        /// Component that is stopped on cancel or close for any equipment whose type is not
        /// "Recorder".
        /// </summary>
        private ICameraFtpDownload _ftpdownLoadComponent;
        /// <summary>
        /// Equipment to process, in array order. It stays null when the single-equipment
        /// constructor is used.
        /// </summary>
        private DOWNLOADEQUIPMENT[] _downloadEquipment;
        /// <summary>
        /// Every chosen file across all equipment. Its Count is the total shown after the slash in
        /// the counter label.
        /// </summary>
        private Collection<DOWNLOADFILE> _downloadFiles;
        private string _path;
        /// <summary>
        /// Index into _downloadEquipment of the entry now running. It equals the array length once
        /// the last entry has been passed.
        /// </summary>
        private int _equipIdx;
        private bool _chkViewer;
        private bool _chkReservedSD;
        /// <summary>
        /// Names from _downloadFiles that belong to the current equipment. The list is cleared and
        /// refilled for each equipment.
        /// </summary>
        private Collection<string> _downloadFileList;
        private bool _chkDvdBurn;
        private bool _chkAudio;
        private IMAPI_BURN_VERIFICATION_LEVEL _verificationLevel;
        /// <summary>
        /// Counts of downloaded .n3r, .h3r and .avi files. Nothing shown resets them, so they add
        /// up over all equipment of one form, and ExecuteBurnCDDVD uses them to choose the viewer
        /// files.
        /// </summary>
        private int n3rFileCount;
        private int h3rFileCount;
        private int aviFileCount;
        /// <summary>
        /// Cleared when a viewer file or the viewer bin folder cannot be added to the image. The
        /// picture and audio files of the matching type are then left off the disc.
        /// </summary>
        private bool NDViewerWriteReady;
        private bool HDViewerWriteReady;
        /// <summary>
        /// Resource texts read on the UI thread in the constructor. The burn worker, which runs on
        /// another thread, shows these copies.
        /// </summary>
        private string _mainRM_DlMsgTitle;
        private string _mainRM_BurnFailes;
        private string _mainRM_BurnStatusNg;
        /// <summary>
        /// Event-interface client for the model matched by catalog name. Only the multi-equipment
        /// constructor creates it, so it is null on a single-equipment form.
        /// </summary>
        private UserEvAPI _evAPI;
        /// <summary>
        /// Full local save path of each requested clip, in the order of the current recorder's file
        /// list.
        /// </summary>
        private string[] _saveFileName;
        /// <summary>
        /// Request names (base name plus the filtering suffix), kept in step with _saveFileName.
        /// Their Length is the clip total for the current recorder.
        /// </summary>
        private string[] _downloadFileName;
        /// <summary>
        /// Index of the clip now requested from the event interface. It indexes both arrays above.
        /// </summary>
        private int _ASR500_DL_Count;
        /// <summary>
        /// Name shown in the list for the current clip. It is the save name without its folder,
        /// with .avi as the extension.
        /// </summary>
        private string _outPutFileName;
        private DownloadStatus _ASR500_DL_Status;
        /// <summary>
        /// Set by DownloadFinalEvent and cleared by DownloadStart.
        /// </summary>
        private bool _downloadFinal;
        private string _subFolder;
        /// <summary>
        /// Camera entries passed to DownloadStart. FileDownloadStart reads their audio error flag
        /// and stores the user's audio answer in them.
        /// </summary>
        private DOWNLOADCAMERA[] _downloadCamera;
        #endregion

        #region 初期化

        // Backgroundworker用の処理
        private BackgroundWorker backgroundBurnWorker = new BackgroundWorker();

        // 書き込み後にメディアを閉じるフラグ
        private bool _closeMedia = true;

        // 書き込み後にメディアをイジェクトするフラグ
        private bool _ejectMedia = true;

        // BURN時に扱う変数群
        private BurnData _burnData = new BurnData();

        // 書き込むファイル群のList
        private List<FileItem> burnFileList = new List<FileItem>();

        // 書き込むディレクトリ群のList
        private List<DirectoryItem> burnNDViewerBinList = new List<DirectoryItem>();

        // 処理用カウント保持
        private int targetParcent = 10;

        // 書き込んだ静止画ファイルのアドレス保持用
        private List<string> burnImageFileName = new List<string>();

        #endregion

        #region パブリック プロパティ
        /// <summary>
        /// ダウンロードが終了しているかを取得します
        /// </summary>
        public bool FlagdownloadEnd
        {
            // Reports whether the OK button is visible. AfterDownloadSetting turns it on once the
            // download and any burn have ended.
            get
            {
                return this.btnDownloadOK.Visible;
            }
        }

        /// <summary>
        /// ディスクへの書き込み中かを取得します。
        /// </summary>
        public bool FlagMediaBurning
        {
            get
            {
                // Burning is taken to be running when OK is hidden and Cancel is disabled, the
                // state set just before the burn worker starts.
                if (!this.btnDownloadOK.Visible && !this.btnDownloadCancel.Enabled)
                {
                    return true;
                }
                return false;
            }
        }
        #endregion        

        #region コンストラクタ
        /// <summary>
        /// 1台分のダウンロードファイルを指定してフォームを生成します
        /// </summary>
        /// <param name="downloadFileList">ダウンロードファイル名一覧</param>
        /// <param name="equipmentId">機器ID</param>
        public DownloadForm(Collection<string> downloadFileList, int equipmentId)
        {
            // The culture is set before InitializeComponent so that ApplyResources loads the texts
            // and layout of the culture stored in the registry. A culture name that is not valid
            // throws here.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(RegistryAssistant.Instance.Culture);

            // Each name is wrapped with the single equipment ID, so this form holds the same
            // per-file list shape as the multi-equipment constructor builds.
            _downloadFiles = new Collection<DOWNLOADFILE>();
            _downloadFiles.Clear();
            for (int i = 0; i < downloadFileList.Count; i++)
            {
                DOWNLOADFILE downloadFile = new DOWNLOADFILE();
                downloadFile.EquipmentID = equipmentId;
                downloadFile.FileName = downloadFileList[i];
                _downloadFiles.Add(downloadFile);
            }

            InitializeComponent();
            ChageDesigner();

            _equipmentId = equipmentId;
            // The Type info decides below which kind of component is queried.
            _equipmentTypeName = EquipmentManager.Instance.GetInfo(_equipmentId, "Type", null);

            // The first name is read without a check, so the list must hold at least one entry.
            lblDownloadFileName.Text = downloadFileList[0].ToString();
            lbldispDownloadCount.Text = "0/" + downloadFileList.Count.ToString();
            lblMaxFile.Visible = false;
            this.Height = 368;
            btnDownloadCancel.Focus();

            if (this._equipmentTypeName == "Recorder")
            {
                string commandType = COMMAND_TYPE_DOWNLOAD;
                // HTTP download is used only when it is enabled in the settings and the recorder
                // supports the command; otherwise the standard download command is used.
                if (ConstantManager.Instance.GetAsString("HSMode") == "1" || ConstantManager.Instance.GetAsInt(COMMAND_TYPE_HTTP_DOWNLOAD) != 0)
                {
                    if (EquipmentManager.Instance.IsQueryCommand(_equipmentId, COMMAND_TYPE_HTTP_DOWNLOAD, null))
                    {
                        commandType = COMMAND_TYPE_HTTP_DOWNLOAD;
                    }
                }
                // The command object is cast to the recorder download interface only when the
                // query returns NoError. Otherwise the field stays as it was.
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(_equipmentId, commandType, null);
                if (commandInfo.CommandStatus == CommandStatus.NoError)
                {
                    _downLoadComponent = (IFtpDownload)commandInfo.Command;
                }
            }
            else
            {
                // An exception from the capability checks or the queries is logged, and the form
                // still opens without a camera component.
                try
                {
                    // Cameras that support either check use the CGI-based SD download command.
                    if (checkFarmS2Amba() || checkTypeBForm())
                    {
                        CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(_equipmentId, COMMAND_TYPE_CAMERA_SDCGIDOWNLOAD, null);
                        if (commandInfo.CommandStatus == CommandStatus.NoError)
                        {
                            _ftpdownLoadComponent = (ICameraFtpDownload)commandInfo.Command;
                        }
                    }
                    else
                    {
                        CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(_equipmentId, COMMAND_TYPE_CAMERA_SDDOWNLOAD, null);
                        if (commandInfo.CommandStatus == CommandStatus.NoError)
                        {
                            _ftpdownLoadComponent = (ICameraFtpDownload)commandInfo.Command;
                        }
                    }
                }
                catch (Exception ex)
                {
                    APLog.Print("DownloadForm", APLog.LogLevel.Level3, "DownloadForm() Exception=" + ex.ToString());
                }
            }
        }

        /// <summary>
        /// 複数機器のダウンロードファイルを指定してフォームを生成します
        /// </summary>
        /// <param name="downloadEquipment">ダウンロード対象機器</param>
        /// <param name="downloadFiles">ダウンロードファイル一覧</param>
        /// <param name="path">保存先フォルダ</param>
        public DownloadForm(DOWNLOADEQUIPMENT[] downloadEquipment, Collection<DOWNLOADFILE> downloadFiles, string path)
        {
            // Created here because DownloadStart and DownloadNextEquipEvent clear and refill it
            // for each equipment.
            _downloadFileList = new Collection<string>();
            _downloadEquipment = downloadEquipment;
            // The caller's collection and array are kept by reference, so later reads see the
            // caller's entries.
            _downloadFiles = downloadFiles;
            _path = path;

            Thread.CurrentThread.CurrentUICulture = new CultureInfo(RegistryAssistant.Instance.Culture);

            InitializeComponent();

            // Read here, on the thread whose UI culture was just set, so that the burn worker's
            // messages use that culture's texts.
            _mainRM_DlMsgTitle = Properties.MainAPResource.DL_MSG_TITLE;
            _mainRM_BurnFailes = Properties.MainAPResource.BURN_FAILES;
            _mainRM_BurnStatusNg = Properties.MainAPResource.BURN_STATUS_NG;

            ChageDesigner();

            // The first entry is read without a check, so downloadFiles must hold at least one
            // item.
            lblDownloadFileName.Text = downloadFiles[0].ToString();
            lbldispDownloadCount.Text = "0/" + downloadFiles.Count.ToString();
            lblMaxFile.Visible = false;
            this.Height = 368;
            btnDownloadCancel.Focus();

            // Cancellation support lets discFormatData_Update see CancellationPending, and
            // progress support allows its ReportProgress call.
            backgroundBurnWorker.WorkerSupportsCancellation = true;
            backgroundBurnWorker.WorkerReportsProgress = true;
            // DoWork runs on a pool thread. Completed and ProgressChanged are raised back on the
            // thread that started the worker, which is the UI thread here.
            backgroundBurnWorker.DoWork += new DoWorkEventHandler(backgroundBurnWorker_DoWork);
            backgroundBurnWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundBurnWorker_RunWorkerCompleted);
            backgroundBurnWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundBurnWorker_ProgressChanged);

            // Status and error events are enabled and subscribed once. The same client serves
            // every recorder of this kind and gets a new address and login before each Open.
            _evAPI = new UserEvAPI();
            _evAPI.DownloadStatusEnable = 1;
            _evAPI.ErrorEnable = 1;
            _evAPI.evDownloadStatus += new EventHandler<CALRIVEX.Lib.VIApi.DownloadStatus>(EvApiControl_DownloadStatusEvent);
            _evAPI.evError += new EventHandler<ErrorArgs>(EvApiControl_ErrorEvent);
        }
        #endregion

        #region パブリック メソッド
        /// <summary>
        /// ダウンロードを開始します
        /// </summary>
        /// <param name="chkViewer">Viewerを書き込むか</param>
        /// <param name="chkReservedSD">SD保存データを対象とするか</param>
        /// <param name="chkDvdBurn">CD/DVDに書き込むか</param>
        /// <param name="chkAudio">音声をダウンロードするか</param>
        /// <param name="downloadCamera">ダウンロード対象カメラ</param>
        public void DownloadStart(bool chkViewer, bool chkReservedSD, bool chkDvdBurn, bool chkAudio, DOWNLOADCAMERA[] downloadCamera)
        {
            // Stored for FileDownloadStart, which looks up the audio state by equipment and
            // channel.
            _downloadCamera = downloadCamera;

            // AfterDownloadSetting sets these four to null, so they are created again when the
            // form runs a second download.
            if (_burnData == null)
            {
                _burnData = new BurnData();
            }
            if (burnNDViewerBinList == null)
            {
                burnNDViewerBinList = new List<DirectoryItem>();
            }
            if (burnFileList == null)
            {
                burnFileList = new List<FileItem>();
            }
            if (burnImageFileName == null)
            {
                burnImageFileName = new List<string>();
            }
            // Restarts the ten-percent target that backgroundBurnWorker_ProgressChanged steps up.
            targetParcent = 10;

            _chkViewer = chkViewer;
            _chkReservedSD = chkReservedSD;
            _equipIdx = 0;
            _chkDvdBurn = chkDvdBurn;
            _chkAudio = chkAudio;

            // Only the first equipment is set up here. The others are started in turn by
            // DownloadNextEquipEvent or by the final events of the event interface.
            _equipmentId = _downloadEquipment[_equipIdx].EquipmentID;
            // Repeats the component choice of the single-equipment constructor, except that a
            // camera gets the plain SD download command here.
            _equipmentTypeName = EquipmentManager.Instance.GetInfo(_equipmentId, "Type", null);
            if (this._equipmentTypeName == "Recorder")
            {
                string commandType = COMMAND_TYPE_DOWNLOAD;
                if (ConstantManager.Instance.GetAsString("HSMode") == "1" || ConstantManager.Instance.GetAsInt(COMMAND_TYPE_HTTP_DOWNLOAD) != 0)
                {
                    if (EquipmentManager.Instance.IsQueryCommand(_equipmentId, COMMAND_TYPE_HTTP_DOWNLOAD, null))
                    {
                        commandType = COMMAND_TYPE_HTTP_DOWNLOAD;
                    }
                }
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(_equipmentId, commandType, null);
                if (commandInfo.CommandStatus == CommandStatus.NoError)
                {
                    _downLoadComponent = (IFtpDownload)commandInfo.Command;
                }
            }
            else
            {
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(_equipmentId, COMMAND_TYPE_CAMERA_SDDOWNLOAD, null);
                if (commandInfo.CommandStatus == CommandStatus.NoError)
                {
                    _ftpdownLoadComponent = (ICameraFtpDownload)commandInfo.Command;
                }
            }

            // Cleared before anything starts, so DownloadForm_Shown can tell whether
            // DownloadFinalEvent has already run.
            _downloadFinal = false;

            // Only names whose EquipmentID matches the current equipment are passed on, in their
            // order within _downloadFiles.
            _downloadFileList.Clear();
            for (int n = 0; n < _downloadFiles.Count; n++)
            {
                if (_downloadFiles[n].EquipmentID == _equipmentId)
                {
                    _downloadFileList.Add(_downloadFiles[n].FileName);
                }
            }

            // Equipment with an FTP download component is a recorder; any other entry is treated
            // as a camera.
            if (_downloadEquipment[_equipIdx].ftpDownload != null)
            {
                // This model goes through the event interface instead of its FTP component. Its
                // address, HTTP port and login are copied into the client before
                // StartDownloadFiles opens it.
                if (EquipmentManager.Instance.GetInfo(_equipmentId, "DispCatalogName1", null) == "WV-ASR500")
                {
                    EquipmentInfo info = new EquipmentInfo();
                    EquipmentModel model;
                    // The model is read before the info object is disposed, and its values are
                    // copied into the client.
                    info.GetEquipmentInfo(_equipmentId, out model);
                    info.Dispose();
                    _evAPI.IPAddr = model.IPAddress;
                    // The HTTP port is cast to UInt16, the type of the client's Port.
                    _evAPI.Port = (UInt16)model.HttpPortNo;
                    _evAPI.UserName = model.EquipmentLoginId;
                    _evAPI.Password = model.EquipmentLoginPass;
                    // Returns at once. The rest of this recorder runs through the client's events
                    // and DownloadNextFile.
                    StartDownloadFiles(_downloadFileList, _path, _chkViewer, _chkReservedSD);
                    return;
                }

                // The FTP component reports each file through DownloadEvent and the end through
                // its final event.
                _downloadEquipment[_equipIdx].ftpDownload.StartDownloadFiles(_downloadFileList, _path, _chkViewer, _chkReservedSD, _chkAudio);
                return;
            }

            // Cameras are started with both flags false and a null last argument, whatever the
            // viewer and SD choices were. They report through CameraDownloadEvent.
            _downloadEquipment[_equipIdx].cameraFtpDownload.StartFTPDownload(_downloadFileList, _path, false, false, null);
        }
        #endregion

		#region イベント ハンドラ

        /// <summary>
        /// プログレスバーを進めます
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">引数情報等</param>
        private void DownloadProgressTimer_Tick(object sender, EventArgs e)
        {
            // The bar just loops from 0 to Maximum as a busy indicator; it does not reflect real
            // progress.
            DownloadProgressBar.Value = _suitabilityCounter;
            _suitabilityCounter++;
            // Reaching the maximum resets both the counter and the bar. With the 1000 ms interval
            // and a maximum of 50, one sweep takes about 51 seconds, because 0 is shown on two
            // ticks in a row.
            if (DownloadProgressBar.Value == DownloadProgressBar.Maximum)
            {
                _suitabilityCounter = 0;
                DownloadProgressBar.Value = 0;
            }
        }

        /// <summary>
        /// ダウンロード対象外としたファイルを飛ばして次へ進みます
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">引数情報等</param>
        private void DownloadSkipTimer_Tick(object sender, EventArgs e)
        {
            // Disabled first, so each skip fires this handler only once.
            DownloadSkipTimer.Enabled = false;

            // A skipped clip is listed as cancelled, and the sequence then moves on exactly as it
            // does after a finished download.
            this._ASR500_DL_Status = DownloadStatus.DownloadCancel;
            // The total passed is the clip count of the current recorder.
            DownloadEvent(null, new DownloadEventArgs(this._outPutFileName, this._ASR500_DL_Status, this._downloadFileName.Length));

            // The next clip of the same recorder is requested at once from this tick.
            this._ASR500_DL_Count++;
            if (this._ASR500_DL_Count < this._downloadFileName.Length)
            {
                this.FileDownloadStart();
                return;
            }

            // The last equipment in the list ends the whole download; any other hands over to the
            // next equipment.
            if (this._downloadEquipment.Length <= this._equipIdx + 1)
            {
                DownloadFinalEvent(null, new DownloadFinalEventArgs(ViewerCopyResult.NORMAL));
                return;
            }
            DownloadNextEquipEvent(null, new DownloadFinalEventArgs(ViewerCopyResult.NORMAL));
        }

        /// <summary>
        /// フォーム初回表示時の処理
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">引数情報等</param>
        private void DownloadForm_Shown(object sender, EventArgs e)
        {
            // The progress animation is not started if the download already failed to start or
            // finished before the form was shown.
            if (_downloadStatus != DownloadStatus.DownloadStartErr && !_downloadFinal)
            {
                DownloadProgressTimer.Enabled = true;
            }
            // The range is set here, after the timer is enabled. The first tick comes one interval
            // later, so it already uses this range.
            DownloadProgressBar.Maximum = 50;
            DownloadProgressBar.Minimum = 0;
        }

        private void btnDownloadOK_Click(object sender, EventArgs e)
        {
            // After the end, Cancel is hidden, so DownloadForm_FormClosing closes without asking.
            Close();
        }

        private void DownloadForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A running burn blocks every close that goes through this handler. ForcedClose
            // detaches the handler first.
            if (FlagMediaBurning == true)
            {
                MessageBox.Show(Properties.MainAPResource.MF_MSG_CANNOT_ENDED, Properties.MainAPResource.DL_MSG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0);
                e.Cancel = true;
                return;
            }

            // Asks for confirmation only when the form has focus and the user did not already
            // confirm with Cancel. Without focus, for example when a parent closes it, the
            // download is stopped without asking.
            if (this.ContainsFocus == true)
            {
                if (btnDownloadCancel.Visible == true && _flagClosing == false)
                {
                    // OK confirms the close and stops the current component, and any other choice
                    // keeps the form open.
                    e.Cancel = MessageBox.Show(Properties.MainAPResource.DL_MSG_CANCEL, Properties.MainAPResource.DL_MSG_TITLE, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, 0) != System.Windows.Forms.DialogResult.OK;
                    if (e.Cancel == false)
                    {
                        if (this._equipmentTypeName == "Recorder")
                        {
                            _downLoadComponent.StopDownloadFiles();
                        }
                        else
                        {
                            _ftpdownLoadComponent.StopFTPDownload();
                        }
                    }
                }
            }
            else
            {
                // ダウンロード中止
                if (this._equipmentTypeName == "Recorder")
                {
                    _downLoadComponent.StopDownloadFiles();
                }
                else
                {
                    _ftpdownLoadComponent.StopFTPDownload();
                }
            }

            // イベント解除
            if (this._equipmentTypeName == "Recorder")
            {
                // The detaching below runs whether or not the close was cancelled above.
                this._downLoadComponent.DownloadEvent -= this.DownloadEvent;
                this._downLoadComponent.DownloadFinalEvent -= this.DownloadFinalEvent;
            }
            else
            {
                this._ftpdownLoadComponent.DownloadEvent -= this.CameraDownloadEvent;
                this._ftpdownLoadComponent.DownloadFinalEvent -= this.DownloadFinalEvent;
            }
            // Per-equipment handlers are removed for all entries; the last entry is bound to the
            // final event, the others to the next-equipment event.
            if (this._downloadEquipment != null)
            {
                for (int i = 0; i < this._downloadEquipment.Length; i++)
                {
                    if (this._downloadEquipment[i].ftpDownload != null)
                    {
                        this._downloadEquipment[i].ftpDownload.DownloadEvent -= this.DownloadEvent;

                        if (i < this._downloadEquipment.Length - 1)
                        {
                            this._downloadEquipment[i].ftpDownload.DownloadFinalEvent -= this.DownloadNextEquipEvent;
                        }
                        else
                        {
                            this._downloadEquipment[i].ftpDownload.DownloadFinalEvent -= this.DownloadFinalEvent;
                        }
                    }
                    else
                    {
                        this._downloadEquipment[i].cameraFtpDownload.DownloadEvent -= this.CameraDownloadEvent;
                        this._downloadEquipment[i].cameraFtpDownload.DownloadFinalEvent -= this.DownloadFinalEvent;
                    }
                }
            }

            // Only a close that goes ahead shuts the client. Setting _flagClosing here also stops
            // the chain if a status event still arrives.
            if (!e.Cancel && _evAPI != null)
            {
                _flagClosing = true;
                _evAPI.evDownloadStatus -= EvApiControl_DownloadStatusEvent;
                _evAPI.evError -= EvApiControl_ErrorEvent;
                _evAPI.Close();
            }
        }

        private void btnDownloadCancel_Click(object sender, EventArgs e)
        {
            // Here the default button is Cancel (Button2), while the prompt in
            // DownloadForm_FormClosing defaults to OK.
            if (MessageBox.Show(Properties.MainAPResource.DL_MSG_CANCEL, Properties.MainAPResource.MF_MSG_CONFIRMATION_TITLE, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, 0) == System.Windows.Forms.DialogResult.OK)
            {
                if (this._equipmentTypeName == "Recorder")
                {
                    _downLoadComponent.StopDownloadFiles();
                }
                else
                {
                    _ftpdownLoadComponent.StopFTPDownload();
                }

                // Set before Close, so DownloadForm_FormClosing does not ask a second time and the
                // event-interface chain stops.
                _flagClosing = true;

                this.Close();
            }
        }

        /// <summary>
        /// ファームS2否の確認メソッド<br />
        /// </summary>
        /// <returns>true：S2有り　false：S2無し</returns>
        /// <remark>Farmカメラを検索</remark>
        private bool checkFarmS2Amba()
        {
            // Reads the camera list of _equipmentId and passes the first camera's catalog name and
            // firmware version to CheckS2AmbaFunction. A missing command, a failed list or an
            // empty list gives false.
            CommandInfo commandInfo = null;

            bool result = false;

            string productNumber = "";
            string firmVersion = "";

            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commandInfo);

            if (commandInfo != null && commandInfo.CommandStatus == CommandStatus.NoError)
            {
                ICameraInfo cameraInfo = (ICameraInfo)commandInfo.Command;

                Collection<Logic.DataModel.OperationDataModel.CameraModel> cameraModelList = new Collection<Logic.DataModel.OperationDataModel.CameraModel>();

                // A return of 0 from GetCameraList is treated as success.
                if (cameraInfo.GetCameraList(_equipmentId, out cameraModelList) == 0)
                {
                    foreach (Logic.DataModel.OperationDataModel.CameraModel cameraModel in cameraModelList)
                    {
                        productNumber = cameraModel.DispCatalogName;        // 型番
                        firmVersion = cameraModel.VersionNo;                // バージョン

                        // Only the first camera in the list is checked; the loop always exits
                        // after one item.
                        if (!CapabilityInfoCommon.CheckS2AmbaFunction(productNumber, firmVersion))
                        {
                            break;
                        }

                        result = true;                                      // S2有り
                        break;
                    }
                }
            }

            // The log line carries the last values read, which stay empty when no camera was
            // listed.
            if (result == false)
            {
                APLog.Print("MainForm", APLog.LogLevel.Level3, "checkFarmS2Amba() Not S2/Ambarella. " + productNumber + ", Version = " + firmVersion);
            }

            return result;
        }

        /// <summary>
        /// SDログ形式対応確認メソッド<br />
        /// </summary>
        /// <returns>true：対応　false：非対応</returns>
        private bool checkTypeBForm()
        {
            // Same lookup as checkFarmS2Amba, but the first camera passes when CheckSDLogForm
            // returns any value other than 0.
            CommandInfo commandInfo = null;

            bool result = false;

            string productNumber = "";
            string firmVersion = "";

            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commandInfo);

            if (commandInfo != null && commandInfo.CommandStatus == CommandStatus.NoError)
            {
                ICameraInfo cameraInfo = (ICameraInfo)commandInfo.Command;

                Collection<Logic.DataModel.OperationDataModel.CameraModel> cameraModelList = new Collection<Logic.DataModel.OperationDataModel.CameraModel>();

                if (cameraInfo.GetCameraList(_equipmentId, out cameraModelList) == 0)
                {
                    foreach (Logic.DataModel.OperationDataModel.CameraModel cameraModel in cameraModelList)
                    {
                        productNumber = cameraModel.DispCatalogName;        // 型番
                        firmVersion = cameraModel.VersionNo;                // バージョン

                        // 対応しているかのチェック
                        if (CapabilityInfoCommon.CheckSDLogForm(productNumber, firmVersion) == 0)
                        {
                            break;
                        }

                        result = true;
                        break;
                    }
                }
            }

            if (result == false)
            {
                APLog.Print("MainForm", APLog.LogLevel.Level3, "checkSDPlayCurrentArea() Didn't SD Play. " + productNumber + ", Version = " + firmVersion);
            }

            return result;
        }
        #endregion

        #region プライベート メソッド
		
		/// <summary>
        /// ダウンロード状況を受け取り、一覧に反映します
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">ダウンロード状況</param>
        public void DownloadEvent(object sender, DownloadEventArgs e)
        {
            // The first event resets the counter. A file total of 5000 or more shows the
            // maximum-files notice.
            if (lvwDownloadList.Items.Count == 0)
            {
                lbldispDownloadCount.Text = "0" + "/" + _downloadFiles.Count.ToString();

                if (e.FileMax >= 5000)
                {
                    lblMaxFile.Text = Properties.MainAPResource.DL_ETC_TEXT_MAXFILE;
                }
            }

            // Kept for DownloadForm_Shown. Each new event overwrites it.
            _downloadStatus = e.ResultDownloadFilesStatus;

            // Column 0 holds the file name and column 1 the status text.
            string[] setListItem = new String[2];

            switch (e.ResultDownloadFilesStatus)
            {
                // A start only updates the file-name label. No row is added until the file ends.
                case DownloadStatus.DownloadStart:
                    {
                        this.lblDownloadFileName.Text = e.ResultDownloadFilesName;
                        break;
                    }

                case DownloadStatus.DownloadErr:
                    {
                        this.lblDownloadFileName.Text = e.ResultDownloadFilesName;

                        // リストにセットする文字を作成
                        setListItem[0] = e.ResultDownloadFilesName;
                        setListItem[1] = Properties.MainAPResource.MF_ETC_DOWNLOADSTATUS_NG;

                        // リストにダウンロード一覧をセット
                        lvwDownloadList.Items.Add(new ListViewItem(setListItem));
                        // The counter shows the list rows over the total of all files, so errors,
                        // no-data and cancelled rows also move it forward.
                        lbldispDownloadCount.Text = this.lvwDownloadList.Items.Count.ToString() + "/" + _downloadFiles.Count.ToString();

                        break;
                    }

                // OK and Complete are shown the same, and both add the file to the burn list.
                case DownloadStatus.DownloadOK:
                case DownloadStatus.DownloadComplete:
                    {
                        // リストにセットする文字を作成
                        setListItem[0] = e.ResultDownloadFilesName;
                        setListItem[1] = Properties.MainAPResource.MF_ETC_DOWNLOADSTATUS_OK;

                        // リストにダウンロード一覧をセット
                        lvwDownloadList.Items.Add(new ListViewItem(setListItem));
                        lbldispDownloadCount.Text = this.lvwDownloadList.Items.Count.ToString() + "/" + _downloadFiles.Count.ToString();

                        try
                        {
                            string filePath;
                            // A sub-folder is added to the burn path only for downloads that
                            // report one, such as the event-interface ones in multi-folder mode.
                            if (e.SubFolder != null)
                            {
                                filePath = _path + "/" + e.SubFolder + "/" + e.ResultDownloadFilesName;
                            }
                            else
                            {
                                filePath = _path + "/" + e.ResultDownloadFilesName;
                            }
                            // The path is joined with '/', which the multi-folder burn step splits
                            // on to find each file's folder.
                            FileItem fn = new FileItem(filePath);
                            burnFileList.Add(fn);

                            // The .n3r, .h3r and .avi counts decide which viewer goes onto the
                            // disc.
                            if (filePath.Substring(filePath.Length - 4).CompareTo(".n3r") == 0)
                            {
                                n3rFileCount++;
                            }
                            else if (filePath.Substring(filePath.Length - 4).CompareTo(".h3r") == 0)
                            {
                                h3rFileCount++;
                            }
                            else if (filePath.Substring(filePath.Length - 4).CompareTo(".avi") == 0)
                            {
                                aviFileCount++;
                            }
                            fn = null;
                        }
                        catch (Exception) { }

                        break;
                    }

                // No-data rows move the counter but are not burned.
                case DownloadStatus.DLNODATA:
                    {
                        // リストにセットする文字を作成
                        setListItem[0] = e.ResultDownloadFilesName;
                        setListItem[1] = Properties.MainAPResource.MF_ETC_DOWNLOADSTATUS_NODATA;

                        // リストにダウンロード一覧をセット
                        lvwDownloadList.Items.Add(new ListViewItem(setListItem));
                        lbldispDownloadCount.Text = this.lvwDownloadList.Items.Count.ToString() + "/" + _downloadFiles.Count.ToString();

                        break;
                    }

                case DownloadStatus.DownloadStartErr:
                    {
                        this.lblDownloadFileName.Text = e.ResultDownloadFilesName;

                        // リストにセットする文字を作成
                        setListItem[0] = e.ResultDownloadFilesName;
                        setListItem[1] = Properties.MainAPResource.MF_ETC_DOWNLOADSTATUS_NG;

                        // リストにダウンロード一覧をセット
                        lvwDownloadList.Items.Add(new ListViewItem(setListItem));
                        // A start error leaves the completed counter at 0 even though a row is
                        // added to the list.
                        lbldispDownloadCount.Text = "0" + "/" + _downloadFiles.Count.ToString();

                        break;
                    }

                // A declined or cancelled clip is listed with the search-result cancel text.
                case DownloadStatus.DownloadCancel:
                    {
                        this.lblDownloadFileName.Text = e.ResultDownloadFilesName;

                        // リストにセットする文字を作成
                        setListItem[0] = e.ResultDownloadFilesName;
                        setListItem[1] = Properties.MainAPResource.SF_SEARCHRESULT_STATUS_CANCEL;

                        // リストにダウンロード一覧をセット
                        lvwDownloadList.Items.Add(new ListViewItem(setListItem));
                        lbldispDownloadCount.Text = this.lvwDownloadList.Items.Count.ToString() + "/" + _downloadFiles.Count.ToString();
                        break;
                    }
            }
        }


        /// <summary>
        /// Camera counterpart of DownloadEvent. Rows and burn-list entries are built the same way,
        /// but most counters use the component's DownloadedNum, and the burn path has no
        /// sub-folder.
        /// </summary>
        public void CameraDownloadEvent(object sender, CameraDownloadEventArgs e)
        {
            if (lvwDownloadList.Items.Count == 0)
            {
                lbldispDownloadCount.Text = "0" + "/" + _downloadFiles.Count.ToString();

                if (e.FileMax >= 5000)
                {
                    lblMaxFile.Text = Properties.MainAPResource.DL_ETC_TEXT_MAXFILE;
                }
            }

            // 表示用リストにセットする文字を作成
            string[] setListItem = new String[2];

            switch (e.ResultDownloadFilesStatus)
            {
                case CameraDownloadStatus.DOWNLOADSTART:
                    {
                        this.lblDownloadFileName.Text = e.ResultDownloadFilesName;
                        break;
                    }
                // A camera no-data row has only the name column, and the counter is not updated.
                case CameraDownloadStatus.DLNODATA:
                    {
                        // リストにダウンロード一覧をセット
                        setListItem[0] = e.ResultDownloadFilesName;
                        lvwDownloadList.Items.Add(new ListViewItem(setListItem));
                        break;
                    }
                case CameraDownloadStatus.DOWNLOADERR:
                    {
                        // リストにダウンロード一覧をセットを作成(ダウンロード失敗としてリストに追加)
                        setListItem[0] = e.ResultDownloadFilesName;
                        setListItem[1] = Properties.MainAPResource.MF_ETC_DOWNLOADSTATUS_NG;
                        lvwDownloadList.Items.Add(new ListViewItem(setListItem));
                        // The camera component reports its own completed count, unlike the
                        // recorder path, which counts the rows in the list.
                        lbldispDownloadCount.Text = e.DownloadedNum.ToString() + "/" + _downloadFiles.Count.ToString();
                        break;
                    }

                case CameraDownloadStatus.DOWNLOADOK:
                case CameraDownloadStatus.DOWNLOADCOMPLETE:
                    {
                        // リストにダウンロード一覧をセットを作成
                        setListItem[0] = e.ResultDownloadFilesName;
                        setListItem[1] = Properties.MainAPResource.MF_ETC_DOWNLOADSTATUS_OK;
                        lvwDownloadList.Items.Add(new ListViewItem(setListItem));
                        lbldispDownloadCount.Text = e.DownloadedNum.ToString() + "/" + _downloadFiles.Count.ToString();

                        try
                        {
                            // Camera files are always taken from the top of the download folder.
                            string filePath = _path + "/" + e.ResultDownloadFilesName;
                            FileItem fn = new FileItem(filePath);
                            burnFileList.Add(fn);

                            if (filePath.Substring(filePath.Length - 4).CompareTo(".n3r") == 0)
                            {
                                n3rFileCount++;
                            }
                            else if (filePath.Substring(filePath.Length - 4).CompareTo(".h3r") == 0)
                            {
                                h3rFileCount++;
                            }
                            else if (filePath.Substring(filePath.Length - 4).CompareTo(".avi") == 0)
                            {
                                aviFileCount++;
                            }

                            fn = null;
                        }
                        catch (Exception) { }

                        break;
                    }

                // A missing file gets the no-data text and a counter based on the list rows,
                // unlike the other camera cases.
                case CameraDownloadStatus.DLNOExistence:
                    {
                        // リストにダウンロード一覧をセットを作成
                        setListItem[0] = e.ResultDownloadFilesName;
                        setListItem[1] = Properties.MainAPResource.MF_ETC_DOWNLOADSTATUS_NODATA;
                        lvwDownloadList.Items.Add(new ListViewItem(setListItem));
                        lbldispDownloadCount.Text = this.lvwDownloadList.Items.Count.ToString() + "/" + _downloadFiles.Count.ToString();
                        break;
                    }
                // These two notices add no row and leave the counter unchanged.
                case CameraDownloadStatus.SdCardShouldNotWorking:
                    {
                        MessageBox.Show("SD再生中の為ファイルをダウンロード出来ません。", "SD Download", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    }
                case CameraDownloadStatus.DLLOCKED:
                    {
                         MessageBox.Show("他でSDダウンロード中の為、ファイルをダウンロード出来ません。", "SD Download", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    }
            }
        }

        /// <summary>
        /// Exposes the equipment index to callers. DownloadNextEquipEvent also advances it.
        /// </summary>
        public int getEquipIdx()
        {
            return _equipIdx;
        }

        public void incEquipIdx()
        {
            _equipIdx++;
        }
		
        /// <summary>
        /// Moves to the next equipment. Past the end of the list, the whole download is finished.
        /// </summary>
        public void DownloadNextEquipEvent(object sender, DownloadFinalEventArgs e)
        {
            // Advanced before the bound check, so past the last entry the index equals the array
            // length and the whole run is finished.
            _equipIdx++;
            if (_equipIdx >= _downloadEquipment.Length)
            {
                DownloadFinalEvent(null, e);
                return;
            }

            // The component query repeats DownloadStart's choice, so cancel and close reach the
            // new equipment.
            _equipmentId = _downloadEquipment[_equipIdx].EquipmentID;
            _equipmentTypeName = EquipmentManager.Instance.GetInfo(_equipmentId, "Type", null);
            if (this._equipmentTypeName == "Recorder")
            {
                string commandType = COMMAND_TYPE_DOWNLOAD;
                if (ConstantManager.Instance.GetAsString("HSMode") == "1" || ConstantManager.Instance.GetAsInt(COMMAND_TYPE_HTTP_DOWNLOAD) != 0)
                {
                    if (EquipmentManager.Instance.IsQueryCommand(_equipmentId, COMMAND_TYPE_HTTP_DOWNLOAD, null))
                    {
                        commandType = COMMAND_TYPE_HTTP_DOWNLOAD;
                    }
                }
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(_equipmentId, commandType, null);
                if (commandInfo.CommandStatus == CommandStatus.NoError)
                {
                    _downLoadComponent = (IFtpDownload)commandInfo.Command;
                }
            }
            else
            {
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(_equipmentId, COMMAND_TYPE_CAMERA_SDDOWNLOAD, null);
                if (commandInfo.CommandStatus == CommandStatus.NoError)
                {
                    _ftpdownLoadComponent = (ICameraFtpDownload)commandInfo.Command;
                }
            }

            // The file list is rebuilt for the new equipment.
            _downloadFileList.Clear();
            for (int n = 0; n < _downloadFiles.Count; n++)
            {
                if (_downloadFiles[n].EquipmentID == _equipmentId)
                {
                    _downloadFileList.Add(_downloadFiles[n].FileName);
                }
            }

            // That recorder model is downloaded through the event interface instead of FTP, using
            // the address, HTTP port and login stored for it.
            if (EquipmentManager.Instance.GetInfo(_equipmentId, "DispCatalogName1", null) == "WV-ASR500")
            {
                EquipmentInfo info = new EquipmentInfo();
                EquipmentModel model;
                info.GetEquipmentInfo(_equipmentId, out model);
                info.Dispose();
                _evAPI.IPAddr = model.IPAddress;
                _evAPI.Port = (UInt16)model.HttpPortNo;
                _evAPI.UserName = model.EquipmentLoginId;
                _evAPI.Password = model.EquipmentLoginPass;
                StartDownloadFiles(_downloadFileList, _path, _chkViewer, _chkReservedSD);
            }
            else if (this._downloadEquipment[this._equipIdx].ftpDownload != null)
            {
                // The viewer, SD and audio choices given to DownloadStart apply to every recorder
                // in the run.
                this._downloadEquipment[this._equipIdx].ftpDownload.StartDownloadFiles(_downloadFileList, _path, _chkViewer, _chkReservedSD, _chkAudio);
            }
            else
            {
                // A camera is started as in DownloadStart.
                this._downloadEquipment[this._equipIdx].cameraFtpDownload.StartFTPDownload(_downloadFileList, _path, false, false, null);
            }
        }

        /// <summary>
        /// ダウンロード終了時の処理
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">引数情報等</param>
        public void DownloadFinalEvent(object sender, DownloadFinalEventArgs e)
        {
            // Fills the bar and stops the busy animation before any burn step starts.
            DownloadProgressBar.Value = DownloadProgressBar.Maximum;             // プログレスバーを最大まで引き伸ばし
            DownloadProgressTimer.Enabled = false;                               // タイマーの停止
            // Read by DownloadForm_Shown, which then leaves the animation off.
            _downloadFinal = true;

            // The burn lists are null after AfterDownloadSetting, which is why this check is
            // needed before counting.
            if (burnFileList != null)
            {
                if (burnFileList.Count > 0)
                {
                    // A burn is attempted whenever any file downloaded. The CD/DVD option is
                    // checked inside ExecuteBurnCDDVD, so drive detection runs even when burning
                    // is off.
                    this.ExecuteBurnCDDVD();
                }
                else
                {
                    // With no downloaded file there is no drive search, and the form goes straight
                    // to its finished state.
                    this.AfterDownloadSetting();
                }
            }
            else
            {
                this.AfterDownloadSetting();
            }

            // A NO_SPACE result shows its warning after the burn step has been started or skipped.
            if (e != null)
            {
                if (e.ViewerCopyResult == ViewerCopyResult.NO_SPACE)
                {
                    MessageBox.Show(Properties.MainAPResource.DL_MSG_VIEWER_COPY, Properties.MainAPResource.DL_MSG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                }
            }
        }
		
        #endregion

        #region プライベート メソッド(AfterDownloadSetting)
        /// <summary>
        /// DL(Burn処理含む)終了後の設定を行います。
        /// </summary>
        private void AfterDownloadSetting()
        {
            // Hiding Cancel and showing OK is what FlagdownloadEnd reports as "download finished".
            this.btnDownloadCancel.Visible = false;
            this.btnDownloadOK.Visible = true;

            #region DVD-R書き込み用
            // These are set to null so the burn state is released; DownloadStart creates them
            // again if the form is reused.
            _burnData = null;
            #endregion

            #region CD/DVD書き込みファイル用
            burnFileList = null;
            #endregion

            #region CD/DVD書き込みディレクトリ用
            burnNDViewerBinList = null;
            #endregion

            #region 画像データファイル名管理用
            burnImageFileName = null;
            #endregion
        }
        #endregion

        #region プライベート メソッド(ExecuteBurnCDDVD)
        /// <summary>
        /// DVD焼き処理を実行を実行します。
        /// </summary>
        private void ExecuteBurnCDDVD()
        {
            // Viewer追加処理
            if (this._chkViewer)
            {
                #region N3Rファイルが存在する場合
                // Viewer files are added only when the viewer option is on and files of their type
                // were downloaded. The relative paths resolve against the process's current
                // directory.
                if (n3rFileCount > 0)
                {
                    try
                    {
                        // Each item is added right after it is created. An exception at any step
                        // skips the remaining items of this block and is ignored.
                        FileItem fn = new FileItem(Path.GetFullPath(@".\Viewer\ND_Viewer.exe"));
                        this.burnFileList.Add(fn);
                        fn = null;

                        // bin以下のファイル／フォルダはディレクトリとして追加する
                        DirectoryItem dr = new DirectoryItem(Path.GetFullPath(@".\Viewer\bin"));
                        // The bin folder goes into a separate list because CreateMediaFileSystem
                        // adds folders in their own pass after the viewer files.
                        this.burnNDViewerBinList.Add(dr);
                        dr = null;

                        FileItem manifest = new FileItem(Path.GetFullPath(@".\Viewer\ND_Viewer.exe.manifest"));
                        this.burnFileList.Add(manifest);
                        manifest = null;

                        FileItem autorun = new FileItem(Path.GetFullPath(@".\Viewer\autorun.inf"));
                        this.burnFileList.Add(autorun);
                        autorun = null;
                    }
                    catch (Exception) { }
                }
                #endregion

                #region H3Rファイルが存在する場合
                // The .h3r viewer is a single executable with no folder.
                if (h3rFileCount > 0)
                {
                    try
                    {
                        FileItem fn = new FileItem(Path.GetFullPath(@".\Viewer.exe"));
                        this.burnFileList.Add(fn);
                        fn = null;
                    }
                    catch (Exception) { }
                }
                #endregion
            }

            MsftDiscMaster2 discMaster = null;

            bool isFindRecorder = false;

            //最初に有効なディスクが存在する物理ドライブを検出する
            #region 物理ドライブ検出
            try
            {
                bool isEffectiveEnvironment = true;

                // Enumerating this object yields the unique IDs of the optical drives.
                discMaster = new MsftDiscMaster2Class();

                #region メディア検出
                // When IsSupportedEnvironment is false, the drive search is skipped and
                // isFindRecorder stays false.
                if (!discMaster.IsSupportedEnvironment)
                {
                    isEffectiveEnvironment = false;
                }

                if (discMaster != null && isEffectiveEnvironment)
                {
                    // The first drive holding supported media is used. A drive that throws shows a
                    // no-media warning and the search moves on to the next drive.
                    foreach (string uniqueRecorderId in discMaster)
                    {
                        MsftDiscRecorder2 discRecorder = new MsftDiscRecorder2Class();

                        try
                        {
                            discRecorder.InitializeDiscRecorder(uniqueRecorderId);

                            //有効なディスクの確認
                            if (this.checkMedia(discRecorder))
                            {
                                // Only the drive ID is kept. The worker opens its own recorder
                                // object from it, because every COM object of this search is
                                // released before the worker starts.
                                this._burnData.uniqueRecorderId = discRecorder.ActiveDiscRecorder;
                                isFindRecorder = true;
                                APLog.Print("DownloadForm", APLog.LogLevel.Level3, "ExecuteBurnCDDVD() 有効なディスクが存在しました。" + this._burnData.uniqueRecorderId);

                            }
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("DownloadForm", APLog.LogLevel.Level3, "ExecuteBurnCDDVD() 有効なディスクが見つかりませんでした。" + ex.ToString());

                            System.Windows.Forms.MessageBox.Show(Properties.MainAPResource.BURN_MEDIA_NOTHING, Properties.MainAPResource.DL_MSG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                        }
                        finally
                        {
                            if (discRecorder != null)
                            {
                                // Released in finally for each drive, so no recorder object
                                // outlives its loop step.
                                Marshal.ReleaseComObject(discRecorder);
                                discRecorder = null;
                            }
                        }

                        //有効なディスクが見つかったらループを抜ける
                        if (isFindRecorder)
                        {
                            break;
                        }
                    }
                }
                #endregion

            }
            catch (Exception)
            {
                // A failure while creating or enumerating the disc master also shows the no-media
                // warning.
                MessageBox.Show(Properties.MainAPResource.BURN_MEDIA_NOTHING, Properties.MainAPResource.DL_MSG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
            }
            finally
            {
                //リソースを解放する
                if (discMaster != null)
                {
                    Marshal.ReleaseComObject(discMaster);
                    discMaster = null;
                }
            }

            #endregion

            try
            {
                //CD/DVD書き込みする場合
                if (this._chkDvdBurn)
                {
                    // Cancel is disabled before the burn starts. Together with the hidden OK
                    // button, this makes FlagMediaBurning true, which blocks closing the form.
                    btnDownloadCancel.Enabled = false;
                    if (isFindRecorder)
                    {
                        APLog.Print("DownloadForm", APLog.LogLevel.Level3, "ExecuteBurnCDDVD() ディスク書き込み実行");
                        // The burn runs on a worker thread. Progress is sent back through
                        // ReportProgress, and the buttons are reset on completion.
                        backgroundBurnWorker.RunWorkerAsync(this._burnData);
                    }
                    else
                    {
                        // Without a drive, the form is put into its finished state first and then
                        // the warning is shown. The downloaded files stay on disk.
                        this.AfterDownloadSetting();

                        MessageBox.Show(Properties.MainAPResource.BURN_MEDIA_NOTHING, Properties.MainAPResource.DL_MSG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                    }
                }
                else
                {
                    this.AfterDownloadSetting();
                }
            }
            catch (Exception ex)
            {
                APLog.Print("DownloadForm", APLog.LogLevel.Level3, "ExecuteBurnCDDVD() ディスク書き込みに失敗しました。" + ex.ToString());

                // RunWorkerAsync throws when the worker is already busy. Such an exception is
                // logged and reported here.
                MessageBox.Show("Could not start burn to CD/DVD.", Properties.MainAPResource.DL_MSG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
            }
        }

        /// <summary>
        /// 有効なメディアの確認を行います
        /// </summary>
        /// <param name="discRecorder">物理ドライブのオブジェクトを格納する引数</param>
        /// <returns>true:有効なメディアが存在　false:有効なメディアなし</returns>
        private bool checkMedia(MsftDiscRecorder2 discRecorder)
        {
            // Creates a temporary data-format object only to ask whether the drive's current media
            // can be written. Any exception counts as no usable media, and the object is always
            // released.
            MsftDiscFormat2Data discdata = null;
            bool result = false;

            try
            {
                discdata = new MsftDiscFormat2DataClass();

                // 有効なメディアの確認を行う
                if (!discdata.IsCurrentMediaSupported(discRecorder))
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            catch (Exception)
            {
                result = false;
            }
            finally
            {
                if (discdata != null)
                {
                    Marshal.ReleaseComObject(discdata);
                    discdata = null;
                }
            }

            return result;
        }

        /// <summary>
        /// 静止画像を書き込む前に、そのファイルの有無を確認します
        /// </summary>
        /// <param name="srcFile">対象となる静止画像のPath</param>
        /// <returns></returns>
        private bool FileExists(string srcFile)
        {
            // Returns what File.Exists reports. File.Exists is false for a null or empty path and
            // for paths that cannot be read.
            if (!File.Exists(srcFile))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// DVD焼きを行います
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">引数情報等</param>
        private void backgroundBurnWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread with its own recorder object, built from the drive ID
            // found in ExecuteBurnCDDVD.
            MsftDiscRecorder2 discRecorder = null;
            MsftDiscFormat2Data mediaDataWriter = null;

            bool wasError = false;

            try
            {
                discRecorder = new MsftDiscRecorder2Class();
                BurnData burnData = (BurnData)e.Argument;
                // e.Argument is the same _burnData object that discFormatData_Update fills during
                // the write.
                discRecorder.InitializeDiscRecorder(burnData.uniqueRecorderId);

                mediaDataWriter = new MsftDiscFormat2DataClass();
                mediaDataWriter.Recorder = discRecorder;
                mediaDataWriter.ClientName = ClientName;
                // _closeMedia starts true, so by default the disc is closed after this session.
                mediaDataWriter.ForceMediaToBeClosed = this._closeMedia;

                // The verification level is never set in the code shown, so the field's default
                // value is used.
                IBurnVerification burnVerification = (IBurnVerification)mediaDataWriter;
                burnVerification.BurnVerificationLevel = this._verificationLevel;

                //当該メディアが追記できる状態かどうか確認する
                object[] multisessionInterfaces = null;
                // A disc with existing data is appended to as a new session; a blank disc gets no
                // multisession interfaces.
                if (!mediaDataWriter.MediaHeuristicallyBlank)
                {
                    // MultisessionInterfaces lets the new image import the file system already on
                    // the disc.
                    multisessionInterfaces = mediaDataWriter.MultisessionInterfaces;
                }

                //データを書き込むストリームを作成する
                System.Runtime.InteropServices.ComTypes.IStream dataStream;
                // When the image cannot be built, e.Result is -1 and nothing is written.
                if (!this.CreateMediaFileSystem(discRecorder, multisessionInterfaces, out dataStream))
                {
                    APLog.Print("DownloadForm", APLog.LogLevel.Level3, "backgroundBurnWorker_DoWork() FileSystem作成に失敗しました。");

                    e.Result = -1;

                    MessageBox.Show(this._mainRM_BurnFailes, this._mainRM_DlMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                    return;
                }

                // The handler is attached only for the write call and removed afterwards, so
                // progress events come only from this burn.
                mediaDataWriter.Update += new Lorvolin.Bus.Asx.Logic.libimapi2.DiscFormat2Data_EventHandler(this.discFormatData_Update);

                //データを書き込む
                try
                {
                    // Write blocks until the burn ends and raises Update events while it runs.
                    mediaDataWriter.Write(dataStream);

                    e.Result = 0;
                }
                catch (System.Runtime.InteropServices.COMException ex)
                {
                    APLog.Print("DownloadForm", APLog.LogLevel.Level3, "backgroundBurnWorker_DoWork() WriteDataに失敗しました。" + ex.ToString());

                    // e.Result carries the COM error code. backgroundBurnWorker_RunWorkerCompleted
                    // does not read it.
                    e.Result = ex.ErrorCode;

                    MessageBox.Show(this._mainRM_BurnFailes, this._mainRM_DlMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                    wasError = true;
                }
                finally
                {
                    //ストリームを解放する
                    if (dataStream != null)
                    {
                        // The image stream is released whether or not Write succeeded.
                        Marshal.FinalReleaseComObject(dataStream);
                        dataStream = null;
                    }
                }

                // A new delegate for the same method and target removes the one added above,
                // because delegate equality compares target and method.
                mediaDataWriter.Update -= new Lorvolin.Bus.Asx.Logic.libimapi2.DiscFormat2Data_EventHandler(this.discFormatData_Update);

                //メディアイジェクトを行う
                if (this._ejectMedia)
                {
                    // This also runs after a write that failed with a COMException, because that
                    // failure is caught inside.
                    discRecorder.EjectMedia();
                }
            }
            catch (COMException ex)
            {
                APLog.Print("DownloadForm", APLog.LogLevel.Level3, "backgroundBurnWorker_DoWork() COMException" + ex.ToString());

                e.Result = ex.ErrorCode;

                // wasError stops a second failure message when the write failure was already shown
                // and a later step throws.
                if (wasError == false)
                {
                    MessageBox.Show(this._mainRM_BurnFailes, this._mainRM_DlMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                }
            }
            catch (Exception ex)
            {
                // Exceptions that are not COM exceptions leave e.Result unset.
                APLog.Print("DownloadForm", APLog.LogLevel.Level3, "backgroundBurnWorker_DoWork() Exception" + ex.ToString());

                if (wasError == false)
                {
                    MessageBox.Show(this._mainRM_BurnFailes, this._mainRM_DlMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                }
            }
            finally
            {
                if (discRecorder != null)
                {
                    // Both COM objects are released on every path through the method.
                    Marshal.ReleaseComObject(discRecorder);
                    discRecorder = null;
                }

                if (mediaDataWriter != null)
                {
                    Marshal.ReleaseComObject(mediaDataWriter);
                    mediaDataWriter = null;
                }
            }
        }

        /// <summary>
        /// DVD焼き終了後の処理を行います
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">引数情報等</param>
        private void backgroundBurnWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread whether the burn succeeded, failed or was cancelled, and does
            // not look at e.Result or e.Error. It may run after the COMPLETED progress step has
            // already called AfterDownloadSetting. That method only sets button visibility and
            // clears references.
            AfterDownloadSetting();
        }

        /// <summary>
        /// RunWorkerが行う処理中
        ///  </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">引数情報等</param>
        private void backgroundBurnWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // Runs on the UI thread for each ReportProgress call. The only caller passes 0 as
                // the percentage, so the data comes from e.UserState.
                int currentPercent = 0;

                //書き込みデータの取得
                BurnData burnData = (BurnData)e.UserState;

                string writeString = null;

                // For the PROGRESS task only the status text is read.
                if (burnData.task == BURN_MEDIA_TASK.BURN_MEDIA_TASK_PROGRESS)
                {
                    writeString = @burnData.statusMessage;
                }
                else if (burnData.task == BURN_MEDIA_TASK.BURN_MEDIA_TASK_FORMAT_MEDIA)
                {
                    IMAPI_FORMAT2_DATA_WRITE_ACTION curAction = burnData.currentAction;
                    switch (curAction)
                    {
                        // The preparation and verification actions leave currentPercent at 0.
                        case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_VALIDATING_MEDIA:
                        case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_FORMATTING_MEDIA:
                        case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_INITIALIZING_HARDWARE:
                        case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_CALIBRATING_POWER:
                        case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_VERIFYING:
                            break;
                        case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_WRITING_DATA:
                            {
                                // 進捗状況パーセンテージ
                                long currentWritesLbaCapacity = burnData.lastWrittenLba - burnData.startLba;
                                // Both values must be positive, which also keeps the division from
                                // dividing by zero.
                                if (currentWritesLbaCapacity > 0 && burnData.sectorCount > 0)
                                {
                                    // Percentage is the sectors written so far over the total. For
                                    // example, start 0, last written 4500 and 9000 sectors give
                                    // 50.
                                    currentPercent = (int)(100 * currentWritesLbaCapacity / burnData.sectorCount);
                                }
                                break;
                            }
                        case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_COMPLETED:
                            {
                                //書き込みが完了したので終了後の設定を行う
                                AfterDownloadSetting();
                                break;
                            }
                    }
                }

                // targetParcent steps up in tens, never above 100, each time the write reaches the
                // current target.
                if (currentPercent >= targetParcent)
                {
                    // For example, a write at 35 percent with the target at 30 moves the target to
                    // 40. It moves one step per event, even if the percent is further ahead.
                    targetParcent += 10;
                    if (targetParcent >= 100)
                    {
                        targetParcent = 100;
                    }
                }
            }
            catch (Exception ex)
            {
                APLog.Print("DownloadForm", APLog.LogLevel.Level3, "backgroundBurnWorker_ProgressChanged() Exception" + ex.ToString());
            }
        }

		#region ライブラリイベント
        /// <summary>
        /// DVD焼きへの割り込みを行います
        /// </summary>
        /// <param name="sender">ライブラリのオブジェクト</param>
        /// <param name="progress"></param>
        private void discFormatData_Update([System.Runtime.InteropServices.In] [MarshalAs(UnmanagedType.IDispatch)] object sender, [System.Runtime.InteropServices.In] [MarshalAs(UnmanagedType.IDispatch)] object progress)
        {
            // Called by IMAPI during Write. Copies the event data into the shared _burnData and
            // forwards it to ProgressChanged through ReportProgress.
            try
            {
                //中断フラグを変更ししている場合は、中断する
                if (backgroundBurnWorker.CancellationPending)
                {
                    ((IDiscFormat2Data)sender).CancelWrite();
                    // No progress is reported for the update in which cancellation is seen.
                    return;
                }

                //書き込みのデータの取得
                IDiscFormat2DataEventArgs discArgs = (IDiscFormat2DataEventArgs)progress;

                // Every update overwrites the one shared _burnData, which is also the object
                // passed to ReportProgress below.
                this._burnData.task = BURN_MEDIA_TASK.BURN_MEDIA_TASK_FORMAT_MEDIA;
                this._burnData.elapsedTime = discArgs.ElapsedTime;
                this._burnData.remainingTime = discArgs.RemainingTime;
                this._burnData.totalTime = discArgs.TotalTime;
                // Cast to the write-action enum that backgroundBurnWorker_ProgressChanged switches
                // on.
                this._burnData.currentAction = (IMAPI_FORMAT2_DATA_WRITE_ACTION)discArgs.CurrentAction;
                this._burnData.startLba = discArgs.StartLba;
                this._burnData.sectorCount = discArgs.SectorCount;
                this._burnData.lastReadLba = discArgs.LastReadLba;
                this._burnData.lastWrittenLba = discArgs.LastWrittenLba;
                this._burnData.totalSystemBuffer = discArgs.TotalSystemBuffer;
                this._burnData.usedSystemBuffer = discArgs.UsedSystemBuffer;
                this._burnData.freeSystemBuffer = discArgs.FreeSystemBuffer;

                //Private ReportProgressを呼び出して、BackgroundWorker.ProgressChangedイベントを発生させる
                backgroundBurnWorker.ReportProgress(0, this._burnData);
            }
            catch (Exception ex)
            {
                APLog.Print("DownloadForm", APLog.LogLevel.Level3, "discFormatData_Update() Exception" + ex.ToString());
            }
        }
        #endregion

        /// <summary>
        ///  データを書き込むストリームを作成します
        /// </summary>
        /// <param name="discRecorder">物理ドライブのオブジェクト</param>
        /// <param name="multisessionInterfaces"></param>
        /// <param name="dataStream">データを書き込むストリーム</param>
        /// <returns></returns>
        private bool CreateMediaFileSystem(IDiscRecorder2 discRecorder, object[] multisessionInterfaces, out System.Runtime.InteropServices.ComTypes.IStream dataStream)
        {
            // Builds the disc image and returns its stream through dataStream. Every failure path
            // sets dataStream to null and returns false, which the worker treats as a failed burn.
            MsftFileSystemImage fileSystemImage = null;

            try
            {
                // ChooseImageDefaults then sets the image limits and file systems for the media in
                // the given drive.
                fileSystemImage = new MsftFileSystemImageClass();

                //ファイルシステム設定を行う
                fileSystemImage.ChooseImageDefaults(discRecorder);

                //ISO9660とJolietのみファイル・ディレクトリを作成できるように設定を行う
                fileSystemImage.FileSystemsToCreate = FsiFileSystems.FsiFileSystemJoliet | FsiFileSystems.FsiFileSystemISO9660;

                // ボリューム名を書き込む時刻に設定
                DateTime dt = DateTime.Now;
                string strVolLabel = "ASM200";
                try
                {
                    // The volume name is the burn time, for example "20240701103000"; "ASM200" is
                    // kept only if formatting throws.
                    strVolLabel = dt.ToString("yyyyMMddHHmmss");
                }
                catch
                {
                    strVolLabel = "ASM200";
                }
                fileSystemImage.VolumeName = strVolLabel;

                //マルチセッションが有効な場合は、インポートを行う
                if (multisessionInterfaces != null)
                {
                    // Importing the previous session places the new files beside the old ones. The
                    // directory and file counts below then include the imported content.
                    fileSystemImage.MultisessionInterfaces = multisessionInterfaces;
                    fileSystemImage.ImportFileSystem();
                }

                // The counts are read after the import, so they show what the disc already holds.
                int dirCount = fileSystemImage.DirectoryCount;
                int fileCount = fileSystemImage.FileCount;

                // OSバージョン6.2の場合、既存データがあれば書き込まない
                if (System.Environment.OSVersion.Version.Major == 6 && System.Environment.OSVersion.Version.Minor == 2)
                {
                    // DirectoryCount counts the root, so a value of 1 means the disc has no
                    // folders.
                    if (dirCount > 1 || fileCount > 0)
                    {
                        dataStream = null;
                        return false;
                    }
                }

                // All files and folders are added directly under the image root.
                IFsiDirectoryItem rootItem = fileSystemImage.Root;

                // ND_Viewer文字列比較用
                int viewerPos1;
                int viewerPos2;
                int viewerPos3;
                int viewerPos4;
                // ND_Viewerディレクトリ書き込みフラグ
                this.NDViewerWriteReady = true;
                // Viewerディレクトリ書き込みフラグ
                this.HDViewerWriteReady = true;

                if (this._chkViewer)
                {
                    #region Viewerファイルをファイルシステムに追加する
                    // This pass walks the whole burn list but adds only viewer files. The
                    // downloaded files are handled in the next pass.
                    foreach (FileItem f in this.burnFileList)
                    {
                        // A pending cancel stops this loop, and the check after the file pass then
                        // returns false.
                        if (backgroundBurnWorker.CancellationPending) break;

                        // These fixed-length suffix checks assume each path is at least 23
                        // characters long; a shorter path throws and fails the whole image.
                        viewerPos1 = f.Path.Substring(f.Path.Length - 11).CompareTo(@"\Viewer.exe");                                   //**\Viewer.exe
                        viewerPos2 = f.Path.Substring(f.Path.Length - 14).CompareTo(@"\ND_Viewer.exe");                                //**\ND_Viewer.exe
                        viewerPos3 = f.Path.Substring(f.Path.Length - 12).CompareTo(@"\autorun.inf");                                  //**\autorun.inf
                        viewerPos4 = f.Path.Substring(f.Path.Length - 23).CompareTo(@"\ND_Viewer.exe.manifest");                       //**\ND_Viewer.exe.manifest

                        // Viewer.exeはH3Rファイルがある場合のみ書き込む
                        if ((viewerPos1 == 0 && this.h3rFileCount > 0))
                        {
                            // Viewer.exe is added only when .h3r files exist. A failure blocks
                            // every .h3r and .h3a file.
                            if (!f.AddToFileSystem(rootItem))
                            {
                                this.HDViewerWriteReady = false;
                            }
                        }
                        // ND_Viewer関連ファイルはN3Rファイルがある場合のみ書き込む
                        else if ((viewerPos2 == 0 || viewerPos3 == 0 || viewerPos4 == 0))
                        {
                            // The ND_Viewer files are added only when .n3r files exist; a failure
                            // here blocks every .n3r and .n3a file.
                            if (this.n3rFileCount > 0 && !f.AddToFileSystem(rootItem))
                            {
                                this.NDViewerWriteReady = false;
                            }
                        }
                    }
                    #endregion

                    #region ND_Viewerのbinフォルダをファイルシステムに追加する
                    // A failure to add the bin folder has the same effect as a failed viewer file.
                    foreach (DirectoryItem dr in this.burnNDViewerBinList)
                    {
                        if (backgroundBurnWorker.CancellationPending) break;

                        if (!dr.AddToFileSystem(rootItem))
                        {
                            this.NDViewerWriteReady = false;
                        }
                    }
                    #endregion
                }

                #region ファイルシステムにCD/DVDに書き込むファイルをセットする

                // Starts as null, so the first folder met is always added.
                string path = null;

                foreach (FileItem f in burnFileList)
                {
                    if (backgroundBurnWorker.CancellationPending) break;

                    string fileName = f.Path;
                    // The bare name after the last '/' is used to find the file's row in the list.
                    fileName = fileName.Substring(fileName.LastIndexOf("/") + 1);

                    // With multi-folder mode on, whole sub-folders are added instead of single
                    // files. Each new folder is added once, in list order, so files of one folder
                    // must be next to each other in the list or the folder is added twice.
                    if (ConstantManager.Instance.GetAsInt("MultiDownloadFolder") == 1)
                    {
                        string addPath = f.Path;
                        int addIdx = addPath.LastIndexOf("/");
                        // An index of 0 or -1, meaning no '/' or only a leading one, leaves the
                        // file off the disc.
                        if (addIdx > 0)
                        {
                            addPath = addPath.Substring(0, addIdx);
                            // Files saved directly in the download folder are not added at all in
                            // this mode.
                            if (!addPath.Equals(_path))
                            {
                                if (!addPath.Equals(path))
                                {
                                    try
                                    {
                                        // With true, the folder itself is added under the root,
                                        // not only its contents. An error is ignored, and those
                                        // files stay off the disc.
                                        rootItem.AddTree(addPath, true);
                                    }
                                    catch (Exception) { }
                                }
                                path = addPath;
                            }
                        }
                    }
                    else if (f.Path.Substring(f.Path.Length - 4).CompareTo(".n3r") == 0)
                    {
                        // ND_Viewer.exeが書き込みに正常でない場合はCD/DVD書き込みを行わない
                        if (this.NDViewerWriteReady)
                        {
                            //静止画像の書き込み
                            if (!f.AddToFileSystem(rootItem))
                            {
                                // A file that cannot be added is marked NG in the list. The row is
                                // matched on the bare file name, so the first row with that name
                                // is the one changed.
                                foreach (ListViewItem item in this.lvwDownloadList.Items)
                                {
                                    if (item.Text == fileName)
                                    {
                                        item.SubItems[1].Text = _mainRM_BurnStatusNg;
                                        break;
                                    }
                                }

                                continue;
                            }

                            // Recorded so that its audio file can be paired with it further down
                            // the list.
                            this.burnImageFileName.Add(f.Path);
                        }
                    }
                    else if (f.Path.Substring(f.Path.Length - 4).CompareTo(".n3a") == 0)
                    {
                        // ND_Viewer.exeが書き込みに正常でない場合はCD/DVD書き込みを行わない
                        if (this.NDViewerWriteReady)
                        {
                            // 音声と静止画像が一致するものなら書き込む
                            bool endFlag = false;
                            // An audio file is burned only if its picture file was added. The pair
                            // is found by swapping the last letter: "x.n3a" is matched with
                            // "x.n3r".
                            string viewerN3A = f.Path.Substring(0, f.Path.Length - 1) + "r";

                            // The picture must come before its audio file in burnFileList, because
                            // the match only looks at pictures already added.
                            foreach (string filename in burnImageFileName)
                            {
                                if (filename.CompareTo(viewerN3A) == 0)
                                {
                                    endFlag = true;
                                    break;
                                }
                            }

                            if (endFlag)
                            {
                                if (!f.AddToFileSystem(rootItem))
                                {
                                    foreach (ListViewItem item in this.lvwDownloadList.Items)
                                    {
                                        if (item.Text == fileName)
                                        {
                                            item.SubItems[1].Text = _mainRM_BurnStatusNg;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (f.Path.Substring(f.Path.Length - 4).CompareTo(".h3r") == 0)
                    {
                        // Viewer.exeが書き込みに正常でない場合はCD/DVD書き込みを行わない
                        if (this.HDViewerWriteReady)
                        {
                            //静止画像の書き込み
                            if (!f.AddToFileSystem(rootItem))
                            {
                                foreach (ListViewItem item in this.lvwDownloadList.Items)
                                {
                                    if (item.Text == fileName)
                                    {
                                        item.SubItems[1].Text = _mainRM_BurnStatusNg;
                                        break;
                                    }
                                }

                                continue;
                            }

                            this.burnImageFileName.Add(f.Path);
                        }
                    }
                    else if (f.Path.Substring(f.Path.Length - 4).CompareTo(".h3a") == 0)
                    {
                        // Viewer.exeが書き込みに正常でない場合はCD/DVD書き込みを行わない
                        if (this.HDViewerWriteReady)
                        {
                            // 音声と静止画像が一致するものなら書き込む
                            bool endFlag = false;
                            // Same pairing as for .n3a: "x.h3a" is matched with "x.h3r".
                            string viewerH3A = f.Path.Substring(0, f.Path.Length - 1) + "r";

                            foreach (string filename in burnImageFileName)
                            {
                                if (filename.CompareTo(viewerH3A) == 0)
                                {
                                    endFlag = true;
                                    break;
                                }
                            }

                            if (endFlag)
                            {
                                if (!f.AddToFileSystem(rootItem))
                                {
                                    foreach (ListViewItem item in this.lvwDownloadList.Items)
                                    {
                                        if (item.Text == fileName)
                                        {
                                            item.SubItems[1].Text = _mainRM_BurnStatusNg;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    else if (f.Path.Substring(f.Path.Length - 4).CompareTo(".avi") == 0)       // ASR-500対応のため追加
                    {
                        // Video files need no viewer flag and are added without one.
                        if (!f.AddToFileSystem(rootItem))
                        {
                            foreach (ListViewItem item in this.lvwDownloadList.Items)
                            {
                                if (item.Text == fileName)
                                {
                                    item.SubItems[1].Text = _mainRM_BurnStatusNg;
                                    break;
                                }
                            }

                            continue;
                        }

                        this.burnImageFileName.Add(f.Path);
                    }
                }

                // 書き込みが終わったので、空にしておく
                burnFileList.Clear();
                burnNDViewerBinList.Clear();
                burnImageFileName.Clear();
                this.NDViewerWriteReady = false;
                this.HDViewerWriteReady = false;
                #endregion

                // A cancel during assembly creates no image and returns false.
                if (backgroundBurnWorker.CancellationPending)
                {
                    dataStream = null;
                    return false;
                }

                //データを書き込むストリームを作成する
                dataStream = fileSystemImage.CreateResultImage().ImageStream;
            }
            catch (COMException ex)
            {
                // COM and other exceptions take the same path: they are logged, and the method
                // returns false with no stream.
                APLog.Print("DownloadForm", APLog.LogLevel.Level3, "CreateMediaFileSystem() Exception" + ex.ToString());

                dataStream = null;
                return false;
            }
            catch (Exception ex)
            {
                APLog.Print("DownloadForm", APLog.LogLevel.Level3, "CreateMediaFileSystem() Exception" + ex.ToString());

                dataStream = null;
                return false;
            }
            finally
            {
                if (fileSystemImage != null)
                {
                    // The image object is released on every path. The result stream is released
                    // separately by backgroundBurnWorker_DoWork after the write.
                    Marshal.ReleaseComObject(fileSystemImage);
                    fileSystemImage = null;
                }
            }

            return true;
        }
        #endregion

        #region ADDS-2205ASR500対応部 プライベート メソッド(ダウンロード開始)
        private delegate void FTPConnectionDelegate(string[] saveFileName, string[] downloadFileName, string path, bool viewerCheck);
        private delegate void AsyncDownloadEvent(DownloadEventArgs e);
        private delegate void AsyncDownloadFinalEvent(DownloadFinalEventArgs e);

        /// <summary>ダウンロード開始</summary>
        private void StartDownloadFiles(Collection<string> downloadFileNameList, string path, bool viewerCheck, bool sdCheck)
        {
            // Prepares the save paths and request names for one recorder of the event-interface
            // model and sends the first request. Later requests are chained by the client's
            // events.
            APLog.Print("Asr500", APLog.LogLevel.Level3, "DownloadComponent.StartDownloadFiles()");

            if ((downloadFileNameList == null) ||
                (string.IsNullOrEmpty(path) == true))
            {
                // A null list or an empty folder throws ArgumentNullException to the caller before
                // any array is built.
                throw new ArgumentNullException("StartDownloadFiles ParameterErr");
            }

            string FILE_DL_FILTERING = DownloadFiltering;       // 保存時にファイルにつけるフィルタリング文字

            // Both arrays have one slot per name and are filled at the same index, count.
            this._saveFileName = new string[downloadFileNameList.Count];
            this._downloadFileName = new string[downloadFileNameList.Count];

            // Amba形式のファイル名を作成
            int count = 0;
            string subFolder = null;
            // An empty list for this recorder moves straight on to the next equipment; the arrays
            // above are then of length zero.
            if (downloadFileNameList.Count == 0)
            {
                DownloadNextEquipEvent(null, new DownloadFinalEventArgs(ViewerCopyResult.NORMAL));
                return;
            }

            foreach (string filePath in downloadFileNameList)
            {
                // Amba形式のFileを作る
                // ファイル名のみにする
                string FileName = "";

                // Three LastIndexOf calls step back over three underscores, so FileName keeps only
                // the last three "_" fields, and everything before them is the per-device prefix
                // used as the sub-folder. If fewer underscores are present, baseFileIdx is -1 or 0
                // and the full name is used.
                int baseFileIdx = filePath.LastIndexOf("_");
                baseFileIdx = filePath.LastIndexOf("_", (baseFileIdx - 1));
                baseFileIdx = filePath.LastIndexOf("_", (baseFileIdx - 1));

                // For example, "cam_1_240701100000_0130.n3r" gives baseFileIdx at the underscore
                // after "cam", so FileName is "1_240701100000_0130.n3r" and the prefix is "cam".
                if (baseFileIdx > 0)
                {
                    FileName = filePath.Substring(baseFileIdx + 1);
                }
                else
                {
                    FileName = filePath;
                }

                // With multi-folder mode off, the original name is saved directly in the download
                // folder, with no suffix.
                if (ConstantManager.Instance.GetAsInt("MultiDownloadFolder") == 0)
                {
                    this._saveFileName[count] = path + "\\" + filePath;
                }
                else
                {
                    if (baseFileIdx > 0)
                    {
                        subFolder = filePath.Substring(0, baseFileIdx);
                    }
                    else
                    {
                        // With no prefix in the name, the recorder's IP address is used as the
                        // sub-folder.
                        subFolder = this._evAPI.IPAddr;
                    }
                    // The sub-folder is created up front so that the client can save into it.
                    if (Directory.Exists(path + "/" + subFolder) == false)
                    {
                        Directory.CreateDirectory(path + "/" + subFolder);
                    }
                    // "_00_00" is inserted before the extension, so "1_240701100000_0130.n3r" is
                    // saved as "1_240701100000_0130_00_00.n3r".
                    this._saveFileName[count] = path + "\\" + subFolder + "\\" + FileName.Insert(FileName.LastIndexOf("."), FILE_DL_FILTERING);
                }
                // The request name always carries the suffix, in either mode. FileDownloadStart
                // reads the channel and times from it.
                this._downloadFileName[count] = FileName.Insert(FileName.LastIndexOf("."), FILE_DL_FILTERING);

                count++;
            }

            this._ASR500_DL_Status = DownloadStatus.DownloadStart;
            this._ASR500_DL_Count = 0;

            // Open returning 0 means success; on any other result every file of this recorder is
            // reported as DownloadErr and the next equipment is started.
            if (this._evAPI.Open() == 0 )
            {
                // If the user has already chosen to close, no first request is sent after opening.
                if (_flagClosing)
                {
                    return;
                }

                // The sub-folder of the last name processed is attached to every status row of
                // this recorder.
                this._subFolder = subFolder;
                this.FileDownloadStart();
            }
            else
            {
                // Each original name is reported as DownloadErr, so the counter moves forward by
                // the recorder's whole clip count.
                for (int i = 0; i < this._downloadFileName.Length; i++)
                {
                    this._ASR500_DL_Status = DownloadStatus.DownloadErr;
                    DownloadEvent(null, new DownloadEventArgs(downloadFileNameList[i], this._ASR500_DL_Status, this._downloadFileName.Length));
                }
                // Called even for the last recorder. DownloadNextEquipEvent then runs
                // DownloadFinalEvent itself once the index passes the end.
                DownloadNextEquipEvent(null, new DownloadFinalEventArgs(ViewerCopyResult.NORMAL));
            }
        }

        private TimeZoneInfo getEquipmentTimeZoneInfo(int equipmentID)
        {
            // Used when the model cannot be read or no index matches.
            TimeZoneInfo tz = TimeZoneInfo.Local;

            EquipmentModel currentModel = getEquipmentModelInfo(equipmentID);
            if (currentModel != null)
            {
                // The recorder's TimeZone value is looked up by RegistIdx in timeZoneInfos; when
                // nothing matches or the model cannot be read, the local zone is used.
                for (int i = 0; i < this.timeZoneInfos.Length; i++)
                {
                    if (this.timeZoneInfos[i].RegistIdx == currentModel.TimeZone)
                    {
                        // FindSystemTimeZoneById throws if the Windows zone ID is not on this PC;
                        // that exception reaches the catch in FileDownloadStart.
                        tz = TimeZoneInfo.FindSystemTimeZoneById(this.timeZoneInfos[i].TimeZoneID);
                        break;
                    }
                }
            }

            return tz;
        }

        private EquipmentModel getEquipmentModelInfo(int equipmentID)
        {
            CommandInfo commandInfo;
            // Queried on every call, so nothing is cached between clips.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out commandInfo);
            EquipmentModel equipmentModel;

            if ((commandInfo != null) &&
                (commandInfo.CommandStatus == CommandStatus.NoError) &&
                (((IEquipmentInfo)commandInfo.Command).GetEquipmentInfo(equipmentID, out equipmentModel) == 0))
            {
                return equipmentModel;
            }
            else
            {
                // Returns null when the command is unavailable or the lookup does not return 0.
                return null;
            }
        }

        private void FileDownloadStart()
        {
            // Requests one clip. It parses the channel, start time and length from the request
            // name, applies the camera's audio answer, converts the start and end to UTC text and
            // calls Download. The result arrives through the client's status or error event.
            try
            {
                #region 変数初期化
                // The name shown in the list is the save name without its folder, with its
                // extension replaced by ".avi". For example "...\\1_240701100000_0130_00_00.n3r"
                // is shown as "1_240701100000_0130_00_00.avi".
                this._outPutFileName = this._saveFileName[this._ASR500_DL_Count].Substring(this._saveFileName[this._ASR500_DL_Count].LastIndexOf(@"\") + 1, this._saveFileName[this._ASR500_DL_Count].LastIndexOf(".") - (this._saveFileName[this._ASR500_DL_Count].LastIndexOf(@"\") + 1)) + ".avi";

                APLog.Print("Asr500", APLog.LogLevel.Level3, "DownloadComponent.FtpDownloadThread() ダウンロード開始：" + this._outPutFileName);

                UInt32 mask = 0x80000104;

                UInt32 cameraCH = 0;

                // The request name has no sub-folder prefix, so it starts with the channel digits.
                string downloadFileName = this._downloadFileName[this._ASR500_DL_Count];

                int index = downloadFileName.IndexOf("_");
                // The filename is expected to begin "<channel>_<yyMMddHHmmss>_<HHmm>...": channel
                // 3 becomes 0-based channel 2 for the event interface. A name that does not fit
                // this layout throws, and the catch reports it as DownloadStartErr.
                cameraCH = (UInt32)Int32.Parse(downloadFileName.Substring(0, index)) - 1;
                // For "3_240701100000_0130_00_00.n3r" these fields read 24, 07, 01, 10, 00 and 00,
                // which become 2024/07/01 10:00:00.
                string strYear = downloadFileName.Substring(index + 1, 2);
                string strMonth = downloadFileName.Substring(index + 3, 2);
                string strDay = downloadFileName.Substring(index + 5, 2);
                string strHour = downloadFileName.Substring(index + 7, 2);
                string strMinute = downloadFileName.Substring(index + 9, 2);
                string strSecond = downloadFileName.Substring(index + 11, 2);
                // Two-digit years are taken as 20xx, so "24" becomes 2024.
                DateTime dtDLStart = new DateTime(Int32.Parse("20" + strYear), Int32.Parse(strMonth), Int32.Parse(strDay), Int32.Parse(strHour), Int32.Parse(strMinute), Int32.Parse(strSecond));

                // The next underscore starts the HHmm length field read below.
                index = downloadFileName.IndexOf("_", (index + 1));
                string strLengthHour = downloadFileName.Substring(index + 1, 2);
                string strLengthMinute = downloadFileName.Substring(index + 3, 2);
                TimeSpan tsDLLength = new TimeSpan(0, Int32.Parse(strLengthHour), Int32.Parse(strLengthMinute));

                bool audioErr = false;
                bool ckResult = false;
                int deviceCounter = 0;
                // If no camera entry matches, deviceCounter ends equal to the array length.
                for (deviceCounter = 0; deviceCounter < this._downloadCamera.Length; deviceCounter++)
                {
                    // Camera entries use 1-based channels, so the comparison uses cameraCH + 1.
                    if (this._downloadCamera[deviceCounter].EquipmentID == this._equipmentId && this._downloadCamera[deviceCounter].CameraCH == cameraCH + 1)
                    {
                        audioErr = this._downloadCamera[deviceCounter].ASR500AudioError;
                        ckResult = true;
                        break;
                    }
                }

                // A camera with no entry is treated as having no audio.
                if (!ckResult)     // ダウンロード対象カメラの情報がない場合
                {
                    audioErr = true;     // 音声なしに設定
                }

                // The question is asked only for a listed camera. An unlisted one is requested
                // without audio and without a question.
                if (audioErr && ckResult)   // 7.5ASM200対応
                {
                    // CheckState holds the user's answer per camera: 0 means not yet asked, 1
                    // means accepted without audio, 2 means declined. Each camera is asked only
                    // once, and later clips follow the stored answer.
                    if (this._downloadCamera[deviceCounter].CheckState == 0)
                    {
                        // The progress timer is paused while the modal question is open, so the
                        // bar does not keep moving in the background.
                        this.DownloadProgressTimer.Enabled = false;                               // タイマーの停止

                        DialogResult result = MessageBox.Show(Properties.MainAPResource.MF_MSG_AUDIO_EXCLUSION, Properties.MainAPResource.MF_MSG_CONFIRMATION_TITLE, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 0);

                        this.DownloadProgressTimer.Enabled = true;                                // タイマーの再開

                        if (result == DialogResult.Cancel)
                        {
                            this._downloadCamera[deviceCounter].CheckState = 2;
                            // Skipping goes through a 500 ms timer rather than straight to the
                            // next file; the next step then runs from a timer tick instead of
                            // inside this call.
                            this.DownloadSkipTimer.Enabled = true;
                            return;
                        }

                        // Accepting stores 1, and this clip and later ones from the camera are
                        // requested without audio.
                        this._downloadCamera[deviceCounter].CheckState = 1;
                    }
                    else if (this._downloadCamera[deviceCounter].CheckState == 2)
                    {
                        this._downloadCamera[deviceCounter].CheckState = 2;
                        this.DownloadSkipTimer.Enabled = true;
                        return;
                    }
                }

                TimeSpan tsDLEnd = new TimeSpan(0, Int32.Parse(strLengthHour), Int32.Parse(strLengthMinute));

                // The recorder's zone comes from its stored TimeZone index. The PC's zone is used
                // only for the second daylight check.
                TimeZoneInfo selEquipTZ = getEquipmentTimeZoneInfo(this._equipmentId);
                TimeZoneInfo localTZ = TimeZoneInfo.Local;      // Local

                DateTime startDateEquip = new DateTime(dtDLStart.Year, dtDLStart.Month, dtDLStart.Day, dtDLStart.Hour, dtDLStart.Minute, dtDLStart.Second, dtDLStart.Millisecond);
                // Converts the recorder-local start into this PC's local time using only base
                // offsets; it is used only for the daylight check on ckDayLight2, not for the
                // request times.
                DateTime startDate = startDateEquip - selEquipTZ.BaseUtcOffset + localTZ.BaseUtcOffset;
                TimeSpan utcOffsetSpan = localTZ.BaseUtcOffset;                 // このUTCタイムはサマータイムの考慮がされていない(MSDNより)

                int utcHour = utcOffsetSpan.Hours;
                int utcMinute = utcOffsetSpan.Minutes;

                // Daylight saving is checked against the recorder's zone at the clip start, so a
                // clip that starts in DST is shifted one hour further back than one that starts
                // outside it.
                bool ckDayLight = selEquipTZ.IsDaylightSavingTime(startDateEquip);
                bool ckDayLight2 = localTZ.IsDaylightSavingTime(startDate);

                TimeSpan hourSpan;
                if (ckDayLight)
                {
                    hourSpan = new TimeSpan(1, 0, 0);
                }
                else
                {
                    hourSpan = new TimeSpan(0, 0, 0);
                }
                // Builds the recorder's UTC request time: the filename time is in the recorder's
                // zone, so its standard offset is removed, plus one more hour when that zone is in
                // daylight saving at that moment. Example: 2024/07/01 10:00 in a UTC+9 zone
                // without DST becomes 2024/07/01 01:00.
                string strDateTime = (startDateEquip - selEquipTZ.BaseUtcOffset - hourSpan).ToString(@DATE_TIME_PARAM_FORMAT_EVAPI, CultureInfo.InvariantCulture);
                // The event interface takes the time with a "U" placed right after the date and
                // its space, so "2024/07/01 01:00:00" is sent as "2024/07/01 U01:00:00".
                string msStartTime = strDateTime.Substring(0, strDateTime.IndexOf(@" ") + 1) + "U" + strDateTime.Substring(strDateTime.IndexOf(@" ") + 1);

                // The end time is the start time plus the clip length taken from the filename, so
                // a length field of "0130" gives an end 1 hour 30 minutes after the start.
                strDateTime = (startDateEquip - selEquipTZ.BaseUtcOffset - hourSpan + tsDLLength).ToString(@DATE_TIME_PARAM_FORMAT_EVAPI, CultureInfo.InvariantCulture);
                string msEndTime = strDateTime.Substring(0, strDateTime.IndexOf(@" ") + 1) + "U" + strDateTime.Substring(strDateTime.IndexOf(@" ") + 1);
                #endregion

                // The last argument asks for audio (1) only when the user chose audio and the
                // camera reports no audio error.
                if (this._chkAudio && !audioErr)
                {
                    // The save path keeps the original extension. The status handler later finds
                    // the .avi by swapping the extension.
                    _evAPI.Download(cameraCH, msStartTime, msEndTime, mask, this._saveFileName[this._ASR500_DL_Count], 1);
                }
                else
                {
                    _evAPI.Download(cameraCH, msStartTime, msEndTime, mask, this._saveFileName[this._ASR500_DL_Count], 0);
                }
                // Start only updates the label. The row appears when the status or error event
                // arrives.
                this._ASR500_DL_Status = DownloadStatus.DownloadStart;
                DownloadEvent(null, new DownloadEventArgs(this._outPutFileName, this._subFolder, this._ASR500_DL_Status, this._downloadFileName.Length));
            }
            catch (Exception ex)
            {
                // Any exception, including a parse error or an unknown zone ID, is reported as
                // DownloadStartErr for this clip.
                this._ASR500_DL_Status = DownloadStatus.DownloadStartErr;
                DownloadEvent(null, new DownloadEventArgs(this._outPutFileName, this._ASR500_DL_Status, this._downloadFileName.Length));
                APLog.Print("Asr500", APLog.LogLevel.Level3, "DownloadComponent.FtpDownloadThread() ★Exception ダウンロードエラー：" + ex);

                // The chain goes on to the next file, as after a finished one.
                this.DownloadNextFile();
            }
        }

        /// <summary>
        /// ダウンロード終了を検知します
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">終了の成功、失敗</param>
        public void EvApiControl_DownloadStatusEvent(object sender, CALRIVEX.Lib.VIApi.DownloadStatus e)
        {
            // Only status 0 is handled here; any other status leaves the sequence waiting for an
            // error event.
            if (e.Status == 0)
            {
                // A status event is taken to belong to the clip at _ASR500_DL_Count.
                string dlFileName = this._saveFileName[this._ASR500_DL_Count];
                // The recorder writes an .avi, so its existence is checked under the save name
                // with ".avi" in place of the original extension.
                dlFileName = dlFileName.Substring(0, dlFileName.LastIndexOf(".")) + ".avi";

                FileInfo fileInfo = new FileInfo(dlFileName);

                // A file that is missing or no larger than ASR500MinimumFileSize is reported as no
                // data, and whatever was written is deleted.
                if (fileInfo.Exists == true && fileInfo.Length > ASR500MinimumFileSize)
                {
                    this._ASR500_DL_Status = DownloadStatus.DownloadOK;
                }
                else
                {
                    this._ASR500_DL_Status = DownloadStatus.DLNODATA;
                    // File.Delete does not throw for a missing file in an existing folder, so this
                    // also covers the not-found case.
                    File.Delete(dlFileName);
                }
                DownloadEvent(null, new DownloadEventArgs(this._outPutFileName, this._subFolder, this._ASR500_DL_Status, this._downloadFileName.Length));

                this.DownloadNextFile();
            }
        }

        /// <summary>
        /// 次のファイルのダウンロードを開始する（最後のファイルの後は次の装置へ進むか、終了する）
        /// </summary>
        private void DownloadNextFile()
        {
            // Advanced first, so the bound check compares the next index with the clip total.
            this._ASR500_DL_Count++;
            if (this._ASR500_DL_Count < this._downloadFileName.Length)
            {
                // 画面遷移前やどちらかのボタンが押された後はリターン
                if (_flagClosing)
                {
                    // Closing stops the chain here, and no final or next-equipment event is
                    // raised.
                    _evAPI.Close();
                    return;
                }

                this.FileDownloadStart();
            }
            else
            {
                _evAPI.Close();
                // The last recorder in the list ends the whole download; any other hands over
                // to the next equipment.
                if (this._downloadEquipment.Length <= this._equipIdx + 1)
                {
                    DownloadFinalEvent(null, new DownloadFinalEventArgs(ViewerCopyResult.NORMAL));
                }
                else
                {
                    DownloadNextEquipEvent(null, new DownloadFinalEventArgs(ViewerCopyResult.NORMAL));
                }
            }
        }

        /// <summary>
        /// エラーイベントを検知します
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">エラーの種別</param>
        public void EvApiControl_ErrorEvent(object sender, ErrorArgs e)
        {
            // Only these three codes end the current recorder's download. Other error codes are
            // ignored, so the chain then relies on a later status event.
            if (e.ErrorCode == -3 || e.ErrorCode == -13 || e.ErrorCode == -19)  // DownloadStart直後に出るERROR
            {
                // The current clip is listed as an error, and the remaining clips of this recorder
                // are not requested.
                this._ASR500_DL_Status = DownloadStatus.DownloadErr;
                DownloadEvent(null, new DownloadEventArgs(this._outPutFileName, this._ASR500_DL_Status, this._downloadFileName.Length));
                _evAPI.Close();
                if (this._downloadEquipment.Length <= this._equipIdx + 1)
                {
                    DownloadFinalEvent(null, new DownloadFinalEventArgs(ViewerCopyResult.NORMAL));
                }
                else
                {
                    DownloadNextEquipEvent(null, new DownloadFinalEventArgs(ViewerCopyResult.NORMAL));
                }
            }
        }

        /// <summary>
        /// 録画データファイル削除
        /// </summary>
        /// <param name="deleteFileName">削除ファイル名</param>
        private static void DeleteFile(string deleteFileName)
        {
            // A null or empty name is ignored. A delete failure is logged and not rethrown.
            if (!string.IsNullOrEmpty(deleteFileName))
            {
                APLog.Print("Asr500", APLog.LogLevel.Level3, "DownloadComponent.DeleteFile() ダウンロードファイル削除：" + deleteFileName);
                try
                {
                    // ダウンロードファイルが存在する場合
                    if (File.Exists(deleteFileName) == true)
                    {
                        // ファイル削除
                        File.Delete(deleteFileName);
                    }
                }
                catch (Exception ex)
                {
                    APLog.Print("Asr500", APLog.LogLevel.Level3, "DownloadComponent.DeleteFile() ★Exception ダウンロードファイル削除エラー：" + ex);
                }
            }
        }
        #endregion ADDS-2205ASR500対応部 プライベートメソッド

        /// <summary>
        /// Closes without prompts. It stops the current component while Cancel is still shown,
        /// shuts the event client, and then closes with the closing handler removed.
        /// </summary>
        public void ForcedClose()
        {
            // ダウンロード中止
            if (btnDownloadCancel.Visible == true)
            {
                if (this._equipmentTypeName == "Recorder")
                {
                    _downLoadComponent.StopDownloadFiles();
                }
                else
                {
                    _ftpdownLoadComponent.StopFTPDownload();
                }
            }

            // The closing handler does not run for this close, so the event-interface session is
            // closed and unsubscribed here.
            if (_evAPI != null)
            {
                _flagClosing = true;
                _evAPI.evDownloadStatus -= EvApiControl_DownloadStatusEvent;
                _evAPI.evError -= EvApiControl_ErrorEvent;
                _evAPI.Close();
            }

            // Removes the closing handler so the confirmation and burning checks are skipped for
            // this close.
            this.FormClosing -= this.DownloadForm_FormClosing;
            Close();
        }

        #region Windowsフォーム デザイナによって生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lblDownloadFileName;
        private System.Windows.Forms.ProgressBar DownloadProgressBar;
        private System.Windows.Forms.ListView lvwDownloadList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button btnDownloadCancel;
        private System.Windows.Forms.Label lbldispDownloadCount;
        /// <summary>
        /// Ticks every 1000 ms to move the busy bar.
        /// </summary>
        private System.Windows.Forms.Timer DownloadProgressTimer;
        private System.Windows.Forms.Button btnDownloadOK;
        private System.Windows.Forms.Label lblMaxFile;
        /// <summary>
        /// Fires after 500 ms to skip a declined clip. Its handler disables it, so it fires once
        /// per skip.
        /// </summary>
        private System.Windows.Forms.Timer DownloadSkipTimer;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The two timers were created with this container, so disposing it also disposes them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadForm));
            this.lblDownloadFileName = new System.Windows.Forms.Label();
            this.DownloadProgressBar = new System.Windows.Forms.ProgressBar();
            this.lvwDownloadList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.btnDownloadCancel = new System.Windows.Forms.Button();
            this.lbldispDownloadCount = new System.Windows.Forms.Label();
            this.DownloadProgressTimer = new System.Windows.Forms.Timer(this.components);
            this.btnDownloadOK = new System.Windows.Forms.Button();
            this.lblMaxFile = new System.Windows.Forms.Label();
            this.DownloadSkipTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblDownloadFileName
            // 
            resources.ApplyResources(this.lblDownloadFileName, "lblDownloadFileName");
            this.lblDownloadFileName.ForeColor = System.Drawing.Color.White;
            this.lblDownloadFileName.Name = "lblDownloadFileName";
            // 
            // DownloadProgressBar
            // 
            resources.ApplyResources(this.DownloadProgressBar, "DownloadProgressBar");
            this.DownloadProgressBar.Name = "DownloadProgressBar";
            // 
            // lvwDownloadList
            // 
            resources.ApplyResources(this.lvwDownloadList, "lvwDownloadList");
            this.lvwDownloadList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.lvwDownloadList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvwDownloadList.ForeColor = System.Drawing.Color.Black;
            this.lvwDownloadList.Name = "lvwDownloadList";
            this.lvwDownloadList.UseCompatibleStateImageBehavior = false;
            this.lvwDownloadList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // btnDownloadCancel
            // 
            resources.ApplyResources(this.btnDownloadCancel, "btnDownloadCancel");
            this.btnDownloadCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnDownloadCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDownloadCancel.Name = "btnDownloadCancel";
            this.btnDownloadCancel.UseVisualStyleBackColor = false;
            this.btnDownloadCancel.Click += new System.EventHandler(this.btnDownloadCancel_Click);
            // 
            // lbldispDownloadCount
            // 
            resources.ApplyResources(this.lbldispDownloadCount, "lbldispDownloadCount");
            this.lbldispDownloadCount.ForeColor = System.Drawing.Color.White;
            this.lbldispDownloadCount.Name = "lbldispDownloadCount";
            // 
            // DownloadProgressTimer
            // 
            this.DownloadProgressTimer.Interval = 1000;
            this.DownloadProgressTimer.Tick += new System.EventHandler(this.DownloadProgressTimer_Tick);
            // 
            // DownloadSkipTimer
            // 
            this.DownloadSkipTimer.Interval = 500;
            this.DownloadSkipTimer.Tick += new System.EventHandler(this.DownloadSkipTimer_Tick);
            // 
            // btnDownloadOK
            // 
            resources.ApplyResources(this.btnDownloadOK, "btnDownloadOK");
            this.btnDownloadOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnDownloadOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDownloadOK.Name = "btnDownloadOK";
            this.btnDownloadOK.UseVisualStyleBackColor = false;
            this.btnDownloadOK.Click += new System.EventHandler(this.btnDownloadOK_Click);
            // 
            // lblMaxFile
            // 
            resources.ApplyResources(this.lblMaxFile, "lblMaxFile");
            this.lblMaxFile.ForeColor = System.Drawing.Color.White;
            this.lblMaxFile.Name = "lblMaxFile";
            // 
            // DownloadForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblMaxFile);
            this.Controls.Add(this.btnDownloadOK);
            this.Controls.Add(this.lbldispDownloadCount);
            this.Controls.Add(this.btnDownloadCancel);
            this.Controls.Add(this.lvwDownloadList);
            this.Controls.Add(this.DownloadProgressBar);
            this.Controls.Add(this.lblDownloadFileName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "DownloadForm";
            this.Shown += new System.EventHandler(this.DownloadForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DownloadForm_FormClosing);
            this.ResumeLayout(false);
        }
        #endregion

        #region 画面色適用
        /// <summary>
        /// 色の適用を行います。
        /// </summary>
        private void ChageDesigner()
        {
            // All three design cases do nothing, so the colours set in InitializeComponent stay as
            // they are.
            switch (RegistryAssistant.Instance.Design)
            {
                case RegistryAssistant.DesignType.Blue:
                    break;

                case RegistryAssistant.DesignType.Silver:
                    break;

                case RegistryAssistant.DesignType.Black:
                    break;
            }
        }
        #endregion

        #region EventControl クラス
        /// <summary>
        /// A Control that calls CreateControl in its own constructor.
        /// </summary>
        private class EventControl : Control
        {
            public EventControl()
            {
                CreateControl();
            }
        }
        #endregion

        #region timeZoneInfoItem 構造体
        /// <summary>
        /// Pairs a recorder time-zone index with a Windows zone ID and a TimeZoneNameResID string,
        /// and exposes each one read-only.
        /// </summary>
        public struct timeZoneInfoItem
        {
            private int registIdx;
            private string timeZoneID;
            private string timeZoneNameResID;

            /// <summary>
            /// value1 becomes RegistIdx, value2 TimeZoneID and value3 TimeZoneNameResID.
            /// </summary>
            public timeZoneInfoItem(int value1, string value2, string value3)
            {
                this.registIdx = value1;
                this.timeZoneID = value2;
                this.timeZoneNameResID = value3;
            }

            public int RegistIdx
            {
                get { return this.registIdx; }
            }

            public string TimeZoneID
            {
                get { return this.timeZoneID; }
            }

            public string TimeZoneNameResID
            {
                get { return this.timeZoneNameResID; }
            }
        }
        #endregion
        #region 定数
        /// <summary>
        /// RegistIdx must match the recorder's stored TimeZone number, and TimeZoneID must be a
        /// Windows zone ID.
        /// </summary>
        public timeZoneInfoItem[] timeZoneInfos = new timeZoneInfoItem[] {
                new timeZoneInfoItem(0, "Dateline Standard Time", "EQP_CTL_TZ_DATELINE"),
                new timeZoneInfoItem(1, "UTC-11", "EQP_CTL_TZ_UTC_11"),
                new timeZoneInfoItem(2, "Hawaiian Standard Time", "EQP_CTL_TZ_HAWAIIAN"),
                new timeZoneInfoItem(3, "Alaskan Standard Time", "EQP_CTL_TZ_ALASKAN"),
                new timeZoneInfoItem(4, "Pacific Standard Time (Mexico)", "EQP_CTL_TZ_PACIFIC_MEXICO"),
                new timeZoneInfoItem(5, "Pacific Standard Time", "EQP_CTL_TZ_PACIFIC"),
                new timeZoneInfoItem(6, "US Mountain Standard Time", "EQP_CTL_TZ_US_MOUNTAIN"),
                new timeZoneInfoItem(7, "Mountain Standard Time (Mexico)", "EQP_CTL_TZ_MOUNTAIN_MEXICO"),
                new timeZoneInfoItem(8, "Mountain Standard Time", "EQP_CTL_TZ_MOUNTAIN"),
                new timeZoneInfoItem(9, "Central America Standard Time", "EQP_CTL_TZ_CENTRAL_AMERICA"),
                new timeZoneInfoItem(10, "Central Standard Time", "EQP_CTL_TZ_CENTRAL"),
                new timeZoneInfoItem(11, "Central Standard Time (Mexico)", "EQP_CTL_TZ_CENTRAL_MEXICO"),
                new timeZoneInfoItem(12, "Canada Central Standard Time", "EQP_CTL_TZ_CANADA_CENTRAL"),
                new timeZoneInfoItem(13, "SA Pacific Standard Time", "EQP_CTL_TZ_SA_PACIFIC"),
                new timeZoneInfoItem(14, "Eastern Standard Time", "EQP_CTL_TZ_EASTERN"),
                new timeZoneInfoItem(15, "US Eastern Standard Time", "EQP_CTL_TZ_US_EASTERN"),
                new timeZoneInfoItem(16, "Venezuela Standard Time", "EQP_CTL_TZ_VENEZUELA"),
                new timeZoneInfoItem(17, "Paraguay Standard Time", "EQP_CTL_TZ_PARAGUAY"),
                new timeZoneInfoItem(18, "Atlantic Standard Time", "EQP_CTL_TZ_ATLANTIC"),
                new timeZoneInfoItem(19, "Central Brazilian Standard Time", "EQP_CTL_TZ_CENTRAL_BRAZILIAN"),
                new timeZoneInfoItem(20, "SA Western Standard Time", "EQP_CTL_TZ_SA_WESTERN"),
                new timeZoneInfoItem(21, "Pacific SA Standard Time", "EQP_CTL_TZ_PACIFIC_SA"),
                new timeZoneInfoItem(22, "Newfoundland Standard Time", "EQP_CTL_TZ_NEWFOUNDLAND"),
                new timeZoneInfoItem(23, "E. South America Standard Time", "EQP_CTL_TZ_E_SOUTH_AMERICA"),
                new timeZoneInfoItem(24, "Argentina Standard Time", "EQP_CTL_TZ_ARGENTINA"),
                new timeZoneInfoItem(25, "SA Eastern Standard Time", "EQP_CTL_TZ_SA_EASTERN"),
                new timeZoneInfoItem(26, "Greenland Standard Time", "EQP_CTL_TZ_GREENLAND"),
                new timeZoneInfoItem(27, "Montevideo Standard Time", "EQP_CTL_TZ_MONTEVIDEO"),
                new timeZoneInfoItem(28, "Bahia Standard Time", "EQP_CTL_TZ_BAHIA"),
                new timeZoneInfoItem(29, "UTC-02", "EQP_CTL_TZ_UTC_02"),
                new timeZoneInfoItem(30, "Mid-Atlantic Standard Time", "EQP_CTL_TZ_MID_ATRANTIC"),
                new timeZoneInfoItem(31, "Azores Standard Time", "EQP_CTL_TZ_AZORES"),
                new timeZoneInfoItem(32, "Cape Verde Standard Time", "EQP_CTL_TZ_CAPE_VERDE"),
                new timeZoneInfoItem(33, "Morocco Standard Time", "EQP_CTL_TZ_MOROCCO"),
                new timeZoneInfoItem(34, "UTC", "EQP_CTL_TZ_UTC"),
                new timeZoneInfoItem(35, "GMT Standard Time", "EQP_CTL_TZ_GMT"),
                new timeZoneInfoItem(36, "Greenwich Standard Time", "EQP_CTL_TZ_GREENWICH"),
                new timeZoneInfoItem(37, "W. Europe Standard Time", "EQP_CTL_TZ_W_EUROPE"),
                new timeZoneInfoItem(38, "Central Europe Standard Time", "EQP_CTL_TZ_CENTRAL_EUROPE"),
                new timeZoneInfoItem(39, "Romance Standard Time", "EQP_CTL_TZ_ROMANCE"),
                new timeZoneInfoItem(40, "Central European Standard Time", "EQP_CTL_TZ_CENTRAL_EUROPEAN"),
                new timeZoneInfoItem(41, "W. Central Africa Standard Time", "EQP_CTL_TZ_W_CENTRAL_AFRICA"),
                new timeZoneInfoItem(42, "Namibia Standard Time", "EQP_CTL_TZ_NAMIBIA"),
                new timeZoneInfoItem(43, "Jordan Standard Time", "EQP_CTL_TZ_JORDAN"),
                new timeZoneInfoItem(44, "GTB Standard Time", "EQP_CTL_TZ_GTB"),
                new timeZoneInfoItem(45, "Middle East Standard Time", "EQP_CTL_TZ_MIDDLE_EAST"),
                new timeZoneInfoItem(46, "Egypt Standard Time", "EQP_CTL_TZ_EGYPT"),
                new timeZoneInfoItem(47, "Syria Standard Time", "EQP_CTL_TZ_SYRIA"),
                new timeZoneInfoItem(48, "E. Europe Standard Time", "EQP_CTL_TZ_E_EUROPE"),
                new timeZoneInfoItem(49, "South Africa Standard Time", "EQP_CTL_TZ_SOUTH_AFRICA"),
                new timeZoneInfoItem(50, "FLE Standard Time", "EQP_CTL_TZ_FLE"),
                new timeZoneInfoItem(51, "Turkey Standard Time", "EQP_CTL_TZ_TURKEY"),
                new timeZoneInfoItem(52, "Israel Standard Time", "EQP_CTL_TZ_ISRAEL"),
                new timeZoneInfoItem(53, "Arabic Standard Time", "EQP_CTL_TZ_ARABIC"),
                new timeZoneInfoItem(54, "Kaliningrad Standard Time", "EQP_CTL_TZ_KALININGRAD"),
                new timeZoneInfoItem(55, "Arab Standard Time", "EQP_CTL_TZ_ARAB"),
                new timeZoneInfoItem(56, "E. Africa Standard Time", "EQP_CTL_TZ_E_AFRICA"),
                new timeZoneInfoItem(57, "Iran Standard Time", "EQP_CTL_TZ_IRAN"),
                new timeZoneInfoItem(58, "Arabian Standard Time", "EQP_CTL_TZ_ARABIAN"),
                new timeZoneInfoItem(59, "Azerbaijan Standard Time", "EQP_CTL_TZ_AZERBAIJAN"),
                new timeZoneInfoItem(60, "Russian Standard Time", "EQP_CTL_TZ_RUSSIAN"),
                new timeZoneInfoItem(61, "Mauritius Standard Time", "EQP_CTL_TZ_MAURITIUS"),
                new timeZoneInfoItem(62, "Georgian Standard Time", "EQP_CTL_TZ_GEORGIAN"),
                new timeZoneInfoItem(63, "Caucasus Standard Time", "EQP_CTL_TZ_CAUCASUS"),
                new timeZoneInfoItem(64, "Afghanistan Standard Time", "EQP_CTL_TZ_AFGHANISTAN"),
                new timeZoneInfoItem(65, "Pakistan Standard Time", "EQP_CTL_TZ_PAKISTAN"),
                new timeZoneInfoItem(66, "West Asia Standard Time", "EQP_CTL_TZ_WEST_ASIA"),
                new timeZoneInfoItem(67, "India Standard Time", "EQP_CTL_TZ_INDIA"),
                new timeZoneInfoItem(68, "Sri Lanka Standard Time", "EQP_CTL_TZ_SRILANKA"),
                new timeZoneInfoItem(69, "Nepal Standard Time", "EQP_CTL_TZ_NEPAL"),
                new timeZoneInfoItem(70, "Central Asia Standard Time", "EQP_CTL_TZ_CENTRAL_ASIA"),
                new timeZoneInfoItem(71, "Bangladesh Standard Time", "EQP_CTL_TZ_BANGLADESH"),
                new timeZoneInfoItem(72, "Ekaterinburg Standard Time", "EQP_CTL_TZ_EKATERINBURG"),
                new timeZoneInfoItem(73, "Myanmar Standard Time", "EQP_CTL_TZ_MYANMAR"),
                new timeZoneInfoItem(74, "SE Asia Standard Time", "EQP_CTL_TZ_SE_ASIA"),
                new timeZoneInfoItem(75, "N. Central Asia Standard Time", "EQP_CTL_TZ_N_CENTRAL_ASIA"),
                new timeZoneInfoItem(76, "China Standard Time", "EQP_CTL_TZ_CHINA"),
                new timeZoneInfoItem(77, "North Asia Standard Time", "EQP_CTL_TZ_NORTH_ASIA"),
                new timeZoneInfoItem(78, "Singapore Standard Time", "EQP_CTL_TZ_SINGAPORE"),
                new timeZoneInfoItem(79, "W. Australia Standard Time", "EQP_CTL_TZ_W_AUSTRALIA"),
                new timeZoneInfoItem(80, "Taipei Standard Time", "EQP_CTL_TZ_TAIPEI"),
                new timeZoneInfoItem(81, "Ulaanbaatar Standard Time", "EQP_CTL_TZ_ULAANBAATAR"),
                new timeZoneInfoItem(82, "North Asia East Standard Time", "EQP_CTL_TZ_NORTH_ASIA_EAST"),
                new timeZoneInfoItem(83, "Tokyo Standard Time", "EQP_CTL_TZ_TOKYO"),
                new timeZoneInfoItem(84, "Korea Standard Time", "EQP_CTL_TZ_KOREA"),
                new timeZoneInfoItem(85, "Cen. Australia Standard Time", "EQP_CTL_TZ_CEN_AUSTRALIA"),
                new timeZoneInfoItem(86, "AUS Central Standard Time", "EQP_CTL_TZ_AUS_CENTRAL"),
                new timeZoneInfoItem(87, "E. Australia Standard Time", "EQP_CTL_TZ_E_AUSTRALIA"),
                new timeZoneInfoItem(88, "AUS Eastern Standard Time", "EQP_CTL_TZ_AUS_EASTERN"),
                new timeZoneInfoItem(89, "West Pacific Standard Time", "EQP_CTL_TZ_WEST_PACIFIC"),
                new timeZoneInfoItem(90, "Tasmania Standard Time", "EQP_CTL_TZ_TASMANIA"),
                new timeZoneInfoItem(91, "Yakutsk Standard Time", "EQP_CTL_TZ_YAKUTSK"),
                new timeZoneInfoItem(92, "Central Pacific Standard Time", "EQP_CTL_TZ_CENTRAL_PACIFIC"),
                new timeZoneInfoItem(93, "Vladivostok Standard Time", "EQP_CTL_TZ_VLADIVOSTOK"),
                new timeZoneInfoItem(94, "New Zealand Standard Time", "EQP_CTL_TZ_NEW_ZEALAND"),
                new timeZoneInfoItem(95, "UTC+12", "EQP_CTL_TZ_UTC_12"),
                new timeZoneInfoItem(96, "Fiji Standard Time", "EQP_CTL_TZ_FIJI"),
                new timeZoneInfoItem(97, "Magadan Standard Time", "EQP_CTL_TZ_MAGADAN"),
                new timeZoneInfoItem(98, "Kamchatka Standard Time", "EQP_CTL_TZ_KAMCHATKA"),
                new timeZoneInfoItem(99, "Tonga Standard Time", "EQP_CTL_TZ_TONGA"),
                new timeZoneInfoItem(100, "Samoa Standard Time", "EQP_CTL_TZ_SAMOA"),
            };
        #endregion
    }
}
