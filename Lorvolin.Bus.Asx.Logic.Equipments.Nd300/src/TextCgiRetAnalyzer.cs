/*
 * Parses the reply of either the play-state CGI or the telop CGI into a TextCgiRet. It returns
 * null for a non-OK status, for an empty reply, or for a reply that matches neither form. A
 * PLAY_MODE= marker is tried first, and the single digit after it becomes PlayMode. Otherwise the
 * text after TEXT= up to the last CRLF is unescaped, rebuilt line by line and stored in Text.
 */
using System;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;


namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
    /// <summary>
    /// テロップ用のCGI返答解析クラスです。
    /// 再生状態取得CGIとテロップ取得CGIのどちらにも対応しています。
    /// </summary>
    public class TextCgiRetAnalyzer : ICgiRetAnalyzer
    {
        #region ICgiRetAnalyzer メンバ

        /// <summary>
        /// テロップ用の ICgiRetAnalyzer インスタンスを生成します。
        /// </summary>
        /// <param name="cgi">CGI の返答文字列</param>
        /// <param name="statusCode">CGI のステータスコード</param>
        /// <returns>
        /// cgi から生成した、この CGI 独自の CGI 返答オブジェクト。
        /// TextCgiRet オブジェクトを返却します。
        /// 解析に失敗した場合は null を返却します。
        /// </returns>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "TextCgiRetAnalyzer.Analyze()");

            if(statusCode != HttpStatusCode.OK || string.IsNullOrEmpty(cgi))
            {
                return null;
            }

            const string MODE = "PLAY_MODE=";
            const string TEXT = "TEXT=";

            //PLAY_MODE文字列が含まれているか
            int modeIndex = cgi.IndexOf(MODE);
            if(modeIndex != -1)
            {
                int mode;
                // Only one character after the marker is read, so PLAY_MODE=5 yields 5 and
                // PLAY_MODE=12 yields 1; a non-digit falls through to the TEXT= check.
                if(int.TryParse(cgi.Substring(modeIndex + MODE.Length, 1), out mode))
                {
                    return new TextCgiRet { PlayMode = mode };
                }
            }

            int textIndex = cgi.IndexOf(TEXT);
            if(textIndex != -1)
            {
                TextCgiRet ret = new TextCgiRet();

                string text = null;
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                int key = cgi.LastIndexOf("\r\n");
                // The 5 is TEXT.Length; for TEXT=ab\r\n at index 0 the last CRLF is at 7, giving
                // length 2 and the text ab. When the length is zero or less, the object is
                // returned without Text being assigned.
                if(key - (textIndex+5) > 0)
                {
                    //cgi返り値に''missing text''(=\r\n)が
                    //含まれていると\r\n前でテロップが切り取られてしまうため
                    //無理矢理区切り文字を加工してる。
                    text = cgi.Substring(textIndex + TEXT.Length, key - (textIndex+5));
                    // Escapes arrive as literal backslashes and are turned back into a CRLF, a
                    // double quote and a single backslash, in that order.
                    text = text.Replace("\\r\\n", "\r\n");
                    text = text.Replace("\\\"", "\"");
                    text = text.Replace("\\\\", "\\");

                    // Copies the text one line at a time and keeps each CRLF, except a CRLF found
                    // at position 20 of the remaining text, which is dropped. For example, twenty
                    // characters, then CRLF, then X become the twenty characters joined directly
                    // to X.
                    while(text.IndexOf("\r\n") != -1)
                    {
                        int index = text.IndexOf("\r\n");
                        //エラー時：改行のみのテロップが入っていると改行が削除されてしまう
                        if(index == 20)
                        {
                            builder.Append(text.Substring(0, index));
                        }
                        else
                        {
                            builder.Append(text.Substring(0, index + 2));
                        }
                        text = text.Remove(0, (index + 2));
                    }
                    // Whatever follows the last CRLF is appended unchanged.
                    if(!string.IsNullOrEmpty(text))
                    {
                        builder.Append(text);
                    }
                    ret.Text = builder.ToString();
                }

                return ret;
            }
            
            return null;
        }

        #endregion
    }
}
