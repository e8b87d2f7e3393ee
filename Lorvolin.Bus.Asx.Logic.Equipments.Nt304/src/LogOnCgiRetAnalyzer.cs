/*
 * Parses the text reply of the encoder's logon CGI into a LogOnInfo that callers read for delivery
 * mode, ports and audio settings. Analyze strips HTML, splits the body into a key/value
 * dictionary, checks UID, and then picks a builder by ImageFormat and sDelivery: SetMulticast,
 * SetManualUnicast, SetAutoUnicast or SetJpeg. Each builder returns a fresh LogOnInfo. Analyze
 * then writes the RTSP modes, aspect ratio and resolution onto whichever object it holds. The
 * builders share small converters that turn audio-mode, bitrate and multicast auto-setting codes
 * into enum or int values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Text.RegularExpressions;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
    /// Turns the encoder's logon reply into a LogOnInfo, whose Result starts as NG and only becomes
    /// Ok when a delivery mode is set up from the reply.
    /// </summary>
    public class LogOnCgiRetAnalyzer:ICgiRetAnalyzer
    {
        //# JPEG
        private const string Jpeg = "jpeg";
        //# VIDEO
        private const string Mpeg4 = "mpeg-4";
        /// <summary>
        /// These second-stream strings are matched next to Mpeg4 and H264 in Analyze and take
        /// exactly the same sDelivery path, so all four video formats share one set of delivery
        /// builders.
        /// </summary>
        private const string Mpeg4_2 = "mpeg-4_2";
        private const string H264 = "h264";
        private const string H264_2 = "h264_2";

        //# sDelivery
        private const string Multicast = "multi";                        /* ﾏﾙﾁｷｬｽﾄ */
        /// <summary>
        /// The delivery switch compares whole strings, so "uni" never matches "uni_manual"; each
        /// code reaches only its own builder.
        /// </summary>
        private const string AutoUnicast = "uni";                     /* 自動ﾕﾆｷｬｽﾄ */  
        private const string ManualUnicast = "uni_manual";            /* ﾏﾆｭｱﾙﾕﾆｷｬｽﾄ */

        //# iUniPort
        private const int MaxUdpPort = 58531;  //UDPﾎﾟｰﾄﾅﾝﾊﾞー上限値

        //# 音声設定
        private const string AUDIO_OFF = "0"; 
        /// <summary>
        /// Several reply codes map to one AudioMode: "1" and "in" both give IN, and "inouta" and
        /// "inout_full" both give INTERACTIVE. A new code needs its own case in SetAudioMode.
        /// </summary>
        private const string AUDIO_IN = "1";
        private const string AUDIO_IN_2 = "in";
        private const string AUDIO_OUT = "out";
        private const string AUDIO_INOUT = "inout";
        private const string AUDIO_INTERACTIVE = "inouta";
        private const string AUDIO_INTERACTIVE_FULL = "inout_full";

        //# 解像度
        private const string IMAGE_CAPTURE_MODE_VGA = "vga";
        private const string IMAGE_CAPTURE_MODE_D1  = "d1";

        //# 自動設定(エリア外設定）モード設定
        private const string MULTICAST_AUTO_SETTING_OFF = "0";
        /// <summary>
        /// These are the codes read from the iMultiAuto keys. SetMulticastAutoSetting maps "0" to
        /// "3" to Off, On, On_image and Off_image in that order; any other string becomes None.
        /// </summary>
        private const string MULTICAST_AUTO_SETTING_ON = "1";
        private const string MULTICAST_AUTO_SETTING_ON_IMAGE = "2";
        private const string MULTICAST_AUTO_SETTING_OFF_IMAGE = "3";
        //＃ アスペクト比
        private const string RATIO_4_3 = "4_3";
        /// <summary>
        /// Only these two ratio strings are recognised. Any other value leaves Ratio at whatever
        /// LogOnInfo starts with.
        /// </summary>
        private const string RATIO_16_9 = "16_9";

        /// <summary>
        /// Only an OK status is parsed; Unauthorized is split by authenticationErr, and any other
        /// status returns NG with no further fields.
        /// </summary>
        public object Analyze(string cgi, System.Net.HttpStatusCode statusCode, bool authenticationErr)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "LogOnCgiRetAnalyzer.Analyze()");

            // The starting result is NG, so every path that sets no result returns NG. For
            // example, a 500 status, or an OK status with an empty body, skips all parsing and
            // returns this object unchanged.
            LogOnInfo retItem = new LogOnInfo();
            retItem.Result = LogOnResult.NG;
            // Only a 200 reply is parsed. A 401 is handled in the else-if below, and every other
            // status falls straight to the return.
            if (System.Net.HttpStatusCode.OK == statusCode)
            {
                if (!string.IsNullOrEmpty(cgi))
                {
                    // HTML tags are stripped before splitting, so a reply wrapped in markup still
                    // yields plain key=value lines.
                    Dictionary<string, string> dic = SplitString(ClearHtmlTag(cgi));
                    if (dic.ContainsKey("UID"))
                    {
                        // The UID is kept as the original string for the builders, while its
                        // parsed value only chooses success or error. For example, UID=0012 passes
                        // the check as 12, but Uid is stored as "0012".
                        string uid = dic["UID"];
                        // int.Parse throws on a non-numeric UID, so a malformed reply ends in an
                        // exception rather than an NG result.
                        int uidValue = int.Parse(uid);
                        // A UID of zero or more means the logon was accepted; negative values are
                        // error codes mapped below.
                        if (uidValue >= 0)
                        {
                            // Without an ImageFormat key no builder runs and the result stays NG.
                            // The RTSP, ratio and resolution blocks below still run and fill those
                            // fields on the NG object.
                            if (dic.ContainsKey("ImageFormat"))
                            {
                                // The match is exact and case-sensitive, so a format such as
                                // "MPEG-4" or "H264" falls to the default case and yields NG.
                                switch (dic["ImageFormat"])
                                {
                                    case Mpeg4:
                                    case Mpeg4_2:
                                    case H264:
                                    case H264_2:
                                        // sDelivery
                                        if (dic.ContainsKey("sDelivery"))
                                        {
                                            // A video format without an sDelivery key leaves
                                            // retItem as the NG object created at the start of
                                            // Analyze.
                                            switch (dic["sDelivery"])
                                            {
                                                case Multicast:
                                                    // Each builder replaces retItem with a new object,
                                                    // so the fields the reply sets below must be written
                                                    // after this switch. Moving them above it would lose
                                                    // them.
                                                    retItem = SetMulticast(dic,uid);
                                                    break;
                                                case ManualUnicast:
                                                    retItem = SetManualUnicast(dic, uid);
                                                    break;
                                                case AutoUnicast:
                                                    retItem = SetAutoUnicast(dic, uid);
                                                    break;
                                                default:
                                                    retItem.Result=LogOnResult.NG;
                                                    break;
                                            }
                                        }
                                        break;
                                    case Jpeg:
                                        // JPEG does not look at sDelivery; SetJpeg always sets
                                        // DualJpeg delivery.
                                        retItem = SetJpeg(dic, uid);
                                        break;
                                    default:
                                        retItem.Result = LogOnResult.NG;
                                        break;
                                }
                            }
                            //RtspMode_mpeg
                            if (dic.ContainsKey("sRtspMode_mpeg"))
                            {
                                // The reply uses 1 and 0, but they are stored as 1 and 2 so that 0
                                // can mean no setting; for example sRtspMode_mpeg=0 gives
                                // RtspMode_mpeg_1 = 2.
                                int value = int.Parse(dic["sRtspMode_mpeg"]);
                                if (value == 1)
                                {
                                    retItem.RtspMode_mpeg_1 = 1;
                                } 
                                else if (value == 0)
                                {
                                    retItem.RtspMode_mpeg_1 = 2;
                                }
                                else
                                {
                                    //以前設定がないJPEGは0に設定
                                    retItem.RtspMode_mpeg_1 = 0;
                                }
                            }
                            //RtspMode_mpeg_2
                            if (dic.ContainsKey("sRtspMode_mpeg_2"))
                            {
                                // The same mapping repeats for each of the four RTSP keys: 1 stays
                                // 1, 0 becomes 2, and anything else becomes 0. A change to the
                                // scheme has to be made in all four blocks.
                                int value = int.Parse(dic["sRtspMode_mpeg_2"]);
                                if (value == 1)
                                {
                                    retItem.RtspMode_mpeg_2 = 1;
                                }
                                else if (value == 0)
                                {
                                    retItem.RtspMode_mpeg_2 = 2;
                                }
                                else
                                {
                                    //以前設定がないJPEGは0に設定
                                    retItem.RtspMode_mpeg_2 = 0;
                                }
                            }
                            //RtspMode_h264
                            if (dic.ContainsKey("sRtspMode_h264"))
                            {
                                int value = int.Parse(dic["sRtspMode_h264"]);
                                if (value == 1)
                                {
                                    retItem.RtspMode_h264_1 = 1;
                                }
                                else if (value == 0)
                                {
                                    retItem.RtspMode_h264_1 = 2;
                                }
                                else
                                {
                                    //以前設定がないJPEGは0に設定
                                    retItem.RtspMode_h264_1 = 0;
                                }
                            }
                            //RtspMode_h264_2
                            if (dic.ContainsKey("sRtspMode_h264_2"))
                            {
                                int value = int.Parse(dic["sRtspMode_h264_2"]);
                                if (value == 1)
                                {
                                    retItem.RtspMode_h264_2 = 1;
                                }
                                else if (value == 0)
                                {
                                    retItem.RtspMode_h264_2 = 2;
                                }
                                else
                                {
                                    //以前設定がないJPEGは0に設定
                                    retItem.RtspMode_h264_2 = 0;
                                }
                            }

                            //ratio
                            if (dic.ContainsKey("ratio"))
                            {
                                // The ratio is read for every accepted logon, whatever the format
                                // or delivery.
                                switch (dic["ratio"])
                                {
                                    case RATIO_4_3:
                                        retItem.Ratio = RatioType.four_three;
                                        break;
                                    case RATIO_16_9:
                                        retItem.Ratio = RatioType.sixteen_nine;
                                        break;
                                }
                            }

                            //iResolution
                            if (dic.ContainsKey("iResolution"))
                            {
                                int value = 0;
                                // TryParse is used here so a bad resolution becomes 0 instead of
                                // throwing.
                                if (int.TryParse(dic["iResolution"], out value))
                                {
                                    retItem.Resolution = value;
                                }
                                else
                                {
                                    retItem.Resolution = 0;
                                }
                            }
                        }
                        else
                        {
                            // Only -1 to -4 have their own results. For example, UID=-5 gives NG.
                            // In this branch no other key of the reply is read.
                            switch (uidValue)
                            {
                                case -1:
                                    retItem.Result = LogOnResult.UserExcess;
                                    break;
                                case -2:
                                    retItem.Result = LogOnResult.StreamTypeMismatchError;
                                    break;
                                case -3:
                                    retItem.Result = LogOnResult.StreamTypeOffError;
                                    break;
                                case -4:
                                    retItem.Result = LogOnResult.CHError;
                                    break;
                                default:
                                    retItem.Result = LogOnResult.NG;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // A reply with no UID at all is reported as too many users.
                        retItem.Result = LogOnResult.UserExcess;
                    }
                }
            }
            else if (statusCode == System.Net.HttpStatusCode.Unauthorized)
            {
                // The caller's authenticationErr flag alone decides which of the two 401 results
                // is returned; the body of the reply is not read.
                if (authenticationErr)
                {
                    retItem.Result = LogOnResult.AuthenticationErr;
                }
                else
                {
                    retItem.Result = LogOnResult.UserAttestationError;
                }
            }
            // The object returned may be the original or one made by a builder. It is NG unless a
            // builder reached its Ok assignment, or a 401 or negative UID chose a specific result.
            return retItem;
        }

        /// <summary>
        /// マルチキャスト設定
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="uid"></param>
        /// <returns></returns>
        private static LogOnInfo SetMulticast(Dictionary<string, string> dic, string uid)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "LogOnCgiRetAnalyzer.SetMulticast()");

            // Each builder starts from its own NG object, so nothing set on Analyze's first object
            // carries over.
            LogOnInfo logOnInfo1 = new LogOnInfo();
            logOnInfo1.Result = LogOnResult.NG;

            // The four iMultiAdd parts are joined with dots in order, with no range check. For
            // example, parts A, B, C and D give "A.B.C.D".
            var mcastAddr = new StringBuilder();
            //IPアドレス取得
            //iMultiAdd1
            if (dic.ContainsKey("iMultiAdd1"))
            {
                mcastAddr.Append(dic["iMultiAdd1"]);
                //iMultiAdd2
                if (dic.ContainsKey("iMultiAdd2"))
                {
                    mcastAddr.Append("." + dic["iMultiAdd2"]);
                    //iMultiAdd3
                    if (dic.ContainsKey("iMultiAdd3"))
                    {
                        mcastAddr.Append("." + dic["iMultiAdd3"]);
                        //iMultiAdd4
                        if (dic.ContainsKey("iMultiAdd4"))
                        {
                            mcastAddr.Append("." + dic["iMultiAdd4"]);
                            //iMultiPort
                            if (dic.ContainsKey("iMultiPort"))
                            {
                                // The multicast result only becomes Ok once all four address parts
                                // and the port are present; a missing key leaves it NG.
                                logOnInfo1.UdpPort = int.Parse(dic["iMultiPort"]);
                                // MulticastAddress, Delivery and Uid are only set here, after the
                                // port has parsed. A reply missing any address part or the port
                                // returns an object with none of them.
                                logOnInfo1.MulticastAddress = mcastAddr.ToString();
                                logOnInfo1.Delivery = Delivery.Multicast;
                                logOnInfo1.Uid = uid;
                                logOnInfo1.Result = LogOnResult.Ok;

                                //iMultiAuto
                                if (dic.ContainsKey("iMultiAuto"))
                                {
                                    // MulticastAutoSettingへ変換
                                    logOnInfo1.MultiAutoSettingMode_Mpeg_1 = SetMulticastAutoSetting(dic["iMultiAuto"]);
                                }
                                //iMultiAuto_mpeg_2
                                if (dic.ContainsKey("iMultiAuto_mpeg_2"))
                                {
                                    // Each stream's auto-setting key is read on its own. An absent
                                    // key leaves that stream's field at its default, while the
                                    // others are still set.
                                    logOnInfo1.MultiAutoSettingMode_Mpeg_2 = SetMulticastAutoSetting(dic["iMultiAuto_mpeg_2"]);
                                }
                                //iMultiAuto_h264
                                if (dic.ContainsKey("iMultiAuto_h264"))
                                {
                                    logOnInfo1.MultiAutoSettingMode_H264_1 = SetMulticastAutoSetting(dic["iMultiAuto_h264"]);
                                }
                                //iMultiAuto_h264_2
                                if (dic.ContainsKey("iMultiAuto_h264_2"))
                                {
                                    logOnInfo1.MultiAutoSettingMode_H264_2 = SetMulticastAutoSetting(dic["iMultiAuto_h264_2"]);
                                }

                                //aEnable
                                if (dic.ContainsKey("aEnable"))
                                {
                                    // The audio keys are read as a chain: each field is read only
                                    // when every earlier key is present. For example, with no
                                    // aBitrate key, aInterval and aOutPort are ignored even if the
                                    // reply has them.
                                    logOnInfo1.AudioMode = SetAudioMode(dic["aEnable"]);
                                   
                                    //aBitrate
                                    if(dic.ContainsKey("aBitrate"))
                                    {
                                        // SetAudioBitrate collapses the reply's bitrate to a 0/1
                                        // flag before it is stored.
                                        logOnInfo1.AudioBitrate = SetAudioBitrate(int.Parse(dic["aBitrate"]));
                                                                                
                                        //aInterval
                                        if (dic.ContainsKey("aInterval"))
                                        {
                                            logOnInfo1.InInterval = int.Parse(dic["aInterval"]);

                                            //aOutInterval
                                            if (dic.ContainsKey("aOutInterval"))
                                            {
                                                logOnInfo1.OutInterval = int.Parse(dic["aOutInterval"]);

                                                //aOutPort
                                                if (dic.ContainsKey("aOutPort"))
                                                {
                                                    // The audio receive port is set only after aOutPort
                                                    // parses, and it is derived rather than read. For
                                                    // example, iMultiPort=50000 gives AudioUdpPort
                                                    // 51000.
                                                    logOnInfo1.OutPort = int.Parse(dic["aOutPort"]);

                                                    //ここから音声用のポートを設定
                                                    //通常ポート＋1000
                                                    logOnInfo1.AudioUdpPort = logOnInfo1.UdpPort + 1000;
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

            return logOnInfo1;
        }

        /// <summary>
        /// Builds the manual-unicast result. The video port comes from iUniPort, and audio settings
        /// follow as a nested chain of keys, each needing all earlier ones.
        /// </summary>
        private static LogOnInfo SetManualUnicast(Dictionary<string, string> dic, string uid)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "LogOnCgiRetAnalyzer.SetManualUnicast()");

            LogOnInfo logOnInfo1 = new LogOnInfo();
            logOnInfo1.Result = LogOnResult.NG;

            //iUniPort
            if (dic.ContainsKey("iUniPort"))
            {
                // In manual unicast the port comes from the reply, and without iUniPort the result
                // stays NG.
                logOnInfo1.UdpPort = int.Parse(dic["iUniPort"]);
                // Delivery, Uid and Ok are set only when iUniPort exists, so a manual-unicast
                // reply without it returns NG with no UID.
                logOnInfo1.Delivery = Delivery.ManualUnicast;
                logOnInfo1.Uid = uid;
                logOnInfo1.Result = LogOnResult.Ok;

                //aEnable
                if (dic.ContainsKey("aEnable"))
                {
                    logOnInfo1.AudioMode = SetAudioMode(dic["aEnable"]);
                                    
                    //aBitrate
                    if(dic.ContainsKey("aBitrate"))
                    {
                        logOnInfo1.AudioBitrate = SetAudioBitrate(int.Parse(dic["aBitrate"]));

                        //aInterval
                        if (dic.ContainsKey("aInterval"))
                        {
                            logOnInfo1.InInterval = int.Parse(dic["aInterval"]);

                            //aInPort
                            if (dic.ContainsKey("aInPort"))
                            {
                                // Unlike multicast and auto unicast, the audio receive port here
                                // is read from aInPort. It must be present before aOutInterval and
                                // aOutPort are read.
                                logOnInfo1.AudioUdpPort = int.Parse(dic["aInPort"]);

                                //aOutInterval
                                if (dic.ContainsKey("aOutInterval"))
                                {
                                    logOnInfo1.OutInterval = int.Parse(dic["aOutInterval"]);

                                    //aOutPort
                                    if (dic.ContainsKey("aOutPort"))
                                    {
                                        // OutPort is the last link of the audio chain; a missing
                                        // aOutInterval leaves it unset.
                                        logOnInfo1.OutPort = int.Parse(dic["aOutPort"]);
                                    }
                                }
                            }
                        }   
                    }
                }
            }
            return logOnInfo1;
        }

        /// <summary>
        /// 自動ﾕﾆｷｬｽﾄ
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="uid"></param>
        /// <returns></returns>
        private static LogOnInfo SetAutoUnicast(Dictionary<string, string> dic, string uid)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "LogOnCgiRetAnalyzer.SetAutoUnicast()");

            // Although this starts as NG, auto unicast always ends Ok, because nothing below
            // depends on keys of the reply before the result is set.
            LogOnInfo logOnInfo1 = new LogOnInfo();
            logOnInfo1.Result = LogOnResult.NG;
                        
            logOnInfo1.Delivery = Delivery.AutoUnicast;
            int udpPort;
            //ﾎﾟｰﾄ番号算出
            udpPort = Common.RandomUdpPort.NextPortNumber();
            // The video port is not taken from the reply but chosen locally by
            // Common.RandomUdpPort, so each call can give a different port.
            logOnInfo1.UdpPort = udpPort;
            logOnInfo1.Uid = uid;
            logOnInfo1.Result = LogOnResult.Ok;
            
            //aEnable
            if (dic.ContainsKey("aEnable"))
            {
                logOnInfo1.AudioMode = SetAudioMode(dic["aEnable"]);
                                    
                //aBitrate
                if(dic.ContainsKey("aBitrate"))
                {
                    logOnInfo1.AudioBitrate = SetAudioBitrate(int.Parse(dic["aBitrate"]));

                    //aInterval
                    if (dic.ContainsKey("aInterval"))
                    {
                        // After aInterval, the audio port is the video port plus the span
                        // MPEG4Port_MaxValue minus MPEG4Port_MinValue from ConstantManager. For
                        // example, a span of 1000 and a video port of 40000 give 41000. It is set
                        // even when aOutInterval is missing.
                        logOnInfo1.InInterval = int.Parse(dic["aInterval"]);

                        //音声用のポートを設定
                        logOnInfo1.AudioUdpPort =  udpPort + ConstantManager.Instance.GetAsInt("MPEG4Port_MaxValue") 
                                                            - ConstantManager.Instance.GetAsInt("MPEG4Port_MinValue");

                        //aOutInterval
                        if (dic.ContainsKey("aOutInterval"))
                        {
                            logOnInfo1.OutInterval = int.Parse(dic["aOutInterval"]);

                            //aOutPort
                            if (dic.ContainsKey("aOutPort"))
                            {
                                // OutPort needs both aOutInterval and aOutPort. OutInterval alone
                                // can be set without it.
                                logOnInfo1.OutPort = int.Parse(dic["aOutPort"]);
                            }
                        }
                    }   
                }
            }
            
            return logOnInfo1;
        }

        /// <summary>
        /// Jpeg設定
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="uid"></param>
        /// <returns></returns>
        private static LogOnInfo SetJpeg(Dictionary<string, string> dic, string uid)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "LogOnCgiRetAnalyzer.SetJpeg()");

            // SetJpeg needs no keys to succeed. Capture mode and audio are added only when
            // present.
            LogOnInfo logOnInfo1 = new LogOnInfo();
            logOnInfo1.Result = LogOnResult.NG;
            
            // JPEG is always Ok once reached; capture mode and audio are optional.
            logOnInfo1.Delivery = Delivery.DualJpeg;
            logOnInfo1.Uid = uid;
            logOnInfo1.Result = LogOnResult.Ok;
            //解像度
            if (dic.ContainsKey("ImageCaptureMode"))
            {
                // Only "vga" and "d1" are recognised. Any other value leaves ImageCaptureMode at
                // the LogOnInfo default.
                switch (dic["ImageCaptureMode"])
                {
                    case IMAGE_CAPTURE_MODE_VGA:
                        logOnInfo1.ImageCaptureMode = ImageCapture.ModeVGA;
                        break;
                    case IMAGE_CAPTURE_MODE_D1:
                        logOnInfo1.ImageCaptureMode = ImageCapture.ModeD1;
                        break;
                }
            }
            //aEnable
            if (dic.ContainsKey("aEnable"))
            {

                logOnInfo1.AudioMode = SetAudioMode(dic["aEnable"]);
                                    
                //aBitrate
                if(dic.ContainsKey("aBitrate"))
                {
                    logOnInfo1.AudioBitrate = SetAudioBitrate(int.Parse(dic["aBitrate"]));

                    //aInterval
                    if (dic.ContainsKey("aInterval"))
                    {
                        logOnInfo1.InInterval = int.Parse(dic["aInterval"]);

                        //aInPort
                        if(dic.ContainsKey("aInPort"))
                        {
                            // As in manual unicast, the JPEG audio receive port is read from
                            // aInPort, and aOutInterval and aOutPort are read only after it.
                            logOnInfo1.AudioUdpPort = int.Parse(dic["aInPort"]);

                            //aOutInterval
                            if (dic.ContainsKey("aOutInterval"))
                            {
                                logOnInfo1.OutInterval = int.Parse(dic["aOutInterval"]);

                                //aOutPort
                                if (dic.ContainsKey("aOutPort"))
                                {
                                    logOnInfo1.OutPort = int.Parse(dic["aOutPort"]);
                                }
                            }  
                        }
                    }
                }
            }
                              

            return logOnInfo1;
        }

        /// <summary>
        /// Removes markup from the reply so SplitString sees only text lines. Text between tags is
        /// kept and entities are not decoded. For example, "&lt;p&gt;UID=3&lt;/p&gt;" becomes
        /// "UID=3".
        /// </summary>
        private static String ClearHtmlTag(String html)
        {
            // Script blocks are removed first so their content does not survive as text after the
            // generic tag removal.
            Regex 正規表記ScriptTag = new Regex("<(no)?script.*?script>",
                    RegexOptions.IgnoreCase | RegexOptions.Singleline);
            //Scriptタグを削除
            String str = 正規表記ScriptTag.Replace(html, "");

            //他のタグを削除
            Regex 正規表記OtherTag = new Regex("<.*?>",RegexOptions.Singleline);
            return 正規表記OtherTag.Replace(str, "");
        }

        /// <summary>
        /// イコールで分割してDictionary型として返しているよ
        /// </summary>
        /// <param name="cgiRetStr">文字列</param>
        /// <returns>分割結果</returns>
        private static Dictionary<String, String> SplitString(string cgiRetStr)
        {
            // Builds the key/value map used by Analyze and every builder. Keys are case-sensitive,
            // so "uid=3" would not satisfy the UID check.
            var retDic = new Dictionary<String, String>();

            string[] delimiterChars = { "\n", "\r\n" };
            string[] delimiterchar = { "=" };
            // Blank lines are dropped, and both LF and CRLF endings are accepted.
            String[] strArray = cgiRetStr.Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
            foreach (var str in strArray)
            {
                // Only the text before the second '=' is kept as the value, and lines without a
                // value are skipped.
                String[] strItem = str.Split(delimiterchar, StringSplitOptions.RemoveEmptyEntries);
                // Because empty pieces are removed, a line such as "key=" or "=value" yields one
                // piece and is skipped. A line "key==v" yields "key" and "v". Keys and values are
                // trimmed, so "UID = 5" stores "UID" with "5".
                if (strItem.Length >= 2)
                {
                    // Dictionary.Add throws if the same key appears twice in a reply.
                    retDic.Add(strItem[0].Trim(), strItem[1].Trim());
                }
                
            }
            // An empty map is possible when no line has a value. Analyze then treats the reply as
            // having no UID.
            return retDic;
        }

        /// <summary>
        /// マルチの場合のアドレス自動設定情報変換用メソッド
        /// </summary>
        /// <param name="info"></param>
        /// <returns>MulticastAutoSetting</returns>
        private static MultiAutoSetting SetMulticastAutoSetting(string info)
        {
            // The match is exact on the reply string, so codes such as " 1" with spaces become
            // None. SplitString's trimming removes spaces at the ends beforehand.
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
            // An unknown code maps to None rather than Off, so the two stay distinguishable.
            return MultiAutoSetting.None;
        }
        
        /// <summary>
        /// AudioMode変換用メソッド
        /// </summary>
        /// <param name="info"></param>
        /// <returns>AudioMode</returns>
        private static AudioMode SetAudioMode(string info)
        {                        
            // Codes are compared exactly and case-sensitively. For example, "IN" is not "in" and
            // so becomes OFF.
            switch (info)
            {
                case AUDIO_OFF:
                    return AudioMode.OFF;
                case AUDIO_IN:
                    return AudioMode.IN;
                case AUDIO_IN_2:
                    return AudioMode.IN;
                case AUDIO_OUT:
                    return AudioMode.OUT;
                case AUDIO_INOUT:
                    return AudioMode.INOUT;
                case AUDIO_INTERACTIVE:
                    return AudioMode.INTERACTIVE;
                case AUDIO_INTERACTIVE_FULL:
                    return AudioMode.INTERACTIVE;
            }
            // Any unknown audio code is treated as audio off.
            return AudioMode.OFF;
        }

        /// <summary>
        /// AudioBitrate変換用メソッド
        /// </summary>
        /// <param name="bitrate"></param>
        /// <returns>AudioBitrate</returns>
        private static int SetAudioBitrate(int bitrate)
        {                        
            // Only 32 maps to 0; every other bitrate maps to 1.
            if(bitrate == 32)
            {
                return 0;
            }else{
                return 1;
            }
        }

    }
}
