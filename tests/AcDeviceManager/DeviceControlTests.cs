using System;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDeviceManager;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Xunit;

namespace Lorvolin.Bus.Tests.AcDeviceManager
{
    /// <summary>
    /// AcDeviceManager: free addresses, ping, IP change requests and the device web page.
    /// Every address used is 127.0.0.x. BOOTP IP changes are only queued, never started: the
    /// BOOTP socket is bound to a network card, and loopback is never one.
    /// </summary>
    public class DeviceControlTests
    {
        private static DeviceControl Control()
        {
            return new DeviceControl(0) { MyIPAddr = new InfoIpAddr { IpAddr = ConvertIp.ToInt("127.0.0.1") } };
        }

        [Fact]
        public void FreeAddressSearchOffersNoHostThatAnswers()
        {
            // 127.0.0.0/29: hosts 1-7 all answer on loopback, so a search from host 5 that comes
            // up short goes round again from host 1 and still finds none free.
            DeviceControl control = Control();
            int calls = 0;
            control.CallBackProgressPercent = percent => calls++;
            int[] free = null;
            int ret = control.GetPossibleForUseIpAddresses(ConvertIp.ToInt("127.0.0.1"), ConvertIp.ToInt("255.255.255.248"), 5, 2, ref free);
            Assert.Equal((int)CmnDefine.eRET.OK, ret);
            Assert.Empty(free);
            Assert.Equal(2, calls);
        }

        [Fact]
        public void FreeAddressSearchRejectsBadCountAndStopsWhenCanceled()
        {
            DeviceControl control = Control();
            int[] free = null;
            Assert.Equal((int)CmnDefine.eRET.ERR_BAD_PARM, control.GetPossibleForUseIpAddresses(ConvertIp.ToInt("127.0.0.1"), ConvertIp.ToInt("255.255.255.248"), 1, 0, ref free));
            control.DoCancel();
            Assert.Equal((int)CmnDefine.eRET.CANCELED, control.GetPossibleForUseIpAddresses(ConvertIp.ToInt("127.0.0.1"), ConvertIp.ToInt("255.255.255.248"), 1, 3, ref free));
            Assert.Empty(free);
        }

        [Fact]
        public void PingReachesDeviceAndPingDevicesFailsAddressesItMustNotUse()
        {
            DeviceControl control = Control();
            PingData[] pings = { new PingData(ConvertIp.ToInt("127.0.0.3")) };
            control.Ping(ref pings, 3000);
            Assert.Equal(AcResult.SUCCEEDED, pings[0].Result);

            // A loopback address is no device address: PingDevices does not ping it and fails it.
            TargetDeviceInfo[] devices = { new TargetDeviceInfo { IpAddress = System.Net.IPAddress.Parse("127.0.0.3") } };
            control.PingDevices(devices);
            Assert.False(DeviceControl.IsSuccess(devices[0].Result));
            Assert.Equal((int)CmnDefine.eErrClasses.ErrorPing, devices[0].Result >> 16);
            Assert.Equal((int)CmnDefine.eErrDetails.ErrorBadParameter, devices[0].Result & 0xFFFF);
        }

        [Fact]
        public void IpChangeCheckRefusesWhileRequestsAreQueued()
        {
            DeviceControl control = Control();
            control.InitChangeIP();
            Assert.True(control.InitChangeIP_Check());

            InfoIpAddr camera = new InfoIpAddr { IpAddr = ConvertIp.ToInt("127.0.0.9"), MacAddr = new byte[] { 2, 0, 0, 0, 5, 1 } };
            control.RequestCamChangeIP(camera);
            Assert.False(control.InitChangeIP_Check());

            control.InitChangeIP();
            Assert.True(control.InitChangeIP_Check());
        }

        [Fact]
        public void CameraRefusingTheIpChangeFailsTheRunAndIsReported()
        {
            // The BOOTP requests are withdrawn once queued, so no exchange starts; the refusal comes
            // through the camera callback as the BOOTP class delivers it.
            DeviceControl control = Control();
            control.InitChangeIP();
            byte[] refusing = { 2, 0, 0, 0, 5, 1 };
            control.RequestCamChangeIP(new InfoIpAddr { IpAddr = ConvertIp.ToInt("127.0.0.9"), MacAddr = refusing });
            control.RequestCamChangeIP(new InfoIpAddr { IpAddr = ConvertIp.ToInt("127.0.0.10"), MacAddr = new byte[] { 2, 0, 0, 0, 5, 2 } });
            control.CamBootP.ClearAllChangeIpRequest();

            var results = new System.Collections.Concurrent.ConcurrentQueue<int>();
            var run = System.Threading.Tasks.Task.Run(() => control.StartChangeIP((ret, kind, mac) => results.Enqueue(ret)));
            System.Threading.Thread.Sleep(1000);
            DeviceControl.CallbackChangeCamIP(2036, refusing);

            Assert.True(run.Wait(10000));
            Assert.False(run.Result);
            Assert.Equal(new[] { 2036 }, results);
        }

        [Fact]
        public void DeviceWebPageNeedsAnAddressAndReportsAFailedStart()
        {
            Assert.Throws<ArgumentNullException>(() => DeviceControl.ShowDeviceWebBrowser(null));
            // No browser is installed here, so opening http://127.0.0.5:8080/ fails without throwing.
            InfoIpAddr device = new InfoIpAddr { IpAddr = ConvertIp.ToInt("127.0.0.5"), HttpPortNo = 8080 };
            Assert.False(DeviceControl.ShowDeviceWebBrowser(device));
        }
    }
}
