/*
 * Turns the HD300 PLAY.CGI response text into a PlayCgiRet holding a play mode and a success flag.
 * Analyze starts from mode -1 and CgiRet false, reads the mode only when the status is OK and the
 * body is non-empty, and sets CgiRet once a mode was parsed.
 */
using System;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Net;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    /// <summary>
    /// This is HD300's PLAY.CGI return value.
    /// </summary>
    public class PlayCgiRet
    {
        private bool _cgiRet;
        public bool CgiRet
        {
            get { return  _cgiRet; }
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
            // -1 means no mode was parsed; Analyze sets CgiRet only when this value changes.
            this._playMode = -1;
        }
    }

    /// <summary>
    /// This is HD300's PLAY.CGI return Analyzer.
    /// </summary>
    public class PlayCgiRetAnalyzer : ICgiRetAnalyzer
    {
        #region ICgiRetAnalyzer Members

        public object Analyze(String cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            APLog.Print("Hd300", APLog.LogLevel.Information,
                "HD300PlayCgiRet.Analyze()");
            PlayCgiRet ret = new PlayCgiRet();
            if (statusCode == HttpStatusCode.OK && !String.IsNullOrEmpty(cgi))
            {
                try
                {
                    // Get Play Mode.
                    int modeIndex = cgi.IndexOf("PLAY_MODE=");
                    if (modeIndex != -1) {
                        // Only one character is read, so "PLAY_MODE=12" gives 1; a non-digit or
                        // the end of the text throws, is logged below, and leaves -1.
                        ret.PlayMode = Int32.Parse(cgi.Substring(modeIndex + "PLAY_MODE=".Length, 1), (IFormatProvider)null);
                    }

                    // ret.CgiRet Setting
                    if (ret.PlayMode != -1)
                        ret.CgiRet = true;
                }
                catch (Exception e)
                {
                    APLog.Print("Hd300", APLog.LogLevel.Error,
                        "HD300PlayCgiRet.Analyze() ★Exception ex=" + e.Message);
                }
            }
            // A result is returned even on failure, so callers check CgiRet.
            return ret;
        }

        #endregion
    }
}
