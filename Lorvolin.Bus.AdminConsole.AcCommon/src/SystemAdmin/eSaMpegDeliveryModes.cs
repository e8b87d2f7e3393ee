/*
 * Delivery modes CGI (0) and RTSP (1); NoOfKinds, 2, counts them.
 */
namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
    public enum eSaMpegDeliveryModes
    {
        CGI = 0,
        RTSP,
        NoOfKinds
    }
}
