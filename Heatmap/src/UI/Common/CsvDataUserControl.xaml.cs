/*
 * Shows time-slotted count data in two views that can be swapped: a line chart with one selectable
 * column per slot laid over its plot area, and a DataGrid backed by a DataTable with a Date column
 * and 24 value columns. ReadLineCountData turns a GraphData into cached LineSeries, fixes the
 * shared minute-based X axes and rebuilds the table. UpdateLineCountGraph then draws only the
 * lines flagged in the settings. Mouse gestures in either view select or shift a time range, and
 * the result is reported through OnDataSelectChange. UserControl_Loaded must run first, since it
 * creates the app manager, the table and the axes that later calls use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows.Controls.DataVisualization.Charting.Primitives;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Heatmap.Common;
using static Heatmap.Common.SystemEnum;
using Heatmap.Data;
using Heatmap.Manager;
using Heatmap.UI.UserCountControl;

namespace Heatmap.UI.Common
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class CsvDataUserControl : UserControl, IDisposable
    {
        public delegate void PulotAreaClickEventHandler(object sender, MouseButtonEventArgs e);
        /// <summary>
        /// Raised by UserCountChart_MouseDown when a press falls at or right of the plot area's
        /// left edge and within its height; the MouseButtonEventArgs of the press is passed on
        /// unchanged.
        /// </summary>
        public event PulotAreaClickEventHandler OnUsercountAreaClick;
        public delegate void DisplaySelectChangeEventHandler(object sender, DisplaySelectChangeEventArgs e);
        /// <summary>
        /// Raised by TotalPeriodComboBox_SelectionChanged with PeriodChange, the hours per slot
        /// from GetSelectPeriodValue and the date of lastSelectData.
        /// </summary>
        public event DisplaySelectChangeEventHandler OnDisplaySelectChange;
        /// <summary>
        /// Exposes the same DataTable instance the DataGrid is bound to; its rows are cleared and
        /// refilled on every successful read, so holders see the current contents.
        /// </summary>
        public System.Data.DataTable CsvData { get { return csvDataTable; } }
        public delegate void DataSelectChangeEventHandler(object sender, DataSelectChangeEventArgs e);
        /// <summary>
        /// Raised when a list gesture ends (button release, or a move that finds the button already
        /// released) and when a chart column drag ends, carrying the selected start and end times.
        /// </summary>
        public event DataSelectChangeEventHandler OnDataSelectChange;
        /// <summary>
        /// Per-line visibility flags from the settings, indexed like lineCountGraphDataTable and
        /// lineCountLineColor: entry 0 is the first value column.
        /// </summary>
        public List<bool> LineCountGraphDisplayTable
        {
            get
            {
                return lineCountGraphDisplayTable;
            }
        }
        /// <summary>
        /// Holds colors only for the lines currently drawn, in series order, so index n is the n-th
        /// visible line rather than line n; each UpdateLineCountGraph rebuilds it.
        /// </summary>
        public List<SolidColorBrush> GraphLineColorTable { get { return setColorList; } }
        /// <summary>
        /// Optional progress display; when null, progress updates are skipped and
        /// UpdateLineCountGraph starts counting from ProgressMin.
        /// </summary>
        public MessageWindow messageWindow { get; set; }
        /// <summary>
        /// ProgressMin and ProgressMax bound the progress range: ReadGraphData advances through the
        /// first 80 percent of it, and UpdateLineCountGraph carries on from wherever the bar stands
        /// up to ProgressMax.
        /// </summary>
        public int ProgressMin { get; set; }
        public int ProgressMax { get; set; }
        /// <summary>
        /// Checked on entry to the read and draw methods and again for each line, which then return
        /// early with nothing built; DoEvents inside those loops lets other handlers change it
        /// mid-run.
        /// </summary>
        public bool IsCancel { get; set; }
        /// <summary>
        /// Set true by InitializeGraph; when false, ReadGraphData creates its cached series hidden.
        /// </summary>
        public bool IsGraphDisplay { get; set; }
        /// <summary>
        /// Selection used by the list highlighting; a start of DateTime.MinValue, the default,
        /// means no selection, and UpdateListDataDisplay then paints every Date cell white.
        /// </summary>
        public DateTime SelectStartDatetime { get; set; }
        public DateTime SelectEndDatetime { get; set; }
        /// <summary>
        /// Anchor time of a right-button move in the list and the anchor's offset from the
        /// selection start; both are reset to their MinValue when the move ends.
        /// </summary>
        public DateTime MoveOrgDatetime { get; set; }
        public TimeSpan MoveTimeSpan { get; set; }

        private Heatmap.Manager.AppManager app;
        /// <summary>
        /// Epoch of the chart's X values, which are minutes since this date: a point one day and
        /// fifteen minutes after it plots at 1455, and every time-to-column conversion subtracts
        /// the epoch back out.
        /// </summary>
        private readonly DateTime DEFAULT_DATE_TIME = new DateTime(1900, 1, 1);
        private UserCountMainUserControl usercount;
        private GraphOrList nowDisplay;
		/// <summary>
		/// One cached LineSeries per value column, built by ReadGraphData for every column whatever
		/// its visibility; UpdateLineCountGraph copies the flagged ones into the chart, so changing
		/// the flags needs no reread.
		/// </summary>
		private List<LineSeries> lineCountGraphDataTable = new List<LineSeries>();
        private List<SolidColorBrush> lineCountLineColor = new List<SolidColorBrush>();
        private List<bool> lineCountGraphDisplayTable = new List<bool>();
        /// <summary>
        /// True only after the last ReadLineCountData produced series; DataClear resets it.
        /// </summary>
        private bool DataReadCompleteFlag;
        private List<string> dateItemList = new List<string>();
        /// <summary>
        /// The GraphData of the last read; slot boundaries for selections and the list scroll
        /// calculation are read from its DataList by index.
        /// </summary>
        private Heatmap.Data.GraphData usercountData;
        /// <summary>
        /// Created once by InitializeTable and bound to the DataGrid; later reads replace its rows,
        /// never the table itself.
        /// </summary>
        private System.Data.DataTable csvDataTable;
        /// <summary>
        /// Chart width at first load, kept as the chart's MinWidth so the sizing in
        /// SetGraphMaxinumFromTimeIntervalType cannot shrink the chart below it; zero means not yet
        /// captured.
        /// </summary>
        private double defaultUsercountGraphSize;
        /// <summary>
        /// Screen position of the plot area's top-left corner, refreshed on each plot area size
        /// change and used by UserCountChart_MouseDown to test clicks.
        /// </summary>
        private Point defaultUsercountPlotAreaPosition;
        private Grid usercountPlotAreaGrid = null;
        private Brush existenceUsercountDataGridStringColor = Brushes.Gold;
        /// <summary>
        /// Row colors read from the first generated DataGrid row on load; they stay null until such
        /// a row container exists.
        /// </summary>
        private Brush defaultUsercountDataGridStringColor;
        private Brush defaultUsercountDataGridBackColor;
        private Brush selectUsercountDataGridBackColor = Brushes.Gold;
        private Heatmap.Data.FileBaseData lastSelectData;
        private List<SolidColorBrush> setColorList = new List<SolidColorBrush>();
        private List<String> tableItemNameList = new List<string>();
        private Dictionary<TimeIntervalType, List<double>> PeriodComboItemsValue = new Dictionary<TimeIntervalType, List<double>>();
        /// <summary>
        /// Period type currently shown; it starts at the enum's default value, and
        /// ChangeDisplayPeriodPeriod only acts when a new type differs from it.
        /// </summary>
        private TimeIntervalType NowSelectDisplayPeriodType;
        private DateTime DisplayStartDateTime = System.DateTime.Now;
        private DateTime DisplayEndDateTime = System.DateTime.Now;
        /// <summary>
        /// True between the left press that starts a list selection and the release that ends it;
        /// IsMoveing plays the same role for right-button moves.
        /// </summary>
        private bool IsSelecting;
        private bool IsMoveing;
        private List<DataGridTextColumn> ListItemList = new List<DataGridTextColumn>();
        /// <summary>
        /// Local start time of the latest slot seen by ReadGraphData;
        /// SetGraphMaxinumFromTimeIntervalType adds one slot to it to find the right end of the
        /// axes.
        /// </summary>
        private System.DateTime maxDateTime;
        /// <summary>
        /// Range chosen by the last chart drag, painted again on the rebuilt columns when the
        /// period type changes.
        /// </summary>
        private DateTime userSelectedStartDate;
        private DateTime userSelectedEndDate;
        /// <summary>
        /// Which button began the current chart drag; ChartArea_MouseUp finishes the drag only when
        /// that same button is released.
        /// </summary>
        private bool isLeftDown;
        private bool isRightDown;
        /// <summary>
        /// Both X axes use the same minute scale counted from DEFAULT_DATE_TIME: the bottom time
        /// axis steps one slot, the top date axis steps 1440 minutes, one day, and the vertical
        /// axis shows values from 0 upward.
        /// </summary>
        private LinearAxis _timeAxis;
        private LinearAxis _dateAxis;
        private LinearAxis _verticalAxis;                 //  縦軸(値)

        /// <summary>
        /// Values mirror the DataGrid column DisplayIndex order, No at 0, Date at 1, then Line1_AB
        /// to Line12_BA at 2 to 25, so a hit cell's DisplayIndex casts straight to this enum;
        /// reordering columns changes the result.
        /// </summary>
        private enum DataGridItemList
        {
            No,
            Date,
            Line1_AB,
            Line1_BA,
            Line2_AB,
            Line2_BA,
            Line3_AB,
            Line3_BA,
            Line4_AB,
            Line4_BA,
            Line5_AB,
            Line5_BA,
            Line6_AB,
            Line6_BA,
            Line7_AB,
            Line7_BA,
            Line8_AB,
            Line8_BA,
            Line9_AB,
            Line9_BA,
            Line10_AB,
            Line10_BA,
            Line11_AB,
            Line11_BA,
            Line12_AB,
            Line12_BA,
        }

        private const string DefaultTableName = "ListDataTable";         // データテーブル名
        private const string ItemName_No = "No";                         // 通し番号項目名    
        private const string ItemName_Date = "Date";                     // 日付項目名
        private const string ItemName_Line1_AB = "Line1_AB";             // Line1_AB項目名
        private const string ItemName_Line1_BA = "Line1_BA";             // Line1_BA項目名
        private const string ItemName_Line2_AB = "Line2_AB";             // Line2_AB項目名
        private const string ItemName_Line2_BA = "Line2_BA";             // Line2_BA項目名
        private const string ItemName_Line3_AB = "Line3_AB";             // Line3_AB項目名
        private const string ItemName_Line3_BA = "Line3_BA";             // Line3_BA項目名
        private const string ItemName_Line4_AB = "Line4_AB";             // Line4_AB項目名
        private const string ItemName_Line4_BA = "Line4_BA";             // Line4_BA項目名
        private const string ItemName_Line5_AB = "Line5_AB";             // Line5_AB項目名
        private const string ItemName_Line5_BA = "Line5_BA";             // Line5_BA項目名
        private const string ItemName_Line6_AB = "Line6_AB";             // Line6_AB項目名
        private const string ItemName_Line6_BA = "Line6_BA";             // Line6_BA項目名
        private const string ItemName_Line7_AB = "Line7_AB";             // Line7_AB項目名
        private const string ItemName_Line7_BA = "Line7_BA";             // Line7_BA項目名
        private const string ItemName_Line8_AB = "Line8_AB";             // Line8_AB項目名
        private const string ItemName_Line8_BA = "Line8_BA";             // Line8_BA項目名
        private const string ItemName_Line9_AB = "Line9_AB";             // Line9_AB項目名
        private const string ItemName_Line9_BA = "Line9_BA";             // Line9_BA項目名
        private const string ItemName_Line10_AB = "Line10_AB";             // Line10_AB項目名
        private const string ItemName_Line10_BA = "Line10_BA";             // Line10_BA項目名
        private const string ItemName_Line11_AB = "Line11_AB";             // Line11_AB項目名
        private const string ItemName_Line11_BA = "Line11_BA";             // Line11_BA項目名
        private const string ItemName_Line12_AB = "Line12_AB";             // Line12_AB項目名
        private const string ItemName_Line12_BA = "Line12_BA";             // Line12_BA項目名
        private const int LineCountGraphMaxCount = 4;                       // 人数カウント最大グラフ数
        private const int GraphSizePerItem = 40;
        /// <summary>
        /// Share of the progress range given to ReadGraphData; with ProgressMin 0 and ProgressMax
        /// 100, reading ends at 80 and drawing covers 80 to 100.
        /// </summary>
        private const double ProgressReadGraphDataPer = 0.8;
        /// <summary>
        /// Startup row and header height, and width of each Line column, before UpdateListDisplay
        /// sizes them from the grid's actual size.
        /// </summary>
        const int UsercountListItemHight = 24;
        const int UsercountListItemWidth = 65;
        /// <summary>
        /// Rows and Line columns the list is sized to show at once: six data rows plus the header
        /// share the height, and twelve Line columns share the width left after No and Date.
        /// </summary>
        const int UsercountListDisplayItemCountY = 6;
        const int UsercountListDisplayItemCountX = 12;
        /// <summary>
        /// Pixel width of one slot column in the chart; the chart width and the horizontal scroll
        /// offsets are multiples of it.
        /// </summary>
        const int INTERVAL_SIZE = 44;
        /// <summary>
        /// Chart column IDs at the two ends of the current chart selection and, during a right
        /// drag, the column last under the pointer; -1 until set.
        /// </summary>
        int startGridID = -1;
        int endGridID = -1;
        int areaMoveGridID = -1;

        /// <summary>
        /// Gathers the 24 Line columns declared in XAML, in Line1_AB to Line12_BA order, so width
        /// updates can loop over them; the table, the axes and the app manager are created later,
        /// on the first Loaded.
        /// </summary>
        public CsvDataUserControl()
        {
            InitializeComponent();

            ListItemList.Add(this.Line1_AB);
            ListItemList.Add(this.Line1_BA);
            ListItemList.Add(this.Line2_AB);
            ListItemList.Add(this.Line2_BA);
            ListItemList.Add(this.Line3_AB);
            ListItemList.Add(this.Line3_BA);
            ListItemList.Add(this.Line4_AB);
            ListItemList.Add(this.Line4_BA);
            ListItemList.Add(this.Line5_AB);
            ListItemList.Add(this.Line5_BA);
            ListItemList.Add(this.Line6_AB);
            ListItemList.Add(this.Line6_BA);
            ListItemList.Add(this.Line7_AB);
            ListItemList.Add(this.Line7_BA);
            ListItemList.Add(this.Line8_AB);
            ListItemList.Add(this.Line8_BA);
            ListItemList.Add(this.Line9_AB);
            ListItemList.Add(this.Line9_BA);
            ListItemList.Add(this.Line10_AB);
            ListItemList.Add(this.Line10_BA);
            ListItemList.Add(this.Line11_AB);
            ListItemList.Add(this.Line11_BA);
            ListItemList.Add(this.Line12_AB);
            ListItemList.Add(this.Line12_BA);
        }

        /// <summary>
        /// Calls Dispose(false), which releases nothing because only the disposing branch disposes
        /// the table; Dispose() suppresses this finalizer.
        /// </summary>
        ~CsvDataUserControl()
        {
            Dispose(false);
        }

        /// <summary>
        /// Switches to the chart view; app is null until the first Loaded, which is why the log
        /// call is guarded.
        /// </summary>
        public void UserCountGraphDisplay()
        {
            if (this.app != null && this.app.Log != null)
            {
                this.app.Log.Write(string.Format("人数カウントグラフ表示設定"));
            }

            this.nowDisplay = GraphOrList.UserCountGraph;
			this.UserCountChartGrid.Visibility = System.Windows.Visibility.Visible;
			this.UserCountDataGrid.Visibility = System.Windows.Visibility.Hidden;
			this.UpdateLayout();
		}

		/// <summary>
		/// Switches to the list view; the grid has to be Visible before UpdateListDisplay runs,
		/// since both sizing methods skip a grid that is not visible.
		/// </summary>
		public void UserCountListDisplay()
		{
            if (this.app != null && this.app.Log != null)
            {
                this.app.Log.Write(string.Format("人数カウントリスト表示設定"));
            }

            this.nowDisplay = GraphOrList.UserCountList;
			this.UserCountChartGrid.Visibility = System.Windows.Visibility.Hidden;
			this.UserCountDataGrid.Visibility = System.Windows.Visibility.Visible;
			this.UpdateListDisplay();
			this.UpdateLayout();
		}

		/// <summary>
		/// Enables or disables input on both views together.
		/// </summary>
		public void setMode( bool flag )
		{
			this.UserCountChartGrid.IsEnabled = flag;
			this.UserCountDataGrid.IsEnabled = flag;
		}

		public GraphOrList GetDisplayType()
		{
			return this.nowDisplay;
		}

        /// <summary>
        /// Loads one GraphData for display and returns whether series were built. It needs a prior
        /// Loaded, since app and the axes are used without checks. On cancel it returns false
        /// before touching any state; if ReadGraphData yields null, because of cancel or an empty
        /// DataList, the chart is emptied and the list goes back to placeholder rows.
        /// </summary>
        public bool ReadLineCountData(DateTime startDatetime, DateTime endDatetime, TimeIntervalType type, Heatmap.Data.GraphData data)
		{
            this.app.Log.Write(string.Format("人数カウントデータ読み込み"));
            if (this.IsCancel)
            {
                return false;
            }

            this.usercountData = data;
            // The field is assigned before ChangeDisplayPeriodPeriod, so that call sees no change
            // and returns at once; the intervals for this type are then set by the switch inside
            // InitializeGraph.
            this.NowSelectDisplayPeriodType = type;
            this.DisplayStartDateTime = startDatetime;
            this.DisplayEndDateTime = endDatetime;
            this.ChangeDisplayPeriodPeriod(type);
            // InitializeGraph recreates the axes with null Minimum and Maximum, so ReadGraphData
            // starts its range from the first point instead of widening the previous data's range;
            // it has to run before ReadGraphData writes to them.
            this.InitializeGraph();

            this.lineCountGraphDataTable = this.ReadGraphData(startDatetime, data);
            if (this.lineCountGraphDataTable == null)
            {
                this.DataClear();
                this.DataReadCompleteFlag = false;
            }
            else
            {
                this.DataReadCompleteFlag = true;
                this._dateAxis.Visibility = System.Windows.Visibility.Visible;
                this._timeAxis.Visibility = System.Windows.Visibility.Visible;

                // ReadGraphData only returns a list when DataList has entries, so both axes now
                // hold the Minimum and Maximum that this call dereferences.
                this.SetGraphMaxinumFromTimeIntervalType(this.NowSelectDisplayPeriodType);

                if (this.csvDataTable != null && this.csvDataTable.Rows != null)
                {
                    this.csvDataTable.Rows.Clear();
                }

                this.GetDataTable(data);

                this.lineCountGraphDisplayTable = this.app.Setting.usercount.GetLineDisplay();
                this.UpdateLineCountGraph();
                this.UpdateListDisplay();
            }

			return this.DataReadCompleteFlag;
        }

        /// <summary>
        /// Rebuilds the table with one row per slot: No is the row's position counted from 0, Date
        /// the local start time as text, and the slot's values fill Line1_AB onward. A slot with
        /// more than 24 values runs past tableItemNameList and throws; an empty DataList leaves the
        /// table empty.
        /// </summary>
        public void GetDataTable(Heatmap.Data.GraphData data)
        {
            this.csvDataTable.Rows.Clear();

            if (data.DataList.Count == 0)
            {
                return;
            }

            for (int si = 0; si < data.DataList.Count; si++)
            {
                GraphBaseData graphData = data.DataList[si];
                DataRow dr = this.csvDataTable.NewRow();

                // No is the unique primary key; setting it from Rows.Count right after Clear gives
                // 0, 1, 2 and so on, overriding the auto-increment seed of 1.
                dr[ItemName_No] = this.csvDataTable.Rows.Count;

                // Local time is the UTC start plus the slot's offset in minutes; for example 00:00
                // UTC with an offset of 540 becomes 09:00.
                DateTime dt = graphData.UtcStartDateTime.AddMinutes(graphData.TimezoneForMinute);

                // Written in the current culture's default format; UpdateListDataDisplay parses it
                // back with the same culture, so both have to run under one culture.
                dr[this.tableItemNameList[0]] = dt.ToString();

                for (int si2 = 0; si2 < graphData.DataList.Count; si2++)
                {
                    // The index is shifted by one because tableItemNameList[0] is Date.
                    dr[this.tableItemNameList[si2 + 1]] = graphData.DataList[si2];
                }

                this.csvDataTable.Rows.Add(dr);
            }
        }

        /// <summary>
        /// Removes all series and restores the six empty placeholder rows.
        /// </summary>
        public void DataClear()
        {
            this.UserCountChart.Series.Clear();
            this.InitializeList();
            this.DataReadCompleteFlag = false;
        }

        /// <summary>
        /// Applies a new period type: the time axis steps by the slot length in minutes while the
        /// date axis stays at one day. Once data is loaded, with Maximum set, the chart width and
        /// the slot columns are rebuilt. The rebuilt columns start unselected, so the last chart
        /// drag range is painted again.
        /// </summary>
        public void ChangeDisplayPeriodPeriod(TimeIntervalType type)
        {
            if (this.NowSelectDisplayPeriodType != type)
            {
                this.NowSelectDisplayPeriodType = type;

                switch (type)
                {
                    case TimeIntervalType.min_15:  //  15m
                        this._dateAxis.Interval = 1440;
                        this._timeAxis.Interval = 15;
                        break;
                    case TimeIntervalType.hour_1:   //  1h
                        this._dateAxis.Interval = 1440;
                        this._timeAxis.Interval = 60;
                        break;
                    case TimeIntervalType.hour_12:  //  12h
                        this._dateAxis.Interval = 1440;
                        this._timeAxis.Interval = 12 * 60;
                        break;
                    case TimeIntervalType.hour_24:  //  24h
                        this._dateAxis.Interval = 1440;
                        this._timeAxis.Interval = 24 * 60;
                        break;
                }
                if (this._timeAxis.Maximum != null)
                {
                    this.SetGraphMaxinumFromTimeIntervalType(type);
                }
                Grid parentGrid = this.UserCountChart.Template.FindName("LineChartArea", UserCountChart) as Grid;
                if (parentGrid != null)
                {
                    this.SetLineChartGridSelectStateFromDate(parentGrid, this.userSelectedStartDate, this.userSelectedEndDate);
                }
            }
        }

        /// <summary>
        /// Hours per slot for the current period type, taken from GetSelectDisplayPeriodValue.
        /// </summary>
        public double GetSelectPeriodValue()
		{
			return this.GetSelectDisplayPeriodValue();
        }

        /// <summary>
        /// Applies a selection chosen elsewhere: stores it, marks the chart columns it covers and
        /// recolors the list, scrolling the list to the selection when scrollMoveFlag is set.
        /// </summary>
        public void UpdateDataDisplay(DateTime selectStartDatetime, DateTime selectEndDatetime, bool scrollMoveFlag)
        {
            this.SelectStartDatetime = selectStartDatetime;
            this.SelectEndDatetime = selectEndDatetime;

            Grid parentGrid = this.UserCountChart.Template.FindName("LineChartArea", UserCountChart) as Grid;
            if (parentGrid != null)
            {
                this.SetLineChartGridSelectStateFromDate(parentGrid, selectStartDatetime, selectEndDatetime);
            }

            this.UpdateListDataDisplay(scrollMoveFlag);
        }

        /// <summary>
        /// Scrolls the chart so the column at startDate sits near the middle of the viewport. The
        /// column index is the minutes from the axis minimum divided by the slot length, less half
        /// the columns that fit, plus half the selection's slot count; an odd slot count shifts one
        /// more column right. Loaded data is needed, since the axis Minimum is dereferenced.
        /// </summary>
        public void SetHorizontalScrollPositionFromDate(DateTime startDate)
        {
            int minuteUnit = 0;
            switch (this.NowSelectDisplayPeriodType)
            {
                case TimeIntervalType.min_15:
                    minuteUnit = 15;
                    break;
                case TimeIntervalType.hour_1:
                    minuteUnit = 60;
                    break;
                case TimeIntervalType.hour_12:
                    minuteUnit = 60 * 12;
                    break;
                case TimeIntervalType.hour_24:
                    minuteUnit = 60 * 24;
                    break;
            }

            // Adding one second turns an inclusive end such as 12:59:59 into an exact span; 10:00
            // to 12:59:59 gives 3 hours.
            TimeSpan selectTime = this.SelectEndDatetime.AddSeconds(1) - this.SelectStartDatetime;

            // Trace for hour_1: a 3-hour selection gives dispPageCount 3, a 440-pixel viewer gives
            // dispCount 10, and a startDate 24 hours after the minimum gives point 24 - (5 - 1) +
            // 1 = 21, so the offset is twice the vertical axis width plus 21 * 44.
            int dispPageCount = (int)Math.Max(selectTime.TotalMinutes / minuteUnit, 1);
            int dispCount = (int)(this.UserCountScrollViewer.ActualWidth / INTERVAL_SIZE);

            int point = 0;
            if ((dispPageCount % 2) == 0)
            {
                point = (int)(startDate - this.DEFAULT_DATE_TIME.AddMinutes(this._timeAxis.Minimum.Value)).TotalMinutes / minuteUnit - (dispCount / 2) + (dispPageCount / 2);
            }
            else
            {
                point = (int)(startDate - this.DEFAULT_DATE_TIME.AddMinutes(this._timeAxis.Minimum.Value)).TotalMinutes / minuteUnit - ((dispCount / 2) - 1) + (dispPageCount / 2);
            }

            // The two vertical-axis widths added here also appear in the chart width set by
            // SetGraphMaxinumFromTimeIntervalType.
            this.UserCountScrollViewer.ScrollToHorizontalOffset(this._verticalAxis.ActualWidth * 2 + point * INTERVAL_SIZE);
        }

        /// <summary>
        /// Reloads the 24 line colors, with settings numbers 1 to 24 landing at indexes 0 to 23,
        /// and the visibility flags; it does nothing before app and its settings exist.
        /// </summary>
        public void UpdateGraphLineColor()
        {
            if ((this.app != null) && (this.app.Setting != null))
            {
                this.lineCountLineColor.Clear();

                //  線の色を保存
                this.lineCountLineColor.Add(this.app.Setting.usercount.GetLineColor(1));
                this.lineCountLineColor.Add(this.app.Setting.usercount.GetLineColor(2));
                this.lineCountLineColor.Add(this.app.Setting.usercount.GetLineColor(3));
                this.lineCountLineColor.Add(this.app.Setting.usercount.GetLineColor(4));
                this.lineCountLineColor.Add(this.app.Setting.usercount.GetLineColor(5));
                this.lineCountLineColor.Add(this.app.Setting.usercount.GetLineColor(6));
                this.lineCountLineColor.Add(this.app.Setting.usercount.GetLineColor(7));
                this.lineCountLineColor.Add(this.app.Setting.usercount.GetLineColor(8));
                this.lineCountLineColor.Add(this.app.Setting.usercount.GetLineColor(9));
                this.lineCountLineColor.Add(this.app.Setting.usercount.GetLineColor(10));
                this.lineCountLineColor.Add(this.app.Setting.usercount.GetLineColor(11));
                this.lineCountLineColor.Add(this.app.Setting.usercount.GetLineColor(12));
                this.lineCountLineColor.Add(this.app.Setting.usercount.GetLineColor(13));
                this.lineCountLineColor.Add(this.app.Setting.usercount.GetLineColor(14));
                this.lineCountLineColor.Add(this.app.Setting.usercount.GetLineColor(15));
                this.lineCountLineColor.Add(this.app.Setting.usercount.GetLineColor(16));
                this.lineCountLineColor.Add(this.app.Setting.usercount.GetLineColor(17));
                this.lineCountLineColor.Add(this.app.Setting.usercount.GetLineColor(18));
                this.lineCountLineColor.Add(this.app.Setting.usercount.GetLineColor(19));
                this.lineCountLineColor.Add(this.app.Setting.usercount.GetLineColor(20));
                this.lineCountLineColor.Add(this.app.Setting.usercount.GetLineColor(21));
                this.lineCountLineColor.Add(this.app.Setting.usercount.GetLineColor(22));
                this.lineCountLineColor.Add(this.app.Setting.usercount.GetLineColor(23));
                this.lineCountLineColor.Add(this.app.Setting.usercount.GetLineColor(24));

                //  表示選択を保存
                this.lineCountGraphDisplayTable = this.app.Setting.usercount.GetLineDisplay();
            }
        }

        /// <summary>
        /// Builds the column name lookup, Date at 0 and the 24 Line names after it, then the axes,
        /// the table and the placeholder rows. InitializeTable has to precede InitializeList, which
        /// adds rows to csvDataTable. Runs once, from the first Loaded.
        /// </summary>
        private void Initialize()
        {
            this.tableItemNameList.Add(ItemName_Date);
            this.tableItemNameList.Add(ItemName_Line1_AB);
            this.tableItemNameList.Add(ItemName_Line1_BA);
            this.tableItemNameList.Add(ItemName_Line2_AB);
            this.tableItemNameList.Add(ItemName_Line2_BA);
            this.tableItemNameList.Add(ItemName_Line3_AB);
            this.tableItemNameList.Add(ItemName_Line3_BA);
            this.tableItemNameList.Add(ItemName_Line4_AB);
            this.tableItemNameList.Add(ItemName_Line4_BA);
            this.tableItemNameList.Add(ItemName_Line5_AB);
            this.tableItemNameList.Add(ItemName_Line5_BA);
            this.tableItemNameList.Add(ItemName_Line6_AB);
            this.tableItemNameList.Add(ItemName_Line6_BA);
            this.tableItemNameList.Add(ItemName_Line7_AB);
            this.tableItemNameList.Add(ItemName_Line7_BA);
            this.tableItemNameList.Add(ItemName_Line8_AB);
            this.tableItemNameList.Add(ItemName_Line8_BA);
            this.tableItemNameList.Add(ItemName_Line9_AB);
            this.tableItemNameList.Add(ItemName_Line9_BA);
            this.tableItemNameList.Add(ItemName_Line10_AB);
            this.tableItemNameList.Add(ItemName_Line10_BA);
            this.tableItemNameList.Add(ItemName_Line11_AB);
            this.tableItemNameList.Add(ItemName_Line11_BA);
            this.tableItemNameList.Add(ItemName_Line12_AB);
            this.tableItemNameList.Add(ItemName_Line12_BA);

            this.InitializeGraph();
            this.InitializeTable();
            this.InitializeList();
        }

        /// <summary>
        /// Replaces all chart axes with new ones whose X ranges are null, so the next ReadGraphData
        /// sets them from its points. The X axes stay collapsed until a read succeeds. FindResource
        /// throws when a label style key is missing from the resources.
        /// </summary>
        private void InitializeGraph()
        {
            this.UserCountChart.Axes.Clear();

            //  時間幅(横軸)
            this._timeAxis = new LinearAxis();
            this._timeAxis.Interval = 15;
            this._timeAxis.Orientation = AxisOrientation.X;
            this._timeAxis.Location = AxisLocation.Bottom;
            this._timeAxis.FontSize = 10;
            this._timeAxis.Foreground = new SolidColorBrush(Colors.White);
            this._timeAxis.Visibility = System.Windows.Visibility.Collapsed;
            this._timeAxis.Maximum = null;
            this._timeAxis.Minimum = null;
            this._timeAxis.ShowGridLines = true;

            Style labelStyle = this.FindResource("TimeAxisLabelTemplate") as Style;
            this._timeAxis.AxisLabelStyle = labelStyle;

            this.UserCountChart.Axes.Add(this._timeAxis);

            //  期間幅(横軸)
            this._dateAxis = new LinearAxis();
            this._dateAxis.Interval = 1440;
            this._dateAxis.Orientation = AxisOrientation.X;
            this._dateAxis.Location = AxisLocation.Top;
            this._dateAxis.Foreground = new SolidColorBrush(Colors.White);
            //  非表示
            this._dateAxis.Visibility = System.Windows.Visibility.Collapsed;

            this._dateAxis.Maximum = null;
            this._dateAxis.Minimum = null;

            Style labelStyle2 = this.FindResource("DateAxisLabelTemplate") as Style;
            this._dateAxis.AxisLabelStyle = labelStyle2;

            this.UserCountChart.Axes.Add(this._dateAxis);

            //  値幅(縦軸)
            this._verticalAxis = new LinearAxis();
            this._verticalAxis.Orientation = AxisOrientation.Y;
            this._verticalAxis.Location = AxisLocation.Left;
            this._verticalAxis.FontSize = 10;
            this._verticalAxis.Foreground = new SolidColorBrush(Colors.White);
            this._verticalAxis.ShowGridLines = true;
            this._verticalAxis.Minimum = 0;
            this.UserCountChart.Axes.Add(this._verticalAxis);

            // Same mapping as ChangeDisplayPeriodPeriod: the bottom axis steps one slot, 15, 60,
            // 720 or 1440 minutes; any other type keeps the 15 set above.
            switch (this.NowSelectDisplayPeriodType)
            {
                case TimeIntervalType.min_15:
                    this._dateAxis.Interval = 1440;
                    this._timeAxis.Interval = 15;
                    break;
                case TimeIntervalType.hour_1:
                    this._dateAxis.Interval = 1440;
                    this._timeAxis.Interval = 60;
                    break;
                case TimeIntervalType.hour_12:
                    this._dateAxis.Interval = 1440;
                    this._timeAxis.Interval = 12 * 60;
                    break;
                case TimeIntervalType.hour_24:
                    this._dateAxis.Interval = 1440;
                    this._timeAxis.Interval = 24 * 60;
                    break;
            }

            this.IsGraphDisplay = true;
        }

        /// <summary>
        /// Creates the list's table with No as an int primary key and Date plus the 24 Line columns
        /// as strings; each caption copies its column name.
        /// </summary>
        private void InitializeTable()
        {
            this.csvDataTable = new System.Data.DataTable(DefaultTableName);            // データテーブルのインスタンス生成

            this.csvDataTable.Columns.Add(new System.Data.DataColumn(ItemName_No, typeof(int)));    // 項目No
            this.csvDataTable.Columns.Add(new System.Data.DataColumn(ItemName_Date, typeof(string)));    // 項目Date
            this.csvDataTable.Columns.Add(new System.Data.DataColumn(ItemName_Line1_AB, typeof(string)));  // 項目Line1_AB
            this.csvDataTable.Columns.Add(new System.Data.DataColumn(ItemName_Line1_BA, typeof(string)));  // 項目Line1_BA
            this.csvDataTable.Columns.Add(new System.Data.DataColumn(ItemName_Line2_AB, typeof(string)));  // 項目Line2_AB
            this.csvDataTable.Columns.Add(new System.Data.DataColumn(ItemName_Line2_BA, typeof(string)));  // 項目Line2_BA
            this.csvDataTable.Columns.Add(new System.Data.DataColumn(ItemName_Line3_AB, typeof(string)));  // 項目Line3_AB
            this.csvDataTable.Columns.Add(new System.Data.DataColumn(ItemName_Line3_BA, typeof(string)));  // 項目Line3_BA
            this.csvDataTable.Columns.Add(new System.Data.DataColumn(ItemName_Line4_AB, typeof(string)));  // 項目Line4_AB
            this.csvDataTable.Columns.Add(new System.Data.DataColumn(ItemName_Line4_BA, typeof(string)));  // 項目Line4_BA
            this.csvDataTable.Columns.Add(new System.Data.DataColumn(ItemName_Line5_AB, typeof(string)));  // 項目Line5_AB
            this.csvDataTable.Columns.Add(new System.Data.DataColumn(ItemName_Line5_BA, typeof(string)));  // 項目Line5_BA
            this.csvDataTable.Columns.Add(new System.Data.DataColumn(ItemName_Line6_AB, typeof(string)));  // 項目Line6_AB
            this.csvDataTable.Columns.Add(new System.Data.DataColumn(ItemName_Line6_BA, typeof(string)));  // 項目Line6_BA
            this.csvDataTable.Columns.Add(new System.Data.DataColumn(ItemName_Line7_AB, typeof(string)));  // 項目Line7_AB
            this.csvDataTable.Columns.Add(new System.Data.DataColumn(ItemName_Line7_BA, typeof(string)));  // 項目Line7_BA
            this.csvDataTable.Columns.Add(new System.Data.DataColumn(ItemName_Line8_AB, typeof(string)));  // 項目Line8_AB
            this.csvDataTable.Columns.Add(new System.Data.DataColumn(ItemName_Line8_BA, typeof(string)));  // 項目Line8_BA
            this.csvDataTable.Columns.Add(new System.Data.DataColumn(ItemName_Line9_AB, typeof(string)));  // 項目Line9_AB
            this.csvDataTable.Columns.Add(new System.Data.DataColumn(ItemName_Line9_BA, typeof(string)));  // 項目Line9_BA
            this.csvDataTable.Columns.Add(new System.Data.DataColumn(ItemName_Line10_AB, typeof(string)));  // 項目Line10_AB
            this.csvDataTable.Columns.Add(new System.Data.DataColumn(ItemName_Line10_BA, typeof(string)));  // 項目Line10_BA
            this.csvDataTable.Columns.Add(new System.Data.DataColumn(ItemName_Line11_AB, typeof(string)));  // 項目Line11_AB
            this.csvDataTable.Columns.Add(new System.Data.DataColumn(ItemName_Line11_BA, typeof(string)));  // 項目Line11_BA
            this.csvDataTable.Columns.Add(new System.Data.DataColumn(ItemName_Line12_AB, typeof(string)));  // 項目Line12_AB
            this.csvDataTable.Columns.Add(new System.Data.DataColumn(ItemName_Line12_BA, typeof(string)));  // 項目Line12_BA
            
            foreach (DataColumn dc in this.csvDataTable.Columns)    // データテーブルの項目名設定
            {
                dc.Caption = dc.ColumnName;
            }

            // Because No is the primary key, every row needs a distinct value; GetDataTable and
            // GetDefaultDataTable supply Rows.Count for it.
            this.csvDataTable.PrimaryKey = new DataColumn[] { this.csvDataTable.Columns[ItemName_No] };
            this.csvDataTable.Columns[ItemName_No].Unique = true;
            this.csvDataTable.Columns[ItemName_No].AutoIncrement = true;
            this.csvDataTable.Columns[ItemName_No].AutoIncrementSeed = 1;
            this.csvDataTable.Columns[ItemName_No].AutoIncrementStep = 1;
        }

        /// <summary>
        /// Fills the table with placeholder rows and applies the startup row height and Line column
        /// width; UpdateListDisplay later replaces these with sizes fitted to the grid.
        /// </summary>
        private void InitializeList()
		{
            this.GetDefaultDataTable();

			this.UserCountDataGrid.RowHeight = UsercountListItemHight;
			this.UserCountDataGrid.ColumnHeaderHeight = UsercountListItemHight;

			foreach (DataGridTextColumn col in this.ListItemList )
			{
				col.Width = UsercountListItemWidth;
			}
        }

        /// <summary>
        /// Sets the right end of both X axes one slot past the latest data point and sizes the
        /// chart to match. With GetSelectScallValue at one hour, an axis minimum at 00:00 and a
        /// last slot at 23:00 give maxDate at 00:00 the next day and pageWidth 24 hours, hence 24
        /// columns. Minimum, Maximum and app must already be set.
        /// </summary>
        private void SetGraphMaxinumFromTimeIntervalType(TimeIntervalType timeInterval)
        {
            DateTime maxDate = maxDateTime.AddHours(this.app.GetSelectScallValue());
            Console.WriteLine(string.Format("timeInterval={0}, TimeAxis.Minimum.Value={1}, maxDateTime={2}, maxDate={3}", timeInterval, this._timeAxis.Minimum.Value, this.maxDateTime, maxDate));
            //  統計処理単位数を求める
            int pageCount = (int)(this._timeAxis.Maximum.Value - this._timeAxis.Minimum.Value) / 60;
            int minute = 0;

            switch (timeInterval)
            {
                case TimeIntervalType.min_15:
                    minute = 6;
                    break;
                case TimeIntervalType.hour_1:
                    minute = 24;
                    break;
                case TimeIntervalType.hour_12:
                    minute = 288;
                    break;
                case TimeIntervalType.hour_24:
                    minute = 576;
                    break;
            }
            if ((pageCount % minute) != 0)
            {
                pageCount = pageCount - (pageCount % minute) + minute;
            }

            maxDate = maxDateTime.AddHours(this.app.GetSelectScallValue());

            TimeSpan pageWidth = maxDate - (this.DEFAULT_DATE_TIME.AddMinutes(this._timeAxis.Minimum.Value));
            // Extending Maximum by one slot gives the latest slot a full column of its own instead
            // of ending the axis at its start.
            this._dateAxis.Maximum = (maxDate - this.DEFAULT_DATE_TIME).TotalMinutes;
            this._timeAxis.Maximum = (maxDate - this.DEFAULT_DATE_TIME).TotalMinutes;

            // Total width is three vertical-axis widths plus INTERVAL_SIZE per slot; the edge
            // panel gets one vertical-axis width plus the slots, 24 * 44 pixels in the example
            // above.
            this.UserCountChart.Width = (this._verticalAxis.ActualWidth * 2) + ((this._verticalAxis.ActualWidth + (INTERVAL_SIZE * (pageWidth.TotalHours / app.GetSelectScallValue()))));
            EdgePanel edgePanel = this.UserCountChart.Template.FindName("ChartArea", this.UserCountChart) as EdgePanel;
            if (edgePanel != null)
            {
                edgePanel.Width = this._verticalAxis.ActualWidth + (INTERVAL_SIZE * (pageWidth.TotalHours / app.GetSelectScallValue()));
            }

            // One selectable column per slot; the cast drops any partial slot.
            this.SetGraphIntervalGrid((int)(pageWidth.TotalHours / app.GetSelectScallValue()));
        }

        /// <summary>
        /// Replaces the columns of the template's LineChartArea grid with count equal star columns,
        /// each holding a LineChartGrid whose ID is its column index and which starts unselected.
        /// Does nothing if the template part is not found; count 0 leaves the area empty.
        /// </summary>
        private void SetGraphIntervalGrid(int count)
        {
            Grid parentGrid = this.UserCountChart.Template.FindName("LineChartArea", this.UserCountChart) as Grid;

            if (parentGrid != null)
            {
                parentGrid.ColumnDefinitions.Clear();
                parentGrid.Children.Clear();
                for (int n = 0; n < count; n++)
                {
                    ColumnDefinition column = new ColumnDefinition();
                    column.Width = new GridLength(1, GridUnitType.Star);
                    LineChartGrid grid = new LineChartGrid();
                    Grid.SetColumn(grid, n);
                    grid.ID = n;
                    grid.IsSelected = SelectState.NoSelect;
                    parentGrid.ColumnDefinitions.Add(column);
                    parentGrid.Children.Add(grid);
                }
            }
        }

        /// <summary>
        /// Converts chart column IDs to times by using them as indexes into usercountData.DataList:
        /// startDate is entry startID's display start and endDate is entry endID's display end.
        /// Column n is taken to be entry n, and an ID at or beyond the list's count throws.
        /// </summary>
        private void GetDateTimeRange(Grid parentGrid, int startID, int endID, out DateTime startDate, out DateTime endDate)
        {
            startDate = this.DEFAULT_DATE_TIME.AddMinutes(this._timeAxis.Minimum.Value);
            endDate = this.DEFAULT_DATE_TIME.AddMinutes(this._timeAxis.Minimum.Value);

            startDate = this.usercountData.DataList[startID].DispStartDateTime;
            endDate = this.usercountData.DataList[endID].DispEndDateTime;
        }

        /// <summary>
        /// Marks every column whose ID lies in the inclusive range startID to endID as AllSelect
        /// and the rest as NoSelect; the callers pass the smaller ID first.
        /// </summary>
        private void SetLineChartGridSelectStateFromRange(Grid parentGrid, int startID, int endID)
        {
            foreach (object obj in parentGrid.Children)
            {
                LineChartGrid grid = obj as LineChartGrid;
                if (grid != null)
                {
                    if ((startID <= grid.ID) && (grid.ID <= endID))
                    {
                        grid.IsSelected = SelectState.AllSelect;
                    }
                    else if (((grid.ID <= startID) && (startID <= grid.ID))
                          || ((grid.ID <= endID) && (endID <= grid.ID)))
                    {
                        grid.IsSelected = SelectState.PartSelect;
                    }
                    else
                    {
                        grid.IsSelected = SelectState.NoSelect;
                    }
                }
            }
        }

        /// <summary>
        /// Maps a time range to chart columns and paints them. targetStart is the column holding
        /// startDate, targetEnd the column holding endDate rounded up less one; for hour_1, a start
        /// 3 hours after the axis minimum and an end 5:59:59 after it give columns 3 to 5. Each
        /// column in range is graded against its own span, and the columns at the two ends become
        /// startGridID and endGridID, so a later right drag moves from them.
        /// </summary>
        private void SetLineChartGridSelectStateFromDate(Grid parentGrid, DateTime startDate, DateTime endDate)
        {
            int value = 0;
            switch (this.NowSelectDisplayPeriodType)
            {
                case TimeIntervalType.min_15:
                    value = 15;
                    break;
                case TimeIntervalType.hour_1:
                    value =  60;
                    break;
                case TimeIntervalType.hour_12:
                    value = 60 * 12;
                    break;
                case TimeIntervalType.hour_24:
                    value = 60 * 24;
                    break;
            }

            // The cast truncates toward zero before the integer division, so a start less than one
            // slot before the axis minimum still lands on column 0.
            int targetStart = (int)(startDate - this.DEFAULT_DATE_TIME.AddMinutes(this._timeAxis.Minimum.Value)).TotalMinutes / value;
            // Ceiling minus one keeps an end that falls exactly on a column boundary out of the
            // next column: 360 minutes ends in column 5, while 361 reaches column 6.
            int targetEnd = (int)Math.Ceiling((endDate - this.DEFAULT_DATE_TIME.AddMinutes(this._timeAxis.Minimum.Value)).TotalMinutes / value) - 1;

            foreach (object obj in parentGrid.Children)
            {
                LineChartGrid grid = obj as LineChartGrid;
                if (grid != null)
                {
                    if (targetStart <= grid.ID
                        && targetEnd >= grid.ID)
                    {
                        if (targetStart == grid.ID) this.startGridID = grid.ID;
                        if (targetEnd == grid.ID) this.endGridID = grid.ID;
                        DateTime dayAt0 = this.DEFAULT_DATE_TIME.AddMinutes(this._timeAxis.Minimum.Value);
                        // Column n spans GetSelectScallValue hours, starting n such spans after
                        // the axis minimum and ending one second before the next column.
                        DateTime gridStart = dayAt0.AddHours(app.GetSelectScallValue() * grid.ID);
                        DateTime gridEnd = gridStart.AddHours(app.GetSelectScallValue()).AddSeconds(-1);
                        grid.IsSelected = GetSelectDataState(gridStart, gridEnd, startDate, endDate);
                    }
                    else
                    {
                        grid.IsSelected = SelectState.NoSelect;
                    }
                }
            }
        }

        /// <summary>
        /// Unmarks every column; a new left-button chart selection starts from this state.
        /// </summary>
        private void ClearLineChartGridSelectState(Grid parentGrid)
        {
            foreach (object obj in parentGrid.Children)
            {
                LineChartGrid grid = obj as LineChartGrid;
                if (grid != null)
                {
                    grid.IsSelected = SelectState.NoSelect;
                }
            }
        }

        /// <summary>
        /// Restores six placeholder rows numbered 0 to 5 whose other columns stay empty, so the
        /// list keeps its shape before data arrives or after a failed read.
        /// </summary>
        public void GetDefaultDataTable()
        {
            this.csvDataTable.Rows.Clear();

            for (int el = 0; el < UsercountListDisplayItemCountY; el++)
            {
                DataRow dr = this.csvDataTable.NewRow();
                dr[ItemName_No] = this.csvDataTable.Rows.Count;

                this.csvDataTable.Rows.Add(dr);
            }
        }

        /// <summary>
        /// Builds one LineSeries per value column, looping over columns outside and slots inside.
        /// Each point's X is the slot's local start in minutes since DEFAULT_DATE_TIME and its Y is
        /// the column value; both X axes are widened to the earliest and latest points, and
        /// maxDateTime tracks the latest slot. Every slot must hold at least as many values as the
        /// first. Returns null when cancelled or when there are no slots.
        /// </summary>
        private List<LineSeries> ReadGraphData(DateTime startDatetime, Heatmap.Data.GraphData data)
		{
            this.app.Log.Write(string.Format("グラフデータ読み込み"));
            if (this.IsCancel)
            {
                return null;
            }

            if (data.DataList.Count == 0)
			{
				return null;
			}

            List<LineSeries> retGraphDataList = new List<LineSeries>();
            
            // Progress budget for this stage; with ProgressMin 0, ProgressMax 100 and four
            // columns, the bar reaches 20, 40, 60 and 80 after each column.
            double dPer = (this.ProgressMax - this.ProgressMin) * ProgressReadGraphDataPer;

            for (int li = 0; li < data.DataList[0].DataList.Count; li++)
            {
                if (this.IsCancel)
                {
                    return null;
                }

                List<GraphDisplayData> graphDisplayDataList = new List<GraphDisplayData>();

                for (int tl = 0; tl < data.DataList.Count; tl++)
                {
                    GraphBaseData graphData = data.DataList[tl];

                    GraphDisplayData graphDisplayData = new GraphDisplayData();

                    DateTime startDate = graphData.UtcStartDateTime;
                    startDate = startDate.AddMinutes(graphData.TimezoneForMinute);

                    graphDisplayData.Date = (startDate - this.DEFAULT_DATE_TIME).TotalMinutes;
                    graphDisplayData.Value = graphData.DataList[li];

                    graphDisplayDataList.Add(graphDisplayData);

                    // The explicit null test is needed because a lifted comparison against a null
                    // Minimum is false, so without it the range would never be seeded.
                    if ((this._timeAxis.Minimum == null) || (graphDisplayData.Date < this._timeAxis.Minimum))
                    {
                        this._dateAxis.Minimum = graphDisplayData.Date;
                        this._timeAxis.Minimum = graphDisplayData.Date;
                    }

                    if ((this._timeAxis.Maximum == null) || (graphDisplayData.Date > this._timeAxis.Maximum))
                    {
                        this._dateAxis.Maximum = graphDisplayData.Date;
                        this._timeAxis.Maximum = graphDisplayData.Date;
                        // maxDateTime keeps the local start time itself, not the axis value, for
                        // SetGraphMaxinumFromTimeIntervalType.
                        this.maxDateTime = startDate;
                    }

                    // DoEvents runs once per point, letting queued input and rendering through
                    // during long reads.
                    this.DoEvents();
                }

                LineSeries lineSeri = new LineSeries()
                {
                    DependentValuePath = "Value",
                    IndependentValuePath = ItemName_Date,
                    ItemsSource = graphDisplayDataList
                };

                // Titles are taken one position ahead of the column index, so column 0 gets
                // TitleList[1].
                lineSeri.Title = data.TitleList[li + 1];

                if (!this.IsGraphDisplay)
                {
                    lineSeri.Visibility = System.Windows.Visibility.Hidden;
                }

                retGraphDataList.Add(lineSeri);

                if (this.messageWindow != null)
                {
                    this.messageWindow.ProgressValue = (int)((dPer * (li + 1) / data.DataList[0].DataList.Count) + this.ProgressMin);
                }
            }
			return retGraphDataList;
		}

		/// <summary>
		/// Redraws the chart from the cached series: for each line whose settings flag is set, a
		/// new LineSeries sharing the cached points is added with its color, and the legend entry
		/// gets that color and name. lineCountGraphDataTable needs at least as many series as there
		/// are flags, and UpdateGraphLineColor must have loaded the colors. Progress runs from the
		/// bar's current value to ProgressMax, and a cancel stops partway.
		/// </summary>
		public void UpdateLineCountGraph()
        {
            this.app.Log.Write(string.Format("人数カウントグラフ表示更新"));
            if (this.IsCancel)
            {
                return;
            }

            this.UserCountChart.Series.Clear();
            // setColorList is rebuilt in step with the series added below.
            this.setColorList.Clear();

            // Continues from where ReadGraphData left the bar; at 80, with ProgressMax 100 and 24
            // flags, each line adds about 0.83.
            double dStartPer = this.messageWindow != null ? this.messageWindow.ProgressValue : this.ProgressMin;
            double dPer = this.ProgressMax - dStartPer;

            this.lineCountGraphDisplayTable = this.app.Setting.usercount.GetLineDisplay();

            if (this.UserCountChart != null)
            {
                for (int li = 0; li < this.lineCountGraphDisplayTable.Count; li++)
                {
                    if (this.IsCancel)
                    {
                        return;
                    }

                    if (this.lineCountGraphDisplayTable[li])
                    {
                        // The new series reuses the cached ItemsSource; the cached LineSeries
                        // itself is not added to the chart.
                        LineSeries lineSeri = new LineSeries()
                        {
                            DependentValuePath = "Value",
                            IndependentValuePath = ItemName_Date,
                            ItemsSource = this.lineCountGraphDataTable[li].ItemsSource
                        };

                        lineSeri.Title = this.lineCountGraphDataTable[li].Title;

                        SolidColorBrush lineColor = this.GetLineColor(this.lineCountGraphDisplayTable, li);

                        // The Background setter carries the line color into each data point, and
                        // the null Template leaves the points without a visual of their own.
                        Style style = new Style(typeof(LineDataPoint));
                        style.Setters.Add(new Setter(Control.BackgroundProperty, lineColor));
                        style.Setters.Add(new Setter(Control.TemplateProperty, null));
                        lineSeri.DataPointStyle = style;

                        this.UserCountChart.Series.Add(lineSeri);

                        this.setColorList.Add(lineColor);

                        // The legend is addressed by line number cast to ItemKind, so hidden lines
                        // keep their positions, and SetVisibilityList below receives the same
                        // flags.
                        this.UserCountLegend.SetColor((LegendControl.ItemKind)li, lineColor);
                        this.UserCountLegend.SetLabelName((LegendControl.ItemKind)li, this.lineCountGraphDataTable[li].Title.ToString());
                    }

                    if (this.messageWindow != null)
                    {
                        this.messageWindow.ProgressValue = (int)(dPer * (li + 1) / this.lineCountGraphDisplayTable.Count + dStartPer);
                    }

                    this.DoEvents();
                }

                this.UserCountLegend.SetVisibilityList(this.lineCountGraphDisplayTable);
                this.UserCountLegendScrollViewer.Visibility = Visibility.Visible;
                this.UpdateLayout();
            }
        }
        
        /// <summary>
        /// Recolors the Date cell of each dated row: deep orange when its slot lies wholly inside
        /// the selection, light orange when the selection only touches it, white otherwise. A slot
        /// runs GetSelectScallValue hours from its start and ends one second early. With scrollMove
        /// set, the list is then scrolled so the first highlighted row sits near the middle of the
        /// view.
        /// </summary>
        private void UpdateListDataDisplay(bool scrollMove)
        {
            this.app.Log.Write(string.Format("人数カウントリストデータ表示更新 選択開始時刻={0}、選択終了時刻={1}", SelectStartDatetime, SelectEndDatetime));

            int firstFlg = int.MinValue;
            int totalFlg = 0;

            for (int row = 0; row < this.UserCountDataGrid.Items.Count; row++)
            {
                DataRowView drv = this.UserCountDataGrid.Items[row] as DataRowView;
                DateTime startDate;

                // Column 1 of the row holds the slot start as text in the current culture. Rows
                // whose text does not parse, such as the empty placeholder rows, are skipped.
                if (DateTime.TryParse(drv.Row.ItemArray[1].ToString(), System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out startDate))
                {
                    DateTime endDate = startDate.AddHours(app.GetSelectScallValue());
                    endDate = endDate.AddSeconds(-1);

                    SolidColorBrush bgSc = Brushes.White;

                    if (this.SelectStartDatetime != DateTime.MinValue)
                    {
                        SelectState selectState = GetSelectDataState(startDate, endDate, this.SelectStartDatetime, this.SelectEndDatetime);

                        if (selectState != SelectState.NoSelect)
                        {
                            if (firstFlg == int.MinValue)
                            {
                                firstFlg = row;
                            }

                            if (selectState == SelectState.AllSelect)
                            {
                                bgSc = new SolidColorBrush(Color.FromArgb(255, 255, 102, 0));
                            }
                            else
                            {
                                bgSc = new SolidColorBrush(Color.FromArgb(255, 255, 173, 117));
                            }

                            ++totalFlg;
                        }

                        this.DoEvents();
                    }

                    // Rows without a generated container are not recolored here.
                    DataGridRow dgr = this.UserCountDataGrid.ItemContainerGenerator.ContainerFromIndex(row) as DataGridRow;
                    if (dgr != null)
                    {
                        // Columns[1] is the Date column; the parent of its content is the cell
                        // whose background is painted.
                        DataGridCell dgc = this.UserCountDataGrid.Columns[1].GetCellContent(dgr).Parent as DataGridCell;
                        if (dgc != null)
                        {
                            dgc.Background = bgSc;
                        }
                    }
                }
            }

            if (scrollMove)
            {
                // The DataGrid's own ScrollViewer is reached as the child of its first visual
                // child, which has to be a Decorator for this to work.
                var dummy = VisualTreeHelper.GetChild(this.UserCountDataGrid, 0);
                var dummy2 = dummy as Decorator;
                var dummy3 = dummy2.Child;
                ScrollViewer sv = dummy3 as ScrollViewer;

                if (this.usercountData.DataList.Count > 1)
                {
                    // Trace: an ExtentHeight of 2400 over 100 slots gives 24 pixels per row, and a
                    // 144-pixel viewport gives count 3, half a view. A first highlighted row of 40
                    // makes lower 41, which is neither below 3 nor past 100 - 3, so the offset is
                    // 24 * (41 - 3 - 1) plus half the highlighted count, 889 for three rows.
                    double rate = sv.ExtentHeight / this.usercountData.DataList.Count;
                    double count = Math.Round(sv.ViewportHeight / rate / 2);
                    // With no highlighted row, firstFlg stays int.MinValue, lower is far below
                    // count, and the list scrolls to the top.
                    int lower = firstFlg + 1;

                    if (lower < count)
                    {
                        sv.ScrollToTop();
                        this.app.Log.Write(string.Format("クリック位置対応画像出力(人数カウント-リスト) スクロールバー調整 表示位置=先頭 表示Index = {0}, データ数 = {1}",
                                                         firstFlg,
                                                         this.usercountData.DataList.Count));
                    }
                    else if ((lower + count) > this.usercountData.DataList.Count)
                    {
                        sv.ScrollToBottom();
                        this.app.Log.Write(string.Format("クリック位置対応画像出力(人数カウント-リスト) スクロールバー調整 表示位置=最後 表示Index = {0}, データ数 = {1}",
                                                         firstFlg,
                                                         this.usercountData.DataList.Count));
                    }
                    else
                    {
                        double value = rate * (lower - count - 1) + (totalFlg / 2);
                        sv.ScrollToVerticalOffset(value);
                        this.app.Log.Write(string.Format("クリック位置対応画像出力(人数カウント-リスト) スクロールバー調整 表示Index = {0}, データ数 = {1}, 設定値 = {2}",
                                                         firstFlg,
                                                         this.usercountData.DataList.Count,
                                                         value));
                    }
                }
            }
        }

        /// <summary>
        /// True when checkDatetime lies in the list selection, both ends inclusive; a right-button
        /// move is accepted only when it starts inside the selection.
        /// </summary>
        private bool CheckSelectData(DateTime checkDatetime)
        {
            bool ret = false;

            if ((this.SelectStartDatetime <= checkDatetime) &&
                (this.SelectEndDatetime >= checkDatetime))
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Grades a slot against a selection: AllSelect when the slot lies wholly inside it,
        /// PartSelect when either end of the selection falls within the slot, otherwise NoSelect.
        /// For a slot from 10:00 to 10:59:59, a selection from 10:30 to 12:00 gives PartSelect and
        /// a selection from 09:00 to 12:00 gives AllSelect.
        /// </summary>
        private SelectState GetSelectDataState(DateTime startDatetime, DateTime endDatetime, DateTime selectStartDatetime, DateTime selectEndDatetime)
        {
            SelectState state = SelectState.NoSelect;

            if ((selectStartDatetime <= startDatetime) && (endDatetime <= selectEndDatetime))
            {
                state = SelectState.AllSelect;
            }
            else if (((startDatetime <= selectStartDatetime) && (selectStartDatetime <= endDatetime))
                || ((startDatetime <= selectEndDatetime) && (selectEndDatetime <= endDatetime)))
            {
                state = SelectState.PartSelect;
            }

            return state;
        }

        /// <summary>
        /// Picks the color for line displayLineNo, zero-based, from the list UpdateGraphLineColor
        /// filled; an index of 24 or more, or a call before that list is filled, throws.
        /// </summary>
        private SolidColorBrush GetLineColor(List<bool> outputList, int displayLineNo)
        {
            return this.lineCountLineColor[displayLineNo];
        }

        /// <summary>
        /// Hours per slot: 0.25, 1, 12 or 24; any other period type gives double.MinValue, which
        /// callers that test for a non-negative value treat as no period.
        /// </summary>
        private double GetSelectDisplayPeriodValue()
        {
            double ret = double.MinValue;
            if (this.NowSelectDisplayPeriodType == TimeIntervalType.min_15)
            {
                ret = 0.25d;
            }
            else if (this.NowSelectDisplayPeriodType == TimeIntervalType.hour_1)
            {
                ret = 1d;
            }
            else if (this.NowSelectDisplayPeriodType == TimeIntervalType.hour_12)
            {
                ret = 12d;
            }
            else if (this.NowSelectDisplayPeriodType == TimeIntervalType.hour_24)
            {
                ret = 24d;
            }

            return ret;
        }

        /// <summary>
        /// Returns 6 for min_15 and 24 for every other period type.
        /// </summary>
        private double GetSelectDisplayPeriodGraphWidthValue()
        {
            double ret = double.MinValue;
            if (this.NowSelectDisplayPeriodType == TimeIntervalType.min_15)
            {
                ret = 6d;
            }
            else
            {
                ret = 24d;
            }

            return ret;
        }

        private void UpdateUsercountImageLine()
		{
			double period = this.GetSelectPeriodValue();

			if (period >= 0)
			{
				double usercountSmallScale = this.usercountPlotAreaGrid.ActualWidth / 24;

				Point defaultUsercountGraphPosition = this.UserCountChart.PointToScreen(new Point(0, 0));
				Point defaultUsercountGraphPosition2 = this.usercountPlotAreaGrid.PointToScreen(new Point(0, 0));
			}
		}

		/// <summary>
		/// Fits the rows and Line columns to the grid's current size; both steps do nothing while
		/// the grid is hidden or has no size yet.
		/// </summary>
		private void UpdateListDisplay()
		{
			this.UpdateListHeight();
			this.UpdateListWidth();
		}

		/// <summary>
		/// Shares the height left after a horizontal scroll bar among six rows and the header; 185
		/// pixels less a 17-pixel bar leaves 168, giving rows 24 pixels high.
		/// </summary>
		private void UpdateListHeight()
		{
			if (this.UserCountDataGrid.Visibility == Visibility.Visible)
			{
				if (this.UserCountDataGrid.ActualHeight > 0)
				{
					int usercountListItemCount = UsercountListDisplayItemCountY + 1;
					double etcHeight = System.Windows.Forms.SystemInformation.HorizontalScrollBarHeight;
					double viewHight = (((this.UserCountDataGrid.ActualHeight - etcHeight)) / usercountListItemCount);

					this.UserCountDataGrid.RowHeight = viewHight;
					this.UserCountDataGrid.ColumnHeaderHeight = viewHight;
				}
			}
		}

		/// <summary>
		/// Shares the width left after the No and Date columns among twelve Line columns, so half
		/// of the 24 are visible at once; 900 less 60 and 120 leaves 720, giving columns 60 pixels
		/// wide.
		/// </summary>
		private void UpdateListWidth()
		{
			if (this.UserCountDataGrid.Visibility == Visibility.Visible)
			{
                if (this.UserCountDataGrid.ActualWidth > 0)
                {
                    double etcWidth = this.No.ActualWidth + this.Date.ActualWidth;
                    double viewWidth = ((this.UserCountDataGrid.ActualWidth - etcWidth) / UsercountListDisplayItemCountX);
                    foreach (DataGridTextColumn col in this.ListItemList)
                    {
                        col.Width = viewWidth;
                    }
                }
            }
		}

        /// <summary>
        /// Reports the list selection to OnDataSelectChange subscribers; no arguments are built
        /// when there are none.
        /// </summary>
        private void ExecuteDataSelectChangeEvent()
        {
            if (OnDataSelectChange != null)
            {
                DataSelectChangeEventArgs ex = new DataSelectChangeEventArgs();
                ex.SelectStartDatetime = this.SelectStartDatetime;
                ex.SelectEndDatetime = this.SelectEndDatetime;
                OnDataSelectChange(this, ex);
            }
        }

        /// <summary>
        /// Finds which column the mouse is over by hit testing the grid. Only a hit on a TextBlock
        /// counts, and its parent is cast to DataGridCell, which throws if the parent is some other
        /// element; any miss returns No.
        /// </summary>
        private DataGridItemList GetMousePositionToDataGridItemList()
        {
            DataGridItemList itemNo = DataGridItemList.No;

            Point topLeftPoint = Mouse.GetPosition(this.UserCountDataGrid);
            DataGridCell dgc = null;

            var result = VisualTreeHelper.HitTest(this.UserCountDataGrid, topLeftPoint);
            if ((result != null) && (result.VisualHit.GetType() == typeof(TextBlock)))
            {
                dgc = (DataGridCell)(((((TextBlock)result.VisualHit).Parent)));
            }

            if (dgc != null)
            {
                itemNo = (DataGridItemList)dgc.Column.DisplayIndex;
            }

            return itemNo;
        }

        /// <summary>
        /// Reads the time of the row under the mouse by hit testing at the mouse's height but at a
        /// fixed x of 10, inside the leftmost column's area, so where the pointer sits along the
        /// row does not matter. app.ConvertTableDatetime converts the TextBlock found there and
        /// decides the return value; a miss returns false with DateTime.MinValue.
        /// </summary>
        private bool GetMousePositionToDateTime(out DateTime selectDatetime)
        {
            selectDatetime = DateTime.MinValue;
            bool ret = false;

            Point topLeftPoint = Mouse.GetPosition(this.UserCountDataGrid);
            topLeftPoint.X = 10;
            var result = VisualTreeHelper.HitTest(this.UserCountDataGrid, topLeftPoint);
            if ((result != null) && (result.VisualHit.GetType() == typeof(TextBlock)))
            {
                TextBlock tb = (TextBlock)(((result.VisualHit)));
                ret = this.app.ConvertTableDatetime(tb.Text, out selectDatetime);
            }

            return ret;
        }

        #region IDisposable
        /// <summary>
        /// Disposes the table only when called through Dispose(); the finalizer path leaves managed
        /// objects alone.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.csvDataTable != null)
                {
                    this.csvDataTable.Dispose();
                }
            }
        }
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }
        #endregion

        #region 各コントロールの操作時、処理
        /// <summary>
        /// Does first-time setup once: app is null only on the first Loaded, and Loaded can fire
        /// again when the control re-enters the visual tree. The startup chart width and the first
        /// row's colors are captured if not already known. Line colors and list sizes are refreshed
        /// on every load.
        /// </summary>
        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
		{
            if (this.app == null)
            {
                this.app = new AppManager().Instance;               //  v2.0.0.0 新アプリマネージャクラス

                this.usercount = new UserCountMainUserControl().Instance;

                this.Initialize();

                // Binding the grid to the table makes every later row change show in the list.
                this.UserCountDataGrid.DataContext = this.csvDataTable;
                this.UserCountDataGrid.UpdateLayout();
            }

            if (this.defaultUsercountGraphSize == 0)
            {
                this.defaultUsercountGraphSize = this.UserCountChart.ActualWidth;
                this.UserCountChart.MinWidth = this.defaultUsercountGraphSize;
            }

            if (this.defaultUsercountDataGridBackColor == null)
            {
                DataGridRow dgr = this.UserCountDataGrid.ItemContainerGenerator.ContainerFromIndex(0) as DataGridRow;
                if (dgr != null)
                {
                    this.defaultUsercountDataGridBackColor = dgr.Background;
                    this.defaultUsercountDataGridStringColor = dgr.Foreground;
                }
            }

            this.UpdateGraphLineColor();

            this.UpdateListDisplay();
		}

        /// <summary>
        /// Converts the press to screen coordinates and compares it with the plot area's screen
        /// position saved by UserCountChart_PlotAreaSizeChanged; only the left edge and the
        /// vertical span are tested. The plot area must have raised a size change first, since its
        /// height is read here.
        /// </summary>
        private void UserCountChart_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Point windowPoint = this.PointToScreen(e.GetPosition(this));
            Point chartPoint = this.UserCountChart.PointToScreen(new Point(0, 0));
            double plotMinPointX = (this.defaultUsercountPlotAreaPosition.X);
            double plotMinPointY = (this.defaultUsercountPlotAreaPosition.Y);
            double plotMaxPointY = (this.defaultUsercountPlotAreaPosition.Y) + (this.usercountPlotAreaGrid.ActualHeight);
            if ((plotMinPointX <= windowPoint.X) &&
                (plotMinPointY <= windowPoint.Y && windowPoint.Y <= plotMaxPointY))
            {
                if (this.OnUsercountAreaClick != null)
                {
                    this.OnUsercountAreaClick(this, e);
                }
            }
        }

        private void UserCountChart_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            (sender as Chart).UpdateLayout();
        }

        /// <summary>
        /// Keeps the plot area grid and its screen origin for the click test.
        /// </summary>
        private void UserCountChart_PlotAreaSizeChanged(object sender, SizeChangedEventArgs e)
        {
            usercountPlotAreaGrid = sender as Grid;
            defaultUsercountPlotAreaPosition = usercountPlotAreaGrid.PointToScreen(new Point(0, 0));

            Point defaultUsercount2GraphPosition3 = this.UserCountChartGrid.PointToScreen(new Point(0, 0));
            UpdateUsercountImageLine();
        }

        /// <summary>
        /// Returns until Loaded has set app and lastSelectData holds a value. It then times
        /// UpdateUsercountImageLine when the display is Heatmap or UserCountGraph, and raises
        /// OnDisplaySelectChange with the new hours per slot and lastSelectData's date as both the
        /// selected and the changed time.
        /// </summary>
        private void TotalPeriodComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.app == null)
            {
                return;
            }
            if (this.lastSelectData == null)
            {
                return;
            }

            Stopwatch sw = new Stopwatch();
            if (this.nowDisplay == GraphOrList.Heatmap || this.nowDisplay == GraphOrList.UserCountGraph)
            {
                sw.Restart();
                sw.Stop();
                app.Log.Write(string.Format("[処理時間] UpdateHeatmapImageLine = {0}", sw.ElapsedMilliseconds));
                sw.Restart();
                this.UpdateUsercountImageLine();
                sw.Stop();
                app.Log.Write(string.Format("[処理時間] UpdateUsercountImageLine = {0}", sw.ElapsedMilliseconds));
            }

            if (this.OnDisplaySelectChange != null)
            {
                DisplaySelectChangeEventArgs ex = new DisplaySelectChangeEventArgs();
                ex.DisplaySelectChange = DisplaySelectChange.PeriodChange;
                ex.PeriodValue = this.GetSelectPeriodValue();
                ex.SelectDateTime = this.lastSelectData.DateTime;
                ex.ChangeDateTime = this.lastSelectData.DateTime;
                this.OnDisplaySelectChange(this, ex);
            }
        }

        /// <summary>
        /// Second entry point for list gestures: when focus lands on a Date cell while a button is
        /// held, a left press starts a selection and a right press inside the selection starts a
        /// move, as the mouse-down handlers do. IsSelecting and IsMoveing keep a gesture from
        /// starting twice when both this handler and a mouse-down handler fire.
        /// </summary>
        private void UserCountDataGrid_GotFocus(object sender, RoutedEventArgs e)
        {
            DataGridItemList selectItem = this.GetMousePositionToDataGridItemList();
            if (selectItem == DataGridItemList.Date)
            {
                DateTime selectDatetime;
                if (!this.GetMousePositionToDateTime(out selectDatetime))
                {
                    return;
                }

                //  フォーカスが当てられた
                Console.WriteLine(string.Format("GotFocus {0}", selectDatetime));

                if ((this.IsSelecting == false) &&
                    (Mouse.LeftButton == MouseButtonState.Pressed))
                {
                    this.SelectStartDatetime = selectDatetime;

                    // The end becomes the display end of the slot that starts at the chosen time;
                    // if no slot matches, SelectEndDatetime keeps its previous value.
                    for (int li = 0; li < this.usercountData.DataList.Count; li++)
                    {
                        if (this.SelectStartDatetime == this.usercountData.DataList[li].DispStartDateTime)
                        {
                            this.SelectEndDatetime = this.usercountData.DataList[li].DispEndDateTime;
                            break;
                        }
                    }

                    this.UpdateListDataDisplay(false);
                    this.IsSelecting = true;
                }
                else if ((this.IsMoveing == false) &&
                         (Mouse.RightButton == MouseButtonState.Pressed) &&
                         (this.CheckSelectData(selectDatetime)))
                {
                    this.MoveOrgDatetime = selectDatetime;
                    // MoveTimeSpan records how far into the selection the move was grabbed.
                    this.MoveTimeSpan = this.MoveOrgDatetime - this.SelectStartDatetime;
                    this.IsMoveing = true;
                }
            }
        }
        
        /// <summary>
        /// Starts a list selection covering the single slot on the Date cell under the mouse,
        /// unless a selection is already in progress.
        /// </summary>
        private void UserCountDataGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DataGridItemList selectItem = this.GetMousePositionToDataGridItemList();
            if (selectItem == DataGridItemList.Date)
            {
                DateTime selectDatetime;
                if (!this.GetMousePositionToDateTime(out selectDatetime))
                {
                    return;
                }

                Console.WriteLine(string.Format("MouseLeftDown {0}", selectDatetime));

                if (this.IsSelecting == false)
                {
                    this.SelectStartDatetime = selectDatetime;

                    for (int li = 0; li < this.usercountData.DataList.Count; li++)
                    {
                        if (this.SelectStartDatetime == this.usercountData.DataList[li].DispStartDateTime)
                        {
                            this.SelectEndDatetime = this.usercountData.DataList[li].DispEndDateTime;
                            break;
                        }
                    }

                    this.UpdateListDataDisplay(false);
                    this.IsSelecting = true;
                }
            }
        }

        /// <summary>
        /// Ends a list selection. Releasing at or before the start moves the start there and keeps
        /// the end; releasing later sets the end to that slot's end. From a start of 10:00 ending
        /// 10:59:59, a release on 13:00 gives an end of 13:59:59 and a release on 08:00 gives 08:00
        /// to 10:59:59. The event is raised even when the release row cannot be read.
        /// </summary>
        private void UserCountDataGrid_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (this.IsSelecting == true)
            {
                this.Cursor = Cursors.Wait;

                DateTime selectDatetime;
                if (this.GetMousePositionToDateTime(out selectDatetime))
                {
                    Console.WriteLine(string.Format("MouseLeftUp {0}", selectDatetime));

                    if (this.SelectStartDatetime >= selectDatetime)
                    {
                        this.SelectStartDatetime = selectDatetime;
                    }
                    else
                    {
                        for (int li = 0; li < this.usercountData.DataList.Count; li++)
                        {
                            if (selectDatetime == this.usercountData.DataList[li].DispStartDateTime)
                            {
                                this.SelectEndDatetime = this.usercountData.DataList[li].DispEndDateTime;
                                break;
                            }
                        }
                    }
                }

                this.IsSelecting = false;

                this.ExecuteDataSelectChangeEvent();

                this.Cursor = null;
            }
        }

        /// <summary>
        /// Begins a move only when the pressed row's time lies within the current selection.
        /// </summary>
        private void UserCountDataGrid_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            DataGridItemList selectItem = this.GetMousePositionToDataGridItemList();
            if (selectItem == DataGridItemList.Date)
            {
                DateTime selectDatetime;
                if (!this.GetMousePositionToDateTime(out selectDatetime))
                {
                    return;
                }

                Console.WriteLine(string.Format("MouseRightDown {0}", selectDatetime));

                if ((this.IsMoveing == false) &&(this.CheckSelectData(selectDatetime)))
                {
                    this.MoveOrgDatetime = selectDatetime;
                    this.MoveTimeSpan = this.MoveOrgDatetime - this.SelectStartDatetime;
                    this.IsMoveing = true;
                }
            }
        }

        /// <summary>
        /// Ends a list move by shifting both selection ends by the distance from the anchor to the
        /// release row: a selection from 10:00 to 12:59:59 grabbed at 11:00 and released on 14:00
        /// moves three hours, to 13:00 to 15:59:59. The anchor is cleared and the event raised
        /// either way.
        /// </summary>
        private void UserCountDataGrid_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (this.IsMoveing == true)
            {
                this.Cursor = Cursors.Wait;

                DateTime selectDatetime;
                if (this.GetMousePositionToDateTime(out selectDatetime))
                {
                    Console.WriteLine(string.Format("MouseRightUp {0}", selectDatetime));

                    if (MoveOrgDatetime != selectDatetime)
                    {
                        TimeSpan work = selectDatetime - this.MoveOrgDatetime;

                        this.SelectStartDatetime = this.SelectStartDatetime.Add(work);
                        this.SelectEndDatetime = this.SelectEndDatetime.Add(work);

                        this.UpdateListDataDisplay(false);
                    }
                }

                this.IsMoveing = false;
                this.MoveOrgDatetime = DateTime.MinValue;
                this.MoveTimeSpan = TimeSpan.MinValue;

                this.ExecuteDataSelectChangeEvent();

                this.Cursor = null;
            }
        }

        /// <summary>
        /// Tracks a list gesture while a button is held. If the gesture's button was released
        /// somewhere this control did not see, the gesture ends here and the event is raised. A
        /// selection grows by the same rule as the left-button release and repaints only when an
        /// end changed; a move shifts by each step and advances the anchor.
        /// </summary>
        private void UserCountDataGrid_MouseMove(object sender, MouseEventArgs e)
        {
            if ((this.IsSelecting == true) || (this.IsMoveing == true))
            {
                DateTime selectDatetime;
                if (!this.GetMousePositionToDateTime(out selectDatetime))
                {
                    return;
                }

                Console.WriteLine(string.Format("MouseMove {0}", selectDatetime));

                if (this.IsSelecting == true)
                {
                    if (e.LeftButton == MouseButtonState.Released)
                    {
                        this.IsSelecting = false;
                        this.ExecuteDataSelectChangeEvent();
                        return;
                    }

                    DateTime saveSelectStartDatetime = this.SelectStartDatetime;
                    DateTime saveSelectEndDatetime = this.SelectEndDatetime;

                    if (this.SelectStartDatetime >= selectDatetime)
                    {
                        this.SelectStartDatetime = selectDatetime;
                    }
                    else
                    {
                        for (int li = 0; li < this.usercountData.DataList.Count; li++)
                        {
                            if (selectDatetime == this.usercountData.DataList[li].DispStartDateTime)
                            {
                                this.SelectEndDatetime = this.usercountData.DataList[li].DispEndDateTime;
                                break;
                            }
                        }
                    }

                    if ((saveSelectStartDatetime != this.SelectStartDatetime) ||
                        (saveSelectEndDatetime != this.SelectEndDatetime))
                    {
                        Console.WriteLine(string.Format("ムーブ 開始時刻={0}、終了時刻={1}", SelectStartDatetime, SelectEndDatetime));
                        this.UpdateListDataDisplay(false);
                    }
                }
                else
                {
                    if (e.RightButton == MouseButtonState.Released)
                    {
                        this.IsMoveing = false;
                        this.ExecuteDataSelectChangeEvent();
                        return;
                    }

                    if (MoveOrgDatetime != selectDatetime)
                    {
                        TimeSpan work = selectDatetime - this.MoveOrgDatetime;

                        this.SelectStartDatetime = this.SelectStartDatetime.Add(work);
                        this.SelectEndDatetime = this.SelectEndDatetime.Add(work);

                        // Moving the anchor with the selection makes each shift relative to the
                        // previous row, so the total movement equals the pointer's total movement.
                        this.MoveOrgDatetime = selectDatetime;
                        this.MoveTimeSpan = this.MoveOrgDatetime - this.SelectStartDatetime;

                        this.UpdateListDataDisplay(false);
                    }
                }
            }
        }

        /// <summary>
        /// Starts a drag over the slot columns. The hit test uses the click's x at half the grid's
        /// height, so the column is found from x alone. A left press selects just that column; a
        /// right press on a selected column records it as the move anchor; other presses are
        /// ignored. The edge panel then captures the mouse and receives MouseMove until
        /// ChartArea_MouseUp.
        /// </summary>
        private void ChartArea_MouseDown(object sender, MouseButtonEventArgs e)
        {
            EdgePanel edgePanel = sender as EdgePanel;
            Grid parentGrid = this.UserCountChart.Template.FindName("LineChartArea", UserCountChart) as Grid;
            if ((edgePanel != null) && (parentGrid != null))
            {
                // A drag already in progress holds the capture, so a further press does not start
                // a second one.
                if (edgePanel.IsMouseCaptured)
                {
                    return;
                }
                Point clickPoint = e.GetPosition(parentGrid);
                HitTestResult result = VisualTreeHelper.HitTest(parentGrid, new Point(clickPoint.X, parentGrid.ActualHeight / 2));
                if (result != null)
                {
                    LineChartGrid grid = result.VisualHit as LineChartGrid;
                    if (grid != null)
                    {
                        if (e.LeftButton == MouseButtonState.Pressed)
                        {
                            this.ClearLineChartGridSelectState(parentGrid);
                            grid.IsSelected = SelectState.AllSelect;
                            this.startGridID = grid.ID;
                            this.endGridID = grid.ID;
                            this.isLeftDown = true;
                        }
                        else if (e.RightButton == MouseButtonState.Pressed && grid.IsSelected != SelectState.NoSelect)
                        {
                            this.areaMoveGridID = grid.ID;
                            this.isRightDown = true;
                        }
                        else
                        {
                            return;
                        }
                        edgePanel.MouseMove += new MouseEventHandler(this.ChartArea_MouseMove);
                        edgePanel.CaptureMouse();
                    }
                }
            }
        }

        /// <summary>
        /// Follows a chart drag. With the left button, the selection spans from the pressed column
        /// to the one under the pointer. Otherwise the selection shifts by the columns crossed
        /// since the anchor, clamped so neither end leaves the range 0 to the last column. Past the
        /// viewer's edges the chart scrolls one line per move.
        /// </summary>
        private void ChartArea_MouseMove(object sender, MouseEventArgs e)
        {
            EdgePanel edgePanel = sender as EdgePanel;
            Grid parentGrid = this.UserCountChart.Template.FindName("LineChartArea", UserCountChart) as Grid;
            if ((edgePanel != null) && (parentGrid != null))
            {
                Point clickPoint = e.GetPosition(parentGrid);
                HitTestResult result = VisualTreeHelper.HitTest(parentGrid, new Point(clickPoint.X, parentGrid.ActualHeight / 2));
                if (result != null)
                {
                    LineChartGrid grid = result.VisualHit as LineChartGrid;
                    if (grid != null)
                    {
                        if (e.LeftButton == MouseButtonState.Pressed)
                        {
                            this.endGridID = grid.ID;
                            this.SetLineChartGridSelectStateFromRange(parentGrid, Math.Min(this.startGridID, this.endGridID), Math.Max(this.startGridID, this.endGridID));
                        }
                        else
                        {
                            int move = this.areaMoveGridID - grid.ID;
                            int lastGridID = parentGrid.ColumnDefinitions.Count - 1;
                            // Clamp trace with 24 columns, last 23: a selection of 20 to 22
                            // grabbed at 21 and dragged to 23 gives move -2, and the bound 22 - 23
                            // = -1 limits it to -1, so the selection becomes 21 to 23 and the
                            // anchor 22. A positive move shifts left and can be at most the lower
                            // end.
                            move = Math.Max(Math.Max(this.startGridID, this.endGridID) - lastGridID, Math.Min(move, Math.Min(this.startGridID, this.endGridID)));
                            if(move != 0)
                            {
                                this.areaMoveGridID -= move;
                                this.startGridID -= move;
                                this.endGridID -= move;
                                this.SetLineChartGridSelectStateFromRange(parentGrid, Math.Min(this.startGridID, this.endGridID), Math.Max(this.startGridID, this.endGridID));
                            }
                        }
                    }
                }
            }
            // The position is taken relative to the scroll viewer, so an x past either side of it
            // means the pointer has left the visible part.
            Point scroll = e.GetPosition(UserCountScrollViewer);
            if (this.UserCountScrollViewer.ActualWidth < scroll.X)
            {
                this.UserCountScrollViewer.LineRight();
            }
            else if (0 > scroll.X)
            {
                this.UserCountScrollViewer.LineLeft();
            }
        }

        /// <summary>
        /// Finishes a chart drag only when the button that started it is released. The capture and
        /// the MouseMove handler are removed, the selected columns are turned into times through
        /// GetDateTimeRange, stored for reuse after a period change, and sent to
        /// OnDataSelectChange. SelectStartDatetime and SelectEndDatetime are not changed here.
        /// </summary>
        private void ChartArea_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (this.isLeftDown && e.LeftButton == MouseButtonState.Released
                || this.isRightDown && e.RightButton == MouseButtonState.Released)
            {
                this.Cursor = Cursors.Wait;
                this.isLeftDown = false;
                this.isRightDown = false;

                EdgePanel edgePanel = sender as EdgePanel;
                if (edgePanel != null)
                {
                    // A new delegate for the same method and target compares equal to the one
                    // added, so this removes the handler subscribed in ChartArea_MouseDown.
                    edgePanel.MouseMove -= new MouseEventHandler(this.ChartArea_MouseMove);
                    edgePanel.ReleaseMouseCapture();
                }

                Grid parentGrid = this.UserCountChart.Template.FindName("LineChartArea", UserCountChart) as Grid;
                if (parentGrid != null)
                {
                    DateTime selectDateFirst;
                    DateTime selectDateSecond;
                    this.GetDateTimeRange(parentGrid, Math.Min(this.startGridID, this.endGridID), Math.Max(this.startGridID, this.endGridID), out selectDateFirst, out selectDateSecond);

                    this.userSelectedStartDate = selectDateFirst;
                    this.userSelectedEndDate = selectDateSecond;

                    if (this.OnDataSelectChange != null)
                    {
                        DataSelectChangeEventArgs args = new DataSelectChangeEventArgs();
                        args.SelectStartDatetime = this.userSelectedStartDate;
                        args.SelectEndDatetime = this.userSelectedEndDate;
                        this.OnDataSelectChange(this, args);
                    }
                }

                this.Cursor = null;
                this.DoEvents();
            }
        }
        #endregion

        /// <summary>
        /// Processes pending dispatcher work synchronously: a nested frame runs until a
        /// Background-priority callback ends it, and that callback runs only after higher-priority
        /// work such as input and rendering, so all of that work is done first. Handlers can run
        /// inside this call, which is how IsCancel can change during the read and draw loops.
        /// </summary>
        private void DoEvents()
        {
            DispatcherFrame frame = new DispatcherFrame();
            DispatcherOperationCallback callback =
                new DispatcherOperationCallback(
                (object obj) =>
                {
                    ((DispatcherFrame)obj).Continue = false;
                    return null;
                }
            );
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, callback, frame);
            Dispatcher.PushFrame(frame);
        }
    }
}
