/*
 * A typed DataSet built by hand that holds one table, PageDataDT. Each row describes one setting
 * item with an ItemID, a Title, and object-typed columns for the value, its choices and its
 * text-input rule. The table overrides NewRowFromBuilder and GetRowType so every row it creates is
 * a PageDataDTRow, which exposes the columns as properties.
 */
using System.Data;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 設定ページとモデルの間で受け渡す項目表（1行 = 1項目：ItemID、表示名、値、選択肢、入力規則）
    /// </summary>
    public class PageDataDS : DataSet
    {
        public PageDataDS()
        {
            DataSetName = "PageDataDS";
            // Only the constructor assigns PageDataDT, so the property always refers to this one
            // table.
            PageDataDT = new PageDataDTDataTable();
            Tables.Add(PageDataDT);
        }

        /// <summary>項目表</summary>
        public PageDataDTDataTable PageDataDT { get; private set; }

        public class PageDataDTDataTable : DataTable
        {
            public PageDataDTDataTable()
                : base("PageDataDT")
            {
                Columns.Add("ItemID", typeof(int));
                Columns.Add("Title", typeof(string));
                // These three columns are typed object, so any value (int, bool[,], int[], byte[],
                // a list) is stored as the object itself. Cells that were never set read back as
                // DBNull.Value.
                Columns.Add("Value", typeof(object));
                Columns.Add("SelectedRange", typeof(object));
                Columns.Add("TextProp", typeof(object));
            }

            public PageDataDTRow NewPageDataDTRow()
            {
                // The cast holds because NewRowFromBuilder returns a PageDataDTRow. The new row
                // stays detached until it is added with Rows.Add.
                return (PageDataDTRow)NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PageDataDTRow(builder);
            }

            protected override System.Type GetRowType()
            {
                return typeof(PageDataDTRow);
            }
        }

        public class PageDataDTRow : DataRow
        {
            internal PageDataDTRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int ItemID
            {
                // An unset ItemID cell holds DBNull.Value, which the int unboxing cast rejects, so
                // every row needs its ItemID set.
                get { return (int)this["ItemID"]; }
                set { this["ItemID"] = value; }
            }

            public string Title
            {
                // The as-cast turns DBNull into null, so an unset title reads as null.
                get { return this["Title"] as string; }
                set { this["Title"] = value; }
            }

            public object Value
            {
                get { return this["Value"]; }
                set { this["Value"] = value; }
            }

            public object SelectedRange
            {
                get { return this["SelectedRange"]; }
                set { this["SelectedRange"] = value; }
            }

            public object TextProp
            {
                get { return this["TextProp"]; }
                set { this["TextProp"] = value; }
            }
        }
    }
}
