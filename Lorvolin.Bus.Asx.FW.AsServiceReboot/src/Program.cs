using Lorvolin.Bus.Asx.FW.APLogLib;
using System;
using System.Threading;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.FW.AsServiceReboot
{
    /// <summary>
    /// エントリークラス
    /// </summary>
    static class Program
    {
        /// <summary>
        /// 再起動サービスの多重起動防止用のミューテックス名
        /// </summary>
        private const string SVRESTART_MUTEXNAME = "ASM200_SV_RESTART";

        /// <summary>
        /// メイン関数
        /// </summary>
        /// <param name="args">起動引数</param>
        [STAThread]
        static void Main(string[] args)
        {
            // Logged before the single-instance check, so every launch leaves a trace entry,
            // including a rejected second copy.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "AsReboot.Program.Main()");

            Mutex mutex = null;

            try
            {
                // The name is machine-wide, so every copy started with any service name shares
                // this one mutex.
                mutex = new Mutex(false, SVRESTART_MUTEXNAME);

                // 二重起動防止
                if(!WaitMutex(mutex))
                {
                    APLog.Print("Program", APLog.LogLevel.Trace, "Main() 再起動サービス重複起動");
                    Environment.Exit(0);
                }

                // Arguments are checked only after the mutex is held, so a second copy exits
                // quietly even when started without arguments.
                if (args.Length == 0)
                {
                    throw new ArgumentException("引数が不正");
                }

                // サービス再起動スレッドの起動
                RebootService rebootService = new RebootService(args[0]);
                // Start the worker only once the message loop is running, so its exit signal is not lost.
                EventHandler startOnIdle = null;
                startOnIdle = delegate(object sender, EventArgs e)
                {
                    Application.Idle -= startOnIdle;
                    rebootService.Start();
                };
                Application.Idle += startOnIdle;

                // ApplicationContext格納スレッド起動
                Application.Run(rebootService);
            }
            catch (ArgumentException ex)
            { 
                APLog.Print("AsServiceReboot", APLog.LogLevel.Error, ex.ToString());
            }
            finally
            {
                if (mutex != null)
                { 
                    // Closing the handle also lets the system release ownership, so another copy
                    // can start once this process is done.
                    mutex.Close();
                }
            }
        }

        /// <summary>
        /// 再起動サービスの多重起動防止処理
        /// </summary>
        /// <param name="mutex">Mutex</param>
        /// <returns>ロック成功可否</returns>
        private static bool WaitMutex(Mutex mutex)
        {
            try
            {
                // A zero timeout makes this a non-blocking try; false means another copy already
                // owns the mutex.
                return mutex.WaitOne(0, false);
            }
            catch (AbandonedMutexException ex)
            {
                APLog.Print("Program.WaitMutex", APLog.LogLevel.Trace, ex.ToString());
                // An abandoned mutex is logged; this copy now owns it and carries on.
                return true;
            }

            return false;
        }
    }
}
