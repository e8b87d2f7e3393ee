/*
 * Turns the text body of a play-status CGI response into a PlayCgiRet holding the play mode and a
 * success flag. PlayCgiRetAnalyzer.Analyze parses the body only for HTTP 200 with a non-empty
 * body. It sets CgiRet only when a PLAY_MODE value could be read.
 */
using System;
using System.Net;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    public class PlayCgiRet
    {
        private bool _cgiRet;
        public bool CgiRet
        {
            get { return _cgiRet; }
            set { _cgiRet = value; }
        }

        private int _playMode;
        public int PlayMode
        {
            get { return _playMode; }
            set { _playMode = value; }
        }

        public PlayCgiRet()
        {
            // -1 means no play mode was parsed; Analyze relies on this value to decide CgiRet.
            _playMode = -1;
        }
    }

    public class PlayCgiRetAnalyzer : ICgiRetAnalyzer
    {
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            APLog.Print(LogDef.THIS_NAME,
                APLog.LogLevel.Debug,
                ("Asr500PlayCgiRet.Analyze()"));

            PlayCgiRet cgiRet = new PlayCgiRet();

            // Any other status or an empty body returns the default result: CgiRet false, PlayMode
            // -1.
            if (statusCode == HttpStatusCode.OK && !string.IsNullOrEmpty(cgi))
            {
                try
                {
                    int i = cgi.IndexOf("PLAY_MODE=");
                    if (i != -1)
                    {
                        // Skips the 10 characters of "PLAY_MODE=" and parses exactly one
                        // character. "PLAY_MODE=3" gives 3, and "PLAY_MODE=12" gives 1. A
                        // non-digit throws FormatException, and nothing after the "=" throws
                        // ArgumentOutOfRangeException.
                        cgiRet.PlayMode = int.Parse(cgi.Substring(i + 10, 1), null);
                    }

                    // A parsed 0 counts as success too; only the -1 default fails.
                    if (cgiRet.PlayMode != -1)
                    {
                        cgiRet.CgiRet = true;
                    }
                }
                catch (Exception e)
                {
                    // Parse errors are logged at Info level and the result keeps CgiRet false.
                    APLog.Print(LogDef.THIS_NAME,
                        APLog.LogLevel.Info,
                        ("Asr500PlayCgiRet.Analyze() ★Exception ex=" + e.Message));

                }

            }

            // Never null, so callers cast and check CgiRet instead of checking for null.
            return cgiRet;

        }
    }
}
