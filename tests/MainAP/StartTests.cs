using System.Collections.Generic;
using System.Reflection;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Gui.MainAP;
using MainAPRemoteObject = Lorvolin.Bus.Asx.Gui.MainAPRemote.MainAPRemoteObject;
using Xunit;

namespace Lorvolin.Bus.Tests.MainAP
{
    /// <summary>
    /// The operation application's start (Program.Main): the licence it reads and the
    /// MainAPRemoteObject it hosts for the viewers and the service host.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// The object registered as the start registers it passes the check the viewers (016) and
        /// the alarm processors (064) make before each call, and the call reaches the host.
        /// </summary>
        [Fact]
        public void RemoteObjectCheckPassesForTheObjectTheStartHosts()
        {
            RemoteObjectManager.Instance.RegisterRemoteObject("MainAPRemoteObject");

            Assert.True(RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"));
            MainAPRemoteObject client = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
            Assert.Equal(ConstantManager.Lineup, client.GetLineup());
        }

        /// <summary>
        /// The start reads the registered options, edition and lineup as the setup application's
        /// SetLoginInfo does. No key is registered here (none is made), so the licence read finds
        /// none and nothing is switched on.
        /// </summary>
        [Fact]
        public void LicenceReadAtStartSwitchesNothingOnWithNoKeyRegistered()
        {
            List<LicenceKeyManage.OptionFunction> options = ConstantManager.OptionList;
            ConstantManager.EditionType edition = ConstantManager.Edition;
            ConstantManager.LineupValue lineup = ConstantManager.Lineup;

            typeof(LogOnForm).Assembly.GetType("Lorvolin.Bus.Asx.Gui.MainAP.Program")
                .GetMethod("SetLicenceInfo", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

            Assert.True(LicenceKeyManage.Instance.RegistryAccessReady);
            Assert.Empty(LicenceKeyManage.Instance.RegistKeyInfoOption);
            Assert.Same(options, ConstantManager.OptionList);
            Assert.Equal(edition, ConstantManager.Edition);
            Assert.Equal(lineup, ConstantManager.Lineup);
        }
    }
}
