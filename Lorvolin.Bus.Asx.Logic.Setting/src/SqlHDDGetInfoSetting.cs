/*
 * Reads and writes two HDD information settings, HDD_GET_INFO and HDD_INFO_RETENTION_PERIOD, held
 * in T_MSYSTEM_SETTING, through the HDDGetInfoSettingModel property. GetHDDGetInfoSetting replaces
 * the property with a new model filled from the row where MANAGEMENT_SEQ = 1.
 * UpdateHDDGetInfoSetting writes the property's two values back. A caller therefore reads, changes
 * the model, and then updates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// SqlHDDGetInfoSetting クラス
    /// </summary>
    public class SqlHDDGetInfoSetting : Component
    {
        #region パブリックメンバ変数

        /// <summary>
        /// HDD状態取得設定
        /// </summary>
        private HDDGetInfoSettingModel _hddGetInfoSettingModel;

        /// <summary>
        /// HDD状態取得設定
        /// </summary>
        public HDDGetInfoSettingModel HDDGetInfoSettingModel
        {
            // Set by GetHDDGetInfoSetting or by the caller. UpdateHDDGetInfoSetting throws
            // ArgumentNullException while it is null.
            get
            {
                return _hddGetInfoSettingModel;
            }
            set
            {
                _hddGetInfoSettingModel = value;
            }
        }

        #endregion

        /// <summary>
        /// SQLコマンド
        /// </summary>
        private SQLiteCommand sqlGetHDDGetInfoSetting;
        /// <summary>
        /// SQLコマンド
        /// </summary>
        private SQLiteCommand sqlUpdateHDDGetInfoSetting;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SqlHDDGetInfoSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// HDD状態取得設定取得
        /// </summary>
        /// <param name="connection">DB接続インスタンス</param>
        public void GetHDDGetInfoSetting(SQLiteDBConnection connection)
        {
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            // A fresh model is created before querying, so when no row matches, the property holds
            // the model's default values rather than earlier ones.
            this._hddGetInfoSettingModel = new HDDGetInfoSettingModel();
            SQLiteCommand cmd = this.sqlGetHDDGetInfoSetting;
            SQLiteDataReader rd = null;
            try
            {
                rd = connection.ExecQuery(cmd);
                // Only the first row is read; the WHERE clause limits the query to MANAGEMENT_SEQ
                // = 1.
                if (rd.HasRows)
                {
                    rd.Read();
                    this._hddGetInfoSettingModel.HDDGetInfo = Convert.ToInt32(rd["HDD_GET_INFO"]);
                    this._hddGetInfoSettingModel.HDDRetentionPeriod = Convert.ToInt32(rd["HDD_INFO_RETENTION_PERIOD"]);
                }
            }
            catch (SQLiteException sle)
            {
                // SQLite errors and all other errors are logged the same way under SQLTRACE and
                // then rethrown.
                System.Text.StringBuilder msg = new System.Text.StringBuilder();
                msg.Append(sle.ToString());
                APLog.Print("SQLTRACE", APLog.LogLevel.Error, msg.ToString());
                throw;
            }
            catch (Exception ex)
            {
                APLog.Print("SQLTRACE", APLog.LogLevel.Error, ex.ToString());
                throw;
            }
            finally
            {
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }

        /// <summary>
        /// HDD状態取得設定更新
        /// </summary>
        /// <param name="connection">DB接続インスタンス</param>
        public void UpdateHDDGetInfoSetting(SQLiteDBConnection connection)
        {
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            if (this._hddGetInfoSettingModel == null)
            {
                throw new ArgumentNullException("_hddGetInfoSettingModel");
            }
            // The UPDATE has no WHERE clause, so both columns are set on every row of
            // T_MSYSTEM_SETTING, not only on the MANAGEMENT_SEQ = 1 row that the read uses.
            SQLiteCommand cmd = this.sqlUpdateHDDGetInfoSetting;
            SQLiteDataReader rd = null;
            try
            {
                // Both values go into parameters declared as Byte with size 1 in
                // InitializeComponent.
                cmd.Parameters["@hddGetInfo"].Value = this._hddGetInfoSettingModel.HDDGetInfo;
                cmd.Parameters["@hddRetentionPeriod"].Value = this._hddGetInfoSettingModel.HDDRetentionPeriod;

                // The UPDATE runs through ExecQuery, and the reader it returns is closed in the
                // finally block.
                rd = connection.ExecQuery(cmd);
            }
            catch (SQLiteException sle)
            {   
                System.Text.StringBuilder msg = new System.Text.StringBuilder();
                msg.Append(sle.ToString());
                APLog.Print("SQLTRACE", APLog.LogLevel.Error, msg.ToString());
                throw;
            }
            catch (Exception ex)
            {
                APLog.Print("SQLTRACE", APLog.LogLevel.Error, ex.ToString());
                throw;
            }
            finally
            {
                if (rd != null)
                {
                    rd.Close();
                }
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when one is present, then lets Component release its
            // own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the SELECT and UPDATE commands once per instance; only the UPDATE has parameters.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlHDDGetInfoSetting));
            this.sqlGetHDDGetInfoSetting = new System.Data.SQLite.SQLiteCommand();
            this.sqlUpdateHDDGetInfoSetting = new System.Data.SQLite.SQLiteCommand();

            this.sqlGetHDDGetInfoSetting.CommandText = "SELECT HDD_GET_INFO, HDD_INFO_RETENTION_PERIOD FROM T_MSYSTEM_SETTING WHERE(MANAGEMENT_SEQ = 1)";

            this.sqlUpdateHDDGetInfoSetting.CommandText = "UPDATE T_MSYSTEM_SETTING SET HDD_GET_INFO = @hddGetInfo, HDD_INFO_RETENTION_PERIOD = @hddRetentionPeriod";
            this.sqlUpdateHDDGetInfoSetting.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[]{
														 new System.Data.SQLite.SQLiteParameter("@hddGetInfo",System.Data.DbType.Byte,1,"HDD_GET_INFO"),
														 new System.Data.SQLite.SQLiteParameter("@hddRetentionPeriod",System.Data.DbType.Byte,1,"HDD_INFO_RETENTION_PERIOD")});

        }
        #endregion
    }
}
