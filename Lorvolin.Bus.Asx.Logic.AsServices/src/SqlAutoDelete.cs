/*
 * Deletes rows of T_TLOG_INFO with LOG_STATUS 4 whose search date has passed a retention window
 * taken from LogSaveDays. Two overloads run this purge, one as literal T-SQL through a
 * DBConnection and one as a parameterized SQLite command. LogSaveDays is read at call time, so it
 * must be set before either call.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;


namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// 削除処理（ログ情報（T_TLOG_INFO)）
    /// </summary>
    public class SqlAutoDelete : System.ComponentModel.Component
    {
        // 保存日数
        private int _logSaveDays;
        /// <summary>
        /// 保存日数
        /// </summary>
        public int LogSaveDays
        {
            get { return _logSaveDays; }
            set { _logSaveDays = value; }
        }


        /// <summary>
        /// One command object is kept per instance, and each call overwrites its CommandText.
        /// </summary>
        SqlCommand sqlDeleteLogInfo = new SqlCommand();         //DELETE文

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SqlAutoDelete()
        {
        }



        /// <summary>
        /// ログ情報の削除を行う
        /// </summary>
        public void DeleteLogInfoExecTrans(DBConnection connection)
        {
            APLog.Print("TRACE", APLog.LogLevel.INF, "SqlAutoDelete.DeleteLogInfoExecTrans()");

            LogInfo logInfo = new LogInfo();
            StringBuilder SQLText = new StringBuilder();

            SQLText.Append(" DELETE ");
            SQLText.Append(" FROM ");
            SQLText.Append(" T_TLOG_INFO ");
            SQLText.Append(" WHERE ");
            SQLText.Append(" LOG_STATUS = ");
            // The status value 4 is written straight into the SQL text, not passed as a parameter.
            SQLText.Append(4);
            SQLText.Append(" AND ");
            SQLText.Append("DATEADD");
            SQLText.Append("(");
            SQLText.Append("DAY, ");
            // Style 112 turns SEARCH_DATETIME into yyyymmdd, which drops its time. With
            // LogSaveDays 7, the date plus 6 days must be at or before today's midnight, so rows
            // dated six or more days ago are deleted.
            SQLText.Append(LogSaveDays - 1);  //保存日数-1
            SQLText.Append(", CONVERT(CHAR,SEARCH_DATETIME,112)");
            SQLText.Append(")");
            SQLText.Append(" <= ");
            SQLText.Append(" CONVERT(CHAR,");
            SQLText.Append(" ' ");
            SQLText.Append(DateTime.Now.Date.ToString("yyyyMMdd"));
            SQLText.Append(" 00:00:00");
            SQLText.Append(" ' ,112)");

            // The text is built before the null check, so a null connection still leaves the new
            // SQL on the shared command.
            sqlDeleteLogInfo.CommandText = SQLText.ToString();

            // INパラメータをチェック
            if (connection == null) throw new ArgumentNullException("connection");

            // On failure the exception is traced, a system error log entry is added, and the
            // exception is rethrown to the caller.
            try
            {
                connection.ExecCommand(sqlDeleteLogInfo);
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.INF, "SqlAutoDelete.DeleteLogInfoExecTrans() ex=" + ex.ToString());
                logInfo.AddSystemErrorLog("SYS_LOG_OPE_LOG_AUTO_DEL_ERR", 0, 0, 0);
                throw;
            }

            logInfo.Dispose();
            logInfo = null;
        }

        /// <summary>
        /// ログ情報の削除を行う: the same condition on the SQLite log database (053 SqlLogInfo's
        /// "LogInfo" connection), where the suite keeps T_TLOG_INFO: LOG_STATUS 4, whole days, a row
        /// goes once its date plus LogSaveDays - 1 reaches today (before the start of the day
        /// LogSaveDays - 2 days back).
        /// </summary>
        public void DeleteLogInfoExecTrans(SQLiteDBConnection connection)
        {
            SQLiteCommand command = new SQLiteCommand(" DELETE FROM T_TLOG_INFO WHERE LOG_STATUS = @logStatus AND SEARCH_DATETIME < @deleteBefore ");
            command.Parameters.Add("@logStatus", DbType.Int32).Value = 4;
            // With LogSaveDays 7 the cutoff is midnight five days back, so rows from six or more
            // days ago go.
            command.Parameters.Add("@deleteBefore", DbType.DateTime).Value = DateTime.Now.Date.AddDays(2 - LogSaveDays);
            connection.ExecCommand(command);
        }

    }
}
