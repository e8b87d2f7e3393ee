/*
 * Provides the record-event search panel, in which the user picks a time range, event kinds and
 * target devices (by recorder, group or map) before a search runs. The constructor creates a
 * RECEventSearchControl, hands it this panel and marks that no earlier search is stored.
 * InitializeSetting rebuilds the three target trees into cached lists and shows the chosen one in
 * recEventTreeView. It then either restores the stored search through the control or fills in the
 * current time, and sets the OK button from CheckEventSearchCondition. The check handler on every
 * tree item is the control's recEventTreeViewItem_CheckChanged, so the control and this panel act
 * on the same items.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.FW.Common;


namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SearchParts
{
    /// <summary>
    /// イベント検索モジュール
    /// </summary>
    public partial class RECEventSearchPart : UserControl, IDisposable
    {
        #region 列挙体
        /// <summary>
        /// 検索対象単位
        /// </summary>
        public enum EventSearchUnit
        {
            /// <summary>
            /// レコーダ
            /// </summary>
            Recorder = 0,
            /// <summary>
            /// グループ
            /// </summary>
            Group,
            /// <summary>
            /// マップ
            /// </summary>
            Map
        }
        #endregion

        #region デリゲート
        /// <summary>
        /// 再生停止イベント
        /// </summary>
        public delegate void StopPlayEvent();
        /// <summary>
        /// タブ描画イベント
        /// </summary>
        /// <param name="run"></param>
        public delegate void TabViewEvent(bool run);
        #endregion

        #region フィールド
        /// <summary>
        /// 動的バインディングデバイスリスト
        /// </summary>
        List<CheckTreeViewItemViewModel> _bindingSouceDeviceList;
        /// <summary>
        /// 動的バインディンググループリスト
        /// </summary>
        List<CheckTreeViewItemViewModel> _bindingSouceGroupList;
        /// <summary>
        /// 動的バインディングマップリスト
        /// </summary>
        List<CheckTreeViewItemViewModel> _bindingSouceMapList;
 
        /// <summary>
        /// イベント検索条件
        /// </summary>
        private SearchCondition _eventSearchCondition;
        /// <summary>
        /// イベント検索対象一覧情報
        /// </summary>
        private SearchTargetEquipmentInfoCollection _eventSearchTargetInfoCollection;

        /// <summary>
        /// Top-level tree items, one list per search unit, rebuilt on each InitializeSetting;
        /// SetTreeViewItem puts these same instances into recEventTreeView, so an item's check
        /// state survives switching to another unit and back.
        /// </summary>
        private List<CheckTreeViewItem> _deviceItems = new List<CheckTreeViewItem>();
        private List<CheckTreeViewItem> _groupItems = new List<CheckTreeViewItem>();
        private List<CheckTreeViewItem> _mapItems = new List<CheckTreeViewItem>();
        Dictionary<int, string> _equipmentNameDictionary = new Dictionary<int, string>();
        Dictionary<int, string> _cameraNameDictionary = new Dictionary<int, string>();
        /// <summary>
        /// Starts empty; only reached through the TempSearchResultItems property in this file.
        /// </summary>
        private SearchResultCollection _tempSearchResultItems = new SearchResultCollection();
        
        /// <summary>
        /// REC検索用コントロール
        /// </summary>
        private RECEventSearchControl _recEventSearchControl;
        /// <summary>
        /// 検索結果を選択することで再生画面へ遷移する際に再生を開始する
        /// </summary>
        public SearchCommonControl.StartPlayEvent StartPlay;
        /// <summary>
        /// 検索結果を選択することで再生画面へ遷移する前に再生を止める
        /// </summary>
        public StopPlayEvent StopPlay;
        /// <summary>
        /// 検索結果を選択することで再生画面へ遷移する前に他の画像領域を止める
        /// </summary>
        public SearchCommonControl.StopElseImageAreaEvent StopElseImageArea;
        /// <summary>
        /// タブ描画イベント
        /// </summary>
        public TabViewEvent TabView;

        /// <summary>
        /// Earliest date either picker may hold; InputDateCheck resets the picker text to this
        /// bound, and SetDisplayDateTimeNow uses the same range as local values.
        /// </summary>
        private readonly DateTime MIN_DATE = new DateTime(2005, 1, 1, 0, 0, 0);
        /// <summary>
        /// Latest date either picker may hold; a displayed date past 2034-12-31 23:59:59 is reset
        /// to this date's short-date text.
        /// </summary>
        private readonly DateTime MAX_DATE = new DateTime(2034, 12, 31, 23, 59, 59);
        #endregion

        #region プロパティ
        /// <summary>
        /// デバイスアイテムリスト
        /// </summary>
        public List<CheckTreeViewItem> DeviceItems
        {
            get { return _deviceItems; }
            set { _deviceItems = value; }
        }
        /// <summary>
        /// グループアイテムリスト
        /// </summary>
        public List<CheckTreeViewItem> GroupItems
        {
            get { return _groupItems; }
            set { _groupItems = value; }
        }
        /// <summary>
        /// マップアイテムリスト
        /// </summary>
        public List<CheckTreeViewItem> MapItems
        {
            get { return _mapItems; }
            set { _mapItems = value; }
        }

        /// <summary>
        /// ネットワーク機器名前リスト
        /// </summary>
        public Dictionary<int, string> EquipmentNameDictionary
        {
            get { return _equipmentNameDictionary; }
            set { _equipmentNameDictionary = value; }
        }
        /// <summary>
        /// カメラ名前リスト
        /// </summary>
        public Dictionary<int, string> CameraNameDictionary
        {
            get { return _cameraNameDictionary; }
            set { _cameraNameDictionary = value; }
        }

        /// <summary>
        /// イベント検索条件
        /// </summary>
        public SearchCondition EventSearchCondition
        {
            get { return _eventSearchCondition; }
            set { _eventSearchCondition = value; }
        }
        /// <summary>
        /// イベント検索対象一覧
        /// </summary>
        public SearchTargetEquipmentInfoCollection EventSearchTargetInfoCollection
        {
            get { return _eventSearchTargetInfoCollection; }
            set { _eventSearchTargetInfoCollection = value; }
        }

        /// <summary>
        /// テンプいべ検索結果データ
        /// </summary>
        public SearchResultCollection TempSearchResultItems
        {
            get { return _tempSearchResultItems; }
            set { _tempSearchResultItems = value; }
        }

        /// <summary>
        /// RECイベント検索コントロール
        /// </summary>
        public RECEventSearchControl recEventSearchControl
        {
            get { return _recEventSearchControl; }
            set { _recEventSearchControl = value; }
        }

        /// <summary>
        /// Owned by this panel and released in Dispose(bool), which also sets it to null.
        /// </summary>
        public SearchManager searchManager = new SearchManager();     
        public SearchCommonControl _commonCtrl = new SearchCommonControl();

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RECEventSearchPart()
        {
            InitializeComponent();

            // The control gets this panel through Init before SearchInfo is read, so SearchInfo is
            // read only after Init has run.
            _recEventSearchControl = new RECEventSearchControl();
            _recEventSearchControl.Init(this);
            // SearchInfo is read, changed and written back as a whole. searchType None means no
            // earlier search is stored, and InitializeSetting tests it to choose between restoring
            // that search and using the current time.
            SearchCommonControl.ResearchInfomation info = _recEventSearchControl.SearchInfo;
            info.searchType = SearchCommonControl.KindOfSearch.None;
            _recEventSearchControl.SearchInfo = info;

            // Both pickers share one handler, which clamps whichever picker raised the change.
            this.StartDatePicker.SelectedDateChanged += new EventHandler<SelectionChangedEventArgs>(InputDateCheck);
            this.EndDatePicker.SelectedDateChanged += new EventHandler<SelectionChangedEventArgs>(InputDateCheck);

            // The Cancel button is disabled until other code enables it.
            this.CancelButton.IsEnabled = false;
        }

        private void InputDateCheck(object sender, SelectionChangedEventArgs arg)
        {
            // The sender is cast without a check, so this handler works only on DatePicker
            // controls. The test uses DisplayDate; for example, a date in 2001 becomes the
            // 2005-01-01 short-date text.
            DatePicker datePicker = (DatePicker)sender;
            if (datePicker.DisplayDate < MIN_DATE)
            {
                datePicker.Text = MIN_DATE.ToShortDateString();
            }
            if (datePicker.DisplayDate > MAX_DATE)
            {
                datePicker.Text = MAX_DATE.ToShortDateString();
            }
        }

        #endregion

        #region メソッド
        /// <summary>
        /// 初期化設定
        /// </summary>
        public void InitializeSetting()
        {
            // Prepares the start and end hour and minute combo boxes before any of them is given a
            // value below.
            _commonCtrl.SetMarkAtDateTime(StartHourCmbBox, EndHourCmbBox, StartTimeCmbBox, EndTimeCmbBox);

            // All three trees are built every time, whichever unit ends up shown, so each later
            // switch of unit has a ready list.
            SetDeviceTreeItem();
            SetGroupTreeItem();
            SetMapTreeItem();

            // By default the unit follows the current check state of the Recorder, Group and Map
            // controls.
            bool? RecorderFlag = this.Recorder.IsChecked;
            bool? GroupFlag = this.Group.IsChecked;
            bool? MapFlag = this.Map.IsChecked;

            SearchCommonControl.ResearchInfomation info = _recEventSearchControl.SearchInfo;
            // When an earlier search is stored, its unit replaces the controls' state, so exactly
            // one flag is true for the three enum values.
            if (info.searchType != SearchCommonControl.KindOfSearch.None)
            {
                RecorderFlag = false;
                GroupFlag = false;
                MapFlag = false;
                switch (info.eventSearchUnit)
                {
                    case EventSearchUnit.Recorder:
                        RecorderFlag = true;
                        break;
                    case EventSearchUnit.Group:
                        GroupFlag = true;
                        break;
                    case EventSearchUnit.Map:
                        MapFlag = true;
                        break;
                }
            }

            // SetTreeViewItem clears the tree before it adds items. If several flags were true,
            // the last one applied wins, so Map beats Group and Group beats Recorder.
            if (RecorderFlag == true)
            {
                SetTreeViewItem(EventSearchUnit.Recorder);
            }

            if (GroupFlag == true)
            {
                SetTreeViewItem(EventSearchUnit.Group);
            }

            if (MapFlag == true)
            {
                SetTreeViewItem(EventSearchUnit.Map);
            }

            if (info.searchType != SearchCommonControl.KindOfSearch.None)
            {
                // Puts back the stored time range in the date and time controls.
                _recEventSearchControl.SetDisplaySearchTime();

                // With stored conditions, the unit, event and text choices are restored as well.
                if (info.eventSearchCondition != null )
                {
                    _recEventSearchControl.SetDisplayEventSearchUnit();
                    _recEventSearchControl.SetDisplayEventSearchEvent();
                    _recEventSearchControl.SetDisplayEventSearchText();

                    // The IVMD panel is enabled only when CheckFindRecorderEventSearch reports a
                    // match for this model string. CheckEventSearchCondition counts the IVMD
                    // checkboxes only while this panel is enabled.
                    bool checkHD600 = _recEventSearchControl.CheckFindRecorderEventSearch(new string[] { "HD600" });
                    if (checkHD600)
                        IVMDPanel.IsEnabled = true;
                    else
                        IVMDPanel.IsEnabled = false;
                }
                else
                {
                    // A stored search without conditions still resets the text and stream choices
                    // to their first entries.
                    this.TextCmbBox.SelectedIndex = 0;
                    this.StreamCmbBox.SelectedIndex = 0;
                }
            }
            else
            {
                // With no stored search, the time range starts at the current date and time.
                SetDisplayDateTimeNow();
                this.TextCmbBox.SelectedIndex = 0;
                this.StreamCmbBox.SelectedIndex = 0;
            }

            // 検索情報とクリア
            SearchListDataGrid.Items.Clear();
            // The grid has just been cleared, so this shows "0".
            ResultCount.Text = SearchListDataGrid.Items.Count.ToString();

            // イベント検索条件チェック
            if (CheckEventSearchCondition())
            {
                // OK is enabled only when the time range, at least one event kind and at least one
                // target are valid.
                OkButton.IsEnabled = true;
            }
            else
            {
                OkButton.IsEnabled = false;
            }

            // オプションチェック
            if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Map))
            {
                // Hidden keeps the control's layout space. Disabling it as well means it can't be
                // used without the map licence option.
                Map.Visibility = Visibility.Hidden;
                Map.IsEnabled = false;
            }
            
            // デバイスツリーエラーを併合する
            MasterWindow root = (MasterWindow)System.Windows.Application.Current.MainWindow;
            // The main window is cast without a check, so this throws if it isn't a MasterWindow.
            // The error state of the devices in the current tree is merged in by that window.
            root.MergeSearchDeviceTreeError(recEventTreeView.Items);

        }

        /// <summary>
        /// 検索条件を確認
        /// </summary>
        /// <returns></returns>
        public bool CheckEventSearchCondition()
        {
            // 検索時刻
            if (this.StartDatePicker == null && this.StartHourCmbBox == null && this.StartTimeCmbBox == null && this.EndDatePicker == null && this.EndHourCmbBox == null && this.EndTimeCmbBox == null)
            {
                // Returns false only when all six time controls are null. If just some are null,
                // the next test dereferences them.
                return false;
            }
            else if (StartDatePicker.Text != "" && StartHourCmbBox.Text != "" && StartTimeCmbBox.Text != ""
                && EndDatePicker.Text != "" && EndHourCmbBox.Text != "" && EndTimeCmbBox.Text != "")
            {
                // The hour comes from the combo box's SelectedIndex, the minute from parsing its
                // text, and seconds are always 0. For example, index 9 with text "05" gives
                // 09:05:00. Non-numeric minute text makes Convert.ToInt32 throw, and a null
                // SelectedDate with non-empty picker text makes .Value throw.
                DateTime searchStartDateTime = new DateTime(StartDatePicker.SelectedDate.Value.Year, StartDatePicker.SelectedDate.Value.Month,
                    StartDatePicker.SelectedDate.Value.Day, Convert.ToInt32(StartHourCmbBox.SelectedIndex), Convert.ToInt32(StartTimeCmbBox.Text), Convert.ToInt32("0"));

                DateTime searchStopDateTime = new DateTime(EndDatePicker.SelectedDate.Value.Year, EndDatePicker.SelectedDate.Value.Month,
                    EndDatePicker.SelectedDate.Value.Day, Convert.ToInt32(EndHourCmbBox.SelectedIndex), Convert.ToInt32(EndTimeCmbBox.Text), Convert.ToInt32("0"));

                //イベント種別、イベント詳細、イベント操作のチェック判定
                if (checkBoxChgbool(this.CommandAlarmChkBox.IsChecked)
                    || checkBoxChgbool(this.EmergencyChkBox.IsChecked)
                    || checkBoxChgbool(this.ManualChkBox.IsChecked)
                    || checkBoxChgbool(this.ScheduleChkBox.IsChecked)
                    || checkBoxChgbool(this.SDMemoryBkChkBox.IsChecked)
                    || checkBoxChgbool(this.SiteAlarmChkBox.IsChecked)
                    || checkBoxChgbool(this.PinAlarmChkBox.IsChecked)
                    || checkBoxChgbool(this.VMDChkBox.IsChecked)
                    || checkBoxChgbool(this.VideoLosChkBox.IsChecked)
                    || (IVMDPanel.IsEnabled && 
                    (checkBoxChgbool(this.SiteAlarmChkBox2.IsChecked)
                    || checkBoxChgbool(this.LeftDetectionChkBox.IsChecked)
                    || checkBoxChgbool(this.DirectionDetectionChkBox.IsChecked)
                    || checkBoxChgbool(this.PrejudiceDetectionChkBox.IsChecked)
                    || checkBoxChgbool(this.MovementDetectionChkBox.IsChecked)
                    || checkBoxChgbool(this.StrandedDetectionChkBox.IsChecked)))
                )
                {

                    //検索時刻の開始と終了のチェック判定
                    if (searchStartDateTime <= searchStopDateTime)
                    {
                        //単位の種別チェック判定
                        if (checkBoxChgbool(this.Recorder.IsChecked))
                        {
                            // Only top-level items are scanned, in order, and the first valid
                            // checked target returns true.
                            foreach (CheckTreeViewItem prtv in recEventTreeView.Items)
                            {
                                if (prtv.IsChecked)
                                {
                                    // An item with a nonzero EquipmentID is a device or a camera.
                                    // An item with EquipmentID 0 is handled below as a hierarchy
                                    // node.
                                    if (prtv.EquipmentID != 0)
                                    {
                                        //最初の配下ループ
                                        if (prtv.EquipmentID != 0 && prtv.CameraID == 0)
                                        {
                                            // For a checked device (CameraID 0), at least one
                                            // direct child must be a checked camera with both IDs
                                            // nonzero. A checked recorder with no checked camera
                                            // does not count.
                                            foreach (CheckTreeViewItem ctv in prtv.Items)
                                            {
                                                //2階幅下ループ
                                                if (ctv.IsChecked && ctv.EquipmentID != 0 && ctv.CameraID != 0)
                                                {
                                                    return true;
                                                }
                                            }
                                        }
                                        else if (prtv.IsChecked && prtv.EquipmentID != 0 && prtv.CameraID != 0)
                                        {
                                            // A top-level item that is itself a camera counts as
                                            // soon as it is checked.
                                            return true;
                                        }
                                    }
                                    else
                                    {
                                        Collection<CheckTreeViewItem> checkedItems = new Collection<CheckTreeViewItem>();
                                        // Searches the checked hierarchy node down to its first
                                        // equipment items; one or more found makes the condition
                                        // valid.
                                        GetCheckedHierarchyCameraItem(prtv, ref checkedItems);
                                        if (checkedItems.Count > 0)
                                        {
                                            return true;
                                        }
                                    }
                                }

                            }
                        }
                        // This and the Map check look at the same recEventTreeView items. That
                        // tree holds whichever unit SetTreeViewItem last loaded, and any checked
                        // top-level item is enough.
                        if (checkBoxChgbool(this.Group.IsChecked))
                        {
                            foreach (CheckTreeViewItem ctv in recEventTreeView.Items)
                            {
                                if (ctv.IsChecked)
                                {
                                    return true;
                                }
                            }
                        }
                        if (checkBoxChgbool(this.Map.IsChecked))
                        {
                            foreach (CheckTreeViewItem ctv in recEventTreeView.Items)
                            {
                                if (ctv.IsChecked)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            // Reached when a time control is blank, no event kind is checked, the start is later
            // than the end, or no checked target was found.
            return false;
        }

        /// <summary>
        /// Depth-first walk that stops at unchecked nodes, so no item below an unchecked node is
        /// collected. The first checked node with a nonzero EquipmentID is added and its children
        /// are not visited.
        /// </summary>
        private void GetCheckedHierarchyCameraItem(CheckTreeViewItem prtv, ref Collection<CheckTreeViewItem> checkedItems)
        {
            if (prtv.IsChecked)
            {
                if(prtv.EquipmentID != 0)
                {
                    checkedItems.Add(prtv);
                    return;
                }

                foreach(CheckTreeViewItem childItem in prtv.Items)
                {
                    GetCheckedHierarchyCameraItem(childItem, ref checkedItems);
                }
            }
        }
        #region 時間表示
        /// <summary>
        /// 現在日時を表示
        /// </summary>
        public void SetDisplayDateTimeNow()
        {
            //今日の日付を格納--ここから--
            DateTime searchMin = new DateTime(2005, 1, 1, 0, 0, 0);
            DateTime searchMax = new DateTime(2034, 12, 31, 23, 59, 59);
            // Outside the allowed range, every control falls back to 2005-01-01 00:00, which is
            // also MIN_DATE.
            if (DateTime.Now < searchMin || DateTime.Now > searchMax)
            {
                this.StartHourCmbBox.SelectedIndex = 0;
                this.EndHourCmbBox.SelectedIndex = 0;
                this.StartTimeCmbBox.SelectedIndex = 0;
                this.EndTimeCmbBox.SelectedIndex = 0;

                var defDate = new DateTime(2005, 1, 1);
                this.StartDatePicker.Text = defDate.ToString();
                this.EndDatePicker.Text = defDate.ToString();
                this.StartDatePicker.SelectedDate = defDate;
                this.EndDatePicker.SelectedDate = defDate;

                return;
            }
            
            //設定する時間数に応じて時間反映
            _commonCtrl.SetDisplaySearchHour(this.StartHourCmbBox, DateTime.Now);
            _commonCtrl.SetDisplaySearchHour(this.EndHourCmbBox, DateTime.Now);

            // Minutes below 10 are padded to two digits to match the combo box entries. For
            // example, 7 becomes "07", while 42 stays "42".
            if (DateTime.Now.Minute < 10)
            {
                this.StartTimeCmbBox.Text = Convert.ToString("0" + DateTime.Now.Minute);
                this.EndTimeCmbBox.Text = Convert.ToString("0" + DateTime.Now.Minute);
            }
            else
            {
                this.StartTimeCmbBox.Text = Convert.ToString(DateTime.Now.Minute);
                this.EndTimeCmbBox.Text = Convert.ToString(DateTime.Now.Minute);
            }

            // Text is set before SelectedDate. Both pickers get the current date, so the range
            // starts empty, from now to now.
            this.StartDatePicker.Text = DateTime.Now.Date.ToString();
            this.EndDatePicker.Text = DateTime.Now.Date.ToString();
            this.StartDatePicker.SelectedDate = DateTime.Now;
            this.EndDatePicker.SelectedDate = DateTime.Now;
            //今日の日付を格納--ここまで--
        }

        #endregion

        #region ツリービュー

        /// <summary>
        /// デバイスツリービューのセット
        /// </summary>
        private void SetDeviceTreeItem()
        {
            _deviceItems.Clear();
            ItemsControl devCtrl = new ItemsControl();

            List<DBEquipmentType> deviceTypeList = new List<DBEquipmentType>();
            // Passes a type list whose only entry is DBEquipmentType.Invalid to the assistant.
            deviceTypeList.Add(DBEquipmentType.Invalid);

            bool isHierarchyTree = true;
            // A flat tree is used when the registry setting turns off hierarchy, or when the
            // HSMode constant equals 1.
            if (!RegistryAssistant.Instance.IsHierarchyTree || 1 == ConstantManager.Instance.GetAsInt("HSMode"))
            {
                isHierarchyTree = false;
            }

            //=============================
            //TreeView用アイテムの設定を実施
            //=============================
            double smallFont = ResourceAssistant.GetSmallFontSize();
            double MiddleFont = ResourceAssistant.GetMiddleFontSize();
            // Items are built into a temporary ItemsControl. The assistant also fills
            // _bindingSouceDeviceList through the out parameter, and each item's check change goes
            // to the search control.
            CheckTreeViewItemAssistant.SetDeviceTreeViewItems(devCtrl.Items
                , out _bindingSouceDeviceList
                , deviceTypeList
                , isHierarchyTree
                , MiddleFont
                , recEventSearchControl.recEventTreeViewItem_CheckChanged);

            // Only the top-level items get the larger bold font; their children keep what the
            // assistant set.
            foreach (TreeViewItem devItem in devCtrl.Items)
            {
                devItem.FontSize = MiddleFont;
                devItem.FontWeight = FontWeights.Bold;
            }

            // Both loops cast every item, so the assistant must supply CheckTreeViewItem objects,
            // or the cast throws.
            foreach (CheckTreeViewItem cItem in devCtrl.Items)
            {
                _deviceItems.Add(cItem);
            }
            // Clearing the temporary control frees the items from it, so they can be added to
            // recEventTreeView later. A WPF element can't be added to a second items control while
            // it still has a logical parent.
            devCtrl.Items.Clear();
        }

        /// <summary>
        /// グループツリービューのセット
        /// </summary>
        private void SetGroupTreeItem()
        {
            _groupItems.Clear();
            ItemsControl grpCtrl = new ItemsControl();

            MaxMonitorSettingModel maxMonitorModel = new MaxMonitorSettingModel();
            // The maximum monitor setting is read from the database object and passed to the group
            // tree builder.
            ASDBRemoteObjectManager.Instance.ASDB.GetMaxMonitorSetting(ref maxMonitorModel);
            int maxMonitorData = maxMonitorModel.OpeMonitorMax;

            double smallFont = ResourceAssistant.GetSmallFontSize();
            double MiddleFont = ResourceAssistant.GetMiddleFontSize();
            // The assistant gets the small font, and the top-level group items are then changed to
            // the middle font and bold below.
            CheckTreeViewItemAssistant.SetGroupTreeViewItems(grpCtrl.Items
                , out _bindingSouceGroupList
                , maxMonitorData
                , smallFont
                , recEventSearchControl.recEventTreeViewItem_CheckChanged
                , true
                , false);

            foreach (TreeViewItem grpItem in grpCtrl.Items )
            {
                grpItem.FontSize = MiddleFont;
                grpItem.FontWeight = FontWeights.Bold;
            }

            foreach (CheckTreeViewItem cItem in grpCtrl.Items)
            {
                _groupItems.Add(cItem);
            }
            // Frees the group items from the temporary control so SetTreeViewItem can add them to
            // recEventTreeView.
            grpCtrl.Items.Clear();
        }

        /// <summary>
        /// マップツリービューのセット
        /// </summary>
        private void SetMapTreeItem()
        {
            _mapItems.Clear();
            ItemsControl mapCtrl = new ItemsControl();

            double smallFont = ResourceAssistant.GetSmallFontSize();
            double MiddleFont = ResourceAssistant.GetMiddleFontSize();
            // Like the group tree, the map tree is built with the small font and the top-level
            // items are raised to the middle font afterwards.
            CheckTreeViewItemAssistant.SetMapTreeViewItems(mapCtrl.Items
                , out _bindingSouceMapList
                , smallFont
                , recEventSearchControl.recEventTreeViewItem_CheckChanged
                , true
                , null
                , true
                , false);

            foreach (TreeViewItem mapItem in mapCtrl.Items)
            {
                mapItem.FontSize = MiddleFont;
                mapItem.FontWeight = FontWeights.Bold;
            }

            foreach (CheckTreeViewItem cItem in mapCtrl.Items)
            {
                _mapItems.Add(cItem);
            }
            // Frees the map items from the temporary control so they can be shown in
            // recEventTreeView.
            mapCtrl.Items.Clear();

        }

        /// <summary>
        /// 指定された検索対象単位のツリービューを表示する
        /// </summary>
        /// <param name="type"></param>
        private void SetTreeViewItem(EventSearchUnit type)
        {
            // If the tree control doesn't exist yet, nothing changes, and the cached lists stay as
            // they are.
            if (recEventTreeView == null)
            {
                return;
            }

            // アイテムクリア
            recEventTreeView.Items.Clear();

            // The same cached instances are added again on every call, so their check states carry
            // over.
            switch (type)
            {
                case EventSearchUnit.Recorder:
                    // Deviceツリービュー
                    foreach (var item in _deviceItems)
                    {
                        recEventTreeView.Items.Add(item);
                    }
                    break;

                case EventSearchUnit.Group:
                    // Groupツリービュー
                    foreach (var item in _groupItems)
                    {
                        recEventTreeView.Items.Add(item);
                    }
                    break;

                case EventSearchUnit.Map:
                    // Mapツリービュー
                    foreach (var item in _mapItems)
                    {
                        recEventTreeView.Items.Add(item);
                    }
                    break;
                default:
                    // An unknown unit leaves the tree empty, since it was cleared above.
                    return;
            }
        }

        #endregion

        /// <summary>
        /// Nullable<bool>型の真偽判定
        /// </summary>
        /// <param name="check">判定対象</param>
        /// <returns>true：チェックが入っている状態、false：チェックが入っていない状態</returns>
        public bool checkBoxChgbool(Nullable<bool> check)
        {
            // Both null (indeterminate) and false count as unchecked; only an explicit true
            // returns true.
            if (check != true)
            {
                return false;
            }
            else
            {
                return true;
            }

        }

        #endregion

        #region IDispose の実装
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null test with the reset below makes a second Dispose call skip
                // searchManager.
                if (this.searchManager != null)
                {
                    this.searchManager.Dispose();
                    this.searchManager = null;
                }

            }
        }

        public void Dispose()
        {
            // Finalization is suppressed after the managed cleanup, as in the standard dispose
            // pattern.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
