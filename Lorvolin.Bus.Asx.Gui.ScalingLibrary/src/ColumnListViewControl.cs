/*
 * A WPF list control that shows rows with a checkbox and three text columns. It has a header
 * checkbox that checks or unchecks every row, and sortable column headers that show arrow icons.
 * Callers build ColumnListViewItem objects and bind them with AddColumnListViewItem or
 * SetColumnListViewItem, which keep _items and ColumnListView.ItemsSource pointing at the same
 * list. Sort builds a new ordered list and rebinds it through SetColumnListViewItem. The Get
 * methods read back from ItemsSource. The three direction flags are shared between the header
 * handler and SetSortMode, and ClearSortIcon resets them so that at most one column keeps a
 * direction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Controls;
using System.Windows.Input;

namespace Lorvolin.Bus.Asx.Gui.ScalingLibrary
{
    /// <summary>
    /// ColumnListViewControl.xaml の相互作用ロジック
    /// </summary>
    public partial class ColumnListViewControl : UserControl
    {
        /// <summary>
        /// Raised when a row is pressed, with the row's ColumnListViewItem as sender rather than
        /// this control; the sender can be null if the row's DataContext is not an item.
        /// </summary>
        public event RoutedEventHandler ItemClick = null;

        //次のクリックでの並べ方用
        private bool _header01Sort = false;
        /// <summary>
        /// Each flag holds the direction last applied to its column, true meaning ascending; it is
        /// false when another column was sorted since, so the next header click on that column
        /// sorts ascending.
        /// </summary>
        private bool _header02Sort = false;
        private bool _header03Sort = false;

        //表示中のアイテム
        private List<ColumnListViewItem> _items = new List<ColumnListViewItem>();

        //ソート画像
        private BitmapImage _ascending = new BitmapImage(new Uri("/ScalingLibrary;Component/ColumnListViewControl/Ascending.png", UriKind.RelativeOrAbsolute));
        /// <summary>
        /// Both arrow images are built once per control instance and assigned to whichever header
        /// icon shows the current sort.
        /// </summary>
        private BitmapImage _descending = new BitmapImage(new Uri("/ScalingLibrary;Component/ColumnListViewControl/Descending.png", UriKind.RelativeOrAbsolute));

        /// <summary>
        /// Row model whose values live in plain fields rather than dependency properties; bindings
        /// see changes only through PropertyChanged.
        /// </summary>
        public class ColumnListViewItem : DependencyObject,INotifyPropertyChanged
        {
            public event RoutedEventHandler CheckChanged = null;

            private string _column1 = null;
            private string _column2 = null;
            private string _column3 = null;

            private bool _isChecked = false;

            private Visibility _visible = Visibility.Visible;

            /// <summary>
            /// Tag, ImageIndex and SelectedImageIndex raise no PropertyChanged, so changing them
            /// does not update bound views.
            /// </summary>
            public object Tag { get { return this._tag; } set { this._tag = value; } }
            private object _tag = null;
            public int ImageIndex { get; set; }
            public int SelectedImageIndex { get; set; }
            public Visibility Visible
            {
                get { return this._visible; }
                set
                {
                    // There is no equality check: every assignment raises PropertyChanged, even
                    // when the value is unchanged.
                    this._visible = value;
                    this.OnPropertyChanged("Visible");
                }
            }

            public bool IsChecked
            {
                get { return this._isChecked; }
                set
                {
                    this._isChecked = value;
                    this.OnPropertyChanged("IsChecked");
                    // CheckChanged fires on every assignment with the item as sender, so checking
                    // all rows raises it once per row, including rows that were already checked.
                    if (CheckChanged != null)
                    {
                        CheckChanged(this, new RoutedEventArgs());
                    }
                }
            }
            public string Column1
            {
                get { return this._column1; }
                set
                {
                    this._column1 = value;
                    this.OnPropertyChanged("Column1");
                }
            }
            public string Column2
            {
                get { return this._column2; }
                set
                {
                    this._column2 = value;
                    this.OnPropertyChanged("Column2");
                }
            }
            public string Column3
            {
                get { return this._column3; }
                set
                {
                    this._column3 = value;
                    this.OnPropertyChanged("Column3");
                }
            }
            private bool _isSelected = false;
            public bool IsSelected
            {
                get { return this._isSelected; }
                set
                {
                    this._isSelected = value;
                    this.OnPropertyChanged("IsSelected");
                }
            }

            //コンストラクタ
            public ColumnListViewItem(
                bool isChecked,
                string column1 = null,
                string column2 = null,
                string column3 = null,
                object tag = null)
            {
                // Fields are set directly, so constructing an item raises neither PropertyChanged
                // nor CheckChanged.
                this._isChecked = isChecked;
                this._column1 = column1;
                this._column2 = column2;
                this._column3 = column3;
                this._tag = tag;
            }

            public event PropertyChangedEventHandler PropertyChanged = null;
            protected void OnPropertyChanged(string name)
            {
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs(name));
                }
            }
        }

        public ColumnListViewControl()
        {
            // Loads the control's markup, which creates ColumnListView, AllCheckBox and the header
            // elements used by the methods below.
            this.InitializeComponent();
        }

        /// <summary>
        /// アイテムのヘッダーのクリック
        /// </summary>
        private void Header_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {

            // Headers are identified by comparing element names, so a header whose name matches
            // none of the four does nothing except being marked handled.
            string name = ((GridViewColumnHeader)sender).Name;

            // Toggling AllCheckBox switches it between checked and unchecked, which is what drives
            // the AllCheckBox_Checked and AllCheckBox_Unchecked handlers that set every row.
            if (name == this.HeaderName_00.Name)
            {
                //1列目はすべてのチェックボックス更新
                this.AllCheckBox.IsChecked = !this.AllCheckBox.IsChecked;
            }
            else if (name == this.HeaderName_01.Name)
            {
                //1列目で並べ替え
                this._header01Sort = !this._header01Sort;
                // Trace: after the first click the flag goes from false to true and the sort is
                // ascending; the second click gives false and descending; the third gives
                // ascending again. SetSortMode stores the direction back into the flag.
                this.Sort(1, this._header01Sort);
            }
            else if (name == this.HeaderName_02.Name)
            {
                //2列目で並べ替え
                this._header02Sort = !this._header02Sort;
                this.Sort(2, this._header02Sort);
            }
            else if (name == this.HeaderName_03.Name)
            {
                //3列目で並べ替え
                this._header03Sort = !this._header03Sort;
                this.Sort(3, this._header03Sort);
            }

            // Marking the preview event handled stops the press from routing further, so later
            // handlers for this press do not run.
            e.Handled = true;
        }

        /// <summary>
        /// チェックボックスが選択されたとき
        /// </summary>
        private void AllCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Every item's IsChecked setter runs, raising PropertyChanged and CheckChanged per
            // row.
            List<ColumnListViewItem> items = (List<ColumnListViewItem>)this.ColumnListView.ItemsSource;

            if (items != null)
            {
                foreach (ColumnListViewItem item in items)
                {
                    item.IsChecked = true;
                }
            }
        }


        /// <summary>
        /// チェックボックスが解除されたとき
        /// </summary>
        private void AllCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            List<ColumnListViewItem> items = (List<ColumnListViewItem>)this.ColumnListView.ItemsSource;

            if (items != null)
            {
                foreach (ColumnListViewItem item in items)
                {
                    item.IsChecked = false;
                }
            }
        }

        /// <summary>
        /// クリックしたとき
        /// </summary>
        private void Item_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (this.ItemClick != null)
            {
                // The row Grid's DataContext is the bound item; the as-cast yields null for
                // anything else, and that null is passed on as the sender.
                ColumnListViewItem temp = ((Grid)sender).DataContext as ColumnListViewItem;
                this.ItemClick(temp, new RoutedEventArgs());
            }
        }

        /// <summary>
        /// 全部取得
        /// </summary>
        /// <returns>アイテム</returns>
        public List<ColumnListViewItem> GetAllItems()
        {
            // Returns the bound list itself, so changes to it alter the displayed list's contents.
            // When nothing is bound, a fresh unbound empty list is returned.
            List<ColumnListViewItem> items = this.ColumnListView.ItemsSource as List<ColumnListViewItem>;
            if (items == null) { items = new List<ColumnListViewItem>(); }
            return items;
        }

        /// <summary>
        /// チェックされているのを取得
        /// </summary>
        /// <returns>アイテム</returns>
        public List<ColumnListViewItem> GetCheckedItems()
        {
            List<ColumnListViewItem> checkedItems = new List<ColumnListViewItem>();

            // With nothing bound, an empty list is returned. Otherwise the checked rows are
            // collected in display order.
            if (this.ColumnListView.ItemsSource == null) { return checkedItems; }

            foreach (ColumnListViewItem item in this.ColumnListView.ItemsSource)
            {
                if (item.IsChecked)
                {
                    checkedItems.Add(item);
                }
            }

            return checkedItems;
        }

        /// <summary>
        /// 行を追加
        /// </summary>
        /// <param name="item">追加する行</param>
        public void AddColumnListViewItem(ColumnListViewItem item)
        {
            // _items is null after ClearColumnListViewItem or SetColumnListViewItem(null), so a
            // new list is started here.
            if (this._items == null)
            {
                this._items = new List<ColumnListViewItem>();
            }
            // After SetColumnListViewItem or Sort, _items is that same list, so the new row is
            // added to the caller's or the sorted list and appears after the existing rows,
            // without re-sorting.
            this._items.Add(item);

            //ListViewへの表示
            this.ColumnListView.BeginInit();
            this.ColumnListView.ItemsSource = this._items;
            this.ColumnListView.EndInit();
        }

        /// <summary>
        /// リストビューにリストを出力
        /// </summary>
        /// <param name="items">リスト</param>
        public void SetColumnListViewItem(List<ColumnListViewItem> items)
        {
            // The caller's list is kept by reference, not copied; later AddColumnListViewItem
            // calls add into it.
            this._items = items;

            //ListViewへの表示
            this.ColumnListView.BeginInit();
            this.ColumnListView.ItemsSource = items;
            this.ColumnListView.EndInit();
        }

        /// <summary>
        /// リストビューにリストをクリア
        /// </summary>
        public void ClearColumnListViewItem()
        {
            // Unbinds the view and nulls _items; a following AddColumnListViewItem starts a new
            // list.
            this.SetColumnListViewItem(null);
        }

        /// <summary>
        /// チェックボックス以外のタイトルを設定
        /// </summary>
        public void SetColumnHeaderTitle(string column1, string column2 = null, string column3 = null)
        {
            // Omitted titles set Text to null, blanking those headers.
            HeaderName_01_Title.Text = column1;
            HeaderName_02_Title.Text = column2;
            HeaderName_03_Title.Text = column3;
        }

        /// <summary>
        /// 表示カラム数を設定
        /// 存在する物だけを優先して表示して、
        /// 足りない分は削る
        /// </summary>
        /// <param name="num">カラム数</param>
        public void SetColumnNum(int num)
        {
            GridView gridView = this.ColumnListView.View as GridView;

            // Removes columns from the end of the current column collection. For example, num 3
            // drops one column, 2 drops two, and both 1 and 0 drop three; any other value removes
            // nothing. The count is taken from the current end on each call, so repeated calls
            // remove further columns.
            switch (num)
            {
                case 3:
                    gridView.Columns.RemoveAt(gridView.Columns.Count - 1);
                    break;
                case 2:
                    gridView.Columns.RemoveAt(gridView.Columns.Count - 1);
                    gridView.Columns.RemoveAt(gridView.Columns.Count - 1);
                    break;
                case 1:
                case 0:
                    gridView.Columns.RemoveAt(gridView.Columns.Count - 1);
                    gridView.Columns.RemoveAt(gridView.Columns.Count - 1);
                    gridView.Columns.RemoveAt(gridView.Columns.Count - 1);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 表示カラムの横幅を設定
        /// 負の値の時は変更しない
        /// 存在しない行も用途にエラー出さない
        /// </summary>
        public void SetColumnWidth(double column1, double column2 = -1, double column3 = -1)
        {
            // Only negative values are skipped, so 0 is applied; NaN also fails the >= 0 test and
            // is skipped.
            if (column1 >= 0) { this.Header01.Width = column1; }
            if (column2 >= 0) { this.Header02.Width = column2; }
            if (column3 >= 0) { this.Header03.Width = column3; }
        }

        /// <summary>
        /// ソート
        /// 0はチェックボックス行だが何もしない
        /// </summary>
        /// <param name="column">列</param>
        /// <param name="isAscending">trueで昇順</param>
        public void Sort(int column, bool isAscending)
        {
            List<ColumnListViewItem> items = (List<ColumnListViewItem>)this.ColumnListView.ItemsSource;

            //アイコン変更
            this.SetSortMode(column, isAscending);

            // The icon and direction flags are updated before this check, so an empty list or an
            // out-of-range column still clears the other headers' icons. For column 0, every icon
            // is cleared.
            if (items == null || column < 0 || column >= 4)
            {
                return;
            }

            bool add;
            int addIndex;

            //ソート前にプロパティ入れ替わったりしたら終了しないとなので、関数形式にしない
            List<ColumnListViewItem> sortedItems = new List<ColumnListViewItem>();
            // This is an insertion sort. Each item is inserted before the first already placed
            // item it beats, or appended otherwise. Ties do not beat, so equal values keep their
            // original order.
            foreach (ColumnListViewItem item in items)
            {
                add = false;
                addIndex = 0;
                // If the item never beats any placed item, addIndex ends at sortedItems.Count and the
                // item is appended. Because of this, an item whose column is null is always
                // appended after the items already placed.
                foreach (ColumnListViewItem placedItem in sortedItems)
                {
                    if (isAscending)
                    {
                        switch (column)
                        {
                            // For column 0, a checked item jumps ahead of every placed item.
                            // Example: A checked, B unchecked, C checked gives [A], [A,B], then
                            // [C,A,B]. Checked rows come first in reverse order, unchecked rows
                            // after them in original order.
                            case 0:
                                if (item.IsChecked) { add = true; }
                                break;
                            case 1:
                                // A non-null value beats a null or larger one. Example: "b", null,
                                // "a" gives [b], then [b,null], then [a,b,null]; nulls end up
                                // last.
                                if (item.Column1 != null && (placedItem.Column1 == null || item.Column1.CompareTo(placedItem.Column1) < 0)) { add = true; }
                                break;
                            case 2:
                                if (item.Column2 != null && (placedItem.Column2 == null || item.Column2.CompareTo(placedItem.Column2) < 0)) { add = true; }
                                break;
                            case 3:
                                if (item.Column3 != null && (placedItem.Column3 == null || item.Column3.CompareTo(placedItem.Column3) < 0)) { add = true; }
                                break;
                            default:
                                break;
                        }
                        if (add)
                        {
                            break;
                        }
                    }
                    else
                    {
                        switch (column)
                        {
                            case 0:
                                if (!item.IsChecked) { add = true; }
                                break;
                            case 1:
                                // string.CompareTo(null) returns a positive value, so a non-null
                                // value also goes ahead of placed nulls. Example: "a", null, "b"
                                // gives [a], then [a,null], then [b,a,null]; nulls end last in
                                // both directions.
                                if (item.Column1 != null && item.Column1.CompareTo(placedItem.Column1) > 0) { add = true; }
                                break;
                            case 2:
                                if (item.Column2 != null && item.Column2.CompareTo(placedItem.Column2) > 0) { add = true; }
                                break;
                            case 3:
                                if (item.Column3 != null && item.Column3.CompareTo(placedItem.Column3) > 0) { add = true; }
                                break;
                            default:
                                break;
                        }
                        if (add)
                        {
                            break;
                        }
                    }
                    // Counts the placed items that the current item did not beat; this count
                    // becomes its insertion index.
                    addIndex++;
                }
                //追加
                //追加位置決定
                sortedItems.Insert(addIndex, item);
            }

            // The new list replaces both ItemsSource and _items, so the list previously passed in
            // is no longer bound.
            this.SetColumnListViewItem(sortedItems);
        }

        /// <summary>
        /// ソート画像設定
        /// </summary>
        /// <param name="column">列</param>
        /// <param name="isAscending">trueで昇順</param>
        private void SetSortMode(int column, bool isAscending)
        {
            // Clearing first resets all icons and flags, so only the chosen column keeps a
            // direction and an arrow.
            this.ClearSortIcon();
            switch (column)
            {
                case 1:
                    // Storing the direction lets the next header click flip it; calling Sort from
                    // outside also sets the starting point for clicks.
                    this._header01Sort = isAscending;
                    if (this._header01Sort)
                    {
                        this.HeaderName_01_Icon.Source = _ascending;
                    }
                    else
                    {
                        this.HeaderName_01_Icon.Source = _descending;
                    }
                    break;
                case 2:
                    this._header02Sort = isAscending;
                    if (this._header02Sort)
                    {
                        this.HeaderName_02_Icon.Source = _ascending;
                    }
                    else
                    {
                        this.HeaderName_02_Icon.Source = _descending;
                    }
                    break;
                case 3:
                    this._header03Sort = isAscending;
                    if (this._header03Sort)
                    {
                        this.HeaderName_03_Icon.Source = _ascending;
                    }
                    else
                    {
                        this.HeaderName_03_Icon.Source = _descending;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// ソート画像を削除
        /// </summary>
        private void ClearSortIcon()
        {
            // Resetting the flags to false makes the next click on any column start with an
            // ascending sort.
            this.HeaderName_01_Icon.Source = null;
            this.HeaderName_02_Icon.Source = null;
            this.HeaderName_03_Icon.Source = null;
            this._header01Sort = false;
            this._header02Sort = false;
            this._header03Sort = false;
        }
    }
}
