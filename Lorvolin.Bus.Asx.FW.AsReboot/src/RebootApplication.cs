/*
 * An ApplicationContext that waits for every running process with a given executable's name to
 * exit, then starts that executable again from the assembly directory. Start hands the work to a
 * background thread. That thread polls until no matching process is left, launches the file or
 * logs a failure, and then ends the context. Errors are logged rather than thrown.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.FW.AsReboot
{
    public class RebootApplication : ApplicationContext
    {
        /// <summary>
        /// Executable file name with its extension, such as "App.exe", later combined with the
        /// assembly directory to build the launch path.
        /// </summary>
        string _processName;

        /// <summary>
        /// The loop runs i from 0 through RETRY_NUM inclusive, so it allows up to eleven ten-second
        /// waits, about 110 seconds in all.
        /// </summary>
        const int RETRY_NUM = 10;
        const int RETRY_WAIT_MS = 10000;
        
        public RebootApplication(string processName)
        {
            _processName = processName;
        }

        public void Start()
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "RebootApplication.Start()");
            try
            {
                Thread th = new Thread(new ThreadStart(Reboot));
                // As a background thread it cannot keep the process alive once the message loop
                // has ended.
                th.IsBackground = true;
                th.Start();
            }
            catch (Exception ex)
            {
                APLog.Print("AsReboot Start()", APLog.LogLevel.ERROR, ex.ToString());
            }
        }
        
        private void Reboot()
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "RebootApplication.Reboot()");
            try
            {
                if (_processName == null)
                {
                    // The catch below logs this, and ExitThread still runs.
                    throw new ArgumentException("プロセス名がnull");
                }

                APLog.Print("AsReboot", APLog.LogLevel.INFO, _processName + "の再起動処理を開始しました。");

                // The argument must carry an extension because GetProcessesByName matches names
                // without it: "App.exe" is looked up as "App".
                int splitIndex = _processName.LastIndexOf('.');
                if (splitIndex < 0)
                {
                    throw new ArgumentException("プロセス名に拡張子が含まれていない");
                }

                // Cuts at the last dot, so "My.App.exe" becomes "My.App".
                string targetName = _processName.Substring(0, splitIndex);

                Process[] ps = Process.GetProcessesByName(targetName);

                // プロセスが終了するまで待機
                for (int i = 0; i <= RETRY_NUM; i++)
                {
                    if (ps.Length == 0)
                    {
                        break;
                    }
                    
                    // Records the tick count before sleeping so the trace shows the real time
                    // slept, which can differ from RETRY_WAIT_MS.
                    int wt = System.Environment.TickCount;
                    Thread.Sleep(RETRY_WAIT_MS);
                    ps = Process.GetProcessesByName(targetName);
                    APLog.Print("AsReboot", APLog.LogLevel.TRACE, string.Format("Sleep Time:{0} Num:{1}", System.Environment.TickCount - wt, i));
                }


                // ファームアプリ起動
                string path = System.IO.Path.Combine(ConstantManager.GetAssemblyPath(), _processName);
                // After the last wait ps may still list processes, and then the restart is logged
                // as failed and nothing is started.
                if (ps.Length == 0)
				{
                    APLog.Print("AsReboot", APLog.LogLevel.TRACE, path + "再起動実行");
					Process.Start(path);

                    APLog.Print("AsReboot", APLog.LogLevel.INFO, _processName + "を再起動しました。");
                }
                else
                { 
                    APLog.Print("AsReboot", APLog.LogLevel.ERROR, _processName + "の再起動に失敗しました。");
                }
            }
            catch (Exception ex)
            {
                APLog.Print("AsReboot", APLog.LogLevel.ERROR, ex.ToString());
            }
            
            //再起動プロセスを終する。
            ExitThread();
        }
    }
}
