/*
 * Parses an HTTP status reply body into a CameraAudioInfo that holds the audio mode and the output
 * status. Analyze first strips script blocks and markup with ClearHtmlTag. SplitString then turns
 * the remaining "key=value" lines into a dictionary, and Analyze reads the "aEnable", "aOutUID"
 * and "aOutStatus" keys from it. The result starts as OtherError. It becomes Ok only when the
 * status is 200, the body is non-empty and "aEnable" is present, so a caller can tell a parsed
 * reply from an unusable one by Result alone.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Net;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
	/// <summary>
	/// [Nt304_Status.cgi]のCGI解析クラス
	/// </summary>
    public class AudioStatusCgiRetAnalyzer : ICgiRetAnalyzer
	{
		/// <summary>
        /// [Nt304_Status.cgi]のCGI解析メソッド
		/// </summary>
		/// <param name="cgi">Nt304_Status.cgiから取得してきたHTTPBody部文字列</param>
		/// <param name="statusCode">HTTP応答ステータスコード</param>
		/// <param name="authenticationErr">認証エラー有無</param>
		/// <returns>カメラ現在状態</returns>
		public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
		{
            APLog.Print("Nt304", APLog.LogLevel.VERBOSE, "AudioStatusCgiRetAnalyzer.Analyze()");

			//CGI解析結果返却用の情報クラスを生成
            CameraAudioInfo retAnsStatus = new CameraAudioInfo();
			//何も取れなかった時はOtherErrorを設定してるが、OKのときは正しい値を入れるので、ここでは決め打ち
			retAnsStatus.Result = CameraAudioResult.OtherError;

			//カメラとの疎通確認と認証情報のチェックができている場合
			if ((HttpStatusCode.OK == statusCode) && (!string.IsNullOrEmpty(cgi)))
			{
				//CGI解析結果返却用の情報クラスを生成
				Dictionary<string, string> responseDictionary = SplitString( ClearHtmlTag(cgi) );

                /* 以下はKey名で情報の意味を判断 */


                /* "aEnable" Audio output setting */
                if ( responseDictionary.ContainsKey( "aEnable" ) )
                {
                    // Values are compared exactly and are case-sensitive. "1" and "in" both give
                    // IN, and "inouta" and "inout_full" both give INOUT_FULL. An unrecognised
                    // value leaves AudioMode as CameraAudioInfo set it.
                    switch (responseDictionary["aEnable"])
                    {
                        case "0":
                            retAnsStatus.AudioMode = AudioMode.NONE;
                            break;
                        case "1":
                        case "in":
                            retAnsStatus.AudioMode = AudioMode.IN;
                            break;
                        case "out":
                            retAnsStatus.AudioMode = AudioMode.OUT;
                            break;
                        case "inout":
                            retAnsStatus.AudioMode = AudioMode.INOUT;
                            break;
                        case "inouta":
                        case "inout_full":
                            retAnsStatus.AudioMode = AudioMode.INOUT_FULL;
                            break;
                        default:
                            break;

                    }
                    // Ok depends only on "aEnable" being present, not on its value matching one of
                    // the cases above.
                    retAnsStatus.Result = CameraAudioResult.Ok;

                    /* "aOutUID: UID for output", "aOutStatus: Output"*/
                    if (responseDictionary.ContainsKey("aOutUID"))
                    {
                        // aOutStatus is read only when aOutUID exists, so a reply that has a
                        // status but no UID leaves both OutUid and OutStatus untouched.
                        retAnsStatus.OutUid = responseDictionary["aOutUID"];
                        if (responseDictionary.ContainsKey("aOutStatus"))
                        {
                            // Only lower-case "on" and "off" are recognised; any other text leaves
                            // OutStatus at its default.
                            switch (responseDictionary["aOutStatus"])
                            {
                                case "on":
                                    retAnsStatus.OutStatus = OutStatus.ON;
                                    break;
                                case "off":
                                    retAnsStatus.OutStatus = OutStatus.OFF;
                                    break;
                            }
                        }
                    }
                }

			}

			return retAnsStatus;
		}

        /// <summary>
        /// Html文字列をクリアする
        /// </summary>
        /// <param name="html">クリア前のHtml文字列</param>
        /// <returns>クリア後のHtml文字列</returns>
        private static string ClearHtmlTag(string html)
        {
            // Script and noscript blocks are removed first, with Singleline so that "." spans line
            // breaks, so their inner text does not survive as bare text once the tags are gone.
            // The non-greedy ".*?" stops at the first closing "script>".
            Regex regexScript = new Regex("<(no)?script.*?script>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            Regex regexTag = new Regex("<.*?>", RegexOptions.Singleline);
            string res;

            res = regexScript.Replace(html, "");
            // Every remaining tag is then removed and the text between tags is kept; for example,
            // "<p>aEnable=in</p>" becomes "aEnable=in".
            res = regexTag.Replace(res, "");

            return res;
        }

        /// <summary>
        /// 文字列を分割し、ディクショナリにして返却する
        /// </summary>
        /// <param name="cgiRetStr">CGI返信文字列</param>
        /// <returns>CGI応答解析結果</returns>
        private static Dictionary<string, string> SplitString(string cgiRetStr)
        {
            // Lines are split on "\n" or "\r\n", and blank lines are dropped.
            Dictionary<string, string> ret = new Dictionary<string, string>();

            //文字列を繰り返し処理で分割　\n, \r\n 改行で分ける
            foreach (string str in cgiRetStr.Split(new string[] { "\n", "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                //文字列を=で分割　
                string[] strArray = str.Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
                // The "=" split drops empty pieces. So "aEnable=" yields one piece and is skipped,
                // and "a=b=c" keeps only "b" as its value. Keys and values are trimmed, and
                // Dictionary.Add throws ArgumentException when a key appears on two lines.
                if (strArray.Length >= 2)
                {
                    //配列の0番目をキーに、1番目を値に設定
                    ret.Add(strArray[0].Trim(), strArray[1].Trim());
                }
            }
            return ret;
        }
	}
}
