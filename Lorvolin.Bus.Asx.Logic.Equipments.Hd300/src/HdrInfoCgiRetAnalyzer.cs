/*
 * Turns an HD300 CGI response into an HdrInfoData holding a result code and the camera titles.
 * Analyze first checks the HTTP status. GetCameraTitleCount then probes the keys CAM_TITLE_01CH,
 * CAM_TITLE_02CH and so on through GetValue to count consecutive titles. Only a count of exactly 9
 * or 16 leads to AddHdrInfoItem, which reads those channels again, replaces disallowed characters
 * and fills the collection. Any other outcome leaves the collection null with an error result
 * code.
 */
using System.Net;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;


namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    /// <summary>
    /// Analyzes the CGI response holding the HDR camera titles.
    /// </summary>
    public class HdrInfoCgiRetAnalyzer
        : ICgiRetAnalyzer
    {
        /// <summary>
        /// Analyzes the CGI response.
        /// </summary>
        /// <param name="cgi">CGI response text</param>
        /// <param name="statusCode">HTTP status code of the CGI call</param>
        /// <returns>HdrInfoData holding the result code and the camera titles</returns>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            // Stays CgiError when the HTTP status is not OK, and the collection then stays null.
            CatalogInfoCallCgiResult resultCode = CatalogInfoCallCgiResult.CgiError;

            Collection<HdrInfoItem> colHdrinfoItem = null;

            if (statusCode == HttpStatusCode.OK)
            {
                // Once the status is OK, any path that does not reach success reports
                // AnalyzeError, for example a response with 12 consecutive titles.
                resultCode = CatalogInfoCallCgiResult.AnalyzeError;
                // Titles are gathered in a work collection that is published only on success, so a
                // partial list from a failed read is discarded.
                Collection<HdrInfoItem> workColHdrinfoItem = 
                    new Collection<HdrInfoItem>();
                // Key format of the camera titles in the CGI response
                string fmts = "CAM_TITLE_{0:D2}CH";

                // Only layouts of exactly 9 or 16 channels are accepted, and those channels are
                // then read again from 1 up to the count.
                switch (GetCameraTitleCount(cgi, fmts))
                {
                    case 9:
                        if (true == AddHdrInfoItem(cgi, fmts, (short)1, (short)9,
                            ref workColHdrinfoItem))
                        {
                            colHdrinfoItem = workColHdrinfoItem;
                            resultCode = CatalogInfoCallCgiResult.Successed;
                        }
                        break;
                    case 16:
                        if (true == AddHdrInfoItem(cgi, fmts, (short)1, (short)16,
                            ref workColHdrinfoItem))
                        {
                            colHdrinfoItem = workColHdrinfoItem;
                            resultCode = CatalogInfoCallCgiResult.Successed;
                        }

                        break;
                    default:
                        break;
                }
                
            }
            return new HdrInfoData(resultCode, colHdrinfoItem);
        }

        /// <summary>
        /// Gets the value for the given channel from the CGI response.
        /// </summary>
		private static bool GetValue(string cgiReturn, short ch, string fmt, ref string value)
		{
			string keyBuf;
	        string valBuf;

			// With ch 3 the key becomes CAM_TITLE_03CH, because D2 pads single digits to two.
			keyBuf = string.Format(null, fmt, ch);
			// The value is looked up by key with CRLF as the terminator; a null result counts as a
			// missing key and leaves value untouched.
			valBuf = AnalyzeHelper.Find(cgiReturn, keyBuf, "\r\n");
			if (valBuf != null)
			{
				value = valBuf;
				return true;
			}
			return false;
		}

        /// <summary>
        /// Reads the camera titles of the given channels, replaces disallowed
        /// characters and adds them to the collection.
        /// </summary>
        private static bool AddHdrInfoItem(string cgiReturn, string fmts,
            short startChannelCount, short endChannelCount,
            ref Collection<HdrInfoItem> colHdrinfoItem)
        {
            // Each entry is replaced by a space; the entry written with four backslashes in source
            // is two backslash characters, so a doubled backslash becomes one space.
            string[] banList =
            {
                "!",
                "^",
                "@",
                "[",
                "]",
                "\\\\",
                "$",
                "%",
                "'",
                "=",
                "~",
                @"`",
                "{",
                "}",
                "<",
                ">",
                "|",
                "_",
            };
            string camTitleBuf = "";
            bool retGetValue;
            string preCankaedaCamTitle;

            for (short i = startChannelCount; i <= endChannelCount; ++i)
            {
                retGetValue = GetValue(cgiReturn, i, fmts, ref camTitleBuf);
                // Stops at the first missing channel, and entries already added stay in the
                // caller's work collection.
                if (retGetValue == false)
                {
                    APLog.Print("Hd300", APLog.LogLevel.Error, "HdrInfoCgiRetAnalyzer.AddHdrInfoItem()" +
                        " " + fmts + " 不正(null)");
                    return false;
                }

                // The original title is kept so the title before and after replacement can be
                // logged when it changed.
                preCankaedaCamTitle = camTitleBuf;
                foreach (string ban in banList)
                {
                    camTitleBuf = camTitleBuf.Replace(ban, " ");
                }
                // Runs after the list, so any single backslash left over is removed rather than
                // spaced: two backslashes between A and B give "A B", a single one gives "AB".
                camTitleBuf = camTitleBuf.Replace("\\", "");

                if (camTitleBuf != preCankaedaCamTitle)
                {
                    APLog.Print("Hd300", APLog.LogLevel.Error,
                        "HdrInfoCgiRetAnalyzer.AddHdrInfoItem() ch=" + i.ToString() +
                        ", " + "カメラタイトル変更[" + preCankaedaCamTitle + "]-->[" +
                        camTitleBuf + "]");
                }

                HdrInfoItem hdrinfoItem =
                    new HdrInfoItem(camTitleBuf, i);

                colHdrinfoItem.Add(hdrinfoItem);
            }

            return true;
        }

        /// <summary>
        /// Counts the consecutive camera titles in the CGI response (at most 16).
        /// </summary>
        private static int GetCameraTitleCount(string cgiReturn, string fmt)
        {
            string camTitleBuf = "";
            int ret = 0;

            // Probes channels 1 to 16 in order and stops at the first missing key, so a gap at
            // channel 5 gives 4 even if later keys exist.
            for (int i = 1; i <= 16; ++i)
            {
                if (GetValue(cgiReturn, (short) i, fmt, ref camTitleBuf) == false)
                {
                    APLog.Print("Hd300", APLog.LogLevel.Error, "HdrInfoCgiRetAnalyzer.GetCamereTitleCount()" +
                        " " + fmt + " 不正(null)");
                    break;
                }
                ret++;
            }
            return ret;
        }
    }
}
