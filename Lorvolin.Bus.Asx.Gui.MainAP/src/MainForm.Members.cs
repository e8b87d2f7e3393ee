/*
 * Holds the main window's shared state and the lookups its other parts read. A static accessor
 * lets any window reach the running form, and read-only properties expose its audio, overlay,
 * preset and cropping values and its two tree controls. Constants fix the area count, the window
 * size limits and the sound flags. They also re-export the camera command codes under public WM_
 * names. Fields keep the panel, log, alarm, face-search and playback state; several are read once
 * from ConstantManager, and a table maps device time zone numbers 0 to 100 to Windows zone IDs.
 * Image fields cache resources, and imageIdxToImage turns an index number received from the live
 * viewers into one of those images, or null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using CALRIVEX.control.GUI.FMPanel.Genetec.Sdk.Entities;
using Resources = Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// The members of the main window its pieces read and that stood nowhere: the instance the other
    /// windows reach it by, the values they read from it, the constants, images and state of the
    /// panels, the live viewers and the face-matching window.
    /// </summary>
    public partial class MainForm : Form
    {
        #region 定数

        private const string TRACE = "TRACE";
        /// <summary>
        /// CLASS_NAME and kModuleName both hold the same text "MainForm". Anything that compares or
        /// groups by either name sees the same value; renaming the form leaves both unchanged
        /// unless each is edited.
        /// </summary>
        private const string CLASS_NAME = "MainForm";
        private const string kModuleName = "MainForm";

        /// <summary>画像エリア数（64分割の最大、_areaInfo の長さ）</summary>
        private const int MAX_AREA = 64;

        /// <summary>全分割表示（カメラ番号は "0" で送る）</summary>
        private const ImageAreaUC.AreaModeType AREA_ALL = ImageAreaUC.AreaModeType.AllAreaMode;

        /// <summary>ライブIPがクロッピングモードでない（JudgeLiveIPCroppingMode の戻り値）</summary>
        private const int CAM_DIVID_NOT_LIVEIP = -1;

        /// <summary>ライブ音声受信: 音有り 0、音無し 1（_mute）</summary>
        private const int SOUNT_RECEIVE_ON = 0;
        /// <summary>
        /// Mute holds one of these two numbers rather than a bool: 0 means sound is received and 1
        /// means muted. A caller testing Mute for truth, as if nonzero meant sound on, would read
        /// the meaning backwards.
        /// </summary>
        private const int SOUNT_RECEIVE_MUTE = 1;

        /// <summary>ライブIPからの文字列の項目数と、エリア情報の開始／選択エリアの印の長さ</summary>
        private const int SIZE_8 = 8;
        /// <summary>
        /// SIZE_8, SIZE_9 and SIZE_12 are plain counts whose meaning comes from the summary above.
        /// Changing one changes every place that splits or measures a viewer string with it.
        /// </summary>
        private const int SIZE_9 = 9;
        private const int SIZE_12 = 12;
        /// <summary>
        /// "AreaNNST:" is nine characters with the colon included. Nine therefore spans the whole
        /// marker, two digits and all, and what follows it starts at index 9.
        /// </summary>
        private const int STRING_LENGTH_9 = 9;      // "AreaNNST:"
        /// <summary>
        /// "SelectArea:" is eleven characters with its colon. Skipping STRING_LENGTH_11 characters
        /// lands on the first character after the marker.
        /// </summary>
        private const int STRING_LENGTH_11 = 11;    // "SelectArea:"

        /// <summary>メイン画面の最小・最大サイズ</summary>
        private static readonly Size MINIMUM_SIZE = new Size(1280, 800);
        /// <summary>
        /// The limit is square: width and height are each capped at 3840, so a tall window is
        /// allowed as well as a wide one. The floor is 1280 by 800.
        /// </summary>
        private static readonly Size MAXIMUM_SIZE = new Size(3840, 3840);

        /// <summary>
        /// The camera commands the zoom, focus and auto buttons send to the live viewers: their
        /// WMP_MAIN_P_CAM_ codes (zoom end 8, focus end 13, auto start 15 = auto pan).
        /// </summary>
        public const int WM_MAIN_P_CAM_ZOOM_MINUS = WMP_MAIN_P_CAM_ZOOM_MINUS;
        /// <summary>
        /// Each public WM_ name is a compile-time copy of a WMP_ constant of the class. Code
        /// outside the form therefore sends exactly the number the form itself uses, and a change
        /// to the WMP_ value carries over when the code is rebuilt.
        /// </summary>
        public const int WM_MAIN_P_CAM_ZOOM_PLUS = WMP_MAIN_P_CAM_ZOOM_PLUS;
        /// <summary>
        /// The public name says STOP, but the value is the ZOOM_END code, so a search for either
        /// name must try both.
        /// </summary>
        public const int WM_MAIN_P_CAM_ZOOM_STOP = WMP_MAIN_P_CAM_ZOOM_END;
        public const int WM_MAIN_P_CAM_ZOOM_RESET = WMP_MAIN_P_CAM_ZOOM_RESET;
        public const int WM_MAIN_P_CAM_FOCUS_AUTO = WMP_MAIN_P_CAM_FOCUS_AUTO;
        /// <summary>
        /// NEAR_FOCUS and FAR_FOCUS drop the CAM_ part of the name that the zoom and auto constants
        /// keep. The values are still the CAM_FOCUS_ codes.
        /// </summary>
        public const int WM_MAIN_P_NEAR_FOCUS = WMP_MAIN_P_CAM_FOCUS_NEAR;
        public const int WM_MAIN_P_FAR_FOCUS = WMP_MAIN_P_CAM_FOCUS_FAR;
        /// <summary>
        /// FOCUS_STOP maps to FOCUS_END, just as ZOOM_STOP maps to ZOOM_END.
        /// </summary>
        public const int WM_MAIN_P_FOCUS_STOP = WMP_MAIN_P_CAM_FOCUS_END;
        public const int WM_MAIN_P_CAM_AUTO_TRACKING = WMP_MAIN_P_CAM_AUTO_TRACK;
        /// <summary>
        /// AUTO_PANNING carries the AUTO_START code, not a code named for panning. A button
        /// labelled pan sends the start command.
        /// </summary>
        public const int WM_MAIN_P_CAM_AUTO_PANNING = WMP_MAIN_P_CAM_AUTO_START;
        /// <summary>
        /// AUTO_PRESET carries the PRESET_SEQ code.
        /// </summary>
        public const int WM_MAIN_P_CAM_AUTO_PRESET = WMP_MAIN_P_CAM_AUTO_PRESET_SEQ;
        public const int WM_MAIN_P_CAM_AUTO_SORT = WMP_MAIN_P_CAM_AUTO_SORT;

        #endregion

        #region 他の画面から参照される情報

        /// <summary>起動中のメイン画面</summary>
        public static MainForm MainFormInstance
        {
            // Static, so any window can reach the form without holding a reference. It returns the
            // field as it stands, with no check, so a caller gets null whenever _frmMainInstance
            // is unset.
            get { return _frmMainInstance; }
        }

        /// <summary>音量（ライブIPへ送った値）</summary>
        public int Volume
        {
            // Read-only: other windows can see the level, but only the form's own code can change
            // _volume.
            get { return _volume; }
        }

        /// <summary>ミュート（ライブIPへ送った値）</summary>
        public int Mute
        {
            // Compare with SOUNT_RECEIVE_ON (0) and SOUNT_RECEIVE_MUTE (1), the constants the
            // summary above them ties to _mute.
            get { return _mute; }
        }

        /// <summary>動体枠表示（0:無効 1:有効 2:有効2）</summary>
        public int AvmdFrameValid
        {
            // The value has three states. A caller asking whether frames are shown must treat both
            // 1 and 2 as on, not only 1.
            get { return _avmdFrameValid; }
        }

        /// <summary>トレースライン表示（0:無効 1:有効）</summary>
        public int TraceLineValid
        {
            // The value is 0 or 1 as an int, so it can be passed on as a number without converting
            // it.
            get { return _traceLineValid; }
        }

        /// <summary>顔枠表示（0:無効 1:有効）</summary>
        public int FaceFrameValid
        {
            // The backing field starts at 1, so face frames report as shown until the form changes
            // it.
            get { return _faceFrameValid; }
        }

        /// <summary>PC-MOR のデータ更新確認を行うか</summary>
        public bool PcMorCheckFlag
        {
            // Read-only; other windows can query the flag but not set it.
            get { return _pcMorCheckFlag; }
        }

        /// <summary>VI のプリセット一覧（CALRIVEX.Lib.VIApi.PresetInfo）</summary>
        public ArrayList VIPresetList
        {
            // Returns the form's own ArrayList, not a copy. A caller that adds, removes or sorts
            // items changes the list the form uses. Being non-generic, each element must be cast
            // to its preset type.
            get { return _viPresetList; }
        }

        /// <summary>クロッピングモード</summary>
        public CroppingComponent.CroppingType CroppingMode
        {
            // Unlike the other properties this one is writable, so other windows can switch the
            // form's cropping mode. The backing field starts at NONE.
            get { return _croppingMode; }
            // Nothing is checked here: any CroppingType value is stored as given, and nothing is
            // redrawn or notified when it changes.
            set { _croppingMode = value; }
        }

        /// <summary>プリセット削除ボタンが押されているか</summary>
        public bool PresetDeleteVisible
        {
            // Read-only view of the delete-button state; the form alone sets _presetDeleteVisible.
            get { return _presetDeleteVisible; }
        }

        /// <summary>ポップアップメッセージを最前面に出しているか</summary>
        public bool PopupMsgTopState
        {
            get { return _popupMsgTopState; }
        }

        /// <summary>機器ツリー</summary>
        public TreeView EquipmentTree
        {
            // Hands out the designer's TreeView itself. Callers can add, remove or select nodes
            // directly, and, as with any WinForms control, they must do so on the UI thread.
            get { return tvwEquipments; }
        }

        /// <summary>ダウンロードツリー</summary>
        public TreeView DownloadTree
        {
            // Same as EquipmentTree: the live control is returned, so changes made by a caller
            // show in the main window at once.
            get { return tvwDownload; }
        }

        #endregion

        #region 画面の状態

        /// <summary>リソース（ログ文言）</summary>
        private ResourceManager _logRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.LogString", typeof(MainForm).Assembly);

        /// <summary>日時の表示形式</summary>
        private AsDateFormatter _asDateformatter;

        /// <summary>システム設定</summary>
        private SystemSettingModel _systemModel;

        /// <summary>ライブIPの数</summary>
        private int m_IP;

        /// <summary>共有メモリ（エリア情報: 64 レコード）</summary>
        private IntPtr m_memAreaHandle = IntPtr.Zero;
        /// <summary>
        /// Zero in both handle and pointer marks that no shared area memory is open. The pointer
        /// addresses the memory behind the handle, which is sized for MAX_AREA records.
        /// </summary>
        private IntPtr m_memAreaPointer = IntPtr.Zero;

        /// <summary>最大化解除時のフォームサイズ</summary>
        private Size _mainFormSaveSize;

        /// <summary>パネルの開いている行（DISPLAY_PANEL_COUNT の行番号、開いていなければ -1）</summary>
        private int _panelOpenRowNo = -1;

        /// <summary>最後に開いたパネルの行</summary>
        private int _lastTimePanelOpenRowNo = -1;

        /// <summary>表示しないパネルの数</summary>
        private int _nonDisplayPanelCount = 1;

        /// <summary>録画ボタンのアイコンの高さと間隔（録画ゲージの移動範囲）</summary>
        private int _iconHeight = 30;
        /// <summary>
        /// Both are pixel counts starting at 30. Changing either one changes the range the record
        /// gauge moves through.
        /// </summary>
        private int _iconGap = 30;

        /// <summary>パネルタイトルの背景色</summary>
        private Color clrPaneleBase = Color.FromArgb(unchecked((int)CommonConstant.B_COLOR_PANELBASE));

        /// <summary>顔枠表示（0:無効 1:有効）</summary>
        private int _faceFrameValid = 1;

        /// <summary>FMウインドウで前回表示していたタブ</summary>
        private int _fmWinPrevTab = (int)FACETAB.AlarmSearch;

        /// <summary>FMパネルに渡す顔照合サーバーとカメラ</summary>
        private List<Entity> m_lstEntities = new List<Entity>();

        /// <summary>FMパネルから再生した後、メイン画面を最前面にするタイマー</summary>
        private Timer m_VideoControlTimer = new Timer();

        /// <summary>顔検索の種類（サムネイル一覧の表示）</summary>
        private int _searchMode = (int)FACETAB.AlarmSearch;

        /// <summary>一覧のソート</summary>
        private ListViewSort.ListViewItemComparer _itemSorter = new ListViewSort.ListViewItemComparer();

        /// <summary>シーケンス一覧（cboSequenceSelection と同じ並び）</summary>
        private Collection<SequenceListModel> _sequenceListModel = new Collection<SequenceListModel>();

        /// <summary>ライブIPから通知された再生モードと再生速度（-1:未通知）</summary>
        private int _playMode = -1;
        /// <summary>
        /// -1 is the "not yet notified" value for both mode and speed. A check for unknown state
        /// must test -1, not zero.
        /// </summary>
        private int _playSpeed = -1;

        /// <summary>カメラテキスト（コメント入力の初期値）</summary>
        private string _cameraText = "";

        /// <summary>操作ログを再生の後に出力するか</summary>
        private bool _outputAplLogFlg = true;

        /// <summary>ライブIPのクロッピングモード（-1:クロッピングでない）</summary>
        private int _judgeCroppingMode = CAM_DIVID_NOT_LIVEIP;

        /// <summary>クロッピングモード</summary>
        private CroppingComponent.CroppingType _croppingMode = CroppingComponent.CroppingType.NONE;

        /// <summary>ログ一覧: 最新ログの検索日時、表示行数の上限、古い順の表示行</summary>
        private DateTime _latestLogDate = DateTime.Now;
        /// <summary>
        /// Read from ConstantManager once, when the form object is built. A later change to the
        /// setting has no effect on this form.
        /// </summary>
        private int _maxDispAlarmLog = ConstantManager.Instance.GetAsInt("MaxDispAlarmLog");
        /// <summary>
        /// Read once at construction, like the alarm limit above.
        /// </summary>
        private int _maxDispHardwareErrorLog = ConstantManager.Instance.GetAsInt("MaxDispHardwareErrorLog");
        /// <summary>
        /// Read once at construction, like the alarm limit above.
        /// </summary>
        private int _maxDispNetworkErrorLog = ConstantManager.Instance.GetAsInt("MaxDispNetworkErrorLog");
        /// <summary>
        /// Starts empty. A ListViewItem can belong to only one ListView at a time, so an item held
        /// here must be removed from its list before it is added to another.
        /// </summary>
        private Collection<ListViewItem> _lvwRemoveItems = new Collection<ListViewItem>();

        /// <summary>アラーム受信何件ごとにメイン画面を更新するか（0:毎回）</summary>
        private int _numberOfUpdateMainPerAlarmReceived = ConstantManager.Instance.GetAsInt("NumberOfUpdateMainPerAlarmReceived");

        /// <summary>アラーム時にマップを自動表示するか（1:する）と、マップに配置されたカメラ</summary>
        private int _alaramAutoMapMonitor = ConstantManager.Instance.GetAsInt("AlaramAutoMapMonitor");
        /// <summary>
        /// Starts empty. As a List it does not stop the same camera number being added twice.
        /// </summary>
        private List<int> _mapIconCameraList = new List<int>();

        /// <summary>明視化補正値の最終設定日時</summary>
        private DateTime _lastSetCompensationTime = DateTime.MinValue;

        /// <summary>ポップアップメッセージ件数</summary>
        private int _dispPopupMessageCount = 1;

        /// <summary>補正値スライダーを操作したか</summary>
        private bool _compensationValueChangeFlag = true;

        /// <summary>PC-MOR エラーメッセージ表示中（種類 0,1,2 ごと）</summary>
        private bool[] _morErrorMessageDisplayEnable = new bool[3];

        /// <summary>明視化設定中</summary>
        private bool ImageEnhanecementSettingMode = true;

        /// <summary>
        /// パン・チルト操作盤のヒット判定用の色分け画像. The colour-coded map of the pad stands
        /// nowhere: a blank one, on which every point is a miss.
        /// </summary>
        private Bitmap _hitcheckBmp;

        /// <summary>タイムゾーン情報テーブル（機器のタイムゾーン番号と Windows のタイムゾーン）</summary>
        private timeZoneInfoItem[] timeZoneInfos = new timeZoneInfoItem[]{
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
            new timeZoneInfoItem(100,"Samoa Standard Time","EQP_CTL_TZ_SAMOA"),
        };

        #endregion

        #region 画像

        // タブの画像（デザインと言語で ChageDesigner が選ぶ）
        private Image imgTab01CamOn = Resources.bk_tab01_cam_on;
        /// <summary>
        /// Each field reads its image from the generated Resources class once, when the form is
        /// built. The generated getters create a new Image on every access, so caching keeps these
        /// from being loaded again and keeps one object per picture.
        /// </summary>
        private Image imgTab01CamOff = Resources.bk_tab01_cam_off;
        private Image imgTab02HddOn = Resources.bk_tab02_hdd_on;
        private Image imgTab02HddOff = Resources.bk_tab02_hdd_off;
        private Image imgTab02SdOn = Resources.bk_tab02_sd_on;
        private Image imgTab02SdOff = Resources.bk_tab02_sd_off;
        private Image imgTab01NoneOff = Resources.bk_tab01_none_off;
        /// <summary>
        /// The "none off" tabs have no on variant among the cached fields.
        /// </summary>
        private Image imgTab02NoneOff = Resources.bk_tab02_none_off;

        // パネルの開閉
        private Image imgOpenpanelOpen = Resources.bk_openpanel_open;
        /// <summary>
        /// Open and close images for the panel toggle, cached like the tab images.
        /// </summary>
        private Image imgOpenpanelClose = Resources.bk_openpanel_close;

        // ステータスバー
        private Image img3Sta = Resources.bk_3_sta;
        /// <summary>
        /// Step 0 is cached here, while steps 1 to 7 are fetched fresh in imageIdxToImage.
        /// </summary>
        private Image img3StaStep0 = Resources.bk_3_sta_step0;
        private Image img3StaCopyOff = Resources.bk_3_sta_copy_off;
        /// <summary>
        /// Only the off state of copy, delete and record is cached. The on states come straight
        /// from Resources on each lookup.
        /// </summary>
        private Image img3StaDeleOff = Resources.bk_3_sta_dele_off;
        private Image img3StaRecOff = Resources.bk_3_sta_rec_off;
        private Image imgALMg = Resources.bk_ALM_g;
        /// <summary>
        /// Only the grey alarm and error images are cached; the coloured ones are loaded on demand.
        /// </summary>
        private Image imgERRg = Resources.bk_ERR_g;
        /// <summary>
        /// AM and PM images for the clock area of the status bar.
        /// </summary>
        private Image img3DateAm = Resources.bk_3_date_am;
        private Image img3DatePm = Resources.bk_3_date_pm;

        // マイク音量
        private Image imgMicVolume01 = Resources.micVolume_01;
        /// <summary>
        /// Sixteen level images, numbered 01 to 16, one for each step of the mic volume display.
        /// </summary>
        private Image imgMicVolume02 = Resources.micVolume_02;
        private Image imgMicVolume03 = Resources.micVolume_03;
        private Image imgMicVolume04 = Resources.micVolume_04;
        private Image imgMicVolume05 = Resources.micVolume_05;
        private Image imgMicVolume06 = Resources.micVolume_06;
        private Image imgMicVolume07 = Resources.micVolume_07;
        private Image imgMicVolume08 = Resources.micVolume_08;
        private Image imgMicVolume09 = Resources.micVolume_09;
        private Image imgMicVolume10 = Resources.micVolume_10;
        private Image imgMicVolume11 = Resources.micVolume_11;
        private Image imgMicVolume12 = Resources.micVolume_12;
        private Image imgMicVolume13 = Resources.micVolume_13;
        private Image imgMicVolume14 = Resources.micVolume_14;
        private Image imgMicVolume15 = Resources.micVolume_15;
        /// <summary>
        /// The sixteenth image is the last step; there is no 17th.
        /// </summary>
        private Image imgMicVolume16 = Resources.micVolume_16;

        /// <summary>
        /// ライブIPから通知された画像番号（MainFrmImageIdx）の画像: the status bar images the viewers
        /// name by number (WM_MAIN_C_SET_STATE_IMG ...).
        /// </summary>
        private Image imageIdxToImage(int imageIdx)
        {
            // Casts the int without range checking. C# allows any int in an enum cast, so an
            // unknown number matches no case and falls to the default null; callers must handle
            // null. Cases that return a field give the same cached Image every time. Cases that
            // read Resources directly get a new Image object on each call.
            switch ((MainFrmImageIdx)imageIdx)
            {
                case MainFrmImageIdx.imgIdxTab01CamOn: return imgTab01CamOn;
                case MainFrmImageIdx.imgIdxTab01CamOff: return imgTab01CamOff;
                case MainFrmImageIdx.imgIdxTab02HddOn: return imgTab02HddOn;
                case MainFrmImageIdx.imgIdxTab02HddOff: return imgTab02HddOff;
                case MainFrmImageIdx.imgIdxTab02SdOn: return imgTab02SdOn;
                case MainFrmImageIdx.imgIdxTab02SdOff: return imgTab02SdOff;
                case MainFrmImageIdx.imgIdxTab01NoneOff: return imgTab01NoneOff;
                case MainFrmImageIdx.imgIdxTab02NoneOff: return imgTab02NoneOff;
                case MainFrmImageIdx.imgIdxOpenpanelOpen: return imgOpenpanelOpen;
                case MainFrmImageIdx.imgIdxOpenpanelClose: return imgOpenpanelClose;
                // The three title banners are never cached; each lookup loads a new copy.
                case MainFrmImageIdx.imgIdxTittleAsm200: return Resources.bk_tittle_ASM200;
                case MainFrmImageIdx.imgIdxTittleAsm200Demo: return Resources.bk_tittle_ASM200_demo;
                case MainFrmImageIdx.imgIdxTittleAsm200DemoOption: return Resources.bk_tittle_ASM200_demo_option;
                // The 4-split and 16-split images come from Resources on every call.
                case MainFrmImageIdx.imgIdxT4: return Resources.bk_t_4;
                case MainFrmImageIdx.imgIdxT16a: return Resources.bk_t_16a;
                // Live, play, fast-forward and pause status images for the HDD bar, each fetched
                // fresh.
                case MainFrmImageIdx.imgIdx3StaLive: return Resources.bk_3_sta_live;
                case MainFrmImageIdx.imgIdx3StaPlay: return Resources.bk_3_sta_play;
                case MainFrmImageIdx.imgIdx3StaPlay2: return Resources.bk_3_sta_play2;
                case MainFrmImageIdx.imgIdx3StaFf: return Resources.bk_3_sta_ff;
                case MainFrmImageIdx.imgIdx3StaFf2: return Resources.bk_3_sta_ff2;
                case MainFrmImageIdx.imgIdx3StaPause: return Resources.bk_3_sta_pause;
                // The same playback states for the SD bar, using separate images from the HDD
                // ones.
                case MainFrmImageIdx.imgIdxsdPlay: return Resources.bk_sd_play;
                case MainFrmImageIdx.imgIdxsdPlay2: return Resources.bk_sd_play2;
                case MainFrmImageIdx.imgIdxsdFf: return Resources.bk_sd_ff;
                case MainFrmImageIdx.imgIdxsdFf2: return Resources.bk_sd_ff2;
                case MainFrmImageIdx.imgIdxsdPause: return Resources.bk_sd_pause;
                // Step 0 returns the cached field; steps 1 to 7 below load new images.
                case MainFrmImageIdx.imgIdx3StaStep0: return img3StaStep0;
                case MainFrmImageIdx.imgIdx3StaStep1: return Resources.bk_3_sta_step1;
                case MainFrmImageIdx.imgIdx3StaStep2: return Resources.bk_3_sta_step2;
                case MainFrmImageIdx.imgIdx3StaStep3: return Resources.bk_3_sta_step3;
                case MainFrmImageIdx.imgIdx3StaStep4: return Resources.bk_3_sta_step4;
                case MainFrmImageIdx.imgIdx3StaStep5: return Resources.bk_3_sta_step5;
                case MainFrmImageIdx.imgIdx3StaStep6: return Resources.bk_3_sta_step6;
                case MainFrmImageIdx.imgIdx3StaStep7: return Resources.bk_3_sta_step7;
                // The off state is the cached field and the on state is loaded fresh. Copy, delete
                // and record all follow this pattern.
                case MainFrmImageIdx.imgIdx3StaCopyOff: return img3StaCopyOff;
                case MainFrmImageIdx.imgIdx3StaCopy: return Resources.bk_3_sta_copy;
                case MainFrmImageIdx.imgIdx3StaDeleOff: return img3StaDeleOff;
                case MainFrmImageIdx.imgIdx3StaDele: return Resources.bk_3_sta_dele;
                case MainFrmImageIdx.imgIdx3StaRecOff: return img3StaRecOff;
                // Only one record-on image, rec01, is mapped here.
                case MainFrmImageIdx.imgIdx3StaRec01: return Resources.bk_3_sta_rec01;
                // The grey alarm image is cached and the coloured one is loaded fresh; the error
                // pair below follows the same rule.
                case MainFrmImageIdx.imgIdxALMg: return imgALMg;
                case MainFrmImageIdx.imgIdxALM: return Resources.bk_ALM;
                case MainFrmImageIdx.imgIdxERRg: return imgERRg;
                case MainFrmImageIdx.imgIdxERR: return Resources.bk_ERR;
                // Blue and red SD images, both loaded on each call.
                case MainFrmImageIdx.imgIdxSDblue: return Resources.bk_SD_blue;
                case MainFrmImageIdx.imgIdxSDred: return Resources.bk_SD_red;
                // The base status-bar image and the AM and PM images return the cached fields.
                case MainFrmImageIdx.imgIdx3Sta: return img3Sta;
                case MainFrmImageIdx.imgIdx3DateAm: return img3DateAm;
                case MainFrmImageIdx.imgIdx3DatePm: return img3DatePm;
                // Mic and sound images, each with a mute variant and a muted "gout" variant, all
                // loaded on demand.
                case MainFrmImageIdx.imgIdxMic: return Resources.bk_mic;
                case MainFrmImageIdx.imgIdxMicMute: return Resources.bk_mic_mute;
                case MainFrmImageIdx.imgIdxMicMuteg: return Resources.bk_mic_mute_gout;
                case MainFrmImageIdx.imgIdxSound: return Resources.bk_sound;
                case MainFrmImageIdx.imgIdxSoundMute: return Resources.bk_sound_mute;
                case MainFrmImageIdx.imgIdxSoundMuteg: return Resources.bk_sound_mute_gout;
                // Two further tab images, 0901 and 0902, fetched fresh.
                case MainFrmImageIdx.imgIdxT0901: return Resources.bk_t_0901;
                case MainFrmImageIdx.imgIdxT0902: return Resources.bk_t_0902;
                // Buffer off and on images, both loaded on each call rather than cached.
                case MainFrmImageIdx.imgIdx3StaBuffOff: return Resources.bk_3_sta_buff_off;
                case MainFrmImageIdx.imgIdx3StaBuff: return Resources.bk_3_sta_buff;
                // Any index with no case, including negative numbers or numbers past the last enum
                // value, returns null.
                default: return null;
            }
        }

        #endregion
    }
}
