/*
 * Reads and updates user rows in a SQLite database for login handling: it checks an id and
 * password, changes a password, decides whether a password has expired, loads the auto-login user,
 * and lists or looks up users. Callers set inputs on the instance (DataUserDataModel or UserSeq),
 * call one method with a SQLiteDBConnection, then read the outcome from Result, DataUserDataModel,
 * User or UserList. Most methods first set Result to -9999 and then overwrite it with a known
 * code, and every caught exception is rethrown unchanged. The SQLiteCommand fields are built once
 * in InitializeComponent and reused, with only their parameter values replaced on each call.
 * Password text goes through DBCommon.StringToTDes before it is bound to a query or compared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Text;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// ユーザ認証クラス
    /// </summary>
    public class SqlUser : Component
    {
        /// <summary>
        /// Input and output model shared by most methods. The DataUserDataModel getter creates it
        /// on first read, and several methods overwrite its fields with the row they read, so
        /// caller-supplied values such as UserId, Password or UserSeq can change after a call.
        /// </summary>
        private UserDataModel _dataParamUserDataModel;  // [IN]ユーザ情報
        /// <summary>
        /// Filled by GetAllUserInfo, which assigns a new list on each call instead of clearing this
        /// one.
        /// </summary>
        private List<UserDataModel> _userList = new List<UserDataModel>(); // DB出力
        /// <summary>
        /// Filled by the public GetUserInfo overload; it stays an empty model when no row matches.
        /// </summary>
        private UserDataModel _user = new UserDataModel(); // DB出力
        private int _userSeq; // [IN]ユーザシーケンス番号
        /// <summary>
        /// Outcome code. Its meaning depends on the method that set it: for example 0 for success,
        /// 1 for no matching user, 2 for auto-login off, 4 for a password mismatch or expiry, and
        /// -2 for no affected rows.
        /// </summary>
        private int _result;             // [OUT]処理結果

        /// <summary>
        /// Command instances created and given text and named parameters in InitializeComponent.
        /// Calls on one SqlUser overwrite the same parameter values, so two overlapping calls on
        /// one instance would change each other's bindings.
        /// </summary>
        private SQLiteCommand sqlAuthentication;
        /// <summary>
        /// Given a connection string and attached to most commands in InitializeComponent. The
        /// methods here run every command through the SQLiteDBConnection they are passed.
        /// </summary>
        private SQLiteConnection sqlConnection1;
        private SQLiteCommand sqlUpdatePass;
        private SQLiteCommand sqlGetUser;
        private SQLiteCommand sqlGetAutoLogOnUser;
        /// <summary>
        /// Attached only to sqlGetAutoLogOnUser.
        /// </summary>
        private SQLiteConnection sqlConnection2;
        private SQLiteCommand sqlGetAllUser;
        private SQLiteCommand sqlGetUserInfo;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SqlUser()
        {
            // Must run before any method, because every method indexes the command Parameters
            // collections by name and those entries are added here.
            InitializeComponent();
        }

        /// <summary>
        /// ユーザ情報
        /// </summary>
        public UserDataModel DataUserDataModel
        {
            // Never returns null. Reading any member through this property makes the backing field
            // non-null, so later direct writes to _dataParamUserDataModel in the same method do
            // not fail.
            get
            {
                if (this._dataParamUserDataModel == null)
                {
                    this._dataParamUserDataModel = new UserDataModel();
                }

                return _dataParamUserDataModel;
            }
            set
            {
                // Assigning null is accepted; the next get then creates a fresh empty model.
                this._dataParamUserDataModel = value;
            }
        }

        /// <summary>
        /// 処理結果 プロパティ
        /// </summary>
        public int Result
        {
            // Most methods set -9999 on entry. The value only means "unknown" if the method threw
            // before assigning a known code.
            get { return this._result; }
            set { this._result = value; }
        }

        /// <summary>
        /// Returns the current list reference. GetAllUserInfo replaces the list, so a reference
        /// taken before that call keeps the old contents.
        /// </summary>
        public List<UserDataModel> UserList
        {
            get { return _userList; }
        }

        public int UserSeq
        {
            // Must be set before calling the public GetUserInfo overload.
            get { return _userSeq; }
            set { _userSeq = value; }
        }

        public UserDataModel User
        {
            // Replaced by a new model each time the public GetUserInfo overload runs.
            get { return _user; }
            set { _user = value; }
        }

        /// <summary>
        /// ユーザ認証
        /// </summary>
        public void UserAuthenticationExecTrans(SQLiteDBConnection dbConnect)
        {
            // Looks up a user by id and converted password. On a match it copies permission and
            // monitor settings into DataUserDataModel and sets Result to 0; with no match it sets
            // Result to 1.
            APLog.Print("AsDB", APLog.LogLevel.DEBUG, "SqlUser.UserAuthenticationExecTrans()");

            // 結果コードを異常値にする
            this.Result = -9999;

            try
            {
                // パスワード暗号化
                string encryptPassWord;
                // This read goes through the lazy getter, so _dataParamUserDataModel is non-null
                // by the time the result row is copied into the field directly.
                DBCommon.StringToTDes(this.DataUserDataModel.Password, out encryptPassWord);

                // Shared command. The values bound below stay on it until the next call replaces
                // them.
                SQLiteCommand command = this.sqlAuthentication;

                // パラメータ設定
                command.Parameters["@userId"].Value = this.DataUserDataModel.UserId;
                // Only the converted password is bound, so a row matches only if its PASSWORD
                // column holds the same converted form. The plain Password on the model is left as
                // the caller set it.
                command.Parameters["@password"].Value = encryptPassWord;

                // 読み込みクエリー実行し、リーダーを取得
                if (dbConnect == null)
                {
                    // Thrown after the parameters are already bound. Result remains -9999 as the
                    // exception propagates.
                    throw new ArgumentNullException("dbConnect");
                }

                // The reader is closed in the finally block below on both the normal and the
                // exception path.
                SQLiteDataReader reader = dbConnect.ExecQuery(command);

                try
                {
                    // アサインメント
                    if (reader.Read())
                    {
                        // Only the first row is read, and any further rows are ignored.
                        // Convert.ToInt32 throws on DBNull or non-numeric values, and that error
                        // propagates after the reader is closed. UserId, Password and
                        // UpdatePassDateTime are not touched here.
                        _dataParamUserDataModel.OperateLevel = Convert.ToInt32(reader["OPERATE_LEVEL"]);
                        _dataParamUserDataModel.AccessLevel = Convert.ToInt32(reader["ACCESS_LEVEL"]);
                        _dataParamUserDataModel.CameraPartSeq = Convert.ToInt32(reader["CAMERA_PART_SEQ"]);
                        _dataParamUserDataModel.AdminFlag = Convert.ToInt32(reader["ADMIN_FLG"]);
                        _dataParamUserDataModel.UserSeq = Convert.ToInt32(reader["USER_SEQ"]);
                        _dataParamUserDataModel.StartMonitorStatus = Convert.ToInt32(reader["START_MONITOR_STATUS"]);
                        _dataParamUserDataModel.StartMonitorGroup = Convert.ToInt32(reader["START_GROUP_SEQ"]);
                        _dataParamUserDataModel.StartMonitorSequence = Convert.ToInt32(reader["START_SEQUENCE_SEQ"]);
                        _dataParamUserDataModel.UserClassification = Convert.ToInt32(reader["USER_CLASSIFICATION"]);
                        _dataParamUserDataModel.MaxMonitorInfo.OpeMonitorMax = Convert.ToInt32(reader["OPE_MONITOR_MAX"]);
                        _dataParamUserDataModel.MaxMonitorInfo.LiveMonitorMax = Convert.ToInt32(reader["LIVE_MONITOR_MAX"]);
                        _dataParamUserDataModel.MaxMonitorInfo.Live1MonitorMax = Convert.ToInt32(reader["LIVE_MONITOR1_MAX"]);
                        _dataParamUserDataModel.MaxMonitorInfo.Live2MonitorMax = Convert.ToInt32(reader["LIVE_MONITOR2_MAX"]);
                        _dataParamUserDataModel.MaxMonitorInfo.Live3MonitorMax = Convert.ToInt32(reader["LIVE_MONITOR3_MAX"]);
                        _dataParamUserDataModel.IndividualGroupSetting = Convert.ToInt32(reader["INDIVIDUAL_GROUP_SETTING"]);

                        // Set only after every column has converted, so a conversion error leaves
                        // Result at -9999.
                        this.Result = 0;
                    }
                    else
                    {
                        // 該当ユーザーなし
                        this.Result = 1;
                    }

                    // 正常終了
                }
                catch
                {
                    // A bare throw keeps the original stack trace, and the finally block still
                    // runs.
                    throw;
                }
                finally
                {
                    // リーダークローズ
                    if (!reader.IsClosed)
                    {
                        // The IsClosed guard avoids closing a reader that is already closed.
                        reader.Close();
                    }
                }
            }
            catch
            {
                // Rethrows unchanged; Result keeps whatever value was last assigned.
                throw;
            }
        }

        /// <summary>
        /// パスワード更新
        /// </summary>
        public void UpdatePasswordExecTrans(SQLiteDBConnection dbConnect)
        {
            // Changes a password. Result is 0 when updated, 4 when the old password does not
            // match, and -2 when the update reports zero rows. An unknown user id throws
            // ArgumentException instead of setting a code.
            APLog.Print("AsDB", APLog.LogLevel.DEBUG, "SqlUser.UpdatePasswordExecTrans()");

            // 結果コードを異常値にする
            this.Result = -9999;
            try
            {
                // パスワード暗号化
                string encryptedOldPassword;
                // Both passwords are converted up front. The private GetUserInfo below writes many
                // fields but not OldPassword or NewPassword, so these inputs survive it.
                DBCommon.StringToTDes(this.DataUserDataModel.OldPassword, out encryptedOldPassword);
                string encryptedNewPassword;
                DBCommon.StringToTDes(this.DataUserDataModel.NewPassword, out encryptedNewPassword);

                // ユーザID存在チェック
                if (this.GetUserInfo(dbConnect, this.DataUserDataModel.UserId) != 0)
                {
                    // The GetUserInfo call just above replaces DataUserDataModel.Password with the
                    // stored converted password and UserSeq with the row's sequence. The
                    // comparison and the @userSeq binding below depend on those loaded values, not
                    // on what the caller set.
                    throw new ArgumentException("該当するユーザIDがDBに存在しない");
                }

                // 入力した旧パスワードとDBのパスワードが一致するかチェック
                if (encryptedOldPassword.CompareTo(this.DataUserDataModel.Password) != 0)
                {
                    // Example: the typed old password converts to X while the stored PASSWORD is
                    // Y. Because X differs from Y, CompareTo is nonzero and the method returns
                    // with Result 4 before any update runs.
                    this.Result = 4;
                    return;
                }

                // command設定
                SQLiteCommand command = this.sqlUpdatePass;
                // This is the USER_SEQ loaded by GetUserInfo for the given id.
                command.Parameters["@userSeq"].Value = this.DataUserDataModel.UserSeq;
                command.Parameters["@userId"].Value = this.DataUserDataModel.UserId;
                command.Parameters["@newPassword"].Value = encryptedNewPassword;
                // Records the local time of the change. The expiry checks later read this value
                // back as UPD_PASS_DATETIME.
                command.Parameters["@updPassDatetime"].Value = System.DateTime.Now;

                // コマンド実行
                if (dbConnect == null)
                {
                    // ExecCommand's return value is treated as an affected-row count: 0 gives
                    // Result -2, and any other value gives Result 0.
                    throw new ArgumentNullException("dbConnect");
                }

                // 影響を受けた行数
                if (dbConnect.ExecCommand(command) == 0)
                {
                    // 陰響を受けた行数が0行　→異常
                    this.Result = -2;
                }
                else
                {
                    // 陰響を受けた行数が↑以外→正常
                    this.Result = 0;
                }
            }
            catch
            {
                // Rethrows unchanged. If GetUserInfo threw, Result stays -9999.
                throw;
            }
        }

        /// <summary>
        /// ユーザ情報取得
        /// DataUserDataModel(Password・UpdatePassDateTime・DeleteEnableFlag)を更新
        /// </summary>
        /// <param name="dbConnect">DBコネクション</param>
        /// <param name="userId">ユーザID</param>
        /// <returns>0…正常終了 1…該当するユーザIDがDBに存在しない</returns>
        private int GetUserInfo(SQLiteDBConnection dbConnect, string userId)
        {
            // Shares its name with the public GetUserInfo overload but takes the id explicitly and
            // writes into DataUserDataModel. It also sets Password, UpdatePassDateTime,
            // DeleteEnableFlag and UpdateDateTime, which the authentication read does not. It
            // returns 0 when found and 1 when not found; otherwise it throws, so callers never
            // receive -9999.
            APLog.Print("AsDB", APLog.LogLevel.DEBUG, "SqlUser.GetUserInfo()");

            int returnCode = -9999;

            try
            {
                // コマンド実行
                SQLiteCommand command = sqlGetUser;
                // The userId argument is often DataUserDataModel.UserId itself. It is bound here,
                // before the model's fields are overwritten with the row.
                command.Parameters["@userId"].Value = userId;

                // 読み込みクエリー実行し、リーダーを取得
                if (dbConnect == null)
                {
                    throw new ArgumentNullException("dbConnect");
                }

                SQLiteDataReader reader = dbConnect.ExecQuery(command);

                try
                {
                    // アサインメント
                    if (reader.Read())
                    {
                        // Only the first matching row is copied. UserId is overwritten with the
                        // stored value as well.
                        this.DataUserDataModel.UserSeq = Convert.ToInt32(reader["USER_SEQ"]);
                        this.DataUserDataModel.UserId = reader["USER_ID"].ToString();
                        this.DataUserDataModel.Password = reader["PASSWORD"].ToString();
                        this.DataUserDataModel.AccessLevel = Convert.ToInt32(reader["ACCESS_LEVEL"]);
                        this.DataUserDataModel.OperateLevel = Convert.ToInt32(reader["OPERATE_LEVEL"]);
                        this.DataUserDataModel.CameraPartSeq = Convert.ToInt32(reader["CAMERA_PART_SEQ"]);
                        // Convert.ToDateTime and Convert.ToBoolean throw on DBNull, so a row with
                        // an empty date or flag column makes the whole lookup throw.
                        this.DataUserDataModel.UpdatePassDateTime = Convert.ToDateTime(reader["UPD_PASS_DATETIME"]);
                        // ユーザー削除機能
                        this.DataUserDataModel.DeleteEnableFlag = Convert.ToBoolean(reader["DELETE_ENABLE_FLG"]);
                        this.DataUserDataModel.AdminFlag = Convert.ToInt32(reader["ADMIN_FLG"]);
                        this.DataUserDataModel.StartMonitorStatus = Convert.ToInt32(reader["START_MONITOR_STATUS"]);
                        this.DataUserDataModel.StartMonitorGroup = Convert.ToInt32(reader["START_GROUP_SEQ"]);
                        this.DataUserDataModel.StartMonitorSequence = Convert.ToInt32(reader["START_SEQUENCE_SEQ"]);
                        this.DataUserDataModel.UpdateDateTime = Convert.ToDateTime(reader["UPD_DATETIME"]);
                        this.DataUserDataModel.UserClassification = Convert.ToInt32(reader["USER_CLASSIFICATION"]);
                        this.DataUserDataModel.MaxMonitorInfo.OpeMonitorMax = Convert.ToInt32(reader["OPE_MONITOR_MAX"]);
                        this.DataUserDataModel.MaxMonitorInfo.LiveMonitorMax = Convert.ToInt32(reader["LIVE_MONITOR_MAX"]);
                        this.DataUserDataModel.MaxMonitorInfo.Live1MonitorMax = Convert.ToInt32(reader["LIVE_MONITOR1_MAX"]);
                        this.DataUserDataModel.MaxMonitorInfo.Live2MonitorMax = Convert.ToInt32(reader["LIVE_MONITOR2_MAX"]);
                        this.DataUserDataModel.MaxMonitorInfo.Live3MonitorMax = Convert.ToInt32(reader["LIVE_MONITOR3_MAX"]);
                        this.DataUserDataModel.IndividualGroupSetting = Convert.ToInt32(reader["INDIVIDUAL_GROUP_SETTING"]);
                        // Set only after every column has converted successfully.
                        returnCode = 0;
                    }
                    else
                    {
                        // 該当ユーザーなし
                        returnCode = 1;
                    }

                    // 正常終了
                }
                catch
                {
                    throw;
                }
                finally
                {
                    // リーダークローズ
                    if (!reader.IsClosed)
                    {
                        reader.Close();
                    }
                }
            }
            catch
            {
                throw;
            }

            // Reached only with 0 or 1, because both branches assign returnCode and any error is
            // rethrown.
            return returnCode;
        }

        /// <summary>
        /// パスワードが有効期限切れかどうか
        /// </summary>
        public void CheckEnablePassExecTrans(SQLiteDBConnection dbConnect)
        {
            // Decides password expiry. Result 0 means not expired or checking disabled, and 4
            // means expired. An unknown user id throws ArgumentException.
            APLog.Print("AsDB", APLog.LogLevel.DEBUG, "SqlUser.CheckEnablePassExecTrans()");

            // 結果コードを異常値にする
            this.Result = -9999;

            try
            {
                // システム設定からパスワード有効期限読み込み
                SqlSystemSetting sql = new SqlSystemSetting();
                // Settings are read on every call through a new SqlSystemSetting, and only row 0
                // of its table is used.
                sql.GetSystemSettingExecTrans(dbConnect);

                // These defaults apply when the settings table is empty: a limit of 0 days with
                // checking enabled.
                double limitDays = 0;   // 有効期限
                bool limitDaysFlag = true; // 有効期限のチェックフラグ

                // DB読み込みデータなし→既定値で処理する(FormSystemSettingの"無期限"のチェックボックスのフラグを立てる)
                if (sql.SystemSettingInfoTable.Rows.Count != 0)
                {
                    // DB値取得
                    limitDays = Convert.ToDouble(sql.SystemSettingInfoTable.Rows[0]["LIMIT_DAYS"]);
                    // When LIMIT_DAYS_FLG is false, the method returns before any date comparison.
                    limitDaysFlag = Convert.ToBoolean(sql.SystemSettingInfoTable.Rows[0]["LIMIT_DAYS_FLG"]);

                    // The stored LIMIT_DAYS is accepted only if it equals one of three allowed
                    // values held in this array.
                    int[] limitDaysArray = new int[3];

                    // 3つのXMLから有効期限値(日)の確認
                    int limitDaysXMLCheck = 0;
                    // Each slot takes its value from ConstantManager when CheckXMLIntDataExist
                    // confirms the key holds an integer, and otherwise falls back to the literal
                    // in the else branch.
                    if (CheckXMLIntDataExist("UserPassLimitDays0") == true)
                    {
                        limitDaysXMLCheck = ConstantManager.Instance.GetAsInt("UserPassLimitDays0");
                    }
                    else
                    {
                        limitDaysXMLCheck = 31; // 仮
                    }

                    // The same variable is reused for each key and copied into its slot before the
                    // next key is read.
                    limitDaysArray[0] = limitDaysXMLCheck;

                    if (CheckXMLIntDataExist("UserPassLimitDays1") == true)
                    {
                        limitDaysXMLCheck = ConstantManager.Instance.GetAsInt("UserPassLimitDays1");
                    }
                    else
                    {
                        limitDaysXMLCheck = 92; // 仮
                    }

                    limitDaysArray[1] = limitDaysXMLCheck;

                    if (CheckXMLIntDataExist("UserPassLimitDays2") == true)
                    {
                        limitDaysXMLCheck = ConstantManager.Instance.GetAsInt("UserPassLimitDays2");
                    }
                    else
                    {
                        limitDaysXMLCheck = 184; // 仮
                    }

                    limitDaysArray[2] = limitDaysXMLCheck;

                    bool limitDaysCheck = false;

                    // Example: with allowed values {a, b, c}, a stored LIMIT_DAYS of b is kept,
                    // while a stored value outside the set is replaced by slot 1's value. The
                    // (int) cast drops any fraction first, so a stored 30.7 is compared as 30.
                    for (int i = 0; i < 3; i++)
                    {
                        if (limitDaysArray[i] == (int)limitDays)
                        {
                            limitDaysCheck = true;
                            break;
                        }
                    }

                    if (limitDaysCheck == false)
                    {
                        // Slot 1 is the fallback for any stored value that is not allowed.
                        limitDays = limitDaysArray[1];
                    }
                }

                // 有効期限のチェックを行わない場合
                if (limitDaysFlag == false)
                {
                    // This returns before the user lookup, so a disabled check succeeds even for
                    // an id that has no row.
                    this.Result = 0;
                    return;
                }

                // 存在チェック -1件以下→異常（呼び出し元の存在チェックで使用できないため）
                if (GetUserInfo(dbConnect, this.DataUserDataModel.UserId) != 0)
                {
                    // The private GetUserInfo returns 1 for a missing id; here that becomes an
                    // exception rather than a Result code.
                    throw new ArgumentException("該当するユーザIDがDBに存在しない");
                }

                // システム設定で有効期限が9999/12/31になるまでMAX
                //  　日を跨いだら期限切れになる
                if (Convert.ToDateTime((DateTime)this.DataUserDataModel.UpdatePassDateTime) != Convert.ToDateTime("9999/12/31 23:59:59"))
                {
                    // Runs only when the stored change time differs from the fixed sentinel
                    // timestamp tested just above; a row holding that sentinel never expires.
                    DateTime tmpDate = Convert.ToDateTime(this.DataUserDataModel.UpdatePassDateTime);
                    // Dropping the time of day makes expiry depend only on calendar days.
                    tmpDate = tmpDate.Date;
                    // Example: with limitDays 3 and a change on day D, chkDate is D+2. Result is 0
                    // on D and D+1 and 4 from D+2 on, so the password lasts limitDays−1 calendar
                    // days counting the change day.
                    DateTime chkDate = tmpDate.AddDays(limitDays - 1);
                    // Compared against today's local date from DateTime.Now.
                    if (chkDate <= DateTime.Now.Date)
                    {
                        // 日付チェック
                        this.Result = 4;
                    }
                    else
                    {
                        // 正常(次へ)
                        this.Result = 0;
                    }
                }
                else
                {
                    // 正常(次へ)
                    this.Result = 0;
                }
            }
            catch
            {
                // Rethrows unchanged; Result stays -9999 if the failure came before any code was
                // assigned.
                throw;
            }
        }

        /// <summary>
        /// パスワードが有効期限切れかどうか
        /// </summary>
        public void CheckEnablePassExecTransForAsm30(SQLiteDBConnection dbConnect)
        {
            // Works like CheckEnablePassExecTrans, but when a settings row exists the period is
            // always 90 days. LIMIT_DAYS and the allowed-value list are not consulted, and the
            // Result codes are the same.
            APLog.Print("AsDB", APLog.LogLevel.DEBUG, "SqlUser.CheckEnablePassExecTransForAsm30()");

            Result = -9999;

            try
            {
                // システム設定からパスワード有効期限読み込み
                SqlSystemSetting sql = new SqlSystemSetting();
                // Settings are still read, but only for the on/off flag.
                sql.GetSystemSettingExecTrans(dbConnect);

                double limitDays = 0.0;   // 有効期限
                bool limitDaysFlag = true; // 有効期限のチェックフラグ

                // DB読み込みデータなし→既定値で処理する(FormSystemSettingの"無期限"のチェックボックスのフラグを立てる)
                if (sql.SystemSettingInfoTable.Rows.Count != 0)
                {
                    // DB値取得
                    limitDays = 90;
                    // Only the checking flag comes from the settings row.
                    limitDaysFlag = Convert.ToBoolean(sql.SystemSettingInfoTable.Rows[0]["LIMIT_DAYS_FLG"]);
                }

                // 有効期限のチェックを行わない場合
                if (limitDaysFlag == false)
                {
                    // As in the other check, a disabled flag skips the user lookup entirely.
                    this.Result = 0;
                    return;
                }

                // 存在チェック -1件以下→異常（呼び出し元の存在チェックで使用できないため）
                if (GetUserInfo(dbConnect, this.DataUserDataModel.UserId) != 0)
                {
                    // Throws rather than setting a code when the id has no row.
                    throw new ArgumentException("該当するユーザIDがDBに存在しない");
                }

                // システム設定で有効期限が9999/12/31になるまでMAX
                //  　日を跨いだら期限切れになる
                if (Convert.ToDateTime((DateTime)this.DataUserDataModel.UpdatePassDateTime) != Convert.ToDateTime("9999/12/31 23:59:59"))
                {
                    // Example: with 90 days and a change on day D, chkDate is D+89, so Result
                    // becomes 4 from D+89 onward.
                    DateTime tmpDate = Convert.ToDateTime(this.DataUserDataModel.UpdatePassDateTime);
                    tmpDate = tmpDate.Date;
                    DateTime chkDate = tmpDate.AddDays(limitDays - 1);
                    if (chkDate <= DateTime.Now.Date)
                    {
                        // 日付チェック
                        Result = 4;
                    }
                    else
                    {
                        // 正常(次へ)
                        Result = 0;
                    }
                }
                else
                {
                    // 正常(次へ)
                    Result = 0;
                }
            }
            catch
            {
                // Rethrows unchanged.
                throw;
            }
        }

        /// <summary>
        /// XMLから有効期限読み込み(値が存在してキャスト可能かどうか)
        /// </summary>
        private bool CheckXMLIntDataExist(string xmlKeyName)
        {
            // 引数のKeyが存在するかどうか
            bool flag = ConstantManager.Instance.CheckKey(xmlKeyName);

            // Returns true only when the key exists and its string value parses as Int32. For
            // example, "31" gives true, while "12.5" or "abc" gives false.
            if (flag == true)
            {
                // Read as a string first so that a non-integer value can be rejected without an
                // exception.
                string tmpData = ConstantManager.Instance.GetAsString(xmlKeyName);

                // パース試行 true正常(値キャスト可)
                int tmpSeq = 0;
                // The parsed value is discarded; callers read the value again through GetAsInt
                // once this returns true.
                if (Int32.TryParse(tmpData, out tmpSeq) == true)
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            else
            {
                flag = false;
            }

            // A false result makes the caller use its literal fallback for that slot.
            return flag;
        }

        /// <summary>
        /// 該当ユーザ情報取得
        /// </summary>
        public void GetAutoLogOnUserInfo(SQLiteDBConnection dbConnect)
        {
            // Loads the configured auto-login user into DataUserDataModel. Result is 2 when
            // auto-login is off or no settings row exists, and 0 when the user row is loaded. A
            // missing user row throws ArgumentException.
            APLog.Print("AsDB", APLog.LogLevel.DEBUG, "SqlUser.GetAutoLogOnUserInfo()");

            // 結果コードを異常値にする
            this.Result = -9999;
      
            // Stays false when the settings table is empty, which leads to Result 2.
            bool autoLogonFlag = false;

            int userSeq = 0;
            try
            {
                // 自動ログイン参照フラグを取得
                SqlSystemSetting sql = new SqlSystemSetting();
                sql.GetSystemSettingExecTrans(dbConnect);
                // The flag column is read with a direct (bool) cast, so a stored value that is not
                // a boxed bool throws InvalidCastException.
                if (sql.SystemSettingInfoTable.Rows.Count != 0)
                {
                    // DB値取得
                    autoLogonFlag = (bool)sql.SystemSettingInfoTable.Rows[0]["AUTO_LOGIN_FLG"];
                }

                // Row 0 is read again here. This branch runs only when the flag came from that
                // row, so the table is known to be non-empty.
                if (autoLogonFlag == true)
                {
                    // 自動ログインをする場合
                    // システム設定から自動ログインのユーザーシーケンスを読込む
                    userSeq = Convert.ToInt32(sql.SystemSettingInfoTable.Rows[0]["AUTO_LOGIN_USER_SEQ"]);
                }
                else
                {
                    // 自動ログインをしない場合
                    this.Result = 2;
                    // Returns before any user query, leaving DataUserDataModel unchanged.
                    return;
                }

                // This is the only command attached to sqlConnection2 in InitializeComponent.
                SQLiteCommand command = (SQLiteCommand)this.sqlGetAutoLogOnUser;

                // コマンド設定
                command.Parameters["@userSeq"].Value =userSeq;


                // コマンド実行
                if (dbConnect == null)
                {
                    // Thrown after the settings read has already used dbConnect.
                    throw new ArgumentNullException("dbConnect");
                }

                // The reader is closed by the finally block below on every path.
                SQLiteDataReader reader = dbConnect.ExecQuery(command);

                try
                {
                    // アサインメント
                    if (reader.Read())
                    {
                        // アサインメント
                        this.DataUserDataModel.UserSeq = Convert.ToInt32(reader["USER_SEQ"]);
                        // The property access on the line above creates the model if needed, so
                        // the direct field writes that follow cannot hit null. UpdatePassDateTime
                        // and DeleteEnableFlag are not loaded by this read.
                        this.DataUserDataModel.UserId = reader["USER_ID"].ToString();
                        this.DataUserDataModel.Password = reader["PASSWORD"].ToString();
                        this.DataUserDataModel.AccessLevel = Convert.ToInt32(reader["ACCESS_LEVEL"]);
                        this.DataUserDataModel.OperateLevel = Convert.ToInt32(reader["OPERATE_LEVEL"]);
                        this.DataUserDataModel.CameraPartSeq = Convert.ToInt32(reader["CAMERA_PART_SEQ"]);
                        // Only the first row is used.
                        _dataParamUserDataModel.StartMonitorStatus = Convert.ToInt32(reader["START_MONITOR_STATUS"]);
                        _dataParamUserDataModel.StartMonitorGroup = Convert.ToInt32(reader["START_GROUP_SEQ"]);
                        _dataParamUserDataModel.StartMonitorSequence = Convert.ToInt32(reader["START_SEQUENCE_SEQ"]);
                        _dataParamUserDataModel.AdminFlag = Convert.ToInt32(reader["ADMIN_FLG"]);
                        _dataParamUserDataModel.UserClassification = Convert.ToInt32(reader["USER_CLASSIFICATION"]);
                        _dataParamUserDataModel.MaxMonitorInfo.OpeMonitorMax = Convert.ToInt32(reader["OPE_MONITOR_MAX"]);
                        _dataParamUserDataModel.MaxMonitorInfo.LiveMonitorMax = Convert.ToInt32(reader["LIVE_MONITOR_MAX"]);
                        _dataParamUserDataModel.MaxMonitorInfo.Live1MonitorMax = Convert.ToInt32(reader["LIVE_MONITOR1_MAX"]);
                        _dataParamUserDataModel.MaxMonitorInfo.Live2MonitorMax = Convert.ToInt32(reader["LIVE_MONITOR2_MAX"]);
                        _dataParamUserDataModel.MaxMonitorInfo.Live3MonitorMax = Convert.ToInt32(reader["LIVE_MONITOR3_MAX"]);
                        _dataParamUserDataModel.IndividualGroupSetting = Convert.ToInt32(reader["INDIVIDUAL_GROUP_SETTING"]);

                        // Set only after every column has converted.
                        this.Result = 0;
                    }
                    else
                    {
                        // Thrown inside the inner try, so the finally block still closes the
                        // reader before the exception leaves the method.
                        throw new ArgumentException("該当するユーザIDがDBに存在しない");
                    }

                }
                catch
                {
                    throw;
                }
                finally
                {
                    // リーダークローズ
                    if (!reader.IsClosed)
                    {
                        // The IsClosed guard avoids a second close.
                        reader.Close();
                    }
                }
            }
            catch
            {
                // Rethrows unchanged; Result stays -9999 on these failure paths.
                throw;
            }
        }

        /// <summary>
        /// ユーザー名の取得
        /// </summary>
        public static void GetUserName(SQLiteDBConnection dbConnect, int userSeq, out string userName)
        {
            // Returns the name through the out parameter. After the query it is the last row's
            // USER_ID, or an empty string when no row matches, and never null.
            APLog.Print("AsDB", APLog.LogLevel.DEBUG, "SqlUser.GetUserName()");

            // 初期化
            userName = null;

            // SQL文作成
            string sql = "SELECT USER_ID FROM T_MUSER2 WHERE USER_SEQ = @userSeq";

            // クエリー実行
            if (dbConnect == null)
            {
                // userName was already assigned above, which the out parameter requires on every
                // path.
                throw new ArgumentNullException("dbConnect");
            }

            // Built per call with AddWithValue, unlike the shared instance commands, so it carries
            // no parameter state between calls.
            SQLiteCommand cmd = new SQLiteCommand(sql);
            cmd.Parameters.AddWithValue("@userSeq", userSeq);
            // The reader is closed at the end of the method.
            SQLiteDataReader reader = dbConnect.ExecQuery(cmd);

            // レコードあり
            if (reader.HasRows)
            {
                // If several rows match, each overwrites the last, so the final row's value is
                // returned.
                while (reader.Read())
                {
                    // The (string) cast throws InvalidCastException if USER_ID is DBNull.
                    userName = (string)reader["USER_ID"];
                }
            }
            else
            {
                // 削除済みの可能性もあるのでありの場合は空白文字をセットする。（Nullは雛形変換できないので）
                userName = "";
            }

            // クローズ
            reader.Close();
        }

        /// <summary>
        /// ユーザ情報リストを取得します。
        /// </summary>
        public void GetAllUserInfo(SQLiteDBConnection dbConnect)
        {
            // Builds one UserDataModel per row into UserList and leaves Result untouched. A query
            // with no rows yields an empty list.
            APLog.Print("AsDB", APLog.LogLevel.DEBUG, "SqlUser.GetUserInfo()");

            try
            {
                // The new list is assigned before the query, so a failure leaves UserList empty or
                // holding only the rows read before the error.
                _userList = new List<UserDataModel>();

                SQLiteCommand command = this.sqlGetAllUser;

                // 読み込みクエリー実行し、リーダーを取得
                if (dbConnect == null)
                {
                    throw new ArgumentNullException("dbConnect");
                }

                // sqlGetAllUser is built without parameters, so nothing is bound before it runs.
                SQLiteDataReader reader = dbConnect.ExecQuery(command);

                try
                {
                    // アサインメント
                    while (reader.Read())
                    {
                        // A separate model per row, so the list entries share no state.
                        UserDataModel data = new UserDataModel();

                        data.UserSeq = Convert.ToInt32(reader["USER_SEQ"]);
                        data.UserId = reader["USER_ID"].ToString();
                        data.Password = reader["PASSWORD"].ToString();
                        data.AccessLevel = Convert.ToInt32(reader["ACCESS_LEVEL"]);
                        data.OperateLevel = Convert.ToInt32(reader["OPERATE_LEVEL"]);
                        data.CameraPartSeq = Convert.ToInt32(reader["CAMERA_PART_SEQ"]);
                        data.UpdatePassDateTime = Convert.ToDateTime(reader["UPD_PASS_DATETIME"]);
                        // ユーザー削除機能
                        data.DeleteEnableFlag = Convert.ToBoolean(reader["DELETE_ENABLE_FLG"]);
                        data.AdminFlag = Convert.ToInt32(reader["ADMIN_FLG"]);
                        data.StartMonitorStatus = Convert.ToInt32(reader["START_MONITOR_STATUS"]);
                        data.StartMonitorGroup = Convert.ToInt32(reader["START_GROUP_SEQ"]);
                        data.StartMonitorSequence = Convert.ToInt32(reader["START_SEQUENCE_SEQ"]);
                        data.UserClassification = Convert.ToInt32(reader["USER_CLASSIFICATION"]);
                        data.MaxMonitorInfo.OpeMonitorMax = Convert.ToInt32(reader["OPE_MONITOR_MAX"]);
                        data.MaxMonitorInfo.LiveMonitorMax = Convert.ToInt32(reader["LIVE_MONITOR_MAX"]);
                        data.MaxMonitorInfo.Live1MonitorMax = Convert.ToInt32(reader["LIVE_MONITOR1_MAX"]);
                        data.MaxMonitorInfo.Live2MonitorMax = Convert.ToInt32(reader["LIVE_MONITOR2_MAX"]);
                        data.MaxMonitorInfo.Live3MonitorMax = Convert.ToInt32(reader["LIVE_MONITOR3_MAX"]);
                        data.IndividualGroupSetting = Convert.ToInt32(reader["INDIVIDUAL_GROUP_SETTING"]);

                        // Rows are added in the order the reader returns them.
                        this._userList.Add(data);
                    }

                    // 正常終了
                }
                catch
                {
                    throw;
                }
                finally
                {
                    // リーダークローズ
                    if (!reader.IsClosed)
                    {
                        reader.Close();
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// ユーザ情報を取得します。
        /// </summary>
        public void GetUserInfo(SQLiteDBConnection dbConnect)
        {
            // Reads the user whose sequence is in UserSeq into User and does not change Result.
            APLog.Print("AsDB", APLog.LogLevel.DEBUG, "SqlUser.GetUserInfo()");

            try
            {
                // Reset first, so a sequence with no row leaves an empty model in User rather than
                // the previously loaded user.
                _user = new UserDataModel();

                SQLiteCommand command = this.sqlGetUserInfo;

                // 読み込みクエリー実行し、リーダーを取得
                if (dbConnect == null)
                {
                    throw new ArgumentNullException("dbConnect");
                }

                // Bound from the UserSeq property, so that property must be set before the call.
                command.Parameters["@userSeq"].Value = this._userSeq;

                SQLiteDataReader reader = dbConnect.ExecQuery(command);

                try
                {
                    // アサインメント
                    while (reader.Read())
                    {
                        UserDataModel data = new UserDataModel();

                        data.UserSeq = Convert.ToInt32(reader["USER_SEQ"]);
                        data.UserId = reader["USER_ID"].ToString();
                        data.Password = reader["PASSWORD"].ToString();
                        data.AccessLevel = Convert.ToInt32(reader["ACCESS_LEVEL"]);
                        data.OperateLevel = Convert.ToInt32(reader["OPERATE_LEVEL"]);
                        data.CameraPartSeq = Convert.ToInt32(reader["CAMERA_PART_SEQ"]);
                        data.UpdatePassDateTime = Convert.ToDateTime(reader["UPD_PASS_DATETIME"]);
                        // ユーザー削除機能
                        data.DeleteEnableFlag = Convert.ToBoolean(reader["DELETE_ENABLE_FLG"]);
                        data.AdminFlag = Convert.ToInt32(reader["ADMIN_FLG"]);
                        data.StartMonitorStatus = Convert.ToInt32(reader["START_MONITOR_STATUS"]);
                        data.StartMonitorGroup = Convert.ToInt32(reader["START_GROUP_SEQ"]);
                        data.StartMonitorSequence = Convert.ToInt32(reader["START_SEQUENCE_SEQ"]);
                        data.UserClassification = Convert.ToInt32(reader["USER_CLASSIFICATION"]);
                        data.MaxMonitorInfo.OpeMonitorMax = Convert.ToInt32(reader["OPE_MONITOR_MAX"]);
                        data.MaxMonitorInfo.LiveMonitorMax = Convert.ToInt32(reader["LIVE_MONITOR_MAX"]);
                        data.MaxMonitorInfo.Live1MonitorMax = Convert.ToInt32(reader["LIVE_MONITOR1_MAX"]);
                        data.MaxMonitorInfo.Live2MonitorMax = Convert.ToInt32(reader["LIVE_MONITOR2_MAX"]);
                        data.MaxMonitorInfo.Live3MonitorMax = Convert.ToInt32(reader["LIVE_MONITOR3_MAX"]);
                        data.IndividualGroupSetting = Convert.ToInt32(reader["INDIVIDUAL_GROUP_SETTING"]);

                        // If several rows match, the last one read is kept.
                        this._user = data;
                    }

                    // 正常終了
                }
                catch
                {
                    throw;
                }
                finally
                {
                    // リーダークローズ
                    if (!reader.IsClosed)
                    {
                        reader.Close();
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// ユーザ情報チェック
        /// </summary>
        public void GetUserCheckInfo(SQLiteDBConnection dbConnect)
        {
            // Resolves USER_SEQ from DataUserDataModel.UserId. When found, it sets Result to 0 and
            // writes UserSeq into the model; when not found, Result stays -9999.
            APLog.Print("AsDB", APLog.LogLevel.DEBUG, "SqlUser.GetUserCheckInfo()");

            // Goes through the lazy getter, so the model exists for the UserSeq write below.
            string userId = this.DataUserDataModel.UserId;

            // 結果コードを異常値にする
            this.Result = -9999;

            // Built per call, so it shares no parameter state with the instance commands.
            SQLiteCommand command = new SQLiteCommand("SELECT USER_SEQ FROM T_MUSER2 WHERE USER_ID = @userId");
            command.Parameters.AddWithValue("@userId", userId);
            // Only the first row is examined.
            SQLiteDataReader reader = dbConnect.ExecQuery(command);
            if(reader.Read()){
                this.Result = 0;
                // Only UserSeq is written; the rest of DataUserDataModel is left as the caller set
                // it.
                this.DataUserDataModel.UserSeq = Convert.ToInt32(reader["USER_SEQ"]);
            }
            // The reader is closed only after the read succeeds.
            reader.Close();

        }

        /// <summary>
        /// コンポーネント初期化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlUser));
            this.sqlAuthentication = new SQLiteCommand();
            this.sqlConnection1 = new SQLiteConnection();
            this.sqlUpdatePass = new SQLiteCommand();
            this.sqlGetUser = new SQLiteCommand();
            this.sqlGetAutoLogOnUser = new SQLiteCommand();
            this.sqlConnection2 = new SQLiteConnection();
            this.sqlGetAllUser = new SQLiteCommand();
            this.sqlGetUserInfo = new SQLiteCommand();
            // 
            // sqlAuthentication
            // 
            this.sqlAuthentication.CommandText = resources.GetString("sqlAuthentication.CommandText");
            this.sqlAuthentication.Connection = this.sqlConnection1;
            this.sqlAuthentication.Parameters.AddRange(new SQLiteParameter[] {
                new SQLiteParameter("@userId", DbType.String, 128, "USER_ID"),
                new SQLiteParameter("@password", DbType.String, 150, "PASSWORD")});
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Persist Security Info=True";
            // 
            // sqlUpdatePass
            // 
            this.sqlUpdatePass.CommandText = "UPDATE         T_MUSER2\r\nSET                PASSWORD = @newPassword WHERE           (USER_ID = @userId);\r\nUPDATE         T_MUSER\r\nSET                UPD_PASS_DATETIME = @updPassDatetime\r\nWHERE           (USER_SEQ = @userSeq)";
            this.sqlUpdatePass.Connection = this.sqlConnection1;
            this.sqlUpdatePass.Parameters.AddRange(new SQLiteParameter[] {
                new SQLiteParameter("@userSeq", DbType.Int32, 4, "USER_SEQ"),
                new SQLiteParameter("@newPassword", DbType.String, 150, "PASSWORD"),
                new SQLiteParameter("@updPassDatetime", DbType.DateTime, 8, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UPD_PASS_DATETIME", DataRowVersion.Current, ""),
                new SQLiteParameter("@userId", DbType.String, 128, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "USER_ID", DataRowVersion.Original, null)});
            // 
            // sqlGetUser
            // 
            this.sqlGetUser.CommandText = resources.GetString("sqlGetUser.CommandText");
            this.sqlGetUser.Connection = this.sqlConnection1;
            this.sqlGetUser.Parameters.AddRange(new SQLiteParameter[] {
                new SQLiteParameter("@userId", DbType.String, 128, "USER_ID")});
            // 
            // sqlGetAutoLogOnUser
            // 
            this.sqlGetAutoLogOnUser.CommandText = resources.GetString("sqlGetAutoLogOnUser.CommandText");
            this.sqlGetAutoLogOnUser.Connection = this.sqlConnection2;
            this.sqlGetAutoLogOnUser.Parameters.AddRange(new SQLiteParameter[] {
                new SQLiteParameter("@userSeq", DbType.Int32, 4, "USER_SEQ")});
            // 
            // sqlConnection2
            // 
            this.sqlConnection2.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB";
            // 
            // sqlGetAllUser
            // 
            this.sqlGetAllUser.CommandText = resources.GetString("sqlGetAllUser.CommandText");
            this.sqlGetAllUser.Connection = this.sqlConnection1;
            // 
            // sqlGetUserInfo
            // 
            this.sqlGetUserInfo.CommandText = resources.GetString("sqlGetUserInfo.CommandText");
            this.sqlGetUserInfo.Connection = this.sqlConnection1;
            this.sqlGetUserInfo.Parameters.AddRange(new SQLiteParameter[] {
                new SQLiteParameter("@userSeq", DbType.Int32, 4, "USER_SEQ")});
        }
    }
}
