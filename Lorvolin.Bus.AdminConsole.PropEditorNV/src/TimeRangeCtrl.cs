/*
 * Lets the user pick a start and an end time from four drop-down lists and carries the choice as
 * TimeRangeData. TimeData's Hour and Minute hold combo positions, not clock values. Hour position
 * 0 is the blank "--", and positions 1 to 25 run from midnight through to the midnight that ends
 * the day; minute positions 1 to 4 stand for 00, 15, 30 and 45. GetTimeRange and SetTimeRange copy
 * these positions straight between data and combos, TimeRangeData.Validate checks them, and all
 * zeros means a cleared range. The hour-change handlers keep each minute list consistent with its
 * hour, so an hour must be set before its minute.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.PropEditorNV.Properties;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    //--------------------------------------------------------------------------------
    // TimeRangeData
    //--------------------------------------------------------------------------------
    public class TimeRangeData
    {
        /// <summary>
        /// The constructor allocates both endpoints, so a new range can have its fields written
        /// directly.
        /// </summary>
        public TimeData StTime { get; set; }        // 開始時刻
        public TimeData EdTime { get; set; }        // 終了時刻

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TimeRangeData()
        {
            StTime = new TimeData();
            EdTime = new TimeData();
            // Leaves the new range cleared, (0,0) to (0,0) in position terms, which Validate
            // accepts as "no range".
            this.SetClearRange();
        }

        /// <summary>
        /// 範囲の正当性を確認 
        /// </summary>
        /// <returns></returns>
        public Boolean Validate()
        {
            // A fully cleared range is valid and means nothing is selected; the remaining checks
            // apply only once something is set.
            if (IsEqual(GetClearRange()))
                return true;

            // Clearing only one endpoint is rejected: a start at (0,0) with a set end fails here,
            // and the next check rejects the reverse.
            if (StTime.Equals(TimeData.GetClearTime()))
                return false;

            if (EdTime.Equals(TimeData.GetClearTime()))
                return false;

            // Each endpoint must then have nonzero hour and minute positions, as TimeData.Validate
            // requires.
            if (!StTime.Validate())
                return false;

            if (!EdTime.Validate())
                return false;

            // Start must be strictly before end under the hour-then-minute operators. e.g. start
            // (13,3) with end (13,2), or two equal endpoints, fail; start (1,1) with end (25,1),
            // the full day, passes.
            if (StTime >= EdTime)
                return false;

            return true;
        }

        /// <summary>
        /// クリア範囲設定
        /// 0:00 - 0:00
        /// </summary>
        public void SetClearRange()
        {
            // Resets both endpoint objects in place rather than replacing them.
            StTime.SetClearTime();
            EdTime.SetClearTime();
        }

        /// <summary>
        /// フル範囲設定
        /// AM12:00(24:00) - AM12:00
        /// </summary>
        public void SetFullRange()
        {
            // Hour positions 1 and 25 with minute position 1 give the first and the last midnight,
            // covering the whole day.
            StTime.SetTime(1, 1);
            EdTime.SetTime(25, 1);
        }

        /// <summary>
        /// Timerangeデータを比較する
        /// </summary>
        /// <param name="timeRange">Timerangeオブジェクト</param>
        /// <returns>比較結果　TRUE：一致　FALSE：不一致</returns>
        public Boolean IsEqual(TimeRangeData timeRange)
        {
            // Compares field by field through the TimeData operators; timeRange and both of its
            // endpoints must be non-null, or the field access throws.
            if (this.StTime != timeRange.StTime)
                return false;

            if (this.EdTime != timeRange.EdTime)
                return false;

            return true;
        }

        /// <summary>
        /// HourIndex enumの変換（int -> idx_hh）
        /// </summary>
        /// <param name="hour"></param>
        /// <returns></returns>
        public static HourIndex ToHourIndex(int hour)
        {
            // Maps a clock hour from 0 to 24 onto the matching HourIndex member; any other value,
            // negative or above 24, stays idx_NoSelect.
            HourIndex retIndex = HourIndex.idx_NoSelect;

            switch (hour)
            {
                case 0:
                    retIndex = HourIndex.idx_00;
                    break;
                case 1:
                    retIndex = HourIndex.idx_01;
                    break;
                case 2:
                    retIndex = HourIndex.idx_02;
                    break;
                case 3:
                    retIndex = HourIndex.idx_03;
                    break;
                case 4:
                    retIndex = HourIndex.idx_04;
                    break;
                case 5:
                    retIndex = HourIndex.idx_05;
                    break;
                case 6:
                    retIndex = HourIndex.idx_06;
                    break;
                case 7:
                    retIndex = HourIndex.idx_07;
                    break;
                case 8:
                    retIndex = HourIndex.idx_08;
                    break;
                case 9:
                    retIndex = HourIndex.idx_09;
                    break;
                case 10:
                    retIndex = HourIndex.idx_10;
                    break;
                case 11:
                    retIndex = HourIndex.idx_11;
                    break;
                case 12:
                    retIndex = HourIndex.idx_12;
                    break;
                case 13:
                    retIndex = HourIndex.idx_13;
                    break;
                case 14:
                    retIndex = HourIndex.idx_14;
                    break;
                case 15:
                    retIndex = HourIndex.idx_15;
                    break;
                case 16:
                    retIndex = HourIndex.idx_16;
                    break;
                case 17:
                    retIndex = HourIndex.idx_17;
                    break;
                case 18:
                    retIndex = HourIndex.idx_18;
                    break;
                case 19:
                    retIndex = HourIndex.idx_19;
                    break;
                case 20:
                    retIndex = HourIndex.idx_20;
                    break;
                case 21:
                    retIndex = HourIndex.idx_21;
                    break;
                case 22:
                    retIndex = HourIndex.idx_22;
                    break;
                case 23:
                    retIndex = HourIndex.idx_23;
                    break;
                case 24:
                    retIndex = HourIndex.idx_24;
                    break;
            }

            return retIndex;
        }

        /// <summary>
        /// HourIndex enumの変換（idx_hh -> int）
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public static int ToIntHour(HourIndex index)
        {
            // Inverse of ToHourIndex; 99 comes back for idx_NoSelect and any other member not
            // listed, so callers must treat 99 as "none".
            int retIndex = 99;

            switch (index)
            {
                case HourIndex.idx_00:
                    retIndex = 0;
                    break;
                case HourIndex.idx_01:
                    retIndex = 1;
                    break;
                case HourIndex.idx_02:
                    retIndex = 2;
                    break;
                case HourIndex.idx_03:
                    retIndex = 3;
                    break;
                case HourIndex.idx_04:
                    retIndex = 4;
                    break;
                case HourIndex.idx_05:
                    retIndex = 5;
                    break;
                case HourIndex.idx_06:
                    retIndex = 6;
                    break;
                case HourIndex.idx_07:
                    retIndex = 7;
                    break;
                case HourIndex.idx_08:
                    retIndex = 8;
                    break;
                case HourIndex.idx_09:
                    retIndex = 9;
                    break;
                case HourIndex.idx_10:
                    retIndex = 10;
                    break;
                case HourIndex.idx_11:
                    retIndex = 11;
                    break;
                case HourIndex.idx_12:
                    retIndex = 12;
                    break;
                case HourIndex.idx_13:
                    retIndex = 13;
                    break;
                case HourIndex.idx_14:
                    retIndex = 14;
                    break;
                case HourIndex.idx_15:
                    retIndex = 15;
                    break;
                case HourIndex.idx_16:
                    retIndex = 16;
                    break;
                case HourIndex.idx_17:
                    retIndex = 17;
                    break;
                case HourIndex.idx_18:
                    retIndex = 18;
                    break;
                case HourIndex.idx_19:
                    retIndex = 19;
                    break;
                case HourIndex.idx_20:
                    retIndex = 20;
                    break;
                case HourIndex.idx_21:
                    retIndex = 21;
                    break;
                case HourIndex.idx_22:
                    retIndex = 22;
                    break;
                case HourIndex.idx_23:
                    retIndex = 23;
                    break;
                case HourIndex.idx_24:
                    retIndex = 24;
                    break;
            }

            return retIndex;
        }

        /// <summary>
        /// MinuteIndex enumの変換
        /// </summary>
        /// <param name="minute">分</param>
        /// <returns>MinuteIndex</returns>
        public static MinuteIndex ToMinuteIndex(int minute)
        {
            // Rounds a minute down to its quarter-hour bucket, e.g. 37 gives idx_30 and 14 gives
            // idx_00; values below 0 or from 60 up give idx_NoSelect.
            MinuteIndex retIndex = MinuteIndex.idx_NoSelect;

            if (0 <= minute && minute < 15)
            {
                retIndex = MinuteIndex.idx_00;
            }
            else if (15 <= minute && minute < 30)
            {
                retIndex = MinuteIndex.idx_15;
            }
            else if (30 <= minute && minute < 45)
            {
                retIndex = MinuteIndex.idx_30;
            }
            else if (45 <= minute && minute < 60)
            {
                retIndex = MinuteIndex.idx_45;
            }
            return retIndex;
        }

        /// <summary>
        /// MinuteIndex enumの変換（idx_mm -> int）
        /// </summary>
        /// <param name="index">MinuteIndex</param>
        /// <returns>minute</returns>
        public static int ToIntMinute(MinuteIndex index)
        {
            // Inverse of ToMinuteIndex for the four quarter members; anything else, such as
            // idx_NoSelect, returns 99.
            int retIndex = 99;

            switch (index)
            {
                case MinuteIndex.idx_00:
                    retIndex = 0;
                    break;
                case MinuteIndex.idx_15:
                    retIndex = 15;
                    break;
                case MinuteIndex.idx_30:
                    retIndex = 30;
                    break;
                case MinuteIndex.idx_45:
                    retIndex = 45;
                    break;
            }
            return retIndex;
        }

        /// <summary>
        /// クリア状態のTimeRangeData
        /// 0:00-0:00
        /// </summary>
        /// <return>TimeRangeData</return>
        public static TimeRangeData GetClearRange()
        {
            // Returns a new cleared object on every call, so callers can compare against it or
            // modify it without affecting anyone else.
            TimeRangeData timeRange = new TimeRangeData();
            timeRange.SetClearRange();

            return timeRange;
        }

        /// <summary>
        /// フル範囲のTimeRangeData
        /// AM12:00(0:00) -　AM12:00
        /// </summary>
        /// <return>TimeRangeData</return>
        public static TimeRangeData GetFullReng()
        {
            // Returns a new object set by SetFullRange, positions (1,1) to (25,1).
            TimeRangeData timeRange = new TimeRangeData();
            timeRange.SetFullRange();

            return timeRange;
        }
    }

    //--------------------------------------------------------------------------------
    // TimeData
    //--------------------------------------------------------------------------------
    public class TimeData
    {
        #region プロパティ
        /// <summary>
        /// Neither property has a range check; the control stores combo positions here, so 0 is its
        /// blank entry rather than a clock value.
        /// </summary>
        public int Hour { get; set; }       // 時
        public int Minute { get; set; }     // 分
        #endregion プロパティ

        /// <summary>
        /// コンストラクタ
        /// 初期値：00:00
        /// </summary>
        public TimeData()
        {
            this.Hour = 0;
            this.Minute = 0;
        }

        /// <summary>
        /// 設定時刻の登録
        /// </summary>
        /// <param name="hour"></param>
        /// <param name="minute"></param>
        public void SetTime(int hour, int minute)
        {
            // Stores the values as given; no bounds are enforced here or in the properties.
            this.Hour = hour;
            this.Minute = minute;
        }

        /// <summary>
        /// 設定時刻の登録
        /// 独自のオブジェクト
        /// </summary>
        /// <param name="timeData"></param>
        public void SetTime(TimeData timeData)
        {
            // Copies the two int values, so later changes to timeData do not affect this object.
            this.Hour = timeData.Hour;
            this.Minute = timeData.Minute;
        }

        /// <summary>
        /// 時刻の妥当性チェック
        /// </summary>
        /// <returns></returns>
        public Boolean Validate()
        {
            // Both fields zero, the cleared time, is accepted.
            if (this.Equals(TimeData.GetClearTime()))
            {
                //AM12:00指定
                return true;
            }

            // Otherwise each field must be nonzero: (5,0) and (0,2) fail while (5,2) passes. Upper
            // bounds are not checked.
            if (this.Hour == 0)
            {
                return false;
            }
            if (this.Minute == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 内部オブジェクトの初期化
        /// </summary>
        public void SetClearTime()
        {
            this.Hour = 0;
            this.Minute = 0;
        }

        /// <summary>
        ///==演算子オーバーロード
        /// </summary>
        /// <param name="t1"></param>
        /// <param name="t2"></param>
        /// <returns></returns>
        public static Boolean operator ==(TimeData t1, TimeData t2)
        {
            // Value equality on Hour and Minute. Both operands must be non-null because the fields
            // are read directly, so comparing an instance with null throws NullReferenceException.
            if (t1.Hour == t2.Hour && t1.Minute == t2.Minute)
                return true;

            return false;
        }

        /// <summary>
        /// !=演算子オーバーロード
        /// </summary>
        /// <param name="t1"></param>
        /// <param name="t2"></param>
        /// <returns></returns>
        public static Boolean operator !=(TimeData t1, TimeData t2)
        {
            // Exact negation of ==, with the same non-null requirement.
            if (t1.Hour == t2.Hour && t1.Minute == t2.Minute)
                return false;

            return true;
        }

        /// <summary>
        /// <=演算子オーバーロード
        /// </summary>
        /// <param name="t1"></param>
        /// <param name="t2"></param>
        /// <returns></returns>
        public static Boolean operator <=(TimeData t1, TimeData t2)
        {
            // Ordering is by Hour, then by Minute: (12,4) <= (13,1) and (13,2) <= (13,2) are both
            // true.
            if (t1.Hour < t2.Hour)
                return true;

            if (t1.Hour == t2.Hour && t1.Minute <= t2.Minute)
                return true;

            return false;
        }

        /// <summary>
        /// <演算子オーバーロード
        /// </summary>
        /// <param name="t1"></param>
        /// <param name="t2"></param>
        /// <returns></returns>
        public static Boolean operator <(TimeData t1, TimeData t2)
        {
            // Strict form: (13,2) < (13,3) is true and (13,3) < (13,3) is false.
            if (t1.Hour < t2.Hour)
                return true;

            if (t1.Hour == t2.Hour && t1.Minute < t2.Minute)
                return true;

            return false;
        }

        /// <summary>
        /// >=演算子オーバーロード
        /// </summary>
        /// <param name="t1"></param>
        /// <param name="t2"></param>
        /// <returns></returns>
        public static Boolean operator >=(TimeData t1, TimeData t2)
        {
            // Mirror of <=: true when t1 is later than or equal to t2.
            if (t1.Hour > t2.Hour)
                return true;

            if (t1.Hour == t2.Hour && t1.Minute >= t2.Minute)
                return true;

            return false;
        }

        /// <summary>
        /// >演算子オーバーロード
        /// </summary>
        /// <param name="t1"></param>
        /// <param name="t2"></param>
        /// <returns></returns>
        public static Boolean operator >(TimeData t1, TimeData t2)
        {
            // Mirror of <: true only when t1 is strictly later than t2.
            if (t1.Hour > t2.Hour)
                return true;

            if (t1.Hour == t2.Hour && t1.Minute > t2.Minute)
                return true;

            return false;
        }

        /// <summary>
        /// Equals演算子オーバーロード
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // obj must be a non-null TimeData: another type throws InvalidCastException at the
            // cast, and null throws when its fields are read.
            TimeData t1 = (TimeData)obj;

            if (this.Hour == t1.Hour && this.Minute == t1.Minute)
                return true;

            return false;
        }

        /// <summary>
        /// Equals演算子オーバーロードに伴って定義
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// クリア状態のTimeData
        /// 0:00
        /// </summary>
        /// <return>TimeData</return>
        public static TimeData GetClearTime()
        {
            // Returns a new cleared instance on each call; the Validate methods use it as their
            // comparison value.
            TimeData time = new TimeData();
            time.SetClearTime();

            return time;
        }
    }

    //--------------------------------------------------------------------------------
    // TimeRangeCtrl
    //--------------------------------------------------------------------------------
    public class TimeRangeCtrl : CmnUserCtrl
    {
        //--------------------------------------------------------------------------------
        // 定数定義
        //--------------------------------------------------------------------------------
        public enum DispFormat
        {
            /// <summary>
            /// Chooses the label set for the hour combos; the constructor passes Format12H.
            /// </summary>
            Format12H,       // 12H形式
            Format24H        // 24H形式
        }

        /// <summary>
        /// Keyed by hour combo position: 0 is "--" and 1 to 25 are the labels shown; these
        /// positions are the values stored in TimeData.Hour.
        /// </summary>
        private Dictionary<int, string> _hourDataDic;
        /// <summary>
        /// Keyed by minute combo position: 0 is "--", then 1 to 4 for 00, 15, 30 and 45.
        /// </summary>
        private Dictionary<int, string> _minuteDataDic;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnl_Base;
        private System.Windows.Forms.ComboBox cmb_EN_Minute;
        private System.Windows.Forms.Label lbl_EN_Colon;
        private System.Windows.Forms.ComboBox cmb_EN_Hour;
        private System.Windows.Forms.Label lbl_Partition;
        private System.Windows.Forms.ComboBox cmb_ST_Minute;
        private System.Windows.Forms.Label lbl_ST_Colon;
        private System.Windows.Forms.ComboBox cmb_ST_Hour;

        //--------------------------------------------------------------------------------
        // コンストラクタ
        //--------------------------------------------------------------------------------
        public TimeRangeCtrl()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent, so the configured color replaces the fixed panel
            // color set there.
            pnl_Base.BackColor = Settings.Default.ConfigArea_Config_BackColor;  //カラーパレット監視対応

            // 12H形式固定
            this.InitializeControl(DispFormat.Format12H);
        }

        public void InitializeControl(DispFormat dispFormat)
        {
            // Both dictionaries are rebuilt on each call and the combos are refilled below, which
            // resets every selection to the blank entry.
            _hourDataDic = new Dictionary<int, string>();

            if (dispFormat == DispFormat.Format12H)
            {
                // Positions 1 and 25 both read AM12: the first is the start of the day and the
                // last is the midnight that ends it, so an end time can reach 24:00.
                _hourDataDic.Add(0, "--");
                _hourDataDic.Add(1, "AM12");
                _hourDataDic.Add(2, "AM 1");
                _hourDataDic.Add(3, "AM 2");
                _hourDataDic.Add(4, "AM 3");
                _hourDataDic.Add(5, "AM 4");
                _hourDataDic.Add(6, "AM 5");
                _hourDataDic.Add(7, "AM 6");
                _hourDataDic.Add(8, "AM 7");
                _hourDataDic.Add(9, "AM 8");
                _hourDataDic.Add(10, "AM 9");
                _hourDataDic.Add(11, "AM10");
                _hourDataDic.Add(12, "AM11");
                _hourDataDic.Add(13, "PM12");
                _hourDataDic.Add(14, "PM 1");
                _hourDataDic.Add(15, "PM 2");
                _hourDataDic.Add(16, "PM 3");
                _hourDataDic.Add(17, "PM 4");
                _hourDataDic.Add(18, "PM 5");
                _hourDataDic.Add(19, "PM 6");
                _hourDataDic.Add(20, "PM 7");
                _hourDataDic.Add(21, "PM 8");
                _hourDataDic.Add(22, "PM 9");
                _hourDataDic.Add(23, "PM10");
                _hourDataDic.Add(24, "PM11");
                _hourDataDic.Add(25, "AM12");
            }
            else
            {
                // Same positions in 24-hour form: position n shows hour n-1, so 1 shows 0 and 25
                // shows 24.
                _hourDataDic.Add(0, "--");
                _hourDataDic.Add(1, " 0");
                _hourDataDic.Add(2, " 1");
                _hourDataDic.Add(3, " 2");
                _hourDataDic.Add(4, " 3");
                _hourDataDic.Add(5, " 4");
                _hourDataDic.Add(6, " 5");
                _hourDataDic.Add(7, " 6");
                _hourDataDic.Add(8, " 7");
                _hourDataDic.Add(9, " 8");
                _hourDataDic.Add(10, " 9");
                _hourDataDic.Add(11, "10");
                _hourDataDic.Add(12, "11");
                _hourDataDic.Add(13, "12");
                _hourDataDic.Add(14, "13");
                _hourDataDic.Add(15, "14");
                _hourDataDic.Add(16, "15");
                _hourDataDic.Add(17, "16");
                _hourDataDic.Add(18, "17");
                _hourDataDic.Add(19, "18");
                _hourDataDic.Add(20, "19");
                _hourDataDic.Add(21, "20");
                _hourDataDic.Add(22, "21");
                _hourDataDic.Add(23, "22");
                _hourDataDic.Add(24, "23");
                _hourDataDic.Add(25, "24");
            }

            _minuteDataDic = new Dictionary<int, string>();
            _minuteDataDic.Add(0, "--");    // TimeRange ClearReng用
            _minuteDataDic.Add(1, "00");
            _minuteDataDic.Add(2, "15");
            _minuteDataDic.Add(3, "30");
            _minuteDataDic.Add(4, "45");

            // Each minute list is filled before its hour list, because selecting the first hour
            // fires the hour handler, which sets the minute SelectedIndex and would throw on an
            // empty list.
            InitializeCombo_StartMinute();
            InitializeCombo_StartHour();
            InitializeCombo_EndMinute();
            InitializeCombo_EndHour();
        }

        //--------------------------------------------------------------------------------
        // メソッド
        //--------------------------------------------------------------------------------

        #region 初期化
        ////////////////////////////////////////////////////////////////////////////////
        // 初期化
        ////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// コンボックスの初期化
        /// </summary>
        private void InitializeCombo_StartHour()
        {
            //リストアイテムクリア
            this.cmb_ST_Hour.Items.Clear();

            // 時
            foreach (HourIndex hour in Enum.GetValues(typeof(HourIndex)))
            {
                // idx_24を非表示
                if (hour == HourIndex.idx_24)
                    continue;

                // Each item is looked up by the member's integer value, so every HourIndex value
                // must be a key of _hourDataDic or this throws KeyNotFoundException. Because
                // idx_24 is skipped, this list holds one item fewer than the end-hour list, and a
                // position valid for the end can be out of range here.
                this.cmb_ST_Hour.Items.Add(_hourDataDic[(int)hour]);
            }

            //初期は先頭
            this.cmb_ST_Hour.SelectedIndex = 0;
        }

        /// <summary>
        /// コンボックスの初期化
        /// </summary>
        private void InitializeCombo_StartMinute()
        {
            // Clears first so that a repeated InitializeControl call does not append a second copy
            // of the entries.
            this.cmb_ST_Minute.Items.Clear();

            // 分
            foreach (MinuteIndex minute in Enum.GetValues(typeof(MinuteIndex)))
            {
                // Same lookup rule as the hour lists, keyed into _minuteDataDic by each
                // MinuteIndex value.
                this.cmb_ST_Minute.Items.Add(_minuteDataDic[(int)minute]);
            }

            //初期は先頭
            this.cmb_ST_Minute.SelectedIndex = 0;
        }

        /// <summary>
        /// コンボックスの初期化
        /// 終了時刻
        /// </summary>
        private void InitializeCombo_EndHour()
        {
            //リストアイテムクリア
            this.cmb_EN_Hour.Items.Clear();


            // 時
            foreach (HourIndex hour in Enum.GetValues(typeof(HourIndex)))
            {   //「24時」を表示するように変更
                // Unlike the start list, every HourIndex member is added, so the final midnight is
                // offered here.
                this.cmb_EN_Hour.Items.Add(_hourDataDic[(int)hour]);
            }

            //初期は先頭
            this.cmb_EN_Hour.SelectedIndex = 0;
        }

        /// <summary>
        /// コンボックスの初期化
        /// 終了時刻
        /// </summary>
        private void InitializeCombo_EndMinute()
        {
            //リストアイテムクリア
            this.cmb_EN_Minute.Items.Clear();


            // On the first build the end hour combo has no selection yet (SelectedIndex -1), so
            // every minute entry is added.
            foreach (MinuteIndex minute in Enum.GetValues(typeof(MinuteIndex)))
            {   //もし「24時」が選択されていたら開始時刻と終了時刻を「0時 - 24時」にするので、それ以外の場合(24時以外)は即リストを追加する
                // While end hour position 25, the final midnight, is selected, only entries whose
                // MinuteIndex is 0 or idx_00 are kept, so that end time cannot take 15, 30 or 45;
                // any other hour adds every entry.
                if (cmb_EN_Hour.SelectedIndex != 25 || minute == 0 || minute == MinuteIndex.idx_00)
                {
                    this.cmb_EN_Minute.Items.Add(_minuteDataDic[(int)minute]);
                }
            }

            //初期は先頭
            this.cmb_EN_Minute.SelectedIndex = 0;
        }

        #endregion 初期化


        #region イベント
        ////////////////////////////////////////////////////////////////////////////////
        // イベント
        ////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// コンボボックス
        /// 時：SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_ST_Hour_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both values are positions: hour 0 and minute 0 are each the blank "--".
            int hour = this.cmb_ST_Hour.SelectedIndex;
            int minute = this.cmb_ST_Minute.SelectedIndex;


            // AM12:mmは一つしかないので、分候補リストを変更
            if (hour == 0)
            {
                // Clearing the hour clears the minute too, which returns the pair to the cleared
                // (0,0) state.
                this.cmb_ST_Minute.SelectedIndex = 0;
                return;
            }

            if (minute == 0)
            {
                // Choosing an hour while the minute is blank fills in position 1, "00", so e.g.
                // picking PM 3 gives PM 3:00.
                this.cmb_ST_Minute.SelectedIndex = 1;
            }
        }

        private void cmb_EN_Hour_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Applies the same hour/minute pairing as the start handler, then rebuilds the minute
            // list for the new hour, because InitializeCombo_EndMinute depends on whether position
            // 25 is selected.
            int hour = this.cmb_EN_Hour.SelectedIndex;
            int minute = this.cmb_EN_Minute.SelectedIndex;


            // AM12:mmは一つしかないので、分候補リストを変更
            if (hour == 0)
            {
                this.cmb_EN_Minute.SelectedIndex = 0;
            }
            else if (minute == 0)
            {
                this.cmb_EN_Minute.SelectedIndex = 1;
            }

            // The minute position is captured after the pairing step because rebuilding the list
            // resets the selection to 0.
            int now = this.cmb_EN_Minute.SelectedIndex;   //V1.4 追加

            InitializeCombo_EndMinute();

            // A blank minute, which follows from a blank hour, stays blank after the rebuild.
            if (now != 0) // V1.4 if文で1回括る
            {
                //リストデータ非表示になったものを除外していますが、表示されているなら、選択候補centerIndexで選択した候補を選ぶ
                if (cmb_EN_Hour.SelectedIndex == 25)
                {   //もし「24時」が選択されていたら終了時間リストの「0」を疑似選択状態にする
                    // With the final midnight selected, position 1 of the reduced list is chosen
                    // whatever minute was picked before.
                    this.cmb_EN_Minute.SelectedIndex = 1;
                }
                else
                {
                    // Other hours restore the earlier minute, e.g. PM 3:30 (hour 16, minute 3)
                    // keeps minute 3.
                    this.cmb_EN_Minute.SelectedIndex = now;
                }
            }
        }
        #endregion イベント


        #region カスタムメソッド
        ////////////////////////////////////////////////////////////////////////////////
        // カスタムメソッド
        ////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// TimeRangeを設定する
        /// </summary>
        /// <param name="timeRange">TimeRangeData</param>
        public void SetTimeRange(TimeRangeData timeRange)
        {
            // 開始時刻
            this.cmb_ST_Hour.SelectedIndex = timeRange.StTime.Hour;
            // Set after the start hour, because changing the hour fires its handler, which may
            // overwrite the minute; this line puts the stored value back. Each position must be
            // below its combo's item count, or SelectedIndex throws ArgumentOutOfRangeException.
            this.cmb_ST_Minute.SelectedIndex = timeRange.StTime.Minute;

            // 終了時刻
            this.cmb_EN_Hour.SelectedIndex = timeRange.EdTime.Hour;
            // Set after the end hour, whose handler rebuilds the minute list; with hour position
            // 25 that list is reduced, so the stored minute must fit it.
            this.cmb_EN_Minute.SelectedIndex = timeRange.EdTime.Minute;
        }

        /// <summary>
        /// TimeRangeを取得する
        /// </summary>
        /// <returns>TimeRangeData</returns>
        public TimeRangeData GetTimeRange()
        {
            // Reads positions, not clock values, so a blank selection comes back as 0 and an
            // untouched control returns the cleared range.
            TimeRangeData timeRange = new TimeRangeData();

            timeRange.StTime.Hour = this.cmb_ST_Hour.SelectedIndex;        // 開始時刻：時
            timeRange.StTime.Minute = this.cmb_ST_Minute.SelectedIndex;    // 開始時刻：分

            // End hour position 25, the final midnight, can appear here but never in the start
            // fields.
            timeRange.EdTime.Hour = this.cmb_EN_Hour.SelectedIndex;        // 終了時刻：時
            timeRange.EdTime.Minute = this.cmb_EN_Minute.SelectedIndex;    // 終了時刻：分

            return timeRange;
        }
        #endregion カスタムメソッド

        /// <summary>
        /// Disposes the designer components container when disposing, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: fixes the control at 270 by 31 pixels and wires only the two hour
        /// combos to SelectedIndexChanged; the minute combos have no handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnl_Base = new System.Windows.Forms.Panel();
            this.cmb_EN_Minute = new System.Windows.Forms.ComboBox();
            this.lbl_EN_Colon = new System.Windows.Forms.Label();
            this.cmb_EN_Hour = new System.Windows.Forms.ComboBox();
            this.lbl_Partition = new System.Windows.Forms.Label();
            this.cmb_ST_Minute = new System.Windows.Forms.ComboBox();
            this.lbl_ST_Colon = new System.Windows.Forms.Label();
            this.cmb_ST_Hour = new System.Windows.Forms.ComboBox();
            this.pnl_Base.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_Base
            // 
            this.pnl_Base.BackColor = System.Drawing.Color.FromArgb(196, 213, 233);
            this.pnl_Base.Controls.Add(this.cmb_EN_Minute);
            this.pnl_Base.Controls.Add(this.lbl_EN_Colon);
            this.pnl_Base.Controls.Add(this.cmb_EN_Hour);
            this.pnl_Base.Controls.Add(this.lbl_Partition);
            this.pnl_Base.Controls.Add(this.cmb_ST_Minute);
            this.pnl_Base.Controls.Add(this.lbl_ST_Colon);
            this.pnl_Base.Controls.Add(this.cmb_ST_Hour);
            this.pnl_Base.Font = new System.Drawing.Font("Arial", 9F);
            this.pnl_Base.Location = new System.Drawing.Point(0, 0);
            this.pnl_Base.Name = "pnl_Base";
            this.pnl_Base.Size = new System.Drawing.Size(270, 31);
            this.pnl_Base.TabIndex = 4;
            // 
            // cmb_EN_Minute
            // 
            this.cmb_EN_Minute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_EN_Minute.FormattingEnabled = true;
            this.cmb_EN_Minute.Location = new System.Drawing.Point(221, 4);
            this.cmb_EN_Minute.Name = "cmb_EN_Minute";
            this.cmb_EN_Minute.Size = new System.Drawing.Size(40, 23);
            this.cmb_EN_Minute.TabIndex = 7;
            // 
            // lbl_EN_Colon
            // 
            this.lbl_EN_Colon.Location = new System.Drawing.Point(205, 5);
            this.lbl_EN_Colon.Name = "lbl_EN_Colon";
            this.lbl_EN_Colon.Size = new System.Drawing.Size(10, 20);
            this.lbl_EN_Colon.TabIndex = 6;
            this.lbl_EN_Colon.Text = ":";
            this.lbl_EN_Colon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmb_EN_Hour
            // 
            this.cmb_EN_Hour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_EN_Hour.FormattingEnabled = true;
            this.cmb_EN_Hour.Location = new System.Drawing.Point(149, 4);
            this.cmb_EN_Hour.Name = "cmb_EN_Hour";
            this.cmb_EN_Hour.Size = new System.Drawing.Size(55, 23);
            this.cmb_EN_Hour.TabIndex = 5;
            this.cmb_EN_Hour.SelectedIndexChanged += new System.EventHandler(this.cmb_EN_Hour_SelectedIndexChanged);
            // 
            // lbl_Partition
            // 
            this.lbl_Partition.Location = new System.Drawing.Point(125, 4);
            this.lbl_Partition.Name = "lbl_Partition";
            this.lbl_Partition.Size = new System.Drawing.Size(23, 23);
            this.lbl_Partition.TabIndex = 4;
            this.lbl_Partition.Text = "=>";
            this.lbl_Partition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmb_ST_Minute
            // 
            this.cmb_ST_Minute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ST_Minute.FormattingEnabled = true;
            this.cmb_ST_Minute.Location = new System.Drawing.Point(84, 4);
            this.cmb_ST_Minute.Name = "cmb_ST_Minute";
            this.cmb_ST_Minute.Size = new System.Drawing.Size(40, 23);
            this.cmb_ST_Minute.TabIndex = 3;
            // 
            // lbl_ST_Colon
            // 
            this.lbl_ST_Colon.Location = new System.Drawing.Point(68, 3);
            this.lbl_ST_Colon.Name = "lbl_ST_Colon";
            this.lbl_ST_Colon.Size = new System.Drawing.Size(10, 23);
            this.lbl_ST_Colon.TabIndex = 2;
            this.lbl_ST_Colon.Text = ":";
            this.lbl_ST_Colon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmb_ST_Hour
            // 
            this.cmb_ST_Hour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ST_Hour.FormattingEnabled = true;
            this.cmb_ST_Hour.Location = new System.Drawing.Point(10, 4);
            this.cmb_ST_Hour.Name = "cmb_ST_Hour";
            this.cmb_ST_Hour.Size = new System.Drawing.Size(55, 23);
            this.cmb_ST_Hour.TabIndex = 1;
            this.cmb_ST_Hour.SelectedIndexChanged += new System.EventHandler(this.cmb_ST_Hour_SelectedIndexChanged);
            // 
            // TimeRangeCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnl_Base);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximumSize = new System.Drawing.Size(270, 31);
            this.MinimumSize = new System.Drawing.Size(270, 31);
            this.Name = "TimeRangeCtrl";
            this.Size = new System.Drawing.Size(270, 31);
            this.pnl_Base.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
