/*
 * Appends lines of the form "time message" to a log file, and only while LogOutput is true. Writes
 * are serialized by a private lock, and the folder is created again before each write. Any I/O
 * failure is swallowed, so logging never interrupts the caller.
 */
using System;
using System.IO;
using System.Text;

namespace Heatmap.Common
{
    /// <summary>
    /// ログ出力クラス
    /// </summary>
    /// <remarks>1行に「日時 メッセージ」を追記する。LogOutputがfalseの間は何も書かない</remarks>
    public class Logger
    {
        private readonly string fileName;
        private readonly string folderPath;
        private readonly string dateFormat;
        /// <summary>
        /// Private lock object, so that concurrent Write calls on one Logger do not interleave
        /// their appends.
        /// </summary>
        private readonly object lockThis = new object();

        /// <summary>ログ出力有無</summary>
        public bool LogOutput { get; set; }

        /// <param name="fileName">ログファイル名</param>
        /// <param name="folderPath">ログフォルダ</param>
        /// <param name="dateFormat">行頭の日時書式</param>
        public Logger(string fileName, string folderPath, string dateFormat)
        {
            this.fileName = fileName;
            this.folderPath = folderPath;
            this.dateFormat = dateFormat;
        }

        /// <summary>ログファイルのフルパス</summary>
        public string FullName
        {
            get { return Path.Combine(folderPath, fileName); }
        }

        /// <summary>
        /// ログフォルダ作成
        /// </summary>
        public void Initialize()
        {
            if (LogOutput)
            {
                // The folder is created only if LogOutput is already true when this is called;
                // Write creates it again in any case.
                Directory.CreateDirectory(folderPath);
            }
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        public void Write(string message)
        {
            if (!LogOutput)
            {
                return;
            }
            lock (lockThis)
            {
                try
                {
                    Directory.CreateDirectory(folderPath);
                    // The time uses the invariant culture, so a format of "HH:mm:ss" at 9:05 gives
                    // "09:05:00 started" for the message "started", whatever the machine's locale.
                    File.AppendAllText(FullName, DateTime.Now.ToString(dateFormat, System.Globalization.CultureInfo.InvariantCulture) + " " + message + Environment.NewLine, Encoding.UTF8);
                }
                catch (Exception)
                {
                    // ログ出力の失敗で処理を止めない
                }
            }
        }
    }
}
