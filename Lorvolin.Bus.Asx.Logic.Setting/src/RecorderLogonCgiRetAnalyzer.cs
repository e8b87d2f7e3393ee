/*
 * Parses a recorder logon CGI response into a RecorderLogOnInfoData. On HTTP 200, Analyze searches
 * the body for a key string, then a UID, then an AS60_ERR code, stopping at the first one StrFind
 * finds; SetLoginResultErr maps an error code to a LogOnResult. Any other status gives
 * CommonError, and an empty or unmatched body leaves the new object's defaults.
 */
using System;
using Lorvolin.Bus.Asx.FW.CgiLib;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Equipments = Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    #region
    /// <summary>
    /// 機器登録レンスポンス解析クラス
    /// </summary>
    public class RecorderLogOnCgiRetAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>
        /// Codes include their double quotes because StrFind returns the text between AS60_ERR= and
        /// ; exactly as it appears, for example "03" with its quotes.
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
        private const string IP_EASY_SETTING_ERR = "\"14\"";
        private const string CHANGE_SETTING_ERR = "\"15\"";
        private const string BLACKOUT_ERR = "\"16\"";
        private const string SYSTEM_ERR = "\"99\"";
        /// <summary>
        /// Has no quotes; StrFind treats an extracted value of exactly -1 as not found.
        /// </summary>
        private const string OTHER_ERR = "-1";

        public object Analyze(string cgi, System.Net.HttpStatusCode statusCode, bool authenticationErr)
        {
            APLog.Print("Setting", APLog.LogLevel.Debug, "RecorderLogOnCgiRetAnalyzer.Analyze()");
            
            RecorderLogOnInfoData recorderLogOnResult = new RecorderLogOnInfoData();
            string resultParts = string.Empty;
            if (HttpStatusCode.OK == statusCode)
            {
                if (false == string.IsNullOrEmpty(cgi))
                {
                    // Order matters: a body that holds both a key and a UID is read only for the
                    // key. A found key sets AttestationFlg and KeyCode but leaves LoginResult at
                    // its default.
                    if (StrFind("strKey = \"", "\"", cgi, out resultParts))
                    {
                        recorderLogOnResult.AttestationFlg = true;
                        recorderLogOnResult.KeyCode = resultParts;
                    }
                    else if (StrFind("UID=", "&", cgi, out resultParts))
                    {
                        recorderLogOnResult.RecUID = resultParts;
                        recorderLogOnResult.LoginResult = Equipments.Common.LogOnResult.OK;
                    }
                    else if (StrFind("AS60_ERR=", ";", cgi, out resultParts))
                    {
                        // For example, AS60_ERR="07"; yields "07" with its quotes, which maps to
                        // AccessRejectedAsMeasuring.
                        recorderLogOnResult.LoginResult = SetLoginResultErr(resultParts);
                    }
                }
            }
            else
            {
                recorderLogOnResult.LoginResult = Equipments.Common.LogOnResult.CommonError;
            }

            return recorderLogOnResult;
        }

        /// <summary>
        /// キーワード検索取得(前後必要)
        /// </summary>
        /// <param name="KeyWord"></param>
        /// <param name="KeyWordEnd"></param>
        /// <param name="cgiRetStr"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        private static bool StrFind(string KeyWord, string KeyWordEnd, string cgiRetStr, out string info)
        {
            APLog.Print("Setting", APLog.LogLevel.Debug, "RecorderLogOnCgiRetAnalyzer.StrFind()");
            string wCgiRetStr = cgiRetStr;
            info = string.Empty;

            int kWordLen = KeyWord.Length;

            // Only the first occurrence of KeyWord counts, and the end marker is searched for just
            // after it. Example: the body strKey = "ABC12" leaves the remainder ABC12" and gives
            // info ABC12.
            int kwPos = wCgiRetStr.IndexOf(KeyWord);
            // An empty KeyWord would match at position 0, so the length test rejects it.
            if (-1 < kwPos && 0 < kWordLen)
            {
                wCgiRetStr = wCgiRetStr.Substring(kwPos + kWordLen);
                int kwEndPos = wCgiRetStr.IndexOf(KeyWordEnd);
                // The end marker must come after at least one character, so an empty value such as
                // UID=& is rejected.
                if (0 < kwEndPos && -1 != kwEndPos)
                {
                    info = wCgiRetStr.Substring(0, kwEndPos);
                    // A value of -1 is rejected even though info keeps it; Analyze uses the
                    // extracted value only on a true return.
                    if (false == OTHER_ERR.Equals(info))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// キーワードによるレコーダ接続結果コード絞込み
        /// </summary>
        /// <param name="ErrCode"></param>
        /// <returns></returns>
        private static Equipments.Common.LogOnResult SetLoginResultErr(string ErrCode)
        {
            APLog.Print("Setting", APLog.LogLevel.Debug, "RecorderLogOnCgiRetAnalyzer.SetLoginResultErr()");
            // Codes not listed here, for example "05" or "08", and any value without surrounding
            // quotes fall through to UnAuthorized.
            switch (ErrCode)
            {
                case EXCESS_ERR:
                    return Equipments.Common.LogOnResult.LogonUserError;
                case USER_ERR:
                    return Equipments.Common.LogOnResult.Error;
                case NWIMPOSSIBLE_ERR:
                    return Equipments.Common.LogOnResult.NetworkNotRegistered;
                case HOST_ERR:
                    return Equipments.Common.LogOnResult.LogonFailed;
                case CONFIG_ERR:
                    return Equipments.Common.LogOnResult.AccessRejectedAsConfiguring;
                case MEASUREMENT_ERR:
                    return Equipments.Common.LogOnResult.AccessRejectedAsMeasuring;
                case CONFIG_USER_ERR:
                    return Equipments.Common.LogOnResult.ConfigUserNotRegistered;
                case REBOOTING_ERR:
                    return Equipments.Common.LogOnResult.AccessRejectedAsRebooting;
                case SLEEP_ERR:
                    return Equipments.Common.LogOnResult.AccessRejectedAsSleeping;
                case PLAY_ONRY_ERR:
                    return Equipments.Common.LogOnResult.AccessRejectedAsPlayOnlyShift;
                case NO_DISK_ERR:
                    return Equipments.Common.LogOnResult.AccessRejectedAsDiskNotInstalled;
                case IP_EASY_SETTING_ERR:
                    return Equipments.Common.LogOnResult.AccessRejectedAsIPEasyConfiguring;
                case CHANGE_SETTING_ERR:
                    return Equipments.Common.LogOnResult.AccessRejectedAsChangeSetting;
                case BLACKOUT_ERR:
                    return Equipments.Common.LogOnResult.BlackoutError;
                case SYSTEM_ERR:
                    return Equipments.Common.LogOnResult.SystemError;
                default:
                    return Equipments.Common.LogOnResult.UnAuthorized;
            }
        }

    }
    #endregion
}
