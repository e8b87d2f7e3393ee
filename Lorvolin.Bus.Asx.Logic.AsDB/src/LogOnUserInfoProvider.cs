/*
 * Loads the account data for the user named in UserId through a SqlLogOnUserInfo that this object
 * owns. It exposes the loaded AccountDataSet and reports whether the user was found, but writing
 * back is not supported. Set UserId first, then call LoadData, then read AccountData.
 */
using System;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// ログオンユーザーの権限情報（AccountDataSet）を DB から読み込み、PermissionController.LoadUserInfo に渡す。
    /// 読込は SqlLogOnUserInfo が行う（T_MUSER2 を読むため asuserdb を attach した接続で実行）。
    /// </summary>
    public class LogOnUserInfoProvider : IAccountDataProvider
    {
        /// <summary>
        /// This object owns the instance and releases it in Dispose. After that the field is null,
        /// so UserId, AccountData and LoadData throw NullReferenceException.
        /// </summary>
        private SqlLogOnUserInfo _sqlLogOnUserInfo = new SqlLogOnUserInfo();

        /// <summary>読み込むユーザーID</summary>
        public string UserId
        {
            get { return _sqlLogOnUserInfo.UserId; }
            set { _sqlLogOnUserInfo.UserId = value; }
        }

        /// <summary>読み込んだアカウント情報</summary>
        public AccountDataSet AccountData
        {
            get { return _sqlLogOnUserInfo.AccountData; }
        }

        /// <summary>
        /// UserId のアカウント情報を読み込む。該当ユーザーがなければ false。
        /// </summary>
        public bool LoadData()
        {
            APLog.Print("AsDB", APLog.LogLevel.DEBUG, "LogOnUserInfoProvider.LoadData()");
            SQLiteDBConnection.ExecTransCommand(_sqlLogOnUserInfo.LoadLogOnUserInfoExecTrans, 0, 1000, true);
            // True only when the loaded T_MUSER table has at least one row.
            return _sqlLogOnUserInfo.AccountData.T_MUSER.Rows.Count > 0;
        }

        /// <summary>
        /// アカウント情報の書き戻しはこの提供元では行わない（ユーザー設定は UserSetting が保存する）。
        /// </summary>
        public bool SaveData()
        {
            return false;
        }

        public void Dispose()
        {
            // The null check makes a second Dispose call do nothing.
            if (_sqlLogOnUserInfo != null)
            {
                _sqlLogOnUserInfo.Dispose();
                _sqlLogOnUserInfo = null;
            }
        }
    }
}
