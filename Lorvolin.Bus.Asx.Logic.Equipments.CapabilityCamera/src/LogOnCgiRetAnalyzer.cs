/*
 * Turns the body of a camera log-on reply into a LogOnInfo. Analyze settles the result from the
 * HTTP status and the UID first, then, for a usable format and delivery, lets SetDelivery build a
 * fresh LogOnInfo with ports and audio settings, and finally adds RTSP modes, ratio and resolution
 * to whichever object it holds. SplitString makes the key/value dictionary that every helper
 * reads, so all lookups are by exact, trimmed key. The auto unicast video port comes from
 * RandomUdpPort rather than from the reply.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
    /// <summary>
    /// Reads the reply of the capability camera's UID request (CapabilityCameraMpegH264_Getuid_Cgi,
    /// CapabilityCameraMpegJpeg_Getuid_Cgi and their _Retry forms, which LogOnCgiSender casts to
    /// LogOnInfo). The reply is "key=value" lines as the other cameras of this suite send them:
    /// UID (-1 user excess, -2 stream type mismatch, -3 stream off), ImageFormat, sDelivery (multi,
    /// uni, uni_manual) with its ports, the audio keys, sRtspMode_*, iMultiAuto*, ratio and
    /// iResolution, here for the four MPEG-4 and four H.264 streams of this camera.
    /// </summary>
    public class LogOnCgiRetAnalyzer : FW.CgiLib.ICgiRetAnalyzer
    {
        /// <summary>The streams by the suffix of their keys, in the order of LogOnInfo's members.</summary>
        private static readonly string[] MpegKeys = { "mpeg", "mpeg_2", "mpeg_3", "mpeg_4" };
        /// <summary>
        /// Index i of both arrays names the fields ending in _(i+1); index 0 has no number, so the
        /// first streams are read from "sRtspMode_mpeg" and "sRtspMode_h264".
        /// </summary>
        private static readonly string[] H264Keys = { "h264", "h264_2", "h264_3", "h264_4" };

        /// <summary>
        /// Returns a LogOnInfo whose Result is NG unless a later step sets another value; the early
        /// returns below carry no delivery or stream data.
        /// </summary>
        public Object Analyze(String cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            APLog.Print("CapabilityCamera", APLog.LogLevel.Trace, "LogOnCgiRetAnalyzer.Analyze()");
            LogOnInfo logOnInfo = new LogOnInfo();
            logOnInfo.Result = LogOnResult.NG;
            if (HttpStatusCode.Unauthorized == statusCode)
            {
                // The caller's flag picks between the two 401 results.
                logOnInfo.Result = authenticationErr ? LogOnResult.AuthenticationErr : LogOnResult.UserAttestationError;
                return logOnInfo;
            }
            // Any other non-OK status, or an empty or null body, leaves the result NG.
            if (HttpStatusCode.OK != statusCode || String.IsNullOrEmpty(cgi))
            {
                return logOnInfo;
            }
            // Tags such as <br> are removed across line breaks before parsing, so a reply wrapped
            // in markup still yields its key=value lines.
            Dictionary<String, String> dic = SplitString(Regex.Replace(cgi, "<.*?>", "", RegexOptions.Singleline));
            // A reply with no UID line is treated the same as UID -1.
            if (!dic.ContainsKey("UID"))
            {
                logOnInfo.Result = LogOnResult.UserExcess;
                return logOnInfo;
            }
            String uid = dic["UID"];
            int iUID = int.Parse(uid);
            switch (iUID)
            {
                case -1: logOnInfo.Result = LogOnResult.UserExcess; return logOnInfo;
                case -2: logOnInfo.Result = LogOnResult.StreamTypeMismatchError; return logOnInfo;
                case -3: logOnInfo.Result = LogOnResult.StreamTypeOffError; return logOnInfo;
            }
            // Negative UIDs other than the three known codes give NG.
            if (iUID < 0)
            {
                return logOnInfo;
            }

            String format;
            String delivery;
            if (dic.TryGetValue("ImageFormat", out format))
            {
                if ("jpeg" == format)
                {
                    // SetDelivery returns a new object, so the NG object made above is replaced
                    // and everything from here on is written to that new one.
                    logOnInfo = SetDelivery(dic, uid, Delivery.DualJpeg);
                }
                else if ((format.StartsWith("mpeg-4") || format.StartsWith("h264")) && dic.TryGetValue("sDelivery", out delivery))
                {
                    // An unknown sDelivery value, a missing sDelivery or an ImageFormat other than
                    // jpeg, mpeg-4* or h264* keeps the NG object, yet the RTSP, ratio and
                    // resolution steps below still fill it.
                    switch (delivery)
                    {
                        case "multi": logOnInfo = SetDelivery(dic, uid, Delivery.Multicast); break;
                        case "uni_manual": logOnInfo = SetDelivery(dic, uid, Delivery.ManualUnicast); break;
                        case "uni": logOnInfo = SetDelivery(dic, uid, Delivery.AutoUnicast); break;
                    }
                }
            }

            // RTSP: the camera sends 1 for on and 0 for off, kept as 1 and 2 (0: not reported).
            for (int i = 0; i < 4; i++)
            {
                // For example i = 2 reads sRtspMode_mpeg_3 and sRtspMode_h264_3 into the _3
                // fields.
                int mpeg = RtspMode(dic, "sRtspMode_" + MpegKeys[i]);
                int h264 = RtspMode(dic, "sRtspMode_" + H264Keys[i]);
                switch (i)
                {
                    case 0: logOnInfo.RtspMode_mpeg_1 = mpeg; logOnInfo.RtspMode_h264_1 = h264; break;
                    case 1: logOnInfo.RtspMode_mpeg_2 = mpeg; logOnInfo.RtspMode_h264_2 = h264; break;
                    case 2: logOnInfo.RtspMode_mpeg_3 = mpeg; logOnInfo.RtspMode_h264_3 = h264; break;
                    case 3: logOnInfo.RtspMode_mpeg_4 = mpeg; logOnInfo.RtspMode_h264_4 = h264; break;
                }
            }
            String ratio;
            // A ratio other than 4_3 or 16_9 leaves Ratio at its default.
            if (dic.TryGetValue("ratio", out ratio))
            {
                if ("4_3" == ratio)
                {
                    logOnInfo.Ratio = RatioType.four_three;
                }
                else if ("16_9" == ratio)
                {
                    logOnInfo.Ratio = RatioType.sixteen_nine;
                }
            }
            String resolution;
            int iValue;
            if (dic.TryGetValue("iResolution", out resolution))
            {
                // A non-numeric iResolution gives 0; a missing one leaves Resolution untouched.
                logOnInfo.Resolution = int.TryParse(resolution, out iValue) ? iValue : 0;
            }
            return logOnInfo;
        }

        /// <summary>
        /// The delivery and its ports: multicast needs iMultiAdd1-4 and iMultiPort, manual unicast
        /// iUniPort; auto unicast takes a local port, JPEG none. Without them the result stays NG.
        /// </summary>
        private static LogOnInfo SetDelivery(Dictionary<String, String> dic, String uid, Delivery delivery)
        {
            // Starts at NG so that a missing port key returns a failed result; Delivery and Uid
            // are filled only after the port checks pass.
            LogOnInfo logOnInfo = new LogOnInfo();
            logOnInfo.Result = LogOnResult.NG;
            switch (delivery)
            {
                case Delivery.Multicast:
                    if (!(dic.ContainsKey("iMultiAdd1") && dic.ContainsKey("iMultiAdd2") && dic.ContainsKey("iMultiAdd3")
                        && dic.ContainsKey("iMultiAdd4") && dic.ContainsKey("iMultiPort")))
                    {
                        return logOnInfo;
                    }
                    logOnInfo.MulticastAddress = dic["iMultiAdd1"] + "." + dic["iMultiAdd2"] + "." + dic["iMultiAdd3"] + "." + dic["iMultiAdd4"];
                    logOnInfo.UdpPort = Int32.Parse(dic["iMultiPort"]);
                    // The multicast auto setting of each stream (iMultiAuto is the first MPEG-4 one).
                    logOnInfo.MultiAutoSettingMode_Mpeg_1 = MulticastAuto(dic, "iMultiAuto");
                    logOnInfo.MultiAutoSettingMode_Mpeg_2 = MulticastAuto(dic, "iMultiAuto_mpeg_2");
                    logOnInfo.MultiAutoSettingMode_Mpeg_3 = MulticastAuto(dic, "iMultiAuto_mpeg_3");
                    logOnInfo.MultiAutoSettingMode_Mpeg_4 = MulticastAuto(dic, "iMultiAuto_mpeg_4");
                    logOnInfo.MultiAutoSettingMode_H264_1 = MulticastAuto(dic, "iMultiAuto_h264");
                    logOnInfo.MultiAutoSettingMode_H264_2 = MulticastAuto(dic, "iMultiAuto_h264_2");
                    logOnInfo.MultiAutoSettingMode_H264_3 = MulticastAuto(dic, "iMultiAuto_h264_3");
                    logOnInfo.MultiAutoSettingMode_H264_4 = MulticastAuto(dic, "iMultiAuto_h264_4");
                    break;
                case Delivery.ManualUnicast:
                    if (!dic.ContainsKey("iUniPort"))
                    {
                        return logOnInfo;
                    }
                    logOnInfo.UdpPort = Int32.Parse(dic["iUniPort"]);
                    break;
                case Delivery.AutoUnicast:
                    // No port comes from the reply here; a local port is chosen.
                    logOnInfo.UdpPort = RandomUdpPort.NextPortNumber();
                    break;
                case Delivery.DualJpeg:
                    String mode;
                    if (dic.TryGetValue("ImageCaptureMode", out mode))
                    {
                        // The "sd" forms map to the same mode as the plain ones; any other value
                        // leaves ImageCaptureMode at its default.
                        if ("1.3m" == mode || "1.3msd" == mode)
                        {
                            logOnInfo.ImageCaptureMode = ImageCapture.Mode13;
                        }
                        else if ("3m" == mode || "3msd" == mode)
                        {
                            logOnInfo.ImageCaptureMode = ImageCapture.Mode3;
                        }
                    }
                    break;
            }
            logOnInfo.Delivery = delivery;
            logOnInfo.Uid = uid;
            // The result is Ok from here on, so every early return in the audio steps still
            // reports a successful log-on with the audio fields it had reached.
            logOnInfo.Result = LogOnResult.Ok;

            // Audio: each key is read only when the ones before it came. The audio port is the video
            // port + 1000 (multicast), the camera's aInPort (manual unicast, JPEG) or the video port
            // moved by the width of the MPEG-4 port range (auto unicast).
            String value;
            if (!dic.TryGetValue("aEnable", out value))
            {
                return logOnInfo;
            }
            logOnInfo.AudioMode = AudioModeOf(value);
            if (Delivery.AutoUnicast == delivery)
            {
                // The auto unicast audio port is set as soon as aEnable is present, before
                // aBitrate is checked; the other deliveries get their audio port only after
                // aInterval.
                logOnInfo.AudioUdpPort = logOnInfo.UdpPort + ConstantManager.Instance.GetAsInt("MPEG4Port_MaxValue") - ConstantManager.Instance.GetAsInt("MPEG4Port_MinValue");
            }
            if (!dic.TryGetValue("aBitrate", out value))
            {
                return logOnInfo;
            }
            // Only a bitrate of 32 maps to 0; any other number, for example 64, maps to 1.
            logOnInfo.AudioBitrate = (32 == Int32.Parse(value)) ? 0 : 1;
            if (!dic.TryGetValue("aInterval", out value))
            {
                return logOnInfo;
            }
            logOnInfo.InInterval = Int32.Parse(value);
            if (Delivery.Multicast == delivery)
            {
                // For example a video port of 10000 gives an audio port of 11000.
                logOnInfo.AudioUdpPort = logOnInfo.UdpPort + 1000;
            }
            else if (Delivery.AutoUnicast != delivery)
            {
                // Manual unicast and JPEG need aInPort; without it the info returns with
                // AudioUdpPort unset and with no output audio settings.
                if (!dic.TryGetValue("aInPort", out value))
                {
                    return logOnInfo;
                }
                logOnInfo.AudioUdpPort = Int32.Parse(value);
            }
            // aOutPort is only read when aOutInterval is present.
            if (dic.TryGetValue("aOutInterval", out value))
            {
                logOnInfo.OutInterval = Int32.Parse(value);
                if (dic.TryGetValue("aOutPort", out value))
                {
                    logOnInfo.OutPort = Int32.Parse(value);
                }
            }
            return logOnInfo;
        }

        private static int RtspMode(Dictionary<String, String> dic, String key)
        {
            String value;
            if (!dic.TryGetValue(key, out value))
            {
                return 0;
            }
            int mode = int.Parse(value);
            // A reply value of 1 gives 1, 0 gives 2, and any other number, for example 3, gives 0,
            // the same as a missing key.
            return (1 == mode) ? 1 : (0 == mode) ? 2 : 0;
        }

        /// <summary>0 off, 1 on, 2 on with image, 3 off with image; a missing or other value is None.</summary>
        private static MultiAutoSetting MulticastAuto(Dictionary<String, String> dic, String key)
        {
            String value;
            // A missing key leaves value null, which matches no case and so falls through to None.
            dic.TryGetValue(key, out value);
            switch (value)
            {
                case "0": return MultiAutoSetting.Off;
                case "1": return MultiAutoSetting.On;
                case "2": return MultiAutoSetting.On_image;
                case "3": return MultiAutoSetting.Off_image;
            }
            return MultiAutoSetting.None;
        }

        private static AudioMode AudioModeOf(String value)
        {
            switch (value)
            {
                // "1" is read the same as "in"; "0" or any unlisted text gives OFF.
                case "1":
                case "in": return AudioMode.IN;
                case "out": return AudioMode.OUT;
                case "inout": return AudioMode.INOUT;
                case "inout_full": return AudioMode.INTERACTIVE;
            }
            return AudioMode.OFF;
        }

        /// <summary>
        /// Splits on CRLF or LF, dropping empty lines; a line without a usable '=' is skipped.
        /// </summary>
        private static Dictionary<string, string> SplitString(String cgiRetStr)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            foreach (string line in cgiRetStr.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                int equal = line.IndexOf('=');
                // The first '=' splits key from value and must have at least one character on each
                // side, so "a=" and "=b" are dropped while "a=b=c" gives key "a" and value "b=c".
                if (0 < equal && equal < line.Length - 1)
                {
                    // A repeated key keeps its last value; both parts are trimmed, so "UID = 5" is
                    // stored as "UID" and "5".
                    dic[line.Substring(0, equal).Trim()] = line.Substring(equal + 1).Trim();
                }
            }
            return dic;
        }
    }
}
