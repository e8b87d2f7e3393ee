/*
 * Holds recording quality and rate bytes for manual, schedule, event-pre and event-post recording,
 * plus the event pre and post times, ten fields in all. It stands alone rather than deriving from
 * SchRecording. op_Assign copies another instance's fields into this one, while Copy builds a new
 * instance, so both must list the same ten fields. A field left out of either keeps its old value
 * or zero.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public class SchRecordingHD600
    {

        /// <summary>
        /// 手動時記録画質
        /// </summary>
        protected byte m_ManualQuality;

        /// <summary>
        /// 手動時記録レート
        /// </summary>
        protected byte m_ManualRate;

        /// <summary>
        /// スケジュール時記録画質
        /// </summary>
        protected byte m_ScheduleQuality;

        /// <summary>
        /// スケジュール時記録レート
        /// </summary>
        protected byte m_ScheduleRate;

        /// <summary>
        /// イベントポスト記録画質
        /// </summary>
        protected byte m_EventPostQuality;

        /// <summary>
        /// イベントプリ記録画質
        /// </summary>
        protected byte m_EventPreQuality;

        /// <summary>
        /// イベントポスト記録レート
        /// </summary>
        protected byte m_EventPostRecRate;

        /// <summary>
        /// イベントプリ記録レート
        /// </summary>
        protected byte m_EventPreRecRate;

        /// <summary>
        /// イベント前記録時間
        /// </summary>
        protected byte m_EventPreRecTime;

        /// <summary>
        /// イベント後記録時間
        /// </summary>
        protected byte m_EventPostRecTime;

        /// <summary>
        /// 手動時記録画質を設定／取得します
        /// </summary>
        public byte ManualQuality
        {
            // Like every field here, a byte taken as given, 0 to 255, with no range check against
            // the other fields.
            get { return m_ManualQuality; }
            set { m_ManualQuality = value; }
        }
        /// <summary>
        /// 手動時記録レートを設定／取得します。
        /// </summary>
        public byte ManualRate
        {
            get { return m_ManualRate; }
            set { m_ManualRate = value; }
        }
        /// <summary>
        /// スケジュール時記録画質を設定／取得します。
        /// </summary>
        public byte ScheduleQuality
        {
            get { return m_ScheduleQuality; }
            set { m_ScheduleQuality = value; }
        }
        /// <summary>
        /// スケジュール時記録レートを設定／取得します。
        /// </summary>
        public byte ScheduleRate
        {
            get { return m_ScheduleRate; }
            set { m_ScheduleRate = value; }
        }
        /// <summary>
        /// イベントポスト記録画質を設定／取得します。
        /// </summary>
        public byte EventPostQuality
        {
            get { return m_EventPostQuality; }
            set { m_EventPostQuality = value; }
        }
        /// <summary>
        /// イベントプリ記録画質を設定／取得します。
        /// </summary>
        public byte EventPreQuality
        {
            get { return m_EventPreQuality; }
            set { m_EventPreQuality = value; }
        }
        /// <summary>
        /// イベントポスト記録レートを設定／取得します。
        /// </summary>
        public byte EventPostRecRate
        {
            get { return m_EventPostRecRate; }
            set { m_EventPostRecRate = value; }
        }
        /// <summary>
        /// イベントプリ記録レートを設定／取得します。
        /// </summary>
        public byte EventPreRecRate
        {
            get { return m_EventPreRecRate; }
            set { m_EventPreRecRate = value; }
        }
        /// <summary>
        /// イベント前記録時間を設定／取得します。
        /// </summary>
        public byte EventPreRecTime
        {
            get { return m_EventPreRecTime; }
            set { m_EventPreRecTime = value; }
        }
        /// <summary>
        /// イベント後記録時間を設定／取得します。
        /// </summary>
        public byte EventPostRecTime
        {
            get { return m_EventPostRecTime; }
            set { m_EventPostRecTime = value; }
        }

        /// <summary>
        /// Overwrites every field of this instance from the source and returns nothing, so callers
        /// keep their existing reference, and any other object holding that reference sees the new
        /// values.
        /// </summary>
        public void op_Assign(SchRecordingHD600 schRec)
        {
            // The check comes first, so a null source leaves every field unchanged rather than
            // partly copied.
            if (schRec == null) throw new ArgumentNullException("schRec");

            // The ten assignments are independent, so their order does not matter, and assigning
            // an instance to itself changes nothing.
            m_ManualQuality = schRec.m_ManualQuality;
            m_ManualRate = schRec.m_ManualRate;
            m_ScheduleQuality = schRec.m_ScheduleQuality;
            m_ScheduleRate = schRec.m_ScheduleRate;
            m_EventPostQuality = schRec.m_EventPostQuality;
            m_EventPreQuality = schRec.m_EventPreQuality;
            m_EventPostRecRate = schRec.m_EventPostRecRate;
            m_EventPreRecRate = schRec.m_EventPreRecRate;
            m_EventPreRecTime = schRec.m_EventPreRecTime;
            m_EventPostRecTime = schRec.m_EventPostRecTime;
        }
        /// <summary>
        /// Unlike op_Assign, this leaves the source untouched and returns a new object, and since
        /// every field is a byte, later changes to either one do not reach the other.
        /// </summary>
        public SchRecordingHD600 Copy()
        {
            // Built with new rather than MemberwiseClone, so the result is always exactly
            // SchRecordingHD600 even if called on a derived instance, and fields added in a
            // subclass are not carried over.
            SchRecordingHD600 copy = new SchRecordingHD600();
            copy.m_ManualQuality = m_ManualQuality;
            copy.m_ManualRate = m_ManualRate;
            copy.m_ScheduleQuality = m_ScheduleQuality;
            copy.m_ScheduleRate = m_ScheduleRate;
            copy.m_EventPostQuality = m_EventPostQuality;
            copy.m_EventPreQuality = m_EventPreQuality;
            copy.m_EventPostRecRate = m_EventPostRecRate;
            copy.m_EventPreRecRate = m_EventPreRecRate;
            copy.m_EventPreRecTime = m_EventPreRecTime;
            copy.m_EventPostRecTime = m_EventPostRecTime;
            return copy;
        }
    }

}
