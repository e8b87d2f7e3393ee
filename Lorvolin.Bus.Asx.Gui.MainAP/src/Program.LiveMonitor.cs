/*
 * Closes every live monitor this application may have started. For each of four remote-object
 * names it first checks a named mutex to see whether that monitor is running, and only then asks
 * its remote object to close. A name with no mutex, no client or a failing remote call is skipped,
 * so the remaining monitors are still tried.
 */
using System;
using System.Threading;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Gui.LiveMonitor;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 運用アプリケーションが起動したライブモニタ (asm200live) の終了
    /// </summary>
    static partial class Program
    {
        private const string LIVE_REMOTEOBJECT_NAME = "LiveMonitorRemoteObject";  // ライブモニタのリモートオブジェクト名称
        private const int LIVE_MONITOR_COUNT = 4;  // ライブモニタ数 (LiveMonitorRemoteObject, 1, 2, 3)

        /// <summary>
        /// 起動中のライブモニタ (LiveMonitorRemoteObject, 1, 2, 3) を閉じる
        /// </summary>
        public static void CloseLiveMonitor()
        {
            for (int i = 0; i < LIVE_MONITOR_COUNT; i++)
            {
                string remoteObjName = LIVE_REMOTEOBJECT_NAME;
                if (i > 0)
                {
                    // For i = 0 the bare name is used; i = 1..3 appends the digit, giving
                    // LiveMonitorRemoteObject1 to LiveMonitorRemoteObject3.
                    remoteObjName += i.ToString();
                }
                string mutexName = RemoteObjectManager.Instance.GetRemoteMutexName(remoteObjName);
                // An empty mutex name means nothing is registered under this name, so there is no
                // monitor to close.
                if (mutexName.Length == 0)
                {
                    continue;
                }
                // Mutex が取れなければそのモニタは起動中
                Mutex liveMutex = new Mutex(false, mutexName);
                // A false result from WaitMutex is read as the mutex being held elsewhere, which
                // means that monitor is running.
                bool running = !WaitMutex(liveMutex);
                if (!running)
                {
                    // Release only when this probe obtained the mutex, because releasing a Mutex
                    // the thread does not own throws.
                    liveMutex.ReleaseMutex();
                }
                // The handle is closed in both cases, so the probe never keeps the mutex.
                liveMutex.Close();

                if (running && RemoteObjectManager.Instance.CheckRemoteObjectClient(remoteObjName))
                {
                    try
                    {
                        LiveMonitorRemoteObject liveForm = (LiveMonitorRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient(remoteObjName);
                        liveForm.Close();
                    }
                    catch (Exception e)
                    {
                        // The failure is logged at DEBUG and the loop moves on to the next
                        // monitor.
                        APLog.Print("Program.CloseLiveMonitor", APLog.LogLevel.DEBUG, e.ToString());
                    }
                }
            }
        }
    }
}
