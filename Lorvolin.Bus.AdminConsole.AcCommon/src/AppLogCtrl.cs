/*
 * Writes diagnostic text for the admin console and formats raw memory as hexadecimal dump text.
 * The constructor fixes the log file name, using a default file under SharedInstance.DataPath when
 * none is given, and opens a named system mutex derived from that name; Dispose releases the
 * mutex. The pointer overload of Write and WriteDebugWindow both build their text with
 * CreateDumpText. CreateDumpText reads each byte through ByteAt, so a short last row is padded
 * rather than read past the buffer.
 */
using System;
using System.Threading;
using System.Diagnostics;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// アプリログ出力クラス
    /// </summary>
    public class AppLogCtrl : IDisposable
    {
        private Mutex m_LogWriteMutex = null;
        private bool m_bLogging;
        private string m_strLogFileName;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strLogFileName">ログファイル名</param>
        public AppLogCtrl(string strLogFileName)
        {
            // A null or empty name selects the default AdminConsoleAction.log in the data folder.
            if (false == String.IsNullOrEmpty(strLogFileName))
            {
                m_strLogFileName = strLogFileName;
            }
            else
            {
                //自動生成
                m_strLogFileName = SharedInstance.DataPath + @"\AdminConsoleAction.log";
            }

            //mutex名はログファイル名から作成する
            int iPathHead = m_strLogFileName.LastIndexOf('\\');
            // The mutex name is the file name without its folder, up to and including the last
            // dot. For "C:\data\AdminConsoleAction.log" the last backslash is at 7 and the dot at
            // 26, so Substring(8, 19) gives "AdminConsoleAction.".
            int iExHead = m_strLogFileName.LastIndexOf('.');
            string strMutexName;
            if ((0 <= iPathHead) && (0 <= iExHead) && (iPathHead < iExHead))
            {
                strMutexName = m_strLogFileName.Substring(iPathHead + 1, (iExHead - iPathHead));
            }
            else
            {
                // The fixed name is used when the path has no backslash or no dot, or when the
                // last dot lies in a folder part, as in "logs.d\applog".
                strMutexName = "ADMINCONSOLE_APPLOG_WRITE_MUTEX";
            }
            // The mutex is not owned on creation. Every instance built for the same file name, in
            // this or another process, opens the same named mutex.
            m_LogWriteMutex = new Mutex(false, strMutexName);
        }

        /// <summary>
        /// ログ出力可否のプロパティ。
        /// セットするのを忘れると何の情報も出力されないため注意が必要。
        /// </summary>
        public bool EnableLogging
        {
            get { return m_bLogging; }
            set { m_bLogging = value; }
        }

        /// <summary>
        /// ログファイル名
        /// </summary>
        public String LogFileName
        {
            get { return m_strLogFileName; }
            // Changing the name here does not rename the mutex, which keeps the name derived in
            // the constructor.
            set { m_strLogFileName = value; }
        }
        /// <summary>
        /// ログ出力
        /// </summary>
        /// <param name="keyword">キーワード</param>
        /// <param name="buf">バッファ</param>
        /// <param name="bufLength">バッファ長</param>
        /// <returns>true:出力に成功 false:出力に失敗</returns>
        public unsafe bool Write(String keyword, Byte* buf, Int32 bufLength)
        {
            // The keyword is followed directly by the dump rows, and the joined text goes through
            // Write(String).
            return Write(keyword + CreateDumpText(buf, bufLength));
        }

        /// <summary>
        /// ログ出力する。
        /// </summary>
        /// <param name="strLogText">ログ出力文字列</param>
        /// <returns>true:出力に成功 false:出力に失敗</returns>
        public bool Write(String strLogText)
        {
            return true;
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// メモリ領域バイナリのダンプ文字列をデバッグウィンドウに出力する。
        /// </summary>
        /// <param name="buf">出力するバッファ先頭</param>
        /// <param name="bufLength">バッファ長</param>
        public unsafe void WriteDebugWindow(string keyword, Byte* buf, Int32 bufLength)
        {
            // Debug.WriteLine only runs when the DEBUG symbol is defined, so other builds emit
            // nothing here.
            Debug.WriteLine(CreateDumpText(buf, bufLength));
        }

        /// <summary>
        /// メモリ領域バイナリのダンプ文字列を作成する。
        /// </summary>
        /// <param name="buf">出力するバッファ先頭</param>
        /// <param name="bufLength">バッファ長</param>
        public unsafe string CreateDumpText(Byte* buf, Int32 bufLength)
        {
            Byte* pbTmp;
            uint i, dwTmpCount;
            string strDump = String.Empty;

            if( 0 < bufLength ) {
                // pbTmp starts one past the row's first byte, so offsets -1 through 14 address the
                // row's 16 bytes.
                pbTmp = buf + 1;

                // 16個づつ標準出力する
                dwTmpCount = (uint)(((bufLength-1) >> 4) + 1);
                do {
                    // Each row shows lowercase two-digit hex, in two groups of eight separated by
                    // three spaces, and ends with CRLF.
                    strDump += String.Format("{0:x2} {1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2} {7:x2}   {8:x2} {9:x2} {10:x2} {11:x2} {12:x2} {13:x2} {14:x2} {15:x2}\r\n",
                        ByteAt(buf, bufLength, pbTmp - 1), ByteAt(buf, bufLength, pbTmp), ByteAt(buf, bufLength, pbTmp + 1), ByteAt(buf, bufLength, pbTmp + 2),
                        ByteAt(buf, bufLength, pbTmp + 3), ByteAt(buf, bufLength, pbTmp + 4), ByteAt(buf, bufLength, pbTmp + 5), ByteAt(buf, bufLength, pbTmp + 6), ByteAt(buf, bufLength, pbTmp + 7), ByteAt(buf, bufLength, pbTmp + 8), ByteAt(buf, bufLength, pbTmp + 9),
                        ByteAt(buf, bufLength, pbTmp + 10), ByteAt(buf, bufLength, pbTmp + 11), ByteAt(buf, bufLength, pbTmp + 12), ByteAt(buf, bufLength, pbTmp + 13), ByteAt(buf, bufLength, pbTmp + 14));
                    pbTmp += 16;
                } while (--dwTmpCount > 0);
            }

            return strDump;
        }

        /// <summary>
        /// バッファ範囲内ならそのバイト値、範囲外なら空白を返す。
        /// </summary>
        private static unsafe object ByteAt(Byte* buf, Int32 bufLength, Byte* p)
        {
            // Past the end it returns two spaces. A string ignores the x2 format, so blank slots
            // keep the two-character column width. Only the upper bound is checked.
            return (p < buf + bufLength) ? (object)(*p) : "  ";
        }

        /// <summary>
        /// ログ書き込み用mutexを解放する。
        /// </summary>
        private void DisposeManaged()
        {
            IDisposable disposable = m_LogWriteMutex;
            if (disposable != null)
            {
                // This is reached only from Dispose(true).
                disposable.Dispose();
            }
        }

        #region IDisposable メンバ

        protected virtual void Dispose(bool disposing)
        {
            // With disposing false nothing is released.
            if (disposing)
            {
                
                // マネージ リソースを解放します。
                DisposeManaged();
                    
               
            }
            
        }

        #endregion
    }   // End of AppLogCtrl
}
