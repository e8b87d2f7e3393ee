#region using

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.libimapi2;
#endregion

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// CD/DVD書込み中or書込み終了表示画面
    /// </summary>
    public class DownloadForm_4K : Form
    {

        #region 定数宣言

        /// <summary>コマンドタイプ Download</summary>
        private const string COMMAND_TYPE_DOWNLOAD = "Download";
        /// <summary>コマンドタイプ HttpDownload</summary>
        private const string COMMAND_TYPE_HTTP_DOWNLOAD = "HttpDownload";
        /// <summary>コマンドタイプ SDMemoryCardOperation</summary>
        private const string COMMAND_TYPE_CAMERA_SDDOWNLOAD = "SDMemoryCardOperation";
        /// <summary>コマンドタイプ SDMemoryCardCgiOperation</summary>
        private const string COMMAND_TYPE_CAMERA_SDCGIDOWNLOAD = "SDMemoryCardCgiOperation";
        /// <summary>コマンドタイプ CAMERAINFO</summary>
        private const string COMMAND_TYPE_CAMERAINFO = "CameraInfo";

        // MediaFileSystemクライアント識別用文字列
        private const string ClientName = "ASM200BurnMedia";
        /// <summary>EvAPI用 日時フォーマット</summary>
        private const string DATE_TIME_PARAM_FORMAT_EVAPI = "yyyy/MM/dd HH:mm:ss";

        /// <summary>ASRDLファイルダウンロード最小サイズ</summary>
        private const Int64 ASR500MinimumFileSize = 0;
        /// <summary>コマンドタイプ EquipmentInfo</summary>
        private const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";
        /// <summary>ダウンロードファイル名付加文字列</summary>
        private const string DownloadFiltering = "_00_00";

        #endregion


        #region 非同期イベント関連
        /// <summary>
        /// Delegate signatures whose argument lists match DownloadEvent, DownloadFinalEvent and the
        /// pair of file-name arrays plus folder and viewer flag used by the per-file download path.
        /// </summary>
        private delegate void AsyncDownloadEvent(DownloadEventArgs e);
        private delegate void AsyncDownloadFinalEvent(DownloadFinalEventArgs e);
        private delegate void FTPConnectionDelegate(string[] saveFileName, string[] downloadFileName, string path, bool viewerCheck);
        #endregion

        /// <summary>ダウンロード進捗ダミーカウンタ</summary>
        private Int32 _suitabilityCounter;
        /// <summary>対象装置ID</summary>
        private int _equipmentId;
        /// <summary>FormClosingフラグ</summary>
        private bool _flagClosing;
        /// <summary>ダウンロード終了フラグ</summary>
        private DownloadStatus _downloadStatus;
        /// <summary>対象装置機種名</summary>
        String _equipmentTypeName;
        /// <summary>ダウンロードコンポーネント(単品機)</summary>
        private IFtpDownload _downLoadComponent;
        /// <summary>ダウンロードコンポーネント(カメラ)</summary>
        private ICameraFtpDownload _ftpdownLoadComponent;

        #region DVD関連
        /// <summary>リソースマネージャ</summary>
        private ResourceManager _mainRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(DownloadForm_4K).Assembly);
        #endregion

        #region 複数装置ダウンロード実行時用
        /// <summary>ダウンロード対象装置情報</summary>
        private DOWNLOADEQUIPMENT[] _downloadEquipment;
        /// <summary>ダウンロードファイルコレクション</summary>
        private Collection<DOWNLOADFILE> _downloadFiles;
        /// <summary>ダウンロード格納位置</summary>
        private String _path;
        /// <summary>対象装置Idx</summary>
        private int _equipIdx;
        /// <summary>Viewerチェック</summary>
        private bool _chkViewer;
        /// <summary>SD保存チェック</summary>
        private bool _chkReservedSD;
        /// <summary>DVD書込みチェック</summary>
        private bool _chkDvdBurn;
        /// <summary>オーディオ付加</summary>
        private bool _chkAudio;
        /// <summary>ダウンロードファイル名コレクション</summary>
        private Collection<String> _downloadFileList;
        #endregion
        #region DVD書込み対象情報
        /// <summary>DVD書込み用データ</summary>
        private BurnData _burnData = new BurnData();
        /// <summary>CD/DVD書込み対象ファイルリスト</summary>
        private List<FileItem> burnFileList = new List<FileItem>();
        /// <summary>CD/DVD書込み対象NDViewerバイナリリスト</summary>
        private List<DirectoryItem> burnNDViewerBinList = new List<DirectoryItem>();
        /// <summary>CD/DVD書込み進捗率</summary>
        private int targetParcent = 10;
        /// <summary>CD/DVD書込み対象イメージ名</summary>
        private List<string> burnImageFileName = new List<string>();
        /// <summary>Burn時の検証レベル</summary>
        private IMAPI_BURN_VERIFICATION_LEVEL _verificationLevel;
        /// <summary>CD/DVD書込み対象n3rデータ数</summary>
        int n3rFileCount = 0;
        /// <summary>CD/DVD書込み対象h3rデータ数</summary>
        int h3rFileCount = 0;
        /// <summary>CD/DVD書込み対象aviファイル数</summary>
        int aviFileCount = 0;
        /// <summary>NDViewer読み込み準備フラグ</summary>
        bool NDViewerWriteReady = false;
        /// <summary>HD読み込み準備フラグ</summary>
        bool HDViewerWriteReady = false;
        /// <summary>バックグラウンドBurnWorker</summary>
        private BackgroundWorker backgroundBurnWorker = new BackgroundWorker();
        /// <summary>メディアクローズフラグ</summary>
        private bool _closeMedia = true;
        /// <summary>メディアイジェクトフラグ</summary>
        private bool _ejectMedia = true;
        /// <summary>文言リソース(DL_MSG_TITLE)</summary>
        private string _mainRM_DlMsgTitle;
        /// <summary>文言リソース(BURN_FAILES)</summary>
        private string _mainRM_BurnFailes;
        /// <summary>文言リソース(BURN_STATUS_NG)</summary>
        private string _mainRM_BurnStatusNg;
        #endregion

        #region ASR511用
        /// <summary>
        /// Client for the per-file download path, configured from the device's IP address, HTTP
        /// port and login before each device's StartDownloadFiles. Only the multi-device
        /// constructor creates it, so it stays null in a single-device form, and FormClosing tests
        /// for null before detaching handlers and closing it.
        /// </summary>
        private CALRIVEX.Lib.EvApi.UserEvAPI _evAPI;
        /// <summary>
        /// Local target path for each requested file, filled by StartDownloadFiles and indexed in
        /// step with _downloadFileName by _ASR500_DL_Count.
        /// </summary>
        private string[] _saveFileName;
        /// <summary>
        /// Device-side key names with DownloadFiltering inserted before the extension.
        /// FileDownloadStart parses channel, start time and duration out of these, and their Length
        /// is the per-device file total passed in every DownloadEventArgs.
        /// </summary>
        private string[] _downloadFileName;
        /// <summary>
        /// Index of the file _evAPI is currently fetching; StartDownloadFiles resets it to 0 for
        /// each device, and DownloadNextFile or DownloadSkipTimer_Tick advances it.
        /// </summary>
        int _ASR500_DL_Count = 0;
        /// <summary>
        /// Display name of the current file: the last path segment of its save name with the
        /// extension replaced by .avi, so list rows match the file the status handler checks on
        /// disk.
        /// </summary>
        String _outPutFileName;
        /// <summary>
        /// Status most recently reported for the current _evAPI file; each handler sets it just
        /// before passing it to DownloadEvent.
        /// </summary>
        private DownloadStatus _ASR500_DL_Status;
        #endregion
        #region ASR500&Type-Bカメラ用
        /// <summary>
        /// Cleared at the start of DownloadStart and set by DownloadFinalEvent; DownloadForm_Shown
        /// reads it so the progress animation is not restarted once the run has finished.
        /// </summary>
        private bool _downloadFinal;
        /// <summary>
        /// Subfolder computed by StartDownloadFiles for the device being fetched; DownloadEvent
        /// uses it to build the burn path of each successful file of that device.
        /// </summary>
        private string _subFolder;
        /// <summary>対象カメラのDL可否</summary>
        private DOWNLOADCAMERA[] _downloadCamera;
        #endregion

        #region タイムゾーン情報
        /// <summary>タイムゾーン情報一覧</summary>
        public timeZoneInfoItem[] timeZoneInfos = new timeZoneInfoItem[]
        {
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
            new timeZoneInfoItem(100, "Samoa Standard Time", "EQP_CTL_TZ_SAMOA")
        };
        #endregion

        /// <summary>ダウンロード終了</summary> 
        public bool FlagdownloadEnd { get { return btnDownloadOK.Visible; } }

        /// <summary>DVD書込み中</summary> 
        public bool FlagMediaBurning { get { if (btnDownloadOK.Visible == false && btnDownloadCancel.Enabled == false) return true; else return false; } }


        #region Designer
        /// <summary>DownloadStatus</summary>
        private System.Windows.Forms.Label lblDownloadFileName;
        /// <summary>プログレスバー</summary>
        private System.Windows.Forms.ProgressBar DownloadProgressBar;
        /// <summary>DownloadMoveFile</summary>
        private System.Windows.Forms.ListView lvwDownloadList;
        /// <summary>columnHeader1</summary>
        private System.Windows.Forms.ColumnHeader columnHeader1;
        /// <summary>columnHeader2</summary>
        private System.Windows.Forms.ColumnHeader columnHeader2;
        /// <summary>btnCancel</summary>
        private System.Windows.Forms.Button btnDownloadCancel;
        /// <summary>lbldispDownloadCount</summary>
        private System.Windows.Forms.Label lbldispDownloadCount;
        /// <summary>プログレスバー用タイマー</summary>
        private System.Windows.Forms.Timer DownloadProgressTimer;
        /// <summary>btnOK</summary>
        private System.Windows.Forms.Button btnDownloadOK;
        /// <summary>DL可能ファイル数</summary>
        private System.Windows.Forms.Label lblMaxFile;
        /// <summary>ダウンロードスキップ用タイマー</summary>
        private System.Windows.Forms.Timer DownloadSkipTimer;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="downloadFileList">ダウンロードファイル名</param>
        /// <param name="equipmentId">対象装置ID</param>
        public DownloadForm_4K(Collection<string> downloadFileList, int equipmentId)
        {
            //現在のスレッドのカルチャを現在設定されているものに変更
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(SettingData.Instance.Culture);

            // ダウンロード一時コレクションにデータをセットする
            _downloadFiles = new Collection<DOWNLOADFILE>();
            _downloadFiles.Clear();
            // Every name is paired with the same equipmentId so the single-device form shares the
            // DOWNLOADFILE shape of the multi-device form; the counter labels divide by this
            // collection's Count.
            for (int i = 0; i < downloadFileList.Count; i++)
            {
                DOWNLOADFILE downloadFile = new DOWNLOADFILE();
                downloadFile.EquipmentID = equipmentId;
                downloadFile.FileName = downloadFileList[i];
                this._downloadFiles.Add(downloadFile);
            }

            //------------------------------------------
            //以下初期化処理
            //------------------------------------------
            InitializeComponent();

            // ChageDesigner()
            this.ChageDesigner();

            // _equipmentTypeName decides, here and in the cancel and close paths, whether
            // _downLoadComponent ("Recorder") or _ftpdownLoadComponent (any other type) is used.
            // downloadFileList needs at least one name, because its first element is shown in the
            // label below.
            _equipmentId = equipmentId;
            _equipmentTypeName = EquipmentManager.Instance.GetInfo(_equipmentId, "Type", null);

            //ファイル名表示
            lblDownloadFileName.Text = downloadFileList[0].ToString();
            //ファイルカウント表示
            lbldispDownloadCount.Text = "0/" + downloadFileList.Count.ToString();
            // Hidden at start; DownloadEvent and CameraDownloadEvent only change its text when the
            // reported FileMax reaches 5000 and do not touch Visible.
            lblMaxFile.Visible = false;

            // Sets the height after InitializeComponent has applied the sizes from the resources,
            // so this value wins over the designer size.
            this.Height = 736;

            // Focus placement matters for closing: FormClosing asks for confirmation only while
            // the form ContainsFocus, and stops the download without asking otherwise.
            btnDownloadCancel.Focus();

            // The type string comes from EquipmentManager; any value other than "Recorder" takes
            // the camera branch.
            if ("Recorder" == _equipmentTypeName)
            {
                // ダウンロードインタフェース生成及びイベント登録
                string commandType = COMMAND_TYPE_DOWNLOAD;
                // The HTTP variant is chosen only when the HSMode constant is "1" or the
                // HttpDownload constant is non-zero, and in addition the device reports that
                // command; every other case queries the plain Download command.
                if ((ConstantManager.Instance.GetAsString("HSMode") == "1") ||
                    (ConstantManager.Instance.GetAsInt(COMMAND_TYPE_HTTP_DOWNLOAD) != 0))
                {
                    if (EquipmentManager.Instance.IsQueryCommand(_equipmentId, COMMAND_TYPE_HTTP_DOWNLOAD, null))
                    {
                        commandType = COMMAND_TYPE_HTTP_DOWNLOAD;
                    }
                }

                // Only an OK status stores the component; any other status leaves
                // _downLoadComponent unset, while the cancel and close paths later call through it
                // without a check.
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(_equipmentId, commandType, null);
                //ダウンロードコンポーネントインスタンスを保持
                if (commandInfo.CommandStatus == CommandStatus.OK)
                {
                    _downLoadComponent = (IFtpDownload)commandInfo.Command;
                }
            }
            else
            {
                // Any exception while probing the first camera's type or querying the command is
                // logged and swallowed, so the form still opens with _ftpdownLoadComponent unset.
                try
                {
                    //カメラ系の設定装置はアンバ版S2カメラ(DG/HP共通、DG21DVは未対応)、DGB(全形式)
                    if (checkFarmS2Amba() || checkTypeBForm())
                    {
                        // DG21DVとTypeAの違いは'XドライブへのSDログ保存機能をoffにしたもの'とオンにしたもの、なのでTypeBで保存処理を行う
                        // DG21DVをCGIカメラのフォルダに追加しているが、カメラリスト取得処理の内  AddCameraList()はカメラ種別で振り分けていないため
                        // DG21DVは_ftpdownLoadComponentがNullになるためエラーが出る　TypeBをCGI方式で行わせる
                        CommandInfo cameraCommandInfo = EquipmentManager.Instance.QueryCommand(_equipmentId, COMMAND_TYPE_CAMERA_SDCGIDOWNLOAD, null);
                        //ダウンロードコンポーネントインスタンスを保持
                        if (cameraCommandInfo.CommandStatus == CommandStatus.OK)
                        {
                            _ftpdownLoadComponent = (ICameraFtpDownload)cameraCommandInfo.Command;
                        }
                    }
                    else
                    {
                        // Cameras that pass neither type check use the plain SD download command.
                        CommandInfo cameraCommandInfo1 = EquipmentManager.Instance.QueryCommand(_equipmentId, COMMAND_TYPE_CAMERA_SDDOWNLOAD, null);
                        //ダウンロードコンポーネントインスタンスを保持
                        if (cameraCommandInfo1.CommandStatus == CommandStatus.OK)
                        {
                            _ftpdownLoadComponent = (ICameraFtpDownload)cameraCommandInfo1.Command;
                        }
                    }
                }
                catch (Exception ex)
                {
                    APLog.Print("DownloadForm", APLog.LogLevel.FaultAnalysis, "DownloadForm() Exception=" + ex.ToString());

                }
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="downloadEquipment">対象装置情報</param>
        /// <param name="downloadFiles">ダウンロードファイル名</param>
        /// <param name="path">格納位置</param>
        public DownloadForm_4K(DOWNLOADEQUIPMENT[] downloadEquipment, Collection<DOWNLOADFILE> downloadFiles, string path)
        {
            // ダウンロードファイル一時格納場所を作成
            _downloadFileList = new Collection<string>();

            // The array and collection are stored by reference, so the caller's objects are what
            // each device step later reads.
            _downloadEquipment = downloadEquipment;
            _downloadFiles = downloadFiles;
            // Root folder for saved files; DownloadEvent prefixes burn paths with it and
            // CreateMediaFileSystem compares folder paths against it to decide what to add with
            // AddTree.
            _path = path;

            //現在のスレッドのカルチャを現在設定されているものに変更
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(SettingData.Instance.Culture);

            //------------------------------------------
            //以下初期化処理
            //------------------------------------------
            InitializeComponent();
            // 文言のResource取得
            _mainRM_DlMsgTitle = _mainRM.GetString("DL_MSG_TITLE");
            // Burn messages are read here, on the thread whose UI culture was just set; DoWork
            // shows them from a pool thread where the culture set above does not apply to _mainRM
            // lookups.
            _mainRM_BurnFailes = _mainRM.GetString("BURN_FAILES");
            _mainRM_BurnStatusNg = _mainRM.GetString("BURN_STATUS_NG");

            // ChageDesigner()
            this.ChageDesigner();

            //ファイル名表示
            lblDownloadFileName.Text = downloadFiles[0].ToString();
            //ファイルカウント表示
            lbldispDownloadCount.Text = "0/" + downloadFiles.Count.ToString();
            lblMaxFile.Visible = false;

            this.Height = 736;

            btnDownloadCancel.Focus();

            // 非同期Burn用BackgroundWorker
            backgroundBurnWorker.WorkerSupportsCancellation = true;
            // Progress reporting is needed because discFormatData_Update calls ReportProgress
            // during the write, and cancellation support is what makes its CancellationPending
            // test meaningful.
            backgroundBurnWorker.WorkerReportsProgress = true;

            // イベント登録
            this.backgroundBurnWorker.DoWork += new DoWorkEventHandler(backgroundBurnWorker_DoWork);
            // DoWork runs on a pool thread and does the write; RunWorkerCompleted and
            // ProgressChanged are raised back on the thread that started the worker.
            this.backgroundBurnWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundBurnWorker_RunWorkerCompleted);
            // ProgressChanged receives the shared _burnData object as UserState from
            // discFormatData_Update.
            this.backgroundBurnWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundBurnWorker_ProgressChanged);

            // Only this constructor creates _evAPI. Enabling both event kinds is what drives the
            // per-file sequence: status events move to the next file, error events end the current
            // device.
            _evAPI = new CALRIVEX.Lib.EvApi.UserEvAPI();
            _evAPI.DownloadStatusEnable = 1;
            _evAPI.ErrorEnable = 1;
            _evAPI.evDownloadStatus += new EventHandler<CALRIVEX.Lib.VIApi.DownloadStatus>(this.EvApiControl_DownloadStatusEvent);
            _evAPI.evError += new EventHandler<CALRIVEX.Lib.VIApi.ErrorArgs>(this.EvApiControl_ErrorEvent);
        }

        /// <summary>
        /// ダウンロード開始
        /// </summary>
        /// <param name="chkViewer">Viewerチェック</param>
        /// <param name="chkReservedSD">SD保存チェック</param>
        /// <param name="chkDvdBurn">DVD書込みチェック</param>
        /// <param name="chkAudio">音声付加チェック</param>
        /// <param name="downloadCamera">全てのダウンロードする装置のダウンロード可否情報</param>
        public void DownloadStart(bool chkViewer, bool chkReservedSD, bool chkDvdBurn, bool chkAudio, DOWNLOADCAMERA[] downloadCamera)
        {
            // 対象カメラのDL可否情報を保持
            _downloadCamera = downloadCamera;

            // バックグラウンドワーカー用オブジェクト生成
            if (_burnData == null)
            {
                // The burn lists are recreated when null because AfterDownloadSetting nulls them
                // at the end of an earlier run; DownloadEvent would otherwise fail when it adds a
                // file.
                _burnData = new BurnData();
            }
            // バックグラウンドワーカー用オブジェクト生成
            if (burnNDViewerBinList == null)
            {
                burnNDViewerBinList = new List<DirectoryItem>();
            }

            // バックグラウンドワーカー用オブジェクト生成
            if (burnFileList == null)
            {
                burnFileList = new List<FileItem>();
            }
            // バックグラウンドワーカー用オブジェクト生成
            if (burnImageFileName == null)
            {
                burnImageFileName = new List<string>();
            }

            //DVD進捗初期化
            targetParcent = 10;

            //オプションを指定
            _chkViewer = chkViewer;
            // Options are kept in fields because DownloadNextEquipEvent reuses them for every
            // later device.
            _chkReservedSD = chkReservedSD;

            //当インスタンスの保持するダウンロード装置情報初期化
            _equipIdx = 0;

            //ダウンロードDVD書込み可否情報を記録しておく
            _chkDvdBurn = chkDvdBurn;
            //ASR500&型番Ｂカメラに限り、音声付加制御はFLAGではなく、ファイル毎の情報となることから、
            //ここではASR500&型番Ｂカメラの対象が存在するか否かの判断のみ行う
            _chkAudio = chkAudio;

            // The run starts at device 0, so _downloadEquipment must hold at least one entry.
            _equipmentId = _downloadEquipment[_equipIdx].EquipmentID;
            // 対象装置機種名
            _equipmentTypeName = EquipmentManager.Instance.GetInfo(_equipmentId, "Type", null);
            // ダウンロードインタフェース生成及びイベント登録
            if ("Recorder" == _equipmentTypeName)
            {
                // Same HTTP-or-plain choice as in the single-device constructor, made again for
                // the first device of the list.
                string commandType = COMMAND_TYPE_DOWNLOAD;
                if ((ConstantManager.Instance.GetAsString("HSMode") == "1") ||
                    (ConstantManager.Instance.GetAsInt(COMMAND_TYPE_HTTP_DOWNLOAD) != 0))
                {
                    if (EquipmentManager.Instance.IsQueryCommand(_equipmentId, COMMAND_TYPE_HTTP_DOWNLOAD, null))
                    {
                        commandType = COMMAND_TYPE_HTTP_DOWNLOAD;
                    }
                }
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(_equipmentId, commandType, null);
                //ダウンロードコンポーネントインスタンスを保持
                if (commandInfo.CommandStatus == CommandStatus.OK)
                {
                    _downLoadComponent = (IFtpDownload)commandInfo.Command;
                }
            }
            else
            {
                // Non-recorder devices here use the plain SD download command; the CGI variant is
                // only picked in the single-device constructor.
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(_equipmentId, COMMAND_TYPE_CAMERA_SDDOWNLOAD, null);
                //ダウンロードコンポーネントインスタンスを保持
                if (commandInfo.CommandStatus == CommandStatus.OK)
                {
                    _ftpdownLoadComponent = (ICameraFtpDownload)commandInfo.Command;
                }
            }

            // DLファイル情報をリストへ追加
            _downloadFinal = false;
            // Rebuilds the per-device list by filtering the full file collection on _equipmentId;
            // names of other devices stay in _downloadFiles for later steps.
            _downloadFileList.Clear();
            for (int i = 0; i < _downloadFiles.Count; i++)
            {
                if (_downloadFiles[i].EquipmentID == _equipmentId)
                {
                    _downloadFileList.Add(_downloadFiles[i].FileName);
                }
            }
            // Entries with an ftpDownload component go either to this class's _evAPI path (for the
            // one tested catalog name) or to that component; an entry without one must carry
            // cameraFtpDownload.
            if (_downloadEquipment[_equipIdx].ftpDownload != null)
            {
                string catalogName = EquipmentManager.Instance.GetInfo(_equipmentId, "DispCatalogName1", null);
                if (catalogName == "WV-ASR500")
                {
                    //データベース取得(機器情報)
                    EquipmentInfo equipmentInfo = new EquipmentInfo();
                    EquipmentModel equipmentModel;
                    // GetEquipmentInfo fills equipmentModel through the out parameter; the info
                    // object is disposed at once because only the model's values are used
                    // afterwards.
                    equipmentInfo.GetEquipmentInfo(_equipmentId, out equipmentModel);
                    equipmentInfo.Dispose();
                    equipmentInfo = null;

                    // Connection settings must be in place before StartDownloadFiles calls
                    // _evAPI.Open.
                    _evAPI.IPAddr = equipmentModel.IPAddress;
                    _evAPI.Port = (ushort)equipmentModel.HttpPortNo;
                    _evAPI.UserName = equipmentModel.EquipmentLoginId;
                    _evAPI.Password = equipmentModel.EquipmentLoginPass;

                    // StartDownloadFiles copies the names into its own arrays, so later Clear
                    // calls on _downloadFileList do not disturb the running sequence.
                    this.StartDownloadFiles(_downloadFileList, _path, _chkViewer, _chkReservedSD);
                }
                else
                {
                    // The audio flag chosen by the user is passed on this first-device call;
                    // DownloadNextEquipEvent passes false for later devices.
                    _downloadEquipment[_equipIdx].ftpDownload.StartDownloadFiles(_downloadFileList, _path, _chkViewer, _chkReservedSD, _chkAudio);
                }
            }
            else
            {
                // Camera downloads get the folder and file list only; both flags are false and the
                // last argument is null.
                _downloadEquipment[_equipIdx].cameraFtpDownload.StartFTPDownload(_downloadFileList, _path, false, false, null);
            }
        }

        /// <summary>
        /// ダウンロード進捗タイマーイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void DownloadProgressTimer_Tick(object sender, EventArgs e)
        {
            // The bar is animated rather than tracking real progress: one step per 1000 ms tick
            // from 0 up to Maximum 50, then back to 0. The tick that sets Value 50 resets both, so
            // a sweep takes 51 ticks.
            DownloadProgressBar.Value = _suitabilityCounter;
            _suitabilityCounter++;
            if (DownloadProgressBar.Value == DownloadProgressBar.Maximum)
            {
                _suitabilityCounter = 0;
                DownloadProgressBar.Value = 0;
            }
        }

        // <summary>
        // ダウンロード遅延タイマーイベント
        // </summary>
        // <param name="sender">オブジェクト</param>
        // <param name="e">イベント引数</param>
        private void DownloadSkipTimer_Tick(object sender, EventArgs e)
        {
            // Disabled first so the 500 ms timer fires once per skipped file. FileDownloadStart
            // enables it and returns when a file is skipped for audio reasons, so the skip is
            // reported and the next file started from a fresh tick.
            DownloadSkipTimer.Enabled = false;
            // The skipped file is listed as cancelled under the name FileDownloadStart already
            // stored in _outPutFileName.
            _ASR500_DL_Status = DownloadStatus.DownloadCancel;
            DownloadEvent(null, new DownloadEventArgs(_outPutFileName, _ASR500_DL_Status, _downloadFileName.Length));

            // Same advance as DownloadNextFile: next file if any remain, else the final event when
            // this is the last device, else the next device.
            _ASR500_DL_Count++;
            if (_ASR500_DL_Count < _downloadFileName.Length)
            {
                FileDownloadStart();
            }
            else
            {
                // Last-device test: with 2 devices and _equipIdx 1, 2 <= 2 holds and the run ends.
                if (_downloadEquipment.Length <= _equipIdx + 1)
                {
                    DownloadFinalEvent(null, new DownloadFinalEventArgs(ViewerCopyResult.Success));
                }
                else
                {
                    DownloadNextEquipEvent(null, new DownloadFinalEventArgs(ViewerCopyResult.Success));
                }
            }
        }

        /// <summary>
        /// 画面表示時のイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void DownloadForm_Shown(object sender, EventArgs e)
        {
            // Skips the animation when a DeviceServerErr has already been recorded or
            // DownloadFinalEvent has already run before the form is shown.
            if (_downloadStatus != DownloadStatus.DeviceServerErr && !_downloadFinal)
            {
                DownloadProgressTimer.Enabled = true;
            }

            // Tick handlers run on the UI thread after this handler returns, so setting the range
            // after enabling the timer still comes before the first tick.
            DownloadProgressBar.Maximum = 50;
            DownloadProgressBar.Minimum = 0;
        }

        /// <summary>
        /// OKボタン押下イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnDownloadOK_Click(object sender, EventArgs e)
        {
            // Close runs FormClosing; once OK is visible, FlagMediaBurning is false and the burn
            // guard lets it through.
            this.Close();
        }

        /// <summary>
        /// Cancelボタン押下イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnDownloadCancel_Click(object sender, EventArgs e)
        {
            // The default button is the second one (Cancel), so pressing Enter on the prompt keeps
            // the download running.
            if (MessageBox.Show(_mainRM.GetString("DL_MSG_CANCEL"), _mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"),
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {
                // Stops the component belonging to the device currently being processed; for the
                // multi-device form that is the one queried in DownloadStart or
                // DownloadNextEquipEvent.
                if ("Recorder" == _equipmentTypeName)
                {
                    _downLoadComponent.StopDownloadFiles();
                }
                else
                {
                    _ftpdownLoadComponent.StopFTPDownload();
                }
                // _flagClosing makes FormClosing skip a second confirmation, and
                // StartDownloadFiles and DownloadNextFile test it before starting another _evAPI
                // file.
                _flagClosing = true;
                this.Close();
            }
        }

        /// <summary>
        /// Farm6S2Amba機種チェック
        /// </summary>
        /// <returns>先頭カメラがS2Amba機種か</returns>
        private bool checkFarmS2Amba()
        {
            // Looks up the cameras of _equipmentId and tests only the first with
            // CheckS2AmbaFunction. A null or non-OK command, a non-zero GetCameraList result or an
            // empty list all leave the result false.
            CommandInfo commandInfoCamera;
            bool result = false;
            string catalogName = "";
            string versionNo = "";
            //カメラ情報のみ取得
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commandInfoCamera);
            //取得できたか
            if (commandInfoCamera != null)
            {
                if (commandInfoCamera.CommandStatus == CommandStatus.OK)
                {
                    ICameraInfo localCameraInfoDB = (ICameraInfo)commandInfoCamera.Command;
                    //初期化
                    Collection<CameraModel> cameraList = new Collection<CameraModel>();
                    //CameraList取得
                    if (localCameraInfoDB.GetCameraList(_equipmentId, out cameraList) == 0)
                    {
                        //先頭のカメラのみチェック
                        foreach (CameraModel camera in cameraList)
                        {
                            catalogName = camera.DispCatalogName;
                            versionNo = camera.VersionNo;
                            if (CapabilityInfoCommon.CheckS2AmbaFunction(catalogName, versionNo))
                            {
                                result = true;
                            }
                            // The loop exits after its first element, so later cameras are never
                            // checked.
                            break;
                        }
                    }
                }
            }
            if (!result)
            {
                // catalogName and versionNo are still empty here when no camera was read, which
                // tells the cases apart in the log.
                APLog.Print("MainForm", APLog.LogLevel.FaultAnalysis, "checkFarmS2Amba() Not S2/Ambarella. " + catalogName + ", Version = " + versionNo);
            }
            return result;
        }

        /// <summary>
        /// Farm6 Type-Bカメラ機種チェック
        /// </summary>
        /// <returns>先頭カメラがType-B機種か</returns>
        private bool checkTypeBForm()
        {
            // Same lookup as checkFarmS2Amba, but the first camera counts when CheckSDLogForm
            // returns any non-zero value.
            CommandInfo commandInfoCamera;
            bool result = false;
            string catalogName = "";
            string versionNo = "";
            //カメラ情報のみ取得
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commandInfoCamera);
            //取得できたか
            if (commandInfoCamera != null)
            {
                if (commandInfoCamera.CommandStatus == CommandStatus.OK)
                {
                    ICameraInfo localCameraInfoDB = (ICameraInfo)commandInfoCamera.Command;
                    //初期化
                    Collection<CameraModel> cameraList = new Collection<CameraModel>();
                    //CameraList取得
                    if (localCameraInfoDB.GetCameraList(_equipmentId, out cameraList) == 0)
                    {
                        //先頭のカメラのみチェック
                        foreach (CameraModel camera in cameraList)
                        {
                            catalogName = camera.DispCatalogName;
                            versionNo = camera.VersionNo;
                            if (CapabilityInfoCommon.CheckSDLogForm(catalogName, versionNo) != 0)
                            {
                                result = true;
                            }
                            break;
                        }
                    }
                }
            }
            if (!result)
            {
                APLog.Print("MainForm", APLog.LogLevel.FaultAnalysis, "checkSDPlayCurrentArea() Didn't SD Play. " + catalogName + ", Version = " + versionNo);
            }
            return result;
        }

        /// <summary>
        /// ダウンロードイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">ダウンロードイベントデータ</param>
        public void DownloadEvent(object sender, DownloadEventArgs e)
        {
            // Runs while no row exists yet: the counter is reset against _downloadFiles.Count, the
            // total over all devices, not this device's count.
            if (lvwDownloadList.Items.Count == 0)
            {
                // 一覧に何もなければカウントを初期化しておく
                lbldispDownloadCount.Text = "0/" + _downloadFiles.Count.ToString();
                // 最大件数個以上のDLのときはその旨を表示
                if (e.FileMax >= 5000)
                {
                    // Only the label text is set for FileMax of 5000 or more; the label's
                    // visibility is not changed here.
                    lblMaxFile.Text = _mainRM.GetString("DL_ETC_TEXT_MAXFILE");

                }

            }
            // Kept so DownloadForm_Shown can see an earlier DeviceServerErr.
            _downloadStatus = e.ResultDownloadFilesStatus;
            //ダウンロードファイル名の表示を最新のものにする
            //一覧にステータスと合わせて表示を行う
            String[] dgvString = new String[2];
            // Each finished status adds one row of file name and status text. Most statuses then
            // show rows over total, so the third row with 10 files gives "3/10"; Downloading only
            // updates the current-name label.
            switch (e.ResultDownloadFilesStatus)
            {
                case DownloadStatus.Downloading:
                    lblDownloadFileName.Text = e.ResultDownloadFilesName;
                    break;
                case DownloadStatus.DownloadFileURLErr:
                    lblDownloadFileName.Text = e.ResultDownloadFilesName;
                    dgvString[0] = e.ResultDownloadFilesName;
                    dgvString[1] = _mainRM.GetString("MF_ETC_DOWNLOADSTATUS_NG");
                    lvwDownloadList.Items.Add(new System.Windows.Forms.ListViewItem(dgvString));
                    lbldispDownloadCount.Text = lvwDownloadList.Items.Count.ToString() + "/" + _downloadFiles.Count.ToString();
                    break;
                // Success and Play are listed the same way and both queue the file for burning.
                case DownloadStatus.Success:
                case DownloadStatus.Play:
                    dgvString[0] = e.ResultDownloadFilesName;
                    dgvString[1] = _mainRM.GetString("MF_ETC_DOWNLOADSTATUS_OK");
                    lvwDownloadList.Items.Add(new System.Windows.Forms.ListViewItem(dgvString));
                    lbldispDownloadCount.Text = lvwDownloadList.Items.Count.ToString() + "/" + _downloadFiles.Count.ToString();
                    //BurnデータにDL済みファイルを追加
                    try
                    {
                        // Any exception in this block, such as FileItem construction failing, is
                        // swallowed; the row already reads OK, but the file may be missing from
                        // burnFileList.
                        string path;
                        if (e.SubFolder != null)
                        {
                            // Burn paths join with '/'; CreateMediaFileSystem later splits on the
                            // last '/' to get the name matched against list rows and the folder
                            // passed to AddTree.
                            path = _path + "/" + e.SubFolder + "/" + e.ResultDownloadFilesName;
                        }
                        else
                        {
                            path = _path + "/" + e.ResultDownloadFilesName;
                        }
                        FileItem tmpFileItem = new FileItem(path);
                        burnFileList.Add(tmpFileItem);
                        //データ計算
                        if (path.Substring(path.Length - 4).CompareTo(".n3r") == 0)
                        {
                            n3rFileCount++;
                        }
                        else if (path.Substring(path.Length - 4).CompareTo(".h3r") == 0)
                        {
                            h3rFileCount++;
                        }
                        else if (path.Substring(path.Length - 4).CompareTo(".avi") == 0)
                        {
                            aviFileCount++;
                        }

                        tmpFileItem = null;
                    }
                    catch (Exception)
                    {
                    }
                   break;
                case DownloadStatus.NoData:
                    dgvString[0] = e.ResultDownloadFilesName;
                    dgvString[1] = _mainRM.GetString("MF_ETC_DOWNLOADSTATUS_NODATA");
                    lvwDownloadList.Items.Add(new System.Windows.Forms.ListViewItem(dgvString));
                    lbldispDownloadCount.Text = lvwDownloadList.Items.Count.ToString() + "/" + _downloadFiles.Count.ToString();
                    break;
                // A device or server error lists the file as NG and sets the counter back to
                // "0/total" instead of using the row count.
                case DownloadStatus.DeviceServerErr:
                    lblDownloadFileName.Text = e.ResultDownloadFilesName;
                    dgvString[0] = e.ResultDownloadFilesName;
                    dgvString[1] = _mainRM.GetString("MF_ETC_DOWNLOADSTATUS_NG");
                    lvwDownloadList.Items.Add(new System.Windows.Forms.ListViewItem(dgvString));
                    lbldispDownloadCount.Text = "0/" + _downloadFiles.Count.ToString();
                    break;
                // Used for files skipped after the audio prompt and for any status of this value
                // the download components send.
                case DownloadStatus.DownloadCancel:
                    lblDownloadFileName.Text = e.ResultDownloadFilesName;
                    dgvString[0] = e.ResultDownloadFilesName;
                    dgvString[1] = _mainRM.GetString("SF_SEARCHRESULT_STATUS_CANCEL");
                    lvwDownloadList.Items.Add(new System.Windows.Forms.ListViewItem(dgvString));
                    lbldispDownloadCount.Text = lvwDownloadList.Items.Count.ToString() + "/" + _downloadFiles.Count.ToString();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// カメラ用ダウンロードイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">FTPダウンロードイベントデータ</param>
        public void CameraDownloadEvent(object sender, CameraDownloadEventArgs e)
        {
            // Camera reports differ from DownloadEvent: FileError and Success take the counter
            // from e.DownloadedNum, while NoData uses the row count.
            if (lvwDownloadList.Items.Count == 0)
            {
                // 一覧に何もなければカウントを初期化しておく
                lbldispDownloadCount.Text = "0/" + _downloadFiles.Count.ToString();
                // 最大件数個以上のDLのときはその旨を表示
                if (e.FileMax >= 5000)
                {
                    lblMaxFile.Text = _mainRM.GetString("DL_ETC_TEXT_MAXFILE");
                }
            }
            //ダウンロードファイル名の表示を最新のものにする
            //一覧にステータスと合わせて表示を行う
            String[] dgvString = new String[2];
            switch (e.ResultDownloadFilesStatus)
            {
                case CameraDownloadStatus.Downloading:
                    lblDownloadFileName.Text = e.ResultDownloadFilesName;
                    break;
                // Adds a row with the name only; the status column stays empty and the counter is
                // not changed.
                case CameraDownloadStatus.UploadLogExist:
                    dgvString[0] = e.ResultDownloadFilesName;
                    lvwDownloadList.Items.Add(new System.Windows.Forms.ListViewItem(dgvString));
                    break;
                case CameraDownloadStatus.FileError:
                    dgvString[0] = e.ResultDownloadFilesName;
                    dgvString[1] = _mainRM.GetString("MF_ETC_DOWNLOADSTATUS_NG");
                    lvwDownloadList.Items.Add(new System.Windows.Forms.ListViewItem(dgvString));
                    lbldispDownloadCount.Text = e.DownloadedNum.ToString() + "/" + _downloadFiles.Count.ToString();
                    break;
                case CameraDownloadStatus.Success:
                case CameraDownloadStatus.Play:
                    dgvString[0] = e.ResultDownloadFilesName;
                    dgvString[1] = _mainRM.GetString("MF_ETC_DOWNLOADSTATUS_OK");
                    lvwDownloadList.Items.Add(new System.Windows.Forms.ListViewItem(dgvString));
                    lbldispDownloadCount.Text = e.DownloadedNum.ToString() + "/" + _downloadFiles.Count.ToString();
                    //BurnデータにDL済みファイルを追加
                    try
                    {
                        // Camera burn paths have no subfolder part, so they sit directly under
                        // _path.
                        string path = _path + "/" + e.ResultDownloadFilesName;
                        FileItem tmpFileItem = new FileItem(path);
                        burnFileList.Add(tmpFileItem);
                        //データ計算
                        if (path.Substring(path.Length - 4).CompareTo(".n3r") == 0)
                        {
                            n3rFileCount++;
                        }
                        else if (path.Substring(path.Length - 4).CompareTo(".h3r") == 0)
                        {
                            h3rFileCount++;
                        }
                        else if (path.Substring(path.Length - 4).CompareTo(".avi") == 0)
                        {
                            aviFileCount++;
                        }

                        tmpFileItem = null;
                    }
                    catch (Exception)
                    {
                    }
                    break;
                case CameraDownloadStatus.NoData:
                    dgvString[0] = e.ResultDownloadFilesName;
                    dgvString[1] = _mainRM.GetString("MF_ETC_DOWNLOADSTATUS_NODATA");
                    lvwDownloadList.Items.Add(new System.Windows.Forms.ListViewItem(dgvString));
                    lbldispDownloadCount.Text = lvwDownloadList.Items.Count.ToString() + "/" + _downloadFiles.Count.ToString();
                    break;
                // Both states show a fixed modal notice and add no row, so the counter does not
                // move for that file.
                case CameraDownloadStatus.DeckPlaying:
                    MessageBox.Show("SD再生中の為ファイルをダウンロード出来ません。", "SD Download", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
                case CameraDownloadStatus.OtherDownloading:
                    MessageBox.Show("他でSDダウンロード中の為、ファイルをダウンロード出来ません。", "SD Download", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        ///  当インスタンス保持の対象装置IDXを取得する
        /// </summary>
        /// <returns>対象装置IDX</returns>
        public int getEquipIdx()
        {
            // Read by callers to learn which device of _downloadEquipment is in progress.
            return _equipIdx;
        }

        /// <summary>
        /// 同Idx値のうちの装置が処理中であれば;その次の装置を処理する為に装置Idx値1を加算しておく
        /// </summary>
        public void incEquipIdx()
        {
            // Only advances the index; DownloadNextEquipEvent increments on its own, so calling
            // both before the next device starts would pass over one device.
            _equipIdx++;
        }
        /// <summary>
        /// 複数装置ダウンロード時、不正終了を起こしていたら、次の装置のダウンロード処理を行うよう
        /// DownloadFinalEventと同じ処理を行う
        /// このメソッドはASR500とカメラ用のみ使用
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">FTPすべてのダウンロード終了イベントデータ</param>
        public void DownloadNextEquipEvent(object sender, DownloadFinalEventArgs e)
        {
            //次の装置が存在するならばDLを続け、終りが来たならばDLを終了する
            _equipIdx++;
            // The increment comes before the bounds check: with 3 devices and _equipIdx 2, the
            // index becomes 3 and the run is finalized instead of starting a device.
            if (_equipIdx >= _downloadEquipment.Length)
            {
                DownloadFinalEvent(null, e);
                return;
            }
            // The next device's id drives the type lookup, component query and file filtering
            // below.
            _equipmentId = _downloadEquipment[_equipIdx].EquipmentID;

            // 対象装置機種名
            _equipmentTypeName = EquipmentManager.Instance.GetInfo(_equipmentId, "Type", null);
            // ダウンロードインタフェース生成及びイベント登録
            if ("Recorder" == _equipmentTypeName)
            {
                string commandType = COMMAND_TYPE_DOWNLOAD;
                if ((ConstantManager.Instance.GetAsString("HSMode") == "1") ||
                    (ConstantManager.Instance.GetAsInt(COMMAND_TYPE_HTTP_DOWNLOAD) != 0))
                {
                    if (EquipmentManager.Instance.IsQueryCommand(_equipmentId, COMMAND_TYPE_HTTP_DOWNLOAD, null))
                    {
                        commandType = COMMAND_TYPE_HTTP_DOWNLOAD;
                    }
                }
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(_equipmentId, commandType, null);
                //ダウンロードコンポーネントインスタンスを保持
                if (commandInfo.CommandStatus == CommandStatus.OK)
                {
                    _downLoadComponent = (IFtpDownload)commandInfo.Command;
                }
            }
            else
            {
                CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(_equipmentId, COMMAND_TYPE_CAMERA_SDDOWNLOAD, null);
                //ダウンロードコンポーネントインスタンスを保持
                if (commandInfo.CommandStatus == CommandStatus.OK)
                {
                    _ftpdownLoadComponent = (ICameraFtpDownload)commandInfo.Command;
                }
            }

            // The list is rebuilt for the new device from the full collection.
            _downloadFileList.Clear();

            // DLファイル情報をリストへ追加
            for (int i = 0; i < _downloadFiles.Count; i++)
            {
                if (_downloadFiles[i].EquipmentID == _equipmentId)
                {
                    _downloadFileList.Add(_downloadFiles[i].FileName);
                }
            }

            // The catalog test runs before the ftpDownload test here, so a device with the tested
            // catalog name goes through _evAPI whichever component its entry carries.
            string catalogName = EquipmentManager.Instance.GetInfo(_equipmentId, "DispCatalogName1", null);
            if (catalogName == "WV-ASR500")
            {
                //データベース取得(機器情報)
                EquipmentInfo equipmentInfo = new EquipmentInfo();
                EquipmentModel equipmentModel;
                equipmentInfo.GetEquipmentInfo(_equipmentId, out equipmentModel);
                equipmentInfo.Dispose();
                equipmentInfo = null;

                _evAPI.IPAddr = equipmentModel.IPAddress;
                _evAPI.Port = (ushort)equipmentModel.HttpPortNo;
                _evAPI.UserName = equipmentModel.EquipmentLoginId;
                _evAPI.Password = equipmentModel.EquipmentLoginPass;

                // When this device has no files, StartDownloadFiles calls DownloadNextEquipEvent
                // at once, so a run of empty devices nests one call per device.
                this.StartDownloadFiles(_downloadFileList, _path, _chkViewer, _chkReservedSD);
            }
            else if (_downloadEquipment[_equipIdx].ftpDownload != null)
            {
                // Later recorder devices are started with audio turned off.
                _downloadEquipment[_equipIdx].ftpDownload.StartDownloadFiles(_downloadFileList, _path, _chkViewer, _chkReservedSD, false);
            }
            else
            {
                _downloadEquipment[_equipIdx].cameraFtpDownload.StartFTPDownload(_downloadFileList, _path, false, false, null);
            }
        }

        /// <summary>
        /// ダウンロード終了イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">ダウンロード終了イベントデータ</param>
        public void DownloadFinalEvent(object sender, DownloadFinalEventArgs e)
        {
            // Pins the bar at full and stops the animation; _downloadFinal keeps
            // DownloadForm_Shown from restarting it.
            DownloadProgressBar.Value = DownloadProgressBar.Maximum;
            DownloadProgressTimer.Enabled = false;
            _downloadFinal = true;
            
            // burnFileList is null once AfterDownloadSetting has run. With at least one collected
            // file, ExecuteBurnCDDVD decides between burning and AfterDownloadSetting; otherwise
            // the form goes straight to its finished state.
            if (burnFileList != null)
            {
                if (burnFileList.Count > 0)
                {
                    // DVD関連(CD/DVD書込みチェックON)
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

            // ビューアファイルコピー失敗
            if (e != null && e.ViewerCopyResult == ViewerCopyResult.ViewerCopyFault)
            {
                // RunWorkerAsync returns immediately, so this warning can appear while the burn is
                // still running.
                MessageBox.Show(_mainRM.GetString("DL_MSG_VIEWER_COPY"), _mainRM.GetString("DL_MSG_TITLE"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }

        }

        /// <summary>
        /// フォームの終了イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">FormClosingEventArgs</param>
        private void DownloadForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // DVD書込み中はCloseしない
            if (FlagMediaBurning)
            {
                // FlagMediaBurning is the state ExecuteBurnCDDVD creates before starting the
                // worker: OK hidden and Cancel disabled. Closing is refused until
                // AfterDownloadSetting shows OK.
                MessageBox.Show(_mainRM.GetString("MF_MSG_CANNOT_ENDED"),
                     _mainRM.GetString("DL_MSG_TITLE"),
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Warning,
                     MessageBoxDefaultButton.Button1);
                e.Cancel = true;
                return;
            }
            // With focus, a running download (Cancel visible) not yet confirmed by the Cancel
            // button asks the user, and answering Cancel vetoes the close; without focus the
            // download is stopped without asking.
            if (this.ContainsFocus)
            {
                if (btnDownloadCancel.Visible && !_flagClosing)
                {
                    // The dialog result becomes e.Cancel directly: Cancel keeps the form open, OK
                    // lets the close continue and stops the download below.
                    e.Cancel = MessageBox.Show(_mainRM.GetString("DL_MSG_CANCEL"),
                        _mainRM.GetString("DL_MSG_TITLE"), MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.Cancel;
                    if (!e.Cancel)
                    {

                        if ("Recorder" == _equipmentTypeName)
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
                // Stops the current device's component without a prompt, whether or not the
                // download is still running.
                if ("Recorder" == _equipmentTypeName)
                {
                    _downLoadComponent.StopDownloadFiles();
                }
                else
                {
                    _ftpdownLoadComponent.StopFTPDownload();
                }
            }

            // ダウンロードの登録を解除する
            if ("Recorder" == _equipmentTypeName)
            {
                // -= with a new delegate removes an equal delegate, one with the same target and
                // method, so these lines detach handlers added elsewhere with the same methods.
                _downLoadComponent.DownloadEvent -= new System.EventHandler<DownloadEventArgs>(this.DownloadEvent);
                _downLoadComponent.DownloadFinalEvent -= new System.EventHandler<DownloadFinalEventArgs>(this.DownloadFinalEvent);
            }
            else
            {
                _ftpdownLoadComponent.DownloadEvent -= new System.EventHandler<CameraDownloadEventArgs>(this.CameraDownloadEvent);
                _ftpdownLoadComponent.DownloadFinalEvent -= new System.EventHandler<DownloadFinalEventArgs>(this.DownloadFinalEvent);
            }
            // For the multi-device form, each recorder entry's final event is detached from
            // DownloadNextEquipEvent, except the last entry, which is detached from
            // DownloadFinalEvent; camera entries are detached from DownloadFinalEvent.
            if (_downloadEquipment != null)
            {
                for (int i = 0; i < _downloadEquipment.Length; i++)
                {
                    if (_downloadEquipment[i].ftpDownload != null)
                    {
                        _downloadEquipment[i].ftpDownload.DownloadEvent -= new System.EventHandler<DownloadEventArgs>(this.DownloadEvent);
                        // i below Length - 1 means every entry but the last.
                        if (i < (_downloadEquipment.Length - 1))
                        {
                            _downloadEquipment[i].ftpDownload.DownloadFinalEvent -= new System.EventHandler<DownloadFinalEventArgs>(this.DownloadNextEquipEvent);
                        }
                        else
                        {
                            _downloadEquipment[i].ftpDownload.DownloadFinalEvent -= new System.EventHandler<DownloadFinalEventArgs>(this.DownloadFinalEvent);
                        }
                    }
                    else
                    {
                        _downloadEquipment[i].cameraFtpDownload.DownloadEvent -= new System.EventHandler<CameraDownloadEventArgs>(this.CameraDownloadEvent);
                        _downloadEquipment[i].cameraFtpDownload.DownloadFinalEvent -= new System.EventHandler<DownloadFinalEventArgs>(this.DownloadFinalEvent);
                    }
                }
            }

            // Runs only when the close was not vetoed: _flagClosing halts any pending _evAPI step,
            // then the client's handlers are removed and it is closed.
            if (!e.Cancel && _evAPI != null)
            {
                _flagClosing = true;
                _evAPI.evDownloadStatus -= new EventHandler<CALRIVEX.Lib.VIApi.DownloadStatus>(this.EvApiControl_DownloadStatusEvent);
                _evAPI.evError -= new EventHandler<CALRIVEX.Lib.VIApi.ErrorArgs>(this.EvApiControl_ErrorEvent);
                _evAPI.Close();
            }
        }

        /// <summary>
        /// ダウンロード終了後の表示設定と終了処理
        /// </summary>
        private void AfterDownloadSetting()
        {

            // ボタン表示関連
            btnDownloadCancel.Visible = false;
            // Showing OK makes FlagdownloadEnd true and FlagMediaBurning false, which lets
            // FormClosing proceed.
            btnDownloadOK.Visible = true;

            // 一時ファイルの削除
            _burnData = null;
            // Nulling the lists means DownloadStart must recreate them before another run, and
            // DownloadFinalEvent treats null as nothing to burn. The method only sets flags and
            // nulls, so the repeat call from RunWorkerCompleted after ProgressChanged has no
            // further effect.
            burnFileList = null;
            burnNDViewerBinList = null;
            burnImageFileName = null;
        }

        /// <summary>
        /// 同時書き込みの実行
        /// </summary>
        private void ExecuteBurnCDDVD()
        {
            // FileItem化して配列へ格納されていないとDVD書込み不可

            #region Viewerの書き込みファイル追加（書き込み前にファイルを移動する必要あり）
            if (_chkViewer)
            {
                // .n3rファイルが存在
                if (n3rFileCount > 0)
                {
                    // Viewer files are added only with _chkViewer and at least one .n3r.
                    // GetFullPath resolves the relative paths against the current directory, and
                    // any exception skips the remaining items of this group.
                    try
                    {
                        // Adding the executable, manifest and autorun file to burnFileList lets
                        // CreateMediaFileSystem recognise them by their path endings.
                        FileItem tmpNDViewer = new FileItem(Path.GetFullPath(@".\Viewer\ND_Viewer.exe"));
                        burnFileList.Add(tmpNDViewer);
                        tmpNDViewer = null;
                        // The bin folder goes into its own list because it is added as a directory
                        // tree, not as a file.
                        DirectoryItem tmpNDViewerBin = new DirectoryItem(Path.GetFullPath(@".\Viewer\bin"));
                        burnNDViewerBinList.Add(tmpNDViewerBin);
                        tmpNDViewerBin = null;
                        FileItem tmpNDViewerManifest = new FileItem(Path.GetFullPath(@".\Viewer\ND_Viewer.exe.manifest"));
                        burnFileList.Add(tmpNDViewerManifest);
                        tmpNDViewerManifest = null;
                        FileItem tmpNDinf = new FileItem(Path.GetFullPath(@".\Viewer\autorun.inf"));
                        burnFileList.Add(tmpNDinf);
                        tmpNDinf = null;
                    }
                    catch (Exception)
                    {
                    }
                }
                // .h3rファイルが存在
                if (h3rFileCount > 0)
                {
                    // The .h3r viewer is a single executable resolved from the current directory.
                    try
                    {
                        FileItem tmpHDViewer = new FileItem(Path.GetFullPath(@".\Viewer.exe"));
                        burnFileList.Add(tmpHDViewer);
                        tmpHDViewer = null;
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            #endregion
            // Master is released in the finally block below, whether enumeration succeeds or
            // throws.
            IDiscMaster2 Master = null;
            // イメージ作成するかどうか
            bool recorderCheck = false;

            try
            {
                // When IsSupportedEnvironment is false no drive is enumerated, so recorderCheck
                // stays false.
                bool mediaCheck = true;

                // マスタを作る
                Master = new MsftDiscMaster2Class();
                // 書き込み可否チェック
                if (!Master.IsSupportedEnvironment)
                {
                    mediaCheck = false;
                }

                // 書込み可能
                if (Master != null && mediaCheck)
                {
                    // 配列でデバイス列挙し、存在確認
                    foreach (String dev in Master)
                    {
                        // BURNの対象になる場合はIDが返る
                        MsftDiscRecorder2 Rec = new MsftDiscRecorder2Class();
                        // 取り敢えずtry
                        try
                        {
                            //unique
                            Rec.InitializeDiscRecorder(dev);
                            // The first drive whose current media is accepted wins. Only its
                            // ActiveDiscRecorder id is stored, because this recorder object is
                            // released below and the worker builds its own from that id.
                            if (checkMedia(Rec))
                            {
                                _burnData.uniqueRecorderId = Rec.ActiveDiscRecorder;
                                recorderCheck = true;
                                APLog.Print("DownloadForm", APLog.LogLevel.FaultAnalysis, "ExecuteBurnCDDVD() 有効なディスクが存在しました。" + _burnData.uniqueRecorderId.ToString());
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failing drive logs, shows a warning and the loop goes on to the
                            // next drive, so several failing drives show several warnings.
                            APLog.Print("DownloadForm", APLog.LogLevel.FaultAnalysis, "ExecuteBurnCDDVD() 有効なディスクが見つかりませんでした。" + ex.ToString());

                            MessageBox.Show(_mainRM.GetString("BURN_MEDIA_NOTHING"), _mainRM.GetString("DL_MSG_TITLE"),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        }
                        //ディスポーザブル
                        finally
                        {
                            // ドライブ情報をrelease
                            if (Rec != null)
                            {
                                // Each recorder object is released before moving on, whether or
                                // not it was picked.
                                Marshal.ReleaseComObject(Rec);
                                Rec = null;
                            }
                        }


                        // 有効なドライブが見つかった時点で終了
                        if (recorderCheck)
                        {
                            // Stops at the first usable drive.
                            break;
                        }

                    }

                }

            }
            catch (Exception)
            {
                // Any failure outside the per-drive try, such as creating the disc master, shows
                // the same no-media warning.
                MessageBox.Show(_mainRM.GetString("BURN_MEDIA_NOTHING"), _mainRM.GetString("DL_MSG_TITLE"),
                   MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                if (Master != null)
                {
                    // Releases the COM reference to the disc master.
                    Marshal.ReleaseComObject(Master);
                    Master = null;
                }
            }

            #region BURN実行可能場合
            try
            {

                // Cancel is disabled before the worker starts; with OK still hidden this is the
                // FlagMediaBurning state that blocks closing until AfterDownloadSetting runs.
                if (_chkDvdBurn)
                {
                    // Cancelボタン押下不能
                    btnDownloadCancel.Enabled = false;

                    // ディスク選択
                    if (recorderCheck)
                    {
                        // 書き込み始め
                        APLog.Print("DownloadForm", APLog.LogLevel.FaultAnalysis, "ExecuteBurnCDDVD() ディスク書き込み実行");
                        // バックグラウンドで処理実行　→ backgroundBurnWorker_RunWorkerCompletedへ
                        backgroundBurnWorker.RunWorkerAsync(_burnData);
                    }
                    // 見つからなかった場合
                    else
                    {
                        // ダウンロード終了後の表示設定と終了処理
                        AfterDownloadSetting();
                        // DVD書けませんでした
                        MessageBox.Show(_mainRM.GetString("BURN_MEDIA_NOTHING"), _mainRM.GetString("DL_MSG_TITLE"),
                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }
                // DVD書込みチェックOFFの場合
                else
                {
                    // ダウンロード終了後の表示設定と終了処理
                    AfterDownloadSetting();
                }
                #endregion
            }
            catch (Exception ex)
            {
                // A failure to start the burn, such as RunWorkerAsync throwing because the worker
                // is already busy, is logged and reported in a fixed English message.
                APLog.Print("DownloadForm", APLog.LogLevel.FaultAnalysis, "ExecuteBurnCDDVD() ディスク書き込みに失敗しました。" + ex.ToString());
                MessageBox.Show("Could not start burn to CD/DVD.", _mainRM.GetString("DL_MSG_TITLE"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

      

        /// <summary>
        /// ドライブにメディアが挿入されているか
        /// </summary>
        /// <param name="discRecorder"></param>
        /// <returns></returns>
        private bool checkMedia(MsftDiscRecorder2 discRecorder)
        {
            // ドライブ情報のインスタンスを作る
            MsftDiscFormat2Data discFormatData = null;
            // True only when a fresh data-format object accepts the recorder's current media; any
            // exception counts as false.
            try
            {
                discFormatData = new MsftDiscFormat2DataClass();
                if (!discFormatData.IsCurrentMediaSupported(discRecorder))
                    return false;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (discFormatData != null)
                {
                    // The format object is released in every path, including the early returns.
                    Marshal.ReleaseComObject(discFormatData);
                    discFormatData = null;
                }
            }

        }

        /// <summary>
        /// FileExists
        /// </summary>
        /// <param name="srcFile"></param>
        /// <returns>bool</returns>
        private bool FileExists(string srcFile)
        {
            // File.Exists returns false instead of throwing for a missing file, a null or empty
            // path, an invalid path or a path the caller may not read, so this wrapper returns
            // false for all of them.
            if (!File.Exists(srcFile))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// DVD書込み開始
        /// </summary>
        /// <param name="sender">DiscFormat2DataインスタンスからRecorderの取得</param>
        /// <param name="e">CreateMediaFileSystem生成結果、WriteData生成結果</param>
        private void backgroundBurnWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a pool thread. The recorder and format objects are created here, not shared
            // with ExecuteBurnCDDVD, and are released in the outer finally.
            MsftDiscRecorder2 Rec = null;
            MsftDiscFormat2Data discFormatData = null;
            IBurnVerification burnVerif;
            bool comExceptionFlg = false;
            try
            {
                Rec = new MsftDiscRecorder2Class();
                BurnData burnData = (BurnData)e.Argument;
                // Rebuilds the recorder from the id string ExecuteBurnCDDVD stored in _burnData.
                Rec.InitializeDiscRecorder(burnData.uniqueRecorderId);
                //初期化
                discFormatData = new MsftDiscFormat2DataClass();
                discFormatData.Recorder = Rec;
                // ClientName identifies this program to IMAPI2 while it holds the drive.
                discFormatData.ClientName = ClientName;
                //メディアクローズ指定
                discFormatData.ForceMediaToBeClosed = _closeMedia;
                //検証レベル設定
                burnVerif = (IBurnVerification)discFormatData;
                // The verification level is set through the IBurnVerification interface of the
                // same COM object.
                burnVerif.BurnVerificationLevel = _verificationLevel;

                //テンポラリマルチセッションインターフェース
                object[] multisessionInterfaces = null;
                //空白メディア(セッションが無い)の場合は　null
                if (!discFormatData.MediaHeuristicallyBlank)
                {
                    // Non-blank media has earlier sessions; passing them lets the new image import
                    // the existing files and append to them.
                    multisessionInterfaces = discFormatData.MultisessionInterfaces;
                }
                IStream dataStream;

                //戻り値ファイルフォルダ作成
                if (!(CreateMediaFileSystem(Rec, multisessionInterfaces, out dataStream)))
                {
                    // ルート以下にDVDDIRが存在する。フォルダが2つ以上ある、ファイルが1つ以上ある
                    APLog.Print("DownloadForm", APLog.LogLevel.FaultAnalysis, "backgroundBurnWorker_DoWork() FileSystem作成に失敗しました。");
                    // -1 marks a failed image build; RunWorkerCompleted does not read Result and
                    // calls AfterDownloadSetting in every case.
                    e.Result = -1;
                    MessageBox.Show(_mainRM_BurnFailes, _mainRM_DlMsgTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;
                }

                // DVD本体の書き込み終了でWriteComplement
                discFormatData.Update += new DiscFormat2Data_EventHandler(discFormatData_Update);

                // Write blocks this thread until the burn ends; Update events fire during it and
                // feed ReportProgress.
                try
                {
                    //書き込み
                    discFormatData.Write(dataStream);
                    // エラーなくIBurnCDcb.Complementへ
                    e.Result = 0;
                }
                // 一度Medium取り外し(ドライブ認識せず)、かつ再度BURN押下でStreamデータから作成する際に発生するイレギュラー
                catch (System.Runtime.InteropServices.COMException comEx)
                {
                    APLog.Print("DownloadForm", APLog.LogLevel.FaultAnalysis, "backgroundBurnWorker_DoWork() WriteDataに失敗しました。" + comEx.ToString());
                    // ErrorCode is the COM HRESULT. comExceptionFlg stops the outer catches from
                    // showing a second warning if a later call, such as EjectMedia, throws too.
                    e.Result = comEx.ErrorCode;
                    MessageBox.Show(_mainRM_BurnFailes, _mainRM_DlMsgTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    comExceptionFlg = true;
                }
                finally
                {
                    // ファイルフォルダ作成のResource解放
                    if (dataStream != null)
                    {
                        // FinalReleaseComObject drops every runtime-wrapper reference to the image
                        // stream at once.
                        Marshal.FinalReleaseComObject(dataStream);
                        dataStream = null;
                    }
                }

                // The handler is detached before ejecting, so no further progress reaches the
                // form.
                discFormatData.Update -= new DiscFormat2Data_EventHandler(discFormatData_Update);

                // EjectMedia
                if (_ejectMedia)
                {
                    // _ejectMedia is true unless changed, so the tray opens after each write
                    // attempt that did not throw.
                    Rec.EjectMedia();
                }
            }
            catch (COMException comEx)
            {
                APLog.Print("DownloadForm", APLog.LogLevel.FaultAnalysis, "backgroundBurnWorker_DoWork() COMException" + comEx.ToString());
                e.Result = comEx.ErrorCode;
                if (!comExceptionFlg)
                {
                    MessageBox.Show(_mainRM_BurnFailes, _mainRM_DlMsgTitle,
                      MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
            catch (Exception ex)
            {
                APLog.Print("DownloadForm", APLog.LogLevel.FaultAnalysis, "backgroundBurnWorker_DoWork() Exception" + ex.ToString());
                if (!comExceptionFlg)
                {
                    MessageBox.Show(_mainRM_BurnFailes, _mainRM_DlMsgTitle,
                     MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
            finally
            {
                // Both COM objects are released in every path, including the early return after a
                // failed image build.
                if (Rec != null)
                {
                    Marshal.ReleaseComObject(Rec);
                    Rec = null;
                }
                // データ情報をrelease
                if (discFormatData != null)
                {
                    // WriteData情報をrelease
                    Marshal.ReleaseComObject(discFormatData);
                    discFormatData = null;
                }
            }
        }

        /// <summary>
        /// 書込み終了
        /// </summary>
        /// <param name="sender">BackgroundWorker.RunWorkerAsyncのBeginInvoke処理終了シグナル</param>
        /// <param name="e">CreateMediaFileSystem生成結果、WriteData生成結果</param>
        private void backgroundBurnWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // ダウンロード終了後の表示設定と終了処理
            AfterDownloadSetting();
        }

        /// <summary>
        /// 書込む際に%表示等
        /// </summary>
        /// <param name="sender">BackgroundWorker.RunWorkerAsyncのBeginInvoke処理終了シグナル</param>
        /// <param name="e">ProgressChangedEventArgs</param>
        private void backgroundBurnWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread. Any exception is logged, so a bad progress packet cannot
            // break the burn.
            try
            {
                int percent = 0;
                // UserState is the shared _burnData instance, so its fields may already hold
                // values newer than those present when ReportProgress was called.
                BurnData burnData = (BurnData)e.UserState;
                string statusMessage = null;
                if (burnData.task == BURN_MEDIA_TASK.BURN_MEDIA_TASK_FORMATTING)
                {
                    // ステータス表示用
                    statusMessage = burnData.statusMessage;
                }
                // BURN_MEDIA_TASK_WRITINGの場合
                else if (burnData.task == BURN_MEDIA_TASK.BURN_MEDIA_TASK_WRITING)
                {
                    switch (burnData.currentAction)
                    {
                        // アクション処理別　%表示なし
                        case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_VALIDATING_MEDIA:
                        case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_FORMATTING_MEDIA:
                        case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_INITIALIZING_HARDWARE:
                        case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_CALIBRATING_POWER:
                        case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_VERIFYING:
                            break;
                        case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_WRITING_DATA:
                            // Percent is written sectors over total: startLba 0, lastWrittenLba
                            // 500 and sectorCount 2000 give 100 * 500 / 2000 = 25.
                            long sectorsWritten = burnData.lastWrittenLba - burnData.startLba;
                            // Guards against a zero divisor and against reports sent before any
                            // sector is written.
                            if ((sectorsWritten <= 0) || (burnData.sectorCount <= 0))
                                break;
                            percent = (int)((100 * sectorsWritten) / burnData.sectorCount);

                            break;
                        // COMPLETED switches the form to its finished state before
                        // RunWorkerCompleted calls AfterDownloadSetting again.
                        case IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_COMPLETED:
                            // 書込み完了後の表示設定と終了処理
                            AfterDownloadSetting();
                            break;
                        default:
                            break;
                    }
                }
                // targetParcent moves at most one step of 10 per report: from 10, a report of 25
                // raises it to 20, not 30; it stops at 100.
                if (percent >= targetParcent)
                {
                    // 次のDVD書込み中の%表示
                    targetParcent += 10;
                    if (targetParcent >= 100)
                    {
                        targetParcent = 100;
                    }
                }
            }
            catch (Exception ex) 
            {
                APLog.Print("DownloadForm", APLog.LogLevel.FaultAnalysis, "backgroundBurnWorker_ProgressChanged() Exception" + ex.ToString());
            }
        }


        /// <summary>
        /// DVD本体の書き込み状態通知
        /// </summary>
        /// <param name="sender">DiscFormat2Dataインスタンス</param>
        /// <param name="progress">WriteData状態通知</param>
        private void discFormatData_Update([In, MarshalAs(UnmanagedType.IDispatch)] object sender, [In, MarshalAs(UnmanagedType.IDispatch)] object progress)
        {
            // Called on the worker thread from inside Write.
            try
            {
                //DVD書込みの中止指定
                if (backgroundBurnWorker.CancellationPending)
                {
                    // When cancellation has been requested the write is cancelled through the
                    // sender and no progress is reported.
                    IDiscFormat2Data data = (IDiscFormat2Data)sender;
                    data.CancelWrite();
                    return;
                }
                IDiscFormat2DataEventArgs args = ((IDiscFormat2DataEventArgs)(progress));

                // つづけてEventArgs引き渡し
                _burnData.task = BURN_MEDIA_TASK.BURN_MEDIA_TASK_WRITING;
                // Event values are copied into the shared _burnData, which ProgressChanged reads
                // on the UI thread.
                _burnData.elapsedTime = args.ElapsedTime;
                _burnData.remainingTime = args.RemainingTime;
                _burnData.totalTime = args.TotalTime;
                _burnData.currentAction = args.CurrentAction;
                _burnData.startLba = args.StartLba;
                _burnData.sectorCount = args.SectorCount;
                _burnData.lastReadLba = args.LastReadLba;
                _burnData.lastWrittenLba = args.LastWrittenLba;
                _burnData.totalSystemBuffer = args.TotalSystemBuffer;
                _burnData.usedSystemBuffer = args.UsedSystemBuffer;
                _burnData.freeSystemBuffer = args.FreeSystemBuffer;

                // ReportProgressでbackgroundBurnWorker_ProgressChanged呼び出し
                backgroundBurnWorker.ReportProgress(0, _burnData);

            }
            catch (Exception ex)
            {
                APLog.Print("DownloadForm", APLog.LogLevel.FaultAnalysis, "discFormatData_Update() Exception" + ex.ToString());
            }
        }

        /// <summary>
        /// ファイルフォルダ作成
        /// </summary>
        /// <param name="discRecorder">COMインスタンスセット済みMsftDiscRecorder2オブジェクト</param>
        /// <param name="multisessionInterfaces">ディスクに書き込まれるセッション</param>
        /// <param name="dataStream">FileSystem構造のIStreamデータ参照</param>
        /// <returns>IStream戻り値作成成功可否</returns>
        private bool CreateMediaFileSystem(IDiscRecorder2 discRecorder, object[] multisessionInterfaces, out IStream dataStream)
        {
            // Builds the disc image in memory and returns it as a stream. A false result comes
            // with a null stream: on refused media, cancellation or any exception.
            IFileSystemImage fileSystemImage = null;
            try
            {
                // ChooseImageDefaults matches the image settings to the media in the given
                // recorder.
                fileSystemImage = new MsftFileSystemImageClass();
                // ターゲットメディアに互換性のある値を設定
                fileSystemImage.ChooseImageDefaults(discRecorder);
                // ディスク上でJoliet + ISO9660を設定
                fileSystemImage.FileSystemsToCreate = FsiFileSystems.FsiFileSystemJoliet | FsiFileSystems.FsiFileSystemISO9660;


                // The volume name is the current local time as 14 digits; the fixed name is kept
                // if formatting throws.
                DateTime dt = System.DateTime.Now;
                String cdName = "ASM200";
                try
                {
                    cdName = dt.ToString("yyyyMMddHHmmss");
                }
                catch
                {
                    cdName = "ASM200";
                }
                fileSystemImage.VolumeName = cdName;

                // 既存セッションが存在(multisessionInterfacesがnullではない)場合
                // すでにファイルエントリが存在使用
                if (multisessionInterfaces != null)
                {
                    // Importing the earlier sessions keeps the files already on the disc in the
                    // new image.
                    fileSystemImage.MultisessionInterfaces = multisessionInterfaces;
                    fileSystemImage.ImportFileSystem();
                }

                // 空白時のルート要素数確認
                int dirCount = fileSystemImage.DirectoryCount;
                // The counts are read after import, so they describe what is already on the disc.
                // On OS version 6.2 an image with more than one directory or any file is refused.
                int fileCount = fileSystemImage.FileCount;
                OperatingSystem osv = Environment.OSVersion;
                // OSバージョン6.2
                if (osv.Version.Major == 6 && osv.Version.Minor == 2)
                {
                    // フォルダとファイルがあった場合
                    if (dirCount > 1 || fileCount > 0)
                    {
                        // DVDDirが存在する。フォルダが2つ以上ある、ファイルが1つ以上ある
                        dataStream = null;
                        return false;
                    }
                }

                // Rootの取得
                IFsiDirectoryItem rootItem = fileSystemImage.Root;

                // 現在設定に基づく、Viewerのファイル追加を行う
                NDViewerWriteReady = true;
                // Both flags start true, also when _chkViewer is off, so data files can still be
                // burned without viewers; a failed viewer file clears its flag and withholds the
                // matching data files.
                HDViewerWriteReady = true;
                if (_chkViewer)
                {
                    //------------------------
                    //BURNデータにファイルを追加する
                    foreach (FileItem burnFile in burnFileList)
                    {
                        if (backgroundBurnWorker.CancellationPending)
                        {
                            break;
                        }

                        // Suffix tests use fixed lengths: 11 for \Viewer.exe, 14, 12 and 23 for
                        // the others. The backslash keeps ND_Viewer.exe, whose last 11 characters
                        // are "_Viewer.exe", out of the first test.
                        if ((burnFile.Path.Substring(burnFile.Path.Length - 11).CompareTo(@"\Viewer.exe") == 0) && (h3rFileCount > 0))
                        {
                            if (!burnFile.AddToFileSystem(rootItem))
                            {
                                // 書き込み準備失敗
                                HDViewerWriteReady = false;
                            }
                        }
                        // autorun.inf
                        else if ((burnFile.Path.Substring(burnFile.Path.Length - 14).CompareTo(@"\ND_Viewer.exe") == 0) ||
                            (burnFile.Path.Substring(burnFile.Path.Length - 12).CompareTo(@"\autorun.inf") == 0) ||
                            (burnFile.Path.Substring(burnFile.Path.Length - 23).CompareTo(@"\ND_Viewer.exe.manifest") == 0))
                        {
                            // These files are only in the list when .n3r files exist, and they are
                            // added only in that case too.
                            if (n3rFileCount > 0)
                            {
                                if (!burnFile.AddToFileSystem(rootItem))
                                {
                                    // 書き込み準備失敗
                                    NDViewerWriteReady = false;
                                }
                            }
                           
                        }
                    }
                    //------------------------
                    //BURNデータにバイナリフォルダを追加する
                    foreach (DirectoryItem burnBinDir in burnNDViewerBinList)
                    {
                        if (backgroundBurnWorker.CancellationPending)
                        {
                            break;
                        }
                        // A failed bin folder withholds the .n3r and .n3a files the same way as a
                        // failed viewer file.
                        if (!burnBinDir.AddToFileSystem(rootItem))
                        {
                            // 書き込み準備失敗
                            NDViewerWriteReady = false;
                        }
                    }
                }

                // DLファイル書き込み操作  既に書き込み準備ができていると判定しているViewerファイルを除く
                string fileName = null;
                // Second pass over every entry. Viewer files fall through: their paths contain no
                // '/', and their endings match none of the four-character tests, so they are not
                // added twice.
                foreach (FileItem burnFile in burnFileList)
                {
                    if (backgroundBurnWorker.CancellationPending)
                    {
                        break;
                    }
                    string pathName = burnFile.Path;
                    // The part after the last '/' is the downloaded file name, which is also the
                    // text of its list row.
                    pathName = pathName.Substring(pathName.LastIndexOf("/") + 1);
                    // With MultiDownloadFolder 1 whole folders are added by AddTree, including the
                    // folder itself, instead of single files. Files directly in _path are not
                    // added in this mode, and fileName keeps the last folder so consecutive files
                    // of one folder add it once.
                    if (ConstantManager.Instance.GetAsInt("MultiDownloadFolder") == 1)
                    {
                        string burnDate = burnFile.Path;
                        int lastSlash = burnDate.LastIndexOf(@"/");
                        if (lastSlash > 0)
                        {
                            burnDate = burnDate.Substring(0, lastSlash);
                            if (!burnDate.Equals(_path))
                            {
                                if (!burnDate.Equals(fileName))
                                {
                                    try
                                    {
                                        rootItem.AddTree(burnDate, true);
                                    }
                                    catch (Exception)
                                    {
                                    }                                 
                                }
                                fileName = burnDate;
                            }
                        }
                    }
                    else
                    {
                        // .n3r files are added only while the ND viewer is ready. A failure marks
                        // the row NG and continues; a success is recorded so the matching .n3a can
                        // follow.
                        if (burnFile.Path.Substring(burnFile.Path.Length - 4).CompareTo(".n3r") == 0)
                        {
                            // .n3rすべてのDirectoryをFileSystemオブジェクトに追加、失敗の場合は次のダウンロードファイルへ書き込みを行わない
                            if (NDViewerWriteReady)
                            {
                                if (!burnFile.AddToFileSystem(rootItem))
                                {
                                    // DVD非対応含む書込み失敗処理
                                    foreach (ListViewItem item in lvwDownloadList.Items)
                                    {
                                        if (item.Text == pathName)
                                        {
                                            item.SubItems[1].Text = _mainRM_BurnStatusNg;
                                            break;
                                        }
                                    }
                                    continue;
                                }
                                burnImageFileName.Add(burnFile.Path);
                            }
                        }
                        else if (burnFile.Path.Substring(burnFile.Path.Length - 4).CompareTo(".n3a") == 0)
                        {
                            if (NDViewerWriteReady)
                            {
                                bool recordCheck = false;
                                // An .n3a is added only when its .n3r, same path with the last
                                // letter r, was added earlier: x.n3a becomes x.n3r. An .n3a listed
                                // before its .n3r is left out.
                                String tmpN3r = burnFile.Path.Substring(0, burnFile.Path.Length - 1) + "r";
                                foreach (string writeFileName in burnImageFileName)
                                {
                                    if (writeFileName.CompareTo(tmpN3r) == 0)
                                    {
                                        recordCheck = true;
                                        break;
                                    }
                                }
                                // .n3rすべてのDirectoryをFileSystemオブジェクトに追加、失敗の場合は次のダウンロードファイルへ書き込みを行わない
                                if (recordCheck && !burnFile.AddToFileSystem(rootItem))
                                {
                                    // DVD非対応含む書込み失敗処理
                                    foreach (ListViewItem item in lvwDownloadList.Items)
                                    {
                                        if (item.Text == pathName)
                                        {
                                            item.SubItems[1].Text = _mainRM_BurnStatusNg;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else if (burnFile.Path.Substring(burnFile.Path.Length - 4).CompareTo(".h3r") == 0)
                        {
                            // Same rule as .n3r, gated by the HD viewer flag.
                            if (HDViewerWriteReady)
                            {
                                // .h3rすべてのDirectoryをFileSystemオブジェクトに追加、失敗の場合は次のダウンロードファイルへ書き込みを行わない
                                if (!burnFile.AddToFileSystem(rootItem))
                                {
                                    // DVD非対応含む書込み失敗処理
                                    foreach (ListViewItem item in lvwDownloadList.Items)
                                    {
                                        if (item.Text == pathName)
                                        {
                                            item.SubItems[1].Text = _mainRM_BurnStatusNg;
                                            break;
                                        }
                                    }
                                    continue;
                                }
                                burnImageFileName.Add(burnFile.Path);
                            }
                        }
                        else if (burnFile.Path.Substring(burnFile.Path.Length - 4).CompareTo(".h3a") == 0)
                        {
                            if (HDViewerWriteReady)
                            {
                                bool recordCheck = false;
                                // Same pairing as .n3a: an .h3a is added only after its .h3r was
                                // added.
                                String tmpH3r = burnFile.Path.Substring(0, burnFile.Path.Length - 1) + "r";
                                foreach (string writeFileName in burnImageFileName)
                                {
                                    if (writeFileName.CompareTo(tmpH3r) == 0)
                                    {
                                        recordCheck = true;
                                        break;
                                    }
                                }
                                // .h3rすべてのDirectoryをFileSystemオブジェクトに追加、失敗の場合は次のダウンロードファイルへ書き込みを行わない
                                if (recordCheck && !burnFile.AddToFileSystem(rootItem))
                                {
                                    // DVD非対応含む書込み失敗処理
                                    foreach (ListViewItem item in lvwDownloadList.Items)
                                    {
                                        if (item.Text == pathName)
                                        {
                                            item.SubItems[1].Text = _mainRM_BurnStatusNg;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else if (burnFile.Path.Substring(burnFile.Path.Length - 4).CompareTo(".avi") == 0)
                        {
                            // .aviすべてのDirectoryをFileSystemオブジェクトに追加、失敗の場合は次のダウンロードファイルへ書き込みを行わない
                            if (!burnFile.AddToFileSystem(rootItem))
                            {
                                // DVD非対応含む書込み失敗処理
                                foreach (ListViewItem item in lvwDownloadList.Items)
                                {
                                    if (item.Text == pathName)
                                    {
                                        item.SubItems[1].Text = _mainRM_BurnStatusNg;
                                        break;
                                    }
                                }
                                continue;
                            }
                            burnImageFileName.Add(burnFile.Path);
                        }
                    }
                }

                //書き込みファイルのクリア
                burnFileList.Clear();
                // The lists are cleared on the worker thread once the image has been built;
                // AfterDownloadSetting later nulls them.
                burnNDViewerBinList.Clear();
                burnImageFileName.Clear();
                //フラグ初期化
                NDViewerWriteReady = false;
                // The flags are reset so a later image build starts from its own checks.
                HDViewerWriteReady = false;
                // 書込みキャンセル指定
                if (backgroundBurnWorker.CancellationPending)
                {
                    // Cancellation returns false, which DoWork treats like a failed image build.
                    dataStream = null;
                    return false;
                }
                // CreateResultImageオブジェクトを介し、IStreamオブジェクトのImageStreamを取得
                dataStream = fileSystemImage.CreateResultImage().ImageStream;
            }
            catch (COMException Ex)
            {
                // COM failures from IMAPI2 are logged and reported as a failed build with a null
                // stream.
                APLog.Print("DownloadForm", APLog.LogLevel.FaultAnalysis, "CreateMediaFileSystem() Exception" + Ex.ToString());
                dataStream = null;
                return false;
            }
            catch (Exception Ex)
            {
                APLog.Print("DownloadForm", APLog.LogLevel.FaultAnalysis, "CreateMediaFileSystem() Exception" + Ex.ToString());
                dataStream = null;
                return false;
            }
            finally
            {
                if (fileSystemImage != null)
                {
                    // The image object is released in every path, after the result stream has been
                    // taken.
                    Marshal.ReleaseComObject(fileSystemImage);
                    fileSystemImage = null;
                }
            }
            // Reached only after dataStream has been set from the result image.
            return true;
        }

        /// <summary>
        /// ダウンロード実行
        /// ASR500用
        /// </summary>
        /// <param name="downloadFileNameList">装置ファイル名</param>
        /// <param name="path">端末格納パス</param>
        /// <param name="viewerCheck">生成ファイル含むか</param>
        /// <param name="sdCheck">SD連動設定されているか</param>
        private void StartDownloadFiles(Collection<string> downloadFileNameList, string path, bool viewerCheck, bool sdCheck)
        {
            // Works out every local save name for one device, opens _evAPI and starts the first
            // file; the remaining files are chained from the status and error events.
            APLog.Print("Asr500", APLog.LogLevel.FaultAnalysis, "DownloadComponent.StartDownloadFiles()");

            // A null list or an empty path throws, and the exception reaches the caller of
            // DownloadStart or DownloadNextEquipEvent.
            if (downloadFileNameList == null || string.IsNullOrEmpty(path))
            {
                throw new ArgumentNullException("StartDownloadFiles ParameterErr");
            }

            string downloadFilter = DownloadFiltering;

            // Both arrays get one slot per requested file and are filled in the same order.
            this._saveFileName = new string[downloadFileNameList.Count];
            this._downloadFileName = new string[downloadFileNameList.Count];

            //-----------------------------
            //装置上ファイル名を端末ディレクトリを含めた文字列に変更
            //-----------------------------
            int i = 0;
            // An empty list moves on to the next device at once, or finalizes the run if this was
            // the last one.
            if (downloadFileNameList.Count == 0)
            { 
                  DownloadNextEquipEvent(null, new DownloadFinalEventArgs(ViewerCopyResult.Success)); 
                  return;
            }

            string subFolder = null;
            foreach (string deviceFileName in downloadFileNameList)
            {
                string keyName = "";
                // Finds the third '_' from the end: for AA_BB_CC_DD.e, keyName is BB_CC_DD.e and
                // the subfolder AA. Exactly two underscores give -1 and keep the whole name; a
                // single underscore or none makes a later LastIndexOf start below zero, which
                // throws.
                int subFolerIdx = deviceFileName.LastIndexOf("_");
                subFolerIdx = deviceFileName.LastIndexOf("_", subFolerIdx - 1);
                subFolerIdx = deviceFileName.LastIndexOf("_", subFolerIdx - 1);

                if (subFolerIdx > 0)
                {
                    keyName = deviceFileName.Substring(subFolerIdx + 1);
                }
                else
                {
                    keyName = deviceFileName;
                }
                
                // Mode 0 saves under path with the device's name unchanged; otherwise the name
                // goes under path\subFolder with DownloadFiltering inserted before the extension,
                // so BB_CC_DD.e becomes BB_CC_DD_00_00.e.
                if (ConstantManager.Instance.GetAsInt("MultiDownloadFolder") == 0)
                {
                    this._saveFileName[i] = path + "\\" + deviceFileName;
                }
                else
                {
                    if (subFolerIdx > 0)
                    {
                        subFolder = deviceFileName.Substring(0, subFolerIdx);
                    }
                    else
                    {
                        // Names without a usable prefix are grouped under a folder named after the
                        // device's IP address.
                        subFolder = this._evAPI.IPAddr;
                    }

                    // The folder is created before the download so the client can write into it;
                    // Windows accepts both separator styles used here.
                    if (Directory.Exists(path + "/" + subFolder) == false)
                    {
                        Directory.CreateDirectory(path + "/" + subFolder);
                    }

                    this._saveFileName[i] = path + "\\" + subFolder + "\\" + keyName.Insert(keyName.LastIndexOf("."), downloadFilter);
                }
                // The filtered key name is stored in both modes, because FileDownloadStart parses
                // it.
                this._downloadFileName[i] = keyName.Insert(keyName.LastIndexOf("."), downloadFilter);
                i++;
            }

            this._ASR500_DL_Status = DownloadStatus.Downloading;
            this._ASR500_DL_Count = 0;
            // A return of 0 counts as an open connection; any other value fails the whole device.
            int ret = this._evAPI.Open();
            if (ret == 0)
            {
                // A close during Open stops the sequence before any file is requested.
                if (_flagClosing)
                {
                    return;
                }
                //ダウンロード可能フォルダ名を格納しておく
                _subFolder = subFolder;

                // _subFolder holds the subfolder worked out for the last name in the list and is
                // used for every file of this device.
                this.FileDownloadStart();
            }
            else
            {
                // Each file is listed as a URL error under its original device name, then the run
                // moves on; DownloadNextEquipEvent finalizes if this was the last device.
                for (int j = 0; j < _downloadFileName.Length; j++)
                {
                    this._ASR500_DL_Status = DownloadStatus.DownloadFileURLErr;
                    this.DownloadEvent(null, new DownloadEventArgs(downloadFileNameList[j], _ASR500_DL_Status, _downloadFileName.Length));
                }
                this.DownloadNextEquipEvent(null, new DownloadFinalEventArgs(ViewerCopyResult.Success));
            }

        }

        /// <summary>
        /// 装置のタイムゾーン情報取得
        /// </summary>
        /// <param name="equipmentID">装置ID指定</param>
        /// <returns></returns>
        private TimeZoneInfo getEquipmentTimeZoneInfo(int equipmentID)
        {
            // 装置情報取得
            TimeZoneInfo timeZoneInfo = TimeZoneInfo.Local;       // 処理に失敗した場合はデフォルト値としてタイムゾーン情報を取得しておく
            // Falls back to the local zone when the model is not found or no table entry matches
            // its TimeZone value.
            EquipmentModel equipmentModelInfo = getEquipmentModelInfo(equipmentID);
            if (equipmentModelInfo != null)
            {
                // Matches by RegistIdx value, not by array position.
                for (int i = 0; i < timeZoneInfos.Length; i++)
                {
                    if (timeZoneInfos[i].RegistIdx == equipmentModelInfo.TimeZone)
                    {
                        // タイムゾーン区間ID取得
                        string systemTimeZoneID = timeZoneInfos[i].TimeZoneID;
                        // FindSystemTimeZoneById throws when this machine lacks the id; in
                        // FileDownloadStart that ends in the catch and a DeviceServerErr for the
                        // file.
                        timeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById(systemTimeZoneID);
                        break;
                    }
                }
            }
            return timeZoneInfo;
        }
        /// <summary>
        /// 機器情報取得
        /// ※本処理は独立しており時間的な競合が発生しても問題ない単独処理
        /// </summary> 
        /// <param name="equipmentID">装置ID指定</param>
        /// <returns></returns>
        private EquipmentModel getEquipmentModelInfo(int equipmentID)
        {
            // Returns null when the command is missing, not OK, or GetEquipmentInfo returns
            // non-zero.
            CommandInfo commandInfoEquipment;

            // 装置情報取得
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out commandInfoEquipment);//機器情報
  
            if (commandInfoEquipment != null)
            {
                if (commandInfoEquipment.CommandStatus == CommandStatus.OK)
                {
                    IEquipmentInfo localEquipmentManage = (IEquipmentInfo)commandInfoEquipment.Command;
                    EquipmentModel equipmentInfo;
                    // Zero is the success code; the model is only returned in that case.
                    if (localEquipmentManage.GetEquipmentInfo(equipmentID, out equipmentInfo) == 0)
                    {
                        return equipmentInfo;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// ファイルダウンロード開始処理
        /// </summary>
        private void FileDownloadStart()
        {
            try
            {
                // Takes the text between the last '\' and the last '.' of the save path and adds
                // .avi: ...\AA\BB_CC_DD_00_00.e becomes BB_CC_DD_00_00.avi.
                this._outPutFileName = this._saveFileName[this._ASR500_DL_Count].Substring(this._saveFileName[this._ASR500_DL_Count].LastIndexOf(@"\") + 1, this._saveFileName[this._ASR500_DL_Count].LastIndexOf(@".") - (this._saveFileName[this._ASR500_DL_Count].LastIndexOf(@"\") + 1)) + ".avi";

                APLog.Print("Asr500", APLog.LogLevel.FaultAnalysis, "DownloadComponent.FtpDownloadThread() ダウンロード開始：" + this._outPutFileName);

                //------データベースより機器情報を取得し、時刻パラメータ作成を行う----

                unchecked
                {
                    uint sendType = 0x80000104;
                    uint channel = 0;

                    // The key name reads as channel, '_', twelve digits YYMMDDHHMMSS, '_', four
                    // digits of hours and minutes. Channel text is 1-based, so "03" gives 2; "00"
                    // wraps to the largest uint inside this unchecked block. Any parse failure
                    // throws into the catch.
                    string sf = this._downloadFileName[this._ASR500_DL_Count];
                    // チャンネル番号
                    string inputNum = sf.Substring(0, sf.IndexOf("_"));
                    channel = (UInt32.Parse(inputNum)) - 1;

                    int tmpIndex = sf.IndexOf("_");
                    //YY
                    string year = sf.Substring(tmpIndex + 1, 2);
                    //MM
                    string month = sf.Substring(tmpIndex + 3, 2);
                    //DD
                    string day = sf.Substring(tmpIndex + 5, 2);
                    //HH
                    string hour = sf.Substring(tmpIndex + 7, 2);
                    //mm
                    string minute = sf.Substring(tmpIndex + 9, 2);
                    //SS
                    string second = sf.Substring(tmpIndex + 11, 2);

                    // Two-digit years are placed in 2000 to 2099.
                    int convYear = int.Parse("20" + year);
                    int convMonth = int.Parse(month);
                    int convDay = int.Parse(day);
                    int convHour = int.Parse(hour);
                    int convMinute = int.Parse(minute);
                    int convSecond = int.Parse(second);
                
                    // An impossible date or time, such as month 13, throws into the catch and the
                    // file is reported as DeviceServerErr.
                    DateTime firstDownloadDateTime = new DateTime(convYear, convMonth, convDay, convHour, convMinute, convSecond);
                
                    //aa_bb
                    tmpIndex = sf.IndexOf("_", tmpIndex + 1);
                    //aa
                    string timeH = sf.Substring(tmpIndex + 1, 2);
                    //bb
                    string timeM = sf.Substring(tmpIndex + 3, 2);

                    //ASR500の場合、撮影時刻分だけ手前から取得
                    int dateHour = Int32.Parse(timeH);
                    int dateMin = Int32.Parse(timeM);
                    // Duration of the clip: "0130" gives 1 hour 30 minutes.
                    TimeSpan tmpspan = new TimeSpan(0, dateHour, dateMin);

                    // DL保存要素

                    bool _audioErrorFlg = false;
                    // Looks up the entry for this device and 1-based channel; j is kept so the
                    // prompt state can be stored on that entry.
                    bool checkFlg = false;
                    int j = 0;
                    for (j = 0; j < _downloadCamera.Length; j++)
                    {
                        if (_downloadCamera[j].EquipmentID == _equipmentId && _downloadCamera[j].CameraCH == channel + 1)
                        {
                            _audioErrorFlg = _downloadCamera[j].ASR500AudioError;
                            checkFlg = true;
                            break;
                        }
                    }
                    // No matching entry counts as no audio, but without a prompt, since checkFlg
                    // is false.
                    if (!checkFlg)
                    {
                        _audioErrorFlg = true;
                    }

                    // 音声が付けられない場合
                    if (_audioErrorFlg && checkFlg)
                    {

                        // 未確認(0)の場合は確認を行う
                        if (_downloadCamera[j].CheckState == 0)
                        {
                            // ダウンロードタイマーを止める
                            DownloadProgressTimer.Enabled = false;
                            
                            // 付かない場合を表示する
                            DialogResult ret = MessageBox.Show(_mainRM.GetString("MF_MSG_AUDIO_EXCLUSION"), 
                                                                _mainRM.GetString("MF_MSG_CONFIRMATION_TITLE"),
                                                                MessageBoxButtons.OKCancel,
                                                                MessageBoxIcon.Question,
                                                                MessageBoxDefaultButton.Button1);
                            // ダウンロードタイマーを再開
                            DownloadProgressTimer.Enabled = true;
                            
                            // Cancelの場合
                            if (ret == DialogResult.Cancel)
                            {
                                // このファイルはダウンロードしないようにする(2)
                                _downloadCamera[j].CheckState = 2;
                                // 次のファイルへ
                                DownloadSkipTimer.Enabled = true;
                                // Returns without a request; DownloadSkipTimer_Tick reports the
                                // skip and starts the next file. CheckState is stored on the
                                // shared entry, so the prompt appears once per camera channel.
                                return;
                            }
                                // OKの場合
                            else
                            {
                                // このファイルはダウンロードするが音声を付けないようにする(1)
                                _downloadCamera[j].CheckState = 1;
                            }
                        }
                            // 前回の処理で"Cancel"が選択されていた場合
                        else if (_downloadCamera[j].CheckState == 2)
                        {
                            // このファイルのダウンロードは行わないようにして次のファイルへ
                            _downloadCamera[j].CheckState = 2;
                            DownloadSkipTimer.Enabled = true;
                            // A channel declined earlier is skipped without asking again.
                            return;
                        }
                    }

                    // 日付表示用装置属性格納
                    // 装置タイムゾーンをセットする
                    TimeZoneInfo equipmentTimeZone = getEquipmentTimeZoneInfo(_equipmentId);

                    // タイムゾーン情報(PCのタイムゾーンをセットする。)
                    TimeZoneInfo timeZoneInfoLocal = TimeZoneInfo.Local;

                    // Copy of the parsed start time.
                    DateTime pre_base = new DateTime(firstDownloadDateTime.Year, firstDownloadDateTime.Month, firstDownloadDateTime.Day,
                                                           firstDownloadDateTime.Hour, firstDownloadDateTime.Minute, firstDownloadDateTime.Second, firstDownloadDateTime.Millisecond);

                    DateTime utcDownDateTime = pre_base - equipmentTimeZone.BaseUtcOffset + timeZoneInfoLocal.BaseUtcOffset;
                    TimeSpan tmpLocalUtcOffset = timeZoneInfoLocal.BaseUtcOffset;
                    int tmpLocalTimeHours = tmpLocalUtcOffset.Hours;
                    int tmpLocalTimeMinutes = tmpLocalUtcOffset.Minutes;

                    bool equipmenTnow_Summer = equipmentTimeZone.IsDaylightSavingTime(pre_base);
                    bool tmpLocalUTCTimeNow_Summer = timeZoneInfoLocal.IsDaylightSavingTime(utcDownDateTime);

                    TimeSpan sumTime;
                    if (equipmenTnow_Summer)
                    {
                        sumTime = new TimeSpan(1, 0, 0);
                    }
                    else
                    {
                        sumTime = new TimeSpan(0, 0, 0);
                    }
                    // UTC start = recorded time - equipment base offset - DST hour. With base
                    // +09:00 and no DST, a recorded 12:00:00 gives 03:00:00. With base -05:00 and
                    // DST in effect, 12:00:00 gives 16:00:00. The invariant culture keeps '/' and
                    // ':' as written in the format.
                    string pre_nowTimeStr = (pre_base - equipmentTimeZone.BaseUtcOffset - sumTime).ToString(DATE_TIME_PARAM_FORMAT_EVAPI, System.Globalization.CultureInfo.InvariantCulture);
                     
                    // Inserts 'U' between date and time: "yyyy/MM/dd HH:mm:ss" becomes "yyyy/MM/dd
                    // UHH:mm:ss".
                    string outputStart = pre_nowTimeStr.Substring(0, pre_nowTimeStr.IndexOf(" ") + 1) + "U" + pre_nowTimeStr.Substring(pre_nowTimeStr.IndexOf(" ") + 1);
                        


                    // End is start plus the clip duration: a UTC start of 03:00:00 with "0130"
                    // gives 04:30:00.
                    pre_nowTimeStr = (pre_base - equipmentTimeZone.BaseUtcOffset - sumTime + tmpspan).ToString(DATE_TIME_PARAM_FORMAT_EVAPI, System.Globalization.CultureInfo.InvariantCulture);
                    string outputEnd = pre_nowTimeStr.Substring(0, pre_nowTimeStr.IndexOf(" ") + 1) + "U" + pre_nowTimeStr.Substring(pre_nowTimeStr.IndexOf(" ") + 1);
                    

                    //加工タイプ
                    int tmpFileProcessForm = 0;
                    // オーディオ付きファイル生成
                    if (_chkAudio && !_audioErrorFlg)
                    {
                        // Mode 1 only when audio was requested and the camera is not flagged; a
                        // channel whose prompt was answered OK still has the flag set and gets 0.
                        tmpFileProcessForm = 1;
                    }

                    // The result arrives later through EvApiControl_DownloadStatusEvent or
                    // EvApiControl_ErrorEvent, which continue the sequence.
                    _evAPI.Download(channel, outputStart, outputEnd, sendType, _saveFileName[_ASR500_DL_Count], tmpFileProcessForm);
                }


                this._ASR500_DL_Status = DownloadStatus.Downloading;
                // Reported with _subFolder so a later Success row leads to the right burn path.
                this.DownloadEvent(null, new DownloadEventArgs(this._outPutFileName, _subFolder, _ASR500_DL_Status, _downloadFileName.Length));
            }
            catch(Exception ex)
            {
                // Any exception, from parsing, time-zone lookup or the request, lists the file as
                // DeviceServerErr, and DownloadEvent then resets the counter label to "0/total".
                this._ASR500_DL_Status = DownloadStatus.DeviceServerErr;
                this.DownloadEvent(null, new DownloadEventArgs(this._outPutFileName, _ASR500_DL_Status, _downloadFileName.Length));
                APLog.Print("Asr500", APLog.LogLevel.FaultAnalysis, "DownloadComponent.FtpDownloadThread() ★Exception ダウンロードエラー：" + ex);

                // The next file is tried even after a failure.
                this.DownloadNextFile();
            }
        }

        /// <summary>
        /// ダウンロードステータスイベント
        /// </summary>
        /// <param name="sender">呼び出し元オブジェクト</param>
        /// <param name="e">ダウンロード状態情報</param>
        public void EvApiControl_DownloadStatusEvent(object sender, CALRIVEX.Lib.VIApi.DownloadStatus e)
        {
            // ダウンロード完了(0)
            if (e.Status == 0)
            {
                // Only status 0 is handled. The result file is the save name with its extension
                // replaced by .avi, the name _evAPI is expected to write.
                String AVIFileName = this._saveFileName[this._ASR500_DL_Count];
                AVIFileName = AVIFileName.Substring(0, AVIFileName.LastIndexOf(".")) + ".avi";
                FileInfo fInfo = new FileInfo(AVIFileName);
                // ASR500MinimumFileSize is 0, so any non-empty file counts as success.
                if (fInfo.Exists && fInfo.Length > ASR500MinimumFileSize)
                {
                    this._ASR500_DL_Status = DownloadStatus.Success;
                }
                else
                {
                    this._ASR500_DL_Status = DownloadStatus.NoData;
                    // An empty file is deleted; File.Delete does not throw when the file does not
                    // exist.
                    File.Delete(AVIFileName);
                }
                this.DownloadEvent(null, new DownloadEventArgs(this._outPutFileName, _subFolder, _ASR500_DL_Status, _downloadFileName.Length));

                this.DownloadNextFile();

            }
        }

        /// <summary>
        /// 次のファイルのダウンロードを開始する（最後のファイルの後は次の装置へ進むか、終了する）
        /// </summary>
        private void DownloadNextFile()
        {
            // A close requested meanwhile stops the sequence and closes the client instead of
            // starting the next file.
            this._ASR500_DL_Count++;
            if (this._ASR500_DL_Count < this._downloadFileName.Length)
            {
                if (_flagClosing)
                {
                    this._evAPI.Close();
                    return;
                }
                this.FileDownloadStart();
            }
            else
            {
                this._evAPI.Close();
                // After the last file the client is closed, then the run ends or moves to the next
                // device by the same last-device test as the skip timer.
                if (_downloadEquipment.Length <= _equipIdx + 1)
                {
                    DownloadFinalEvent(null, new DownloadFinalEventArgs(ViewerCopyResult.Success));
                }
                else
                {
                    DownloadNextEquipEvent(null, new DownloadFinalEventArgs(ViewerCopyResult.Success));
                }
            }
        }

        /// <summary>
        /// ダウンロードエラーイベント
        /// </summary>
        /// <param name="sender">呼び出し元オブジェクト</param>
        /// <param name="e">エラーログ</param>
        public void EvApiControl_ErrorEvent(object sender, CALRIVEX.Lib.VIApi.ErrorArgs e)
        {
            // ダウンロードエラー(-3)、接続エラー(-13, -19)
            if (e.ErrorCode == -3 ||
                e.ErrorCode == -13 ||
                e.ErrorCode == -19)
            {
                // Only these three codes are handled; others are ignored. The current file is
                // listed as a URL error, the remaining files of this device are not tried, and the
                // run ends or moves to the next device.
                this._ASR500_DL_Status = DownloadStatus.DownloadFileURLErr;
                this.DownloadEvent(null, new DownloadEventArgs(this._outPutFileName, _ASR500_DL_Status, _downloadFileName.Length));
                this._evAPI.Close();
                if (_downloadEquipment.Length <= _equipIdx + 1)
                {
                    DownloadFinalEvent(null, new DownloadFinalEventArgs(ViewerCopyResult.Success));
                }
                else
                {
                    DownloadNextEquipEvent(null, new DownloadFinalEventArgs(ViewerCopyResult.Success));
                }
            }
        }
        /// <summary>
        /// ﾀﾞｳﾝﾛｰﾄﾞｸﾞｰﾙﾃﾞｰﾀ削除
        /// </summary>
        /// <param name="deleteFileName">削除ファイル名</param>
        private static void DeleteFile(string deleteFileName)
        {
            // Null or empty names are ignored, a missing file is not an error, and a failed delete
            // is logged instead of thrown.
            if (!string.IsNullOrEmpty(deleteFileName))
            {
                APLog.Print("Asr500", APLog.LogLevel.FaultAnalysis, "DownloadComponent.DeleteFile() ダウンロードファイル削除：" + deleteFileName);
                try
                {
                    if (File.Exists(deleteFileName))
                    {
                        File.Delete(deleteFileName);
                    }
                }
                catch (Exception ex)
                {
                    APLog.Print("Asr500", APLog.LogLevel.FaultAnalysis, "DownloadComponent.DeleteFile() ★Exception ダウンロードファイル削除エラー：" + ex);
                }
            }
        }

        /// <summary>
        /// Escキーで本フォームを強制的に閉じる
        /// </summary>
        public void ForcedClose()
        {
            // Stops the current component only while Cancel is visible, that is while the download
            // is still running.
            if (btnDownloadCancel.Visible)
            {
                if ("Recorder" == _equipmentTypeName)
                {
                    _downLoadComponent.StopDownloadFiles();
                }
                else
                {
                    _ftpdownLoadComponent.StopFTPDownload();
                }
            }

            // Detaching the FormClosing handler first skips the burn guard, the confirmation
            // prompt, the event unsubscription and the _evAPI close.
            this.FormClosing -= new FormClosingEventHandler(DownloadForm_FormClosing);
            this.Close();
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">、Dispose メソッドが直接的または間接的に呼び出されたかどうか</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the two timers created in InitializeComponent, so disposing it
            // disposes them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region フォームのデザイナーで生成されたコード

        /// <summary>
        /// Designer 変数
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// コントロールの初期化メソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadForm_4K));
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
            this.DownloadSkipTimer = new System.Windows.Forms.Timer(this.components);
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
            // DownloadForm_4K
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
            this.Name = "DownloadForm_4K";
            this.Shown += new System.EventHandler(this.DownloadForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DownloadForm_FormClosing);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 選択された画面のデザインを表示する
        /// </summary>
        private void ChageDesigner()
        {
            // Every design case leaves the layout unchanged, so the design setting has no effect
            // on this form.
            switch (SettingData.Instance.Design)
            {
                case SettingData.DesignType.Blue:
                    break;
                case SettingData.DesignType.Silver:
                    break;
                case SettingData.DesignType.Black:
                    break;
                default:
                    break;
            }
        }

        #endregion

        /// <summary>
        /// タイムゾーン情報アイテムからなる構造体
        /// </summary>
        public struct timeZoneInfoItem
        {
            /// <summary>
            /// 構造体のコンストラクタで値をセットする
            /// </summary>
            /// <param name="value1"></param>
            /// <param name="value2"></param>
            /// <param name="value3"></param>
            public timeZoneInfoItem(int value1, string value2, string value3)
            {
                // The values are set only here; the properties expose them read-only.
                registIdx = value1;
                timeZoneID = value2;
                timeZoneNameResID = value3;
            }

            private int registIdx;
            /// <summary>
            /// 登録インデックス
            /// </summary>
            public int RegistIdx
            {
                get
                {
                    return registIdx;
                }
            }

            private string timeZoneID;
            /// <summary>
            /// タイムゾーン ID
            /// </summary>
            public string TimeZoneID
            {
                get
                {
                    return timeZoneID;
                }

            }

            private string timeZoneNameResID;
            /// <summary>
            /// リソースID
            /// </summary>
            public string TimeZoneNameResID
            {
                get
                {
                    return timeZoneNameResID;
                }
            }
        }
        /// <summary>
        /// A Control subclass that calls CreateControl as soon as it is constructed.
        /// </summary>
        private class EventControl : System.Windows.Forms.Control
        {
            public EventControl()
            {
                this.CreateControl();
            }
        }
    }
}
