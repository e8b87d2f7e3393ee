/*
 * Five polling interval choices numbered 0 to 4; NoOfKinds, 5, counts them.
 */
namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
    public enum eSaPollIntervalKinds
    {
        NTP_INTERVAL_01H = 0,
        NTP_INTERVAL_02H,
        NTP_INTERVAL_06H,
        NTP_INTERVAL_12H,
        NTP_INTERVAL_24H,
        NoOfKinds
    }
}
