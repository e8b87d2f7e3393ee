using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 設定画面のListViewのソート実行
    /// </summary>
    internal class SettingListViewSort
    {
        /// <summary>
        /// ListViewのソート実行を取扱うクラス
        /// </summary>
        /// <remarks>
        /// The log list keeps two hidden sub-items after its columns: the sortable date text at
        /// ColumnCount and the log sequence number at ColumnCount + 1. Column 0 sorts by the one
        /// SortColumn names; other columns sort by their text. Setting the same Column again
        /// flips the order.
        /// </remarks>
        public class ListViewItemComparer : IComparer
        {
            /// <summary>ソート対象のカラム</summary>
            private int _column;
            /// <summary>ソート方法ステータス</summary>
            private SortOrder _order;
            /// <summary>実際にソートを行うカラム</summary>
            private int _sortColumn;
            /// <summary>ソートを行うカラムの数</summary>
            private int _columnCount;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ListViewItemComparer()
            {
                _column = 0;
                _order = SortOrder.Ascending;
            }

            /// <summary>
            /// ソート対象のカラムプロパティ（同じカラムを再設定すると昇順・降順が入れ替わる）
            /// </summary>
            public int Column
            {
                get { return _column; }
                set
                {
                    if (_column == value)
                    {
                        _order = (_order == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending;
                    }
                    _column = value;
                }
            }

            /// <summary>
            /// 実際にソートを行うカラムプロパティ
            /// </summary>
            public int SortColumn
            {
                get { return _sortColumn; }
                set { _sortColumn = value; }
            }

            /// <summary>
            /// ソートを行うカラムの数プロパティ
            /// </summary>
            public int ColumnCount
            {
                get { return _columnCount; }
                set { _columnCount = value; }
            }

            /// <summary>
            /// 並べ替え
            /// </summary>
            public int Compare(object x, object y)
            {
                ListViewItem itemX = (ListViewItem)x;
                ListViewItem itemY = (ListViewItem)y;
                int returnVal;

                if (_column == 0)
                {
                    // Column 0 sorts by the hidden sub-item SortColumn points at: the one at
                    // ColumnCount (sortable date text) compares as text, any other as a number.
                    int sortColumn = _sortColumn;
                    if (sortColumn == _columnCount)
                    {
                        returnVal = String.Compare(itemX.SubItems[sortColumn].Text, itemY.SubItems[sortColumn].Text, StringComparison.Ordinal);
                    }
                    else
                    {
                        returnVal = long.Parse(itemX.SubItems[sortColumn].Text, CultureInfo.InvariantCulture)
                            .CompareTo(long.Parse(itemY.SubItems[sortColumn].Text, CultureInfo.InvariantCulture));
                    }
                }
                else
                {
                    returnVal = String.Compare(itemX.SubItems[_column].Text, itemY.SubItems[_column].Text, StringComparison.Ordinal);
                }

                if (_order == SortOrder.Descending)
                {
                    returnVal = -returnVal;
                }
                return returnVal;
            }
        }
    }
}
