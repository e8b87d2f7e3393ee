/*
 * Turns the text body a camera returns for a log-on CGI request into a LogOnInfo record. Analyze
 * checks the HTTP status first. It then strips script blocks and tags from the body, splits what
 * is left into key=value pairs and reads the UID. A UID of zero or more picks one of the Set*
 * builders by ImageFormat and, for the streamed formats, by sDelivery. Each builder makes a fresh
 * LogOnInfo and fills in the delivery mode, ports and a chain of audio fields. Analyze then writes
 * the RTSP modes, aspect ratio and resolution onto whichever record the builder returned. The
 * class holds only constants, so calls do not affect each other.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Common;


namespace Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera
{

    /// <summary>
    /// ログオンCGIのレスポンス解析クラス
    /// </summary>
    public class LogOnCgiRetAnalyzer : FW.CgiLib.ICgiRetAnalyzer
    {
        #region const定義

        /// <summary>
        /// カメラ配信用
        /// </summary>
        private const String Jpeg = "jpeg";
        /// <summary>
        /// These four streamed formats share one branch in Analyze, and that branch also needs an
        /// sDelivery key before it can pick a builder.
        /// </summary>
        private const String Mpeg4 = "mpeg-4";
        private const String Mpeg4_2 = "mpeg-4_2";
        private const String h264 = "h264";
        private const String h264_2 = "h264_2";

        /// <summary>
        /// マルチキャスト
        /// </summary>
        private const String Multicast = "multi";

        /// <summary>
        /// ユニキャスト（自動）
        /// </summary>
        private const String AutoUnicast = "uni";

        /// <summary>
        /// ユニキャスト（手動）
        /// </summary>
        private const String ManualUnicast = "uni_manual";

        /// <summary>
        /// MPEG4UDP配信最大ポート値
        /// </summary>
        private const Int32 MaxUdpPort = 58531;

        /// <summary>
        /// 音声入出力状態：OFF
        /// </summary>
        private const String AUDIO_OFF = "0";

        /// <summary>
        /// 音声入出力状態：入力
        /// </summary>
        private const String AUDIO_IN_1 = "1";

        /// <summary>
        /// 音声入出力状態：入力
        /// </summary>
        private const String AUDIO_IN_IN = "in";

        /// <summary>
        /// 音声入出力状態：出力
        /// </summary>
        private const String AUDIO_OUT = "out";

        /// <summary>
        /// 音声入出力状態：入出力
        /// </summary>
        private const String AUDIO_INOUT = "inout";

        /// <summary>
        /// 音声入出力状態：双方向
        /// </summary>
        private const String AUDIO_INTERACTIVE = "inout_full";

        /// <summary>
        /// 画像記録解像度：1.3M
        /// </summary>
        private const String IMAGE_CAPTURE_MODE_13 = "1.3m";

        /// <summary>
        /// 画像記録解像度：1.3MSD
        /// </summary>
        private const String IMAGE_CAPTURE_MODE_13_SD = "1.3msd";

        /// <summary>
        /// 画像記録解像度：3M
        /// </summary>
        private const String IMAGE_CAPTURE_MODE_30 = "3m";

        /// <summary>
        /// 画像記録解像度：3MSD
        /// </summary>
        private const String IMAGE_CAPTURE_MODE_30_SD = "3msd";

        /// <summary>
        /// マルチキャスト自動配信設定状態：OFF
        /// </summary>
        private const String MULTICAST_AUTO_SETTING_OFF = "0";

        /// <summary>
        /// マルチキャスト自動配信設定状態：画像+音声
        /// </summary>
        private const String MULTICAST_AUTO_SETTING_ON = "1";

        /// <summary>
        /// マルチキャスト自動配信設定状態：画像のみ
        /// </summary>
        private const String MULTICAST_AUTO_SETTING_ON_IMAGE = "2";

        /// <summary>
        /// マルチキャスト自動配信設定状態：音声のみ
        /// </summary>
        private const String MULTICAST_AUTO_SETTING_OFF_IMAGE = "3";

        /// <summary>
        /// 「4：3」映像アスペクト比
        /// </summary>
        private const string RATIO_4_3 = "4_3";

        /// <summary>
        /// 「16：9」映像アスペクト比
        /// </summary>
        private const string RATIO_16_9 = "16_9";
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// カメラサーバから返信されたCGIリクエストにたいするレスポンスを解析し、ログオン情報を返す処理です。
        /// </summary>
        /// <param name="cgi">内容解析対象のCGIレスポンスの内容。</param>
        /// <param name="statusCode">HTTPレスポンスのステータスコード。</param>
        /// <param name="authenticationErr">認証エラー＝true</param>
        /// <returns>LogOnInfo型の解析後のログオン情報。</returns>
        public Object Analyze(String cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            // 関数の開始を出力する。
            APLog.Print("FixedCamera", APLog.LogLevel.Trace, "LogOnCgiRetAnalyzer.Analyze()");
            // The record starts as NG, so any path that never sets Result reports failure. One
            // such path is a streamed format that has no sDelivery key.
            LogOnInfo logOnInfo = new LogOnInfo();
            logOnInfo.Result = LogOnResult.NG;
            // ステータスコードがOKの場合のみ
            if (HttpStatusCode.OK == statusCode)
            {
                // CGIレスポンスが空でない場合のみ
                if (!String.IsNullOrEmpty(cgi))
                {
                    // Httpタグを除去する
                    Dictionary<String, String> dic = SplitString(ClearHtmlTag(cgi));
                    // A body that parses but has no UID key is reported as UserExcess rather than
                    // NG.
                    if (dic.ContainsKey("UID"))
                    {
                        String strUID = dic["UID"];
                        // int.Parse throws FormatException or OverflowException for a UID that is
                        // not an integer, and nothing in Analyze catches it.
                        int iUID = int.Parse(strUID);
                        // A UID of zero or more counts as a session and is copied into the record
                        // by each builder. The values -1, -2 and -3 map to specific results in the
                        // else branches below, and any other negative value gives NG.
                        if( iUID >=0 ) {
                            if (dic.ContainsKey("ImageFormat"))
                            {
                                String strFormat = dic["ImageFormat"];
                                // Jpeg goes straight to SetJpeg. The four streamed formats also
                                // read sDelivery to choose multicast, manual unicast or auto
                                // unicast. An unknown format, or a missing ImageFormat key, keeps
                                // the original NG record.
                                switch (strFormat)
                                {
                                    case Mpeg4:
                                    case Mpeg4_2:
                                    case h264:
                                    case h264_2:
                                        if (dic.ContainsKey("sDelivery"))
                                        {
                                            strFormat = dic["sDelivery"];
                                            switch (strFormat)
                                            {
                                                case Multicast: //マルチキャスト
                                                    // Each builder returns a new record that replaces
                                                    // the one created above. The fields set after the
                                                    // switch therefore land on the builder's record.
                                                    logOnInfo = SetMulticast(dic, strUID);
                                                    break;
                                                case ManualUnicast: //手動ユニキャスト
                                                    logOnInfo = SetManualUnicast(dic, strUID);
                                                    break;
                                                case AutoUnicast: //自動ユニキャスト
                                                    logOnInfo = SetAutoUnicast(dic, strUID);
                                                    break;
                                                default: //その他エラー
                                                    logOnInfo.Result = LogOnResult.NG;
                                                    break;
                                            }
                                        }
                                        break;
                                    case Jpeg: //JPEG
                                        logOnInfo = SetJpeg(dic, strUID);
                                        break;
                                    default: //その他エラー
                                        logOnInfo.Result = LogOnResult.NG;
                                        break;
                                }
                            }
                            /// RTSPモード
                            int nMode;
                            // The four RTSP blocks run for every non-negative UID, even when the
                            // record is still NG or ImageFormat was missing. Each one maps the
                            // camera value 1 to 1, 0 to 2 and anything else to 0, so 0 means the
                            // value was not recognised. For example, sRtspMode_mpeg=0 gives
                            // RtspMode_mpeg_1 = 2. A value that is not an integer makes int.Parse
                            // throw.
                            if (dic.ContainsKey("sRtspMode_mpeg") )
                            {
                                nMode = int.Parse(dic["sRtspMode_mpeg"]);
                                if ( nMode == 1 )
                                    logOnInfo.RtspMode_mpeg_1 = 1;
                                else if( nMode == 0)
                                    logOnInfo.RtspMode_mpeg_1 = 2;
                                else
                                    logOnInfo.RtspMode_mpeg_1 = 0;
                            }
                            if (dic.ContainsKey("sRtspMode_mpeg_2"))
                            {
                                nMode = int.Parse(dic["sRtspMode_mpeg_2"]);
                                if (nMode == 1)
                                    logOnInfo.RtspMode_mpeg_2 = 1;
                                else if (nMode == 0)
                                    logOnInfo.RtspMode_mpeg_2 = 2;
                                else
                                    logOnInfo.RtspMode_mpeg_2 = 0;
                            }
                            if (dic.ContainsKey("sRtspMode_h264"))
                            {
                                nMode = int.Parse(dic["sRtspMode_h264"]);
                                if (nMode == 1)
                                    logOnInfo.RtspMode_h264_1 = 1;
                                else if (nMode == 0)
                                    logOnInfo.RtspMode_h264_1 = 2;
                                else
                                    logOnInfo.RtspMode_h264_1 = 0;
                            }
                            if (dic.ContainsKey("sRtspMode_h264_2"))
                            {
                                nMode = int.Parse(dic["sRtspMode_h264_2"]);
                                if (nMode == 1)
                                    logOnInfo.RtspMode_h264_2 = 1;
                                else if (nMode == 0)
                                    logOnInfo.RtspMode_h264_2 = 2;
                                else
                                    logOnInfo.RtspMode_h264_2 = 0;
                            }
                            // 映像アスペクト比
                            if(dic.ContainsKey("ratio"))
                            {
                                String ratio = dic["ratio"];
                                // Only "4_3" and "16_9" are recognised. Any other value leaves
                                // Ratio at its default.
                                switch (ratio)
                                {
                                    case RATIO_4_3:
                                        logOnInfo.Ratio = RatioType.four_three;
                                        break;
                                    case RATIO_16_9:
                                        logOnInfo.Ratio = RatioType.sixteen_nine;
                                        break;
                                }
                            }
                            //解像度
                            if( dic.ContainsKey("iResolution"))
                            {
                                int iValue;
                                // TryParse is used here, so a bad value such as "abc" sets
                                // Resolution to 0 instead of throwing. A missing key leaves
                                // Resolution unchanged.
                                if( int.TryParse(dic["iResolution"],out iValue))
                                    logOnInfo.Resolution = iValue;
                                else
                                    logOnInfo.Resolution = 0;
                            }
                        }
                        else if (iUID == -1)
                            logOnInfo.Result = LogOnResult.UserExcess;
                        else if (iUID == -2)
                            logOnInfo.Result = LogOnResult.StreamTypeMismatchError;
                        else if (iUID == -3)
                            logOnInfo.Result = LogOnResult.StreamTypeOffError;
                        else
                            logOnInfo.Result = LogOnResult.NG;
                    }
                    else
                    {
                        logOnInfo.Result = LogOnResult.UserExcess;
                    }
                }
            }
            else if (statusCode == HttpStatusCode.Unauthorized)
            {
                // A 401 response is split by the caller's flag into AuthenticationErr or
                // UserAttestationError. The body is not read in this case.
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
                // Any status other than 200 or 401 gives NG without looking at the body.
                logOnInfo.Result = LogOnResult.NG;
            }
            return logOnInfo;
        }

        #endregion

        #region プライベートメソッド
        /// <summary>
        /// マルチキャスト情報を設定します。
        /// </summary>
        /// <param name="dic">問い合わせに対する情報格納マップ。</param>
        /// <param name="uid">ログオン情報格納マップ。</param>
        /// <returns>ログオン情報格納マップ。</returns>
        private static LogOnInfo SetMulticast(Dictionary<String, String> dic, String uid)
        {
            // 関数の開始を出力する。
            APLog.Print("FixedCamera", APLog.LogLevel.Trace, "LogOnCgiRetAnalyzer.SetMulticast()");
            LogOnInfo logOnInfo = new LogOnInfo();
            logOnInfo.Result = LogOnResult.NG;
            StringBuilder mulAdr = new StringBuilder();
            // マルチキャストIPアドレスを連結
            if (dic.ContainsKey("iMultiAdd1"))
            {
                mulAdr.Append(dic["iMultiAdd1"]);
                if (dic.ContainsKey("iMultiAdd2"))
                {
                    mulAdr.Append("." + dic["iMultiAdd2"]);
                    if (dic.ContainsKey("iMultiAdd3"))
                    {
                        mulAdr.Append("." + dic["iMultiAdd3"]);
                        if (dic.ContainsKey("iMultiAdd4"))
                        {
                            mulAdr.Append("." + dic["iMultiAdd4"]);
                            if (dic.ContainsKey("iMultiPort"))
                            {
                                // A non-integer port makes Int32.Parse throw, and the exception
                                // reaches the caller of Analyze.
                                logOnInfo.UdpPort = Int32.Parse(dic["iMultiPort"]);
                                logOnInfo.MulticastAddress = mulAdr.ToString();
                                logOnInfo.Delivery = Delivery.Multicast;
                                logOnInfo.Uid = uid;
                                logOnInfo.Result = LogOnResult.Ok;

                                // The four auto-setting keys are read independently of each other
                                // and of the audio chain, so any subset of them may be present.
                                if (dic.ContainsKey("iMultiAuto"))
                                {
                                    logOnInfo.MultiAutoSettingMode_Mpeg_1 = SetMulticastAutoSetting(dic["iMultiAuto"]);
                                }
                                if (dic.ContainsKey("iMultiAuto_mpeg_2"))
                                {
                                    logOnInfo.MultiAutoSettingMode_Mpeg_2 = SetMulticastAutoSetting(dic["iMultiAuto_mpeg_2"]);
                                }
                                if (dic.ContainsKey("iMultiAuto_h264"))
                                {
                                    logOnInfo.MultiAutoSettingMode_H264_1 = SetMulticastAutoSetting(dic["iMultiAuto_h264"]);
                                }
                                if (dic.ContainsKey("iMultiAuto_h264_2"))
                                {
                                    logOnInfo.MultiAutoSettingMode_H264_2 = SetMulticastAutoSetting(dic["iMultiAuto_h264_2"]);
                                }
                                // The audio fields form a chain: each key is read only if every
                                // earlier key exists. A missing aBitrate therefore also skips the
                                // intervals and ports, while AudioMode is still set.
                                if (dic.ContainsKey("aEnable"))
                                {
                                    logOnInfo.AudioMode = SetAudioMode(dic["aEnable"]);
                                    if (dic.ContainsKey("aBitrate"))
                                    {
                                        logOnInfo.AudioBitrate = SetAudioBitrate(Int32.Parse(dic["aBitrate"]));
                                        if (dic.ContainsKey("aInterval"))
                                        {
                                            logOnInfo.InInterval = Int32.Parse(dic["aInterval"]);
                                            // The audio port is derived rather than read from the
                                            // body. A video port of 40000 gives an audio port of
                                            // 41000. It is set only when aInterval is present.
                                            logOnInfo.AudioUdpPort = logOnInfo.UdpPort + 1000;  //映像 + 1000
                                            if (dic.ContainsKey("aOutInterval"))
                                            {
                                                logOnInfo.OutInterval = Int32.Parse(dic["aOutInterval"]);
                                                if (dic.ContainsKey("aOutPort"))
                                                {
                                                    logOnInfo.OutPort = Int32.Parse(dic["aOutPort"]);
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
        /// ユニキャスト（手動）情報を設定します。
        /// </summary>
        /// <param name="dic">問い合わせに対する情報格納マップ。</param>
        /// <param name="uid">ログオン情報格納マップ。</param>
        /// <returns>ログオン情報格納マップ。</returns>
        private static LogOnInfo SetManualUnicast(Dictionary<String, String> dic, String uid)
        {
            // 関数の開始を出力する。
            APLog.Print("FixedCamera", APLog.LogLevel.Trace, "LogOnCgiRetAnalyzer.SetManualUnicast()");
            LogOnInfo logOnInfo = new LogOnInfo();
            logOnInfo.Result = LogOnResult.NG;
            // Without iUniPort the record stays NG with no UID. With it, the audio chain reads the
            // audio port from aInPort, whereas the multicast builder derives it from the video
            // port.
            if (dic.ContainsKey("iUniPort"))
            {
                logOnInfo.UdpPort = Int32.Parse(dic["iUniPort"]);
                logOnInfo.Delivery = Delivery.ManualUnicast;
                logOnInfo.Uid = uid;
                logOnInfo.Result = LogOnResult.Ok;
                if (dic.ContainsKey("aEnable"))
                {
                    logOnInfo.AudioMode = SetAudioMode(dic["aEnable"]);
                    if (dic.ContainsKey("aBitrate"))
                    {
                        logOnInfo.AudioBitrate = SetAudioBitrate(Int32.Parse(dic["aBitrate"]));
                        if (dic.ContainsKey("aInterval"))
                        {
                            logOnInfo.InInterval = Int32.Parse(dic["aInterval"]);
                            if (dic.ContainsKey("aInPort"))
                            {
                                logOnInfo.AudioUdpPort = Int32.Parse(dic["aInPort"]);
                                if (dic.ContainsKey("aOutInterval"))
                                {
                                    logOnInfo.OutInterval = Int32.Parse(dic["aOutInterval"]);
                                    if (dic.ContainsKey("aOutPort"))
                                    {
                                        logOnInfo.OutPort = Int32.Parse(dic["aOutPort"]);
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
        /// ユニキャスト（自動）情報を設定します。
        /// </summary>
        /// <param name="dic">問い合わせに対する情報格納マップ。</param>
        /// <param name="uid">ログオン情報格納マップ。</param>
        /// <returns>ログオン情報格納マップ。</returns>
        private static LogOnInfo SetAutoUnicast(Dictionary<String, String> dic, String uid)
        {
            // 関数の開始を出力する。
            APLog.Print("FixedCamera", APLog.LogLevel.Trace, "LogOnCgiRetAnalyzer.SetAutoUnicast()");

            LogOnInfo logOnInfo = new LogOnInfo();
            logOnInfo.Result = LogOnResult.NG;
            // The video port is drawn from RandomUdpPort rather than taken from the response. This
            // is why the result is Ok whatever keys the body contains.
            int port = RandomUdpPort.NextPortNumber();
            logOnInfo.UdpPort = port;
            logOnInfo.Delivery = Delivery.AutoUnicast;
            logOnInfo.Uid = uid;
            logOnInfo.Result = LogOnResult.Ok;
            if (dic.ContainsKey("aEnable"))
            {
                logOnInfo.AudioMode = SetAudioMode(dic["aEnable"]);
                // Audio port = video port + (MPEG4Port_MaxValue − MPEG4Port_MinValue). For
                // example, if those two settings differ by 2000, port 40000 gives 42000. Unlike
                // the other builders, this port is set as soon as aEnable exists, before the
                // bitrate check.
                logOnInfo.AudioUdpPort = logOnInfo.UdpPort + ConstantManager.Instance.GetAsInt("MPEG4Port_MaxValue") - ConstantManager.Instance.GetAsInt("MPEG4Port_MinValue"); ;  // 動画 + MPEG4Port
                if (dic.ContainsKey("aBitrate"))
                {
                    logOnInfo.AudioBitrate = SetAudioBitrate(Int32.Parse(dic["aBitrate"]));
                    if (dic.ContainsKey("aInterval"))
                    {
                        logOnInfo.InInterval = Int32.Parse(dic["aInterval"]);
                        if (dic.ContainsKey("aOutInterval"))
                        {
                            logOnInfo.OutInterval = Int32.Parse(dic["aOutInterval"]);
                            if (dic.ContainsKey("aOutPort"))
                            {
                                logOnInfo.OutPort = Int32.Parse(dic["aOutPort"]);
                            }
                        }
                    }
                }
            }
            return logOnInfo;
        }

        /// <summary>
        /// JPEG情報を設定します。
        /// </summary>
        /// <param name="dic">問い合わせに対する情報格納マップ。</param>
        /// <param name="uid">ログオン情報格納マップ。</param>
        /// <returns>ログオン情報格納マップ。</returns>
        private static LogOnInfo SetJpeg(Dictionary<String, String> dic, String uid)
        {
            // 関数の開始を出力する。
            APLog.Print("FixedCamera", APLog.LogLevel.Trace, "LogOnCgiRetAnalyzer.SetJpeg()");
            LogOnInfo logOnInfo = new LogOnInfo();
            logOnInfo.Result = LogOnResult.NG;
            // JPEG delivery needs no port from the response, so the record is Ok as soon as it is
            // built.
            logOnInfo.Delivery = Delivery.DualJpeg;
            logOnInfo.Uid = uid;
            logOnInfo.Result = LogOnResult.Ok;
            if (dic.ContainsKey("ImageCaptureMode"))
            {
                // The SD and non-SD variants map to the same mode. Any other value leaves
                // ImageCaptureMode at its default.
                switch (dic["ImageCaptureMode"])
                {
                    case IMAGE_CAPTURE_MODE_13:
                    case IMAGE_CAPTURE_MODE_13_SD:
                        logOnInfo.ImageCaptureMode = ImageCapture.Mode13;
                        break;
                    case IMAGE_CAPTURE_MODE_30:
                    case IMAGE_CAPTURE_MODE_30_SD:
                        logOnInfo.ImageCaptureMode = ImageCapture.Mode3;
                        break;
                }
            }
            if (dic.ContainsKey("aEnable"))
            {
                logOnInfo.AudioMode = SetAudioMode(dic["aEnable"]);
                if (dic.ContainsKey("aBitrate"))
                {
                    logOnInfo.AudioBitrate = SetAudioBitrate(Int32.Parse(dic["aBitrate"]));
                    if (dic.ContainsKey("aInterval"))
                    {
                        logOnInfo.InInterval = Int32.Parse(dic["aInterval"]);
                        if (dic.ContainsKey("aInPort"))
                        {
                            logOnInfo.AudioUdpPort = Int32.Parse(dic["aInPort"]);
                            if (dic.ContainsKey("aOutInterval"))
                            {
                                logOnInfo.OutInterval = Int32.Parse(dic["aOutInterval"]);
                                if (dic.ContainsKey("aOutPort"))
                                {
                                    logOnInfo.OutPort = Int32.Parse(dic["aOutPort"]);
                                }
                            }
                        }
                    }
                }
            }
            return logOnInfo;
        }

        /// <summary>
        /// タグを除去した文字列をかえします。
        /// </summary>
        /// <param name="html">HTMLデータ。</param>
        /// <returns>HTMLデータから&lt&gt;以内の文字と<script></script>を除去した文字列。</returns>
        private static String ClearHtmlTag(String html) 
	    {
		    // Script blocks are removed first. The tag pass alone would strip only the script tags
		    // and leave the code between them as text that SplitString could read as key=value
		    // lines. The lazy .*? stops at the first "script>", Singleline lets the match cross
		    // line breaks, IgnoreCase covers upper-case tags, and (no)? also removes noscript
		    // blocks. For example, "<script>a=1</script><p>UID=5</p>" becomes "UID=5".
		    Regex scriptRe = new Regex("<(no)?script.*?script>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
		    // This pass removes every remaining <...> span lazily, so "<b>x</b>" leaves "x". Tag
		    // names are not checked, so any text from "<" to the next ">" is removed.
		    Regex tagRe = new Regex("<.*?>",RegexOptions.Singleline);
		    string result;
		    result=scriptRe.Replace(html,"");
		    result=tagRe.Replace(result,"");
		    return result;
	    }

        /// <summary>
        /// 改行と=記号で分割し、辞書に保持する。
        /// </summary>
        /// <param name="cgiRetStr">HTTPで取得した文字</param>
        /// <returns>辞書</returns>
        static Dictionary<string, string> SplitString(String cgiRetStr)
        {
            var dic = new Dictionary<string, string>();
            string[] delimiters = { "\n", "\r\n" };
            string[] equalSymbol = { "=" };
            // Lines are split at both line-break forms, and RemoveEmptyEntries drops blank lines.
            string[] lines = cgiRetStr.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
            foreach (string line in lines)
            {
                // The line is split at every "=" and empty pieces are dropped. So "a = b" gives
                // key "a" and value "b" after trimming, "a==b" also gives "b", "a=b=c" keeps only
                // "b", and "a=" is skipped.
                string[] key_values = line.Split(equalSymbol, StringSplitOptions.RemoveEmptyEntries);
                if (key_values.Length >= 2)
                {
                    // Dictionary.Add throws ArgumentException if the same trimmed key appears on
                    // two lines.
                    dic.Add(key_values[0].Trim(), key_values[1].Trim());
                }
            }
            return dic;
        }

        /// <summary>
        /// マルチキャスト自動設定の取得を行います
        /// </summary>
        /// <param name="info">取得するコマンドによって返却される文字列</param>
        /// <returns>マルチキャスト自動設定</returns>
        private static MultiAutoSetting SetMulticastAutoSetting(string info)
        {
            // "0" to "3" map to the four settings. Anything else, including an empty string, gives
            // None.
            switch (info)
            {
                case MULTICAST_AUTO_SETTING_OFF:
                    return MultiAutoSetting.Off;
                case MULTICAST_AUTO_SETTING_ON:
                    return MultiAutoSetting.On;
                case MULTICAST_AUTO_SETTING_ON_IMAGE:
                    return MultiAutoSetting.On_image;
                case MULTICAST_AUTO_SETTING_OFF_IMAGE:
                    return MultiAutoSetting.Off_image;
            }
            return MultiAutoSetting.None;
        }

        /// <summary>
        /// 音声入出力状態を取得します
        /// </summary>
        /// <param name="info">カメラから取得した文字列</param>
        /// <returns>音声入出力状態</returns>
        private static AudioMode SetAudioMode(string info)
        {
            // Both "1" and "in" mean input. Unknown values fall back to OFF, the same as "0".
            switch (info)
            {
                case AUDIO_OFF: return AudioMode.OFF;
                case AUDIO_IN_1:
                case AUDIO_IN_IN: return AudioMode.IN;
                case AUDIO_OUT: return AudioMode.OUT;
                case AUDIO_INOUT: return AudioMode.INOUT;
                case AUDIO_INTERACTIVE: return AudioMode.INTERACTIVE;
                default: return AudioMode.OFF;
            }
        }

        /// <summary>
        /// 音声ビットレートを取得します
        /// </summary>
        /// <param name="bitrate">ビットレート</param>
        /// <returns>音声ビットレート</returns>
        private static int SetAudioBitrate(int bitrate)
        {
            const int _32kBps = 32;
            // This returns 0 only for exactly 32. Every other rate, such as 64 or 16, gives 1.
            return (bitrate == _32kBps) ? 0 : 1;
        }
        #endregion
    }
}
