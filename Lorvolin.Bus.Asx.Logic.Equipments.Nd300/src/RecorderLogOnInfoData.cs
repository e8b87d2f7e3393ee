/*
 * Holds the result of logging on to a recorder: its UID, whether authentication succeeded, a key
 * code and a LogOnResult. All four are plain read-write properties with no checks, so a null or
 * empty UID or key code is stored as given.
 */
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
    /// <summary>
    /// 録画機ログオン情報クラス.
    /// </summary>
    internal class RecorderLogOnInfoData
    {
        private string _recUId;
        private bool _attestationFlg;
        private string _keyCode;
        private LogOnResult _loginResult;

        /// <summary>
        /// 録画機UIDを取得・設定する.
        /// </summary>
        public string RecUID
        {
            get
            {
                return _recUId;
            }
            set
            {
                _recUId = value;
            }
        }

        /// <summary>
        /// 認証状況を取得・設定する.
        /// </summary>
        public bool AttestationFlg
        {
            get
            {
                return _attestationFlg;
            }
            set
            {
                _attestationFlg = value;
            }
        }

        /// <summary>
        /// Keyコードを取得・設定する.
        /// </summary>
        public string KeyCode
        {
            get
            {
                return _keyCode;
            }
            set
            {
                _keyCode = value;
            }
        }

        /// <summary>
        /// ログインの結果を取得・設定する.
        /// </summary>
        public LogOnResult LoginResult
        {
            get
            {
                return _loginResult;
            }
            set
            {
                _loginResult = value;
            }
        }

        /// <summary>
        /// LoginResult starts as CGIError, so an instance that is never filled in reads as a failed
        /// CGI call rather than as the enum's default value. The other fields keep their defaults
        /// of null and false.
        /// </summary>
        public RecorderLogOnInfoData()
        {
            LoginResult = LogOnResult.CGIError;
        }
    }
}
