/*
 * Runs ParameterChecker's static address and port rules over data rows, each row giving an input
 * and whether it should pass.
 */
using System.Net;
using Lorvolin.Bus.AdminConsole.PSSSDK;
using Xunit;

namespace Lorvolin.Bus.Tests.PSSSDK
{
    /// <summary>
    /// The address and port rules the IP setup screens check before sending anything.
    /// </summary>
    public class ParameterCheckerTests
    {
        /// <summary>
        /// Refused: the zero address, a loopback address, a multicast address and an address ending
        /// in .255.
        /// </summary>
        [Theory]
        [InlineData("192.168.0.10", true)]
        [InlineData("0.0.0.0", false)]
        [InlineData("127.0.0.5", false)]
        [InlineData("224.0.0.1", false)]
        [InlineData("192.168.0.255", false)]
        public void IPAddressRule(string address, bool valid)
        {
            Assert.Equal(valid, ParameterChecker.IsValidIPAddress(IPAddress.Parse(address)));
        }

        [Theory]
        [InlineData("192.168.0.10", "255.255.255.0", "192.168.0.1", true)]
        [InlineData("192.168.0.10", "255.0.255.0", "192.168.0.1", false)]
        [InlineData("192.168.0.10", "255.255.255.0", "192.168.1.1", false)]
        public void AddressMaskGatewayRule(string address, string mask, string gateway, bool valid)
        {
            Assert.Equal(valid, ParameterChecker.IsValidIPAddress(IPAddress.Parse(address), IPAddress.Parse(mask), IPAddress.Parse(gateway)));
        }

        /// <summary>
        /// Only some ports pass: 80, 443 and 8080 do; 21, 0 and the top port 65535 do not.
        /// </summary>
        [Theory]
        [InlineData(80, true)]
        [InlineData(443, true)]
        [InlineData(8080, true)]
        [InlineData(21, false)]
        [InlineData(0, false)]
        [InlineData(65535, false)]
        public void HttpPortRule(int port, bool valid)
        {
            Assert.Equal(valid, ParameterChecker.IsValidHttpPort(port));
        }
    }
}
