/*
 * Loads and saves the administrator account in the user table through SQLite commands that
 * InitializeComponent builds once, with DataAdminUserSettingModel as the record shared between
 * calls. GetAdminUserExecTrans fills that model from the first admin row and keeps the stored
 * password text alongside its decrypted form. UpdateAdminUserInfoExecTrans checks that no
 * non-admin user has the model's user ID and that any chosen start-monitor sequence and group
 * exist. It then encrypts the password again and runs the update. Result reports the outcome of
 * the last call, and running the get first gives the update the stored IncPassword and
 * UpdatePassDateTime to compare against.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.DataModel;
using SettingDataModel = Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 管理者設定画面のＳＱＬクラス
    /// </summary>
    /// <dateTime>2005.11.2</dateTime>
    public class SqlAdminUserSetting : Component
    {
 
        #region ---設定値---
       
        /// <summary>
        /// 結果
        /// </summary>
        private int _result = 0;
        /// <summary>
        /// 結果
        /// </summary>
        public  int Result
        {
            // Holds -9999 while a call runs or after it threw, 2 when the update found the ID used
            // by a non-admin user, and 0 after a successful update; the get method never sets it
            // to 0.
            get { return _result; }
            set { _result = value; }
        }
        
        /// <summary>
        /// 管理者設定入力項目
        /// </summary>
        private SettingDataModel.AdminUserSettingModel _adminUserSettingModel;
        /// <summary>
        /// 管理者設定入力項目
        /// </summary>
        public SettingDataModel.AdminUserSettingModel DataAdminUserSettingModel
        {
            get 
            {
                // Lazily creates an empty model on first access, so the getter never returns null
                // and callers can assign fields without creating the model themselves.
                if (_adminUserSettingModel == null)
                {
                    _adminUserSettingModel = new SettingDataModel.AdminUserSettingModel();
                }
                return _adminUserSettingModel;
            }
            set
            {
                // The setter replaces the model outright, null included; the next getter access
                // then creates a fresh empty model.
                if (_adminUserSettingModel != null)
                {
                    _adminUserSettingModel = null;
                }
                _adminUserSettingModel = value;
            }
        }

        /// <summary>
        /// 管理者ユーザか。
        /// true=管理者
        /// </summary>
        private const bool ON_ADMIN_FLAG = true;
        
        #endregion ---設定値---

        /// <summary>
        /// The connection and the three commands are created once in InitializeComponent and reused
        /// by every call, and each call overwrites the parameter values before executing, so one
        /// instance cannot serve two calls at the same time.
        /// </summary>
        private SQLiteConnection sqlConnection1;
        private SQLiteCommand sqlGetAdminUserInfo;
        private SQLiteCommand sqlCheckUserId;
        private SQLiteCommand sqlUpdateAdminUser;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <dateTime>2005.11.1</dateTime>
		public SqlAdminUserSetting()
		{
			// Must run before any method, because the commands and their named parameters are
			// created there; indexing a parameter name not added there would throw.
			InitializeComponent();
		}

        #region メソッド
        /// <summary>
        /// 管理者ユーザ情報取得ロジック
        /// </summary>
        /// <param name="connection">接続中のディビーコネクション(nullの場合、処理は行わず、ExceptionArgumentを返す)</param>
        /// <remarks>他のSQLから使用可。接続中の場合のみ。</remarks>
        /// <history>
        /// <reviser></reviser><dateTime>2010/04/02</dateTime><content></content>
        /// </history>
        public void GetAdminUserExecTrans(SQLiteDBConnection connection)
        {
            APLog.Print("TRACE", APLog.NOTIFY, "SQLUser.GetAdminUserExecTrans()");

            // 戻り値初期化
            this.Result = -9999;

            // Receives the decrypted password from TDesToString.
            string tempStr = "";

            try
            {
                // 共通SQL取得
                SQLiteCommand cmd = this.sqlGetAdminUserInfo;
                //パラメータの設定
                cmd.Parameters["@adminFlag"].Value = ON_ADMIN_FLAG;

                /***** ここから復号化修正対応 *****/
                // 復号化
                // 処理共通化のため元のＳＱＬに戻し。

                // データ検索実行
                if (connection == null)
                {
                    // A null connection is rejected only after @adminFlag is set; the outer catch
                    // rethrows unchanged, so Result stays -9999.
                    throw new System.ArgumentNullException("dbConnect");
                }

                // Only the first row returned is read, so if several admin rows match, the rest
                // are ignored.
                SQLiteDataReader dr = connection.ExecQuery(cmd, 0, 1000);
                {
                    try
                    {
                        // 管理者ユーザの検索結果がない場合エラー終了
                        if (dr.Read() == true)
                        {
                            // Every column goes through Convert, so a database null in any of them
                            // throws and leaves the model partly filled by the lines before it.
                            this.DataAdminUserSettingModel.UserSeq = Convert.ToInt32(dr["USER_SEQ"]);				
                            this.DataAdminUserSettingModel.UserId = dr["USER_ID"].ToString();
                            // IncPassword keeps the stored, still encrypted text, which the update
                            // compares with the newly encrypted password to decide whether the
                            // password change date moves.
                            this.DataAdminUserSettingModel.IncPassword = dr["PASSWORD"].ToString();
                            // The decrypted text in tempStr becomes the editable Password.
                            DBCommon.TDesToString(dr["PASSWORD"].ToString(), out tempStr);
                            this.DataAdminUserSettingModel.Password = tempStr;
                
                            this.DataAdminUserSettingModel.AccessLevel = Convert.ToInt32(dr["ACCESS_LEVEL"]);
                            this.DataAdminUserSettingModel.OperateLevel = Convert.ToInt32(dr["OPERATE_LEVEL"]);
                            this.DataAdminUserSettingModel.CameraPartSeq = Convert.ToInt32(dr["CAMERA_PART_SEQ"]);
                            this.DataAdminUserSettingModel.UpdatePassDateTime = Convert.ToDateTime(dr["UPD_PASS_DATETIME"]);
                            this.DataAdminUserSettingModel.DeleteEnableFlag = Convert.ToBoolean(dr["DELETE_ENABLE_FLG"]);
                            this.DataAdminUserSettingModel.AdminFlag = Convert.ToInt32(dr["ADMIN_FLG"]);
                            this.DataAdminUserSettingModel.StartMonitorStatus = Convert.ToInt32(dr["START_MONITOR_STATUS"]);
                            this.DataAdminUserSettingModel.StartMonitorGroup = Convert.ToInt32(dr["START_GROUP_SEQ"]);
                            this.DataAdminUserSettingModel.StartMonitorSequence = Convert.ToInt32(dr["START_SEQUENCE_SEQ"]);
                            this.DataAdminUserSettingModel.InsDateTime = Convert.ToDateTime(dr["INS_DATETIME"]);
                            this.DataAdminUserSettingModel.UpdateDateTime = Convert.ToDateTime(dr["UPD_DATETIME"]);
                            this.DataAdminUserSettingModel.IndividualGroupSetting = Convert.ToInt32(dr["INDIVIDUAL_GROUP_SETTING"]);
                        }
                        else
                        {
                            //管理者データがユーザマスタに存在しないのはおかしい！
                            throw new IllegalDBDataException("管理者データがユーザマスタに存在しない");				
                        }
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        // The reader is closed on every path, including when no row was found and
                        // the exception is thrown.
                        if (!dr.IsClosed) dr.Close();
                    }
                }
                /***** ここまで復号化修正対応 *****/
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 管理者ユーザ情報更新ロジック
        /// </summary>
        /// <param name="dbConnect">接続中のディビーコネクション(nullの場合、処理は行わず、ExceptionArgumentを返す)</param>
        /// <remarks>他のSQLから使用可。接続中の場合のみ。</remarks>
        /// <history>
        /// <reviser></reviser><dateTime>2010/04/02</dateTime><content></content>
        /// </history>
        public void UpdateAdminUserInfoExecTrans(SQLiteDBConnection dbConnect)
        {

            APLog.Print("TRACE", APLog.NOTIFY, "SQLUser.UpdateAdminUserInfoExecTrans()");

            // 戻り値初期化
            this.Result = -9999;

            try
            {
                // ＩＤ重複チェック
                if (this.CheckUserIdRep(dbConnect) == false)
                {
                    // ＩＤ重複
                    this.Result = 2;
                    // Returns with Result 2 before any existence check or write, so nothing is
                    // updated for a duplicate ID.
                    return;
                }

                // スタートモニタシーケンスが存在するかチェック
                if (this.DataAdminUserSettingModel.StartMonitorSequence != 0)
                {
                    // A sequence value of 0 means none chosen and skips this check; otherwise a
                    // ConfirmSequenceInfo result of 0 counts as not found and aborts before the
                    // update, leaving Result at -9999.
                    SqlSequenceSetting sqlSequenceSetting = new SqlSequenceSetting();
                    int findFlg = sqlSequenceSetting.ConfirmSequenceInfo(this.DataAdminUserSettingModel.StartMonitorSequence, dbConnect);
                    if (findFlg == 0)
                    {
                        throw new System.ArgumentException("スタートモニタシーケンスSEQがシーケンスグループに存在しません");
                    }
                }

                // スタートモニタグループが存在するかチェック
                if (this.DataAdminUserSettingModel.StartMonitorGroup != 0)
                {
                    // Same rule as the sequence check: 0 skips it, and a ConfirmGroupInfo result
                    // of 0 aborts before anything is written.
                    SqlGroupSetting sqlGroupSetting = new SqlGroupSetting();
                    int findFlg = sqlGroupSetting.ConfirmGroupInfo(this.DataAdminUserSettingModel.StartMonitorGroup, dbConnect);
                    if (findFlg == 0)
                    {
                        throw new System.ArgumentException("スタートモニタグループSEQがカメラグループに存在しません");
                    }
                }

                string tmpPassword;
                // The encrypted form produced here is both the value stored and the value compared
                // with IncPassword below.
                DBCommon.StringToTDes(this.DataAdminUserSettingModel.Password , out tmpPassword);

                // 共通SQL取得
                SQLiteCommand cmd = this.sqlUpdateAdminUser;
                // パラメータの設定
                cmd.Parameters["@userSeq"].Value = this.DataAdminUserSettingModel.UserSeq;
                cmd.Parameters["@userId"].Value = this.DataAdminUserSettingModel.UserId;
                // Below, the encrypted text is compared with IncPassword: equal keeps the loaded
                // UpdatePassDateTime, any difference stamps DateTime.Now, and a null IncPassword
                // (model never loaded) always counts as different, because String.CompareTo(null)
                // returns 1.
                cmd.Parameters["@password"].Value = tmpPassword;
                cmd.Parameters["@startMonitorStatus"].Value = this.DataAdminUserSettingModel.StartMonitorStatus;
                cmd.Parameters["@startGroupSeq"].Value = this.DataAdminUserSettingModel.StartMonitorGroup;
                cmd.Parameters["@startSequenceSeq"].Value = this.DataAdminUserSettingModel.StartMonitorSequence;
                // The admin flag is always the constant true here and is never taken from the
                // model's AdminFlag.
                cmd.Parameters["@adminFlag"].Value = ON_ADMIN_FLAG;

                cmd.Parameters["@individualGroupSetting"].Value = this.DataAdminUserSettingModel.IndividualGroupSetting;

                // パスワード変更ありか（パスワードが変更されていれば、パスワード変更日はその日。）
                if (tmpPassword.CompareTo(this.DataAdminUserSettingModel.IncPassword) != 0)
                {
                    // ありの場合
                    cmd.Parameters["@updPassDatetime"].Value = DateTime.Now;
                }
                else
                {
                    // なしの場合
                    cmd.Parameters["@updPassDatetime"].Value = this.DataAdminUserSettingModel.UpdatePassDateTime;
                }

                //実行
                if (dbConnect == null)
                {
                    // CheckUserIdRep has already thrown for a null connection, so this point is
                    // reached only with a connection.
                    throw new System.ArgumentNullException("dbConnect");
                }
                // Result becomes 0 only after ExecCommand returns; an exception from it leaves
                // -9999.
                dbConnect.ExecCommand(cmd, 0, 1000);

                // 戻り値 [正常]
                this.Result = 0;
            }
            catch
            {
                throw;
            }

        }
        
        /// <summary>
        /// 管理者ユーザＩＤ存在チェック（管理者ユーザ設定画面専用）
        /// </summary>
        /// <history>
        /// <reviser></reviser><dateTime>2010/04/02</dateTime><content></content>
        /// </history>
        private Boolean CheckUserIdRep(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.NOTIFY, "SQLUser.CheckUserIdRep()");

            // Starts as false, so an empty result set also counts as a duplicate.
            Boolean result = false;

            try
            {
                // 共通SQL取得
                SQLiteCommand cmd = this.sqlCheckUserId;
                // The query counts users with this ID whose admin flag differs from true, so the
                // admin's own row never counts as a duplicate of itself.
                cmd.Parameters["@userId"].Value = this.DataAdminUserSettingModel.UserId;
                cmd.Parameters["@adminFlag"].Value = ON_ADMIN_FLAG;

                // データ検索実行
                if (dbConnect == null)
                {
                    throw new System.ArgumentNullException("dbConnect");
                }
                SQLiteDataReader dr = dbConnect.ExecQuery(cmd, 0, 1000);
                {
                    try
                    {
                        //他ユーザに同じＩＤがあればＮＧ
                        if ((dr.Read() == true) && (Convert.ToInt32(dr["RESULT"]) == 0))
                        {
                            //重複なしなので、ＯＫ=true
                            result = true;
                        }
                        else
                        {
                            result = false;
                        }
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        // Closing here on every path frees the connection before the update runs
                        // its own command.
                        if (!dr.IsClosed) dr.Close();
                    }
                }
            }
            catch
            {
                throw;
            }

            return result;
        }

        #endregion

        #region コンポーネント デザイナで生成されたコード
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlAdminUserSetting));
            this.sqlConnection1 = new SQLiteConnection();
            this.sqlGetAdminUserInfo = new SQLiteCommand();
            this.sqlCheckUserId = new SQLiteCommand();
            this.sqlUpdateAdminUser = new SQLiteCommand();
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB";
            // 
            // sqlGetAdminUserInfo
            // 
            this.sqlGetAdminUserInfo.CommandText = resources.GetString("sqlGetAdminUserInfo.CommandText");
            this.sqlGetAdminUserInfo.Connection = this.sqlConnection1;
            this.sqlGetAdminUserInfo.Parameters.AddRange(new SQLiteParameter[] {
                new SQLiteParameter("@adminFlag", DbType.Byte, 1, "ADMIN_FLG")});
            // 
            // sqlCheckUserId
            // 
            this.sqlCheckUserId.CommandText = "SELECT          COUNT(USER_SEQ) AS RESULT\r\nFROM            T_MUSER2\r\nWHERE           (USER_ID = @userId) AND (ADMIN_FLG <> @adminFlag)";
            this.sqlCheckUserId.Connection = this.sqlConnection1;
            this.sqlCheckUserId.Parameters.AddRange(new SQLiteParameter[] {
                new SQLiteParameter("@userId", DbType.String, 128, "USER_ID"),
                new SQLiteParameter("@adminFlag", DbType.Byte, 1, "ADMIN_FLG")});
            // 
            // sqlUpdateAdminUser
            // 
            this.sqlUpdateAdminUser.CommandText = resources.GetString("sqlUpdateAdminUser.CommandText");
            this.sqlUpdateAdminUser.Connection = this.sqlConnection1;
            this.sqlUpdateAdminUser.Parameters.AddRange(new SQLiteParameter[] {
                new SQLiteParameter("@userSeq", DbType.Int32, 4, "USER_SEQ"),
                new SQLiteParameter("@userId", DbType.String, 128, "USER_ID"),
                new SQLiteParameter("@password", DbType.String, 150, "PASSWORD"),
                new SQLiteParameter("@startMonitorStatus", DbType.Byte, 1, "START_MONITOR_STATUS"),
                new SQLiteParameter("@startGroupSeq", DbType.Int32, 4, "START_GROUP_SEQ"),
                new SQLiteParameter("@startSequenceSeq", DbType.Int32, 4, "START_SEQUENCE_SEQ"),
                new SQLiteParameter("@updPassDatetime", DbType.DateTime, 8, "UPD_PASS_DATETIME"),
                new SQLiteParameter("@adminFlag", DbType.Byte, 1, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ADMIN_FLG", DataRowVersion.Original, null),
                new SQLiteParameter("@individualGroupSetting", DbType.Int32, 4, "INDIVIDUAL_GROUP_SETTING")});

        }
        #endregion
    }
}
