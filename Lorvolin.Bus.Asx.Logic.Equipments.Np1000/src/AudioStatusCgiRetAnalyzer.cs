/*
 * Turns the text body of the camera's audio-status CGI response into a CameraAudioInfo. Analyze
 * first strips script blocks and HTML tags with ClearHtmlTag. It then splits what remains into
 * key/value pairs with SplitString and reads aEnable, aOutUID and aOutStatus from that dictionary.
 * The result is Error unless the HTTP status is OK, the body is non-empty and an aEnable key is
 * present.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
    /// <summary>
    /// カメラの音声情報取得CGIの戻り値をパースするクラス
    /// </summary>
    public class AudioStatusCgiRetAnalyzer : Lorvolin.Bus.Asx.FW.CgiLib.ICgiRetAnalyzer
    {

        #region ICgiRetAnalyzer メンバ

        /// <summary>
        /// 音声情報取得CGIの戻り値を解析し、カメラから返された音声情報を返す
        /// </summary>
        /// <param name="cgi">CGIの送信結果（戻り値）</param>
        /// <param name="statusCode">Ｗｅｂレスポンスのステータスコード</param>
        /// <param name="authenticationErr">認証エラーの場合true</param>
        /// <returns>カメラから返された音声情報</returns>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "AudioStatusCgiRetAnalyzer.Analyze()");
            // Result is set to Error right after creation, so a non-OK status, an empty body or a
            // missing aEnable key all return Error with the other fields at their initial values.
            CameraAudioInfo ret = new CameraAudioInfo();
            // 初期化
            ret.Result = CameraAudioResult.Error;

            // ステータスコードが Http_OK かつ CGI送信結果(戻り値)が空白でない場合
            if ((HttpStatusCode.OK == statusCode) && !string.IsNullOrEmpty(cgi))
            {
                // CGIの戻り値を解析
                Dictionary<string, string> allPram = SplitString(ClearHtmlTag(cgi));

                // Success depends only on aEnable being present. An aEnable value outside the
                // listed cases still yields Success, with AudioMode left as new CameraAudioInfo
                // set it.
                if (allPram.ContainsKey("aEnable"))
                {
                    switch (allPram["aEnable"])
                    {
                        case "0":
                            ret.AudioMode = AudioMode.Off;
                            break;

                        // Both "1" and "in" map to In, so aEnable=1 and aEnable=in give the same
                        // result.
                        case "1":
                        case "in":
                            ret.AudioMode = AudioMode.In;
                            break;

                        case "out":
                            ret.AudioMode = AudioMode.Out;
                            break;

                        case "inout":
                            ret.AudioMode = AudioMode.InOut;
                            break;

                        case "inout_full":
                            ret.AudioMode = AudioMode.InOutFull;
                            break;
                    }
                    ret.Result = CameraAudioResult.Success;

                    // aOutStatus is read only when aOutUID is also present. An aOutStatus other
                    // than "on" or "off" leaves OutStatus at its initial value.
                    if (allPram.ContainsKey("aOutUID"))
                    {
                        ret.OutUid = allPram["aOutUID"];

                        if (allPram.ContainsKey("aOutStatus"))
                        {
                            switch (allPram["aOutStatus"])
                            {
                                case "on":
                                    ret.OutStatus = OutStatus.On;
                                    break;

                                case "off":
                                    ret.OutStatus = OutStatus.Off;
                                    break;
                            }
                        }
                    }
                }
            }
            return ret;
        }
        #endregion

        #region プライベートメソッド

        /// <summary>
        /// HTMLタグを除去する
        /// </summary>
        /// <param name="html"></param>
        /// <returns></returns>
        private static string ClearHtmlTag(string html)
        {
            // The lazy .*? with Singleline makes each match end at the first following "script>",
            // even across line breaks. This removes <script>...</script> and
            // <noscript>...</noscript> blocks with their contents, ignoring case.
            var rStyle = new Regex("<(no)?script.*?script>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            var rHtml = new Regex("<.*?>", RegexOptions.Singleline);

            string txt;
            // Script blocks go first so that their inner text is not left behind, since the
            // generic pattern removes only the tags themselves. Example:
            // "<html><body>aEnable=in\naOutUID=12\n</body></html>" becomes
            // "aEnable=in\naOutUID=12\n".
            txt = rStyle.Replace(html, "");
            txt = rHtml.Replace(txt, "");

            return txt;
        }

        /// <summary>
        /// "\n" , "=" で文字列を分割する
        /// </summary>
        /// <param name="cgiRetStr">cgi戻り値</param>
        /// <returns>分割した文字列リスト</returns>
        private static Dictionary<string, string> SplitString(string cgiRetStr)
        {
            Dictionary<string, string> prameter = new Dictionary<string, string>();

            // 最初に"\n"で分割
            string[] splitCGI = new string[] { "\n", "\r\n" };
            // Empty entries are dropped, so blank lines and a trailing newline add nothing.
            string[] splitStr = cgiRetStr.Split(splitCGI, StringSplitOptions.RemoveEmptyEntries);

            // 次に"="で分割
            string[] splitParam = new string[] { "=" };
            foreach (var param in splitStr)
            {
                // Example: "aOutStatus = on" splits into "aOutStatus " and " on", which are
                // trimmed to aOutStatus and on. A line "key=" yields one part and is skipped,
                // "a=b=c" keeps only "b", and a line without "=" is skipped.
                string[] temp = param.Split(splitParam, StringSplitOptions.RemoveEmptyEntries);
                if (temp.Length >= 2)
                {
                    // Dictionary.Add throws ArgumentException when the same key appears twice
                    // after trimming, so a repeated key makes the whole parse throw.
                    prameter.Add(temp[0].Trim(), temp[1].Trim());
                }
            }
            return prameter;
        }
        #endregion
    }
}
