/*
 * Runs as a service loop that wakes once a minute. On the first pass, and whenever the local date
 * differs from the date of the last run, it reads the system settings. If log auto delete is on,
 * it deletes logs beyond the kept days through SqlAutoDelete in a LogInfo transaction command.
 * Stop sets the wait event so Execute leaves within one wait, and IsEnd turns true once Execute
 * has returned.
 */
using System;
using System.Threading;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.Services;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// 自動削除サービス (AutoDeleter): once a day (at start and after each change of date), when
    /// log auto delete is on in the system settings, deletes the logs older than the kept days
    /// (SqlAutoDelete).
    /// </summary>
    public class AutoDeleter : IServiceExecutor
    {
        /// <summary>
        /// 日付変更の確認間隔(ms)
        /// </summary>
        private const int CheckInterval = 60000;

        private readonly string _name;
        /// <summary>
        /// Set only by Stop; Execute uses it both as its one-minute timer and as the stop signal.
        /// </summary>
        private readonly ManualResetEvent _stopEvent = new ManualResetEvent(false);
        /// <summary>
        /// volatile because Execute's thread writes it and IsEnd is read from another thread.
        /// </summary>
        private volatile bool _isEnd;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="name">サービス名</param>
        public AutoDeleter(string name)
        {
            _name = name;
        }

        /// <summary>
        /// サービス名
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Initialize(string[] executeArgs)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "AutoDeleter.Initialize()");
        }

        /// <summary>
        /// 削除処理: 日付が変わるたびに1回削除する
        /// </summary>
        public void Execute()
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "AutoDeleter.Execute()");
            try
            {
                // MinValue never equals today's date, so deletion always runs at once when the
                // service starts.
                DateTime lastDate = DateTime.MinValue;
                // WaitOne returns true when Stop sets the event, which ends the loop; after the
                // 60000 ms timeout it returns false and the date is checked again.
                do
                {
                    // Compares local dates, so a run started at 23:59 deletes at once and again at
                    // the first check after midnight.
                    if (DateTime.Now.Date != lastDate)
                    {
                        lastDate = DateTime.Now.Date;
                        DeleteLog();
                    }
                }
                while (!_stopEvent.WaitOne(CheckInterval));
            }
            finally
            {
                // Set in finally so IsEnd also reports true when an exception leaves the loop.
                _isEnd = true;
            }
        }

        /// <summary>
        /// 停止
        /// </summary>
        public void Stop()
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "AutoDeleter.Stop()");
            _stopEvent.Set();
        }

        /// <summary>
        /// 削除処理が終了したかどうか
        /// </summary>
        public bool IsEnd()
        {
            return _isEnd;
        }

        /// <summary>
        /// 自動削除が有効なら保存日数を過ぎたログを削除する
        /// </summary>
        private static void DeleteLog()
        {
            try
            {
                SystemSettingModel setting;
                using (SystemSetting systemSetting = new SystemSetting())
                {
                    // A nonzero result or a cleared flag skips deletion. Because lastDate is
                    // already updated, nothing is retried until the next date change.
                    if (systemSetting.GetSystemSetting(out setting) != 0 || !setting.LogAutoDelFlag)
                    {
                        return;
                    }
                }
                using (SqlAutoDelete autoDelete = new SqlAutoDelete())
                {
                    autoDelete.LogSaveDays = setting.LogSaveDays;
                    APLog.Print("AutoDeleter", APLog.LogLevel.Information, "ログ自動削除 保存日数:" + setting.LogSaveDays);
                    // DeleteLog catches every exception and logs it as an error, so a failed
                    // delete never stops the service loop.
                    SQLiteDBConnection.ExecTransCommand("LogInfo", autoDelete.DeleteLogInfoExecTrans, 0, 1000);
                }
            }
            catch (Exception ex)
            {
                APLog.Print("AutoDeleter", APLog.LogLevel.Error, ex.ToString());
            }
        }
    }
}
