/*
 * Turns the text body of the camera's audio status CGI reply into a CameraAudioInfo. Analyze
 * strips script blocks and HTML tags with ClearHtmlTag, splits what is left into key/value pairs
 * with SplitString, then reads aEnable, aOutUID and aOutStatus from those pairs. The result stays
 * InternalError unless the reply is HTTP 200, is not empty and carries an aEnable key.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using System;
using System.Net;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
	public class AudioStatusCgiRetAnalyzer : ICgiRetAnalyzer
	{
		/// <summary>
		/// Keys after aEnable are optional: a missing aOutUID or aOutStatus still gives Success,
		/// with those fields left at their defaults. Example: the lines 'aEnable=inout',
		/// 'aOutUID=u1' and 'aOutStatus=on' give AudioMode.InOut, OutUid 'u1' and OutStatus.On.
		/// </summary>
		public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
		{
			APLog.Print("Camera4K2K", APLog.LogLevel.Info, "AudioStatusCgiRetAnalyzer.Analyze()");
			CameraAudioInfo cameraAudioInfo = new CameraAudioInfo();
			cameraAudioInfo.Result = CameraAudioResult.InternalError;
			if (HttpStatusCode.OK != statusCode || string.IsNullOrEmpty(cgi))
			{
				return cameraAudioInfo;
			}
			string html = AudioStatusCgiRetAnalyzer.ClearHtmlTag(cgi);
			System.Collections.Generic.Dictionary<string, string> dictionary = AudioStatusCgiRetAnalyzer.SplitString(html);
			if (!dictionary.ContainsKey("aEnable"))
			{
				return cameraAudioInfo;
			}
			string aEnable = dictionary["aEnable"];
			// An aEnable value not listed below leaves AudioMode at its default, yet the result is
			// still marked Success.
			switch (aEnable)
			{
			case "0":
				cameraAudioInfo.AudioMode = AudioMode.Off;
				break;
			case "1":
			case "in":
				cameraAudioInfo.AudioMode = AudioMode.In;
				break;
			case "out":
				cameraAudioInfo.AudioMode = AudioMode.Out;
				break;
			case "inout":
				cameraAudioInfo.AudioMode = AudioMode.InOut;
				break;
			case "inout_full":
				cameraAudioInfo.AudioMode = AudioMode.InOutFull;
				break;
			}
			cameraAudioInfo.Result = CameraAudioResult.Success;
			if (!dictionary.ContainsKey("aOutUID"))
			{
				return cameraAudioInfo;
			}
			cameraAudioInfo.OutUid = dictionary["aOutUID"];
			if (!dictionary.ContainsKey("aOutStatus"))
			{
				return cameraAudioInfo;
			}
			string outStatus = dictionary["aOutStatus"];
			// Any aOutStatus other than 'on' or 'off' leaves OutStatus at its default.
			if (outStatus == "on")
			{
				cameraAudioInfo.OutStatus = OutStatus.On;
				return cameraAudioInfo;
			}
			if (!(outStatus == "off"))
			{
				return cameraAudioInfo;
			}
			cameraAudioInfo.OutStatus = OutStatus.Off;
			return cameraAudioInfo;
		}

		/// <summary>
		/// Script and noscript blocks are removed first, with their bodies, so their inner text
		/// never reaches the key/value parse. The remaining tags are dropped after that, so
		/// '&lt;p&gt;aEnable=1&lt;/p&gt;' becomes 'aEnable=1'.
		/// </summary>
		private static string ClearHtmlTag(string html)
		{
			System.Text.RegularExpressions.Regex regexScript = new System.Text.RegularExpressions.Regex("<(no)?script.*?script>", System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			System.Text.RegularExpressions.Regex regexTag = new System.Text.RegularExpressions.Regex("<.*?>", System.Text.RegularExpressions.RegexOptions.Singleline);
			string withoutScripts = regexScript.Replace(html, "");
			return regexTag.Replace(withoutScripts, "");
		}

		private static System.Collections.Generic.Dictionary<string, string> SplitString(string cgiRetStr)
		{
			System.Collections.Generic.Dictionary<string, string> dictionary = new System.Collections.Generic.Dictionary<string, string>();
			string[] newLine = new string[]
			{
				"\n",
				"\r\n"
			};
			string[] keyValueSeparator = new string[]
			{
				"="
			};
			string[] lines = cgiRetStr.Split(newLine, StringSplitOptions.RemoveEmptyEntries);
			foreach (string line in lines)
			{
				// Empty parts are removed, so a line such as 'key=' yields one part and is
				// skipped, and for 'a=b=c' only 'b' is kept as the value. Dictionary.Add throws
				// ArgumentException when a key repeats.
				string[] keyAndValue = line.Split(keyValueSeparator, StringSplitOptions.RemoveEmptyEntries);
				if (keyAndValue.Length >= 2)
				{
					dictionary.Add(keyAndValue[0].Trim(), keyAndValue[1].Trim());
				}
			}
			return dictionary;
		}
	}
}
