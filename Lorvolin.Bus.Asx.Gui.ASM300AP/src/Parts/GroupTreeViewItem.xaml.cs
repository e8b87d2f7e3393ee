/*
 * Tree item for a camera group whose appearance is driven by dependency properties: four icon
 * brushes and a Title, all null by default, so they can be set or bound from XAML. It also carries
 * the group's CameraGroupModel and two plain values, RegistFlg and TitleDetail, as ordinary CLR
 * properties that raise no change notification. A left-button press on the content grid is
 * forwarded through the ItemMouseLeftButtonDown event, with this item as the sender.
 */
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
  /// <summary>
  /// GroupTreeViewItem.xaml の相互作用ロジック
  /// </summary>
  public partial class GroupTreeViewItem : TreeViewItem
  {
    #region 依存関係プロパティ

    public Brush Icon
    {
      get { return (Brush)GetValue(IconProperty); }
      set { SetValue(IconProperty, value); }
    }

    public Brush IconSelected
    {
      get { return (Brush)GetValue(IconSelectedProperty); }
      set { SetValue(IconSelectedProperty, value); }
    }

    public Brush IconExpanded
    {
      get { return (Brush)GetValue(IconExpandedProperty); }
      set { SetValue(IconExpandedProperty, value); }
    }

    public Brush IconSelectionExpanded
    {
      get { return (Brush)GetValue(IconSelectionExpandedProperty); }
      set { SetValue(IconSelectionExpandedProperty, value); }
    }
    public string Title
    {
      get { return (string)GetValue(TitleProperty); }
      set { SetValue(TitleProperty, value); }
    }

    public static readonly DependencyProperty IconProperty =
      DependencyProperty.Register(
        "Icon",
        typeof(Brush),
        typeof(GroupTreeViewItem),
        new PropertyMetadata(null));

    public static readonly DependencyProperty IconSelectedProperty =
      DependencyProperty.Register(
         "IconSelected",
        typeof(Brush),
        typeof(GroupTreeViewItem),
        new PropertyMetadata(null));

    public static readonly DependencyProperty IconExpandedProperty =
      DependencyProperty.Register(
        "IconExpanded",
        typeof(Brush),
        typeof(GroupTreeViewItem),
        new PropertyMetadata(null));

    public static readonly DependencyProperty IconSelectionExpandedProperty =
      DependencyProperty.Register(
         "IconSelectionExpanded",
        typeof(Brush),
        typeof(GroupTreeViewItem),
        new PropertyMetadata(null));

    public static readonly DependencyProperty TitleProperty =
      DependencyProperty.Register(
        "Title",
        typeof(string),
        typeof(GroupTreeViewItem),
        new PropertyMetadata(null));

    #endregion

    #region プロパティ

    /// <summary>
    /// Backing field only; setting GroupInfo raises no property change, so nothing bound to it is
    /// told.
    /// </summary>
    private CameraGroupModel _groupInfo;

    public CameraGroupModel GroupInfo
    {
      get { return _groupInfo; }
      set { _groupInfo = value; }
    }

    public int RegistFlg { get; set; }

    public string TitleDetail { get; set; }

    #endregion

    #region イベント定義

    /// <summary>
    /// Plain delegate field, not a routed event, so only handlers attached directly to this item
    /// are called. Nothing bubbles to parent elements through it.
    /// </summary>
    private MouseButtonEventHandler ItemMouseLeftButtonDownEvent;

    public event MouseButtonEventHandler ItemMouseLeftButtonDown
    {
      add
      {
        this.ItemMouseLeftButtonDownEvent += value;
      }
      remove
      {
        this.ItemMouseLeftButtonDownEvent -= value;
      }
    }
    #endregion

    #region コンストラクタ

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public GroupTreeViewItem()
    {
      InitializeComponent();
    }

    #endregion

    #region メソッド

    /// <summary>
    /// Replaces the grid as sender with this item, so handlers can cast sender to GroupTreeViewItem
    /// and read GroupInfo. The same MouseButtonEventArgs object is passed on, so marking it handled
    /// also affects the original mouse event.
    /// </summary>
    private void ContentGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      // イベントを上に伝播させる。
      this.ItemMouseLeftButtonDownEvent?.Invoke(this, e);
    }

    #endregion
  }
}
