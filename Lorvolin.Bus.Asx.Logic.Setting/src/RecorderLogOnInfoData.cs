/*
 * Holds the parsed result of a recorder log-on response: the recorder UID, whether a key response
 * arrived, the key code and the log-on result.
 */
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 録画機ログオン情報クラス（RecorderLogOnCgiRetAnalyzer の解析結果）.
    /// </summary>
    internal class RecorderLogOnInfoData
    {
        /// <summary>録画機UID</summary>
        public string RecUID { get; set; }

        /// <summary>認証状況（キー応答を受けた）</summary>
        public bool AttestationFlg { get; set; }

        /// <summary>Keyコード</summary>
        public string KeyCode { get; set; }

        /// <summary>ログインの結果</summary>
        public LogOnResult LoginResult { get; set; }

        public RecorderLogOnInfoData()
        {
            // Starts as CGIError, so an instance whose result is never set reports a failure.
            LoginResult = LogOnResult.CGIError;
        }
    }
}
