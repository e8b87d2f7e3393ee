/*
 * Holds one recording schedule: day entries, schedule and event time ranges, mail and alarm lists,
 * and the event and pre-recording durations. The constructor calls Clear, and Clear resets every
 * property by assigning new lists.
 */
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    public class ScheduleDataClass
    {
        public List<int> RecordingDay { get; set; }
        public List<TimeRangeData> ScheduleRecordRange { get; set; }
        public List<TimeRangeData> EventRecordRange { get; set; }
        public List<int> EventRecordMail { get; set; }
        public List<int> EventRecordAlarm { get; set; }
        public int EventRecordingTime { get; set; }
        public int PreRecordingTime { get; set; }

        public ScheduleDataClass()
        {
            Clear();
        }

        /// <summary>
        /// Lists are replaced rather than emptied, so a reference taken before Clear still sees the
        /// old contents.
        /// </summary>
        public void Clear()
        {
            // Eight zero entries here, while both range lists and the mail and alarm lists each
            // get six.
            RecordingDay = new List<int>() { 0, 0, 0, 0, 0, 0, 0, 0 };

            ScheduleRecordRange = new List<TimeRangeData>();
            ScheduleRecordRange.Add(TimeRangeData.GetClearRange());
            ScheduleRecordRange.Add(TimeRangeData.GetClearRange());
            ScheduleRecordRange.Add(TimeRangeData.GetClearRange());
            ScheduleRecordRange.Add(TimeRangeData.GetClearRange());
            ScheduleRecordRange.Add(TimeRangeData.GetClearRange());
            ScheduleRecordRange.Add(TimeRangeData.GetClearRange());

            EventRecordRange = new List<TimeRangeData>();
            EventRecordRange.Add(TimeRangeData.GetClearRange());
            EventRecordRange.Add(TimeRangeData.GetClearRange());
            EventRecordRange.Add(TimeRangeData.GetClearRange());
            EventRecordRange.Add(TimeRangeData.GetClearRange());
            EventRecordRange.Add(TimeRangeData.GetClearRange());
            EventRecordRange.Add(TimeRangeData.GetClearRange());

            EventRecordMail = new List<int>() { 0, 0, 0, 0, 0, 0 };
            EventRecordAlarm = new List<int>() { 0, 0, 0, 0, 0, 0 };
            // Unlike every other field, EventRecordingTime resets to a non-zero 13.
            EventRecordingTime = 13;
            PreRecordingTime = 0;
        }
    }
}
