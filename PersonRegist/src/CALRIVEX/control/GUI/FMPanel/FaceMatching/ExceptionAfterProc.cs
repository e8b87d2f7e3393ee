/*
 * Records failures from the face-matching code and tells the user when the server did not answer.
 * AfterProc is an extension on Exception and the only public entry point. It first writes the
 * exception and its whole InnerException chain to a new log file under the user's local
 * application data. Then it walks the same chain looking for a NoResponseException and, if one is
 * found, shows a modal dialog. Nothing escapes AfterProc, so callers can use it inside their own
 * catch blocks.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows;
using PersonRegist.Properties;

namespace PersonRegist
{
    /// <summary>
    /// 例外共通処理実装クラス
    /// FaceMatchingSystem起因の例外発生時にシステム側で行う共通処理を実装する
    /// </summary>
    public static class ExceptionAfterProc
    {
        /// <summary>
        /// Relative to LocalApplicationData, so each Windows user gets their own log folder.
        /// </summary>
        private static readonly string LOG_DIR_PATH = "Lorvolin/logs";
        private static readonly string FILE_NAME = "FaceMatchingSystem_Exception";
        private static readonly string EXTENSION = ".log";

        /// <summary>
        /// 例外別の共通処理を行う
        /// </summary>
        /// <param name="ex">発生した例外</param>
        public static void AfterProc(this Exception ex)
        {
            // Every exception, including one thrown while logging, is swallowed here; the handler
            // must not raise a new error of its own.
            try
            {
                // Logging runs before the check, so if writing the log throws, control jumps to
                // the catch and the no-response dialog is not shown.
                WriteLog(ex);
                //無応答の場合、メッセージ出力
                if (IsNoResponseException(ex))
                {
                    // Topmost keeps the dialog above other windows. ShowDialog blocks the calling
                    // thread until the user closes it.
                    UCDialog msgWin = new UCDialog();
                    msgWin.Topmost = true;
                    msgWin.AddMessage(Resources.STR_01_056, false);
                    msgWin.AddMessage(Resources.STR_01_057, false);
                    msgWin.SetBtnName(Resources.STR_01_045);
                    msgWin.ShowDialog();
                    return;
                }
                else
                {
                    return;
                }
            }
            catch (Exception)
            {
                return;
            }
        }
        /// <summary>
        /// 例外情報をログに出力する
        /// </summary>
        /// <param name="ex">発生した例外</param>
        private static void WriteLog(Exception ex)
        {
            //バージョン取得
            AssemblyName assembly = Assembly.GetExecutingAssembly().GetName();
            // Taken from the executing assembly, so the log records this program's build and not
            // the caller's.
            string VERSION = assembly.Version.ToString();
            
            //ログディレクトリパスを作成
            string dir_path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), LOG_DIR_PATH);
            //ログディレクトリ作成
            Directory.CreateDirectory(dir_path);
            //ログファイル名を作成
            string file_name = FILE_NAME + "_" + DateTime.UtcNow.ToString("yyyyMMdd_HHmmssfff") + EXTENSION;
            // The name carries the UTC time down to milliseconds, so each call usually creates a
            // new file. Two calls in the same millisecond share a name; append mode then adds the
            // second entry after the first.
            string file_path = Path.Combine(dir_path, file_name);
            //ログ出力
            using (StreamWriter writer =
                new StreamWriter(file_path, true, Encoding.GetEncoding("UTF-8")))
            {
                //バージョン出力
                writer.WriteLine(string.Format("Version   ：{0:S}",
                                            VERSION));
                // The "s" sortable pattern writes both the UTC and local times without a zone
                // offset, so the labels are what tell them apart.
                writer.WriteLine(string.Format("Time(UTC) ：{0:S}",
                   DateTime.UtcNow.ToString("s")));
                writer.WriteLine(string.Format("Time(LST) ：{0:S}",
                    DateTime.Now.ToString("s")));
                //発生元出力
                writer.WriteLine(string.Format("Source    ：{0:S}",
                                            ex.Source));
                //例外メッセージ出力
                writer.WriteLine(string.Format("Message   ：{0:S}",
                                            ex.Message));
                //例外スタックトレース出力
                writer.WriteLine(string.Format("StackTrace：{0:S}",
                                            ex.StackTrace));

                // Inner exceptions are written with blank indentation instead of labels, each as a
                // message line then a stack-trace line, outermost first.
                Exception iex = ex;
                while (iex.InnerException != null)
                {
                    iex = iex.InnerException;
                    //例外メッセージ出力
                    writer.WriteLine(string.Format("            {0:S}",
                                                iex.Message));
                    //例外スタックトレース出力
                    writer.WriteLine(string.Format("            {0:S}",
                                                iex.StackTrace));
                }
            }
        }
        /// <summary>
        /// 例外が無応答例外かどうかを判定する
        /// </summary>
        /// <param name="ex">判定する例外</param>
        /// <returns>判定結果</returns>
        private static Boolean IsNoResponseException(Exception ex)
        {
            // Stays false when the chain has no match, including when InnerException is null at
            // the top level.
            Boolean result = false;

            //発生した例外が無応答例外ならtrue
            if (ex.GetType() == typeof(NoResponseException))
            {
                // The test compares exact runtime types, so a class derived from
                // NoResponseException would not match.
                return true;
            }

            //無応答例外か判定する例外
            Exception isNoResponseEx = ex;

            //ネストしている場合
            while (isNoResponseEx.InnerException != null)
            {
                //ネストしている例外に置き換える
                isNoResponseEx = isNoResponseEx.InnerException;
                // Stops at the first match in the chain. For example, a FaceMatchingException
                // wrapping a NoResponseException returns true on the first step.
                if (isNoResponseEx.GetType() == typeof(NoResponseException))
                {
                    result = true;
                    break;
                }
            }
            //判定結果を返す
            return result;
        }
    }
}
