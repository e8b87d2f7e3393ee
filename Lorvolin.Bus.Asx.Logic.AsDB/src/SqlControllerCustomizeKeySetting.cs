/*
 * Replaces and reads back the controller custom key rows in T_MCONTROLLER_CUSTOMIZE_KEY_SETTING
 * through an SQLiteDBConnection supplied by the caller. InitializeComponent builds three reusable
 * commands: a select of all rows, a delete of all rows and a parameterized insert. The set path
 * deletes every row, then inserts one row per model from the ControllerCustomizeKeySetting list
 * and records the outcome in Result. The get path fills that same list from the select. Both paths
 * close their data reader in finally, and both log and rethrow exceptions.
 */
using System;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    ///　コントローラのキーのSQL実行クラス
    /// </summary>
    public class SqlControllerCustomizeKeySetting : System.ComponentModel.Component
    {
        #region メンバ変数

        /// <summary>
        /// Holds 0 after a successful set, -2 when an insert got 0 back from ExecCommand, and -9999
        /// when an exception was thrown; the get path never changes it.
        /// </summary>
        private int _result;
        /// <summary>
        /// Shared by both paths, as input to the set path and output of the get path. It stays null
        /// until assigned or until a get finds rows.
        /// </summary>
        private List<ControllerCustomizeKeySettingModel> _controllerCustomizeKeySettingModel;

        private System.ComponentModel.IContainer components = null;
        private System.Data.SQLite.SQLiteCommand sqlGetControllerCustomizeKeySetting;
        private System.Data.SQLite.SQLiteCommand sqlInsertControllerCustomizaKeySetting;
        private System.Data.SQLite.SQLiteCommand sqlDeleteControllerCustomizeKeySetting;

        #endregion

        #region プロパティ

        /// <summary>
        /// 戻り値
        /// 値はDBConnection.ExecCommand関数と同じ
        /// </summary>
        public int Result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// コントローラのキーリストを取得する
        /// </summary>
        public List<ControllerCustomizeKeySettingModel> ControllerCustomizeKeySetting
        {
            get { return _controllerCustomizeKeySettingModel; }
            set { _controllerCustomizeKeySettingModel = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SqlControllerCustomizeKeySetting()
        {
            InitializeComponent();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// コントローラのキーリストを設定する
        /// </summary>
        /// <param name="connection">DBConnection</param>
        public void SetControllerCustomizeKeySetting(SQLiteDBConnection connection)
        {
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            if (_controllerCustomizeKeySettingModel == null)
            {
                throw new ArgumentNullException("_controllerCustomizeKeySettingModel = null");
            }
            
            // 戻り値
            Result = 0;

            System.Data.SQLite.SQLiteDataReader dr = null;

            // The delete runs first and has no WHERE clause, so afterward the table holds only the
            // list's rows; an empty list leaves the table empty.
            try
            {
                // 削除
                dr = connection.ExecQuery(this.sqlDeleteControllerCustomizeKeySetting, 0, 1000);

                // 登録
                if (_controllerCustomizeKeySettingModel != null)
                {
                    System.Data.SQLite.SQLiteCommand cmd = this.sqlInsertControllerCustomizaKeySetting;
                    // Reuses one insert command and overwrites its three parameter values on each
                    // pass. For example, with three models, if ExecCommand returns 0 for the
                    // second one, Result becomes -2 and the third is not attempted.
                    foreach (ControllerCustomizeKeySettingModel tempCustomizeKey in _controllerCustomizeKeySettingModel)
                    {
                        // パラメータ値
                        cmd.Parameters["@commandKey"].Value = tempCustomizeKey.CommandKey;
                        cmd.Parameters["@shiftUpKey"].Value = tempCustomizeKey.ShiftUpKey;
                        cmd.Parameters["@shiftDownKey"].Value = tempCustomizeKey.ShiftDownKey;
                        // 登録
                        if (connection.ExecCommand(cmd, 0, 1000) == 0)
                        {
                            Result = -2;
                            break;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Failure is marked before logging and rethrowing, so a caller that catches the
                // exception can still read -9999.
                Result = -9999;
                APLog.Print("AsDB", APLog.LogLevel.ERROR, "SqlControllerCustomizeKeySetting.SetControllerCustomizeKeySetting() ex=" + ex.ToString());
                throw;
            }
            finally
            {
                // Closes the reader returned by the delete query whether or not an insert failed.
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        ///　コントローラのキーリスト取得
        /// </summary>
        /// <param name="connection">DBConnection</param>
        public void GetControllerCustomizeKeySetting(SQLiteDBConnection connection)
        {
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            System.Data.SQLite.SQLiteDataReader dr = null;

            try
            {
                // 取得
                dr = connection.ExecQuery(this.sqlGetControllerCustomizeKeySetting, 0, 1000);

                // With no rows the list field is left as it was, which may be null or an earlier
                // result, rather than being cleared.
                if (dr.HasRows)
                {
                    // コントローラのキーリスト
                    _controllerCustomizeKeySettingModel = new List<ControllerCustomizeKeySettingModel>();

                    // Each row becomes one model. Convert.ToString turns a DBNull COMMAND_KEY into
                    // an empty string, while Convert.ToInt32 on a DBNull shift key throws, which
                    // ends the read through the catch.
                    while (dr.Read()) 
                    {
                        // キーモデル
                        ControllerCustomizeKeySettingModel entity = new ControllerCustomizeKeySettingModel()
                        {
                            CommandKey = Convert.ToString(dr["COMMAND_KEY"]),
                            ShiftUpKey = Convert.ToInt32(dr["SHIFTUP_KEY"]),
                            ShiftDownKey = Convert.ToInt32(dr["SHIFTDOWN_KEY"])
                        };

                        //リストに追加
                        _controllerCustomizeKeySettingModel.Add(entity);
                    }
                }

            }
            catch (Exception ex)
            {
                APLog.Print("AsDB", APLog.LogLevel.ERROR, "SqlControllerCustomizeKeySetting.GetControllerCustomizeKeySetting() ex=" + ex.ToString());
                // Logs and rethrows without touching Result.
                throw;
            }
            finally
            {
                if (dr != null) dr.Close();
            }
        }

        #endregion

        #region コンポーネント

        /// <summary>
        /// 使用中のリソースを解放する
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合はtrue</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and the container exists; the
            // base Component then completes disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three commands used above without giving them a connection; each method
        /// passes its command to the connection object it receives. The insert declares three
        /// parameters with sizes 10, 1 and 1 for the command key and the two shift keys.
        /// </summary>
        private void InitializeComponent()
        {
            System.Data.SQLite.SQLiteParameter commandKeyParameter = new System.Data.SQLite.SQLiteParameter();
            System.Data.SQLite.SQLiteParameter shiftUpKeyParameter = new System.Data.SQLite.SQLiteParameter();
            System.Data.SQLite.SQLiteParameter shiftDownKeyParameter = new System.Data.SQLite.SQLiteParameter();
            this.sqlInsertControllerCustomizaKeySetting = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetControllerCustomizeKeySetting = new System.Data.SQLite.SQLiteCommand();
            this.sqlDeleteControllerCustomizeKeySetting = new System.Data.SQLite.SQLiteCommand();
            // 
            // sqlInsertControllerCustomizaKeySetting
            // 
            this.sqlInsertControllerCustomizaKeySetting.CommandText = "INSERT INTO T_MCONTROLLER_CUSTOMIZE_KEY_SETTING (COMMAND_KEY, SHIFTUP_KEY, SHIFTDOWN_KEY) VALUES(@commandkey, @shiftupkey, @shiftdownkey)";
            commandKeyParameter.Command = null;
            commandKeyParameter.ParameterName = "@commandkey";
            commandKeyParameter.Precision = ((byte)(0));
            commandKeyParameter.Scale = ((byte)(0));
            commandKeyParameter.Size = 10;
            commandKeyParameter.SourceColumn = "COMMAND_KEY";
            commandKeyParameter.TypeName = null;
            shiftUpKeyParameter.Command = null;
            shiftUpKeyParameter.ParameterName = "@shiftupkey";
            shiftUpKeyParameter.Precision = ((byte)(0));
            shiftUpKeyParameter.Scale = ((byte)(0));
            shiftUpKeyParameter.Size = 1;
            shiftUpKeyParameter.SourceColumn = "SHIFTUP_KEY";
            shiftUpKeyParameter.TypeName = null;
            shiftDownKeyParameter.Command = null;
            shiftDownKeyParameter.ParameterName = "@shiftdownkey";
            shiftDownKeyParameter.Precision = ((byte)(0));
            shiftDownKeyParameter.Scale = ((byte)(0));
            shiftDownKeyParameter.Size = 1;
            shiftDownKeyParameter.SourceColumn = "SHIFTDOWN_KEY";
            shiftDownKeyParameter.TypeName = null;
            this.sqlInsertControllerCustomizaKeySetting.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            commandKeyParameter,
            shiftUpKeyParameter,
            shiftDownKeyParameter});
            // 
            // sqlGetControllerCustomizeKeySetting
            // 
            this.sqlGetControllerCustomizeKeySetting.CommandText = "SELECT * FROM T_MCONTROLLER_CUSTOMIZE_KEY_SETTING";
            // 
            // sqlDeleteControllerCustomizeKeySetting
            // 
            this.sqlDeleteControllerCustomizeKeySetting.CommandText = "DELETE FROM T_MCONTROLLER_CUSTOMIZE_KEY_SETTING";
        }

        #endregion

    }
}
