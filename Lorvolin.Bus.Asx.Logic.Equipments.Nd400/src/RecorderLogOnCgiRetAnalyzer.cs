/*
 * Parses the body of a recorder log-on CGI response into a RecorderLogOnInfoData. Analyze reads
 * the body only when the status is 200. It looks for three markers in a fixed order and stops at
 * the first one StrFind can extract: a strKey value, then a UID= value, then an AS60_ERR= code.
 * SetLoginResultErr maps the error code to a LogOnResult. A body with nothing recognised leaves
 * the result at InformationRetrievalError, and any other status becomes HttpError.
 */
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// Result of one log-on response; because the constructor defaults LoginResult to
    /// InformationRetrievalError, every path in Analyze that sets no result reports that value.
    /// </summary>
    internal class RecorderLogOnInfoData
    {
        private string _recUId;

        private bool _attestationFlg;

        /// <summary>
        /// Set together with AttestationFlg when the response carries a strKey value; on that path
        /// LoginResult keeps its default.
        /// </summary>
        private string _keyCode;

        private LogOnResult _loginResult;

        #region プロパティ

        public string RecUID
        {
            get { return _recUId; } 
            set { _recUId = value; }
        }

        public bool AttestationFlg
        {
            get { return _attestationFlg; }
            set { _attestationFlg = value; }
        }

        public string KeyCode
        {
            get { return _keyCode; }
            set { _keyCode = value; }
        }

        public LogOnResult LoginResult
        {
            get { return _loginResult; }
            set { _loginResult = value; }
        }

        #endregion

        public RecorderLogOnInfoData()
        {
            LoginResult = LogOnResult.InformationRetrievalError;
        }
    }

    public class RecorderLogOnCgiRetAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>
        /// The codes include their double quotes because StrFind copies everything between
        /// AS60_ERR= and the semicolon, quotes and all; a response carrying "02" therefore matches
        /// USER_ERR.
        /// </summary>
        private const string EXCESS_ERR = "\"01\"";
        private const string USER_ERR = "\"02\"";
        private const string NWIMPOSSIBLE_ERR = "\"03\"";
        private const string HOST_ERR = "\"04\"";
        private const string CONFIG_ERR = "\"06\"";
        private const string MEASUREMENT_ERR = "\"07\"";
        private const string CONFIG_USER_ERR = "\"09\"";
        private const string REBOOTING_ERR = "\"10\"";
        private const string SLEEP_ERR = "\"11\"";
        private const string PLAY_ONRY_ERR = "\"12\"";
        private const string NO_DISK_ERR = "\"13\"";
        private const string IP_EASY_SETTING_ERR = "\"14\"";	// エアクリア
        private const string CHANGE_SETTING_ERR = "\"15\"";	// フルスペック機
        private const string BLACKOUT_ERR = "\"16\"";	// フルスペック機
        private const string SYSTEM_ERR = "\"99\"";
        /// <summary>
        /// Unquoted and used by StrFind rather than by the mapping: an extracted value equal to -1
        /// counts as not found.
        /// </summary>
        private const string OTHER_ERR = "-1";

        #region ICgiRetAnalyzer メンバ

        /// <summary>
        /// CGI 処理の結果を解析
        /// </summary>
        /// <param name="cgi">取得した文字列</param>
        /// <param name="statusCode">HTTPステータスコード</param>
        /// <param name="authenticationErr"></param>
        /// <returns>各データクラス</returns>
        public object Analyze(string cgi, System.Net.HttpStatusCode statusCode, bool authenticationErr)
        {
            // The result object is created before the status check, so even a failed request
            // returns a RecorderLogOnInfoData and never null.
            APLog.Print("Nd400", APLog.LogLevel.Debug, "RecorderLogOnCgiRetAnalyzer.Analyze()");

            // 受信ステータスコードが"OK"の場合のみ
            RecorderLogOnInfoData dataCls = new RecorderLogOnInfoData();
            {
                string strInfo = string.Empty;
                if (System.Net.HttpStatusCode.OK == statusCode)
                {
                    if (!string.IsNullOrEmpty(cgi))
                    {
                        // Order matters: a body holding both strKey and UID is treated as a key
                        // response, and the error marker is looked for only when neither of the
                        // others is found. A null or empty body skips all three checks.
                        if (StrFind("strKey = \"", "\"", cgi, ref strInfo))
                        {
                            dataCls.AttestationFlg = true;
                            dataCls.KeyCode = strInfo;
                        }
                        else if (StrFind("UID=", "&", cgi, ref strInfo))
                        {
                            // For a body containing UID=abc&x, StrFind returns abc and the log-on
                            // is marked OK.
                            dataCls.RecUID = strInfo;
                            dataCls.LoginResult = LogOnResult.OK;
                        }
                        else if (StrFind("AS60_ERR=", ";", cgi, ref strInfo))
                        {
                            // If the code is -1 or has no semicolon after it, StrFind fails and
                            // the default result stays.
                            dataCls.LoginResult = SetLoginResultErr(strInfo);
                        }
                    }
                }
                else
                {
                    // Any status other than 200 is reported as HttpError without the body being
                    // read.
                    dataCls.LoginResult = LogOnResult.HttpError;
                }
            }

            return dataCls;
        }

        #endregion

        /// <summary>
        /// Logonレスポンス文字列から特定文字列を検索して文字列を抽出する。
        /// </summary>
        /// <param name="KeyWord">検索する文字列 先頭句</param>
        /// <param name="KeyWordEnd">検索する文字列 終端句</param>
        /// <param name="cgiRetStr">検索する文字列</param>
        /// <param name="info">文字列抽出結果</param>
        private static bool StrFind(string KeyWord, string KeyWordEnd, string cgiRetStr, ref string info)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "RecorderLogOnCgiRetAnalyzer.StrFind()");

            string strSrc = cgiRetStr;

            // Cleared first, so the caller never sees a value left over from an earlier search
            // when false is returned.
            info = string.Empty;
            int keyWordLen = KeyWord.Length;
            // Only the first occurrence of the start marker is used; this IndexOf overload
            // compares using the current culture.
            int keyWordIndex = strSrc.IndexOf(KeyWord);
            if ((-1 < keyWordIndex) && (0 < keyWordLen))
            {
                //文字列結果を取得
                strSrc = strSrc.Substring(keyWordIndex + keyWordLen);
                //終端文字を探す
                int keyWordEndIdx = strSrc.IndexOf(KeyWordEnd);
                // An end marker directly after the start marker (index 0) counts as a miss, so an
                // empty value such as UID=& returns false.
                if ((0 < keyWordEndIdx) && (-1 != keyWordEndIdx))
                {
                    info = strSrc.Substring(0, keyWordEndIdx);
                    if (!info.Equals(OTHER_ERR))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Logonレスポンス文字列の結果がエラーの場合エラーコード解析
        /// </summary>
        /// <param name="ErrCode">エラーコード</param>
        /// <returns>LOGON結果</returns>
        private static LogOnResult SetLoginResultErr(string ErrCode)
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "RecorderLogOnCgiRetAnalyzer.SetLoginResultErr()");

            // Matching is exact and case-sensitive on the quoted string; SYSTEM_ERR maps to
            // OtherError, and an unlisted code falls through to InformationRetrievalError.
            switch (ErrCode)
            {
                case EXCESS_ERR:
                    return LogOnResult.CapacityOver;
                case USER_ERR:
                    return LogOnResult.UserError;
                case NWIMPOSSIBLE_ERR:
                    return LogOnResult.IpAddressUnmatch;
                case HOST_ERR:
                    return LogOnResult.LoggedOn;
                case CONFIG_ERR:
                    return LogOnResult.ConfigError;
                case MEASUREMENT_ERR:
                    return LogOnResult.BandTestError;
                case CONFIG_USER_ERR:
                    return LogOnResult.ConfigNotUser;
                case REBOOTING_ERR:
                    return LogOnResult.RebootError;
                case SLEEP_ERR:
                    return LogOnResult.SleepError;
                case PLAY_ONRY_ERR:
                    return LogOnResult.PlayOnlyError;
                case NO_DISK_ERR:
                    return LogOnResult.NoDiskError;
                case IP_EASY_SETTING_ERR:
                    return LogOnResult.IpEzSettingNow;
                case CHANGE_SETTING_ERR:
                    return LogOnResult.ChangeSettingNow;
                case BLACKOUT_ERR:
                    return LogOnResult.BlackOutError;
                case SYSTEM_ERR:
                    return LogOnResult.OtherError;
                default:
                    break;
            }
            return LogOnResult.InformationRetrievalError;
        }
    }
}
