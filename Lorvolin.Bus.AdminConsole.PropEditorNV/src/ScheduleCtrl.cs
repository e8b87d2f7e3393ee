/*
 * Builds a schedule-settings page from the rows of a page data set, then writes the edited values
 * back as one new schedule object. SetPageData keeps the row whose value is a ScheduleDataClass,
 * along with that value. It picks a 12- or 24-hour display and lays out combos and time ranges
 * downward, using a running top offset. GetPageData reads the same controls back in the same index
 * order and replaces the row's value only when every changed range validates. SetPageData must run
 * first, because GetPageData reads the controls and the kept schedule that it creates.
 */
using Lorvolin.Bus.AdminConsole;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.PropEditorNV.Properties;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>時</summary>
    public enum HourIndex : int
    {
        /// <summary>
        /// Index 0 means no selection, so each hour sits one above its value: idx_00 is 1 and
        /// idx_23 is 24.
        /// </summary>
        idx_NoSelect = 0,
        idx_00,
        idx_01,
        idx_02,
        idx_03,
        idx_04,
        idx_05,
        idx_06,
        idx_07,
        idx_08,
        idx_09,
        idx_10,
        idx_11,
        idx_12,
        idx_13,
        idx_14,
        idx_15,
        idx_16,
        idx_17,
        idx_18,
        idx_19,
        idx_20,
        idx_21,
        idx_22,
        idx_23,
        /// <summary>
        /// idx_24 is 25, one past 23, so a schedule range can end at midnight.
        /// </summary>
        idx_24,

    }

    /// <summary>分</summary>
    public enum MinuteIndex : int
    {
        /// <summary>無選択</summary>
        idx_NoSelect = 0,
        /// <summary>0分</summary>
        idx_00,
        /// <summary>15分</summary>
        idx_15,
        /// <summary>30分</summary>
        idx_30,
        /// <summary>45分</summary>
        idx_45,
    }

    /// <summary>
    /// スケジュール設定のページ（GetPageData_PageScheSchedule1～4View の行）。曜日ごとに
    /// タイムテーブル 1・2・消去（値 1・2・0）を選び、2 つのタイムテーブルにそれぞれスケジュール録画の
    /// 時間帯 3 つと、メール・アラームの送信を付けたイベント録画の時間帯 3 つを持つ。時刻の表示形式は
    /// 行 78（時刻表示形式 12/24）。変えた時間帯が正しくない時は受け付けない。
    /// </summary>
    public class ScheduleCtrl : PageBaseView
    {
        /// <summary>
        /// Vertical step for each row; labels are drawn at RowHeight - 2, so neighbouring rows keep
        /// a 2-pixel gap.
        /// </summary>
        private const int RowHeight = 31;
        /// <summary>
        /// Two tables of three ranges each: index i = table * 3 + k, so table 1 uses 0 to 2 and
        /// table 2 uses 3 to 5.
        /// </summary>
        private const int RangeCount = 6;

        /// <summary>スケジュールの行（56～59）と値</summary>
        private PageDataDS.PageDataDTRow _scheduleRow;
        /// <summary>
        /// Holds the values as loaded; GetPageData compares new ranges against it and passes its
        /// entries along with each combo read.
        /// </summary>
        private ScheduleDataClass _schedule;

        /// <summary>
        /// One combo per weekday; combo day maps to RecordingDay[day + 1], so this page reads and
        /// writes RecordingDay indexes 1 to 7 only.
        /// </summary>
        private readonly ComboBoxExt[] _cmbDay = new ComboBoxExt[7];
        private readonly TimeRangeCtrl[] _scheduleRange = new TimeRangeCtrl[RangeCount];
        private readonly TimeRangeCtrl[] _eventRange = new TimeRangeCtrl[RangeCount];
        private readonly ComboBoxExt[] _cmbMail = new ComboBoxExt[RangeCount];
        private readonly ComboBoxExt[] _cmbAlarm = new ComboBoxExt[RangeCount];
        private ComboBoxExt _cmbEventRecTime;
        private ComboBoxExt _cmbPreRecTime;

        public ScheduleCtrl()
        {
            this.AutoScroll = true;
            this.BackColor = Settings.Default.ConfigArea_BackColor;
            this.ForeColor = Settings.Default.ConfigArea_FontColor;
            this.Font = new Font("Arial", 9F);
            this.Size = new Size(720, 560);
            this.Dock = DockStyle.Fill;
        }

        protected override void SetPageData()
        {
            // Rows are keyed by ItemID, so a later row with the same ID replaces an earlier one;
            // if several rows hold a ScheduleDataClass, the last one is kept.
            Dictionary<int, PageDataDS.PageDataDTRow> rows = new Dictionary<int, PageDataDS.PageDataDTRow>();
            foreach (PageDataDS.PageDataDTRow row in this.PageDataDS.PageDataDT.Rows)
            {
                rows[row.ItemID] = row;
                if (row.Value is ScheduleDataClass)
                {
                    _scheduleRow = row;
                    _schedule = (ScheduleDataClass)row.Value;
                }
            }
            TimeRangeCtrl.DispFormat format = TimeRangeCtrl.DispFormat.Format12H;
            // The format stays 12-hour when row 78 is missing, does not hold an int, or holds any
            // int other than Setup24h.
            if (rows.ContainsKey(78) && rows[78].Value is int && (int)rows[78].Value == (int)AcDocument.RecProperties.RecTimeFormat.Setup24h)
            {
                format = TimeRangeCtrl.DispFormat.Format24H;
            }

            // Clearing the controls lets a repeated call rebuild the page instead of stacking a
            // second copy of every control.
            this.SuspendLayout();
            this.Controls.Clear();
            int top = 10;
            // Needs a schedule row and rows 60 to 77; a missing key makes the dictionary lookups
            // throw.
            AddTitle(_scheduleRow.Title, ref top);
            AddTitle(rows[60].Title, ref top);

            // 曜日ごと：タイムテーブル 1・2・消去
            PageDataDS.PageDataDTRow dayRange = MakeDayRange(rows[69].Title, rows[70].Title, rows[71].Title);
            AddLabel(rows[61].Title, 10, top, 96);
            for (int day = 0; day < 7; day++)
            {
                // Columns sit 86 px apart with 84 px width, e.g. day 2 starts at 108 + 2 * 86 =
                // 280.
                AddLabel(rows[62 + day].Title, 108 + day * 86, top, 84);
                _cmbDay[day] = NewCombo(84);
                SetComboData(ref _cmbDay[day], dayRange, _schedule.RecordingDay[day + 1]);
                Place(_cmbDay[day], 108 + day * 86, top + RowHeight);
            }
            // Skips the label row and the combo row, plus 4 px of spacing.
            top += RowHeight * 2 + 4;

            for (int table = 0; table < 2; table++)
            {
                // Rows 69 and 70 name the two tables; MakeDayRange uses the same titles as the day
                // choices.
                AddTitle(rows[69 + table].Title, ref top);
                AddLabel(rows[75].Title, 10, top, 200);
                for (int k = 0; k < 3; k++)
                {
                    // E.g. table 1 (the second) with k = 2 gives i = 5.
                    int i = table * 3 + k;
                    _scheduleRange[i] = NewRange(format, _schedule.ScheduleRecordRange[i]);
                    Place(_scheduleRange[i], 212, top);
                    top += RowHeight + 2;
                }
                AddLabel(rows[72].Title, 10, top, 200);
                // Column headers line up with the combos below: range area from x 212, mail at
                // 484, alarm at 586.
                AddLabel(rows[76].Title, 212 + 272, top, 100);
                AddLabel(rows[77].Title, 212 + 374, top, 100);
                top += RowHeight;
                for (int k = 0; k < 3; k++)
                {
                    int i = table * 3 + k;
                    _eventRange[i] = NewRange(format, _schedule.EventRecordRange[i]);
                    Place(_eventRange[i], 212, top);
                    _cmbMail[i] = NewCombo(98);
                    SetComboData(ref _cmbMail[i], rows[76], _schedule.EventRecordMail[i]);
                    // Combos are placed 4 px lower than their row, to sit inside the row height.
                    Place(_cmbMail[i], 212 + 272, top + 4);
                    _cmbAlarm[i] = NewCombo(98);
                    SetComboData(ref _cmbAlarm[i], rows[77], _schedule.EventRecordAlarm[i]);
                    Place(_cmbAlarm[i], 212 + 374, top + 4);
                    top += RowHeight + 2;
                }
                top += 4;
            }

            AddLabel(rows[73].Title, 10, top, 300);
            _cmbEventRecTime = NewCombo(200);
            SetComboData(ref _cmbEventRecTime, rows[73], _schedule.EventRecordingTime);
            Place(_cmbEventRecTime, 312, top + 4);
            top += RowHeight;
            AddLabel(rows[74].Title, 10, top, 300);
            _cmbPreRecTime = NewCombo(200);
            SetComboData(ref _cmbPreRecTime, rows[74], _schedule.PreRecordingTime);
            Place(_cmbPreRecTime, 312, top + 4);
            this.ResumeLayout();
        }

        /// <summary>入力値をスケジュールの行に戻す。正しくない時間帯があれば false</summary>
        public override bool GetPageData(ref PageDataDS pageDataDS)
        {
            // The caller gets this page's data set back even when validation fails.
            pageDataDS = this.PageDataDS;
            ScheduleDataClass schedule = new ScheduleDataClass();
            for (int day = 0; day < 7; day++)
            {
                schedule.RecordingDay[day + 1] = PageItemListView.SelectedValue(_cmbDay[day], _schedule.RecordingDay[day + 1]);
            }
            for (int i = 0; i < RangeCount; i++)
            {
                // 変えた時間帯だけを確かめる（ファイルのままの時間帯は受け付ける）
                schedule.ScheduleRecordRange[i] = _scheduleRange[i].GetTimeRange();
                if (!schedule.ScheduleRecordRange[i].IsEqual(_schedule.ScheduleRecordRange[i]) && !schedule.ScheduleRecordRange[i].Validate())
                {
                    // Schedule range i is checked before event range i, and the first failure
                    // moves focus there; returning here leaves the row's value as it was.
                    _scheduleRange[i].Focus();
                    return false;
                }
                schedule.EventRecordRange[i] = _eventRange[i].GetTimeRange();
                if (!schedule.EventRecordRange[i].IsEqual(_schedule.EventRecordRange[i]) && !schedule.EventRecordRange[i].Validate())
                {
                    _eventRange[i].Focus();
                    return false;
                }
                // Mail and alarm are read only for indexes reached before any failed range.
                schedule.EventRecordMail[i] = PageItemListView.SelectedValue(_cmbMail[i], _schedule.EventRecordMail[i]);
                schedule.EventRecordAlarm[i] = PageItemListView.SelectedValue(_cmbAlarm[i], _schedule.EventRecordAlarm[i]);
            }
            schedule.EventRecordingTime = PageItemListView.SelectedValue(_cmbEventRecTime, _schedule.EventRecordingTime);
            schedule.PreRecordingTime = PageItemListView.SelectedValue(_cmbPreRecTime, _schedule.PreRecordingTime);
            // The row gets a new object, while _schedule keeps the loaded values, so later calls
            // still compare against the original load.
            _scheduleRow.Value = schedule;
            return true;
        }

        /// <summary>曜日の選択肢：タイムテーブル 1（1）、タイムテーブル 2（2）、消去（0）</summary>
        private PageDataDS.PageDataDTRow MakeDayRange(string table1, string table2, string off)
        {
            // A separate data set is created only to build a row that carries the choice list.
            PageDataDS ds = new PageDataDS();
            PageDataDS.PageDataDTRow row = ds.PageDataDT.NewPageDataDTRow();
            // Order sets the display order: table 1, table 2, then off, whose stored value is 0.
            row.SelectedRange = new List<ComboItemInfo>()
            {
                new ComboItemInfo(1, table1),
                new ComboItemInfo(2, table2),
                new ComboItemInfo(0, off),
            };
            return row;
        }

        private void AddTitle(string title, ref int top)
        {
            // Titles span 675 px in title colours; top then moves down by RowHeight + 2, which is
            // 33 px.
            Label lbl = AddLabel(title, 10, top, 675);
            lbl.BackColor = Settings.Default.ConfigArea_Title_BackColor;
            lbl.ForeColor = Settings.Default.ConfigArea_Title_FontColor;
            top += RowHeight + 2;
        }

        private Label AddLabel(string text, int left, int top, int width)
        {
            Label lbl = new Label();
            lbl.Text = text;
            lbl.TextAlign = ContentAlignment.MiddleLeft;
            lbl.BackColor = Settings.Default.ConfigArea_Config_BackColor;
            lbl.ForeColor = Settings.Default.ConfigArea_Config_FontColor;
            lbl.Size = new Size(width, RowHeight - 2);
            Place(lbl, left, top);
            return lbl;
        }

        private static ComboBoxExt NewCombo(int width)
        {
            ComboBoxExt cmb = new ComboBoxExt();
            // DropDownList allows only the listed values to be picked, not typed text.
            cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb.Width = width;
            return cmb;
        }

        private static TimeRangeCtrl NewRange(TimeRangeCtrl.DispFormat format, TimeRangeData range)
        {
            TimeRangeCtrl ctrl = new TimeRangeCtrl();
            ctrl.InitializeControl(format);
            // The range control is given its display format before its values are loaded.
            ctrl.SetTimeRange(range);
            return ctrl;
        }

        private void Place(Control ctrl, int left, int top)
        {
            ctrl.Location = new Point(left, top);
            // Every control is added to this page, so Controls.Clear in SetPageData removes it on
            // the next rebuild.
            this.Controls.Add(ctrl);
        }
    }
}
