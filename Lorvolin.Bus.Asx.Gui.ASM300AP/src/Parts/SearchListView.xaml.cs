/*
 * List view for search results that re-sorts its rows when a column header is clicked and offers a
 * context menu for each row. A header click toggles or resets the sort direction, rebuilds
 * ItemsSource as a newly sorted collection, and animates that header's direction indicator while
 * hiding the one on the header sorted before. A right click builds a menu listing every group,
 * fetched from the remote ASDB, that contains the selected row's camera, plus a download entry.
 * Item presses, download clicks and group choices are each queued on the dispatcher and then
 * raised as bubbling routed events for the hosting view to handle.
 */
using MaterialDesignThemes.Wpf;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
  /// <summary>
  /// SearchListView.xaml の相互作用ロジック
  /// </summary>
  public partial class SearchListView : ListView
  {
    #region イベント定義

    public static readonly RoutedEvent ItemMouseDownEvent = EventManager.RegisterRoutedEvent(
        "ItemMouseDown", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SearchListView));

    public event RoutedEventHandler ItemMouseDown
    {
      add { AddHandler(ItemMouseDownEvent, value); }
      remove { RemoveHandler(ItemMouseDownEvent, value); }
    }

    public static readonly RoutedEvent DownloadClickEvent = EventManager.RegisterRoutedEvent(
        "DownloadClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SearchListView));

    public event RoutedEventHandler DownloadClick
    {
      add { AddHandler(DownloadClickEvent, value); }
      remove { RemoveHandler(DownloadClickEvent, value); }
    }

    /// <summary>
    /// Unlike the other two events, this one is raised with the chosen CameraGroupModel as its
    /// source. Handlers therefore read the group from e.Source rather than from the list.
    /// </summary>
    public static readonly RoutedEvent GroupPlayClickEvent = EventManager.RegisterRoutedEvent(
        "GroupPlayClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(SearchListView));

    public event RoutedEventHandler GroupPlayClick
    {
      add { AddHandler(GroupPlayClickEvent, value); }
      remove { RemoveHandler(GroupPlayClickEvent, value); }
    }

    #endregion

    #region プロパティ

    /// <summary>
    /// Sort state kept across header clicks: the header sorted last, its direction indicator, and
    /// the direction now in force.
    /// </summary>
    private GridViewColumnHeader _lastHeaderClicked = null;
    private ListSortDirectionIndicator _prevSorter = null;

    private bool _isAscending = false;

    #endregion

    #region コンストラクタ

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public SearchListView()
    {
      InitializeComponent();
    }

    #endregion

    #region メソッド

    protected virtual void OnItemMouseDown()
    {
      RoutedEventArgs args = new RoutedEventArgs(ItemMouseDownEvent, this);
      RaiseEvent(args);
    }

    protected virtual void OnDownloadClick()
    {
      RoutedEventArgs args = new RoutedEventArgs(DownloadClickEvent, this);
      RaiseEvent(args);
    }

    /// <summary>
    /// Matches the clicked menu item's header text against every group name in a freshly fetched
    /// group list. If several groups share the name, the last one wins; if none match, nothing is
    /// raised.
    /// </summary>
    protected virtual void OnGroupPlayClick(object sender)
    {
      MenuItem child = sender as MenuItem;

      CameraGroupModel changedGroupInfo = null;
      var item = this.SelectedItem as SearchListViewItemViewModel;

      // 全グループ取得
      Collection<CameraGroupModel> groupInfo = null;
      ASDBRemoteObjectManager.Instance.ASDB.GetGroupList(ref groupInfo);
      foreach (CameraGroupModel info in groupInfo)
      {
        if ((child.Header as string) == info.GroupName)
        {
          changedGroupInfo = info;
        }
      }

      if (changedGroupInfo != null)
      {
        RoutedEventArgs args = new RoutedEventArgs(GroupPlayClickEvent, changedGroupInfo);
        RaiseEvent(args);
      }
    }

    private void Header_Click(object sender, RoutedEventArgs e)
    {
      GridViewColumnHeader clickedHeader = e.OriginalSource as GridViewColumnHeader;

      if (clickedHeader == null)
      {
        return;
      }

      // A repeat click on the same header flips the direction, while a different header always
      // starts descending. For example, clicking date, date, then camera gives descending,
      // ascending, then descending.
      if (clickedHeader == _lastHeaderClicked)
      {
        _isAscending = !_isAscending;
      }
      else
      {
        _isAscending = false;
      }

      if (clickedHeader.Tag != null)
      {
        // Tag holds a column number from 0 to 4 matching the switch in Sort. Any other number
        // leaves the rows in their current order, and a non-numeric tag makes int.Parse throw.
        int columnNum = int.Parse(clickedHeader.Tag.ToString());

        ObservableCollection<SearchListViewItemViewModel> sourceData =
          this.ItemsSource as ObservableCollection<SearchListViewItemViewModel>;

        // Sorting happens only when ItemsSource is an ObservableCollection of row view models.
        // Sort then assigns a collection of the same type, so later clicks still sort. Otherwise,
        // the last-clicked header is left unchanged.
        if (sourceData != null)
        {
          Sort(sourceData, columnNum, _isAscending);

          SortDirection(clickedHeader);

          _lastHeaderClicked = clickedHeader;
        }
      }
    }

    private void Item_MouseDown(object sender, RoutedEventArgs e)
    {
      // Queued, so the routed event is raised only after the current mouse event has finished
      // processing.
      this.Dispatcher.BeginInvoke(new Action(() =>
      {
        OnItemMouseDown();
      }));
    }

    /// <summary>
    /// Rebuilds the context menu on every right click and attaches it to the clicked ListViewItem.
    /// The camera lookup uses SelectedItem, not the data behind sender.
    /// </summary>
    private void Item_RightClick(object sender, RoutedEventArgs e)
    {
      ContextMenu contextMenu = new ContextMenu();
      MenuItem parentMenuItem = new MenuItem();
      MenuItem subMenuItem = new MenuItem();
      MenuItem subMenuItem2 = new MenuItem();

      // サブメニュー＿登録レコードビューシート
      subMenuItem.Header = Properties.Resources.SEARCH_LIST_VIEW_001;
      subMenuItem2.Header = Properties.Resources.SEARCH_LIST_VIEW_002;
      subMenuItem2.Click += new RoutedEventHandler(Download_Click);

      SearchListViewItemViewModel item = SelectedItem as SearchListViewItemViewModel;

      // グループリスト取得
      Collection<CameraGroupModel> groupInfo = null;
      ASDBRemoteObjectManager.Instance.ASDB.GetGroupList(ref groupInfo);

      if (groupInfo != null)
      {
        foreach (CameraGroupModel info in groupInfo)
        {
          // One child menu item is added per matching camera entry, so a group that lists the
          // camera twice appears twice.
          foreach (CameraGroupDataModel cameraData in info.CameraGroupData)
          {
            if (item.CameraID == cameraData.CameraId)
            {
              // サブメニューアイコン＿登録レコードビューシート
              var childMenuItem = new MenuItem();
              childMenuItem.Tag = ResourceAssistant.GetGroupIcon(info.ScreenCount);
              childMenuItem.Header = info.GroupName;
              childMenuItem.Style = ResourceAssistant.GetResources("IconMenuItemStyle") as Style;
              childMenuItem.Click += new RoutedEventHandler(GroupPlay_Click);
              subMenuItem.Items.Add(childMenuItem);
            }
          }
        }
      }

      // Also reached when the group list comes back null. In both cases a disabled placeholder
      // keeps the submenu from being empty.
      if (subMenuItem.Items.Count == 0)
      {
        // カメラが参加しているグループがない場合
        parentMenuItem.Header = Properties.Resources.SEARCH_LIST_VIEW_003;
        parentMenuItem.IsEnabled = false;
        subMenuItem.Items.Add(parentMenuItem);
      }

      // コンテキストメニュー＿登録レコードビューシート
      contextMenu.Items.Add(subMenuItem);
      contextMenu.Items.Add(subMenuItem2);

      ((ListViewItem)sender).ContextMenu = contextMenu;
    }

    /// <summary>
    /// Deferred like the other event raisers; the menu item is passed through so OnGroupPlayClick
    /// can read its header.
    /// </summary>
    private void GroupPlay_Click(object sender, EventArgs e)
    {
      this.Dispatcher.BeginInvoke(new Action(() =>
      {
        OnGroupPlayClick(sender);
      }));
    }

    private void Download_Click(object sender, EventArgs e)
    {
      this.Dispatcher.BeginInvoke(new Action(() =>
      {
        OnDownloadClick();
      }));
    }

    /// <summary>
    /// Insertion sort into a new collection: each item is placed before the first already-placed
    /// item it strictly precedes, or else at the end, so equal keys keep their original order.
    /// Ascending dates 3,1,2 give [3], then [1,3]; then 2 passes 1, stops at 3 and lands at index
    /// 1, giving [1,2,3]. Run time grows with the square of the row count.
    /// </summary>
    private void Sort(ObservableCollection<SearchListViewItemViewModel> source, int columnNum, bool isAscending)
    {
      ObservableCollection<SearchListViewItemViewModel> tmpSource = new ObservableCollection<SearchListViewItemViewModel>();
      foreach (SearchListViewItemViewModel item in source)
      {
        int counter = 0;
        foreach (SearchListViewItemViewModel tmpItem in tmpSource)
        {
          if (isAscending)
          {
            // 昇順
            bool isInsert = false;

            switch (columnNum)
            {
              case 0:
                // 日付
                if (item.DateTime < (tmpItem.DateTime))
                {
                  isInsert = true;
                }
                break;
              case 1:
                // レコーダー名
                if (item.RecorderName.CompareTo(tmpItem.RecorderName) < 0)
                {
                  isInsert = true;
                }
                break;
              case 2:
                // カメラ名
                if (item.CameraName.CompareTo(tmpItem.CameraName) < 0)
                {
                  isInsert = true;
                }
                break;
              case 3:
                // イベント名
                if (item.EventName.CompareTo(tmpItem.EventName) < 0)
                {
                  isInsert = true;
                }
                break;
              case 4:
                // テキスト
                if (item.Text.CompareTo(tmpItem.Text) < 0)
                {
                  isInsert = true;
                }
                break;
              default:
                break;
            }

            if (isInsert)
            {
              break;
            }
          }
          else
          {
            // 降順
            bool isInsert = false;

            switch (columnNum)
            {
              case 0:
                // 日付
                if (item.DateTime > (tmpItem.DateTime))
                {
                  isInsert = true;
                }
                break;
              case 1:
                // レコーダー名
                if (item.RecorderName.CompareTo(tmpItem.RecorderName) > 0)
                {
                  isInsert = true;
                }
                break;
              case 2:
                // カメラ名
                if (item.CameraName.CompareTo(tmpItem.CameraName) > 0)
                {
                  isInsert = true;
                }
                break;
              case 3:
                // イベント名

                if (item.EventName.CompareTo(tmpItem.EventName) > 0)
                {
                  isInsert = true;
                }
                break;
              case 4:
                // テキスト
                if (item.Text.CompareTo(tmpItem.Text) > 0)
                {
                  isInsert = true;
                }
                break;
              default:
                break;
            }

            if (isInsert)
            {
              break;
            }
          }
          counter++;
        }

        tmpSource.Insert(counter, item);
      }

      // Replaces ItemsSource instead of reordering it, so the caller's original collection keeps
      // its order.
      this.ItemsSource = tmpSource;
    }

    private void SortDirection(GridViewColumnHeader clickedHeader)
    {
      var sorter = clickedHeader.Template.FindName("SortDirectionIndicator", clickedHeader) as ListSortDirectionIndicator;

      if (sorter != null)
      {
        if (_isAscending)
        {
          sorter.ListSortDirection = System.ComponentModel.ListSortDirection.Ascending;
        }
        else
        {
          sorter.ListSortDirection = System.ComponentModel.ListSortDirection.Descending;
        }

        //アニメーションが動いてなかったら動かす
        if (sorter.Width == 0)
        {
          var ani = clickedHeader.Template.Resources["GoToVisible"] as DoubleAnimationUsingKeyFrames;
          sorter.BeginAnimation(WidthProperty, ani);
        }

        //アニメーションが動いていたらもともとのを消す
        if (_prevSorter != null && _prevSorter != sorter)
        {
          var ani = clickedHeader.Template.Resources["GoToHidden"] as DoubleAnimationUsingKeyFrames;
          _prevSorter.BeginAnimation(WidthProperty, ani);
        }

        _prevSorter = sorter;
      }
    }

    #endregion
  }
}
