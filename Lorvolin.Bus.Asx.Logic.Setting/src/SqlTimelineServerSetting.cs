/*
 * Loads and saves the timeline server settings through a TimelineServerSettingModel held by this
 * component. GetTimelineServerSettings runs the stored select command and copies five columns of
 * the first row into the model. UpdateTimelineServerSettings binds the model's current values into
 * the stored update command and runs it. Callers therefore load, edit the model through its
 * property, then update. Both methods log any exception at WARN and rethrow it, and they close the
 * reader on every path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Text;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// TLサーバ設定管理のSQLクラス
    /// </summary>
    public class SqlTimelineServerSetting : Component
    {
        private IContainer components;
        private SQLiteConnection sqlConnection1;
        private SQLiteCommand sqlGetTimelineServer;
        private SQLiteCommand sqlUpdateTimelineServer;

        /// <summary>
        /// TLサーバ設定データモデルアクセサ
        /// </summary>
        public TimelineServerSettingModel TimelineServerSettingModel
        {
            get
            {
                return _TimelineServerSettingModel;
            }
            set
            {
                _TimelineServerSettingModel = value;
            }
        }
        /// <summary>
        /// Starts as a new instance, so the property is non-null until a caller assigns null.
        /// GetTimelineServerSettings writes into this same instance, so a reference the caller
        /// already holds sees the loaded values.
        /// </summary>
        private TimelineServerSettingModel _TimelineServerSettingModel = new TimelineServerSettingModel();

        /// <summary>
        /// constructor
        /// </summary>
        public SqlTimelineServerSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// constructor
        /// </summary>
        public SqlTimelineServerSetting(IContainer container)
        {
            // Rejects a null container before registering, so this component is added to the
            // container only when one is given.
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }

            // Registering with the container lets the container dispose this component along with
            // its other components.
            container.Add(this);

            InitializeComponent();
        }

        /// <summary>
        /// TLサーバ設定情報の取得
        /// （１）ＳＱＬ発行
        /// （２）結果を返却
        /// </summary>
        /// <param name="connection">DB接続クラス</param>
        public void GetTimelineServerSettings(SQLiteDBConnection connection)
        {

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            SQLiteCommand wkSQLCommand = this.sqlGetTimelineServer;
            SQLiteDataReader wkReader = null;
            try
            {
                wkReader = connection.ExecQuery(wkSQLCommand, 0, 1000);
                // With no rows the method returns without touching the model, so its earlier or
                // default values remain.
                if (wkReader.HasRows)
                {
                    // Only the first row is read.
                    wkReader.Read();
                    // The direct cast requires the reader to return a bool for this column; any
                    // other type, including DBNull, throws, and the exception is logged and
                    // rethrown.
                    _TimelineServerSettingModel.TimelinePannelDisp = (bool)wkReader["TIMELINE_PANNEL_DISP_FLG"];

                    _TimelineServerSettingModel.LocalTLServerEnable = (bool)wkReader["LOCAL_TL_SVR_ENABLE_FLG"];
                    // Numbers are parsed from the cell's text, so a DBNull cell gives an empty
                    // string and int.Parse throws FormatException.
                    _TimelineServerSettingModel.LocalTLServerRetentionPeriod = int.Parse(wkReader["TL_SVR_RETENTION_PERIOD"].ToString());
                    _TimelineServerSettingModel.TLServerIpAddress = wkReader["TL_SVR_IP_ADDRESS"].ToString();
                    _TimelineServerSettingModel.TLServerPort = int.Parse(wkReader["TL_SVR_PORT"].ToString());
                }
                else
                {
                    // The finally block still runs and closes the reader.
                    return;
                }
            }
            catch (SQLiteException e)
            {
                // SQLite errors are logged with their full ToString text, including the stack; the
                // bare throw keeps the original stack trace.
                StringBuilder wkString = new StringBuilder();
                wkString.Append(e.ToString());
                APLog.Print("SQLTRACE", APLog.LogLevel.WARN, wkString.ToString());
                throw;
            }
            catch (Exception e)
            {
                APLog.Print("SQLTRACE", APLog.LogLevel.WARN, e.ToString());
                throw;
            }
            finally
            {
                if (wkReader != null)
                {
                    wkReader.Close();
                }
            }
        }
        
        /// <summary>
        /// TLサーバ設定情報の更新
        /// （１）ＳＱＬ発行
        /// （２）結果を返却
        /// </summary>
        /// <param name="connection">DB接続クラス</param>
        public void UpdateTimelineServerSettings(SQLiteDBConnection connection)
        {

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            SQLiteCommand wkSQLCommand = this.sqlUpdateTimelineServer;
            SQLiteDataReader wkReader = null;
            try
            {
                // The flags are bound as their ToString text, "True" or "False".
                wkSQLCommand.Parameters["@timelinePannelDispFlg"].Value = _TimelineServerSettingModel.TimelinePannelDisp.ToString();
                wkSQLCommand.Parameters["@localTLSvrEnableFlg"].Value = _TimelineServerSettingModel.LocalTLServerEnable.ToString();
                // Values are taken from the model exactly as they are currently set; nothing is
                // validated here.
                wkSQLCommand.Parameters["@TLSvrRetentionPeriod"].Value = _TimelineServerSettingModel.LocalTLServerRetentionPeriod;
                wkSQLCommand.Parameters["@TLSvrIpAddress"].Value = _TimelineServerSettingModel.TLServerIpAddress;
                wkSQLCommand.Parameters["@TLSvrPort"].Value = _TimelineServerSettingModel.TLServerPort;

                // SQLの実行
                wkReader = connection.ExecQuery(wkSQLCommand, 0, 1000);
            }
            catch (SQLiteException e)
            {
                StringBuilder wkString = new StringBuilder();
                wkString.Append(e.ToString());
                APLog.Print("SQLTRACE", APLog.LogLevel.WARN, wkString.ToString());
                throw;
            }
            catch (Exception e)
            {
                APLog.Print("SQLTRACE", APLog.LogLevel.WARN, e.ToString());
                throw;
            }
            finally
            {
                // The reader is closed without inspecting the affected-row count, so an update
                // that matches no row returns without error.
                if (wkReader != null)
                {
                    wkReader.Close();
                }
            }
        }

        /// <summary>
        /// Disposes components only when they are non-null and disposal is explicit, then lets
        /// Component release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The parameter names declared here must match the names indexed in
        /// UpdateTimelineServerSettings, because that method looks each parameter up by name.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SqlTimelineServerSetting));
            this.sqlConnection1 = new SQLiteConnection();
            this.sqlGetTimelineServer = new SQLiteCommand();
            this.sqlUpdateTimelineServer = new SQLiteCommand();
            this.sqlConnection1.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Integrated Security=True";
            this.sqlGetTimelineServer.CommandText = resources.GetString("sqlGetTimelineServer.CommandText");
            this.sqlGetTimelineServer.Connection = this.sqlConnection1;
            this.sqlUpdateTimelineServer.CommandText = resources.GetString("sqlUpdateTimelineServer.CommandText");
            this.sqlUpdateTimelineServer.Connection = this.sqlConnection1;
            this.sqlUpdateTimelineServer.Parameters.AddRange(new SQLiteParameter[] {
                new SQLiteParameter("@timelinePannelDispFlg", DbType.Boolean, 1, "TIMELINE_PANNEL_DISP_FLG"),
                new SQLiteParameter("@localTLSvrEnableFlg", DbType.Boolean, 1, "LOCAL_TL_SVR_ENABLE_FLG"),
                new SQLiteParameter("@TLSvrRetentionPeriod", DbType.Int16, 2, "TL_SVR_RETENTION_PERIOD"),
                new SQLiteParameter("@TLSvrIpAddress", DbType.String, 255, "TL_SVR_IP_ADDRESS"),
                new SQLiteParameter("@TLSvrPort", DbType.Int32, 4, "TL_SVR_PORT")});
        }
    }
}
