/*
 * Keeps per-model HDD SMART threshold rows in T_MHDD_SMART_THRESHOLD_INFO in step with in-memory
 * settings, each row keyed by model name and ID. SetHDDAdvancedSetting writes
 * HDDAdvancedSettingModelList one item at a time, and a COUNT(*) check decides whether each item
 * becomes an UPDATE or an INSERT. GetHDDAdvancedSetting reads the whole table back into
 * HDDAdvancedSettingModelDic, grouped by model name. DeleteNotInXmlHDDAvdancedSetting removes rows
 * whose model, or whose ID within a listed model, is absent from XMLHDDModelHasIDListDic. Callers
 * assign the list or dictionary a method reads before calling it, and the command objects built
 * once in InitializeComponent are reused across calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using System.Text;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// SqlHDDAdvancedSetting クラス
    /// </summary>
    public class SqlHDDAdvancedSetting : Component
    {
        #region パブリックメンバ変数

        /// <summary>
        /// HDD詳細しきい値設定
        /// </summary>
        private List<HDDAdvancedSettingModel> _hddAdvancedSettingModelList;
        /// <summary>
        /// HDD詳細しきい値設定
        /// </summary>
        public List<HDDAdvancedSettingModel> HDDAdvancedSettingModelList
        {
            // Callers fill this list before SetHDDAdvancedSetting, which throws
            // ArgumentNullException when it is null. Two items with the same model name and ID are
            // both written: the first as an INSERT and the second as an UPDATE of that row.
            get
            {
                return _hddAdvancedSettingModelList;
            }
            set
            {
                _hddAdvancedSettingModelList = value;
            }
        }
        /// <summary>
        /// HDD詳細しきい値設定
        /// </summary>
        private Dictionary<string, List<HDDAdvancedSettingModel>> _hddAdvancedSettingModelDic = null;
        /// <summary>
        /// HDD詳細しきい値設定
        /// </summary>
        public Dictionary<string, List<HDDAdvancedSettingModel>> HDDAdvancedSettingModelDic
        {
            // GetHDDAdvancedSetting fills this with one list per model name. It stays null, or
            // keeps its last contents, when the table has no rows.
            get
            {
                return _hddAdvancedSettingModelDic;
            }
            set
            {
                _hddAdvancedSettingModelDic = value;
            }
        }

        /// <summary>
        /// HDD詳細しきい値XML設定
        /// </summary>
        private Dictionary<string, List<int>> _xmlHDDModelHasIDListDic = null;

        /// <summary>
        /// HDD詳細しきい値XML設定
        /// </summary>
        public Dictionary<string, List<int>> XMLHDDModelHasIDListDic
        {
            // Maps each model name from the XML settings to the IDs to keep.
            // DeleteNotInXmlHDDAvdancedSetting throws when it is null, and a model whose ID list
            // is null or empty keeps all its rows.
            get
            {
                return _xmlHDDModelHasIDListDic;
            }
            set
            {
                _xmlHDDModelHasIDListDic = value;
            }
        }

        #endregion

        /// <summary>
        /// SQLコマンド
        /// </summary>
        private SQLiteCommand sqlInsertHDDAdvancedSetting;
        /// <summary>
        /// SQLコマンド
        /// </summary>
        private SQLiteCommand sqlUpdateHDDAdvancedSetting;
        /// <summary>
        /// SQLコマンド
        /// </summary>
        private SQLiteCommand sqlRegistrationCheckHDDAdvancedSetting;
        /// <summary>
        /// SQLコマンド
        /// </summary>
        private SQLiteCommand sqlGetHDDAdvancedSetting;
        /// <summary>
        /// SQLコマンド
        /// </summary>
        private SQLiteCommand sqlDeleteNotInXmlHDDModel;
        /// <summary>
        /// SQLコマンド
        /// </summary>
        private SQLiteCommand sqlDeleteNotInXmlHDDModelHasID;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SqlHDDAdvancedSetting()
        {
            // Builds the six commands with their SQL text and named parameters, which every public
            // method uses.
            InitializeComponent();
        }

        /// <summary>
        /// HDD詳細しきい値登録
        /// </summary>
        /// <param name="connection">DB接続インスタンス</param>
        public void SetHDDAdvancedSetting(SQLiteDBConnection connection)
        {
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            if (this._hddAdvancedSettingModelList == null)
            {
                throw new ArgumentNullException("_hddAdvancedSettingModelList");
            }
            // Each item is written by its own statement and no transaction is opened here, so an
            // exception part way through leaves the earlier items already stored.
            try
            {
                SQLiteCommand con = null;
                foreach (HDDAdvancedSettingModel hddAdvancedSettingModel in this._hddAdvancedSettingModelList)
                {
                    // The COUNT(*) query tells whether a row with this model name and ID already
                    // exists. If one does, the UPDATE command is used; otherwise the INSERT
                    // command is used.
                    if (this.RegistrationCheckHDDAdvancedSetting(connection, hddAdvancedSettingModel.ModelName, hddAdvancedSettingModel.ID))
                    {
                        con = this.sqlUpdateHDDAdvancedSetting;
                    }
                    else
                    {
                        con = this.sqlInsertHDDAdvancedSetting;
                    }
                    // Both commands declare the same six named parameters, so one assignment block
                    // serves whichever was picked. Values left from the previous item are
                    // overwritten on each pass.
                    con.Parameters["@modelName"].Value = hddAdvancedSettingModel.ModelName;
                    con.Parameters["@id"].Value = hddAdvancedSettingModel.ID;
                    // The booleans are stored as integers: true becomes 1 and false becomes 0.
                    con.Parameters["@warning1"].Value = Convert.ToInt32(hddAdvancedSettingModel.Warning1);
                    con.Parameters["@threshold1"].Value = hddAdvancedSettingModel.Threshold1;
                    con.Parameters["@warning2"].Value = Convert.ToInt32(hddAdvancedSettingModel.Warning2);
                    con.Parameters["@threshold2"].Value = hddAdvancedSettingModel.Threshold2;

                    connection.ExecCommand(con);
                }
            }
            catch (Exception ex)
            {
                // The error is logged and rethrown unchanged, so the caller still sees the
                // failure.
                APLog.Print("SQLTRACE", APLog.LogLevel.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// HDD詳細しきい値取得
        /// </summary>
        /// <param name="connection">DB接続インスタンス</param>
        public void GetHDDAdvancedSetting(SQLiteDBConnection connection)
        {
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            SQLiteDataReader rd = null;
            try
            {
                // Reads every row of the threshold table; the query has no ordering clause.
                rd = connection.ExecQuery(this.sqlGetHDDAdvancedSetting);
                // When the table is empty the dictionary is not replaced, so it keeps what it held
                // before, which is null on a fresh instance.
                if (rd.HasRows)
                {
                    _hddAdvancedSettingModelDic = new Dictionary<string, List<HDDAdvancedSettingModel>>();
                    while (rd.Read())
                    {
                        // The stored integers become booleans here: 0 reads as false and any other
                        // value as true.
                        HDDAdvancedSettingModel hddAdvancedSettingModel = new HDDAdvancedSettingModel()
                        {
                            ModelName = Convert.ToString(rd["MODEL_NAME"]),
                            ID = Convert.ToInt32(rd["ID"]),
                            Warning1 = Convert.ToBoolean(rd["WARNING_1"]),
                            Threshold1 = Convert.ToInt64(rd["THRESHOLD_1"]),
                            Warning2 = Convert.ToBoolean(rd["WARNING_2"]),
                            Threshold2 = Convert.ToInt64(rd["THRESHOLD_2"])
                        };

                        // Rows are grouped by model name. For rows (A,1), (A,2), (B,1) the result
                        // is {A: [1, 2], B: [1]}, with each list in read order.
                        if (_hddAdvancedSettingModelDic.ContainsKey(hddAdvancedSettingModel.ModelName))
                        {
                            _hddAdvancedSettingModelDic[hddAdvancedSettingModel.ModelName].Add(hddAdvancedSettingModel);
                        }
                        else
                        {
                            _hddAdvancedSettingModelDic.Add(hddAdvancedSettingModel.ModelName, new List<HDDAdvancedSettingModel>() { hddAdvancedSettingModel });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                APLog.Print("SQLTRACE", APLog.LogLevel.Error, ex.ToString());
                throw;
            }
            finally
            {
                // The reader is closed even when reading fails.
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }

        /// <summary>
        /// XML設定に存在しないHDD詳細しきい値設定を削除
        /// </summary>
        /// <param name="dbConnect">DB接続インスタンス</param>
        public void DeleteNotInXmlHDDAvdancedSetting(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlIndividualGroupSetting.DeleteIndividualGroupSettingInfo()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }
            if (_xmlHDDModelHasIDListDic == null)
            {
                throw new ArgumentNullException("_xmlHDDModelHasIDListDic");
            }

            int i = 0;
            // Step one deletes every row whose model name is not a key of the dictionary. It works
            // on a clone, so the template's SQL text and parameters stay unchanged for later
            // calls.
            using (SQLiteCommand sqlDeleteNotInXmlModel = (SQLiteCommand)sqlDeleteNotInXmlHDDModel.Clone())
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(sqlDeleteNotInXmlModel.CommandText);

                foreach (var hddModelSetting in _xmlHDDModelHasIDListDic)
                {
                    // Each key gets its own numbered placeholder, so its value is bound rather
                    // than spliced into the SQL. For keys A and B the text ends NOT IN
                    // (@modelName0,@modelName1).
                    sb.Append("@modelName" + i);
                    sb.Append(",");
                    sqlDeleteNotInXmlModel.Parameters.Add(new SQLiteParameter(@"@modelName" + i, DbType.String, 20, "MODEL_NAME"));
                    sqlDeleteNotInXmlModel.Parameters[@"@modelName" + i].Value = hddModelSetting.Key;
                    i++;
                }

                // Drops the trailing comma left by the loop. With no keys there is no comma, the
                // list closes as NOT IN (), and SQLite accepts that as matching every row.
                if (sb.ToString().EndsWith(","))
                {
                    sb.Remove(sb.Length - 1, 1);
                }

                sb.Append(")");

                sqlDeleteNotInXmlModel.CommandText = sb.ToString();

                dbConnect.ExecCommand(sqlDeleteNotInXmlModel);
            }

            // Step two runs once per model and removes that model's rows whose ID is not in its
            // list.
            foreach (var countSetting in _xmlHDDModelHasIDListDic)
            {
                // A null or empty ID list skips the model, so all of its rows survive this step.
                if (countSetting.Value == null || countSetting.Value.Count <= 0)
                {
                    continue;
                }
                // The model name is set on the shared template before Clone is called. The ID
                // placeholders are added only to the clone.
                sqlDeleteNotInXmlHDDModelHasID.Parameters["@modelName"].Value = countSetting.Key;

                using (SQLiteCommand sqlDeleteNotInXml = (SQLiteCommand)sqlDeleteNotInXmlHDDModelHasID.Clone())
                {
                    StringBuilder sb1 = new StringBuilder();
                    sb1.Append(sqlDeleteNotInXml.CommandText);

                    // Placeholder numbering restarts for each model. For IDs 1 and 3 of model A
                    // the text ends MODEL_NAME = @modelName AND ID NOT IN (@id0,@id1).
                    i = 0;
                    foreach (int id in countSetting.Value)
                    {
                        sb1.Append("@id" + i);
                        sb1.Append(",");
                        sqlDeleteNotInXml.Parameters.Add(new SQLiteParameter(@"@id" + i, DbType.Int32, 4, @"ID"));
                        sqlDeleteNotInXml.Parameters[@"@id" + i].Value = id;
                        i++;
                    }

                    // Empty ID lists were skipped above, so a trailing comma is always present
                    // here to remove.
                    if (sb1.ToString().EndsWith(","))
                    {
                        sb1.Remove(sb1.Length - 1, 1);
                    }

                    sb1.Append(")");

                    sqlDeleteNotInXml.CommandText = sb1.ToString();

                    dbConnect.ExecCommand(sqlDeleteNotInXml);
                }
            }
        }


        #region プライベートメソッド

        /// <summary>
        /// HDD詳細しきい値 登録チェック
        /// </summary>
        /// <param name="connection">DB接続インスタンス</param>
        /// <param name="modelName">型番</param>
        /// <param name="id">ID</param>
        /// <returns>True,False</returns>
        private bool RegistrationCheckHDDAdvancedSetting(SQLiteDBConnection connection, string modelName, int id)
        {
            APLog.Print("AsDB", APLog.LogLevel.Debug, "SqlHDDAdvancedSetting.RegistrationCheckHDDAdvancedSetting()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            Boolean registrationCheck = false;

            // The shared check command is rebound on every call, so it counts only rows matching
            // this model name and ID pair.
            this.sqlRegistrationCheckHDDAdvancedSetting.Parameters["@modelName"].Value = modelName;
            this.sqlRegistrationCheckHDDAdvancedSetting.Parameters["@id"].Value = id;

            SQLiteDataReader rd = connection.ExecQuery(this.sqlRegistrationCheckHDDAdvancedSetting);
            try
            {
                // COUNT(*) returns exactly one row even when nothing matches, so a single Read is
                // enough and USAGES is 0 or more.
                rd.Read();
                if (Convert.ToInt32(rd["USAGES"]) > 0)
                {
                    registrationCheck = true;
                }
                else
                {
                    registrationCheck = false;
                }
            }
            finally
            {
                // The reader is closed before returning, whether or not the read succeeded.
                rd.Close();
            }

            return registrationCheck;
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose. The command fields are
            // not added to that container in this code.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The UPDATE lists its parameters in a different order from the INSERT; values are
        /// assigned by name, so the order does not matter. The two DELETE texts end in an open
        /// parenthesis because DeleteNotInXmlHDDAvdancedSetting appends the placeholders and the
        /// closing bracket.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.sqlInsertHDDAdvancedSetting = new System.Data.SQLite.SQLiteCommand();
            this.sqlUpdateHDDAdvancedSetting = new System.Data.SQLite.SQLiteCommand();
            this.sqlRegistrationCheckHDDAdvancedSetting = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetHDDAdvancedSetting = new System.Data.SQLite.SQLiteCommand();
            this.sqlDeleteNotInXmlHDDModel = new System.Data.SQLite.SQLiteCommand();
            this.sqlDeleteNotInXmlHDDModelHasID = new System.Data.SQLite.SQLiteCommand();

            this.sqlInsertHDDAdvancedSetting.CommandText = "INSERT INTO T_MHDD_SMART_THRESHOLD_INFO (MODEL_NAME, ID, WARNING_1, THRESHOLD_1, WARNING_2, THRESHOLD_2) VALUES(@modelName, @id, @warning1, @threshold1, @warning2, @threshold2)";
            this.sqlInsertHDDAdvancedSetting.Parameters.AddRange(new SQLiteParameter[]{
														 new System.Data.SQLite.SQLiteParameter("@modelName",System.Data.DbType.String,20,"MODEL_NAME"),
														 new System.Data.SQLite.SQLiteParameter("@id",System.Data.DbType.Int32,4,"ID"),
														 new System.Data.SQLite.SQLiteParameter("@warning1",System.Data.DbType.Byte,1,"WARNING_1"),
														 new System.Data.SQLite.SQLiteParameter("@threshold1",System.Data.DbType.Int64,8,"THRESHOLD_1"),
														 new System.Data.SQLite.SQLiteParameter("@warning2",System.Data.DbType.Byte,1,"WARNING_2"),
														 new System.Data.SQLite.SQLiteParameter("@threshold2",System.Data.DbType.Int64,8,"THRESHOLD_2")});

            this.sqlUpdateHDDAdvancedSetting.CommandText = "UPDATE T_MHDD_SMART_THRESHOLD_INFO SET WARNING_1 = @warning1, THRESHOLD_1 = @threshold1, WARNING_2 = @warning2, THRESHOLD_2 = @threshold2 WHERE (MODEL_NAME = @modelName AND ID = @id)";
            this.sqlUpdateHDDAdvancedSetting.Parameters.AddRange(new SQLiteParameter[]{
														 new System.Data.SQLite.SQLiteParameter("@warning1",System.Data.DbType.Byte,1,"WARNING_1"),
														 new System.Data.SQLite.SQLiteParameter("@threshold1",System.Data.DbType.Int64,8,"THRESHOLD_1"),
														 new System.Data.SQLite.SQLiteParameter("@warning2",System.Data.DbType.Byte,1,"WARNING_2"),
														 new System.Data.SQLite.SQLiteParameter("@threshold2",System.Data.DbType.Int64,8,"THRESHOLD_2"),
                                                         new System.Data.SQLite.SQLiteParameter("@modelName",System.Data.DbType.String,20,"MODEL_NAME"),
                                                         new System.Data.SQLite.SQLiteParameter("@id",System.Data.DbType.Int32,4,"ID")});

            this.sqlRegistrationCheckHDDAdvancedSetting.CommandText = "SELECT COUNT(*) AS USAGES FROM T_MHDD_SMART_THRESHOLD_INFO WHERE (MODEL_NAME = @modelName AND ID = @id)";
            this.sqlRegistrationCheckHDDAdvancedSetting.Parameters.AddRange(new SQLiteParameter[]{
														 new System.Data.SQLite.SQLiteParameter("@modelName",System.Data.DbType.String,20,"MODEL_NAME"),
														 new System.Data.SQLite.SQLiteParameter("@id",System.Data.DbType.Int32,4,"ID")});

            this.sqlGetHDDAdvancedSetting.CommandText = "SELECT * FROM T_MHDD_SMART_THRESHOLD_INFO";

            this.sqlDeleteNotInXmlHDDModel.CommandText = "DELETE FROM T_MHDD_SMART_THRESHOLD_INFO WHERE MODEL_NAME NOT IN (";
            this.sqlDeleteNotInXmlHDDModelHasID.CommandText = "DELETE FROM T_MHDD_SMART_THRESHOLD_INFO WHERE MODEL_NAME = @modelName AND ID NOT IN (";
            this.sqlDeleteNotInXmlHDDModelHasID.Parameters.AddRange(new SQLiteParameter[]{
														 new System.Data.SQLite.SQLiteParameter("@modelName",System.Data.DbType.String,20,"MODEL_NAME")});
        }
        #endregion
    }
}
