/*
 * Twenty-two recorder option categories numbered 0 to 21, with no count member. The last three
 * entries are named in a different style from the rest.
 */
namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
    public enum eSaOptionsRecorder
    {
        OR_MODEL_NO = 0,
        OR_REGIST_CAMERA,
        OR_MANUFACTURER,
        OR_IMAGE_COMPRESSION,
        OR_EVENT_BUZZER,
        OR_DAY_OF_WEEK,
        OR_PROGRAM,
        OR_LIVE_VIDEO_RATE,
        OR_MANUAL_OR_SCHEDULE_RATE,
        OR_PRE_REC_RATE,
        OR_PRE_REC_TIME,
        OR_POST_REC_RATE,
        OR_POST_REC_TIME,
        OR_REC_VOICE,
        OR_SD_MEMORY_REC_RATE,
        OR_RECORD_TIME,
        OR_EMERGENCY_REC_RATE,
        OR_EMERGENCY_REC_VOICE,
        OR_EMERGENCY_SD_REC_RATE,
        /// <summary>
        /// ORLiveVoice is 19. Values are positional, so inserting a member above here shifts the
        /// number of every later entry.
        /// </summary>
        ORLiveVoice,
        ORScheduleTimeTableAlarmMessage,
        ORScheduleTimeTableEvent
    }
}
