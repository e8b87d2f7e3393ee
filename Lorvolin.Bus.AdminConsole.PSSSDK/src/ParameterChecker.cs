using System;
using System.Net;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace Lorvolin.Bus.AdminConsole.PSSSDK
{
    /// <summary>
    /// This class checks whether the parameters that are set in <see cref="AcCommon.DeviceInfoBasic"/> have
    /// a correct value.
    /// </summary>
    public class ParameterChecker
    {
        /// <summary>
        /// This method checks whether the IP address is a valid value.
        /// </summary>
        /// <param name="ipAddress">The IP address to be checked.</param>
        /// <returns>TRUE if the IP address is valid; otherwise FALSE.</returns>
        public static bool IsValidIPAddress(IPAddress ipAddress)
        {
            if (ipAddress == null)
            {
                throw new ArgumentNullException("ipAddress");
            }
            Int32 ipAdrs = ConvertIp.ToInt(ipAddress);
            // The last argument selects which check IpValid runs; this overload passes only the
            // address and zeros for mask and gateway, and any non-zero return means invalid.
            int ReturnResultIpv4 = AcCommon.CheckParam.IpValid(ipAdrs, 0, 0, 1);
            if (ReturnResultIpv4 != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// This method checks whether the subnet mask is a valid value.
        /// </summary>
        /// <param name="subnetMask">The subnet mask to be checked.</param>
        /// <returns>TRUE if the subnet mask is valid; otherwise FALSE.</returns>
        public static bool IsValidSubnetMask(IPAddress subnetMask)
        {
            if (subnetMask == null)
            {
                throw new ArgumentNullException("subnetMask");
            }
            Int32 netmask = ConvertIp.ToInt(subnetMask);
            // Same call with only the mask filled in and the selector set to 2; the address and
            // gateway slots are zero because they are not checked here.
            int ReturnResultNM = AcCommon.CheckParam.IpValid(0, netmask, 0, 2);
            if (ReturnResultNM != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// This method checks whether the gateway is a valid value.
        /// </summary>
        /// <param name="gateway">The gateway to be checked.</param>
        /// <returns>TRUE if the gateway is valid; otherwise FALSE.</returns>
        public static bool IsValidGateway(IPAddress gateway)
        {
            if (gateway == null)
            {
                throw new ArgumentNullException("gateway");
            }
            Int32 gatewayAdrs = ConvertIp.ToInt(gateway);
            // Only the gateway slot is filled and the selector is 4, so this checks the gateway
            // alone, with no relation to any address or mask.
            int ReturnResultGw = AcCommon.CheckParam.IpValid(0, 0, gatewayAdrs, 4);
            if (ReturnResultGw != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// This method checks whether IP address, subnet mask and gateway is a valid value.
        /// </summary>
        /// <param name="ipAddress">The IP address to be checked.</param>
        /// <param name="subnetMask">The subnet mask to be checked.</param>
        /// <param name="gateway">The gateway to be checked.</param>
        /// <returns>TRUE if they are valid; otherwise FALSE.</returns>
        public static bool IsValidIPAddress(IPAddress ipAddress, IPAddress subnetMask, IPAddress gateway)
        {
            // All three values are required because the combined check validates them against each
            // other; a null is an argument error, not an invalid value.
            if (ipAddress == null)
            {
                throw new ArgumentNullException("ipAddress");
            }
            if (subnetMask == null)
            {
                throw new ArgumentNullException("subnetMask");
            }
            if (gateway == null)
            {
                throw new ArgumentNullException("gateway");
            }

            // 63 is the selector passed for the combined check; it is not the sum of the
            // single-field selectors used above (1, 2 and 4), so it cannot be built from them.
            int checkKind = 63;
            Int32 ipAdrs = ConvertIp.ToInt(ipAddress);
            Int32 netmask = ConvertIp.ToInt(subnetMask);
            Int32 gatewayAdrs = ConvertIp.ToInt(gateway);
            int ReturnResultIpv4 = AcCommon.CheckParam.IpValid(ipAdrs, netmask, gatewayAdrs, checkKind);
            if (ReturnResultIpv4 != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// This method checks whether the HTTP port is a valid value.
        /// </summary>
        /// <param name="HttpPort">The HTTP port to be checked.</param>
        /// <returns>TRUE if the HTTP port is valid; otherwise FALSE.</returns>
        public static bool IsValidHttpPort(int HttpPort)
        {
            // Ports reserved by the system admin settings are passed in so that a port already in
            // use fails the check as well as an out-of-range one.
            int[] usedPorts = SaCommonDefine.GetReservedHttpPorts();
            int ReturnResultPt = AcCommon.CheckParam.ProtocolPortNum(HttpPort, usedPorts);
            if (ReturnResultPt != 0)
            {
                return false;
            }
            return true;
        }
    }
}
