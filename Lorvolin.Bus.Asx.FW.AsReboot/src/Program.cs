/*
 * Runs the reboot tool as a single instance: a named system mutex, taken without waiting, blocks a
 * second launch, and the first argument is handed to RebootApplication. Its Start then runs on the
 * first idle event of the message loop that Run drives.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.FW.AsReboot
{
    static class Program
    {
        private const string APRESTART_MUTEXNAME = "ASM200_RESTART";

        [STAThread]
        static void Main(string[] args)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "AsReboot.Program.Main()");
            Mutex mutex = null;
            try
            {
                mutex = new Mutex(false, APRESTART_MUTEXNAME);
                if (!WaitMutex(mutex))
                {
                    APLog.Print("Program", APLog.LogLevel.TRACE, "Main() 再起動アプリ重複起動");
                    Environment.Exit(0);

                }

                // A missing argument throws here and is only logged by the catch below, so the
                // process ends without entering the loop.
                if (args.Length == 0)
                {
                    throw new ArgumentException("引数が不正");
                }

                RebootApplication app = new RebootApplication(args[0]);
                // Start the worker only once the message loop is running, so its exit signal is not lost.
                EventHandler startOnIdle = null;
                startOnIdle = delegate(object sender, EventArgs e)
                {
                    // Unsubscribing first makes Start run once, since Idle fires each time the
                    // message queue empties.
                    Application.Idle -= startOnIdle;
                    app.Start();
                };
                Application.Idle += startOnIdle;
                Application.Run(app);
            }
            catch (ArgumentException aex)
            {
                APLog.Print("AsReboot", APLog.LogLevel.ERROR, aex.ToString());
            }
            finally
            {
                if (mutex != null) mutex.Close();
            }
        
        }
                static private bool WaitMutex(Mutex mutex)
        {
            try
            {
                // A zero timeout returns at once: true when this process gets the mutex, false
                // while another instance holds it.
                return mutex.WaitOne(0, false);
            }
            catch (AbandonedMutexException ex)
            {
                APLog.Print("Program.WaitMutex", APLog.LogLevel.TRACE, ex.ToString());
                // The previous instance died holding it; this instance now owns it.
                return true;
            }
            return false;
        }
    }
}
