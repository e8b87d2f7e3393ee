/*
 * Covers two framework services: remoting of the registry object over tcp, and the exception
 * manager's handling of errors by kind. The restart tests find restart processes by reading /proc,
 * so they work only where that file system exists. Each restart test takes a snapshot of matching
 * process ids before the call and compares after it, so restart processes already running do not
 * count.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Threading;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Xunit;

namespace Lorvolin.Bus.Tests.FW
{
    [Collection("FW")]
    public class RemoteAndRestartTests
    {
        /// <summary>
        /// The ASDB host registers "RegistryRemoteObject" from aplxml\remoteobjects.xml; a client
        /// gets it through RegistryRemoteObjectManager.ASDB over tcp on localhost.
        /// </summary>
        [Fact]
        public void RegisteredRegistryObjectAnswersItsClientOverTcp()
        {
            RemoteObjectManager.Instance.RegisterRemoteObject("RegistryRemoteObject");
            RegistryRemoteObject asdb = RegistryRemoteObjectManager.Instance.ASDB;

            // A transparent proxy shows the object came through remoting rather than as a local
            // instance.
            Assert.True(RemotingServices.IsTransparentProxy(asdb));
            // The value read through the proxy must equal the one read locally from
            // RegistryFolder.
            Assert.Equal(RegistryFolder.Instance.GetKey("ASM300_Constant").GetIntValue("RegionType"),
                         asdb.GetIntRegistry("ASM300_Constant", "RegionType"));
            // an error of the host comes back to the client
            Assert.Throws<KeyNotFoundException>(() => asdb.GetIntRegistry("NoSuchKey", "RegionType"));
        }

        // Processes whose command line names the restart program and this program (Mono on Linux).
        private static int[] RestartProcesses(string exeName)
        {
            var ids = new List<int>();
            foreach (Process process in Process.GetProcesses())
            {
                // A process that exits during the scan, or whose cmdline cannot be read, is
                // skipped by the catches below.
                try
                {
                    // cmdline holds the process's arguments separated by NUL characters; Contains
                    // is run on the whole string.
                    string commandLine = File.ReadAllText("/proc/" + process.Id + "/cmdline");
                    if (commandLine.Contains("asm300rst.exe") && commandLine.Contains(exeName))
                    {
                        ids.Add(process.Id);
                    }
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
            return ids.ToArray();
        }

        /// <summary>
        /// A critical error (by its innermost exception, aplxml\Exceptions.xml) starts
        /// asm300rst.exe from the program folder with this program's file name.
        /// </summary>
        [Fact]
        public void CriticalErrorStartsRestartProgramWithThisProgramsName()
        {
            string exeName = Path.GetFileName(Assembly.GetEntryAssembly().Location);
            int[] before = RestartProcesses(exeName);

            // The outer exception is a plain Exception; the Critical result comes from the inner
            // OutOfMemoryException.
            Assert.Equal(ExceptionHandleResult.Critical,
                         ExceptionManager.Instance.HandleException(new Exception("outer", new OutOfMemoryException())));

            int started = 0;
            // Polls up to 100 times, every 100 ms, about 10 seconds in all; FirstOrDefault gives 0
            // while no new process has appeared.
            for (int i = 0; i < 100 && started == 0; i++)
            {
                Thread.Sleep(100);
                started = RestartProcesses(exeName).Except(before).FirstOrDefault();
            }
            Assert.NotEqual(0, started);
            // The started restart program is killed so that it does not outlive the test.
            Process.GetProcessById(started).Kill();
        }

        [Fact]
        public void IllegalDataErrorIsReportedWithoutRestart()
        {
            string exeName = Path.GetFileName(Assembly.GetEntryAssembly().Location);
            int[] before = RestartProcesses(exeName);

            Assert.Equal(ExceptionHandleResult.Illegal,
                         ExceptionManager.Instance.HandleException(new IllegalDBDataException("bad row")));
            // A second gives a restart process time to appear before the check that none did.
            Thread.Sleep(1000);
            Assert.Empty(RestartProcesses(exeName).Except(before));
        }
    }
}
