/*
 * Holds the fields read from one log-on reply by RecorderLogOnCgiRetAnalyzer: the UID, the key
 * flag, the key text and the log-on result. Each property reads and writes its own backing field
 * with no checks.
 */
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    /// <summary>
    /// ログオンCGIの情報格納クラスです。
    /// </summary>
    internal class RecorderLogOnInfoData
    {
        /// <summary>
        /// RecUIDフィールド用
        /// </summary>
        private string _recUId;

        /// <summary>
        /// AttestationFlgフィールド用
        /// </summary>
        private bool _attestationFlg;

        /// <summary>
        /// KeyCodeフィールド用
        /// </summary>
        private string _keyCode;

        /// <summary>
        /// LoginResultフィールド用
        /// </summary>
        private LogOnResult _loginResult;

        /// <summary>
        /// ログオングーザーIDのプロパティ
        /// </summary>
        public string RecUID
        {
        get { return this._recUId; }
            set { this._recUId = value; }
        }

        /// <summary>
        /// AttestationFlgのプロパティ
        /// </summary>
        public bool AttestationFlg
        {
            get { return this._attestationFlg; }
            set { this._attestationFlg = value; }
        }

        /// <summary>
        /// KeyCodeのプロパティ
        /// </summary>
        public string KeyCode
        {
            get { return this._keyCode; }
            set { this._keyCode = value; }
        }

        /// <summary>
        /// LoginResultのプロパティ
        /// </summary>
        public LogOnResult LoginResult
        {
            get { return this._loginResult; }
            set { this._loginResult = value; }
        }

        /// <summary>
        /// RecorderLogOnInfoData クラスを初期化します。 
        /// </summary>
        public RecorderLogOnInfoData()
        {
            // LoginResult starts as OtherErr, so a reply the analyzer cannot classify, or a key
            // reply, reports OtherErr. RecUID and KeyCode start as null, and AttestationFlg starts
            // as false.
            this.LoginResult = Logic.Equipments.Common.LogOnResult.OtherErr;
        }
    }
}
