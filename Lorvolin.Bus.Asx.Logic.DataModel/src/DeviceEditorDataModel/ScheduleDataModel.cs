/*
 * Models recording schedules for the device editor. TimeData is an hour/minute pair whose -1/-1
 * value means "not set", and TimeRangeDataModel pairs a start time with an end time.
 * ScheduleDataModel groups seven day flags, three schedule ranges, three event ranges, recording
 * times and six pairs of table flags. TimeData overloads equality and comparison operators so that
 * ranges are validated and compared by value, and TimeRangeDataModel converts hours and minutes to
 * and from the HourIndex and MinuteIndex enums. ScheduleDataModel's constructor fills every
 * collection with fixed keys and counts, and GetScheduleViewModel reads those exact slots, so the
 * collections must keep that shape.
 */
#region USE
using System;
using System.Collections.Generic;

#endregion

namespace Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel
{
    /// <summary>
    /// A start/end pair of TimeData. A range with both ends cleared counts as empty and valid;
    /// otherwise each end must be fully set and the start must come strictly before the end.
    /// </summary>
    [Serializable]
    public class TimeRangeDataModel
    {
        public TimeData StTime
        {
            get { return _StTime; }
            set { _StTime = value; }
        }

        public TimeData EdTime
        {
            get { return _edTime; }
            set { _edTime = value; }
        }

        /// <summary>
        /// These public fields are the storage behind StTime and EdTime, so code may reach the same
        /// TimeData objects through either name. The constructor replaces the instances created by
        /// these initializers.
        /// </summary>
        public TimeData _StTime = new TimeData();
        public TimeData _edTime = new TimeData();

        /// <summary>
        /// Builds a cleared range, -1:-1 to -1:-1. Object initializers, as used by
        /// ScheduleDataModel.GetCopy, run after this constructor and can replace both ends.
        /// </summary>
        public TimeRangeDataModel()
        {
            StTime = new TimeData();
            EdTime = new TimeData();
            SetClearRange();
        }

        private void SetClearRange()
        {
            StTime.SetClearTime();
            EdTime.SetClearTime();
        }

        /// <summary>
        /// Accepts a cleared range. Otherwise it rejects a half-set end, meaning hour or minute is
        /// -1, and any range whose start is not before its end. Example: 8:30–17:00 passes,
        /// 9:00–9:00 fails because equal times satisfy &gt;=, and the 0:00–24:00 range from
        /// GetFullReng passes.
        /// </summary>
        public bool Validate()
        {
            // This check comes first because a cleared range would otherwise reach the final test
            // as -1:-1 >= -1:-1 and be rejected.
            if (IsEqual(GetClearRange()))
            {
                return true;
            }
            if (!StTime.Validate())
            {
                return false;
            }
            if (!EdTime.Validate())
            {
                return false;
            }
            // Compares by hour first, then by minute, through TimeData's >= operator.
            if (StTime >= EdTime)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns a new range from 0:00 to 24:00. ScheduleDataModel uses it as the default first
        /// schedule range, and hour 24 is allowed because TimeData does no range check.
        /// </summary>
        public static TimeRangeDataModel GetFullReng()
        {
            TimeRangeDataModel timeRange = new TimeRangeDataModel();
            timeRange.SetFullRange();
            return timeRange;
        }

        /// <summary>
        /// Returns a new cleared range on every call, so callers never share TimeData instances.
        /// </summary>
        public static TimeRangeDataModel GetClearRange()
        {
            TimeRangeDataModel timeRange = new TimeRangeDataModel();
            timeRange.SetClearRange();
            return timeRange;
        }

        /// <summary>
        /// Compares both ends by value through TimeData's != operator. A null argument throws
        /// NullReferenceException when its StTime is read.
        /// </summary>
        public bool IsEqual(TimeRangeDataModel timeRange)
        {
            if (this.StTime != timeRange.StTime)
            {
                return false;
            }
            if (this.EdTime != timeRange.EdTime)
            {
                return false;
            }

            return true;
        }

        private void SetFullRange()
        {
            this.StTime.SetTime(0, 0);
            this.EdTime.SetTime(24, 0);
        }

        /// <summary>
        /// Maps 0 to 24 onto idx_00 through idx_24, with 24 included so an end time of 24:00 has an
        /// index. Any other hour, such as the -1 of a cleared time, gives idx_NoSelect.
        /// </summary>
        public static HourIndex ToHourIndex(int hour)
        {
            HourIndex idx = HourIndex.idx_NoSelect;

            switch (hour)
            {
                case 0:
                    idx = HourIndex.idx_00;
                    break;
                case 1:
                    idx = HourIndex.idx_01;
                    break;
                case 2:
                    idx = HourIndex.idx_02;
                    break;
                case 3:
                    idx = HourIndex.idx_03;
                    break;
                case 4:
                    idx = HourIndex.idx_04;
                    break;
                case 5:
                    idx = HourIndex.idx_05;
                    break;
                case 6:
                    idx = HourIndex.idx_06;
                    break;
                case 7:
                    idx = HourIndex.idx_07;
                    break;
                case 8:
                    idx = HourIndex.idx_08;
                    break;
                case 9:
                    idx = HourIndex.idx_09;
                    break;
                case 10:
                    idx = HourIndex.idx_10;
                    break;
                case 11:
                    idx = HourIndex.idx_11;
                    break;
                case 12:
                    idx = HourIndex.idx_12;
                    break;
                case 13:
                    idx = HourIndex.idx_13;
                    break;
                case 14:
                    idx = HourIndex.idx_14;
                    break;
                case 15:
                    idx = HourIndex.idx_15;
                    break;
                case 16:
                    idx = HourIndex.idx_16;
                    break;
                case 17:
                    idx = HourIndex.idx_17;
                    break;
                case 18:
                    idx = HourIndex.idx_18;
                    break;
                case 19:
                    idx = HourIndex.idx_19;
                    break;
                case 20:
                    idx = HourIndex.idx_20;
                    break;
                case 21:
                    idx = HourIndex.idx_21;
                    break;
                case 22:
                    idx = HourIndex.idx_22;
                    break;
                case 23:
                    idx = HourIndex.idx_23;
                    break;
                case 24:
                    idx = HourIndex.idx_24;
                    break;
            }

            return idx;
        }

        /// <summary>
        /// Inverse of ToHourIndex for idx_00 to idx_24. Any other value, including idx_NoSelect,
        /// falls through to 99.
        /// </summary>
        public static int ToIntHour(HourIndex index)
        {
            int hour = 99;

            switch (index)
            {
                case HourIndex.idx_00:
                    hour = 0;
                    break;
                case HourIndex.idx_01:
                    hour = 1;
                    break;
                case HourIndex.idx_02:
                    hour = 2;
                    break;
                case HourIndex.idx_03:
                    hour = 3;
                    break;
                case HourIndex.idx_04:
                    hour = 4;
                    break;
                case HourIndex.idx_05:
                    hour = 5;
                    break;
                case HourIndex.idx_06:
                    hour = 6;
                    break;
                case HourIndex.idx_07:
                    hour = 7;
                    break;
                case HourIndex.idx_08:
                    hour = 8;
                    break;
                case HourIndex.idx_09:
                    hour = 9;
                    break;
                case HourIndex.idx_10:
                    hour = 10;
                    break;
                case HourIndex.idx_11:
                    hour = 11;
                    break;
                case HourIndex.idx_12:
                    hour = 12;
                    break;
                case HourIndex.idx_13:
                    hour = 13;
                    break;
                case HourIndex.idx_14:
                    hour = 14;
                    break;
                case HourIndex.idx_15:
                    hour = 15;
                    break;
                case HourIndex.idx_16:
                    hour = 16;
                    break;
                case HourIndex.idx_17:
                    hour = 17;
                    break;
                case HourIndex.idx_18:
                    hour = 18;
                    break;
                case HourIndex.idx_19:
                    hour = 19;
                    break;
                case HourIndex.idx_20:
                    hour = 20;
                    break;
                case HourIndex.idx_21:
                    hour = 21;
                    break;
                case HourIndex.idx_22:
                    hour = 22;
                    break;
                case HourIndex.idx_23:
                    hour = 23;
                    break;
                case HourIndex.idx_24:
                    hour = 24;
                    break;
            }

            return hour;
        }

        /// <summary>
        /// Only the four quarter-hour indexes map to minutes; anything else yields 99, the same
        /// marker ToIntHour returns.
        /// </summary>
        public static int ToIntMinute(MinuteIndex index)
        {
            int minute = 99;

            switch (index)
            {
                case MinuteIndex.idx_00:
                    minute = 0;
                    break;
                case MinuteIndex.idx_15:
                    minute = 15;
                    break;
                case MinuteIndex.idx_30:
                    minute = 30;
                    break;
                case MinuteIndex.idx_45:
                    minute = 45;
                    break;
            }

            return minute;
        }

        /// <summary>
        /// Rounds a minute down to its quarter hour: 0–14 gives idx_00, 15–29 idx_15, 30–44 idx_30
        /// and 45–59 idx_45, while negatives and 60 or more give idx_NoSelect. Example: 44 becomes
        /// idx_30, so ToIntMinute on the result returns 30.
        /// </summary>
        public static MinuteIndex ToMinuteIndex(int minute)
        {
            MinuteIndex idx = MinuteIndex.idx_NoSelect;

            if ((0 <= minute) && (minute < 15))
            {
                idx = MinuteIndex.idx_00;
            }
            else if ((15 <= minute) && (minute < 30))
            {
                idx = MinuteIndex.idx_15;
            }
            else if ((30 <= minute) && (minute < 45))
            {
                idx = MinuteIndex.idx_30;
            }
            else if ((45 <= minute) && (minute < 60))
            {
                idx = MinuteIndex.idx_45;
            }
            return idx;
        }

        /// <summary>
        /// Value equality on both ends. The cast throws InvalidCastException for an object of
        /// another type, and a null obj throws NullReferenceException when temp.StTime is read.
        /// </summary>
        public override bool Equals(object obj)
        {
            TimeRangeDataModel temp = (TimeRangeDataModel)obj;

            if ((this.StTime == temp.StTime) && (this.EdTime == temp.EdTime))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns object's identity-based hash rather than one built from the two times.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Hour and minute as plain ints with no range limits. -1 in both parts means cleared, which is
    /// also what the constructor sets.
    /// </summary>
    [Serializable]
    public class TimeData
    {
        public int Hour
        {
            get;
            set;
        }

        public int Minute
        {
            get;
            set;
        }

        public TimeData()
        {
            Hour = -1;
            Minute = -1;
        }

        /// <summary>
        /// A cleared time is valid; otherwise both parts must differ from -1. No other values are
        /// range-checked here, so 25:70 passes.
        /// </summary>
        public bool Validate()
        {
            // This uses the overloaded == operator, so it compares values against a fresh cleared
            // instance, not references.
            if (this == GetClearTime())
            {
                return true;
            }
            if (this.Hour == -1)
            {
                return false;
            }
            if (this.Minute == -1)
            {
                return false;
            }

            return true;
        }

        public void SetTime(int hour, int minute)
        {
            Hour = hour;
            Minute = minute;
        }

        /// <summary>
        /// Copies the two ints from another instance instead of keeping a reference, so later
        /// changes to either instance stay separate.
        /// </summary>
        public void SetTime(TimeData timeData)
        {
            Hour = timeData.Hour;
            Minute = timeData.Minute;
        }

        public void SetClearTime()
        {
            Hour = -1;
            Minute = -1;
        }

        /// <summary>
        /// Compares Hour and Minute only. Both operands are dereferenced, so comparing with null,
        /// including x == null, throws NullReferenceException.
        /// </summary>
        public static bool operator ==(TimeData t1, TimeData t2)
        {
            if ((t1.Hour == t2.Hour) && (t1.Minute == t2.Minute))
            {
                return true;
            }
            return false;
        }

        public static bool operator !=(TimeData t1, TimeData t2)
        {
            if ((t1.Hour == t2.Hour) && (t1.Minute == t2.Minute))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Orders by hour, then by minute within the same hour. Example: 9:45 &lt; 10:00 is true
        /// because 9 &lt; 10, and a cleared -1:-1 sorts before every set time.
        /// </summary>
        public static bool operator <(TimeData t1, TimeData t2)
        {
            if (t1.Hour < t2.Hour)
            {
                return true;
            }
            if ((t1.Hour == t2.Hour) && (t1.Minute < t2.Minute))
            {
                return true;
            }

            return false;
        }

        public static bool operator >(TimeData t1, TimeData t2)
        {
            if (t1.Hour > t2.Hour)
            {
                return true;
            }
            if ((t1.Hour == t2.Hour) && (t1.Minute > t2.Minute))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same ordering as the &gt; operator, but also true when both parts are equal; for
        /// example, 10:15 &gt;= 10:15 is true.
        /// </summary>
        public static bool operator >=(TimeData t1, TimeData t2)
        {
            if (t1.Hour > t2.Hour)
            {
                return true;
            }
            if ((t1.Hour == t2.Hour) && (t1.Minute >= t2.Minute))
            {
                return true;
            }

            return false;
        }

        public static bool operator <=(TimeData t1, TimeData t2)
        {
            if (t1.Hour < t2.Hour)
            {
                return true;
            }
            if ((t1.Hour == t2.Hour) && (t1.Minute <= t2.Minute))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same value check as ==, used by object.Equals and collection lookups. The cast throws
        /// for other types, and a null obj throws when temp.Hour is read.
        /// </summary>
        public override bool Equals(object obj)
        {
            TimeData temp = (TimeData)obj;

            if ((this.Hour == temp.Hour) && (this.Minute == temp.Minute))
            {
                return true;
            }

            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Returns a new -1:-1 instance on each call, used as the comparison target for the cleared
        /// state.
        /// </summary>
        public static TimeData GetClearTime()
        {
            TimeData time = new TimeData();
            time.SetClearTime();
            return time;
        }
    }

    /// <summary>
    /// Holds a full recording schedule. Each public field and its matching property expose the same
    /// collection, so assigning through either replaces it for both.
    /// </summary>
    [Serializable]
    public class ScheduleDataModel
    {
        /// <summary>
        /// Keys 1 to 7 are the days that GetScheduleViewModel reads as Monday through Sunday.
        /// </summary>
        public Dictionary<int, bool> _recordingDay = new Dictionary<int, bool>();

        public List<TimeRangeDataModel> _scheduleRecordRange = new List<TimeRangeDataModel>();

        public List<TimeRangeDataModel> _eventRecordRange = new List<TimeRangeDataModel>();

        /// <summary>
        /// The selected time and its list of choices are stored separately and are assigned
        /// separately by callers.
        /// </summary>
        public int _eventRecordingTime;
        public List<int> _eventRecordingTimeList = new List<int>();

        public int _preRecordingTime;
        public List<int> _preRecordingTimeList = new List<int>();

        public bool _isScheInput;

        /// <summary>
        /// Keys 0 to 5 hold one int per table, and GetScheduleViewModel reads all six keys.
        /// </summary>
        public Dictionary<int, int> _scheduleRecordingFlag = new Dictionary<int, int>();
        public Dictionary<int, int> _eventRecordingFlag = new Dictionary<int, int>();

        /// <summary>
        /// Passed to the view model by GetScheduleViewModel but not assigned by GetCopy.
        /// </summary>
        public bool _isNXSeries;

        public Dictionary<int, bool> RecordingDay
        {
            get { return _recordingDay; }
            set { _recordingDay = value; }
        }

        public List<TimeRangeDataModel> ScheduleRecordRange
        {
            get { return _scheduleRecordRange; }
            set { _scheduleRecordRange = value; }
        }

        public List<TimeRangeDataModel> EventRecordRange
        {
            get { return _eventRecordRange; }
            set { _eventRecordRange = value; }
        }

        public int EventRecordingTime
        {
            get { return _eventRecordingTime; }
            set { _eventRecordingTime = value; }
        }
        public List<int> EventRecordingTimeList
        {
            get { return _eventRecordingTimeList; }
            set { _eventRecordingTimeList = value; }
        }

        public int PreRecordingTime
        {
            get { return _preRecordingTime; }
            set { _preRecordingTime = value; }
        }
        public List<int> PreRecordingTimeList
        {
            get { return _preRecordingTimeList; }
            set { _preRecordingTimeList = value; }
        }

        public bool IsScheInput
        {
            get { return _isScheInput; }
            set { _isScheInput = value; }
        }

        public Dictionary<int, int> ScheduleRecordingFlag
        {
            get { return _scheduleRecordingFlag; }
            set { _scheduleRecordingFlag = value; }
        }

        public Dictionary<int, int> EventRecordingFlag
        {
            get { return _eventRecordingFlag; }
            set { _eventRecordingFlag = value; }
        }

        public bool IsNXSeries
        {
            get { return _isNXSeries; }
            set { _isNXSeries = value; }
        }

        /// <summary>
        /// Seeds every collection with the exact keys and counts that the rest of the class
        /// indexes. Days 1–7 are on, schedule range 1 covers the whole day, schedule ranges 2 and 3
        /// are cleared, all three event ranges are cleared, and flags 0–5 are 0.
        /// </summary>
        public ScheduleDataModel()
        {
            RecordingDay = new Dictionary<int, bool>();
            RecordingDay.Add(1, true);
            RecordingDay.Add(2, true);
            RecordingDay.Add(3, true);
            RecordingDay.Add(4, true);
            RecordingDay.Add(5, true);
            RecordingDay.Add(6, true);
            RecordingDay.Add(7, true);

            ScheduleRecordRange = new List<TimeRangeDataModel>();
            ScheduleRecordRange.Add(TimeRangeDataModel.GetFullReng());
            ScheduleRecordRange.Add(TimeRangeDataModel.GetClearRange());
            ScheduleRecordRange.Add(TimeRangeDataModel.GetClearRange());

            EventRecordRange = new List<TimeRangeDataModel>();
            EventRecordRange.Add(TimeRangeDataModel.GetClearRange());
            EventRecordRange.Add(TimeRangeDataModel.GetClearRange());
            EventRecordRange.Add(TimeRangeDataModel.GetClearRange());

            // The default 13 is one of the entries in the NV300 event time list assigned next, and
            // the pre-recording default 0 is the first entry of its list.
            EventRecordingTime = 13;

            EventRecordingTimeList = MakeEventRecTimeList_NV300();

            PreRecordingTime = 0;
            PreRecordingTimeList = MakePreRecTimeList_NV300();
            IsScheInput = false;

            // The indexer adds each key from 0 to 5, which GetScheduleViewModel later reads by
            // key.
            for (int i = 0; i < 6; i++)
            {
                ScheduleRecordingFlag[i] = 0;
                EventRecordingFlag[i] = 0;
            }
        }

        /// <summary>
        /// Builds a new model and copies values into fresh collections, so edits to the copy do not
        /// reach this instance. ScheduleRecordingFlag, EventRecordingFlag and IsNXSeries are not
        /// assigned, so the copy keeps the constructor's six zero flags and false.
        /// </summary>
        public ScheduleDataModel GetCopy()
        {
            ScheduleDataModel copyModel = new ScheduleDataModel();

            copyModel.EventRecordingTime = EventRecordingTime;

            // A new list over the same ints; ints are values, so the two lists are independent.
            copyModel.EventRecordingTimeList = new List<int>(EventRecordingTimeList);

            copyModel.IsScheInput = IsScheInput;
            copyModel.PreRecordingTime = PreRecordingTime;

            copyModel.PreRecordingTimeList = new List<int>(PreRecordingTimeList);

            copyModel.RecordingDay = new Dictionary<int, bool>(RecordingDay);

            // Starting a new list discards the cleared ranges the copy's constructor added. Each
            // range is rebuilt from its hours and minutes, so no TimeData is shared with this
            // instance.
            copyModel.EventRecordRange = new List<TimeRangeDataModel>();
            foreach (var timeRange in this.EventRecordRange)
            {
                copyModel.EventRecordRange.Add(
                    new TimeRangeDataModel
                    {
                        StTime = new TimeData
                        {
                            Hour = timeRange.StTime.Hour,
                            Minute = timeRange.StTime.Minute
                        },
                        EdTime = new TimeData
                        {
                            Hour = timeRange.EdTime.Hour,
                            Minute = timeRange.EdTime.Minute
                        }
                    });
            }

            copyModel.ScheduleRecordRange = new List<TimeRangeDataModel>();
            foreach (var timeRange in this.ScheduleRecordRange)
            {
                copyModel.ScheduleRecordRange.Add(
                    new TimeRangeDataModel
                    {
                        StTime = new TimeData
                        {
                            Hour = timeRange.StTime.Hour,
                            Minute = timeRange.StTime.Minute
                        },
                        EdTime = new TimeData
                        {
                            Hour = timeRange.EdTime.Hour,
                            Minute = timeRange.EdTime.Minute
                        }
                    });
            }

            return copyModel;
        }

        /// <summary>
        /// Flattens the model into a ScheduleViewModel by fixed positions. It needs RecordingDay
        /// keys 1–7, at least three entries in each range list and flag keys 0–5; otherwise it
        /// throws KeyNotFoundException or ArgumentOutOfRangeException. Cleared ranges arrive as -1
        /// hours and minutes.
        /// </summary>
        public ScheduleViewModel GetScheduleViewModel()
        {
            ScheduleViewModel vm = new ScheduleViewModel();

            // Key 1 maps to Monday and key 7 to Sunday.
            vm.RecordingMonday = RecordingDay[1];
            vm.RecordingTuesday = RecordingDay[2];
            vm.RecordingWednesday = RecordingDay[3];
            vm.RecordingThursday = RecordingDay[4];
            vm.RecordingFriday = RecordingDay[5];
            vm.RecordingSaturday = RecordingDay[6];
            vm.RecordingSunday = RecordingDay[7];

            vm.EventRecordingTime = EventRecordingTime;

            vm.IsScheInput = IsScheInput;

            vm.PreRecordingTime = PreRecordingTime;

            // Range list index n-1 feeds view-model range n, so index 0 holds the full-day default
            // on a fresh model.
            vm.ScheduleRecordRange1StartHour = ScheduleRecordRange[0].StTime.Hour;
            vm.ScheduleRecordRange1StartMinute = ScheduleRecordRange[0].StTime.Minute;
            vm.ScheduleRecordRange1EndHour = ScheduleRecordRange[0].EdTime.Hour;
            vm.ScheduleRecordRange1EndMinute = ScheduleRecordRange[0].EdTime.Minute;

            vm.ScheduleRecordRange2StartHour = ScheduleRecordRange[1].StTime.Hour;
            vm.ScheduleRecordRange2StartMinute = ScheduleRecordRange[1].StTime.Minute;
            vm.ScheduleRecordRange2EndHour = ScheduleRecordRange[1].EdTime.Hour;
            vm.ScheduleRecordRange2EndMinute = ScheduleRecordRange[1].EdTime.Minute;

            vm.ScheduleRecordRange3StartHour = ScheduleRecordRange[2].StTime.Hour;
            vm.ScheduleRecordRange3StartMinute = ScheduleRecordRange[2].StTime.Minute;
            vm.ScheduleRecordRange3EndHour = ScheduleRecordRange[2].EdTime.Hour;
            vm.ScheduleRecordRange3EndMinute = ScheduleRecordRange[2].EdTime.Minute;

            vm.EventRecordRange1StartHour = EventRecordRange[0].StTime.Hour;
            vm.EventRecordRange1StartMinute = EventRecordRange[0].StTime.Minute;
            vm.EventRecordRange1EndHour = EventRecordRange[0].EdTime.Hour;
            vm.EventRecordRange1EndMinute = EventRecordRange[0].EdTime.Minute;

            vm.EventRecordRange2StartHour = EventRecordRange[1].StTime.Hour;
            vm.EventRecordRange2StartMinute = EventRecordRange[1].StTime.Minute;
            vm.EventRecordRange2EndHour = EventRecordRange[1].EdTime.Hour;
            vm.EventRecordRange2EndMinute = EventRecordRange[1].EdTime.Minute;

            vm.EventRecordRange3StartHour = EventRecordRange[2].StTime.Hour;
            vm.EventRecordRange3StartMinute = EventRecordRange[2].StTime.Minute;
            vm.EventRecordRange3EndHour = EventRecordRange[2].EdTime.Hour;
            vm.EventRecordRange3EndMinute = EventRecordRange[2].EdTime.Minute;

            // Flag key n-1 feeds table n, so key 0 goes to Table1.
            vm.Table1ScheduleRecFlag = ScheduleRecordingFlag[0];
            vm.Table1EventRecFlag = EventRecordingFlag[0];

            vm.Table2ScheduleRecFlag = ScheduleRecordingFlag[1];
            vm.Table2EventRecFlag = EventRecordingFlag[1];

            vm.Table3ScheduleRecFlag = ScheduleRecordingFlag[2];
            vm.Table3EventRecFlag = EventRecordingFlag[2];

            vm.Table4ScheduleRecFlag = ScheduleRecordingFlag[3];
            vm.Table4EventRecFlag = EventRecordingFlag[3];

            vm.Table5ScheduleRecFlag = ScheduleRecordingFlag[4];
            vm.Table5EventRecFlag = EventRecordingFlag[4];

            vm.Table6ScheduleRecFlag = ScheduleRecordingFlag[5];
            vm.Table6EventRecFlag = EventRecordingFlag[5];

            vm.IsNXSeries = IsNXSeries;
            
            return vm;
        }

        /// <summary>
        /// Each call returns a new list, so a caller can change it without affecting other models.
        /// The constructor uses this NV300 list as the default.
        /// </summary>
        public static List<int> MakeEventRecTimeList_NV300()
        {
            return new List<int>(new int[] { 2, 5, 10, 12, 13, 14, 15, 16, 18, 23, 24, 30, 31 });
        }

        public static List<int> MakePreRecTimeList_NV300()
        {
            return new List<int>(new int[] { 0, 5, 10, 11 });
        }

        /// <summary>
        /// Holds the same values as the NV300 event list but is built as a separate list.
        /// </summary>
        public static List<int> MakeEventRecTimeList_ND400()
        {
            return new List<int>(new int[] { 2, 5, 10, 12, 13, 14, 15, 16, 18, 23, 24, 30, 31 });
        }

        /// <summary>
        /// Differs from the NV300 pre-recording list: it adds 2 and 12 and lacks 11.
        /// </summary>
        public static List<int> MakePreRecTimeList_ND400()
        {
            return new List<int>(new int[] { 0, 2, 5, 10, 12 });
        }
    }
}
