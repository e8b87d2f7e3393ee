/*
 * Prepares a target SQLite database using a temp database and an XML scheme. It reads table order,
 * column and row lists from the XML into instance fields, seeds default rows into new tables, sets
 * alarm and trouble counts from sound flags, and can drop the temp database and delete the dump
 * file. ReadTableSchemeXML fills _arrayNewTableName, which AddDefaultNewRows, PreAddDefaultNewRows
 * and GetTableSchemeColumnInfo iterate, so the XML has to be read before those run. The two
 * row-adding methods split the new tables between them: PreAddDefaultNewRows takes T_MGROUP_PART,
 * T_MSEQUENCE_PART and T_MMAP_PART, and AddDefaultNewRows takes every other table, both drawing
 * rows from _dicTableScchemeAddDataRows. Each database method logs failures at Trace, also sends
 * SQLite errors through WriteAPLogSqlException, rethrows, and closes its readers in finally.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SQLite;
using System.IO;
using System.Text;
using System.Xml;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 延長スクリプト適用
    /// </summary>
    public partial class SqlApplyOldDatabaseSetting : System.ComponentModel.Component
    {
        /****************************************************************************/
        /*  機　能　名：データの追加([AddDefaultNewRows])                           */
        /****************************************************************************/
        /// <summary>
        /// 新規テーブルのダミーデータを追加し、空のリストを解消する
        /// </summary>
        /// <param name="tempConnection">テンぷデータベース接続情報</param>
        /// <param name="connection">データベース接続情報</param>
        /// <param name="defaultLayoutPattern">デフォルトレイアウトパターン</param>
        private void AddDefaultNewRows(SQLiteDBConnection tempConnection, SQLiteDBConnection connection,
            Dictionary<int, int> defaultLayoutPattern)
        {
            APLog.Print(
                "SqlApplyOldDatabaseSetting",
                APLog.LogLevel.Trace,
                "AddDefaultNewRows()");

            // Both connections are checked before any work. tempConnection is read only by the
            // COUNT(*) probes for T_MAD_CONNECT and T_MLAYOUT_SETTING, while every existence
            // SELECT and INSERT for the default rows goes to connection.
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            if (tempConnection == null)
            {
                throw new ArgumentNullException("tempConnection");
            }

            // データ読み込み用
            SQLiteDataReader reader = null;
            // Both readers are declared outside the try so that finally can close whichever one is
            // still open when an exception leaves the loop. reader serves the probes and existence
            // SELECTs, and reader2 serves the INSERTs.
            SQLiteDataReader reader2 = null;

            // The tables are walked in _arrayNewTableName order, skipping the three *_PART tables.
            // A table is touched only when _dicTableScchemeAddDataRows has an entry for its name,
            // and tables without an entry are passed over silently.
            try
            {
                // 配列数でループ
                for (int count = 0; count < this._arrayNewTableName.Length; count++)
                {
                    //ダミーデータ追加
                    if (this._arrayNewTableName[count] != "T_MGROUP_PART"
                        && this._arrayNewTableName[count] != "T_MSEQUENCE_PART"
                        && this._arrayNewTableName[count] != "T_MMAP_PART")
                    {
                        // スキーマに応じてデータを追加する
                        Collection<Collection<AddColumnData>> newTableData = null;

                        //データを追加する
                        if (this._dicTableScchemeAddDataRows.TryGetValue(
                            this._arrayNewTableName[count],
                            out newTableData))
                        {
                            // 共通属性値システム詳細設定用
                            if (this._arrayNewTableName[count] == "T_MLAYOUT_SETTING"
                                && 0 < defaultLayoutPattern.Count)
                            {
                                // For T_MLAYOUT_SETTING with a non-empty defaultLayoutPattern, the
                                // rows stored in the dictionary entry are cleared and rebuilt in
                                // place, so the entry keeps the rebuilt rows after this call. With
                                // an empty pattern, the stored rows are used unchanged.
                                newTableData.Clear();
                                // Each pattern entry becomes one row: the key goes to LAYOUT_SEQ
                                // and the value to SCREEN_COUNT, both typed int so they are
                                // written unquoted. For example, {1:4, 2:9} yields the rows
                                // (LAYOUT_SEQ=1, SCREEN_COUNT=4) and (LAYOUT_SEQ=2,
                                // SCREEN_COUNT=9), in the dictionary's enumeration order.
                                foreach (KeyValuePair<int, int> keyValue in defaultLayoutPattern)
                                {
                                    var addColumnNum = new AddColumnData();
                                    addColumnNum.columnName = "LAYOUT_SEQ";
                                    addColumnNum.columnType = "int";
                                    addColumnNum.columnValue = keyValue.Key.ToString();

                                    var addColumnNum2 = new AddColumnData();
                                    addColumnNum2.columnName = "SCREEN_COUNT";
                                    addColumnNum2.columnType = "int";
                                    addColumnNum2.columnValue = keyValue.Value.ToString();

                                    Collection<AddColumnData> newRowColumnData = new Collection<AddColumnData>();
                                    newRowColumnData.Add(addColumnNum);
                                    newRowColumnData.Add(addColumnNum2);

                                    newTableData.Add(newRowColumnData);
                                }
                            }

                            // One command object is created per table and reused for the probe and
                            // the existence SELECTs; only its CommandText changes from row to row.
                            SQLiteCommand cmd = new SQLiteCommand();  //SQLite用コマンドオブジェクトを作成
                            cmd.CommandTimeout = TIME_OUT_NUM;      //タイムアウト時間
                            //元々追加される行のデータ不存在確認用
                            var newLineColumnOriData = new List<string>();
                            // newLineColumnOriData lives only for the current table. It collects
                            // COMMAND_CATEGORY_NAME values already found in the target and, for
                            // the two probed tables, the table's own name. Any row whose key is
                            // already in it gets no SELECT and no INSERT.
                            foreach (Collection<AddColumnData> addDataInfo in newTableData)
                            {
                                // Each row builds three strings in one pass over its columns: a
                                // column list, a value list and a WHERE clause. Each ends with a
                                // separator that is trimmed or removed before use.
                                string columnNames = null;
                                string insColumnValue = null;

                                string sqlWhere = null;
                                string columnValue = null;
                                // columnName holds the row's COMMAND_CATEGORY_NAME value if the
                                // row has that column, unless the probe below replaces it. While
                                // it is null, the row is always checked against the target.
                                string columnName = null;

                                foreach (AddColumnData addData in addDataInfo)
                                {
                                    // カラム名格納
                                    columnNames = columnNames + addData.columnName + ",";

                                    // 文字列の場合はシングルクオーテーションをつける
                                    string addDataColumnType = addData.columnType;
                                    // Only the exact type string "int" is left unquoted; any other
                                    // type, including an empty one, is wrapped in single quotes in
                                    // both the value list and the WHERE clause.
                                    if (addDataColumnType == "int")
                                    {
                                        insColumnValue = insColumnValue + addData.columnValue + ",";
                                        columnValue = addData.columnValue;
                                    }
                                    else
                                    {
                                        insColumnValue = insColumnValue + "'" + addData.columnValue + "',";
                                        columnValue = "'" + addData.columnValue + "'";
                                    }

                                    // Worked trace for the columns A(int,1) and B(text,x):
                                    // columnNames becomes "A,B,", insColumnValue becomes "1,'x',",
                                    // and sqlWhere becomes "A=1 AND B='x' AND ".
                                    sqlWhere = sqlWhere + addData.columnName + "=" + columnValue + " AND ";

                                    //命令名の存在チェック用
                                    if (addData.columnName == "COMMAND_CATEGORY_NAME")
                                    {
                                        // If several columns carry this name, the last one wins.
                                        // The value is kept unquoted, which is the same form in
                                        // which it is added to the list and compared later.
                                        columnName = addData.columnValue;
                                    }
                                }

                                // バージョン取得
                                string dbVersion = string.Empty;
                                // The digit-only version string (for example "Ver2.10" becomes
                                // "210") is rebuilt for every row and used only in the trace log
                                // below; it does not change what is inserted. A null
                                // _backupDBVersion makes Regex.Match throw into the outer catch.
                                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("[0-9]");
                                for (var match = regex.Match(this._backupDBVersion); match.Success; match = match.NextMatch())
                                {
                                    dbVersion += match.ToString();
                                }

                                APLog.Print(
                                    "SqlApplyOldDatabaseSetting",
                                    APLog.LogLevel.Trace,
                                    "AddDefaultNewRows() " +
                                    "バックアップファイルのバージョン:" + dbVersion.ToString());

                                //システム詳細設定情報、レイアウト設定情報
                                if (this._arrayNewTableName[count] == "T_MAD_CONNECT"
                                    || this._arrayNewTableName[count] == "T_MLAYOUT_SETTING")
                                {
                                    // 元々追加された行のデータが読み込んだDBに存在するか
                                    try
                                    {
                                        // DBを指定して検索開始
                                        cmd.CommandText = "SELECT COUNT(*) AS COUNT FROM " + this._arrayNewTableName[count];

                                        // 検索
                                        reader = tempConnection.ExecQuery(cmd, 0, 1000);

                                        // データなし確認
                                        // 読み込んだDBに元々追加した行を格納する
                                        if (reader.HasRows == true)
                                        {
                                            // This line is reached whenever the COUNT(*) query
                                            // succeeds, because COUNT(*) returns one row even for
                                            // an empty table. So the presence of the table in the
                                            // temp database decides this, not its row count. An
                                            // exception from the query is swallowed and leaves the
                                            // list as it is.
                                            columnName = this._arrayNewTableName[count];
                                            // Storing the table name in both columnName and the
                                            // list makes the check below false for this row and,
                                            // because the probe repeats for each row, for every
                                            // row of the table. As a result, when the temp
                                            // database has T_MAD_CONNECT or T_MLAYOUT_SETTING,
                                            // none of that table's default rows are inserted.
                                            newLineColumnOriData.Add(columnName);
                                        }
                                    }
                                    catch (Exception)
                                    {        // テーブル存在なし
                                    }

                                    // データリーダーをクローズ(メモリリーク防止)
                                    if (reader != null && !reader.IsClosed)
                                    {
                                        // The reader is closed here because the existence SELECT
                                        // below reassigns it. The IsClosed guard covers a probe
                                        // that threw before assigning, which leaves reader null or
                                        // holding an already closed reader from an earlier row.
                                        reader.Close();
                                        reader.Dispose();
                                    }
                                }

                                // 命令名がnullの場合とリストに存在していない場合
                                // 追加対象
                                if (columnName == null || !newLineColumnOriData.Contains(columnName))
                                {
                                    // DBを指定して検索開始
                                    cmd.CommandText = "SELECT * FROM " + this._arrayNewTableName[count]
                                        + " WHERE " + sqlWhere.Remove(sqlWhere.Length - 4);

                                    // 検索
                                    reader = connection.ExecQuery(cmd, 0, 1000);

                                    // データなし確認
                                    string insertSql = null;
                                    // Only a row with no exact match in the target is inserted. In
                                    // the SELECT, Remove(Length - 4) drops the final "AND " and
                                    // leaves a trailing space, so "A=1 AND B='x' AND " becomes
                                    // "A=1 AND B='x' ". A row with no columns leaves sqlWhere
                                    // null, and Remove then throws into the outer catch. TrimEnd
                                    // strips the trailing commas from both lists.
                                    if (!reader.HasRows)
                                    {
                                        // SQL文生成
                                        insertSql = "INSERT INTO "
                                            + this._arrayNewTableName[count]
                                            + " (" + columnNames.TrimEnd(new char[] { ',' }) + ")"
                                            + " VALUES (" + insColumnValue.TrimEnd(new char[] { ',' }) + ")";
                                    }
                                    else
                                    {
                                        //命令名の存在チェック用
                                        if (columnName != null)
                                        {
                                            // An existing match records its COMMAND_CATEGORY_NAME,
                                            // so later rows of this table with the same name are
                                            // skipped without a SELECT, even if their other
                                            // columns differ.
                                            newLineColumnOriData.Add(columnName);
                                        }
                                    }

                                    // データリーダーをクローズ(メモリリーク防止)
                                    reader.Close();
                                    // The existence reader is released before the INSERT runs on
                                    // the same connection.
                                    reader.Dispose();

                                    // データ追加
                                    if (insertSql != null)
                                    {
                                        // The INSERT goes through ExecQuery with its own command,
                                        // so it returns a reader held in reader2, which is closed
                                        // right after even though no rows come back.
                                        try
                                        {
                                            // 検索開始
                                            SQLiteCommand cmd2 = new SQLiteCommand();

                                            cmd2.CommandText = insertSql;
                                            cmd2.CommandTimeout = TIME_OUT_NUM;      //タイムアウト時間

                                            // 検索
                                            reader2 = connection.ExecQuery(cmd2, 0, 1000);

                                            // データリーダーをクローズ(メモリリーク防止)
                                            reader2.Close();
                                            reader2.Dispose();
                                        }
                                        catch (SQLiteException exe)
                                            when (exe.ResultCode == SQLiteErrorCode.Constraint)
                                        {
                                            // 制約違反(一意性)のエラーの場合、エラー処理を行わず、
                                            // 処理を終了する。
                                            // ※他のIDレコードで同時刻のレコードの処理が先行していた場合、
                                            // 当該時刻レコードを抽出できなかったが、制約条件エラーではなく、
                                            // DUMP時にエラーとせず、処理の整合性を守れるようにしたい場合、
                                            // 当該エラーは飲み込んで終了する。
                                            APLog.Print(
                                                "SqlApplyOldDatabaseSetting",
                                                APLog.LogLevel.Trace,
                                                "AddDefaultNewRows() " +
                                                "Warning SqlException ex=" + exe.ToString() + "  sql = " + insertSql);
                                            // A constraint violation is logged at Trace, written
                                            // again at Write level and then dropped, so the loop
                                            // moves on to the next row. Any other SQLiteException
                                            // escapes to the outer catch, which logs it and
                                            // rethrows, ending the pass over the remaining tables.
                                            WriteAPLogSqlException(exe);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return;
            }
            catch (SQLiteException exe)
            {
                // SQLite errors are printed at Trace, written again at Write level through
                // WriteAPLogSqlException, and rethrown by the bare throw with their original
                // stack.
                APLog.Print(
                    "SqlApplyOldDatabaseSetting",
                    APLog.LogLevel.Trace,
                    "AddDefaultNewRows() " +
                    "★SqlException ex=" + exe.ToString());

                WriteAPLogSqlException(exe);

                throw;
            }
            catch (Exception ex)
            {
                // Any other exception is logged at Trace only and rethrown. This includes the
                // NullReferenceException raised by a null defaultLayoutPattern when
                // T_MLAYOUT_SETTING has stored rows.
                APLog.Print(
                    "SqlApplyOldDatabaseSetting",
                    APLog.LogLevel.Trace,
                    "AddDefaultNewRows() " +
                    "★Exception ex=" + ex.ToString());

                throw;
            }
            finally
            {
                //  データリーダーをクローズ(メモリリーク防止)
                if (reader != null && !reader.IsClosed)
                {
                    // The guards cover readers that were never assigned (null) and readers already
                    // closed inside the loop, so finally closes only a reader left open by an
                    // exception.
                    reader.Close();
                    reader.Dispose();
                }

                //  データリーダー２をクローズ(メモリリーク防止)
                if (reader2 != null && !reader2.IsClosed)
                {
                    reader2.Close();
                    reader2.Dispose();
                }
            }
        }

        /****************************************************************************/
        /*  機　能　名：データの追加(PreAddDefaultNewRows)                          */
        /****************************************************************************/
        /// <summary>
        /// 新規テーブルのダミーデータを追加し、空のリストを解消する
        /// </summary>
        /// <param name="tempConnection">テンぷデータベース接続情報</param>
        /// <param name="connection">データベース接続情報</param>
        private void PreAddDefaultNewRows(SQLiteDBConnection tempConnection, SQLiteDBConnection connection)
        {
            // The trace text reads AddDefaultNewRows, so log lines from this method and from
            // AddDefaultNewRows look alike.
            APLog.Print(
                "SqlApplyOldDatabaseSetting",
                APLog.LogLevel.Trace,
                "AddDefaultNewRows()");

            // tempConnection is used twice here: once for the CheckTable test on each part table
            // and once for counting T_MUSER rows.
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            if (tempConnection == null)
            {
                throw new ArgumentNullException("tempConnection");
            }

            // データ存在有無
            bool checkHasRows = true;

            // データ読み込み用
            SQLiteDataReader reader = null;
            // checkHasRows, declared above, starts true and turns false as soon as any default row
            // for a part table is missing from the target; that is what triggers the per-user
            // inserts after the loop.
            SQLiteDataReader reader2 = null;

            // Only T_MGROUP_PART, T_MSEQUENCE_PART and T_MMAP_PART are handled, each only when
            // CheckTable on the temp connection returns zero or less and the scheme dictionary has
            // rows for it.
            try
            {
                // 配列数でループ
                for (int count = 0; count < this._arrayNewTableName.Length; count++)
                {
                    //ダミーデータ追加
                    if (this._arrayNewTableName[count] == "T_MGROUP_PART"
                        || this._arrayNewTableName[count] == "T_MSEQUENCE_PART"
                        || this._arrayNewTableName[count] == "T_MMAP_PART")
                    {
                        // テーブルが登録されているか確認
                        if (this.CheckTable(tempConnection, this._arrayNewTableName[count]) <= 0)
                        {
                            // スキーマに応じてデータを追加する
                            Collection<Collection<AddColumnData>> newTableData = null;

                            //データを追加する
                            if (this._dicTableScchemeAddDataRows.TryGetValue(
                                this._arrayNewTableName[count],
                                out newTableData))
                            {
                                // The row strings are built exactly as in AddDefaultNewRows,
                                // except that no COMMAND_CATEGORY_NAME is captured and there is no
                                // probe, so every row is checked against the target by a full
                                // column match.
                                SQLiteCommand cmd = new SQLiteCommand();  //SQLite用コマンドオブジェクトを作成
                                cmd.CommandTimeout = TIME_OUT_NUM;      //タイムアウト時間

                                //元々追加される行のデータ不存在確認用
                                var newLineColumnOriData = new List<string>();

                                foreach (Collection<AddColumnData> addDataInfo in newTableData)
                                {
                                    string columnNames = null;
                                    string insColumnValue = null;
                                    string sqlWhere = null;
                                    string columnValue = null;
                                    string columnName = null;

                                    foreach (AddColumnData addData in addDataInfo)
                                    {
                                        // カラム名格納
                                        columnNames = columnNames + addData.columnName + ",";

                                        // 文字列の場合はシングルクオーテーションをつける
                                        string addDataColumnType = addData.columnType;
                                        if (addDataColumnType == "int")
                                        {
                                            insColumnValue = insColumnValue + addData.columnValue + ",";
                                            columnValue = addData.columnValue;
                                        }
                                        else
                                        {
                                            insColumnValue = insColumnValue + "'" + addData.columnValue + "',";
                                            columnValue = "'" + addData.columnValue + "'";
                                        }

                                        // This follows the same trace as AddDefaultNewRows:
                                        // A(int,1) and B(text,x) give the WHERE clause "A=1 AND
                                        // B='x' " once the last "AND " is removed.
                                        sqlWhere = sqlWhere + addData.columnName + "=" + columnValue + " AND ";
                                    }

                                    // バージョン取得
                                    string dbVersion = string.Empty;
                                    // The version digits are rebuilt for every row and only
                                    // logged; they do not affect the inserts.
                                    System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("[0-9]");
                                    for (var match = regex.Match(this._backupDBVersion); match.Success; match = match.NextMatch())
                                    {
                                        dbVersion += match.ToString();
                                    }

                                    APLog.Print(
                                        "SqlApplyOldDatabaseSetting",
                                        APLog.LogLevel.Trace,
                                        "AddDefaultNewRows() " +
                                        "バックアップファイルのバージョン:" + dbVersion.ToString());

                                    // DBを指定して検索開始
                                    cmd.CommandText = "SELECT * FROM " + this._arrayNewTableName[count]
                                        + " WHERE " + sqlWhere.Remove(sqlWhere.Length - 4);

                                    // 検索
                                    reader = connection.ExecQuery(cmd, 0, 1000);

                                    // データなし確認
                                    string insertSql = null;
                                    // A missing default row both schedules its INSERT and clears
                                    // checkHasRows. The flag stays cleared even if that INSERT is
                                    // later dropped as a constraint violation.
                                    if (!reader.HasRows)
                                    {
                                        checkHasRows = false;

                                        // SQL文生成
                                        insertSql = "INSERT INTO "
                                            + this._arrayNewTableName[count]
                                            + " (" + columnNames.TrimEnd(new char[] { ',' }) + ")"
                                            + " VALUES (" + insColumnValue.TrimEnd(new char[] { ',' }) + ")";
                                    }
                                    else
                                    {
                                        //命令名の存在チェック用
                                        if (columnName != null)
                                        {
                                            newLineColumnOriData.Add(columnName);
                                        }
                                    }

                                    // データリーダーをクローズ(メモリリーク防止)
                                    reader.Close();
                                    // The existence reader is closed before the INSERT runs on the
                                    // same connection.
                                    reader.Dispose();

                                    // データ追加
                                    if (insertSql != null)
                                    {
                                        // The INSERT runs with its own command through ExecQuery,
                                        // and its reader is closed at once.
                                        try
                                        {
                                            // 検索開始
                                            SQLiteCommand cmd2 = new SQLiteCommand();

                                            cmd2.CommandText = insertSql;
                                            cmd2.CommandTimeout = TIME_OUT_NUM;      //タイムアウト時間

                                            // 検索
                                            reader2 = connection.ExecQuery(cmd2, 0, 1000);

                                            // データリーダーをクローズ(メモリリーク防止)
                                            reader2.Close();
                                            reader2.Dispose();
                                        }
                                        catch (SQLiteException exe)
                                            when (exe.ResultCode == SQLiteErrorCode.Constraint)
                                        {
                                            // 制約違反(一意性)のエラーの場合、エラー処理を行わず、
                                            // 処理を終了する。
                                            // ※他のIDレコードで同時刻のレコードの処理が先行していた場合、
                                            // 当該時刻レコードを抽出できなかったが、制約条件エラーではなく、
                                            // DUMP時にエラーとせず、処理の整合性を守れるようにしたい場合、
                                            // 当該エラーは飲み込んで終了する。
                                            APLog.Print(
                                                "SqlApplyOldDatabaseSetting",
                                                APLog.LogLevel.Trace,
                                                "AddDefaultNewRows() " +
                                                "Warning SqlException ex=" + exe.ToString() + "  sql = " + insertSql);
                                            // Only constraint errors are absorbed here; other
                                            // SQLite errors leave the loop through the outer catch
                                            // and are rethrown.
                                            WriteAPLogSqlException(exe);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // 最大ユーザ数を取ってくる
                if (checkHasRows == false)
                {
                    // maxUserCount ends as the number of rows read from T_MUSER in the temp
                    // database, counted one Read at a time. An error here, such as a missing
                    // table, goes to the outer catch.
                    int maxUserCount = 0;

                    using (SQLiteCommand sqlCmd = new SQLiteCommand())
                    {
                        // タイムアウト時間
                        sqlCmd.CommandTimeout = SqlApplyOldDatabaseSetting.TIME_OUT_NUM;

                        sqlCmd.CommandText = @"SELECT * FROM T_MUSER";

                        // The using block disposes reader, so the finally block later finds it
                        // closed and leaves it alone.
                        using (reader = tempConnection.ExecQuery(sqlCmd, 0, 1000))
                        {
                            if (reader.HasRows == true)
                            {
                                // SQLを実行する
                                while (reader.Read())
                                {
                                    maxUserCount++;
                                }
                            }
                        }
                    }

                    // These are the table and column names used by the per-user inserts below.
                    var colMGROUP_PART = "T_MGROUP_PART";
                    var colMSEQUENCE_PART = "T_MSEQUENCE_PART";
                    var colMMAP_PART = "T_MMAP_PART";
                    var All_enableflg = "ALL_ENABLED_FLG";
                    var Del_enableflg = "DELETE_ENABLE_FLG";

                    // Starting at 1 with a strict bound adds maxUserCount - 1 rows to each part
                    // table: 4 users give three rows per table, and 0 or 1 users give none. Each
                    // row sets only ALL_ENABLED_FLG and DELETE_ENABLE_FLG to 1; the other columns
                    // get their column defaults, or NULL if none.
                    for (int insPart = 1; insPart < maxUserCount; insPart++)
                    {
                        // データ追加
                        string insertSql = string.Empty;

                        // The three inserts run in a fixed order on each pass: group, sequence,
                        // then map. A failure in any of them, constraint errors included, has no
                        // catch here and aborts the method through the outer catch.
                        insertSql = "INSERT INTO " + colMGROUP_PART + " (" + All_enableflg + ", "
                            + Del_enableflg + ") VALUES (1, 1)";

                        // Each command is disposed by its using block. The reader each one returns
                        // is stored in reader2, and finally closes whichever reader was stored
                        // there last.
                        using (SQLiteCommand comm = new SQLiteCommand())
                        {
                            comm.CommandText = insertSql;
                            comm.CommandTimeout = SqlApplyOldDatabaseSetting.TIME_OUT_NUM;

                            // SQLを実行する
                            reader2 = connection.ExecQuery(comm, 0, 1000);
                        }

                        insertSql = "INSERT INTO " + colMSEQUENCE_PART + " (" + All_enableflg + ", "
                            + Del_enableflg + ") VALUES (1, 1)";

                        using (SQLiteCommand comm = new SQLiteCommand())
                        {
                            comm.CommandText = insertSql;
                            comm.CommandTimeout = SqlApplyOldDatabaseSetting.TIME_OUT_NUM;

                            // SQLを実行する
                            reader2 = connection.ExecQuery(comm, 0, 1000);
                        }

                        insertSql = "INSERT INTO " + colMMAP_PART + " (" + All_enableflg + ", "
                            + Del_enableflg + ") VALUES (1, 1)";

                        using (SQLiteCommand comm = new SQLiteCommand())
                        {
                            comm.CommandText = insertSql;
                            comm.CommandTimeout = SqlApplyOldDatabaseSetting.TIME_OUT_NUM;

                            // SQLを実行する
                            reader2 = connection.ExecQuery(comm, 0, 1000);
                        }
                    }
                }
                return;
            }
            catch (SQLiteException exe)
            {
                // As in AddDefaultNewRows, SQLite errors are logged at Trace and Write level and
                // then rethrown.
                APLog.Print(
                    "SqlApplyOldDatabaseSetting",
                    APLog.LogLevel.Trace,
                    "AddDefaultNewRows() " +
                    "★SqlException ex=" + exe.ToString());

                WriteAPLogSqlException(exe);

                throw;
            }
            catch (Exception ex)
            {
                // Other exceptions are logged at Trace only and rethrown.
                APLog.Print(
                    "SqlApplyOldDatabaseSetting",
                    APLog.LogLevel.Trace,
                    "AddDefaultNewRows() " +
                    "★Exception ex=" + ex.ToString());

                throw;
            }
            finally
            {
                //  データリーダーをクローズ(メモリリーク防止)
                if (reader != null && !reader.IsClosed)
                {
                    // The guards skip readers that are null or already closed, such as the one
                    // disposed by the T_MUSER using block.
                    reader.Close();
                    reader.Dispose();
                }

                //  データリーダー２をクローズ(メモリリーク防止)
                if (reader2 != null && !reader2.IsClosed)
                {
                    reader2.Close();
                    reader2.Dispose();
                }
            }
        }

        /****************************************************************************/
        /*  機　能　名：異常発生警報吹鳴回数情報更新(UpdateAlarmTroubleBuzzerCount)　　*/
        /****************************************************************************/
        /// <summary>
        /// 異常発生警報吹鳴回数情報更新
        /// </summary>
        /// <param name="connection">データベース接続情報</param>
        /// <param name="tempConnection">テンぷデータベース接続情報</param>
        private void UpdateAlarmTroubleBuzzerCount(SQLiteDBConnection connection, SQLiteDBConnection tempConnection)
        {
            APLog.Print(
                "SqlApplyOldDatabaseSetting",
                APLog.LogLevel.Trace,
                "UpdateAlarmTroublBuzzerCount()");

            // Only connection is checked. tempConnection is used only inside the probe, whose
            // failures are all swallowed, so a null tempConnection just lets the update go ahead.
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // データ読み込み用
            SQLiteDataReader reader = null;
            SQLiteDataReader reader2 = null;
            // reader3 probes the temp database, reader reads the sound flags, and reader2 runs the
            // update; finally closes each one that is still open.
            SQLiteDataReader reader3 = null;

            // The target is updated only when sqlGetAlarmTroubleBuzzerCount returns no rows from
            // the temp database or fails; if it returns rows, the method exits without touching
            // the target.
            try
            {
                // テーブルにデータがあったら更新しない
                try
                {
                    // SQLを作成
                    SQLiteCommand commandObj = new SQLiteCommand();
                    // The new command is replaced at once by the shared command field. The
                    // CommandTimeout set on it below stays on that field after this call.
                    commandObj = this.sqlGetAlarmTroubleBuzzerCount;

                    // タイムアウト時間
                    commandObj.CommandTimeout = SqlApplyOldDatabaseSetting.TIME_OUT_NUM;

                    reader3 = tempConnection.ExecQuery(commandObj, 0, 1000);

                    if (reader3.HasRows == true)
                    {
                        reader3.Close();
                        reader3.Dispose();

                        // Returning here still runs the finally block, which finds reader3 already
                        // closed.
                        return;
                    }
                }
                catch
                {
                    // テーブルにデータが挿入されていなかったら何もしない
                }

                // 異常飲鳴回数取得
                int alarmCount = 0;
                // Both counts start at 0 and become 1 only when the matching flag is true, so each
                // is written as either 0 or 1.
                int troubleCount = 0;

                // SQLを作成
                SQLiteCommand commandObj2 = new SQLiteCommand();
                commandObj2 = this.sqlGetAlarmTroubleSound;

                // タイムアウト時間
                commandObj2.CommandTimeout = SqlApplyOldDatabaseSetting.TIME_OUT_NUM;

                // The flags come from the first row of sqlGetAlarmTroubleSound on the target
                // connection and any further rows are ignored. If there are no rows, nothing is
                // updated.
                reader = connection.ExecQuery(commandObj2, 0, 1000);

                if (reader.HasRows == true)
                {
                    // SQLを実行する
                    reader.Read();

                    // 異常発生警報吹鳴値
                    if ((bool)reader["ALARM_SOUND_OUT_FLG"])
                    {
                        // The cast needs the column to hold a boxed bool; a NULL value raises
                        // InvalidCastException, which the outer catch logs and rethrows.
                        alarmCount = 1;
                    }

                    // 異常警報吹鳴値
                    if ((bool)reader["TROUBLE_SOUND_OUT_FLG"])
                    {
                        troubleCount = 1;
                    }

                    // データリーダーをクローズ(メモリリーク防止)
                    reader.Close();
                    // The flag reader is closed before the update runs on the same connection.
                    reader.Dispose();

                    // 新DBに値を反映
                    SQLiteCommand commandObj3 = new SQLiteCommand();
                    commandObj3 = this.sqlUpdateAlarmTroubleSound;

                    // The parameter values are written into the shared command field and remain on
                    // it after this call. For example, an alarm flag of true and a trouble flag of
                    // false give @alarmCount = 1 and @troubleCount = 0.
                    commandObj3.Parameters["@alarmCount"].Value = alarmCount;
                    commandObj3.Parameters["@troubleCount"].Value = troubleCount;

                    // タイムアウト時間
                    commandObj3.CommandTimeout = SqlApplyOldDatabaseSetting.TIME_OUT_NUM;

                    // 検索
                    reader2 = connection.ExecQuery(commandObj3, 0, 1000);

                    // データリーダーをクローズ(メモリリーク防止)
                    reader2.Close();
                    reader2.Dispose();
                }
            }
            catch (SQLiteException exe)
            {
                // SQLite errors are logged at Trace and Write level and rethrown; errors from the
                // initial probe never reach this catch.
                APLog.Print(
                    "SqlApplyOldDatabaseSetting",
                    APLog.LogLevel.Trace,
                    "UpdateAlarmTroublBuzzerCount() " +
                    "★SqlException ex=" + exe.ToString());

                WriteAPLogSqlException(exe);

                throw;
            }
            catch (Exception ex)
            {
                // Other exceptions, including a failed bool cast, are logged at Trace only and
                // rethrown.
                APLog.Print(
                    "SqlApplyOldDatabaseSetting",
                    APLog.LogLevel.Trace,
                    "UpdateAlarmTroublBuzzerCount() " +
                    "★Exception ex=" + ex.ToString());

                throw;
            }
            finally
            {
                //  データリーダーをクローズ(メモリリーク防止)
                if (reader != null && !reader.IsClosed)
                {
                    // Each of the three readers is closed here only if it was assigned and is
                    // still open, so readers already closed on the normal path are skipped.
                    reader.Close();
                    reader.Dispose();
                }

                //  データリーダー２をクローズ(メモリリーク防止)
                if (reader2 != null && !reader2.IsClosed)
                {
                    reader2.Close();
                    reader2.Dispose();
                }

                //  データリーダー３をクローズ(メモリリーク防止)
                if (reader3 != null && !reader3.IsClosed)
                {
                    reader3.Close();
                    reader3.Dispose();
                }
            }
        }

        /****************************************************************************/
        /*  機　能　名：テンプDB削除(DropTempDatabase)                              */
        /****************************************************************************/
        /// <summary>
        /// dumpファイルのテーブルをすべて削除する
        /// </summary>
        private void DropTempDatabase()
        {
            // The pool for the Temp connection string is cleared first, because ClearPool acts on
            // the pool that matches the given connection's string. The connection passed to it
            // serves only as that key and is never opened. The drop itself then runs on a separate
            // Master connection.
            APLog.Print(
                "SqlApplyOldDatabaseSetting",
                APLog.LogLevel.Trace,
                "DropTempDatabase()");

            // コネクションプールをクリアする
            SQLiteConnection.ClearPool(new SQLiteConnection(
                SecureStringConverter.Decode(DBConnection.GetConnectionString("Temp"))));

            //SQLを作成
            SQLiteCommand commandObj = this.sqlDropTempDatabase;

            //マスターDBの接続を作成
            SQLiteConnection connection = new SQLiteConnection(SecureStringConverter.Decode(DBConnection.GetConnectionString("Master")));

            // データ読み込み用
            SQLiteDataReader reader1 = null;

            try
            {
                if (connection == null)
                {
                    throw new ArgumentNullException("conn");
                }

                // The Master connection string is decoded with SecureStringConverter.Decode before
                // the connection is created. A failure to open goes to the catch blocks, which log
                // it and rethrow.
                connection.Open();

                // The shared command field is bound to this connection and given TIME_OUT_NUM_MAX,
                // and both settings remain on the field after the call.
                commandObj.Connection = connection;

                // タイムアウト時間
                commandObj.CommandTimeout = SqlApplyOldDatabaseSetting.TIME_OUT_NUM_MAX;

                // ExecuteReader runs the statement held in sqlDropTempDatabase. The reader is
                // never read, only closed in finally.
                reader1 = commandObj.ExecuteReader();
            }
            catch (SQLiteException exe)
            {
                // SQLite errors are logged at Trace and Write level and rethrown; finally still
                // closes the connection.
                APLog.Print(
                    "SqlApplyOldDatabaseSetting",
                    APLog.LogLevel.Trace,
                    "DropTempDatabase() " +
                    "★SqlException ex=" + exe.ToString());

                WriteAPLogSqlException(exe);

                throw;
            }
            catch (Exception ex)
            {
                APLog.Print(
                    "SqlApplyOldDatabaseSetting",
                    APLog.LogLevel.Trace,
                    "DropTempDatabase() " +
                    "★Exception ex=" + ex.ToString());

                throw;
            }
            finally
            {
                //データベース接続を閉じる
                if (connection != null)
                {
                    // The connection is closed before the reader, and both happen whether or not
                    // the statement succeeded.
                    connection.Close();
                }

                //  データリーダーをクローズ(メモリリーク防止)
                if (reader1 != null)
                {
                    reader1.Close();
                    reader1.Dispose();
                }
            }
        }

        /****************************************************************************/
        /*  機　能　名：ダンプファイル削除(DumpFileDelete)                          */
        /****************************************************************************/
        /// <summary>
        /// ダンプファイル削除
        /// </summary>
        private void DumpFileDelete()
        {
            APLog.Print(
                "SqlApplyOldDatabaseSetting",
                APLog.LogLevel.Trace,
                "DumpFileDelete()");

            // The FileInfo constructor throws for a null or empty _dumpFilePath, and nothing here
            // catches that. A file that does not exist is simply left alone.
            FileInfo fileInfo = new FileInfo(this._dumpFilePath);
            if (fileInfo.Exists == true)
            {
                fileInfo.Delete();
            }
        }

        /****************************************************************************/
        /*  機　能　名：SQLException APLogファイルへの書き込み(WriteAPLogSqlException)*/
        /****************************************************************************/
        /// <summary>
        /// SQLException APLogファイルへの書き込み
        /// </summary>
        /// <param name="e">SQLException情報</param>
        private static void WriteAPLogSqlException(SQLiteException e)
        {
            APLog.Print(
                "SqlApplyOldDatabaseSetting",
                APLog.LogLevel.Trace,
                "WriteAPLogSqlException()");

            //情報を出力する
            StringBuilder stBuilder = new StringBuilder();
            stBuilder.Append(e.ToString());

            // The exception text goes out at the Write level, while the callers print the same
            // text at Trace, so each SQLite error they pass here shows up at both levels.
            APLog.Print(
                "SqlApplyOldDatabaseSetting",
                APLog.LogLevel.Write,
                "WriteAPLogSqlException() " + stBuilder.ToString());
        }

        /****************************************************************************/
        /*  機　能　名：スキーマXMLファイルの読み込み(ReadTableSchemeXML)           */
        /****************************************************************************/
        /// <summary>
        /// スキーマXMLファイルの読み込み
        /// </summary>
        /// <param name="reader">XMLファイルの読み込み用コネクション</param>
        private void ReadTableSchemeXML(XmlElement reader)
        {
            // GetTableOrderNew runs first because GetTableSchemeColumnInfo loops over
            // _arrayNewTableName. The shown readers all search with GetElementsByTagName, so tags
            // are matched at any depth below the given element.
            APLog.Print(
                "SqlApplyOldDatabaseSetting",
                APLog.LogLevel.Trace,
                "ReadTableSchemeXML()");

            // テーブル名(新規)取得データ
            this.GetTableOrderNew(reader);

            // カラム情報データ
            this.GetTableSchemeColumnInfo(reader);

            // 追加行データ
            this.GetTableSchemeAddRows(reader);

            // テーブル名(旧)取得データ
            this.GetTableOrderOld(reader);

            // テーブル名変換データ
            this.GetTableChangeTableName(reader);

            //カラム名変換データ
            this.GetTableChangeColumnName(reader);
        }

        /****************************************************************************/
        /*  機　能　名：テーブル名(新規)取得(GetTableOrderNew)                      */
        /****************************************************************************/
        /// <summary>
        /// テーブル名(新規)を時換え用XMLから取得する
        /// </summary>
        /// <param name="reader">XMLファイルの読み込み用コネクション</param>
        private void GetTableOrderNew(XmlElement reader)
        {
            APLog.Print(
                "SqlApplyOldDatabaseSetting",
                APLog.LogLevel.Trace,
                "GetTableOrderNew()");

            // Only the first tableOrderNew element is used, and its tableName descendants are
            // taken in document order. If there is no tableOrderNew element, the indexer returns
            // null and the call on it throws NullReferenceException.
            XmlNodeList tableOrderNews = ((XmlElement)reader.GetElementsByTagName("tableOrderNew")[0])
                .GetElementsByTagName("tableName");

            // The array is replaced, not appended to, so a second call discards the earlier names.
            // Its order is the order in which the row-adding methods visit tables.
            this._arrayNewTableName = new string[tableOrderNews.Count];

            for (int i = 0; i < tableOrderNews.Count; i++)
            {
                XmlElement elem = (XmlElement)tableOrderNews.Item(i);
                // A tableName element without a name attribute yields an empty string, because
                // GetAttribute returns an empty string for a missing attribute.
                this._arrayNewTableName[i] = elem.GetAttribute("name");
            }
        }

        /****************************************************************************/
        /*  機　能　名：テーブル名(旧)取得(GetTableOrderOld)                        */
        /****************************************************************************/
        /// <summary>
        /// テーブル名(旧)を時換え用XMLから取得する
        /// </summary>
        /// <param name="reader">XMLファイルの読み込み用コネクション</param>
        private void GetTableOrderOld(XmlElement reader)
        {
            APLog.Print(
                "SqlApplyOldDatabaseSetting",
                APLog.LogLevel.Trace,
                "GetTableOrderOld()");

            // This applies the same steps as GetTableOrderNew to tableOrderOld and fills
            // _arrayOldTableName: only the first such element is used, and a missing one makes
            // this line throw.
            XmlNodeList tableOrderOlds = ((XmlElement)reader.GetElementsByTagName("tableOrderOld")[0])
                .GetElementsByTagName("tableName");

            this._arrayOldTableName = new string[tableOrderOlds.Count];

            for (int i = 0; i < tableOrderOlds.Count; i++)
            {
                XmlElement elem = (XmlElement)tableOrderOlds.Item(i);
                this._arrayOldTableName[i] = elem.GetAttribute("name");
            }
        }

        /****************************************************************************/
        /*  機　能　名：テーブルスキーマカラム情報取得(GetTableSchemeColumnInfo)    */
        /****************************************************************************/
        /// <summary>
        /// テーブルスキーマカラム情報取得
        /// </summary>
        /// <param name="reader">XMLファイルの読み込み用コネクション</param>
        private void GetTableSchemeColumnInfo(XmlElement reader)
        {
            APLog.Print(
                "SqlApplyOldDatabaseSetting",
                APLog.LogLevel.Trace,
                "GetTableSchemeColumnInfo()");

            // row carries the column list of the last matching lineup through the nested loops for
            // one table name, and it is reset after each name.
            Collection<AddColumnData> row = null;

            // テーブルタグの取得
            XmlNodeList tables = reader.GetElementsByTagName("table");

            // 配列数でループ
            for (int count = 0; count < this._arrayNewTableName.Length; count++)
            {
                // For each new table name, every table element in the document is scanned, so
                // tables are matched by their name attribute alone, at any nesting depth.
                if (tables != null && 0 < tables.Count)
                {
                    // テーブル数でループ
                    for (int tablecnt = 0; tablecnt < tables.Count; tablecnt++)
                    {
                        // 配列数と要素数のテーブル名が等しいかチェック
                        XmlElement elements = (XmlElement)tables.Item(tablecnt);
                        if (elements.GetAttribute("name").Equals(this._arrayNewTableName[count]))
                        {
                            // ラインナップタグの取得
                            XmlNodeList lineups = elements.GetElementsByTagName("lineup");

                            if (lineups != null && 0 < lineups.Count)
                            {
                                // ラインナップ数でループ
                                for (int linecnt = 0; linecnt < lineups.Count; linecnt++)
                                {
                                    // 適用ラインナップかどうかチェック
                                    XmlElement lineupEl = (XmlElement)lineups.Item(linecnt);
                                    // A lineup applies only when its name equals _backupDBLineup
                                    // exactly, using the ordinal, case-sensitive comparison of
                                    // string.Equals.
                                    if (lineupEl.GetAttribute("name").Equals(this._backupDBLineup))
                                    {
                                        AddColumnData addColumnData = new AddColumnData();

                                        // カラムタグの取得
                                        XmlNodeList columns = lineupEl.GetElementsByTagName("column");

                                        if (columns != null && 0 < columns.Count)
                                        {
                                            // Each matching lineup that has columns starts a fresh
                                            // collection, so when several table elements or
                                            // lineups match, the last one processed is the one
                                            // kept.
                                            row = new Collection<AddColumnData>();

                                            //カラム数でループ
                                            for (int colcnt = 0; colcnt < columns.Count; colcnt++)
                                            {
                                                // データを格納
                                                XmlElement columnEl = (XmlElement)columns.Item(colcnt);

                                                addColumnData.columnName = columnEl.GetAttribute("name");
                                                addColumnData.columnValue = columnEl.GetAttribute("value");
                                                addColumnData.columnType = columnEl.GetAttribute("type");

                                                row.Add(addColumnData);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // A table name with no matching table, lineup or columns gets no entry.
                // Dictionary.Add throws ArgumentException if the key already exists, for example
                // when a name appears twice in tableOrderNew.
                if (row != null && 0 < row.Count)
                {
                    // データを格納
                    this._dicTableScchemeColumnInfoData.Add(this._arrayNewTableName[count], row);
                }

                // row is reset so that a table with no match does not inherit the previous table's
                // row.
                row = null;
            }
        }
    }
}
