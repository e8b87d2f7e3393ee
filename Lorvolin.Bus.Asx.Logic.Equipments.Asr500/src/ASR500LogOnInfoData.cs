using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    /// <summary>
    /// ログオン結果情報クラス。
    /// </summary>
    internal class ASR500LogOnInfoData
    {
        /// <summary>
        /// セッションID。
        /// </summary>
        private string _sessionID;

        /// <summary>
        /// ログオン結果。
        /// </summary>
        private LogOnResult _loginResult;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public ASR500LogOnInfoData()
        {
            // Defaults to AccessError, so the result counts as a failure unless the analyzer sets
            // Ok.
            this.LoginResult = LogOnResult.AccessError;
        }

        /// <summary>
        /// Gets or sets SessionID。
        /// </summary>
        public string SessionID
        {
            get { return _sessionID; }
            set { _sessionID = value; }
        }

        /// <summary>
        /// Gets or sets LoginResult。
        /// </summary>
        public LogOnResult LoginResult
        {
            get { return _loginResult; }
            set { _loginResult = value; }
        }
    }
}
