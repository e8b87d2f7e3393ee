/*
 * Turns the body and HTTP status of device registration CGI responses into typed results: a serial
 * number, a channel license count, user authentication data, cipher key and channels, a license
 * status and a learned flag. Each Analyze gets the body, the status and an authentication-error
 * flag; most give null, or -1 for the license count, when the status is not OK or the expected
 * line is missing. Several read the body through RegistrationCgiLines.Read, which maps each
 * name=value line into a dictionary so an analyzer can look up one name. Where the authentication
 * flag is used, it turns the status into Unauthorized.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using CipherInfoData = global::DataModel.DeviceEditorDataModel.CipherInfoData;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 機器登録のシリアル番号取得（Recorder_Serial_Cgi, Camera_Serial_Cgi, Encoder_Serial_Cgi）の応答解析:
    /// 録画装置の "var SERIAL = "..."; "、カメラの "sSiri = " / "sSeri = " の行（AdminConsole の読み方）。
    /// 読めなければ null。
    /// </summary>
    public class SerialNoCgiRetAnalyzer : ICgiRetAnalyzer
    {
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            if (statusCode != HttpStatusCode.OK || string.IsNullOrEmpty(cgi))
            {
                return null;
            }
            // Keys are tried in this order, and the first one whose value is non-empty wins, so a
            // key found with an empty value falls through to the next key.
            foreach (string key in new[] { "var SERIAL =", "sSiri = ", "sSeri = " })
            {
                int pos = cgi.IndexOf(key, StringComparison.Ordinal);
                if (0 <= pos)
                {
                    pos += key.Length;
                    // The value runs to the next CR or LF, or to the end of the text when neither
                    // follows.
                    int end = cgi.IndexOfAny(new[] { '\r', '\n' }, pos);
                    // Example: the line 'var SERIAL = "AB12";' leaves ' "AB12";', which is trimmed
                    // to '"AB12";', then '"AB12"' once the semicolon goes, and finally AB12 once
                    // the quotes go.
                    string value = ((0 > end) ? cgi.Substring(pos) : cgi.Substring(pos, end - pos)).Trim().TrimEnd(';').Trim().Trim('"');
                    if (0 < value.Length)
                    {
                        return value;
                    }
                }
            }
            return null;
        }
    }

    /// <summary>
    /// 録画装置のカメラ接続ライセンス数（Recorder_License_Cgi）: "MAX_CH=n" の行の n、なければ -1。
    /// </summary>
    public class RecorderLicenseCgiRetAnalyzer : ICgiRetAnalyzer
    {
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            string text;
            int maxCh;
            // 'MAX_CH=16' gives 16, while a zero, negative, non-numeric or missing MAX_CH gives
            // -1.
            return (statusCode == HttpStatusCode.OK && RegistrationCgiLines.Read(cgi).TryGetValue("MAX_CH", out text)
                && int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out maxCh) && 0 < maxCh) ? maxCh : -1;
        }
    }

    /// <summary>管理者ユーザー初期登録（UserAuthentication_Cgi, Recorder_UserAuthentication_Cgi）: HTTP ステータスと応答文</summary>
    public class UserAuthenticationCgiRetAnalyzer : ICgiRetAnalyzer
    {
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            // A null body becomes an empty string, so the result always carries text.
            return new UserAuthenticationData(authenticationErr ? HttpStatusCode.Unauthorized : statusCode, cgi ?? string.Empty);
        }
    }

    /// <summary>
    /// 録画装置の暗号設定情報（Cipher_Cgi）: "CIPHER_KEY=" の暗号化キーと "CIPHER_CH=" の暗号化チャンネル（カンマ区切り）。
    /// 読めなければ null。
    /// </summary>
    public class CipherInfoCgiRetAnalyzer : ICgiRetAnalyzer
    {
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            Dictionary<string, string> lines = RegistrationCgiLines.Read(cgi);
            string key, channels;
            // CIPHER_KEY must be present, though an empty value is still accepted; CIPHER_CH is
            // optional.
            if (statusCode != HttpStatusCode.OK || !lines.TryGetValue("CIPHER_KEY", out key))
            {
                return null;
            }
            List<int> cipherCh = new List<int>();
            int ch;
            lines.TryGetValue("CIPHER_CH", out channels);
            // Empty and non-numeric entries are dropped, so 'CIPHER_CH=1, 3,,x' gives [1, 3], and
            // a missing line gives an empty list.
            foreach (string text in (channels ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (int.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out ch))
                {
                    cipherCh.Add(ch);
                }
            }
            return new CipherInfoData(key, cipherCh);
        }
    }

    /// <summary>同時アクセスライセンス CGI（ConcurrentAccessLicense_Cgi）: HTTP ステータス</summary>
    public class ConcurrentAccessLicenseCgiRetAnalyzer : ICgiRetAnalyzer
    {
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            return authenticationErr ? HttpStatusCode.Unauthorized : statusCode;
        }
    }

    /// <summary>
    /// 同時アクセスライセンスチェック CGI（ConcurrentAccessLicenseCheck_Cgi）: "LEARNED=1" で true（リース中既学習）、
    /// "LEARNED=0" で false（リース中のみ未学習）、それ以外は null。
    /// </summary>
    public class ConcurrentAccessLicenseCheckCgiRetAnalyzer : ICgiRetAnalyzer
    {
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            string text;
            // Only an exact 1 or 0 counts; Read has already trimmed the value, so spaces around it
            // do no harm.
            if (statusCode != HttpStatusCode.OK || !RegistrationCgiLines.Read(cgi).TryGetValue("LEARNED", out text) || ("1" != text && "0" != text))
            {
                return null;
            }
            return "1" == text;
        }
    }

    /// <summary>"名前=値" の行（"=" のない行は読まない）</summary>
    internal static class RegistrationCgiLines
    {
        internal static Dictionary<string, string> Read(string text)
        {
            Dictionary<string, string> lines = new Dictionary<string, string>();
            foreach (string line in (text ?? string.Empty).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = line.IndexOf('=');
                // eq must be above zero, so a line starting with '=' is skipped. The split is at
                // the first '=', so a value may itself hold '='. A repeated name keeps its last
                // value.
                if (0 < eq)
                {
                    lines[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
            return lines;
        }
    }
}
