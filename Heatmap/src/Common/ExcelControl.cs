/*
 * Exports a GraphData table to a new Excel workbook through Office Interop, then draws a line
 * chart over it and saves the workbook under the given file name. OutputExcelData drives the run.
 * WriteValueData writes the header row at A40 and one row per data entry below it, returning the
 * number of series and rows. WriteGraphData uses that size to pick the chart's source range.
 * Progress moves within ProgressMin to ProgressMax on messageWindow, and IsCancel is polled
 * between steps so a cancelled run returns false.
 */
using Heatmap.Data;
using System;
using System.Collections.Generic;
using System.Windows;
using Heatmap.Common;
using Heatmap.Manager;

namespace Heatmap.Common
{
    public class ExcelControl
    {
        /// <summary>
        /// The chart sits at the sheet's top-left corner and measures 800 by 500 in Excel's point
        /// units.
        /// </summary>
        private const int GraphAreaStartXPoint = 0;
        private const int GraphAreaStartYPoint = 0;
        private const int GraphAreaXSize = 800;
        private const int GraphAreaYSize = 500;
        private const string GraphDataStartCell = "A";
        /// <summary>
        /// Row 40 holds the header row; data rows start at row 41.
        /// </summary>
        private const int GraphDataStartRow = 40;

        /// <summary>
        /// These are fractions of the progress span: values 70%, graph 20% and save 10%, which add
        /// up to the whole span.
        /// </summary>
        private const double ProgressValueDataOutput = 0.7d;
        private const double ProgressValueHeaderOutput = 0.1d;
        private const double ProgressValueColumnOutput = 0.6d;
        private const double ProgressValueGraphOutput = 0.2d;
        private const double ProgressValueFileSave = 0.1d;

        private AppManager app;

        public Heatmap.UI.Common.MessageWindow messageWindow { get; set; }
        public int ProgressMin { get; set; }
        public int ProgressMax { get; set; }
        public bool IsCancel { get; set; }

        // コンストラクタ
        public ExcelControl()
        {
            if (app == null)
            {
                app = new Heatmap.Manager.AppManager().Instance;
            }
        }

        private void WriteGraphData(Microsoft.Office.Interop.Excel.Worksheet sheet, int xItemCount, int yItemCount, List<int> rgbList)
        {
            app.Log.Write(string.Format("グラフデータ出力 X軸アイテム数={0} Y軸アイテム数={1}", xItemCount, yItemCount));

            // グラフデータ出力
            var chart = sheet.ChartObjects().Add(GraphAreaStartXPoint, GraphAreaStartYPoint, GraphAreaXSize, GraphAreaYSize).Chart;
            string fromCell = GraphDataStartCell + GraphDataStartRow.ToString();
            // The end column is the start letter shifted by the series count. For example, 3
            // series and 10 rows give the range A40:D50, with the date column plus three value
            // columns.
            string toCell = string.Format("{0}{1}", Convert.ToChar(GraphDataStartCell[0] + xItemCount), (GraphDataStartRow + yItemCount).ToString());
            var range = sheet.Range[fromCell, toCell];
            chart.SetSourceData(range);
            chart.ChartType = Microsoft.Office.Interop.Excel.XlChartType.xlLineMarkers;
            // Plotting by columns makes each column after the date column one chart series.
            chart.PlotBy = Microsoft.Office.Interop.Excel.XlRowCol.xlColumns;

            // Chart series are 1-based, so rgbList[i] colours series i+1 in selected-series order.
            for (int i = 0; i < rgbList.Count; i++)
            {
                chart.SeriesCollection(i + 1).Format.Line.ForeColor.RGB = rgbList[i];
            }
        }

        private Size WriteValueData(Microsoft.Office.Interop.Excel.Worksheet sheet, GraphData data, List<bool> outputList)
        {
            // Size.Empty is the cancellation signal that OutputExcelData checks before going on.
            if (IsCancel) return Size.Empty;

            app.Log.Write(string.Format("値データ出力 アイテム数={0}", data.DataList.Count));

            Size returnSize = new Size();
            string fromCell = string.Format("{0}{1}", Convert.ToChar(GraphDataStartCell[0]), GraphDataStartRow.ToString());
            // The range spans one column per title and one row more than the data count, because
            // of the header row.
            string toCell = string.Format("{0}{1}", Convert.ToChar(GraphDataStartCell[0] + data.TitleList.Count - 1), (GraphDataStartRow + data.DataList.Count).ToString());
            var range = sheet.Range[fromCell, toCell];
            if (range == null) return returnSize;

            double progressValue = (ProgressMax - ProgressMin) * ProgressValueDataOutput;

            int dataLine = 0;
            for (int i = 0; i < data.TitleList.Count; i++)
            {
                if (IsCancel) return Size.Empty;

                // Title 0 always heads the date column. Title i above 0 is written only when
                // outputList[i-1] is true, so outputList is offset by one from TitleList.
                if (i == 0 || outputList[i - 1])
                {
                    range[1, dataLine + 1].Value = data.TitleList[i];
                    dataLine++;
                }
            }

            // With Min 0 and Max 100, progressValue is 70 and offset becomes 7. The row phase then
            // spreads (100 - 7) * 0.7 = 65.1 over the rows.
            int offset = (int)(progressValue * 0.1 + ProgressMin);
            progressValue = (ProgressMax - offset) * ProgressValueDataOutput;
            if (messageWindow != null)
            {
                messageWindow.ProgressValue = offset;
            }

            // dataLine counts the written headers including the date column, so subtracting one
            // gives the number of series.
            returnSize.Width = dataLine - 1;

            for (int i = 0; i < data.DataList.Count; i++)
            {
                if (IsCancel) return Size.Empty;

                GraphBaseData elm = data.DataList[i];
                // Local time is the UTC start plus the timezone minutes; summer-time entries get
                // one more hour before formatting.
                DateTime tmpDate = elm.UtcStartDateTime.AddMinutes(elm.TimezoneForMinute);
                if (elm.SummerTime)
                {
                    DateTime summerDate = tmpDate.AddHours(1);
                    range[i + 2, 1].Value = app.Data.GetDisplayDateTimeString(SystemEnum.DatetimeStringType.Excel, summerDate, elm.SummerTime);
                }
                else
                {
                    range[i + 2, 1].Value = app.Data.GetDisplayDateTimeString(SystemEnum.DatetimeStringType.Excel, tmpDate, elm.SummerTime);
                }

                dataLine = 0;
                for (int j = 0; j < elm.DataList.Count; j++)
                {
                    // The same outputList filter as the headers keeps each value under its
                    // matching title.
                    if (outputList[j])
                    {
                        range[i + 2, dataLine + 2].Value = elm.DataList[j];
                        dataLine++;
                    }
                }

                if (messageWindow != null)
                {
                    // Continuing the example above, row 5 of 10 shows (int)(65.1 * 0.5 + 7) = 39.
                    messageWindow.ProgressValue = (int)(progressValue * ((double)(i + 1) / data.DataList.Count) + offset);
                }
            }

            returnSize.Height = data.DataList.Count;
            return returnSize;
        }

        public bool OutputExcelData(string filename, GraphData data, List<bool> outputList, List<int> rgbList)
        {
            bool written = false;
            double progressValue = ProgressMax - ProgressMin;
            if (IsCancel) return false;

            app.Log.Write(string.Format("エクセルファイル出力 アイテム数={0} ファイル名={1}", data.DataList.Count, filename));

            var excelApp = new Microsoft.Office.Interop.Excel.Application();
            // Turning alerts off suppresses Excel dialogs such as the overwrite prompt, so SaveAs
            // runs without user input.
            excelApp.DisplayAlerts = false;

            Microsoft.Office.Interop.Excel.Workbooks workbooks = null;
            Microsoft.Office.Interop.Excel.Workbook workbook = null;

            try
            {
                workbooks = excelApp.Workbooks;
                workbook = workbooks.Add();
                var sheet = workbook.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;

                Size size = WriteValueData(sheet, data, outputList);
                // Returning here still runs the finally block, which closes the workbook and quits
                // Excel.
                if (size == Size.Empty) return false;

                if (messageWindow != null)
                {
                    messageWindow.ProgressValue = ProgressMin + (int)(progressValue * ProgressValueDataOutput);
                }

                WriteGraphData(sheet, (int)size.Width, (int)size.Height, rgbList);

                if (messageWindow != null)
                {
                    messageWindow.ProgressValue = ProgressMin + (int)(progressValue * (ProgressValueDataOutput + ProgressValueGraphOutput));
                }

                // When cancelled, saving is skipped, and the later IsCancel check makes the method
                // return false.
                if (!IsCancel)
                {
                    workbook.SaveAs(filename, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                    if (messageWindow != null)
                    {
                        messageWindow.ProgressValue = ProgressMin + (int)(progressValue * (ProgressValueDataOutput + ProgressValueGraphOutput + ProgressValueFileSave));
                    }
                }

                if (messageWindow != null)
                {
                    messageWindow.ProgressValue = ProgressMax;
                }

                // This is set only when every step in the try block finishes without an exception.
                written = true;
            }
            catch (Exception ex)
            {
                // Any Interop or save exception is logged, and written stays false.
                app.Log.Write(string.Format("エクセルファイル出力エラー {0}", ex.ToString()));
            }
            finally
            {
                // Close
                if (workbook != null) workbook.Close(System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                // The workbook closes first, then the Workbooks collection, then the Excel process
                // is quit.
                if (workbooks != null) workbooks.Close();
                excelApp.Quit();
            }

            // A cancellation raised during saving overrides a successful write.
            if (IsCancel) return false;
            return written;
        }
    }
}
