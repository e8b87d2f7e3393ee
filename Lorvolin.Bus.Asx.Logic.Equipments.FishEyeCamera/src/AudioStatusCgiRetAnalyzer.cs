/*
 * Turns the text body of the camera's audio-status CGI reply into a CameraAudioInfo. Analyze first
 * requires an HTTP 200 reply with a non-empty body. ClearHtmlTag then strips script blocks and all
 * other tags, and SplitString turns the remaining lines into a key/value table. The keys aEnable,
 * aOutUID and aOutStatus are mapped onto AudioMode, OutUid and OutStatus. Result stays
 * UnExpectedError unless aEnable is found.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera
{
	/// <summary>
	/// 音声状態取得CGI応答解析クラス
	/// </summary>
	public class AudioStatusCgiRetAnalyzer : ICgiRetAnalyzer
	{
		#region パブリック メソッド
		/// <summary>
		/// CGI応答解析メソッド
		/// </summary>
		/// <param name="cgi">CGI応答文字列</param>
		/// <param name="statusCode">HTTPステータスコード</param>
		/// <param name="authenticationErr">認証エラー有無</param>
		/// <returns>解析後情報</returns>
		public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
		{
			APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, "AudioStatusCgiRetAnalyzer.Analyze()");
			CameraAudioInfo audioInfo = new CameraAudioInfo();
			// Result is raised to OK only once aEnable is found, so a non-200 status, an empty
			// body or a reply without aEnable all return this value.
			audioInfo.Result = CameraAudioResult.UnExpectedError;

			if (HttpStatusCode.OK == statusCode && !string.IsNullOrEmpty(cgi))
			{
                //パラメータの抜き出し
                Dictionary<string, string> hashTable = SplitString(ClearHtmlTag(cgi));
                if (hashTable.ContainsKey("aEnable"))
				{
					// An aEnable value not listed here leaves AudioMode at its default while
					// Result still becomes OK; "1" and "in" both mean listen-only.
					switch (hashTable["aEnable"])
					{
						case "0":		// 非アクティブ
							audioInfo.AudioMode = AudioMode.None;
							break;
						case "1":		// 受信のみ
                        case "in":
							audioInfo.AudioMode = AudioMode.ListenOnly;
							break;
						case "out":		// 送信のみ
							audioInfo.AudioMode = AudioMode.TalkOnly;
							break;
						case "inout":	// 双方向
							audioInfo.AudioMode = AudioMode.TalkAndListen;
							break;
                        case "inout_full":    // 双方向（全二重）
                            audioInfo.AudioMode = AudioMode.FullDuplex;
                            break;
                    }

					audioInfo.Result = CameraAudioResult.OK;

					// OutStatus is read only when aOutUID is present, and an aOutStatus other than
					// on or off leaves OutStatus at its default.
					if (hashTable.ContainsKey("aOutUID"))
					{
						audioInfo.OutUid = hashTable["aOutUID"];

						if (hashTable.ContainsKey("aOutStatus"))
						{
							switch (hashTable["aOutStatus"])
							{
								case "on":
									audioInfo.OutStatus = OutStatus.MyUID;
									break;
								case "off":
									audioInfo.OutStatus = OutStatus.None;
									break;
							}
						}
					}
				}
			}
			return audioInfo;
		}
		#endregion

		#region プライベート メソッド
		/// <summary>
        /// html形式文字列からタグ類（scriptとか）を削除
        /// </summary>
        /// <param name="html">変換したいhtml文字列</param>
        /// <returns>変換後の文字列</returns>
        private static string ClearHtmlTag(string html)
        {
            // The first pattern drops whole script or noscript blocks with their content, matched
            // lazily up to the nearest text ending in "script>". The second then removes every
            // remaining tag but keeps the text between tags, so "<body>aEnable=1<br>\n</body>"
            // becomes "aEnable=1\n".
            Regex scriptReg = new Regex(@"<(no)?script.*?script>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            Regex styleReg = new Regex(@"<.*?>", RegexOptions.Singleline);
            string temp;
            temp = scriptReg.Replace(html, "");
            temp = styleReg.Replace(temp, "");

            return temp;
        }

		/// <summary>
		/// CGI 戻り値から＝で分割した文字列を返す
		/// </summary>
        /// <param name="cgiRetStr">CGI応答文字列</param>
		/// <returns></returns>
		private static Dictionary<string, string> SplitString(string cgiRetStr)
		{
            Dictionary<string, string> parameterTable = new Dictionary<string, string>();
			string[] cols    = new string[] {"\n", "\r\n"};					// 部分文字列終端の区切文字列
			string[] strings = new string[] {"="};							// 部分文字列
			string[] rows    = cgiRetStr.Split(cols, StringSplitOptions.RemoveEmptyEntries);

			foreach (string row in rows)
			{
				// Each row is split at every "=" and empty pieces are dropped. So "aOutUID=12"
				// gives (aOutUID, 12), "a=b=c" keeps only b, and "key=" or "=value" leave one
				// piece and are skipped.
				string[] items = row.Split(strings, StringSplitOptions.RemoveEmptyEntries);
				if (items.Length >= 2)
				{
					// Dictionary.Add throws ArgumentException if the same trimmed key appears on
					// two rows.
					parameterTable.Add(items[0].Trim(), items[1].Trim());
				}
			}

			return parameterTable;
		}
		#endregion
	}
}
