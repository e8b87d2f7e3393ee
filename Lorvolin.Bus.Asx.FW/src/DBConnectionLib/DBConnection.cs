/*
 * Wraps one SqlConnection together with the SqlTransaction begun right after it opens, so every
 * command issued through an instance runs in that transaction until Commit or Rollback. The static
 * ExecTransCommand overloads create an instance, open it from a connection.xml entry through
 * DBConnectString, run the caller's callback and commit. On any exception they roll back, log to
 * SQLTRACE and rethrow, and they always close the connection in finally. An open that fails with
 * SqlException is not thrown: it is logged and stored in ErrorCode, which each overload checks
 * before running the callback.
 */
using System;
using System.Security;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.FW.DBConnectionLib
{
    /// <summary>
    /// DBインタフェース
    /// </summary>
    public class DBConnection : IDisposable
    {
        /// <summary>
        /// コールバックのデリゲート
        /// </summary>
        /// <param name="connection">DBConnection</param>
        public delegate void ExecTransCommandCallback(DBConnection connection);

        /// <summary>
        /// トランザクションで実行する。
        /// 例外時はロールバック、例外を再スローするとともに、
        /// 切断処理を行う
        /// </summary>
        /// <param name="callback">execTransCommand内で実行したい処理</param>
        public static void ExecTransCommand(ExecTransCommandCallback callback)
        {
            // Checked before any connection is created, so a null callback never opens one.
            if (callback == null)
                throw new ArgumentNullException("callback");

            // A failed open is logged inside SqlConnection and leaves ErrorCode nonzero, so the
            // callback is skipped and an InvalidOperationException is thrown to the caller.
            DBConnection conn = new DBConnection();
            try {
                // Only SqlException is absorbed inside SqlConnection. Other failures while
                // building the string, such as an unknown connection name, reach the catch blocks
                // below, where Rollback does nothing because no transaction exists.
                conn.SqlConnection();
                if (conn.ErrorCode == 0) {
                    callback(conn);
                    // Commit runs only after the callback returns normally. If the callback or the
                    // commit throws, the catch blocks roll back instead.
                    conn.Commit();
                } else {
                    // The general handler below catches this exception. A failed open is therefore
                    // logged once inside SqlConnection and again under SQLTRACE before it reaches
                    // the caller.
                    throw new InvalidOperationException("DB接続に失敗しました。ErrorCode:" + conn.ErrorCode.ToString(CultureInfo.InvariantCulture));
                }

            } catch (SqlException ex) {
                // Rollback swallows InvalidOperationException, so a transaction already ended by a
                // failed Commit does not hide the SqlException being rethrown.
                conn.Rollback();
                StringBuilder errors = new StringBuilder();
                errors.Append(ex.Message);
                // The logged text is the message followed by each server error after a "|", for
                // example "msg|err1|err2".
                for (int i = 0; i < ex.Errors.Count; i++)
                    errors.Append("|").Append(ex.Errors[i].ToString());

                APLog.Print("SQLTRACE", APLog.LogLevel.Error, errors.ToString());
                throw;
            } catch (Exception ex) {
                conn.Rollback();
                APLog.Print("SQLTRACE", APLog.LogLevel.Error, ex.ToString());
                throw;
            } finally {
                // Runs on success and on failure. Disconnect logs SqlException instead of
                // throwing, so a failed close does not replace the exception leaving the try
                // block.
                conn.Disconnect();
            }
        }

        /// <summary>
        /// トランザクションで実行する。
        /// 例外時はロールバック、例外を再スローするとともに、
        /// 切断処理を行う
        /// </summary>
        /// <param name="connectionName">接続先の設定名</param>
        /// <param name="callback">execTransCommand内で実行したい処理</param>
        public static void ExecTransCommand(string connectionName, ExecTransCommandCallback callback)
        {
            if (callback == null)
                throw new ArgumentNullException("callback");

            // Same flow as the parameterless overload, but it opens the entry named by
            // connectionName instead of "Default".
            DBConnection conn = new DBConnection();
            try {
                conn.SqlConnection(connectionName);
                if (conn.ErrorCode == 0) {
                    callback(conn);
                    conn.Commit();
                } else {
                    throw new InvalidOperationException("DB接続に失敗しました。ErrorCode:" + conn.ErrorCode.ToString(CultureInfo.InvariantCulture));
                }

            } catch (SqlException ex) {
                conn.Rollback();
                StringBuilder errors = new StringBuilder();
                errors.Append(ex.Message);
                for (int i = 0; i < ex.Errors.Count; i++)
                    errors.Append("|").Append(ex.Errors[i].ToString());

                APLog.Print("SQLTRACE", APLog.LogLevel.Error, errors.ToString());
                throw;
            } catch (Exception ex) {
                conn.Rollback();
                APLog.Print("SQLTRACE", APLog.LogLevel.Error, ex.ToString());
                throw;
            } finally {
                conn.Disconnect();
            }
        }
        /// <summary>
        /// トランザクションで実行する。
        /// 例外時はロールバック、例外を再スローするとともに、
        /// 切断処理を行う
        /// </summary>
        /// <param name="connectionName">接続先の設定名</param>
        /// <param name="server">サーバ</param>
        /// <param name="callback">execTransCommand内で実行したい処理</param>
        public static int ExecTransCommand(string connectionName, string server, ExecTransCommandCallback callback)
        {
            // This overload reports a failed open through its return value: it returns the SqlException
            // error code, or 0 on success.
            if (callback == null)
                throw new ArgumentNullException("callback");

            DBConnection conn = new DBConnection();
            try
            {
                conn.SqlConnection(connectionName, server);
                // Unlike the other two overloads, a failed open throws nothing here: the callback
                // is skipped and control falls through to the return.
                if (conn.ErrorCode == 0)
                {
                    callback(conn);
                    conn.Commit();
                }                

            }
            catch (SqlException ex)
            {
                conn.Rollback();
                StringBuilder errors = new StringBuilder();
                errors.Append(ex.Message);
                for (int i = 0; i < ex.Errors.Count; i++)
                    errors.Append("|").Append(ex.Errors[i].ToString());

                APLog.Print("SQLTRACE", APLog.LogLevel.Error, errors.ToString());
                throw;
            }
            catch (Exception ex)
            {
                conn.Rollback();
                APLog.Print("SQLTRACE", APLog.LogLevel.Error, ex.ToString());
                throw;
            }
            finally
            {
                conn.Disconnect();
            }

            // Disconnect leaves _errorCode untouched, so this is still the value set by the open
            // attempt.
            return conn.ErrorCode;
        }
        /// <summary>
        /// _conn and _trans are assigned by the SqlConnection methods and released by Dispose;
        /// Disconnect only closes _conn.
        /// </summary>
        private SqlConnection _conn;
        private SqlTransaction _trans;
        /// <summary>
        /// Reset to 0 at the start of each open attempt and set only by a caught SqlException.
        /// </summary>
        private int _errorCode;

        /// <summary>
        /// 最後に動作していたエラーコード
        /// </summary>
        public int ErrorCode { get { return _errorCode; } }

        /// <summary>
        /// Builds a new DBConnectString on each call, so connection.xml is reread for every
        /// connection.
        /// </summary>
        public static SecureString GetConnectionString(string connectionName)
        {
            DBConnectString _connString = new DBConnectString(connectionName);
            return _connString.ConnectionString;
        }

        /// <summary>
        /// 切断する
        /// </summary>
        public void Disconnect()
        {
            try {
                if (_conn != null) {
                    _conn.Close();
                }
            } catch (SqlException ex) {
                APLog.Print("DBConnection.cs", APLog.LogLevel.Error, "Disconnect()でエラーが発生しました。");
                APLog.Print("DBConnection.cs", APLog.LogLevel.Error, ex.Message);
            }
        }

        /// <summary>
        /// 標準の設定値で接続及びトランザクションを開始する
        /// [補足] コネクション文字列はconnection.xmlで記述
        /// </summary>
        public void SqlConnection()
        {
            // Uses the connection.xml entry named "Default".
            SqlConnection("Default");
        }

        /// <summary>
        /// 指定した設定値で接続及びトランザクションを開始する
        /// </summary>
        /// <param name="connectionName ">接続先の設定名</param>
        public void SqlConnection(string connectionName)
        {
            // Cleared first so that an earlier failure on this instance does not linger after a
            // successful reopen.
            _errorCode = 0;
            try {
                string connString = SecureStringConverter.Decode(GetConnectionString(connectionName));
                _conn = new SqlConnection(connString);
                _conn.Open();
                // The transaction starts as soon as the connection opens, and nothing done through
                // this instance is committed until Commit.
                _trans = _conn.BeginTransaction();
            } catch (SqlException ex) {
                APLog.Print("DBConnection.cs", APLog.LogLevel.Error, "Open()でエラーが発生しました。" + ex.ErrorCode.ToString());
                APLog.Print("DBConnection.cs", APLog.LogLevel.Error,"StackTrace：" + ex.StackTrace);
                // This stores the exception's ErrorCode property, which is not the server error
                // Number. Only SqlException is caught here; other exceptions propagate.
                _errorCode = ex.ErrorCode;
            }
        }

        /// <summary>
        /// 指定した設定値とサーバで接続及びトランザクションを開始する
        /// </summary>
        /// <param name="connectionName ">接続先の設定名</param>
        /// <param name="server">サーバ</param>
        public void SqlConnection(string connectionName, string server)
        {
            _errorCode = 0;
            try
            {
                string connString = SecureStringConverter.Decode(GetConnectionString(connectionName));
                // Replaces every literal "(server)" in the assembled string. For example, a
                // DataSource value of "(server)" with server "host1" gives "Data Source=host1;". A
                // string without the placeholder is used unchanged.
                connString = connString.Replace("(server)", server);
                _conn = new SqlConnection(connString);
                _conn.Open();
                _trans = _conn.BeginTransaction();
            }
            catch (SqlException ex)
            {
                APLog.Print("DBConnection.cs", APLog.LogLevel.Error, "Open()でエラーが発生しました。" + ex.ErrorCode.ToString());
                APLog.Print("DBConnection.cs", APLog.LogLevel.Error, "StackTrace：" + ex.StackTrace);
                _errorCode = ex.ErrorCode;
            }
        }

        /// <summary>
        /// クエリを実行する
        /// </summary>
        /// <param name="command">実行コマンド</param>
        public SqlDataReader ExecQuery(SqlCommand command)
        {
            if (command == null)
                throw new ArgumentNullException("command");

            // Assigning both lets a command built elsewhere join this instance's transaction.
            // SqlClient rejects a command on a connection with a pending local transaction unless
            // the command carries that transaction.
            command.Connection = _conn;
            command.Transaction = _trans;

            APLog.Print("SQLTRACE", APLog.LogLevel.Information, GetApLogString(command));

            // The reader is returned open. The caller must close it before the next command on
            // this connection, because without MARS a connection serves only one open reader at a
            // time.
            return command.ExecuteReader();
        }

        /// <summary>
        /// トランザクションをロールバック
        /// </summary>
        public void Rollback()
        {
            // SqlTransaction.Rollback throws InvalidOperationException when the transaction is
            // already complete or its connection is gone. Swallowing it lets the catch blocks call
            // this unconditionally.
            try {
                if (_trans != null) {
                    _trans.Rollback();
                }
            } catch (InvalidOperationException) {
            }
        }

        /// <summary>
        /// トランザクションをコミット
        /// </summary>
        public void Commit()
        {
            // Exceptions from Commit are not caught here. Inside ExecTransCommand they reach its
            // catch blocks, which attempt a rollback.
            if (_trans != null)
            {
                _trans.Commit();
            }
        }

        /// <summary>
        /// コマンドを実行する(アプリケーションログ出力)
        /// </summary>
        /// <param name="command">実行コマンド</param>
        /// <returns>影響を受けた行数</returns>
        public int ExecCommand(SqlCommand command)
        {
            if (command == null)
                throw new ArgumentNullException("command");

            command.Connection = _conn;
            command.Transaction = _trans;

            APLog.Print("SQLTRACE", APLog.LogLevel.Information, GetApLogString(command));
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// コマンドを実行する(アプリケーションログ非出力)
        /// </summary>
        /// <param name="command">実行コマンド</param>
        /// <returns>影響を受けた行数</returns>
        public int ExecCommandNoLogOutput(SqlCommand command)
        {
            if (command == null)
                throw new ArgumentNullException("command");

            command.Connection = _conn;
            command.Transaction = _trans;

            // Despite the method name, the command is still logged when its text is at most 102400
            // characters. Only longer texts, such as a 150000-character batch, go unlogged.
            string commandLogText = GetApLogString(command);
            if (commandLogText.Length <= 102400)
            {
                APLog.Print("SQLTRACE", APLog.LogLevel.Information, commandLogText);
            }
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// コマンドを実行する
        /// </summary>
        /// <param name="commandText">コマンドテキスト</param>
        /// <returns>影響を受けた行数</returns>
        public int ExecCommand(string commandText)
        {
            if (commandText == null)
                throw new ArgumentNullException("commandText");

            // Routed through ExecCommand(SqlCommand), which logs the statement and assigns the
            // connection and transaction again.
            SqlCommand command = new SqlCommand();
            command.Connection = _conn;
            command.Transaction = _trans;
            command.CommandText = commandText;

            return ExecCommand(command);
        }

        /// <summary>
        /// テーブルに読み込む
        /// </summary>
        /// <param name="tableName">読み込むテーブルの名前</param>
        /// <param name="commandText">SELECTクエリ</param>
        public DataSet ExecLoadTable(string tableName, string commandText)
        {
            if (tableName == null)
                throw new ArgumentNullException("tableName");
            if (commandText == null)
                throw new ArgumentNullException("commandText");

            APLog.Print("SQLTRACE", APLog.LogLevel.Information, "TableName:" + tableName + "\r\n" + "Command:" + commandText);

            // The adapter's SelectCommand shares this instance's connection, so it must also carry
            // _trans, for the same reason given in ExecQuery.
            SqlDataAdapter adapter = new SqlDataAdapter(commandText, _conn);
            adapter.SelectCommand.Transaction = _trans;
            adapter.SelectCommand.CommandType = CommandType.Text;

            DataSet dataset = new DataSet();
            dataset.Locale = CultureInfo.InvariantCulture;
            // FillSchema creates a table named tableName with the source columns and key
            // information, so that Fill can address dataset.Tables[tableName].
            adapter.FillSchema(dataset, SchemaType.Source, tableName);
            adapter.Fill(dataset.Tables[tableName]);
            adapter.Dispose();

            return dataset;
        }

        /// <summary>
        /// テーブルに読み込む
        /// </summary>
        /// <param name="tableName">読み込むテーブルの名前</param>
        /// <param name="command">SELECTクエリ</param>
        public DataSet ExecLoadTable(string tableName, SqlCommand command)
        {
            if (tableName == null)
                throw new ArgumentNullException("tableName");
            if (command == null)
                throw new ArgumentNullException("command");

            command.Connection = _conn;
            command.Transaction = _trans;

            APLog.Print("SQLTRACE", APLog.LogLevel.Information, "TableName:" + tableName + "\r\n" + GetApLogString(command));

            SqlDataAdapter adapter = new SqlDataAdapter(command);
            adapter.SelectCommand.Transaction = _trans;
            // CommandType is forced to Text, so a command set up as a stored procedure call is run
            // as plain text.
            adapter.SelectCommand.CommandType = CommandType.Text;

            DataSet dataset = new DataSet();
            dataset.Locale = CultureInfo.InvariantCulture;
            adapter.FillSchema(dataset, SchemaType.Source, tableName);
            adapter.Fill(dataset.Tables[tableName]);
            adapter.Dispose();

            return dataset;
        }

        /// <summary>
        /// アプリケーションログに出力する文字列を作成する
        /// </summary>
        /// <param name="command">実行コマンド</param>
        /// <returns>アプリケーションログへ出力する文字列</returns>
        public static string GetApLogString(SqlCommand command)
        {
            if (command == null)
                throw new ArgumentNullException("command");

            // Produces, for example, "Command:SELECT * FROM T WHERE
            // id=@id\r\nCommandTimeout:30\r\n@id=5". A null parameter value appends nothing after
            // "=".
            StringBuilder sb = new StringBuilder("Command:" + command.CommandText);

            sb.Append("\r\nCommandTimeout:" + command.CommandTimeout.ToString());

            if (command.Parameters != null)
            {
                for (int i = 0; i < command.Parameters.Count; i++)
                {
                    sb.Append("\r\n" + command.Parameters[i].ParameterName);
                    sb.Append("="); 
                    sb.Append(command.Parameters[i].Value);
                }
            }

            return sb.ToString();
        }

        #region [IDisposable メンバ]

        /// <summary>
        /// 接続で使ったリソースを開放する。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Dispose(true) has already released the transaction and connection, so the finalizer
            // is no longer needed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~DBConnection()
        {
            // Passes false, so the finalizer touches no managed objects, which may already have
            // been finalized.
            Dispose(false);
        }
        /// <summary>
        /// 接続で使ったリソースを開放する。
        /// </summary>
        /// <param name="disposing">Disposeメソッドから呼び出されたとき<c>true</c>。<br/>
        /// ファイナライザから呼び出されたとき<c>false</c>。</param>
        protected virtual void Dispose(bool disposing)
        {
            // The transaction is disposed before its connection. Both fields are then nulled, so a
            // second Dispose does nothing.
            if (disposing)
            {
                if (_trans != null)
                {
                    _trans.Dispose();
                    _trans = null;
                }
                if (_conn != null)
                {
                    _conn.Dispose();
                    _conn = null;
                }
            }
        }
        #endregion
    }
}
