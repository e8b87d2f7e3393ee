/*
 * Shows CheckListViewItem rows in the CheckListView list view and lets the user toggle a row with
 * a left press or the space bar. Items go in as a List<CheckListViewItem> through
 * SetCheckListViewItems. The get, clear and uncheck methods work on that same list through
 * ItemsSource, so items are changed in place. Each item raises PropertyChanged for bindings, and
 * raises its own CheckChanged event whenever IsChecked is set.
 */
#region using

using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

#endregion

namespace Lorvolin.Bus.Asx.Gui.ScalingLibrary
{
    /// <summary>
    ///  Functionality for CheckListViewControl.xaml.
    /// </summary>
    public partial class CheckListViewControl : UserControl
    {
        #region Inner Class

        /// <summary>
        /// Image numbers of the group list's screen-layout icons (GuiLib IconManager GroupImageList4K),
        /// by screen count (301 and 302 are the two three-screen layouts).
        /// </summary>
        public enum IconIndex
        {
            screen1 = 0, screen4 = 1, screen9 = 2, screen16 = 3, screen25 = 4, screen36 = 5, screen49 = 6, screen64 = 7,
            screen6 = 8, screen301 = 9, screen302 = 10, screen7 = 11, screen10 = 12, screen13 = 13,
        }

        /// <summary>
        /// Holds one row's display state. Every settable property except Tag, ImageIndex and
        /// SelectedImageIndex raises PropertyChanged with its own name, so bound templates refresh.
        /// </summary>
        public class CheckListViewItem : DependencyObject, INotifyPropertyChanged
        {
            #region Declarations

            string _name;
            BitmapImage _icon;
            Visibility _iconVisible;
            bool _isChecked;
            /// <summary>
            /// The constructor does not set this, so it starts at the enum default,
            /// Visibility.Visible.
            /// </summary>
            Visibility _visible;
            bool _isSelected;
            ContextMenu _context;
            object _tag;

            #endregion

            public object Tag
            {
                get { return _tag; }
                set { _tag = value; }
            }

            /// <summary>
            /// Backing delegate for CheckChanged, so IsChecked can test it for null before raising
            /// it.
            /// </summary>
            event RoutedEventHandler _CheckChanged;
            public event RoutedEventHandler CheckChanged
            {
                add { _CheckChanged += value; }
                remove { _CheckChanged -= value; }
            }

            #region Constructors

            public CheckListViewItem(string name, BitmapImage icon, bool isChecked, object tag = null)
            {
                _name = name;
                _icon = icon;

                // The icon is shown only when one is given; a null icon collapses its space.
                if (icon == null)
                {
                    _iconVisible = Visibility.Collapsed;
                }
                else
                {
                    _iconVisible = Visibility.Visible;
                }

                // Assigned through the property, so PropertyChanged and CheckChanged are raised
                // here. No handler can be attached yet, so nothing is notified.
                IsChecked = isChecked;

                _tag = tag;
            }

            #endregion

            #region Properties

            /// <summary>
            /// Plain auto-properties; changes raise no PropertyChanged.
            /// </summary>
            public int ImageIndex { get; set; }
            public int SelectedImageIndex { get; set; }

            public string Name
            {
                get { return _name; }
                set
                {
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }

            public BitmapImage Icon
            {
                get { return _icon; }
                set
                {
                    _icon = value;
                    // A non-null icon is made visible, but setting null leaves IconVisible as it
                    // was; set IconVisible to Collapsed to hide it.
                    if (_icon != null)
                    {
                        IconVisible = Visibility.Visible;
                    }

                    OnPropertyChanged("Icon");
                }
            }

            public Visibility IconVisible
            {
                get { return _iconVisible; }
                set
                {
                    _iconVisible = value;
                    OnPropertyChanged("IconVisible");
                }
            }

            public Visibility Visible
            {
                get { return _visible; }
                set
                {
                    _visible = value;
                    OnPropertyChanged("Visible");
                }
            }

            public bool IsChecked
            {
                get { return _isChecked; }
                set
                {
                    // CheckChanged is raised on every set, even when the value is unchanged, and
                    // always after PropertyChanged.
                    _isChecked = value;
                    OnPropertyChanged("IsChecked");

                    if (_CheckChanged != null)
                    {
                        _CheckChanged(this, new RoutedEventArgs());
                    }
                }
            }

            public bool IsSelected
            {
                get { return _isSelected; }
                set
                {
                    _isSelected = value;
                    OnPropertyChanged("IsSelected");
                }
            }

            public ContextMenu ContextMenu
            {
                get { return _context; }
                set
                {
                    _context = value;
                    OnPropertyChanged("ContextMenu");
                }
            }
            #endregion

            #region INotifyPropertyChanged Members

            public event PropertyChangedEventHandler PropertyChanged;
            protected void OnPropertyChanged(string name)
            {
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs(name));
                }
            }

            #endregion

        }

        #endregion

        #region Constructors

        public CheckListViewControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        private void Item_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The row's DataContext must be a CheckListViewItem. Flipping IsChecked raises that
            // item's PropertyChanged and CheckChanged.
            if (((CheckListViewItem)((ListViewItem)sender).DataContext).IsChecked == false)
            {
                ((CheckListViewItem)((ListViewItem)sender).DataContext).IsChecked = true;
            }
            else
            {
                ((CheckListViewItem)((ListViewItem)sender).DataContext).IsChecked = false;
            }
        }

        private void Item_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                // The null event arguments are never read by the press handler, so space on a
                // focused row toggles it exactly like a press.
                this.Item_PreviewMouseLeftButtonDown(sender, null);
            }
        }

        /// <summary>
        /// Returns a list of all the check list view items.
        /// </summary>
        public List<CheckListViewItem> GetAllListViewItems()
        {
            // Returns the list object given to SetCheckListViewItems, not a copy. With no
            // ItemsSource, or one of another type, a new empty list is returned.
            List<CheckListViewItem> listViewItems = null;

            if (this.CheckListView.ItemsSource != null)
            {
                listViewItems = this.CheckListView.ItemsSource as List<CheckListViewItem>;
            }

            if (listViewItems == null)
            {
                listViewItems = new List<CheckListViewItem>();
            }

            return listViewItems;
        }

        /// <summary>
        /// Retrieves a list of all the checked items in the control.
        /// </summary>
        public List<CheckListViewItem> GetCheckedListViewItems()
        {
            List<CheckListViewItem> checkedItems = new List<CheckListViewItem>();

            if (this.CheckListView.ItemsSource != null)
            {
                // ItemsSource must be a List<CheckListViewItem> here; with another type the as
                // cast yields null and the loop throws, unlike GetAllListViewItems, which falls
                // back to an empty list.
                foreach (CheckListViewItem item in this.CheckListView.ItemsSource as List<CheckListViewItem>)
                {
                    if (item.IsChecked)
                    {
                        checkedItems.Add(item);
                    }
                }
            }
            return checkedItems;
        }

        /// <summary>
        /// Populates the CheckListView with the specified list of items.
        /// </summary>
        public void SetCheckListViewItems(List<CheckListViewItem> clvItems)
        {
            this.CheckListView.BeginInit();
            this.CheckListView.ItemsSource = clvItems;
            this.CheckListView.EndInit();
        }

        /// <summary>
        /// Clears the check list view ItemsSource
        /// </summary>
        public void ClearCheckListViewItems()
        {
            // With ItemsSource null, both get methods return empty lists and unchecking does
            // nothing.
            this.SetCheckListViewItems(null);
        }

        /// <summary>
        /// Unchecks all the check list view items.
        /// </summary>
        public void UncheckCheckListViewItems()
        {
            if (this.CheckListView.ItemsSource != null)
            {
                foreach (CheckListViewItem item in this.CheckListView.ItemsSource as List<CheckListViewItem>)
                {
                    // Each assignment raises that item's PropertyChanged and CheckChanged, even
                    // for items already unchecked.
                    item.IsChecked = false;
                }
            }
        }

        #endregion
    }
}
