/*
 * Loads, for each operator level, the command category names enabled for it, and writes such a
 * mapping back to the T_MENABLE_COMMAND_INFO table. GetLevelSettingExecTrans runs a select and
 * groups the reader's rows into a dictionary keyed by level, which is exposed through
 * LevelSettingDictionary. UpdateLevelSettingExecTrans walks that dictionary and, level by level,
 * deletes the stored rows and inserts one row per category. Both constructors run
 * InitializeComponent, which builds the three commands and their parameters. Statements are
 * executed through the SQLiteDBConnection passed in by the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics.CodeAnalysis;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// アクセス権限SQL文を格納する
    /// </summary>
    public class SqlLevelSetting : Component
    {
        /// <summary>
        /// 権限条件表示Dictionary
        /// </summary>
        private Dictionary<int, LevelSettingModel> _levelSettingDictionary;

        private IContainer components;

        private SQLiteConnection sqlConnection;

        private SQLiteCommand sqlGetLevelSettingInfo;

        private SQLiteCommand sqlClearEnableCommandInfo;

        private SQLiteCommand sqlInsertEnableCommandInfo;

        /// <summary>
        /// Initializes a new instance of the SqlLevelSetting class.
        /// </summary>
        public SqlLevelSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the SqlLevelSetting class.
        /// </summary>
        /// <param name="container">Set the specified container.</param>
        public SqlLevelSetting(IContainer container)
        {
            // The null check comes before container.Add, so an invalid container throws before
            // anything is registered.
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }

            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// LevelSettingDictionaryプロパティ
        /// </summary>
        public Dictionary<int, LevelSettingModel> LevelSettingDictionary
        {
            get
            {
                return _levelSettingDictionary;
            }

            set
            {
                _levelSettingDictionary = value;
            }
        }

        /// <summary>
        /// DataBaseアクセス
        /// </summary>
        /// <param name="dbConnect">dbConnect</param>
        public void GetLevelSettingExecTrans(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Low, "SqlLevelSetting.GetLevelSettingExecTrans()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            SQLiteDataReader dataReader = null;

            try
            {
                // The select command is read from a fresh instance, whose InitializeComponent
                // loads its text from the class resources.
                SqlLevelSetting sqlsrv = new SqlLevelSetting();

                dataReader = dbConnect.ExecQuery(sqlsrv.sqlGetLevelSettingInfo, 0, 1000);

                // Each call replaces the dictionary, so earlier contents are dropped, and a query
                // with no rows leaves it empty.
                this._levelSettingDictionary = new Dictionary<int,LevelSettingModel>();

                LevelSettingModel settingInfo;
                // The value -1 marks that no row has been read yet. Rows must arrive grouped by
                // OPERATE_LEVEL, because a level that shows up again after another level makes Add
                // throw ArgumentException for a duplicate key.
                int beforeLevel = -1;
                string beforeLevelName = "";
                if (dataReader.HasRows)
                {
                    settingInfo = new LevelSettingModel();
                    int operateLevel             = 0;
                    string operateLevelName      = "";
                    while (dataReader.Read())
                    {
                        operateLevel    = Convert.ToInt32(dataReader["OPERATE_LEVEL"]);
                        operateLevelName = Convert.ToString(dataReader["OPERATE_LEVEL_NAME"]);

                        // The previous group is stored when the level changes. For rows (1,A),
                        // (1,B), (2,C), the third row stores level 1 with [A,B] and starts a new
                        // model that collects C.
                        if ((beforeLevel != operateLevel) && (beforeLevel != -1))
                        {
                            settingInfo.OperatorLevel = beforeLevel;
                            settingInfo.OperatorLevelName = beforeLevelName;
                            this._levelSettingDictionary.Add(settingInfo.OperatorLevel, settingInfo);

                            settingInfo = new LevelSettingModel();
                        }

                        string categoryName = "";
                        categoryName = Convert.ToString(dataReader["COMMAND_CATEGORY_NAME"]);
                        // Null or empty category names are skipped, so a level whose rows all lack
                        // one still gets an entry with an empty collection.
                        if (!String.IsNullOrEmpty(categoryName))
                        {
                            settingInfo.CategoryCollection.Add(categoryName);
                        }

                        beforeLevel = operateLevel;
                        beforeLevelName = operateLevelName;
                    }
                    // The last group is never followed by a level change, so it is stored after
                    // the loop. This runs only when rows exist, so beforeLevel holds a real level
                    // here.
                    settingInfo.OperatorLevel = beforeLevel;
                    settingInfo.OperatorLevelName = beforeLevelName;
                    this._levelSettingDictionary.Add(settingInfo.OperatorLevel, settingInfo);

                }
            }
            finally
            {
                // The reader is closed even when the query, a conversion or Add throws.
                if (dataReader != null)
                {
                    dataReader.Close();
                }
            }
        }

        /// <summary>
        /// DataBaseアクセス
        /// </summary>
        /// <param name="dbConnect">dbConnect</param>
        public void UpdateLevelSettingExecTrans(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Low, "SqlLevelSetting.UpdateLevelSettingExecTrans()");

            // LevelSettingDictionary must be loaded or assigned before this call. Levels not in
            // the dictionary keep their stored rows.
            foreach (int level in this._levelSettingDictionary.Keys)
            {

                // The same command objects are reused for every row, and only their parameter
                // values change. Deleting before inserting replaces a level's categories instead
                // of adding to them.
                this.sqlClearEnableCommandInfo.Parameters["@OPERATE_LEVEL"].Value = level;
                dbConnect.ExecCommand(this.sqlClearEnableCommandInfo, 0, 1000);

                foreach (string category in this._levelSettingDictionary[level].CategoryCollection)
                {
                    this.sqlInsertEnableCommandInfo.Parameters["@OPERATE_LEVEL"].Value = level;
                    this.sqlInsertEnableCommandInfo.Parameters["@COMMAND_CATEGORY_NAME"].Value = category;
                    dbConnect.ExecCommand(this.sqlInsertEnableCommandInfo, 0, 1000);
                }
            }
        }

        /// <summary>
        /// Release the unmanaged resources and optionally release the managed resources.
        /// </summary>
        /// <param name="disposing">true to release managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only when disposing is true, as in the standard
            // Component dispose pattern.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);

            if (disposing && sqlConnection != null)
            {
                sqlConnection.Dispose();
            }

            if (disposing && sqlGetLevelSettingInfo != null)
            {
                sqlGetLevelSettingInfo.Dispose();
            }

            if (disposing && sqlClearEnableCommandInfo != null)
            {
                sqlClearEnableCommandInfo.Dispose();
            }

            if (disposing && sqlInsertEnableCommandInfo != null)
            {
                sqlInsertEnableCommandInfo.Dispose();
            }
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SqlLevelSetting));
            this.sqlConnection = new SQLiteConnection();
            this.sqlGetLevelSettingInfo = new SQLiteCommand();
            this.sqlClearEnableCommandInfo = new SQLiteCommand();
            this.sqlInsertEnableCommandInfo = new SQLiteCommand();
            //
            // sqlConnection
            //
            this.sqlConnection.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Persist Security Info=True";
            //
            // sqlGetLevelSettingInfo
            //
            this.sqlGetLevelSettingInfo.CommandText = resources.GetString("sqlGetLevelSettingInfo.CommandText");
            this.sqlGetLevelSettingInfo.Connection = this.sqlConnection;
            //
            // sqlClearEnableCommandInfo
            //
            this.sqlClearEnableCommandInfo.CommandText = "DELETE FROM T_MENABLE_COMMAND_INFO\r\nWHERE           (OPERATE_LEVEL = @OPERATE_LEVEL)";
            this.sqlClearEnableCommandInfo.Connection = this.sqlConnection;
            this.sqlClearEnableCommandInfo.Parameters.AddRange(new SQLiteParameter[] {
                new SQLiteParameter("@OPERATE_LEVEL", DbType.Int32, 4, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "OPERATE_LEVEL", DataRowVersion.Original, null)});
            //
            // sqlInsertEnableCommandInfo
            //
            this.sqlInsertEnableCommandInfo.CommandText = "INSERT INTO T_MENABLE_COMMAND_INFO\r\n                      (OPERATE_LEVEL, COMMAND_CATEGORY_NAME)\r\nVALUES         (@OPERATE_LEVEL,@COMMAND_CATEGORY_NAME)";
            this.sqlInsertEnableCommandInfo.Connection = this.sqlConnection;
            this.sqlInsertEnableCommandInfo.Parameters.AddRange(new SQLiteParameter[] {
                new SQLiteParameter("@OPERATE_LEVEL", DbType.Int32, 4, "OPERATE_LEVEL"),
                new SQLiteParameter("@COMMAND_CATEGORY_NAME", DbType.String, 50, "COMMAND_CATEGORY_NAME")});
        }
    }
}
