using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Microsoft.CSharp;
using Xunit;

namespace Lorvolin.Bus.Tests.ASM300AP
{
    public class ApLogConsoleProcessTests
    {
        /// <summary>
        /// The console's first log line. In a process whose program path names asm300ope,
        /// APLog.Print's level lookup stores the level through the registry remote object, whose
        /// loading logs again; that nested Print must not start the store again (it recursed
        /// until the stack overflowed).
        /// </summary>
        [Fact]
        public void LogPrintInTheConsoleProcessReturns()
        {
            string bin = Path.GetDirectoryName(typeof(APLog).Assembly.Location);
            string dir = Path.Combine(bin, "asm300ope-logcheck");
            Directory.CreateDirectory(dir);
            string exe = Path.Combine(dir, "logcheck.exe");
            CompilerParameters options = new CompilerParameters(new[] { "System.dll", typeof(APLog).Assembly.Location }, exe);
            options.GenerateExecutable = true;
            CompilerResults compiled = new CSharpCodeProvider().CompileAssemblyFromSource(options,
                "class P { static void Main() { Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print(\"TRACE\", " +
                "Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Error, \"start\"); System.Console.WriteLine(\"logged\"); } }");
            Assert.Empty(compiled.Errors);

            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\"");
            start.WorkingDirectory = bin;
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            start.EnvironmentVariables["MONO_PATH"] = bin;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process process = new Process())
            {
                System.Text.StringBuilder output = new System.Text.StringBuilder();
                process.StartInfo = start;
                process.OutputDataReceived += (s, e) => { lock (output) { output.AppendLine(e.Data); } };
                // A stack overflow writes a long trace: drained so the child never blocks on it.
                process.ErrorDataReceived += (s, e) => { };
                process.Start();
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                bool exited = process.WaitForExit(120000);
                if (!exited)
                {
                    process.Kill();
                }
                Assert.True(exited);
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
                lock (output) { Assert.Contains("logged", output.ToString()); }
            }
        }
    }
}
