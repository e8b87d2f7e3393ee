/*
 * Writes application log lines to a size-rotated text file and, on top of that, emits timestamped
 * sequence-diagram markup tracing calls between the USER, OPE and LIVEIP participants. Every
 * public writer funnels into Print. Print filters by the ApLogLevel setting from ApLogManager,
 * opens the file lazily on first use, formats a pipe-separated line and rotates the file when the
 * megabyte limit is reached. All file state is static and guarded by one lock, so the class acts
 * as one logger per process. SetId must run before the first Print to affect the file name, and
 * after Close every later call writes nothing.
 */
using System;
using System.Text;
using System.IO;
using System.Threading;
using System.Reflection;
using System.Diagnostics;
using System.Globalization;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Microsoft.Win32;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.RegistryLib;

namespace Lorvolin.Bus.Asx.FW.APLogLib
{

    /// <summary>
    /// ApLog操作クラス
    /// ※手順なし
    /// </summary>
    public sealed class APLog
    {
        /// <summary>ログの出力元（Print の id）を名前で書くときの定数（機器コンポーネント 033 が使う）。</summary>
        public static class LogModule { public const string Nd400 = "Nd400"; }
        /// <summary>機器コンポーネントのログ出力元（Print の id、機器 058 が使う）。</summary>
        public static class LogEquipment { public const string Hd300 = "Hd300"; }

        /// <summary>
        /// ログ出力レベル
        /// </summary>
        public enum LogLevel
        {
            /// <summary>
            /// Lower numbers are more severe. Print keeps a level only while its number is at most
            /// the ApLogLevel setting, so a setting of 2 passes Error, Warning and Information and
            /// drops Debug and Sequence.
            /// </summary>
            Error = 0,
            Warning = 1,
            Information = 2,
            Debug = 3,
            Sequence = 4,

            // Other spellings of the five levels used by the callers across the suite.
            A_ERR = Error, CRT = Error, Critical = Error, EMERGENCY = Error, ERR = Error,
            /// <summary>
            /// Each alias carries the same number as its target, so it filters the same way and is
            /// written under the target's name from LevelNames; for example, LogLevel.WARN is
            /// written as Warning.
            /// </summary>
            ERROR = Error, ERROR_ = Error, ERROR_3 = Error, Emergency = Error, ErrorLevel = Error,
            FATAL = Error, Fatal = Error, LOG_ERROR = Error, L_SYSTEMFAIL = Error, _ERR = Error,
            障害 = Error, // the console (017)
            HIGH = Warning, High = Warning, Level1 = Warning, SIGNIFICANCE = Warning, W = Warning,
            WARN = Warning, WARNING = Warning, Warn = Warning,
            APPLICATION = Information, Always = Information, COMMON = Information,
            CONFIRM = Information, CONTROL = Information, EventLevel = Information,
            INF = Information, INFO = Information, INFOMATION = Information, INFOR = Information,
            INFORMATION = Information, Info = Information, Info3 = Information,
            L3_INFORM = Information, LOGLEVEL_INFO = Information, LOGLV_INFO = Information,
            LOG_INF = Information, LOG_INFO = Information, LOG_INFORMATIONAL = Information,
            Level2 = Information, LpgLevel2 = Information, MESSAGE = Information,
            MIDDLE = Information, Medium = Information, Message = Information, Middle = Information,
            NORMAL = Information, NOTICE = Information, Normal = Information, Notice = Information,
            OPERATE = Information, Operation = Information, OutPut = Information,
            Output = Information, PG_NORMAL = Information, Print = Information,
            STANDARD = Information, Status = Information, WORK = Information, Write = Information,
            kLogLevelINFO = Information,
            ALL = Debug, API = Debug, APLOG_T_STEP4 = Debug, APTrace = Debug, All = Debug,
            BELOW_NOMAR = Debug, CALL = Debug, D = Debug, DBG = Debug, DEBUG = Debug,
            DEBUG2 = Debug, DEBUG3 = Debug, DEBUG5 = Debug, DEBUG_ = Debug, DEBUG_3 = Debug,
            DEBUG_LOG1 = Debug, DETAIL = Debug, Debug000 = Debug, Debug1 = Debug, Debug7 = Debug,
            DebugInfo = Debug, DebugPrint = Debug, DebugShort = Debug, Detail = Debug,
            Developer = Debug, FL_MANAGED = Debug, FaultAnalysis = Debug, Fine = Debug,
            Finest = Debug, Flow = Debug, Function = Debug, INFOFUNCTION = Debug, K_DEBUG = Debug,
            LEVEL3 = Debug, LEVEL_LOW = Debug, LOG_APP_FUNC = Debug, LOG_DEBUG = Debug,
            LOG_LV_TRACE = Debug, LOG_VERBOSE = Debug, LOW = Debug, LV3 = Debug,
            LV_5_MODULE = Debug, L_TRACE = Debug, Level3 = Debug, Level_3 = Debug, LogDEBUG = Debug,
            LogLevelTrace = Debug, Low = Debug, LpgLevel3 = Debug, METHOD = Debug, Method = Debug,
            MethodCall = Debug, MethodTrace = Debug, None = Debug, NotImportant = Debug,
            Path = Debug, Performance = Debug, REPAIR = Debug, Run = Debug, RunLevel = Debug,
            Start = Debug, Step = Debug, Support = Debug, TEST = Debug, TRACE = Debug, TRC = Debug,
            TRCE = Debug, Trace = Debug, TraceW = Debug, Up = Debug, VERBOSE = Debug,
            Verbose = Debug, _3 = Debug, _DEBUG = Debug, debug = Debug,
        }

        /// <summary>
        /// ログに書くレベル名（LogLevel の別名ではなく、この5つの名前で書く）
        /// </summary>
        private static readonly string[] LevelNames = { "Error", "Warning", "Information", "Debug", "Sequence" };

        /// <summary>
        /// ログ出力元ID
        /// </summary>
        public static class LogType
        {
            public const string TRACE = "TRACE";
        }

        // Other names of the log IDs and levels used by the callers across the suite.
        public const string TRACE = LogType.TRACE, TraceLevel = LogType.TRACE, LOGTRACE = LogType.TRACE;
        /// <summary>
        /// SQLTRACE and STRACE are IDs with their own text, unlike the aliases before them, which
        /// all equal "TRACE".
        /// </summary>
        public const string SQLTRACE = "SQLTRACE", STRACE = "STRACE";
        public const LogLevel NOTIFY = LogLevel.Information;
        // Level names the LiveMonitorIP viewer (016) uses, and its log-ID class "Category".
        public const LogLevel Option0 = LogLevel.Debug, Top = LogLevel.Debug, BASIC = LogLevel.Information, Fatal = LogLevel.Error, INTERNAL_FAILURE = LogLevel.Error;
        public static class Category { public const string TRACE = LogType.TRACE; }
        // The level name the console's (017) live monitor alarm control uses.
        public const LogLevel DEBUG = LogLevel.Debug;
        // The level name the console's (017) live monitor alarm control logs its failures under.
        public const LogLevel ERROR = LogLevel.Error;
        // The console's (017) display control: the log ID by module name.
        public static class ApLogModuleName { public const string ImageAreaUC = "ImageAreaUC", ASM300 = "ASM300"; }

        /// <summary>
        /// Holds the same TRACE id under the name Level, so Level.TRACE logs under the same ID as
        /// LogType.TRACE.
        /// </summary>
        public static class Level
        {
            public const string TRACE = LogType.TRACE;
        }

        public static class LogFilter
        {
            public const string TRACE = LogType.TRACE;
        }

        /// <summary>
        /// トレースログ出力（ID "TRACE"、Debug レベル）
        /// </summary>
        public static void Trace(string log)
        {
            // Trace lines appear only when ApLogLevel is 3 or higher, because they go through
            // Print at Debug.
            Print(LogType.TRACE, LogLevel.Debug, log);
        }

        /// <summary>
        /// ロックオブジェクト
        /// </summary>
        private static object _lock = new Object();

        /// <summary>
        /// ログファイルストリーム
        /// </summary>
        private static StreamWriter _logStream = null;

        /// <summary>
        /// ログファイルサイズ
        /// </summary>
        private static long _fileSize = 0;

        /// <summary>
        /// 改行コード長
        /// </summary>
        private static int _CrLfLen = 0;

        /// <summary>
        /// 保存ファイルサイズ
        /// </summary>
        private static int _eachFileSize = 0;

        /// <summary>
        /// 保存ファイル数
        /// </summary>
        private static int _maxRecentLogCnt = 0;

        /// <summary>
        /// ログパス名
        /// </summary>
        private static string _logPathName = String.Empty;

        /// <summary>
        /// ログファイル名
        /// </summary>
        private static string _logFileName = String.Empty;

        /// <summary>
        /// ログ拡張子
        /// </summary>
        private static string _logFileExt = String.Empty;

        /// <summary>
        /// ログパスファイル名
        /// </summary>
        private static string _logPathFileName = String.Empty;

        /// <summary>
        /// リネームファイルパス
        /// </summary>
        private static string _logRenameFileForm = String.Empty;

        /// <summary>
        /// ライブモニタIPのインデックス
        /// (ログファイル名に使用)
        /// </summary>
        private static int _liveMonitorIPIdx = -1;

        /// <summary>
        /// ライブモニタのインデックス
        /// (ログファイル名に付与)
        /// </summary>
        private static int _liveMonitorIdx = -1;

        /// <summary>
        /// ログ出力先の指定
        /// </summary>
        public const string ASM300MAIN = "ASM300MAIN";
        /// <summary>
        /// Two-placeholder thread-name format. Its text contains ASM300MAIN, so a thread named from
        /// it is reported as Main by Print and by the sequence writers.
        /// </summary>
        public const string LIVEIPMAIN = "ASM300MAIN_LIVEIP{0}-{1}";
        /// <summary>The console's (017) log name as its device management views give it ("ASM300", as its other files write it)</summary>
        public const string LOG_NAME_KEY_ASM300 = "ASM300";
        /// <summary>VI（ビデオサーバー）機器のログID</summary>
        public const string LOG_CATEGORY_VI = "VI";
        /// <summary>The main operation application's log name ("MainAp", as the POS list's other lines write it)</summary>
        public const string MODULE_MAINAP = "MainAp";
        /// <summary>
        /// One stopwatch is shared by all threads: SeqArrowUserToOpe starts it and
        /// SeqArrowOpeToUser stops, reports and resets it, so overlapping user requests share one
        /// measurement.
        /// </summary>
        private static readonly System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();

        /// <summary>
        /// ログの終了を管理する変数
        /// </summary>
        private static bool _isClosed = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private APLog()
        {
        }
        
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~APLog()
        {
            Close();
        }
        
        /// <summary>
        /// ライブモニタのインデックスを保有
        /// </summary>
        /// <param name="liveMonitorIdx">ライブモニタのインデックス</param>
        /// <param name="liveMonitorIPIdx">ライブモニタIPのインデックス</param>
        public static void SetId(int liveMonitorIdx, int liveMonitorIPIdx)
        {
            // The indexes are only stored here. They enter the log file name when Print first
            // opens the file, so a call made after that first Print changes only the values shown
            // in sequence notes.
            _liveMonitorIdx = liveMonitorIdx;
            _liveMonitorIPIdx = liveMonitorIPIdx;
        }

        /// <summary>
        /// PrintEx
        /// </summary>
        /// <param name="id">ID文字列</param>
        /// <param name="level">出力レベル</param>
        /// <param name="log">ログ文字列</param>
        /// <remarks></remarks>
        public static void PrintEx(string id, LogLevel level, string log)
        {
            // Frame 1 is the method that called PrintEx, so the message is prefixed as
            // "Full.Class.Name : Method : " before taking the normal Print path.
            StackFrame _methodBase = new StackFrame(1);
            string classType = _methodBase.GetMethod().ReflectedType.FullName;
            string methodName = _methodBase.GetMethod().Name;
            Print(id, level, classType + " : " + methodName + " : " + log);
        }

        /// <summary>
        /// log出力
        /// </summary>
        /// <param name="id">ID文字列</param>
        /// <param name="level">出力レベル</param>
        /// <param name="log">ログ文字列</param>
        /// <remarks></remarks>
        public static void Print(string id, LogLevel level, string log)
        {
            //ログ出力が終了している場合は処理を終了する
            if (_isClosed)
            {
                // Only Close sets _isClosed and nothing clears it, so after shutdown nothing is
                // written and the file is not reopened.
                return;
            }

            // A null id or a null log is dropped silently, while an id over 128 characters raises
            // an exception.
            if (id == null)
            {
                return;
            }

            if (id.Length > 128)
            {
                // This is thrown before the try block, so it reaches the caller instead of being
                // swallowed like file errors.
                throw new ArgumentException("ID");
            }
            // The level is read through ApLogManager on every call, so a changed registry value
            // takes effect at once. A missing or non-numeric setting throws here, which is also
            // outside the try.
            if (level > (LogLevel)ApLogManager.Instance.GetAsInt("ApLogLevel"))
            {
                return;
            }

            if (log == null)
            {
                return;
            }

            // Keeps the message at exactly 102400 characters: 102397 kept characters plus three
            // dots.
            if (log.Length > 102400)
            {
                log = log.Substring(0, 102397) + "...";
            }

            try
            {
                // One lock serializes opening, rotation and writing across all threads of the
                // process.
                lock (_lock)
                {
                    // ファイルオブジェクト取得
                    if (_logStream == null)
                    {
                        // 保存ファイルサイズ
                        _eachFileSize = ApLogManager.Instance.GetAsInt("ApLogSize");

                        // 保存ファイル数
                        _maxRecentLogCnt = ApLogManager.Instance.GetAsInt("ApLogFileNumber");

                        // レジストリに保存しているApLogパス
                        try
                        {
                            // The size limit and file count above are read only when the stream is
                            // first opened, so they stay fixed for the life of the process. Any
                            // failure while resolving the path setting falls back to a log folder
                            // next to the entry executable.
                            _logPathName =
                                Environment.ExpandEnvironmentVariables(
                                    ApLogManager.Instance.GetAsString(
                                        RegistryMove.FileMoveInstallPass("ApLogPath", "garsaVik_ApLogPath")));
                        }
                        catch
                        {
                            _logPathName = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\log\\";
                        }

                        // ログファイル名
                        Process ps = Process.GetCurrentProcess();
                        // The file name is the process name plus each index that was set, each
                        // written with at least two digits; for example, process app after
                        // SetId(3, 12) logs to app0312.log.
                        _logFileName = ps.ProcessName;
                        if (_liveMonitorIdx >= 0)
                        {
                            _logFileName += _liveMonitorIdx.ToString("00", null);
                        }
                        if (_liveMonitorIPIdx >= 0)
                        {
                            _logFileName += _liveMonitorIPIdx.ToString("00", null);
                        }
                        ps.Close();
                        ps.Dispose();

                        // ログファイル拡張子 
                        _logFileExt = "log";

                        // ログパスファイル名
                        _logPathFileName = String.Format(null,
                                                         "{0}\\{1}.{2}", _logPathName, _logFileName, _logFileExt);

                        // リネームファイルパスファイル名
                        _logRenameFileForm = String.Format(null,
                                                           "{0}\\{1}_{2}.{3}",
                                                           _logPathName, _logFileName, "{0}", _logFileExt);

                        // ファイルオープン
                        Directory.CreateDirectory(_logPathName);
                        // AppendText writes UTF-8 and appends, so a file left by an earlier run is
                        // continued rather than overwritten.
                        _logStream = File.AppendText(_logPathFileName);

                        // ファイルサイズ取得
                        FileInfo size = new FileInfo(_logPathFileName);
                        // The byte count starts from the existing file length, so rotation
                        // accounts for what earlier runs wrote.
                        _fileSize = size.Length;

                        // 改行コード取得
                        _CrLfLen = _logStream.NewLine.Length;
                    }
                    // ログデータの作成
                    int id_Thread = Thread.CurrentThread.GetHashCode();
                    // The current thread's hash code is padded to at least three digits; for
                    // example, 7 becomes 007.
                    string th_ID = id_Thread.ToString("000");

                    string threaName = string.Empty;
                    // Threads whose name contains ASM300MAIN show as Main, other named threads as
                    // Back plus their name, and unnamed threads as Back.
                    if (Thread.CurrentThread.Name != null && Thread.CurrentThread.Name.Contains(ASM300MAIN))
                    {
                        threaName = "Main";
                    }
                    else if (Thread.CurrentThread.Name != null)
                    {
                        threaName = "Back " + Thread.CurrentThread.Name;
                    }
                    else
                    {
                        threaName = "Back";
                    }

                    // Line layout is timestamp with microseconds|level name|thread number|thread
                    // label|id|message. The level name comes from LevelNames, so aliases print
                    // under their canonical name.
                    string str = String.Format(null,
                                               "{0}|{1}|{2}|{3}|{4}|{5}",
                                               DateTime.Now.ToString(@"yyyy/MM/dd HH:mm:ss.ffffff",
                                                                     null), LevelNames[(int)level], th_ID,
                                               threaName, id, log);
                    // Counts the bytes as written, UTF-8 plus the newline length, so the running
                    // size tracks the file length. The check that follows works in whole megabytes
                    // by integer division. With ApLogSize 10, a file of 10,485,700 bytes plus a
                    // 100-byte line gives 10,485,800 / 1048576 = 10, and 10 <= 10 starts a new
                    // file first. A setting of 0 rotates before every line.
                    int strLen = Encoding.UTF8.GetBytes(str).Length + _CrLfLen;

                    // 新しいログファイルの作成
                    if (_eachFileSize <=
                        (_fileSize + strLen) / 1024 / 1024)
                    {
                        // ファイルサイズの初期化
                        _fileSize = 0;

                        // ログファイルを閉じる
                        _logStream.Close();

                        // 古い世代のログファイルの削除
                        DeleteOldLogFile();

                        // Rotation closes the file, removes the oldest archive, then renames the
                        // current file to a timestamped archive, trying twice with a 500 ms pause.
                        // If both tries fail, the same file is reopened and appended to, with the
                        // byte count already reset.
                        for (int i = 0; i < 2; i++)
                        {
                            try
                            {
                                // ファイルのリネーム
                                string rename = String.Format(null,
                                                              _logRenameFileForm,
                                                              DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss",
                                                                                    null));
                                FileInfo logRename = new FileInfo(_logPathFileName);
                                // The archive name has one-second resolution, so a second rotation
                                // within the same second meets an existing name and goes to the
                                // retry.
                                logRename.MoveTo(rename);
                                break;
                            }
                            catch (Exception)
                            {
                                Thread.Sleep(500);
                            }
                        }
                        // Reopens the base name, which after a successful rename is a new, empty
                        // file.
                        _logStream = File.AppendText(_logPathFileName);
                    }

                    // ログデータの書き込み
                    _logStream.WriteLine(str);
                    // Flushes after every line so the file is complete even if the process ends
                    // without Close.
                    _fileSize += strLen;
                    _logStream.Flush();
                }
            }
            catch (Exception exp)
            {
                // Failures inside the lock are reported to trace listeners instead of being thrown
                // to the caller.
                System.Diagnostics.Trace.Write(exp.ToString());
            }
        }

        /// <summary>
        /// Applies the same filter as Print, so callers can skip building a costly message that
        /// would be dropped.
        /// </summary>
        public static bool CheckWritableApLogLevel(LogLevel level)
        {
            if (level > (LogLevel)ApLogManager.Instance.GetAsInt("ApLogLevel"))
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 古い世代のログファイルの削除
        /// </summary>
        private static void DeleteOldLogFile()
        {
            // Matches only the archives of this process's base name, for example app0312_*.log;
            // the base file itself has no underscore part.
            string deleteFileFilter =
                String.Format(null, "{0}_*.{1}", _logFileName, _logFileExt);

            // 条件に合うファイル名の取得
            string[] files = Directory.GetFiles(_logPathName, deleteFileFilter);

            // Runs before the rename. With ApLogFileNumber 5 and five archives present, one is
            // deleted and the rename brings the count back to five; only one file is removed per
            // rotation. The archive timestamp puts the year first and uses fixed-width fields, so
            // string order equals age order.
            if (files.Length >= _maxRecentLogCnt)
            {
                // 文字列でソートする（最も古いものが配列の先頭となる）
                Array.Sort(files);

                // 最も古いファイルを削除する
                File.Delete(files[0]);
            }
        }

        /// <summary>
        /// SeqArrow
        /// </summary>
        /// <param name="name">名前</param>
        public static void SeqArrowLiveIpToOpe(string name)
        {
            // Sequence output needs ApLogLevel 4. The lines themselves go through Print at Debug,
            // which then passes as well.
            if (LogLevel.Sequence > (LogLevel)ApLogManager.Instance.GetAsInt("ApLogLevel"))
            {
                return;
            }
            // The note text carries both indexes as "name idx-ipIdx"; for example, name Connect
            // with indexes 3 and 12 gives "Connect 3-12".
            SeqArrow("LIVEIP", "OPE", String.Format("{0} {1}-{2}", name,
                                                    _liveMonitorIdx, _liveMonitorIPIdx));
        }

        /// <summary>
        /// SeqArrow
        /// </summary>
        /// <param name="msg">送信メッセージ</param>
        public static void SeqArrowOpeToLiveIp(string msg=null)
        {
            string methodName = string.Empty;
            if (LogLevel.Sequence > (LogLevel)ApLogManager.Instance.GetAsInt("ApLogLevel"))
            {
                return;
            }
            // Frame 1 is the caller, whose method name is appended after any message; for example,
            // msg "req " from method Open gives "req Open".
            StackFrame methodBase = new StackFrame(1);
            if (!string.IsNullOrEmpty(msg))
            {
                methodName = msg;
            }
            methodName += methodBase.GetMethod().Name;

            SeqArrow("OPE", "LIVEIP", methodName);
        }

        /// <summary>
        /// SeqArrow
        /// </summary>
        /// <param name="msg">送信メッセージ</param>
        public static void SeqArrowUserToOpe(string msg)
        {
            if (LogLevel.Sequence > (LogLevel)ApLogManager.Instance.GetAsInt("ApLogLevel"))
            {
                return;
            }
            // Starts the shared stopwatch that SeqArrowOpeToUser stops, so the two must be called
            // in that order.
            sw.Start();
            SeqArrowActive("USER", "OPE_Main", msg, true);
        }

        /// <summary>
        /// SeqArrow
        /// </summary>
        /// <param name="msg">送信メッセージ</param>
        public static void SeqArrowOpeToUser(string msg)
        {
            if (LogLevel.Sequence > (LogLevel)ApLogManager.Instance.GetAsInt("ApLogLevel"))
            {
                return;
            }
            sw.Stop();
            // The elapsed time is appended directly after msg with no separator, in TimeSpan's
            // default format.
            SeqArrowActive("OPE_Main", "USER", msg + sw.Elapsed.ToString(), false);

            // Reset returns the watch to zero so the next request starts a fresh measurement.
            sw.Reset();
        }

        /// <summary>
        /// SeqArrow
        /// </summary>
        /// <param name="msg">送信メッセージ</param>
        public static void RnoteOverUSER(string msg)
        {
            if (LogLevel.Sequence > (LogLevel)ApLogManager.Instance.GetAsInt("ApLogLevel"))
            {
                return;
            }

            string strings = string.Empty;
            // Frame 1 supplies the calling method's name for the note body.
            string methodName = new StackFrame(1).GetMethod().Name;
            // All three note lines share the one timestamp returned by Getdate.
            string das = Getdate();
            strings = das + "|rnote over USER";
            Print("Sequence", LogLevel.Debug, strings);
            strings = das + "|" + methodName +" "+ msg;
            Print("Sequence", LogLevel.Debug, strings);
            strings = das + "|endrnote";
            Print("Sequence", LogLevel.Debug, strings);
        }

        /// <summary>
        /// SeqArrow
        /// </summary>
        public static void RnoteOverLIVEIP()
        {
            if (LogLevel.Sequence > (LogLevel)ApLogManager.Instance.GetAsInt("ApLogLevel"))
            {
                return;
            }
            StackFrame methodBase = new StackFrame(1);
            // The note text is the caller's method name plus both live monitor indexes, placed
            // over the LIVEIP participant.
            RnoteOver(String.Format("{0} {1}-{2}", methodBase.GetMethod().Name, _liveMonitorIdx, _liveMonitorIPIdx), "LIVEIP");
        }


        /// <summary>
        /// SeqArrow
        /// </summary>
        public static void RnoteOverOPE(string msg=null)
        {
            string methodName = string.Empty;

            if (LogLevel.Sequence > (LogLevel)ApLogManager.Instance.GetAsInt("ApLogLevel"))
            {
                return;
            }

            // Without a message, the caller's method name becomes the note text.
            if (msg ==null)
            {
                methodName = new StackFrame(1).GetMethod().Name;
            }
            else
            {
                methodName = msg;
            }

            RnoteOver(methodName, "OPE");

        }

        /// <summary>
        /// Writes a three-line note block (open, text, close) over the participant named by prosess
        /// plus the current thread label, for example OPE_Back Worker.
        /// </summary>
        private static void RnoteOver(string callerName,string prosess)
        {
            string strings = string.Empty;
            string threaName = string.Empty;

            if (Thread.CurrentThread.Name != null && Thread.CurrentThread.Name.Contains(ASM300MAIN))
            {
                threaName = "Main";
            }
            else if (Thread.CurrentThread.Name != null)
            {
                threaName = "Back " + Thread.CurrentThread.Name;
            }
            else
            {
                threaName = "Back";
            }
            threaName = prosess + "_" + threaName;
            
            string das = Getdate();
            strings = das +"|rnote over " + threaName;
            Print("Sequence", LogLevel.Debug, strings);
            strings = das + "|" + callerName;
            Print("Sequence", LogLevel.Debug, strings);
            strings = das + "|endrnote";
            Print("Sequence", LogLevel.Debug, strings);
        }

        /// <summary>
        /// SeqArrow
        /// </summary>
        /// <param name="from">送信元</param>
        /// <param name="to">送信先</param>
        /// <param name="msg">メッセージ</param>
        /// <param name="active">activateの指定</param>
        private static void SeqArrowActive(string from, string to, string msg, bool active)
        {
            // SeqArrow returns the timestamp it used, so the activate or deactivate line is
            // stamped at the same time as the arrow.
            string jikanElement = SeqArrow(from, to, msg);
            string strings = string.Empty;
            //activateを含める場合
            if (active)
            {
                // The activation always targets OPE_Main, whatever from and to are.
                strings = string.Format(CultureInfo.InvariantCulture,
                                            "{0}|activate {1}", jikanElement, "OPE_Main");
            }
            else
            {
                strings = string.Format(CultureInfo.InvariantCulture,
                                         "{0}|deactivate {1}", jikanElement, "OPE_Main");
            }
            Print("Sequence", LogLevel.Debug, strings);
        }

        /// <summary>
        /// SeqArrow
        /// </summary>
        /// <param name="from">送信元</param>
        /// <param name="to">送信先</param>
        /// <param name="msg">メッセージ</param>
        private static string SeqArrow(string from, string to, string msg)
        {
            // USER and OPE_Main senders are always labelled Main. Any other sender gets the
            // current thread label appended; for example, LIVEIP on a thread named Worker becomes
            // LIVEIP_Back Worker.
            string threaName = "Main";

            //送信元がメイン以外の場合
            if (from != "USER" && from != "OPE_Main")
            {
                if (Thread.CurrentThread.Name != null && Thread.CurrentThread.Name.Contains(ASM300MAIN))
                {
                    threaName = "Main";
                }
                else if (Thread.CurrentThread.Name != null)
                {
                    threaName = "Back " + Thread.CurrentThread.Name;
                }
                else
                {
                    threaName = "Back";
                }
                from = from + "_" + threaName;
            }

            string jikan = Getdate();
            // Arrow line layout is timestamp|from->to:message(thread label).
            string strings = String.Format(CultureInfo.InvariantCulture, "{0}|{1}->{2}:{3}({4})",
                    jikan, from, to, msg, threaName);

            Print("Sequence", LogLevel.Debug, strings);

            return jikan;
        }

        private static string Getdate()
        {
            // A named system mutex serializes stamp generation across every process that uses this
            // code, because the last stamp is kept in shared memory.
            Mutex mu = new Mutex(false, "MutexTest");
            mu.WaitOne();

            string jikan = DateTime.Now.ToString(@"yyyy/MM/dd HH:mm:ss.ffffff", null);

            // Adjusts the clock reading so it is strictly later than the last stamp any process
            // issued.
            jikan = GetDateSearchMemory(SharedMemoryName.SequenceLogDateTime, jikan);

            mu.ReleaseMutex();

            return jikan;
        }

        /// <summary>
        /// Compares date with the last stamp stored in memName, returns whichever keeps the
        /// sequence increasing, and stores the result. If the stored stamp is the same or later, 10
        /// ticks (one microsecond) are added to it, so stored .000007 and now .000005 give .000008.
        /// With nothing stored, date is written and returned unchanged. Stamps are kept as
        /// shift_jis bytes.
        /// </summary>
        private static string GetDateSearchMemory(SharedMemoryName memName, string date)
        {
            string beforedate = string.Empty;

            byte[] byteFlag = new byte[4];
            byte[] hash = new byte[2];
            byte[] dernieredate = SharedMemoryManager.ReadMemoryMap(memName);

            if (dernieredate == null)
            {
                SharedMemoryManager.WriteMemoryMap(SharedMemoryName.SequenceLogDateTime, Encoding.GetEncoding("shift_jis").GetBytes(date));
                return date;
            }
            else
            {
                var mst = new MemoryStream(dernieredate);
                // The stored buffer can be longer than one stamp, so only the first date.Length
                // characters are parsed.
                string dernieredate2 = Encoding.GetEncoding("shift_jis").GetString(dernieredate).Substring(0, date.Length);

                DateTime dt = DateTime.ParseExact(date, "yyyy/MM/dd HH:mm:ss.ffffff",
                    System.Globalization.DateTimeFormatInfo.InvariantInfo,
                    System.Globalization.DateTimeStyles.None);

                DateTime dt2;
                // An unparsable stored value counts as older, so the current time wins.
                if (DateTime.TryParseExact(dernieredate2, "yyyy/MM/dd HH:mm:ss.ffffff",
                    System.Globalization.DateTimeFormatInfo.InvariantInfo,
                    System.Globalization.DateTimeStyles.None, out dt2) && dt2.CompareTo(dt) >= 0)
                {
                    dt2 = dt2.AddTicks(10);
                    beforedate = dt2.ToString(@"yyyy/MM/dd HH:mm:ss.ffffff", null);
                }
                else
                {
                    beforedate = date;
                }
                mst.Close();
                SharedMemoryManager.WriteMemoryMap(SharedMemoryName.SequenceLogDateTime, Encoding.GetEncoding("shift_jis").GetBytes(beforedate));

                return beforedate;
            }
        }

        /// <summary>
        /// ログレベルの取得
        /// レジストリからの取得
        /// </summary>
        /// <returns>
        /// ログレベルの値
        /// 取得に失敗した場合 null を返却する
        /// </returns>
        public static string GetApLogLevel()
        {
            try
            {
                // Returns the registry value only. Unlike GetAsString it does not fall back to
                // ApLog.xml, so null can mean either unset or failure.
                return ApLogManager.Instance.GetRegString("ApLogLevel");
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// ログレベルの状態
        /// レジストリへの格納
        /// </summary>
        /// <param name="level">ログ出力レベル</param>
        public static void SetApLogLevel(int level)
        {
            try
            {
                // The level is stored as decimal text through ApLogManager.SetRegString, which
                // writes only under its entry-assembly condition. Errors are ignored.
                ApLogManager.Instance.SetRegString("ApLogLevel", level.ToString());
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// ログの終了
        /// レジストリへの格納
        /// </summary>
        public static void Close()
        {
            // Takes the same lock as Print, so a write in progress finishes before the stream
            // closes.
            lock (_lock)
            {
                try
                {
                    // 終了時にレジストリに保存している値を消す。
                    ApLogManager.Instance.DelRegStrings();
                }
                catch { }
                // ログファイルを閉じる
                _logStream?.Close();
                //ログの終了を示すフラグをtrue
                _isClosed = true;
            }
        }
    }
}
