using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Lorvolin.Bus.Tests.N3rConverter
{
    /// <summary>
    /// With the shipped conf files, Start hands the listed .n3r file to the conversion control
    /// (stand-in), and the finished output is renamed after the source in the output folder and
    /// the control calls are logged.
    /// </summary>
    public class N3rConverterTests
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        [Fact]
        public void StartConvertsListedFileIntoOutputFolder()
        {
            string work = Path.Combine(Path.GetTempPath(), "n3r_" + Guid.NewGuid().ToString("N"));
            string inDir = Path.Combine(work, "in"), outDir = Path.Combine(work, "out"), logDir = Path.Combine(work, "log");
            Directory.CreateDirectory(inDir);
            Directory.CreateDirectory(outDir);
            byte[] recording = Enumerable.Range(0, 200000).Select(i => (byte)(i * 7)).ToArray();
            recording[0x13] = 0; // not encrypted
            File.WriteAllBytes(Path.Combine(inDir, "cam01.n3r"), recording);

            string oldDir = Environment.CurrentDirectory;
            string oldLog = Environment.GetEnvironmentVariable("N3RLOGDIR");
            // The program reads conf/ from the current folder and logs to N3RLOGDIR.
            Environment.CurrentDirectory = Path.GetDirectoryName(typeof(N3rConverterTests).Assembly.Location);
            Environment.SetEnvironmentVariable("N3RLOGDIR", logDir);
            SynchronizationContext oldContext = SynchronizationContext.Current;
            LoopContext loop = new LoopContext();
            try
            {
                using (var form = new n3rConverter.n3rconverter())
                {
                    object listOp = typeof(n3rConverter.n3rconverter).GetField("listOp", Private).GetValue(form);
                    listOp.GetType().GetMethod("setFileList").Invoke(listOp, new object[] { inDir });
                    ((TextBox)typeof(n3rConverter.n3rconverter).GetField("txtOutput", Private).GetValue(form)).Text = outDir;
                    // As under Application.Run, the control's events come back to this thread's loop below.
                    // Set after the form is made, as making it installs Mono's WinForms context, which
                    // marshals to the first WinForms thread of the process (maybe an earlier test's).
                    SynchronizationContext.SetSynchronizationContext(loop);
                    typeof(n3rConverter.n3rconverter).GetMethod("lblStart_MouseClick", Private).Invoke(form, new object[] { null, null });

                    string result = Path.Combine(outDir, "cam01.mp4");
                    DateTime until = DateTime.Now.AddSeconds(30);
                    while (!File.Exists(result) && DateTime.Now < until)
                    {
                        loop.RunPending();
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                    Assert.Equal(recording, File.ReadAllBytes(result));
                }
                string log = File.ReadAllText(Directory.GetFiles(logDir, "NDImageConverterLog_*.log").Single());
                Assert.Contains("[Control] ConvertFile Command[1]", log);
                Assert.Contains("lwidth[640] lheight[480]", log);
                Assert.Contains("status[0]", log);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(oldContext);
                Environment.CurrentDirectory = oldDir;
                Environment.SetEnvironmentVariable("N3RLOGDIR", oldLog);
                Directory.Delete(work, true);
            }
        }

        [Fact]
        public void FolderScanRowsStartUnselected()
        {
            string dir = Path.Combine(Path.GetTempPath(), "n3r_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                File.WriteAllBytes(Path.Combine(dir, "cam01.n3r"), new byte[64]);
                Type type = typeof(n3rConverter.n3rconverter).Assembly.GetType("n3rConverter.N3rListOperator");
                object listOp = Activator.CreateInstance(type, true);
                type.GetMethod("setFileList").Invoke(listOp, new object[] { dir });

                Assert.Equal(0, type.GetMethod("GetSelectStatus").Invoke(listOp, new object[] { 0 }));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    
        /// <summary>Runs the calls sent from other threads on the thread that calls RunPending.</summary>
        private sealed class LoopContext : SynchronizationContext
        {
            private readonly System.Collections.Concurrent.ConcurrentQueue<Action> m_pending = new System.Collections.Concurrent.ConcurrentQueue<Action>();

            public override void Send(SendOrPostCallback d, object state)
            {
                using (ManualResetEventSlim done = new ManualResetEventSlim())
                {
                    m_pending.Enqueue(() => { try { d(state); } finally { done.Set(); } });
                    done.Wait();
                }
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                m_pending.Enqueue(() => d(state));
            }

            public void RunPending()
            {
                Action call;
                while (m_pending.TryDequeue(out call))
                {
                    call();
                }
            }
        }
}
}
