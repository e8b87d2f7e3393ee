/*
 * Reads framework settings through the ConstantManager and RegistryFolder singletons. The second
 * test writes a value under HKEY_LOCAL_MACHINE, so the process needs the right to write there. It
 * calls Reload after writing the value and again after removing it, so that the singleton picks up
 * each change.
 */
using System;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Microsoft.Win32;
using RegistryKey = Microsoft.Win32.RegistryKey;
using Xunit;

namespace Lorvolin.Bus.Tests.FW
{
    /// <summary>
    /// The framework's settings: aplxml\constants.xml through ConstantManager, and
    /// aplxml\RegistryLib.xml through RegistryFolder, where the registry overrides the XML default.
    /// </summary>
    [Collection("FW")]
    public class ConfigReadingTests
    {
        [Fact]
        public void ConstantManagerReadsShippedConstantsWithForcedLimits()
        {
            Assert.Equal(60000, ConstantManager.Instance.GetAsInt("ServiceRebootInterval"));
            // not in constants.xml: Load forces the recorder limit
            Assert.Equal(100, ConstantManager.Instance.GetAsInt("MaxRecorder"));
            // An unknown name throws ArgumentException instead of returning a default.
            Assert.Throws<ArgumentException>(() => ConstantManager.Instance.GetAsString("NoSuchConstant"));
        }

        [Fact]
        public void RegistryValueWinsOverXmlDefaultAndSaveWritesItBack()
        {
            const string subKey = @"SOFTWARE\Lorvolin\ASM300";
            try
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(subKey))
                {
                    key.SetValue("LanguageSetting", "ja");
                }
                RegistryFolder.Instance.Reload();
                Assert.Equal("ja", RegistryFolder.Instance.GetKey("ASM300_Setting").GetStringValue("LanguageSetting"));
                // The test never writes RegionType to the registry, so 6 comes from the XML
                // default.
                Assert.Equal(6, RegistryFolder.Instance.GetKey("ASM300_Constant").GetIntValue("RegionType"));

                RegistryFolder.Instance.GetKey("ASM300_Setting").SetStringValue("LanguageSetting", "zh-CN");
                // Save writes the changed value to the registry, which the next lines read back
                // through the plain registry API.
                RegistryFolder.Instance.GetKey("ASM300_Setting").Save();
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(subKey))
                {
                    Assert.Equal("zh-CN", key.GetValue("LanguageSetting"));
                }
            }
            finally
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(subKey))
                {
                    // Passing false keeps the delete quiet when the value is already gone, as it
                    // is when the test failed before setting it.
                    key.DeleteValue("LanguageSetting", false);
                }
                // Reloading after the delete leaves the singleton on the XML default for the later
                // tests in the collection.
                RegistryFolder.Instance.Reload();
            }
        }
    }
}
