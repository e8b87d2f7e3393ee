using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Lorvolin.Bus.Tests.SQLServerSetup
{
    /// <summary>
    /// SQLServerSetup starts the installer named in Component\resource2012.txt with the file's
    /// parameters plus the service account and sa password it adds. Runs the program from an
    /// installed-like folder with the installer stand-in, which records what it was given.
    /// </summary>
    public class SQLServerSetupTests
    {
        [Fact]
        public void StartsInstallerWithParametersFromResourceFile()
        {
            string bin = Path.GetDirectoryName(typeof(SQLServerSetupTests).Assembly.Location);
            string dir = Path.Combine(Path.GetTempPath(), "sqlsetup_" + Guid.NewGuid().ToString("N"));
            string component = Path.Combine(dir, "Component");
            Directory.CreateDirectory(component);
            try
            {
                foreach (string f in new[] { "SQLServerSetup.exe", "SQLServerSetup.exe.config" })
                    File.Copy(Path.Combine(bin, f), Path.Combine(dir, f));
                foreach (string f in new[] { "setup.exe", "libprofilestring.so" })
                    File.Copy(Path.Combine(bin, f), Path.Combine(component, f));
                File.WriteAllText(Path.Combine(component, "resource2012.txt"),
                    "[CMDLINE]\r\nPARAMETER=setup.exe /Q /ACTION=Install\r\n");

                // Any argument suppresses the end message box.
                var psi = new ProcessStartInfo(Path.Combine(dir, "SQLServerSetup.exe"), "quiet") { UseShellExecute = false };
                psi.EnvironmentVariables["MONO_IOMAP"] = "all";
                using (Process p = Process.Start(psi))
                {
                    Assert.True(p.WaitForExit(60000));
                    Assert.Equal(0, p.ExitCode);
                }

                string[] got = File.ReadAllLines(Path.Combine(component, "setup.args.txt"));
                Assert.Equal(4, got.Length);
                Assert.Equal("/Q", got[0]);
                Assert.Equal("/ACTION=Install", got[1]);
                Assert.StartsWith("/SQLSVCACCOUNT=", got[2]);
                Assert.NotEqual("/SQLSVCACCOUNT=", got[2]);
                Assert.Equal("/SAPWD=YOUR_SA_PASSWORD", got[3]);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
