/*
 * Turns the text a camera returns from its logon CGI into a LogOnInfo holding the result code,
 * UID, delivery mode, ports and audio settings. Analyze sorts the HTTP status first, then strips
 * HTML from a 200 body, splits it into key=value pairs and checks UID. For a non-negative UID it
 * picks one of the Set* builders by ImageFormat and, for mpeg-4, by sDelivery. Each builder starts
 * a fresh LogOnInfo and reads the audio keys as a chain, where a missing key stops all later ones.
 * The helpers are static and share no state, so calls need no particular order.
 */
using System;
using System.Text.RegularExpressions;
using System.Net;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
    /// <summary>
    /// NP1000用ログオンCGI応答解析クラス
    /// </summary>
    public class LogOnCgiRetAnalyzer : ICgiRetAnalyzer
    {
        //文字列定数宣言
        private const string Multicast = "multi";
        /// <summary>
        /// These values are matched by switch statements, so only an exact, case-sensitive match of
        /// the sDelivery or ImageFormat value selects a mode.
        /// </summary>
        private const string AutoUnicast = "uni";
        private const string ManualUnicast = "uni_manual";
        private const string Jpeg = "jpeg";
        private const string Mpeg4 = "mpeg-4";

        //UDPポート(基本ポートの最大値)
        private const int MaxUdpPort = 58531;

        #region 音声関係の定数
        /// <summary>システムコマンド(aEnable)OFF</summary>
        private const string AUDIO_OFF = "0";
        /// <summary>システムコマンド(aEnable)入力ON</summary>
        private const string AUDIO_IN_1 = "1";
        /// <summary>システムコマンド(aEnable)入力ON</summary>
        private const string AUDIO_IN_IN = "in";
        /// <summary>システムコマンド(aEnable)出力ON</summary>
        private const string AUDIO_OUT = "out";
        /// <summary>システムコマンド(aEnable)入出力ON</summary>
        private const string AUDIO_INOUT = "inout";
        /// <summary>システムコマンド(aEnable)入出力ON（インタラクティブ／音声通信のみ）</summary>
        private const string AUDIO_INTERACTIVE = "inout_full";
        #endregion

        #region ICgiRetAnalyzerメンバ

        /// <summary>
        /// 抽出処理
        /// </summary>
        /// <param name="cgi">CGIレスポンス</param>
        /// <param name="statusCode">HttpStatusCode</param>
        /// <param name="authenticationErr">認証エラー判定</param>
        /// <returns>ログオン情報</returns>
        public object Analyze(string cgi, System.Net.HttpStatusCode statusCode, bool authenticationErr)
        {
            APLog.Print("Np1000", APLog.LogLevel.Function, "LogOnCgiRetAnalyzer.Analyze()");

            // The result starts as NG, so any path below that sets nothing else, such as a 200
            // response with an empty body, returns NG.
            LogOnInfo logOnInfo = new LogOnInfo();
            logOnInfo.Result = LogOnResult.NG;

            // Only a 200 response body is parsed; 401 and every other status are decided from the
            // status code alone.
            if (HttpStatusCode.OK == statusCode)
            {
                if (!string.IsNullOrEmpty(cgi))
                {
                    // cgi解析
                    Dictionary<string, string> dic = SplitString(ClearHtmlTag(cgi));

                    // HTML tags are removed before the body is split into lines, so a body like
                    // "<p>UID=3</p>" still yields the pair UID/3. A missing UID key is treated
                    // below the same as UID -1.
                    if (dic.ContainsKey("UID"))
                    {
                        string uid = dic["UID"];
                        // A UID that is not an integer makes int.Parse throw, and the exception
                        // leaves Analyze. The untouched string, not the parsed number, is what the
                        // builders store.
                        int intUid = int.Parse(uid, null);
                        // Three cases: 0 or more means logged on and settings are read, -1 means
                        // the user limit was reached, and any other negative value is NG.
                        if (intUid >= 0)
                        {
                            //UID >= 0
                            //コンフィグ情報取得
                            if (dic.ContainsKey("ImageFormat"))
                            {
                                string imageFormat = dic["ImageFormat"];
                                // If ImageFormat is absent, none of these branches runs and the NG
                                // object from above is kept, though iResolution may still be
                                // written into it.
                                switch (imageFormat)
                                {
                                    case Mpeg4:
                                        // An mpeg-4 response without sDelivery also keeps the
                                        // initial NG object.
                                        if (dic.ContainsKey("sDelivery"))
                                        {
                                            switch (dic["sDelivery"])
                                            {
                                                case Multicast:
                                                    logOnInfo = SetMulticast(dic, uid);
                                                    break;
                                                case ManualUnicast:
                                                    logOnInfo = SetManualUnicast(dic, uid);
                                                    break;
                                                case AutoUnicast:
                                                    logOnInfo = SetAutoUnicast(dic, uid);
                                                    break;
                                                // An sDelivery value other than the three constants
                                                // throws a plain Exception out of Analyze, as does
                                                // an unknown ImageFormat below.
                                                default:
                                                    //	ここは通らないはず
                                                    throw new Exception();                                                
                                            }
                                        }
                                        break;
                                    case Jpeg:
                                        logOnInfo = SetJpeg(dic, uid);
                                        break;
                                    default:
                                        //	ここは通らないはず
                                        throw new Exception();
                                }
                            }

                            // Resolution is written after dispatch, into whichever object the
                            // builder returned, so it is kept on both Ok and NG results.
                            if (dic.ContainsKey("iResolution"))
                            {
                                int parse;
                                if (int.TryParse(dic["iResolution"], out parse))
                                {
                                    logOnInfo.Resolution = parse;
                                }
                                else
                                {
                                    // A value that is not an integer gives resolution 0. A missing
                                    // key leaves the field as LogOnInfo sets it.
                                    logOnInfo.Resolution = 0;
                                }
                            }
                        }
                        else if (intUid == -1)
                        {
                            //ユーザーエラー
                            logOnInfo.Result = LogOnResult.UserExcess;
                        }
                        else
                        {
                            //上記以外は想定外
                            logOnInfo.Result = LogOnResult.NG;
                        }
                    }
                    else
                    {
                        // A 200 body with no UID line gives the same result as UID -1.
                        logOnInfo.Result = LogOnResult.UserExcess;
                    }
                }
            }
            else if (statusCode == HttpStatusCode.Unauthorized)
            {
                // The caller decides which of the two 401 results applies; this method does not
                // inspect the body on a 401.
                if (authenticationErr)
                {
                    logOnInfo.Result = LogOnResult.AuthenticationErr;
                }
                else
                {
                    logOnInfo.Result = LogOnResult.UserAttestationError;
                }
            }
            else
            {
                logOnInfo.Result = LogOnResult.NG;
            }

            return logOnInfo;
        }

        /// <summary>
        /// マルチキャストの登録
        /// </summary>
        /// <param name="dic">CGI文字列</param>
        /// <param name="uid">UID</param>
        /// <returns>ログオン情報</returns>
        private static LogOnInfo SetMulticast(Dictionary<string, string> dic, string uid)
        {
            APLog.Print("Np1000", APLog.LogLevel.Function, "LogOnCgiRetAnalyzer.SetMulticast()");
            LogOnInfo logOnInfo = new LogOnInfo();
            logOnInfo.Result = LogOnResult.NG;
            System.Text.StringBuilder multicastAddress = new System.Text.StringBuilder();
            if (dic.ContainsKey("iMultiAdd1"))
            {
                multicastAddress.Append(dic["iMultiAdd1"]);
                if (dic.ContainsKey("iMultiAdd2"))
                {
                    multicastAddress.Append("." + dic["iMultiAdd2"]);
                    if (dic.ContainsKey("iMultiAdd3"))
                    {
                        multicastAddress.Append("." + dic["iMultiAdd3"]);
                        if (dic.ContainsKey("iMultiAdd4"))
                        {
                            multicastAddress.Append("." + dic["iMultiAdd4"]);
                            if (dic.ContainsKey("iMultiPort"))
                            {
                                // A port value that is not numeric makes int.Parse throw before Ok
                                // is set. The same applies to every int.Parse of an audio key
                                // below.
                                logOnInfo.UdpPort = int.Parse(dic["iMultiPort"], null);
                                logOnInfo.MulticastAddress = multicastAddress.ToString();
                                logOnInfo.Delivery = Delivery.Multicast;
                                logOnInfo.Uid = uid;
                                logOnInfo.Result = LogOnResult.Ok;

                                // 音声情報取得
                                if (dic.ContainsKey("aEnable"))
                                {
                                    // Each audio key is read only when all earlier ones were
                                    // present. A response without aBitrate leaves intervals and
                                    // ports unset, even if those keys exist.
                                    logOnInfo.AudioMode = SetAudioMode(dic["aEnable"]);
                                    if (dic.ContainsKey("aBitrate"))
                                    {
                                        logOnInfo.AudioBitrate = SetAudioBitrate(int.Parse(dic["aBitrate"], null));
                                        if (dic.ContainsKey("aInterval"))
                                        {
                                            // The multicast audio port is always the video port
                                            // plus 1000, so port 40000 gives audio port 41000. It
                                            // is set only once aInterval has been found, not from
                                            // any aInPort key.
                                            logOnInfo.InInterval = int.Parse(dic["aInterval"], null);
                                            //マルチキャストの場合は無条件でUDPポート＋1000
                                            logOnInfo.AudioUdpPort = logOnInfo.UdpPort + 1000;
                                            if (dic.ContainsKey("aOutInterval"))
                                            {
                                                logOnInfo.OutInterval = int.Parse(dic["aOutInterval"], null);
                                                if (dic.ContainsKey("aOutPort"))
                                                {
                                                    //外部出力ポートも記録
                                                    logOnInfo.OutPort = int.Parse(dic["aOutPort"], null);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return logOnInfo;
        }

        /// <summary>
        /// 手動ユニキャストの登録
        /// </summary>
        /// <param name="dic">CGI文字列</param>
        /// <param name="uid">UID</param>
        /// <returns>ログオン情報</returns>
        private static LogOnInfo SetManualUnicast(Dictionary<string, string> dic, string uid)
        {
            APLog.Print("Np1000", APLog.LogLevel.Function, "LogOnCgiRetAnalyzer.SetManualUnicast()");
            LogOnInfo logOnInfo = new LogOnInfo();
            logOnInfo.Result = LogOnResult.NG;
            // Manual unicast needs iUniPort. Without it the method returns NG and reads no audio
            // keys.
            if (dic.ContainsKey("iUniPort"))
            {
                logOnInfo.UdpPort = int.Parse(dic["iUniPort"], null);
                logOnInfo.Delivery = Delivery.ManualUnicast;
                logOnInfo.Uid = uid;
                logOnInfo.Result = LogOnResult.Ok;

                // 音声情報取得
                if (dic.ContainsKey("aEnable"))
                {
                    logOnInfo.AudioMode = SetAudioMode(dic["aEnable"]);
                    if (dic.ContainsKey("aBitrate"))
                    {
                        logOnInfo.AudioBitrate = SetAudioBitrate(int.Parse(dic["aBitrate"], null));
                        if (dic.ContainsKey("aInterval"))
                        {
                            logOnInfo.InInterval = int.Parse(dic["aInterval"], null);
                            if (dic.ContainsKey("aInPort"))
                            {
                                // Here the audio port is taken from aInPort as sent. It is only
                                // read after aInterval is present, and it is required before the
                                // output interval and port are read.
                                logOnInfo.AudioUdpPort = int.Parse(dic["aInPort"], null);
                                if (dic.ContainsKey("aOutInterval"))
                                {
                                    logOnInfo.OutInterval = int.Parse(dic["aOutInterval"], null);
                                    if (dic.ContainsKey("aOutPort"))
                                    {
                                        //外部出力ポートも記録
                                        logOnInfo.OutPort = int.Parse(dic["aOutPort"], null);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return logOnInfo;
        }

        /// <summary>
        /// 自動ユニキャストの登録
        /// </summary>
        /// <param name="dic">CGI文字列</param>
        /// <param name="uid">UID</param>
        /// <returns>ログオン情報</returns>
        private static LogOnInfo SetAutoUnicast(Dictionary<string, string> dic, string uid)
        {
            APLog.Print("Np1000", APLog.LogLevel.Function, "LogOnCgiRetAnalyzer.SetAutoUnicast()");
            LogOnInfo logOnInfo = new LogOnInfo();
            logOnInfo.Result = LogOnResult.NG;

            //自動ユニキャスト(映像)
            int nextPort = RandomUdpPort.NextPortNumber();
            // The video port comes from RandomUdpPort instead of the response, so an auto unicast
            // logon is always Ok whatever keys are present.
            logOnInfo.UdpPort = nextPort;
            logOnInfo.Delivery = Delivery.AutoUnicast;
            logOnInfo.Uid = uid;
            logOnInfo.Result = LogOnResult.Ok;

            // 音声情報取得
            if (dic.ContainsKey("aEnable"))
            {
                // The audio port is placed one range-width above the video port. With configured
                // limits of 10000 and 20000, video port 10500 gives audio port 20500. It is set as
                // soon as aEnable exists, before the bitrate is checked.
                logOnInfo.AudioMode = SetAudioMode(dic["aEnable"]);

                //自動ユニキャスト(音声)
                logOnInfo.AudioUdpPort = logOnInfo.UdpPort + ConstantManager.Instance.GetAsInt("MPEG4Port_MaxValue") - ConstantManager.Instance.GetAsInt("MPEG4Port_MinValue");
                if (dic.ContainsKey("aBitrate"))
                {
                    logOnInfo.AudioBitrate = SetAudioBitrate(int.Parse(dic["aBitrate"], null));
                    if (dic.ContainsKey("aInterval"))
                    {
                        logOnInfo.InInterval = int.Parse(dic["aInterval"], null);
                        if (dic.ContainsKey("aOutInterval"))
                        {
                            logOnInfo.OutInterval = int.Parse(dic["aOutInterval"], null);
                            if (dic.ContainsKey("aOutPort"))
                            {
                                //外部出力ポートも記録
                                logOnInfo.OutPort = int.Parse(dic["aOutPort"], null);
                            }
                        }
                    }
                }
            }

            return logOnInfo;
        }

        /// <summary>
        /// Jpegの登録
        /// </summary>
        /// <param name="dic">CGI文字列</param>
        /// <param name="uid">UID</param>
        /// <returns>ログオン情報</returns>
        private static LogOnInfo SetJpeg(Dictionary<string, string> dic, string uid)
        {
            APLog.Print("Np1000", APLog.LogLevel.Function, "LogOnCgiRetAnalyzer.SetJpeg()");
            LogOnInfo logOnInfo = new LogOnInfo();
            logOnInfo.Result = LogOnResult.NG;
            // JPEG delivery sets no video UDP port and is always Ok. Audio is read with the same
            // chain as manual unicast, including aInPort.
            logOnInfo.Delivery = Delivery.DualJpeg;
            logOnInfo.Uid = uid;
            logOnInfo.Result = LogOnResult.Ok;

            // 音声情報取得
            if (dic.ContainsKey("aEnable"))
            {
                logOnInfo.AudioMode = SetAudioMode(dic["aEnable"]);
                if (dic.ContainsKey("aBitrate"))
                {
                    logOnInfo.AudioBitrate = SetAudioBitrate(int.Parse(dic["aBitrate"], null));
                    if (dic.ContainsKey("aInterval"))
                    {
                        logOnInfo.InInterval = int.Parse(dic["aInterval"], null);
                        if (dic.ContainsKey("aInPort"))
                        {
                            logOnInfo.AudioUdpPort = int.Parse(dic["aInPort"], null);
                            if (dic.ContainsKey("aOutInterval"))
                            {
                                logOnInfo.OutInterval = int.Parse(dic["aOutInterval"], null);
                                if (dic.ContainsKey("aOutPort"))
                                {
                                    //外部出力ポートも記録
                                    logOnInfo.OutPort = int.Parse(dic["aOutPort"], null);
                                }
                            }
                        }
                    }
                }
            }

            return logOnInfo;
        }
        
        /// <summary>
        /// HTMLタグを削除する
        /// </summary>
        private static string ClearHtmlTag(string html)
        {
            // Script and noscript blocks are removed with their contents first, so the generic tag
            // pass cannot leave script bodies behind as text. The lazy match ends each block at
            // the first "script>" after it starts.
            Regex scriptReg = new Regex(@"<(no)?script.*?script>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // Singleline lets a tag span line breaks. The lazy match stops at the first ">", so
            // "<a href=x>UID=1</a>" becomes "UID=1".
            Regex tagReg = new Regex(@"<.*?>", RegexOptions.Singleline);
            string text = scriptReg.Replace(html, "");
            text = tagReg.Replace(text, "");
            return text;
        }

        /// <summary>
        /// 文字列を行ごとに分割し、キーと値に分ける
        /// </summary>
        /// <param name="cgiRetStr">分割対象文字列</param>
        private static Dictionary<string, string> SplitString(string cgiRetStr)
        {
            //出力用ディクショナリ
            Dictionary<string, string> outputDic = new Dictionary<string, string>();

            //分割子
            string[] devider1 = new string[] { "\n", "\r\n" };
            string[] devider2 = new string[] { "=" };

            // Splitting on both separators and trimming later means CRLF and LF bodies give the
            // same keys. Blank lines are dropped.
            string[] splitLineArr = cgiRetStr.Split(devider1, StringSplitOptions.RemoveEmptyEntries);
            foreach (string s in splitLineArr)
            {
                // Only the first two pieces around "=" are used. "a=b=c" maps a to b, while "key="
                // or "=value" yields one piece and is skipped.
                string[] splitKeyAndValue = s.Split(devider2, StringSplitOptions.RemoveEmptyEntries);
                if (splitKeyAndValue.Length >= 2)
                {
                    // Keys and values are trimmed of surrounding whitespace, so " UID = 3 " maps
                    // UID to 3. A key that repeats in the body makes Dictionary.Add throw an
                    // ArgumentException.
                    outputDic.Add(splitKeyAndValue[0].Trim(), splitKeyAndValue[1].Trim());
                }
            }

            return outputDic;
        }

        /// <summary>
        /// 音声設定(音声モード)
        /// </summary>
        private static AudioMode SetAudioMode(string info)
        {
            // Both "1" and "in" map to input-only audio. Matching is exact, so "IN" is not
            // recognized.
            switch (info)
            {
                case AUDIO_OFF:
                    return AudioMode.Off;
                case AUDIO_IN_1:
                case AUDIO_IN_IN:
                    return AudioMode.In;
                case AUDIO_OUT:
                    return AudioMode.Out;
                case AUDIO_INOUT:
                    return AudioMode.InOut;
                case AUDIO_INTERACTIVE:
                    return AudioMode.Interactive;
            }
            // A null or unknown aEnable value falls through to Off, the same as "0".
            return AudioMode.Off;
        }

        /// <summary>
        /// 音声設定(ビットレート)
        /// </summary>
        private static int SetAudioBitrate(int bitrate)
        {
            // The bitrate becomes a two-way setting: 32 maps to 0 and every other value, including
            // 0 or negatives, maps to 1.
            if (bitrate == 32)
                return 0;
            else
                return 1;
        }

        #endregion
    }
}
