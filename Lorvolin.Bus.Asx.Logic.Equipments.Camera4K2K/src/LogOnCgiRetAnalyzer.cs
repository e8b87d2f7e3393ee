/*
 * Turns the text reply of a camera log-on CGI call into a LogOnInfo result. Analyze first picks a
 * path from the HTTP status, then strips HTML from the body, splits it into key=value pairs and
 * reads the UID. A non-negative UID is dispatched by ImageFormat and, for H.264/H.265, by
 * sDelivery to one of four builders, each of which creates a fresh LogOnInfo; per-stream RTSP
 * modes, aspect ratio, resolution and capture mode are then written onto that object. Negative
 * UIDs map to specific failure results. The builders share small static converters for audio mode,
 * bitrate, codec and multicast auto-return values, and no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
    /// <summary>LogOn CGI応答解析クラス</summary>
    public class LogOnCgiRetAnalyzer : ICgiRetAnalyzer
    {
        /// <summary>Image format: JPEG</summary>
        private const string Jpeg = "jpeg";

        /// <summary>Image format: H.264</summary>
        private const string h264 = "h264";

        /// <summary>Image format: H.264 (2)</summary>
        private const string h264_2 = "h264_2";

        /// <summary>Image format: H.264 (3)</summary>
        private const string h264_3 = "h264_3";

        /// <summary>Image format: H.264 (4)</summary>
        private const string h264_4 = "h264_4";

        /// <summary>Image format: H.265</summary>
        private const string h265 = "h265";

        /// <summary>Image format: H.265 (2)</summary>
        private const string h265_2 = "h265_2";

        /// <summary>Image format: H.265 (3)</summary>
        private const string h265_3 = "h265_3";

        /// <summary>Image format: H.265 (4)</summary>
        private const string h265_4 = "h265_4";

        /// <summary>Multicast</summary>
        private const string Multicast = "multi";

        /// <summary>Unicast (auto setting)</summary>
        private const string AutoUnicast = "uni";

        /// <summary>Unicast (manual setting)</summary>
        private const string ManualUnicast = "uni_manual";

        /// <summary>Maximum value of UDP port number</summary>
        private const int MaxUdpPort = 58531;

        /// <summary>AUDIO switch OFF</summary>
        private const string AUDIO_OFF = "0";

        /// <summary>AUDIO switch IN_1</summary>
        private const string AUDIO_IN_1 = "1";

        /// <summary>AUDIO switch IN</summary>
        private const string AUDIO_IN_IN = "in";

        /// <summary>AUDIO switch OUT</summary>
        private const string AUDIO_OUT = "out";

        /// <summary>AUDIO switch IN_OUT</summary>
        private const string AUDIO_INOUT = "inout";

        /// <summary>AUDIO switch INTERACTIVE</summary>
        private const string AUDIO_INTERACTIVE = "inout_full";

        /// <summary>再生モード 8M 30fps</summary>
        private const string IMAGE_CAPTURE_MODE_8M_30 = "8m_30";

        /// <summary>再生モード 8M 15fps</summary>
        private const string IMAGE_CAPTURE_MODE_8M_15 = "8m_15";

        /// <summary>再生モード 12M</summary>
        private const string IMAGE_CAPTURE_MODE_12M = "12m";

        /// <summary>再生モード 5M</summary>
        private const string IMAGE_CAPTURE_MODE_5M = "5m";

        /// <summary>再生モード 4M</summary>
        private const string IMAGE_CAPTURE_MODE_4M = "4m";

        /// <summary>再生モード crop</summary>
        private const string IMAGE_CAPTURE_MODE_CROP = "crop";

        /// <summary>multicast自動復帰機能の設定値</summary>
        private const string MULTICAST_AUTO_SETTING_OFF = "0";

        /// <summary>multicast自動復帰機能の設定値</summary>
        private const string MULTICAST_AUTO_SETTING_ON = "1";

        /// <summary>multicast自動復帰機能の設定値</summary>
        private const string MULTICAST_AUTO_SETTING_ON_IMAGE = "2";

        /// <summary>multicast自動復帰機能の設定値</summary>
        private const string MULTICAST_AUTO_SETTING_OFF_IMAGE = "3";

        /// <summary>音声符号化形式の設定値</summary>
        private const string AUDIO_CODEC_G726 = "0";

        /// <summary>音声符号化形式の設定値</summary>
        private const string AUDIO_CODEC_G711 = "1";

        /// <summary>音声符号化形式の設定値</summary>
        private const string AUDIO_CODEC_AAC = "2";

        /// <summary>音声符号化形式（AAC-LC）の設定値</summary>
        private const string AUDIO_CODEC_AAC_LC = "3";
        /// <summary>アスペクト比: 4:3</summary>
        private const string RATIO_4_3 = "4_3";

        /// <summary>アスペクト比: 16:9</summary>
        private const string RATIO_16_9 = "16_9";

        /// <summary>
        /// LogOnCGIの解析
        /// </summary>
        /// <param name="cgi">LogOnCGIの実行結果</param>
        /// <param name="statusCode">レスポンスの状態</param>
        /// <param name="authenticationErr">true:暗証番号未登録 false:認証局エラー</param>
        /// <returns>LogOn情報クラスオブジェクト</returns>
        public Object Analyze(String cgi, HttpStatusCode statusCode, Boolean authenticationErr)
        {
            // Written at trace level on every call, before the status code is looked at.
            APLog.Print("Camera4K2K", APLog.LogLevel.Trace, "LogOnCgiRetAnalyzer.Analyze()");

            // Starts as NG, so every path that does not explicitly succeed returns NG, including
            // an empty body, a missing UID or an unknown format.
            LogOnInfo logOnInfo = new LogOnInfo();
            logOnInfo.Result = LogOnResult.NG;

            // CGIの実行結果解析
            if (HttpStatusCode.OK == statusCode)
            {
                // An OK reply with a null or empty body skips all parsing and keeps the NG result
                // set above.
                if (!String.IsNullOrEmpty(cgi))
                {
                    // Tags are removed, not replaced by line breaks, so entries must already be on
                    // separate lines in the raw text. A reply like "UID=5<br>ImageFormat=jpeg"
                    // with no newline becomes one line and parses as key UID with value
                    // "5ImageFormat".
                    Dictionary<string, string> res = SplitString(ClearHtmlTag(cgi));
                    if (res.ContainsKey("UID"))
                    {
                        string uid = res["UID"];
                        // int.Parse throws FormatException on a non-numeric UID and
                        // OverflowException outside the Int32 range. Neither is caught here, so
                        // the exception reaches the caller instead of producing a result.
                        int uidVal = int.Parse(uid, null);
                        // Zero or above is a session UID. The builders store the raw string rather
                        // than the parsed number, so "007" is kept as "007".
                        if (uidVal >= 0)
                        {
                            // Without an ImageFormat key no builder runs and Result stays NG. The
                            // RTSP, ratio, resolution and capture-mode fields below are still
                            // filled in.
                            if (res.ContainsKey("ImageFormat"))
                            {
                                // Each branch replaces logOnInfo with a new object from its
                                // builder, so anything set on the earlier object is dropped. The
                                // field blocks after this switch must therefore stay after it.
                                switch (res["ImageFormat"])
                                {
                                    case h264:
                                    case h264_2:
                                    case h264_3:
                                    case h264_4:
                                    case h265:
                                    case h265_2:
                                    case h265_3:
                                    case h265_4:
                                    {
                                        // An H.264/H.265 reply without sDelivery keeps the NG
                                        // object. Otherwise the delivery value chooses multicast,
                                        // manual unicast or auto unicast by exact, case-sensitive
                                        // match.
                                        if (res.ContainsKey("sDelivery"))
                                        {
                                            switch (res["sDelivery"])
                                            {
                                                case Multicast:
                                                {
                                                    logOnInfo = SetMulticast(res, uid);
                                                    break;
                                                }
                                                case ManualUnicast:
                                                {
                                                    logOnInfo = SetManualUnicast(res, uid);
                                                    break;
                                                }
                                                case AutoUnicast:
                                                {
                                                    logOnInfo = SetAutoUnicast(res, uid);
                                                    break;
                                                }
                                                default:
                                                {
                                                    logOnInfo.Result = LogOnResult.NG;
                                                    break;
                                                }
                                            }
                                        }
                                        break;
                                    }
                                    case Jpeg:
                                    {
                                        // JPEG needs no delivery key; SetJpeg returns Ok whatever
                                        // else the reply holds.
                                        logOnInfo = SetJpeg(res, uid);
                                        break;
                                    }
                                    default:
                                    {
                                        logOnInfo.Result = LogOnResult.NG;
                                        break;
                                    }
                                }
                            }

                            ///// RtspMode_h264_1
                            if (res.ContainsKey("sRtspMode_h264"))
                            {
                                // The reply's value is remapped, not copied: 1 stays 1, 0 becomes
                                // 2, and any other number becomes 0. For example, sRtspMode_h264=0
                                // gives RtspMode_h264_1 = 2. A missing key leaves the field as
                                // initialised, and a non-numeric value throws.
                                int combineLoad = Int32.Parse(res["sRtspMode_h264"], null);
                                if (combineLoad == 1)
                                    logOnInfo.RtspMode_h264_1 = 1;
                                else if (combineLoad == 0)
                                    logOnInfo.RtspMode_h264_1 = 2;
                                else
                                    logOnInfo.RtspMode_h264_1 = 0;
                            }

                            ///// RtspMode_h264_2
                            if (res.ContainsKey("sRtspMode_h264_2"))
                            {
                                // Uses the same 1→1, 0→2, other→0 mapping; each remaining H.264
                                // and H.265 stream key below is handled alike and independently of
                                // the others.
                                var value = int.Parse(res["sRtspMode_h264_2"]);
                                if (value == 1)
                                {
                                    logOnInfo.RtspMode_h264_2 = 1;
                                }
                                else if (value == 0)
                                {
                                    logOnInfo.RtspMode_h264_2 = 2;
                                }
                                else
                                {
                                    logOnInfo.RtspMode_h264_2 = 0;
                                }
                            }
                            ///// RtspMode_h264_3
                            if (res.ContainsKey("sRtspMode_h264_3"))
                            {
                                var value = int.Parse(res["sRtspMode_h264_3"]);
                                if (value == 1)
                                {
                                    logOnInfo.RtspMode_h264_3 = 1;
                                }
                                else if (value == 0)
                                {
                                    logOnInfo.RtspMode_h264_3 = 2;
                                }
                                else
                                {
                                    logOnInfo.RtspMode_h264_3 = 0;
                                }
                            }
                            ///// RtspMode_h264_4
                            if (res.ContainsKey("sRtspMode_h264_4"))
                            {
                                var value = int.Parse(res["sRtspMode_h264_4"]);
                                if (value == 1)
                                {
                                    logOnInfo.RtspMode_h264_4 = 1;
                                }
                                else if (value == 0)
                                {
                                    logOnInfo.RtspMode_h264_4 = 2;
                                }
                                else
                                {
                                    logOnInfo.RtspMode_h264_4 = 0;
                                }
                            }

                            ///// RtspMode_h265_1
                            if (res.ContainsKey("sRtspMode_h265"))
                            {
                                // The first H.265 key has no numeric suffix, like its H.264
                                // counterpart, and feeds RtspMode_h265_1.
                                var value = int.Parse(res["sRtspMode_h265"]);
                                if (value == 1)
                                {
                                    logOnInfo.RtspMode_h265_1 = 1;
                                }
                                else if (value == 0)
                                {
                                    logOnInfo.RtspMode_h265_1 = 2;
                                }
                                else
                                {
                                    logOnInfo.RtspMode_h265_1 = 0;
                                }
                            }
                            ///// RtspMode_h265_2
                            if (res.ContainsKey("sRtspMode_h265_2"))
                            {
                                var value = int.Parse(res["sRtspMode_h265_2"]);
                                if (value == 1)
                                {
                                    logOnInfo.RtspMode_h265_2 = 1;
                                }
                                else if (value == 0)
                                {
                                    logOnInfo.RtspMode_h265_2 = 2;
                                }
                                else
                                {
                                    logOnInfo.RtspMode_h265_2 = 0;
                                }
                            }
                            ///// RtspMode_h265_3
                            if (res.ContainsKey("sRtspMode_h265_3"))
                            {
                                var value = int.Parse(res["sRtspMode_h265_3"]);
                                if (value == 1)
                                {
                                    logOnInfo.RtspMode_h265_3 = 1;
                                }
                                else if (value == 0)
                                {
                                    logOnInfo.RtspMode_h265_3 = 2;
                                }
                                else
                                {
                                    logOnInfo.RtspMode_h265_3 = 0;
                                }
                            }
                            ///// RtspMode_h265_4
                            if (res.ContainsKey("sRtspMode_h265_4"))
                            {
                                var value = int.Parse(res["sRtspMode_h265_4"]);
                                if (value == 1)
                                {
                                    logOnInfo.RtspMode_h265_4 = 1;
                                }
                                else if (value == 0)
                                {
                                    logOnInfo.RtspMode_h265_4 = 2;
                                }
                                else
                                {
                                    logOnInfo.RtspMode_h265_4 = 0;
                                }
                            }
                            ///// AspectRatio
                            if (res.ContainsKey("ratio"))
                            {
                                // Only "4_3" and "16_9" are recognised. Any other ratio value
                                // leaves Ratio as it was rather than resetting it.
                                switch (res["ratio"])
                                {
                                    case RATIO_4_3:
                                    {
                                        logOnInfo.Ratio = RatioType.four_three;
                                        break;
                                    }
                                    case RATIO_16_9:
                                    {
                                        logOnInfo.Ratio = RatioType.sixteen_nine;
                                        break;
                                    }
                                }
                            }

                            ///// Resolution
                            if (res.ContainsKey("iResolution"))
                            {
                                var value = 0;
                                // TryParse keeps a bad value from throwing here, unlike the other
                                // numeric fields. A value such as "abc" gives Resolution 0, the
                                // same as an explicit 0.
                                if (int.TryParse(res["iResolution"], out value))
                                {
                                    logOnInfo.Resolution = value;
                                }
                                else
                                {
                                    logOnInfo.Resolution = 0;
                                }
                            }

                        	///// 再生モード
                            if (res.ContainsKey("ImageCaptureMode"))
                            {
                                // An unrecognised capture mode is recorded as ImageCapture.None,
                                // whereas a missing key leaves the field as initialised.
                                switch (res["ImageCaptureMode"])
                                {
                                    case IMAGE_CAPTURE_MODE_8M_30  :
                                    {
                                        logOnInfo.ImageCaptureMode = ImageCapture.Mode8m_30  ;
                                        break;
                                    }
                                    case IMAGE_CAPTURE_MODE_8M_15  :
                                    {
                                        logOnInfo.ImageCaptureMode = ImageCapture.Mode8m_15  ;
                                        break;
                                    }
                                    case IMAGE_CAPTURE_MODE_12M:
                                    {
                                        logOnInfo.ImageCaptureMode = ImageCapture.Mode12m  ;
                                        break;
                                    }
                                    case IMAGE_CAPTURE_MODE_5M  :
                                    {
                                        logOnInfo.ImageCaptureMode = ImageCapture.Mode5m  ;
                                        break;
                                    }
                                    case IMAGE_CAPTURE_MODE_4M  :
                                    {
                                        logOnInfo.ImageCaptureMode = ImageCapture.Mode4m  ;
                                        break;
                                    }
                                    case IMAGE_CAPTURE_MODE_CROP:
                                    {
                                        logOnInfo.ImageCaptureMode = ImageCapture.ModeCrop;
                                        break;
                                    }
                                    default:
                                    {
                                        logOnInfo.ImageCaptureMode = ImageCapture.None;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Negative UIDs are error codes: -1 is UserExcess, -2 a stream type
                            // mismatch, -3 stream type off and -4 a channel error. Any other
                            // negative, such as -5, gives NG, and no further keys are read in
                            // these cases.
                            switch (uidVal)
                            {
                                case -1:
                                {
                                    logOnInfo.Result = LogOnResult.UserExcess;
                                    break;
                                }
                                case -2:
                                {
                                    logOnInfo.Result = LogOnResult.StreamTypeMismatchError;
                                    break;
                                }
                                case -3:
                                {
                                    logOnInfo.Result = LogOnResult.StreamTypeOffError;
                                    break;
                                }
                                case -4:
                                {
                                    logOnInfo.Result = LogOnResult.CHError;
                                    break;
                                }
                                default:
                                {
                                    logOnInfo.Result = LogOnResult.NG;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A 200 reply whose parsed body has no "UID" key, matched
                        // case-sensitively, counts as NG.
                        logOnInfo.Result = LogOnResult.NG;
                    }
                }
            }
            else if (statusCode == System.Net.HttpStatusCode.Unauthorized)
            {
                // For 401 the caller's flag alone chooses between the two authentication results,
                // and the body is not examined.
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
                // Every other status, whether redirect, client error or server error, gives NG.
                logOnInfo.Result = LogOnResult.NG;
            }

            // Returns the builder's object when one ran, otherwise the initial one, so the result
            // is never null.
            return logOnInfo;
        }

        /// <summary>
        /// マルチキャストの設定
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="uid"></param>
        /// <returns></returns>
        private static LogOnInfo SetMulticast(Dictionary<string, string> dic, string uid)
        {
            APLog.Print("Camera4K2K", APLog.LogLevel.Trace, "LogOnCgiRetAnalyzer.SetMulticast()");

            // Result stays NG until the whole address chain and port are found. Missing any of
            // iMultiAdd1–4 or iMultiPort returns this object with only Result set.
            LogOnInfo logOnInfo = new LogOnInfo();
            logOnInfo.Result = LogOnResult.NG;

            StringBuilder multiAddress = new StringBuilder();
            if (dic.ContainsKey("iMultiAdd1"))
            {
                multiAddress.Append(dic["iMultiAdd1"]);
                if (dic.ContainsKey("iMultiAdd2"))
                {
                    multiAddress.Append("." + dic["iMultiAdd2"]);
                    if (dic.ContainsKey("iMultiAdd3"))
                    {
                        multiAddress.Append("." + dic["iMultiAdd3"]);
                        if (dic.ContainsKey("iMultiAdd4"))
                        {
                            multiAddress.Append("." + dic["iMultiAdd4"]);
                            if (dic.ContainsKey("iMultiPort"))
                            {
                                // Uid and Ok are set only once both address and port are known, so
                                // a multicast success always carries an address and a port.
                                logOnInfo.UdpPort = int.Parse(dic["iMultiPort"], null);
                                logOnInfo.MulticastAddress = multiAddress.ToString();
                                logOnInfo.Delivery = Delivery.Multicast;
                                logOnInfo.Uid = uid;
                                logOnInfo.Result = LogOnResult.Ok;

                                // Each stream's auto-return setting is read on its own. Absent
                                // keys leave the field as initialised, and unknown values become
                                // None.
                                if (dic.ContainsKey("iMultiAuto_h264"))
                                {
                                    logOnInfo.MultiAutoSettingMode_H264_1 = SetMulticastAutoSetting(dic["iMultiAuto_h264"]);
                                }

                                if (dic.ContainsKey("iMultiAuto_h264_2"))
                                {
                                    logOnInfo.MultiAutoSettingMode_H264_2 = SetMulticastAutoSetting(dic["iMultiAuto_h264_2"]);
                                }

                                if (dic.ContainsKey("iMultiAuto_h264_3"))
                                {
                                    logOnInfo.MultiAutoSettingMode_H264_3 = SetMulticastAutoSetting(dic["iMultiAuto_h264_3"]);
                                }

                                if (dic.ContainsKey("iMultiAuto_h264_4"))
                                {
                                    logOnInfo.MultiAutoSettingMode_H264_4 = SetMulticastAutoSetting(dic["iMultiAuto_h264_4"]);
                                }
                                if (dic.ContainsKey("iMultiAuto_h265"))
                                {
                                    logOnInfo.MultiAutoSettingMode_H265_1 = SetMulticastAutoSetting(dic["iMultiAuto_h265"]);
                                }

                                if (dic.ContainsKey("iMultiAuto_h265_2"))
                                {
                                    logOnInfo.MultiAutoSettingMode_H265_2 = SetMulticastAutoSetting(dic["iMultiAuto_h265_2"]);
                                }

                                if (dic.ContainsKey("iMultiAuto_h265_3"))
                                {
                                    logOnInfo.MultiAutoSettingMode_H265_3 = SetMulticastAutoSetting(dic["iMultiAuto_h265_3"]);
                                }

                                if (dic.ContainsKey("iMultiAuto_h265_4"))
                                {
                                    logOnInfo.MultiAutoSettingMode_H265_4 = SetMulticastAutoSetting(dic["iMultiAuto_h265_4"]);
                                }

                                // The audio fields form a chain: bitrate is read only when aEnable
                                // is present, interval and audio port only when aBitrate is
                                // present, and so on. A missing link stops every later audio
                                // field.
                                if (dic.ContainsKey("aEnable"))
                                {
                                    logOnInfo.AudioMode = SetAudioMode(dic["aEnable"]);
                                    if (dic.ContainsKey("aBitrate"))
                                    {
                                        logOnInfo.AudioBitrate = SetAudioBitrate(int.Parse(dic["aBitrate"], null));
                                        if (dic.ContainsKey("aInterval"))
                                        {
                                            // マルチキャスト時はIN(双方向) or IN_1(双方向オフ)は1つのポートで送受信
                                            logOnInfo.InInterval = int.Parse(dic["aInterval"], null);
                                            // In multicast the audio port is derived rather than
                                            // read: it is the video port plus 1000, so iMultiPort
                                            // 37004 gives 38004. aInPort is not consulted.
                                            logOnInfo.AudioUdpPort = logOnInfo.UdpPort + 1000;
                                            if (dic.ContainsKey("aOutInterval"))
                                            {
                                                logOnInfo.OutInterval = int.Parse(dic["aOutInterval"], null);
                                                if (dic.ContainsKey("aOutPort"))
                                                {
                                                    logOnInfo.OutPort = int.Parse(dic["aOutPort"], null);
                                                }
                                            }
                                        }
                                    }
                                }

                                // The codec is read even without aEnable. Because this runs after
                                // the audio chain, AAC forces InInterval to 20 over any aInterval
                                // value; for example, aInterval=40 with aEnc=2 ends with 20.
                                if (dic.ContainsKey("aEnc"))
                                {
                                    logOnInfo.AudioCodec = SetAudioCodec(dic["aEnc"]);
                                    if (logOnInfo.AudioCodec == AudioCodecType.AAC)
                                    {
                                        // AACで通信が行われているため、通信間隔を同じに
                                        logOnInfo.InInterval = 20;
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
        /// マニュアルユニキャストの設定
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="uid"></param>
        /// <returns></returns>
        private static LogOnInfo SetManualUnicast(Dictionary<string, string> dic, string uid)
        {
            APLog.Print("Camera4K2K", APLog.LogLevel.Trace, "LogOnCgiRetAnalyzer.SetManualUnicast()");

            // Result stays NG unless iUniPort is present, and without it no other key, audio
            // included, is read.
            LogOnInfo logOnInfo = new LogOnInfo();
            logOnInfo.Result = LogOnResult.NG;

            if (dic.ContainsKey("iUniPort"))
            {
                // In manual unicast the video port comes from the reply, and the audio port comes
                // from aInPort below instead of being derived as in multicast.
                logOnInfo.UdpPort = int.Parse(dic["iUniPort"], null);
                logOnInfo.Delivery = Delivery.ManualUnicast;
                logOnInfo.Uid = uid;
                logOnInfo.Result = LogOnResult.Ok;

                if (dic.ContainsKey("aEnable"))
                {
                    logOnInfo.AudioMode = SetAudioMode(dic["aEnable"]);
                    if (dic.ContainsKey("aBitrate"))
                    {
                        logOnInfo.AudioBitrate = SetAudioBitrate(int.Parse(dic["aBitrate"], null));
                        if (dic.ContainsKey("aInterval"))
                        {
                            logOnInfo.InInterval = int.Parse(dic["aInterval"], null);
                            // Here aInPort sits in the chain between aInterval and aOutInterval,
                            // so without aInPort the out interval and out port are skipped too.
                            if (dic.ContainsKey("aInPort"))
                            {
                                logOnInfo.AudioUdpPort = int.Parse(dic["aInPort"], null);
                                if (dic.ContainsKey("aOutInterval"))
                                {
                                    logOnInfo.OutInterval = int.Parse(dic["aOutInterval"], null);
                                    if (dic.ContainsKey("aOutPort"))
                                    {
                                        logOnInfo.OutPort = int.Parse(dic["aOutPort"], null);
                                    }
                                }
                            }
                        }
                    }
                }

                // Codec handling and the AAC interval override match the multicast builder and
                // likewise run after the audio chain.
                if (dic.ContainsKey("aEnc"))
                {
                    logOnInfo.AudioCodec = SetAudioCodec(dic["aEnc"]);
                    if (logOnInfo.AudioCodec == AudioCodecType.AAC)
                    {
                        // AACで通信が行われているため、通信間隔を同じに
                        logOnInfo.InInterval = 20;
                    }
                }
            }

            return logOnInfo;
        }

        /// <summary>
        /// オートユニキャストの設定
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="uid"></param>
        /// <returns></returns>
        private static LogOnInfo SetAutoUnicast(Dictionary<string, string> dic, string uid)
        {
            APLog.Print("Camera4K2K", APLog.LogLevel.Trace, "LogOnCgiRetAnalyzer.SetAutoUnicast()");

            LogOnInfo logOnInfo = new LogOnInfo();
            logOnInfo.Result = LogOnResult.NG;

            // Auto unicast reads no port from the reply. The local port comes from RandomUdpPort,
            // so Result is Ok whichever keys are present.
            int nextPort = RandomUdpPort.NextPortNumber();
            logOnInfo.UdpPort = nextPort;
            logOnInfo.Delivery = Delivery.AutoUnicast;
            logOnInfo.Uid = uid;
            logOnInfo.Result = LogOnResult.Ok;

            if (dic.ContainsKey("aEnable"))
            {
                logOnInfo.AudioMode = SetAudioMode(dic["aEnable"]);
                // The audio port is offset from the video port by the configured MPEG4Port range
                // width, so port P gives P + max − min. It is set as soon as aEnable is present,
                // before aBitrate is checked.
                logOnInfo.AudioUdpPort = logOnInfo.UdpPort + ConstantManager.Instance.GetAsInt("MPEG4Port_MaxValue") - ConstantManager.Instance.GetAsInt("MPEG4Port_MinValue");
                if (dic.ContainsKey("aBitrate"))
                {
                    logOnInfo.AudioBitrate = SetAudioBitrate(int.Parse(dic["aBitrate"], null));
                    if (dic.ContainsKey("aInterval"))
                    {
                        // No aInPort link here, so aOutInterval follows directly after aInterval.
                        logOnInfo.InInterval = int.Parse(dic["aInterval"], null);
                        if (dic.ContainsKey("aOutInterval"))
                        {
                            logOnInfo.OutInterval = int.Parse(dic["aOutInterval"], null);
                            if (dic.ContainsKey("aOutPort"))
                            {
                                logOnInfo.OutPort = int.Parse(dic["aOutPort"], null);
                            }
                        }
                    }
                }
            }

            if (dic.ContainsKey("aEnc"))
            {
                logOnInfo.AudioCodec = SetAudioCodec(dic["aEnc"]);
                if (logOnInfo.AudioCodec == AudioCodecType.AAC)
                {
                    // AACで通信が行われているため、通信間隔を同じに
                    logOnInfo.InInterval = 20;
                }
            }

            return logOnInfo;
        }

        /// <summary>
        /// HTTPストリーミングの設定
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="uid"></param>
        /// <returns></returns>
        private static LogOnInfo SetJpeg(Dictionary<string, string> dic, string uid)
        {
            APLog.Print("Camera4K2K", APLog.LogLevel.Trace, "LogOnCgiRetAnalyzer.SetJpeg()");

            LogOnInfo logOnInfo = new LogOnInfo();
            logOnInfo.Result = LogOnResult.NG;
            // JPEG delivery sets no UdpPort, and Result is Ok whatever the other keys say.
            logOnInfo.Delivery = Delivery.DualJpeg;
            logOnInfo.Uid = uid;
            logOnInfo.Result = LogOnResult.Ok;

            if (dic.ContainsKey("aEnable"))
            {
                logOnInfo.AudioMode = SetAudioMode(dic["aEnable"]);
                if (dic.ContainsKey("aBitrate"))
                {
                    logOnInfo.AudioBitrate = SetAudioBitrate(int.Parse(dic["aBitrate"], null));
                    if (dic.ContainsKey("aInterval"))
                    {
                        logOnInfo.InInterval = int.Parse(dic["aInterval"], null);
                        // As in manual unicast, the audio port is read from aInPort and gates the
                        // out interval and out port.
                        if (dic.ContainsKey("aInPort"))
                        {
                            logOnInfo.AudioUdpPort = int.Parse(dic["aInPort"], null);
                            if (dic.ContainsKey("aOutInterval"))
                            {
                                logOnInfo.OutInterval = int.Parse(dic["aOutInterval"], null);
                                if (dic.ContainsKey("aOutPort"))
                                {
                                    logOnInfo.OutPort = int.Parse(dic["aOutPort"], null);
                                }
                            }
                        }
                    }
                }
            }

            if (dic.ContainsKey("aEnc"))
            {
                // Same codec handling as the other builders: AAC replaces any parsed InInterval
                // with 20.
                logOnInfo.AudioCodec = SetAudioCodec(dic["aEnc"]);
                if (logOnInfo.AudioCodec == AudioCodecType.AAC)
                {
                    // AACで通信が行われているため、通信間隔を同じに
                    logOnInfo.InInterval = 20;
                }
            }
            return logOnInfo;
        }

        /// <summary>
        /// Htmlタグのクリア
        /// </summary>
        /// <param name="html">対象文字列</param>
        /// <returns>Htmlタグを取ったあとの文字列</returns>
        private static string ClearHtmlTag(string html)
        {
            // Script and noscript blocks are removed together with their contents first,
            // case-insensitively and across lines. If plain tags were stripped first, the script
            // body would stay as text and could be parsed as key=value lines.
            Regex regScript = new Regex("<(no)?script.*?script>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // The pattern is non-greedy, so each tag is removed separately while the text between
            // tags stays; for example, "<b>UID=3</b>" becomes "UID=3".
            Regex regHtmlTag = new Regex("<.*?>", RegexOptions.Singleline);

            string ret;
            ret = regScript.Replace(html, "");
            ret = regHtmlTag.Replace(ret, "");

            return ret;
        }

        /// <summary>
        /// 文字列の解析
        /// </summary>
        /// <param name="cgiRetStr">解析を行う文字列</param>
        /// <returns>解析結果</returns>
        private static Dictionary<string, string> SplitString(string cgiRetStr)
        {
            Dictionary<string, string> res = new Dictionary<string, string>();

            // Lines may end in LF or CRLF, and blank lines are dropped by RemoveEmptyEntries.
            string[] delimiter1 = { "\n", "\r\n" };
            string[] delimiter2 = { "=" };

            string[] ret1 = cgiRetStr.Split(delimiter1, StringSplitOptions.RemoveEmptyEntries);
            foreach (string data in ret1)
            {
                // RemoveEmptyEntries drops empty parts, so "key=" and "=5" each yield one part and
                // are skipped, while "a==b" yields "a" and "b".
                string[] ret2 = data.Split(delimiter2, StringSplitOptions.RemoveEmptyEntries);

                // Only the first two parts are used, so "k=x=y" maps k to "x". Trim removes
                // surrounding spaces or a stray '\r'.
                if (ret2.Length >= 2)
                {
                    // Add throws ArgumentException when a key appears twice in the reply. Keys are
                    // case-sensitive, so "uid" would not satisfy the "UID" lookup.
                    res.Add(ret2[0].Trim(), ret2[1].Trim());
                }
            }
            return res;
        }

        /// <summary>
        /// multicast自動復帰機能の設定
        /// </summary>
        /// <param name="info">multicast自動復帰機能設定</param>
        /// <returns>multicast自動復帰機能の設定</returns>
        private static MultiAutoSetting SetMulticastAutoSetting(string info)
        {
            // Maps "0" to "3" onto the four auto-return settings; any other text, including an
            // empty string, gives None.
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
        /// AUDIOSW情報の設定
        /// </summary>
        /// <param name="info">AUDIOSW情報</param>
        /// <returns>AUDIOSW情報</returns>
        private static AudioMode SetAudioMode(string info)
        {
            // Both "1" and "in" mean input. Unknown values fall back to off, the same as "0".
            switch (info)
            {
                case AUDIO_OFF:
                    return AudioMode.off;
                case AUDIO_IN_1:
                case AUDIO_IN_IN:
                    return AudioMode.input;
                case AUDIO_OUT:
                    return AudioMode.output;
                case AUDIO_INOUT:
                    return AudioMode.input_output;
                case AUDIO_INTERACTIVE:
                    return AudioMode.interactive;
            }
            return AudioMode.off;
        }

        /// <summary>
        /// AUDIOビットレート情報の設定
        /// </summary>
        /// <param name="bitrate">AUDIOビットレート情報</param>
        /// <returns>AUDIOビットレート情報</returns>
        private static int SetAudioBitrate(int bitrate)
        {
            // Only exactly 32 maps to 0; every other parsed bitrate, such as 64 or 16, maps to 1.
            if (bitrate == 32)
            {
                return 0;
            }

            return 1;
        }

        /// <summary>
        /// AUDIOコーデック情報の設定
        /// </summary>
        /// <param name="codec">AUDIOコーデック</param>
        /// <returns>AUDIOコーデック情報</returns>
        private static AudioCodecType SetAudioCodec(string codec)
        {
            // Both "2" and "3" become AAC, so both trigger the callers' InInterval override.
            // Unknown codes give None.
            switch (codec)
            {
                case AUDIO_CODEC_G726:
                    return AudioCodecType.G726;
                case AUDIO_CODEC_G711:
                    return AudioCodecType.G711;
                case AUDIO_CODEC_AAC:
                case AUDIO_CODEC_AAC_LC:
                    return AudioCodecType.AAC;
            }
            return AudioCodecType.None;
        }
    }
}
