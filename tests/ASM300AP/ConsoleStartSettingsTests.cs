using System;
using System.Globalization;
using System.IO;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Xunit;

namespace Lorvolin.Bus.Tests.ASM300AP
{
    /// <summary>
    /// The console's start (017 App.Application_Startup): with the ASDB and registry remote
    /// objects up, it reads its settings and the monitors' maintenance data through
    /// RegistryAssistant with no try around them, so every key and value name it reads must stand
    /// in aplxml\RegistryLib.xml (a missing one throws and the console never opens).
    /// </summary>
    [Collection("AsDB databases")]
    public class ConsoleStartSettingsTests
    {
        [Fact]
        public void StartReadsTheSettingsAndMonitorDataTheConsoleUses()
        {
            // the service's databases and remote objects, which the console reaches at start
            string db = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "db");
            string backup = Path.Combine(Path.GetDirectoryName(typeof(ASDBRemoteObject).Assembly.Location), "backup");
            Directory.CreateDirectory(db);
            foreach (string name in Directory.GetFiles(backup, "*.db"))
            {
                File.Copy(name, Path.Combine(db, Path.GetFileName(name)), true);
            }
            RemoteObjectManager.Instance.RegisterRemoteObject(ASDBRemoteObjectManager.REMOTE_OBJECT_NAME);
            RemoteObjectManager.Instance.RegisterRemoteObject(RegistryRemoteObjectManager.REMOTE_OBJECT_NAME);

            // a fresh console process has no RegistryAssistant yet
            RegistryAssistant.Instance = null;
            try
            {
                // App.Application_Startup's two calls
                RegistryAssistant.Instance.ReadSettingData();
                RegistryAssistant.Instance.ReadAllMaintenance();

                RegistryAssistant settings = RegistryAssistant.Instance;
                // ASM300_MainMonitor: panels and bars shown (1) unless the operator hid them
                Assert.True(settings.OpeData.MainFormPanelVisible);
                Assert.True(settings.OpeData.MainFormOperationPanelVisible);
                Assert.True(settings.OpeData.InformationBar);
                Assert.True(settings.OpeData.LiveFormMenuPanelVisible);
                // ASM300_MapMonitor: the map's operation panel shown
                Assert.True(settings.MapData.MapFormOperationPanelVisible);
                // ASM300_Setting: the language App.SetCulture sets next (it throws on an unknown name)
                Assert.False(string.IsNullOrEmpty(settings.Culture));
                Assert.NotNull(new CultureInfo(settings.Culture));
            }
            finally
            {
                RegistryAssistant.Instance = null;
            }
        }
    }
}
