/*
 * Presents a WPF Calendar, MonthCalendar, inside a UserControl through WinForms-shaped properties,
 * so callers can set date bounds, colors, font and selection with System.Drawing types and plain
 * DateTime values. Every property reads or writes MonthCalendar, or CalendarViewbox for size, on
 * each access. The only state kept here is the requested selection count. Colors are copied
 * channel by channel between System.Drawing.Color and a SolidColorBrush, and fonts are folded into
 * a single Regular, Bold or Italic style. The selection properties branch on the calendar's
 * SelectionMode, which MaxSelectionCount switches, so set MaxSelectionCount before SelectionStart
 * and SelectionEnd.
 */
#region using

using System;
using System.Windows;
using System.Windows.Controls;
using WinFormsDrawing = System.Drawing;
using MediaDrawing = System.Windows.Media;

#endregion

namespace Lorvolin.Bus.Asx.Gui.ScalingLibrary.CalendarControl
{
    /// <summary>
    /// Wraps a calendar control behind a WinForms-style API.
    /// 
    /// Drawing values passed in by the caller are converted
    /// from the WinForms to System.Windows.Media
    /// variables for the implementation.
    /// </summary>
    public partial class CalendarControl : UserControl, IDisposable
    {
        /// <summary>
        /// Last value given to MaxSelectionCount, reported back only while the calendar is in range
        /// mode; its initial 1 agrees with the single-date mode the constructor sets.
        /// </summary>
        private int _maxSelectionCount = 1;

        #region Public Methods

        /// <summary>
        /// Constructor.
        /// </summary>
        public CalendarControl()
        {
            this.InitializeComponent();
            // Single-date mode matches the initial _maxSelectionCount of 1, so MaxSelectionCount
            // reads 1 before anything is assigned.
            MonthCalendar.SelectionMode = CalendarSelectionMode.SingleDate;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Disposes the UI component.
        /// </summary>
        public void Dispose()
        {
            // Runs the virtual overload with true so a derived class's override can release what
            // it owns, then suppresses finalization; the overload declared here has an empty body.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and optionally managed resources.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Handle control output log.
        /// </summary>
        private void OutputLogEvent(string method, string message)
        {
            // Nothing is raised when no handler is attached; otherwise the entry is tagged with
            // the runtime type name, so a subclass logs under its own name.
            if (ControlOutputLog != null)
            {
                ControlOutputLog(this, new OutputLogEventArgs_SL(this.GetType().ToString(), method, message));
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Declare control output log event.
        /// </summary>
        public event OutputLogEventHandler ControlOutputLog;

        #endregion

        #region Properties

        public DateTime MinDate
        {
            // DisplayDateStart is nullable; reading it before MinDate has been set returns
            // DateTime.MinValue.
            get { return (this.MonthCalendar.DisplayDateStart ?? DateTime.MinValue).Date; }
            // The getter truncates to .Date, so a value set with a time of day reads back as
            // midnight of that day.
            set { this.MonthCalendar.DisplayDateStart = value; }
        }

        public DateTime MaxDate
        {
            // Same rule as MinDate: before DisplayDateEnd is set, DateTime.MaxValue is returned.
            get { return (this.MonthCalendar.DisplayDateEnd ?? DateTime.MaxValue).Date; }
            set { this.MonthCalendar.DisplayDateEnd = value; }
        }

        /// <summary>
        /// The getter casts MonthCalendar.Background to SolidColorBrush, so Background must hold
        /// that brush type; alpha, red, green and blue are copied unchanged in both directions.
        /// </summary>
        public WinFormsDrawing.Color BackColor
        {
            get
            {
                MediaDrawing.SolidColorBrush bgColor = new MediaDrawing.SolidColorBrush();

                bgColor = (MediaDrawing.SolidColorBrush)this.MonthCalendar.Background;

                return WinFormsDrawing.Color.FromArgb(
                    bgColor.Color.A,
                    bgColor.Color.R,
                    bgColor.Color.G,
                    bgColor.Color.B);
            }
            set
            {
                // Each set builds a new brush rather than changing the current one, so a brush
                // object the calendar held before is left unmodified.
                MediaDrawing.SolidColorBrush brush = new MediaDrawing.SolidColorBrush();

                brush.Color = MediaDrawing.Color.FromArgb(
                    value.A,
                    value.R,
                    value.G,
                    value.B);

                this.MonthCalendar.Background = brush;
            }
        }

        /// <summary>
        /// Gets or sets the foreground color.
        /// </summary>
        public WinFormsDrawing.Color ForeColor
        {
            // Same SolidColorBrush requirement as BackColor, here on Foreground.
            get
            {
                MediaDrawing.SolidColorBrush frgColor = new MediaDrawing.SolidColorBrush();

                frgColor = (MediaDrawing.SolidColorBrush)this.MonthCalendar.Foreground;

                return WinFormsDrawing.Color.FromArgb(
                    frgColor.Color.A,
                    frgColor.Color.R,
                    frgColor.Color.G,
                    frgColor.Color.B);
            }
            set
            {
                MediaDrawing.SolidColorBrush brush = new MediaDrawing.SolidColorBrush();
                brush.Color = MediaDrawing.Color.FromArgb(
                    value.A,
                    value.R,
                    value.G,
                    value.B);

                this.MonthCalendar.Foreground = brush;
            }
        }

        /// <summary>
        /// Exactly 1 selects SingleDate mode; every other value, including 0 or a negative number,
        /// selects SingleRange. The getter returns 1 in SingleDate mode whatever was stored, and
        /// the stored value otherwise, so setting 7 reads back 7. The count is not passed on to
        /// MonthCalendar here.
        /// </summary>
        public int MaxSelectionCount
        {
            get
            {
                if (this.MonthCalendar.SelectionMode == CalendarSelectionMode.SingleDate)
                {
                    return 1;
                }
                else
                {
                    return _maxSelectionCount;
                }
            }
            set
            {
                _maxSelectionCount = value;

                if (_maxSelectionCount == 1)
                {
                    this.MonthCalendar.SelectionMode = CalendarSelectionMode.SingleDate;
                }
                else
                {
                    this.MonthCalendar.SelectionMode = CalendarSelectionMode.SingleRange;
                }

            }
        }

        /// <summary>
        /// Get or set the starting range of selected dates.
        /// </summary>
        public DateTime SelectionStart
        {
            get
            {
                // DateTime.Now is the fallback in both empty cases; the single-date branch
                // truncates it to the date, while the range branch returns it with its time of
                // day.
                DateTime selectionStart = DateTime.Now;

                if (this.MonthCalendar.SelectionMode == CalendarSelectionMode.SingleDate)
                {
                    // When no date is selected, the current date is returned.
                    selectionStart = this.MonthCalendar.SelectedDate.GetValueOrDefault(selectionStart).Date;
                }
                else if (this.MonthCalendar.SelectedDates.Count > 0)
                {
                    // In range mode the first entry of SelectedDates is taken as the start; with
                    // an empty selection the current date is returned.
                    selectionStart = this.MonthCalendar.SelectedDates[0];
                }
                return selectionStart;
            }
            set
            {
                // In range mode this appends to an empty selection and otherwise overwrites the
                // first entry.
                if (this.MonthCalendar.SelectionMode == CalendarSelectionMode.SingleDate)
                {
                    this.MonthCalendar.SelectedDate = value;
                }
                else if (this.MonthCalendar.SelectedDates.Count == 0)
                {
                    this.MonthCalendar.SelectedDates.Add(value);
                }
                else
                {
                    this.MonthCalendar.SelectedDates[0] = value;
                }
            }
        }

        /// <summary>
        /// Get or set the ending range of selected dates.
        /// </summary>
        public DateTime SelectionEnd
        {
            get
            {
                DateTime selectionEnd = DateTime.Now;

                if (this.MonthCalendar.SelectionMode == CalendarSelectionMode.SingleDate)
                {
                    // Reads the same SelectedDate as SelectionStart, and the setter writes it too,
                    // so in single-date mode start and end are always the same day.
                    selectionEnd = this.MonthCalendar.SelectedDate.GetValueOrDefault(selectionEnd).Date;
                }
                else if (this.MonthCalendar.SelectedDates.Count > 0)
                {
                    // The last entry is taken as the end of the range; with no selected dates
                    // the current date is returned.
                    selectionEnd =
                        this.MonthCalendar.SelectedDates[this.MonthCalendar.SelectedDates.Count - 1];
                }
                return selectionEnd;
            }
            set
            {
                if (this.MonthCalendar.SelectionMode == CalendarSelectionMode.SingleDate)
                {
                    this.MonthCalendar.SelectedDate = value;
                }
                else if (this.MonthCalendar.SelectedDates.Count == 0)
                {
                    this.MonthCalendar.SelectedDates.Add(value);
                }
                else
                {
                    // With a single entry, Count - 1 is 0, so this overwrites the same element
                    // SelectionStart writes.
                    this.MonthCalendar.SelectedDates[this.MonthCalendar.SelectedDates.Count - 1] = value;
                }
            }
        }

        /// <summary>
        /// Hides UserControl.Width rather than overriding it, so CalendarViewbox follows only when
        /// Width is set through a CalendarControl reference. Setting Width through a
        /// FrameworkElement or UserControl reference resizes the control but not the viewbox.
        /// </summary>
        public new double Width
        {
            get { return base.Width; }
            set
            {
                base.Width = value;
                this.CalendarViewbox.Width = value;
            }
        }

        /// <summary>
        /// As with Width, CalendarViewbox.Height follows only through this typed property.
        /// </summary>
        public new double Height
        {
            get { return base.Height; }
            set
            {
                base.Height = value;
                this.CalendarViewbox.Height = value;
            }
        }

        /// <summary>
        /// Bold is tested before italic, so a bold italic calendar font reads back as Bold alone.
        /// Weights lighter than Bold, such as SemiBold, read as Regular. The size is copied one to
        /// one, with no scaling.
        /// </summary>
        public WinFormsDrawing.Font Font
        {
            get
            {
                WinFormsDrawing.FontStyle style;

                if (
                    (this.MonthCalendar.FontWeight == FontWeights.Bold) ||
                    (this.MonthCalendar.FontWeight == FontWeights.ExtraBold) ||
                    (this.MonthCalendar.FontWeight == FontWeights.UltraBold) ||
                    (this.MonthCalendar.FontWeight == FontWeights.Black) ||
                    (this.MonthCalendar.FontWeight == FontWeights.Heavy) ||
                    (this.MonthCalendar.FontWeight == FontWeights.ExtraBlack) ||
                    (this.MonthCalendar.FontWeight == FontWeights.UltraBlack))
                {
                    style = WinFormsDrawing.FontStyle.Bold;
                }
                else if (
                    (this.MonthCalendar.FontStyle == FontStyles.Italic) ||
                    (this.MonthCalendar.FontStyle == FontStyles.Oblique))
                {
                    style = WinFormsDrawing.FontStyle.Italic;
                }
                else
                {
                    style = WinFormsDrawing.FontStyle.Regular;
                }

                WinFormsDrawing.Font font = new WinFormsDrawing.Font(
                    this.MonthCalendar.FontFamily.ToString(),
                    (float)this.MonthCalendar.FontSize,
                    style);

                return font;
            }
            set
            {
                // Only a style exactly equal to Bold sets bold weight, and only one exactly equal
                // to Italic sets italic; any other style value leaves both weight and style at
                // Normal.
                if (value.Style == WinFormsDrawing.FontStyle.Bold)
                {
                    this.MonthCalendar.FontWeight = FontWeights.Bold;
                }
                else
                {
                    this.MonthCalendar.FontWeight = FontWeights.Normal;
                }

                if (value.Style == WinFormsDrawing.FontStyle.Italic)
                {
                    this.MonthCalendar.FontStyle = FontStyles.Italic;
                }
                else
                {
                    this.MonthCalendar.FontStyle = FontStyles.Normal;
                }

                // The family is rebuilt from its name alone.
                this.MonthCalendar.FontFamily = new System.Windows.Media.FontFamily(value.FontFamily.Name);
                this.MonthCalendar.FontSize = value.Size;
            }
        }

        #endregion
    }
}
