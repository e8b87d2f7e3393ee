/*
 * A tree view item for a map or a camera placed on a map. It holds icon brushes, a title and an
 * error flag as dependency properties, and IDs, a position, and placement and icon collections as
 * plain properties. A left-button press on its content grid only raises ItemMouseLeftButtonDown
 * with this item as sender; it changes no selection or flag itself. The plain properties raise no
 * change notification, so a binding to them does not update when they are reassigned.
 */
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
    /// <summary>
    /// MapTreeViewItem.xaml の相互作用ロジック
    /// </summary>
    public partial class MapTreeViewItem : TreeViewItem
    {
        /// <summary>
        /// The brushes default to null and are not read by this class.
        /// </summary>
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register("Icon", typeof(Brush), typeof(MapTreeViewItem), new PropertyMetadata(null));
        public static readonly DependencyProperty IconSelectedProperty = DependencyProperty.Register("IconSelected", typeof(Brush), typeof(MapTreeViewItem), new PropertyMetadata(null));
        public static readonly DependencyProperty IconExpandedProperty = DependencyProperty.Register("IconExpanded", typeof(Brush), typeof(MapTreeViewItem), new PropertyMetadata(null));
        public static readonly DependencyProperty IconSelectionExpandedProperty = DependencyProperty.Register("IconSelectionExpanded", typeof(Brush), typeof(MapTreeViewItem), new PropertyMetadata(null));
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(MapTreeViewItem), new PropertyMetadata(null));
        /// <summary>
        /// Defaults to false, so a new item shows no error until it is set.
        /// </summary>
        public static readonly DependencyProperty IsErrorProperty = DependencyProperty.Register("IsError", typeof(bool), typeof(MapTreeViewItem), new PropertyMetadata(false));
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

        /// <summary>
        /// 詳細表示
        /// </summary>
        public string TitleDetail { get; set; }

        /// <summary>
        /// マップ自動生成登録フラグ
        /// 　0：手動登録
        /// 　1：自動登録
        /// </summary>
        public int RegistFlg { get; set; }


        /// <summary>
        /// Bindable, unlike the ID and position properties nearby, so error styling can follow
        /// changes.
        /// </summary>
        public bool IsError
        {
            get { return (bool)GetValue(IsErrorProperty); }
            set { SetValue(IsErrorProperty, value); }
        }
        /// <summary>
        /// マップID
        /// </summary>
        public int MapID { get; set; }
        /// <summary>
        /// マップカメラID
        /// </summary>
        public int MapCameraID { get; set; }
        /// <summary>
        /// アイコンID
        /// </summary>
        public int MapCameraIconID { get; set; }
        /// <summary>
        /// 装置ID
        /// </summary>
        public int EquipmentID { get; set; }
        /// <summary>
        /// カメラ番号
        /// </summary>
        /// <remarks>
        /// PSCU・PTCUの場合は1～3
        /// HCEの場合は1
        /// </remarks>
        public int CameraID { get; set; }
        /// <summary>
        /// マップ座標
        /// </summary>
        public Point Position { get; set; }
        /// <summary>
        /// The setter keeps the assigned collection reference, not a copy, so items the owner adds
        /// or removes later appear here too. It is null until set.
        /// </summary>
        private Collection<MapMonitorInfoCameraModel> _mapCameraData;
        /// <summary>
        /// 配置情報
        /// </summary>
        public Collection<MapMonitorInfoCameraModel> MapCameraData
        {
            get { return _mapCameraData; }
            set { _mapCameraData = value; }
        }
        /// <summary>
        /// Same rule as the placement data: the reference is shared with the caller, and it is null
        /// until assigned.
        /// </summary>
        private Collection<MapIconDataModel> _mapIconData;
        /// <summary>
        /// アイコン情報
        /// </summary>
        public Collection<MapIconDataModel> MapIconData
        {
            get { return _mapIconData; }
            set { _mapIconData = value; }
        }

        /// <summary>
        /// A plain CLR event over the private delegate; it does not route, so subscribers must
        /// attach to this item.
        /// </summary>
        public event MouseButtonEventHandler ItemMouseLeftButtonDown
        {
            add { this.ItemMouseLeftButtonDownEvent += value; }
            remove { this.ItemMouseLeftButtonDownEvent -= value; }
        }

        private event MouseButtonEventHandler ItemMouseLeftButtonDownEvent;

        /// <summary>
        /// The markup is loaded before any properties are set, so the content grid exists when
        /// presses arrive.
        /// </summary>
        public MapTreeViewItem()
        {
            InitializeComponent();
        }

        private void ContentGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Neither selects nor changes any flag. The original args are passed through, so a
            // handler can mark the press handled. Nothing is raised without subscribers.
            this.ItemMouseLeftButtonDownEvent?.Invoke(this, e);
        }

    }
}
