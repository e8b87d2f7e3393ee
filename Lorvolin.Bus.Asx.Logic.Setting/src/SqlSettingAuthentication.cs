/*
 * Checks a user ID and password against the database and records whether that user holds the
 * "referSetting" command. A caller sets UserId and Password, then calls
 * SettingAuthenticationExecTrans with a SQLiteDBConnection. That method binds the two values and
 * the fixed command name into the command built by InitializeComponent, runs it, and copies
 * RESULT, ADMIN_FLG and USER_SEQ from the first row into Result, AdminFlag and UserSeq. These
 * properties keep the outcome of the last run until the next call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Text;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.AsDB;
using System.Data.Common;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 設定認証関連のSQLクラス
    /// </summary>
    public class SqlSettingAuthentication : Component
    {
        private const string REFER_SETTING_STRING = "referSetting";
        private string _userId;
        private string _password;
        private int _userSeq;
        private int _adminFlag;
        /// <summary>
        /// Holds RESULT from the query, or 1 when no row matches; together with AdminFlag it
        /// decides whether the method throws.
        /// </summary>
        private int _result;
        private SQLiteConnection sqlConnection;
        private SQLiteCommand sqlAuthentication;

        /// <summary>
        /// constructor
        /// </summary>
        public SqlSettingAuthentication()
        {
            InitializeComponent();
        }

        /// <summary>
        /// UserId
        /// </summary>
        public string UserId
        {
            get
            {
                return _userId;
            }
            set
            {
                _userId = value;
            }
        }

        /// <summary>
        /// Password
        /// </summary>
        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                _password = value;
            }
        }

        /// <summary>
        /// ユーザーSEQアクセサ
        /// </summary>
        public int UserSeq
        {
            get
            {
                return _userSeq;
            }
            set
            {
                _userSeq = value;
            }
        }

        /// <summary>
        /// 管理者フラグアクセサ
        /// </summary>
        public int AdminFlag
        {
            get
            {
                return _adminFlag;
            }
            set
            {
                _adminFlag = value;
            }
        }

        /// <summary>
        /// 結果アクセサ
        /// </summary>
        public int Result
        {
            get
            {
                return _result;
            }
            set
            {
                _result = value;
            }
        }

        /// <summary>
        /// データの取得
        /// （１）実行SQLの取得
        /// （２）引数の設定
        /// （３）ＳＱＬ発行
        /// </summary>
        public void SettingAuthenticationExecTrans(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.ERROR, "SqlSettingAuthentication.SettingAuthenticationExecTrans()");

            try
            {
                string tdes;
                // Password is passed through DBCommon.StringToTDes, and its output, not the raw
                // Password, is what gets bound.
                DBCommon.StringToTDes(Password, out tdes);
                // The command built once in InitializeComponent is reused, so each call overwrites
                // the parameter values left by the previous call.
                SQLiteCommand wkSQLCommand = this.sqlAuthentication;
                wkSQLCommand.Parameters["@referSettingCommand"].Value = REFER_SETTING_STRING;
                wkSQLCommand.Parameters["@userId"].Value = this.UserId;
                wkSQLCommand.Parameters["@passWord"].Value = tdes;

                // This check runs after binding, so a null connection still leaves the new values
                // on the shared command.
                if (dbConnect == null)
                {
                    throw new ArgumentNullException("dbConnect");
                }

                // Only the first row is read, even though ExecQuery is given the limits 0 and
                // 1000.
                SQLiteDataReader wkReader = dbConnect.ExecQuery(wkSQLCommand, 0, 1000);
                try
                {
                    if (wkReader.Read())
                    {
                        //検索結果が存在した場合、戻り値を設定データモデルメンバに設定する
                        this.Result = Convert.ToInt32(wkReader["RESULT"]);
                        this.AdminFlag = Convert.ToInt32(wkReader["ADMIN_FLG"]);
                        this.UserSeq = Convert.ToInt32(wkReader["USER_SEQ"]);
                    }
                    else
                    {
                        // No matching row counts as Result 1, with AdminFlag and UserSeq set to 0,
                        // so the admin check below does not throw and the caller sees a non-zero
                        // Result.
                        this.Result = 1;
                        this.AdminFlag = 0;
                        this.UserSeq = 0;
                    }

                    // Throws only for an administrator whose result is non-zero. For example,
                    // AdminFlag 1 with Result 1 throws, while AdminFlag 0 with Result 1 returns
                    // normally.
                    if(this.AdminFlag > 0 && this.Result != 0)
                    {
                        throw new IllegalDBDataException("使用可能コマンドマスタに管理者の「referSetting」権限がない");
                    }
                }
                finally
                {
                    // Runs even when the admin check throws, so the reader is never left open.
                    if (!wkReader.IsClosed)
                    {
                        wkReader.Close();
                    }
                }
            }
            catch
            {
                // Rethrows unchanged, keeping the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Builds the stored command, whose text comes from the component's resources, with
        /// parameter sizes 128, 150 and 50. The command is run by passing it to ExecQuery on the
        /// caller's SQLiteDBConnection.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SqlSettingAuthentication));
            this.sqlConnection = new SQLiteConnection();
            this.sqlAuthentication = new SQLiteCommand();
            this.sqlConnection.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB";
            this.sqlAuthentication.CommandText = resources.GetString("sqlAuthentication.CommandText");
            this.sqlAuthentication.Connection = this.sqlConnection;
            this.sqlAuthentication.Parameters.AddRange(new SQLiteParameter[] {
                new SQLiteParameter("@userId", DbType.String, 128, "USER_ID"),
                new SQLiteParameter("@password", DbType.String, 150, "PASSWORD"),
                new SQLiteParameter("@referSettingCommand", DbType.String, 50)});
        }
    }
}
