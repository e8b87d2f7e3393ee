/*
 * Drives the VMD search panel: it fills the mask-interval and sensitivity drop-downs, builds a
 * CCTV device tree, and shows option controls according to which supported device types the tree
 * holds. The constructor binds a new VMDSearchControl to this panel and resets its stored search
 * type to None. InitializeSetting then either restores a stored search through that control or
 * fills the date fields with the current time. CheckVmdSearchCondition gates the OK button on an
 * enabled area delete button, a checked leaf device, filled date fields, and a start not after the
 * end. TabView tells the host whether any usable device exists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Xml.XPath;

using WFormsHost = System.Windows.Forms.Integration.WindowsFormsHost;
using DBEquipmentType = Lorvolin.Bus.Asx.Logic.AsDB.DBEquipmentType;
using MainAPResource = Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource;
using FWEquipmentManager = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SearchParts
{
    /// <summary>
    /// VMD検索パーツ
    /// </summary>
    public partial class VMDSearchPart : System.Windows.Controls.Grid, IDisposable
    {
        #region Delegate

        /// <summary>
        /// Public delegate fields set by the host; unlike events, any holder of a reference can
        /// overwrite or invoke them directly.
        /// </summary>
        public SearchCommonControl.StartPlayEvent StartPlay;

        public delegate void ClearOperationMonitorImageAreaEvent();

        // 再生を停止する
        public delegate void StopPlayEvent();
        public StopPlayEvent StopPlay;

        // 操作モニタの画像エリアを破棄する
        public ClearOperationMonitorImageAreaEvent ClearOperationMonitorImageArea;

        // オペレーションモニタのエリアを解放
        public SearchCommonControl.StopElseImageAreaEvent StopElseImageArea;

        // アプリケーションにタブ表示を指示
        public delegate void TabViewEvent(bool run);
        /// <summary>
        /// Receives true when SetDeviceTreeItem finds at least one supported device and false when
        /// it finds none, and InitializeSetting sends false for an empty tree. The calls below
        /// check for null first, so it may stay unset.
        /// </summary>
        public TabViewEvent TabView;

        #endregion

        /// <summary>午前</summary>
        private const string AM = "AM";
        /// <summary>午後</summary>
        private const string PM = "PM";

        /// <summary>マスク個数(最大4つ)</summary>
        private const int VMD_AREA_COUNT = 4;
        /// <summary>白 エリア位置ID</summary>
        private const int WHITE = 0;
        /// <summary>青 エリア位置ID</summary>
        private const int BLUE = 1;
        /// <summary>緑 エリア位置ID</summary>
        private const int GREEN = 2;
        /// <summary>赤 エリア位置ID</summary>
        private const int RED = 3;

        /// <summary>
        /// Positions in cboMaskInterval that make up the NV200 interval list, the first seven of
        /// the nine entries SettingComboBoxResource adds; the HD600 array below picks entries 0, 4,
        /// 7 and 8, so every index must stay below nine.
        /// </summary>
        private readonly int[] MASK_INTERVAL_INDEX_NV200 = { 0, 1, 2, 3, 4, 5, 6 };

        // NX410、NV410、HD700、ND410、HD410、VDR410のターゲット機器
        private readonly int[] MASK_INTERVAL_INDEX_HD600 = { 0, 4, 7, 8 };

        // 認められる検索開始日時の下限・上限
        private readonly DateTime MIN_DATE = new DateTime(2005, 1, 1, 0, 0, 0);
        /// <summary>
        /// Both bounds feed InputDateCheck and the pickers' navigable range; SetDisplayDateTimeNow
        /// repeats the same values as locals, so the two pairs have to stay equal for the pickers
        /// and the now-in-range check to agree.
        /// </summary>
        private readonly DateTime MAX_DATE = new DateTime(2034, 12, 31, 23, 59, 59);

        // 装置一覧のチェックツリーアイテム
        private List<CheckTreeViewItem> _deviceItems = new List<CheckTreeViewItem>();

        /// <summary>
        /// The view-model list behind the device tree has no initializer; SetDeviceTreeItem assigns
        /// it through an out parameter, and CheckVmdSearchCondition walks it to find the checked
        /// device.
        /// </summary>
        public System.Collections.Generic.List<Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel.CheckTreeViewItemViewModel> BindingDeviceItems { get { return _bindingSouceDeviceList; } }
        private List<Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel.CheckTreeViewItemViewModel> _bindingSouceDeviceList;

        // 機器ID→機器名称の辞書
        private Dictionary<int, string> _equipmentNameDictionary = new Dictionary<int, string>();

        // カメラID→カメラ名称の辞書
        private Dictionary<int, string> _cameraNameDictionary = new Dictionary<int, string>();

        // VMD検索の基本条件
        private Logic.Equipments.SearchCondition _vmdSearchCondition;

        // VMD検索対象機器・カメラの情報
        private Gui.GuiLib.SearchTargetEquipmentInfoCollection _vmdSearchTargetInfoCollection;

        // 画像エリア
        private FW.Equipments.IVideoActiveX _activeX;

        // NV200のマスク間隔
        private List<String> _maskIntervalListForNV200 = new List<String>();

        // HD600のマスク間隔
        private List<String> _maskIntervalListForHD600 = new List<String>();

        // VMD検索結果の一時画面表示用コレクション
        private Logic.Equipments.SearchResultCollection _tempSearchResultItems = new Logic.Equipments.SearchResultCollection();

        public Logic.Equipments.SearchResultCollection TempSearchResultItems
        {
            get { return _tempSearchResultItems; }
            set { _tempSearchResultItems = value; }
        }

        public Gui.GuiLib.SearchManager searchManager = new Gui.GuiLib.SearchManager();

        /// <summary>
        /// Shared helper for the time combos: InitializeSetting uses it to mark them, and
        /// SetDisplayDateTimeNow uses it to select the current hour.
        /// </summary>
        public SearchCommonControl _commonCtrl = new SearchCommonControl();

        public List<CheckTreeViewItem> DeviceItems
        {
            get
            {
                return _deviceItems;
            }
            set
            {
                _deviceItems = value;
            }
        }

        public Dictionary<int, string> EquipmentNameDictionary
        {
            get
            {
                return _equipmentNameDictionary;
            }
            set
            {
                _equipmentNameDictionary = value;
            }
        }

        public Dictionary<int, string> CameraNameDictionary
        {
            get
            {
                return _cameraNameDictionary;
            }
            set
            {
                _cameraNameDictionary = value;
            }
        }

        public Logic.Equipments.SearchCondition VmdSearchCondition
        {
            get
            {
                return _vmdSearchCondition;
            }
            set
            {
                _vmdSearchCondition = value;
            }
        }

        public Gui.GuiLib.SearchTargetEquipmentInfoCollection VmdSearchTargetInfoCollection
        {
            get
            {
                return _vmdSearchTargetInfoCollection;
            }
            set
            {
                _vmdSearchTargetInfoCollection = value;
            }
        }

        /// <summary>
        /// InitializeSetting unhooks this object's MouseUp handler, clears its image and drops the
        /// reference, so whatever is assigned here is released on the next initialisation.
        /// </summary>
        public FW.Equipments.IVideoActiveX ActiveX
        {
            get
            {
                return _activeX;
            }
            set
            {
                _activeX = value;
            }
        }

        /// <summary>
        /// Filled by InitializeSetting with the display text of the cboMaskInterval entries chosen
        /// by MASK_INTERVAL_INDEX_NV200; that call clears and rebuilds it.
        /// </summary>
        public List<String> MaskIntervalListForNV200
        {
            get
            {
                return _maskIntervalListForNV200;
            }
            set
            {
                _maskIntervalListForNV200 = value;
            }
        }

        /// <summary>
        /// Filled the same way from MASK_INTERVAL_INDEX_HD600, giving four entries.
        /// </summary>
        public List<String> MaskIntervalListForHD600
        {
            get
            {
                return _maskIntervalListForHD600;
            }
            set
            {
                _maskIntervalListForHD600 = value;
            }
        }

        /// <summary>
        /// The helper created in the constructor and bound to this panel; InitializeSetting hands
        /// it the restore steps, and its vmdTreeViewItem_CheckChanged is passed as the tree's
        /// check-change handler.
        /// </summary>
        public VMDSearchControl vmdSearchControl
        {
            get
            {
                return _vmdSearchControl;
            }
            set
            {
                _vmdSearchControl = value;
            }
        }

        private VMDSearchControl _vmdSearchControl;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VMDSearchPart()
        {
            // Must run first so the named controls exist before they are wired and disabled below.
            InitializeComponent();

            _vmdSearchControl = new VMDSearchControl();
            // Init receives this panel, so the helper is tied to this instance before anything
            // reads its SearchInfo.
            _vmdSearchControl.Init(this);

            // 画像エリアの初期化
            SearchCommonControl.ResearchInfomation input = _vmdSearchControl.SearchInfo;
            // Resetting to None makes the next InitializeSetting take the fresh-defaults branch,
            // with the current time and area buttons disabled, rather than restoring a stored
            // search.
            input.searchType = Gui.ASM300AP.Parts.SearchParts.SearchCommonControl.KindOfSearch.None;
            _vmdSearchControl.SearchInfo = input;

            // Both pickers share one handler that pulls an out-of-range date back to MIN_DATE or
            // MAX_DATE.
            StartDatePicker.SelectedDateChanged += this.InputDateCheck;
            EndDatePicker.SelectedDateChanged += this.InputDateCheck;

            //　検索中止ボタンは未実行中は押せない様にする
            CancelButton.IsEnabled = false;
            // InitializeSetting turns this on when a stored equipment tree imports successfully.
            btnImageDisplay.IsEnabled = false;
        }

        private void InputDateCheck(object sender, SelectionChangedEventArgs arg)
        {
            // A direct cast, so any sender that is not a DatePicker throws InvalidCastException.
            DatePicker datePicker = (DatePicker)sender;

            // Compares the picker's DisplayDate with each bound and, when outside, rewrites Text
            // with the bound's short date string, which the picker then parses as its new date; a
            // date in 2004 becomes 1 January 2005.
            if (datePicker.DisplayDate < MIN_DATE)
            {
                datePicker.Text = MIN_DATE.ToShortDateString();
            }
            // 認められる上限日より未来日 → 強制的に上限日に補正
            if (datePicker.DisplayDate > MAX_DATE)
            {
                datePicker.Text = MAX_DATE.ToShortDateString();
            }
        }

        /// <summary>
        /// DataContextや装置トグルボタン一覧などを初期化する
        /// </summary>
        public void InitializeSetting()
        {
            // The stored search info is read once; its searchType chooses further down between
            // restoring a previous search and filling fresh defaults.
            SearchCommonControl.ResearchInfomation input = _vmdSearchControl.SearchInfo;

            // Mask間隔のプルダウンのアイテム及び選択アイテム設定
            SettingComboBoxResource();

            // ハードウェアマスク間隔のプルダウンの情報リストを作成する
            _maskIntervalListForNV200.Clear();
            _maskIntervalListForHD600.Clear();
            for (int inx = 0; inx < MASK_INTERVAL_INDEX_NV200.Length; inx++)
            {
                // SettingComboBoxResource must have filled cboMaskInterval first, or these index
                // lookups fail. Both lists are rebuilt from empty on each call.
                _maskIntervalListForNV200.Add(cboMaskInterval.Items[MASK_INTERVAL_INDEX_NV200[inx]].ToString());
            }

            // For example, this picks the texts of VMD_SEARCH_PART_0001, 0005, 0008 and 0009, the
            // entries at positions 0, 4, 7 and 8.
            for (int inx = 0; inx < MASK_INTERVAL_INDEX_HD600.Length; inx++)
            {
                _maskIntervalListForHD600.Add(cboMaskInterval.Items[MASK_INTERVAL_INDEX_HD600[inx]].ToString());
            }

            #region マスク間隔
            // Mask interval controls start hidden, disabled and on the first entry;
            // SetDeviceTreeItem later makes them visible when an HD600, NV200 or NX400 device is
            // found, but it does not enable them.
            cboMaskInterval.Visibility = System.Windows.Visibility.Hidden;
            cboMaskInterval.IsEnabled = false;
            cboMaskInterval.SelectedIndex = 0;

            lblMaskInterval.Visibility = System.Windows.Visibility.Hidden;
            #endregion

            #region 画像エリア
            // 描画情報のイベントを破棄
            if (_activeX != null)
            {
                // A new delegate wrapping the same method and target compares equal, so this
                // removes a handler previously subscribed with that method.
                _activeX.MouseUp -= new System.Windows.Forms.MouseEventHandler(_vmdSearchControl.ImageArea_MouseUp);
                // 画像エリアのメディア情報を破棄する
                _activeX.ClearVideoImage();
                // After this, the panel has no image area until one is assigned again through
                // ActiveX.
                _activeX = null;
            }

            lblImageInfomation.Text = "";
            #endregion

            #region 感度
            // Sensitivity controls are hidden and reset the same way; only an HD600 device makes
            // them visible again.
            this.lblSensitive.Visibility = System.Windows.Visibility.Hidden;
            cboSensitive1.IsEnabled = false;
            cboSensitive1.Visibility = System.Windows.Visibility.Hidden;
            cboSensitive1.SelectedIndex = 0;
            cboSensitive2.IsEnabled = false;
            cboSensitive2.Visibility = System.Windows.Visibility.Hidden;
            cboSensitive2.SelectedIndex = 0;
            cboSensitive3.IsEnabled = false;
            cboSensitive3.Visibility = System.Windows.Visibility.Hidden;
            cboSensitive3.SelectedIndex = 0;
            cboSensitive4.IsEnabled = false;
            cboSensitive4.Visibility = System.Windows.Visibility.Hidden;
            cboSensitive4.SelectedIndex = 0;
            #endregion

            // 検索日時
            _commonCtrl.SetMarkAtDateTime(StartHourCmbBox, EndHourCmbBox, StartTimeCmbBox, EndTimeCmbBox);
            // Limits calendar navigation in both pickers to the same range that InputDateCheck
            // enforces on a chosen date.
            StartDatePicker.DisplayDateStart = MIN_DATE;
            StartDatePicker.DisplayDateEnd = MAX_DATE;
            EndDatePicker.DisplayDateStart = MIN_DATE;
            EndDatePicker.DisplayDateEnd = MAX_DATE;
            #region 映像表示ボタン
            // 初期状態でのボタン配色制御
            btnImageDisplay.IsEnabled = false;
            #endregion
            // 装置トグルボタン一覧
            SetDeviceTreeItem();

            // 検索日時･対象機器･エリア枠をインポートする
            if (input.searchType != SearchCommonControl.KindOfSearch.None)
            {
                // 検索日時
                _vmdSearchControl.SetDisplaySearchTime();

                // 選択した装置情報
                if (input.eventSearchCondition != null)
                {
                    // The boolean result is ignored here; the VMD branch below calls the same
                    // method again and uses its result.
                    _vmdSearchControl.SetDisplayVmdSearchEquipmentTree();
                }

                // VMD
                if (input.vmdSearchCondition != null)
                {
                    // パーツにインポートする
                    // 対象機器
                    if (_vmdSearchControl.SetDisplayVmdSearchEquipmentTree())
                    {
                        // Image display and the area frames are only enabled when the stored
                        // equipment tree could be applied.
                        btnImageDisplay.IsEnabled = true;

                        // エリア枠
                        if (input.searchType != SearchCommonControl.KindOfSearch.None)
                        {
                            // The outer branch already guarantees that searchType is not None, so
                            // this runs whenever the tree import succeeds.
                            _vmdSearchControl.SetDisplayImageArea();
                        }
                    }
                    else
                    {
                        // When the import fails, every area delete button and the all-area button
                        // are disabled, which also makes CheckVmdSearchCondition return false.
                        btnImageDisplay.IsEnabled = false;
                        btnDeleteWhite.IsEnabled = false;
                        btnDeleteBlue.IsEnabled = false;
                        btnDeleteGreen.IsEnabled = false;
                        btnDeleteRed.IsEnabled = false;
                        btnAllArea.IsEnabled = false;
                    }
                }
            }
            else
            {
                // 検索日時の設定
                SetDisplayDateTimeNow();
                // With all four area delete buttons off, CheckVmdSearchCondition fails, so a fresh
                // panel starts with OK disabled.
                btnDeleteWhite.IsEnabled = false;
                btnDeleteBlue.IsEnabled = false;
                btnDeleteGreen.IsEnabled = false;
                btnDeleteRed.IsEnabled = false;
                btnAllArea.IsEnabled = false;
            }

            // 検索結果件数
            SearchListDataGrid.Items.Clear();
            // Shows the count taken right after clearing, which is 0.
            ResultCount.Text = SearchListDataGrid.Items.Count.ToString();

            // 検索条件チェック
            if (CheckVmdSearchCondition())
            {
                OkButton.IsEnabled = true;
            }
            else
            {
                OkButton.IsEnabled = false;
            }

            // 登録地権限の確認
            ((MasterWindow)System.Windows.Application.Current.MainWindow).MergeSearchDeviceTreeError(vmdTreeView.Items);

            // Checked after MergeSearchDeviceTreeError has been given the tree items; an empty
            // tree at this point sends TabView(false) to the host.
            if (vmdTreeView.Items.Count == 0)
            {
                if (TabView != null)
                    TabView(false);
            }
        }

        /// <summary>
        /// 検索条件をチェックする
        /// </summary>
        ///<returns>チェック結果　true：成功、false：失敗</returns>
        public bool CheckVmdSearchCondition()
        {
            //検索対象となる機器、カメラがあり、日時の指定があれば検索可能とする。
            if (btnDeleteWhite.IsEnabled ||
                btnDeleteBlue.IsEnabled ||
                btnDeleteGreen.IsEnabled ||
                btnDeleteRed.IsEnabled)
            {
                // Only the last checked leaf in a depth-first walk is used, and only its
                // EquipmentID is tested for being nonzero; every date, hour and minute field must
                // also be non-empty.
                var un = GetLastCheckTreeViewItemViewModel(this._bindingSouceDeviceList);

                //バインディングソースを取得してEquipmentIDとカメラIDの指定がある場合のみ、OK
                if (((un != null) && (un.EquipmentID != 0)) &&
                    (StartDatePicker.Text != "") &&
                    (StartHourCmbBox.Text != "") &&
                    (StartTimeCmbBox.Text != "") &&
                    (EndDatePicker.Text != "") &&
                    (EndHourCmbBox.Text != "") &&
                    (EndTimeCmbBox.Text != ""))
                {
                    // 対象年月日時分秒
                    DateTime startDT = new DateTime(StartDatePicker.SelectedDate.Value.Year,
                        StartDatePicker.SelectedDate.Value.Month,
                        StartDatePicker.SelectedDate.Value.Day,
                        Convert.ToInt32(StartHourCmbBox.SelectedIndex),
                        Convert.ToInt32(StartTimeCmbBox.Text),
                        Convert.ToInt32("0"));

                    // The hour is taken as the combo's SelectedIndex, the minute as its text
                    // parsed, and the seconds as 0; for example, hour index 13 and minute text
                    // "05" give 13:05:00 on the selected day.
                    DateTime endDT = new DateTime(EndDatePicker.SelectedDate.Value.Year,
                        EndDatePicker.SelectedDate.Value.Month,
                        EndDatePicker.SelectedDate.Value.Day,
                        Convert.ToInt32(EndHourCmbBox.SelectedIndex),
                        Convert.ToInt32(EndTimeCmbBox.Text),
                        Convert.ToInt32("0"));

                    // 開始日時が終了日時以下の場合のみ、OK
                    if (startDT <= endDT)
                    {
                        // Equal start and end pass, so a zero-length range is accepted.
                        return true;
                    }
                }
            }

            // Any failed check ends here, including the case where no area delete button is
            // enabled.
            return false;
        }

        /// <summary>
        /// Returns the last checked leaf in depth-first order: each checked item overwrites the
        /// result, and a checked parent contributes whatever its children yield. A checked parent
        /// with no checked leaf below therefore sets the result back to null, and an empty list
        /// returns null. With checked leaf A followed by checked B holding checked child B2, the
        /// result is B2.
        /// </summary>
        private Gui.ASM300AP.ViewModel.CheckTreeViewItemViewModel GetLastCheckTreeViewItemViewModel(List<Gui.ASM300AP.ViewModel.CheckTreeViewItemViewModel> checkTreeViewItems)
        {
            Gui.ASM300AP.ViewModel.CheckTreeViewItemViewModel treeViewItem = null;

            foreach (var item in checkTreeViewItems)
            {
                if (item.IsChecked)
                {
                    if (item.Children.Count > 0)
                    {
                        treeViewItem = GetLastCheckTreeViewItemViewModel(item.Children);
                    }
                    else
                    {
                        treeViewItem = item;
                    }
                }
            }

            return treeViewItem;
        }

        /// <summary>
        /// 現在の年月日時分秒を検索終了日時にセットする
        /// </summary>
        public void SetDisplayDateTimeNow()
        {

            // Same bounds as MIN_DATE and MAX_DATE, kept here as locals.
            DateTime lowerLimitDate = new DateTime(2005, 1, 1, 0, 0, 0);
            DateTime upperLimitDate = new DateTime(2034, 12, 31, 23, 59, 59);

            // When the clock is outside that range, every time combo goes to index 0 and both
            // pickers go to the fixed reset date, and the method returns early.
            if (DateTime.Now < lowerLimitDate || DateTime.Now > upperLimitDate)
            {
                //年月日時分を初期値にする

                // 検索開始日時
                StartHourCmbBox.SelectedIndex = 0;
                EndHourCmbBox.SelectedIndex = 0;
                StartTimeCmbBox.SelectedIndex = 0;
                EndTimeCmbBox.SelectedIndex = 0;

                // 固定認識日時初期値
                DateTime resetDate = new DateTime(2008, 1, 1);
                // Text is set before SelectedDate, and both pickers get the same day, so start
                // equals end.
                StartDatePicker.Text = resetDate.ToString();
                EndDatePicker.Text = resetDate.ToString();
                StartDatePicker.SelectedDate = resetDate;
                EndDatePicker.SelectedDate = resetDate;
                return;
            }

            // Hours are selected through the shared helper, while minutes are written as text
            // below.
            _commonCtrl.SetDisplaySearchHour(StartHourCmbBox, DateTime.Now);
            _commonCtrl.SetDisplaySearchHour(EndHourCmbBox, DateTime.Now);


            #region 開始分
            // Minute values below 10 are zero-padded, so minute 7 shows as "07" and minute 42 as
            // "42".
            if (DateTime.Now.Minute < 10)
            {
                // 10分未満の場合は、先頭に'0'埋めをして表示
                this.StartTimeCmbBox.Text = Convert.ToString("0" + DateTime.Now.Minute);
            }
            else
            {
                this.StartTimeCmbBox.Text = Convert.ToString(DateTime.Now.Minute);
            }
            #endregion

            #region 終了分
            if (DateTime.Now.Minute < 10)
            {
                // 10分未満の場合は、先頭に'0'埋めをして表示
                this.EndTimeCmbBox.Text = Convert.ToString("0" + DateTime.Now.Minute);
            }
            else
            {
                this.EndTimeCmbBox.Text = Convert.ToString(DateTime.Now.Minute);
            }
            #endregion

            // Start and end both get today and the current hour and minute, so the range is
            // zero-length until the user changes it; seconds are dropped because
            // CheckVmdSearchCondition rebuilds times with 0 seconds.
            this.StartDatePicker.Text = DateTime.Now.Date.ToString();
            this.EndDatePicker.Text = DateTime.Now.Date.ToString();
            this.StartDatePicker.SelectedDate = DateTime.Now;
            this.EndDatePicker.SelectedDate = DateTime.Now;
        }

        //ドロップダウンリストアイテムを設定する
        private void SettingComboBoxResource()
        {
            // Maskインターバルセットの設定
            this.cboMaskInterval.Items.Clear();
            // The list is cleared first so that repeated calls do not duplicate it, and it then
            // gets nine entries in a fixed order. The MASK_INTERVAL_INDEX arrays refer to these
            // entries by position, so reordering or removing one changes both derived lists.
            this.cboMaskInterval.Items.Add(Gui.ASM300AP.Properties.MainAPResource.VMD_SEARCH_PART_0001);
            this.cboMaskInterval.Items.Add(Gui.ASM300AP.Properties.MainAPResource.VMD_SEARCH_PART_0002);
            this.cboMaskInterval.Items.Add(Gui.ASM300AP.Properties.MainAPResource.VMD_SEARCH_PART_0003);
            this.cboMaskInterval.Items.Add(Gui.ASM300AP.Properties.MainAPResource.VMD_SEARCH_PART_0004);
            this.cboMaskInterval.Items.Add(Gui.ASM300AP.Properties.MainAPResource.VMD_SEARCH_PART_0005);
            this.cboMaskInterval.Items.Add(Gui.ASM300AP.Properties.MainAPResource.VMD_SEARCH_PART_0006);
            this.cboMaskInterval.Items.Add(Gui.ASM300AP.Properties.MainAPResource.VMD_SEARCH_PART_0007);
            this.cboMaskInterval.Items.Add(Gui.ASM300AP.Properties.MainAPResource.VMD_SEARCH_PART_0008);
            this.cboMaskInterval.Items.Add(Gui.ASM300AP.Properties.MainAPResource.VMD_SEARCH_PART_0009);

            // 感度の値取得
            System.Data.DataTable dt = new System.Data.DataTable("SensitivityTable");
            // A one-column table whose column name, a resource string, is also each combo's
            // DisplayMemberPath; the four rows become the sensitivity choices.
            dt.Columns.Add(Gui.ASM300AP.Properties.MainAPResource.VMD_SEARCH_PART_0010, typeof(string));
            dt.Rows.Add(new object[] { Gui.ASM300AP.Properties.MainAPResource.VMD_SEARCH_PART_0011 });
            dt.Rows.Add(new object[] { Gui.ASM300AP.Properties.MainAPResource.VMD_SEARCH_PART_0012 });
            dt.Rows.Add(new object[] { Gui.ASM300AP.Properties.MainAPResource.VMD_SEARCH_PART_0013 });
            dt.Rows.Add(new object[] { Gui.ASM300AP.Properties.MainAPResource.VMD_SEARCH_PART_0014 });

            // 感度リストボックス設定
            this.cboSensitive1.ItemsSource = ((System.ComponentModel.IListSource)dt).GetList();
            // Every sensitivity combo is bound to a list from the same DataTable, which is built
            // anew on each call, and each combo starts on the first row.
            this.cboSensitive1.DisplayMemberPath = Gui.ASM300AP.Properties.MainAPResource.VMD_SEARCH_PART_0010;
            this.cboSensitive1.SelectedIndex = 0;

            this.cboSensitive2.ItemsSource = ((System.ComponentModel.IListSource)dt).GetList();
            this.cboSensitive2.DisplayMemberPath = Gui.ASM300AP.Properties.MainAPResource.VMD_SEARCH_PART_0010;
            this.cboSensitive2.SelectedIndex = 0;

            this.cboSensitive3.ItemsSource = ((System.ComponentModel.IListSource)dt).GetList();
            this.cboSensitive3.DisplayMemberPath = Gui.ASM300AP.Properties.MainAPResource.VMD_SEARCH_PART_0010;
            this.cboSensitive3.SelectedIndex = 0;

            this.cboSensitive4.ItemsSource = ((System.ComponentModel.IListSource)dt).GetList();
            this.cboSensitive4.DisplayMemberPath = Gui.ASM300AP.Properties.MainAPResource.VMD_SEARCH_PART_0010;
            this.cboSensitive4.SelectedIndex = 0;
        }

        /// <summary>
        /// 引数のツリー情報から装置一覧を作成し、チェック可能か判断してツリーに表示する
        /// </summary>
        private void SetDeviceTreeItem()
        {
            // Returns without building anything or notifying TabView when the tree control is
            // absent.
            if (this.vmdTreeView == null)
            {
                return;
            }

            // The tree is rebuilt from empty on each call.
            this.vmdTreeView.Items.Clear();

            // 階層化ツリー形式に整理したツリー情報を取得する
            List<DBEquipmentType> argEquipmentTypes = new List<DBEquipmentType>();
            // Only CCTV equipment is requested for this tree.
            argEquipmentTypes.Add(DBEquipmentType.CCTV);

            // A flat tree is used when the registry setting turns hierarchy off or the HSMode
            // constant equals 1; either condition is enough.
            bool IsHierarchyTree = true;

            if (Gui.ASM300AP.Assistants.RegistryAssistant.Instance.IsHierarchyTree == false ||
                FW.Common.ConstantManager.Instance.GetAsInt("HSMode") == 1)
            {
                IsHierarchyTree = false;
            }

            double smallFontSize = Gui.ASM300AP.Assistants.ResourceAssistant.GetSmallFontSize();
            double middleFontSize = Gui.ASM300AP.Assistants.ResourceAssistant.GetMiddleFontSize();

            // Fills the tree items and, through the out parameter, the view-model list that
            // CheckVmdSearchCondition later walks; the helper's vmdTreeViewItem_CheckChanged is
            // handed over as the check handler.
            Gui.ASM300AP.Assistants.CheckTreeViewItemAssistant.SetDeviceTreeViewItems(
                this.vmdTreeView.Items,
                out this._bindingSouceDeviceList,
                argEquipmentTypes,
                IsHierarchyTree,
                middleFontSize,
                _vmdSearchControl.vmdTreeViewItem_CheckChanged,
                null,
                false);

            // 最上位アイテムのフォントを設定する
            foreach (System.Windows.Controls.TreeViewItem item in this.vmdTreeView.Items)
            {
                // Only the top-level items are made bold at the middle size here.
                item.FontSize = middleFontSize;
                item.FontWeight = System.Windows.FontWeights.Bold;
            }

            // SetVMDTarget both counts supported devices and reveals the matching option controls,
            // so it relies on InitializeSetting having hidden those controls beforehand.
            int vmdTargetCount = this.SetVMDTarget(this.vmdTreeView);

            if (vmdTargetCount == 0)
            {
                if (this.TabView != null) TabView(false);
            }
            else
            {
                if (this.TabView != null) TabView(true);
            }
        }

        /// <summary>
        /// VMD 対象のアイテムに表示属性をセットする
        /// </summary>
        /// <param name="sourceItems"></param>
        private int SetVMDTarget(ItemsControl sourceItems)
        {
            // Counts supported devices under sourceItems and shows the option controls they need.
            // Each direct item is either a grouping node with both IDs 0, whose children are
            // inspected, or a device or camera item, which is classified itself.
            int targetCount = 0;

            foreach (CheckTreeViewItem item in sourceItems.Items)
            {
                // An item with only one of the two IDs zero goes to the device branch below.
                if ((item.EquipmentID == 0) && (item.CameraID == 0))
                {
                    //サブネットの場合は、下位にField_ViewModelがないので個別に処理
                    if (item.Items.Count != 0)
                    {
                        foreach (CheckTreeViewItem childItems in item.Items)
                        {
                            // A child is classified only if both IDs are nonzero; a child with
                            // either ID zero is neither counted nor collapsed, though its own
                            // children are still searched below.
                            if ((childItems.EquipmentID != 0) && (childItems.CameraID != 0))
                            {
                                // The IconType setting decides support: ND400, HD600, NV200 and
                                // NX400 are counted, and anything else is collapsed in the tree.
                                String strIconType = FW.Equipments.EquipmentManager.Instance.GetInfo(childItems.EquipmentID, "IconType", null);
                                switch (strIconType)
                                {
                                    // このパーツで使用可能な機種
                                    case "ND400":
                                    case "HD600":
                                    case "NV200":
                                    case "NX400":
                                        
                                        targetCount++;
                                        // ND400 is counted but reveals no extra controls; HD600
                                        // shows sensitivity and mask interval, while NV200 and
                                        // NX400 show only mask interval.
                                        switch (strIconType)
                                        {
                                            // NX410、NV410、HD700、ND410、HD410、VDR410
                                            case "HD600":

                                                // 感度ボックスを可視化
                                                this.lblSensitive.Visibility = System.Windows.Visibility.Visible;
                                                this.cboSensitive1.Visibility = System.Windows.Visibility.Visible;
                                                this.cboSensitive2.Visibility = System.Windows.Visibility.Visible;
                                                this.cboSensitive3.Visibility = System.Windows.Visibility.Visible;
                                                this.cboSensitive4.Visibility = System.Windows.Visibility.Visible;

                                                // マスク間隔ボックスを可視化
                                                this.lblMaskInterval.Visibility = System.Windows.Visibility.Visible;
                                                this.cboMaskInterval.Visibility = System.Windows.Visibility.Visible;
                                                break;

                                            // NV200、NX400
                                            case "NV200":
                                            case "NX400":

                                                // マスク間隔ボックスを可視化
                                                this.lblMaskInterval.Visibility = System.Windows.Visibility.Visible;
                                                this.cboMaskInterval.Visibility = System.Windows.Visibility.Visible;

                                                break;
                                        }
                                        break;
                                    default:
                                        //カメラ装置でない機器は対象から除外
                                        childItems.Visibility = System.Windows.Visibility.Collapsed;
                                        break;
                                };
                            }

                            //子アイテムはアイテム自身が機器やカメラかどうかに関係なく、再帰的にチェックすることに注意
                            if (childItems.Items.Count != 0)
                            {
                                // Recursion adds the subtree's count; for example, a group holding
                                // an HD600 camera and a subgroup with one NV200 camera yields 2.
                                targetCount += this.SetVMDTarget(childItems);
                            }
                        }
                    }
                }
                else
                {
                    //実際の機器かカメラの場合
                    string strIconType = FW.Equipments.EquipmentManager.Instance.GetInfo(item.EquipmentID, "IconType", null);
                    // The same classification as for grouped children, applied to the item itself;
                    // its own children are not searched in this branch.
                    switch (strIconType)
                    {
                        // このパーツで使用可能な機種
                        case "ND400":
                        case "HD600":
                        case "NV200":
                        case "NX400":

                            targetCount++;
                            switch (strIconType)
                            {
                                // NX410、NV410、HD700、ND410、HD410、VDR410
                                case "HD600":

                                    // 感度ボックスを可視化
                                    this.lblSensitive.Visibility = System.Windows.Visibility.Visible;
                                    this.cboSensitive1.Visibility = System.Windows.Visibility.Visible;
                                    this.cboSensitive2.Visibility = System.Windows.Visibility.Visible;
                                    this.cboSensitive3.Visibility = System.Windows.Visibility.Visible;
                                    this.cboSensitive4.Visibility = System.Windows.Visibility.Visible;

                                    // マスク間隔ボックスを可視化
                                    this.lblMaskInterval.Visibility = System.Windows.Visibility.Visible;
                                    this.cboMaskInterval.Visibility = System.Windows.Visibility.Visible;
                                    break;

                                // NV200、NX400
                                case "NV200":
                                case "NX400":

                                    // マスク間隔ボックスを可視化
                                    this.lblMaskInterval.Visibility = System.Windows.Visibility.Visible;
                                    this.cboMaskInterval.Visibility = System.Windows.Visibility.Visible;

                                    break;
                            }
                            break;
                        default:
                            //カメラ装置でない機器は対象から除外
                            item.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                    };
                }
            }
            // 0 means no supported device in the searched items, and SetDeviceTreeItem turns that
            // into TabView(false).
            return targetCount;
        }

        #region Dispose
        /// <summary>
        /// リソースの開放処理を行います。
        /// </summary>
        /// <param name="disposing">
        /// <para>マネージリソース、アンマネージリソースの両方を開放する場合はtrue。</para>
        /// <para>アンマネージリソースのみを開放する場合はfalse。</para>
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // Managed cleanup runs only when called from Dispose(); searchManager is set to null
            // so that a second call skips it.
            if (disposing)
            {
                if (searchManager != null)
                {
                    searchManager.Dispose();
                    searchManager = null;
                }
            }
        }

        /// <summary>
        ///  リソースの開放処理
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Tells the runtime that no finalizer call is needed for this instance.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
