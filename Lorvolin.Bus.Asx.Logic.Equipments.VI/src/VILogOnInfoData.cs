/*
 * Carries a logon outcome and session ID from RecorderLogOnCgiRetAnalyzer to
 * RecorderLogOnCgiSender.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.VI
{
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;

    /// <summary>
    /// VILogOnInfoData クラス
    /// </summary>
    internal class VILogOnInfoData
    {
        /// <summary>セッションID</summary>
        private string _sessionID;

        /// <summary>ログオン結果</summary>
        private LogOnResult _loginResult;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VILogOnInfoData()
        {
            // LoginResult starts as IllegalUser, so data that is never filled in reads as a failed
            // logon; SessionID starts as null.
            this.LoginResult = LogOnResult.IllegalUser;
        }

        /// <summary>
        /// セッションID
        /// </summary>
        public string SessionID
        {
            get
            {
                return this._sessionID;
            }

            set
            {
                this._sessionID = value;
            }
        }

        /// <summary>
        /// ログオン結果
        /// </summary>
        public LogOnResult LoginResult
        {
            get
            {
                return this._loginResult;
            }

            set
            {
                this._loginResult = value;
            }
        }
    }
}
