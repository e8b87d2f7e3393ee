/*
 * Holds logon and password settings beside the inherited management sequence number: automatic
 * logon and the operator it uses, a user authentication mode, password expiry and its day count,
 * locking on failed logons and the failure count, and a password policy code. The class only
 * stores these values and enforces no pairing between them. LimitDays and LogOnAuthenticationCount
 * keep their numbers even when their flags are false.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// ログオン・パスワードに関する基本設定情報を保持するクラスです
    /// </summary>
    [Serializable()]
    public class BasicSettingModel : SEQSettingModel
    {
        #region メンバ変数
        /// <summary>
        /// 自動ログオンにするかのフラグ
        /// </summary>
        private Boolean _autoLogOnFlag;

        /// <summary>
        /// ユーザ認証フラグ
        /// </summary>
        private Int32 _authenticationFlag;

        /// <summary>
        /// 有効期限設定の有無
        /// </summary>
        private Boolean _limitDaysFlag;

        /// <summary>
        /// 自動ログイン対象のオペレータID
        /// </summary>
        private Int32 _autoLogOnUserSeq;

        /// <summary>
        /// パスワードの有効期限
        /// </summary>
        private Int32 _limitDays;

        /// <summary>
        /// ログオン失敗時のロック機能フラグ
        /// </summary>
        private Boolean _logOnAuthenticationFlag;

        /// <summary>
        /// ログオン失敗回数
        /// </summary>
        private Int32 _logOnAuthenticationCount;

        /// <summary>
        /// パスワードポリシー
        /// </summary>
        private Int32 _passwordPolicy;
        #endregion

        #region プロパティ
        /// <summary>
        /// 自動ログオンにするかのフラグ
        /// </summary>
        public Boolean AutoLogOnFlag
        {
            get { return _autoLogOnFlag; }
            set { _autoLogOnFlag = value; }
        }

        /// <summary>
        /// ユーザ認証フラグ
        /// </summary>
        public Int32 AuthenticationFlag
        {
            // Although named like a flag, this is an Int32, so it can hold more than two values.
            get { return _authenticationFlag; }
            set { _authenticationFlag = value; }
        }

        /// <summary>
        /// 有効期限設定の有無
        /// </summary>
        public Boolean LimitDaysFlag
        {
            get { return _limitDaysFlag; }
            set { _limitDaysFlag = value; }
        }

        /// <summary>
        /// 自動ログイン対象のオペレータID
        /// </summary>
        public Int32 AutoLogOnUserSeq
        {
            // Holds the sequence number of the operator to log on automatically; the value is kept
            // even when AutoLogOnFlag is false.
            get { return _autoLogOnUserSeq; }
            set { _autoLogOnUserSeq = value; }
        }

        /// <summary>
        /// パスワードの有効期限
        /// </summary>
        public Int32 LimitDays
        {
            get { return _limitDays; }
            set { _limitDays = value; }
        }

        /// <summary>
        /// ログオン失敗時のロック機能フラグ
        /// </summary>
        public Boolean LogOnAuthenticationFlag
        {
            get { return _logOnAuthenticationFlag; }
            set { _logOnAuthenticationFlag = value; }
        }

        /// <summary>
        /// ログオン失敗回数
        /// </summary>
        public Int32 LogOnAuthenticationCount
        {
            // Stored as given; a zero or negative count is not rejected here.
            get { return _logOnAuthenticationCount; }
            set { _logOnAuthenticationCount = value; }
        }

        /// <summary>
        /// パスワードポリシー
        /// </summary>
        public Int32 PasswordPolicy
        {
            get { return _passwordPolicy; }
            set { _passwordPolicy = value; }
        }
        #endregion
    }
}
