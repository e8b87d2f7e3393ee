using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.libimapi2;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using System.Windows.Forms;
using CALRIVEX.Lib.EvApi;
using DownloadStatus = Lorvolin.Bus.Asx.Logic.Equipments.DownloadStatus;
using ErrorArgs = CALRIVEX.Lib.VIApi.ErrorArgs;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    // <summary>
    // ダウンロードフォームクラス
    // </summary>
    public class DownloadForm : Form
    {
        // <summary>リソースマネージャを定義</summary>
        private ResourceManager _mainRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(DownloadForm).Assembly);

        // <summary>コマンド種別</summary>
        private const string COMMAND_TYPE_DOWNLOAD = "Download";                         // ダウンロード
        // <summary>コマンド種別</summary>                                                                 
        private const string COMMAND_TYPE_HTTP_DOWNLOAD = "HttpDownload";                // HWSダウンロード
        // <summary>コマンド種別</summary>                                                                 
        private const string COMMAND_TYPE_CAMERA_SDDOWNLOAD = "SDMemoryCardOperation";   // SDカードダウンロード
        // <summary>コマンド種別</summary>                                                                 
        private const string COMMAND_TYPE_CAMERA_SDCGIDOWNLOAD = "SDMemoryCardCgiOperation";  // SDカードCGIダウンロード
        // <summary>コマンド種別</summary>                                                                 
        private const string COMMAND_TYPE_CAMERAINFO = "CameraInfo";                     // カメラ情報取得
        // <summary>クライアント名称プロパティを定義</summary>
        private const string ClientName = "ASM200BurnMedia";
        // <summary>プログレスバーカウンタ</summary>
        private int _suitabilityCounter;
        // <summary>タイムゾーン有効日時パラメータ(EvAPI)</summary>
        private const string DATE_TIME_PARAM_FORMAT_EVAPI = "yyyy/MM/dd HH:mm:ss";
        // <summary>ASR500対応(ファイルサイズ最小値)</summary>
        private const long ASR500MinimumFileSize = 0;
        // <summary>コマンド種別</summary>                                                                 
        private const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";               // 接続機器情報取得
        // <summary>ダウンロードファイル名に付加する文字列</summary>
        private const string DownloadFiltering = "_00_00";

        // <summary>機器ID</summary>
        private int _equipmentId = 0;

        // <summary>ダウンロード中ダイアログの終了の確認処理を行っているかどうか</summary>
        private bool _flagClosing = false;

        // <summary>処理結果</summary>
        private DownloadStatus _downloadStatus;

        // <summary>機器タイプ名
        private string _equipmentTypeName;

        // <summary>コンポーネントクラスの参照</summary>
        private IFtpDownload _downLoadComponent;
        /// <summary>
        /// Camera-side download command used by the cancel, close and ForcedClose paths whenever
        /// the equipment type is not "Recorder". It is assigned only when a QueryCommand succeeds,
        /// so after a failed query it keeps its earlier value, which may be null.
        /// </summary>
        private ICameraFtpDownload _ftpdownLoadComponent;
        /// <summary>
        /// Equipment list for multi-equipment mode, indexed by _equipIdx. Only the second
        /// constructor sets it, so it is null in single-equipment mode, and FormClosing checks for
        /// that before iterating. Each entry is used either through ftpDownload or, when that is
        /// null, through cameraFtpDownload.
        /// </summary>
        private DOWNLOADEQUIPMENT[] _downloadEquipment;
        /// <summary>
        /// All requested files across all equipment, each tagged with its EquipmentID. It is
        /// filtered per equipment into _downloadFileList, and its Count is the denominator of every
        /// "n/m" counter label.
        /// </summary>
        private Collection<DOWNLOADFILE> _downloadFiles;
        /// <summary>
        /// Destination folder. DownloadEvent and CameraDownloadEvent use it to rebuild the full
        /// path of each finished file for burning, and CreateMediaFileSystem compares a file's
        /// folder against it to tell subfolder files apart.
        /// </summary>
        private string _path;
        /// <summary>
        /// Position in _downloadEquipment of the equipment being downloaded. DownloadStart resets
        /// it to 0, and DownloadNextEquipEvent and incEquipIdx raise it.
        /// </summary>
        private int _equipIdx = 0;
        /// <summary>
        /// Viewer and SD flags stored by DownloadStart and passed unchanged to every
        /// StartDownloadFiles call. _chkViewer also decides whether ExecuteBurnCDDVD and
        /// CreateMediaFileSystem add viewer programs.
        /// </summary>
        private bool _chkViewer;
        private bool _chkReservedSD;

        /// <summary>
        /// Runs backgroundBurnWorker_DoWork off the UI thread. The second constructor enables
        /// progress and cancellation and wires its three handlers.
        /// </summary>
        private BackgroundWorker backgroundBurnWorker = new BackgroundWorker();
        /// <summary>
        /// Passed to ForceMediaToBeClosed in DoWork, so a burned disc is closed and cannot take
        /// later sessions while this stays true.
        /// </summary>
        private bool _closeMedia = true;
        /// <summary>
        /// When true, DoWork ejects the disc after the write attempt, whether or not Write threw a
        /// COMException.
        /// </summary>
        private bool _ejectMedia = true;
        /// <summary>
        /// Shared burn state. ExecuteBurnCDDVD stores the chosen recorder id, DoWork receives it as
        /// its argument, and discFormatData_Update fills in progress fields. AfterDownloadSetting
        /// nulls it and DownloadStart recreates it.
        /// </summary>
        private BurnData _burnData = new BurnData();
        /// <summary>
        /// Collects a FileItem for every completed download plus the viewer files.
        /// DownloadFinalEvent burns only when this list is non-empty.
        /// </summary>
        private List<FileItem> burnFileList = new List<FileItem>();
        /// <summary>
        /// Directory items, the viewer bin folder, added to the image apart from the files so that
        /// a failure there only clears NDViewerWriteReady.
        /// </summary>
        private List<DirectoryItem> burnNDViewerBinList = new List<DirectoryItem>();
        /// <summary>
        /// Progress threshold used by backgroundBurnWorker_ProgressChanged. DownloadStart resets it
        /// to 10, and it climbs in steps of 10 up to 100.
        /// </summary>
        private int targetParcent = 10;
        /// <summary>
        /// File names for the current equipment only, rebuilt from _downloadFiles each time an
        /// equipment starts. Only the second constructor creates it, so DownloadStart needs that
        /// constructor.
        /// </summary>
        private Collection<string> _downloadFileList;
        /// <summary>
        /// Paths of .n3r, .h3r and .avi files already added to the disc image. The .n3a/.h3a
        /// branches look up their matching image file here.
        /// </summary>
        private List<string> burnImageFileName = new List<string>();
        /// <summary>
        /// DVD burn flag from DownloadStart. When false, ExecuteBurnCDDVD still gathers files and
        /// checks recorders but finishes without writing.
        /// </summary>
        private bool _chkDvdBurn;
        /// <summary>
        /// Audio flag from DownloadStart. It reaches the first equipment's ftpDownload and decides
        /// the audio argument of each EvAPI Download call.
        /// </summary>
        private bool _chkAudio;
        /// <summary>
        /// Assigned to IBurnVerification.BurnVerificationLevel just before the write in DoWork.
        /// </summary>
        private IMAPI_BURN_VERIFICATION_LEVEL _verificationLevel;
        /// <summary>
        /// Per-extension counts of completed downloads. n3rFileCount and h3rFileCount decide which
        /// viewer programs ExecuteBurnCDDVD adds and CreateMediaFileSystem writes.
        /// </summary>
        private int n3rFileCount = 0;
        private int h3rFileCount = 0;
        private int aviFileCount = 0;
        /// <summary>
        /// Set true at the start of CreateMediaFileSystem and cleared when a viewer item fails to
        /// be added. They gate the .n3r/.n3a and .h3r/.h3a files, so image files are burned only
        /// together with a viewer that was written.
        /// </summary>
        private bool NDViewerWriteReady = false;
        private bool HDViewerWriteReady = false;

        // <summary>メインリソース：ダウンロード:メッセージ種別</summary>
        private string _mainRM_DlMsgTitle;

        // <summary>メインリソース：書込み失敗</summary>
        private string _mainRM_BurnFailes;

        // <summary>リソースマネージャを定義：書込みステータス:NG</summary>
        private string _mainRM_BurnStatusNg;

        // <summary>コンポーネントクラスの参照</summary>
        private UserEvAPI _evAPI;                   // UserEvAPI

        // <summary>ダウンロード時に設定したファイル名(フルパス)</summary>
        private string[] _saveFileName;

        // <summary>ダウンロード時に設定したダウンロードファイル名</summary>
        private string[] _downloadFileName;

        // <summary>ダウンロードファイルカウンタ</summary>
        private int _ASR500_DL_Count;

        // <summary>出力ファイル名</summary>
        private string _outPutFileName;

        // <summary>処理結果</summary>
        private DownloadStatus _ASR500_DL_Status;

        // <summary>最終処理完了フラグ 最終処理を行ったかを判定する</summary>
        private bool _downloadFinal;

        // <summary>サブフォルダ</summary>
        private string _subFolder;

        /// <summary>
        /// Per-camera settings from DownloadStart. FileDownloadStart matches an entry by
        /// EquipmentID and CameraCH and reads ASR500AudioError and CheckState (0 means ask, 1 means
        /// accepted, 2 means skip).
        /// </summary>
        private DOWNLOADCAMERA[] _downloadCamera;

        /// <summary>
        /// True once AfterDownloadSetting has shown the OK button, that is after downloads and any
        /// burn have finished.
        /// </summary>
        public bool FlagdownloadEnd
        {
            get
            {
                return (btnDownloadOK.Visible);
            }
        }

        /// <summary>
        /// True only while OK is hidden and Cancel is disabled, the state ExecuteBurnCDDVD enters
        /// before starting the burn worker. FormClosing refuses to close while this holds.
        /// </summary>
        public bool FlagMediaBurning
        {
            get
            {
                return (!btnDownloadOK.Visible && !btnDownloadCancel.Enabled);
            }
        }
        /// <summary>
        /// Immutable triple of registration index, system time zone id and resource key. This class
        /// reads only RegistIdx and TimeZoneID.
        /// </summary>
        public struct timeZoneInfoItem
        {
            /// <summary>
            /// 値
            /// </summary>
            private int registIdx;
            private string timeZoneID;
            private string timeZoneNameResID;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="value1">コード</param>
            /// <param name="value2">文字</param>
            public timeZoneInfoItem(int value1, string value2, string value3)
            {
                this.registIdx = value1;
                this.timeZoneID = value2;
                this.timeZoneNameResID = value3;
            }

            /// <summary>
            /// コード
            /// </summary>
            public int RegistIdx
            {
                get
                {
                    return registIdx;
                }
            }
            /// <summary>
            /// 文字
            /// </summary>
            public string TimeZoneID
            {
                get
                {
                    return timeZoneID;
                }
            }
            public string TimeZoneNameResID
            {
                get
                {
                    return timeZoneNameResID;
                }
            }
        }

        /// <summary>
        /// Maps the TimeZone index stored for an equipment to a system time zone id.
        /// getEquipmentTimeZoneInfo scans it linearly by RegistIdx, which here equals the array
        /// position 0 to 100. An index outside the table leaves the caller on the local zone.
        /// </summary>
        public timeZoneInfoItem[] timeZoneInfos = 
        {
            new timeZoneInfoItem(0,"Dateline Standard Time","EQP_CTL_TZ_DATELINE"),
            new timeZoneInfoItem(1,"UTC-11","EQP_CTL_TZ_UTC_11"),
            new timeZoneInfoItem(2,"Hawaiian Standard Time","EQP_CTL_TZ_HAWAIIAN"),
            new timeZoneInfoItem(3,"Alaskan Standard Time","EQP_CTL_TZ_ALASKAN"),
            new timeZoneInfoItem(4,"Pacific Standard Time (Mexico)","EQP_CTL_TZ_PACIFIC_MEXICO"),
            new timeZoneInfoItem(5,"Pacific Standard Time","EQP_CTL_TZ_PACIFIC"),
            new timeZoneInfoItem(6,"US Mountain Standard Time","EQP_CTL_TZ_US_MOUNTAIN"),
            new timeZoneInfoItem(7,"Mountain Standard Time (Mexico)","EQP_CTL_TZ_MOUNTAIN_MEXICO"),
            new timeZoneInfoItem(8,"Mountain Standard Time","EQP_CTL_TZ_MOUNTAIN"),
            new timeZoneInfoItem(9,"Central America Standard Time","EQP_CTL_TZ_CENTRAL_AMERICA"),
            new timeZoneInfoItem(10,"Central Standard Time","EQP_CTL_TZ_CENTRAL"),
            new timeZoneInfoItem(11,"Central Standard Time (Mexico)","EQP_CTL_TZ_CENTRAL_MEXICO"),
            new timeZoneInfoItem(12,"Canada Central Standard Time","EQP_CTL_TZ_CANADA_CENTRAL"),
            new timeZoneInfoItem(13,"SA Pacific Standard Time","EQP_CTL_TZ_SA_PACIFIC"),
            new timeZoneInfoItem(14,"Eastern Standard Time","EQP_CTL_TZ_EASTERN"),
            new timeZoneInfoItem(15,"US Eastern Standard Time","EQP_CTL_TZ_US_EASTERN"),
            new timeZoneInfoItem(16,"Venezuela Standard Time","EQP_CTL_TZ_VENEZUELA"),
            new timeZoneInfoItem(17,"Paraguay Standard Time","EQP_CTL_TZ_PARAGUAY"),
            new timeZoneInfoItem(18,"Atlantic Standard Time","EQP_CTL_TZ_ATLANTIC"),
            new timeZoneInfoItem(19,"Central Brazilian Standard Time","EQP_CTL_TZ_CENTRAL_BRAZILIAN"),
            new timeZoneInfoItem(20,"SA Western Standard Time","EQP_CTL_TZ_SA_WESTERN"),
            new timeZoneInfoItem(21,"Pacific SA Standard Time","EQP_CTL_TZ_PACIFIC_SA"),
            new timeZoneInfoItem(22,"Newfoundland Standard Time","EQP_CTL_TZ_NEWFOUNDLAND"),
            new timeZoneInfoItem(23,"E. South America Standard Time","EQP_CTL_TZ_E_SOUTH_AMERICA"),
            new timeZoneInfoItem(24,"Argentina Standard Time","EQP_CTL_TZ_ARGENTINA"),
            new timeZoneInfoItem(25,"SA Eastern Standard Time","EQP_CTL_TZ_SA_EASTERN"),
            new timeZoneInfoItem(26,"Greenland Standard Time","EQP_CTL_TZ_GREENLAND"),
            new timeZoneInfoItem(27,"Montevideo Standard Time","EQP_CTL_TZ_MONTEVIDEO"),
            new timeZoneInfoItem(28,"Bahia Standard Time","EQP_CTL_TZ_BAHIA"),
            new timeZoneInfoItem(29,"UTC-02","EQP_CTL_TZ_UTC_02"),
            new timeZoneInfoItem(30,"Mid-Atlantic Standard Time","EQP_CTL_TZ_MID_ATRANTIC"),
            new timeZoneInfoItem(31,"Azores Standard Time","EQP_CTL_TZ_AZORES"),
            new timeZoneInfoItem(32,"Cape Verde Standard Time","EQP_CTL_TZ_CAPE_VERDE"),
            new timeZoneInfoItem(33,"Morocco Standard Time","EQP_CTL_TZ_MOROCCO"),
            new timeZoneInfoItem(34,"UTC","EQP_CTL_TZ_UTC"),
            new timeZoneInfoItem(35,"GMT Standard Time","EQP_CTL_TZ_GMT"),
            new timeZoneInfoItem(36,"Greenwich Standard Time","EQP_CTL_TZ_GREENWICH"),
            new timeZoneInfoItem(37,"W. Europe Standard Time","EQP_CTL_TZ_W_EUROPE"),
            new timeZoneInfoItem(38,"Central Europe Standard Time","EQP_CTL_TZ_CENTRAL_EUROPE"),
            new timeZoneInfoItem(39,"Romance Standard Time","EQP_CTL_TZ_ROMANCE"),
            new timeZoneInfoItem(40,"Central European Standard Time","EQP_CTL_TZ_CENTRAL_EUROPEAN"),
            new timeZoneInfoItem(41,"W. Central Africa Standard Time","EQP_CTL_TZ_W_CENTRAL_AFRICA"),
            new timeZoneInfoItem(42,"Namibia Standard Time","EQP_CTL_TZ_NAMIBIA"),
            new timeZoneInfoItem(43,"Jordan Standard Time","EQP_CTL_TZ_JORDAN"),
            new timeZoneInfoItem(44,"GTB Standard Time","EQP_CTL_TZ_GTB"),
            new timeZoneInfoItem(45,"Middle East Standard Time","EQP_CTL_TZ_MIDDLE_EAST"),
            new timeZoneInfoItem(46,"Egypt Standard Time","EQP_CTL_TZ_EGYPT"),
            new timeZoneInfoItem(47,"Syria Standard Time","EQP_CTL_TZ_SYRIA"),
            new timeZoneInfoItem(48,"E. Europe Standard Time","EQP_CTL_TZ_E_EUROPE"),
            new timeZoneInfoItem(49,"South Africa Standard Time","EQP_CTL_TZ_SOUTH_AFRICA"),
            new timeZoneInfoItem(50,"FLE Standard Time","EQP_CTL_TZ_FLE"),
            new timeZoneInfoItem(51,"Turkey Standard Time","EQP_CTL_TZ_TURKEY"),
            new timeZoneInfoItem(52,"Israel Standard Time","EQP_CTL_TZ_ISRAEL"),
            new timeZoneInfoItem(53,"Arabic Standard Time","EQP_CTL_TZ_ARABIC"),
            new timeZoneInfoItem(54,"Kaliningrad Standard Time","EQP_CTL_TZ_KALININGRAD"),
            new timeZoneInfoItem(55,"Arab Standard Time","EQP_CTL_TZ_ARAB"),
            new timeZoneInfoItem(56,"E. Africa Standard Time","EQP_CTL_TZ_E_AFRICA"),
            new timeZoneInfoItem(57,"Iran Standard Time","EQP_CTL_TZ_IRAN"),
            new timeZoneInfoItem(58,"Arabian Standard Time","EQP_CTL_TZ_ARABIAN"),
            new timeZoneInfoItem(59,"Azerbaijan Standard Time","EQP_CTL_TZ_AZERBAIJAN"),
            new timeZoneInfoItem(60,"Russian Standard Time","EQP_CTL_TZ_RUSSIAN"),
            new timeZoneInfoItem(61,"Mauritius Standard Time","EQP_CTL_TZ_MAURITIUS"),
            new timeZoneInfoItem(62,"Georgian Standard Time","EQP_CTL_TZ_GEORGIAN"),
            new timeZoneInfoItem(63,"Caucasus Standard Time","EQP_CTL_TZ_CAUCASUS"),
            new timeZoneInfoItem(64,"Afghanistan Standard Time","EQP_CTL_TZ_AFGHANISTAN"),
            new timeZoneInfoItem(65,"Pakistan Standard Time","EQP_CTL_TZ_PAKISTAN"),
            new timeZoneInfoItem(66,"West Asia Standard Time","EQP_CTL_TZ_WEST_ASIA"),
            new timeZoneInfoItem(67,"India Standard Time","EQP_CTL_TZ_INDIA"),
            new timeZoneInfoItem(68,"Sri Lanka Standard Time","EQP_CTL_TZ_SRILANKA"),
            new timeZoneInfoItem(69,"Nepal Standard Time","EQP_CTL_TZ_NEPAL"),
            new timeZoneInfoItem(70,"Central Asia Standard Time","EQP_CTL_TZ_CENTRAL_ASIA"),
            new timeZoneInfoItem(71,"Bangladesh Standard Time","EQP_CTL_TZ_BANGLADESH"),
            new timeZoneInfoItem(72,"Ekaterinburg Standard Time","EQP_CTL_TZ_EKATERINBURG"),
            new timeZoneInfoItem(73,"Myanmar Standard Time","EQP_CTL_TZ_MYANMAR"),
            new timeZoneInfoItem(74,"SE Asia Standard Time","EQP_CTL_TZ_SE_ASIA"),
            new timeZoneInfoItem(75,"N. Central Asia Standard Time","EQP_CTL_TZ_N_CENTRAL_ASIA"),
            new timeZoneInfoItem(76,"China Standard Time","EQP_CTL_TZ_CHINA"),
            new timeZoneInfoItem(77,"North Asia Standard Time","EQP_CTL_TZ_NORTH_ASIA"),
            new timeZoneInfoItem(78,"Singapore Standard Time","EQP_CTL_TZ_SINGAPORE"),
            new timeZoneInfoItem(79,"W. Australia Standard Time","EQP_CTL_TZ_W_AUSTRALIA"),
            new timeZoneInfoItem(80,"Taipei Standard Time","EQP_CTL_TZ_TAIPEI"),
            new timeZoneInfoItem(81,"Ulaanbaatar Standard Time","EQP_CTL_TZ_ULAANBAATAR"),
            new timeZoneInfoItem(82,"North Asia East Standard Time","EQP_CTL_TZ_NORTH_ASIA_EAST"),
            new timeZoneInfoItem(83,"Tokyo Standard Time","EQP_CTL_TZ_TOKYO"),
            new timeZoneInfoItem(84,"Korea Standard Time","EQP_CTL_TZ_KOREA"),
            new timeZoneInfoItem(85,"Cen. Australia Standard Time","EQP_CTL_TZ_CEN_AUSTRALIA"),
            new timeZoneInfoItem(86,"AUS Central Standard Time","EQP_CTL_TZ_AUS_CENTRAL"),
            new timeZoneInfoItem(87,"E. Australia Standard Time","EQP_CTL_TZ_E_AUSTRALIA"),
            new timeZoneInfoItem(88,"AUS Eastern Standard Time","EQP_CTL_TZ_AUS_EASTERN"),
            new timeZoneInfoItem(89,"West Pacific Standard Time","EQP_CTL_TZ_WEST_PACIFIC"),
            new timeZoneInfoItem(90,"Tasmania Standard Time","EQP_CTL_TZ_TASMANIA"),
            new timeZoneInfoItem(91,"Yakutsk Standard Time","EQP_CTL_TZ_YAKUTSK"),
            new timeZoneInfoItem(92,"Central Pacific Standard Time","EQP_CTL_TZ_CENTRAL_PACIFIC"),
            new timeZoneInfoItem(93,"Vladivostok Standard Time","EQP_CTL_TZ_VLADIVOSTOK"),
            new timeZoneInfoItem(94,"New Zealand Standard Time","EQP_CTL_TZ_NEW_ZEALAND"),
            new timeZoneInfoItem(95,"UTC+12","EQP_CTL_TZ_UTC_12"),
            new timeZoneInfoItem(96,"Fiji Standard Time","EQP_CTL_TZ_FIJI"),
            new timeZoneInfoItem(97,"Magadan Standard Time","EQP_CTL_TZ_MAGADAN"),
            new timeZoneInfoItem(98,"Kamchatka Standard Time","EQP_CTL_TZ_KAMCHATKA"),
            new timeZoneInfoItem(99,"Tonga Standard Time","EQP_CTL_TZ_TONGA"),
            new timeZoneInfoItem(100,"Samoa Standard Time","EQP_CTL_TZ_SAMOA")
        };
        private delegate void FTPConnectionDelegate(string[] saveFileName, string[] downloadFileName, string path, bool viewerCheck);
        private delegate void AsyncDownloadEvent(DownloadEventArgs e);
        // <summary>Asyncをコールする為のデリゲート(DownloadFinalEvent)</summary>
        private delegate void AsyncDownloadFinalEvent(DownloadFinalEventArgs e);


        /// <summary>
        /// コントロール生成用のコントロール
        /// </summary>
        private class EventControl : Control
        {
            /// <summary>
            /// Calling CreateControl in the constructor creates the control's handle as soon as the
            /// object is built.
            /// </summary>
            public EventControl()
            {
                CreateControl();
            }
        }

        /// <summary>
        /// 使用するコンポーネントの宣言
        /// </summary>
        private IContainer components;           // 変数宣言欄
        private Label lblDownloadFileName;       // 変数宣言欄
        private ProgressBar DownloadProgressBar; // 変数宣言欄
        private ListView lvwDownloadList;        // 変数宣言欄
        private ColumnHeader columnHeader1;      // 変数宣言欄
        private ColumnHeader columnHeader2;      // 変数宣言欄
        private Button btnDownloadCancel;        // 変数宣言欄
        private Label lbldispDownloadCount;      // 変数宣言欄
        /// <summary>
        /// Ticks every 1000 ms and steps DownloadProgressBar through 0 to 50 in a loop, since
        /// actual byte progress is not shown.
        /// </summary>
        private System.Windows.Forms.Timer DownloadProgressTimer;     // 変数宣言欄
        private Button btnDownloadOK;            // 変数宣言欄
        private Label lblMaxFile;                // 変数宣言欄
        /// <summary>
        /// 500 ms one-shot timer. FileDownloadStart starts it instead of reporting a skipped file
        /// directly, and its Tick reports the skip and continues the chain from the UI message
        /// loop.
        /// </summary>
        private System.Windows.Forms.Timer DownloadSkipTimer;         // 変数宣言欄

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="downloadFileList">ダウンロード対象ファイルリスト</param>
        /// <param name="equipmentId">機器ID</param>
        public DownloadForm(Collection<String> downloadFileList, int equipmentId)
        {
            //カルチャー設定
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(SettingData.Instance.Culture);

            // Wraps every name in a DOWNLOADFILE tagged with the single equipmentId, so the
            // counter labels and DownloadEvent work the same as in multi-equipment mode.
            _downloadFiles = new Collection<DOWNLOADFILE>();
            // downloadFileList を _downloadFiles に格納
            this._downloadFiles.Clear();
            for (int idx = 0; idx < downloadFileList.Count; idx++)
            {
                DOWNLOADFILE downloadFile = new DOWNLOADFILE();
                downloadFile.EquipmentID = equipmentId;
                downloadFile.FileName = downloadFileList[idx];
                this._downloadFiles.Add(downloadFile);
            }
            // InitializeComponent must run before the labels and buttons below are touched, and
            // before ChageDesigner.
            InitializeComponent();
            ChageDesigner();

            _equipmentId = equipmentId;

            // The type name picks the recorder or the camera path here and in the cancel, close
            // and unsubscribe code, so it must be set before the form can close.
            this._equipmentTypeName = EquipmentManager.Instance.GetInfo(this._equipmentId, "Type", null);
            //ラベルの文字列設定
            lblDownloadFileName.Text = downloadFileList[0].ToString();
            // downloadFileList[0] is read unconditionally above, so the caller must pass at least
            // one file. The counter starts at "0/N" with N as the list count.
            lbldispDownloadCount.Text = "0" + "/" + downloadFileList.Count.ToString();

            // 最大ファイル数の文言を表示しない
            lblMaxFile.Visible = false;
            // Overrides the designer height after lblMaxFile is hidden.
            this.Height = 368;

            //キャンセルボタンにフォーカス移動
            btnDownloadCancel.Focus();

            //ダウンロード開始
            if ("Recorder" == this._equipmentTypeName)
            {
                // ダウンロードコマンド使い分け設定
                string downLoadCommand = COMMAND_TYPE_DOWNLOAD;			                // デフォルトはNAS120REからのFTPダウンロード
                // ストリームサーバ使用モード（定数ファイル設定）
                if (ConstantManager.Instance.GetAsString("HSMode") == "1" || ConstantManager.Instance.GetAsInt(COMMAND_TYPE_HTTP_DOWNLOAD) != 0)
                {
                    // Even when HSMode is "1" or the HttpDownload constant is non-zero, the HTTP
                    // command is chosen only if the equipment reports it can run it. Otherwise the
                    // plain "Download" command stays in use.
                    if (EquipmentManager.Instance.IsQueryCommand(_equipmentId, COMMAND_TYPE_HTTP_DOWNLOAD))
                    {
                        downLoadCommand = COMMAND_TYPE_HTTP_DOWNLOAD;		            // NAS4001PROからのHTTPダウンロード
                    }
                }
                // コマンドを取得
                CommandInfo resultCommand = EquipmentManager.Instance.QueryCommand(_equipmentId, downLoadCommand, null);
                // Only a successful query assigns _downLoadComponent; on failure it stays null for
                // this instance.
                if (resultCommand.CommandStatus == CommandStatus.Success)
                {
                    _downLoadComponent = (IFtpDownload)resultCommand.Command;
                }
            }
            else
            {
                try
                {
                    // Either capability check passing selects the CGI SD command. Each check
                    // queries the camera list again and judges only the first camera.
                    if (checkFarmS2Amba() || checkTypeBForm())//カメラと接続完了時に生成する。
                    {
                        CommandInfo resultCommand = EquipmentManager.Instance.QueryCommand(_equipmentId, COMMAND_TYPE_CAMERA_SDCGIDOWNLOAD);//ASM200からのFTPダウンロード
                        if (resultCommand.CommandStatus == CommandStatus.Success)
                        {
                            _ftpdownLoadComponent = (ICameraFtpDownload)resultCommand.Command;
                        }

                    }
                    else
                    {
                        CommandInfo resultCommand = EquipmentManager.Instance.QueryCommand(_equipmentId, COMMAND_TYPE_CAMERA_SDDOWNLOAD);//ASM200からのFTPダウンロード
                        if (resultCommand.CommandStatus == CommandStatus.Success)
                        {
                            _ftpdownLoadComponent = (ICameraFtpDownload)resultCommand.Command;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failures while picking the camera command are only logged, so the form is
                    // still built and the component may remain null.
                    APLog.Print(GetType().Name, APLog.LogLevel.Error, "DownloadForm() Exception=" + ex.ToString());
                }
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="downloadEquipment">ダウンロード対象機器</param>
        /// <param name="downloadFiles">ダウンロード対象ファイル</param>
        /// <param name="path">保存先パス</param>
        public DownloadForm(DOWNLOADEQUIPMENT[] downloadEquipment, Collection<DOWNLOADFILE> downloadFiles, string path)
        {
            // Only this constructor creates _downloadFileList, which DownloadStart and
            // DownloadNextEquipEvent clear and refill.
            _downloadFileList = new Collection<string>();

            // The array and collection are stored by reference; later changes by the caller are
            // visible to DownloadStart.
            _downloadEquipment = downloadEquipment;
            _downloadFiles = downloadFiles;
            _path = path;

            //カルチャー設定
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(SettingData.Instance.Culture);

            InitializeComponent();

            // Resource strings are read once into fields. backgroundBurnWorker_DoWork and
            // CreateMediaFileSystem use these fields for their messages instead of calling
            // _mainRM.
            _mainRM_DlMsgTitle = _mainRM.GetString("DL_MSG_TITLE");
            _mainRM_BurnFailes = _mainRM.GetString("BURN_FAILES");
            _mainRM_BurnStatusNg = _mainRM.GetString("BURN_STATUS_NG");

            ChageDesigner();

            // As in the first constructor, downloadFiles must hold at least one entry, because
            // index 0 is read here.
            lblDownloadFileName.Text = downloadFiles[0].ToString();
            lbldispDownloadCount.Text = "0" + "/" + downloadFiles.Count.ToString();

            // 最大ファイル数の文言を表示しない
            lblMaxFile.Visible = false;
            this.Height = 368;

            //キャンセルボタンにフォーカス移動
            btnDownloadCancel.Focus();

            // Cancellation support lets discFormatData_Update and CreateMediaFileSystem check
            // CancellationPending. Progress reporting is what routes discFormatData_Update's data
            // to the UI thread.
            this.backgroundBurnWorker.WorkerSupportsCancellation = true;
            this.backgroundBurnWorker.WorkerReportsProgress = true;
            this.backgroundBurnWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundBurnWorker_DoWork);
            this.backgroundBurnWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundBurnWorker_RunWorkerCompleted);
            this.backgroundBurnWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundBurnWorker_ProgressChanged);
            // EvAPIを使用する初期化作業
            _evAPI = new UserEvAPI();
            // Turns on the EvAPI status and error events. The two handlers attached next drive the
            // one-file-at-a-time chain, and FormClosing detaches them.
            _evAPI.DownloadStatusEnable = 1;
            _evAPI.ErrorEnable = 1;
            _evAPI.evDownloadStatus += new EventHandler<CALRIVEX.Lib.VIApi.DownloadStatus>(EvApiControl_DownloadStatusEvent);
            _evAPI.evError += new EventHandler<ErrorArgs>(EvApiControl_ErrorEvent);
        }


        /// <summary>
        /// ダウンロード開始
        /// </summary>
        /// <param name="chkViewer">CDからのファイル再生にチェックした：True チェック外：False</param>
        public void DownloadStart(bool chkViewer, bool chkReservedSD, bool chkDvdBurn, bool chkAudio, DOWNLOADCAMERA[] downloadCamera)
        {
            // Kept for FileDownloadStart, which looks up each file's camera here to decide whether
            // to ask about audio or skip the file.
            this._downloadCamera = downloadCamera;

            // AfterDownloadSetting sets these four to null at the end of a run. Recreating them
            // here lets the same form start another run.
            if (this._burnData == null)
            {
                this._burnData = new BurnData();
            }
            if (this.burnNDViewerBinList == null)
            {
                this.burnNDViewerBinList = new List<DirectoryItem>();
            }

            if (this.burnFileList == null)
            {
                this.burnFileList = new List<FileItem>();
            }

            if (this.burnImageFileName == null)
            {
                this.burnImageFileName = new List<string>();
            }
            // Burn progress thresholds restart at 10% for each run.
            this.targetParcent = 10;
            this._chkViewer = chkViewer;
            this._chkReservedSD = chkReservedSD;
            // A run always begins with the first equipment. _downloadEquipment must be non-empty,
            // as element 0 is read next.
            this._equipIdx = 0;
            this._chkDvdBurn = chkDvdBurn;
            this._chkAudio = chkAudio; 

            this._equipmentId = this._downloadEquipment[this._equipIdx].EquipmentID;

            this._equipmentTypeName = EquipmentManager.Instance.GetInfo(this._equipmentId, "Type", null);

            // Same command choice as the first constructor: the HTTP command only when the mode
            // switch is on and the equipment supports it.
            if ("Recorder" == this._equipmentTypeName)
            {
                // ダウンロードコマンド使い分け設定
                string downLoadCommand = COMMAND_TYPE_DOWNLOAD;			                // デフォルトはNAS120REからのFTPダウンロード
                // ストリームサーバ使用モード（定数ファイル設定）
                if (ConstantManager.Instance.GetAsString("HSMode") == "1" || ConstantManager.Instance.GetAsInt(COMMAND_TYPE_HTTP_DOWNLOAD) != 0)
                {
                    if (EquipmentManager.Instance.IsQueryCommand(_equipmentId, COMMAND_TYPE_HTTP_DOWNLOAD))
                    {
                        downLoadCommand = COMMAND_TYPE_HTTP_DOWNLOAD;		            // NAS4001PROからのHTTPダウンロード
                    }
                }
                // コマンドを取得
                CommandInfo resultCommand = EquipmentManager.Instance.QueryCommand(_equipmentId, downLoadCommand, null);
                if (resultCommand.CommandStatus == CommandStatus.Success)
                {
                    _downLoadComponent = (IFtpDownload)resultCommand.Command;
                }
            }
            else
            {
                // Unlike the first constructor, this path always uses the plain SD command and
                // does not run the CGI capability checks.
                CommandInfo resultCommand = EquipmentManager.Instance.QueryCommand(_equipmentId, COMMAND_TYPE_CAMERA_SDDOWNLOAD);//ASM200からのFTPダウンロード
                if (resultCommand.CommandStatus == CommandStatus.Success)
                {
                    _ftpdownLoadComponent = (ICameraFtpDownload)resultCommand.Command;
                }
            }
            
            // Cleared so that DownloadForm_Shown starts the progress timer for the new run.
            _downloadFinal = false;
            this._downloadFileList.Clear();
            // Keeps only the files tagged with the current equipment. For example, tags 3, 5, 3
            // with equipment 3 give a two-name list in the original order.
            for (int idx = 0; idx < _downloadFiles.Count; idx++)
            {
                if (_downloadFiles[idx].EquipmentID == this._equipmentId) 
                {
                    this._downloadFileList.Add(_downloadFiles[idx].FileName);
                }
            }
            // An equipment with ftpDownload is served either by the in-form EvAPI chain, for the
            // catalog name checked here, or by its own ftpDownload component. Without one,
            // cameraFtpDownload is used.
            if (this._downloadEquipment[_equipIdx].ftpDownload != null)
            {
                String catName = EquipmentManager.Instance.GetInfo(_equipmentId, "DispCatalogName1", null);
                if (catName == "WV-ASR500")
                {
                    EquipmentModel model;
                    // The login details are copied out of model before the EquipmentInfo object is
                    // disposed, and only model is used afterwards.
                    EquipmentInfo equipment = new EquipmentInfo();
                    equipment.GetEquipmentInfo(this._equipmentId, out model);
                    equipment.Dispose();
                    equipment = null;

                    // Connection settings must be on _evAPI before StartDownloadFiles calls Open.
                    // The HTTP port number is narrowed to ushort.
                    _evAPI.IPAddr = model.IPAddress;
                    _evAPI.Port = (ushort)model.HttpPortNo;
                    _evAPI.UserName = model.EquipmentLoginId;
                    _evAPI.Password = model.EquipmentLoginPass;

                    // Runs the per-file EvAPI chain inside this form, ending in
                    // DownloadNextEquipEvent or DownloadFinalEvent.
                    this.StartDownloadFiles(_downloadFileList, this._path, this._chkViewer, this._chkReservedSD);
                }
                else
                {
                    // Only the first equipment receives _chkAudio. DownloadNextEquipEvent passes
                    // false for ftpDownload on later equipment.
                    this._downloadEquipment[_equipIdx].ftpDownload.StartDownloadFiles(this._downloadFileList, this._path, this._chkViewer, this._chkReservedSD, this._chkAudio);
                }
            }
            else
            {
                // The camera component receives this equipment's file list; its results arrive
                // through CameraDownloadEvent.
                this._downloadEquipment[_equipIdx].cameraFtpDownload.StartFTPDownload(this._downloadFileList, this._path, false, false, null);//true 新録画  false 従来から録画
            }
        }

        /// <summary>
        /// ダウンロードプログレスタイマーイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">引数</param>
        private void DownloadProgressTimer_Tick(object sender, EventArgs e)
        {
            // The value is set before the increment, and reaching Maximum (50, set in Shown)
            // resets both. The 51st tick therefore shows 50 and then drops to 0, one loop about
            // every 51 seconds.
            DownloadProgressBar.Value = _suitabilityCounter;
            _suitabilityCounter++;
            if (DownloadProgressBar.Value == DownloadProgressBar.Maximum)
            {
                _suitabilityCounter = 0;
                DownloadProgressBar.Value = 0;
            }
        }

        /// <summary>
        /// DownloadSkip時　「Audio演奏停止時にファイルをダウンロードする」　Cancel時の　タイマー
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">引数</param>
        private void DownloadSkipTimer_Tick(object sender, EventArgs e)
        {
            // Disabled first so that one skip produces exactly one Tick.
            this.DownloadSkipTimer.Enabled = false;

            // The skipped file is reported with the cancel status and without a subfolder, so
            // DownloadEvent adds a cancel row and adds nothing to burnFileList.
            _ASR500_DL_Status = DownloadStatus.cancel;

            DownloadEvent(null, new DownloadEventArgs(this._outPutFileName, _ASR500_DL_Status, this._downloadFileName.Length));

            // Moves to the next file like DownloadNextFile does, but without checking _flagClosing
            // or calling _evAPI.Close().
            this._ASR500_DL_Count++;  // ダウンロードファイルカウンタ
            if (this._ASR500_DL_Count < this._downloadFileName.Length)
            {
                this.FileDownloadStart();
            }
            else
            {
                //ダウンロード終了
                if (this._downloadEquipment.Length > this._equipIdx + 1)
                {
                    // DownloadNextEquipEvent raises _equipIdx itself, so the Length > _equipIdx +
                    // 1 test is made before the call.
                    DownloadNextEquipEvent(null, new DownloadFinalEventArgs(ViewerCopyResult.NONE));
                }
                else
                {
                    DownloadFinalEvent(null, new DownloadFinalEventArgs(ViewerCopyResult.NONE));
                }
            }
        }

        /// <summary>
        /// 表示イベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">引数</param>
        private void DownloadForm_Shown(object sender, EventArgs e)
        {
            // ダウンロードプロセスバータイマを動かす
            if (_downloadStatus != DownloadStatus.Ambaerror && !_downloadFinal)
            {
                // If the last reported status is Ambaerror, or DownloadFinalEvent has already run
                // when the form is shown, the progress timer is left stopped.
                DownloadProgressTimer.Enabled = true;
            }

            // プロセスバーの範囲の設定
            DownloadProgressBar.Maximum = 50;
            // Timer ticks run on the UI thread, so the range set here takes effect before the
            // first Tick reads Maximum.
            DownloadProgressBar.Minimum = 0;

        }

        /// <summary>
        /// OKボタンクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">引数</param>
        private void btnDownloadOK_Click(object sender, EventArgs e)
        {
            //ダウンロードを完了
            Close();
        }

        /// <summary>
        /// キャンセルボタンクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">引数</param>
        private void btnDownloadCancel_Click(object sender, EventArgs e)
        {
            // キャンセルメッセージボックスを表示
            if (MessageBox.Show(_mainRM.GetString("DL_MSG_CANCEL"), _mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"),
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {
                // Stops whichever component was last obtained for the current equipment type; in
                // multi-equipment mode that is the one from the latest command query.
                if ("Recorder" == this._equipmentTypeName)
                {
                    _downLoadComponent.StopDownloadFiles();
                }
                else
                {
                    _ftpdownLoadComponent.StopFTPDownload();
                }
                // Set before Close so FormClosing skips its second confirmation, and so a running
                // EvAPI chain stops at the next file in DownloadNextFile or StartDownloadFiles.
                this._flagClosing = true;
                //キャンセル処理
                this.Close();
                
            }
        }

        /// <summary>
        /// Returns true only when this equipment's first camera passes CheckS2AmbaFunction. A
        /// failed command query or an empty camera list gives false.
        /// </summary>
        private bool checkFarmS2Amba()
        {

            CommandInfo cameraInfoCommand;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out cameraInfoCommand);
            bool result = false;
            string DispCatalogName = "";
            string VersionNo = "";
            if (cameraInfoCommand != null && cameraInfoCommand.CommandStatus == CommandStatus.Success)
            {
                ICameraInfo cameraInfo = (ICameraInfo)cameraInfoCommand.Command;

                //カメラリスト
                Collection<CameraModel> cameras = new Collection<CameraModel>();

                //機器初期取得
                if (cameraInfo.GetCameraList(this._equipmentId, out cameras) == 0)
                {
                    // The break is unconditional, so only the first camera in the list is
                    // examined.
                    foreach (CameraModel m in cameras)
                    {
                        DispCatalogName = m.DispCatalogName;
                        VersionNo = m.VersionNo;
                        if (CapabilityInfoCommon.CheckS2AmbaFunction(m.DispCatalogName, m.VersionNo))
                        {
                            result = true;
                        }
                        break;
                    }
                }
            }
            // Every false result is logged, including a failed query, in which case the name and
            // version in the message are empty.
            if (result == false)
            {
                APLog.Print("MainForm", APLog.LogLevel.Error, "checkFarmS2Amba() Not S2/Ambarella. " + DispCatalogName + ", Version = " + VersionNo);
            }
            return result;

        }

        /// <summary>
        /// Same structure as checkFarmS2Amba: true only when CheckSDLogForm returns non-zero for
        /// the first camera.
        /// </summary>
        private bool checkTypeBForm()
        {
            CommandInfo cameraInfoCommand;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out cameraInfoCommand);
            bool result = false;
            string DispCatalogName = "";
            string VersionNo = "";
            if (cameraInfoCommand != null && cameraInfoCommand.CommandStatus == CommandStatus.Success)
            {
                ICameraInfo cameraInfo = (ICameraInfo)cameraInfoCommand.Command;

                //カメラリスト
                Collection<CameraModel> cameras = new Collection<CameraModel>();

                //機器初期取得
                if (cameraInfo.GetCameraList(this._equipmentId, out cameras) == 0)
                {
                    foreach (CameraModel m in cameras)
                    {
                        DispCatalogName = m.DispCatalogName;
                        VersionNo = m.VersionNo;
                        if (CapabilityInfoCommon.CheckSDLogForm(m.DispCatalogName, m.VersionNo) != 0)
                        {
                            result = true;
                        }
                        break;
                    }
                }
            }
            if (result == false)
            {
                APLog.Print("MainForm", APLog.LogLevel.Error, "checkSDPlayCurrentArea() Didn't SD Play. " + DispCatalogName + ", Version = " + VersionNo);
            }
            return result;

        }

        /// <summary>
        /// ダウンロード完了時イベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        public void DownloadEvent(object sender, DownloadEventArgs e)
        {
            // While the list is still empty, the counter is reset to "0/N". A FileMax of 5000 or
            // more puts the maximum-files text into lblMaxFile, which the constructors keep
            // hidden.
            if (lvwDownloadList.Items.Count == 0)
            {
                lbldispDownloadCount.Text = "0" + "/" + this._downloadFiles.Count.ToString();

                //ファイル数が5000以上の場合、最大ファイル数の文言表示
                if (e.FileMax >= 5000)
                {
                    lblMaxFile.Text = _mainRM.GetString("DL_ETC_TEXT_MAXFILE");
                }
            }

            // The last status is remembered; DownloadForm_Shown checks it for Ambaerror before
            // starting the progress timer.
            this._downloadStatus = e.ResultDownloadFilesStatus;

            // lvwDownloadResultの表内の項目として追加するため
            string[] resultList = new string[2];

            switch (e.ResultDownloadFilesStatus)
            {
                case DownloadStatus.complete:
                case DownloadStatus.partialComplete:
                    // The counter uses the number of rows, so OK, NG, no-data and cancel rows all
                    // count. For example, 2 OK rows and 1 NG row out of 5 files show "3/5".
                    resultList[0] = e.ResultDownloadFilesName;
                    resultList[1] = _mainRM.GetString("MF_ETC_DOWNLOADSTATUS_OK");
                    lvwDownloadList.Items.Add(new ListViewItem(resultList));
                    lbldispDownloadCount.Text = this.lvwDownloadList.Items.Count.ToString() + "/" + this._downloadFiles.Count.ToString();
                    //CDからのファイル再生にチェックしていた場合、ダウンロードしたファイル名の拡張子が.n3r是の場合はCDビューアをCDに、
                    //拡張子が.h3rの場合はHD専用ビューアを記録
                    try
                    {
                        string targetFile;
                        //マルチフォルダ化
                        if (e.SubFolder != null)
                        {
                            targetFile = _path + "/" + e.SubFolder + "/" + e.ResultDownloadFilesName;
                        }
                        else
                        {
                            targetFile = _path + "/" + e.ResultDownloadFilesName;
                        }

                        // Any exception while building the entry is caught and ignored. The file
                        // is then left out of burnFileList and the extension counters.
                        FileItem file = new FileItem(targetFile); ;
                        this.burnFileList.Add(file);

                        // Only the last four characters are compared, case-sensitively, so ".N3R"
                        // does not count as .n3r. Paths shorter than four characters throw inside
                        // the try.
                        if (targetFile.Substring(targetFile.Length - 4).CompareTo(".n3r") == 0)
                        {
                            n3rFileCount++;
                        }
                        else if (targetFile.Substring(targetFile.Length - 4).CompareTo(".h3r") == 0)
                        {
                            h3rFileCount++;
                        }
                        else if (targetFile.Substring(targetFile.Length - 4).CompareTo(".avi") == 0)
                        {
                            aviFileCount++;
                        }
                        file = null;
                    }
                    catch (Exception e1)
                    {
                    }
                    break;

                case DownloadStatus.error:
                    // Error and cancel also show the file name in the label. The counter still
                    // counts rows.
                    lblDownloadFileName.Text = e.ResultDownloadFilesName;
                    resultList[0] = e.ResultDownloadFilesName;
                    resultList[1] = _mainRM.GetString("MF_ETC_DOWNLOADSTATUS_NG");
                    lvwDownloadList.Items.Add(new ListViewItem(resultList));
                    lbldispDownloadCount.Text = this.lvwDownloadList.Items.Count.ToString() + "/" + this._downloadFiles.Count.ToString();
                    break;

                case DownloadStatus.nodata:
                    resultList[0] = e.ResultDownloadFilesName;
                    resultList[1] = _mainRM.GetString("MF_ETC_DOWNLOADSTATUS_NODATA");
                    lvwDownloadList.Items.Add(new ListViewItem(resultList));
                    lbldispDownloadCount.Text = this.lvwDownloadList.Items.Count.ToString() + "/" + this._downloadFiles.Count.ToString();
                    break;

                case DownloadStatus.Ambaerror:
                    lblDownloadFileName.Text = e.ResultDownloadFilesName;
                    resultList[0] = e.ResultDownloadFilesName;
                    resultList[1] = _mainRM.GetString("MF_ETC_DOWNLOADSTATUS_NG");
                    lvwDownloadList.Items.Add(new ListViewItem(resultList));
                    // Ambaerror resets the counter to "0/N" instead of counting rows, while the NG
                    // row is still added.
                    lbldispDownloadCount.Text = "0" + "/" + this._downloadFiles.Count.ToString();
                    break;

                case DownloadStatus.cancel:
                    lblDownloadFileName.Text = e.ResultDownloadFilesName;
                    resultList[0] = e.ResultDownloadFilesName;
                    resultList[1] = _mainRM.GetString("SF_SEARCHRESULT_STATUS_CANCEL");
                    lvwDownloadList.Items.Add(new ListViewItem(resultList));
                    lbldispDownloadCount.Text = this.lvwDownloadList.Items.Count.ToString() + "/" + this._downloadFiles.Count.ToString();
                    break;
                // Start only updates the label and adds no row, so it does not change the counter.
                case DownloadStatus.start:
                    lblDownloadFileName.Text = e.ResultDownloadFilesName;
                    break;
            }
        }

        /// <summary>
        /// カメラのファイルダウンロード完了時イベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        public void CameraDownloadEvent(object sender, CameraDownloadEventArgs e)
        {
            // Same first-event handling as DownloadEvent.
            if (lvwDownloadList.Items.Count == 0)
            {
                lbldispDownloadCount.Text = "0" + "/" + this._downloadFiles.Count.ToString();

                //ファイル数が5000以上の場合、最大ファイル数の文言表示
                if (e.FileMax >= 5000)
                {
                    lblMaxFile.Text = _mainRM.GetString("DL_ETC_TEXT_MAXFILE");
                }
            }
            // lvwDownloadResultの表内の項目として追加するため
            string[] resultList = new string[2];

            switch (e.ResultDownloadFilesStatus)
            {
                case CameraDownloadStatus.start:
                    lblDownloadFileName.Text = e.ResultDownloadFilesName;
                    break;
                // A skipped file gets a row with only its name; the status column is left empty
                // and the counter is not updated.
                case CameraDownloadStatus.skip:
                    //ダウンロード除外
                    resultList[0] = e.ResultDownloadFilesName;
                    lvwDownloadList.Items.Add(new ListViewItem(resultList));
                    break;
                case CameraDownloadStatus.error:
                    resultList[0] = e.ResultDownloadFilesName;
                    resultList[1] = _mainRM.GetString("MF_ETC_DOWNLOADSTATUS_NG");
                    lvwDownloadList.Items.Add(new ListViewItem(resultList));
                    // For camera downloads, the counter numerator comes from the component's
                    // DownloadedNum, not from the row count.
                    lbldispDownloadCount.Text = e.DownloadedNum.ToString() + "/" + this._downloadFiles.Count.ToString();
                    break;

                case CameraDownloadStatus.complete:
                case CameraDownloadStatus.partialComplete:
                    resultList[0] = e.ResultDownloadFilesName;
                    resultList[1] = _mainRM.GetString("MF_ETC_DOWNLOADSTATUS_OK");
                    lvwDownloadList.Items.Add(new ListViewItem(resultList));
                    lbldispDownloadCount.Text = e.DownloadedNum.ToString() + "/" + this._downloadFiles.Count.ToString();
                    //CDからのファイル再生にチェックしていた場合、ダウンロードしたファイル名の拡張子が.n3r是の場合はCDビューアをCDに、
                    //拡張子が.h3rの場合はHD専用ビューアを記録
                    try
                    {
                        string targetFile;
                        // Camera downloads never use a subfolder, so the burn path is always
                        // directly under _path.
                        targetFile = _path + "/" + e.ResultDownloadFilesName;
                        FileItem file = new FileItem(targetFile); ;
                        this.burnFileList.Add(file);

                        if (targetFile.Substring(targetFile.Length - 4).CompareTo(".n3r") == 0)
                        {
                            n3rFileCount++;
                        }
                        else if (targetFile.Substring(targetFile.Length - 4).CompareTo(".h3r") == 0)
                        {
                            h3rFileCount++;
                        }
                        else if (targetFile.Substring(targetFile.Length - 4).CompareTo(".avi") == 0)
                        {
                            aviFileCount++;
                        }
                        file = null;
                    }
                    catch (Exception e1)
                    {
                    }
                    break;
                case CameraDownloadStatus.nodata:
                    //最終書き込みが指定期間外
                    resultList[0] = e.ResultDownloadFilesName;
                    resultList[1] = _mainRM.GetString("MF_ETC_DOWNLOADSTATUS_NODATA");
                    lvwDownloadList.Items.Add(new ListViewItem(resultList));
                    // No-data rows use the row count for the numerator, unlike error and complete
                    // in this handler.
                    lbldispDownloadCount.Text = this.lvwDownloadList.Items.Count.ToString() + "/" + this._downloadFiles.Count.ToString(); 
                    break;

                // Busy and shared states only show a fixed message box; no row is added and the
                // counter is left unchanged.
                case CameraDownloadStatus.camerasdbusy:
                    MessageBox.Show("SD再生中の為ファイルをダウンロード出来ません。", "SD Download", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;

                case CameraDownloadStatus.camerasdshare:
                    MessageBox.Show("他でSDダウンロード中の為、ファイルをダウンロード出来ません。", "SD Download", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
            }

        }
        /// <summary>
        /// Lets callers read the current equipment position.
        /// </summary>
        public int getEquipIdx()
        {
            return this._equipIdx;
        }

        /// <summary>
        /// Advances the position without starting any download; the next DownloadNextEquipEvent
        /// adds one more.
        /// </summary>
        public void incEquipIdx()
        {
            this._equipIdx++;
        }
        
        /// <summary>
        /// ダウンロード完了イベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        public void DownloadNextEquipEvent(object sender, DownloadFinalEventArgs e)
        {
            // The index is raised before the check. With 2 equipment entries, index 0 becomes 1
            // and the second starts; the next call makes it 2 and goes to DownloadFinalEvent.
            this._equipIdx++;
            if (this._equipIdx >= this._downloadEquipment.Length)
            {
                DownloadFinalEvent(null, e);
            }
            else
            {
                // Reloads the type and download command for the new equipment, so cancel and close
                // reach the right component.
                this._equipmentId = this._downloadEquipment[this._equipIdx].EquipmentID;
                this._equipmentTypeName = EquipmentManager.Instance.GetInfo(this._equipmentId, "Type", null);

                if ("Recorder" == this._equipmentTypeName)
                {
                    // ダウンロードコマンド使い分け設定
                    string downLoadCommand = COMMAND_TYPE_DOWNLOAD;			                // デフォルトはNAS120REからのFTPダウンロード
                    // ストリームサーバ使用モード（定数ファイル設定）
                    if (ConstantManager.Instance.GetAsString("HSMode") == "1" || ConstantManager.Instance.GetAsInt(COMMAND_TYPE_HTTP_DOWNLOAD) != 0)
                    {
                        if (EquipmentManager.Instance.IsQueryCommand(_equipmentId, COMMAND_TYPE_HTTP_DOWNLOAD))
                        {
                            downLoadCommand = COMMAND_TYPE_HTTP_DOWNLOAD;		            // NAS4001PROからのHTTPダウンロード
                        }
                    }
                    // コマンドを取得
                    CommandInfo resultCommand = EquipmentManager.Instance.QueryCommand(_equipmentId, downLoadCommand, null);
                    if (resultCommand.CommandStatus == CommandStatus.Success)
                    {
                        _downLoadComponent = (IFtpDownload)resultCommand.Command;
                    }
                }
                else
                {
                    CommandInfo resultCommand = EquipmentManager.Instance.QueryCommand(_equipmentId, COMMAND_TYPE_CAMERA_SDDOWNLOAD);//ASM200からのFTPダウンロード
                    if (resultCommand.CommandStatus == CommandStatus.Success)
                    {
                        _ftpdownLoadComponent = (ICameraFtpDownload)resultCommand.Command;
                    }
                }

                // Same per-equipment filtering as DownloadStart, applied to the new _equipmentId.
                this._downloadFileList.Clear();
                for(int idx = 0; idx < _downloadFiles.Count; idx++)
                {
                    if (_downloadFiles[idx].EquipmentID == this._equipmentId)
                    {
                        this._downloadFileList.Add(_downloadFiles[idx].FileName);
                    }
                }

                // Here the catalog check comes before the ftpDownload check, so matching equipment
                // uses the EvAPI chain even without an ftpDownload component.
                String catName = EquipmentManager.Instance.GetInfo(_equipmentId, "DispCatalogName1", null);
                if (catName == "WV-ASR500")
                {
                    EquipmentModel model;
                    EquipmentInfo equipment = new EquipmentInfo();
                    equipment.GetEquipmentInfo(this._equipmentId, out model);
                    equipment.Dispose();
                    equipment = null;

                    _evAPI.IPAddr = model.IPAddress;
                    _evAPI.Port = (ushort)model.HttpPortNo;
                    _evAPI.UserName = model.EquipmentLoginId;
                    _evAPI.Password = model.EquipmentLoginPass;

                    this.StartDownloadFiles(_downloadFileList, this._path, this._chkViewer, this._chkReservedSD);
                }
                else if (this._downloadEquipment[_equipIdx].ftpDownload != null)
                {
                    // Later equipment always get false for the audio argument, whatever _chkAudio
                    // holds.
                    this._downloadEquipment[_equipIdx].ftpDownload.StartDownloadFiles(this._downloadFileList, this._path, this._chkViewer, this._chkReservedSD, false);
                }
                else
                {
                    this._downloadEquipment[_equipIdx].cameraFtpDownload.StartFTPDownload(this._downloadFileList, this._path, false, false, null);//true 新録画  false 従来から録画
                }
            }
        }

        /// <summary>
        /// ダウンロード完了イベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        public void DownloadFinalEvent(object sender, DownloadFinalEventArgs e)
        {
            // Fills the bar and stops the timer. _downloadFinal makes a later Shown leave the
            // timer off.
            DownloadProgressBar.Value = DownloadProgressBar.Maximum;
            DownloadProgressTimer.Enabled = false; 
            this._downloadFinal = true;

            // burnFileList is null once AfterDownloadSetting has run, so a repeated final event
            // only re-applies the finished layout.
            if (this.burnFileList != null)
            {
                if (this.burnFileList.Count > 0)
                {
                    // ExecuteBurnCDDVD returns as soon as the worker is started, so the viewer
                    // warning below can appear while the disc is being written.
                    ExecuteBurnCDDVD();
                }
                else
                {
                    AfterDownloadSetting();
                }
            }
            else
            {
                AfterDownloadSetting();
            }

            // A viewer copy result of NG adds a warning after the burn or finish step. A null
            // argument shows nothing.
            if (e != null && e.ViewerCopyResult == ViewerCopyResult.NG)
            {
                MessageBox.Show(_mainRM.GetString("DL_MSG_VIEWER_COPY"), _mainRM.GetString("DL_MSG_TITLE"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }


        /// <summary>
        /// フォームクローズイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">引数</param>
        private void DownloadForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused outright while FlagMediaBurning holds, so a running burn cannot
            // be interrupted from the window.
            if (this.FlagMediaBurning)
            {
                MessageBox.Show(_mainRM.GetString("MF_MSG_CANNOT_ENDED"),
                                                _mainRM.GetString("DL_MSG_TITLE"),
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                e.Cancel = true;
                return;
            }
            // A close while the form has focus and Cancel is still visible asks for confirmation.
            // Without focus, downloads are stopped with no question.
            if (this.ContainsFocus)
            {

                // ダウンロードボタンが表示されているか
                if (btnDownloadCancel.Visible == true)
                {
                    // _flagClosing true means btnDownloadCancel_Click has already confirmed and
                    // stopped, so the question is not repeated.
                    if (_flagClosing == false)
                    {
                        // ダウンロード中にアクティブ化中に閉じるボタンが押されたらメッセージボックスを表示
                        e.Cancel = MessageBox.Show(_mainRM.GetString("DL_MSG_CANCEL"),
                                        _mainRM.GetString("DL_MSG_TITLE"),
                                        MessageBoxButtons.OKCancel,
                                        MessageBoxIcon.Information, MessageBoxDefaultButton.Button1)
                                        == DialogResult.Cancel;

                        //OKが押されたら
                        if (e.Cancel == false)
                        {
                            if ("Recorder" == this._equipmentTypeName)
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
            }
            else
            {
                // This branch also runs after downloads have finished, whenever the form lacks
                // focus, and calls Stop on the current component again.
                if ("Recorder" == this._equipmentTypeName)
                {
                    _downLoadComponent.StopDownloadFiles();
                }
                else
                {
                    _ftpdownLoadComponent.StopFTPDownload();
                }
            }
            //ダウンロードイベント終了
            if ("Recorder" == this._equipmentTypeName)
            {
                _downLoadComponent.DownloadEvent -= new EventHandler<DownloadEventArgs>(DownloadEvent);
                _downLoadComponent.DownloadFinalEvent -= new EventHandler<DownloadFinalEventArgs>(DownloadFinalEvent);
            }
            else
            {
                _ftpdownLoadComponent.DownloadEvent -= new EventHandler<CameraDownloadEventArgs>(CameraDownloadEvent);
                _ftpdownLoadComponent.DownloadFinalEvent -= new EventHandler<DownloadFinalEventArgs>(DownloadFinalEvent);
            }

            // Detaches from every equipment's components. For ftpDownload, earlier entries are
            // detached from DownloadNextEquipEvent and the last from DownloadFinalEvent.
            if (this._downloadEquipment != null)
            {
                for (int idx = 0; idx < this._downloadEquipment.Length; idx++)
                {
                    if(this._downloadEquipment[idx].ftpDownload != null)
                    {
                        this._downloadEquipment[idx].ftpDownload.DownloadEvent -= new EventHandler<DownloadEventArgs>(DownloadEvent);
                        if (idx < this._downloadEquipment.Length - 1)
                        {
                            this._downloadEquipment[idx].ftpDownload.DownloadFinalEvent -= new EventHandler<DownloadFinalEventArgs>(DownloadNextEquipEvent);
                        }
                        else
                        {
                            this._downloadEquipment[idx].ftpDownload.DownloadFinalEvent -= new EventHandler<DownloadFinalEventArgs>(DownloadFinalEvent);
                        }
                    }
                    else
                    {
                        this._downloadEquipment[idx].cameraFtpDownload.DownloadEvent -= new EventHandler<CameraDownloadEventArgs>(CameraDownloadEvent);
                        this._downloadEquipment[idx].cameraFtpDownload.DownloadFinalEvent -= new EventHandler<DownloadFinalEventArgs>(DownloadFinalEvent);
                    }
                }
            }

            // EvAPI is closed only when the close goes ahead. Setting _flagClosing stops a pending
            // chain step from starting another file.
            if (!e.Cancel && this._evAPI != null)
            {
                this._flagClosing = true;
                this._evAPI.evDownloadStatus -= new EventHandler<CALRIVEX.Lib.VIApi.DownloadStatus>(EvApiControl_DownloadStatusEvent);
                this._evAPI.evError -= new EventHandler<ErrorArgs>(EvApiControl_ErrorEvent);
                this._evAPI.Close();
            }
        }

        /// <summary>
        /// Swaps Cancel for OK, which makes FlagdownloadEnd true and FlagMediaBurning false. It
        /// then drops the burn lists and _burnData, which DownloadStart recreates.
        /// </summary>
        private void AfterDownloadSetting()
        {
            // btnDowmloadをVisibleFalseに
            btnDownloadCancel.Visible = false;

            //btnDownLoadOK（完了ボタン）をVisibleTrueに
            btnDownloadOK.Visible = true;
            this._burnData = null;
            this.burnFileList = null;
            this.burnNDViewerBinList = null;
            this.burnImageFileName = null;
        }



        /// <summary>
        /// Adds viewer programs when requested, picks the first recorder with usable media, and
        /// starts the burn worker if DVD burning is on. Otherwise it finishes directly through
        /// AfterDownloadSetting.
        /// </summary>
        private void ExecuteBurnCDDVD()
        {
            // ビューアの追加
            if (_chkViewer)
            {
                // The ND viewer set (exe, bin folder, manifest, autorun.inf) is added only when at
                // least one .n3r file was downloaded. Paths resolve against the current directory
                // through GetFullPath.
                if( this.n3rFileCount > 0) 
                {
                    try
                    {
                        // .\Viewer
                        FileItem file1 = new FileItem(Path.GetFullPath(".\\Viewer\\ND_Viewer.exe"));
                        burnFileList.Add(file1);
                        file1 = null;

                        // .\Viewer\bin
                        DirectoryItem directory = new DirectoryItem(Path.GetFullPath(".\\Viewer\\bin"));
                        burnNDViewerBinList.Add(directory);
                        directory = null;

                        // .\Viewer\ND_Viewer.exe.manifest
                        FileItem file2 = new FileItem(Path.GetFullPath(".\\Viewer\\ND_Viewer.exe.manifest"));
                        burnFileList.Add(file2);
                        file2 = null;

                        // .\Viewer\autorun.inf
                        FileItem file3 = new FileItem(Path.GetFullPath(".\\Viewer\\autorun.inf"));
                        burnFileList.Add(file3);
                        file3 = null;
                    }
                    catch (Exception e)
                    {

                    }
                }
                // Viewer.exe is added only when at least one .h3r file was downloaded.
                // CreateMediaFileSystem checks the same count again before writing it.
                if (this.h3rFileCount > 0 )
                {
                    try
                    {
                        // .\Viewer
                        FileItem file = new FileItem(Path.GetFullPath(".\\Viewer.exe"));
                        burnFileList.Add(file);
                        file = null;

                    }
                    catch (Exception e)
                    {

                    }
                }
            }
             
            // IsSupportedEnvironment false leaves hardwareDetected false, so no recorder is tried
            // and discAvaliable stays false.
            MsftDiscMaster2 msftDiscMaster = null;

            bool discAvaliable = false;

            try
            {
                bool hardwareDetected = true;

                // create a DiscMaster object so we can access available hardware
                msftDiscMaster = new MsftDiscMaster2Class();

                // determine if IMAPI2 is supported on this version of Windows
                if (!msftDiscMaster.IsSupportedEnvironment)
                {
                    hardwareDetected = false;
                }

                if (msftDiscMaster != null)
                {
                    if (hardwareDetected)
                    {
                        // step through each DiscRecorder on the machine.
                        foreach (string discRecorderID in msftDiscMaster)
                        {
                            MsftDiscRecorder2 msftDiscRecorder = new MsftDiscRecorder2Class();
                            try
                            {
                                // initialize the discRecorder
                                msftDiscRecorder.InitializeDiscRecorder(discRecorderID);
                                // checkMedia gives false on any error, so only exceptions from
                                // InitializeDiscRecorder or ActiveDiscRecorder reach the catch
                                // below.
                                bool discChkResult = this.checkMedia(msftDiscRecorder);
                                if (discChkResult)
                                {
                                    // Only the recorder's unique id is kept, because the COM
                                    // object is released in finally; the worker creates a new
                                    // recorder from this id.
                                    _burnData.uniqueRecorderId = msftDiscRecorder.ActiveDiscRecorder;
                                    discAvaliable = true;
                                    APLog.Print(this.GetType().Name, APLog.LogLevel.Error, "ExecuteBurnCDDVD() 有効なディスクが存在しました。" + _burnData.uniqueRecorderId.ToString());
                                }
                            }
                            catch(Exception exc)
                            {
                                // A failing recorder shows a message and the loop goes on to the
                                // next one, so several messages can appear before a usable
                                // recorder is found.
                                APLog.Print(this.GetType().Name, APLog.LogLevel.Error, "ExecuteBurnCDDVD() 有効なディスクが見つかりませんでした。" + exc.ToString());
                                MessageBox.Show(_mainRM.GetString("BURN_MEDIA_NOTHING"), _mainRM.GetString("DL_MSG_TITLE"), 
                                           MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            }
                            finally
                            {
                                if (msftDiscRecorder != null)
                                {
                                    // Each recorder COM object is released in the same iteration
                                    // that created it.
                                    Marshal.ReleaseComObject(msftDiscRecorder);
                                    msftDiscRecorder = null;
                                }
                            }

                            if (discAvaliable)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(_mainRM.GetString("BURN_MEDIA_NOTHING"), _mainRM.GetString("DL_MSG_TITLE"),
                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                if (msftDiscMaster != null)
                {
                    Marshal.ReleaseComObject(msftDiscMaster);
                    msftDiscMaster = null;
                }
            }

            try
            {
                // Without DVD burning the collected files are not written and the form just
                // switches to the finished state.
                if (this._chkDvdBurn)
                {
                    // Disable buttons.
                    this.btnDownloadCancel.Enabled = false;

                    if (discAvaliable)
                    {
                        APLog.Print(this.GetType().Name, APLog.LogLevel.Error, "ExecuteBurnCDDVD() ディスク書き込み実行");
                        
                        //書き込み
                        backgroundBurnWorker.RunWorkerAsync(_burnData);
                    }
                    else
                    {
                        // With no usable disc the run still finishes normally; the message only
                        // tells the user that nothing was burned.
                        AfterDownloadSetting();
                        MessageBox.Show(_mainRM.GetString("BURN_MEDIA_NOTHING"), _mainRM.GetString("DL_MSG_TITLE"), 
                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    AfterDownloadSetting();
                }
            }
            catch (Exception e1)
            {
                // If RunWorkerAsync throws, for example because the worker is already busy, the
                // error is logged and shown.
                APLog.Print(this.GetType().Name, APLog.LogLevel.Error, "ExecuteBurnCDDVD() ディスク書き込みに失敗しました。" + e1.ToString());
                MessageBox.Show("Could not start burn to CD/DVD.", _mainRM.GetString("DL_MSG_TITLE"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// ディスク媒体を調べる
        /// </summary>
        /// <param name="discRecorder">書き込みを実行するディスク</param>
        /// <returns>IMAPI2で扱える媒体かどうか</returns>
        private bool checkMedia(MsftDiscRecorder2 discRecorder)
        {
            // Returns true only when IMAPI2 reports the current media in this recorder as
            // supported for data writing. Any exception gives false, and the format object is
            // always released.
            MsftDiscFormat2Data discFormatData = null;

            try
            {
                discFormatData = new MsftDiscFormat2DataClass();
                if (!discFormatData.IsCurrentMediaSupported(discRecorder))
                {
                    return false;
                }
                return true;
            }
            catch(Exception)
            {
                return false;
            }
            finally
            {
                if (discFormatData != null)
                {
                    Marshal.ReleaseComObject(discFormatData);
                    discFormatData = null;
                }

            }
        }

        /// <summary>
        /// 書き込むファイルが存在するかしないか
        /// </summary>
        /// <param name="srcFile">対象ファイル</param>
        /// <returns>存在の有無</returns>
        private bool FileExists(string srcFile)
        {
            // Returns the result of File.Exists for srcFile.
            if (!File.Exists(srcFile))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs on the worker thread. It rebuilds the recorder from the stored id, builds the image
        /// and writes it, leaving e.Result as 0 on success, -1 on image failure or a COM error
        /// code.
        /// </summary>
        private void backgroundBurnWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            MsftDiscRecorder2 discRecorder = null;
            MsftDiscFormat2Data discFormatData = null;
            bool errorSetting = false;

            try
            {
                // A new recorder object is created here because ExecuteBurnCDDVD released its own
                // and passed only the id.
                discRecorder = new MsftDiscRecorder2Class();
                BurnData burn = (BurnData)e.Argument;
                discRecorder.InitializeDiscRecorder(burn.uniqueRecorderId);
                discFormatData = new MsftDiscFormat2DataClass();
                discFormatData.Recorder = discRecorder;
                // ClientName identifies this writer to IMAPI2 while it holds exclusive access to
                // the drive.
                discFormatData.ClientName = ClientName;
                discFormatData.ForceMediaToBeClosed = _closeMedia;

                IBurnVerification burnVerify = (IBurnVerification)discFormatData;
                burnVerify.BurnVerificationLevel = _verificationLevel;

                object[] multisessionInterfaces = null;

                // For a non-blank disc the existing sessions are passed on, so
                // CreateMediaFileSystem imports them and adds a new session.
                if (!discFormatData.MediaHeuristicallyBlank)
                {
                    multisessionInterfaces = discFormatData.MultisessionInterfaces;
                }

                //ファイルシステムの作成
                System.Runtime.InteropServices.ComTypes.IStream fileSystem;
                // Image creation failure, including cancellation or a used disc on Windows version
                // 6.2, ends the work with Result -1 and one message.
                if (!this.CreateMediaFileSystem(discRecorder, multisessionInterfaces, out fileSystem))
                {
                    APLog.Print(this.GetType().Name, APLog.LogLevel.Error, "backgroundBurnWorker_DoWork() FileSystem作成に失敗しました。");
                    e.Result = -1;
                    MessageBox.Show(_mainRM_BurnFailes, _mainRM_DlMsgTitle, MessageBoxButtons.OK, 
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;
                }

                // The Update handler is attached only for the duration of Write and carries IMAPI2
                // progress to ReportProgress.
                discFormatData.Update += new DiscFormat2Data_EventHandler(this.discFormatData_Update);

                try
                {
                    // Write blocks until the burn completes or fails.
                    discFormatData.Write(fileSystem);
                    e.Result = 0;
                }
                catch (COMException exc)
                {
                    APLog.Print(this.GetType().Name, APLog.LogLevel.Error, "backgroundBurnWorker_DoWork() WriteDataに失敗しました。" + exc.ToString());
                    e.Result = exc.ErrorCode;
                    MessageBox.Show(_mainRM_BurnFailes, _mainRM_DlMsgTitle, MessageBoxButtons.OK, 
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    // errorSetting keeps the outer catch blocks from showing a second failure
                    // message for the same error.
                    errorSetting = true;
                }
                finally
                {
                    if (fileSystem != null)
                    {
                        // FinalReleaseComObject drops every runtime reference to the image stream
                        // once it has been written.
                        Marshal.FinalReleaseComObject(fileSystem);
                        fileSystem = null;
                    }
                }

                discFormatData.Update -= new DiscFormat2Data_EventHandler(this.discFormatData_Update);

                // Eject
                if (_ejectMedia)
                {
                    // Reached after a successful write and after a caught write COMException
                    // alike.
                    discRecorder.EjectMedia();
                }
            }
            catch (COMException exc)
            {
                APLog.Print(this.GetType().Name, APLog.LogLevel.Error, "backgroundBurnWorker_DoWork() COMException" + exc.ToString());
                e.Result = exc.ErrorCode;
                if (!errorSetting)
                {
                    MessageBox.Show(_mainRM_BurnFailes, _mainRM_DlMsgTitle, 
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
            catch (Exception exc1)
            {
                // Non-COM exceptions leave e.Result unset.
                APLog.Print(this.GetType().Name, APLog.LogLevel.Error, "backgroundBurnWorker_DoWork() Exception" + exc1.ToString());
                if (!errorSetting)
                {
                    MessageBox.Show(_mainRM_BurnFailes, _mainRM_DlMsgTitle, 
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
            finally
            {
                if (discRecorder != null)
                {
                    Marshal.ReleaseComObject(discRecorder);
                    discRecorder = null;
                }

                if (discFormatData != null)
                {
                    Marshal.ReleaseComObject(discFormatData);
                    discFormatData = null;
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork returns, whatever e.Result holds, so the OK button
        /// appears even after a failed burn.
        /// </summary>
        private void backgroundBurnWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //後始末
            AfterDownloadSetting();
        }

        /// <summary>
        /// Runs on the UI thread with the shared _burnData as UserState. It turns write progress
        /// into a percentage and moves targetParcent.
        /// </summary>
        private void backgroundBurnWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                int parcent = 0;
                BurnData burnData = (BurnData)e.UserState;

                string displayText = null;

                if (burnData.task == BURN_MEDIA_TASK.BURN)
                {
                    displayText = burnData.statusMessage;

                }
                else if (burnData.task == BURN_MEDIA_TASK.WRITE)
                {
                    switch (burnData.currentAction)
                    {
                        case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_VALIDATING_MEDIA:
                            
                            break;
                        case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_FORMATTING_MEDIA:
                            
                            break;
                        case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_INITIALIZING_HARDWARE:
                            
                            break;
                        case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_CALIBRATING_POWER:
                            
                            break;
                        case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_VERIFYING:
                           
                            break;
                        case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_WRITING_DATA:
                            // Percentage of sectors written. For example, startLba 0,
                            // lastWrittenLba 2500 and sectorCount 10000 give 25. Zero or negative
                            // progress leaves it at 0.
                            Int64 progressResult = burnData.lastWrittenLba - burnData.startLba;
                            if (progressResult > 0 && burnData.sectorCount > 0)
                            {
                                parcent = (int)((progressResult * 100) / burnData.sectorCount);
                            }
                            break;
                        case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_COMPLETED:

                            // A completion event already switches to the finished layout;
                            // RunWorkerCompleted calls AfterDownloadSetting again afterwards.
                            this.AfterDownloadSetting();
                            break;
                    }
                }

                // The threshold moves by only one step per report. Target 10 with 25% becomes 20,
                // not 30, and it never goes above 100.
                if (parcent >= this.targetParcent)
                {
                    this.targetParcent = this.targetParcent + 10;
                    if (this.targetParcent >= 100)
                    {
                        this.targetParcent = 100;
                    }
                }
            }
            catch (Exception exc)
            {
                APLog.Print(this.GetType().Name, APLog.LogLevel.Error, "backgroundBurnWorker_ProgressChanged() Exception" + exc.ToString());
            }
        }

        /// <summary>
        /// Raised on the worker thread during Write. It cancels the write if cancellation is
        /// pending, otherwise copies the progress into _burnData and reports it.
        /// </summary>
        private void discFormatData_Update([In, MarshalAs(UnmanagedType.IDispatch)] object sender, [In, MarshalAs(UnmanagedType.IDispatch)] object progress)
        {
            try
            {
                if (this.backgroundBurnWorker.CancellationPending)
                {
                    // sender is the format object that raised the event, so CancelWrite stops the
                    // write in progress.
                    IDiscFormat2Data discFormatData = (IDiscFormat2Data)sender;
                    discFormatData.CancelWrite();
                    return;
                }

                IDiscFormat2DataEventArgs eventArgs = (IDiscFormat2DataEventArgs)progress;
                // The fields are written into the single shared _burnData, and the same object is
                // passed to ReportProgress, so the UI reads the latest values.
                _burnData.task = BURN_MEDIA_TASK.WRITE;
                _burnData.elapsedTime = eventArgs.ElapsedTime;
                _burnData.remainingTime = eventArgs.RemainingTime;
                _burnData.totalTime = eventArgs.TotalTime;
                _burnData.currentAction = eventArgs.CurrentAction;
                _burnData.startLba = eventArgs.StartLba;
                _burnData.sectorCount = eventArgs.SectorCount;
                _burnData.lastReadLba = eventArgs.LastReadLba;
                _burnData.lastWrittenLba = eventArgs.LastWrittenLba;
                _burnData.totalSystemBuffer = eventArgs.TotalSystemBuffer;
                _burnData.usedSystemBuffer = eventArgs.UsedSystemBuffer;
                _burnData.freeSystemBuffer = eventArgs.FreeSystemBuffer;
                backgroundBurnWorker.ReportProgress(0, _burnData);
            }
            catch (Exception exc)
            {
                APLog.Print(this.GetType().Name, APLog.LogLevel.Error, "discFormatData_Update() Exception" + exc.ToString());
            }
        }

        /// <summary>
        /// Builds an ISO9660 plus Joliet image from the collected lists and returns its stream. It
        /// returns false with a null stream on cancellation, on a used disc under Windows version
        /// 6.2, or on any exception.
        /// </summary>
        private bool CreateMediaFileSystem(IDiscRecorder2 discRecorder, object[] multisessionInterfaces, out System.Runtime.InteropServices.ComTypes.IStream dataStream)
        {
            //ファイルシステムの作成
            MsftFileSystemImage fileSystemImage = null;

            try
            {
                fileSystemImage = new MsftFileSystemImageClass();
                // ChooseImageDefaults sizes the image for the media currently in the given
                // recorder.
                fileSystemImage.ChooseImageDefaults(discRecorder);
                fileSystemImage.FileSystemsToCreate = FsiFileSystems.FsiFileSystemISO9660 | FsiFileSystems.FsiFileSystemJoliet;

                DateTime date = DateTime.Now;

                string volumeName = "ASM200";
                try
                {
                    // The volume name is the current time as 14 digits (yyyyMMddHHmmss). The fixed
                    // name is used only if formatting throws.
                    volumeName = date.ToString("yyyyMMddHHmmss");
                }
                catch 
                {
                    volumeName = "ASM200";
                }
                
                fileSystemImage.VolumeName = volumeName;

                if (multisessionInterfaces != null)
                {
                    // Importing earlier sessions first means the new files are added beside the
                    // disc's existing content.
                    fileSystemImage.MultisessionInterfaces = multisessionInterfaces;
                    fileSystemImage.ImportFileSystem();
                }

                int dataflg = fileSystemImage.DirectoryCount;
                int fileflg = fileSystemImage.FileCount;
                OperatingSystem os = Environment.OSVersion;
                // On Windows version 6.2 an image that already holds any file, or more than one
                // directory, is refused, so only a blank disc can be written there.
                if (os.Version.Major == 6 && os.Version.Minor == 2)
                {
                    if ((dataflg > 1) || (fileflg > 0))
                    {
                        dataStream = null;
                        return false;
                    }
                }

                IFsiDirectoryItem root = fileSystemImage.Root;

                // Both viewers start as ready; a failed viewer add below clears the matching flag,
                // which then blocks its image files.
                this.HDViewerWriteReady = true;
                this.NDViewerWriteReady = true;

                if (this._chkViewer)
                {
                    foreach (IMediaItem data in burnFileList)
                    {
                        if (this.backgroundBurnWorker.CancellationPending)
                        {
                            break;
                        }

                        // The last 11 characters must be exactly "\Viewer.exe". A path ending in
                        // "\ND_Viewer.exe" ends in "_Viewer.exe" and does not match here, so it
                        // falls through to the ND branch.
                        if (data.Path.Substring(data.Path.Length - 11).CompareTo("\\Viewer.exe") == 0)
                        {
                            if (this.h3rFileCount > 0)
                            {
                                if (!data.AddToFileSystem(root))
                                {
                                    this.HDViewerWriteReady = false;
                                }
                            }
                        }
                        else if (data.Path.Substring(data.Path.Length - 14).CompareTo("\\ND_Viewer.exe") == 0
                            || data.Path.Substring(data.Path.Length - 12).CompareTo("\\autorun.inf") == 0
                            || data.Path.Substring(data.Path.Length - 23).CompareTo("\\ND_Viewer.exe.manifest") == 0)
                        {
                            // ND viewer files are written only when .n3r files exist, matching the
                            // condition under which ExecuteBurnCDDVD added them.
                            if (this.n3rFileCount > 0)
                            {
                                if (!data.AddToFileSystem(root))
                                {
                                    this.NDViewerWriteReady = false;
                                }
                            }
                        }
                    }

                    // BIN以下のサブフォルダはADD-UP
                    foreach (IMediaItem data in burnNDViewerBinList)
                    {
                        if (this.backgroundBurnWorker.CancellationPending)
                        {
                            break;
                        }

                        // The bin folder is part of the ND viewer, so a failure here blocks the
                        // .n3r/.n3a files as well.
                        if (!data.AddToFileSystem(root))
                        {
                            this.NDViewerWriteReady = false;
                        }
                    }

                }

                // Remembers the previous subfolder in multi-folder mode so that consecutive files
                // in one folder add its tree only once.
                string checkDir = null;
                foreach (IMediaItem data in burnFileList)
                {
                    if (this.backgroundBurnWorker.CancellationPending)
                    {
                        break;
                    }

                    //共通化ファイル名通知用
                    string filePath = data.Path;
                    // Download paths use "/" before the file name, so this yields the bare name,
                    // e.g. "C:\dl/sub/x.n3r" gives "x.n3r". It is matched against list row text to
                    // mark failures.
                    filePath = filePath.Substring(filePath.LastIndexOf("/") + 1);

                    // In multi-folder mode whole subfolders are added through AddTree and
                    // individual files are not. Files directly in _path, and viewer paths that
                    // contain no "/", are therefore skipped.
                    if (ConstantManager.Instance.GetAsInt("MultiDownloadFolder") == 1)
                    {
                        string driveName = data.Path;
                        int dirlast = driveName.LastIndexOf("/");
                        if (dirlast > 0)
                        {
                            driveName = driveName.Substring(0, dirlast);
                            if (!driveName.Equals(this._path))
                            {
                                if (!driveName.Equals(checkDir))
                                {
                                    try
                                    {
                                        // Only consecutive duplicates are skipped. A folder seen
                                        // again after another one is added again, and any
                                        // exception from AddTree is ignored.
                                        root.AddTree(driveName, true);
                                    }
                                    catch (Exception e1)
                                    {

                                    }
                                }
                                checkDir = driveName;
                            }
                        }
                    }
                    else
                    {
                        // In single-folder mode each extension is handled separately; extensions
                        // not listed here are not written.
                        if (data.Path.Substring(data.Path.Length - 4).CompareTo(".n3r") == 0)
                        {
                            if (this.NDViewerWriteReady)
                            {
                                if (!data.AddToFileSystem(root))
                                {
                                    // A failed add marks the matching row's status as burn NG.
                                    // continue keeps the path out of burnImageFileName, so its
                                    // companion file is skipped too.
                                    foreach (ListViewItem item in this.lvwDownloadList.Items)
                                    {
                                        if (item.Text == filePath)
                                        {
                                            item.SubItems[1].Text = _mainRM_BurnStatusNg;
                                            break;
                                        }
                                    }
                                    continue;
                                }
                                else
                                {
                                    this.burnImageFileName.Add(data.Path);
                                }
                            }
                        }
                        else if (data.Path.Substring(data.Path.Length - 4).CompareTo(".n3a") == 0)
                        {
                            if (this.NDViewerWriteReady)
                            {
                                bool checkOk = false;
                                // The companion is found by replacing the last character with "r",
                                // e.g. "a.n3a" gives "a.n3r". It is written only if that file was
                                // already added, so it must come after its .n3r in burnFileList.
                                string imgName = data.Path.Substring(0, data.Path.Length - 1) + "r";
                                foreach (string s in this.burnImageFileName)
                                {
                                    if (s.CompareTo(imgName) == 0)
                                    {
                                        checkOk = true;
                                        break;
                                    }
                                }
                                if (checkOk)
                                {
                                    if (!data.AddToFileSystem(root))
                                    {
                                        foreach (ListViewItem item in this.lvwDownloadList.Items)
                                        {
                                            if (item.Text == filePath)
                                            {
                                                item.SubItems[1].Text = _mainRM_BurnStatusNg;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (data.Path.Substring(data.Path.Length - 4).CompareTo(".h3r") == 0)
                        {
                            if (this.HDViewerWriteReady)
                            {
                                if (!data.AddToFileSystem(root))
                                {
                                    foreach (ListViewItem item in this.lvwDownloadList.Items)
                                    {
                                        if (item.Text == filePath)
                                        {
                                            item.SubItems[1].Text = _mainRM_BurnStatusNg;
                                            break;
                                        }
                                    }
                                    continue;
                                }
                                else
                                {
                                    this.burnImageFileName.Add(data.Path);
                                }
                            }
                        }
                        else if (data.Path.Substring(data.Path.Length - 4).CompareTo(".h3a") == 0)
                        {
                            if (this.HDViewerWriteReady)
                            {
                                bool checkOk = false;
                                string imgName = data.Path.Substring(0, data.Path.Length - 1) + "r";
                                foreach (string s in this.burnImageFileName)
                                {
                                    if (s.CompareTo(imgName) == 0)
                                    {
                                        checkOk = true;
                                        break;
                                    }
                                }
                                if (checkOk)
                                {
                                    if (!data.AddToFileSystem(root))
                                    {
                                        foreach (ListViewItem item in this.lvwDownloadList.Items)
                                        {
                                            if (item.Text == filePath)
                                            {
                                                item.SubItems[1].Text = _mainRM_BurnStatusNg;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (data.Path.Substring(data.Path.Length - 4).CompareTo(".avi") == 0)
                        {
                            // .avi files need no viewer and are always attempted.
                            if (!data.AddToFileSystem(root))
                            {
                                foreach (ListViewItem item in this.lvwDownloadList.Items)
                                {
                                    if (item.Text == filePath)
                                    {
                                        item.SubItems[1].Text = _mainRM_BurnStatusNg;
                                        break;
                                    }
                                }
                                continue;
                            }
                            else
                            {
                                this.burnImageFileName.Add(data.Path);
                            }
                        }
                    }
                }

                //AddFileで使用したリスト
                this.burnFileList.Clear();
                // The lists are cleared once the image is built, so they cannot be reused for a
                // second burn in this run.
                this.burnNDViewerBinList.Clear();
                this.burnImageFileName.Clear();

                this.NDViewerWriteReady = false;
                this.HDViewerWriteReady = false;

                // A cancellation that stopped one of the loops above returns false, so no partial
                // image is written.
                if (this.backgroundBurnWorker.CancellationPending)
                {
                    dataStream = null;
                    return false;
                }

                //ひとまとめのデータをつくる
                dataStream = fileSystemImage.CreateResultImage().ImageStream;
            }
            catch (COMException e1)
            {
                APLog.Print(this.GetType().Name, APLog.LogLevel.Error, "CreateMediaFileSystem() Exception" + e1.ToString());
                dataStream = null;
                return false;
            }
            catch (Exception e2)
            {
                APLog.Print(this.GetType().Name, APLog.LogLevel.Error, "CreateMediaFileSystem() Exception" + e2.ToString());
                dataStream = null;
                return false;
            }
            finally
            {
                // The image object is released whether or not building succeeded. The stream
                // returned before this is released by DoWork.
                if (fileSystemImage != null)
                {
                    Marshal.ReleaseComObject(fileSystemImage);
                    fileSystemImage = null;
                }
            }
            return true;
        }

        /// <summary>
        /// StartDownloadFiles メソッド
        /// ファイルダウンロード処理を開始する
        /// </summary>
        /// <param name="downloadFileNameList">ダウンロード対象ファイル名リスト</param>
        /// <param name="path">保存フォルダの存在する絶対パス</param>
        /// <param name="viewerCheck">Viewer処理の要否を示す <true であればViewerを処理する></param>
        private void StartDownloadFiles(Collection<string> downloadFileNameList, string path, bool viewerCheck, bool sdCheck)
        {
            // Prepares the save and request names for every file of the current equipment, opens
            // EvAPI and starts the first file. The rest of the chain runs through the EvAPI events
            // and DownloadNextFile.
            APLog.Print("Asr500", APLog.LogLevel.Error, "DownloadComponent.StartDownloadFiles()");

            // A null list or an empty path throws before any state is changed.
            if (downloadFileNameList == null || string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("StartDownloadFiles ParameterErr");
            }

            //処理用変数
            string fileWhere = DownloadFiltering;

            //出力先ファイル名配列を確保
            this._saveFileName = new String[downloadFileNameList.Count];

            //ダウンロード対象ファイル名配列を確保
            this._downloadFileName = new String[downloadFileNameList.Count];

            int idx = 0;

            //ダウンロード対象ファイル名の要素数がゼロの場合，処理を終了する
            if (downloadFileNameList.Count == 0)
            {
                // An empty list skips straight to the next equipment. On the last equipment,
                // DownloadNextEquipEvent's own check then calls DownloadFinalEvent.
                DownloadNextEquipEvent(null, new DownloadFinalEventArgs(ViewerCopyResult.NONE));
                return;
            }

            string tmpStr = null;
            foreach (string filepath in downloadFileNameList)
            {
                string filename = "";
                // Three LastIndexOf steps find the third-from-last underscore. For "X_B_C_D.ext",
                // first becomes 1 and filename "B_C_D.ext".
                int first = filepath.LastIndexOf("_");
                first = filepath.LastIndexOf("_", first - 1);
                first = filepath.LastIndexOf("_", first - 1);

                // A result of 0 or less, such as an underscore at index 0, keeps the whole name.
                if (first > 0)
                {
                    filename = filepath.Substring(first + 1);
                }
                else
                {
                    filename = filepath;
                }

                if (ConstantManager.Instance.GetAsInt("MultiDownloadFolder") == 0)
                {
                    // Single-folder mode saves under the original name, without the inserted
                    // suffix.
                    this._saveFileName[idx] = path + "\\" + filepath;
                }
                else
                {
                    // In multi-folder mode the prefix before the third-from-last underscore names
                    // the subfolder, falling back to the equipment IP. For "X_B_C_D.ext" the file
                    // is saved as path\X\B_C_D_00_00.ext, and the folder is created first if
                    // missing.
                    if (first > 0)
                    {
                        tmpStr = filepath.Substring(0, first);
                    }
                    else
                    {
                        tmpStr = _evAPI.IPAddr;
                    }

                    if (!Directory.Exists(path + "/" + tmpStr))
                    {
                        Directory.CreateDirectory(path + "/" + tmpStr);
                    }
                    this._saveFileName[idx] =
                    path + "\\" + tmpStr + "\\" + filename.Insert(filename.LastIndexOf("."), fileWhere);
                }

                //ダウンロード対象ファイル名を作成
                this._downloadFileName[idx] =
                    filename.Insert(filename.LastIndexOf("."), fileWhere);
                idx++;
            }

            this._ASR500_DL_Status = DownloadStatus.start;

            // Points the chain at the first file; DownloadNextFile and DownloadSkipTimer_Tick
            // advance it.
            this._ASR500_DL_Count = 0;

            //EvAPIの初期化
            if (this._evAPI.Open() != 0)
            {
                //初期化エラーの場合
                //チェックを外して通知
                for (int cnt = 0; cnt < _downloadFileName.Length; cnt++)
                {
                    // If Open fails, every file gets an error row under its original name, then
                    // the next equipment starts.
                    this._ASR500_DL_Status = DownloadStatus.error;

                    DownloadEvent(null, new DownloadEventArgs(downloadFileNameList[cnt], this._ASR500_DL_Status, this._downloadFileName.Length));
                }

                //ダウンロードが終了しているので，チェックを外して通知
                DownloadNextEquipEvent(null, new DownloadFinalEventArgs(ViewerCopyResult.NONE));
            }
            else
            {
                // A close confirmed while preparing stops the chain before any file is requested.
                if (this._flagClosing)
                {
                    return;
                }
                // _subFolder keeps the folder computed for the last name in the loop and goes with
                // every file's events. In single-folder mode tmpStr stays null, so no subfolder is
                // used.
                this._subFolder = tmpStr;
                //ダウンロード処理開始
                this.FileDownloadStart();

            }

        }

        /// <summary>
        /// タイムゾーン情報取得
        /// </summary>
        /// <param name="equipmentID">機器ID</param>
        /// <returns>タイムゾーン情報</returns>
        private TimeZoneInfo getEquipmentTimeZoneInfo(int equipmentID)
        {
            // Falls back to the local zone when the equipment record or a matching index is not
            // found. FindSystemTimeZoneById throws when the id is not present on this system.
            TimeZoneInfo timeZone = TimeZoneInfo.Local;
            //登録情報取得(データベース)
            EquipmentModel modelEQP = getEquipmentModelInfo(equipmentID);

            if (modelEQP != null)
            {
                //機器のタイムゾーンｉｄ取得
                for (int i = 0; i < this.timeZoneInfos.Length; i++)
                {
                    if (this.timeZoneInfos[i].RegistIdx == modelEQP.TimeZone)
                    {
                        string timezoneid = this.timeZoneInfos[i].TimeZoneID;
                        //該当のタイムゾーン情報入手
                        timeZone = TimeZoneInfo.FindSystemTimeZoneById(timezoneid);

                        break;
                    }
                }
            }

            return timeZone;
        }

        /// <summary>
        /// 機器情報取得
        /// </summary>
        /// <param name="equipmentID">機器ID</param>
        /// <returns>機器情報</returns>
        private EquipmentModel getEquipmentModelInfo(int equipmentID)
        {
            // Returns null when the command query fails or GetEquipmentInfo returns non-zero.
            CommandInfo equipmentInfoCommand;

            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out equipmentInfoCommand);

            if (equipmentInfoCommand != null && equipmentInfoCommand.CommandStatus == CommandStatus.Success)
            {
                IEquipmentInfo equipmentInfo = (IEquipmentInfo)equipmentInfoCommand.Command;

                EquipmentModel equipment;

                if (equipmentInfo.GetEquipmentInfo(equipmentID, out equipment) == 0)
                {
                    return equipment;
                }
            }
            return null;
        }
        /// <summary>
        /// Parses the current request name, may ask about or skip audio, converts the recording
        /// window to UTC and asks EvAPI to download it. The result arrives later through the status
        /// or error event.
        /// </summary>
        private void FileDownloadStart()
        {
            try
            {
                // The reported name is the save file's name with its extension swapped for ".avi",
                // e.g. "...\X\B_C_D_00_00.ext" gives "B_C_D_00_00.avi".
                this._outPutFileName =
                    _saveFileName[_ASR500_DL_Count].Substring(
                    _saveFileName[_ASR500_DL_Count].LastIndexOf("\\") + 1,
                    _saveFileName[_ASR500_DL_Count].LastIndexOf(".") - (_saveFileName[_ASR500_DL_Count].LastIndexOf("\\") + 1)) + ".avi";

                APLog.Print("Asr500", APLog.LogLevel.Error,
                    "DownloadComponent.FtpDownloadThread() ダウンロード開始：" + this._outPutFileName);

                // The same fixed channel value goes to every Download call.
                uint ch = 0x80000104U;
                uint cameraID = 0;

                string fpath = _downloadFileName[_ASR500_DL_Count];
                string chNum;  //チャンネル(AB.0.0.0.A.A.h264.001_11_29_11_59_59_99_99_09_00.avi｜.eifの.より前）
                string sYear;  //年
                string sMon;  //月
                string sDay;  //日
                string sHour;  //時間
                string sMin;  //分
                string sSec;  //秒
                DateTime startDateTime;  //読込開始時刻
                // The text before the first underscore is the channel number, and cameraID is one
                // less, so "3" gives 2. It is followed by twelve digits read as yyMMddHHmmss.
                int pos = fpath.IndexOf("_");
                chNum = fpath.Substring(0, pos);
                cameraID = (uint.Parse(chNum) - 1);
                sYear = fpath.Substring(pos + 1 , 2);
                sMon = fpath.Substring(pos + 3 , 2);
                sDay = fpath.Substring(pos + 5 , 2);
                sHour = fpath.Substring(pos + 7 , 2);
                sMin = fpath.Substring(pos + 9 , 2);
                sSec = fpath.Substring(pos + 11 , 2);

                //開始日時データ作成
                startDateTime = new DateTime(int.Parse("20" + sYear), int.Parse(sMon), int.Parse(sDay), int.Parse(sHour), int.Parse(sMin), int.Parse(sSec));

                //終了時刻
                string eMin;
                string eSec;

                // The second underscore is followed by the duration as mmss, e.g. "0130" is 1
                // minute 30 seconds.
                pos = fpath.IndexOf("_", pos + 1);
                eMin = fpath.Substring(pos + 1, 2);
                eSec = fpath.Substring(pos + 3, 2);

                TimeSpan times = new TimeSpan(0, int.Parse(eMin), int.Parse(eSec));

                bool DLSkip = false;

                bool flg = false;
                int xcnt = 0;
                // ASR500対応(音声不一致対応)
                for (xcnt = 0; xcnt < this._downloadCamera.Length; xcnt++)
                {
                    if (this._downloadCamera[xcnt].EquipmentID == this._equipmentId
                        && this._downloadCamera[xcnt].CameraCH == cameraID + 1)
                    {
                        DLSkip = this._downloadCamera[xcnt].ASR500AudioError;
                        flg = true;
                        break;
                    }
                }
                // With no matching camera the file is downloaded without audio and no question is
                // asked, because the prompt below needs a match.
                if (flg == false)
                {
                    DLSkip = true;
                }
                if (DLSkip == true && flg == true)
                {
                    // State 0 asks once per camera. OK stores 1 and continues without audio;
                    // Cancel stores 2 and skips through the timer. The progress timer is paused
                    // while the dialog is open.
                    if (this._downloadCamera[xcnt].CheckState == 0)
                    {
                        this.DownloadProgressTimer.Enabled = false;
                        DialogResult result = MessageBox.Show(
                            _mainRM.GetString("MF_MSG_AUDIO_EXCLUSION"),
                            _mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"),
                            MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        this.DownloadProgressTimer.Enabled = true;
                        if (result == DialogResult.Cancel)
                        {
                            this._downloadCamera[xcnt].CheckState = 2; //キャンセル
                            this.DownloadSkipTimer.Enabled = true;
                            return;
                        }
                        else
                        {
                            this._downloadCamera[xcnt].CheckState = 1; //OK
                        }
                    }
                    else if (this._downloadCamera[xcnt].CheckState == 2)
                    {
                        this._downloadCamera[xcnt].CheckState = 2;
                        this.DownloadSkipTimer.Enabled = true;
                        return;
                    }
                }

                // The duration again, added to the UTC start to get the end time.
                TimeSpan utcTimeSpan = new TimeSpan(0, int.Parse(eMin), int.Parse(eSec));
                TimeZoneInfo equipTimeZone = getEquipmentTimeZoneInfo(this._equipmentId);
                TimeZoneInfo localTimeZone = TimeZoneInfo.Local;

                System.DateTime dtCndvmxID05  = new DateTime(startDateTime.Year, startDateTime.Month, startDateTime.Day, startDateTime.Hour, startDateTime.Minute, startDateTime.Second, startDateTime.Millisecond);
                // Converts the equipment-local start into this PC's zone; only the local
                // daylight-saving check below reads it.
                System.DateTime dtUTCTime     = dtCndvmxID05 - equipTimeZone.BaseUtcOffset + localTimeZone.BaseUtcOffset;

                int localTimeHour             = localTimeZone.BaseUtcOffset.Hours;
                int localTimeMinute           = localTimeZone.BaseUtcOffset.Minutes;

                bool isEquipDaylightSavingTime = equipTimeZone.IsDaylightSavingTime(dtCndvmxID05);
                bool isLocalDaylightSavingTime = localTimeZone.IsDaylightSavingTime(dtUTCTime);

                System.TimeSpan daylightSavingTime = new TimeSpan(0, 0, 0);
                // One hour is subtracted when the equipment zone is in daylight saving at the
                // start time.
                if (isEquipDaylightSavingTime)
                {
                    daylightSavingTime = new TimeSpan(1, 0, 0);
                }

                // UTC start is local start minus BaseUtcOffset minus DST. A zone at UTC+9 with no
                // DST turns 10:00:00 into 01:00:00.
                string startDate = (dtCndvmxID05 - equipTimeZone.BaseUtcOffset - daylightSavingTime).ToString(
                                    DATE_TIME_PARAM_FORMAT_EVAPI, CultureInfo.InvariantCulture);
                // The variables are reused to split "yyyy/MM/dd HH:mm:ss" into the date with its
                // trailing space and "U" plus the time, giving "yyyy/MM/dd UHH:mm:ss" when joined.
                sYear = startDate.Substring(0, startDate.IndexOf(" ") + 1);
                sMon  = "U" + startDate.Substring(startDate.IndexOf(" ")+ 1);

                // The end is the UTC start plus the duration, so 01:00:00 with 1:30 becomes
                // 01:01:30.
                string endDate = (dtCndvmxID05 - equipTimeZone.BaseUtcOffset - daylightSavingTime + utcTimeSpan).ToString(
                                    DATE_TIME_PARAM_FORMAT_EVAPI, CultureInfo.InvariantCulture);
                sDay  = endDate.Substring(0, endDate.IndexOf(" ") + 1);
                sHour = "U" + endDate.Substring(endDate.IndexOf(" ") + 1);

                // The last argument is 1 only when audio was requested and this file's camera is
                // not flagged for skipping; otherwise it is 0.
                if (this._chkAudio && !DLSkip)
                {
                    this._evAPI.Download(cameraID, sYear + sMon, sDay + sHour, ch, this._saveFileName[this._ASR500_DL_Count], 1);
                }
                else
                {
                    this._evAPI.Download(cameraID, sYear + sMon, sDay + sHour, ch, this._saveFileName[this._ASR500_DL_Count], 0);
                }

                // The start event only updates the label; the row appears when
                // EvApiControl_DownloadStatusEvent reports the result.
                this._ASR500_DL_Status = DownloadStatus.start;

                DownloadEvent(null,
                    new DownloadEventArgs(this._outPutFileName, _subFolder, this._ASR500_DL_Status, this._downloadFileName.Length));
            }
            catch (Exception ex)
            {
                // Any parse or EvAPI failure is shown as Ambaerror for this file. The chain then
                // goes on to the next file, as after a finished one.
                this._ASR500_DL_Status = DownloadStatus.Ambaerror;

                // The failure row is sent without a subfolder; DownloadNextFile then advances the
                // counter.
                DownloadEvent(null, new DownloadEventArgs(this._outPutFileName, this._ASR500_DL_Status, this._downloadFileName.Length));

                APLog.Print("Asr500", APLog.LogLevel.Error,
                    "DownloadComponent.FtpDownloadThread() ★Exception ダウンロードエラー：" + ex);

                this.DownloadNextFile();
            }
        }

        /// <summary>
        /// ダウンロードステータスイベントの受信処理
        /// </summary>
        /// <param name="e">ダウンロードステータス情報</param>
        public void EvApiControl_DownloadStatusEvent(object sender, CALRIVEX.Lib.VIApi.DownloadStatus e)
        {
            // Only status 0 ends a file; other status values are ignored and the chain waits.
            if (e.Status == 0)
            {
                //File OutPut
                string tmp = _saveFileName[_ASR500_DL_Count];
                // The saved file is checked under the ".avi" extension, whatever extension the
                // save name had.
                tmp = tmp.Substring(0, tmp.LastIndexOf(".")) + ".avi";
                System.IO.FileInfo fileinfo = new FileInfo(tmp);

                // A missing or zero-byte file counts as no data and is deleted, so a 0-byte result
                // leaves no file behind. File.Delete does nothing for a missing file.
                if (fileinfo.Exists && fileinfo.Length > 0)
                {
                    this._ASR500_DL_Status = DownloadStatus.complete;
                }
                else
                {
                    this._ASR500_DL_Status = DownloadStatus.nodata;
                    System.IO.File.Delete(tmp);
                }

                DownloadEvent(null,
                    new DownloadEventArgs(this._outPutFileName, _subFolder, this._ASR500_DL_Status, this._downloadFileName.Length));

                // The next file is started only after the result row has been added.
                this.DownloadNextFile();
            }
        }

        /// <summary>
        /// 次のファイルのダウンロードを開始する（最後のファイルの後は次の装置へ進むか、終了する）
        /// </summary>
        private void DownloadNextFile()
        {
            // Advances to the next file or ends the equipment. With 3 files, count 2 becomes 3,
            // which is not less than 3, so EvAPI is closed and the chain moves on.
            this._ASR500_DL_Count++;  // ダウンロードファイルカウンタ

            if (this._ASR500_DL_Count < this._downloadFileName.Length)
            {
                // A confirmed close closes EvAPI and stops the chain without touching the
                // equipment index.
                if (this._flagClosing)
                {
                    _evAPI.Close();
                    return;
                }
                this.FileDownloadStart();
            }
            else
            {
                //ダウンロード終了
                _evAPI.Close();
                // The next equipment runs if one remains; otherwise the final event ends the whole
                // run.
                if (this._downloadEquipment.Length > this._equipIdx + 1)
                {
                    DownloadNextEquipEvent(null, new DownloadFinalEventArgs(ViewerCopyResult.NONE));
                }
                else
                {
                    DownloadFinalEvent(null, new DownloadFinalEventArgs(ViewerCopyResult.NONE));
                }
            }
        }

        /// <summary>
        /// ダウンロードエラー情報の受信処理
        /// </summary>
        /// <param name="e">エラー情報</param>
        public void EvApiControl_ErrorEvent(object sender, ErrorArgs e)
        {
            // Only open, disconnect and download errors are handled. Other codes are ignored.
            if (e.ErrorCode == (int)CALRIVEX.Lib.VIApi.UserVIAPI.ErrorType.OpenError ||
                e.ErrorCode == (int)CALRIVEX.Lib.VIApi.UserVIAPI.ErrorType.ServerDisconnect ||
                e.ErrorCode == (int)CALRIVEX.Lib.VIApi.UserVIAPI.ErrorType.DownloadError)
            {
                // The current file is marked as an error, EvAPI is closed and the rest of this
                // equipment's files are not requested before moving on.
                this._ASR500_DL_Status = DownloadStatus.error;

                DownloadEvent(null,
                    new DownloadEventArgs(this._outPutFileName, this._ASR500_DL_Status, this._downloadFileName.Length));

                this._evAPI.Close();

                if (this._downloadEquipment.Length > this._equipIdx + 1)
                {
                    DownloadNextEquipEvent(null, new DownloadFinalEventArgs(ViewerCopyResult.NONE));
                }
                else
                {
                    DownloadFinalEvent(null, new DownloadFinalEventArgs(ViewerCopyResult.NONE));
                }
            }
        }

        /// <summary>
        /// 指定したファイルを削除する
        /// </summary>
        /// <param name="deleteFileName">削除対象ファイルフルパス</param>
        private static void DeleteFile(String deleteFileName)
        {
            // A null or empty name is ignored, and delete failures are logged instead of thrown.
            if (!String.IsNullOrEmpty(deleteFileName))
            {
                APLog.Print("Asr500", APLog.LogLevel.Error, "DownloadComponent.DeleteFile() ダウンロードファイル削除："
                    + deleteFileName);

                try
                {
                    if (File.Exists(deleteFileName))
                    {
                        File.Delete(deleteFileName);
                    }
                }
                catch (Exception e)
                {
                    APLog.Print("Asr500", APLog.LogLevel.Error, "DownloadComponent.DeleteFile() ★Exception ダウンロードファイル削除エラー：" + e);
                }
            }
        }

        /// <summary>
        /// 強制終了
        /// </summary>
        public void ForcedClose()
        {
            // Stops the active component only while Cancel is still visible, that is before
            // downloads finish.
            if (btnDownloadCancel.Visible == true)
            {
                if ("Recorder" == this._equipmentTypeName)
                {
                    _downLoadComponent.StopDownloadFiles();
                }
                else
                {
                    _ftpdownLoadComponent.StopFTPDownload();
                }
            }
            // Removing the FormClosing handler bypasses the confirmation, the burn refusal, the
            // event detaching and the EvAPI close in DownloadForm_FormClosing.
            FormClosing -= new FormClosingEventHandler(DownloadForm_FormClosing);
            Close();
        }

        /// <summary>
        /// idisposable 実装
        /// </summary>
        /// <param name="disposing">Disposeの是非</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components, including both timers, then the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネントデザイナサポートメソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DownloadForm));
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
            this.SuspendLayout();

            // downloadSkip
            DownloadSkipTimer = new System.Windows.Forms.Timer(this.components);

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
            // DownloadSkip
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

        /// <summary>
        /// 画面デザインを変更
        /// </summary>
        private void ChageDesigner()
        {

            switch (SettingData.Instance.Design)
            {
                case SettingData.DesignType.Blue:
                    break;
                case SettingData.DesignType.Silver:
                    break;
                case SettingData.DesignType.Black:
                    break;
            }
        }
    }
}
