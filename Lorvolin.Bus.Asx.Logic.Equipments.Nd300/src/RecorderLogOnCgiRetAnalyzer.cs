/*
 * Parses the body of a recorder log-on CGI reply into a RecorderLogOnInfoData. Analyze treats any
 * status other than 200 as a network error. For a 200 reply with a body, it tries three markers in
 * a fixed order (an authentication key, then a user ID, then an error code) and stops at the first
 * one that StrFind extracts. StrFind cuts out the text between a start marker and the next end
 * marker, and SetLoginResultErr maps an extracted error code to a LogOnResult.
 */
using System;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Net;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
    /// <summary>
    /// Nd300HTTP通信解析クラス【レコーダログイン】
    /// </summary>
    public class RecorderLogOnCgiRetAnalyzer : ICgiRetAnalyzer
    {
        // エラー文字列
        private const string EXCESS_ERR = "\"01\"";             // ユーザー管理数が実際の接続ユーザー数を上回っている
        private const string USER_ERR = "\"02\"";               // 未登録のユーザー
        private const string NWIMPOSSIBLE_ERR = "\"03\"";       // ネットワーク最大通信量が制限値を超える
        private const string HOST_ERR = "\"04\"";               // リモートホストからの接続を許可していない
        private const string CONFIG_ERR = "\"06\"";             // CONFIG操作中。
        private const string MEASUREMENT_ERR = "\"07\"";        // 計測器が接続されています。
        private const string CONFIG_USER_ERR = "\"09\"";        // CONFIG権限を持っていない
        private const string REBOOTING_ERR = "\"10\"";          // カメラ再起動中
        private const string SLEEP_ERR = "\"11\"";              // スリープ状態
        private const string PLAY_ONRY_ERR = "\"12\"";          // 再生専用モード
        private const string NO_DISK_ERR = "\"13\"";            // 録画ディスク無し
        private const string IP_EASY_SETTING_ERR = "\"14\"";    // IP簡単設定
        private const string CHANGE_SETTING_ERR = "\"15\"";     // 設定変更中
        private const string BLACKOUT_ERR = "\"16\"";           // 警告電圧
        private const string SYSTEM_ERR = "\"99\"";             // ネットワーク機能を使用していない
        /// <summary>
        /// Not used by SetLoginResultErr; StrFind rejects any value equal to "-1", so a "-1" under
        /// any marker counts as not found.
        /// </summary>
        private const string OTHER_ERR = "-1";                  // 失敗

        #region ICgiRetAnalyzer メンバ

        /// <summary>
        /// CGI返答文字列の解析
        /// </summary>
        /// <param name="cgi"></param>
        /// <returns></returns>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            APLog.Print("Nd300", APLog.LogLevel.TRACE, "Analyze[RecorderLogOn]");

            // Fields not set below keep whatever defaults RecorderLogOnInfoData gives them, and
            // that is what an empty 200 reply, or one with no recognized marker, returns.
            RecorderLogOnInfoData ret = new RecorderLogOnInfoData();
            string infStr = string.Empty;

            // HTTPステータス失敗（200以外）
            if (HttpStatusCode.OK == statusCode)
            {
                if (!string.IsNullOrEmpty(cgi))
                {
                    // The order decides precedence: a reply holding both a strKey and a UID is
                    // treated only as a key reply, and a key match sets AttestationFlg without
                    // setting LoginResult.
                    if (StrFind("strKey = \"", "\"", cgi, out infStr))
                    {
                        ret.AttestationFlg = true;
                        ret.KeyCode = infStr;
                    }
                    else if (StrFind("UID=", "&", cgi, out infStr))
                    {
                        ret.RecUID = infStr;
                        ret.LoginResult = LogOnResult.Success;
                    }
                    else if (StrFind("AS60_ERR=", ";", cgi, out infStr))
                    {
                        // The extracted code keeps its quotes, so AS60_ERR="02"; yields "02"
                        // wrapped in quote characters, which is why the error constants include
                        // quotes.
                        ret.LoginResult = SetLoginResultErr(infStr);
                    }
                }
            }
            else
            {
                ret.LoginResult = LogOnResult.NetworkError;
            }
            return ret;
        }

        /// <summary>
        /// 文字列の解析
        /// </summary>
        /// <returns>取得文字列</returns>
        private static bool StrFind(string KeyWord, string KeyWordEnd, string cgiRetStr, out string info)
        {
            APLog.Print("Nd300", APLog.LogLevel.TRACE, "StrFind[RecorderLogOn]");
            string tmp = cgiRetStr;
            info = string.Empty;

            int keyWordlen = KeyWord.Length;
            // Only the first occurrence of KeyWord is considered, and the search is
            // culture-sensitive because IndexOf(string) is called without a StringComparison.
            int keyWordPos = tmp.IndexOf(KeyWord);

            if ((-1 < keyWordPos) && (0 < keyWordlen))
            {
                tmp = tmp.Substring(keyWordPos + keyWordlen);
                int keyWordEndPos = tmp.IndexOf(KeyWordEnd);

                // The end marker must come at least one character after the keyword, so an empty
                // value such as "UID=&" is not found. For "UID=abc&x=1" the remainder is
                // "abc&x=1", the end is at 3, and info becomes "abc".
                if ((0 < keyWordEndPos) && (-1 != keyWordEndPos))
                {
                    info = tmp.Substring(0, keyWordEndPos);
                    // When the value is "-1", false is returned but info is left holding "-1".
                    if (!(OTHER_ERR.Equals(info)))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// エラーコード⇒ログイン結果変換（レコーダログイン用）
        /// </summary>
        /// <param name="ErrCode"></param>
        /// <returns></returns>
        private static LogOnResult SetLoginResultErr(string ErrCode)
        {
            APLog.Print("Nd300", APLog.LogLevel.TRACE, "SetLoginResultErr");
            // Matching is exact and includes the quotes; any code not listed, such as a quoted
            // "05" or a code without quotes, maps to Failure.
            switch (ErrCode)
            {
                case EXCESS_ERR:
                    return LogOnResult.OverCapacity;
                case USER_ERR:
                    return LogOnResult.UnregisteredUser;
                case NWIMPOSSIBLE_ERR:
                    return LogOnResult.NotAllowedNetworkMaximumCommunication;
                case HOST_ERR:
                    return LogOnResult.NotConnectedFromRemotehost;
                case CONFIG_ERR:
                    return LogOnResult.NotPermissionCONFIGDuringOperation;
                case MEASUREMENT_ERR:
                    return LogOnResult.ConnectedMeasuringInstrument;
                case CONFIG_USER_ERR:
                    return LogOnResult.NotPermissionCONFIG;
                case REBOOTING_ERR:
                    return LogOnResult.DuringCameraRestart;
                case SLEEP_ERR:
                    return LogOnResult.InSleepState;
                case PLAY_ONRY_ERR:
                    return LogOnResult.InPlaybackModeOnry;
                case NO_DISK_ERR:
                    return LogOnResult.NoRecordingDisk;
                case IP_EASY_SETTING_ERR:
                    return LogOnResult.DuringIpEasySetup;
                case CHANGE_SETTING_ERR:
                    return LogOnResult.DuringConfigurationChange;
                case BLACKOUT_ERR:
                    return LogOnResult.InCash;
                case SYSTEM_ERR:
                    return LogOnResult.SystemError;
                default:
                    return LogOnResult.Failure;
            }
        }
        #endregion
    }
}
