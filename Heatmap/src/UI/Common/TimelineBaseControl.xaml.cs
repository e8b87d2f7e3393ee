/*
 * Draws one time slot of a heatmap timeline: date and time labels plus a data area colored by the
 * CSV data state stored for the slot's start time, and a selection area colored by how far the
 * slot lies inside the selected range. The owner sets StartTime, EndTime and the selection bounds,
 * then calls Update, passing the time returned for the previous slot, so date and time labels
 * appear only when they change. Mouse down, move and up on either area are raised again as events
 * carrying StartTime. Opening the selection tooltip pushes the slot's status text to the main
 * heatmap's status control.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using Heatmap.Manager;
using static Heatmap.Common.SystemEnum;
using Heatmap.Data;

namespace Heatmap.UI.Common
{
    /// <summary>
    /// TimelineBaseControl.xaml の相互作用ロジック
    /// </summary>
    public partial class TimelineBaseControl : UserControl
    {
        #region Private trait
        private AppManager app;
        #endregion

        #region Public trait
        public TimeIntervalType SelectType { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public DateTime SelectStartDatetime { get; set; }
        public DateTime SelectEndDatetime { get; set; }

        public GraphData DataList { get; set; }

        private Dictionary<TimeIntervalType, double> SelectTypeValue = new Dictionary<TimeIntervalType, double>();
        private const double MinValue = 0.25;

        private string statusMessage = string.Empty;
        #endregion

        public TimelineBaseControl()
        {
            InitializeComponent();

            DataList = new GraphData();
            SelectTypeValue.Add(TimeIntervalType.min_15, MinValue);
            SelectTypeValue.Add(TimeIntervalType.hour_1, 1);
            SelectTypeValue.Add(TimeIntervalType.hour_12, 12);
            SelectTypeValue.Add(TimeIntervalType.hour_24, 24);

            if (app == null)
            {
                // app is still null at this point, so each control fetches the AppManager
                // Instance, which it uses for data lookup, label text and reaching the status
                // control.
                app = new AppManager().Instance;
            }
        }

        /// <summary>
        /// Update display chart
        /// </summary>
        private void UpdateDisplayGrid()
        {
            // Reset so that status text from a previous update never carries into this one.
            statusMessage = string.Empty;

            // Data color set
            SolidColorBrush color = Brushes.White;
            SolidColorBrush lineColor = Brushes.Black;
            GraphBaseData bapData;
            CsvManagerState state = CsvManagerState.NonData;
            // Without data for StartTime the state stays NonData and falls to the default branch,
            // giving white with the STR_MSG_048 text.
            if (app.Data.GetGraphBaseData(ExecutionMode.HeatmapMode, this.StartTime, out bapData))
            {
                state = bapData.CsvState;
            }

            switch (state)
            {
                case CsvManagerState.OkData:
                case CsvManagerState.OverData:
                    color = new SolidColorBrush(Color.FromArgb(255, 255, 000, 128));
                    statusMessage = Properties.Resources.STR_MSG_049;
                    break;

                case CsvManagerState.DeficitData:
                    color = new SolidColorBrush(Color.FromArgb(255, 255, 80, 255));
                    statusMessage = Properties.Resources.STR_MSG_050;
                    break;

                case CsvManagerState.InitData:
                default:
                    statusMessage = Properties.Resources.STR_MSG_048; ;
                    color = Brushes.White;
                    break;
            }
            this.DataAreaGrid.Background = color;
            DataAreaGrid.Opacity = 1;
            DataAreaGrid.PreviewMouseDown += DataAreaGrid_PreviewMouseDown;
            DataAreaGrid.PreviewMouseUp += DataAreaGrid_PreviewMouseUp;
            DataAreaGrid.PreviewMouseMove += DataAreaGrid_PreviewMouseMove;
            DataAreaGrid.Tag = this;

            // Select area color set
            switch (CheckSelectData(this.StartTime, this.EndTime, this.SelectStartDatetime, this.SelectEndDatetime))
            {
                case SelectState.AllSelect:
                    color = new SolidColorBrush(Color.FromArgb(255, 255, 102, 000));
                    lineColor = Brushes.White;
                    // The selection text replaces the data-state text only when a data-state text
                    // was set.
                    if (statusMessage != string.Empty)
                    {
                        statusMessage = Properties.Resources.STR_MSG_051;
                    }
                    break;

                case SelectState.PartSelect:
                    color = new SolidColorBrush(Color.FromArgb(255, 255, 173, 117));
                    lineColor = Brushes.White;
                    if (statusMessage != string.Empty)
                    {
                        statusMessage = Properties.Resources.STR_MSG_052;
                    }
                    break;

                case SelectState.NoSelect:
                default:
                    color = Brushes.White;
                    lineColor = Brushes.Black;
                    break;
            }
            SelectAreaGrid.Background = color;
            DataAreaBorder.BorderBrush = lineColor;
            SelectAreaGrid.Opacity = 0.7;

            // Status display for mouse over
            SelectAreaGrid.ToolTip = "";
            SelectAreaGrid.PreviewMouseDown += DataAreaGrid_PreviewMouseDown;
            SelectAreaGrid.PreviewMouseUp += DataAreaGrid_PreviewMouseUp;
            SelectAreaGrid.PreviewMouseMove += DataAreaGrid_PreviewMouseMove;
            SelectAreaGrid.ToolTipOpening += SelectAreaGrid_ToolTipOpening;
            SelectAreaGrid.Tag = this;
        }

        /// <summary>
        /// Tests whether the selection covers the slot, with both ends inclusive. For a slot from
        /// 10:00 to 10:15, a selection from 09:00 to 11:00 gives AllSelect. A selection from 10:05
        /// to 11:00, or from 09:00 to 10:00, touches the slot and gives PartSelect. One from 11:00
        /// to 12:00 gives NoSelect. A selection strictly inside the slot, such as 10:05 to 10:10,
        /// is PartSelect because of its start.
        /// </summary>
        private SelectState CheckSelectData(DateTime startDatetime, DateTime endDatetime, DateTime selectStartDatetime, DateTime selectEndDatetime)
        {
            SelectState returnValue = SelectState.NoSelect;

            if ((selectStartDatetime <= startDatetime) && (endDatetime <= selectEndDatetime))
            {
                returnValue = SelectState.AllSelect;
            }
            else if (((startDatetime <= selectStartDatetime) && (selectStartDatetime <= endDatetime)) ||
                     ((startDatetime <= selectEndDatetime) && (selectEndDatetime <= endDatetime)))
            {
                returnValue = SelectState.PartSelect;
            }
            return returnValue;
        }

        /// <summary>
        /// Update
        /// </summary>
        public DateTime Update(DateTime lastDate)
        {
            // Summer-time slots are labeled one hour after StartTime, e.g. 02:00 shows as 03:00.
            // The shifted dt is returned so the caller can pass it as lastDate for the next slot.
            GraphBaseData graphBaseData;
            bool summerTime = false;
            if (app.Data.GetGraphBaseData(ExecutionMode.HeatmapMode, StartTime, out graphBaseData))
            {
                summerTime = graphBaseData.SummerTime;
            }
            DateTime dt = summerTime ? StartTime.AddHours(1) : StartTime;

            // Grid update
            DateTextBlock.Text = app.Data.GetGraphDateString(dt);
            // DateTime.MaxValue means there is no previous slot, and the label visibility is left
            // as it is. Otherwise the date shows only on a day change, e.g. a 00:00 slot that
            // follows a 23:45 slot.
            if (lastDate != DateTime.MaxValue)
            {
                DateAreaGrid.Visibility = (lastDate.Date != dt.Date) ? Visibility.Visible : Visibility.Hidden;
            }

            string time;
            // The time text is the return value; the AM/PM part comes back through the out value.
            TimeTextBlock.Text = app.Data.GetGraphTimeString(ExecutionMode.HeatmapMode, dt, out time);
            AmpmTextBlock.Text = time;
            if (lastDate != DateTime.MaxValue)
            {
                // A slot whose time equals the previous one hides its time, e.g. when the one-hour
                // shift maps two slots to the same time; otherwise CheckGraphTimeDisplay decides.
                if (lastDate != dt)
                {
                    TimeAreaGrid.Visibility = (app.Data.CheckGraphTimeDisplay(ExecutionMode.HeatmapMode, dt)) ? Visibility.Visible : Visibility.Hidden;
                }
                else
                {
                    TimeAreaGrid.Visibility = Visibility.Hidden;
                }
            }

            // Area update
            UpdateDisplayGrid();
            return dt;
        }

        /// <summary>
        /// Signature for the mouse down and up events; the args carry the slot's StartTime and the
        /// original button event.
        /// </summary>
        public delegate void DataAreaMouseUpDownEventHandler(object sender, DataAreaMouseUpDownEventArgs e);

        /// <summary>
        /// DataArea event(PreviewMouseUp) handler
        /// </summary>
        public event DataAreaMouseUpDownEventHandler OnDataAreaMouseUp;

        public event DataAreaMouseUpDownEventHandler OnDataAreaMouseDown;

        private void DataAreaGrid_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (OnDataAreaMouseDown != null)
            {
                DataAreaMouseUpDownEventArgs dataAreaMouseEventArgs = new DataAreaMouseUpDownEventArgs();
                // StartTime is sent rather than a pointer position, so listeners learn which slot
                // was pressed.
                dataAreaMouseEventArgs.SelectDatetime = StartTime;
                dataAreaMouseEventArgs.args = e;
                OnDataAreaMouseDown(this, dataAreaMouseEventArgs);
            }

            // Marked handled even without listeners, so the preview event stops routing and the
            // matching bubbling mouse event is not raised.
            e.Handled = true;
        }

        public delegate void DataAreaMouseMoveEventHandler(object sender, DataAreaMouseMoveEventArgs e);

        /// <summary>
        /// DataArea event(PreviewMouseMove) handler
        /// </summary>
        public event DataAreaMouseMoveEventHandler OnDataAreaMouseMove;

        private void DataAreaGrid_PreviewMouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (OnDataAreaMouseMove != null)
            {
                DataAreaMouseMoveEventArgs dataAreaMouseMoveEventArgs = new DataAreaMouseMoveEventArgs();
                // Each move reports the slot under the pointer through its StartTime.
                dataAreaMouseMoveEventArgs.SelectDatetime = StartTime;
                dataAreaMouseMoveEventArgs.args = e;
                OnDataAreaMouseMove(this, dataAreaMouseMoveEventArgs);
            }
            e.Handled = true;
        }

        private void DataAreaGrid_PreviewMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (OnDataAreaMouseUp != null)
            {
                DataAreaMouseUpDownEventArgs dataAreaMouseEventArgs = new DataAreaMouseUpDownEventArgs();
                dataAreaMouseEventArgs.SelectDatetime = StartTime;
                dataAreaMouseEventArgs.args = e;
                OnDataAreaMouseUp(this, dataAreaMouseEventArgs);
            }

            // Handled for the same reason as the press, so the release does not travel further.
            e.Handled = true;
        }

        /// <summary>
        /// Status display timing
        /// </summary>
        private void SelectAreaGrid_ToolTipOpening(object sender, ToolTipEventArgs e)
        {
            // Only a non-empty text goes, as an Information entry with a fresh timestamp, to the
            // heatmap status control reached through AppManager.CurrentWindow.
            if (statusMessage != string.Empty)
            {
                app.CurrentWindow.MainUserControl.Heatmap.StatusCtrl.SetStatusMessage(StatusType.Information, statusMessage);
            }
            // Marking the opening as handled keeps the empty tooltip from opening, so hovering
            // only updates the status bar.
            e.Handled = true;
        }
    }

    /// <summary>
    /// DataAreaMouseUpDownEventHandler
    /// </summary>
    public class DataAreaMouseUpDownEventArgs : EventArgs
    {
        /// <summary>
        /// The original button event, null until a forwarding handler sets it.
        /// </summary>
        public System.Windows.Input.MouseButtonEventArgs args
        {
            get;
            set;
        }

        public DateTime SelectDatetime { get; set; }

        public DataAreaMouseUpDownEventArgs()
        {
            // Clear sets the defaults: no event args and the current time.
            Clear();
        }

        public void Clear()
        {
            args = null;
            // DateTime.Now is only a default; the forwarding handlers overwrite it with the slot's
            // StartTime.
            SelectDatetime = DateTime.Now;
        }
    }

    /// <summary>
    /// DataAreaMouseMoveEventArgs
    /// </summary>
    public class DataAreaMouseMoveEventArgs : EventArgs
    {
        /// <summary>
        /// The original move event, null until the move handler sets it.
        /// </summary>
        public System.Windows.Input.MouseEventArgs args
        {
            get;
            set;
        }
        public DateTime SelectDatetime { get; set; }
        public DataAreaMouseMoveEventArgs()
        {
            // Same defaults as the button variant: null args and the current time, replaced by the
            // handler before the event is raised.
            Clear();
        }
        public void Clear()
        {
            args = null;
            SelectDatetime = DateTime.Now;
        }

    }
}
