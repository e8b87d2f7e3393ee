/*
 * A tree view item for a category. It has a bindable icon and title, a plain CategoryID, and an
 * ItemMouseLeftButtonDown event that forwards left-button presses on its content grid to
 * subscribers.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
    /// <summary>
    /// CategoryTreeViewItem.xaml の相互作用ロジック
    /// </summary>
    public partial class CategoryTreeViewItem : TreeViewItem
    {
        //カスタムイベント
        public event MouseButtonEventHandler ItemMouseLeftButtonDown
        {
            // A plain CLR event over a private delegate, not a routed event, so only handlers
            // attached directly to this item receive it.
            add { this.ItemMouseLeftButtonDownEvent += value; }
            remove { this.ItemMouseLeftButtonDownEvent -= value; }
        }

        private event MouseButtonEventHandler ItemMouseLeftButtonDownEvent;

        public static readonly DependencyProperty IconProperty = DependencyProperty.Register("Icon", typeof(Brush), typeof(CategoryTreeViewItem), new PropertyMetadata(null));
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(CategoryTreeViewItem), new PropertyMetadata(null));

        public Brush Icon
        {
            get { return (Brush)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }
        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }
        /// <summary>
        /// Not a dependency property, so it cannot be a binding target and raises no change
        /// notification.
        /// </summary>
        public int CategoryID { get; set; }

        public CategoryTreeViewItem()
        {
            InitializeComponent();
        }

        private void ContentGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The sender is this item rather than the grid. The original args are passed on, so a
            // handler that sets Handled marks the grid's event as handled. Nothing is raised when
            // there are no subscribers.
            this.ItemMouseLeftButtonDownEvent?.Invoke(this, e);
        }
    }

}
