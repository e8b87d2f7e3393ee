/*
 * Turns the body of a recorder's CGI reply into a TextCgiRet, or null when there is nothing to
 * use. A successful, non-empty reply is checked first for a play mode and then for a text value;
 * the first key found decides what kind of result is built. For text, escaped sequences are
 * restored and line breaks after 20-character segments are removed, so wrapped lines are joined
 * back together.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Lorvolin.Bus.Asx.FW.CgiLib;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    /// <summary>
    /// Textセンサリング解析クラス
    /// </summary>
    public class TextCgiRetAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>
        /// センサリングCGIの解析を行います。
        /// </summary>
        /// <param name="cgi">解析対象のCGI戻り値</param>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            APLog.Print("Asr500", APLog.LogLevel.Debug, "TextCgiRetAnalyzerAsr500.Analyze(string cgi, HttpStatusCode statusCode)");

            // A non-OK status or an empty body skips both searches and falls through to null.
            if (statusCode == HttpStatusCode.OK && !String.IsNullOrEmpty(cgi))
            {
                // 再生モードを検索。見つかれば、TextCgiRet Classを作って返す
                int findCount = cgi.IndexOf("PLAY_MODE=");
                int playMode;
                // Only the single character after the 10-character key "PLAY_MODE=" is parsed, so
                // a reply with this key returns a play mode even if it also carries TEXT=.
                if (findCount != -1 && Int32.TryParse(cgi.Substring(findCount + 10, 1), out playMode))
                {
                    return new TextCgiRet() { PlayMode = playMode };
                }

                // Textを検索。見つかれば、TextCgiRet Classを作って返す
                int startCount = cgi.IndexOf("TEXT=");
                if (startCount != -1)
                {
                    TextCgiRet ret = new TextCgiRet();
                    string text = null;
                    StringBuilder sb = new StringBuilder();

                    // The text runs from just after "TEXT=" (5 characters) up to the last CRLF in
                    // the reply.
                    int endCount = cgi.LastIndexOf("\r\n");
                    // With no CRLF after the key, or nothing between them, the returned object
                    // keeps a null Text.
                    if (endCount - (startCount + 5) > 0)
                    {
                        text = cgi.Substring(startCount + 5, endCount - (startCount + 5));
                        // Escaped CRLF, quote and backslash are turned back into real characters
                        // before line breaks are examined.
                        text = text.Replace("\\r\\n", "\r\n");
                        text = text.Replace("\\\"", "\"");
                        text = text.Replace("\\\\", "\\");
                        //改行取り除き
                        while (text.IndexOf("\r\n") != -1)
                        {
                            int textEndCount = text.IndexOf("\r\n");
                            // A segment exactly 20 characters long is joined to the next without
                            // its break; other segments keep theirs, e.g.
                            // "ABCDEFGHIJKLMNOPQRST\r\nXY" becomes "ABCDEFGHIJKLMNOPQRSTXY".
                            if (textEndCount == 20)
                            {
                                sb.Append(text.Substring(0, textEndCount));
                            }
                            else
                            {
                                sb.Append(text.Substring(0, textEndCount + 2));
                            }
                            text = text.Remove(0, textEndCount + 2);
                        }
                        // Whatever follows the last break is appended unchanged.
                        if (!String.IsNullOrEmpty(text))
                        {
                            sb.Append(text);
                        }

                        ret.Text = sb.ToString();
                    }

                    return ret;
                }
            }

            // Reached for a non-OK status, an empty body, or a reply with neither key.
            return null;
        }
    }
}
