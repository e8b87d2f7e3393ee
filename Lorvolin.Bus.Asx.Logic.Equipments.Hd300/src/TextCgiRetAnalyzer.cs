/*
 * Turns the raw body of a text CGI reply into a TextCgiRet, or null. A successful, non-empty body
 * is checked first for a play-mode value and then for caption text. The first match decides the
 * result, so a body carrying both yields only the play mode.
 */
using System;
using System.Net;
using System.Text;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    /// <summary>
    /// 文字情報を取得するCGIの戻り値を解釈するクラスです。
    /// </summary>
    public class TextCgiRetAnalyzer : ICgiRetAnalyzer
    {
        #region ICgiRetAnalyzer メンバ
        /// <summary>
        /// CGI戻り値を解析する
        /// </summary>
        /// <param name="cgi">CGIからの戻り値</param>
        /// <param name="statusCode">status code</param>
        /// <remarks>再生モード、または字幕テキストを返す</remarks>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            APLog.Print("Hd300", APLog.LogLevel.DEBUG, "TextCgiRetAnalyzerHd300.Analyze(string cgi, HttpStatusCode statusCode)");

            if (statusCode == HttpStatusCode.OK && !String.IsNullOrEmpty(cgi))
            {
                int playMode = 0;
                if (cgi.IndexOf("PLAY_MODE=") != -1)
                {
                    // Only the single character right after the marker is parsed, so modes 0 to 9
                    // can be read; if it is not a digit, the body falls through to the text check
                    // below.
                    if (Int32.TryParse(cgi.Substring(cgi.IndexOf("PLAY_MODE=") + 10, 1), out playMode))
                    {
                        TextCgiRet tcr = new TextCgiRet();
                        tcr.PlayMode = playMode;
                        return tcr;
                    }
                }
                if (cgi.IndexOf("TEXT=") != -1)
                {
                    TextCgiRet tcr = new TextCgiRet();
                    string text = null;
                    StringBuilder sb = new StringBuilder();
                    // The caption runs from just after the marker up to the last CRLF; if that
                    // CRLF lies at or before the marker's end, the result is returned with Text
                    // left unset.
                    int end = cgi.LastIndexOf("\r\n");
                    if (end - (cgi.IndexOf("TEXT=") + 5) > 0)
                    {
                        text = cgi.Substring(cgi.IndexOf("TEXT=") + 5, end - (cgi.IndexOf("TEXT=") + 5));
                        // Escaped line breaks, quotes and backslashes in the reply are turned back
                        // into literal characters, in this order.
                        text = text.Replace("\\r\\n", "\r\n");
                        text = text.Replace("\\\"", "\"");
                        text = text.Replace("\\\\", "\\");

                        while (text.IndexOf("\r\n") != -1)
                        {
                            var newLinePos = text.IndexOf("\r\n");
                            // A line of exactly 20 characters loses its break and joins the next
                            // line, so "ABCDEFGHIJKLMNOPQRST\r\nUV" becomes one string ending in
                            // "TUV"; shorter or longer lines keep their CRLF.
                            if (newLinePos == 20)       // テロップの１行は最大20文字
                            {
                                sb.Append(text.Substring(0, newLinePos));
                            }
                            else
                            {
                                sb.Append(text.Substring(0, newLinePos + "\r\n".Length));
                            }
                            text = text.Remove(0, newLinePos + "\r\n".Length);
                        }

                        if (!String.IsNullOrEmpty(text))
                        {
                            sb.Append(text);
                        }

                        tcr.Text = sb.ToString();
                    }
                    return tcr;
                }
            }
            // Reached for a non-OK status, an empty body, or a body with neither marker.
            return null;
        }
        #endregion
    }
}
