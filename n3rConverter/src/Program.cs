/*
 * Starts the Windows Forms tool only if two guards pass. A named Mutex acts as a single-instance
 * lock: if another process already owns it, an error dialog is shown and the process exits. Next,
 * if ASM200Check.check() returns false, a warning dialog is shown and the process exits. Otherwise
 * the main form runs, and the mutex is closed in the finally block.
 */
using System;
using System.Windows.Forms;
using System.Threading;

using n3rConverter.Common;

namespace n3rConverter

{
    /// <summary>
    /// メインクラス
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Used as the mutex name, so every instance started with this code contends for the same
        /// lock.
        /// </summary>
        const string APP_NAME = "N3rConvertTool.exe";

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Mutex mt = null;
            string msg = null;

            try
            {
                // Mutexのチェック
                mt = new System.Threading.Mutex(false, APP_NAME);
                // A zero timeout makes WaitOne return at once, and false means another instance
                // already owns the mutex.
                if (false == mt.WaitOne(0, false))
                {
                    // Application.Run has not been called yet, so visual styles are enabled here
                    // for the dialog alone.
                    Application.EnableVisualStyles();
                    // 2重起動です
                    msg = "NDImageConverter cannot start more than once.";
                    msgDialog dlg = new msgDialog(iconSelect.ERROR_ICON, null, "OK", null, msg, 0);
                    dlg.ShowDialog();

                    mt.Close();
                    mt = null;
                    Environment.Exit(0);
                }

                ASM200Check chk = new ASM200Check();
                if (chk.check() == false)
                {
                    Application.EnableVisualStyles();
                    msg = "ASM300 is not installed, so you cannot start NDImageConverter.";
                    msgDialog dlg = new msgDialog(iconSelect.WARNING_ICON, null, "OK", null, msg, 0);
                    dlg.ShowDialog();
                    Environment.Exit(0);
                }
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // Application.Run blocks until the main form closes. The mutex stays owned for
                // that whole time, which is what turns away a second start.
                Application.Run(new n3rconverter());
            }
            catch (Exception e)
            {
            }
            finally
            {
                if (mt != null) mt.Close();
            }
        }
    }
}
