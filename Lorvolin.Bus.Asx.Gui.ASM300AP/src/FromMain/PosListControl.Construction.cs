/*
 * Builds and tears down the POS search tab control and keeps its lower list sized to the space
 * left over. The constructor reads the system setting, then loads the POS linkage cameras for this
 * POS, keeping one per POS number. It takes connection and command timeouts from the matching POS
 * equipment type and builds the SqlPOSInfo that later searches use. It also fills the search
 * condition lineup and sets up the image window, event list, tool tips and log handlers. Load,
 * resize and the search panel toggle all compute _maxHeight from current panel heights and set
 * EventList to _rate of it. Dispose(true) releases the SQL info object, the timer and the hosted
 * image controls, nulling each field.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.DateTimeControl;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.EventListControl;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.ImageWindowControl;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.SearchConditionControl;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.POS;
using Forms = System.Windows.Forms;
using MediaColor = System.Windows.Media.Color;
using MediaImage = System.Windows.Media.Imaging.BitmapImage;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// POS検索タブの表示領域
    /// </summary>
    #region クラス
    public partial class PosListControl : UserControl, IDisposable
    {
        #region フィールド

        #region 定数
        //POS検索条件のディスプレイ表示色
        public readonly MediaColor DEFAULT_SEARCH_TITLE_COLOR = MediaColor.FromArgb(255, 49, 49, 49);

        // POS条件検索の文字定数
        private readonly string EQUAL = Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.SearchConditionControl.Properties.Resources.STR_EQUAL;
        /// <summary>
        /// Each operator label is read from the search condition library's resources when the
        /// instance is created. The text therefore follows that library's resource culture rather
        /// than this assembly's.
        /// </summary>
        private readonly string LESS = Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.SearchConditionControl.Properties.Resources.STR_LESS;
        private readonly string LESS_EQUAL = Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.SearchConditionControl.Properties.Resources.STR_LESS_EQUAL;
        private readonly string GREATER = Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.SearchConditionControl.Properties.Resources.STR_GREATER;
        private readonly string GREATER_EQUAL = Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.SearchConditionControl.Properties.Resources.STR_GREATER_EQUAL;
        private readonly string NOT_EQUAL = Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.SearchConditionControl.Properties.Resources.STR_NOT_EQUAL;

        // POS情報のアイコン
        MediaImage NOTES = new MediaImage(new Uri(RESOURCE_ICON_PASS + "CheckNotes.png", UriKind.RelativeOrAbsolute));
        /// <summary>
        /// Like NOTES, these icons join the RESOURCE_ICON_PASS prefix to a file name.
        /// UriKind.RelativeOrAbsolute accepts the result whether the prefix makes an absolute or a
        /// relative URI.
        /// </summary>
        MediaImage STORE = new MediaImage(new Uri(RESOURCE_ICON_PASS + "StoreIcon.png", UriKind.RelativeOrAbsolute));
        MediaImage TERMINAL = new MediaImage(new Uri(RESOURCE_ICON_PASS + "TerminalIcon.png", UriKind.RelativeOrAbsolute));

        // Grid.ColumnDefinitionのSize定数
        private readonly GridLength SIZE_AUTO = new GridLength(1, GridUnitType.Auto);
        /// <summary>
        /// A star size with weight 1 shares the space left in a grid equally among all star
        /// columns. For SIZE_AUTO the column sizes to its content and the number 1 has no effect.
        /// </summary>
        private readonly GridLength SIZE_STAR = new GridLength(1, GridUnitType.Star);
        #endregion 定数

        #region 変数

        #region サウンド系画像
        /// <summary>
        /// Images for the sound button's on and muted states. Each instance creates its own
        /// BitmapImage objects.
        /// </summary>
        private MediaImage soundOn = new MediaImage(new Uri("../Resources/bk_sound.bmp", UriKind.Relative));
        private MediaImage soundOff = new MediaImage(new Uri("../Resources/bk_sound_mute.bmp", UriKind.Relative));
        #endregion

        #region LiveView系画像
        /// <summary>
        /// Play state images built at construction. The step0 to step7 files form eight frames
        /// selected by index, next to the play, fast forward and pause variants.
        /// </summary>
        private MediaImage img3Sta = new MediaImage(new Uri("../Resources/bk_3_sta.bmp", UriKind.Relative));
        private MediaImage img3StaPlay = new MediaImage(new Uri("../Resources/bk_3_sta_play.bmp", UriKind.Relative));
        private MediaImage img3StaPlay2 = new MediaImage(new Uri("../Resources/bk_3_sta_play2.bmp", UriKind.Relative));
        private MediaImage img3StaFf = new MediaImage(new Uri("../Resources/bk_3_sta_ff.bmp", UriKind.Relative));
        private MediaImage img3StaFf2 = new MediaImage(new Uri("../Resources/bk_3_sta_ff2.bmp", UriKind.Relative));
        private MediaImage img3StaPause = new MediaImage(new Uri("../Resources/bk_3_sta_pause.bmp", UriKind.Relative));
        private MediaImage img3StaStep0 = new MediaImage(new Uri("../Resources/bk_3_sta_step0.bmp", UriKind.Relative));
        private MediaImage img3StaStep1 = new MediaImage(new Uri("../Resources/bk_3_sta_step1.bmp", UriKind.Relative));
        private MediaImage img3StaStep2 = new MediaImage(new Uri("../Resources/bk_3_sta_step2.bmp", UriKind.Relative));
        private MediaImage img3StaStep3 = new MediaImage(new Uri("../Resources/bk_3_sta_step3.bmp", UriKind.Relative));
        private MediaImage img3StaStep4 = new MediaImage(new Uri("../Resources/bk_3_sta_step4.bmp", UriKind.Relative));
        private MediaImage img3StaStep5 = new MediaImage(new Uri("../Resources/bk_3_sta_step5.bmp", UriKind.Relative));
        private MediaImage img3StaStep6 = new MediaImage(new Uri("../Resources/bk_3_sta_step6.bmp", UriKind.Relative));
        private MediaImage img3StaStep7 = new MediaImage(new Uri("../Resources/bk_3_sta_step7.bmp", UriKind.Relative));
        #endregion

        // EventList縦リサイズのレート
        double _rate = 0.4;

        // AsImageWindowに表示するアウトプットナンバー
        int _outputNumber = 1;

        // 初回のSPI表示かを判定するフラグ
        bool _isFirst = true;

        // POS接続カメラ情報
        Dictionary<int, POSLinkageCameraModel> _posLinkCam = new Dictionary<int, POSLinkageCameraModel>();

        // 部門情報
        List<string> _deptList = new List<string>();

        // MemoSpaceのInvalidate用タイマー
        Forms.Timer _timer = new Forms.Timer();

        // MemoSpaceのコピー用文字列
        string _memoSpaceCopy = "";

        // 日時フォーマッタ
        AsDateFormatter _dateTimeFormatter = new AsDateFormatter(RegistryAssistant.Instance.DateFormat, RegistryAssistant.Instance.TimeNotation);

        // サウンドのモード
        int _soundMode = 1;

        // サウンドのボリューム
        int _volume = 9;

        // 前回検索時の検索条件
        List<POSSearchConditionItemModel> _lastSCList = new List<POSSearchConditionItemModel>();

        // 装置名のディクショナリ
        Dictionary<int, string> _equipmentNameDictionary = new Dictionary<int, string>();

        // カメラ名のディクショナリ
        Dictionary<int, string> _cameraNameDictionary = new Dictionary<int, string>();

        #endregion 変数

        #endregion フィールド

        #region メソッド

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PosListControl(EquipmentModel posInfo, DelegatePlayStarted playStarted, DelegateChangeImageAreaSize changeImageAreaSize, DelegateChangeDownloadState changeDownloadState, DelegateCheckDownloadState checkDownloadState, Return_Click_Delegate return_Click)
            : this(posInfo, playStarted, (sender, e) => return_Click())
        {
            // The main operation application's main window hands its callbacks as well: its
            // download state is checked and changed here, so that one download runs at a time.
            ChangeImageAreaSize = changeImageAreaSize;
            // These assignments run after the chained constructor has finished all of its setup.
            // The other constructor never assigns these three delegates. The return lambda above
            // drops the sender and event args, so return_Click gets no arguments.
            ChangeDownloadState = changeDownloadState;
            CheckDownloadState = checkDownloadState;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PosListControl(EquipmentModel posInfo, DelegatePlayStarted playStarted, RoutedEventHandler return_Click)
        {
            // Must come first, because every later step uses named XAML elements such as
            // ReturnButton, dTime, SearchConditionItemList, iWindow and EventList. Those elements
            // are not created until this call.
            InitializeComponent();

            // テンプレートを強制解決する
            Application.Current.Resources["CheckmarkFill"] = System.Windows.Media.Brushes.Black;

            // POS画像取得処理実行創始クラスをセットする
            PlayStarted = playStarted;

            // 通知領域のReturnボタンのクリックイベント設定
            ReturnButton.Click += return_Click;

            // 検索条件領域の表示
            SetSearchGridVisible(true);

            // 再生コントロール領域の表示
            SetPlayControlVisible(true);

            // 設定情報からDB接続情報を参照
            ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref _systemModel);

            // 連動ＰＯＳ情報
            _posInfo = posInfo;

            // 装置からDBタイムアウトを取得する
            int connectionTimeout = 5;
            // Defaults of 5 and 150 stay in force when no POS equipment type has this POS's
            // catalog name.
            int commandTimeout = 150;
            // Only equipment types found under "POS" are searched for the catalog name.
            System.Collections.ObjectModel.Collection<EquipmentType> eqTypes = EquipmentManager.Instance.FindEquipmentTypeCollection("POS");
            // The loop has no break, so if several types share the catalog name, the last match
            // sets both timeouts.
            for (int i = 0; i < eqTypes.Count; i++)
            {
                // String == is an ordinal, case-sensitive comparison, so catalog names must match
                // exactly.
                if (eqTypes[i].CatalogName == _posInfo.CatalogName)
                {
                    //DBタイムアウトを取得する
                    connectionTimeout = Convert.ToInt32(eqTypes[i].GetInfo(TYPE_CONNECTION_TIMEOUT));
                    // Convert.ToInt32 turns a null value into 0 and throws on text that is not a
                    // number. Either result goes straight into SqlPOSInfo.
                    commandTimeout = Convert.ToInt32(eqTypes[i].GetInfo(TYPE_COMMAND_TIMEOUT));
                }
            }

            // POSLinkageCameraModel情報を取得する
            Dictionary<int, POSLinkageCameraModel> posCam = new Dictionary<int, POSLinkageCameraModel>();
            // GetPOSInfo fills posCam through the ref argument. Its keys are not used here,
            // because the loop below re-keys the models by POSNumber.
            ASDBRemoteObjectManager.Instance.ASDB.GetPOSInfo(_posInfo.EquipmentId, ref posCam);

            POSLinkageCameraModel posInfoModel = new POSLinkageCameraModel();
            // The models are re-keyed by POS number in the order of posCam.Values, and the first
            // model seen for a number wins. If two models both have POSNumber 3, only the first is
            // kept in _posLinkCam and the second is skipped without error.
            foreach (POSLinkageCameraModel model in posCam.Values)
            {
                // POS番号でキーが被っていた場合
                if (_posLinkCam.ContainsKey(model.POSNumber))
                {
                    // 既に設定がある場合は何もしない
                    continue;
                }
                // POS番号でキーが被らなかった場合
                _posLinkCam.Add(model.POSNumber, model);
            }

            // POS情報のセット
            _sqlPos = new SqlPOSInfo(_posInfo.IPAddress, _posInfo.EquipmentLoginId, SecureStringConverter.Encode(_posInfo.EquipmentLoginPass),
                connectionTimeout, commandTimeout);
            // The equipment id is not a constructor argument, so it is set on the connection info
            // right after creation. This happens before any search can use _sqlPos.
            _sqlPos.EquipmentID = _posInfo.EquipmentId;

            // エディションに応じたロゴを表示する
            if (ConstantManager.Edition == ConstantManager.EditionType.Pi) LogoPicBox.Source = new MediaImage(new Uri("../Resources/PosSearchLogo.png", UriKind.Relative));
            else if (ConstantManager.Edition == ConstantManager.EditionType.Pe) LogoPicBox.Source = new MediaImage(new Uri("../Resources/PosSearchLogo_P_Demo.png", UriKind.Relative));
            else if (ConstantManager.Edition == ConstantManager.EditionType.Std) LogoPicBox.Source = new MediaImage(new Uri("../Resources/PosSearchLogo_Demo.png", UriKind.Relative));

            // トランザクション番号のから指定開始と終了番号欄
            txtStartNum.Text = "0";
            // Start and end transaction numbers both begin at "0".
            txtEndNum.Text = "0";

            // 再生状態アイコン変更
            SetPlayStateIcon(0, 0);

            // 日付はフォーマット設定を参照する。
            dTime.SetDateFormat((int)RegistryAssistant.Instance.DateFormat);

            // 時刻は表記設定を参照する。
            dTime.SetTimeFormat(RegistryAssistant.Instance.TimeNotation);

            // 更新ボタン無効化
            UpdateButton.IsEnabled = false;

            // 削除ボタン無効化
            DeleteButton.IsEnabled = false;

            // 検索条件リストの件数
            SearchConditionItemList.MaxCount = 3;

            // 検索条件リスト変更時のイベント追加
            SearchConditionItemList.ControlAjustSearchConditionList += AjustSearchConditionListEvent;

            // 条件ラインナップを作成
            Dictionary<string, string> conditionList = new Dictionary<string, string>();
            // Keys are fixed identifiers and values are localized display text. Dictionary.Add
            // throws on a repeated key, so each identifier appears exactly once.
            // POSComponent.GetSearchConditionLineup receives the culture and this map and returns
            // the lineup as display names mapped to types.
            conditionList.Add("POS_SEARCH_CONDITION_ALL_TRANSACTIONS", MainAPResource.POS_SEARCH_CONDITION_ALL_TRANSACTIONS);
            conditionList.Add("POS_SEARCH_CONDITION_ALL_AMOUNT", MainAPResource.POS_SEARCH_CONDITION_ALL_AMOUNT);
            conditionList.Add("POS_SEARCH_CONDITION_PRODUCT_CODE", MainAPResource.POS_SEARCH_CONDITION_PRODUCT_CODE);
            conditionList.Add("POS_SEARCH_CONDITION_PRODUCT_DESCRIPTION", MainAPResource.POS_SEARCH_CONDITION_PRODUCT_DESCRIPTION);
            conditionList.Add("POS_SEARCH_CONDITION_OPERATOR_ID", MainAPResource.POS_SEARCH_CONDITION_OPERATOR_ID);
            conditionList.Add("POS_SEARCH_CONDITION_OPERATOR_NAME", MainAPResource.POS_SEARCH_CONDITION_OPERATOR_NAME);
            conditionList.Add("POS_SEARCH_CONDITION_TERMINAL", MainAPResource.POS_SEARCH_CONDITION_TERMINAL);
            conditionList.Add("POS_SEARCH_CONDITION_TRANSACTION_ID", MainAPResource.POS_SEARCH_CONDITION_TRANSACTION_ID);
            conditionList.Add("POS_SEARCH_CONDITION_CUSTOMER_ID", MainAPResource.POS_SEARCH_CONDITION_CUSTOMER_ID);
            conditionList.Add("POS_SEARCH_CONDITION_DEPARTMENT_NAME", MainAPResource.POS_SEARCH_CONDITION_DEPARTMENT_NAME);
            conditionList.Add("POS_SEARCH_CONDITION_DEPARTMENT_ID", MainAPResource.POS_SEARCH_CONDITION_DEPARTMENT_ID);
            conditionList.Add("POS_SEARCH_CONDITION_AMOUNT", MainAPResource.POS_SEARCH_CONDITION_AMOUNT);
            conditionList.Add("POS_SEARCH_CONDITION_TENDER_TYPE", MainAPResource.POS_SEARCH_CONDITION_TENDER_TYPE);
            conditionList.Add("POS_SEARCH_CONDITION_TRANSACTION_TYPE", MainAPResource.POS_SEARCH_CONDITION_TRANSACTION_TYPE);
            conditionList.Add("POS_SEARCH_CONDITION_CASH", MainAPResource.POS_SEARCH_CONDITION_CASH);
            conditionList.Add("POS_SEARCH_CONDITION_CREDIT_CARD", MainAPResource.POS_SEARCH_CONDITION_CREDIT_CARD);
            conditionList.Add("POS_SEARCH_CONDITION_CHEQUE", MainAPResource.POS_SEARCH_CONDITION_CHEQUE);
            conditionList.Add("POS_SEARCH_CONDITION_EFTPOS", MainAPResource.POS_SEARCH_CONDITION_EFTPOS);
            conditionList.Add("POS_SEARCH_CONDITION_GIFT_CARD", MainAPResource.POS_SEARCH_CONDITION_GIFT_CARD);
            conditionList.Add("POS_SEARCH_CONDITION_INCOME_SUPPORT", MainAPResource.POS_SEARCH_CONDITION_INCOME_SUPPORT);
            conditionList.Add("POS_SEARCH_CONDITION_CLUB_CARD", MainAPResource.POS_SEARCH_CONDITION_CLUB_CARD);
            conditionList.Add("POS_SEARCH_CONDITION_SUSPEND", MainAPResource.POS_SEARCH_CONDITION_SUSPEND);
            conditionList.Add("POS_SEARCH_CONDITION_PRICE_INQUIRY", MainAPResource.POS_SEARCH_CONDITION_PRICE_INQUIRY);
            conditionList.Add("POS_SEARCH_CONDITION_VOID", MainAPResource.POS_SEARCH_CONDITION_VOID);
            conditionList.Add("POS_SEARCH_CONDITION_STAFF_PURCHASE", MainAPResource.POS_SEARCH_CONDITION_STAFF_PURCHASE);
            conditionList.Add("POS_SEARCH_CONDITION_TRAINING", MainAPResource.POS_SEARCH_CONDITION_TRAINING);
            conditionList.Add("POS_SEARCH_CONDITION_REFUND", MainAPResource.POS_SEARCH_CONDITION_REFUND);
            conditionList.Add("POS_SEARCH_CONDITION_SIGN_ON", MainAPResource.POS_SEARCH_CONDITION_SIGN_ON);
            conditionList.Add("POS_SEARCH_CONDITION_SIGN_OFF", MainAPResource.POS_SEARCH_CONDITION_SIGN_OFF);
            conditionList.Add("POS_SEARCH_CONDITION_CANCELED_ORDER", MainAPResource.POS_SEARCH_CONDITION_CANCELED_ORDER);
            conditionList.Add("POS_SEARCH_CONDITION_PURCHASE", MainAPResource.POS_SEARCH_CONDITION_PURCHASE);
            conditionList.Add("POS_SEARCH_CONDITION_CASH_OUT", MainAPResource.POS_SEARCH_CONDITION_CASH_OUT);
            conditionList.Add("POS_SEARCH_CONDITION_AGE_RESTRICTION", MainAPResource.POS_SEARCH_CONDITION_AGE_RESTRICTION);
            conditionList.Add("POS_SEARCH_CONDITION_NOTE", MainAPResource.POS_SEARCH_CONDITION_NOTE);
            // 検索ラインナップ
            Dictionary<string, Type> lineupList = POSComponent.GetSearchConditionLineup(RegistryAssistant.Instance.Culture, conditionList);
            // 入力補助クリックイベントの作成
            Dictionary<string, SearchConditionControlEventHandler> eventList = new Dictionary<string, SearchConditionControlEventHandler>();
            // Unlike conditionList, these entries are keyed by the localized display text, not by
            // the identifiers. This matches the display names that label the lineup entries. The
            // four texts must differ, or Add throws. Only these four conditions get the
            // GetCondtion_Event input assist click.
            eventList.Add(MainAPResource.POS_SEARCH_CONDITION_TENDER_TYPE, GetCondtion_Event);
            eventList.Add(MainAPResource.POS_SEARCH_CONDITION_TRANSACTION_TYPE, GetCondtion_Event);
            eventList.Add(MainAPResource.POS_SEARCH_CONDITION_DEPARTMENT_NAME, GetCondtion_Event);
            eventList.Add(MainAPResource.POS_SEARCH_CONDITION_DEPARTMENT_ID, GetCondtion_Event);
            // 検索条件ラインナップの作成
            SearchConditionItemList.InitializeSetting(lineupList, null, eventList);

            // 検索対象イベント種別(複数アイテム)のセット
            SetEventSearchTargetCollection();

            // 画像領域の比率
            iWindow.IsAspect16_9 = true;

            // 情報領域の固定
            iWindow.IsInfoSpaceFixed = true;

            // 画像表示用コントロール
            _uc2 = new ImageAreaUC2();
            // _uc2 is a Windows Forms control that iWindow hosts through SetWindowsFormHost. With
            // no border, it fills the host area without an outline.
            _uc2.BorderStyle = Forms.BorderStyle.None;

            // Panel位置とゲリックを保存
            iWindow.SetWindowsFormHost(_uc2);

            // メモ欄の変更イベント
            iWindow.MemoChange += MemoSpace_TextChanged;

            // 画像保存ボタンのイベント
            iWindow.SaveClick += SaveButton_Click;

            // PlayStateを初期化する
            InitializeForPlayState();

            // 画像表示領域の初期化
            SetImageAreaInitialize();

            // イベントリスト数を設定
            EventList.MaxFilterCount = 2;

            // EventList ヘッダー押下時の処理
            EventList.ControlListHeaderSelectedEvent += EventListSort;

            // EventList アイテム選択時の処理
            EventList.ControlListItemSelectedEvent += EventListItemSelectedChange;

            // フィルター選択前
            EventList.PreviewFilterEvent += PreviewFilterList;

            // フィルター選択後
            EventList.FilteredEvent += FilteredList;


            // EventListの高さを指定
            EventList.Height = 250;

            // EventListのヘッダーの値を設定
            EventList.SetHeaderSize(70.0, 95.0, 95.0, 95.0, 110.0, 160.0, 160.0, 140.0, 140.0, 90.0, 90.0, 90.0);

            // 再生ボタン表示
            PlayButton.Visibility = Visibility.Visible;

            // 一時停止ボタン非表示
            PauseButton.Visibility = Visibility.Collapsed;

            // ToolTipのセット
            SetToolTip();

            // ContextMenuのセット
            SetContextMenu();
            // Control titles are set last in the display setup, after the tool tips and context
            // menus.
            SetControlTitle();

            // ANFC000192中1 ログ出力引数のセットイベント
            dTime.ControlOutputLog += WpfControl_WriteLog_Event;
            // The log handlers are attached at the very end of construction. Any log output these
            // four controls raise during the setup above is therefore not seen by
            // WpfControl_WriteLog_Event.
            SearchConditionItemList.ControlOutputLog += WpfControl_WriteLog_Event;
            EventList.ControlOutputLog += WpfControl_WriteLog_Event;
            iWindow.ControlOutputLog += WpfControl_WriteLog_Event;
        }
        #endregion

        #region デストラクタ
        /// <summary>
        /// オブジェクトを破棄する
        /// </summary>
        public void Dispose()
        {
            // GC.SuppressFinalize で ~PosListControl() を呼ばないようにします
            Dispose(true);
            GC.SuppressFinalize(this);
            // Logged after cleanup. Dispose(true) has already written its own entry carrying the
            // disposing flag, so a normal dispose leaves two log lines.
            APLog.Print("MainAp", APLog.LogLevel.INFO, "PosListControl.Dispose()");
        }

        /// <summary>
        /// オブジェクトを破棄する
        /// </summary>
        ~PosListControl()
        {
            // ファイナライザから呼ばれるのでマネージドオブジェクトには参照しないようにしてください 
            //（呼ばれるタイミングで破棄されているかもしれません。）
            Dispose(false);
        }

        /// <summary>
        /// オブジェクトを破棄する
        /// </summary>
        /// <param name="disposing">True:Dispose Metthodから呼ばれた/ False:Destructorから呼ばれた</param>
        protected virtual void Dispose(bool disposing)
        {
            // Managed objects are disposed only on the Dispose path; the finalizer path returns
            // before them. Each field is nulled after disposal, so a second call skips objects
            // that are already released.
            APLog.Print("MainAp", APLog.LogLevel.INFO, "PosListControl.Dispose() disposing = " + disposing);
            if (!disposing) return;
            // リソースの解放
            if (_sqlPos != null)
            {
                // _sqlPos is released first. Once it is null, any later method of the class that
                // reads _sqlPos sees null rather than a disposed object.
                _sqlPos.Dispose();
                _sqlPos = null;
            }

            // _timer is the Forms.Timer created with the field. Disposing it stops further ticks
            // before the image controls it serves are released.
            if (_timer != null)
            {
                _timer.Dispose();
                _timer = null;
            }

            // _uc2 was created in the constructor and handed to iWindow. Disposing it here
            // releases the Windows Forms control that the host shows.
            if (_uc2 != null)
            {
                _uc2.Dispose();
                _uc2 = null;
            }

            // The image area and the zoom objects below are assigned by other members of the class
            // and may never have been created. The null check on each one allows for that.
            if (_cmnImageArea != null)
            {
                _cmnImageArea.Dispose();
                _cmnImageArea = null;
            }

            if (_cmnElZoom != null)
            {
                _cmnElZoom.Dispose();
                _cmnElZoom = null;
            }

            if (_cmnElZoom1 != null)
            {
                _cmnElZoom1.Dispose();
                _cmnElZoom1 = null;
            }

            if (_cmnElZoom2 != null)
            {
                _cmnElZoom2.Dispose();
                _cmnElZoom2 = null;
            }

            if (_cmnElZoom4 != null)
            {
                _cmnElZoom4.Dispose();
                _cmnElZoom4 = null;
            }

            if (_cmnElZoom8 != null)
            {
                _cmnElZoom8.Dispose();
                _cmnElZoom8 = null;
            }
        }
        #endregion

        #region 画面アクションイベント

        /// <summary>
        /// 画面ロードイベント
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.INFO, "PosListControl.UserControl_Loaded()");
            // The search title click handler is called directly with null sender and args to apply
            // its layout at load, so it must not read either argument. _maxHeight is computed only
            // after that handler returns.
            SearchTitle_Click(null, null);
            // _maxHeight is the height left after SeparateGrid, PlayControlPanel and LogoPanel are
            // taken out. It is read from ActualHeight, so it only holds real numbers once layout
            // has run. It stops at 0 if those panels are taller than the control, since the
            // splitter gives it to the list as its height.
            _maxHeight = this.ActualHeight - (SeparateGrid.ActualHeight + PlayControlPanel.ActualHeight + LogoPanel.ActualHeight);
            if (_maxHeight < 0) _maxHeight = 0;
        }

        /// <summary>
        /// 画面サイズ変更イベント
        /// </summary>
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.INFO, "PosListControl.UserControl_SizeChanged()");
            // Same formula as on load, recomputed on each resize. For example, ActualHeight 800
            // minus panels of 300, 120 and 80 gives _maxHeight 300.
            _maxHeight = this.ActualHeight - (SeparateGrid.ActualHeight + PlayControlPanel.ActualHeight + LogoPanel.ActualHeight);
            if (_maxHeight < 0) _maxHeight = 0;

            // SearchTitle_ClickでRowDefinition.MinHeightにEventListの高さを足しているので、
            // ActualHeightを用いて比較を行う
            // こうしないといけないのは、SearchTitle_Clickでは条件リストと時刻の折り返し処理が完了する前に
            // 処理が終了してしまい、その時点でMEventList.Heightはまだ大きくなっていないため
            if (EventList.ActualHeight > _maxHeight)
            {
                EventList.Height = _maxHeight;
            }
            // The list takes the _rate share of the free height, which starts at 0.4. With
            // _maxHeight 300 this gives EventList.Height 120. If _maxHeight was clamped to 0, the
            // height becomes 0.
            EventList.Height = _maxHeight * _rate;
        }

        /// <summary>
        /// 画面表示切り替わるイベント
        /// </summary>
        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The check reads the control's own Visibility property, not the event's new value.
            // DateTimeInitialize runs on any IsVisibleChanged while Visibility is Visible.
            APLog.Print("MainAp", APLog.LogLevel.INFO, "PosListControl.UserControl_IsVisibleChanged()");
            // 画面表示時に日時情報を更新する
            if (Visibility == Visibility.Visible) dTime.DateTimeInitialize();
        }

        /// <summary>
        /// 検索最大化最小化イベント
        /// </summary>
        private void SearchDisplay_Click(object sender, RoutedEventArgs e)
        {
            // The current visibility of SearchVisibleModeGrid decides the direction. Anything
            // other than Visible, including Hidden, counts as minimized and is expanded.
            APLog.Print("MainAp", APLog.LogLevel.INFO, "PosListControl.SearchDisplay_Click()");
            // 検索条件領域の表示を切り替える
            if (SearchVisibleModeGrid.Visibility != Visibility.Visible)
            {
                SetSearchGridVisible(true);
                // The operation log text is a comma-separated pair: the source "POS Server" and a
                // message key naming the action.
                OperationLogWriterLap("POS Server,OPE_LOG_POS_MENU_PANEL_MAXIMIZE");
            }
            else
            {
                SetSearchGridVisible(false);
                OperationLogWriterLap("POS Server,OPE_LOG_POS_MENU_PANEL_MINIMIZE");
            }

            // The size handler is called directly with null arguments, since it reads neither.
            // This runs the _maxHeight and EventList height logic again after the search area is
            // shown or hidden.
            UserControl_SizeChanged(null, null);
        }
        #endregion

        #region 普通のControlアクションイベント

        /// <summary>
        /// 検索条件テキストのサイズ再設定
        /// </summary>
        private void SearchConditionGrid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.INFO, "PosListControl.SearchConditionGrid_SizeChanged()");
            // _uc2 is null after Dispose, and a grid size change can still arrive then. The check
            // keeps ResumeLayout from being called on a released control.
            if (_uc2 != null)
            {
                // 画像表示領域のレイアウトを再開する
                _uc2.ResumeLayout();
            }
        }
        #endregion 普通のControlアクションイベント

        #endregion メソッド
    }
    #endregion クラス
}
