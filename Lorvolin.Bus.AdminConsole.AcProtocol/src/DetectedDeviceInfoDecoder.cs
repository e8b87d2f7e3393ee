/*
 * Builds a decoder entry from an already detected camera by copying its network identity and
 * settings one property at a time. The copied values are device state, DHCP and IPv6 flags and
 * addresses, gateway, subnet, HTTP port, MAC, model name and IP-change result.
 */
namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
    public class DetectedDeviceInfoDecoder : DetectedDeviceInfoCamera
    {
        /////////////////////////////////////////////////////////////////////////////
        // Summary:
        //		Constructor
        // Argument:
        //		[in]camInfo     : Detected camera information to copy.
        // Return:
        //		none
        //
        public DetectedDeviceInfoDecoder(DetectedDeviceInfoCamera camInfo ) : base()
        { 
            // --------------- Mod No 4 Start ---------------
            DeviceState             = camInfo.DeviceState;
            // Code blocks, operation code, condition, error information, result flag and HTTPS
            // state are not copied, so they keep the defaults left by the parameterless base
            // constructor.
            EnableDhcp              = camInfo.EnableDhcp;
            EnableIPv6              = camInfo.EnableIPv6;
            GatewayIpAddr           = camInfo.GatewayIpAddr;
            HttpPortNo              = camInfo.HttpPortNo;
            IpAddr                  = camInfo.IpAddr;
            IPv6Address             = camInfo.IPv6Address;
            IPv6SetupAuto           = camInfo.IPv6SetupAuto;
            MacAddr                 = camInfo.MacAddr;
            ModelName               = camInfo.ModelName;
            ResultChangeIPAddress   = camInfo.ResultChangeIPAddress;
            SubnetIpAddr            = camInfo.SubnetIpAddr;
            // --------------- Mod No 4 End ---------------
        }

        /// <summary>
        /// Leaves all state at the defaults of the parameterless camera constructor.
        /// </summary>
        public DetectedDeviceInfoDecoder() : base()
        {
        }
    }
}
