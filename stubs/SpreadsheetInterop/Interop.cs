// Stand-in for the spreadsheet application's COM interop (Microsoft.Office.Interop.Excel), with only the
// members 044 DataVisualizer calls. The workbook keeps its cells in memory; SaveAs writes them as
// tab-separated text rows, and the chart settings are kept but not drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlChartType
    {
        xlLineMarkers = 65,
    }

    public enum XlRowCol
    {
        xlRows = 1,
        xlColumns = 2,
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1,
        xlShared = 2,
        xlExclusive = 3,
    }

    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks();
        }

        public bool DisplayAlerts { get; set; }

        public Workbooks Workbooks { get; private set; }

        public void Quit()
        {
            Workbooks.Close();
        }
    }

    public class Workbooks
    {
        private readonly List<Workbook> books = new List<Workbook>();

        public Workbook Add(object Template = null)
        {
            Workbook book = new Workbook();
            books.Add(book);
            return book;
        }

        public void Close()
        {
            books.Clear();
        }
    }

    public class Workbook
    {
        private readonly Worksheet sheet = new Worksheet();

        public object ActiveSheet
        {
            get { return sheet; }
        }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
            object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            // Every argument but Filename is ignored. The file is always written as tab-separated
            // UTF-8 text, whatever FileFormat asks for, unlike the spreadsheet application, which
            // writes the format requested.
            File.WriteAllText(Filename.ToString(), sheet.ToText(), Encoding.UTF8);
        }

        /// <summary>
        /// This does nothing in this stub, whereas the spreadsheet application closes the workbook
        /// and saves it first when SaveChanges is true.
        /// </summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
        }
    }

    public class Worksheet
    {
        internal readonly Dictionary<Tuple<int, int>, object> Cells = new Dictionary<Tuple<int, int>, object>();
        private readonly ChartObjects charts = new ChartObjects();

        /// <summary>The whole sheet from A1; index it with two cell names or with a row and a column.</summary>
        public Range Range
        {
            get { return new Range(this, 1, 1); }
        }

        public ChartObjects ChartObjects()
        {
            return charts;
        }

        internal string ToText()
        {
            if (Cells.Count == 0) return string.Empty;
            int rows = Cells.Keys.Max(k => k.Item1);
            int cols = Cells.Keys.Max(k => k.Item2);
            StringBuilder text = new StringBuilder();
            for (int r = 1; r <= rows; r++)
            {
                for (int c = 1; c <= cols; c++)
                {
                    object value;
                    if (c > 1) text.Append('\t');
                    if (Cells.TryGetValue(Tuple.Create(r, c), out value) && value != null) text.Append(value);
                }
                text.Append("\r\n");
            }
            return text.ToString();
        }
    }

    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int row;
        private readonly int column;

        internal Range(Worksheet sheet, int row, int column)
        {
            this.sheet = sheet;
            this.row = row;
            this.column = column;
        }

        /// <summary>Two cell names ("A40", "D50") give the range from the first; a row and a column (1-based) give one cell in this range.</summary>
        public Range this[object cell1, object cell2]
        {
            get
            {
                // With two cell names, only the first cell is used, so "A40", "D50" gives the
                // single cell A40, and a Value set on it fills that one cell. The spreadsheet
                // application instead gives the whole rectangle A40:D50 and fills every cell in
                // it.
                string name = cell1 as string;
                if (name != null)
                {
                    int r, c;
                    ParseCell(name, out r, out c);
                    return new Range(sheet, r, c);
                }
                return new Range(sheet, row + Convert.ToInt32(cell1) - 1, column + Convert.ToInt32(cell2) - 1);
            }
        }

        public object Value
        {
            get
            {
                object value;
                sheet.Cells.TryGetValue(Tuple.Create(row, column), out value);
                return value;
            }
            set { sheet.Cells[Tuple.Create(row, column)] = value; }
        }

        private static void ParseCell(string name, out int r, out int c)
        {
            c = 0;
            int i = 0;
            for (; i < name.Length && char.IsLetter(name[i]); i++)
            {
                c = c * 26 + (char.ToUpperInvariant(name[i]) - 'A' + 1);
            }
            r = int.Parse(name.Substring(i));
        }
    }

    public class ChartObjects
    {
        private readonly List<ChartObject> items = new List<ChartObject>();

        /// <summary>
        /// Left, Top, Width and Height are ignored here, and no chart is ever drawn, unlike the
        /// spreadsheet application, which places a chart of that size on the sheet.
        /// </summary>
        public ChartObject Add(double Left, double Top, double Width, double Height)
        {
            ChartObject item = new ChartObject();
            items.Add(item);
            return item;
        }
    }

    public class ChartObject
    {
        public ChartObject()
        {
            Chart = new Chart();
        }

        public Chart Chart { get; private set; }
    }

    public class Chart
    {
        private readonly List<Series> series = new List<Series>();

        public Range Source { get; private set; }
        public XlChartType ChartType { get; set; }
        public XlRowCol PlotBy { get; set; }

        public void SetSourceData(Range Source, object PlotBy = null)
        {
            // PlotBy is ignored in this call; only the Source range is kept.
            this.Source = Source;
        }

        /// <summary>1-based, as in the application; series are made as they are asked for.</summary>
        public Series SeriesCollection(object Index)
        {
            int i = Convert.ToInt32(Index);
            while (series.Count < i) series.Add(new Series());
            return series[i - 1];
        }
    }

    public class Series
    {
        public Series()
        {
            Format = new ChartFormat();
        }

        public ChartFormat Format { get; private set; }
    }

    public class ChartFormat
    {
        public ChartFormat()
        {
            Line = new LineFormat();
        }

        public LineFormat Line { get; private set; }
    }

    public class LineFormat
    {
        public LineFormat()
        {
            ForeColor = new ColorFormat();
        }

        public ColorFormat ForeColor { get; private set; }
    }

    public class ColorFormat
    {
        public int RGB { get; set; }
    }
}
