/*
 * Wraps a WPF DatePicker named CalendarDatePicker in a UserControl and exposes WinForms-style
 * properties (Value, Text, MinDate, MaxDate, Font, colour) that convert to and from the inner
 * picker's WPF properties. Opening the calendar records the selected date, and closing it compares
 * against that record to decide whether to raise ValueChanged. SelectedDateChanged stores the
 * picker's text so TextChanged can put it back when the text box is cleared. Every handler and
 * helper reports its own method name through ControlOutputLog when that event has subscribers.
 */
using System;
using System.Windows;
namespace Lorvolin.Bus.Asx.Gui.ScalingLibrary.DatePickerControl
{
	/// <summary>
	///     UI操作をするようのイベントハンドラ
	/// </summary>
	public partial class DatePickerControl : System.Windows.Controls.UserControl, IDisposable
	{
		#region event

		/// <summary>
		///     ControlValueChangedイベント
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		///     ControlOutputLogイベント
		/// </summary>
		public event OutputLogEventHandler ControlOutputLog;

		#endregion

		#region field

		/// <summary>
		/// Holds the selection captured when the calendar popup opens; CalendarClosed compares
		/// against it to detect a real change.
		/// </summary>
		private DateTime? _prevCalendarDate = null;
		/// <summary>
		/// Last text shown for a selected date, written by SelectedDateChanged and restored by
		/// TextChanged when the box is emptied.
		/// </summary>
		private string _preTextBox = string.Empty;
		/// <summary>
		/// Empty until CustomFormat is set; used both as the culture's short date pattern and as
		/// the exact format for Text.
		/// </summary>
		private string _dateFormat = string.Empty;

		#endregion

		#region Constructors

		/// <summary>
		/// 日付入力Control
		/// </summary>
		public DatePickerControl()
		{
			//画面の初期化
			this.InitializeComponent();

			//デフォルトの日付型を設定
			this.SetDateFormat();

			//再生日時の時刻を取得
            this.SetPlayTimeLabel(DateTime.Now);
			
		}
		#endregion

		#region IDisposable メンバ

		/// <summary>
		///     破棄処理
		/// </summary>
		public void Dispose()
		{
			// Runs the disposing path, then tells the GC that no finalizer needs to run for this
			// instance.
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		///     破棄処理
		/// </summary>
		/// <param name="disposing">リソースを破棄する：true, 破棄しない：false</param>
		protected virtual void Dispose(bool disposing)
		{
			// Only managed state is released; clearing the stored date is the whole cleanup.
			if (disposing)
			{
				if (_prevCalendarDate.HasValue)
				{
					_prevCalendarDate = null;
				}
			}
		}

		#endregion

		#region Methods

		/// <summary>
		///     Calendar日付形式を設定する
		/// </summary>
		private void SetDateFormat()
		{
			OutputLogEvent(System.Reflection.MethodBase.GetCurrentMethod().Name, null);
			// With no format set the thread culture is left untouched; the constructor's call
			// always ends here because _dateFormat is still empty.
			if (string.IsNullOrEmpty(_dateFormat))
			{
				return;
			}
			// カレントカルチャを複製する
            System.Globalization.CultureInfo culture = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();

			//短い形式の形式を変える
			culture.DateTimeFormat.ShortDatePattern = _dateFormat;

			//カレントカルチャに新しく作ったものを設定する
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
		}

		/// <summary>
		/// 再生時刻のラベルに表示する時刻を設定する
		/// </summary>
		/// <param name="localTime"></param>
		private void SetPlayTimeLabel(DateTime localTime)
		{
			OutputLogEvent(System.Reflection.MethodBase.GetCurrentMethod().Name, null);
			// Sets the full DateTime, time of day included; callers that want midnight pass a
			// value already cut to its Date.
			CalendarDatePicker.SelectedDate = localTime;
		}

		/// <summary>
		///     カレンダーが表示する時のEventhandler
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">System.Windows.RoutedEventArgs</param>
		private void CalendarDatePicker_CalendarOpened(object sender, RoutedEventArgs e)
		{
			OutputLogEvent(System.Reflection.MethodBase.GetCurrentMethod().Name, null);
			// Taken before the user picks anything, so closing without a pick leaves SelectedDate
			// equal to this value and raises nothing.
			_prevCalendarDate = CalendarDatePicker.SelectedDate;
		}


		/// <summary>
		///     カレンダーが閉じた時のEventhandler
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">System.Windows.RoutedEventArgs</param>
		private void CalendarDatePicker_CalendarClosed(object sender, RoutedEventArgs e)
		{
			OutputLogEvent(System.Reflection.MethodBase.GetCurrentMethod().Name, null);
			// A cleared selection (null) or an unchanged one is ignored; only a different non-null
			// date updates the picker and raises ValueChanged with the original sender and args.
			if (CalendarDatePicker.SelectedDate != null &&
				CalendarDatePicker.SelectedDate != _prevCalendarDate)
			{
				SetPlayTimeLabel(CalendarDatePicker.SelectedDate.Value.Date);
				if (ValueChanged != null)
				{
					ValueChanged(sender, e);
				}
			}
		}

		/// <summary>
		///     テキストボックスの文字が変更される時
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">System.Windows.RoutedEventArgs</param>
		private void CalendarDatePicker_TextChanged(object sender, RoutedEventArgs e)
		{
			OutputLogEvent(System.Reflection.MethodBase.GetCurrentMethod().Name, null);
			//TextBoxが空の場合
			if (((System.Windows.Controls.Primitives.DatePickerTextBox)sender).Text.Length == 0)
			{
				//テキストボックスを取得する
                System.Windows.Controls.Primitives.DatePickerTextBox innerTextBox = CalendarDatePicker.Template.FindName("PART_TextBox", CalendarDatePicker) as System.Windows.Controls.Primitives.DatePickerTextBox;

				//1つまえのテキストボックスの値を設定する
				innerTextBox.Text = _preTextBox;
			}
		}

		/// <summary>
		///     SelectedDateChanged
		/// </summary>
		/// <param name="sender">オブジェクト</param>
		/// <param name="e">System.Windows.RoutedEventArgs</param>
		private void CalendarDatePicker_SelectedDateChanged(object sender, RoutedEventArgs e)
		{
			OutputLogEvent(System.Reflection.MethodBase.GetCurrentMethod().Name, null);
			// Records the picker's displayed text after the change so TextChanged has a non-empty
			// value to restore.
			_preTextBox = ((System.Windows.Controls.DatePicker)sender).Text;
		}

		#endregion

		#region delegate event

		/// <summary>
		///     Outputログを出力する
		/// </summary>
		/// <param name="method">メソッド名</param>
		/// <param name="message">メッセージ</param>
		private void OutputLogEvent(string method, string message)
		{
			if (ControlOutputLog != null)
			{
				// Arguments carry the full type name of this control, the calling method's name
				// and the message (always null in this class).
				ControlOutputLog(this, new OutputLogEventArgs_SL(this.GetType().ToString(), method, message));
			}
		}
		#endregion
		#region DP Accessor
		/// <summary>
		///     取得、設定処理。
		/// </summary>
		public string CustomFormat
		{
			get { return _dateFormat; }
			set
			{
				// Stored before SetDateFormat runs, because SetDateFormat reads the field; setting
				// an empty string keeps whatever culture was applied earlier.
				_dateFormat = value;
				SetDateFormat();
			}
		}

		/// <summary>
		///     取得、設定処理。
		/// </summary>
		public System.DateTime Value
		{
			get
			{
				//結果を返す
                return CalendarDatePicker.SelectedDate.Value.Date;
			}
			set
			{
                CalendarDatePicker.SelectedDate = value;

				//再生時刻のラベルを設定する
                this.SetPlayTimeLabel(value);
			}
		}
		/// <summary>
		///     取得、設定処理。
		/// </summary>
		public System.DateTime MinDate
		{
			get
			{
				// Until a start date has been set, DateTime.MinValue is returned.
				return (CalendarDatePicker.DisplayDateStart ?? DateTime.MinValue).Date;
			}
			// The stored start keeps any time of day; only the getter cuts it to the date.
			set
			{
				CalendarDatePicker.DisplayDateStart = value;
			}
		}
		/// <summary>
		///     取得、設定処理。
		/// </summary>
		public System.DateTime MaxDate
		{
			get
			{
				// Until an end date has been set, DateTime.MaxValue is returned.
				return (CalendarDatePicker.DisplayDateEnd ?? DateTime.MaxValue).Date;
			}
			set
			{
				CalendarDatePicker.DisplayDateEnd = value;
			}
		}
		/// <summary>
		///     取得、設定処理。
		/// </summary>
		public System.Drawing.Color CalendarMonthBackground
		{
			get
			{
				System.Windows.Media.SolidColorBrush scb = new System.Windows.Media.SolidColorBrush();
				// Requires Background to be a SolidColorBrush; any other brush type makes the cast
				// throw InvalidCastException.
				scb = (System.Windows.Media.SolidColorBrush)CalendarDatePicker.Background;
				return System.Drawing.Color.FromArgb(scb.Color.A, scb.Color.R, scb.Color.G, scb.Color.B);
			}
			set
			{
				System.Windows.Media.SolidColorBrush scb = new System.Windows.Media.SolidColorBrush();
				// Channels are copied one by one, so alpha is kept as well as red, green and blue.
				scb.Color = System.Windows.Media.Color.FromArgb(value.A, value.R, value.G, value.B);
				CalendarDatePicker.Background = scb;
			}
		}
		/// <summary>
		///     取得、設定処理。
		/// </summary>
		public bool Enabled
		{
			get
			{
				return CalendarDatePicker.IsEnabled;
			}
			set
			{
				CalendarDatePicker.IsEnabled = value;
			}
		}
		/// <summary>
		///     取得、設定処理。
		/// </summary>
		public string Text
		{
			get
			{
				// Formats the selected day with CustomFormat and the thread culture; throws when
				// no date is selected.
				return CalendarDatePicker.SelectedDate.Value.Date.ToString(_dateFormat, System.Threading.Thread.CurrentThread.CurrentCulture);
			}
			set
			{
				// ParseExact throws FormatException unless value matches CustomFormat exactly, so
				// CustomFormat must be set before Text is assigned.
				CalendarDatePicker.SelectedDate = System.DateTime.ParseExact(value, _dateFormat, System.Threading.Thread.CurrentThread.CurrentCulture);
			}
		}
		/// <summary>
		///     取得、設定処理。
		/// </summary>
		public double Width
		{
			get
			{
				return CalendarDatePicker.Width;
			}
			set
			{
				// Sizes the inner DatePicker rather than the UserControl itself.
				CalendarDatePicker.Width = value;
			}
		}
		/// <summary>
		///     取得、設定処理。
		/// </summary>
		public double Height
		{
			get
			{
				return CalendarDatePicker.Height;
			}
			set
			{
				CalendarDatePicker.Height = value;
			}
		}
		/// <summary>
		///     取得、設定処理。
		/// </summary>
        public System.Drawing.Font Font
		{
			get
			{
                System.Drawing.FontStyle style;
				// Only weights Bold and heavier count as bold; Medium or SemiBold report Regular.
				// Bold is tested first, so a bold italic picker reports Bold alone.
				if (CalendarDatePicker.FontWeight == System.Windows.FontWeights.Bold ||
					CalendarDatePicker.FontWeight == System.Windows.FontWeights.ExtraBold ||
					CalendarDatePicker.FontWeight == System.Windows.FontWeights.UltraBold ||
					CalendarDatePicker.FontWeight == System.Windows.FontWeights.Black ||
					CalendarDatePicker.FontWeight == System.Windows.FontWeights.Heavy ||
					CalendarDatePicker.FontWeight == System.Windows.FontWeights.ExtraBlack ||
					CalendarDatePicker.FontWeight == System.Windows.FontWeights.UltraBlack)
				{
					style = System.Drawing.FontStyle.Bold;
				}
				else if (CalendarDatePicker.FontStyle == System.Windows.FontStyles.Italic ||
						CalendarDatePicker.FontStyle == System.Windows.FontStyles.Oblique)
				{
					style = System.Drawing.FontStyle.Italic;
				}
				else
				{
                    style = System.Drawing.FontStyle.Regular;
				}

                // FontSize is passed through as a number with no unit conversion to the Font's
                // default unit.
                System.Drawing.Font font = new System.Drawing.Font(CalendarDatePicker.FontFamily.ToString(), (float)CalendarDatePicker.FontSize, style);
				return font;
			}
			set
			{
				// Style is compared for equality with single flags, so a combined value such as
				// Bold | Italic matches neither test and resets weight and style to Normal.
				if (value.Style == System.Drawing.FontStyle.Bold)
				{
					CalendarDatePicker.FontWeight = System.Windows.FontWeights.Bold;
				}
				else
				{
					CalendarDatePicker.FontWeight = System.Windows.FontWeights.Normal;
				}
				
				if (value.Style == System.Drawing.FontStyle.Italic)
				{
					CalendarDatePicker.FontStyle = System.Windows.FontStyles.Italic;
				}
				else
				{
					CalendarDatePicker.FontStyle = System.Windows.FontStyles.Normal;
				}
				// Only the family name and size are carried over; other Font attributes such as
				// underline are not applied.
				CalendarDatePicker.FontFamily = new System.Windows.Media.FontFamily(value.FontFamily.Name);
				CalendarDatePicker.FontSize = value.Size;
			}
		}

		#endregion
    }
}
