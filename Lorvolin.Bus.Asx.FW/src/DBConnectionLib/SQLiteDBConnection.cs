/*
 * Wraps one SQLite connection and the transaction opened on it, and runs reader queries, non-query
 * commands and DataSet loads inside that transaction, with optional retries on lock errors. A
 * connect method picks the database file by connection name or takes explicit paths, opens it, may
 * attach more databases, and on success ends by beginning a transaction stored in _trans. The
 * query methods then bind each command to _conn and _trans. A failed connect is not thrown but
 * recorded in ErrorCode, which callers check before using the connection. The static
 * ExecTransCommand overloads combine connect, callback, commit, rollback and disconnect into a
 * retry loop, and GetApLogString formats each command for the SQLTRACE log.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.Security;
using System.Text;
using System.Threading;

using Lorvolin.Bus.Asx.FW.AsEK;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.RegistryLib;

namespace Lorvolin.Bus.Asx.FW.DBConnectionLib
{
    /// <summary>
    /// SQLite接続クラス（トランザクション対応）
    /// </summary>
    public class SQLiteDBConnection : IDisposable
    {
        /// <summary>
        /// Replaced by every connect method. Disconnect closes and disposes it but keeps the
        /// reference; Dispose sets it to null.
        /// </summary>
        private SQLiteConnection _conn = null;      //接続オブジェクト
        /// <summary>
        /// Set to a new transaction at the end of every successful connect. ExecQuery,
        /// ExecLoadTable(command) and the callback-only ExecTransCommand begin another one when
        /// this one reports a null Connection, which the code treats as already committed or rolled
        /// back.
        /// </summary>
        private SQLiteTransaction _trans = null;    //トランザクションオブジェクト
        /// <summary>
        /// Reset to 0 at the start of every connect method and set to SQLiteException.ErrorCode
        /// when connecting fails, so a nonzero value means the last connect attempt did not
        /// complete.
        /// </summary>
        private int _errorCode = 0;                 //エラーコード

        /// <summary>
        /// トランザクション内で実行する処理
        /// </summary>
        /// <param name="connection">接続オブジェクト</param>
        public delegate void ExecTransCommandCallback(SQLiteDBConnection connection);

        /// <summary>
        /// ERRORCODEプロパティ
        /// </summary>
        public int ErrorCode
        {
            get { return _errorCode; }
        }

        /// <summary>
        /// ConnectStringを取得
        /// </summary>
        /// <returns></returns>
        public static SecureString GetConnectionString(string connectionName)
        {
            // Returns the SecureString built by SQLiteDBConnectString for the given name. The
            // connect methods in this class build their own connection strings and do not call
            // this.
            return new SQLiteDBConnectString(connectionName).ConnectionString;
        }

        /// <summary>
        /// データベースを切断
        /// </summary>
        public void Disconnect()
        {
            // Only SQLiteException is caught and logged; any other exception from Close or Dispose
            // leaves the method.
            try
            {
                if (_conn != null)
                {
                    _conn.Close();
                    _conn.Dispose();
                }
            }
            catch (SQLiteException ex)
            {
                APLog.Print("SQLiteDBConnection.cs", APLog.LogLevel.Error, "Disconnect()でエラーが発生しました。");
                APLog.Print("SQLiteDBConnection.cs", APLog.LogLevel.Error, ex.Message);
            }
        }

        /// <summary>
        /// データベースにつなぐ
        /// </summary>
        /// <param name="useNewTable">一時テーブル使用の場合=TRUE</param>
        public void SqlConnection(bool useNewTable)
        {
            // Uses the name "Default", which matches none of the named branches and so opens the
            // main asdb.db file.
            SqlConnection("Default", useNewTable);
        }

        /// <summary>
        /// データベースにつなぐ
        /// </summary>
        /// <param name="connectionName">接続先</param>
        /// <param name="useNewTable">一時テーブル使用の場合=TRUE</param>
        public void SqlConnection(string connectionName, bool useNewTable = false)
        {
            // Cleared first so that ErrorCode reflects only this attempt; ExecTransCommand checks
            // it right after calling this method.
            _errorCode = 0;     //エラーコードを初期化

            try
            {
                string dbpath = "";

                // string.Equals is ordinal and case-sensitive, so "loginfo" falls through to the
                // default asdb.db. Each branch appends the path that
                // RegistryMove.FileMoveInstallPass returns for that file to the
                // CommonApplicationData folder. "AttachLog" also takes the default branch and gets
                // its extra databases further down.
                if (connectionName.Equals("TimeLineLocal"))
                {
                    dbpath = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + RegistryMove.FileMoveInstallPass("\\Lorvolin\\ASM300\\db\\astldb.db", "\\garsaVik\\ASM300\\db\\astldb.db");
                }
                else if (connectionName.Equals("HDDSMARTInfoService"))
                {
                    dbpath = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + RegistryMove.FileMoveInstallPass("\\Lorvolin\\ASM300\\db\\ashddInfo.db", "\\garsaVik\\ASM300\\db\\ashddInfo.db");
                }
                else if (connectionName.Equals("LogInfo"))
                {
                    dbpath = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + RegistryMove.FileMoveInstallPass("\\Lorvolin\\ASM300\\db\\asloginfo.db", "\\garsaVik\\ASM300\\db\\asloginfo.db");
                }
                else if (connectionName.Equals("AlarmLog"))
                {
                    dbpath = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + RegistryMove.FileMoveInstallPass("\\Lorvolin\\ASM300\\db\\asalarmlog.db", "\\garsaVik\\ASM300\\db\\asalarmlog.db");
                }
                else
                {
                    dbpath = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + RegistryMove.FileMoveInstallPass("\\Lorvolin\\ASM300\\db\\asdb.db", "\\garsaVik\\ASM300\\db\\asdb.db");
                }

                // "foreign keys=true" turns on foreign key enforcement for this connection, and
                // "DateTimeKind=Utc" makes DateTime values come back with Kind set to Utc.
                String connstr = "Data Source=" + dbpath + ";Version=3;foreign keys=true;DateTimeKind=Utc";
                _conn = new SQLiteConnection(connstr);

                // A failure here raises SQLiteException, which the catch below turns into
                // ErrorCode instead of letting it leave the method.
                _conn.Open();

                //一時テーブルを使用する場合はattach
                if (useNewTable == true)
                {
                    using (SQLiteCommand command = _conn.CreateCommand())
                    {
                        // AsEKManager.getAsEK supplies the value bound to @key below.
                        AsEKManager asek = new AsEKManager();

                        // The user database is attached under the alias db2 and opened with the
                        // key from AsEKManager. SQL run on this connection can refer to its tables
                        // as db2.<table>. SQLite opens attached files itself, so the paths take this
                        // system's separator (on Linux a backslash path would make a new file).
                        command.CommandText = "ATTACH @userDbPath AS db2 KEY @key;";
                        command.Parameters.AddWithValue("@userDbPath", (Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + RegistryMove.FileMoveInstallPass("\\Lorvolin\\ASM300\\db\\asuserdb.db", "\\garsaVik\\ASM300\\db\\asuserdb.db")).Replace('\\', System.IO.Path.DirectorySeparatorChar));
                        command.Parameters.AddWithValue("@key", asek.getAsEK());

                        #region ユーザー削除用の一時TRIGGERを作成
                        // The trigger text is appended to the ATTACH statement, so both run in the
                        // single ExecuteNonQuery below. The trigger is TEMPORARY, so it exists
                        // only on this connection. For example, deleting the T_MUSER row with
                        // USER_SEQ 7 also deletes the T_MUSER2 rows with USER_SEQ 7, within the
                        // same transaction as the original delete.
                        command.CommandText += "create temporary trigger TRG_DELETE_USER AFTER DELETE on T_MUSER begin"
                                            + "   delete from T_MUSER2 where"
                                            + "     USER_SEQ = old.USER_SEQ;"
                                            + "end;";
                        #endregion

                        command.ExecuteNonQuery();
                    }
                }

                //attachLogの場合はasloginfoとasalarmlogをattach
                if (connectionName.Equals("AttachLog"))
                {
                    // Runs for "AttachLog" whatever useNewTable is, so one connection can carry
                    // db2 from the block above plus db3 and db4 from here. The log databases are
                    // attached without a key, and their paths get the same separator replacement
                    // as the user database path.
                    using (SQLiteCommand command = _conn.CreateCommand())
                    {
                        command.CommandText = "ATTACH @logInfoDbPath AS db3;" +
                                               "ATTACH @alarmLogDbPath AS db4;";
                        command.Parameters.AddWithValue("@logInfoDbPath", (Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + RegistryMove.FileMoveInstallPass("\\Lorvolin\\ASM300\\db\\asloginfo.db", "\\garsaVik\\ASM300\\db\\asloginfo.db")).Replace('\\', System.IO.Path.DirectorySeparatorChar));
                        command.Parameters.AddWithValue("@alarmLogDbPath", (Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + RegistryMove.FileMoveInstallPass("\\Lorvolin\\ASM300\\db\\asalarmlog.db", "\\garsaVik\\ASM300\\db\\asalarmlog.db")).Replace('\\', System.IO.Path.DirectorySeparatorChar));
                        command.ExecuteNonQuery();
                    }
                }

                // The attaches run before the transaction begins because SQLite refuses ATTACH
                // while a transaction is open. Every query method afterwards runs inside this
                // transaction until Commit or Rollback.
                _trans = _conn.BeginTransaction();
            }
            catch (SQLiteException exception)
            {
                // Only SQLiteException is turned into ErrorCode; any other exception from the path
                // lookup, AsEKManager or Open leaves this method.
                APLog.Print("SQLiteDBConnection.cs", APLog.LogLevel.Error, "Open()でエラーが発生しました。" + exception.ErrorCode.ToString());
                APLog.Print("SQLiteDBConnection.cs", APLog.LogLevel.Error, "StackTrace：" + exception.StackTrace);
                _errorCode = exception.ErrorCode;
            }
        }

        /// <summary>
        /// Opens the database at the caller's path as given, with the same connection string
        /// options as SqlConnection, and begins a transaction without attaching anything. Failures
        /// are recorded in ErrorCode the same way.
        /// </summary>
        public void SqlConnectionForTemp(string asdbPath)
        {
            _errorCode = 0;     //エラーコードを初期化

            try
            {
                String connstr = "Data Source=" + asdbPath + ";Version=3;foreign keys=true;DateTimeKind=Utc";
                _conn = new SQLiteConnection(connstr);

                _conn.Open();

                _trans = _conn.BeginTransaction();
            }
            catch (SQLiteException exception)
            {
                APLog.Print("SQLiteDBConnection.cs", APLog.LogLevel.Error, "Open()でエラーが発生しました。" + exception.ErrorCode.ToString());
                APLog.Print("SQLiteDBConnection.cs", APLog.LogLevel.Error, "StackTrace：" + exception.StackTrace);
                _errorCode = exception.ErrorCode;
            }
        }

        /// <summary>
        /// Opens asdbPath as the main database and attaches the other three paths as db2 (with the
        /// AsEKManager key), db3 and db4. These are the same aliases that SqlConnection gives the
        /// user database and the two log databases. The paths are used without separator
        /// replacement, and the transaction starts after the attaches.
        /// </summary>
        public void SqlConnectionForTemp(string asdbPath, string asdbPath2, string asdbPath3, string asdbPath4)
        {
            _errorCode = 0;     //エラーコードを初期化

            try
            {
                String connstr = "Data Source=" + asdbPath + ";Version=3;foreign keys=true;DateTimeKind=Utc";
                _conn = new SQLiteConnection(connstr);

                _conn.Open();

                using (SQLiteCommand command = _conn.CreateCommand())
                {
                    AsEKManager asek = new AsEKManager();

                    // All three ATTACH statements share one command text and run in one
                    // ExecuteNonQuery; @key binds only to the db2 attach.
                    command.CommandText = "ATTACH @asdbPath2 AS db2 KEY @key;" +
                        "ATTACH @asdbPath3 AS db3;" +
                        "ATTACH @asdbPath4 AS db4";
                    command.Parameters.AddWithValue("@asdbPath2", asdbPath2);
                    command.Parameters.AddWithValue("@key", asek.getAsEK());
                    command.Parameters.AddWithValue("@asdbPath3", asdbPath3);
                    command.Parameters.AddWithValue("@asdbPath4", asdbPath4);
                    command.ExecuteNonQuery();
                }

                _trans = _conn.BeginTransaction();
            }
            catch (SQLiteException exception)
            {
                APLog.Print("SQLiteDBConnection.cs", APLog.LogLevel.Error, "Open()でエラーが発生しました。" + exception.ErrorCode.ToString());
                APLog.Print("SQLiteDBConnection.cs", APLog.LogLevel.Error, "StackTrace：" + exception.StackTrace);
                _errorCode = exception.ErrorCode;
            }
        }

        /// <summary>
        /// データベースにつなぐ
        /// </summary>
        public void SqlConnection(string connectionName, string server)
        {
            // Only "TimeLineLocal" selects a separate file here. Every other name, including
            // "LogInfo" and "AlarmLog", opens the main asdb.db, and nothing is attached.
            _errorCode = 0;     //エラーコードを初期化

            try
            {
                string dbpath = "";

                if (connectionName.Equals("TimeLineLocal"))
                {
                    dbpath = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + RegistryMove.FileMoveInstallPass("\\Lorvolin\\ASM300\\db\\astldb.db", "\\garsaVik\\ASM300\\db\\astldb.db");
                }
                else
                {
                    dbpath = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + RegistryMove.FileMoveInstallPass("\\Lorvolin\\ASM300\\db\\asdb.db", "\\garsaVik\\ASM300\\db\\asdb.db");
                }

                String connstr = "Data Source=" + dbpath + ";Version=3;foreign keys=true;DateTimeKind=Utc";

                _conn = new SQLiteConnection(connstr);
                _conn.Open();

                _trans = _conn.BeginTransaction();
            }
            catch (SQLiteException exception)
            {
                APLog.Print("SQLiteDBConnection.cs", APLog.LogLevel.Error, "Open()でエラーが発生しました。" + exception.ErrorCode.ToString());
                APLog.Print("SQLiteDBConnection.cs", APLog.LogLevel.Error, "StackTrace：" + exception.StackTrace);
                _errorCode = exception.ErrorCode;
            }
        }

        /// <summary>
        /// クエリを実行(select文用)
        /// </summary>
        /// <param name="command">SQLiteコマンドオブジェクト</param>
        /// <param name="retryTimes">リトライ回数</param>
        /// <param name="retryInterval">リトライ間隔[ms]</param>
        /// <returns>選択結果</returns>
        public SQLiteDataReader ExecQuery(SQLiteCommand command, int retryTimes = 0, int retryInterval = 1000)
        {
            // result stays null only when retryTimes is negative, because then the loop body never
            // runs. Otherwise every failing path either retries or throws.
            SQLiteDataReader result = null;

            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            // The command is rebound to this object's connection whatever it held before, so
            // callers can build commands without a connection.
            command.Connection = _conn;

            //トランザクションの終了後は次のトランザクションを再開する
            if (_trans.Connection == null)
            {
                _trans = _conn.BeginTransaction();
            }

            command.Transaction = _trans;
            // The trace line is written once, before the loop, so retries do not log the command
            // again.
            APLog.Print("SQLTRACE", APLog.LogLevel.Information, GetApLogString(command));

            // The loop makes retryTimes + 1 attempts. Example: retryTimes 2 and retryInterval 1000
            // allow up to three ExecuteReader calls, with a 1000 ms sleep after each of the first
            // two Locked failures.
            for (int i = 0; i <= retryTimes; i++)
            {
                bool isSuccess = false;
                try
                {
                    result = command.ExecuteReader();
                    isSuccess = true;
                }
                catch (SQLiteException sqlex)
                {
                    // Only a Locked error with attempts left is swallowed so the loop retries. A
                    // Locked error on the last attempt, and every other SQLiteException, is logged
                    // by its message and rethrown.
                    if ((sqlex.ErrorCode == (int)SQLiteErrorCode.Locked) && (i != retryTimes))
                    { }
                    else
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append(sqlex.Message);
                        APLog.Print("SQLTRACE", APLog.LogLevel.Error, sb.ToString());
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    // Non-SQLite exceptions are never retried; the full exception text is logged
                    // and the exception is rethrown.
                    APLog.Print("SQLTRACE", APLog.LogLevel.Error, ex.ToString());
                    throw;
                }

                // After a swallowed failure the thread sleeps retryInterval milliseconds before
                // the next attempt, and the logged retry number counts from 1.
                if (isSuccess == true)
                {
                    break;
                }
                else
                {
                    //リトライ間隔分Sleepする
                    System.Threading.Thread.Sleep(retryInterval);
                    APLog.Print("SQLTRACE", APLog.LogLevel.Information, "ExecQuery Retry " + (i + 1));
                }
            }

            // The reader is returned open and still reads through this connection, so closing it
            // is left to the caller.
            return result;
        }

        /// <summary>
        /// An InvalidOperationException from the transaction is swallowed, so the catch blocks in
        /// ExecTransCommand can roll back before rethrowing without a second exception replacing
        /// the one being handled. Other exceptions still propagate.
        /// </summary>
        public void Rollback()
        {
            try
            {
                if (_trans != null)
                {
                    _trans.Rollback();
                }
            }
            catch(System.InvalidOperationException)
            {
            }
        }
        /// <summary>
        /// Unlike Rollback, Commit catches nothing. Inside ExecTransCommand its exceptions reach
        /// the same catch blocks as callback failures, including the Locked retry.
        /// </summary>
        public void Commit()
        {
            if (_trans != null)
            {
                _trans.Commit();
            }
        }

        /// <summary>
        /// ExecTransCommand の再試行回数の名前（051 DatabaseMaintenance）：None は再試行なし。
        /// </summary>
        public static class ExecTransCommandCancelEvent
        {
            /// <summary>
            /// Zero as a retry count: passed as retryTimes, it makes the ExecTransCommand loop run
            /// its body once.
            /// </summary>
            public const int None = 0;
        }

        /// <summary>
        /// トランザクションを開始してトランザクション終了後自動削除(接続はトランザクション中のみ行う)
        /// </summary>
        /// <remarks>
        /// TableAdapterを使用する場合は本メソッドは使用しない
        /// </remarks>
        public static void ExecTransCommand(ExecTransCommandCallback callback, int retryTimes = 0, int retryInterval = 1000, bool useNewTable = false)
        {
            // The callback is checked before any connection is made.
            if (callback == null)
            {
                throw new ArgumentNullException("callback");
            }

            // One SQLiteDBConnection object is reused across attempts. Each attempt calls
            // SqlConnection again, which replaces _conn and _trans, and the finally block
            // disconnects after every attempt, whether it succeeded or not.
            SQLiteDBConnection conn = new SQLiteDBConnection();
            for (int i = 0; i <= retryTimes; i++)
            {
                bool isSuccess = false;
                try
                {
                    // Connects to the "Default" database. If connecting fails, ErrorCode is
                    // nonzero, the callback is skipped and isSuccess stays false, so the loop
                    // sleeps and tries again without an exception. After the last attempt the
                    // method returns without reporting the failure.
                    conn.SqlConnection(useNewTable);
                    if (conn.ErrorCode == 0)
                    {
                        //コールバック関数呼び出し
                        callback(conn);

                        //トランザクションの終了後は次のトランザクションを再開する
                        if (conn._trans.Connection == null)
                        {
                            conn._trans = conn._conn.BeginTransaction();
                        }

                        //Commit
                        conn.Commit();
                        isSuccess = true;
                    }
                }
                catch (SQLiteException sqlex)
                {
                    // Rolling back before deciding whether to retry means a retried callback
                    // starts from the database state as it was before the failed attempt.
                    conn.Rollback();

                    // Same rule as ExecQuery: a Locked error with attempts left continues, and
                    // everything else is logged and rethrown after the rollback. The finally block
                    // still disconnects before the exception leaves.
                    if ((sqlex.ErrorCode == (int)SQLiteErrorCode.Locked) && (i != retryTimes))
                    {
                        //処理継続
                    }
                    else
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append(sqlex.Message);
                        APLog.Print("SQLTRACE", APLog.LogLevel.Error, sb.ToString());
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    conn.Rollback();

                    APLog.Print("SQLTRACE", APLog.LogLevel.Error, ex.ToString());
                    throw;
                }
                finally
                {
                    // Disconnect runs after every attempt, including after a commit, so the
                    // connection is open only while the transaction runs and each retry
                    // reconnects.
                    conn.Disconnect();
                }

                // A failed connect also leads here with isSuccess false, and since nothing throws
                // in that case, it sleeps even after the last attempt.
                if (isSuccess == true)
                {
                    break;
                }
                else
                {
                    //リトライ間隔分Sleepする
                    System.Threading.Thread.Sleep(retryInterval);
                    APLog.Print("SQLTRACE", APLog.LogLevel.Information, "ExecTransCommand(a) Retry " + (i + 1));
                }
            }
        }

        /// <summary>
        /// トランザクションを開始してトランザクション終了後自動削除(接続はトランザクション中のみ行う)
        /// </summary>
        public static void ExecTransCommand(SQLiteDBConnection conn, ExecTransCommandCallback callback, int retryTimes = 0, int retryInterval = 1000)
        {
            if (callback == null)
            {
                throw new ArgumentNullException("callback");
            }

            // Works on a caller-owned connection: it never connects or disconnects, so conn has to
            // be connected beforehand and is closed by the caller. Each retry calls the callback
            // again on the same connection after Rollback.
            for (int i = 0; i <= retryTimes; i++)
            {
                bool isSuccess = false;
                try
                {
                    // A nonzero ErrorCode from the caller's earlier connect skips the callback and
                    // never changes inside the loop. Example: with retryTimes 2, the callback is
                    // skipped three times with three sleeps, and the method returns without an
                    // exception.
                    if (conn.ErrorCode == 0)
                    {
                        //コールバック関数呼び出し
                        callback(conn);

                        //Commit
                        conn.Commit();
                        isSuccess = true;
                    }
                }
                catch (SQLiteException sqlex)
                {
                    // After this rollback the next attempt reuses the same _trans object.
                    // ExecQuery and ExecLoadTable with a command begin a new transaction when they
                    // find it finished.
                    conn.Rollback();

                    if ((sqlex.ErrorCode == (int)SQLiteErrorCode.Locked) && (i != retryTimes))
                    {
                        //処理継続
                    }
                    else
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append(sqlex.Message);
                        APLog.Print("SQLTRACE", APLog.LogLevel.Error, sb.ToString());
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    conn.Rollback();

                    APLog.Print("SQLTRACE", APLog.LogLevel.Error, ex.ToString());
                    throw;
                }

                if (isSuccess == true)
                {
                    break;
                }
                else
                {
                    //リトライ間隔分Sleepする
                    System.Threading.Thread.Sleep(retryInterval);
                    APLog.Print("SQLTRACE", APLog.LogLevel.Information, "ExecTransCommand(b) Retry " + (i + 1));
                }
            }
        }

        /// <summary>
        /// トランザクションを開始してトランザクション終了後自動削除(接続はトランザクション中のみ行う)
        /// </summary>
        public static void ExecTransCommand(string connectionName, ExecTransCommandCallback callback, int retryTimes = 0, int retryInterval = 1000, bool useNewTable = false)
        {
            if (callback == null)
            {
                throw new ArgumentNullException("callback");
            }

            // Same flow as the callback-only overload, except that the database is chosen by
            // connectionName and there is no step that reopens a transaction the callback finished
            // before Commit.
            SQLiteDBConnection conn = new SQLiteDBConnection();
            for (int i = 0; i <= retryTimes; i++)
            {
                bool isSuccess = false;
                try
                {
                    // connectionName and useNewTable are passed to SqlConnection, so "AttachLog"
                    // gives the callback db3 and db4, and useNewTable true gives it db2 plus the
                    // temporary T_MUSER trigger.
                    conn.SqlConnection(connectionName, useNewTable);
                    if (conn.ErrorCode == 0)
                    {
                        //コールバック関数呼び出し
                        callback(conn);
                        
                        //Commit
                        conn.Commit();
                        isSuccess = true;
                    }
                }
                catch (SQLiteException sqlex)
                {
                    conn.Rollback();

                    if ((sqlex.ErrorCode == (int)SQLiteErrorCode.Locked) && (i != retryTimes))
                    {
                        //処理継続
                    }
                    else
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append(sqlex.Message);
                        APLog.Print("SQLTRACE", APLog.LogLevel.Error, sb.ToString());
                        throw;
                    }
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

                if (isSuccess == true)
                {
                    break;
                }
                else
                {
                    //リトライ間隔分Sleepする
                    System.Threading.Thread.Sleep(retryInterval);
                    APLog.Print("SQLTRACE", APLog.LogLevel.Information, "ExecTransCommand(c) Retry " + (i + 1));
                }
            }
        }

        /// <summary>
        /// トランザクションを開始してトランザクション終了後自動削除(接続はトランザクション中のみ行う)
        /// </summary>
        public static void ExecTransCommand(string connectionName, List<ExecTransCommandCallback> callbackList, int retryTimes = 0, int retryInterval = 1000, bool useNewTable = false)
        {
            if (callbackList == null)
            {
                throw new ArgumentNullException("callbackList");
            }

            // All callbacks share one connection and one transaction. They run in list order, a
            // single Commit follows the last one, and an exception from any of them rolls back all
            // of their work before a retry starts again from the first. An empty list just commits
            // an empty transaction.
            SQLiteDBConnection conn = new SQLiteDBConnection();
            for (int i = 0; i <= retryTimes; i++)
            {
                bool isSuccess = false;
                try
                {
                    conn.SqlConnection(connectionName, useNewTable);
                    if (conn.ErrorCode == 0)
                    {
                        //コールバック関数呼び出し
                        callbackList.ForEach(callback => { callback(conn); });

                        //Commit
                        conn.Commit();
                        isSuccess = true;
                    }
                }
                catch (SQLiteException sqlex)
                {
                    conn.Rollback();

                    if ((sqlex.ErrorCode == (int)SQLiteErrorCode.Locked) && (i != retryTimes))
                    {
                        //処理継続
                    }
                    else
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append(sqlex.Message);
                        APLog.Print("SQLTRACE", APLog.LogLevel.Error, sb.ToString());
                        throw;
                    }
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

                if (isSuccess == true)
                {
                    break;
                }
                else
                {
                    //リトライ間隔分Sleepする
                    System.Threading.Thread.Sleep(retryInterval);
                    APLog.Print("SQLTRACE", APLog.LogLevel.Information, "ExecTransCommand(c) Retry " + (i + 1));
                }
            }
        }

         /// <summary>
        /// トランザクションを開始してトランザクション終了後自動削除(接続はトランザクション中のみ行う)
        /// </summary>
        /// <remarks>
        /// TableAdapterで使用することは出来ない
        /// </remarks>
        public static int ExecTransCommand(string connectionName, string server, ExecTransCommandCallback callback, int retryTimes = 0, int retryInterval = 1000)
        {
            if (callback == null)
            {
                throw new ArgumentNullException("callback");
            }

            // Connects through SqlConnection(connectionName, server), so only the "TimeLineLocal"
            // file or the main database can be reached, and nothing is attached.
            SQLiteDBConnection conn = new SQLiteDBConnection();
            for (int i = 0; i <= retryTimes; i++)
            {
                bool isSuccess = false;
                try
                {
                    conn.SqlConnection(connectionName, server);
                    if (conn.ErrorCode == 0)
                    {
                        //コールバック関数呼び出し
                        callback(conn);

                        //Commit
                        conn.Commit();
                        isSuccess = true;
                    }
                }
                catch (SQLiteException sqlex)
                {
                    conn.Rollback();

                    if ((sqlex.ErrorCode == (int)SQLiteErrorCode.Locked) && (i != retryTimes))
                    {
                        //処理継続
                    }
                    else
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append(sqlex.Message);
                        APLog.Print("SQLTRACE", APLog.LogLevel.Error, sb.ToString());
                        throw;
                    }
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

                if (isSuccess == true)
                {
                    break;
                }
                else
                {
                    //リトライ間隔分Sleepする
                    System.Threading.Thread.Sleep(retryInterval);
                    APLog.Print("SQLTRACE", APLog.LogLevel.Information, "ExecTransCommand(d) Retry " + (i + 1));
                }
            }
            // Returns the ErrorCode of the last connect attempt: 0 when that attempt connected and
            // the callback committed, and the SQLite error code when it failed to connect.
            // Exceptions from the callback are rethrown, not returned.
            return conn.ErrorCode;
        }

        /// <summary>
        /// クエリを実行(update,delete,insert文用)
        /// </summary>
        /// <param name="command">SQLiteコマンドオブジェクト</param>
        /// <param name="retryTimes">リトライ回数</param>
        /// <param name="retryInterval">リトライ間隔[ms]</param>
        /// <returns>影響された行数</returns>
        public int ExecCommand(SQLiteCommand command, int retryTimes = 0, int retryInterval = 1000)
        {
            // -1 is returned only when retryTimes is negative and no attempt is made; otherwise
            // this holds ExecuteNonQuery's result.
            int result = -1;

            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            // The connection and transaction are taken as they are; unlike ExecQuery, this method
            // does not begin a new transaction when _trans reports a null Connection.
            command.Connection = _conn;
            command.Transaction = _trans;
            APLog.Print("SQLTRACE", APLog.LogLevel.Information, GetApLogString(command));

            SQLiteCommand commandForkey = _conn.CreateCommand();
            commandForkey.CommandText = "PRAGMA foreign_keys=ON";
            commandForkey.ExecuteNonQuery();

            for (int i = 0; i <= retryTimes; i++)
            {
                bool isSuccess = false;
                try
                {
                    // ExecuteNonQuery returns the number of rows the statement changed; for
                    // example, an UPDATE that touches 3 rows gives 3.
                    result = command.ExecuteNonQuery();
                    isSuccess = true;
                }
                catch (SQLiteException sqlex)
                {
                    if ((sqlex.ErrorCode == (int)SQLiteErrorCode.Locked) && (i != retryTimes))
                    {
                    }
                    else
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append(sqlex.Message);
                        APLog.Print("SQLTRACE", APLog.LogLevel.Error, sb.ToString());
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    APLog.Print("SQLTRACE", APLog.LogLevel.Error, ex.ToString());
                    throw;
                }

                if (isSuccess == true)
                {
                    break;
                }
                else
                {
                    //リトライ間隔分Sleepする
                    System.Threading.Thread.Sleep(retryInterval);
                    APLog.Print("SQLTRACE", APLog.LogLevel.Information, "ExecCommand Retry " + (i + 1));
                }
            }

            return result;
        }
        /// <summary>
        /// クエリを実行(update,delete,insert文用)※ログ文字列が102400文字以下の場合のみログ出力を行う
        /// </summary>
        /// <param name="command">SQLiteコマンドオブジェクト</param>
        /// <param name="retryTimes">リトライ回数</param>
        /// <param name="retryInterval">リトライ間隔[ms]</param>
        /// <returns>影響された行数</returns>
        public int ExecCommandNoLogOutput(SQLiteCommand command, int retryTimes = 0, int retryInterval = 1000)
        {
            int result = -1;

            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            command.Connection = _conn;
            command.Transaction = _trans;

            string strWk = GetApLogString(command);
            // The limit applies to the whole trace string, parameter values included. Example: a
            // command that formats to 150000 characters runs without a trace line, though a
            // failure is still logged by its message.
            if (strWk.Length <= 102400)
            {
                APLog.Print("SQLTRACE", APLog.LogLevel.Information, strWk);
            }

            for (int i = 0; i <= retryTimes; i++)
            {
                bool isSuccess = false;
                try
                {
                    result = command.ExecuteNonQuery();
                    isSuccess = true;
                }
                catch (SQLiteException sqlex)
                {
                    if ((sqlex.ErrorCode == (int)SQLiteErrorCode.Locked) && (i != retryTimes))
                    {
                    }
                    else
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append(sqlex.Message);
                        APLog.Print("SQLTRACE", APLog.LogLevel.Error, sb.ToString());
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    APLog.Print("SQLTRACE", APLog.LogLevel.Error, ex.ToString());
                    throw;
                }

                if (isSuccess == true)
                {
                    break;
                }
                else
                {
                    //リトライ間隔分Sleepする
                    System.Threading.Thread.Sleep(retryInterval);
                    APLog.Print("SQLTRACE", APLog.LogLevel.Information, "ExecCommandNoLogOutput Retry " + (i + 1));
                }
            }

            return result;
        }

        /// <summary>
        /// クエリを実行(update,delete,insert文用)
        /// </summary>
        /// <param name="commandText">更新コマンド</param>
        /// <returns>影響された行数</returns>
        public int ExecCommand(string commandText)
        {
            if (commandText == null)
            {
                throw new ArgumentNullException("commandText");
            }

            // The new command is bound to the current _conn and _trans and passed to ExecCommand
            // with its defaults, so it gets one attempt and no retry.
            SQLiteCommand command = new SQLiteCommand();
            command.Connection = _conn;
            command.Transaction = _trans;
            command.CommandText = commandText;

            return ExecCommand(command);
        }

        /// <summary>
        /// クエリを実行し、読み込んだデータをDataSetとして返す。
        /// </summary>
        /// <param name="tableName">DataSetで使用するテーブル名を指定する</param>
        /// <param name="commandText">実行するクエリのコマンドを指定</param>
        /// <returns>読み込んだデータ</returns>
        public DataSet ExecLoadTable(string tableName, string commandText)
        {
            if (tableName == null)
            {
                throw new ArgumentNullException("tableName");
            }
            if (commandText == null)
            {
                throw new ArgumentNullException("commandText");
            }

            // The text is logged directly rather than through GetApLogString, because this
            // overload has no parameters.
            APLog.Print("SQLTRACE", APLog.LogLevel.Information, "TableName:" + tableName + "\r\nCommand:" + commandText);

            SQLiteDataAdapter adapter = new SQLiteDataAdapter(commandText, _conn);

            // This overload binds _trans as it is and does not begin a new transaction when the
            // current one has finished.
            adapter.SelectCommand.Transaction = _trans;
            adapter.SelectCommand.CommandType = CommandType.Text;

            DataSet result = new DataSet();
            result.Locale = CultureInfo.InvariantCulture;
            // FillSchema with SchemaType.Source creates a DataTable named tableName with the
            // source's columns and key information. Fill then finds the table by that name and
            // loads rows under those constraints; without this step, result.Tables[tableName]
            // would be null.
            adapter.FillSchema(result, SchemaType.Source, tableName);
            adapter.Fill(result.Tables[tableName]);

            adapter.Dispose();

            return result;
        }

        /// <summary>
        /// クエリを実行し、読み込んだデータをDataSetとして返す。
        /// </summary>
        /// <param name="tableName">DataSetで使用するテーブル名を指定する</param>
        /// <param name="command">実行するクエリコマンドオブジェクト</param>
        /// <returns>読み込んだデータ</returns>
        public DataSet ExecLoadTable(string tableName, SQLiteCommand command)
        {
            if (tableName == null)
            {
                throw new ArgumentNullException("tableName");
            }
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            // Rebinds the command to this connection. Like ExecQuery, it begins a new transaction
            // when the current one reports a null Connection.
            command.Connection = _conn;

            //トランザクションが開始されていない場合はトランザクションを開始する
            if (_trans.Connection == null)
            {
                _trans = _conn.BeginTransaction();
            }

            command.Transaction = _trans;

            APLog.Print("SQLTRACE", APLog.LogLevel.Information, "TableName:" + tableName + "\r\n" + GetApLogString(command));

            // The adapter wraps the given command, so the Transaction and CommandType set below
            // apply to that same command object, and CommandType.Text replaces any other setting
            // the caller made.
            SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);

            adapter.SelectCommand.Transaction = _trans;
            adapter.SelectCommand.CommandType = CommandType.Text;

            DataSet result = new System.Data.DataSet();
            result.Locale = CultureInfo.InvariantCulture;
            adapter.FillSchema(result, SchemaType.Source, tableName);
            adapter.Fill(result.Tables[tableName]);

            adapter.Dispose();

            return result;
        }

        public static string GetApLogString(SQLiteCommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            StringBuilder result = new StringBuilder("Command:" + command.CommandText);
            result.Append("\r\nCommandTimeout:" + command.CommandTimeout);
            if (command.Parameters != null)
            {
                for (int i = 0; i < command.Parameters.Count; i++)
                {
                    result.Append("\r\n" + command.Parameters[i].ParameterName);
                    result.Append("=");
                    result.Append(command.Parameters[i].Value);
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Reports whether a file opens as an SQLite database holding at least one table. It opens
        /// the file read-only and counts the sqlite_master rows of type 'table'. It returns false
        /// on a count of zero or on any exception, each logged at Debug level, and true otherwise.
        /// </summary>
        public static bool ValidateDB(string dbFilePath)
        {
            #region DB接続文字列設定
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
            builder.DataSource = dbFilePath;
            builder.Version = 3;
            builder.ForeignKeys = true;
            builder.DateTimeKind = DateTimeKind.Utc;
            builder.ReadOnly = true;
            #endregion

            try
            {
                using (var connection = new SQLiteConnection(builder.ToString()))
                {
                    //DB接続を開く
                    connection.Open();

                    #region テーブルの数を取得
                    using (SQLiteCommand command = new SQLiteCommand("select count(*) from sqlite_master where type = 'table'", connection))
                    {
                        // count(*) comes back from ExecuteScalar as a long, hence the cast. A
                        // database file with no tables gives 0 and is reported as invalid.
                        if ((long)command.ExecuteScalar() == 0)
                        {
                            APLog.PrintEx("TRACE", APLog.LogLevel.Debug, "Table is not found.");
                            return false;
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                APLog.PrintEx("TRACE", APLog.LogLevel.Debug, ex.Message);
                return false;
            }

            return true;
        }

        #region IDisposable メンバ
        /// <summary>
        /// このクラスが使用中のリソースをすべて解放します。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization after a full dispose stops the finalizer from running
            // Dispose(false) later.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// ファイナライザ
        /// </summary>
        ~SQLiteDBConnection()
        {
            // The finalizer passes false, and Dispose(bool) releases nothing in that case, because
            // _trans and _conn are managed objects with their own finalization.
            Dispose(false);
        }

        /// <summary>
        /// このクラスが使用中のリソースを解放します。
        /// </summary>
        /// <param name="disposing">マネージ リソースとアンマネージ リソースの両方を解放する場合は true、アンマネージ リソースだけを解放する場合は false。</param>
        protected virtual void Dispose(bool disposing)
        {
            // マネージ リソースを開放するか /開放しないか
            if (disposing)
            {
                // The transaction is disposed before the connection it belongs to, and both fields
                // are set to null, so a second Dispose finds nothing to release.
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
