/*
 * Moves table data from an old SQLite settings database into a new one by way of a text dump of
 * SQL statements, with helper queries that inspect and prepare the schema. Column names are
 * recovered by parsing a table's CREATE statement from sqlite_master, read from the attached db2
 * schema when the table exists there and from the main schema otherwise. DumpFileExport appends
 * the statements it is given to the file at _dumpFilePath. TableDataImport later replays that file
 * line by line against the new connection, then copies map images, camera icon images and default
 * rows from the old connection. Other helpers check for the Registry table or a named table,
 * create or drop the Registry table, and empty every table in _arrayNewTableName together with its
 * autoincrement counter. Several commands are instance fields reused across calls, so their
 * timeouts and parameter values are set again on each use.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Text;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 旧形式のDB設定を反映するクラス
    /// </summary>
    public partial class SqlApplyOldDatabaseSetting : System.ComponentModel.Component
    {
        /// <summary>
        /// 指定テーブルの全カラムデータを取得する
        /// </summary>
        /// <param name="connection">データベース接続オブジェクト</param>
        /// <param name="tableName">テーブル名</param>
        /// <param name="isIdentityFlag">Identity列有無フラグ（出力）</param>
        /// <param name="identityName">Identity列名（出力）</param>
        /// <returns>コレクション</returns>
        static private Collection<string> GetColumnData(
            SQLiteDBConnection connection, string tableName, out bool isIdentityFlag, out string identityName)
        {
            APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Info3, "GetColumnData()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            if (tableName == null)
            {
                throw new ArgumentNullException("tableName");
            }

            // The result collection exists before any query runs, so a table with no CREATE
            // statement yields an empty collection rather than null. Both out values start as
            // false and null, and callers receive them that way from this method.
            Collection<string> rows = new Collection<string>();
            isIdentityFlag = false;
            identityName = null;

            SQLiteDataReader sdr = null;
            try
            {
                SQLiteCommand sqlColumnName = new SQLiteCommand();
                // CheckAsUserDBTable runs its own query first to choose the schema. A table found
                // in db2 is read from db2.sqlite_master. Any other name falls back to the main
                // schema, where an unknown table simply returns no rows.
                if (CheckAsUserDBTable(connection, tableName))
                {
                    // AS_USERテーブル
                    sqlColumnName.CommandText = "select sql from db2.sqlite_master where type='table' and name=@tableName";
                }
                else
                {
                    // Localテーブル
                    sqlColumnName.CommandText = "select sql from sqlite_master where type='table' and name=@tableName";
                }
                // The table name is bound as a parameter and is not spliced into the SQL text.
                sqlColumnName.Parameters.AddWithValue("@tableName", tableName);
                sqlColumnName.CommandTimeout = TIME_OUT_NUM;
                sdr = connection.ExecQuery(sqlColumnName, 0, 1000);
                // Only the first row is read, which is enough because a table name is unique
                // within one schema's sqlite_master. With no rows, the parsing is skipped and the
                // empty collection is returned.
                if (sdr.HasRows)
                {
                    sdr.Read();
                    string view = sdr["sql"].ToString();
                    //"create table T_USER (AS_USER_SEQ integer NOT NULL, AS_USER_ID text, AS_USER_NAME text, AS_USER_PASSWORD text, AS_USER_AUTHORITY integer, AS_USER_ADMIN integer, AS_USER_APPAUTH_QUALIFY integer, AS_CONTROLER_TYPE integer, AS_SERCICE_TYPE integer, FAVORITEAREA_DISPLAYNAME_AREA1 text, FAVORITEAREA_DISPLAYNAME_AREA2 text, FAVORITEAREA_DISPLAYNAME_AREA3 text, FAVORITEAREA_DISPLAYNAME_AREA4 text, FAVORITEAREA_DISPLAYNAME_AREA5 text, FAVORITEAREA_DISPLAYNAME_AREA6 text, FAVORITEAREA_DISPLAYNAME_AREA7 text, FAVORITEAREA_DISPLAYNAME_AREA8 text, FAVORITEAREA_DISPLAYNAME_AREA9 text, FAVORITEAREA_DISPLAYNAME_AREA10 text, FAVORITEAREA_DISPLAYNAME_LOCAL text, NO_OPERATION_TIME integer, TEXT_INPUT_SUPPORT integer, PRIMARY KEY(AS_USER_SEQ))"

                    // ( より右のデータを取り出し
                    //"AS_USER_SEQ integer NOT NULL, AS_USER_ID text, AS_USER_NAME text, AS_USER_PASSWORD text, AS_USER_AUTHORITY integer, AS_USER_ADMIN integer, AS_USER_APPAUTH_QUALIFY integer, AS_CONTROLER_TYPE integer, AS_SERCICE_TYPE integer, FAVORITEAREA_DISPLAYNAME_AREA1 text, FAVORITEAREA_DISPLAYNAME_AREA2 text, FAVORITEAREA_DISPLAYNAME_AREA3 text, FAVORITEAREA_DISPLAYNAME_AREA4 text, FAVORITEAREA_DISPLAYNAME_AREA5 text, FAVORITEAREA_DISPLAYNAME_AREA6 text, FAVORITEAREA_DISPLAYNAME_AREA7 text, FAVORITEAREA_DISPLAYNAME_AREA8 text, FAVORITEAREA_DISPLAYNAME_AREA9 text, FAVORITEAREA_DISPLAYNAME_AREA10 text, FAVORITEAREA_DISPLAYNAME_LOCAL text, NO_OPERATION_TIME integer, TEXT_INPUT_SUPPORT integer, PRIMARY KEY(AS_USER_SEQ)"
                    string tableCreateInfo = view.Substring(view.IndexOf('(') + 1);
                    // 右末尾の ) をカット
                    tableCreateInfo = tableCreateInfo.Substring(0, tableCreateInfo.LastIndexOf(')'));
                    // Everything from the first PRIMARY KEY followed by '(' onward is dropped, so
                    // table constraints never reach the split. This works only when the constraint
                    // follows the columns; a column declared inline as "X integer PRIMARY KEY"
                    // is kept together with every column after it.
                    int tabOffset = tableCreateInfo.IndexOf("PRIMARY KEY");
                    // A PRIMARY KEY not followed by '(' after optional spaces is a column
                    // constraint, so the search resumes one character further on. For "ID integer
                    // PRIMARY KEY, X text, PRIMARY KEY (ID)" the first hit is passed over and the
                    // cut is made at the second.
                    while (tabOffset >= 0 && !tableCreateInfo.Substring(tabOffset + "PRIMARY KEY".Length).TrimStart().StartsWith("("))
                    {
                        tabOffset = tableCreateInfo.IndexOf("PRIMARY KEY", tabOffset + 1);
                    }
                    // Without a table-level PRIMARY KEY the offset ends at -1 and the text is left
                    // whole.
                    if (tabOffset >= 0)
                    {
                        tableCreateInfo = tableCreateInfo.Substring(0, tabOffset);
                    }
                    // FOREIGN KEY is cut at its first occurrence, with no check for a following
                    // '('. Because this runs after the PRIMARY KEY cut, it also removes a foreign
                    // key clause that appears before the primary key constraint.
                    int foreignKeyOffset = tableCreateInfo.IndexOf("FOREIGN KEY");
                    if (foreignKeyOffset >= 0)
                    {
                        tableCreateInfo = tableCreateInfo.Substring(0, foreignKeyOffset);
                    }

                    // Each trim runs once, in the order tabs, spaces, then commas. This removes
                    // the ", " left where a constraint was cut: "A integer, B text, " becomes "A
                    // integer, B text," after the space trim and "A integer, B text" after the
                    // comma trim.
                    tableCreateInfo = tableCreateInfo.Trim(new char[] { '\t' });
                    tableCreateInfo = tableCreateInfo.Trim(new char[] { ' ' });
                    tableCreateInfo = tableCreateInfo.Trim(new char[] { ',' });

                    // カンマで分割
                    string[] items = tableCreateInfo.Split(new char[] { ',' });
                    for (int i = 0; i < items.Length; i++)
                    {
                        string itemName = string.Empty;
                        // Splitting at commas leaves a leading space on every item after the
                        // first, so each item is trimmed before its name is taken.
                        itemName = items[i].Trim(new char[] { '\t' });
                        itemName = itemName.Trim(new char[] { ' ' });

                        // 先頭から初めて最初に見つかるスペースまでが項目名。「DEFAULT_AREA_ID integer DEFAULT 0」みたいなこともある。
                        // ( が ) の数以上か確認（REFERENCES T_TUSER_ACTION(TUSAC_SEQ))みたいなのを処理したくない）
                        int openBracketCount = 0;
                        int closeBracketCount = 0;
                        int cur = 0;
                        // Each loop counts matches by searching again from one past the previous
                        // hit. The search ends with cur at -1, so cur is reset to 0 before the
                        // closing brackets are counted.
                        while ((cur = itemName.IndexOf("(", cur + 1)) >= 0)
                        {
                            openBracketCount++;
                        }
                        cur = 0;
                        while ((cur = itemName.IndexOf(")", cur + 1)) >= 0)
                        {
                            closeBracketCount++;
                        }

                        // The bracket counts decide whether a fragment starts a column. A type
                        // such as numeric(10,2) is split at its inner comma into "PRICE
                        // numeric(10", which has one '(' and no ')' and is kept as PRICE, and
                        // "2)", which has no '(' and one ')' and is skipped.
                        if (openBracketCount >= closeBracketCount)
                        {
                            // The name is everything before the first space, so "DEFAULT_AREA_ID
                            // integer DEFAULT 0" gives DEFAULT_AREA_ID. A kept item with no space
                            // makes IndexOf return -1, Substring then throws
                            // ArgumentOutOfRangeException, and the general catch logs and rethrows
                            // it.
                            itemName = itemName.Substring(0, itemName.IndexOf(' '));
                            // Names are added in declaration order, and repeated names are not
                            // filtered out.
                            rows.Add(itemName);
                        }
                    }
                }
                return rows;
            }
            catch (SQLiteException sex)
            {
                // SQLite errors also get a detailed entry through WriteAPLogSqlException. Any
                // other exception is only printed. Both kinds are rethrown unchanged.
                APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Error, "GetColumnData() ★SqlException ex=" + sex.ToString());
                WriteAPLogSqlException(sex);
                throw;
            }
            catch (Exception ex)
            {
                APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Error, "GetColumnData() ★Exception ex=" + ex.ToString());
                throw;
            }
            finally
            {
                // The reader is released in finally on the normal return as well as when parsing
                // throws.
                if (sdr != null)
                {
                    sdr.Close();
                    sdr.Dispose();
                }
            }
        }

        /// <summary>
        /// 指定テーブルがAS_USER.dbのテーブルであるかどうか判定する
        /// </summary>
        /// <param name="connection">データベース接続オブジェクト</param>
        /// <param name="tableName">テーブル名</param>
        /// <returns>「Yes」ならTrueを返却、「No」ならFalseを返却</returns>
        static private bool CheckAsUserDBTable(
            SQLiteDBConnection connection, string tableName)
        {
            APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Info3, "CheckAsUserDBTable()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            if (tableName == null)
            {
                throw new ArgumentNullException("tableName");
            }

            SQLiteDataReader sdr = null;
            try
            {
                SQLiteCommand sqlColumnName = new SQLiteCommand();
                // Only whether a row exists matters, so the name column is never read. A table
                // present in both db2 and the main schema counts as a db2 table.
                sqlColumnName.CommandText = "select name from db2.sqlite_master where type='table' AND name=@tableName;";
                sqlColumnName.Parameters.AddWithValue("@tableName", tableName);
                sqlColumnName.CommandTimeout = TIME_OUT_NUM;
                sdr = connection.ExecQuery(sqlColumnName, 0, 1000);
                if (sdr.HasRows)
                {
                    return true;
                }
                return false;
            }
            catch (SQLiteException sex)
            {
                APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Error, "CheckAsUserDBTable() ★SqlException ex=" + sex.ToString());
                WriteAPLogSqlException(sex);
                throw;
            }
            catch (Exception ex)
            {
                APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Error, "CheckAsUserDBTable() ★Exception ex=" + ex.ToString());
                throw;
            }
            finally
            {
                // The finally block runs after true or false has been chosen, so the reader is
                // closed on both outcomes.
                if (sdr != null)
                {
                    sdr.Close();
                    sdr.Dispose();
                }
            }
        }

        /// <summary>
        /// ダンプファイルを出力する
        /// </summary>
        /// <param name="insertSpell">insert文のコレクション</param>
        private void DumpFileExport(Collection<string> insertSpell)
        {
            APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Info3, "DumpFileExport()");

            if (insertSpell == null)
            {
                throw new ArgumentNullException("insertSpell");
            }

            // The writer opens in append mode with UTF-8 and creates the file if needed. Lines
            // from earlier calls therefore remain, and TableDataImport replays all of them.
            StreamWriter writer = new StreamWriter(_dumpFilePath, true, Encoding.UTF8);
            try
            {
                // Each entry becomes exactly one line, and TableDataImport executes each line as a
                // separate command. An entry must therefore hold one complete statement with no
                // line breaks inside it.
                foreach (string oSpell in insertSpell)
                {
                    writer.WriteLine(oSpell);
                }

                writer.Flush();
            }
            catch (SQLiteException sex)
            {
                APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Error, "DumpFileExport() ★SqlException ex=" + sex.ToString());
                WriteAPLogSqlException(sex);
                throw;
            }
            catch (Exception ex)
            {
                APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Error, "DumpFileExport() ★Exception ex=" + ex.ToString());
                throw;
            }
            finally
            {
                writer.Close();
                writer.Dispose();
            }
        }

        /// <summary>
        /// Registryテーブルが存在するかのチェック（トランザクション実行版）
        /// </summary>
        /// <param name="connection">トランザクション実行用のデータベース接続オブジェクト</param>
        /// <returns>チェック結果(Registryテーブルが存在している：1、存在していない:0)</returns>
        private int CheckRegistryTable(SQLiteDBConnection connection)
        {
            // count stays 0 when the query returns no rows, and DropRegistryTable reads 0 as the
            // table being absent.
            int count = 0;
            SQLiteDataReader sdr = null;

            APLog.Print("TRACE", APLog.LogLevel.Info3, "SqlApplyOldDatabaseSetting.CheckRegistryTableExecTrans()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            try
            {
                // 初期化済み確認SQLコマンドの実行
                SQLiteCommand sql = this.sqlCheckRegistryTable;
                // sqlCheckRegistryTable is a shared field, so the timeout set here stays on that
                // object for every later use.
                sql.CommandTimeout = TIME_OUT_NUM;
                sdr = connection.ExecQuery(sql, 0, 1000);

                if (sdr.HasRows == true)
                {
                    // Only the first row is read, and the loop breaks after one pass. The query
                    // must return a column named count, and a NULL there makes Convert.ToInt32
                    // throw.
                    while (sdr.Read())
                    {
                        // コレクションテーブルの数を取得
                        count = Convert.ToInt32(sdr["count"]);
                        break;
                    }

                }
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.Error, ex.ToString());
                throw;
            }
            finally
            {
                if (sdr != null && !sdr.IsClosed)
                {
                    sdr.Close();
                }
            }

            return count;
        }

        /// <summary>
        /// テーブルが存在するかのチェック（トランザクション実行版）
        /// </summary>
        /// <param name="connection">トランザクション実行用のデータベース接続オブジェクト</param>
        /// <param name="table">存在チェックするテーブル</param>
        /// <returns>チェック結果(引数のテーブルが存在している：1、存在していない:0)</returns>
        private int CheckTable(SQLiteDBConnection connection, string table)
        {
            // count stays 0 when the query returns no rows.
            int count = 0;
            SQLiteDataReader sdr = null;

            APLog.Print("TRACE", APLog.LogLevel.Info3, "SqlApplyOldDatabaseSetting.CheckTableExecTrans()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            try
            {
                // 初期化済み確認SQLコマンドの実行
                SQLiteCommand sql = (SQLiteCommand)this.sqlCheckTable.Clone();
                // The shared command is cloned before the placeholder is appended. Appending to
                // sqlCheckTable itself would lengthen its text by another "@checkTableName" on
                // every call. The stored text must end exactly where the compared value belongs.
                sql.CommandText = sql.CommandText + "@checkTableName";
                sql.Parameters.AddWithValue("@checkTableName", table);
                sql.CommandTimeout = TIME_OUT_NUM;
                sdr = connection.ExecQuery(sql, 0, 1000);

                if (sdr.HasRows == true)
                {
                    while (sdr.Read())
                    {
                        // コレクションテーブルの数を取得
                        count = Convert.ToInt32(sdr["count"]);
                        break;
                    }

                }
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.Error, ex.ToString());
                throw;
            }
            finally
            {
                if (sdr != null && !sdr.IsClosed)
                {
                    sdr.Close();
                }
            }

            return count;
        }

        /// <summary>
        /// Registryが存在している場合は、Registryテーブルを削除（トランザクション実行用）
        /// </summary>
        /// <param name="connection">トランザクション実行用のデータベース接続オブジェクト</param>
        public void DropRegistryTable(SQLiteDBConnection connection)
        {
            APLog.Print("TRACE", APLog.LogLevel.Info3, "SqlApplyOldDatabaseSetting.DropRegistryTableExecTrans()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            try
            {

                // Registryが存在している場合は、Registryテーブルを削除する。
                if (this.CheckRegistryTable(connection) > 0)
                {
                    // The drop runs only when CheckRegistryTable reports a count above 0, so
                    // calling this on a database without the table does nothing. ExecCommand is
                    // used because no rows are read back.
                    SQLiteCommand sql = this.sqlDeleteRegistryTable;
                    sql.CommandTimeout = TIME_OUT_NUM;
                    connection.ExecCommand(sql, 0, 1000);
                }
            
            }
            catch (Exception ex)
            {
                // Failures are printed under the TRACE tag without the extra SQLite detail entry,
                // then rethrown.
                APLog.Print("TRACE", APLog.LogLevel.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Registryテーブルの作成（及び初期化）
        /// </summary>
        /// <param name="connection">データベース接続オブジェクト</param>
        private void CreateRegistryTable(SQLiteDBConnection connection)
        {
            APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Info3, "CreatRegistryTable()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            SQLiteDataReader sdr = null;
            try
            {
                // The shared create command runs through ExecQuery, and its reader is never read,
                // only closed in finally. Nothing here checks for an existing Registry table, so
                // what happens when one exists depends on the stored SQL.
                SQLiteCommand sql = this.sqlCreateRegistryTable;
                sql.CommandTimeout = TIME_OUT_NUM;
                sdr = connection.ExecQuery(sql, 0, 1000);
            }
            catch (SQLiteException sex)
            {
                APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Error, "CreatRegistryTable() ★SqlException ex=" + sex.ToString());
                WriteAPLogSqlException(sex);
                throw;
            }
            catch (Exception ex)
            {
                APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Error, "CreatRegistryTable() ★Exception ex=" + ex.ToString());
                throw;
            }
            finally
            {
                if (sdr != null)
                {
                    sdr.Close();
                    sdr.Dispose();
                }
            }
        }

        /// <summary>
        /// 既存のテーブルデータを削除
        /// </summary>
        /// <param name="connection">データベース接続オブジェクト</param>
        private void DeleteTableData(SQLiteDBConnection connection)
        {
            APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Info3, "DeleteTableData()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // One command object is reused for every statement, and only its text and timeout
            // change between runs.
            SQLiteCommand sql = new SQLiteCommand();
            SQLiteDataReader sdr = null;
            try
            {
                // Tables are emptied in array order. A failing statement stops the loop, so tables
                // later in _arrayNewTableName keep their rows.
                for (int i = 0; i < _arrayNewTableName.Length; i++)
                {
                    // 既存のテーブルデータを削除
                    sql.CommandText = "DELETE FROM " + _arrayNewTableName[i];
                    // These deletes use TIME_OUT_NUM_MAX, while the other queries in this class
                    // use TIME_OUT_NUM.
                    sql.CommandTimeout = TIME_OUT_NUM_MAX;
                    sdr = connection.ExecQuery(sql, 0, 1000);
                    // Each reader is closed before the shared command is given new text and run
                    // again.
                    sdr.Close();
                    sdr.Dispose();

                    // シーケンス削除
                    sql.CommandText = "DELETE FROM sqlite_sequence WHERE name='" + _arrayNewTableName[i] + "'";
                    sql.CommandTimeout = TIME_OUT_NUM_MAX;
                    sdr = connection.ExecQuery(sql, 0, 1000);
                    sdr.Close();
                    sdr.Dispose();

                    // T_TLOG_INFOの場合は、db3・db4のログ情報とシーケンス情報もクリア
                    if (_arrayNewTableName[i].Equals("T_TLOG_INFO"))
                    {
                        sql.CommandText = "DELETE FROM db3.T_TLOG_INFO;" +
                                          "DELETE FROM db3.sqlite_sequence;" +
                                          "DELETE FROM db4.T_TLOG_INFO;" +
                                          "DELETE FROM db4.sqlite_sequence;";
                        sdr = connection.ExecQuery(sql, 0, 1000);
                        sdr.Dispose();
                    }
                }
            }
            catch (SQLiteException sex)
            {
                APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Info3, "DeleteTableData() ★SqlException ex=" + sex.ToString());
                WriteAPLogSqlException(sex);
                throw;
            }
            catch (Exception ex)
            {
                APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Info3, "DeleteTableData() ★Exception ex=" + ex.ToString());
                throw;
            }
            finally
            {
                // This catches a reader left open when an exception struck between an ExecQuery
                // call and its Close.
                if (sdr != null && !sdr.IsClosed)
                {
                    sdr.Close();
                    sdr.Dispose();
                }
            }
        }

        /// <summary>
        /// テーブルデータ取り込み
        /// </summary>
        /// <param name="tempConnection">旧DBのデータベース接続オブジェクト</param>
        /// <param name="connection">データベース接続オブジェクト</param>
        /// <param name="defaultLayoutPattern">初期レイアウトパターン番号集</param>
        private void TableDataImport(SQLiteDBConnection tempConnection, SQLiteDBConnection connection, Dictionary<int, int> defaultLayoutPattern)
        {
            APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Info3, "TableDataImport()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            if (tempConnection == null)
            {
                throw new ArgumentNullException("tempConnection");
            }

            try
            {
                // The dump is read back with the same UTF-8 encoding it was written with. The
                // reader is opened inside the outer try, so a missing file is logged by the outer
                // catch.
                StreamReader reader = new StreamReader(_dumpFilePath, Encoding.UTF8);
                string wk = null;
                try
                {
                    // The timeout is set once, and each line becomes the whole CommandText in
                    // turn.
                    SQLiteCommand sql = new SQLiteCommand();
                    sql.CommandTimeout = TIME_OUT_NUM;
                    // Lines run in file order against connection, the new database. The first
                    // failing line aborts the replay, and its exception is printed here and again
                    // by the outer catch before it reaches the caller.
                    while ((wk = reader.ReadLine()) != null)
                    {
                        // コマンド作成
                        sql.CommandText = wk;
                        // クエリー実行
                        SQLiteDataReader sdr = connection.ExecQuery(sql, 0, 1000);
                        sdr.Close();
                        sdr.Dispose();
                    }
                }
                catch (SQLiteException sex)
                {
                    APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Info3, "TableDataImport() ★SqlException ex=" + sex.ToString());
                    WriteAPLogSqlException(sex);
                    throw;
                }
                catch (Exception ex)
                {
                    APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Info3, "TableDataImport() ★Exception ex=" + ex.ToString());
                    throw;
                }
                finally
                {
                    // The file is closed before the image copies start, whether the replay
                    // succeeded or not.
                    reader.Close();
                }

                // These three steps run only after every dump line has executed. Each reads from
                // tempConnection, the old database, and writes through connection, so both must be
                // open at the same time.
                UpdateMapImage(tempConnection, connection);
                UpdateCameraIconImage(tempConnection, connection);
                AddDefaultNewRows(tempConnection, connection, defaultLayoutPattern);

            }
            catch (SQLiteException sex)
            {
                APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Info3, "TableDataImport() ★SqlException ex=" + sex.ToString());
                WriteAPLogSqlException(sex);
                throw;
            }
            catch (Exception ex)
            {
                APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Info3, "TableDataImport() ★Exception ex=" + ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// テーブル（T_MMAP）のMAP_IMAGEフィールドを更新
        /// </summary>
        /// <param name="tempConnection">旧DBのデータベース接続オブジェクト</param>
        /// <param name="connection">DBのトランザクション実行に必要な接続情報</param>
        private void UpdateMapImage(SQLiteDBConnection tempConnection, SQLiteDBConnection connection)
        {
            APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Info3, "UpdateMapImage()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            if (tempConnection == null)
            {
                throw new ArgumentNullException("tempConnection");
            }


            // Only MAP_SEQ values listed in _listUpdateMapId are copied. An empty list makes this
            // method do nothing and open no reader.
            if (this._listUpdateMapId.Count > 0)
            {
                SQLiteDataReader sdrTmp = null;
                SQLiteDataReader sdrOld = null;
                try
                {
                    // 更新
                    SQLiteCommand sql1 = this.SqlUpdateMapImage;
                    // SqlUpdateMapImage is a shared command whose @mapSeq and @mapImage parameters
                    // must already exist, because values are assigned to them by name. Both are
                    // overwritten on every pass before it runs.
                    sql1.CommandTimeout = TIME_OUT_NUM;

                    // Select文用のコマンド
                    SQLiteCommand sqlComm = new SQLiteCommand();
                    sqlComm.CommandTimeout = TIME_OUT_NUM;

                    // Each id gets its own query against the old database. The int id is
                    // concatenated into the text, so id 12 gives "...WHERE MAP_SEQ=12".
                    foreach (int oValue in this._listUpdateMapId)
                    {
                        // テーブルの中身を取得（旧DB）
                        sqlComm.CommandText = "SELECT MAP_IMAGE FROM T_MMAP WHERE MAP_SEQ=" +
                            oValue;
                        sdrOld = tempConnection.ExecQuery(sqlComm, 0, 1000);

                        if (sdrOld != null)
                        {
                            // An id with no row in the old T_MMAP is skipped, and the new database
                            // is not touched for it.
                            if ((true == sdrOld.HasRows) && (true == sdrOld.Read()))
                            {
                                // 引数に値を設定
                                sql1.Parameters["@mapSeq"].Value = oValue;
                                // A NULL image is passed on as DBNull. Anything else is cast to
                                // byte[], so a non-blob value in MAP_IMAGE throws
                                // InvalidCastException, which is logged and rethrown.
                                if (true == sdrOld.IsDBNull(0))
                                {
                                    sql1.Parameters["@mapImage"].Value = DBNull.Value;
                                }
                                else
                                {
                                    sql1.Parameters["@mapImage"].Value = (byte[])sdrOld[0];
                                }
                                // 新DBに対してMAP_IMAGE値を更新
                                sdrTmp = connection.ExecQuery(sql1, 0, 1000);

                            }
                            // Both readers are closed at the end of each pass, so the next id
                            // starts with no open reader. The finally block covers a pass cut
                            // short by an exception.
                            if (!sdrOld.IsClosed)
                            {
                                sdrOld.Close();
                                sdrOld.Dispose();
                            }

                            if ((sdrTmp != null) && (!sdrTmp.IsClosed))
                            {
                                sdrTmp.Close();
                                sdrTmp.Dispose();
                            }
                        }
                    }
                }
                catch (SQLiteException sex)
                {
                    APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Info3, "UpdateMapImage() ★SqlException ex=" + sex.ToString());
                    WriteAPLogSqlException(sex);
                    throw;
                }
                catch (Exception ex)
                {
                    APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Info3, "UpdateMapImage() ★Exception ex=" + ex.ToString());
                    throw;
                }
                finally
                {
                    if ((sdrTmp != null) && (!sdrTmp.IsClosed))
                    {
                        sdrTmp.Close();
                        sdrTmp.Dispose();
                    }

                    if ((sdrOld != null) && (!sdrOld.IsClosed))
                    {
                        sdrOld.Close();
                        sdrOld.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// テーブル（T_MCAMERA_ARRANGE）のCAMERA_ICON_IMAGEフィールドを更新
        /// </summary>
        /// <param name="tempConnection">旧DBのデータベース接続オブジェクト</param>
        /// <param name="connection">DBのトランザクション実行に必要な接続情報</param>
        private void UpdateCameraIconImage(SQLiteDBConnection tempConnection, SQLiteDBConnection connection)
        {
            APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Info3, "UpdateCameraIconImage()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            if (tempConnection == null)
            {
                throw new ArgumentNullException("tempConnection");
            }

            SQLiteDataReader sdrTmp = null;
            SQLiteDataReader sdrOld = null;
            // The write command comes from a new SqlMapSetting instance and must already define
            // @cameraArrangeSeq and @cameraIconImage.
            SqlMapSetting sqlMapSetting = new SqlMapSetting();
            try
            {
                SQLiteCommand sql1 = sqlMapSetting.mapCameraIconImageUpdateSql;
                sql1.CommandTimeout = TIME_OUT_NUM;

                SQLiteCommand sql2 = new SQLiteCommand();
                sql2.CommandTimeout = TIME_OUT_NUM;
                // Unlike UpdateMapImage, this copies every row of the old T_MCAMERA_ARRANGE, with
                // no id filter.
                sql2.CommandText = "SELECT CAMERA_ARRANGE_SEQ, CAMERA_ICON_IMAGE FROM T_MCAMERA_ARRANGE";
                sdrOld = tempConnection.ExecQuery(sql2, 0, 1000);
                // データがない可能性もある
                if (sdrOld != null)
                {
                    if (true == sdrOld.HasRows)
                    {
                        // The old reader stays open for the whole loop while each write runs on
                        // the other connection, and each write's reader is closed at once. The
                        // sequence value is passed on as read: an old row (5, NULL) runs the
                        // command with @cameraArrangeSeq 5 and @cameraIconImage DBNull.
                        while (sdrOld.Read())
                        {
                            // 引数に値を設定
                            sql1.Parameters["@cameraArrangeSeq"].Value = sdrOld[0];
                            if (true == sdrOld.IsDBNull(1))
                            {
                                sql1.Parameters["@cameraIconImage"].Value = DBNull.Value;
                            }
                            else
                            {
                                sql1.Parameters["@cameraIconImage"].Value = (byte[])sdrOld[1];
                            }

                            // 新DBに対してCAMERA_ICON_IMAGE値を更新
                            sdrTmp = connection.ExecQuery(sql1, 0, 1000);
                            if (sdrTmp != null && !sdrTmp.IsClosed)
                            {
                                sdrTmp.Close();
                                sdrTmp.Dispose();
                            }
                        }
                    }
                }
            }
            catch (SQLiteException sex)
            {
                APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Info3, "UpdateCameraIconImage() ★SqlException ex=" + sex.ToString());
                WriteAPLogSqlException(sex);
                throw;
            }
            catch (Exception ex)
            {
                APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Info3, "UpdateCameraIconImage() ★Exception ex=" + ex.ToString());
                throw;
            }
            finally
            {
                // The old reader is normally still open here after the loop, so it is closed in
                // this block on success as well as on failure.
                if (sdrOld != null && !sdrOld.IsClosed)
                {
                    sdrOld.Close();
                    sdrOld.Dispose();
                }
                if (sdrTmp != null && !sdrTmp.IsClosed)
                {
                    sdrTmp.Close();
                    sdrTmp.Dispose();
                }
            }
        }
    }

}
