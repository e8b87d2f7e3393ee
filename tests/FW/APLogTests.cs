/*
 * Checks the framework logger through the files it leaves in the log folder beside the entry
 * assembly. Each test prints under a fresh GUID-based id, so FilesWith finds that test's lines
 * alone among all *.log files, whatever else the process has logged. One test checks the level
 * filter. The other drives the current file past its size limit and checks that a renamed file and
 * a fresh current file both hold the id.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Xunit;

namespace Lorvolin.Bus.Tests.FW
{
    /// <summary>
    /// APLog writes "date|level|thread|name|id|text" lines to log\&lt;process&gt;.log in the program
    /// folder (aplxml\ApLog.xml: level 3, 1 MB a file) and renames a full file to &lt;process&gt;_&lt;date&gt;.log.
    /// </summary>
    [Collection("FW")]
    public class APLogTests
    {
        private static readonly string LogDir =
            Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "log");

        private static string ReadAll(string file)
        {
            // FileShare.ReadWrite lets the file be read while the logger still has it open for
            // writing.
            using (var reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                return reader.ReadToEnd();
            }
        }

        private static string[] FilesWith(string text)
        {
            return Directory.GetFiles(LogDir, "*.log").Where(f => ReadAll(f).Contains(text)).ToArray();
        }

        [Fact]
        public void PrintWritesLinesUpToTheConfiguredLevel()
        {
            string id = "T" + Guid.NewGuid().ToString("N");
            APLog.Print(id, APLog.LogLevel.INFO, "shown");
            // Sequence lies beyond the configured level, so this line must not be written.
            APLog.Print(id, APLog.LogLevel.Sequence, "hidden");

            // Single fails if the lines landed in more than one file, as they would across a
            // rename.
            string log = ReadAll(FilesWith(id).Single());
            Assert.Contains("|Information|", log);
            Assert.Contains("|" + id + "|shown", log);
            Assert.DoesNotContain("hidden", log);
        }

        [Fact]
        public void FullLogIsRenamedAndANewOneStarted()
        {
            string id = "R" + Guid.NewGuid().ToString("N");
            string block = new string('x', 100000);
            string current = Path.Combine(LogDir, System.Diagnostics.Process.GetCurrentProcess().ProcessName + ".log");
            // Twelve blocks of 100000 characters come to about 1.2 MB, more than one file holds,
            // so at least one rename must happen.
            for (int i = 0; i < 12; i++)
            {
                long before = File.Exists(current) ? new FileInfo(current).Length : 0;
                APLog.Print(id, APLog.LogLevel.Error, block);
                // A current file shorter than before means it was just renamed and restarted.
                if (new FileInfo(current).Length < before)
                {
                    // The process's earlier lines filled the file: renamed names carry whole seconds,
                    // so the next rename must fall in another second.
                    System.Threading.Thread.Sleep(1000);
                }
            }
            APLog.Print(id, APLog.LogLevel.Error, "last");

            string[] files = FilesWith(id);
            Assert.True(files.Length >= 2);
            // An underscore marks a renamed file; the last line must be in the current file, whose
            // name has none.
            Assert.Contains(files, f => Path.GetFileName(f).Contains("_"));
            Assert.Contains(files, f => !Path.GetFileName(f).Contains("_") && ReadAll(f).Contains("|" + id + "|last"));
        }
    }
}
