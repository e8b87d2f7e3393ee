/*
 * Implements a tree-view item for a device node whose header shows a title that can be renamed in
 * place. EditTitle finds the title text box inside the header template, shows it and remembers the
 * text it held. When the box loses focus, it is hidden again and OnTitleEdit raises the bubbling
 * TitleEdit event with the new and old text. If a handler sets Cancel, the item puts Title back to
 * the remembered text. Clicking the content grid selects the item and forwards the click through
 * ItemMouseLeftButtonDown.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System;
using System.Windows.Threading;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
    /// <summary>
    /// DeviceTreeViewItem.xaml の相互作用ロジック
    /// </summary>
    public partial class DeviceTreeViewItem : TreeViewItem
    {
        /// <summary>
        /// The icon brushes, title and status flags are dependency properties so the item's XAML
        /// can bind to them and trigger on them. Code in this class never reads them, and they
        /// default to null or false.
        /// </summary>
        public static readonly DependencyProperty IconProperty =
            DependencyProperty.Register("Icon", typeof(Brush), typeof(DeviceTreeViewItem), new PropertyMetadata(null));

        public static readonly DependencyProperty IconSelectedProperty =
            DependencyProperty.Register("IconSelected", typeof(Brush), typeof(DeviceTreeViewItem), new PropertyMetadata(null));

        public static readonly DependencyProperty IconExpandedProperty =
            DependencyProperty.Register("IconExpanded", typeof(Brush), typeof(DeviceTreeViewItem), new PropertyMetadata(null));

        public static readonly DependencyProperty IconSelectionExpandedProperty =
            DependencyProperty.Register("IconSelectionExpanded", typeof(Brush), typeof(DeviceTreeViewItem), new PropertyMetadata(null));

        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(string), typeof(DeviceTreeViewItem), new PropertyMetadata(null));

        public static readonly DependencyProperty IsErrorProperty =
            DependencyProperty.Register("IsError", typeof(bool), typeof(DeviceTreeViewItem), new PropertyMetadata(false));

        public static readonly DependencyProperty IsOfflineProperty =
            DependencyProperty.Register("IsOffline", typeof(bool), typeof(DeviceTreeViewItem), new PropertyMetadata(false));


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
        /// This is a plain CLR event, not a routed one, so only handlers attached directly to this
        /// item receive the forwarded click, with the item as sender.
        /// </summary>
        public event MouseButtonEventHandler ItemMouseLeftButtonDown;


        public int EquipmentID { get; set; }

        public int CameraID { get; set; }

        /// <summary>
        /// The event bubbles, so one handler on an ancestor can receive renames from every item
        /// below it.
        /// </summary>
        public static readonly RoutedEvent TitleEditEvent =
           EventManager.RegisterRoutedEvent("TitleEdit", RoutingStrategy.Bubble,
                                            typeof(TitleEditEventHandler), typeof(DeviceTreeViewItem));

        public event TitleEditEventHandler TitleEdit
        {
            add { AddHandler(TitleEditEvent, value); }
            remove { RemoveHandler(TitleEditEvent, value); }
        }

        protected virtual void OnTitleEdit(string newText)
        {
            TitleEditEventArgs args = new TitleEditEventArgs(DeviceTreeViewItem.TitleEditEvent,
                                                          this,
                                                          newText,
                                                          _oldText);
            RaiseEvent(args);

            // Cancel is read only after RaiseEvent returns, so any handler on the route can veto
            // the rename.
            if (args.Cancel)
            {
                Title = _oldText;
            }

        }

        /// <summary>
        /// Holds the title box's text when editing began. It stays empty if TitleEdit is raised
        /// before EditTitle has ever run.
        /// </summary>
        string _oldText = string.Empty;
        public string GUID { get; set; }
        public bool Talvato { get; set; }
        public DeviceTreeViewItem()
        {
            this.InitializeComponent();
        }

        private void ContentGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Selecting first lets ItemMouseLeftButtonDown handlers see this item already
            // selected.
            IsSelected = true;
            if (ItemMouseLeftButtonDown != null)
            {
                ItemMouseLeftButtonDown(this, e);
            }
        }

        private void TitleTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            var textbox = sender as TextBox;
            // The rename is reported whenever focus leaves the box, including when the user clicks
            // elsewhere.
            textbox.Visibility = Visibility.Collapsed;

            OnTitleEdit(textbox.Text);
        }

        /// <summary>
        /// Does nothing if the template has not been applied yet, since PART_Header is then not
        /// found. A maxLength of 0 leaves the box's current MaxLength unchanged, so an earlier
        /// limit stays in force. For example, EditTitle(20) followed by EditTitle() still caps
        /// input at 20 characters.
        /// </summary>
        public void EditTitle(int maxLength = 0)
        {
            var presenter = this.Template.FindName("PART_Header", this) as ContentPresenter;
            if (presenter != null)
            {
                // The text box belongs to the header template, so it must be looked up through the
                // presenter that instantiated that template.
                var txt = this.HeaderTemplate.FindName("TitleTextBox", presenter) as TextBox;
                if (txt != null)
                {
                    txt.Visibility = Visibility.Visible;
                    _oldText = txt.Text;

                    if (maxLength != 0)
                    {
                        txt.MaxLength = maxLength;
                    }

                    // A collapsed element can't take focus, so focusing is queued at Render
                    // priority to run after the visibility change has been laid out.
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        txt.Focus();
                    }), DispatcherPriority.Render);
                }
            }
        }
    }
}
