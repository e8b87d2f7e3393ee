/*
 * Checks that EasyIpSetting's IP setup and automatic assignment refuse bad device data and bad
 * parameters, each with a set exception type, before any network work. Setting() takes the
 * instance from GetInstance and clears its NetworkInterface, so no card is chosen for the call. A
 * call whose arguments pass every check then throws InvalidOperationException, and the tests use
 * that as the pass case. Device() builds one device whose fields all pass, and each step below
 * changes one field of it to reach one rule.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using Lorvolin.Bus.AdminConsole.PSSSDK;
using Xunit;

namespace Lorvolin.Bus.Tests.PSSSDK
{
    /// <summary>
    /// The rules IP setup and automatic assignment check before any packet is sent. No network
    /// card is chosen, so a call that passes them stops at the card check and sends nothing.
    /// </summary>
    public class EasyIpSettingTests
    {
        /// <summary>
        /// NetworkInterface is cleared on every call, so a card left set by an earlier call does
        /// not carry over and let a call go on to send.
        /// </summary>
        private static EasyIpSetting Setting()
        {
            EasyIpSetting setting = EasyIpSetting.GetInstance();
            setting.NetworkInterface = null;
            return setting;
        }

        private static DeviceData Device()
        {
            return new DeviceData
            {
                ModelName = "SFV631L",
                IPAddress = IPAddress.Parse("127.0.0.1"),
                SubnetMask = IPAddress.Parse("255.0.0.0"),
                Gateway = IPAddress.Any,
                MACAddress = PhysicalAddress.Parse("02-00-00-00-01-01"),
                HTTPPort = 80,
                IPAddressChangeStatus = IPAddressChangeStatus.Enable,
            };
        }

        [Fact]
        public void SetupChecksEachDeviceAgainstTheStateRanges()
        {
            DeviceData device = Device();
            // Every state here is a named member, so setup passes its range checks and stops at
            // the missing card.
            device.UserAuthState = UserAuthState.OtherAdmin;
            device.ConnectMode = ConnectMode.Advanced;
            device.DnsMode = DnsMode.Manual;
            Assert.Throws<InvalidOperationException>(() => Setting().SetupIPAddress(new[] { device }));

            // One past OtherAdmin lies outside the enum's members and gives ArgumentException;
            // ConnectMode.NA below is refused the same way, so NA is outside the range setup
            // takes.
            device.UserAuthState = UserAuthState.OtherAdmin + 1;
            Assert.Throws<ArgumentException>(() => Setting().SetupIPAddress(new[] { device }));
            device.UserAuthState = UserAuthState.UnSupported;
            device.ConnectMode = ConnectMode.NA;
            Assert.Throws<ArgumentException>(() => Setting().SetupIPAddress(new[] { device }));
            device.ConnectMode = ConnectMode.Static;
            // 65536 is one past the highest TCP port, so the port check throws.
            device.HTTPPort = 65536;
            Assert.Throws<ArgumentException>(() => Setting().SetupIPAddress(new[] { device }));
            device.HTTPPort = 80;
            // A null MAC address gives ArgumentNullException rather than ArgumentException, so a
            // missing field is told apart from an out-of-range one.
            device.MACAddress = null;
            Assert.Throws<ArgumentNullException>(() => Setting().SetupIPAddress(new[] { device }));
            // An empty device array is refused even though it holds no bad device.
            Assert.Throws<ArgumentException>(() => Setting().SetupIPAddress(new DeviceData[0]));
        }

        [Fact]
        public void AutoAssignmentChecksItsParameters()
        {
            IPAddressAutoParameters param = new IPAddressAutoParameters
            {
                StartIPAddress = IPAddress.Parse("127.0.0.10"),
                SubnetMask = IPAddress.Parse("255.255.255.0"),
                Gateway = IPAddress.Any,
                HTTPPort = 80,
                PingTargetCount = 0,
            };
            // A PingTargetCount of 0 passes, so this call reaches the card check.
            Assert.Throws<InvalidOperationException>(() => Setting().AssignIPAddressAuto(new[] { Device() }, param));

            // -1 is refused; 20 is then used as an accepted count, so the later cases fail only on
            // the field they change.
            param.PingTargetCount = -1;
            Assert.Throws<ArgumentException>(() => Setting().AssignIPAddressAuto(new[] { Device() }, param));
            param.PingTargetCount = 20;
            // One past Descending is not an IPAddressAutoOrder member.
            param.Order = IPAddressAutoOrder.Descending + 1;
            Assert.Throws<ArgumentException>(() => Setting().AssignIPAddressAuto(new[] { Device() }, param));
            param.Order = IPAddressAutoOrder.Ascending;
            param.Gateway = null;
            Assert.Throws<ArgumentNullException>(() => Setting().AssignIPAddressAuto(new[] { Device() }, param));
        }
    }
}
