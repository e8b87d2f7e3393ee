/*
 * Exercises CsvBaseControl against a temporary file that is deleted after each test. A DataTable
 * is written with its captions as the header row and read back. ReadDataList parses quoted fields
 * that hold commas and doubled quotes. A data row with one field more than the header is read into
 * a two-column table.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using Heatmap.Common;
using Xunit;

namespace Lorvolin.Bus.Tests.Heatmap
{
    /// <summary>
    /// CSV output: CsvBaseControl writes a table as Shift_JIS CSV (captions first) and reads it back.
    /// </summary>
    public class CsvBaseControlTests : IDisposable
    {
        /// <summary>
        /// A new name for each test instance, since xUnit builds the class once per test.
        /// File.Delete does not throw when the file is absent.
        /// </summary>
        private readonly string file = Path.Combine(Path.GetTempPath(), "heatmap_csv_" + Guid.NewGuid().ToString("N") + ".csv");

        public void Dispose()
        {
            File.Delete(file);
        }

        [Fact]
        public void TableIsWrittenWithCaptionsAndReadBack()
        {
            DataTable table = new DataTable();
            table.Columns.Add(new DataColumn("Date") { Caption = "日時" });
            table.Columns.Add(new DataColumn("Line1_AB") { Caption = "Line1_AB" });
            table.Rows.Add("2024/01/10 09:15", "12");
            table.Rows.Add("2024/01/10 09:30", "3");

            CsvBaseControl csv = new CsvBaseControl();
            Assert.True(csv.WriteDataTable(file, table));

            // The header uses each column's Caption, not its ColumnName, and rows end in CRLF. The
            // file must be decoded as Shift_JIS for the non-ASCII caption to match.
            Assert.Equal("日時,Line1_AB\r\n2024/01/10 09:15,12\r\n2024/01/10 09:30,3\r\n",
                File.ReadAllText(file, Encoding.GetEncoding("Shift_JIS")));

            DataTable read = csv.ReadDataTable(file);
            // When reading, the header captions become the column names.
            Assert.Equal(new[] { "日時", "Line1_AB" }, new[] { read.Columns[0].ColumnName, read.Columns[1].ColumnName });
            Assert.Equal(2, read.Rows.Count);
            Assert.Equal("3", read.Rows[1][1]);
        }

        [Fact]
        public void QuotedFieldsKeepCommasAndDoubledQuotes()
        {
            // The second row ,x, has empty first and last fields, which must come back as empty
            // strings rather than being dropped.
            File.WriteAllText(file, "a,\"b,c\",\"say \"\"hi\"\"\"\r\n,x,\r\n", Encoding.GetEncoding("Shift_JIS"));

            var rows = new CsvBaseControl().ReadDataList(file);

            Assert.Equal(new[] { "a", "b,c", "say \"hi\"" }, rows[0]);
            Assert.Equal(new[] { "", "x", "" }, rows[1]);
        }

        [Fact]
        public void RowWithATrailingCommaIsReadIntoTheTable()
        {
            File.WriteAllText(file, "日時,Line1_AB\r\n2024/01/10 09:15,12,\r\n", Encoding.GetEncoding("Shift_JIS"));

            // The header has two columns and the row has three fields, the last one empty; the row
            // still loads with 12 in the second column.
            DataTable read = new CsvBaseControl().ReadDataTable(file);

            Assert.Equal(1, read.Rows.Count);
            Assert.Equal("12", read.Rows[0][1]);
        }
    }
}
