/*
 * Draws one displayed day as an hour ruler above one row per camera, with colored bands for
 * recordings and a vertical seek bar, and turns button presses and canvas clicks into events that
 * carry a GMT request time. Times arrive in GMT with a minute offset and a summer flag. ToLocal
 * shifts them to local time, ToGmt undoes that, and XFromTime and TimeFromX map local time to
 * canvas x across the track right of the name column. Every setter that changes what is shown
 * calls Redraw, which rebuilds all canvas children from the fields, so the state lives in the
 * fields and not in the shapes.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.TimeLineControl
{
    /// <summary>
    /// タイムラインコントロール
    /// 表示日 1 日分のルーラー、カメラ毎の録画帯、再生位置のシークバー、再生操作ボタンを持つ。
    /// 録画データと再生位置の日時は GMT で受け、TimeZone(分)・SummerTime で現地時刻にして描く。
    /// </summary>
    public partial class TimeLineControl : UserControl
    {
        #region 定数
        /// <summary>
        /// The name column covers x 0 to 120 and the 24-hour track spans the rest of the canvas
        /// width, so every x and time conversion subtracts this width first.
        /// </summary>
        private const double NameWidth = 120;                                   //カメラ名の列幅
        private const double RulerHeight = 20;                                  //ルーラーの高さ
        /// <summary>
        /// Rows start below the ruler, so row i lies between y = 20 + 20·i and 40 + 20·i. Click
        /// hit-testing and the reported scroll top line both divide by this height.
        /// </summary>
        private const double RowHeight = 20;                                    //カメラ 1 行の高さ
        #endregion

        #region フィールド
        /// <summary>
        /// Always midnight of a day, because ChangeDisplayDate stores date.Date. Every x position
        /// and every day-window check is measured from it.
        /// </summary>
        private DateTime _displayDate = DateTime.Today;                         //表示日(0 時)
        /// <summary>
        /// Never null, because SetTimeLineData substitutes an empty collection, so Redraw and
        /// hit-testing index it directly. Entries may still be null and are then skipped.
        /// </summary>
        private Collection<TimeLineDataModel> _tlDataList = new Collection<TimeLineDataModel>();
        /// <summary>
        /// Stays -1 until a camera is chosen. If no row has this ID, SelectedData returns null and
        /// no row is highlighted.
        /// </summary>
        private int _selectedCameraID = -1;                                     //選択カメラ
        /// <summary>
        /// Held in local time, not GMT. It is null after a reset, and button events then fall back
        /// to the display day's midnight.
        /// </summary>
        private DateTime? _seekTime;                                            //シークバー位置(現地時刻)
        /// <summary>
        /// Local date of the last play position. SetSeekBarPositionFromDateTime follows play across
        /// midnight only while this equals the display day, and SetPlayDateDefault clears it to
        /// stop that.
        /// </summary>
        private DateTime? _playDate;                                            //再生中の日付(日付追従用)
        /// <summary>
        /// Standard offset in minutes without summer time. The one-hour summer shift is carried
        /// separately in _summerTime and added by ToLocal.
        /// </summary>
        private int _timeZone;                                                  //再生中のタイムゾーン(分)
        private bool _summerTime;                                               //再生中のサマータイム
        private bool _seekBarVisible;
        private bool _seekBarEnabled = true;
        private Brush _seekBarBrush = Brushes.White;
        private int _dateFormat;
        private bool _timeFormat = true;
        /// <summary>
        /// Narrowest band width in pixels, so a very short recording still shows at least this
        /// wide.
        /// </summary>
        private int _recordingEventMinimumSize = 1;
        #endregion

        #region イベント
        public event TimeLineControlEventHandler ControlPlay;
        public event TimeLineControlEventHandler ControlReversePlay;
        public event TimeLineControlEventHandler ControlHighSpeedPlay;
        public event TimeLineControlEventHandler ControlReverseHighSpeedPlay;
        public event TimeLineControlEventHandler ControlSkip;
        public event TimeLineControlEventHandler ControlReverseSkip;
        public event TimeLineControlEventHandler ControlJump;
        public event TimeLineControlEventHandler ControlReverseJump;
        public event TimeLineControlEventHandler ControlNextFrame;
        public event TimeLineControlEventHandler ControlPrevFrame;
        public event TimeLineControlEventHandler ControlTemporaryStop;
        public event TimeLineControlEventHandler ControlStop;
        public event TimeLineControlEventHandler ControlSetupA;
        public event TimeLineControlEventHandler ControlSetupB;
        public event TimeLineControlEventHandler ControlRecStart;
        public event TimeLineControlEventHandler ControlRecStop;
        /// <summary>
        /// 日時指定移動(ルーラー上は CameraID -1 のデータ、録画帯上はその行のデータ)
        /// </summary>
        public event TimeLineControlEventHandler ControlGoToDate;
        /// <summary>
        /// 録画の無い位置がクリックされた
        /// </summary>
        public event TimeLineControlEventHandler ControlGoToUnknownRecEvent;
        /// <summary>
        /// 表示日が変わった(RequestTime が新しい表示日)
        /// </summary>
        public event TimeLineControlEventHandler ControlDateChange;
        /// <summary>
        /// カメラ名がクリックされ選択カメラが変わった
        /// </summary>
        public event TimeLineControlEventHandler ControlSelectedCameraChange;
        public event OutputLogEventHandler ControlOutputLog;
        #endregion

        #region コンストラクタ
        public TimeLineControl()
        {
            InitializeComponent();

            // 再生位置が来るまではこの PC のタイムゾーン(サマータイム分を除いた分)を使う
            DateTime now = DateTime.Now;
            _summerTime = TimeZoneInfo.Local.IsDaylightSavingTime(now);
            // GetUtcOffset includes summer time, so one hour is taken off to keep the same split
            // as the incoming data. For an offset of +600 minutes in summer, _timeZone becomes 540
            // and _summerTime true, and ToLocal adds the hour back.
            _timeZone = (int)TimeZoneInfo.Local.GetUtcOffset(now).TotalMinutes - (_summerTime ? 60 : 0);

            // Only width changes matter, because x positions depend on TrackWidth while heights
            // are fixed per row. This handler also draws the first real frame once layout gives
            // the canvas a width.
            TimeLineCanvas.SizeChanged += (s, e) => { if (e.WidthChanged) Redraw(); };
            UpdateDateText();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 表示日(0 時)
        /// </summary>
        public DateTime DisplayDate
        {
            get { return _displayDate; }
        }

        /// <summary>
        /// 表示範囲の終わり(表示日の翌日 0 時)
        /// </summary>
        public DateTime DisplayEndDateTime
        {
            get { return _displayDate.AddDays(1); }
        }

        /// <summary>
        /// ジャンプ間隔の選択位置(0:30秒 1:1分 2:5分 3:10分 4:30分 5:60分)
        /// </summary>
        public int JumpIntervalIndex
        {
            // Reads the combo box directly, so the value is -1 while nothing is selected.
            get { return JumpIntervalBox.SelectedIndex; }
        }

        /// <summary>
        /// 日付書式(0:yyyy/MM/dd 1:MM/dd/yyyy 2:MMM/dd/yyyy 3:dd/MM/yyyy 4:dd/MMM/yyyy)
        /// </summary>
        public int DateFormat
        {
            get { return _dateFormat; }
            set
            {
                _dateFormat = value;
                // Only the date text depends on this format, so the canvas is not redrawn.
                UpdateDateText();
            }
        }

        /// <summary>
        /// 時刻書式(true:24時間 false:12時間)
        /// </summary>
        public bool TimeFormat
        {
            get { return _timeFormat; }
            set
            {
                _timeFormat = value;
                // Ruler labels switch between 24-hour HH:mm and 12-hour "h tt" on the Redraw this
                // triggers.
                Redraw();
            }
        }

        /// <summary>
        /// 録画帯の最小幅(ピクセル)
        /// </summary>
        public int RecordingEventMinimumSize
        {
            get { return _recordingEventMinimumSize; }
            set
            {
                _recordingEventMinimumSize = value;
                Redraw();
            }
        }
        #endregion

        #region 公開メソッド
        /// <summary>
        /// カメラ毎の録画データを設定し再描画する
        /// </summary>
        public void SetTimeLineData(Collection<TimeLineDataModel> tlDataList)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, "Count = " + (tlDataList == null ? 0 : tlDataList.Count));
            // A null list is replaced with an empty one. That clears all rows and keeps
            // _tlDataList non-null.
            _tlDataList = tlDataList ?? new Collection<TimeLineDataModel>();
            Redraw();
        }

        /// <summary>
        /// 指定カメラの行を選択状態にする(イベントは出さない)
        /// </summary>
        public void SelectCamera(int cameraID)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, "CameraID = " + cameraID);
            // Unlike a click on a camera name, this raises no ControlSelectedCameraChange, so
            // setting the selection from code cannot come back as a selection event.
            _selectedCameraID = cameraID;
            Redraw();
        }

        public void SetBtnSetupGridAVisible(bool visible)
        {
            BtnSetupGridA.Visibility = ToVisibility(visible);
        }

        public void SetBtnSetupGridBVisible(bool visible)
        {
            BtnSetupGridB.Visibility = ToVisibility(visible);
        }

        public void SetRecordingGridVisible(bool visible)
        {
            RecordingGrid.Visibility = ToVisibility(visible);
        }

        /// <summary>
        /// セットアップ枠の表示(0:手動ボタン枠 1:音声ボタン枠)
        /// </summary>
        public void SetSettingGridVisible(int index, bool visible)
        {
            // Any index other than 0 or 1 is ignored.
            Grid grid = index == 0 ? SettingGrid0 : index == 1 ? SettingGrid1 : null;
            if (grid != null)
            {
                grid.Visibility = ToVisibility(visible);
            }
        }

        /// <summary>
        /// シークバーの表示
        /// </summary>
        /// <param name="visible">表示する場合true</param>
        /// <param name="reset">位置を消去する場合true</param>
        public void SetSeekBarVisible(bool visible, bool reset)
        {
            _seekBarVisible = visible;
            if (reset)
            {
                // Clearing the time also makes button events fall back to the display day's
                // midnight until the next play position arrives.
                _seekTime = null;
            }
            Redraw();
        }

        /// <summary>
        /// ルーラー・録画帯のクリックによる日時移動の可否
        /// </summary>
        public void ControlEnable_SeekBar(bool enable)
        {
            // Only the ruler and band clicks check this flag. Camera-name clicks still change the
            // selection while it is off, and drawing of the bar is unaffected.
            _seekBarEnabled = enable;
        }

        public void SetSeekBarColor(Color color)
        {
            _seekBarBrush = new SolidColorBrush(color);
            Redraw();
        }

        /// <summary>
        /// 指定日時が表示日にあるか
        /// </summary>
        public bool CheckDateTimeDisplay(DateTime gmt, int timeZone, bool summerTime)
        {
            // Compares the local date of the given GMT time with the display day. For 23:30 GMT
            // with zone 540 and no summer time, the local time is 08:30 of the next day, so it is
            // checked against that next date.
            return ToLocal(gmt, timeZone, summerTime).Date == _displayDate;
        }

        /// <summary>
        /// 再生位置をシークバーに反映する。
        /// 再生が表示日から日付を越えた時、または forceSync の時は表示日をその日付に移す。
        /// </summary>
        public void SetSeekBarPositionFromDateTime(DateTime gmt, int timeZone, bool summerTime, bool forceSync)
        {
            // The play time is converted with the caller's zone, and that zone becomes the one
            // used for later button and ruler events.
            DateTime local = ToLocal(gmt, timeZone, summerTime);
            _timeZone = timeZone;
            _summerTime = summerTime;
            // The day follows only when forced, or when the previous play date was the display
            // day. Playing past midnight of the shown day moves the view, but after the user steps
            // to another day, or after _playDate is cleared, it stays put. On the first call
            // _playDate is null, so the view moves only if forceSync is set.
            if (local.Date != _displayDate && (forceSync || _playDate == _displayDate))
            {
                // A null routed event is passed, and ControlDateChange is still raised.
                ChangeDisplayDate(local.Date, null);
            }
            _playDate = local.Date;
            _seekTime = local;
            // If the local time lies outside the display day and was not followed, Redraw simply
            // leaves the bar out.
            Redraw();
        }

        /// <summary>
        /// 再生日付を解除し、日付の追従を止める
        /// </summary>
        public void SetPlayDateDefault()
        {
            _playDate = null;
        }

        public void SetToolTipText_Play(string text) { PlayButton.ToolTip = text; }
        public void SetToolTipText_RevPlay(string text) { RevPlayButton.ToolTip = text; }
        public void SetToolTipText_HighPlay(string text) { HighPlayButton.ToolTip = text; }
        public void SetToolTipText_RevHigh(string text) { RevHighButton.ToolTip = text; }
        public void SetToolTipText_Skip(string text) { SkipButton.ToolTip = text; }
        public void SetToolTipText_RevSkip(string text) { RevSkipButton.ToolTip = text; }
        public void SetToolTipText_NextFrame(string text) { NextFrameButton.ToolTip = text; }
        public void SetToolTipText_PrevFrame(string text) { PrevFrameButton.ToolTip = text; }
        public void SetToolTipText_TemporaryStop(string text) { TemporaryStopButton.ToolTip = text; }
        public void SetToolTipText_Stop(string text) { StopButton.ToolTip = text; }
        public void SetToolTipText_PrevJump(string text) { PrevJumpButton.ToolTip = text; }
        public void SetToolTipText_Jump(string text) { JumpButton.ToolTip = text; }
        public void SetToolTipText_SetupA(string text) { SetupAButton.ToolTip = text; }
        public void SetToolTipText_SetupB(string text) { SetupBButton.ToolTip = text; }
        public void SetToolTipText_RecStart(string text) { RecStartButton.ToolTip = text; }
        public void SetToolTipText_RecStop(string text) { RecStopButton.ToolTip = text; }
        #endregion

        #region イベント処理
        /// <summary>
        /// 再生操作・セットアップ・録画ボタン
        /// </summary>
        private void ControlButton_Click(object sender, RoutedEventArgs e)
        {
            // Maps the clicked button to its event. An unrecognized sender gives null, which Raise
            // ignores after the log line below is written.
            TimeLineControlEventHandler handler =
                sender == PlayButton ? ControlPlay :
                sender == RevPlayButton ? ControlReversePlay :
                sender == HighPlayButton ? ControlHighSpeedPlay :
                sender == RevHighButton ? ControlReverseHighSpeedPlay :
                sender == SkipButton ? ControlSkip :
                sender == RevSkipButton ? ControlReverseSkip :
                sender == JumpButton ? ControlJump :
                sender == PrevJumpButton ? ControlReverseJump :
                sender == NextFrameButton ? ControlNextFrame :
                sender == PrevFrameButton ? ControlPrevFrame :
                sender == TemporaryStopButton ? ControlTemporaryStop :
                sender == StopButton ? ControlStop :
                sender == SetupAButton ? ControlSetupA :
                sender == SetupBButton ? ControlSetupB :
                sender == RecStartButton ? ControlRecStart :
                sender == RecStopButton ? ControlRecStop : null;
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, ((FrameworkElement)sender).Name);

            // Every button reports the seek position converted back to GMT with the current play
            // zone, or the display day's midnight if there is no position. It also sends the
            // selected camera's data, which is null if nothing is selected.
            DateTime local = _seekTime ?? _displayDate;
            Raise(handler, e.RoutedEvent, SelectedData(), ToGmt(local, _timeZone, _summerTime), _timeZone, _summerTime, 0);
        }

        private void PrevDateButton_Click(object sender, RoutedEventArgs e)
        {
            // Stepping the day raises ControlDateChange but leaves _playDate alone, so play
            // positions on other days no longer move the view.
            ChangeDisplayDate(_displayDate.AddDays(-1), e.RoutedEvent);
        }

        private void NextDateButton_Click(object sender, RoutedEventArgs e)
        {
            ChangeDisplayDate(_displayDate.AddDays(1), e.RoutedEvent);
        }

        /// <summary>
        /// カメラ名:選択カメラ変更 ルーラー:カメラ指定なしの日時移動 録画帯:その録画への日時移動
        /// </summary>
        private void TimeLineCanvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Point p = e.GetPosition(TimeLineCanvas);
            // Row index is taken from y below the ruler: y 45 gives (45 − 20) / 20 = 1.25, floored
            // to row 1. Above the ruler the index is negative, which the next line excludes.
            int row = (int)Math.Floor((p.Y - RulerHeight) / RowHeight);
            // Clicks in the ruler or below the last row give no data, and a null entry in the list
            // also behaves as no row.
            TimeLineDataModel data = (p.Y >= RulerHeight && row < _tlDataList.Count) ? _tlDataList[row] : null;

            // Name-column clicks only change the selection and are handled even while seeking is
            // disabled. Their event carries the display day's midnight in GMT.
            if (p.X < NameWidth)
            {
                if (data != null)
                {
                    _selectedCameraID = data.CameraID;
                    Redraw();
                    OutputLogEvent(MethodBase.GetCurrentMethod().Name, "SelectedCamera = " + data.CameraID);
                    Raise(ControlSelectedCameraChange, e.RoutedEvent, data, ToGmt(_displayDate, _timeZone, _summerTime), _timeZone, _summerTime, 0);
                }
                return;
            }
            if (!_seekBarEnabled)
            {
                return;
            }

            // TimeFromX clamps the click into the day, so a click at the far right edge gives
            // 23:59:59 of the display day.
            DateTime local = TimeFromX(p.X);
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, "Time = " + local + ", Row = " + row);
            if (p.Y < RulerHeight)
            {
                // Ruler clicks carry a placeholder model with CameraID -1, so handlers can tell a
                // jump with no camera from a jump on a row.
                TimeLineDataModel noCamera = new TimeLineDataModel { CameraID = -1 };
                Raise(ControlGoToDate, e.RoutedEvent, noCamera, ToGmt(local, _timeZone, _summerTime), _timeZone, _summerTime, 0);
                return;
            }
            if (data == null)
            {
                return;
            }
            // The clicked local time is matched against the row's recordings. A gap raises
            // ControlGoToUnknownRecEvent with the current zone. A hit raises ControlGoToDate
            // converted with the recording's own zone and summer flag, plus its event type.
            RecordTimeLineDataModel rec = FindRecord(data, local);
            if (rec == null)
            {
                Raise(ControlGoToUnknownRecEvent, e.RoutedEvent, data, ToGmt(local, _timeZone, _summerTime), _timeZone, _summerTime, 0);
            }
            else
            {
                Raise(ControlGoToDate, e.RoutedEvent, data, ToGmt(local, rec.TimeZone, rec.SummerTime), rec.TimeZone, rec.SummerTime, rec.EventType);
            }
        }
        #endregion

        #region 内部処理
        private void Raise(TimeLineControlEventHandler handler, RoutedEvent routedEvent, TimeLineDataModel data,
            DateTime requestTime, int timeZone, bool summerTime, int eventType)
        {
            if (handler != null)
            {
                // Tells handlers which row sits at the top of the scrolled view: a vertical offset
                // of 50 gives 50 / 20 = 2.5, truncated to 2.
                int topLine = (int)(TimeLineScroll.VerticalOffset / RowHeight);
                handler(this, new TimeLineControlEventArgs(routedEvent, data, requestTime, timeZone, summerTime, eventType, topLine));
            }
        }

        private void ChangeDisplayDate(DateTime date, RoutedEvent routedEvent)
        {
            // Truncates to midnight, so the display day stays a midnight whatever time the caller
            // passes.
            _displayDate = date.Date;
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, "DisplayDate = " + _displayDate.ToString("yyyy/MM/dd"));
            UpdateDateText();
            Redraw();
            // Unlike the other events, RequestTime here is the local midnight of the new display
            // day with no GMT conversion, and the camera data may be null.
            Raise(ControlDateChange, routedEvent, SelectedData(), _displayDate, _timeZone, _summerTime, 0);
        }

        private TimeLineDataModel SelectedData()
        {
            // Returns the first row whose ID matches the selection, or null when nothing is
            // selected or no row matches.
            return _tlDataList.FirstOrDefault(d => d != null && d.CameraID == _selectedCameraID);
        }

        /// <summary>
        /// 指定時刻を含む録画のうち優先度の最も高いもの
        /// </summary>
        private static RecordTimeLineDataModel FindRecord(TimeLineDataModel data, DateTime local)
        {
            if (data.TimeLineDataList == null)
            {
                return null;
            }
            // Intervals are half-open, so a recording ending at 10:00 does not match a click at
            // 10:00, while one starting then does. Among overlapping matches the highest Priority
            // wins, and because the ordering is stable, ties go to the earliest in the list.
            return data.TimeLineDataList
                .Where(r => ToLocal(r.StartDate, r.TimeZone, r.SummerTime) <= local && local < ToLocal(r.EndDate, r.TimeZone, r.SummerTime))
                .OrderByDescending(r => r.Priority)
                .FirstOrDefault();
        }

        private static DateTime ToLocal(DateTime gmt, int timeZone, bool summerTime)
        {
            // Adds the minute offset, then one extra hour in summer time: 15:00 GMT with 540 and
            // summer time gives 15:00 + 9 h + 1 h = 01:00 of the next day.
            return gmt.AddMinutes(timeZone).AddHours(summerTime ? 1 : 0);
        }

        private static DateTime ToGmt(DateTime local, int timeZone, bool summerTime)
        {
            // Exact inverse of ToLocal, so converting local time back with the same zone and flag
            // restores the GMT value.
            return local.AddMinutes(-timeZone).AddHours(summerTime ? -1 : 0);
        }

        private static Visibility ToVisibility(bool visible)
        {
            return visible ? Visibility.Visible : Visibility.Collapsed;
        }

        private double TrackWidth
        {
            // Floored at 1 so the divisions in TimeFromX and XFromTime stay finite before layout,
            // when ActualWidth is 0.
            get { return Math.Max(TimeLineCanvas.ActualWidth - NameWidth, 1); }
        }

        private double XFromTime(DateTime local)
        {
            // Linear across the day. With a canvas 600 wide the track is 480, so 06:00 maps to 120
            // + 21600 / 86400 · 480 = 240. Times outside the day give x outside the track, so
            // callers clip them first.
            return NameWidth + (local - _displayDate).TotalSeconds / 86400 * TrackWidth;
        }

        private DateTime TimeFromX(double x)
        {
            // Inverse of XFromTime, clamped to 0–86399 seconds. On a 480 track, x 240 gives 21600
            // s, which is 06:00, and any x in the name column gives 00:00.
            double seconds = Math.Min(Math.Max((x - NameWidth) / TrackWidth * 86400, 0), 86399);
            // Flooring drops fractional seconds, so click request times are always whole seconds.
            return _displayDate.AddSeconds(Math.Floor(seconds));
        }

        private void UpdateDateText()
        {
            string[] formats = { "yyyy/MM/dd", "MM/dd/yyyy", "MMM/dd/yyyy", "dd/MM/yyyy", "dd/MMM/yyyy" };
            // An out-of-range DateFormat falls back to yyyy/MM/dd. Month and weekday names come
            // from the current culture.
            string format = (_dateFormat >= 0 && _dateFormat < formats.Length) ? formats[_dateFormat] : formats[0];
            DisplayDateText.Text = _displayDate.ToString(format + " (ddd)");
        }

        /// <summary>
        /// ルーラー・録画帯・シークバーを描き直す
        /// </summary>
        private void Redraw()
        {
            // Every shape is rebuilt from the fields on each call, so nothing stale is left on the
            // canvas. The cost grows with rows times recordings.
            TimeLineCanvas.Children.Clear();
            // Canvas height grows with the row count so the scroll viewer can scroll the rows.
            // With no rows only the ruler remains.
            TimeLineCanvas.Height = RulerHeight + _tlDataList.Count * RowHeight;
            DateTime dayEnd = _displayDate.AddDays(1);

            // ルーラー(幅に合わせて目盛り間隔を広げる)
            int step = TrackWidth >= 480 ? 1 : TrackWidth >= 240 ? 2 : TrackWidth >= 120 ? 4 : 6;
            // Tick spacing widens as the track narrows: 480 px or more gives hourly ticks, 240
            // every 2 h, 120 every 4 h, and less every 6 h. A 300 px track therefore gets ticks at
            // 0, 2, …, 24.
            for (int hour = 0; hour <= 24; hour += step)
            {
                double x = XFromTime(_displayDate.AddHours(hour));
                TimeLineCanvas.Children.Add(new Line { X1 = x, X2 = x, Y1 = RulerHeight / 2, Y2 = TimeLineCanvas.Height, Stroke = Brushes.Gray, StrokeThickness = 0.5 });
                // The 24:00 tick closes the day but gets no label, since that label would start
                // past the track's end.
                if (hour < 24)
                {
                    TextBlock label = new TextBlock { Text = _displayDate.AddHours(hour).ToString(_timeFormat ? "HH:mm" : "h tt"), FontSize = 10 };
                    Canvas.SetLeft(label, x + 2);
                    TimeLineCanvas.Children.Add(label);
                }
            }

            for (int i = 0; i < _tlDataList.Count; i++)
            {
                TimeLineDataModel data = _tlDataList[i];
                if (data == null)
                {
                    continue;
                }
                double y = RulerHeight + i * RowHeight;
                // The highlight spans the whole canvas width including the name column. It is
                // added first, so the icon, name and bands are drawn over it.
                if (data.CameraID == _selectedCameraID)
                {
                    Rectangle selected = new Rectangle { Width = TimeLineCanvas.ActualWidth, Height = RowHeight, Fill = SystemColors.HighlightBrush, Opacity = 0.3 };
                    Canvas.SetTop(selected, y);
                    TimeLineCanvas.Children.Add(selected);
                }
                if (data.CameraIcon != null)
                {
                    Rectangle icon = new Rectangle { Width = 16, Height = 16, Fill = data.CameraIcon };
                    Canvas.SetLeft(icon, 2);
                    Canvas.SetTop(icon, y + 2);
                    TimeLineCanvas.Children.Add(icon);
                }
                // The name width leaves room for the 16 px icon at x 2, and long names are trimmed
                // with an ellipsis.
                TextBlock name = new TextBlock { Text = data.CameraName, Width = NameWidth - 22, TextTrimming = TextTrimming.CharacterEllipsis };
                Canvas.SetLeft(name, 20);
                Canvas.SetTop(name, y + 2);
                TimeLineCanvas.Children.Add(name);

                if (data.TimeLineDataList == null)
                {
                    continue;
                }
                // 優先度の高い録画を上に重ねる
                foreach (RecordTimeLineDataModel rec in data.TimeLineDataList.OrderBy(r => r.Priority))
                {
                    // Bands are drawn in ascending Priority, so higher-priority ones are added
                    // later and painted over lower ones.
                    DateTime start = ToLocal(rec.StartDate, rec.TimeZone, rec.SummerTime);
                    DateTime end = ToLocal(rec.EndDate, rec.TimeZone, rec.SummerTime);
                    // Recordings wholly outside the display day are skipped. Those crossing
                    // midnight are clipped to the day's edges just below.
                    if (end <= _displayDate || start >= dayEnd)
                    {
                        continue;
                    }
                    double x1 = XFromTime(start < _displayDate ? _displayDate : start);
                    double x2 = XFromTime(end > dayEnd ? dayEnd : end);
                    // Width is at least RecordingEventMinimumSize, so a short recording stays
                    // visible, and the band is inset 3 px top and bottom within its row.
                    Rectangle bar = new Rectangle { Width = Math.Max(x2 - x1, _recordingEventMinimumSize), Height = RowHeight - 6, Fill = new SolidColorBrush(rec.TimeLineColor) };
                    Canvas.SetLeft(bar, x1);
                    Canvas.SetTop(bar, y + 3);
                    TimeLineCanvas.Children.Add(bar);
                }
            }

            // シークバー
            if (_seekBarVisible && _seekTime.HasValue && _seekTime.Value >= _displayDate && _seekTime.Value < dayEnd)
            {
                // The bar is drawn only while it is visible and the seek time lies within the
                // display day, so a play position on another day leaves no bar.
                double x = XFromTime(_seekTime.Value);
                TimeLineCanvas.Children.Add(new Line { X1 = x, X2 = x, Y1 = 0, Y2 = TimeLineCanvas.Height, Stroke = _seekBarBrush, StrokeThickness = 2 });
            }
        }

        /// <summary>
        /// ログ出力イベント発火
        /// </summary>
        private void OutputLogEvent(string method, string message)
        {
            // Log lines go out only through this event, so with no subscriber nothing is written.
            if (ControlOutputLog != null)
            {
                ControlOutputLog(this, new OutputLogEventArgs(this.GetType().ToString(), method, message));
            }
        }
        #endregion
    }
}
