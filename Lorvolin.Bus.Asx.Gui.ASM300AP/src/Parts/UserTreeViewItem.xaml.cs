/*
 * A tree view item for a user. It shows a bindable title, holds an arbitrary UserInfo object, and
 * forwards left-button presses on its content grid through ItemMouseLeftButtonDown.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
    /// <summary>
    /// UserTreeViewItem.xaml の相互作用ロジック
    /// </summary>
    public partial class UserTreeViewItem : TreeViewItem
    {
        //カスタムイベント
        public event MouseButtonEventHandler ItemMouseLeftButtonDown
        {
            // Backed by a private delegate, so the event reaches only handlers on this item and
            // does not route.
            add { this.ItemMouseLeftButtonDownEvent += value; }
            remove { this.ItemMouseLeftButtonDownEvent -= value; }
        }

        private event MouseButtonEventHandler ItemMouseLeftButtonDownEvent;

        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(UserTreeViewItem), new PropertyMetadata(null));


        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        /// <summary>
        /// 選択時の特殊データ１
        /// </summary>
        public object UserInfo
        {
            // Typed as object, so callers must cast it back to whatever type they stored. It is
            // null until assigned.
            get;
            set;
        }


        public UserTreeViewItem()
        {
            InitializeComponent();
        }


        private void ContentGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The sender is this item, not the grid, so handlers can read Title and UserInfo from
            // it.
            this.ItemMouseLeftButtonDownEvent?.Invoke(this, e);
        }
    }
}
