/*
 * Runs one command line through the command interpreter named by the ComSpec environment variable
 * and returns what it wrote to standard output; one shared instance is created on first use.
 */
namespace Lorvolin.Bus.Asx.FW.DosCommandLib
{
    using System;
    using System.Diagnostics;
    using Lorvolin.Bus.Asx.FW.APLogLib;

    /// <summary>
    /// Dosコマンドライブラリ
    /// </summary>
    public class DosCommand
    {
        /// <summary>
        /// インスタンス
        /// </summary>
        private static DosCommand _dosCommand;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private DosCommand()
        {
        }

        /// <summary>
        /// インスタンスチェック
        /// </summary>
        public static DosCommand Instance
        {
            get
            {
                if (_dosCommand == null)
                {
                    _dosCommand = new DosCommand();
                }
                return _dosCommand;
            }
        }

        /// <summary>
        /// Dosコマンド実行
        /// </summary>
        /// <param name="dosCommand">dosコマンド</param>
        /// <returns>実行結果</returns>
        public string Execute(string dosCommand)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "DosCommand.Execute()");

            try
            {
                ProcessStartInfo psi = new ProcessStartInfo();
                Process p;

                psi.FileName = Environment.GetEnvironmentVariable("ComSpec");   // "cmd.exe"
                psi.RedirectStandardInput = false;
                psi.RedirectStandardOutput = true;
                psi.UseShellExecute = false;
                psi.CreateNoWindow = true;

                // /c makes the interpreter run the text and then exit; the command is appended as
                // given, with no quoting.
                psi.Arguments = "/c " + dosCommand;

                p = Process.Start(psi);

                // Standard output is read to its end before WaitForExit, because waiting first
                // could block if the child fills the output pipe while waiting for a reader.
                string result = p.StandardOutput.ReadToEnd();

                p.WaitForExit();

                return result;
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.Debug, "DosCommand.Execute() Error = " + ex.ToString());
                // Any failure in starting the process or reading its output is logged and returned
                // as null, which callers can tell apart from an empty output string.
                return null;
            }
        }

    }
}
