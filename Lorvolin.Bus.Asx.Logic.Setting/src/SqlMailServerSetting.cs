/*
 * Reads and writes the mail server configuration through two SQLite commands set up in
 * InitializeComponent. GetMailServerSetting turns the query result into a MailServerSettingModel
 * exposed as Info. UpdateMailServerSetting writes the current Info through a parameterized command
 * and records success in ReturnData. Both methods expect the caller to supply the
 * SQLiteDBConnection, as MailServerSetting does through ExecTransCommand. The password column is
 * the only value transformed: through DBCommon.TDesToString when read and DBCommon.StringToTDes
 * when written.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Text;

using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// メールサーバー設定DB処理クラス
    /// </summary>
    public class SqlMailServerSetting : Component
    {
        #region コンストラクタ
        /// <summary>
        /// constructor
        /// </summary>
        public SqlMailServerSetting()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="container">IContainer</param>
        public SqlMailServerSetting(IContainer container)
        {
            container.Add(this);

            this.InitializeComponent();
        }
        #endregion

        /// <summary>
        /// 変数
        /// </summary>
        private MailServerSettingModel _mailServerSettingModel;
        /// <summary>
        /// Holds the enum's default until UpdateMailServerSetting completes, since nothing else
        /// assigns it.
        /// </summary>
        private RetValue _returnData;

        /// <summary>
        /// メールサーバー設定情報のSetter・Getter
        /// </summary>
        public MailServerSettingModel Info
        {
            // Must be set before UpdateMailServerSetting, which reads every field from it.
            // GetMailServerSetting overwrites it with a new model.
            set { _mailServerSettingModel = value; }
            get { return _mailServerSettingModel; }
        }

        /// <summary>
        /// 戻りのステータス
        /// </summary>
        public RetValue ReturnData
        {
            // Read-only here, and meaningful only after an update attempt on this instance.
            get { return _returnData; }
        }

        /// <summary>
        /// MailServer設定取得
        /// </summary>
        /// <param name="dbConnect">DB接続インスタンス</param>
        public void GetMailServerSetting(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlMailServerSetting.GetMailServerSetting()");

            if (dbConnect == null)
            { throw new ArgumentNullException("dbConnect"); }

            SQLiteDataReader reader = null;
            try
            {
                // Runs the SELECT whose text was loaded from resources. The finally block closes
                // the reader even if a conversion below throws.
                reader = dbConnect.ExecQuery(this.sqlGetMailServerSetting, 0, 1000);

                // Created before checking for rows, so an empty result still leaves a non-null
                // model with default field values.
                _mailServerSettingModel = new MailServerSettingModel();

                if (reader.HasRows)
                {
                    // Each row overwrites the same model, so when several rows come back the last
                    // one read wins.
                    while (reader.Read())
                    {
                        // Convert.ToInt32 throws on a DBNull value, and that exception reaches the
                        // caller after the reader is closed. Convert.ToString turns DBNull into an
                        // empty string.
                        _mailServerSettingModel.MailServerId = Convert.ToInt32(reader["MAILSERVER_ID"]);
                        _mailServerSettingModel.TransmissionMethod = Convert.ToInt32(reader["MAIL_TRANSMISSION_METHOD"]);
                        _mailServerSettingModel.MailServerIpAddress = Convert.ToString(reader["MAILSERVER_ADDRESS"]);
                        _mailServerSettingModel.MailServerPort = Convert.ToInt32(reader["MAILSERVER_PORT"]);
                        _mailServerSettingModel.SendMailName = Convert.ToString(reader["SEND_MAIL_NAME"]);
                        _mailServerSettingModel.SendMailAddress = Convert.ToString(reader["SEND_MAIL_ADDRESS"]);
                        _mailServerSettingModel.ServerAuthentication = Convert.ToInt32(reader["SERVER_AUTHENTICATION"]);
                        _mailServerSettingModel.LoginName = Convert.ToString(reader["MAILSERVER_USERID"]);
                        _mailServerSettingModel.Starttls = Convert.ToInt32(reader["STARTTLS"]);
                        _mailServerSettingModel.AttachedImage = Convert.ToInt32(reader["ATTACHED_IMAGE"]);

                        String loginPass = "";
                        // The stored password passes through DBCommon.TDesToString, and its
                        // output, not the raw column, becomes LoginPass. UpdateMailServerSetting
                        // applies StringToTDes before writing.
                        DBCommon.TDesToString(Convert.ToString(reader["MAILSERVER_PASSWORD"]), out loginPass);
                        _mailServerSettingModel.LoginPass = loginPass;
                    }
                }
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
        /// mailServerSetting更新
        /// </summary>
        /// <param name="dbConnect">DB接続インスタンス</param>
        public void UpdateMailServerSetting(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlMailServerSetting.UpdateMailServerSetting()");

            if (dbConnect == null)
            { throw new ArgumentNullException("dbConnect"); }

            try
            {
                // Each parameter is looked up by the name registered in InitializeComponent, so a
                // rename there must be repeated here. A null Info throws on this line and is
                // logged by the general catch below.
                this.sqlUpdateMailServerSetting.Parameters["@mailServerId"].Value = _mailServerSettingModel.MailServerId;
                this.sqlUpdateMailServerSetting.Parameters["@mailTransmissionMethod"].Value = _mailServerSettingModel.TransmissionMethod;
                this.sqlUpdateMailServerSetting.Parameters["@mailServerAddress"].Value = _mailServerSettingModel.MailServerIpAddress;
                this.sqlUpdateMailServerSetting.Parameters["@mailServerPort"].Value = _mailServerSettingModel.MailServerPort;
                this.sqlUpdateMailServerSetting.Parameters["@sendMailName"].Value = _mailServerSettingModel.SendMailName;
                this.sqlUpdateMailServerSetting.Parameters["@sendMailAddress"].Value = _mailServerSettingModel.SendMailAddress;
                this.sqlUpdateMailServerSetting.Parameters["@serverAuthentication"].Value = _mailServerSettingModel.ServerAuthentication;
                this.sqlUpdateMailServerSetting.Parameters["@mailServerUserId"].Value = _mailServerSettingModel.LoginName;
                this.sqlUpdateMailServerSetting.Parameters["@starttls"].Value = _mailServerSettingModel.Starttls;
                this.sqlUpdateMailServerSetting.Parameters["@attachedImage"].Value = _mailServerSettingModel.AttachedImage;
                String loginPass = null;
                // The password column receives the output of StringToTDes, not the LoginPass text
                // itself.
                DBCommon.StringToTDes(_mailServerSettingModel.LoginPass, out loginPass);
                this.sqlUpdateMailServerSetting.Parameters["@mailServerPassword"].Value = loginPass;

                dbConnect.ExecCommand(this.sqlUpdateMailServerSetting, 0, 1000);

                // Set only after ExecCommand returns, so a throwing command leaves ReturnData
                // unchanged.
                _returnData = RetValue.SettingNormal;
            }
            catch (SQLiteException e)
            {
                // The full exception text, stack trace included, is logged under SQLTRACE. It is
                // then rethrown with its original stack intact.
                StringBuilder sb = new StringBuilder();
                sb.Append(e);
                APLog.Print("SQLTRACE", APLog.LogLevel.Error, sb.ToString());
                throw;
            }
            catch (Exception e)
            {
                // Other failures, such as a null Info, are logged the same way and rethrown, so
                // the caller still sees them.
                APLog.Print("SQLTRACE", APLog.LogLevel.Error, e.ToString());
                throw;
            }
        }

        #region リソース解放
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            // Releases the container first, then the connection and both commands. The null checks
            // allow Dispose to run even if InitializeComponent did not complete.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);

            if (disposing && (this.sqlConnection != null))
            {
                this.sqlConnection.Dispose();
            }

            if (disposing && (this.sqlGetMailServerSetting != null))
            {
                this.sqlGetMailServerSetting.Dispose();
            }

            if (disposing && (this.sqlUpdateMailServerSetting != null))
            {
                this.sqlUpdateMailServerSetting.Dispose();
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Data.SQLite.SQLiteConnection sqlConnection;
        /// <summary>
        /// Bound to sqlConnection. Its parameter list fixes the names that UpdateMailServerSetting
        /// assigns.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand sqlUpdateMailServerSetting;

        private SQLiteConnection sqlConnection1;
        /// <summary>
        /// Its SQL text comes from the class resources, so the column names read in
        /// GetMailServerSetting must match that text.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand sqlGetMailServerSetting;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlMailServerSetting));
            this.sqlConnection = new System.Data.SQLite.SQLiteConnection();
            this.sqlConnection1 = new System.Data.SQLite.SQLiteConnection();
            this.sqlUpdateMailServerSetting = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetMailServerSetting = new System.Data.SQLite.SQLiteCommand();
            // 
            // sqlConnection
            // 
            this.sqlConnection.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Persist Security Info=True";
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Persist Security Info=True";
            // 
            // sqlUpdateMailServerSetting
            // 
            this.sqlUpdateMailServerSetting.CommandText = resources.GetString("sqlUpdateMailServerSetting.CommandText");
            this.sqlUpdateMailServerSetting.Connection = this.sqlConnection;
            this.sqlUpdateMailServerSetting.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@attachedImage", System.Data.DbType.Byte, 1, "ATTACHED_IMAGE"),
            new System.Data.SQLite.SQLiteParameter("@mailServerPassword", System.Data.DbType.String, 1000, "MAILSERVER_PASSWORD"),
            new System.Data.SQLite.SQLiteParameter("@mailServerUserId", System.Data.DbType.String, 255, "MAILSERVER_USERID"),
            new System.Data.SQLite.SQLiteParameter("@mailTransmissionMethod", System.Data.DbType.Byte, 1, "MAIL_TRANSMISSION_METHOD"),
            new System.Data.SQLite.SQLiteParameter("@mailServerAddress", System.Data.DbType.String, 255, "MAILSERVER_ADDRESS"),
            new System.Data.SQLite.SQLiteParameter("@mailServerPort", System.Data.DbType.Int32, 4, "MAILSERVER_PORT"),
            new System.Data.SQLite.SQLiteParameter("@sendMailName", System.Data.DbType.String, 255, "SEND_MAIL_NAME"),
            new System.Data.SQLite.SQLiteParameter("@sendMailAddress", System.Data.DbType.String, 255, "SEND_MAIL_ADDRESS"),
            new System.Data.SQLite.SQLiteParameter("@serverAuthentication", System.Data.DbType.Byte, 1, "SERVER_AUTHENTICATION"),
            new System.Data.SQLite.SQLiteParameter("@starttls", System.Data.DbType.Byte, 1, "STARTTLS"),
            new System.Data.SQLite.SQLiteParameter("@mailServerId", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MAILSERVER_ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlGetMailServerSetting
            // 
            this.sqlGetMailServerSetting.CommandText = resources.GetString("sqlGetMailServerSetting.CommandText");
            this.sqlGetMailServerSetting.Connection = this.sqlConnection;

        }

        #endregion
    }
}
