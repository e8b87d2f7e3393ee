/*
 * Bit flags stored in a long, one bit per recorder property, from bit 0 (PP_REC_PROGRAM) to bit 24
 * (PP_SITE_ALARM_PORT_NUM). Properties combine with | and are tested with &. Dummy, 0, selects
 * none. There is no Flags attribute, so ToString prints a combined value as a number.
 */
namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
    public enum eSaPropertyRecorderKinds:long
    {
        Dummy = 0,
        PP_REC_PROGRAM = 1 << 0,
        PP_LINE_SPEED = 1 << 1,
        PP_NTP_SERVER_IP_ADDR = 1 << 2,
        PP_NTP_POLLING_TIME = 1 << 3,
        PP_FMT_VIEW_DATE = 1 << 4,
        PP_FMT_VIEW_TIME = 1 << 5,
        PP_TIME_ZONE = 1 << 6,
        PP_SUMMER_TIME_SWITCH = 1 << 7,
        PP_SUMMER_TIME = 1 << 8,
        PP_ADMIN_USER_ACCOUNT = 1 << 9,
        PP_USER_ACCOUNT = 1 << 10,
        PP_FTP_PORT_NO = 1 << 11,
        PP_EVENT_BUZZER = 1 << 12,
        PP_EMERGENCY_REC_TIME = 1 << 13,
        PP_REGIST_CAMERA = 1 << 14,
        PP_SCHEDULE_REC_DAY = 1 << 15,
        PP_CONNECT_ASM100_IP = 1 << 16,
        PP_ENABLE_NTP = 1 << 17,
        PP_ENABLE_USER_AUTH = 1 << 18,
        PP_RECORD_TYPE = 1 << 19,
        PP_ENABLE_RECORDING = 1 << 20,
        PP_ALARM_PORT_NUM = 1 << 21,
        PP_ALARM_RETRY_CNT = 1 << 22,
        PP_ENABLE_SITE_ALARM = 1 << 23,
        PP_SITE_ALARM_PORT_NUM = 1 << 24,
        /// <summary>
        /// 0xffffffff sets bits 0 to 31. That covers the 25 named bits and also bits 25 to 31,
        /// which no member uses; bits 32 and up stay clear.
        /// </summary>
        PP_ALL = 0xffffffff
    }
}
