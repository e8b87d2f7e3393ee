/*
 * Turns the text body of a Play CGI response from an Nd400 device into a PlayCgiRet holding the
 * play mode, the step and a success flag. Analyze parses only when the HTTP status is OK. It
 * searches the body for "PLAY_MODE=" and "STEP=" and reads the single character after each as a
 * number. CgiRet is set only when both values were found, so callers can test it instead of
 * checking for the -1 defaults.
 */
using System;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// [CGI解析クラス]
    /// Play結果解析と情報保持用クラス
    /// </summary>
    /// <remarks><para>[履歴] </para>
    /// 2015.04.xx 新規作成</remarks>
    public class PlayCgiRet
    {
        /// <summary>CGI戻り値</summary>
        private bool _cgiRet;
        /// <summary>PlayCgiRetAnalyzer Get・Set定義</summary>
        public bool CgiRet
        {
            get { return _cgiRet; }
            set { _cgiRet = value; }
        }

        /// <summary>再生状態</summary>
        private int _playMode;
        /// <summary>PlayCgiRetAnalyzer Get・Set定義</summary>
        public int PlayMode
        {
            get { return _playMode; }
            set { _playMode = value; }
        }

        /// <summary>再生Step</summary>
        private int _step;
        /// <summary>PlayCgiRetAnalyzer Get・Set定義</summary>
        public int Step
        {
            get { return _step; }
            set { _step = value; }
        }

        /// <summary>
        /// CGI応答 コンストラクタ
        /// </summary>
        public PlayCgiRet()
        {
            // -1 marks a value not found in the response; CgiRet starts false.
            _playMode = -1;
            _step = -1;
        }
    }

    /// <summary>
    /// [CGI解析クラス]
    /// Play設定CGI解析クラス
    /// </summary>
    /// <remarks><para>[履歴] </para>
    /// 2015.04.xx 新規作成</remarks>
    public class PlayCgiRetAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>
        /// [CGI解析 インターフェース]
        /// Play設定CGI解析
        /// </summary>
        /// <param name="cgi">出力対象文字列</param>
        /// <param name="statusCode">OK or NG</param>
        /// <param name="authenticationErr">認証 エラー or 正常</param>
        /// <returns>CGI応答結果格納オブジェクト</returns>
        /// <remarks><para>[履歴] </para>
        /// 2015.04.xx 新規作成</remarks>
        public Object Analyze(string cgi, System.Net.HttpStatusCode statusCode, bool authenticationErr)
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("Nd400", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Info, "PlayCgiRetAnalyzer.Analyze()");

            PlayCgiRet cgiRet = new PlayCgiRet();

            // Any status other than OK returns the defaults without reading the body.
            if (statusCode == System.Net.HttpStatusCode.OK)
            {
                // A null or empty body gives the same defaults, with CgiRet false.
                if (string.IsNullOrEmpty(cgi))
                {
                    return cgiRet;
                }
                try
                {
                    // Play CGI応答フォーマット。
                    // PLAY_MODE=4@JPEG_MODE=1@JPEG_CH=12@MPEG2_MODE=1@MPEG2_CH=12@MPEG4_MODE=1@MPEG4_CH=12 @@STEP=6@RELAY=-1@LIVE=12456@VCNT=x12345678@VCH=[12345678]@FCH=[12345678]

                    // 再生中fps指定文字列取得
                    int searchIdx = cgi.IndexOf("PLAY_MODE=");
                    if (searchIdx != -1)
                    {
                        // Only one character is read. With the sample "PLAY_MODE=4@..." this gives
                        // 4, but a two-digit value such as 12 would give 1.
                        cgiRet.PlayMode = int.Parse(cgi.Substring(searchIdx + "PLAY_MODE=".Length, 1));
                    }
                    // IndexOf finds the first "STEP=" in the body; in the sample that is "STEP=6",
                    // giving Step 6.
                    searchIdx = cgi.IndexOf("STEP=");
                    if (searchIdx != -1)
                    {
                        cgiRet.Step = int.Parse(cgi.Substring(searchIdx + "STEP=".Length, 1));
                    }
                    // Success needs both fields to have moved off -1.
                    if (cgiRet.PlayMode != -1 && cgiRet.Step != -1)
                    {
                        // 成功
                        cgiRet.CgiRet = true;
                    }
                }
                catch (Exception e)
                {
                    // Exceptions land here, for example a non-digit after a key (FormatException)
                    // or a key at the very end of the body (ArgumentOutOfRangeException from
                    // Substring). Values parsed so far stay set, but CgiRet stays false.
                    Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("Nd400", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Warn, "PlayCgiRetAnalyzer.Analyze() ★Exception ex=" + e.Message);
                }
            }

            // The result is returned as Object, so callers cast it to PlayCgiRet.
            return cgiRet;

        }
    }
}
