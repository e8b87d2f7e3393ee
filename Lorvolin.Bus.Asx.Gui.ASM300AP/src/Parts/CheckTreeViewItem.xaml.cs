/*
 * A tree view item for a camera or camera group. It carries icon brushes, a title, and checked,
 * error and offline flags as dependency properties, plus plain references to equipment, camera,
 * group, sequence and map data. A left-button press on its content grid selects the item, flips
 * IsChecked and then raises ItemMouseLeftButtonDown, so handlers see the updated state. The model
 * and ID properties give no change notification, so bindings to them do not update when they
 * change.
 */
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
    /// <summary>
    /// CheckTreeViewItem.xaml の相互作用ロジック
    /// </summary>
    public partial class CheckTreeViewItem : TreeViewItem
    {
        /// <summary>
        /// All four brushes default to null, and none of them is read in this class.
        /// </summary>
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register("Icon", typeof(Brush), typeof(CheckTreeViewItem), new PropertyMetadata(null));
        public static readonly DependencyProperty IconSelectedProperty = DependencyProperty.Register("IconSelected", typeof(Brush), typeof(CheckTreeViewItem), new PropertyMetadata(null));
        public static readonly DependencyProperty IconExpandedProperty = DependencyProperty.Register("IconExpanded", typeof(Brush), typeof(CheckTreeViewItem), new PropertyMetadata(null));
        public static readonly DependencyProperty IconSelectionExpandedProperty = DependencyProperty.Register("IconSelectionExpanded", typeof(Brush), typeof(CheckTreeViewItem), new PropertyMetadata(null));
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(CheckTreeViewItem), new PropertyMetadata(null));
        /// <summary>
        /// The three flags default to false, so a new item starts unchecked, without error and not
        /// offline.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool), typeof(CheckTreeViewItem), new PropertyMetadata(false));
        public static readonly DependencyProperty IsErrorProperty = DependencyProperty.Register("IsError", typeof(bool), typeof(CheckTreeViewItem), new PropertyMetadata(false));
        public static readonly DependencyProperty IsOfflineProperty = DependencyProperty.Register("IsOffline", typeof(bool), typeof(CheckTreeViewItem), new PropertyMetadata(false));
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
        /// Inside this class only the content-grid press changes it. Setting it from outside does
        /// not raise ItemMouseLeftButtonDown.
        /// </summary>
        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }
        public bool IsError
        {
            get { return (bool)GetValue(IsErrorProperty); }
            set { SetValue(IsErrorProperty, value); }
        }
        public bool IsOffline
        {
            get { return (bool)GetValue(IsOfflineProperty); }
            set { SetValue(IsOfflineProperty, value); }
        }
        /// <summary>
        /// 装置ID
        /// </summary>
        /// <remarks>非グループ化時に利用する</remarks>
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
        /// The setter keeps the assigned reference, so this item shares the model object with
        /// whoever set it and sees its later changes; it is null until assigned.
        /// </summary>
        private CameraGroupModel _groupInfo;
        public CameraGroupModel GroupInfo
        {
            get { return _groupInfo; }
            set { _groupInfo = value; }
        }
        /// <summary>
        /// Same sharing rule as GroupInfo: the reference is stored as given, and it is null until
        /// set.
        /// </summary>
        private SequenceListModel _sequenceInfo;
        public SequenceListModel SequenceInfo
        {
            get { return _sequenceInfo; }
            set { _sequenceInfo = value; }
        }
        /// <summary>
        /// Holds the map model by reference like the other two model properties. Nothing in this
        /// class reads it.
        /// </summary>
        private MapMonitorInfoModel _mapInfo;
        public MapMonitorInfoModel MapInfo
        {
            get { return _mapInfo; }
            set { _mapInfo = value; }
        }
        /// <summary>
        /// 装置ID＋カメラIDからなるGUID
        /// </summary>
        public string GUID { get; set; }

        /// <summary>
        /// A plain CLR event over the private delegate below. It does not bubble, so handlers must
        /// be attached to this item itself.
        /// </summary>
        public event MouseButtonEventHandler ItemMouseLeftButtonDown
        {
            add { this.ItemMouseLeftButtonDownEvent += value; }
            remove { this.ItemMouseLeftButtonDownEvent -= value; }
        }

        private event MouseButtonEventHandler ItemMouseLeftButtonDownEvent;

        public CheckTreeViewItem()
        {
            InitializeComponent();
        }

        private void ContentGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Selecting first lets the tree's selection change happen before the check state
            // flips.
            this.IsSelected = true;
            // Flips on every press. An unchecked item becomes checked, and a second press on the
            // same item unchecks it, even though it stays selected.
            this.IsChecked = !this.IsChecked;
            // Invoked last, so handlers read the new IsSelected and IsChecked values. Nothing is
            // raised when there are no subscribers.
            this.ItemMouseLeftButtonDownEvent?.Invoke(this, e);
        }
    }
}
