/*
 * Checks a user ID and password through one SqlSettingAuthentication helper. It returns the
 * helper's result code along with the admin flag and user sequence the query produced.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 設定認証情報クラス
    /// </summary>
    public class SettingAuthentication : IDisposable
    {
        //設定認証情報
        private SqlSettingAuthentication _sqlSettingAuthentication;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingAuthentication()
        {
            _sqlSettingAuthentication  = new SqlSettingAuthentication();
        }

        #region IDisposableメンバ

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_sqlSettingAuthentication != null)
                {
                    _sqlSettingAuthentication.Dispose();
                    _sqlSettingAuthentication = null;
                }
            }
        }

        #endregion

        /// <summary>
        /// 利用者認証
        /// </summary>
        /// <param name="userId">利用者ID</param>
        /// <param name="password">パスワード</param>
        public int UserAuthentication(string userId, string password, out int adminFlag, out int userSeq)
        {
            APLog.Print("TRACE", APLog.LogLevel.Detail, "SettingAuthentication.UserAuthentication()");

            adminFlag = 0;
            userSeq = 0;

            //引数確認
            if (userId == null)
            {
                throw new ArgumentNullException("userId");
            }

            if (password == null)
            {
                throw new ArgumentNullException("password");
            }

            // Both values must be on the helper before the callback is executed, since
            // SettingAuthenticationExecTrans takes its inputs from there.
            _sqlSettingAuthentication.UserId = userId;
            _sqlSettingAuthentication.Password = password;

            //DB情報取得
            SQLiteDBConnection.ExecTransCommand(_sqlSettingAuthentication.SettingAuthenticationExecTrans, 0, 1000, true);

            adminFlag = _sqlSettingAuthentication.AdminFlag;
            userSeq = _sqlSettingAuthentication.UserSeq;
            // Returns the helper's Result unchanged. adminFlag and userSeq are copied from the
            // helper whatever that result is, so read them together with it.
            return _sqlSettingAuthentication.Result;
        }
    }
}
