/*
 * A POS search screen for a single POS equipment entry. The constructor reads timeout settings for
 * the equipment's catalog, collects the cameras linked to each POS number, and builds the
 * SqlPOSInfo connection object. It then prepares the search-condition lineup, the result event
 * list and the capture image window. The image window hosts a WinForms ImageAreaUC2 whose
 * shared-memory pointer and mutex this control exposes. Because the constructor fills _sqlPos,
 * _posLinkCam and _uc2 and wires every child-control event, the rest of the class relies on
 * construction having finished. Disposal goes through Dispose(true).
 */
#region

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.EventListControl;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.SearchConditionControl;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.POS;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Resources;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using EventListData = Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.EventListControl.EventListControl.EventListData;
using Image = System.Windows.Controls.Image;
using ListView = System.Windows.Controls.ListView;
using Point = System.Windows.Point;
using Resources = Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources;
using SearchCondition = Lorvolin.Bus.Asx.Gui.MainAP.ViewModel.SearchCondition;
using Size = System.Drawing.Size;
using TextBlock = System.Windows.Controls.TextBlock;
using Timer = System.Windows.Forms.Timer;
using UserControl = System.Windows.Controls.UserControl;
using WFForms = System.Windows.Forms;

#endregion

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class PosListControl : UserControl, IDisposable
    {
        /// <summary>
        /// Casts whatever playControlHost currently hosts to a WinForms Panel. An empty host gives
        /// null, and a non-Panel child makes the getter throw InvalidCastException. The setter
        /// replaces the hosted child outright.
        /// </summary>
        public WFForms.Panel wfhPlayControl
        {
            get { return (WFForms.Panel) playControlHost.Child; }
            set { playControlHost.Child = value; }
        }
        
        /// <summary>
        /// Keeps no state of its own and reads or writes straight through to _uc2, as ShareMemMutex
        /// below also does. Both therefore act on the ImageAreaUC2 the constructor creates and
        /// hands to iWindow.
        /// </summary>
        public IntPtr ShareMemPnt
        {
            set { _uc2.ShareMemPnt = value; }
            get { return _uc2.ShareMemPnt; }
        }

        public System.Threading.Mutex ShareMemMutex
        {
            get { return _uc2.ShareMemMutex; }
            set { _uc2.ShareMemMutex = value; }
        }

        /// <summary>
        /// Reports the _isDownlodFormOpen flag and has no setter, so callers can only observe it.
        /// </summary>
        public bool IsDownloadFormOpen
        {
            get { return _isDownlodFormOpen; }
        }

        public DownloadForm DLForm
        {
            get { return _dlForm; }
        }

        private const string COMMAND_TYPE_LIVE = "NW";
        private const string COMMANDNAME_PLAY = "Play";

        private const string COMMAND_TYPE_STATUS = "Status";
        private const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";
        private const string COMMAND_TYPE_CAMERAINFO = "CameraInfo";

	    private const string CATEGORY_TYPE_PLAY = "play"; // 再生モード

	    /// <summary>
	    /// Info keys read from the matching POS EquipmentType in the constructor. The
	    /// connection-timeout value goes into retryMax and the command-timeout value into timeOut,
	    /// and both are passed on to SqlPOSInfo.
	    /// </summary>
	    private const string TYPE_CONNECTION_TIMEOUT = "ConnectionTimeout";
	    private const string TYPE_COMMAND_TIMEOUT = "CommandTimeout";

	    /// <summary>
	    /// Relative URI prefix into an assembly's component resources. NOTES, STORE and TERMINAL
	    /// below add an icon file name to it.
	    /// </summary>
	    private const string RESOURCE_ICON_PASS = "/asm200ope;component/Resources/";
	    private const string BMP = ".bmp";
	    private const string PNG = ".png";
	    private const int PRINT_DIALOG = 1;
	    private const int FILE_OUTPUT_DIALOG = 2;
	    private const int TEXT_DIALOG = 3;

	    /// <summary>
	    /// Fully opaque (alpha 255) dark gray with equal red, green and blue of 49. It is a public
	    /// instance field rather than a const because Color is a struct and cannot be const.
	    /// </summary>
	    public readonly System.Windows.Media.Color DEFAULT_SEARCH_TITLE_COLOR = System.Windows.Media.Color.FromArgb(255, 49, 49, 49);
	    private System.Drawing.Image soundOn			= Properties.Resources.bk_sound;
	    private System.Drawing.Image soundOff			= Properties.Resources.bk_sound_mute;
	    private System.Drawing.Image soundOff_Gray		= Properties.Resources.bk_sound_mute_gout;
	    private System.Drawing.Image img3Sta			= Properties.Resources.bk_3_sta;
	    private System.Drawing.Image img3StaLive		= Properties.Resources.bk_3_sta_live;
	    private System.Drawing.Image img3StaPlay		= Properties.Resources.bk_3_sta_play;
	    private System.Drawing.Image img3StaPlay2		= Properties.Resources.bk_3_sta_play2;
	    private System.Drawing.Image img3StaFf			= Properties.Resources.bk_3_sta_ff;
	    private System.Drawing.Image img3StaFf2			= Properties.Resources.bk_3_sta_ff2;
	    private System.Drawing.Image img3StaPause		= Properties.Resources.bk_3_sta_pause;
	    private System.Drawing.Image imgsdPlay			= Properties.Resources.bk_sd_play;
	    private System.Drawing.Image imgsdPlay2			= Properties.Resources.bk_sd_play2;
	    private System.Drawing.Image imgsdFf			= Properties.Resources.bk_sd_ff;
	    private System.Drawing.Image imgsdFf2			= Properties.Resources.bk_sd_ff2;			
	    private System.Drawing.Image imgsdPause			= Properties.Resources.bk_sd_pause;
	    
	    private System.Drawing.Image img3StaStep0 = Properties.Resources.bk_3_sta_step0;
	    private System.Drawing.Image img3StaStep1 = Properties.Resources.bk_3_sta_step1;
	    private System.Drawing.Image img3StaStep2 = Properties.Resources.bk_3_sta_step2;
	    private System.Drawing.Image img3StaStep3 = Properties.Resources.bk_3_sta_step3;
	    private System.Drawing.Image img3StaStep4 = Properties.Resources.bk_3_sta_step4;
	    private System.Drawing.Image img3StaStep5 = Properties.Resources.bk_3_sta_step5;
	    private System.Drawing.Image img3StaStep6 = Properties.Resources.bk_3_sta_step6;
	    private System.Drawing.Image img3StaStep7 = Properties.Resources.bk_3_sta_step7;

        private double _maxHeight;
        private bool _isDownlodFormOpen;
        private int _prevSelectedIndex;
	    private const string POS_OPERATIONG_LOG = "POS Server";
	    /// <summary>
	    /// Auto rows size to their content, while one star takes all remaining space in proportion
	    /// to other star rows.
	    /// </summary>
	    private readonly System.Windows.GridLength SIZE_AUTO = new GridLength(1, GridUnitType.Auto);
	    private readonly System.Windows.GridLength SIZE_STAR = new GridLength(1, GridUnitType.Star);
	    /// <summary>
	    /// Looks up strings under this base name in the assembly that contains SearchForm.
	    /// GetString uses the current UI culture, which is how the condition captions in the
	    /// constructor get localized.
	    /// </summary>
	    private System.Resources.ResourceManager _mainRM = new System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(SearchForm).Assembly);
	    private ImageAreaUC2.ImageInfo _areaInfo = new ImageAreaUC2.ImageInfo();
	    /// <summary>
	    /// Linked camera settings keyed by POSNumber. The constructor keeps only the first model it
	    /// sees for each number.
	    /// </summary>
	    private Dictionary<int, POSLinkageCameraModel> _posLinkCam = new Dictionary<int, POSLinkageCameraModel>();
	    private List<string> _deptList = new List<string>();

	    private double _rate = 0.4;
	    private const int MAX_SEARCH_CONDITION = 50;
	    private const int MAX_LOG_CONTENTS = 100;
	    private const int MAX_SEARCH_PAGE = 99;

	    private Timer _timer = new WFForms.Timer();
	    private string _memoSpaceCopy = "";

	    private SystemSettingModel _systemModel;
	    private Point _startPos;

	    /// <summary>
	    /// Built from SettingData during field initialization, before the constructor body runs. It
	    /// uses the same DateFormat and TimeNotation that the constructor later applies to dTime,
	    /// so displayed and entered dates agree.
	    /// </summary>
	    private AsDateFormatter _dateTimeFormatter = new AsDateFormatter(SettingData.Instance.DateFormat, SettingData.Instance.TimeNotation);

	    private EquipmentModel _posInfo;
	    /// <summary>
	    /// The POS data source connection, created once in the constructor from the equipment's
	    /// address, login and timeout settings, with EquipmentID copied in afterwards.
	    /// </summary>
	    private SqlPOSInfo _sqlPos;
	    
	    private int _soundMode = 1;
	    private int _volume = 9;

	    private bool _playStartFlg;
	    private bool _recordNotFoundErrFlg; // SQLエラー時にレコードが無しと誤認識しないように判定する為のFlg

	    private AsDateTime _lastCommandDateTime;

	    private AsDateTime _endDateTime;

	    private EventListData _selectSearchResultItem;
	    private bool _noteSavedSuccessFlag;

	    /// <summary>
	    /// Volatile, so a read on one thread sees the latest write made on another, with no cached
	    /// stale copy.
	    /// </summary>
	    private volatile bool _isProcessing;
	    private List<POSSearchConditionItemModel> _lastSCList = new List<POSSearchConditionItemModel>();
	    private bool _internalSortFlg;
	    private bool _notesSort;
	    private bool _startTimeSort;
	    private bool _endTimeSort;
	    private int _currentSearchPage;
	    private int _outputNumber = 1;
	    private bool _isFirst = true;

	    private Dictionary<int, string> _equipmentNameDictionary = new Dictionary<int, string>();
	    private Dictionary<int, string> _cameraNameDictionary = new Dictionary<int, string>();

	    /// <summary>
	    /// The WinForms image area hosted inside iWindow. The constructor creates it, and the
	    /// ShareMemPnt and ShareMemMutex properties forward to it.
	    /// </summary>
	    private ImageAreaUC2 _uc2;
	    private DownloadForm _dlForm;
	    private System.Windows.Forms.ContextMenuStrip _cmnImageArea;
	    private System.Windows.Forms.ToolStripMenuItem _cmnElZoom;
	    private System.Windows.Forms.ToolStripMenuItem _cmnElZoom1;
	    private System.Windows.Forms.ToolStripMenuItem _cmnElZoom2;
	    private System.Windows.Forms.ToolStripMenuItem _cmnElZoom4;
	    private System.Windows.Forms.ToolStripMenuItem _cmnElZoom8;
	    private System.Windows.Forms.ToolStripMenuItem _cmnVolumeUp;
	    private System.Windows.Forms.ToolStripMenuItem _cmnVolumeNormal;
	    private System.Windows.Forms.ToolStripMenuItem _cmnVolumeDown;

	    /// <summary>
	    /// Callbacks handed in by the creator through the constructor and stored without being
	    /// invoked during construction.
	    /// </summary>
	    private DelegatePlayStarted PlayStarted;
	    private DelegateChangeImageAreaSize ChangeImageAreaSize;
	    private DelegateChangeDownloadState ChangeDownloadState;
	    private DelegateCheckDownloadState CheckDownloadState;
	    private Return_Click_Delegate Return_Click;

	    /// <summary>
	    /// References to visual elements of the control. The constructor uses several of them, such
	    /// as txtStartNum, dTime and EventList, right after InitializeComponent, so they must
	    /// already be set by that point.
	    /// </summary>
	    internal PosListControl POS_SearchForm;
	    internal Grid LogoPanel;
	    internal WFForms.PictureBox LogoPicBox;
	    internal WFForms.PictureBox SoundPicBox;
	    internal WFForms.PictureBox PlayStatePicBox;
	    internal WFForms.PictureBox PlaySpeedPicBox;
	    internal TextBlock BeforeFilterText;
	    internal TextBlock Filter1Text;
	    internal TextBlock Filter2Text;
	    internal TextBlock AfterFilterText;
	    internal Button PrevSearchButton;
	    internal TextBlock txtStartNum;
	    internal TextBlock txtEndNum;
	    internal Button NextSearchButton;
	    internal Button ReturnButton;
	    internal TextBlock ReturnButtonTitle;
	    internal Grid SearchVisibleModeGrid;
	    internal Grid MenuPanelGrid;
	    internal RowDefinition SearchParentGrid;
	    internal RowDefinition EqParentGrid;
	    internal RowDefinition SearchConditionGrid;
	    internal Button SearchPanelHeader;
	    internal TextBlock SearchTitle;
	    internal Grid SearchGrid;
	    internal RowDefinition dTimeGrid;
	    internal RowDefinition select01Grid;
	    internal RowDefinition select02Grid;
	    internal Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.DateTimeControl.DateTimeControl dTime;
	    internal Grid SearchConditionListTitle;
	    internal TextBlock SearchConditionListTitleText;
	    internal TextBlock SearchConditionListTitleCount;
	    internal ListBox SearchConditionList;
	    internal Grid SearchTitleGrid;
	    internal TextBlock SavedSearchTitle;
	    internal TextBox SearchConditionName;
	    internal Button AddButton;
	    internal Button UpdateButton;
	    internal Button DeleteButton;
	    internal Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.SearchConditionControl.SearchConditionControl SearchConditionItemList;
	    internal Button SearchButton;
	    internal RowDefinition EquipmentTreeGrid;
	    internal Button CameraTreeHeader;
	    internal TextBlock CameraListTitle;
	    internal Grid EqTreeGrid;
	    internal TreeView EqTreeView;
	    internal Button LinkageCameraButton;
	    internal TextBlock LinkageCameraButtonTitle;
	    internal Grid SearchHideModeGrid;
	    internal Image ImageLeft;
	    internal Image ImageRight;
	    internal Grid ResultGrid;
	    internal Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.EventListControl.EventListControl EventList;
	    internal Grid SeparateGrid;
	    internal TextBlock Sepalator;
	    internal Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.ImageWindowControl.ImageWindowControl iWindow;
	    internal StackPanel PlayControlPanel;
	    internal Grid PlayControlSeparator;
	    internal Image ImageDown;
	    internal Image ImageUp;
	    internal StackPanel PlayControlGrid;
	    internal System.Windows.Forms.Integration.WindowsFormsHost playControlHost;
	    internal TextBlock PrintTitle;
	    internal Button PrintButton;
	    internal TextBlock OutputTitle;
	    internal Button OutputButton;
	    internal Grid PlayControlHidePanel;
	    internal Button PauseButton;
	    internal Button PlayButton;

	    /// <summary>
	    /// WPF images loaded from the component resource path above, shared by every use within
	    /// this instance.
	    /// </summary>
	    private BitmapImage NOTES = new BitmapImage(new System.Uri(RESOURCE_ICON_PASS + "CheckNotes.png", UriKind.RelativeOrAbsolute));
	    private BitmapImage STORE = new BitmapImage(new System.Uri(RESOURCE_ICON_PASS + "StoreIcon.png", UriKind.RelativeOrAbsolute));
	    private BitmapImage TERMINAL = new BitmapImage(new System.Uri(RESOURCE_ICON_PASS + "TerminalIcon.png", UriKind.RelativeOrAbsolute));

	    /// <summary>
	    /// The comparison operator captions come from the condition control library's resources,
	    /// not this assembly's, so they match that library's own wording.
	    /// </summary>
	    private readonly string EQUAL = Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.SearchConditionControl.Properties.Resources.STR_EQUAL;

	    private readonly string LESS = Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.SearchConditionControl.Properties.Resources.STR_LESS;

	    private readonly string LESS_EQUAL = Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.SearchConditionControl.Properties.Resources.STR_LESS_EQUAL;

	    private readonly string GREATER = Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.SearchConditionControl.Properties.Resources.STR_GREATER;

	    private readonly string GREATER_EQUAL = Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.SearchConditionControl.Properties.Resources.STR_GREATER_EQUAL;

	    private readonly string NOT_EQUAL = Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.SearchConditionControl.Properties.Resources.STR_NOT_EQUAL;
	    
	    /// <summary>
	    /// Setup runs in a fixed order: layout, callbacks, settings, POS connection, visuals, child
	    /// controls, and finally log wiring. Any step that throws, for example the equipment or
	    /// settings lookups, aborts construction.
	    /// </summary>
	    public PosListControl(EquipmentModel posInfo, DelegatePlayStarted playStarted, DelegateChangeImageAreaSize changeImageAreaSize, DelegateChangeDownloadState changeDownloadState, DelegateCheckDownloadState checkDownloadState, Return_Click_Delegate return_Click)
	    {
	        // Must run first, since every later line touches named elements such as txtStartNum,
	        // dTime and EventList.
	        InitializeComponent();
	        PlayStarted = playStarted;
	        ChangeImageAreaSize = changeImageAreaSize;
	        ChangeDownloadState = changeDownloadState;
	        CheckDownloadState = checkDownloadState;
	        Return_Click = return_Click;
	        // Both the search panel and the play controls start out visible.
	        SetSearchGridVisible(true);
	        SetPlayControlVisible(true);

	        //システム設定を取得
	        SystemSetting sys = new SystemSetting();
	        // The SystemSetting helper is disposed right after it fills _systemModel, so only the
	        // returned model is kept.
	        sys.GetSystemSetting(out _systemModel);
	        sys.Dispose(); sys = null;

	        _posInfo = posInfo;

	        //タイムアウトの初期値設定
	        int retryMax = 5;
	        // Fallback values, kept when no POS equipment type has the same CatalogName as
	        // _posInfo.
	        int timeOut = 150;

	        // Every POS type is checked with no early exit, so when several share the catalog name
	        // the last match sets both values. Example: two matches giving 3/100 and then 7/200
	        // leave retryMax 7 and timeOut 200.
	        Collection<EquipmentType> elist = EquipmentManager.Instance.FindEquipmentTypeCollection("POS");
            for (var i = 0; i < elist.Count; i++)
            {
                if (elist[i].CatalogName == _posInfo.CatalogName)
                {
                    retryMax = Convert.ToInt32(elist[i].GetInfo(TYPE_CONNECTION_TIMEOUT));
                    timeOut = Convert.ToInt32(elist[i].GetInfo(TYPE_COMMAND_TIMEOUT));
                }
            }
            //  ＰＯＳ連動カメラと顧客表示設定を取得
            EquipmentInfo eq = new EquipmentInfo();
	        List<POSLinkageCameraModel> pc = new List<POSLinkageCameraModel>();

	        // Fills pc with the linked camera models for this equipment id, replacing the empty
	        // list created above.
	        eq.GetPOSInfo(_posInfo.EquipmentId, out pc);
	        foreach (POSLinkageCameraModel model in pc)
	        {
	            // A repeated POSNumber is skipped rather than added, since Dictionary.Add would
	            // throw. If two models both have POSNumber 4, only the first one is stored.
	            if (!_posLinkCam.ContainsKey(model.POSNumber))
	            {
	                _posLinkCam.Add(model.POSNumber, model);

	            }
	        }


	        // Combines the login details with the timeout pair chosen above. The password goes
	        // through SecureStringConverter.Encode before it is passed in.
	        _sqlPos = new SqlPOSInfo(_posInfo.IPAddress, _posInfo.EquipmentLoginId, SecureStringConverter.Encode(_posInfo.EquipmentLoginPass), retryMax, timeOut);
	        _sqlPos.EquipmentID = _posInfo.EquipmentId;
    
	        // Only the OEM, PRJ and DEMO editions assign a logo here. For any other edition,
	        // LogoPicBox.Image is left as it is.
	        if (ConstantManager.Edition == ConstantManager.EditionType.OEM)
	        {
	            LogoPicBox.Image = Properties.Resources.PosSearchLogo;
	        }
	        else if (ConstantManager.Edition == ConstantManager.EditionType.PRJ)
	        {
	            LogoPicBox.Image = Properties.Resources.PosSearchLogo_P_Demo;
	        }
	        else if (ConstantManager.Edition == ConstantManager.EditionType.DEMO)
	        {
	            LogoPicBox.Image = Properties.Resources.PosSearchLogo_Demo;
	        }

	        // The result range starts at 0 to 0 because no search has run yet.
	        txtStartNum.Text = "0";
	        txtEndNum.Text = "0";
	        SetPlayStateIcon(0, (int) PlayState.InPreparationStop);

	        //日付フォーマットの設定（検索、アウトプット条件検索の日付設定）
	        dTime.SetDateFormat((int) SettingData.Instance.DateFormat);
	        // Applied together with the date format above, using the same SettingData values as
	        // _dateTimeFormatter.
	        dTime.SetTimeFormat(SettingData.Instance.TimeNotation);

	        // Saved-condition update and delete begin disabled, and nothing in the constructor
	        // re-enables them.
	        UpdateButton.IsEnabled = false;
	        DeleteButton.IsEnabled = false;

	        // The adjust handler is attached before InitializeSetting loads the lineup.
	        // condLineupTable maps resource keys to localized captions, and POSComponent turns it
	        // into a caption-to-Type table for the culture. selEventTable is keyed by localized
	        // captions, not resource keys, so its four entries only match when the same strings
	        // are returned. Because the dictionary initializer calls Add, two captions that
	        // localize to the same text would throw ArgumentException.
	        SearchConditionItemList.MaxCount = 3;
	        SearchConditionItemList.ControlAjustSearchConditionList += AjustSearchConditionListEvent;

	        //検索条件項目設定
	        var condLineupTable = new Dictionary<string, string>
	        {
	            {"POS_SEARCH_CONDITION_ALL_TRANSACTIONS", _mainRM.GetString("POS_SEARCH_CONDITION_ALL_TRANSACTIONS")},
	            {"POS_SEARCH_CONDITION_ALL_AMOUNT", _mainRM.GetString("POS_SEARCH_CONDITION_ALL_AMOUNT")},
	            {"POS_SEARCH_CONDITION_PRODUCT_CODE", _mainRM.GetString("POS_SEARCH_CONDITION_PRODUCT_CODE")},
	            {"POS_SEARCH_CONDITION_PRODUCT_DESCRIPTION", _mainRM.GetString("POS_SEARCH_CONDITION_PRODUCT_DESCRIPTION")},
	            {"POS_SEARCH_CONDITION_OPERATOR_ID", _mainRM.GetString("POS_SEARCH_CONDITION_OPERATOR_ID")},
	            {"POS_SEARCH_CONDITION_OPERATOR_NAME", _mainRM.GetString("POS_SEARCH_CONDITION_OPERATOR_NAME")},
			    // #15442 terminal_aliasの語彙変更
	            {"POS_SEARCH_CONDITION_TERMINAL", _mainRM.GetString("POS_SEARCH_CONDITION_TERMINAL")},
	            {"POS_SEARCH_CONDITION_TRANSACTION_ID", _mainRM.GetString("POS_SEARCH_CONDITION_TRANSACTION_ID")},
	            {"POS_SEARCH_CONDITION_CUSTOMER_ID", _mainRM.GetString("POS_SEARCH_CONDITION_CUSTOMER_ID")},
                //#15744 Departmentの表示を追加初期値の設定
                {"POS_SEARCH_CONDITION_DEPARTMENT_NAME", _mainRM.GetString("POS_SEARCH_CONDITION_DEPARTMENT_NAME")},
	            {"POS_SEARCH_CONDITION_DEPARTMENT_ID", _mainRM.GetString("POS_SEARCH_CONDITION_DEPARTMENT_ID")},
	            {"POS_SEARCH_CONDITION_AMOUNT", _mainRM.GetString("POS_SEARCH_CONDITION_AMOUNT")},
	            {"POS_SEARCH_CONDITION_TENDER_TYPE", _mainRM.GetString("POS_SEARCH_CONDITION_TENDER_TYPE")},
	            {"POS_SEARCH_CONDITION_TRANSACTION_TYPE", _mainRM.GetString("POS_SEARCH_CONDITION_TRANSACTION_TYPE")},
	            {"POS_SEARCH_CONDITION_CASH", _mainRM.GetString("POS_SEARCH_CONDITION_CASH")},
	            {"POS_SEARCH_CONDITION_CREDIT_CARD", _mainRM.GetString("POS_SEARCH_CONDITION_CREDIT_CARD")},
	            {"POS_SEARCH_CONDITION_CHEQUE", _mainRM.GetString("POS_SEARCH_CONDITION_CHEQUE")},
	            {"POS_SEARCH_CONDITION_EFTPOS", _mainRM.GetString("POS_SEARCH_CONDITION_EFTPOS")},
	            {"POS_SEARCH_CONDITION_GIFT_CARD", _mainRM.GetString("POS_SEARCH_CONDITION_GIFT_CARD")},
	            {"POS_SEARCH_CONDITION_INCOME_SUPPORT", _mainRM.GetString("POS_SEARCH_CONDITION_INCOME_SUPPORT")},
	            {"POS_SEARCH_CONDITION_CLUB_CARD", _mainRM.GetString("POS_SEARCH_CONDITION_CLUB_CARD")},
	            {"POS_SEARCH_CONDITION_SUSPEND", _mainRM.GetString("POS_SEARCH_CONDITION_SUSPEND")},
	            {"POS_SEARCH_CONDITION_PRICE_INQUIRY", _mainRM.GetString("POS_SEARCH_CONDITION_PRICE_INQUIRY")},
	            {"POS_SEARCH_CONDITION_VOID", _mainRM.GetString("POS_SEARCH_CONDITION_VOID")},
	            {"POS_SEARCH_CONDITION_STAFF_PURCHASE", _mainRM.GetString("POS_SEARCH_CONDITION_STAFF_PURCHASE")},
	            {"POS_SEARCH_CONDITION_TRAINING", _mainRM.GetString("POS_SEARCH_CONDITION_TRAINING")},
	            {"POS_SEARCH_CONDITION_REFUND", _mainRM.GetString("POS_SEARCH_CONDITION_REFUND")},
	            {"POS_SEARCH_CONDITION_SIGN_ON", _mainRM.GetString("POS_SEARCH_CONDITION_SIGN_ON")},
	            {"POS_SEARCH_CONDITION_SIGN_OFF", _mainRM.GetString("POS_SEARCH_CONDITION_SIGN_OFF")},
	            {"POS_SEARCH_CONDITION_CANCELED_ORDER", _mainRM.GetString("POS_SEARCH_CONDITION_CANCELED_ORDER")},
	            {"POS_SEARCH_CONDITION_PURCHASE", _mainRM.GetString("POS_SEARCH_CONDITION_PURCHASE")},
	            {"POS_SEARCH_CONDITION_CASH_OUT", _mainRM.GetString("POS_SEARCH_CONDITION_CASH_OUT")},
	            {"POS_SEARCH_CONDITION_AGE_RESTRICTION", _mainRM.GetString("POS_SEARCH_CONDITION_AGE_RESTRICTION")},
	            {"POS_SEARCH_CONDITION_NOTE", _mainRM.GetString("POS_SEARCH_CONDITION_NOTE")}
	        };
	        //ＳＣやキャットカタログ毎に設定ファイルから項目を取得
	        Dictionary<string, Type> condTable = POSComponent.GetSearchConditionLineup(SettingData.Instance.Culture, condLineupTable);

	        //検索条件コントロールの設定
	        var selEventTable = new Dictionary<string, SearchConditionControlEventHandler>
	        {
	            {_mainRM.GetString("POS_SEARCH_CONDITION_TENDER_TYPE"), GetCondtion_Event},
	            {_mainRM.GetString("POS_SEARCH_CONDITION_TRANSACTION_TYPE"), GetCondtion_Event},
	            {_mainRM.GetString("POS_SEARCH_CONDITION_DEPARTMENT_NAME"), GetCondtion_Event},
	            {_mainRM.GetString("POS_SEARCH_CONDITION_DEPARTMENT_ID"), GetCondtion_Event}
	        };

	        //#15442 POSCompornetの語彙変更
	        SearchConditionItemList.InitializeSetting(condTable, null, selEventTable);
	        //イベント検索条件設定
	        SetEventSearchTargetCollection();

	        //キャプチャ画像コントロールの設定
	        iWindow.IsAspect16_9 = true;
	        // A 16:9 aspect ratio and a fixed info space are set on the image window before the
	        // WinForms image area is attached to it.
	        iWindow.IsInfoSpaceFixed = true;
	        // Borderless, so the hosted WinForms area sits flush inside the WPF window.
	        _uc2 = new ImageAreaUC2();
	        _uc2.BorderStyle = System.Windows.Forms.BorderStyle.None;
	        // From here on, _uc2 lives inside iWindow, and ShareMemPnt and ShareMemMutex act on
	        // this same instance.
	        iWindow.SetWindowsFormHost(_uc2);


	        // Memo edits and the save button are routed to this control's handlers before the
	        // play-state and image-area setup runs.
	        iWindow.MemoChange += MemoSpace_TextChanged;
	        iWindow.SaveClick += SaveButton_Click;

	        // Play-state setup runs before the image area is initialized, and both run after _uc2
	        // is hosted.
	        InitializeForPlayState();

	        SetImageAreaInitialize();

	        //条件トーク一覧の設定
	        EventList.MaxFilterCount = 2;
	        // Header clicks sort the list, item selection changes the current record, and the two
	        // filter events run before and after the list is filtered. At most two filters are
	        // allowed.
	        EventList.ControlListHeaderSelectedEvent += EventListSort;
	        EventList.ControlListItemSelectedEvent += EventListItemSelectedChange;
	        EventList.PreviewFilterEvent += PreviewFilterList;
	        EventList.FilteredEvent += FilteredList;
	        // After the list height is fixed, SetHeaderSize receives twelve width values.
	        EventList.Height = 250;
	        //#15266 Departmentの表示を追加
	        EventList.SetHeaderSize(70, 95, 95, 95, 110, 160, 160, 140, 140, 90, 90, 90);

	        // Hidden, unlike Collapsed, keeps the pause button's layout slot, so swapping it with
	        // Play does not shift the surrounding controls.
	        PlayButton.Visibility = Visibility.Visible;
	        PauseButton.Visibility = Visibility.Hidden;

	        // Tooltips, the context menu and control titles are applied only once all child
	        // controls are configured.
	        SetToolTip();
	        SetContextMenu();
	        SetControlTitle();

	        //コントロール挙動ログ
	        dTime.ControlOutputLog += WpfControl_WriteLog_Event;
	        // Log wiring comes last, so any ControlOutputLog raised by these controls during the
	        // setup above does not reach WpfControl_WriteLog_Event.
	        SearchConditionItemList.ControlOutputLog += WpfControl_WriteLog_Event;
	        EventList.ControlOutputLog += WpfControl_WriteLog_Event;
	        iWindow.ControlOutputLog += WpfControl_WriteLog_Event;
	    }
	    /// <summary>
	    /// Writes a debug trace and then releases resources through the Dispose(bool) overload.
	    /// </summary>
	    public void Dispose()
	    {
	        APLog.Print("MainAp", APLog.LogLevel.DEBUG, "PosListControl.Dispose()");
	        // Passing true marks this as an explicit call, not finalization.
	        this.Dispose(true);
	        // Resources are already released by this point, so the finalizer is suppressed to
	        // avoid a second cleanup pass.
	        GC.SuppressFinalize(this);
	    }
	}
}
