/*
 * Turns the HTTP reply of a camera logon CGI into a LogOnInfo. Analyze checks the status code
 * first. It then strips script blocks and tags from the body with ClearHtmlTag and cuts the
 * remaining text into key=value pairs with SplitString. A non-negative UID selects SetMulticast,
 * SetManualUnicast, SetAutoUnicast or SetJpeg by the ImageFormat and sDelivery keys; each builds a
 * fresh LogOnInfo, and Analyze then adds RTSP modes, aspect ratio and resolution to it. A negative
 * UID or a non-OK status becomes an error result, and small helpers translate the camera's codes
 * for multicast auto setting, audio mode, bitrate and codec into the program's enums.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CameraH265
{
    /// <summary>
    /// logonCGIの補足データ取得クラス
    /// </summary>
    public class LogOnCgiRetAnalyzer : ICgiRetAnalyzer
    {
        #region Constant
        /// <summary>
        /// イメージタイプ定数
        /// </summary>
        /// <remarks>
        /// 各値：jpeg、mpeg-4、mpeg-4_2、mpeg-4_3、mpeg-4_4、h264、h264_2、h264_3、h264_4、h265、h265_2、h265_3、h265_4
        /// </remarks> 
        private const string Jpeg = "jpeg";
        /// <summary>
        /// Compared verbatim against the ImageFormat value; the jpeg string takes its own path,
        /// while all the MPEG-4, H.264 and H.265 strings share the dispatch on delivery type.
        /// </summary>
        private const string Mpeg4 = "mpeg-4";
        private const string Mpeg4_2 = "mpeg-4_2";
		private const string Mpeg4_3 = "mpeg-4_3";
		private const string Mpeg4_4 = "mpeg-4_4";
		private const string h264 = "h264";
		private const string h264_2 = "h264_2";
		private const string h264_3 = "h264_3";
		private const string h264_4 = "h264_4";
		private const string h265 = "h265";
		private const string h265_2 = "h265_2";
		private const string h265_3 = "h265_3";
		private const string h265_4 = "h265_4";

        /// <summary>
        /// 配信タイプ定数
        /// </summary>
        /// <remarks>
        /// 各値：multi、uni、uni_manual
        /// </remarks>
        private const string Multicast = "multi";
        /// <summary>
        /// Matched against the sDelivery value to choose SetMulticast, SetAutoUnicast or
        /// SetManualUnicast.
        /// </summary>
        private const string AutoUnicast = "uni";
        private const string ManualUnicast = "uni_manual";

        /// <summary>
        /// UDPポート最大値定数
        /// </summary>
        private const int MaxUdpPort = 58531;
        /// <summary>
        /// Audio enable code for off; SetAudioMode also falls back to OFF for any value it does not
        /// recognise.
        /// </summary>
        private const string AUDIO_OFF = "0";

        /// <summary>
        /// Each sd variant resolves in SetJpeg to the same capture mode as its plain counterpart.
        /// </summary>
        private const string IMAGE_CAPTURE_MODE_13 = "1.3m";
        private const string IMAGE_CAPTURE_MODE_13_SD = "1.3msd";
        private const string IMAGE_CAPTURE_MODE_20 = "2m";
        private const string IMAGE_CAPTURE_MODE_20_SD = "2msd";
        private const string IMAGE_CAPTURE_MODE_30 = "3m";
        private const string IMAGE_CAPTURE_MODE_30_SD = "3msd";

        /// <summary>
        /// 音声モード定数
        /// </summary>
        /// <remarks>
        /// 各値:1-4
        /// </remarks>
        private const string AUDIO_IN_1 = "1";
        /// <summary>
        /// AUDIO_IN_1 above and this text form both map to AudioMode.In.
        /// </summary>
        private const string AUDIO_IN_IN = "in";
        private const string AUDIO_OUT = "out";
        private const string AUDIO_INOUT = "inout";
        private const string AUDIO_INTERACTIVE = "inout_full";

        /// <summary>
        /// マルチキャスト自動設定値
        /// </summary>
        /// <remarks>
        /// 各値:0,1,2,3
        /// </remarks>
        private const string MULTICAST_AUTO_SETTING_OFF = "0";
        /// <summary>
        /// Read per stream from the iMultiAuto keys by SetMulticastAutoSetting.
        /// </summary>
        private const string MULTICAST_AUTO_SETTING_ON = "1";
        private const string MULTICAST_AUTO_SETTING_ON_IMAGE = "2";
        private const string MULTICAST_AUTO_SETTING_OFF_IMAGE = "3";

        /// <summary>
        /// 音声コーデック
        /// </summary>
        /// <remarks>
        /// 0:μ-low,1:μ-Law,2:AAC 32Kbps(V1.1G),3:AAC 48Kbps(V1.1G)
        /// </remarks>
        private const string AUDIO_CODEC_G726 = "0";
        private const string AUDIO_CODEC_G711 = "1";
        /// <summary>
        /// AUDIO_CODEC_AAC and AUDIO_CODEC_AAC_LC are both reported as AudioCodecType.AAC.
        /// </summary>
        private const string AUDIO_CODEC_AAC = "2";
        private const string AUDIO_CODEC_AAC_LC = "3";

        /// <summary>
        /// 解像度(モード)
        /// </summary>
        /// <remarks>
        /// 4:3,16:9
        /// </remarks>
        private const string RATIO_4_3 = "4_3";
        /// <summary>
        /// Only these two texts set Ratio; any other ratio value leaves the field untouched.
        /// </summary>
        private const string RATIO_16_9 = "16_9";

        /// <summary>
        /// カメラから返されるRTSPモード値
        /// </summary>
        private const int CAMERA_RTSP_MODE_LIVE = 1;
        /// <summary>
        /// The camera reports these integers in the sRtspMode keys; Analyze translates them to
        /// LogOnRtspMode, and any other integer becomes OTHER.
        /// </summary>
        private const int CAMERA_RTSP_MODE_BACKEND_RECORD = 0;

        /// <summary>
        /// 音声Bitrate値
        /// </summary>
        private const int AUDIO_BITRATE_32K = 0;
        /// <summary>
        /// These are the codes SetAudioBitrate returns, not bitrates: an input of 32 yields 0 and
        /// every other input yields 1.
        /// </summary>
        private const int AUDIO_BITRATE_OTHER = 1;
        #endregion

        #region ICgiRetAnalyzer メンバ

        /// <summary>
        /// 戻り値を解析してログインの情報を取得
        /// </summary>
        /// <param name="cgi">CGIの戻り値</param>
        /// <param name="statusCode">Http statuscode</param>
        /// <param name="authenticationErr">認証エラー有無</param>
        /// <returns>ログインの結果</returns>
        public object Analyze(string cgi, System.Net.HttpStatusCode statusCode, bool authenticationErr)
        {
            APLog.Print("CameraH265", APLog.LogLevel.TRACE, "LogOnCgiRetAnalyzer.Analyze()");

            // Starts as NG so that every path which assigns nothing else, such as a missing UID
            // key, reports failure.
            LogOnInfo ret = new LogOnInfo();
            ret.Result = LogOnResult.NG;
            
            // Only a 200 reply is parsed; for every other status the body is ignored.
            if (System.Net.HttpStatusCode.OK == statusCode)
            {
                // A null or empty body on a 200 reply counts as failure before any parsing.
                if (string.IsNullOrEmpty(cgi))
                {
                    ret.Result = LogOnResult.NG;
                    return ret;
                }

                // Tags are stripped before splitting, so a body like
                // "<body>UID=3\nImageFormat=jpeg</body>" yields the pairs UID=3 and
                // ImageFormat=jpeg.
                Dictionary<string, string> dic = SplitString(ClearHtmlTag(cgi));
                if (dic.ContainsKey("UID"))
                {
                    string getUid = dic["UID"];
                    // int.Parse throws FormatException on a non-numeric UID and OverflowException
                    // on a value outside Int32; neither is caught here, so both reach the caller.
                    int uid = int.Parse(getUid);
                    string streamType;
                    // A UID of zero or more means the camera accepted the session; the original
                    // string, not the parsed number, is passed on as Uid.
                    if (uid >= 0)
                    {
                        if (dic.ContainsKey("ImageFormat"))
                        {
                            streamType = dic["ImageFormat"];
                            switch (streamType)
                            {
                                // All MPEG-4, H.264 and H.265 variants share this path, which
                                // depends further on the delivery type; if sDelivery is absent,
                                // ret stays the NG object created above.
                                case Mpeg4:
                                case Mpeg4_2:
                                case Mpeg4_3:
                                case Mpeg4_4:
								case h264:
								case h264_2:
								case h264_3:
								case h264_4:
								case h265:
								case h265_2:
								case h265_3:
								case h265_4:
									if (dic.ContainsKey("sDelivery"))
                                    {
                                        streamType = dic["sDelivery"];
                                        switch (streamType)
                                        {
                                            case Multicast:
                                                // Each Set method returns a new LogOnInfo that
                                                // replaces ret, so anything set on ret before this
                                                // point would be lost. That is why the RTSP, ratio
                                                // and resolution fields are filled only afterwards.
                                                ret = SetMulticast(dic, getUid);
                                                break;

                                            case ManualUnicast:
                                                ret = SetManualUnicast(dic, getUid);
                                                break;

                                            case AutoUnicast:
                                                ret = SetAutoUnicast(dic, getUid);
                                                break;

                                            default:
                                                // An unrecognised delivery text keeps the NG object;
                                                // no Set method runs.
                                                ret.Result = LogOnResult.NG;
                                                break;
                                        }
                                    }
                                    break;

                                case Jpeg:
                                    // JPEG needs no sDelivery key and goes straight to SetJpeg.
                                    ret = SetJpeg(dic, getUid);
                                    break;

                                default:
                                    ret.Result = LogOnResult.NG;
                                    break;
                            }
                        }

                        // Runs for every non-negative UID, even when ImageFormat is missing or
                        // unrecognised and Result is NG. Camera value 1 becomes LIVE, 0 becomes
                        // BACKEND_RECORD and any other integer OTHER; a missing key leaves the
                        // field at its default, and a non-numeric value makes int.Parse throw.
                        if (dic.ContainsKey("sRtspMode_h264"))
						{
                            int sRtspMode_h264 = int.Parse(dic["sRtspMode_h264"]);
                            if (sRtspMode_h264 == CAMERA_RTSP_MODE_LIVE)
                            {
                                ret.RtspMode_h264_1 = (int)LogOnRtspMode.LIVE;
                            }
                            else if (sRtspMode_h264 == CAMERA_RTSP_MODE_BACKEND_RECORD)
                            {
                                ret.RtspMode_h264_1 = (int)LogOnRtspMode.BACKEND_RECORD; 
                            }
                            else
                            {
                                ret.RtspMode_h264_1 = (int)LogOnRtspMode.OTHER;
                            }
                        }
                        // The same three-way mapping repeats for each of the four H.264 and four
                        // H.265 streams, keyed by the suffixes _2, _3 and _4; the first stream's
                        // key has no suffix but fills the field ending in _1.
                        if (dic.ContainsKey("sRtspMode_h264_2"))
                        {
                            int sRtspMode_h264_2 = int.Parse(dic["sRtspMode_h264_2"]);
                            if (sRtspMode_h264_2 == CAMERA_RTSP_MODE_LIVE)
                            {
                                ret.RtspMode_h264_2 = (int)LogOnRtspMode.LIVE;
                            }
                            else if (sRtspMode_h264_2 == CAMERA_RTSP_MODE_BACKEND_RECORD)
                            {
                                ret.RtspMode_h264_2 = (int)LogOnRtspMode.BACKEND_RECORD;
                            }
                            else
                            {
                                ret.RtspMode_h264_2 = (int)LogOnRtspMode.OTHER;
                            }
                        }
                        if (dic.ContainsKey("sRtspMode_h264_3"))
                        {
                            int sRtspMode_h264_3 = int.Parse(dic["sRtspMode_h264_3"]);
                            if (sRtspMode_h264_3 == CAMERA_RTSP_MODE_LIVE)
                            {
                                ret.RtspMode_h264_3 = (int)LogOnRtspMode.LIVE;
                            }
                            else if (sRtspMode_h264_3 == CAMERA_RTSP_MODE_BACKEND_RECORD)
                            {
                                ret.RtspMode_h264_3 = (int)LogOnRtspMode.BACKEND_RECORD;
                            }
                            else
                            {
                                ret.RtspMode_h264_3 = (int)LogOnRtspMode.OTHER;
                            }
                        }
                        if (dic.ContainsKey("sRtspMode_h264_4"))
                        {
                            int sRtspMode_h264_4 = int.Parse(dic["sRtspMode_h264_4"]);
                            if (sRtspMode_h264_4 == CAMERA_RTSP_MODE_LIVE)
                            {
                                ret.RtspMode_h264_4 = (int)LogOnRtspMode.LIVE;
                            }
                            else if (sRtspMode_h264_4 == CAMERA_RTSP_MODE_BACKEND_RECORD)
                            {
                                ret.RtspMode_h264_4 = (int)LogOnRtspMode.BACKEND_RECORD;
                            }
                            else
                            {
                                ret.RtspMode_h264_4 = (int)LogOnRtspMode.OTHER;
                            }
                        }
                        if (dic.ContainsKey("sRtspMode_h265"))
                        {
                            int sRtspMode_h265 = int.Parse(dic["sRtspMode_h265"]);
                            if (sRtspMode_h265 == CAMERA_RTSP_MODE_LIVE)
                            {
                                ret.RtspMode_h265_1 = (int)LogOnRtspMode.LIVE;
                            }
                            else if (sRtspMode_h265 == CAMERA_RTSP_MODE_BACKEND_RECORD)
                            {
                                ret.RtspMode_h265_1 = (int)LogOnRtspMode.BACKEND_RECORD;
                            }
                            else
                            {
                                ret.RtspMode_h265_1 = (int)LogOnRtspMode.OTHER;
                            }
                        }
                        if (dic.ContainsKey("sRtspMode_h265_2"))
                        {
                            int sRtspMode_h265_2 = int.Parse(dic["sRtspMode_h265_2"]);
                            if (sRtspMode_h265_2 == CAMERA_RTSP_MODE_LIVE)
                            {
                                ret.RtspMode_h265_2 = (int)LogOnRtspMode.LIVE;
                            }
                            else if (sRtspMode_h265_2 == CAMERA_RTSP_MODE_BACKEND_RECORD)
                            {
                                ret.RtspMode_h265_2 = (int)LogOnRtspMode.BACKEND_RECORD;
                            }
                            else
                            {
                                ret.RtspMode_h265_2 = (int)LogOnRtspMode.OTHER;
                            }
                        }
                        if (dic.ContainsKey("sRtspMode_h265_3"))
                        {
                            int sRtspMode_h265_3 = int.Parse(dic["sRtspMode_h265_3"]);
                            if (sRtspMode_h265_3 == CAMERA_RTSP_MODE_LIVE)
                            {
                                ret.RtspMode_h265_3 = (int)LogOnRtspMode.LIVE;
                            }
                            else if (sRtspMode_h265_3 == CAMERA_RTSP_MODE_BACKEND_RECORD)
                            {
                                ret.RtspMode_h265_3 = (int)LogOnRtspMode.BACKEND_RECORD;
                            }
                            else
                            {
                                ret.RtspMode_h265_3 = (int)LogOnRtspMode.OTHER;
                            }
                        }
                        if (dic.ContainsKey("sRtspMode_h265_4"))
                        {
                            int sRtspMode_h265_4 = int.Parse(dic["sRtspMode_h265_4"]);
                            if (sRtspMode_h265_4 == CAMERA_RTSP_MODE_LIVE)
                            {
                                ret.RtspMode_h265_4 = (int)LogOnRtspMode.LIVE;
                            }
                            else if (sRtspMode_h265_4 == CAMERA_RTSP_MODE_BACKEND_RECORD)
                            {
                                ret.RtspMode_h265_4 = (int)LogOnRtspMode.BACKEND_RECORD;
                            }
                            else
                            {
                                ret.RtspMode_h265_4 = (int)LogOnRtspMode.OTHER;
                            }
                        }
						// Only 4_3 and 16_9 are recognised; any other value leaves Ratio at its
						// default.
						if (dic.ContainsKey("ratio"))
                        {
                            streamType = dic["ratio"];
                            switch (streamType)
                            {
                                case RATIO_4_3:  //4:3
                                    ret.Ratio = RatioType.four_three;
                                    break;

                                case RATIO_16_9: //16:9
                                    ret.Ratio = RatioType.sixteen_nine;
                                    break;
                            }
                        }
                        if (dic.ContainsKey("iResolution"))
                        {
							int resolutionMode;
							// Unlike the other numeric keys, iResolution uses TryParse, so a value
							// such as "abc" becomes ResolutionMode.Invalid instead of throwing; a
							// parsed integer is stored as it is, with no range check.
							if (Int32.TryParse(dic["iResolution"], out resolutionMode))
							{
								ret.Resolution = resolutionMode;
							}
							else
							{
								ret.Resolution = (int)ResolutionMode.Invalid;
							}
						}
                    }
                    else
                    {
                        // A negative UID carries the camera's refusal reason; ImageFormat and the
                        // other keys are not read on this path.
                        switch (uid)
                        {
                            case -1: // 同時接続台数がカメラのキャパを超えた
                                ret.Result = LogOnResult.UserExcess;
                                break;

                            case -2: // カメラ認識可能の配信モードと異なる
                                ret.Result = LogOnResult.StreamTypeMismatchError;
                                break;

                            case -3: // カメラの配信モードがoffにされている
                                ret.Result = LogOnResult.StreamTypeOffError;
                                break;

                            // Any other negative value, such as -4, is a plain NG.
                            default:
                                ret.Result = LogOnResult.NG;
                                break;
                        }
                    }
                }
                else
                {
                    ret.Result = LogOnResult.NG;
                }
            }
            else
            {
                // A 401 splits into two results depending on the flag passed by the caller; every
                // other non-OK status, such as 404 or 500, gives NG.
                if (statusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    if (authenticationErr)
                    {
                        ret.Result = LogOnResult.AuthenticationErr;
                    }
                    else
                    {
                        ret.Result = LogOnResult.UserAttestationError;
                    }
                }
                else
                {
                    ret.Result = LogOnResult.NG;
                }
            }

            return ret;
        }

        #endregion

        /// <summary>
        /// マルチキャスト情報を取得します。
        /// </summary>
        /// <param name="dic">Key=>value型のList</param>
        /// <returns>LogON情報</returns>
        private static LogOnInfo SetMulticast(Dictionary<string, string> dic, string uid)
        {
            APLog.Print("CameraH265", APLog.LogLevel.TRACE, "LogOnCgiRetAnalyzer.SetMulticast()");

            // Result stays NG unless all four address octets and the port are present.
            LogOnInfo ret = new LogOnInfo();
            ret.Result = LogOnResult.NG;
            StringBuilder multicastAddress = new StringBuilder("");

            //マルチキャストアドレス部分を作成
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
                                // The port is parsed before the address is stored; a non-numeric
                                // port makes int.Parse throw out of Analyze.
                                ret.UdpPort = int.Parse(dic["iMultiPort"]);
                                ret.MulticastAddress = multicastAddress.ToString();

                                //アドレス生成終了

                                ret.Delivery = Delivery.Multicast;
                                ret.Uid = uid;

                                ret.Result = LogOnResult.Ok;

                                //オプション取得
                                if (dic.ContainsKey("iMultiAuto_h264"))
                                {
                                    ret.MultiAutoSettingMode_H264_1 = SetMulticastAutoSetting(dic["iMultiAuto_h264"]);
                                }
                                if (dic.ContainsKey("iMultiAuto_h264_2"))
                                {
                                    ret.MultiAutoSettingMode_H264_2 = SetMulticastAutoSetting(dic["iMultiAuto_h264_2"]);
                                }
                                if (dic.ContainsKey("iMultiAuto_h264_3"))
                                {
                                    ret.MultiAutoSettingMode_H264_3 = SetMulticastAutoSetting(dic["iMultiAuto_h264_3"]);
                                }
                                if (dic.ContainsKey("iMultiAuto_h264_4"))
                                {
                                    ret.MultiAutoSettingMode_H264_4 = SetMulticastAutoSetting(dic["iMultiAuto_h264_4"]);
                                }
                                if (dic.ContainsKey("iMultiAuto_h265"))
                                {
                                    ret.MultiAutoSettingMode_H265_1 = SetMulticastAutoSetting(dic["iMultiAuto_h265"]);
                                }
                                if (dic.ContainsKey("iMultiAuto_h265_2"))
                                {
                                    ret.MultiAutoSettingMode_H265_2 = SetMulticastAutoSetting(dic["iMultiAuto_h265_2"]);
                                }
                                if (dic.ContainsKey("iMultiAuto_h265_3"))
                                {
                                    ret.MultiAutoSettingMode_H265_3 = SetMulticastAutoSetting(dic["iMultiAuto_h265_3"]);
                                }
                                if (dic.ContainsKey("iMultiAuto_h265_4"))
                                {
                                    ret.MultiAutoSettingMode_H265_4 = SetMulticastAutoSetting(dic["iMultiAuto_h265_4"]);
                                }
                                // The audio keys form a chain: aBitrate is read only when aEnable
                                // exists, aInterval only after aBitrate, and so on, so a missing
                                // key stops everything after it.
                                if (dic.ContainsKey("aEnable"))
                                {
                                    ret.AudioMode = SetAudioMode(dic["aEnable"]);
                                    
                                    if (dic.ContainsKey("aBitrate"))
                                    {
                                        ret.AudioBitrate = SetAudioBitrate(int.Parse(dic["aBitrate"]));
                                        if (dic.ContainsKey("aInterval"))
                                        {
                                            // The audio port is assigned only inside this branch,
                                            // so it stays at its default when aInterval is absent;
                                            // a video port of 37004 gives 38004.
                                            ret.InInterval = int.Parse(dic["aInterval"]);
                                            // 音声ポートはカメラ固定で UDPPort + 1000 とする。
                                            ret.AudioUdpPort = ret.UdpPort + 1000;
                                            
                                            if (dic.ContainsKey("aOutInterval"))
                                            {
                                                ret.OutInterval = int.Parse(dic["aOutInterval"]);
                                                
                                                if (dic.ContainsKey("aOutPort"))
                                                {
                                                    ret.OutPort = int.Parse(dic["aOutPort"]);
                                                }
                                            }
                                        }
                                    }
                                }

                                // aEnc is read outside the audio chain, so the codec is set even
                                // when aEnable is absent. Because this runs last, an AAC codec
                                // replaces any aInterval value with 20.
                                if (dic.ContainsKey("aEnc"))
                                {
                                    ret.AudioCodec = SetAudioCodec(dic["aEnc"]);

                                    if (ret.AudioCodec == AudioCodecType.AAC)
                                    {
                                        ret.InInterval = 20;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// マニュアルユニキャスト情報を取得します。
        /// </summary>
        /// <param name="dic">Key=>value型のList</param>
        /// <returns>LogON情報</returns>
        private static LogOnInfo SetManualUnicast(Dictionary<string, string> dic, string uid)
        {
            APLog.Print("CameraH265", APLog.LogLevel.TRACE, "LogOnCgiRetAnalyzer.SetManualUnicast()");

            LogOnInfo ret = new LogOnInfo();
            ret.Result = LogOnResult.NG;

            // iUniPort is the only required key; without it the method returns an NG result and
            // reads no other field.
            if (dic.ContainsKey("iUniPort"))
            {
                ret.UdpPort = int.Parse(dic["iUniPort"]);
                ret.Delivery = Delivery.ManualUnicast;
                ret.Uid = uid;

                ret.Result = LogOnResult.Ok;

                //オプション取得
                if (dic.ContainsKey("aEnable"))
                {
                    ret.AudioMode = SetAudioMode(dic["aEnable"]);

                    if (dic.ContainsKey("aBitrate"))
                    {
                        ret.AudioBitrate = SetAudioBitrate(int.Parse(dic["aBitrate"]));

                        if (dic.ContainsKey("aInterval"))
                        {
                            ret.InInterval = int.Parse(dic["aInterval"]);
                            
                            // Unlike multicast, the audio port comes from the camera's aInPort
                            // instead of being derived from the video port; a missing aInPort also
                            // skips aOutInterval and aOutPort.
                            if (dic.ContainsKey("aInPort"))
                            {
                                ret.AudioUdpPort = int.Parse(dic["aInPort"]);
                                 
                                if (dic.ContainsKey("aOutInterval"))
                                {
                                    ret.OutInterval = int.Parse(dic["aOutInterval"]);
                                    
                                    if (dic.ContainsKey("aOutPort"))
                                    {
                                        ret.OutPort = int.Parse(dic["aOutPort"]);
                                    }
                                }
                            }
                        }
                    }
                }
                
                // As in the other delivery types, an AAC codec forces InInterval to 20 after the
                // audio chain has run.
                if (dic.ContainsKey("aEnc"))
                {
                    ret.AudioCodec = SetAudioCodec(dic["aEnc"]);

                    if (ret.AudioCodec == AudioCodecType.AAC)
                    {
                        ret.InInterval = 20;
                    }
                }
            }
             
            return ret;
        }

        /// <summary>
        /// オートユニキャスト情報を取得します。
        /// </summary>
        /// <param name="dic">Key=>value型のList</param>
        /// <returns>LogON情報</returns>
        private static LogOnInfo SetAutoUnicast(Dictionary<string, string> dic, string uid)
        {
            APLog.Print("CameraH265", APLog.LogLevel.TRACE, "LogOnCgiRetAnalyzer.SetAutoUnicast()");

            LogOnInfo ret = new LogOnInfo();
            ret.Result = LogOnResult.NG;

            // No key is required, because the video port comes from RandomUdpPort rather than from
            // the reply; Result is set to Ok below and never changed, unless an exception leaves
            // the method first.
            int udpPort = RandomUdpPort.NextPortNumber();
            ret.UdpPort = udpPort;
            ret.Delivery = Delivery.AutoUnicast;
            ret.Uid = uid;
            ret.Result = LogOnResult.Ok;

            //オプション取得
            if (dic.ContainsKey("aEnable"))
            {
                ret.AudioMode = SetAudioMode(dic["aEnable"]);
                // The audio port is offset from the video port by the width of the configured
                // MPEG4 port range. For example, with a maximum of 40000, a minimum of 30000 and
                // video port 31234, the audio port is 41234. It is set as soon as aEnable exists,
                // whereas multicast also needs aBitrate and aInterval.
                ret.AudioUdpPort = ret.UdpPort + ConstantManager.Instance.GetAsInt("MPEG4Port_MaxValue") - ConstantManager.Instance.GetAsInt("MPEG4Port_MinValue");

                if (dic.ContainsKey("aBitrate"))
                {
                    ret.AudioBitrate = SetAudioBitrate(int.Parse(dic["aBitrate"]));
                    
                    if (dic.ContainsKey("aInterval"))
                    {
                        ret.InInterval = int.Parse(dic["aInterval"]);
                        
                        // No aInPort is read here; the chain goes straight from aInterval to
                        // aOutInterval.
                        if (dic.ContainsKey("aOutInterval"))
                        {
                            ret.OutInterval = int.Parse(dic["aOutInterval"]);
                            
                            if (dic.ContainsKey("aOutPort"))
                            {
                                ret.OutPort = int.Parse(dic["aOutPort"]);
                            }
                        }
                    }
                }
            }

            if (dic.ContainsKey("aEnc"))
            {
                ret.AudioCodec = SetAudioCodec(dic["aEnc"]);

                if (ret.AudioCodec == AudioCodecType.AAC)
                {
                    ret.InInterval = 20;
                }
            }

            return ret;
        }

        /// <summary>
        /// JPEG情報を取得します。
        /// </summary>
        /// <param name="dic">Key=>value型のList</param>
        /// <returns>LogON情報</returns>
        private static LogOnInfo SetJpeg(Dictionary<string, string> dic, string uid)
        {
            APLog.Print("CameraH265", APLog.LogLevel.TRACE, "LogOnCgiRetAnalyzer.SetJpeg()");

            LogOnInfo ret = new LogOnInfo();
            ret.Result = LogOnResult.NG;

            // A JPEG logon needs no port or delivery key, and no UdpPort is set; Result is Ok
            // whichever optional keys follow.
            ret.Delivery = Delivery.DualJpeg;
            ret.Uid = uid;

            ret.Result = LogOnResult.Ok;

            //オプション取得
            if (dic.ContainsKey("ImageCaptureMode"))
            {
                // Each resolution has a plain and an sd variant, and both map to the same
                // ImageCapture value; unknown text leaves ImageCaptureMode at its default.
                switch (dic["ImageCaptureMode"])
                {
                    case IMAGE_CAPTURE_MODE_13:
                    case IMAGE_CAPTURE_MODE_13_SD:
                        ret.ImageCaptureMode = ImageCapture.Mode13;
                        break;

                    case IMAGE_CAPTURE_MODE_20:
                    case IMAGE_CAPTURE_MODE_20_SD:
                        ret.ImageCaptureMode = ImageCapture.Mode2;
                        break;

                    case IMAGE_CAPTURE_MODE_30:
                    case IMAGE_CAPTURE_MODE_30_SD:
                        ret.ImageCaptureMode = ImageCapture.Mode3;
                        break;

                    default:
                        break;
                }
            }

            if (dic.ContainsKey("aEnable"))
            {
                ret.AudioMode = SetAudioMode(dic["aEnable"]);

                if (dic.ContainsKey("aBitrate"))
                {
                    ret.AudioBitrate = SetAudioBitrate(int.Parse(dic["aBitrate"]));

                    if (dic.ContainsKey("aInterval"))
                    {
                        ret.InInterval = int.Parse(dic["aInterval"]);

                        // The audio chain matches manual unicast and takes the audio port from
                        // aInPort.
                        if (dic.ContainsKey("aInPort"))
                        {
                            ret.AudioUdpPort = int.Parse(dic["aInPort"]);

                            if (dic.ContainsKey("aOutInterval"))
                            {
                                ret.OutInterval = int.Parse(dic["aOutInterval"]);

                                if (dic.ContainsKey("aOutPort"))
                                {
                                    ret.OutPort = int.Parse(dic["aOutPort"]);
                                }
                            }
                        }
                    }
                }
            }

            if (dic.ContainsKey("aEnc"))
            {
                ret.AudioCodec = SetAudioCodec(dic["aEnc"]);

                if (ret.AudioCodec == AudioCodecType.AAC)
                {
                    ret.InInterval = 20;
                }
            }

            return ret;
        }

        /// <summary>
        /// HTMLタグをクリアします。
        /// </summary>
        /// <param name="html">HTMLタグを含む戻り値</param>
        /// <returns>タグクリアした戻り値</returns>
        private static string ClearHtmlTag(string html)
        {
            // Matches script and noscript blocks together with their contents, ignoring case.
            // Singleline lets the dot cross line breaks, so blocks that span several lines are
            // removed, and the lazy match ends at the first closing script tag.
            Regex reScript = new Regex("<(no)?script.*?script>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            string retText;
            // Singleline lets a tag that spans lines be removed whole; the lazy match stops at the
            // first closing angle bracket.
            Regex reTag = new Regex("<.*?>", RegexOptions.Singleline);

            // Script blocks are removed first, because stripping tags alone would leave the script
            // text behind, and any key=value text inside it would then be split into pairs.
            retText = reScript.Replace(html, "");

            // Tags are removed without inserting a line break, so pairs must already be on
            // separate lines; "UID=3<br>ImageFormat=jpeg" becomes one line and yields the key UID
            // with the value "3ImageFormat".
            retText = reTag.Replace(retText, "");

            return retText;
        }

        /// <summary>
        /// 戻り値文字列を解析して、Key=>value型の情報を作る
        /// </summary>
        /// <param name="cgiRetStr">解析対象文字列</param>
        /// <returns>Key=>Value情報</returns>
        private static Dictionary<string, string> SplitString(string cgiRetStr)
        {
            Dictionary<string, string> retDic = new Dictionary<string, string>();
            // Both LF and CRLF line endings work and blank lines are dropped; Trim below removes
            // any surrounding whitespace left on a line.
            string[] target = cgiRetStr.Split(new string[] { "\n", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            string[] sep = new string[] { "=" };

            foreach (string al in target)
            {
                // Empty pieces are dropped, so "key=" or "=value" gives fewer than two parts and
                // the line is skipped; for "a=b=c" only "b" is kept as the value.
                string[] pair = al.Split(sep, StringSplitOptions.RemoveEmptyEntries);
                if (pair.Length >= 2)
                {
                    // Add throws ArgumentException when the same key appears twice, and the
                    // exception leaves Analyze uncaught.
                    retDic.Add(pair[0].Trim(), pair[1].Trim());
                }
            }

            return retDic;
        }

        /// <summary>
        /// マルチキャスト自動設定モードを取得
        /// </summary>
        /// <param name="info">情報</param>
        /// <returns>自動設定モード型</returns>
        private static MultiAutoSetting SetMulticastAutoSetting(string info)
        {
            // Camera codes 0 to 3 map to Off, On, On_image and Off_image; any other text yields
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

                default:
                    return MultiAutoSetting.None;
            }
        }
        
        /// <summary>
        /// 音声モードの型を返します。
        /// </summary>
        /// <param name="info">型情報</param>
        /// <returns>音声モードの型</returns>
        private static AudioMode SetAudioMode(string info)
        {
            // Both "1" and "in" mean input only, while "0" and any unrecognised value give OFF, so
            // an unknown mode disables audio instead of failing.
            switch (info)
            {
                case AUDIO_OFF:
                    return AudioMode.OFF;

                case AUDIO_IN_1:
                case AUDIO_IN_IN:
                    return AudioMode.In;

                case AUDIO_OUT:
                    return AudioMode.Out;

                case AUDIO_INOUT:
                    return AudioMode.InOut;

                case AUDIO_INTERACTIVE:
                    return AudioMode.Interactive;

                default:
                    return AudioMode.OFF;
            }
        }

        /// <summary>
        /// Bitrateを取得。
        /// </summary>
        /// <param name="bitrate">音声Bitrate</param>
        /// <returns>Bitrate</returns>
        private static int SetAudioBitrate(int bitrate)
        {
            // Only exactly 32 returns the 32K code 0; every other number, such as 64, returns 1.
            if (bitrate == 32)
            {
                return AUDIO_BITRATE_32K;
            }
            else 
            {
                return AUDIO_BITRATE_OTHER;
            }
        }

        /// <summary>
        /// 音声コーデックを取得。
        /// </summary>
        /// <param name="codec">音声コーデックinfo</param>
        /// <returns>音声コーデック</returns>
        private static AudioCodecType SetAudioCodec(string codec)
        {
            // Codes "2" and "3" both collapse to AAC, which is why each Set method checks only for
            // AAC before forcing InInterval to 20; unknown codes give None.
            switch (codec)
            {
                case AUDIO_CODEC_G726:
                    return AudioCodecType.G726;

                case AUDIO_CODEC_G711:
                    return AudioCodecType.G711;

                case AUDIO_CODEC_AAC:
                case AUDIO_CODEC_AAC_LC:
                    return AudioCodecType.AAC;

                default:
                    return AudioCodecType.None;
            }
        }
    }
}
