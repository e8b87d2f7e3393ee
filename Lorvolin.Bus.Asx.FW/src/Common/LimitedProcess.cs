using System;
using System.Diagnostics;
using System.IO;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// 外部アプリケーションの起動・停止（コンソール 017 がヒートマップ等の外部アプリに使う）。
    /// A limited start runs the application only when no process of the same name is running yet.
    /// </summary>
    public static class LimitedProcess
    {
        /// <summary>
        /// 起動して、入力待ちになるまで待つ
        /// </summary>
        /// <param name="path">実行ファイルのパス</param>
        /// <param name="waitTime">起動後の待ち時間（ミリ秒）</param>
        /// <param name="limited">同名のプロセスが動いていれば起動しない</param>
        /// <returns>起動した（limited で既に動いていた場合も）なら true</returns>
        public static bool Start(string path, int waitTime, bool limited)
        {
            return Start(path, waitTime, limited, null);
        }

        /// <summary>
        /// 引数を付けて起動して、入力待ちになるまで待つ
        /// </summary>
        /// <param name="path">実行ファイルのパス</param>
        /// <param name="waitTime">起動後の待ち時間（ミリ秒）</param>
        /// <param name="limited">同名のプロセスが動いていれば起動しない</param>
        /// <param name="arguments">コマンドライン引数</param>
        public static bool Start(string path, int waitTime, bool limited, string arguments)
        {
            if (limited && Process.GetProcessesByName(Path.GetFileNameWithoutExtension(path)).Length > 0)
            {
                return true;
            }
            ProcessStartInfo info = new ProcessStartInfo(path);
            if (!string.IsNullOrEmpty(arguments))
            {
                info.Arguments = arguments;
            }
            info.WorkingDirectory = Path.GetDirectoryName(path);
            using (Process process = Process.Start(info))
            {
                if (process == null)
                {
                    return false;
                }
                try
                {
                    process.WaitForInputIdle(waitTime);
                }
                catch (InvalidOperationException)
                {
                    // no window (console application): nothing to wait for
                }
            }
            return true;
        }

        /// <summary>
        /// 同名のプロセスを終了させる: closes the main window, waits the given time and, when
        /// asked, ends the processes still running.
        /// </summary>
        /// <param name="name">プロセス名（拡張子なし）</param>
        /// <param name="waitTime">ウィンドウ応答待ち時間（ミリ秒）</param>
        /// <param name="directlyTerminate">待っても終わらなければ強制終了する</param>
        public static void Stop(string name, int waitTime, bool directlyTerminate)
        {
            foreach (Process process in Process.GetProcessesByName(name))
            {
                using (process)
                {
                    process.CloseMainWindow();
                    if (!process.WaitForExit(waitTime) && directlyTerminate)
                    {
                        process.Kill();
                    }
                }
            }
        }
    }
}
