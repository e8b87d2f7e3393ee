/*
 * Thirteen common option categories numbered 0 to 12. Unlike most enums here, it has no trailing
 * count member.
 */
namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
    public enum eSaOptionsCommon 
    {
        OC_DEVICE_TYPE = 0,
        OC_ENABLE,
        OC_ON_OFF,
        OC_LINE_SPEED,
        OC_NETWORK_COMMON,
        OC_NTP_POLL_INTERVAL,
        OC_TIME_ZONE,
        OC_TIME_FORMAT,
        OC_DATE_FORMAT,
        OC_SW_SUMMER_TIME,
        OC_AUTHORITY_LV,
        OC_FILE_TYPE,
        OC_MEDIA_TYPE
    }
}
