/*
 * Starts the service-restart executable under mono with a service name, then waits for its log to
 * show that the restart of that service has begun. The log's size is taken before the start so
 * that only text written by this run is searched. The process is killed afterwards if it is still
 * running.
 */
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace Lorvolin.Bus.Tests.AsServiceReboot
{
    public class AsServiceRebootTests
    {
        /// <summary>
        /// asm300svRst.exe reads its settings and reaches the restart of the named service
        /// (logged). There is no service manager under Mono, so the restart itself is not run here.
        /// </summary>
        [Fact]
        public void ReachesTheRestartOfTheNamedService()
        {
            string bin = Path.GetDirectoryName(typeof(AsServiceRebootTests).Assembly.Location);
            string log = Path.Combine(bin, "log", "asm300svRst.log");
            string exe = "\"" + Path.Combine(bin, "asm300svRst.exe") + "\" ";
            // Recording the starting length skips everything earlier runs wrote to the same log
            // file; a missing log counts as length 0.
            long logStart = File.Exists(log) ? new FileInfo(log).Length : 0;
            // The quoted executable path is followed by the service name as its only argument.
            Process first = Process.Start(new ProcessStartInfo("mono", exe + "TestService") { UseShellExecute = false });
            try
            {
                string written = "";
                // Polls up to 100 times at 100 ms, about ten seconds, rereading the new part of
                // the log each time until the restart line appears.
                for (int i = 0; i < 100 && !written.Contains("TestServiceの再起動処理を開始しました。"); i++)
                {
                    Thread.Sleep(100);
                    written = Read(log, logStart);
                }
                Assert.Contains("TestServiceの再起動処理を開始しました。", written);
            }
            finally
            {
                // A process that has already exited is left alone; Kill would throw on it.
                if (!first.HasExited)
                {
                    first.Kill();
                }
            }
        }

        private static string Read(string path, long from)
        {
            if (!File.Exists(path))
            {
                return "";
            }
            // FileShare.ReadWrite lets the log be read while the running process still has it open
            // for writing.
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // Reading starts at the recorded length, so only this run's output is returned.
                stream.Seek(from, SeekOrigin.Begin);
                return new StreamReader(stream).ReadToEnd();
            }
        }
    }
}
