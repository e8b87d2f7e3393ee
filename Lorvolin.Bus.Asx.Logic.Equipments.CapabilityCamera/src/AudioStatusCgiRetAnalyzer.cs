/*
 * Turns the text body of a camera audio-status CGI reply into a CameraAudioInfo. Analyze starts
 * from a result marked NG and parses only when the HTTP status is OK and the body is non-empty.
 * ClearHtmlTag first strips script blocks and then every other tag, and SplitString turns the
 * remaining key=value lines into a dictionary. The aEnable key sets the audio mode and marks the
 * result OK, and only then are aOutUID and aOutStatus read.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
	using System;
    using System.Collections.Generic;
    using System.Net;
	using System.Text.RegularExpressions;

	using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.CgiLib;

	/// <summary>
	/// カメラ音声ステータスCGIの返り値取得クラス
	/// </summary>
	public class AudioStatusCgiRetAnalyzer : ICgiRetAnalyzer
	{
		/// <summary>
		/// 音声ステータスCGIの返り値を取得
		/// </summary>
		/// <param name="cgi">音声ステータスCGIの返り値</param>
		/// <param name="statusCode">HTTPステイタスコード</param>
		/// <param name="authenticationErr">認証エラーの場合はtrue,それ以外はfalse</param>
		/// <returns>音声ステータスCGIの返り値文字列</returns>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
		{
            APLog.Print("CapabilityCamera", APLog.LogLevel.INFO, "AudioStatusCgiRetAnalyzer.Analyze()");
            //返り値を初期化する
            // ソース改善項目No.73 START --------------------------------------------------
            CameraAudioInfo audioInfo = new CameraAudioInfo();
			// ソース改善項目No.73 END --------------------------------------------------
			audioInfo.Result = CameraAudioResult.NG;

			// Any other HTTP status, or a null or empty body, returns the NG result with every
			// other field as the new CameraAudioInfo left it.
			if (HttpStatusCode.OK == statusCode && !string.IsNullOrEmpty(cgi))
			{
				Dictionary<string, string> resultDictionary = SplitString(ClearHtmlTag(cgi));

                // 音声制御状態
				if (resultDictionary.ContainsKey("aEnable"))
				{
                    // A value not listed below, such as "2", leaves AudioMode unchanged but still
                    // makes the result OK.
                    switch (resultDictionary["aEnable"])
                    {
                        case "0":
                            audioInfo.AudioMode = AudioMode.NoAudio;
                            break;

                        case "1":
                        // Both "1" and "in" mean input audio only.
                        case "in":
                            audioInfo.AudioMode = AudioMode.InAudioOnly;
                            break;

                        case "out":
                            audioInfo.AudioMode = AudioMode.OutAudioOnly;
                            break;

                        case "inout":
                            audioInfo.AudioMode = AudioMode.InOutAudio;
                            break;

                        case "inout_full":
                            audioInfo.AudioMode = AudioMode.InOutAudioFull;
                            break;
                    }
                    audioInfo.Result = CameraAudioResult.OK;

                    // 下り音声配信UID
					if (resultDictionary.ContainsKey("aOutUID"))
					{
                        audioInfo.OutUid = resultDictionary["aOutUID"];

                        // 下り音声配信状態
                        if (resultDictionary.ContainsKey("aOutStatus"))
                        {
                            switch (resultDictionary["aOutStatus"])
                            {
                                case "on":
                                    audioInfo.OutStatus = OutStatus.Active;
                                    break;

                                case "off":
                                    audioInfo.OutStatus = OutStatus.Inactive;
                                    break;
                            }
                        }
					}
				}
			}

			return audioInfo;
		}

		/// <summary>
		/// HTMLタグを除去する
		/// </summary>
		/// <param name="html">HTML文字列</param>
		/// <returns>HTMLタグを除去したHTML文字列</returns>
		private static string ClearHtmlTag(string html)
		{
			// Script and noscript blocks are removed before the generic tag pass so that their
			// inner text does not survive as stray lines. The lazy match with Singleline stops at
			// the first closing script tag, even across newlines.
			Regex script = new Regex(@"<(no)?script.*?script>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			Regex regex = new Regex(@"<.*?>", RegexOptions.Singleline);

			string tempHtml = script.Replace(html, string.Empty);
			tempHtml = regex.Replace(tempHtml, string.Empty);

			return tempHtml;
		}

		/// <summary>HTMLをゴミ取りした文字列を渡し、キーとその値をDictionaryで返す</summary>
		/// <param name="cgiRetStr">カメラから返されたCGIのレスポンス</param>
		/// <returns>CGIのReturnをパースした結果</returns>
		private static Dictionary<string, string> SplitString(string cgiRetStr)
		{
			Dictionary<string, string> retDic = new Dictionary<string, string>();

			string[] lineDelimiter = { "\n", "\r\n" };
			string[] variableDelimiter = { "=" };
			foreach (string retLine in cgiRetStr.Split(lineDelimiter, System.StringSplitOptions.RemoveEmptyEntries))
			{
				// Because of RemoveEmptyEntries, "key=" yields one part and is skipped, and
				// "a=b=c" keeps only "a" and "b".
				string[] strSplit = retLine.Split(variableDelimiter, System.StringSplitOptions.RemoveEmptyEntries);
				// A key seen twice makes Dictionary.Add throw ArgumentException, which leaves
				// Analyze.
				if (2 <= strSplit.Length)
				{
					// ソース改善項目No.78 START --------------------------------------------------
					retDic.Add(strSplit[0].Trim(), strSplit[1].Trim());
					// ソース改善項目No.78 END --------------------------------------------------
				}
			}

			return retDic;
		}
    }
}
