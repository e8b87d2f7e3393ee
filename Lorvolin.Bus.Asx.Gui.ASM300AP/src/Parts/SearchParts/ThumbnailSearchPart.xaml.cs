/*
 * Builds and drives an archive thumbnail search panel as a WPF Grid. The panel offers interval and
 * stream choices, a date and time clamped to a fixed window, and a device tree in which only
 * cameras whose equipment icon type is "NX400" stay visible. InitializeSetting is the reset entry
 * point: it clears video, refills the controls, rebuilds the tree, counts checked cameras to
 * enable the search button, and restores a previous search's time and camera checks when one is
 * recorded. Video clearing, resizing, tree check changes and restoring conditions are delegated to
 * a ThumbnailSearchControl, which the constructor creates and hands this part. A separator click
 * animates the menu column open or closed.
 */
using Lorvolin.Bus.Asx.Gui.ASM300AP.Animations;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Setting;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SearchParts
{
    public partial class ThumbnailSearchPart : Grid
    {
        #region Delegate
        /// <summary>
        /// WMPlayerのデータクリア
        /// </summary>
        public delegate void ClearOperationMonitorImageAreaEvent();
        public ClearOperationMonitorImageAreaEvent ClearOperationMonitorImageArea;

        /// <summary>
        /// WMPlayerの停止(InactiveCondition.ChangedHandle用に作成)
        /// </summary>
        public delegate void StopPlayEvent();
        public StopPlayEvent StopPlay;

        /// <summary>
        /// 再生開始ホスト
        /// </summary>
        public SearchCommonControl.StartPlayEvent StartPlay;

        /// <summary>
        /// 他種モード用画像エリアの停止
        /// </summary>
        public SearchCommonControl.StopElseImageAreaEvent StopElseImageArea;

        /// <summary>
        /// タブ表示非表示再調整を行うイベント
        /// </summary>
        public delegate void TabViewEvent(bool run);
        /// <summary>
        /// SetDeviceTree invokes this with false when no "NX400" item was counted and true
        /// otherwise. It is called with a null-conditional invoke, so leaving it unassigned is
        /// harmless, but the notice is then lost.
        /// </summary>
        public TabViewEvent TabView;
        #endregion

        #region SearchCondition

        /// <summary>
        /// サムネイル一覧の行数
        /// </summary>
        public const int THUMBNAILLIST_ROW = 4;

        /// <summary>
        /// サムネイル一覧の列数
        /// </summary>
        public const int THUMBNAILLIST_COL = 4;

        /// <summary>
        /// 機器ツリーのバインディングソース
        /// </summary>
        private List<CheckTreeViewItemViewModel> _bindingSouceList;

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
        /// <summary>
        /// Both name dictionaries start empty rather than null, so readers get an empty map until a
        /// caller assigns a different one.
        /// </summary>
        private Dictionary<int, string> _equipmentNameDictionary = new Dictionary<int, string>();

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
        private Dictionary<int, string> _cameraNameDictionary = new Dictionary<int, string>();
        /// <summary>
        /// Shared helper used here to fill the hour and minute combo boxes and to select the
        /// current hour.
        /// </summary>
        public SearchCommonControl _commonCtrl = new SearchCommonControl();

        /// <summary>
        /// サムネイル検索条件
        /// </summary>
        Logic.Equipments.SearchCondition _thumbnailSearchCondition;
        public Logic.Equipments.SearchCondition ThumbnailSearchCondition
        {
            get { return _thumbnailSearchCondition; }
            set { _thumbnailSearchCondition = value; }
        }

        /// <summary>
        /// サムネイル検索対象機器群
        /// </summary>
        SearchTargetEquipmentInfoCollection _thumbnailSearchTargetCollection;
        public SearchTargetEquipmentInfoCollection ThumbnailSearchTargetCollection
        {
            get { return _thumbnailSearchTargetCollection; }
            set { _thumbnailSearchTargetCollection = value; }
        }

        /// <summary>
        /// These bounds are used for the calendar's display range and for the clamp in
        /// InputDateCheck. SetDisplayDateTimeNow repeats the same values in locals, so changing the
        /// window means editing both places.
        /// </summary>
        private readonly DateTime MIN_DATE = new DateTime(2005, 1, 1, 0, 0, 0);
        private readonly DateTime MAX_DATE = new DateTime(2034, 12, 31, 23, 59, 59);

        /// <summary>
        /// サムネイル画面操作クラス
        /// </summary>
        ThumbnailSearchControl _thumbnailSearchControl;
        public ThumbnailSearchControl thumbnailSearchControl
        {
            get { return _thumbnailSearchControl; }
            set { _thumbnailSearchControl = value; }
        }

        #endregion

        #region Constructor & Destructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ThumbnailSearchPart()
        {
            // InitializeComponent must come first so the named XAML elements exist before the part
            // is passed to Init.
            this.InitializeComponent();

            //コントロールクラスを設定する。
            _thumbnailSearchControl = new ThumbnailSearchControl();
            _thumbnailSearchControl.Init(this);

            //日付の最大、最小値チェックイベント
            SearchDatePicer.SelectedDateChanged += InputDateCheck; 
        }

        /// <summary>
        /// 日付の最大、最小値チェックメソッド
        /// </summary>
        /// <param name="sender">カレンダオブジェクト</param>
        /// <param name="arg">イベント情報</param>
        private void InputDateCheck(object sender,SelectionChangedEventArgs arg)
        {
            // The check compares the picker's DisplayDate, not its SelectedDate, against the
            // bounds. An out-of-range value is replaced by writing the bound's short-date string
            // into Text. For example, a DisplayDate in 2040 exceeds MAX_DATE, so Text becomes
            // 2034/12/31 in the current culture's short format.
            var temp = (DatePicker)sender;
            //最小値より小さければ最小値を設定
            if(temp.DisplayDate < MIN_DATE)
            {
                SearchDatePicer.Text = MIN_DATE.ToShortDateString();
            }
            //最大値より大きければ最大値を設定
            if(temp.DisplayDate > MAX_DATE)
            {
                SearchDatePicer.Text = MAX_DATE.ToShortDateString();
            }
        }
        #endregion



        /// <summary>
        /// 初期化
        /// </summary>
        public void InitializeSetting()
        {

            //画面クリア
            ClearActiveX();

            //リサーチ情報を取得する
            SearchCommonControl.ResearchInfomation researchInfo = _thumbnailSearchControl.SearchInfo;

            //コンボボックスの選択肢を設定
            SettingComboBoxResource();

            //時刻コンボボックスの設定
            _commonCtrl.SetMarkAtDateTime(this.SearchHourCmbBox, null, this.SearchTimeCmbBox, null);


            //カレンダに設定可能日時設定
            this.SearchDatePicer.DisplayDateStart = MIN_DATE;
            // Limits which months the calendar popup can show to the MIN_DATE..MAX_DATE window.
            this.SearchDatePicer.DisplayDateEnd = MAX_DATE;

            //デフォルトの日時(「現在」の日時)を設定
            SetDisplayDateTimeNow();

            //一覧の表示形式を設定する
            this.ThumbnailList.RowCount = THUMBNAILLIST_ROW;
            this.ThumbnailList.ColumnCount = THUMBNAILLIST_COL;
            // Starts at zero cameras; the list grid is also emptied further down, so no stale
            // thumbnails survive a reset.
            this.ThumbnailList.CameraCount = 0;

            //機器ツリーの設定
            SetDeviceTree();

            //対象カメラ数を取得
            int cameraCnt = CheckThumbnailCamera();

            //対象カメラ数の設定
            this.CameraCount.Text = cameraCnt.ToString();

            //サムネイル一覧の表示を初期化
            this.ThumbnailList.ThumbanilListGrid.Children.Clear();
            // Removing the children together with the row and column definitions leaves the grid
            // completely empty rather than showing blank cells.
            this.ThumbnailList.ThumbanilListGrid.RowDefinitions.Clear();
            this.ThumbnailList.ThumbanilListGrid.ColumnDefinitions.Clear();

            //検索ボタンの状態を設定する
            //条件がそろっている場合
            if (CheckThumSearchCondition())
            {
                // At this point the date and time were just filled by SetDisplayDateTimeNow and
                // CameraCount was just written. In practice the button's state therefore depends
                // mainly on whether any camera in the rebuilt tree is checked.
                this.SearchButton.IsEnabled = true;
            }
            //条件がそろっていない場合
            else
            {
                this.SearchButton.IsEnabled = false;
            }

            //その他のボタンを設定する
            this.ThumbnailList.PrevButton.IsEnabled = false;
            // Paging and camera navigation start disabled after each reset, matching the emptied
            // list grid.
            this.ThumbnailList.NextButton.IsEnabled = false;
            this.PrevCameraButton.IsEnabled = false;
            this.NextCameraButton.IsEnabled = false;

            //直前の映像一覧画面がアーカイブサムネイル検索の場合、検索条件を引き継ぐ
            if (researchInfo.searchType != SearchCommonControl.KindOfSearch.None)
            {
                //検索実行時の実行条件を履歴から取得して、共通の検索条件欄を作成する
                this._thumbnailSearchControl.SetDisplaySearchTime();

                // Search time is restored whenever a previous search type is recorded. Camera
                // checks are restored only when that record also holds a thumbnail condition,
                // because the tree restore needs one.
                if (researchInfo.thumbnailSearchCondition != null)
                {
                    //検索対象カメラのみチェックをつける
                    this._thumbnailSearchControl.SetDisplayThumbnailSearchEquipmentTree();
                }
            }

            //ツリー設定処理終了後、サーバー切断/アクセスエラーの表示取りまとめ
            ((MasterWindow)Application.Current.MainWindow).MergeSearchDeviceTreeError(this.DeviceTreeView.Items);
        }



        /// <summary>
        /// 検索条件が使用可能かチェック
        /// </summary>
        /// <returns>検索条件が使用可能</returns>
        public bool CheckThumSearchCondition()
        {
            //検索条件に不正が無いことを確認する
            if (Int32.Parse(this.CameraCount.Text) > 0 && this.SearchDatePicer.Text != "" && this.SearchHourCmbBox.Text != "" && this.SearchTimeCmbBox.Text != "")
            {
            	// Int32.Parse throws if CameraCount.Text is not an integer. InitializeSetting
            	// always writes cameraCnt.ToString() there before calling this, but other callers
            	// must keep that true.
            	return true;
            }else{
				return false;
			}
        }



        /// <summary>
        /// 日付の表示を現在にする
        /// </summary>
        public void SetDisplayDateTimeNow()
        {
            //DateTime存在チェック用
            DateTime min = new DateTime(2005, 1, 1, 0, 0, 0);
            // Same window as MIN_DATE and MAX_DATE, held in locals here.
            DateTime max = new DateTime(2034, 12, 31, 23, 59, 59);
            //システム時間取得
            DateTime now = DateTime.Now;
            //システム時間の範囲チェック
            if(now < min || now > max)
            {
                //2005/01/01 00:00で初期化する
                DateTime defaultDateTime = new DateTime(2005,1,1,0,0,0);
                // If the system clock is outside the window, the date falls back to 2005-01-01 and
                // both time combos select their first entry.
                this.SearchDatePicer.Text = defaultDateTime.ToShortDateString();
                this.SearchHourCmbBox.SelectedIndex = (0);
                this.SearchTimeCmbBox.SelectedIndex = (0);
                this.SearchDatePicer.SelectedDate = defaultDateTime;
            }
            else
            {
                // The hour comes from the shared helper, and the minute is written as two digits.
                // For example, minute 7 becomes "07" and minute 42 stays "42".
                _commonCtrl.SetDisplaySearchHour(this.SearchHourCmbBox, DateTime.Now);
                if (DateTime.Now.Minute < 10)
                {
                    this.SearchTimeCmbBox.Text = Convert.ToString("0" + DateTime.Now.Minute);
                }
                else
                {
                    this.SearchTimeCmbBox.Text = Convert.ToString(DateTime.Now.Minute);
                }

                // Setting Text and then SelectedDate both change the selection, so InputDateCheck
                // runs against the new date.
                this.SearchDatePicer.Text = DateTime.Now.ToShortDateString();
                this.SearchDatePicer.SelectedDate = DateTime.Now;
            }
        }

        /// <summary>
        /// コンボボックスの選択肢を設定
        /// </summary>
        private void SettingComboBoxResource()
        {
            //----抽出間隔初期値設定----
            DataTable intervalTimeTable = new DataTable("IntervalTimeTable");
            // Each table has a string display column and an int value column, both named by
            // resource strings. DisplayMemberPath and SelectedValuePath below use the same
            // resource keys, so the column names and the paths always match.
            intervalTimeTable.Columns.Add(Properties.MainAPResource.THUMBNAIL_SEARCH_PART_0001, typeof(string));
            intervalTimeTable.Columns.Add(Properties.MainAPResource.THUMBNAIL_SEARCH_PART_0002, typeof(int));
            // Interval rows pair localized labels with the integer values 1, 5, 10, 15, 30 and 60.
            intervalTimeTable.Rows.Add(new object[] { Properties.MainAPResource.THUMBNAIL_SEARCH_PART_0003, 1 });
            intervalTimeTable.Rows.Add(new object[] { Properties.MainAPResource.THUMBNAIL_SEARCH_PART_0004, 5 });
            intervalTimeTable.Rows.Add(new object[] { Properties.MainAPResource.THUMBNAIL_SEARCH_PART_0005, 10 });
            intervalTimeTable.Rows.Add(new object[] { Properties.MainAPResource.THUMBNAIL_SEARCH_PART_0006, 15 });
            intervalTimeTable.Rows.Add(new object[] { Properties.MainAPResource.THUMBNAIL_SEARCH_PART_0007, 30 });
            intervalTimeTable.Rows.Add(new object[] { Properties.MainAPResource.THUMBNAIL_SEARCH_PART_0008, 60 });

            this.IntervalList.ItemsSource = intervalTimeTable.AsDataView();
            this.IntervalList.DisplayMemberPath = Properties.MainAPResource.THUMBNAIL_SEARCH_PART_0001;
            this.IntervalList.SelectedValuePath = Properties.MainAPResource.THUMBNAIL_SEARCH_PART_0002;
            // The default selection must equal one of the row values above; an unmatched value
            // would leave nothing selected.
            this.IntervalList.SelectedValue = 60;

            //ストリーム初期値設定
            DataTable streamModeTable = new DataTable("StreamModeTable");
            streamModeTable.Columns.Add(Properties.MainAPResource.THUMBNAIL_SEARCH_PART_0001, typeof(string));
            streamModeTable.Columns.Add(Properties.MainAPResource.THUMBNAIL_SEARCH_PART_0002, typeof(int));
            // Stream rows carry the values 2 and 3, and the default selection below is 2.
            streamModeTable.Rows.Add(new object[] { Properties.MainAPResource.THUMBNAIL_SEARCH_PART_0009, 2 });
            streamModeTable.Rows.Add(new object[] { Properties.MainAPResource.THUMBNAIL_SEARCH_PART_0010, 3 });

            this.StreamList.ItemsSource = streamModeTable.AsDataView();
            this.StreamList.DisplayMemberPath = Properties.MainAPResource.THUMBNAIL_SEARCH_PART_0001;
            this.StreamList.SelectedValuePath = Properties.MainAPResource.THUMBNAIL_SEARCH_PART_0002;
            this.StreamList.SelectedValue = 2;
        }


        /// <summary>
        /// 機器ツリーの作成
        /// </summary>
        private void SetDeviceTree()
        {
            // 機器ツリースタック
            this.DeviceTreeView.Items.Clear();
            // The tree is built for the single AllEquipment type.
            List<DBEquipmentType> deviceTypeList = new List<DBEquipmentType>();
            // 全機器
            deviceTypeList.Add(DBEquipmentType.AllEquipment);

            //階層設定の取得
            bool isHierarchyTree = true;
            // A hierarchy tree is used only when the registry flag is true and the constant
            // "HSMode" is not 1. Either condition alone forces a flat tree.
            if (RegistryAssistant.Instance.IsHierarchyTree == false){
				isHierarchyTree = false;
			}
            if (ConstantManager.Instance.GetAsInt("HSMode") == 1) {
                isHierarchyTree = false;
            }

            //フォントサイズの取得
            double fontSize = ResourceAssistant.GetSmallFontSize();
            // Deeper items get the small font through the helper call below, and top-level items
            // are raised to the middle size in bold afterwards. Check changes in the tree are
            // routed to the search control's CheckTreeViewItem_CheckChanged handler.
            double camFontSize = ResourceAssistant.GetMiddleFontSize();

            // 機器ツリーの設定
            CheckTreeViewItemAssistant.SetDeviceTreeViewItems(this.DeviceTreeView.Items, out _bindingSouceList, deviceTypeList, isHierarchyTree, fontSize, new RoutedEventHandler(this._thumbnailSearchControl.CheckTreeViewItem_CheckChanged));

            //カメラの文字サイズを引き上げる
            foreach (TreeViewItem item in DeviceTreeView.Items)
            {
                item.FontSize = camFontSize;
                item.FontWeight = FontWeights.Bold;
            }

            //表示するカメラがNX400かそれ以外かの判別
            int count = 0;
            // The foreach casts each top-level item to CheckTreeViewItem, so any other item type
            // would throw. Items with both IDs zero are grouping nodes and are searched
            // recursively. Any other top-level item counts as one when its equipment icon type is
            // "NX400" and is collapsed otherwise.
            foreach (CheckTreeViewItem trv in this.DeviceTreeView.Items)
            {
                //上位が0の場合
                if (trv.EquipmentID == 0 && trv.CameraID == 0)
                {
                    //下位アイテムが0以外の場合に処理を入る
                    if (trv.Items.Count != 0)
                    {
                        count += InvisibleNonTarget(trv);
                    }
                }
                else
                {
                    if (EquipmentManager.Instance.GetInfo(trv.EquipmentID, "IconType") == "NX400")
                    {
                        //カウントを加算
                        count++;
                    }
                    else
                    {
                        trv.Visibility = Visibility.Collapsed;
                    }
                }
            }

            // Example: if every camera is collapsed, count stays 0 and the host is told to hide
            // the tab through TabView(false).
            if (count == 0)
            {
                //対象カメラが無いことを通知する
                TabView?.Invoke(false);
            }
            else
            {
                //対象カメラが有ることを通知する
                TabView?.Invoke(true);
            }
        }

        /// <summary>
        /// ツリー構造の下位アイテムを再帰的に探索して
        /// NX400でない、カメラをツリーから非表示にする
        /// </summary>
        /// <param name="prtv">親アイテム</param>
        /// <returns>対象カメラ数</returns>
        private int InvisibleNonTarget(CheckTreeViewItem prtv)
        {
            // Only children with both IDs non-zero are treated as cameras, to be counted or
            // collapsed. Children with both IDs zero and at least one child are recursed into. A
            // child with only one ID set is neither counted, hidden nor descended into. Example: a
            // group holding an NX400 camera, a camera of another type, and a subgroup with one
            // NX400 camera returns 2 and collapses the other camera.
            int rtn = 0;
            foreach(CheckTreeViewItem trv in prtv.Items)
            {
                if(trv.EquipmentID != 0 && trv.CameraID != 0)
                {
                    if (EquipmentManager.Instance.GetInfo(trv.EquipmentID, "IconType") == "NX400")
                    {
                        //カウントを加算
                        rtn++;
                    }
                    else
                    {
                        trv.Visibility = Visibility.Collapsed;
                    }
                }
                else
                {
                    // A grouping node with no children is skipped, since it holds nothing to
                    // count.
                    if(trv.EquipmentID == 0 && trv.CameraID == 0 && trv.Items.Count != 0)
                    {
                        rtn += InvisibleNonTarget(trv);
                    }
                }
            }
            return rtn;
        }

        /// <summary>
        /// チェックがついているカメラのカウント
        /// </summary>
        /// <returns>カウント</returns>
        public int CheckThumbnailCamera()
        {
            //カウント用
            int cameraCnt = 0;
            // Checked top-level items with a non-zero EquipmentID have their direct children
            // counted; top-level grouping nodes with both IDs zero are searched recursively for
            // checked cameras.
            foreach (CheckTreeViewItem items in this.DeviceTreeView.Items)
            {
                //チェックがついている、かつEquipmentIDが0以外のときに行う
                if (items.IsChecked && items.EquipmentID != 0)
                {
                    //チェックされている機器に対して、カメラ分処理を行う
                    foreach (CheckTreeViewItem camItems in items.Items)
                    {
                        //選択状態かチェック
                        if (camItems.IsChecked == true)
                        {
                            // Direct children of a checked equipment item are counted by IsChecked
                            // alone; their Visibility is not consulted.
                            cameraCnt++;
                        }
                    }
                }
                else if (items.EquipmentID == 0 && items.CameraID == 0)
                {
                    // A top-level item that has exactly one of its two IDs set, or an unchecked
                    // equipment item, adds nothing to the count.
                    cameraCnt += CountCheckedCamera(items);
                }
            }
            return cameraCnt;
        }

        /// <summary>
        /// 下位アイテムのチェックされたカメラを再帰的に数える
        /// </summary>
        /// <param name="parent">親アイテム</param>
        /// <returns>カウント</returns>
        private int CountCheckedCamera(CheckTreeViewItem parent)
        {
            // Unlike InvisibleNonTarget, this method recurses into any non-camera child that has
            // items, not only those with both IDs zero. Example: a group containing a checked
            // camera and a subgroup with two checked cameras gives 1 + 2 = 3.
            int cnt = 0;
            foreach (CheckTreeViewItem child in parent.Items)
            {
                if (child.EquipmentID != 0 && child.CameraID != 0)
                {
                    if (child.IsChecked == true)
                    {
                        cnt++;
                    }
                }
                else if (child.Items.Count != 0)
                {
                    cnt += CountCheckedCamera(child);
                }
            }
            return cnt;
        }

        /// <summary>
        /// 映像受信停止
        /// </summary>                
        public void ClearActiveX()
        {
            // Called first in InitializeSetting, so any video from a previous search is cleared
            // before the controls are refilled.
            _thumbnailSearchControl.ClearVideoImageData();
        }

        private void ThumbnailList_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Resize handling is delegated to the control, which owns the list's layout logic.
            this._thumbnailSearchControl.ThumbnailList_SizeChanged();
        }

        /// <summary>
        /// The menu is assumed open when the part loads, so the first separator click closes it.
        /// </summary>
        private bool _isMenuOpen = true;
        private EasingFunctionBase _easeClose = new CubicEase() { EasingMode = EasingMode.EaseInOut };
        private EasingFunctionBase _easeOpen = new CubicEase() { EasingMode = EasingMode.EaseInOut };
        /// <summary>
        /// Both open and close animations run for 300 ms with the same cubic ease-in-out.
        /// </summary>
        private Duration _duration = new Duration(new TimeSpan(0, 0, 0, 0, 300));
        private GridLength _fromMenuWidth;
        /// <summary>
        /// The target width is kept in a field so MenuAnimation_Completed can fix the column at its
        /// final value.
        /// </summary>
        private GridLength _toMenuWidth;

        private void MenuSepalator_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            //Animation開始
            GridLengthAnimation mena = new GridLengthAnimation();
            GridLengthAnimation stba = new GridLengthAnimation();

            //----メニューパネル制御アニメーション生成----
            if (this._isMenuOpen == true)
            {
                //メニューを閉じる
                this._isMenuOpen = false;
                // Closing animates from the current Width, which may be a non-pixel GridLength,
                // down to 0 pixels.
                this._fromMenuWidth = this.MenuPanel.Width;
                this._toMenuWidth = new GridLength(0);
                mena.EasingFunction = this._easeClose;

                //Tooltip設定
                this.MenuSepalator.ToolTip = Properties.Resources.OPERATION_CONTENT_MAXIMIZE;
            }
            else
            {
                //メニューを開く
                this._isMenuOpen = true;
                // Opening starts from ActualWidth, because the local Width is 0 after closing. It
                // ends at MaxWidth in pixels.
                this._fromMenuWidth = new GridLength(this.MenuPanel.ActualWidth);
                this._toMenuWidth = new GridLength(this.MenuPanel.MaxWidth);
                mena.EasingFunction = this._easeOpen;

                //Tooltip設定
                this.MenuSepalator.ToolTip = Properties.Resources.OPERATION_CONTENT_MINIMIZE;
            }
            //重複してクリック出来ないようにする
            this.MenuSepalator.IsHitTestVisible = false; 


            // The separator's hit testing was just turned off, so a second click cannot start a
            // competing animation. MenuAnimation_Completed turns it back on.
            mena.Completed += new EventHandler(this.MenuAnimation_Completed);
            mena.Duration = this._duration;
            // HoldEnd keeps the final width on screen until the completion handler replaces the
            // animation with a local value.
            mena.FillBehavior = FillBehavior.HoldEnd;
            mena.From = this._fromMenuWidth;
            mena.To = this._toMenuWidth;


            //----生成したMenuPanelアニメーションの適用----
            this.MenuPanel.BeginAnimation(ColumnDefinition.WidthProperty, mena);
        }

        private void MenuAnimation_Completed(object sender, EventArgs e)
        {
            // Removing the animation with null is required before assigning Width; otherwise the
            // held animated value would keep overriding the local value.
            this.MenuPanel.BeginAnimation(ColumnDefinition.WidthProperty, null);

            this.MenuPanel.Width = this._toMenuWidth;
            // Updates the separator's arrow to match the new open or closed state.
            this.MenuSepalator.ChangeAllow(this._isMenuOpen);

            // Clicks are accepted again only after the column has settled at its target width.
            this.MenuSepalator.IsHitTestVisible = true;
        }
    }
}
