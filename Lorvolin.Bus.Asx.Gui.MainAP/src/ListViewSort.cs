/*
 * Sorts the rows of a Windows Forms ListView by the text of one subitem column, for use as a
 * ListView item sorter. ListViewItemComparer keeps the column and a sort direction, and assigning
 * the same Column again flips that direction. Column 0 is special: the comparison is made on
 * SortColumn instead, as integers unless SortColumn equals ColumnCount. SortColumn and ColumnCount
 * must therefore be set before a sort runs with Column 0.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Controls;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// ListViewのソート実行
    /// </summary>
    class ListViewSort
    {
        /// <summary>
        /// ListViewのソート実行を取扱うクラス
        /// </summary>
        public class ListViewItemComparer : IComparer
        {
            /// <summary>ソート対象のカラム</summary>
            private int _column;
            /// <summary>ソート方法ステータス</summary>
            private System.Windows.Forms.SortOrder _order;
            /// <summary>実際にソートを行うカラム</summary>
            private int _sortColumn;
            /// <summary>ソートを行うカラムの数</summary>
            private int _columnCount;

            /// <summary>
            /// ソート対象のカラムプロパティ
            /// </summary>
            public int Column
            {
                set
                {
                    // Reassigning the current column toggles the direction, so Column=2 set twice
                    // gives Ascending then Descending; a new column keeps the current direction,
                    // and None is never toggled.
                    if (_column.Equals(value))
                    {
                        if (_order == System.Windows.Forms.SortOrder.Ascending)
                        {
                            _order = System.Windows.Forms.SortOrder.Descending;
                        }
                        else if (_order == System.Windows.Forms.SortOrder.Descending)
                        {
                            _order = System.Windows.Forms.SortOrder.Ascending;
                        }
                    }
                    _column = value;
                }
                get
                {
                    return _column;
                }
            }
            /// <summary>
            /// 実際にソートを行うカラムプロパティ
            /// </summary>
            public int SortColumn
            {
                set
                {
                    _sortColumn = value;
                }
                get
                {
                    return _sortColumn;
                }
            }
            /// <summary>
            /// ソートを行うカラムの数プロパティ
            /// </summary>
            public int ColumnCount
            {
                set
                {
                    _columnCount = value;
                }
                get
                {
                    return _columnCount;
                }
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ListViewItemComparer(int col, System.Windows.Forms.SortOrder ord)
            {
                // ソートを行うカラムを調べる
                _column = col;
                // ソートの方法を調べる
                _order = ord;
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ListViewItemComparer()
            {
                // With no arguments, sorting starts on column 0 in ascending order, which routes
                // comparisons through SortColumn.
                _column = 0;
                _order = System.Windows.Forms.SortOrder.Ascending;
            }

            /// <summary>
            /// 並べ替え
            /// </summary>
            public int Compare(object x, object y)
            {
                //2つのアイテムを比較する
                int returnVal;

                // Both arguments must be WinForms ListViewItem instances; any other object makes
                // the cast throw InvalidCastException.
                System.Windows.Forms.ListViewItem itemX = (System.Windows.Forms.ListViewItem)x;
                System.Windows.Forms.ListViewItem itemY = (System.Windows.Forms.ListViewItem)y;

                if (_column == 0)
                {
                    // _column is swapped to SortColumn only for this comparison and restored to 0
                    // at the end, so the Column getter and the toggle check in its setter still
                    // see 0 afterwards.
                    _column = _sortColumn;
                    if (_sortColumn == _columnCount)
                    {
                        // When SortColumn equals ColumnCount the column is compared as text, so
                        // "10" sorts before "9".
                        returnVal = String.Compare(itemX.SubItems[_column].Text, itemY.SubItems[_column].Text);
                    }
                    else
                    {
                        // Any other SortColumn is compared as integers: "10" minus "9" gives 1, so
                        // "9" sorts first; text that does not parse as an int makes int.Parse
                        // throw FormatException.
                        returnVal = int.Parse(itemX.SubItems[_column].Text) - int.Parse(itemY.SubItems[_column].Text);
                    }
                    _column = 0;
                }
                else
                {
                    //x < yのとき、負を返す
                    returnVal = String.Compare(itemX.SubItems[_column].Text, itemY.SubItems[_column].Text);

                }
                // SortOrder.Descendingの場合F(降順)
                if (_order == System.Windows.Forms.SortOrder.Descending)
                {
                    // Descending order negates the result, which reverses every comparison.
                    returnVal = -returnVal;
                }
                // 等しかった場合
                else if (_order == System.Windows.Forms.SortOrder.None)
                {
                    // With SortOrder.None every pair counts as equal, so the sort imposes no
                    // order.
                    returnVal = 0;
                }

                return returnVal;
            }
        }
    }
}
