using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace Lorvolin.Bus.Tests.AsReboot
{
    public class AsRebootTests
    {
        /// <summary>
        /// asm300rst.exe waits while the named program runs and starts it again from its own
        /// folder once it has ended. The target is a native program (a copy of yes), since under
        /// Mono every managed program's process name is the runtime's.
        /// </summary>
        [Fact]
        public void RestartsTheProgramOnlyAfterItHasEnded()
        {
            string bin = Path.GetDirectoryName(typeof(AsRebootTests).Assembly.Location);
            string target = Path.Combine(bin, "RestartTarget.exe");
            File.Copy("/usr/bin/yes", target, true);
            Process first = Start(target, "x");
            Process reboot = Start("mono", "\"" + Path.Combine(bin, "asm300rst.exe") + "\" RestartTarget.exe");
            try
            {
                Thread.Sleep(3000);
                Assert.False(reboot.HasExited);
                Assert.Equal(new[] { first.Id }, Running().ToArray());

                first.Kill();
                first.WaitForExit();
                int restarted = 0;
                for (int i = 0; i < 300 && restarted == 0; i++)
                {
                    Thread.Sleep(100);
                    restarted = Running().FirstOrDefault();
                }
                Assert.NotEqual(0, restarted);
                Assert.NotEqual(first.Id, restarted);
            }
            finally
            {
                if (!reboot.HasExited)
                {
                    // Under Mono the message loop is not ended by ExitThread from the worker thread.
                    // Stopped first, so it can't start the target again after the kill below.
                    reboot.Kill();
                    reboot.WaitForExit(5000);
                }
                foreach (int id in Running())
                {
                    Process.GetProcessById(id).Kill();
                }
            }
        }

        private static int[] Running()
        {
            return Process.GetProcessesByName("RestartTarget").Select(p => p.Id).ToArray();
        }

        private static Process Start(string file, string arguments)
        {
            var info = new ProcessStartInfo(file, arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            Process process = Process.Start(info);
            process.OutputDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            return process;
        }
    }
}
