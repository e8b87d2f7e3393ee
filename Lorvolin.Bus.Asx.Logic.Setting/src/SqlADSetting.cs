/*
 * Holds the SQLite commands for the Active Directory connection table and runs them against an
 * SQLiteDBConnection passed in by the caller. InitializeComponent builds the commands once per
 * instance: a select of all columns, a select of the service flag, and an update whose text comes
 * from the component's resources. GetADConnectExecTrans fills ADConnectSetting from the first row,
 * UpdateADConnectInfo writes ADConnectSetting back, and CheckADEnableExecTrans sets ADEnable, so
 * callers set or read those properties around each call. The stored password passes through
 * DBCommon helpers in both directions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Data.SQLite;

using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// ADSqlのクラス
    /// </summary>
    public class SqlADSetting : Component
    {

        #region メンバ変数
        /// <summary>
        /// Null until a get or check runs or a caller sets ADConnectSetting, and it must be set
        /// before UpdateADConnectInfo runs.
        /// </summary>
        private ADConnectModel _adConnectSetting;
        /// <summary>
        /// False until CheckADEnableExecTrans reads a row; an empty table leaves the previous value
        /// in place.
        /// </summary>
        private bool _enable = false;
        private IContainer components;
        private SQLiteConnection sqlConnection;
        private SQLiteCommand ADConnectUpdateSql;
        private SQLiteCommand ADConnectGetInfo;
        private SQLiteCommand ADConnectCheckInfo;
        #endregion

        #region SqlADSettingメソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SqlADSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SqlADSetting(IContainer container)
        {
            // Adding the component to the container lets the container dispose it along with the
            // others; a null container throws here, before InitializeComponent runs.
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Active Directory設定
        /// </summary>
        public ADConnectModel ADConnectSetting
        {
            get { return _adConnectSetting; }
            set { _adConnectSetting = value; }
        }

        /// <summary>
        /// Active Directory設定が使用可能かどうか
        /// </summary>
        public bool ADEnable
        {
            get { return _enable; }
            set { _enable = value; }
        }

        /// <summary>
        /// Active Directory設定取得
        /// </summary>
        public void GetADConnectExecTrans(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlADSetting.GetADConnectExecTrans()");

            // Checked up front so that a null connection fails with a named argument before any
            // query is attempted.
            if (dbConnect == null) throw new ArgumentNullException("dbConnect");

            SQLiteDataReader dr = null;

            try
            {
                dr = dbConnect.ExecQuery(ADConnectGetInfo);
                // A new model replaces any earlier one even when no rows come back, which leaves
                // its fields at default values.
                _adConnectSetting = new ADConnectModel();

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Convert.ToString turns a database null into an empty string, while the
                        // Int32 and Boolean conversions throw on one.
                        _adConnectSetting.ActiveDirectoryID = Convert.ToInt32(dr["ACTIVE_DIRECTORY_ID"]);
                        _adConnectSetting.DirectroryServiceFlag = Convert.ToBoolean(dr["DIRECTORY_SERVICE_FLAG"]);
                        _adConnectSetting.IPAddress = Convert.ToString(dr["LDAP_SERVER_ADDRESS"]);
                        _adConnectSetting.Port = Convert.ToString(dr["LDAP_SERVER_PORT"]);
                        _adConnectSetting.Schema = Convert.ToInt32(dr["LDAP_SCHEME"]);
                        _adConnectSetting.BaseDN = Convert.ToString(dr["LDAP_BASE_DN"]);
                        _adConnectSetting.LogonUser = Convert.ToString(dr["LDAP_BIND_DN"]);

                        string desString = null;
                        // The stored column value is passed through DBCommon.TDesToString and only
                        // its output is kept on the model; UpdateADConnectInfo applies
                        // StringToTDes on the way back.
                        DBCommon.TDesToString(Convert.ToString(dr["LDAP_PASSWORD"]), out desString);
                        _adConnectSetting.LogonPassword = desString;

                        // Only the first row is used; any further rows in the table are ignored.
                        break;
                    }
                }
            }
            finally
            {
                // Closing the reader in finally releases it even when one of the conversions above
                // throws.
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// Active Directory設定更新
        /// </summary>
        public void UpdateADConnectInfo(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlADSetting.UpdateADConnectInfo()");

            if (dbConnect == null) throw new ArgumentNullException("dbConnect");

            // Every value comes from _adConnectSetting, so the model must be set before this call;
            // ActiveDirectoryID fills @adID, the parameter bound to the original row version.
            ADConnectUpdateSql.Parameters["@adID"].Value = _adConnectSetting.ActiveDirectoryID;
            ADConnectUpdateSql.Parameters["@dsFlg"].Value = _adConnectSetting.DirectroryServiceFlag;
            ADConnectUpdateSql.Parameters["@ipAddress"].Value = _adConnectSetting.IPAddress;
            // Port is a string parameter of size 5, which holds any port number up to 65535.
            ADConnectUpdateSql.Parameters["@port"].Value = _adConnectSetting.Port;
            ADConnectUpdateSql.Parameters["@scheme"].Value = _adConnectSetting.Schema;
            ADConnectUpdateSql.Parameters["@baseDn"].Value = _adConnectSetting.BaseDN;
            ADConnectUpdateSql.Parameters["@user"].Value = _adConnectSetting.LogonUser;

            string desString = null;
            DBCommon.StringToTDes(_adConnectSetting.LogonPassword, out desString);
            ADConnectUpdateSql.Parameters["@password"].Value = desString;

            dbConnect.ExecCommand(ADConnectUpdateSql);
        }

        /// <summary>
        /// Active Directory設定からADが使用可能かどうかチェックする
        /// </summary>
        public void CheckADEnableExecTrans(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlADSetting.CheckADEnableExecTrans()");

            if (dbConnect == null) throw new ArgumentNullException("dbConnect");

            SQLiteDataReader dr = null;

            try
            {
                dr = dbConnect.ExecQuery(ADConnectCheckInfo);
                // An empty model is made only when none is loaded yet. Values read by
                // GetADConnectExecTrans are kept on this helper after a check.
                if (_adConnectSetting == null) _adConnectSetting = new ADConnectModel();

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Only the flag from the first row is taken.
                        _enable = Convert.ToBoolean(dr["DIRECTORY_SERVICE_FLAG"]);
                        break;
                    }
                }
            }
            finally
            {
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// リソース(SQLクエリ等)を解放します
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Follows the component pattern: the designer container is disposed first, then the
            // base component, then the connection and commands this class created.
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing); /* コンポーネント自身のリソースを解放 */


            if (disposing)
            {
                if (sqlConnection != null)
                {
                    this.sqlConnection.Dispose();
                }

                if (ADConnectGetInfo != null)
                {
                    this.ADConnectGetInfo.Dispose();
                }

                if (ADConnectUpdateSql != null)
                {
                    this.ADConnectUpdateSql.Dispose();
                }
            }
        }

        /// <summary>
        /// コンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SqlADSetting));
            this.sqlConnection = new SQLiteConnection();
            this.ADConnectUpdateSql = new SQLiteCommand();
            this.ADConnectGetInfo = new SQLiteCommand();
            this.ADConnectCheckInfo = new SQLiteCommand();

            this.sqlConnection.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Persist Security Info=True";

            this.ADConnectUpdateSql.CommandText = resources.GetString("ADConnectUpdateSql.CommandText");
            this.ADConnectUpdateSql.Connection = this.sqlConnection;
            this.ADConnectUpdateSql.Parameters.AddRange(new SQLiteParameter[] {
                new SQLiteParameter("@dsFlg", DbType.Boolean, 1, "DIRECTORY_SERVICE_FLAG"),
                new SQLiteParameter("@ipAddress", DbType.String, 255, "LDAP_SERVER_ADDRESS"),
                new SQLiteParameter("@port", DbType.String, 5, "LDAP_SERVER_PORT"),
                new SQLiteParameter("@scheme", DbType.Byte, 1, "LDAP_SCHEME"),
                new SQLiteParameter("@baseDn", DbType.String, 1024, "LDAP_BASE_DN"),
                new SQLiteParameter("@user", DbType.String, 1024, "LDAP_BIND_DN"),
                new SQLiteParameter("@password", DbType.String, 1024, "LDAP_PASSWORD"),
                new SQLiteParameter("@adID", DbType.Int32, 4, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ACTIVE_DIRECTORY_ID", DataRowVersion.Original, null)});

            this.ADConnectGetInfo.CommandText = "SELECT            ACTIVE_DIRECTORY_ID, DIRECTORY_SERVICE_FLAG, LDAP_SERVER_ADDRESS, LDAP_SERVER_PORT, LDAP_SCHEME, LDAP_BASE_DN, LDAP_BIND_DN, LDAP_PASSWORD\r\nFROM              T_MAD_CONNECT";
            this.ADConnectGetInfo.Connection = this.sqlConnection;

            this.ADConnectCheckInfo.CommandText = "SELECT            DIRECTORY_SERVICE_FLAG\r\nFROM              T_MAD_CONNECT";
            this.ADConnectCheckInfo.Connection = this.sqlConnection;
        }

        #endregion
    }
}
