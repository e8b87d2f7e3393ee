/*
 * Eight refresh cycle choices numbered 0 to 7 in the order they are declared; NoOfKinds, 8, counts
 * them.
 */
namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
    public enum eSaMpegRefreshCycles
    {
        MpegRefreshCycle0_2 = 0,
        MpegRefreshCycle0_33,
        MpegRefreshCycle0_5,
        MpegRefreshCycle1,
        MpegRefreshCycle2,
        MpegRefreshCycle3,
        MpegRefreshCycle4,
        MpegRefreshCycle5,
        NoOfKinds
    }
}
