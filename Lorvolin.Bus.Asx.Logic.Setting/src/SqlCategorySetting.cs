/*
 * Runs the SQL behind category settings on T_MCATEGORY_SETTING: read all rows, insert one, update
 * one, delete a set by ID. A caller sets the input properties first, then passes one of the public
 * methods that take a SQLiteDBConnection to the connection layer, which invokes it. Results come
 * back through CategoryList, ColorList and DataConfirmation. The command objects are built in
 * InitializeComponent, and the methods fill their parameters or text and hand them to the given
 * connection's ExecQuery or ExecCommand. Insert IDs come from scanning existing IDs for the first
 * gap in the run 1, 2, 3 and so on.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data.SQLite;
using System.Text;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// カテゴリ設定情報テーブルクラス
    /// </summary>
    public class SqlCategorySetting : System.ComponentModel.Component
    {

        #region フィールド

        /// <summary>
        /// Category ID to name, one entry per row; stays null until GetCategorySettingExecTrans
        /// runs.
        /// </summary>
        private SortedList<int, string> _categoryList;

        private int _categoryID;
        private string _categoryName;
        private int _r;
        private int _g;
        private int _b;
        /// <summary>
        /// Same keys as _categoryList; each value is a three-element array in red, green, blue
        /// order.
        /// </summary>
        private SortedList<int, int[]> _colorList;

        /// <summary>
        /// IDs to remove; DeleteCategorySettingInfo joins them into the IN list of its DELETE
        /// statement.
        /// </summary>
        private Collection<int> _idList;

        /// <summary>
        /// Set to 0 after a completed insert or update; no code here sets any other value.
        /// </summary>
        private int _dataConfirmation;

        #endregion


        #region 公開プロパティ

        /// <summary>
        /// カテゴリリストを取得または設定する
        /// </summary>
        public SortedList<int, string> CategoryList
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return _categoryList;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                _categoryList = value;
            }
        }

        /// <summary>
        /// カテゴリIDを取得または設定する。
        /// </summary>
        public int CategoryID
        {
            get
            {
                return _categoryID;
            }
            set
            {
                _categoryID = value;
            }
        }

        /// <summary>
        /// カテゴリ名を取得または設定する。
        /// </summary>
        public string CategoryName
        {
            get
            {
                return _categoryName;
            }
            set
            {
                _categoryName = value;
            }
        }

        /// <summary>
        /// 削除IDコレクションを取得または設定する。
        /// </summary>
        public Collection<int> DeleteIDList
        {
            get
            {
                return _idList;
            }
            set
            {
                _idList = value;
            }
        }

       

        /// <summary>
        /// DBデータ確認結果を取得または設定する。
        /// </summary>
        public int DataConfirmation
        {
            get
            {
                return _dataConfirmation;
            }
            set
            {
                _dataConfirmation = value;
            }
        }

        /// <summary>
        /// R
        /// </summary>
        public int Red
        {
            get
            {
                return _r;
            }

            set
            {
                _r = value;
            }
        }

        /// <summary>
        /// G
        /// </summary>
        public int Green
        {
            get
            {
                return _g;
            }

            set
            {
                _g = value;
            }
        }

        /// <summary>
        /// B
        /// </summary>
        public int Blue
        {
            get
            {
                return _b;
            }

            set
            {
                _b = value;
            }
        }

        public SortedList<int, int[]> ColorList
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return _colorList;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                _colorList = value;
            }
        }

        #endregion


        #region 公開メソッド


        /// <summary>
        /// カテゴリ設定情報を取得する(トランザクション内で実行)
        /// </summary>
        /// <param name="dbConnect">DBコネクション</param>
        public void GetCategorySettingExecTrans(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "SqlExDeviceSetting.GetExDeviceSettingExecTrans()");

            // パラメータチェック
            if (dbConnect == null)
                throw new System.ArgumentNullException("dbConnect");


            SQLiteDataReader reader = null;
            try
            {
                // The query orders by CATEGORY_ID, so rows arrive in ascending ID order.
                reader = dbConnect.ExecQuery(CategorySettingGetInfo, 0, 1000);

                // New lists on every call so results never mix with an earlier read; with no rows
                // they stay empty rather than null.
                _categoryList = new SortedList<int, string>();
                _colorList = new SortedList<int, int[]>();

                if (reader.HasRows)
                {
                    while(reader.Read()){

                        int id = Convert.ToInt32(reader["CATEGORY_ID"]);
                        string name = Convert.ToString(reader["CATEGORY_NAME"]);

                        int r = Convert.ToInt32(reader["CATEGORY_COLOR_R"]);
                        int g = Convert.ToInt32(reader["CATEGORY_COLOR_G"]);
                        int b = Convert.ToInt32(reader["CATEGORY_COLOR_B"]);

                        // SortedList.Add throws ArgumentException on a repeated key, so a
                        // duplicate CATEGORY_ID ends the read, and a NULL in an ID or color column
                        // makes Convert.ToInt32 throw.
                        _categoryList.Add(id, name);
                        _colorList.Add(id, new int[] { r, g, b });

                    }
                }

            }
            finally
            {
                // Runs even when a conversion or Add throws, so the reader is always closed.
                if( reader != null )
                    reader.Close();
            }

        }


        /// <summary>
        /// カテゴリ設定情報を追加する
        /// </summary>
        /// <param name="dbConnect">DBコネクション</param>
        public void AddCategorySettingInfo(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "SqlExDeviceSetting.AddExDeviceSettingInfo()");

            if (dbConnect == null)
                throw new System.ArgumentNullException("dbConnect");

            // Chosen by scanning the table right before the insert; the CategoryID property plays
            // no part in inserts.
            int categoryID = GetNextCategoryID(dbConnect);

            // Parameters are found by name on the command built in InitializeComponent, so these
            // names must match the @ names there.
            CategorySettingInsertSql.Parameters["@categoryID"].Value = categoryID;
            CategorySettingInsertSql.Parameters["@categoryName"].Value = _categoryName;
            CategorySettingInsertSql.Parameters["@r"].Value = _r;
            CategorySettingInsertSql.Parameters["@g"].Value = _g;
            CategorySettingInsertSql.Parameters["@b"].Value = _b;

            dbConnect.ExecCommand(CategorySettingInsertSql, 0, 1000);
            // Reached only if ExecCommand returns without throwing.
            _dataConfirmation = 0;
        }


        /// <summary>
        /// カテゴリ設定情報を更新する
        /// </summary>
        /// <param name="dbConnect">DBコネクション</param>
        public void UpdateCategorySettingInfo(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "SqlExDeviceSetting.UpdateExDeviceSettingInfo()");

            // パラメータチェック
            if (dbConnect == null)
                throw new System.ArgumentNullException("dbConnect");

            // @categoryID feeds only the WHERE clause; the other four feed the SET list.
            CategorySettingUpdateSql.Parameters["@categoryID"].Value = _categoryID;
            CategorySettingUpdateSql.Parameters["@categoryName"].Value = _categoryName;
            CategorySettingUpdateSql.Parameters["@r"].Value = _r;
            CategorySettingUpdateSql.Parameters["@g"].Value = _g;
            CategorySettingUpdateSql.Parameters["@b"].Value = _b;

            dbConnect.ExecCommand(CategorySettingUpdateSql, 0, 1000);
            _dataConfirmation = 0;

        }

        /// <summary>
        /// カテゴリ設定情報を削除する
        /// </summary>
        /// <param name="dbConnect">DBコネクション</param>
        public void DeleteCategorySettingInfo(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "SqlExDeviceSetting.DeleteAlarmSettingInfo()");

            if (dbConnect == null)
                throw new System.ArgumentNullException("dbConnect");

            // Example: DeleteIDList 3, 7, 9 gives 3,7,9 and the statement DELETE FROM
            // T_MCATEGORY_SETTING WHERE (CATEGORY_ID IN (3,7,9)).
            string seqString = MakeSeqString();

            // The SELECT text set in InitializeComponent is replaced here on every call, so this
            // command only runs the DELETE for the current list.
            CategorySettingDeleteSql.CommandText = CreateDeleteSqlString(seqString);

            dbConnect.ExecCommand(CategorySettingDeleteSql, 0, 1000);
        }

        #endregion


        #region 非公開メソッド

        /// <summary>
        /// 次カテゴリIDを取得する
        /// </summary>
        /// <returns>次カテゴリID</returns>
        private int GetNextCategoryID(SQLiteDBConnection connection)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "SqlExDeviceSetting.GetNextExDeviceLinkageID()");

            int categoryID = -1;

            try
            {
                
                if (connection == null)
                    throw new System.ArgumentNullException("dbConnect");

                // Relies on this query's ORDER BY CATEGORY_ID; the scan below assumes ascending
                // IDs.
                SQLiteDataReader reader = connection.ExecQuery(CategorySettingGetInfo, 0, 1000);

                try
                {

                    // temp is the ID expected at each position and temp_exdeviceseq the end of the
                    // unbroken run. IDs 1,2,3 give 4; IDs 1,2,5 stop at 5 (expected 3) and give 3;
                    // IDs 2,3 stop at once and give 1; an empty table gives 1.
                    int temp_exdeviceseq = 0;
                    int temp = 1;
                    while (reader.Read())
                    {
                        int id = Convert.ToInt32(reader["CATEGORY_ID"]);
                        // While IDs match their positions this just tracks id; on a mismatch the
                        // next step overwrites it.
                        if (temp_exdeviceseq < id)
                            temp_exdeviceseq = id;

                        //飛び飛びの連番に対応
                        if (temp != id)
                        {
                            // temp - 1 is the last ID of the run 1..temp-1, so adding 1 below
                            // yields the first missing ID.
                            temp_exdeviceseq = temp - 1;
                                break;
                        }
                        temp++;
                    }

                    categoryID = temp_exdeviceseq + 1;
                }
                catch
                {
                    throw;
                }
                finally
                {
                    // Closes the reader whether the scan finished or threw.
                    if (!reader.IsClosed)
                        reader.Close();
                }


            }
            catch
            {
                throw;
            }

            return categoryID;
        }

        /// <summary>
        /// ID番号を含んだカンマ区切りのStringを作成する
        /// </summary>
        /// <returns>ID番号を含んだカンマ区切りのString</returns>
        private string MakeSeqString()
        {
            StringBuilder buf = new StringBuilder();

            // Commas go only between elements: 3, 7, 9 becomes 3,7,9 and a single 5 stays 5.
            for (int i = 0; i < _idList.Count; i++)
            {
                buf.Append(_idList[i]);

                if (i != _idList.Count - 1)
                {
                    buf.Append(",");
                }
            }

            return buf.ToString();
        }

        /// <summary>
        /// Delete文を実行するSQL文を作成する
        /// </summary>
        /// <param name="seqString">ID番号群</param>
        /// <returns>Delete文を実行するSQL文</returns>
        private static string CreateDeleteSqlString(string seqString)
        {
            // seqString comes from MakeSeqString, so it holds only integers and commas.
            return "DELETE FROM T_MCATEGORY_SETTING " + "WHERE (CATEGORY_ID IN (" + seqString + "))";
        }


        /// <summary>
        /// Releases the designer container, then the connection and the read and insert commands
        /// created in InitializeComponent; null fields are skipped.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);

            if (disposing && sqlConnection != null)
            {
                sqlConnection.Dispose();
            }
            if (disposing && CategorySettingGetInfo != null)
            {
                this.CategorySettingGetInfo.Dispose();
            }
            if (disposing && CategorySettingInsertSql != null)
            {
                this.CategorySettingInsertSql.Dispose();
            }
        }

        #endregion



        /// <summary>
        /// Every public method uses the command objects, so InitializeComponent must run before any
        /// of them.
        /// </summary>
        public SqlCategorySetting()
            : base()
        {

            //この呼び出しはコンポーネント デザイナで必要です。
            InitializeComponent();

        }
        /// <summary>
        /// Registers this component so the container can dispose it with its others; a null
        /// container throws here.
        /// </summary>
        public SqlCategorySetting(System.ComponentModel.IContainer container)
            : base()
        {
            container.Add(this);

            //この呼び出しはコンポーネント デザイナで必要です。
            InitializeComponent();

        }

        private System.ComponentModel.IContainer components;

        private System.Data.SQLite.SQLiteConnection sqlConnection;
        private System.Data.SQLite.SQLiteCommand CategorySettingInsertSql;
        private System.Data.SQLite.SQLiteCommand CategorySettingUpdateSql;
        private System.Data.SQLite.SQLiteConnection sqlConnection1;
        private System.Data.SQLite.SQLiteCommand CategorySettingGetInfo;
        private SQLiteCommand CategorySettingDeleteSql;

        private void InitializeComponent()
        {
            this.sqlConnection = new System.Data.SQLite.SQLiteConnection();
            this.sqlConnection1 = new System.Data.SQLite.SQLiteConnection();
            this.CategorySettingInsertSql = new System.Data.SQLite.SQLiteCommand();
            this.CategorySettingUpdateSql = new System.Data.SQLite.SQLiteCommand();
            this.CategorySettingGetInfo = new System.Data.SQLite.SQLiteCommand();
            this.CategorySettingDeleteSql = new System.Data.SQLite.SQLiteCommand();
            // 
            // sqlConnection
            // 
            this.sqlConnection.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Persist Security Info=True";
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Persist Security Info=True";
            // 
            // CategorySettingInsertSql
            // 
            this.CategorySettingInsertSql.CommandText = @"INSERT INTO  T_MCATEGORY_SETTING
                        (CATEGORY_ID, CATEGORY_NAME, CATEGORY_COLOR_R, CATEGORY_COLOR_G, CATEGORY_COLOR_B)
VALUES          (@categoryID,@categoryName,@r,@g,@b)";
            this.CategorySettingInsertSql.Connection = this.sqlConnection;
            this.CategorySettingInsertSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@categoryID", System.Data.DbType.Int32, 4, "CATEGORY_ID"),
            new System.Data.SQLite.SQLiteParameter("@categoryName", System.Data.DbType.String, 255, "CATEGORY_NAME"),
            new System.Data.SQLite.SQLiteParameter("@r", System.Data.DbType.Byte, 1, "CATEGORY_COLOR_R"),
            new System.Data.SQLite.SQLiteParameter("@g", System.Data.DbType.Byte, 1, "CATEGORY_COLOR_G"),
                        new System.Data.SQLite.SQLiteParameter("@b", System.Data.DbType.Byte, 1, "CATEGORY_COLOR_B")});
            // 
            // CategorySettingUpdateSql
            // 
            this.CategorySettingUpdateSql.CommandText = @"UPDATE          T_MCATEGORY_SETTING
SET                  CATEGORY_NAME = @categoryName, CATEGORY_COLOR_R = @r, CATEGORY_COLOR_G = @g, CATEGORY_COLOR_B = @b 
WHERE             (CATEGORY_ID = @categoryID)";
            this.CategorySettingUpdateSql.Connection = this.sqlConnection;
            this.CategorySettingUpdateSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@categoryName", System.Data.DbType.String, 255, "CATEGORY_NAME"),
            new System.Data.SQLite.SQLiteParameter("@r", System.Data.DbType.Byte, 1, "CATEGORY_COLOR_R"),
            new System.Data.SQLite.SQLiteParameter("@g", System.Data.DbType.Byte, 1, "CATEGORY_COLOR_G"),
            new System.Data.SQLite.SQLiteParameter("@b", System.Data.DbType.Byte, 1, "CATEGORY_COLOR_B"),
            new System.Data.SQLite.SQLiteParameter("@categoryID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CATEGORY_ID", System.Data.DataRowVersion.Original, null)});
            // 
            // CategorySettingGetInfo
            // 
            this.CategorySettingGetInfo.CommandText = @"SELECT            CATEGORY_ID, CATEGORY_NAME, CATEGORY_COLOR_R, CATEGORY_COLOR_G, CATEGORY_COLOR_B
FROM              T_MCATEGORY_SETTING
ORDER BY          CATEGORY_ID";
            this.CategorySettingGetInfo.Connection = this.sqlConnection;
            // 
            // CategorySettingDeleteSql
            // 
            this.CategorySettingDeleteSql.CommandText = "SELECT            CATEGORY_ID\r\nFROM              T_MCATEGORY_SETTING";
            this.CategorySettingDeleteSql.Connection = this.sqlConnection;
        }
    }
}
