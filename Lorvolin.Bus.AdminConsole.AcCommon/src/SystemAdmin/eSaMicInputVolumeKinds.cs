/*
 * Six input volume levels numbered 0 to 5; NoOfKinds, value 6, counts them.
 */
namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
    public enum eSaMicInputVolumeKinds
    {
        MIV_HIGH = 0,
        MIV_MIDDLE,
        MIV_LOW,
        MIV_LINE_HIGH,
        MIV_LINE_MIDDLE,
        MIV_LINE_LOW,
        NoOfKinds
    }
}
