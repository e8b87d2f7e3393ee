/*
 * Three delivery types numbered 0 to 2; NoOfKinds, 3, counts them.
 */
namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
    public enum eSaMpegDeliveryTypes
    {
        Uni = 0,
        UniManual,
        Multi,
        NoOfKinds
    }
}
