/*
 * Holds the editable state of a recording schedule: seven weekday switches, three schedule ranges
 * and three event ranges, recording and pre-recording times, start flags for six tuners, and six
 * error flags. Every property setter raises PropertyChanged so that bound views refresh. The
 * constructor fills in defaults and builds the hour and minute choice tables. In those tables the
 * "--" row carries -1, the same value the constructor uses to mark an unset range. GetCopy makes a
 * second instance that holds the same values and shares the same DataTable objects.
 * GetScheduleDataModel packs the state into a ScheduleDataModel keyed by weekday number and tuner
 * index.
 */
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;

namespace Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel
{
    /// <summary>
    /// スケジュール画面用のデータソースクラスです。
    /// </summary>
    public class ScheduleViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// 月曜日
        /// </summary>
        public bool _recordingMonday;

        /// <summary>
        /// 火曜日
        /// </summary>
        public bool _recordingTuesday;

        /// <summary>
        /// 水曜日
        /// </summary>
        public bool _recordingWednesday;

        /// <summary>
        /// 木曜日
        /// </summary>
        public bool _recordingThursday;

        /// <summary>
        /// 金曜日
        /// </summary>
        public bool _recordingFriday;

        /// <summary>
        /// 土曜日
        /// </summary>
        public bool _recordingSaturday;

        /// <summary>
        /// 日曜日
        /// </summary>
        public bool _recordingSunday;

        /// <summary>
        /// スケジュール録画時間帯１
        /// </summary>
        public TimeRangeDataModel _scheduleRecordRange1 = new TimeRangeDataModel();

        /// <summary>
        /// スケジュール録画時間帯２
        /// </summary>
        public TimeRangeDataModel _scheduleRecordRange2 = new TimeRangeDataModel();

        /// <summary>
        /// スケジュール録画時間帯３
        /// </summary>
        public TimeRangeDataModel _scheduleRecordRange3 = new TimeRangeDataModel();

        /// <summary>
        /// イベント録画時間帯１
        /// </summary>
        public TimeRangeDataModel _eventRecordRange1 = new TimeRangeDataModel();

        /// <summary>
        /// イベント録画時間帯２
        /// </summary>
        public TimeRangeDataModel _eventRecordRange2 = new TimeRangeDataModel();

        /// <summary>
        /// イベント録画時間帯３
        /// </summary>
        public TimeRangeDataModel _eventRecordRange3 = new TimeRangeDataModel();

        /// <summary>
        /// イベント録画の時間保存させるテーブル
        /// </summary>
        public DataTable _eventRecordingTimeList = new DataTable();

        /// <summary>
        /// プレ録データテーブル
        /// </summary>
        public DataTable _preRecordingTimeList = new DataTable();

        /// <summary>
        /// イベント録画時間
        /// </summary>
        public int _eventRecordingTime;

        /// <summary>
        /// プレ録時間
        /// </summary>
        public int _preRecordingTime;

        /// <summary>
        /// スケジュール録画のタイマー登録
        /// </summary>
        public bool _isScheInput;

        /// <summary>
        /// 開始の時間点の格納テーブル
        /// </summary>
        public DataTable _startHourTable = new DataTable();

        /// <summary>
        /// 開始の分の格納テーブル
        /// </summary>
        public DataTable _startMinuteTable = new DataTable();

        /// <summary>
        /// 終了の時間の格納テーブル
        /// </summary>
        public DataTable _endHourTable = new DataTable();

        /// <summary>
        /// 終了の分の格納テーブル
        /// </summary>
        public DataTable _endMinuteTable = new DataTable();

        /// <summary>
        /// 録画ON/OFFの格納テーブル
        /// </summary>
        public DataTable _recOnOffTable = new DataTable();

        /// <summary>
        /// 外付けチューナ1スケジュール録画開始
        /// </summary>
        public int _table1ScheduleRecFlag;

        /// <summary>
        /// 外付けチューナ1イベント録画開始
        /// </summary>
        public int _table1EventRecFlag;

        /// <summary>
        /// 外付けチューナ2スケジュール録画開始
        /// </summary>
        public int _table2ScheduleRecFlag;

        /// <summary>
        /// 外付けチューナ2イベント録画開始
        /// </summary>
        public int _table2EventRecFlag;

        /// <summary>
        /// 外付けチューナ3スケジュール録画開始
        /// </summary>
        public int _table3ScheduleRecFlag;

        /// <summary>
        /// 外付けチューナ3イベント録画開始
        /// </summary>
        public int _table3EventRecFlag;

        /// <summary>
        /// 外付けチューナ4スケジュール録画開始
        /// </summary>
        public int _table4ScheduleRecFlag;

        /// <summary>
        /// 外付けチューナ4イベント録画開始
        /// </summary>
        public int _table4EventRecFlag;

        /// <summary>
        /// 外付けチューナ5スケジュール録画開始
        /// </summary>
        public int _table5ScheduleRecFlag;

        /// <summary>
        /// 外付けチューナ5イベント録画開始
        /// </summary>
        public int _table5EventRecFlag;

        /// <summary>
        /// 外付けチューナ6スケジュール録画開始
        /// </summary>
        public int _table6ScheduleRecFlag;

        /// <summary>
        /// 外付けチューナ6イベント録画開始
        /// </summary>
        public int _table6EventRecFlag;

        /// <summary>
        /// Nxシリーズか
        /// </summary>
        public bool _isNXSeries;

        /// <summary>
        /// Unlike the other backing fields, the six error flags are private, so they change only
        /// through IsSch1Error to IsEve3Error, which also raise the change notification. Inside
        /// this class, only GetCopy writes them, by copying them from the source instance.
        /// </summary>
        private bool _isSch1Error;
        private bool _isSch2Error;
        private bool _isSch3Error;
        private bool _isEve1Error;
        private bool _isEve2Error;
        private bool _isEve3Error;

        /// <summary>
        /// 月曜日の録画スケジュールをオンにするか
        /// </summary>
        public bool RecordingMonday
        {
            // The setter raises PropertyChanged on every assignment, even when the new value
            // equals the old one. The literal name passed must match the property name exactly, or
            // bound views will not refresh.
            get { return _recordingMonday; }
            set { _recordingMonday = value; OnPropertyChanged("RecordingMonday"); }
        }

        /// <summary>
        /// 火曜日の録画スケジュールをオンにするか
        /// </summary>
        public bool RecordingTuesday
        {
            // GetScheduleDataModel stores this value under RecordingDay key 2, right after Monday
            // at key 1.
            get { return _recordingTuesday; }
            set { _recordingTuesday = value; OnPropertyChanged("RecordingTuesday"); }
        }

        /// <summary>
        /// 水曜日の録画スケジュールをオンにするか
        /// </summary>
        public bool RecordingWednesday
        {
            get { return _recordingWednesday; }
            set { _recordingWednesday = value; OnPropertyChanged("RecordingWednesday"); }
        }

        /// <summary>
        /// 木曜日の録画スケジュールをオンにするか
        /// </summary>
        public bool RecordingThursday
        {
            get { return _recordingThursday; }
            set { _recordingThursday = value; OnPropertyChanged("RecordingThursday"); }
        }

        /// <summary>
        /// 金曜日の録画スケジュールをオンにするか
        /// </summary>
        public bool RecordingFriday
        {
            get { return _recordingFriday; }
            set { _recordingFriday = value; OnPropertyChanged("RecordingFriday"); }
        }

        /// <summary>
        /// 土曜日の録画スケジュールをオンにするか
        /// </summary>
        public bool RecordingSaturday
        {
            get { return _recordingSaturday; }
            set { _recordingSaturday = value; OnPropertyChanged("RecordingSaturday"); }
        }

        /// <summary>
        /// 日曜日の録画スケジュールをオンにするか
        /// </summary>
        public bool RecordingSunday
        {
            // Sunday is the last weekday and maps to RecordingDay key 7, not key 0.
            get { return _recordingSunday; }
            set { _recordingSunday = value; OnPropertyChanged("RecordingSunday"); }
        }

        /// <summary>
        /// スケジュール録画時間帯1開始Hour
        /// </summary>
        public int ScheduleRecordRange1StartHour
        {
            // There is no separate backing field: the hour is read from and written to the start
            // time inside the object held by _scheduleRecordRange1. If that field is replaced
            // directly, this property returns the new object's value and no notification is
            // raised.
            get { return _scheduleRecordRange1.StTime.Hour; }
            // OnPropertyChanged is called with no argument, so CallerMemberName fills in
            // "ScheduleRecordRange1StartHour". A rename keeps the notification in step, unlike the
            // setters that pass literal strings. No range check is made: any int, including -1 or
            // 24, is stored as given.
            set { _scheduleRecordRange1.StTime.Hour = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// スケジュール録画時間帯1開始Minute
        /// </summary>
        public int ScheduleRecordRange1StartMinute
        {
            // The minute choice tables offer only -1, 0, 15, 30 and 45. Any other value is still
            // stored here, but it matches no row in those tables.
            get { return _scheduleRecordRange1.StTime.Minute; }
            set { _scheduleRecordRange1.StTime.Minute = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// スケジュール録画時間帯1終了Hour
        /// </summary>
        public int ScheduleRecordRange1EndHour
        {
            // The constructor sets this to 24, a value that appears only in EndHourTable. So 24
            // can be picked as an end hour but never as a start hour.
            get { return _scheduleRecordRange1.EdTime.Hour; }
            set { _scheduleRecordRange1.EdTime.Hour = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// スケジュール録画時間帯1終了Minute
        /// </summary>
        public int ScheduleRecordRange1EndMinute
        {
            get { return _scheduleRecordRange1.EdTime.Minute; }
            set { _scheduleRecordRange1.EdTime.Minute = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// スケジュール録画時間帯2開始Hour
        /// </summary>
        public int ScheduleRecordRange2StartHour
        {
            // The second schedule range uses the same write-through pattern over
            // _scheduleRecordRange2. The constructor leaves all four of its parts at -1.
            get { return _scheduleRecordRange2.StTime.Hour; }
            set { _scheduleRecordRange2.StTime.Hour = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// スケジュール録画時間帯2開始Minute
        /// </summary>
        public int ScheduleRecordRange2StartMinute
        {
            get { return _scheduleRecordRange2.StTime.Minute; }
            set { _scheduleRecordRange2.StTime.Minute = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// スケジュール録画時間帯2終了Hour
        /// </summary>
        public int ScheduleRecordRange2EndHour
        {
            get { return _scheduleRecordRange2.EdTime.Hour; }
            set { _scheduleRecordRange2.EdTime.Hour = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// スケジュール録画時間帯2終了Minute
        /// </summary>
        public int ScheduleRecordRange2EndMinute
        {
            get { return _scheduleRecordRange2.EdTime.Minute; }
            set { _scheduleRecordRange2.EdTime.Minute = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// スケジュール録画時間帯3開始Hour
        /// </summary>
        public int ScheduleRecordRange3StartHour
        {
            // The third schedule range also starts with all four parts at -1, matching the "--"
            // row of the choice tables.
            get { return _scheduleRecordRange3.StTime.Hour; }
            set { _scheduleRecordRange3.StTime.Hour = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// スケジュール録画時間帯3開始Minute
        /// </summary>
        public int ScheduleRecordRange3StartMinute
        {
            get { return _scheduleRecordRange3.StTime.Minute; }
            set { _scheduleRecordRange3.StTime.Minute = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// スケジュール録画時間帯3終了Hour
        /// </summary>
        public int ScheduleRecordRange3EndHour
        {
            get { return _scheduleRecordRange3.EdTime.Hour; }
            set { _scheduleRecordRange3.EdTime.Hour = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// スケジュール録画時間帯3終了Minute
        /// </summary>
        public int ScheduleRecordRange3EndMinute
        {
            get { return _scheduleRecordRange3.EdTime.Minute; }
            set { _scheduleRecordRange3.EdTime.Minute = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// イベント録画時間帯1開始Hour
        /// </summary>
        public int EventRecordRange1StartHour
        {
            // The event ranges are bound to the same start and end hour and minute tables as the
            // schedule ranges. The constructor leaves all three event ranges unset at -1.
            get { return _eventRecordRange1.StTime.Hour; }
            set { _eventRecordRange1.StTime.Hour = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// イベント録画時間帯1開始Minute
        /// </summary>
        public int EventRecordRange1StartMinute
        {
            get { return _eventRecordRange1.StTime.Minute; }
            set { _eventRecordRange1.StTime.Minute = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// イベント録画時間帯1終了Hour
        /// </summary>
        public int EventRecordRange1EndHour
        {
            // As with the schedule ranges, an end hour here may be 24 only because EndHourTable
            // offers it. The setter itself accepts any int.
            get { return _eventRecordRange1.EdTime.Hour; }
            set { _eventRecordRange1.EdTime.Hour = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// イベント録画時間帯1終了Minute
        /// </summary>
        public int EventRecordRange1EndMinute
        {
            get { return _eventRecordRange1.EdTime.Minute; }
            set { _eventRecordRange1.EdTime.Minute = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// イベント録画時間帯2開始Hour
        /// </summary>
        public int EventRecordRange2StartHour
        {
            get { return _eventRecordRange2.StTime.Hour; }
            set { _eventRecordRange2.StTime.Hour = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// イベント録画時間帯2開始Minute
        /// </summary>
        public int EventRecordRange2StartMinute
        {
            get { return _eventRecordRange2.StTime.Minute; }
            set { _eventRecordRange2.StTime.Minute = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// イベント録画時間帯2終了Hour
        /// </summary>
        public int EventRecordRange2EndHour
        {
            get { return _eventRecordRange2.EdTime.Hour; }
            set { _eventRecordRange2.EdTime.Hour = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// イベント録画時間帯2終了Minute
        /// </summary>
        public int EventRecordRange2EndMinute
        {
            get { return _eventRecordRange2.EdTime.Minute; }
            set { _eventRecordRange2.EdTime.Minute = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// イベント録画時間帯3開始Hour
        /// </summary>
        public int EventRecordRange3StartHour
        {
            get { return _eventRecordRange3.StTime.Hour; }
            set { _eventRecordRange3.StTime.Hour = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// イベント録画時間帯3開始Minute
        /// </summary>
        public int EventRecordRange3StartMinute
        {
            get { return _eventRecordRange3.StTime.Minute; }
            set { _eventRecordRange3.StTime.Minute = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// イベント録画時間帯3終了Hour
        /// </summary>
        public int EventRecordRange3EndHour
        {
            get { return _eventRecordRange3.EdTime.Hour; }
            set { _eventRecordRange3.EdTime.Hour = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// イベント録画時間帯3終了Minute
        /// </summary>
        public int EventRecordRange3EndMinute
        {
            get { return _eventRecordRange3.EdTime.Minute; }
            set { _eventRecordRange3.EdTime.Minute = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// イベント録画時間
        /// </summary>
        public int EventRecordingTime
        {
            // This value is a plain int and is not linked to EventRecordingTimeList. The setter
            // does not check that the value appears among that table's rows.
            get { return _eventRecordingTime; }
            set { _eventRecordingTime = value; OnPropertyChanged("EventRecordingTime"); }
        }

        /// <summary>
        /// イベント録画時間選択品目
        /// </summary>
        public DataTable EventRecordingTimeList
        {
            // The table is swapped by reference. The constructor never assigns it, so it stays the
            // empty DataTable from the field initializer until a caller sets it. GetCopy passes
            // this same instance to the copy.
            get { return _eventRecordingTimeList; }
            set { _eventRecordingTimeList = value; OnPropertyChanged("EventRecordingTimeList"); }
        }

        /// <summary>
        /// プレ録時間
        /// </summary>
        public int PreRecordingTime
        {
            // Defaults to 0 in the constructor and is passed unchanged into
            // ScheduleDataModel.PreRecordingTime.
            get { return _preRecordingTime; }
            set { _preRecordingTime = value; OnPropertyChanged("PreRecordingTime"); }
        }

        /// <summary>
        /// プレ録時間選択肢品目
        /// </summary>
        public DataTable PreRecordingTimeList
        {
            // Like EventRecordingTimeList, this table is empty unless a caller assigns one, and
            // copies share the same instance.
            get { return _preRecordingTimeList; }
            set { _preRecordingTimeList = value; OnPropertyChanged("PreRecordingTimeList"); }
        }

        /// <summary>
        /// スケジュール録画のタイマー登録
        /// </summary>
        public bool IsScheInput
        {
            // Defaults to false and is passed unchanged to ScheduleDataModel.IsScheInput.
            get { return _isScheInput; }
            set { _isScheInput = value; OnPropertyChanged("IsScheInput"); }
        }

        /// <summary>
        /// 開始の時間点の格納テーブル
        /// </summary>
        public DataTable StartHourTable
        {
            // The constructor fills this from GetHourTable(false): 25 rows, with "--"/-1 first and
            // then "00" to "23".
            get { return _startHourTable; }
            set { _startHourTable = value; OnPropertyChanged("StartHourTable"); }
        }

        /// <summary>
        /// 開始の分の格納テーブル
        /// </summary>
        public DataTable StartMinuteTable
        {
            // Filled from GetMinuteTable: five rows, "--"/-1 followed by the quarter hours 0, 15,
            // 30 and 45.
            get { return _startMinuteTable; }
            set { _startMinuteTable = value; OnPropertyChanged("StartMinuteTable"); }
        }

        /// <summary>
        /// 終了の時間点の格納テーブル
        /// </summary>
        public DataTable EndHourTable
        {
            // Filled from GetHourTable(true): 26 rows ending with "24"/24. This extra row is the
            // only difference from StartHourTable.
            get { return _endHourTable; }
            set { _endHourTable = value; OnPropertyChanged("EndHourTable"); }
        }

        /// <summary>
        /// 終了の分の格納テーブル
        /// </summary>
        public DataTable EndMinuteTable
        {
            // The constructor builds this with a separate GetMinuteTable call. It has the same
            // contents as StartMinuteTable but is a different instance, so editing the rows of one
            // leaves the other unchanged.
            get { return _endMinuteTable; }
            set { _endMinuteTable = value; OnPropertyChanged("EndMinuteTable"); }
        }

        /// <summary>
        /// 録画ON/OFFの格納テーブル
        /// </summary>
        public DataTable RecOnOffTable
        {
            // The constructor does not fill this table, so it stays the empty table from the field
            // initializer. GetCopy shares it with the copy, and GetScheduleDataModel does not read
            // it.
            get { return _recOnOffTable; }
            set { _recOnOffTable = value; OnPropertyChanged("RecOnOffTable"); }
        }

        /// <summary>
        /// 外付けチューナ1スケジュール録画開始
        /// </summary>
        public int Table1ScheduleRecFlag
        {
            // Defaults to 0. GetScheduleDataModel stores it under ScheduleRecordingFlag key 0, so
            // each key is the tuner number minus one.
            get { return _table1ScheduleRecFlag; }
            set { _table1ScheduleRecFlag = value; OnPropertyChanged("Table1ScheduleRecFlag"); }
        }

        /// <summary>
        /// 外付けチューナ1イベント録画開始
        /// </summary>
        public int Table1EventRecFlag
        {
            // Stored under EventRecordingFlag key 0, using the same minus-one mapping as the
            // schedule flags.
            get { return _table1EventRecFlag; }
            set { _table1EventRecFlag = value; OnPropertyChanged("Table1EventRecFlag"); }
        }

        /// <summary>
        /// 外付けチューナ2スケジュール録画開始
        /// </summary>
        public int Table2ScheduleRecFlag
        {
            get { return _table2ScheduleRecFlag; }
            set { _table2ScheduleRecFlag = value; OnPropertyChanged("Table2ScheduleRecFlag"); }
        }

        /// <summary>
        /// 外付けチューナ2イベント録画開始
        /// </summary>
        public int Table2EventRecFlag
        {
            get { return _table2EventRecFlag; }
            set { _table2EventRecFlag = value; OnPropertyChanged("Table2EventRecFlag"); }
        }

        /// <summary>
        /// 外付けチューナ3スケジュール録画開始
        /// </summary>
        public int Table3ScheduleRecFlag
        {
            // Stored under key 2 in ScheduleRecordingFlag: for example, tuner 3 minus one gives 2.
            get { return _table3ScheduleRecFlag; }
            set { _table3ScheduleRecFlag = value; OnPropertyChanged("Table3ScheduleRecFlag"); }
        }

        /// <summary>
        /// 外付けチューナ3イベント録画開始
        /// </summary>
        public int Table3EventRecFlag
        {
            get { return _table3EventRecFlag; }
            set { _table3EventRecFlag = value; OnPropertyChanged("Table3EventRecFlag"); }
        }

        /// <summary>
        /// 外付けチューナ4スケジュール録画開始
        /// </summary>
        public int Table4ScheduleRecFlag
        {
            get { return _table4ScheduleRecFlag; }
            set { _table4ScheduleRecFlag = value; OnPropertyChanged("Table4ScheduleRecFlag"); }
        }

        /// <summary>
        /// 外付けチューナ4イベント録画開始
        /// </summary>
        public int Table4EventRecFlag
        {
            // Stored under EventRecordingFlag key 3.
            get { return _table4EventRecFlag; }
            set { _table4EventRecFlag = value; OnPropertyChanged("Table4EventRecFlag"); }
        }

        /// <summary>
        /// 外付けチューナ5スケジュール録画開始
        /// </summary>
        public int Table5ScheduleRecFlag
        {
            get { return _table5ScheduleRecFlag; }
            set { _table5ScheduleRecFlag = value; OnPropertyChanged("Table5ScheduleRecFlag"); }
        }

        /// <summary>
        /// 外付けチューナ5イベント録画開始
        /// </summary>
        public int Table5EventRecFlag
        {
            get { return _table5EventRecFlag; }
            set { _table5EventRecFlag = value; OnPropertyChanged("Table5EventRecFlag"); }
        }

        /// <summary>
        /// 外付けチューナ6スケジュール録画開始
        /// </summary>
        public int Table6ScheduleRecFlag
        {
            // Tuner 6 maps to key 5, the highest key either flag dictionary receives.
            get { return _table6ScheduleRecFlag; }
            set { _table6ScheduleRecFlag = value; OnPropertyChanged("Table6ScheduleRecFlag"); }
        }

        /// <summary>
        /// 外付けチューナ6イベント録画開始
        /// </summary>
        public int Table6EventRecFlag
        {
            get { return _table6EventRecFlag; }
            set { _table6EventRecFlag = value; OnPropertyChanged("Table6EventRecFlag"); }
        }

        /// <summary>
        /// NXシリーズか
        /// </summary>
        public bool IsNXSeries
        {
            // Defaults to false, is copied by GetCopy and is passed to
            // ScheduleDataModel.IsNXSeries.
            get { return _isNXSeries; }
            set { _isNXSeries = value; OnPropertyChanged("IsNXSeries"); }
        }

        /// <summary>
        /// スケジュール録画時間帯１のエラー
        /// </summary>
        public bool IsSch1Error
        {
            // This flag only holds state for binding; nothing in this class computes it from the
            // range values.
            get { return _isSch1Error; }
            set { _isSch1Error = value; OnPropertyChanged("IsSch1Error"); }
        }

        /// <summary>
        /// スケジュール録画時間帯２のエラー
        /// </summary>
        public bool IsSch2Error
        {
            get { return _isSch2Error; }
            set { _isSch2Error = value; OnPropertyChanged("IsSch2Error"); }
        }

        /// <summary>
        /// スケジュール録画時間帯３のエラー
        /// </summary>
        public bool IsSch3Error
        {
            get { return _isSch3Error; }
            set { _isSch3Error = value; OnPropertyChanged("IsSch3Error"); }
        }

        /// <summary>
        /// イベント録画時間帯１のエラー
        /// </summary>
        public bool IsEve1Error
        {
            // Like the schedule error flags, this one is kept by GetCopy but left out of
            // GetScheduleDataModel.
            get { return _isEve1Error; }
            set { _isEve1Error = value; OnPropertyChanged("IsEve1Error"); }
        }

        /// <summary>
        /// イベント録画時間帯２のエラー
        /// </summary>
        public bool IsEve2Error
        {
            get { return _isEve2Error; }
            set { _isEve2Error = value; OnPropertyChanged("IsEve2Error"); }
        }

        /// <summary>
        /// イベント録画時間帯３のエラー
        /// </summary>
        public bool IsEve3Error
        {
            get { return _isEve3Error; }
            set { _isEve3Error = value; OnPropertyChanged("IsEve3Error"); }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ScheduleViewModel()
        {
            //曜日
            RecordingMonday = true;
            // Each assignment goes through its setter and raises PropertyChanged. No handler can
            // be attached yet during construction, so these lines only set the default: all seven
            // days on.
            RecordingTuesday = true;
            RecordingWednesday = true;
            RecordingThursday = true;
            RecordingFriday = true;
            RecordingSaturday = true;
            RecordingSunday = true;

            //スケジュール
            //01
            _scheduleRecordRange1 = TimeRangeDataModel.GetFullReng();
            // The setters write into whatever object _scheduleRecordRange1 holds at that moment,
            // so the field must be assigned first. If the hours were set before the field was
            // replaced, they would land in the field-initializer object, which is then dropped.
            // The result is 00:00 to 24:00.
            ScheduleRecordRange1StartHour = 0;
            ScheduleRecordRange1StartMinute = 0;
            // End hour 24 with minute 0 marks the end of the day. It is selectable only through
            // EndHourTable.
            ScheduleRecordRange1EndHour = 24;
            ScheduleRecordRange1EndMinute = 0;
            //02
            _scheduleRecordRange2 = TimeRangeDataModel.GetClearRange();
            // All four parts are set to -1, the Value of the "--" row in the hour and minute
            // tables, so bound selectors show this range as empty.
            ScheduleRecordRange2StartHour = -1;
            ScheduleRecordRange2StartMinute = -1;
            ScheduleRecordRange2EndHour = -1;
            ScheduleRecordRange2EndMinute = -1;
            //03
            _scheduleRecordRange3 = TimeRangeDataModel.GetClearRange();
            // As with the second range, the field is replaced before its parts are set, so the -1
            // values land in the new object.
            ScheduleRecordRange3StartHour = -1;
            ScheduleRecordRange3StartMinute = -1;
            ScheduleRecordRange3EndHour = -1;
            ScheduleRecordRange3EndMinute = -1;

            //イベント
            //01
            _eventRecordRange1 = TimeRangeDataModel.GetClearRange();
            // All three event ranges start unset. They are still added to
            // ScheduleDataModel.EventRecordRange as they are.
            EventRecordRange1StartHour = -1;
            EventRecordRange1StartMinute = -1;
            EventRecordRange1EndHour = -1;
            EventRecordRange1EndMinute = -1;
            //02
            _eventRecordRange2 = TimeRangeDataModel.GetClearRange();
            EventRecordRange2StartHour = -1;
            EventRecordRange2StartMinute = -1;
            EventRecordRange2EndHour = -1;
            EventRecordRange2EndMinute = -1;
            //03
            _eventRecordRange3 = TimeRangeDataModel.GetClearRange();
            EventRecordRange3StartHour = -1;
            EventRecordRange3StartMinute = -1;
            EventRecordRange3EndHour = -1;
            EventRecordRange3EndMinute = -1;

            //その他
            EventRecordingTime = 13;
            // Pre-recording starts at 0, and its choice list stays empty unless assigned.
            PreRecordingTime = 0;
            // With this false, ScheduleDataModel.IsScheInput also starts false.
            IsScheInput = false;

            // Passing false limits start hours to 0 to 23, while the true argument below allows an
            // end hour of 24. Both tables begin with the "--"/-1 row.
            StartHourTable = GetHourTable(false);
            // A separate minute table is built for each side, so the start and end selectors never
            // share rows.
            StartMinuteTable = GetMinuteTable();
            EndHourTable = GetHourTable (true);
            EndMinuteTable = GetMinuteTable();

            // The int fields already default to 0, so these twelve assignments only repeat that
            // value and raise notifications that have no subscribers yet.
            Table1ScheduleRecFlag = 0;
            Table1EventRecFlag = 0;
            Table2ScheduleRecFlag = 0;
            Table2EventRecFlag = 0;
            Table3ScheduleRecFlag = 0;
            Table3EventRecFlag = 0;
            Table4ScheduleRecFlag = 0;
            Table4EventRecFlag = 0;
            Table5ScheduleRecFlag = 0;
            Table5EventRecFlag = 0;
            Table6ScheduleRecFlag = 0;
            Table6EventRecFlag = 0;

            // Defaults to false until a caller sets the device type.
            IsNXSeries = false;

        }

        /// <summary>
        /// このインスタンスの参照のオブジェクトを生成
        /// </summary>
        /// <returns>生成オブジェクト</returns>
        public ScheduleViewModel GetCopy()
        {
            // The new instance's constructor runs first and sets every default. Each assignment
            // below then overwrites a value through its setter, in the listed order. The DataTable
            // properties receive the very same objects as this instance, so rows added or removed
            // on either side appear on both, and the choice tables the copy built for itself go
            // unused. The ints and bools are copied as values. Range parts are passed one hour or
            // minute at a time and land in the range objects the copy's constructor assigned.
            return new ScheduleViewModel()
            {
                StartHourTable = this.StartHourTable,
                StartMinuteTable = this.StartMinuteTable,
                EndHourTable = this.EndHourTable,
                EndMinuteTable = this.EndMinuteTable,
                PreRecordingTime = this.PreRecordingTime,
                PreRecordingTimeList = this.PreRecordingTimeList,
                EventRecordingTime = this.EventRecordingTime,
                EventRecordingTimeList = this.EventRecordingTimeList,
                ScheduleRecordRange1StartHour = this.ScheduleRecordRange1StartHour,
                ScheduleRecordRange1StartMinute = this.ScheduleRecordRange1StartMinute,
                ScheduleRecordRange1EndHour = this.ScheduleRecordRange1EndHour,
                ScheduleRecordRange1EndMinute = this.ScheduleRecordRange1EndMinute,
                ScheduleRecordRange2StartHour = this.ScheduleRecordRange2StartHour,
                ScheduleRecordRange2StartMinute = this.ScheduleRecordRange2StartMinute,
                ScheduleRecordRange2EndHour = this.ScheduleRecordRange2EndHour,
                ScheduleRecordRange2EndMinute = this.ScheduleRecordRange2EndMinute,
                ScheduleRecordRange3StartHour = this.ScheduleRecordRange3StartHour,
                ScheduleRecordRange3StartMinute = this.ScheduleRecordRange3StartMinute,
                ScheduleRecordRange3EndHour = this.ScheduleRecordRange3EndHour,
                ScheduleRecordRange3EndMinute = this.ScheduleRecordRange3EndMinute,
                IsSch1Error = this.IsSch1Error,
                IsSch2Error = this.IsSch2Error,
                IsSch3Error = this.IsSch3Error,
                EventRecordRange1StartHour = this.EventRecordRange1StartHour,
                EventRecordRange1StartMinute = this.EventRecordRange1StartMinute,
                EventRecordRange1EndHour = this.EventRecordRange1EndHour,
                EventRecordRange1EndMinute = this.EventRecordRange1EndMinute,
                EventRecordRange2StartHour = this.EventRecordRange2StartHour,
                EventRecordRange2StartMinute = this.EventRecordRange2StartMinute,
                EventRecordRange2EndHour = this.EventRecordRange2EndHour,
                EventRecordRange2EndMinute = this.EventRecordRange2EndMinute,
                EventRecordRange3StartHour = this.EventRecordRange3StartHour,
                EventRecordRange3StartMinute = this.EventRecordRange3StartMinute,
                EventRecordRange3EndHour = this.EventRecordRange3EndHour,
                EventRecordRange3EndMinute = this.EventRecordRange3EndMinute,
                IsEve1Error = this.IsEve1Error,
                IsEve2Error = this.IsEve2Error,
                IsEve3Error = this.IsEve3Error,
                IsScheInput = this.IsScheInput,
                RecordingMonday = this.RecordingMonday,
                RecordingTuesday = this.RecordingTuesday,
                RecordingWednesday = this.RecordingWednesday,
                RecordingThursday = this.RecordingThursday,
                RecordingFriday = this.RecordingFriday,
                RecordingSaturday = this.RecordingSaturday,
                RecordingSunday = this.RecordingSunday,
                Table1ScheduleRecFlag = this.Table1ScheduleRecFlag,
                Table1EventRecFlag = this.Table1EventRecFlag,
                Table2ScheduleRecFlag = this.Table2ScheduleRecFlag,
                Table2EventRecFlag = this.Table2EventRecFlag,
                Table3ScheduleRecFlag = this.Table3ScheduleRecFlag,
                Table3EventRecFlag = this.Table3EventRecFlag,
                Table4ScheduleRecFlag = this.Table4ScheduleRecFlag,
                Table4EventRecFlag = this.Table4EventRecFlag,
                Table5ScheduleRecFlag = this.Table5ScheduleRecFlag,
                Table5EventRecFlag = this.Table5EventRecFlag,
                Table6ScheduleRecFlag = this.Table6ScheduleRecFlag,
                Table6EventRecFlag = this.Table6EventRecFlag,
                RecOnOffTable = this.RecOnOffTable,
                IsNXSeries = this.IsNXSeries,
            };
        }

        /// <summary>
        /// スケジュールデータモデル変換取得
        /// </summary>
        /// <returns>スケジュールデータモデル</returns>
        public ScheduleDataModel GetScheduleDataModel()
        {
            // Values are collected into a fresh ScheduleDataModel on every call. The choice
            // tables, RecOnOffTable and the error flags are not carried over.
            ScheduleDataModel res = new ScheduleDataModel();

            // These three scalars are copied exactly as they stand. A -1 or any out-of-table value
            // passes through unchanged.
            res.EventRecordingTime = EventRecordingTime;
            res.IsScheInput = IsScheInput;
            res.PreRecordingTime = PreRecordingTime;
            // The list is cleared before adding, so it holds exactly three ranges, in order 1, 2,
            // 3 at indexes 0 to 2, whatever it held after construction. Unset ranges with -1 parts
            // are added too.
            res.ScheduleRecordRange.Clear();
            // The range fields themselves are added here, not values read back through the
            // properties.
            res.ScheduleRecordRange.Add(_scheduleRecordRange1);
            res.ScheduleRecordRange.Add(_scheduleRecordRange2);
            res.ScheduleRecordRange.Add(_scheduleRecordRange3);
            // The event list is cleared and refilled the same way, giving event ranges 1 to 3 at
            // indexes 0 to 2.
            res.EventRecordRange.Clear();
            res.EventRecordRange.Add(_eventRecordRange1);
            res.EventRecordRange.Add(_eventRecordRange2);
            res.EventRecordRange.Add(_eventRecordRange3);
            // Weekdays use keys 1 to 7 starting from Monday, so Sunday goes to key 7. This method
            // writes nothing at key 0.
            res.RecordingDay[1] = RecordingMonday;
            res.RecordingDay[2] = RecordingTuesday;
            res.RecordingDay[3] = RecordingWednesday;
            res.RecordingDay[4] = RecordingThursday;
            res.RecordingDay[5] = RecordingFriday;
            res.RecordingDay[6] = RecordingSaturday;
            res.RecordingDay[7] = RecordingSunday;
            // A new dictionary replaces whatever ScheduleRecordingFlag held, so it ends with
            // exactly keys 0 to 5. Each key is the tuner number minus one: for example,
            // Table3ScheduleRecFlag goes to key 2.
            res.ScheduleRecordingFlag = new System.Collections.Generic.Dictionary<int, int>();
            res.ScheduleRecordingFlag[0] = Table1ScheduleRecFlag;
            res.ScheduleRecordingFlag[1] = Table2ScheduleRecFlag;
            res.ScheduleRecordingFlag[2] = Table3ScheduleRecFlag;
            res.ScheduleRecordingFlag[3] = Table4ScheduleRecFlag;
            res.ScheduleRecordingFlag[4] = Table5ScheduleRecFlag;
            res.ScheduleRecordingFlag[5] = Table6ScheduleRecFlag;
            // The event flags get their own new dictionary with the same key mapping:
            // Table1EventRecFlag goes to key 0 and Table6EventRecFlag to key 5.
            res.EventRecordingFlag = new System.Collections.Generic.Dictionary<int, int>();
            res.EventRecordingFlag[0] = Table1EventRecFlag;
            res.EventRecordingFlag[1] = Table2EventRecFlag;
            res.EventRecordingFlag[2] = Table3EventRecFlag;
            res.EventRecordingFlag[3] = Table4EventRecFlag;
            res.EventRecordingFlag[4] = Table5EventRecFlag;
            res.EventRecordingFlag[5] = Table6EventRecFlag;
            // This is the last value transferred. The caller receives a model built only from the
            // values above.
            res.IsNXSeries = IsNXSeries;
            return res;
        }

        /// <summary>
        /// 時間登録用コレクションを作成
        /// </summary>
        /// <param name="isEndTime">終了時間ならtrue</param>
        /// <returns>コレクション</returns>
        private DataTable GetHourTable(bool isEndTime)
        {
            // Each row has a display Text column and an int Value column. GetMinuteTable uses the
            // same layout, so one selector template can show Text and bind the selection to Value.
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("Text", typeof(string));
            dataTable.Columns.Add("Value", typeof(int));
            // The "--"/-1 row always comes first. Its Value matches the -1 the constructor writes
            // into unset ranges, so those ranges show as "--".
            dataTable.Rows.Add("--", -1);
            // Start hours stop at 23, and end hours go one further, to 24.
            int endHour = 23;
            if (isEndTime)
            {
                endHour = 24;
            }

            // The bound endHour + 1 makes endHour inclusive. With false, i runs 0 to 23 (24 rows);
            // with true, it runs 0 to 24 (25 rows). Adding the "--" row gives 25 and 26 rows in
            // all.
            for (int i = 0; i < endHour + 1; i++)
            {
                // The D2 format pads to two digits: 5 becomes "05", and 24 stays "24". Value keeps
                // the plain int.
                dataTable.Rows.Add(string.Format("{0:D2}", i), i);
            }

            // Each call returns a new table, so the start and end hour tables never share rows.
            return dataTable;
        }

        /// <summary>
        /// 分登録用コレクションを作成
        /// </summary>
        /// <returns>コレクション</returns>
        private DataTable GetMinuteTable()
        {
            // Uses the same Text/Value columns as GetHourTable, so both kinds of table bind the
            // same way.
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("Text", typeof(string));
            dataTable.Columns.Add("Value", typeof(int));
            // The leading "--"/-1 row lets a minute selector show an unset range, just like the
            // hour tables.
            dataTable.Rows.Add("--", -1);
            
            // Four steps of 15: i = 0 to 3 gives Values 0, 15, 30 and 45 with Texts "00", "15",
            // "30" and "45". Together with "--", the table has five rows, so minutes can only be
            // chosen in quarter hours.
            for (int i = 0; i < 4; i++)
            {
                dataTable.Rows.Add(string.Format("{0:D2}", i * 15).ToString(), i * 15);
            }
            // A new table is returned on each call.
            return dataTable;
        }

        /// <summary>
        /// プロパティチェンジイベント
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// プロパティチェンジイベント発火
        /// </summary>
        /// <param name="propertyName">プロパティ名</param>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The null-conditional invoke reads the event delegate once. With no subscribers the
            // call is skipped without an exception. The sender is always this instance, and
            // propertyName is either the literal passed in or the name filled in by the compiler.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
