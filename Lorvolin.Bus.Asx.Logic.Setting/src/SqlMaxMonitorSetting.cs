/*
 * Reads and writes the monitor-count limits in a SQLite settings table through one shared
 * MaxMonitorSettingModel instance. GetMaxMonitor fills that model from the first row returned by a
 * query whose text comes from the class resources. UpdateMaxMonitor binds the model's five counts
 * by name into an update command and runs it, and UpdateMonitorUseFlg runs a fixed update. All
 * three run through the caller's SQLiteDBConnection, log any failure under the "SQLTRACE" tag and
 * rethrow it.
 */
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Data;
using System.Text;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    public class SqlMaxMonitorSetting : System.ComponentModel.Component
    {
        #region メンバー変数

        private System.ComponentModel.IContainer components;
        private SQLiteConnection sqlConnection1;
        private SQLiteCommand sqlGetMaxMonitor;
        private SQLiteCommand sqlUpdateMaxMonitor;
        private SQLiteCommand sqlUpdateUseFlg;
        /// <summary>
        /// Shared state between the read and the write: GetMaxMonitor fills this instance field by
        /// field, and UpdateMaxMonitor sends whatever it holds at call time.
        /// </summary>
        private MaxMonitorSettingModel _maxMonitorSettingModel = new MaxMonitorSettingModel();

        #endregion

        #region ゲッターセッター

        /// <summary>
        /// A null model makes UpdateMaxMonitor throw NullReferenceException, and makes
        /// GetMaxMonitor throw it too whenever the query finds a row.
        /// </summary>
        public MaxMonitorSettingModel MaxMonitorSettingModel
        {
            get { return this._maxMonitorSettingModel; }
            set { this._maxMonitorSettingModel = value; }
        }

        #endregion

        #region 初期化

        public SqlMaxMonitorSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adding this component to the container lets the container dispose it along with the
        /// container's other components.
        /// </summary>
        public SqlMaxMonitorSetting(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            if (container == null) {
                throw (new System.ArgumentNullException("container"));
            }
            container.Add(this);
            InitializeComponent();
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// Only the first row is read. With no rows, the model keeps its previous values and no
        /// error is raised. Each column goes through ToString and int.Parse, so a value whose text
        /// is not an integer throws FormatException, which the general catch logs and rethrows.
        /// </summary>
        public void GetMaxMonitor(SQLiteDBConnection connection)
        {
            if (connection == null)
            {
                throw new System.ArgumentNullException("connection");
            }

            SQLiteCommand Command = this.sqlGetMaxMonitor;
            SQLiteDataReader reader = null;

            try
            {
                reader = connection.ExecQuery(Command, 0, 1000);

                if (reader.HasRows)
                {
                    reader.Read();
                    this._maxMonitorSettingModel.OpeMonitorMax = int.Parse(reader["OPE_MONITOR_MAX"].ToString());
                    this._maxMonitorSettingModel.LiveMonitorMax = int.Parse(reader["LIVE_MONITOR_MAX"].ToString());
                    this._maxMonitorSettingModel.Live1MonitorMax = int.Parse(reader["LIVE_MONITOR1_MAX"].ToString());
                    this._maxMonitorSettingModel.Live2MonitorMax = int.Parse(reader["LIVE_MONITOR2_MAX"].ToString());
                    this._maxMonitorSettingModel.Live3MonitorMax = int.Parse(reader["LIVE_MONITOR3_MAX"].ToString());
                }
            }
            catch (SQLiteException esql)
            {
                //SQLログファイル出力処理
                StringBuilder sb = new StringBuilder();
                // The SQLite-specific catch must come before the general one because
                // SQLiteException derives from Exception. Both write the full exception text under
                // the same tag, and the bare throw keeps the original stack trace.
                sb.Append(esql.ToString());
                APLog.Print("SQLTRACE", APLog.LogLevel._ERR, sb.ToString());
                throw;   // 呼出し元に送出する
            }
            catch (System.Exception e)
            {
                APLog.Print("SQLTRACE", APLog.LogLevel._ERR, e.ToString());
                throw;   // 呼出し元に送出する    
            }
            finally
            {
                // The reader stays null when ExecQuery itself throws, hence the check before
                // closing.
                if (reader != null)
                {
                    reader.Close();
                }
            }

        }

        public void UpdateMaxMonitor(SQLiteDBConnection connection)
        {
            if (connection == null)
            {
                throw new System.ArgumentNullException("connection");
            }

            SQLiteCommand Command = this.sqlUpdateMaxMonitor;
            SQLiteDataReader reader = null;

            try
            {
                // Parameters are found by name, so the AddRange order in InitializeComponent does
                // not matter. Each name here must match one declared there.
                Command.Parameters["@maxOpeMonitor"].Value = this._maxMonitorSettingModel.OpeMonitorMax;
                Command.Parameters["@maxLiveMonitor"].Value = this._maxMonitorSettingModel.LiveMonitorMax;
                Command.Parameters["@maxLiveMonitor1"].Value = this._maxMonitorSettingModel.Live1MonitorMax;
                Command.Parameters["@maxLiveMonitor2"].Value = this._maxMonitorSettingModel.Live2MonitorMax;
                Command.Parameters["@maxLiveMonitor3"].Value = this._maxMonitorSettingModel.Live3MonitorMax;

                reader = connection.ExecQuery(Command, 0, 1000);
            }
            catch (SQLiteException esql)
            {
                //SQLログファイル出力処理
                StringBuilder sb = new StringBuilder();
                sb.Append(esql.ToString());
                APLog.Print("SQLTRACE", APLog.LogLevel._ERR, sb.ToString());
                throw;   // 呼出し元に送出する
            }
            catch (System.Exception e)
            {
                APLog.Print("SQLTRACE", APLog.LogLevel._ERR, e.ToString());
                throw;   // 呼出し元に送出する    
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// The statement has no parameters and no WHERE clause, so it sets MONITOR_USE_FLG to the
        /// text 'true' on every row of T_MSYSTEM_SETTING.
        /// </summary>
        public void UpdateMonitorUseFlg(SQLiteDBConnection connection)
        {
            if (connection == null)
            {
                throw new System.ArgumentNullException("connection");
            }

            SQLiteCommand Command = this.sqlUpdateUseFlg;
            SQLiteDataReader reader = null;

            try
            {
                reader = connection.ExecQuery(Command, 0, 1000);
            }
            catch (SQLiteException esql)
            {
                //SQLログファイル出力処理
                StringBuilder sb = new StringBuilder();
                sb.Append(esql.ToString());
                APLog.Print("SQLTRACE", APLog.LogLevel._ERR, sb.ToString());
                throw;   // 呼出し元に送出する
            }
            catch (System.Exception e)
            {
                APLog.Print("SQLTRACE", APLog.LogLevel._ERR, e.ToString());
                throw;   // 呼出し元に送出する    
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Must run before any public method, since each one dereferences these commands. Two
        /// command texts are loaded from the class resources, and only the use-flag update is
        /// written inline.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlMaxMonitorSetting));
            this.sqlConnection1 = new System.Data.SQLite.SQLiteConnection();
            this.sqlGetMaxMonitor = new System.Data.SQLite.SQLiteCommand();
            this.sqlUpdateMaxMonitor = new System.Data.SQLite.SQLiteCommand();
            this.sqlUpdateUseFlg = new System.Data.SQLite.SQLiteCommand();
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Integrated Security=True";
            // 
            // sqlGetMaxMonitor
            // 
            this.sqlGetMaxMonitor.CommandText = resources.GetString("sqlGetMaxMonitor.CommandText");
            this.sqlGetMaxMonitor.Connection = this.sqlConnection1;
            // 
            // sqlUpdateMaxMonitor
            // 
            this.sqlUpdateMaxMonitor.CommandText = resources.GetString("sqlUpdateMaxMonitor.CommandText");
            this.sqlUpdateMaxMonitor.Connection = this.sqlConnection1;
            this.sqlUpdateMaxMonitor.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@maxLiveMonitor", System.Data.DbType.Int32, 4, "LIVE_MONITOR_MAX"),
            new System.Data.SQLite.SQLiteParameter("@maxOpeMonitor", System.Data.DbType.Int32, 4, "OPE_MONITOR_MAX"),
            new System.Data.SQLite.SQLiteParameter("@maxLiveMonitor1", System.Data.DbType.Int32, 4, "LIVE_MONITOR1_MAX"),
            new System.Data.SQLite.SQLiteParameter("@maxLiveMonitor2", System.Data.DbType.Int32, 4, "LIVE_MONITOR2_MAX"),
            new System.Data.SQLite.SQLiteParameter("@maxLiveMonitor3", System.Data.DbType.Int32, 4, "LIVE_MONITOR3_MAX")});
            // 
            // sqlUpdateUseFlg
            // 
            this.sqlUpdateUseFlg.CommandText = "UPDATE         T_MSYSTEM_SETTING\r\nSET                MONITOR_USE_FLG = \'true\'";
            this.sqlUpdateUseFlg.Connection = this.sqlConnection1;
        }

        #endregion
    }
}
