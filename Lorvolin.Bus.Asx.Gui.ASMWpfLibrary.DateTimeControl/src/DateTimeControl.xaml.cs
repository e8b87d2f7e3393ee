/*
 * Presents a time-range picker as a WPF user control. The user picks either a relative preset from
 * RelativeBox or absolute start and end values in four hosted Windows Forms DateTimePicker
 * controls, one date and one time picker for each end. The constructor creates the pickers, gives
 * each a tooltip from Resources, configures them in pairs through SetDateTimePickerInit, places
 * them in their hosts and hooks tab switching. GetDateTimeOffset reads the clock once and hands
 * that same instant to both the From and To helpers, which branch on whether RelativeTab is
 * selected. Most methods raise ControlOutputLog with their own name first. After Dispose the
 * picker fields are null, so the picker-touching methods then throw NullReferenceException.
 */
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.DateTimeControl.Properties;
using System;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.DateTimeControl
{
    /// <summary>
    /// DateTimeControl.xaml の相互作用ロジック
    /// </summary>
    public partial class DateTimeControl : System.Windows.Controls.UserControl, IDisposable
    {
        #region パブリック変数定義

        /// <summary>
        /// Reads and writes DateTimeTitle's text directly, with no backing field, so the getter
        /// returns whatever that element currently shows.
        /// </summary>
        public string ControlTitle
        {
            get { return this.DateTimeTitle.Text; }
            set { this.DateTimeTitle.Text = value; }
        }

        #region データ表示用フォーム
        /// <summary>
        /// These pickers are created in the constructor and released by Dispose. In the absolute
        /// case the date pickers supply year, month and day, and the time pickers supply hour,
        /// minute and second.
        /// </summary>
        private DateTimePicker _fromDate;
        private DateTimePicker _fromTime;
        private DateTimePicker _toDate;
        private DateTimePicker _toTime;
        #endregion
        #endregion

        #region パブリック関数定義
        #region ログ出力イベント
        /// <summary>
        /// ログ出力イベント
        /// </summary>
        public event OutputLogEventHandler ControlOutputLog;
        #endregion
        #endregion

        #region コンストラクタ
        // XAMLで記述したUserControlをインスタンス化させる
        public DateTimeControl()
        {
            // InitializeComponent()を実行しないとコントロールが重ならず配置のみ反映される。
            this.InitializeComponent();

            //ツールチップ設定
            var fromDateToolTip = new System.Windows.Forms.ToolTip();
            // Each picker gets its own ToolTip instance, held only in these locals.
            var fromTimeToolTip = new System.Windows.Forms.ToolTip();
            var toDateToolTip = new System.Windows.Forms.ToolTip();
            var toTimeToolTip = new System.Windows.Forms.ToolTip();

            //Fromデータ格納用フォーム
            _fromDate = new DateTimePicker { TabIndex = 0 };
            // TabIndex values 0 to 3 order the pickers from start date to end time, though
            // SetDateTimePickerInit later sets TabStop to false on every one of them.
            fromDateToolTip.SetToolTip(_fromDate, Properties.Resources.STR_ABSOLUTE_START_DATE);
            _fromTime = new DateTimePicker { TabIndex = 1 };
            fromTimeToolTip.SetToolTip(_fromTime, Properties.Resources.STR_ABSOLUTE_START_TIME);
            // 日付・時刻ピッカーの初期化
            this.SetDateTimePickerInit(this._fromDate, this._fromTime);
            // WindowsFormsHostにControlの登録
            this.FromDateHost.Child = this._fromDate;
            // The pickers are fully configured before being handed to their hosts.
            this.FromTimeHost.Child = this._fromTime;

            //Toデータ格納用フォーム
            _toDate = new DateTimePicker { TabIndex = 2 };
            toDateToolTip.SetToolTip(_toDate, Properties.Resources.STR_ABSOLUTE_END_DATE);
            _toTime = new DateTimePicker { TabIndex = 3 };
            toTimeToolTip.SetToolTip(_toTime, Properties.Resources.STR_ABSOLUTE_END_TIME);
            // The end pair gets the same initialisation as the start pair, so both ends share
            // picker format kind, allowed range and up-down behaviour.
            this.SetDateTimePickerInit(this._toDate, this._toTime);
            this.ToDateHost.Child = this._toDate;
            this.ToTimeHost.Child = this._toTime;

            // Subscribing here makes the RelativeBox reset in DateTimeTab_SelectionChanged run on
            // every tab switch.
            this.DateTimeTab.SelectionChanged += this.DateTimeTab_SelectionChanged;

        }
        #endregion

        #region 解放

        /// <summary>
        /// 開放
        /// </summary>
        public void Dispose()
        {
            // The disposing flag is not consulted by Dispose(bool), so the pickers are released
            // the same way whichever value is passed.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 解放処理
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // Each picker is null-checked and set to null after disposal, so a second Dispose call
            // does nothing.
            if (this._fromDate != null)
            {
                this._fromDate.Dispose();
                this._fromDate = null;
            }

            if (this._fromTime != null)
            {
                this._fromTime.Dispose();
                this._fromTime = null;
            }

            if (this._toDate != null)
            {
                this._toDate.Dispose();
                this._toDate = null;
            }

            if (this._toTime != null)
            {
                this._toTime.Dispose();
                this._toTime = null;
            }

        }

        #endregion

        #region イベント定義

        /// <summary>
        /// WindowsHostControlにフォーカスされる際のイベント
        /// </summary>
        /// <param name="sender">Opject</param>
        /// <param name="e">MouseEventArgs</param>
        private void Tab_PreviewMouseDown(
            object sender,
            System.Windows.Input.MouseEventArgs e)
        {
            // ログ出力
            this.OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);

            // The cast expects sender to be a TabControl; any other sender type throws
            // InvalidCastException. Focus is requested only when the tab is not already focused.
            System.Windows.Controls.TabControl tab = (System.Windows.Controls.TabControl)sender;
            if (!tab.IsFocused)
            {
                tab.Focus();
            }
        }

        /// <summary>
        /// タブの選択が切替わった際のイベント
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">SelectionChangedEventArgs</param>
        private void DateTimeTab_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Logged before the tab check, so every selection change is reported, including ones
            // that leave RelativeBox untouched.
            this.OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);

            //Relativeが閉じた時にコンボボックスのpulldownがClickイベント発生するので
            //全件選択中にAbsolute⇔Relativeを切替えた場合の回避
            if (this.AbsoluteTab.IsSelected)
            {
                // Whatever was chosen before, switching to the absolute tab sets RelativeBox to
                // index 1, so that entry is what the relative tab shows when the user returns.
                this.RelativeBox.SelectedIndex = 1;
            }
        }

        #endregion

        #region 関数定義

        /// <summary>
        /// ログ出力イベント発火
        /// (RaiseEvent)
        /// </summary>
        /// <param name="method">string</param>
        /// <param name="message">string</param>
        private void OutputLogEvent(
            string method,
            string message)
        {
            // With no subscriber nothing happens. The reported class name is the runtime type, so
            // a derived control would report its own name.
            if (this.ControlOutputLog != null)
            {
                this.ControlOutputLog(
                    this,
                    new OutputLogEventArgs(
                        this.GetType().ToString(),
                        method,
                        message));
            }
        }

        /// <summary>
        /// 期間選択のコントロールを非表示にする
        /// </summary>
        /// <param name="visible">非表示=False</param>
        public void SetDateTimeControlVisible(bool visible)
        {
            // The message carries the flag, for example "Visible = False".
            this.OutputLogEvent(MethodBase.GetCurrentMethod().Name, "Visible = " + visible);

            if (visible)
            {
                // Only the From and To grids change; the title and tabs stay as they are.
                this.FromDateTimeGrid.Visibility = System.Windows.Visibility.Visible;
                this.ToDateTimeGrid.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                // Collapsed rather than Hidden, so the grids give up their layout space.
                this.FromDateTimeGrid.Visibility = System.Windows.Visibility.Collapsed;
                this.ToDateTimeGrid.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// タブで選択し日時を算出しDateTimeOffsetで返却する
        /// </summary>
        /// <returns>DateTimeOffset型の各DateTimeプロパティ</returns>
        public void GetDateTimeOffset(out DateTimeOffset fromDateTime, out DateTimeOffset toDateTime)
        {
            this.OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);

            //DateTimeOffsetRange
            DateTimeOffset now = DateTimeOffset.Now;
            // FromDateTimeOffset
            fromDateTime = this.GetFromDateTimeOffset(now);
            // ToDateTimeOffset
            toDateTime = this.GetToDateTimeOffset(now);

            // Logs a second time, after the calculation, giving each end in local time, in UTC and
            // as its offset.
            this.OutputLogEvent(MethodBase.GetCurrentMethod().Name,
                "From = Local:" + fromDateTime.LocalDateTime + ", Utc:" + fromDateTime.UtcDateTime + ", Offset:" + fromDateTime.Offset
                + ", To = Local:" + toDateTime.LocalDateTime + ", Utc:" + toDateTime.UtcDateTime + ", Offset:" + toDateTime.Offset);
        }

        /// <summary>
        /// DatePickerの色付けを行う
        /// </summary>
        /// <param name="color">Color型</param>
        public void SetEventDateColor(System.Windows.Media.Color color)
        {
            this.OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);

            // The whole tab control's background is replaced with a new SolidColorBrush on each
            // call.
            this.DateTimeTab.Background = new System.Windows.Media.SolidColorBrush(color);
        }

        /// <summary>
        /// 絶対時刻の初期化
        /// </summary>
        public void DateTimeInitialize()
        {
            this.OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);

            //Dateだとミリ秒の桁数が0になるのでNowにしておく
            DateTime now = DateTime.Now;
            // Trace: at 10:15:42.500, AddDays(-1) gives yesterday 10:15:42.500, AddMinutes(1)
            // gives 10:16:42.500, and subtracting now.Second (42) gives yesterday 10:16:00.500.
            // The milliseconds survive here but are dropped when GetFromDateTimeOffset rebuilds
            // the value from its parts.
            this._fromDate.Value = now.AddDays(-1).AddMinutes(1).AddSeconds(now.Second * -1);
            this._fromTime.Value = now.AddDays(-1).AddMinutes(1).AddSeconds(now.Second * -1);
            // Trace: at 10:15:42.500, now.Date plus 10 hours plus 16 minutes gives today
            // 10:16:00.000. The default range therefore runs from one day back to the start of the
            // next minute. Both pickers of a pair get the same value because one supplies the date
            // and the other the time.
            this._toDate.Value = now.Date.AddHours(now.Hour).AddMinutes(now.Minute + 1);
            this._toTime.Value = now.Date.AddHours(now.Hour).AddMinutes(now.Minute + 1);
        }

        /// <summary>
        ///　日付のカスタムフォーマットを設定
        ///　引数0="yyyy/MM/dd"
        ///　引数1="MM/dd/yyyy"
        ///　引数2="MMM/dd/yyyy"
        ///　引数3="dd/MM/yyyy"
        ///　引数4="dd/MMM/yyyy"
        /// </summary>
        /// <param name="formatType">フォーマットタイプ(数値)</param>
        public void SetDateFormat(int formatType)
        {
            this.OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);

            // Values other than 0 to 4 match no case, so the pickers receive the initial value of
            // customDateFormat unchanged.
            string customDateFormat = "";
            switch (formatType)
            {
                case 0:
                    customDateFormat = "yyyy/MM/dd";
                    break;
                case 1:
                    customDateFormat = "MM/dd/yyyy";
                    break;
                case 2:
                    // MMM shows the current culture's abbreviated month name, so cases 2 and 4
                    // render differently per culture.
                    customDateFormat = "MMM/dd/yyyy";
                    break;
                case 3:
                    customDateFormat = "dd/MM/yyyy";
                    break;
                case 4:
                    customDateFormat = "dd/MMM/yyyy";
                    break;
            }
            // Only the date pickers are changed; the time pickers' format comes from
            // SetTimeFormat.
            this._fromDate.CustomFormat = customDateFormat;
            this._toDate.CustomFormat = customDateFormat;
        }

        /// <summary>
        /// 時刻のカスタムフォーマットを設定
        /// 引数0=True,"HH:mm:ss"
        /// 引数1=False,"hh:mm:ss tt"
        /// </summary>
        /// <param name="formatType">フォーマットタイプ(bool)</param>
        public void SetTimeFormat(bool formatType)
        {
            this.OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);

            string customDateFormat = "";
            // true selects a 24-hour clock; false selects a 12-hour clock with the AM/PM
            // designator (tt).
            if (formatType)
            {
                customDateFormat = "HH:mm:ss";              // 24時間
            }
            else
            {
                customDateFormat = "hh:mm:ss tt";           // 12時間
            }
            this._fromTime.CustomFormat = customDateFormat;
            this._toTime.CustomFormat = customDateFormat;
        }

        /// <summary>
        /// タブごとで選択したYearMonthDateTimePickerとラジオボタンの日時を取得しFromのDateTimeOffset型に整形する
        /// </summary>
        /// <param name="now"> 基準となるTime</param>
        /// <returns>DateTimeOffset</returns>
        private DateTimeOffset GetFromDateTimeOffset(DateTimeOffset now)
        {
            this.OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);

            //タブの位置ごとにチェック
            if (this.RelativeTab.IsSelected)//Relativeの場合
            {
                // SelectedIndex is compared with DataTimeSelected values cast to int. Any other
                // index, including -1 when nothing is selected, falls to default and returns now.
                switch (this.RelativeBox.SelectedIndex)
                {
                    //全件
                    case (int)DataTimeSelected.All:
                        // GetToDateTimeOffset also returns now for All, so both ends are the same
                        // instant.
                        return now;
                    //今日
                    case (int)DataTimeSelected.Today:
                        // The DateTimeOffset's Date is a DateTime at midnight, converted back
                        // implicitly using the local offset. At 10:15 today this gives 00:00
                        // today.
                        return now.Date;
                    //昨日(Y'day 0:00:00)
                    case (int)DataTimeSelected.Yesterday:
                        // Midnight at the start of yesterday, paired with 23:59:59 yesterday as
                        // the end.
                        return now.AddDays(-1).Date;
                    //1時間
                    case (int)DataTimeSelected.LastHour:
                        // At 10:15 this gives 09:15; the matching To value is now.
                        return now.AddHours(-1);
                    //12時間
                    case (int)DataTimeSelected.Last12Hour:
                        return now.AddHours(-12);
                    //7日間
                    case (int)DataTimeSelected.Last7Days:
                        // Exactly seven days before the same clock time, not midnight seven days
                        // ago.
                        return now.AddDays(-7);
                    default:
                        return now;
                }
            }
            else//Absoluteの場合
            {
                // The date comes from _fromDate and the time of day from _fromTime. Milliseconds
                // are dropped. The offset is the local zone's offset at that moment, so a date in
                // daylight saving time gets the summer offset even when today does not.
                var target = new DateTime(_fromDate.Value.Year, _fromDate.Value.Month, _fromDate.Value.Day, _fromTime.Value.Hour, _fromTime.Value.Minute, _fromTime.Value.Second);
                return new DateTimeOffset(target, TimeZoneInfo.Local.GetUtcOffset(target));
            }
        }

        /// <summary>
        /// タブごとで選択したYearMonthDateTimePickerとラジオボタンの日時を取得しToのDateTimeOffset型に整形する
        /// </summary>
        /// <param name="now"> 基準となるTime</param>
        /// <returns>DateTimeOffset</returns>
        private DateTimeOffset GetToDateTimeOffset(DateTimeOffset now)
        {
            this.OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);

            //タブの位置ごとにチェック
            if (this.RelativeTab.IsSelected)
            {
                // Same index mapping as GetFromDateTimeOffset; default again yields now.
                switch (this.RelativeBox.SelectedIndex)
                {
                    //全件
                    case (int)DataTimeSelected.All:
                        return now;
                    //今日 0:00～24:00以前
                    case (int)DataTimeSelected.Today:
                        // Ends at 23:59:59 today, so a moment such as 23:59:59.5 lies after this
                        // bound.
                        return now.Date.AddHours(23).AddMinutes(59).AddSeconds(59);
                    //昨日(Y'day 0:00:00)
                    case (int)DataTimeSelected.Yesterday:
                        // The last whole second of yesterday, closing the range opened at
                        // yesterday's midnight.
                        return now.AddDays(-1).Date.AddHours(23).AddMinutes(59).AddSeconds(59);
                    //1時間
                    case (int)DataTimeSelected.LastHour:
                        // The LastHour, Last12Hour and Last7Days presets all end at the shared
                        // now, so their length is set only by the From side.
                        return now;
                    //12時間
                    case (int)DataTimeSelected.Last12Hour:
                        return now;
                    //7日間
                    case (int)DataTimeSelected.Last7Days:
                        return now;
                    default:
                        return now;
                }
            }
            else
            {
                // Built like the From value but from the end pickers, with the offset taken for
                // the end moment itself.
                var target = new DateTime(_toDate.Value.Year, _toDate.Value.Month, _toDate.Value.Day, _toTime.Value.Hour, _toTime.Value.Minute, _toTime.Value.Second);
                return new DateTimeOffset(target, TimeZoneInfo.Local.GetUtcOffset(target));
            }
        }

        /// <summary>
        /// WindowsFormsのDateTimePickerの表示を初期化
        /// </summary>
        /// <param name="datePicker">日付指定のDateTimePicker</param>
        /// <param name="timePicker">時刻指定のDateTimePicker</param>
        private void SetDateTimePickerInit(DateTimePicker datePicker, DateTimePicker timePicker)
        {
            //日付
            datePicker.Format = DateTimePickerFormat.Custom;
            // Both pickers accept 2005-01-01 through 2035-12-31 00:00. Assigning a Value outside
            // that span, including a later time on 31 December 2035, throws
            // ArgumentOutOfRangeException.
            datePicker.MaxDate = new DateTime(2035, 12, 31);
            datePicker.MinDate = new DateTime(2005, 1, 1);
            // TabStop is off, so the TabIndex values set in the constructor do not make the
            // pickers tab targets.
            datePicker.TabStop = false;
            //時刻
            timePicker.Format = DateTimePickerFormat.Custom;
            timePicker.MaxDate = new DateTime(2035, 12, 31);
            timePicker.MinDate = new DateTime(2005, 1, 1);
            timePicker.TabStop = false;
            // The time picker uses spin buttons instead of a calendar drop-down.
            timePicker.ShowUpDown = true;
            // Input method editing is switched off so the time fields take direct keystrokes.
            timePicker.ImeMode = ImeMode.Off;
        }

        #endregion

    }
}
