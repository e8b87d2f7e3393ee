using System.Net;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;
using Xunit;

namespace Lorvolin.Bus.Tests.AcForms
{
    /// <summary>
    /// Pinging devices for the console: a device whose address is no device address is not pinged.
    /// </summary>
    public class PingControlTests
    {
        [Fact]
        public void DeviceWithABadAddressIsFailedAsABadParameter()
        {
            // A loopback address fails the address check, so the device is failed without a ping.
            TargetDeviceInfo[] devices = { new TargetDeviceInfo { IpAddress = IPAddress.Parse("127.0.0.3") } };
            new PingControl().PingDevices(devices);
            Assert.Equal((int)PingControl.eErrClasses.ErrorPing, devices[0].Result >> 16);
            Assert.Equal((int)PingControl.eErrDetails.ErrorBadParameter, devices[0].Result & 0xFFFF);
        }
    }
}
