/*
 * A date picker made of a text block, a button and a popup calendar: the text block shows the
 * chosen day in Format, and the button opens the calendar. Picking a day closes the popup, stores
 * the date in selectData, refreshes the text and raises SelectedDateChangedEvent with a
 * SelectedDateChangedEventArgs. SetExistsDate stores a date list on the shared AppManager data for
 * the given mode and then makes the calendar redisplay its month. Setting SelectedDate directly
 * updates only the text and raises no event.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using Heatmap.Common;
using Heatmap.Manager;

namespace Heatmap.UI.Common
{
    /// <summary>
    /// 年月日を日付インプットコントロール用引数クラス
    /// </summary>
    public class SelectedDateChangedEventArgs : EventArgs
    {

        /// <summary>
        /// 選択時間取得用プロパティ
        /// </summary>
        public DateTime selectTime { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="time"></param>
        public SelectedDateChangedEventArgs(DateTime time)
        {
            this.selectTime = time;
        }
    }

    /// <summary>
    /// 年月日を表示し日付選択時、指定されたイベントを実行するユーザコントロールクラス
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class InputDateControl : UserControl
    {
        /// <summary>
        /// 選択された年月日保存名
        /// </summary>
        private DateTime selectData = DateTime.Now;

        /// <summary>
        /// Fetched in the constructor; SetExistsDate does nothing while it is null.
        /// </summary>
        private AppManager app = null;

        /// <summary>
        /// 日付選択時に実行されるイベントのデリゲート
        /// </summary>
        public delegate void SelectedDateChangedEventHandler(object sender, SelectedDateChangedEventArgs e);

        /// <summary>
        /// 日付選択時に実行されるイベント
        /// </summary>
        public event SelectedDateChangedEventHandler SelectedDateChangedEvent;

        /// <summary>
        /// Both this setter and the calendar handler write selectData. The setter refreshes the
        /// text but not the calendar's own selection.
        /// </summary>
        public DateTime SelectedDate
        {
            get
            {
                return this.selectData;
            }
            set
            {
                this.selectData = value;

                // テキストボックスに西暦表示
                this.DateTextBlock.Text = this.selectData.ToString(this.Format, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// 年月日を表すフォーマットを設定
        /// </summary>
        public string Format { get; set; }

        /// <summary>
        /// カレンダーの開始日時プロパティ(Nullable型以外)
        /// </summary>
        public DateTime DisplayDateStart
        {
            // The calendar keeps a nullable bound, which is converted to text and parsed back
            // under the current culture. When no bound is set, the empty nullable becomes an empty
            // string, the parse fails and DateTime.MinValue is returned. The text round trip also
            // drops fractions of a second.
            get
            {
                DateTime dateTime = DateTime.MinValue;
                if (!DateTime.TryParse(this.SelectCalendar.DisplayDateStart.ToString(), CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out dateTime))
                {
                    dateTime = DateTime.MinValue;
                }
                return dateTime;
            }
            set
            {
                this.SelectCalendar.DisplayDateStart = value;
            }
        }

        /// <summary>
        /// カレンダーの終了日時プロパティ(Nullable型以外)
        /// </summary>
        public DateTime DisplayDateEnd
        {
            // Same conversion as DisplayDateStart, applied to the upper bound.
            get
            {
                DateTime dateTime = DateTime.MinValue;
                if (!DateTime.TryParse(this.SelectCalendar.DisplayDateEnd.ToString(), CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out dateTime))
                {
                    dateTime = DateTime.MinValue;
                }
                return dateTime;
            }
            set
            {
                this.SelectCalendar.DisplayDateEnd = value;
            }
        }

        /// <summary>
        /// 背景色が白色以外の場合 背景色を赤色に変更
        /// </summary>
        public bool IsError
        {
            // Compares brush references, so only the exact Brushes.White object counts as no
            // error; any other brush reports true.
            get
            {
                if (this.DateTextGrid.Background != Brushes.White)
                {
                    return true;
                }
                return false;
            }
            set
            {
                // Red marks an error and White clears it, which is the pair the getter reads back.
                if (value)
                {
                    this.DateTextGrid.Background = Brushes.Red;
                }
                else
                {
                    this.DateTextGrid.Background = Brushes.White;
                }
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public InputDateControl()
        {
            // Must come first, because SelectCalendar and DateTextBlock are created by the markup.
            InitializeComponent();

            // カレンダー初期化
            InitializeCalendar();

            // テキストボックスに初期値を代入
            Format = "yyyy/MM/dd";
            // Shows the construction-time value in yyyy/MM/dd; the invariant culture keeps the
            // slashes whatever the user's date separator is.
            DateTextBlock.Text = selectData.ToString(Format, CultureInfo.InvariantCulture);

            // The field starts as null, so at construction this check always passes.
            if (app == null)
            {
                this.app = new AppManager().Instance;
            }
        }

        /// <summary>
        /// カレンダー初期化のメソッド
        /// </summary>
        private void InitializeCalendar()
        {
            // 複数日時選択不可、日のみ表示
            SelectCalendar.SelectionMode = CalendarSelectionMode.SingleDate;

            // 日付選択の際に起動するイベント
            SelectCalendar.SelectedDatesChanged += new EventHandler<SelectionChangedEventArgs>(SelectCalendar_SelectedDatesChanged);
        }

        /// <summary>
        /// Density mode stores the list in HeatmapNowCameraDataList and every other mode in
        /// UsercountNowCameraDataList.
        /// </summary>
        public void SetExistsDate(SystemEnum.ExecutionMode mode,List<DateTime> dataList)
        {
            if (this.app == null)
            {
                return;
            }

            if (mode == SystemEnum.ExecutionMode.Density)
            {
                this.app.Data.HeatmapNowCameraDataList = dataList;
            }
            else
            {
                this.app.Data.UsercountNowCameraDataList = dataList;
            }

            // Moves the display one month away and then back, so the calendar sees two month
            // changes even when selectData's month is already shown. December steps back to
            // November and every other month steps forward; a selected March, for example, shows
            // April and then March again.
            DateTime calender = this.selectData.Month == 12 ? this.selectData.AddMonths(-1) : this.selectData.AddMonths(1);
            this.SelectCalendar.DisplayDate = calender;
            this.SelectCalendar.DisplayDate = this.selectData;
        }

        /// <summary>
        /// ボタンをクリックした際にポップアップカレンダーを表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CalendarButton_Click(object sender, RoutedEventArgs e)
        {
            // 現在の年月が表示される
            SelectCalendar.DisplayDate = selectData;

            // ポップアップを表示
            PART_Popup.StaysOpen = false;
            // With StaysOpen false, the popup closes on a click outside it.
            PART_Popup.IsOpen = true;
        }

        /// <summary>
        /// 日付選択をした際に起動されるイベント
        /// ポップアップカレンダーを非表示、年月日を選択日に変更し、
        /// SelectedDateChangedEventを起動する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectCalendar_SelectedDatesChanged(object sender, SelectionChangedEventArgs e)
        {
            // ポップアップ非表示
            PART_Popup.IsOpen = false;

            // SelectedDateプロパティに選択した年月日をセット
            try
            {
                // SelectedDate is nullable; when the selection is cleared, Value throws. The empty
                // catch swallows that, and selectData keeps the previous date.
                DateTime selectTime = this.SelectCalendar.SelectedDate.Value;
                this.SelectedDate = selectTime;
            }
            catch
            {

            }
            // テキストボックスに西暦を表示
            DateTextBlock.Text = selectData.ToString(Format, CultureInfo.InvariantCulture);

            // 日付追加メソッドを呼び出し
            if (this.SelectedDateChangedEvent != null)
            {
                // Raised on every selection change, including a cleared selection, which then
                // carries the previous date.
                this.SelectedDateChangedEvent(this, new SelectedDateChangedEventArgs(this.SelectedDate));
            }
        }
    }
}
