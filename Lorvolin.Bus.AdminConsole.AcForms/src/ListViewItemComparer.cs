/*
 * IComparer that sorts ListView rows on one column, ascending or descending. The sort key decides
 * the comparison: text order for text columns, a numeric comparison of converted addresses for
 * column 1, and image index for the icon column.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using System.Net;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// ListViewのソートに使用するItemComparerクラス
    /// </summary>
    internal class ListViewItemComparer : IComparer
    {
        private int _sortColumn;
        private SortOrder _sortOrder;
        /// <summary>
        /// Selects the comparison mode; a key other than ColumnText or ColumnIcon leaves every pair
        /// equal.
        /// </summary>
        private CmnMainFormWithDeviceList.SortKeyDeviceList _softKey;

        public ListViewItemComparer()
        {
            this._sortOrder = SortOrder.Ascending;
        }

        public ListViewItemComparer(int sortColumn, SortOrder sortOrder, CmnMainFormWithDeviceList.SortKeyDeviceList sortKey)
        {
            this._sortColumn = sortColumn;
            this._sortOrder = sortOrder;
            this._softKey = sortKey;
        }

        // Compareは x > y → 1, x == y → 0, x < y → -1 となるようにする
        public int Compare(object x, object y)
        {
            if (x == null || y == null)
            {
                return -1;
            }

            ListViewItem listviewX, listviewY;
            int compareResult = 0;

            // ListViewItemに変換する
            listviewX = (ListViewItem)x;
            listviewY = (ListViewItem)y;

            // A negative column, or one beyond either row's subitem count, makes the pair compare
            // as equal.
            if (0 > _sortColumn || listviewX.SubItems.Count <= _sortColumn || listviewY.SubItems.Count <= _sortColumn)
            {
                return 0;
            }

            try
            {
                if (CmnMainFormWithDeviceList.SortKeyDeviceList.ColumnText == _softKey) // シリアルも一応文字列で
                {
                    // IPアドレス列の場合
                    if (1 == _sortColumn)    // 1番目はIPアドレス列
                    {
                        // Column 1 is parsed into integers by ConvertIp.ToInt and passed through
                        // HostToNetworkOrder, and the difference of the two results is the
                        // comparison value.
                        int nSrcAddr = ConvertIp.ToInt(listviewX.SubItems[_sortColumn].Text);
                        int nDestAddr = ConvertIp.ToInt(listviewY.SubItems[_sortColumn].Text);
                        nSrcAddr = IPAddress.HostToNetworkOrder(nSrcAddr);
                        nDestAddr = IPAddress.HostToNetworkOrder(nDestAddr);
                        compareResult = nSrcAddr - nDestAddr;
                    }
                    else
                    {
                        compareResult = listviewX.SubItems[_sortColumn].Text.CompareTo(listviewY.SubItems[_sortColumn].Text);
                    }
                }
                else if (CmnMainFormWithDeviceList.SortKeyDeviceList.ColumnIcon == _softKey) // エラーフラグのアイコン列ならアイコン番号で
                {
                    compareResult = listviewX.ImageIndex - listviewY.ImageIndex;
                }
            }
            catch (Exception)
            {
                // Any exception during conversion or comparison makes the pair compare as equal.
                compareResult = 0;
            }

            // 降順の場合は符号を反転する
            if (SortOrder.Descending == _sortOrder)
            {
                // Descending order negates the result, so 5 becomes -5 and every comparison is
                // reversed.
                compareResult = -compareResult;
            }

            // Compareの値を返す
            return compareResult;
        }
    }
}
