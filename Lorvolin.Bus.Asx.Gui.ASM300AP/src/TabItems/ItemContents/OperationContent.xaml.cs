/*
 * Holds the constants, state fields and property accessors of the live-monitor Border,
 * OperationContent, which also declares IDisposable. Its fields keep the view-model lists behind
 * the device, group, sequence and download trees, the controllers for display, logs, cameras, HDD,
 * SD, CU950 and MOR, the status and log timers, open windows, and flags for slide panels and
 * toolbar buttons. The four public properties pass straight through to private fields. Reference
 * fields start null and flags start false unless given a value inline.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Threading;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.HttpCommandLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Timer;
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
using Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;


using MahApps.Metro.Controls;

using System.Windows.Controls.Primitives;
using CALRIVEX.control.GUI.ASM300Ap.FromMain;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts;


using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.TimeLineControl;

using System.Windows.Media.Effects;

/// <summary>
/// TabItemContents名前空間
/// </summary>
namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents
{
    /// <summary>
    /// ライブモニターの中身のBorderです。（コードビハインド）
    /// </summary>
    public partial class OperationContent : Border, IDisposable
    {
        /// <summary>
        /// Has the same value, 1, as TAB_GRPID_LIVE_1 below, so the two ids cannot be told apart by
        /// value.
        /// </summary>
        private const int TAB_GRPID_MIM = 1;
        /// <summary>メインタブ目番号</summary>
        public const int TAB_GRPID_OPE = 0;						// メインタブ番号

        //タブ番号
        private const int TAB_GRPID_LIVE_1 = 1;
        /// <summary>
        /// The live tab ids run 1, 2, 3, 4 in sequence, and the highest equals TAB_GRPID_MAX. A
        /// loop from TAB_GRPID_LIVE_1 up to TAB_GRPID_MAX inclusive therefore visits each live tab
        /// once.
        /// </summary>
        private const int TAB_GRPID_LIVE_2 = 2;
        private const int TAB_GRPID_LIVE_3 = 3;
        private const int TAB_GRPID_LIVE_4 = 4;
        /// <summary>タブ最大数</summary>
        public const int TAB_GRPID_MAX = 4;
        private const string TAB_NAME = "ライブモニター";
        /// <summary>ドラッグドロップ距離</summary>
        private const double DRAG_DROP_DISTANCE = 5;			// ドラッグ＆ドロップ距離


        /// <summary>
        /// Fixed period markers kept as literal strings rather than taken from the current culture.
        /// </summary>
        private const string AM = "AM";
        private const string PM = "PM";
        /// <summary>自動グループの画面数</summary>
        private const int AUTOGROUP_SCREEN_CNT = 16;
        /// <summary>操作ログの画面名</summary>
        private const string OPELOG_FORM_LIVE = "OPE_LOG_FORMNAME_LIVEMAIN";
        /// <summary>
        /// Starts null, so any use before it is assigned must check for null first.
        /// </summary>
        private LiveIpProcessAssistant _liveIP_Assist = null;	//LIVE_IP共通ライブラリ

        /// <summary>
        /// Unlike most helper fields here, this one is created together with the object, so it is
        /// never null after construction.
        /// </summary>
        private SharedMemoryName _memName = new SharedMemoryName();

        #region メンバー変数

        /// <summary>
        /// Backing lists for the device, group and sequence trees, all null until filled.
        /// </summary>
        private List<TreeViewItemViewModel> _bindingSouceDeviceList = null;
        private List<TreeViewItemViewModel> _bindingSouceGroupList = null;
        private List<TreeViewItemViewModel> _bindingSouceSequenceList = null;
        /// <summary>
        /// The download tree uses the checkable item view model, unlike the three lists above.
        /// </summary>
        private List<CheckTreeViewItemViewModel> _bindingDownloadSouceList = null;

        private List<Button> _menubutton = null;// 左メニューボタンのリスト

        /// <summary>
        /// Exposed through the userLevelResourceControl property, so outside code can set it.
        /// </summary>
        private UserLevelResourceControl _userLevelResourceControl = null;

        private HttpCommandListener _hclHttpCommand = null;	//LIVEIP bit連成する時用のListener

        /// <summary>
        /// Exposed through TlDataGetThreadManager, so the thread manager is set from outside and
        /// not created here.
        /// </summary>
        private Lorvolin.Bus.Asx.Logic.Equipments.Common.TimeLineDataThreadManager _tlDataGetThreadManager = null;	//タイムラインデータ取得スレッド

        private bool _isCameraSettingOpen = false;												// カメラ設定操作パネルOpenフラグ
        private bool _isMicSettingOpen = false;                                                 // MIC設定操作パネルOpenフラグ
        private GridLength _fromMenuWidth;														// デバイス操作スライド用
        private GridLength _toMenuWidth;														// デバイス操作スライド用
        private GridLength _fromControlHeight;													// アシスタント操作スライド用
        private GridLength _toControlHeight;													// アシスタント操作スライド用
        /// <summary>
        /// Starts as OPE and can be changed through the TabName property.
        /// </summary>
        private TabNameType _tabName = TabNameType.OPE;											// 本クラスのタブタイプ

        private bool _tabSelected = false;
        /// <summary>
        /// These two flags start true while every other flag here starts false.
        /// </summary>
        private bool _firstAvmdFrame = true;
        private bool _firstAvmdTraceLine = true;

        private DecoderForm _decoderForm = null;
        /// <summary>
        /// The checked state of each menu entry is kept in its own field, separate from any
        /// control.
        /// </summary>
        private bool _mnuAvmdFrame_Checked = false;
        private bool _mnuAvmdFrame2_Checked = false;
        private bool _mnuAvmdTraceLine_Checked = false;
        private bool _mnuEvmode_Checked = false;

        private SDLogDisplayWindow _sdLogDisplayEWindow = null;

        private SDLogDisplayPortalCGIWindow _sdLogDisplayPortalCGIWindow = null;

        private ReportEntryForm _reportEntryForm = null;

        private LiveIpLifeCheckTimer _liveIpLifeCheckTimer = null;

        /// <summary>
        /// Status flags, all false until set.
        /// </summary>
        private bool _groupStatus = false;
        private bool _sequenceStatus = false;
        private bool _groupInfoCheckStatus = false;
        private bool _cameraInfoCheckStatus = false;
        private bool _fullStatus = false;

        private Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers.StatusbarCntrol _statusbarCntrol;

        /// <summary>表示コントロール</summary>
        private DisplayControl _displayControl;
        /// <summary>異常ログコントロール</summary>
        private AlarmLogControl _alarmLogControl;
        /// <summary>ハードエラー障害ログコントロール</summary>
        private HardwareErrorLogControl _hardwareErrorLogControl;
        /// <summary>ネットワーク障害ログコントロール</summary>
        private NetworkErrorLogControl _networkErrorLogControl;
        /// <summary>ダウンロードコントロール</summary>
        private DownloadCommonControl _downloadCommonControl;

        /// <summary>共通コントロールに対応するメンバー</summary>
        private CommonControl _commonControl;

        /// <summary>カメラ操作コントロール</summary>
        private CameraControl _cameraControl;
        /// <summary>HDD操作コントロール</summary>
        private HddControl _hddControl;
        /// <summary>SD操作コントロール</summary>
        private SdControl _sdControl;

        /// <summary>CU950操作コントロール</summary>
        private CU950Control _cu950Control;

        /// <summary>MORコントロール</summary>
        private MORControl _morControl;

        /// <summary>コンテキストメニューコントロール</summary>
        private EquipmentContextMenuControl _equipmentContextMenuControl;

        /// <summary>ステータスタイマー</summary>
        private Lorvolin.Bus.Asx.Gui.ASM300AP.Timer.StatusTimer _statusTimer;

        /// <summary>ログタイマー</summary>
        private Lorvolin.Bus.Asx.Gui.ASM300AP.Timer.LogTimer _logTimer;

        /// <summary>
        /// Public field, unlike its neighbours, so other classes can read or replace the shared
        /// data directly.
        /// </summary>
        public OperationContentData _commonData;
        private VisibilityEnhancementControl _visibilityEnhancementControl;

        #region PosListControlパネル
        private PosListControl _posControl;
        private bool _isPosVisible = false;		//コントロールPanel表示フラグ(POS)
        private bool _changePosSetting = false;	//POS設定したかどうか

        #region FMライブインスタンス
        CALRIVEX.control.GUI.ASM300Ap.FromMain.FMWindow _faceMonitor = null;
        /// <summary>
        /// Tab ids here run from TAB_GRPID_OPE, which is 0, up to 4. Starting at -1 keeps the value
        /// outside that range until a real tab id is stored.
        /// </summary>
        int _fmWinPrevTab = -1;

        #endregion

        /// <summary>
        /// Null until an editing part is assigned.
        /// </summary>
        private MORDisplayPart _pcMorRectEditControl = null;
        #endregion

        private bool _bWaitStartLive = false;

        private bool _flgDecoderControlForm = false;

        // ツールバーボタンの表示状態
        private bool posToolbarCropping05 = false;
        /// <summary>
        /// Visibility states of each toolbar button, all false at start.
        /// </summary>
        private bool posToolbarCropping01 = false;
        private bool posToolbarDecorder = false;
        private bool posToolbarReporting = false;
        private bool posToolbarFullScreen = false;
        private bool posToolbarPicturePreservation = false;
        private bool posToolbarPrint = false;
        private bool posTopToolBarTray = false;
        private bool posLastFlyoutState = false;

        #endregion

        #region プロパティ

        /// <summary>
        /// 左メニューボタンのリスト
        /// </summary>
        public List<Button> menubutton
        {
            // The getter returns the stored list itself, and the setter stores the reference it is
            // given without copying. Callers who change the list change this field's contents.
            get { return _menubutton; }
            set { _menubutton = value; }
        }

        /// <summary>
        /// ユーザーレベルリソースコントロール
        /// </summary>
        public UserLevelResourceControl userLevelResourceControl
        {
            // Plain pass-through with no null check, so assigning null clears the control.
            get { return _userLevelResourceControl; }
            set { _userLevelResourceControl = value; }
        }

        /// <summary>
        /// タイムラインデータ取得スレッド
        /// </summary>
        public Lorvolin.Bus.Asx.Logic.Equipments.Common.TimeLineDataThreadManager TlDataGetThreadManager
        {
            // Assigning replaces the reference only; nothing here starts or stops the previous
            // manager.
            get { return _tlDataGetThreadManager; }
            set { _tlDataGetThreadManager = value; }
        }

        /// <summary>
        /// 本クラスのタブタイプ
        /// </summary>
        public TabNameType TabName
        {
            // Reads and writes _tabName directly, with no validation of the enum value.
            get { return _tabName; }
            set { _tabName = value; }
        }

        #endregion
    }
}
