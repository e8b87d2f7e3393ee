/*
 * Turns the text body of a camera log-on CGI response into a LogOnInfo that describes the stream,
 * audio and fisheye settings, or into an error result. Analyze checks the HTTP status, strips
 * markup with ClearHtmlTag and splits the lines into key/value pairs with SplitString. It then
 * reads UID and, for a non-negative UID, picks one of the delivery builders by ImageFormat and
 * sDelivery; the builder returns a fresh LogOnInfo that replaces the one Analyze started with.
 * After that, Analyze adds RTSP modes, aspect ratio, resolution and fisheye settings to that
 * object, and converts up to sixteen preset strings into radians and a zoom factor. Small switch
 * helpers turn camera strings into enum values, and unknown strings fall back to a default.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera
{
    /// <summary>
    /// LogOnCgiのレスポンス解析クラス。
    /// cgiのレスポンスを解析しLogOnInfoに変換する。
    /// </summary>
    public class LogOnCgiRetAnalyzer : ICgiRetAnalyzer
    {
        #region private const
        //StreamMode
        private const string Jpeg = "jpeg";
        /// <summary>
        /// ImageFormat values in this group and on the following lines send Analyze to the
        /// sDelivery switch, so these formats need a delivery mode. Jpeg goes straight to SetJpeg
        /// and ignores sDelivery.
        /// </summary>
        private const string Mpeg4 = "mpeg-4";
        private const string Mpeg4_2 = "mpeg-4_2";
        private const string h264 = "h264";
        private const string h264_2 = "h264_2";
        private const string h265 = "h265";
        private const string h265_2 = "h265_2";

        //Delivery
        private const string Multicast = "multi";
        /// <summary>
        /// sDelivery values that pick the builder. Any other sDelivery string leaves the result NG.
        /// </summary>
        private const string AutoUnicast = "uni";
        private const string ManualUnicast = "uni_manual";

        //Port
        private const int MaxUdpPort = 58531;

        //AudioMode
        private const string AUDIO_OFF = "0";
        /// <summary>
        /// aEnable values read by SetAudioMode. Both "1" and "in" give AudioMode.check, and an
        /// unmatched string gives AudioMode.off.
        /// </summary>
        private const string AUDIO_IN_1 = "1";
        private const string AUDIO_IN_IN = "in";
        private const string AUDIO_OUT = "out";
        private const string AUDIO_INOUT = "inout";
        private const string AUDIO_INTERACTIVE = "inout_full";

        //ImageCaptureMode
        private const string IMAGE_CAPTURE_MODE_13 = "1.3m";
        /// <summary>
        /// ImageCaptureMode values read by SetJpeg. Each "sd" variant shares the mode of its plain
        /// form, and "8m"/"9m" are resolved further from Fisheye_ImageMode.
        /// </summary>
        private const string IMAGE_CAPTURE_MODE_13_SD = "1.3msd";
        private const string IMAGE_CAPTURE_MODE_20 = "2m";
        private const string IMAGE_CAPTURE_MODE_30 = "3m";
        private const string IMAGE_CAPTURE_MODE_30_SD = "3msd";
        private const string IMAGE_CAPTURE_MODE_VGA = "vga";
        private const string IMAGE_CAPTURE_MODE_D1 = "d1";
        private const string IMAGE_CAPTURE_MODE_40 = "4m";
        private const string IMAGE_CAPTURE_MODE_80 = "8m";
        private const string IMAGE_CAPTURE_MODE_90 = "9m";
        private const string IMAGE_CAPTURE_MODE_50 = "5m";

        //MultiAutoSetting
        private const string MULTICAST_AUTO_SETTING_OFF = "0";
        /// <summary>
        /// iMultiAuto* values read by SetMulticastAutoSetting. Anything outside "0" to "3" becomes
        /// MultiAutoSetting.None.
        /// </summary>
        private const string MULTICAST_AUTO_SETTING_ON = "1";
        private const string MULTICAST_AUTO_SETTING_ON_IMAGE = "2";
        private const string MULTICAST_AUTO_SETTING_OFF_IMAGE = "3";

        //AudioCodec
        private const string AUDIO_CODEC_G726 = "0";
        /// <summary>
        /// aEnc values read by SetAudioCodec. "2" and "3" both map to AAC, and that choice forces a
        /// 20 ms InInterval in every builder.
        /// </summary>
        private const string AUDIO_CODEC_G711 = "1";
        private const string AUDIO_CODEC_AAC = "2";
        private const string AUDIO_CODEC_AAC_LC = "3";

        //CODEC
        private const string RATIO_4_3 = "4_3";
        /// <summary>
        /// Aspect ratio strings matched in Analyze. An unmatched ratio leaves Ratio at whatever
        /// LogOnInfo starts with.
        /// </summary>
        private const string RATIO_16_9 = "16_9";
        private const string RATIO_1_1 = "1_1";

        // #3034 IETカメラ対応: 画像モード選択決定(1/4)
        #region FISHEYE_IMAGE_MODE
        private const string FISHEYE_IMAGE_MODE_1PTZ = "SinglePTZ";
        /// <summary>
        /// Fisheye_ImageMode strings. In Analyze, every mode from FISHEYE_IMAGE_MODE_FISHEYE_9M
        /// down to the end of this region also sets isIetSeries, which switches preset decoding to
        /// the hundredths-of-a-degree branch.
        /// </summary>
        private const string FISHEYE_IMAGE_MODE_4PTZ = "QuadPTZ";
        private const string FISHEYE_IMAGE_MODE_PANORAMA_2M = "panorama";
        private const string FISHEYE_IMAGE_MODE_WPANORAMA_2M = "wpanorama";
        private const string FISHEYE_IMAGE_MODE_PANORAMA_1M = "1m_panorama";
        private const string FISHEYE_IMAGE_MODE_WPANORAMA_1M = "1m_wpanorama";
        private const string FISHEYE_IMAGE_MODE_PANORAMA_4PTZ = "panorama_QuadPTZ";
        private const string FISHEYE_IMAGE_MODE_PANORAMA_1PTZ = "panorama_SinglePTZ";
        private const string FISHEYE_IMAGE_MODE_WPANORAMA_4PTZ = "wpanorama_QuadPTZ";
        private const string FISHEYE_IMAGE_MODE_WPANORAMA_1PTZ = "wpanorama_SinglePTZ";
        private const string FISHEYE_IMAGE_MODE_FISHEYE_3M = "3m_fisheye";
        private const string FISHEYE_IMAGE_MODE_FISHEYE_13M = "1.3m_fisheye";
        private const string FISHEYE_IMAGE_MODE_4STREAM = "4stream";
        private const string FISHEYE_IMAGE_MODE_WPANORAMA_FISHEYE = "wpanorama_fisheye";
        private const string FISHEYE_IMAGE_MODE_WPANORAMA_FISHEYE_1M = "1m_wpanorama_fisheye";
        private const string FISHEYE_IMAGE_MODE_FISHEYE_4PTZ = "fisheye_QuadPTZ";
        private const string FISHEYE_IMAGE_MODE_PANORAMA_FISHEYE = "panorama_fisheye";
        private const string FISHEYE_IMAGE_MODE_PANORAMA_FISHEYE_1M = "1m_panorama_fisheye";
        private const string FISHEYE_IMAGE_MODE_FISHEYE_9M = "9m_fisheye";
        private const string FISHEYE_IMAGE_MODE_FISHEYE_4M = "4m_fisheye";
        private const string FISHEYE_IMAGE_MODE_FISHEYE_WPANORAMA_8M = "8m_fisheye_wpanorama";
        private const string FISHEYE_IMAGE_MODE_FISHEYE_WPANORAMA_4M = "4m_fisheye_wpanorama";
        private const string FISHEYE_IMAGE_MODE_FISHEYE_PANORAMA_8M = "8m_fisheye_panorama";
        private const string FISHEYE_IMAGE_MODE_FISHEYE_PANORAMA_4M = "4m_fisheye_panorama";
        private const string FISHEYE_IMAGE_MODE_FISHEYE_4PTZ_8M = "8m_fisheye_QuadPTZ";
        private const string FISHEYE_IMAGE_MODE_FISHEYE_4PTZ_4M = "4m_fisheye_QuadPTZ";
        private const string FISHEYE_IMAGE_MODE_FISHEYE_5M = "5m_fisheye";
        private const string FISHEYE_IMAGE_MODE_FISHEYE_WPANORAMA_5M = "5m_fisheye_wpanorama";
        private const string FISHEYE_IMAGE_MODE_FISHEYE_PANORAMA_5M = "5m_fisheye_panorama";
        private const string FISHEYE_IMAGE_MODE_FISHEYE_4PTZ_5M = "5m_fisheye_QuadPTZ";
        private const string FISHEYE_IMAGE_MODE_FISHEYE_WPANORAMA_9M = "9m_fisheye_wpanorama";
        private const string FISHEYE_IMAGE_MODE_FISHEYE_PANORAMA_9M = "9m_fisheye_panorama";
        private const string FISHEYE_IMAGE_MODE_FISHEYE_4PTZ_9M = "9m_fisheye_QuadPTZ";
        #endregion

        //Fisheye_UpsideDown
        private const string FISHEYE_UPSIDE_DOWN_WALL = "wall";
        /// <summary>
        /// Mounting strings for Fisheye_UpsideDown. The resulting FishEyeUpsideDown value picks the
        /// preset conversion formula.
        /// </summary>
        private const string FISHEYE_UPSIDE_DOWN_CEILING = "ceiling";
        private const string FISHEYE_UPSIDE_DOWN_DESKTOP = "desktop";

        //Fisheye_PTZ
        private const string FISHEYE_PTZ_ENABLED_ON = "yes";
        /// <summary>
        /// Fisheye_PTZ strings. Anything else leaves FishEyePTZEnabled untouched.
        /// </summary>
        private const string FISHEYE_PTZ_ENABLED_OFF = "no";

        #endregion private const

        /// <summary>
        /// LogOnCgiのレスポンスを解析しLogOnInfoを作成する。
        /// </summary>
        /// <param name="cgi">cgiレスポンスstring</param>
        /// <param name="statusCode">statusCode</param>
        /// <param name="authenticationErr"></param>
        /// <returns>cgi情報</returns>
        public object Analyze(string cgi, System.Net.HttpStatusCode statusCode, bool authenticationErr)
        {
            // Entry point through ICgiRetAnalyzer. The returned object is always a LogOnInfo, so
            // callers have to cast it.
            APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, "LogOnCgiRetAnalyzer.Analyze()");
            LogOnInfo retInfo = new LogOnInfo();
            // NG is the default. Any path below that does not overwrite Result reports NG,
            // including an empty body on a 200 response.
            retInfo.Result = LogOnResult.NG;
            // This is set only by the fisheye image mode switch and read only by the preset loop.
            // Fisheye_ImageMode must therefore be handled before the presets are decoded, which
            // the order of the blocks below ensures.
            bool isIetSeries = false;

            if (System.Net.HttpStatusCode.OK == statusCode)
            {
                // A null or empty body skips all parsing and returns the NG object unchanged.
                if (!string.IsNullOrEmpty(cgi))
                {
                    // Tags are removed first so that markup around the key=value lines does not
                    // end up inside keys or values.
                    Dictionary<string, string> list = SplitString(ClearHtmlTag(cgi));

                    // Without a UID line the response counts as a failed log-on (see the else
                    // branch that sets NG).
                    if (list.ContainsKey("UID"))
                    {
                        string uid = list["UID"];
                        // A UID that is not an integer makes int.Parse throw, and nothing in this
                        // method catches it. A UID of 0 counts as a successful session id, and
                        // negative values are error codes handled further down.
                        int iuid = int.Parse(uid);
                        if (iuid >= 0)
                        {
                            if (list.ContainsKey("ImageFormat"))
                            {
                                // If ImageFormat is missing, no builder runs and Result stays NG,
                                // but the blocks below still fill the other fields on the original
                                // object.
                                switch (list["ImageFormat"])
                                {
                                    case Mpeg4:
                                    case Mpeg4_2:
                                    case h264:
                                    case h264_2:
                                    case h265:
                                    case h265_2:
                                        // A video format without an sDelivery key leaves the
                                        // initial NG object in place.
                                        if (list.ContainsKey("sDelivery"))
                                        {
                                            switch (list["sDelivery"])
                                            {
                                                case Multicast:
                                                    // Each builder returns a new LogOnInfo, so anything
                                                    // set on the previous object is discarded. Every
                                                    // field set after this switch lands on the builder's
                                                    // object.
                                                    retInfo = LogOnCgiRetAnalyzer.SetMulticast(list, uid);
                                                    break;
                                                case ManualUnicast:
                                                    retInfo = LogOnCgiRetAnalyzer.SetManualUnicast(list, uid);
                                                    break;
                                                case AutoUnicast:
                                                    retInfo = LogOnCgiRetAnalyzer.SetAutoUnicast(list, uid);
                                                    break;
                                                default:
                                                    retInfo.Result = LogOnResult.NG;
                                                    break;
                                            }
                                        }
                                        break;
                                    case Jpeg:
                                        // JPEG delivery does not depend on sDelivery. SetJpeg
                                        // always reports Ok.
                                        retInfo = LogOnCgiRetAnalyzer.SetJpeg(list, uid);
                                        break;
                                    default:
                                        // An unknown ImageFormat keeps NG, but the settings below
                                        // are still parsed and stored.
                                        retInfo.Result = LogOnResult.NG;
                                        break;
                                }
                            }
                            // The camera's RTSP flag is remapped: 1 stays 1, 0 becomes 2, and any
                            // other integer becomes 0. For example, "sRtspMode_mpeg=0" gives
                            // RtspMode_mpeg_1 = 2. A non-numeric value makes int.Parse throw.
                            if (list.ContainsKey("sRtspMode_mpeg"))
                            {
                                int rtspMode = int.Parse(list["sRtspMode_mpeg"]);
                                if (rtspMode == 1) retInfo.RtspMode_mpeg_1 = 1;
                                else if (rtspMode == 0) retInfo.RtspMode_mpeg_1 = 2;
                                else retInfo.RtspMode_mpeg_1 = 0;
                            }
                            // Same 1→1, 0→2, other→0 remapping for the second MPEG-4 stream.
                            if (list.ContainsKey("sRtspMode_mpeg_2"))
                            {
                                int rtspMode = int.Parse(list["sRtspMode_mpeg_2"]);
                                if (rtspMode == 1) retInfo.RtspMode_mpeg_2 = 1;
                                else if (rtspMode == 0) retInfo.RtspMode_mpeg_2 = 2;
                                else retInfo.RtspMode_mpeg_2 = 0;
                            }
                            // Same remapping for the first H.264 stream.
                            if (list.ContainsKey("sRtspMode_h264"))
                            {
                                int rtspMode = int.Parse(list["sRtspMode_h264"]);
                                if (rtspMode == 1) retInfo.RtspMode_h264_1 = 1;
                                else if (rtspMode == 0) retInfo.RtspMode_h264_1 = 2;
                                else retInfo.RtspMode_h264_1 = 0;
                            }
                            // Same remapping for the second H.264 stream.
                            if (list.ContainsKey("sRtspMode_h264_2"))
                            {
                                int rtspMode = int.Parse(list["sRtspMode_h264_2"]);
                                if (rtspMode == 1) retInfo.RtspMode_h264_2 = 1;
                                else if (rtspMode == 0) retInfo.RtspMode_h264_2 = 2;
                                else retInfo.RtspMode_h264_2 = 0;
                            }
                            // Same remapping for the first H.265 stream.
                            if (list.ContainsKey("sRtspMode_h265"))
                            {
                                int rtspMode = int.Parse(list["sRtspMode_h265"]);
                                if (rtspMode == 1) retInfo.RtspMode_h265_1 = 1;
                                else if (rtspMode == 0) retInfo.RtspMode_h265_1 = 2;
                                else retInfo.RtspMode_h265_1 = 0;
                            }
                            // Same remapping for the second H.265 stream.
                            if (list.ContainsKey("sRtspMode_h265_2"))
                            {
                                int rtspMode = int.Parse(list["sRtspMode_h265_2"]);
                                if (rtspMode == 1) retInfo.RtspMode_h265_2 = 1;
                                else if (rtspMode == 0) retInfo.RtspMode_h265_2 = 2;
                                else retInfo.RtspMode_h265_2 = 0;
                            }
                            // Unmatched ratio strings fall to the empty default, so Ratio keeps
                            // its initial value.
                            if (list.ContainsKey("ratio"))
                            {
                                switch (list["ratio"])
                                {
                                    case RATIO_4_3:
                                        retInfo.Ratio = RatioType.four_three;
                                        break;
                                    case RATIO_16_9:
                                        retInfo.Ratio = RatioType.sixteen_nine;
                                        break;
                                    case RATIO_1_1:
                                        retInfo.Ratio = RatioType.one_one;
                                        break;
                                    default:
                                        break;
                                }
                            }

                            // A present but non-numeric iResolution becomes 0, whereas a missing
                            // key leaves Resolution as LogOnInfo initialises it.
                            if (list.ContainsKey("iResolution"))
                            {
                                int iResolution;
                                if (int.TryParse(list["iResolution"], out iResolution))
                                {
                                    retInfo.Resolution = iResolution;
                                }
                                else
                                {
                                    retInfo.Resolution = 0;
                                }
                            }

                            //
                            // Fisheye_ImageMode
                            //
                            if (list.ContainsKey("Fisheye_ImageMode"))
                            {
                                // This switch has no default case, so an unknown mode string
                                // leaves FishEyeImageMode unchanged and isIetSeries false.
                                switch (list["Fisheye_ImageMode"])
                                {
                                    // #3034 IETカメラ対応: 画像モード選択決定(2/4)
                                    #region ImageMode別のFishEyeImageModeの設定
                                    case FISHEYE_IMAGE_MODE_1PTZ:
                                        retInfo.FishEyeImageMode = FishEyeImageModeType.SinglePTZ;
                                        break;
                                    case FISHEYE_IMAGE_MODE_4PTZ:
                                        retInfo.FishEyeImageMode = FishEyeImageModeType.QuadPTZ;
                                        break;
                                    case FISHEYE_IMAGE_MODE_PANORAMA_2M:
                                        retInfo.FishEyeImageMode = FishEyeImageModeType.Panorama2m;
                                        break;
                                    case FISHEYE_IMAGE_MODE_WPANORAMA_2M:
                                        retInfo.FishEyeImageMode = FishEyeImageModeType.WPanorama2m;
                                        break;
                                    case FISHEYE_IMAGE_MODE_PANORAMA_1M:
                                        retInfo.FishEyeImageMode = FishEyeImageModeType.Panorama1m;
                                        break;
                                    case FISHEYE_IMAGE_MODE_WPANORAMA_1M:
                                        retInfo.FishEyeImageMode = FishEyeImageModeType.WPanorama1m;
                                        break;
                                    case FISHEYE_IMAGE_MODE_PANORAMA_4PTZ:
                                        retInfo.FishEyeImageMode = FishEyeImageModeType.Panorama_QuadPTZ;
                                        break;
                                    case FISHEYE_IMAGE_MODE_PANORAMA_1PTZ:
                                        retInfo.FishEyeImageMode = FishEyeImageModeType.Panorama_SinglePTZ;
                                        break;
                                    case FISHEYE_IMAGE_MODE_WPANORAMA_4PTZ:
                                        retInfo.FishEyeImageMode = FishEyeImageModeType.WPanorama_QuadPTZ;
                                        break;
                                    case FISHEYE_IMAGE_MODE_WPANORAMA_1PTZ:
                                        retInfo.FishEyeImageMode = FishEyeImageModeType.WPanorama_SinglePTZ;
                                        break;
                                    case FISHEYE_IMAGE_MODE_FISHEYE_3M:
                                        retInfo.FishEyeImageMode = FishEyeImageModeType.Fisheye3m;
                                        break;
                                    case FISHEYE_IMAGE_MODE_FISHEYE_13M:
                                        retInfo.FishEyeImageMode = FishEyeImageModeType.Fisheye13m;
                                        break;
                                    case FISHEYE_IMAGE_MODE_4STREAM:
                                        retInfo.FishEyeImageMode = FishEyeImageModeType.FourStream;
                                        break;
                                    case FISHEYE_IMAGE_MODE_WPANORAMA_FISHEYE:
                                        retInfo.FishEyeImageMode = FishEyeImageModeType.WPanorama_Fisheye;
                                        break;
                                    case FISHEYE_IMAGE_MODE_WPANORAMA_FISHEYE_1M:
                                        retInfo.FishEyeImageMode = FishEyeImageModeType.WPanorama_Fisheye1m;
                                        break;
                                    case FISHEYE_IMAGE_MODE_FISHEYE_4PTZ:
                                        retInfo.FishEyeImageMode = FishEyeImageModeType.Fisheye_QuadPTZ;
                                        break;
                                    case FISHEYE_IMAGE_MODE_PANORAMA_FISHEYE:
                                        retInfo.FishEyeImageMode = FishEyeImageModeType.Panorama_Fisheye;
                                        break;
                                    case FISHEYE_IMAGE_MODE_PANORAMA_FISHEYE_1M:
                                        retInfo.FishEyeImageMode = FishEyeImageModeType.Panorama_Fisheye1m;
                                        break;
                                    // From this case to the end of the region, each mode also
                                    // marks the camera for the hundredths-of-a-degree preset
                                    // decoding below.
                                    case FISHEYE_IMAGE_MODE_FISHEYE_9M:
                                        retInfo.FishEyeImageMode = FishEyeImageModeType.Fisheye9m;
                                        isIetSeries = true;
                                        break;
                                    case FISHEYE_IMAGE_MODE_FISHEYE_4M:
                                        retInfo.FishEyeImageMode = FishEyeImageModeType.Fisheye4m;
                                        isIetSeries = true;
                                        break;
                                    case FISHEYE_IMAGE_MODE_FISHEYE_WPANORAMA_8M:
                                        retInfo.FishEyeImageMode = FishEyeImageModeType.WPanorama_Fisheye8m;
                                        isIetSeries = true;
                                        break;
                                    case FISHEYE_IMAGE_MODE_FISHEYE_WPANORAMA_4M:
                                        retInfo.FishEyeImageMode = FishEyeImageModeType.WPanorama_Fisheye4m;
                                        isIetSeries = true;
                                        break;
                                    case FISHEYE_IMAGE_MODE_FISHEYE_PANORAMA_8M:
                                        retInfo.FishEyeImageMode = FishEyeImageModeType.Panorama_Fisheye8m;
                                        isIetSeries = true;
                                        break;
                                    case FISHEYE_IMAGE_MODE_FISHEYE_PANORAMA_4M:
                                        retInfo.FishEyeImageMode = FishEyeImageModeType.Panorama_Fisheye4m;
                                        isIetSeries = true;
                                        break;
                                    case FISHEYE_IMAGE_MODE_FISHEYE_4PTZ_8M:
                                        retInfo.FishEyeImageMode = FishEyeImageModeType.Fisheye8m_QuadPTZ;
                                        isIetSeries = true;
                                        break;
                                    case FISHEYE_IMAGE_MODE_FISHEYE_4PTZ_4M:
                                        retInfo.FishEyeImageMode = FishEyeImageModeType.Fisheye4m_QuadPTZ;
                                        isIetSeries = true;
                                        break;
                                    case FISHEYE_IMAGE_MODE_FISHEYE_5M:
                                        retInfo.FishEyeImageMode = FishEyeImageModeType.Fisheye5m;
                                        isIetSeries = true;
                                        break;
                                    case FISHEYE_IMAGE_MODE_FISHEYE_WPANORAMA_5M:
                                        retInfo.FishEyeImageMode = FishEyeImageModeType.WPanorama_Fisheye5m;
                                        isIetSeries = true;
                                        break;
                                    case FISHEYE_IMAGE_MODE_FISHEYE_PANORAMA_5M:
                                        retInfo.FishEyeImageMode = FishEyeImageModeType.Panorama_Fisheye5m;
                                        isIetSeries = true;
                                        break;
                                    case FISHEYE_IMAGE_MODE_FISHEYE_4PTZ_5M:
                                        retInfo.FishEyeImageMode = FishEyeImageModeType.Fisheye5m_QuadPTZ;
                                        isIetSeries = true;
                                        break;
                                    case FISHEYE_IMAGE_MODE_FISHEYE_WPANORAMA_9M:
                                        retInfo.FishEyeImageMode = FishEyeImageModeType.WPanorama_Fisheye9m;
                                        isIetSeries = true;
                                        break;
                                    case FISHEYE_IMAGE_MODE_FISHEYE_PANORAMA_9M:
                                        retInfo.FishEyeImageMode = FishEyeImageModeType.Panorama_Fisheye9m;
                                        isIetSeries = true;
                                        break;
                                    case FISHEYE_IMAGE_MODE_FISHEYE_4PTZ_9M:
                                        retInfo.FishEyeImageMode = FishEyeImageModeType.Fisheye9m_QuadPTZ;
                                        isIetSeries = true;
                                        break;
                                    #endregion
                                }
                            }

                            //
                            // Fisheye_UpsideDown
                            //
                            if (list.ContainsKey("Fisheye_UpsideDown"))
                            {
                                // Unknown mounting strings leave FishEyeUpsideDown unchanged. In
                                // that case neither preset switch matches, and roll, pitch and yaw
                                // stay 0.0.
                                switch (list["Fisheye_UpsideDown"])
                                {
                                    case FISHEYE_UPSIDE_DOWN_WALL:
                                        retInfo.FishEyeUpsideDown = FishEyeUpsideDownType.Wall;
                                        break;
                                    case FISHEYE_UPSIDE_DOWN_CEILING:
                                        retInfo.FishEyeUpsideDown = FishEyeUpsideDownType.Ceiling;
                                        break;
                                    case FISHEYE_UPSIDE_DOWN_DESKTOP:
                                        retInfo.FishEyeUpsideDown = FishEyeUpsideDownType.Desktop;
                                        break;
                                    default:
                                        break;
                                }
                            }

                            //
                            // Fisheye_PTZ
                            //
                            if (list.ContainsKey("Fisheye_PTZ"))
                            {
                                switch (list["Fisheye_PTZ"])
                                {
                                    case FISHEYE_PTZ_ENABLED_ON:
                                        // This depends on FishEyeImageMode having been set above.
                                        // In FourStream mode, a "yes" from the camera is turned
                                        // into Off.
                                        if (retInfo.FishEyeImageMode != FishEyeImageModeType.FourStream)
                                        {
                                            retInfo.FishEyePTZEnabled = FishEyePTZEnabledType.On;
                                        }
                                        else
                                        {
                                            //#2006 ASM200がFourSteamのPTZに対応していない場合はPTZをオフにする
                                            APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, "LogOnCgiRetAnalyzer.Analyze()　" +
                                                                                                                            "ASM200 is not supported PTZ of FourStreamMode");
                                            retInfo.FishEyePTZEnabled = FishEyePTZEnabledType.Off;
                                        }
                                        break;
                                    case FISHEYE_PTZ_ENABLED_OFF:
                                        retInfo.FishEyePTZEnabled = FishEyePTZEnabledType.Off;
                                        break;
                                    default:
                                        break;
                                }
                            }

                            //
                            // Fisheye_Presetxx
                            //
                            for (int i = 1; i <= 16; i++)
                            {
                                // The "00" format pads to two digits, so i = 3 looks up
                                // "Fisheye_Preset03". Missing presets are skipped and get no list
                                // entry.
                                string presetKey = "Fisheye_Preset" + i.ToString("00");
                                if (list.ContainsKey(presetKey))
                                {
                                    // Empty pieces are dropped, so "a,,b" yields two entries and
                                    // the preset is skipped. Only exactly three comma-separated
                                    // values are converted.
                                    string[] presets = list[presetKey].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                                    if (presets.Length == 3)
                                    {
                                        // The values are hexadecimal, so "2328" gives 9000.
                                        // Convert.ToInt32 with base 16 reads eight-digit values as
                                        // two's complement, so "FFFFFFFF" gives -1. This is why
                                        // the branches below also test for negative numbers.
                                        int pan = Convert.ToInt32(presets[0], 16);
                                        int tilt = Convert.ToInt32(presets[1], 16);
                                        int zoom = Convert.ToInt32(presets[2], 16);

                                        //変換したRadian
                                        double roll = 0.0;
                                        double pitch = 0.0;
                                        double yaw = 0.0;
                                        double zoomVal = 0.0;

                                        LogOnInfo.PresetInfo preset = null;

                                        //
                                        // #3034 IETカメラ対応: プリセット値変換1/4
                                        //

                                        // IETカメラ時
                                        if (isIetSeries)
                                        {
                                            // In this branch pan and tilt are in hundredths of a
                                            // degree. Pan must fall in 0..35999, and any value
                                            // outside that becomes 0; tilt is clamped to 0..9000.
                                            // Zoom is in hundredths of the factor.
                                            switch (retInfo.FishEyeUpsideDown)
                                            {
                                                // 天井据付
                                                case FishEyeUpsideDownType.Ceiling:
                                                    // パン:０～３５９.９９
                                                    if (36000 <= pan || pan < 0)
                                                    {
                                                        pan = 0;
                                                        APLog.Print("FishEyeCamera",
                                                            APLog.LogLevel.DEBUG,
                                                            "LogOnCgiRetAnalyzer.Analyze() プリセット" + i + " 範囲外 pan=" + presets[0]);
                                                    }

                                                    // チルト:０～９０
                                                    if (tilt > 9000)
                                                    {
                                                        tilt = 9000;
                                                        APLog.Print("FishEyeCamera",
                                                            APLog.LogLevel.DEBUG,
                                                            "LogOnCgiRetAnalyzer.Analyze() プリセット" + i + " 範囲外 tilt=" + presets[1]);
                                                    }
                                                    else if (tilt < 0)
                                                    {
                                                        tilt = 0;
                                                        APLog.Print("FishEyeCamera",
                                                            APLog.LogLevel.DEBUG,
                                                            "LogOnCgiRetAnalyzer.Analyze() プリセット" + i + " 範囲外 tilt=" + presets[1]);
                                                    }

                                                    // Roll is 360° minus the pan angle, converted to
                                                    // radians. For example, pan 9000 (90.00°) gives
                                                    // 270°, about 4.712 rad, and pan 0 gives 360°, that
                                                    // is 2π. Pitch is tilt/100 degrees, so tilt 4500
                                                    // gives π/4.
                                                    roll = (360 - 0.01 * pan) * (Math.PI / 180);        //ロール角過不足あるかも
                                                    pitch = 0.01 * tilt * (Math.PI / 180);              //チルト角過不足あるかも
                                                    // Ceiling mounting only rolls and pitches the view,
                                                    // so yaw is 0.
                                                    yaw = 0f;

                                                    break;
                                                // 卓上据付
                                                case FishEyeUpsideDownType.Desktop:
                                                    // パン:０～３５９.９９
                                                    if (36000 <= pan || pan < 0)
                                                    {
                                                        pan = 0;
                                                        APLog.Print("FishEyeCamera",
                                                            APLog.LogLevel.DEBUG,
                                                            "LogOnCgiRetAnalyzer.Analyze() プリセット" + i + " 範囲外 pan=" + presets[0]);
                                                    }

                                                    // チルト:０～９０
                                                    if (tilt > 9000)
                                                    {
                                                        tilt = 9000;
                                                        APLog.Print("FishEyeCamera",
                                                            APLog.LogLevel.DEBUG,
                                                            "LogOnCgiRetAnalyzer.Analyze() プリセット" + i + " 範囲外 tilt=" + presets[1]);
                                                    }
                                                    else if (tilt < 0)
                                                    {
                                                        tilt = 0;
                                                        APLog.Print("FishEyeCamera",
                                                            APLog.LogLevel.DEBUG,
                                                            "LogOnCgiRetAnalyzer.Analyze() プリセット" + i + " 範囲外 tilt=" + presets[1]);
                                                    }
                                                    // Desktop mounting uses the same checks and the same
                                                    // formulas as ceiling, so a change to one should be
                                                    // mirrored in the other.
                                                    roll = (360 - 0.01 * pan) * (Math.PI / 180);        //ロール角過不足あるかも
                                                    pitch = 0.01 * tilt * (Math.PI / 180);              //チルト角過不足あるかも
                                                    yaw = 0f;

                                                    break;
                                                // 壁据付
                                                case FishEyeUpsideDownType.Wall:
                                                    // ロール:０
                                                    roll = 0f;

                                                    // チルト:－９０～９０
                                                    if (tilt > 9000)
                                                    {
                                                        // Wall tilt is clamped to -9000..9000. Only the
                                                        // lower clamp is logged.
                                                        tilt = 9000;
                                                    }
                                                    else if (tilt < -9000)
                                                    {
                                                        tilt = -9000;
                                                        APLog.Print("FishEyeCamera",
                                                            APLog.LogLevel.DEBUG,
                                                            "LogOnCgiRetAnalyzer.Analyze() プリセット" + i + " 範囲外 tilt=" + presets[1]);
                                                    }
                                                    // The sign is inverted for a wall mount. Tilt 3000
                                                    // (30°) gives a pitch of about -0.524 rad.
                                                    pitch = -0.01 * tilt * (Math.PI / 180);                 //チルト角過不足あるかも

                                                    // ヨー:－９０～９０
                                                    if (pan < 0)
                                                    {
                                                        // Pan is clamped to 0..18000 without logging before
                                                        // it becomes yaw.
                                                        pan = 0;
                                                    }
                                                    else if (pan > 18000)
                                                    {
                                                        pan = 18000;
                                                    }
                                                    // Yaw is centred on pan 9000: pan 0 gives -π/2, 9000
                                                    // gives 0 and 18000 gives +π/2.
                                                    yaw = 0.01 * (pan - 9000) * (Math.PI / 180);                // ヨー角過不足あるかも

                                                    break;
                                            }
                                            // ズーム：１以上
                                            zoomVal = zoom / 100.0;
                                            
                                            //小数点第二位以下切り捨て
                                            zoomVal = Math.Truncate(zoomVal * 10) / 10;
                                            
                                            // Zoom is first divided by 100 and cut to one decimal,
                                            // so 250 gives 2.5 and 257 gives 2.57, then 2.5.
                                            // Values below 1 are raised to 1.0. This branch has no
                                            // upper limit.
                                            if (zoomVal < 1)
                                            {
                                                zoomVal = 1.0;
                                                APLog.Print("FishEyeCamera",
                                                    APLog.LogLevel.DEBUG,
                                                    "LogOnCgiRetAnalyzer.Analyze() プリセット" + i + " 範囲外 zoom=" + presets[2]);
                                            }
                                        }
                                        // 上記以外（IETシリーズでない）
                                        else
                                        {
                                            // In this branch a full turn is 4096 units, so 1024
                                            // units are π/2. Negative pans are stored as 16-bit
                                            // values from 0xF800 upward. The else parts of the
                                            // roll formulas subtract 61440 (0xF000) from those
                                            // values.
                                            switch (retInfo.FishEyeUpsideDown)
                                            {
                                                //天井据付の場合
                                                case FishEyeUpsideDownType.Ceiling:
                                                    // パンの範囲チェック
                                                    if (pan >= 2048 && pan < 63488)
                                                    {
                                                        pan = 1024;
                                                        APLog.Print("FishEyeCamera",
                                                            APLog.LogLevel.DEBUG,
                                                            "LogOnCgiRetAnalyzer.Analyze() プリセット" + i + " 範囲外 pan=" + presets[0]);
                                                    }
                                                    else if (pan > 65535)
                                                    {
                                                        pan = 0;
                                                        APLog.Print("FishEyeCamera",
                                                            APLog.LogLevel.DEBUG,
                                                            "LogOnCgiRetAnalyzer.Analyze() プリセット" + i + " 範囲外 pan=" + presets[0]);
                                                    }

                                                    // チルトの範囲チェック
                                                    if (tilt >= 1024)
                                                    {
                                                        // Ceiling tilt of 1024 or more is replaced by 512,
                                                        // which is π/4 after conversion.
                                                        tilt = 512;
                                                        APLog.Print("FishEyeCamera",
                                                            APLog.LogLevel.DEBUG,
                                                            "LogOnCgiRetAnalyzer.Analyze() プリセット" + i + " 範囲外 tilt=" + presets[1]);
                                                    }

                                                    // パンの符号処理
                                                    if (pan < 2048)
                                                    {
                                                        // Pan 1024 gives roll = 1024/4096 × 2π = π/2.
                                                        roll = ((double)(pan) / 4096) * (2 * Math.PI);
                                                    }
                                                    else
                                                    {
                                                        // Pan 63488 gives 2048 after the subtraction, so
                                                        // roll = π. Pan 65024 gives 3584, about 5.498 rad.
                                                        roll = ((double)(pan - 61440) / 4096) * (2 * Math.PI);
                                                    }

                                                    // Tilt 512 gives 512/1024 × π/2 = π/4.
                                                    pitch = ((double)(tilt) / 1024) * (0.5 * Math.PI);
                                                    yaw = 0;
                                                    break;

                                                //卓上据付の場合
                                                case FishEyeUpsideDownType.Desktop:
                                                    // パンの範囲チェック
                                                    if (pan >= 2048 && pan < 63488)
                                                    {
                                                        pan = 1024;
                                                        APLog.Print("FishEyeCamera",
                                                            APLog.LogLevel.DEBUG,
                                                            "LogOnCgiRetAnalyzer.Analyze() プリセット" + i + " 範囲外 pan=" + presets[0]);
                                                    }
                                                    else if (pan > 65535)
                                                    {
                                                        pan = 0;
                                                        APLog.Print("FishEyeCamera",
                                                            APLog.LogLevel.DEBUG,
                                                            "LogOnCgiRetAnalyzer.Analyze() プリセット" + i + " 範囲外 pan=" + presets[0]);
                                                    }

                                                    // チルトの範囲チェック
                                                    if (tilt < 1024 || tilt >= 2048)
                                                    {
                                                        tilt = 1536;
                                                        APLog.Print("FishEyeCamera",
                                                            APLog.LogLevel.DEBUG,
                                                            "LogOnCgiRetAnalyzer.Analyze() プリセット" + i + " 範囲外 tilt=" + presets[1]);
                                                    }

                                                    // パンの符号処理
                                                    pan &= (0x0000FFF);
                                                    // At this point pan has been masked to its low 12
                                                    // bits (0..4095). It is then mirrored around 2048.
                                                    // Pan 512 becomes 1536; pan 0 becomes 2048; masked
                                                    // 2304 (from 0xF900) becomes 3840.
                                                    if (pan <= 0x0000800)
                                                    {
                                                        pan = Math.Abs(2048 - pan);
                                                    }
                                                    else
                                                    {
                                                        pan = 4096 - Math.Abs(pan - 2048);
                                                    }
                                                    // Results from 2048 to 4095 get the upper 0xF000
                                                    // bits so that the else branch of the roll formula
                                                    // applies. For example, 3840 becomes 65280, which
                                                    // gives roll = 3840/4096 × 2π = 1.875π.
                                                    if (pan >= 2048 && pan < 4096)
                                                    {
                                                        pan |= 0xF000;
                                                    }

                                                    // Desktop tilt is mirrored around 2048: 1536 gives
                                                    // 512 (π/4), 1024 gives 1024 (π/2), and 2047 gives 1
                                                    // (almost 0).
                                                    tilt = Math.Abs(2048 - tilt);

                                                    if (pan < 2048)
                                                    {
                                                        // Pan 1536 after mirroring gives roll = 1536/4096 ×
                                                        // 2π = 0.75π. Pan 1024, the fallback value, gives
                                                        // π/2.
                                                        roll = ((double)(pan) / 4096) * (2 * Math.PI);
                                                    }
                                                    else
                                                    {
                                                        roll = ((double)(pan - 61440) / 4096) * (2 * Math.PI);
                                                    }

                                                    pitch = ((double)(tilt) / 1024) * (0.5 * Math.PI);
                                                    yaw = 0;
                                                    break;

                                                //壁掛け据付の場合
                                                case FishEyeUpsideDownType.Wall:
                                                    // ロール：０
                                                    roll = 0;

                                                    // チルトの範囲チェック
                                                    if ((tilt > 0) && (tilt < 2048))
                                                    {
                                                        tilt = tilt - 1024;
                                                    }
                                                    else if (tilt == 0)
                                                    {
                                                        tilt = -512;
                                                        APLog.Print("FishEyeCamera",
                                                            APLog.LogLevel.DEBUG,
                                                            "LogOnCgiRetAnalyzer.Analyze() プリセット" + i + " 範囲外 tilt=" + presets[1]);
                                                    }
                                                    else if (tilt >= 2048)
                                                    {
                                                        tilt = 512;
                                                        APLog.Print("FishEyeCamera",
                                                            APLog.LogLevel.DEBUG,
                                                            "LogOnCgiRetAnalyzer.Analyze() プリセット" + i + " 範囲外 tilt=" + presets[1]);
                                                    }

                                                    pitch = ((double)(tilt) / 1024) * (0.5 * Math.PI);

                                                    // ヨーの範囲チェック
                                                    if ((pan >= 64512) && (pan <= 65535))
                                                    {
                                                        pan = pan - 65536;
                                                    }
                                                    else if ((pan >= 0) && (pan < 1024))
                                                    {
                                                    }
                                                    else if ((pan >= 1024) && (pan < 2048))
                                                    {
                                                        // Pans from 1024 to 2047 are pinned to 512, giving
                                                        // yaw +π/4.
                                                        pan = 512;
                                                        APLog.Print("FishEyeCamera",
                                                            APLog.LogLevel.DEBUG,
                                                            "LogOnCgiRetAnalyzer.Analyze() プリセット" + i + " 範囲外 pan=" + presets[0]);
                                                    }
                                                    else if ((pan >= 63488) && (pan < 64512))
                                                    {
                                                        // Pans from 63488 to 64511 are pinned to -512,
                                                        // giving yaw -π/4.
                                                        pan = -512;
                                                        APLog.Print("FishEyeCamera",
                                                            APLog.LogLevel.DEBUG,
                                                            "LogOnCgiRetAnalyzer.Analyze() プリセット" + i + " 範囲外 pan=" + presets[0]);
                                                    }

                                                    // Yaw is pan/1024 × π/2, so 512 gives π/4.
                                                    yaw = ((double)(pan) / 1024) * (0.5 * Math.PI);
                                                    break;
                                            }

                                            // ズーム倍率に変換
                                            zoomVal = (100 / (double)(zoom));
                                            
                                            //小数点第二位以下切り捨て
                                            zoomVal = Math.Truncate(zoomVal * 10) / 10;
                                            // Here the zoom value is inverted (100/zoom) and cut
                                            // to one decimal. Zoom 25 gives 4.0, 30 gives 3.333
                                            // and then 3.3, 200 gives 0.5 and is raised to 1.0,
                                            // and 5 gives 20 and is capped at 16.0. Zoom 0 divides
                                            // to +Infinity as a double and is also capped at 16.0.
                                            if (zoomVal < 1)
                                            {
                                                zoomVal = 1.0;
                                                APLog.Print("FishEyeCamera",
                                                    APLog.LogLevel.DEBUG,
                                                    "LogOnCgiRetAnalyzer.Analyze() プリセット" + i + " 範囲外 zoom=" + presets[2]);
                                            }
                                            else if (zoomVal > 16)
                                            {
                                                zoomVal = 16.0;
                                                APLog.Print("FishEyeCamera",
                                                    APLog.LogLevel.DEBUG,
                                                    "LogOnCgiRetAnalyzer.Analyze() プリセット" + i + " 範囲外 zoom=" + presets[2]);
                                            }
                                        }

                                        // The four converted values are stored as one preset and
                                        // keyed by its number from 1 to 16. A preset whose values
                                        // had to be clamped is still added.
                                        preset = new LogOnInfo.PresetInfo(roll, pitch, yaw, zoomVal);
                                        retInfo.FishEyePresetList.Add(i, preset);
                                        APLog.Print("FishEyeCamera",
                                            APLog.LogLevel.DEBUG,
                                            "LogOnCgiRetAnalyzer.Analyze() プリセット" + i + " Roll=" + roll  + ", Picth=" + pitch + ", Yaw=" + yaw  + ", Zoom=" + zoomVal );
                                    }
                                }
                            }
                        }
                        else if (iuid == -1)
                        {
                            // Negative UIDs are camera error codes: -1 to -4 map to specific
                            // results, and any other negative value becomes NG. None of the stream
                            // or fisheye fields are read in these cases.
                            retInfo.Result = LogOnResult.UserExcess;
                        }
                        else if (iuid == -2)
                        {
                            retInfo.Result = LogOnResult.StreamTypeMismatchError;
                        }
                        else if (iuid == -3)
                        {
                            retInfo.Result = LogOnResult.StreamTypeOffError;
                        }
                        else if (iuid == -4)
                        {
                            retInfo.Result = LogOnResult.CHError;
                        }
                        else
                        {
                            retInfo.Result = LogOnResult.NG;
                        }
                    }
                    else
                    {
                        retInfo.Result = LogOnResult.NG;
                    }
                }
            }
            else if (statusCode == System.Net.HttpStatusCode.Unauthorized)
            {
                // For 401 responses the caller's authenticationErr flag decides which of the two
                // authentication results is reported.
                if (authenticationErr)
                {
                    retInfo.Result = LogOnResult.AuthenticationErr;
                }
                else
                {
                    retInfo.Result = LogOnResult.UserAttestationError;
                }
            }
            else
            {
                // Every other HTTP status gives NG without looking at the body.
                retInfo.Result = LogOnResult.NG;
            }

            return retInfo;
        }

        /// <summary>マルチキャスト設定</summary>
        /// <param name="dic">レスポンスのKeyとValueを格納したもの</param>
        /// <param name="uid">UID</param>
        /// <returns>カメラの設定情報</returns>
        private static LogOnInfo SetMulticast(Dictionary<string, string> dic, string uid)
        {
            // Multicast needs all four address parts and the port. If any of them is missing, the
            // fresh object is returned with Result NG and no fields set.
            APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, "LogOnCgiRetAnalyzer.SetMulticast()");
            LogOnInfo retInfo = new LogOnInfo();
            retInfo.Result = LogOnResult.NG;
            // The address is assembled from iMultiAdd1 to iMultiAdd4 in that order, joined with
            // dots. Each part is only read if the previous one exists.
            StringBuilder multicastAdd = new StringBuilder();

            if (dic.ContainsKey("iMultiAdd1"))
            {
                multicastAdd.Append(dic["iMultiAdd1"]);

                if (dic.ContainsKey("iMultiAdd2"))
                {
                    multicastAdd.Append("." + dic["iMultiAdd2"]);
                    if (dic.ContainsKey("iMultiAdd3"))
                    {
                        multicastAdd.Append("." + dic["iMultiAdd3"]);
                        if (dic.ContainsKey("iMultiAdd4"))
                        {
                            multicastAdd.Append("." + dic["iMultiAdd4"]);

                            if (dic.ContainsKey("iMultiPort"))
                            {
                                // A non-numeric iMultiPort makes int.Parse throw. Result becomes
                                // Ok only after the port has parsed.
                                retInfo.UdpPort = int.Parse(dic["iMultiPort"]);
                                retInfo.MulticastAddress = multicastAdd.ToString();
                                retInfo.Delivery = Delivery.Multicast;
                                retInfo.Uid = uid;
                                retInfo.Result = LogOnResult.Ok;

                                // Each stream's auto-setting flag is optional and converted
                                // independently. A missing key leaves that stream's mode at its
                                // initial value.
                                if (dic.ContainsKey("iMultiAuto"))
                                {
                                    retInfo.MultiAutoSettingMode_Mpeg_1 = LogOnCgiRetAnalyzer.SetMulticastAutoSetting(dic["iMultiAuto"]);
                                }
                                if (dic.ContainsKey("iMultiAuto_mpeg_2"))
                                {
                                    retInfo.MultiAutoSettingMode_Mpeg_2 = LogOnCgiRetAnalyzer.SetMulticastAutoSetting(dic["iMultiAuto_mpeg_2"]);
                                }
                                if (dic.ContainsKey("iMultiAuto_h264"))
                                {
                                    retInfo.MultiAutoSettingMode_H264_1 = LogOnCgiRetAnalyzer.SetMulticastAutoSetting(dic["iMultiAuto_h264"]);
                                }
                                if (dic.ContainsKey("iMultiAuto_h264_2"))
                                {
                                    retInfo.MultiAutoSettingMode_H264_2 = LogOnCgiRetAnalyzer.SetMulticastAutoSetting(dic["iMultiAuto_h264_2"]);
                                }
                                if (dic.ContainsKey("iMultiAuto_h265"))
                                {
                                    retInfo.MultiAutoSettingMode_H265_1 = LogOnCgiRetAnalyzer.SetMulticastAutoSetting(dic["iMultiAuto_h265"]);
                                }
                                if (dic.ContainsKey("iMultiAuto_h265_2"))
                                {
                                    retInfo.MultiAutoSettingMode_H265_2 = LogOnCgiRetAnalyzer.SetMulticastAutoSetting(dic["iMultiAuto_h265_2"]);
                                }

                                // The audio keys are read as a chain: aBitrate only if aEnable
                                // exists, aInterval only if aBitrate exists, and so on. A missing
                                // key stops everything after it.
                                if (dic.ContainsKey("aEnable"))
                                {
                                    retInfo.AudioMode = LogOnCgiRetAnalyzer.SetAudioMode(dic["aEnable"]);
                                    if (dic.ContainsKey("aBitrate"))
                                    {
                                        retInfo.AudioBitrate = LogOnCgiRetAnalyzer.SetAudioBitrate(int.Parse(dic["aBitrate"]));
                                        if (dic.ContainsKey("aInterval"))
                                        {
                                            // The multicast audio port is not read from the
                                            // response. It is derived from the video port plus
                                            // 1000, so UdpPort 20000 gives AudioUdpPort 21000.
                                            retInfo.InInterval = int.Parse(dic["aInterval"]);

                                            // 音声受信ポート番号はUDPポート番号+1000
                                            retInfo.AudioUdpPort = retInfo.UdpPort + 1000;
                                            if (dic.ContainsKey("aOutInterval"))
                                            {
                                                retInfo.OutInterval = int.Parse(dic["aOutInterval"]);
                                                if (dic.ContainsKey("aOutPort"))
                                                {
                                                    retInfo.OutPort = int.Parse(dic["aOutPort"]);
                                                }
                                            }
                                        }
                                    }
                                }
                                // aEnc is read whether or not aEnable was present. Because it
                                // comes after aInterval, an AAC codec overwrites any interval read
                                // above with 20.
                                if (dic.ContainsKey("aEnc"))
                                {
                                    retInfo.AudioCodec = LogOnCgiRetAnalyzer.SetAudioCodec(dic["aEnc"]);

                                    // AACの場合チャンクサイズに伴い再生インターバルは20msで固定
                                    if (retInfo.AudioCodec == AudioCodecType.AAC)
                                    {
                                        retInfo.InInterval = 20;
                                    }
                                }

                            }
                        }
                    }
                }
            }

            return retInfo;
        }

        /// <summary>手動ユニキャスト設定</summary>
        /// <param name="dic">レスポンスのKeyとValueを格納したもの</param>
        /// <param name="uid">UID</param>
        /// <returns>カメラの設定情報</returns>
        private static LogOnInfo SetManualUnicast(Dictionary<string, string> dic, string uid)
        {
            // Manual unicast needs iUniPort. Without it the result stays NG and no audio fields
            // are read.
            APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, "LogOnCgiRetAnalyzer.SetManualUnicast()");
            LogOnInfo retInfo = new LogOnInfo();
            retInfo.Result = LogOnResult.NG;

            if (dic.ContainsKey("iUniPort"))
            {
                // A non-numeric iUniPort makes int.Parse throw.
                retInfo.UdpPort = int.Parse(dic["iUniPort"]);
                retInfo.Delivery = Delivery.ManualUnicast;
                retInfo.Uid = uid;
                retInfo.Result = LogOnResult.Ok;

                // The same audio chain as multicast, except that the audio receive port comes from
                // aInPort. If aInPort is missing, OutInterval and OutPort are not read either.
                if (dic.ContainsKey("aEnable"))
                {
                    retInfo.AudioMode = LogOnCgiRetAnalyzer.SetAudioMode(dic["aEnable"]);
                    if (dic.ContainsKey("aBitrate"))
                    {
                        retInfo.AudioBitrate = LogOnCgiRetAnalyzer.SetAudioBitrate(int.Parse(dic["aBitrate"]));
                        if (dic.ContainsKey("aInterval"))
                        {
                            retInfo.InInterval = int.Parse(dic["aInterval"]);
                            if (dic.ContainsKey("aInPort"))
                            {
                                retInfo.AudioUdpPort = int.Parse(dic["aInPort"]);
                                if (dic.ContainsKey("aOutInterval"))
                                {
                                    retInfo.OutInterval = int.Parse(dic["aOutInterval"]);
                                    if (dic.ContainsKey("aOutPort"))
                                    {
                                        retInfo.OutPort = int.Parse(dic["aOutPort"]);
                                    }
                                }
                            }
                        }
                    }
                }
                // A codec of AAC overwrites InInterval with 20 after the chain above.
                if (dic.ContainsKey("aEnc"))
                {
                    retInfo.AudioCodec = LogOnCgiRetAnalyzer.SetAudioCodec(dic["aEnc"]);

                    // AACの場合チャンクサイズに伴い再生インターバルは20msで固定
                    if (retInfo.AudioCodec == AudioCodecType.AAC)
                    {
                        retInfo.InInterval = 20;
                    }
                }
            }

            return retInfo;
        }

        /// <summary>自動ユニキャスト設定</summary>
        /// <param name="dic">レスポンスのKeyとValueを格納したもの</param>
        /// <param name="uid">UID</param>
        /// <returns>カメラの設定情報</returns>
        private static LogOnInfo SetAutoUnicast(Dictionary<string, string> dic, string uid)
        {
            // Auto unicast needs no key from the response, so Result is always Ok.
            APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, "LogOnCgiRetAnalyzer.SetAutoUnicast()");
            LogOnInfo retInfo = new LogOnInfo();
            retInfo.Result = LogOnResult.NG;
            // The video port comes from RandomUdpPort, not from the camera response.
            int port = RandomUdpPort.NextPortNumber();//空きUDPポートを採番

            retInfo.UdpPort = port;
            retInfo.Delivery = Delivery.AutoUnicast;
            retInfo.Uid = uid;
            retInfo.Result = LogOnResult.Ok;

            if (dic.ContainsKey("aEnable"))
            {
                retInfo.AudioMode = LogOnCgiRetAnalyzer.SetAudioMode(dic["aEnable"]);

                // The audio port is offset from the video port by the configured MPEG4Port range
                // width (MaxValue minus MinValue). With a width of 1000, port 20000 gives 21000.
                // It is set whenever aEnable is present, before the bitrate is checked.
                retInfo.AudioUdpPort = retInfo.UdpPort + (ConstantManager.Instance.GetAsInt("MPEG4Port_MaxValue") - ConstantManager.Instance.GetAsInt("MPEG4Port_MinValue"));

                // Bitrate, intervals and output port follow the same chain as in the other
                // builders. No audio input port is read here.
                if (dic.ContainsKey("aBitrate"))
                {
                    retInfo.AudioBitrate = LogOnCgiRetAnalyzer.SetAudioBitrate(int.Parse(dic["aBitrate"]));
                    if (dic.ContainsKey("aInterval"))
                    {
                        retInfo.InInterval = int.Parse(dic["aInterval"]);
                        if (dic.ContainsKey("aOutInterval"))
                        {
                            retInfo.OutInterval = int.Parse(dic["aOutInterval"]);
                            if (dic.ContainsKey("aOutPort"))
                            {
                                retInfo.OutPort = int.Parse(dic["aOutPort"]);
                            }
                        }
                    }
                }
            }
            // As in the other builders, AAC forces InInterval to 20, overriding aInterval.
            if (dic.ContainsKey("aEnc"))
            {
                retInfo.AudioCodec = LogOnCgiRetAnalyzer.SetAudioCodec(dic["aEnc"]);

                // AACの場合チャンクサイズに伴い再生インターバルは20msで固定
                if (retInfo.AudioCodec == AudioCodecType.AAC)
                {
                    retInfo.InInterval = 20;
                }
            }

            return retInfo;
        }

        /// <summary>Jpeg画像配信設定</summary>
        /// <param name="dic">レスポンスのKeyとValueを格納したもの</param>
        /// <param name="uid">UID</param>
        /// <returns>カメラの設定情報</returns>
        private static LogOnInfo SetJpeg(Dictionary<string, string> dic, string uid)
        {
            // JPEG delivery needs no port and always returns Ok, with Delivery set to DualJpeg.
            APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, "LogOnCgiRetAnalyzer.SetJpeg()");
            LogOnInfo retInfo = new LogOnInfo();
            retInfo.Result = LogOnResult.NG;

            retInfo.Delivery = Delivery.DualJpeg;
            retInfo.Uid = uid;
            retInfo.Result = LogOnResult.Ok;

            if (dic.ContainsKey("ImageCaptureMode"))
            {
                // Capture mode strings map to ImageCapture values. A string that matches no case
                // leaves ImageCaptureMode at its initial value.
                switch (dic["ImageCaptureMode"])
                {
                    case IMAGE_CAPTURE_MODE_13:
                    case IMAGE_CAPTURE_MODE_13_SD:
                        retInfo.ImageCaptureMode = ImageCapture.Mode13;
                        break;
                    case IMAGE_CAPTURE_MODE_20:
                        retInfo.ImageCaptureMode = ImageCapture.Mode2;
                        break;
                    case IMAGE_CAPTURE_MODE_30:
                    case IMAGE_CAPTURE_MODE_30_SD:
                        retInfo.ImageCaptureMode = ImageCapture.Mode3;
                        break;
                    case IMAGE_CAPTURE_MODE_VGA:
                        retInfo.ImageCaptureMode = ImageCapture.ModeVGA;
                        break;
                    case IMAGE_CAPTURE_MODE_D1:
                        retInfo.ImageCaptureMode = ImageCapture.ModeD1;
                        break;
                    case IMAGE_CAPTURE_MODE_40:
                        retInfo.ImageCaptureMode = ImageCapture.Mode4;
                        break;
                    // #3034 IETカメラ対応: 画像モード選択決定(3/4)
                    // 8m/9mの場合はFisheye_ImageModeから撮像モードを決める
                    #region 8m/9mの撮像モード判定
                    case IMAGE_CAPTURE_MODE_80:
                    // "8m" and "9m" are resolved from Fisheye_ImageMode rather than from the
                    // capture string. "9m_fisheye" gives Mode9, the three 8m fisheye modes give
                    // Mode8, and any other mode gives ModeVGA. If Fisheye_ImageMode is missing,
                    // ImageCaptureMode stays unset.
                    case IMAGE_CAPTURE_MODE_90:
                        if (dic.ContainsKey("Fisheye_ImageMode"))
                        {
                            switch (dic["Fisheye_ImageMode"])
                            {
                                case FISHEYE_IMAGE_MODE_FISHEYE_9M:
                                    retInfo.ImageCaptureMode = ImageCapture.Mode9;
                                    break;
                                case FISHEYE_IMAGE_MODE_FISHEYE_WPANORAMA_8M:
                                case FISHEYE_IMAGE_MODE_FISHEYE_4PTZ_8M:
                                case FISHEYE_IMAGE_MODE_FISHEYE_PANORAMA_8M:
                                    retInfo.ImageCaptureMode = ImageCapture.Mode8;
                                    break;
                                default:
                                    retInfo.ImageCaptureMode = ImageCapture.ModeVGA;
                                    break;
                            }
                        }
                        break;
                    #endregion

                    case IMAGE_CAPTURE_MODE_50:
                        retInfo.ImageCaptureMode = ImageCapture.Mode5;
                        break;
                }
            }

            // The audio chain matches manual unicast: the receive port comes from aInPort, and
            // each key is read only if the one before it is present.
            if (dic.ContainsKey("aEnable"))
            {
                retInfo.AudioMode = LogOnCgiRetAnalyzer.SetAudioMode(dic["aEnable"]);
                if (dic.ContainsKey("aBitrate"))
                {
                    retInfo.AudioBitrate = LogOnCgiRetAnalyzer.SetAudioBitrate(int.Parse(dic["aBitrate"]));
                    if (dic.ContainsKey("aInterval"))
                    {
                        retInfo.InInterval = int.Parse(dic["aInterval"]);
                        if (dic.ContainsKey("aInPort"))
                        {
                            retInfo.AudioUdpPort = int.Parse(dic["aInPort"]);
                            if (dic.ContainsKey("aOutInterval"))
                            {
                                retInfo.OutInterval = int.Parse(dic["aOutInterval"]);
                                if (dic.ContainsKey("aOutPort"))
                                {
                                    retInfo.OutPort = int.Parse(dic["aOutPort"]);
                                }
                            }
                        }
                    }
                }
            }
            // As in the other builders, AAC forces InInterval to 20, overriding aInterval.
            if (dic.ContainsKey("aEnc"))
            {
                retInfo.AudioCodec = LogOnCgiRetAnalyzer.SetAudioCodec(dic["aEnc"]);

                // AACの場合チャンクサイズに伴い再生インターバルは20msで固定
                if (retInfo.AudioCodec == AudioCodecType.AAC)
                {
                    retInfo.InInterval = 20;
                }
            }

            return retInfo;
        }

        /// <summary>タグをクリア</summary>
        /// <param name="html">タグクリアする文字列</param>
        /// <returns>タグをクリアしたあとの文</returns>
        private static string ClearHtmlTag(string html)
        {
            // The first pattern removes whole <script>…script> and <noscript>…script> blocks,
            // ignoring case and spanning line breaks, and matching as little as possible. Running
            // it first keeps script contents out of the text.
            Regex scriptReg = new Regex("<(no)?script.*?script>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            Regex styleReg = new Regex("<.*?>", RegexOptions.Singleline);
            string ret;

            ret = scriptReg.Replace(html, "");
            // The second pass deletes every remaining <…> tag and keeps the text between tags. For
            // example, "<body>UID=5<br>\n</body>" becomes "UID=5\n".
            ret = styleReg.Replace(ret, "");

            return ret;
        }

        /// <summary>CGIのレスポンスを1行ごとKeyとValueに分けて格納する</summary>
        /// <param name="cgiRetStr">CGI戻り値</param>
        /// <returns>CGIのレスポンスのKeyとValue</returns>
        private static Dictionary<string, string> SplitString(string cgiRetStr)
        {
            Dictionary<string, string> list = new Dictionary<string, string>();
            // Both "\n" and "\r\n" count as line breaks, and blank lines are dropped. A lone "\r"
            // at a line end is removed later by Trim.
            string[] resultStr = cgiRetStr.Split(new String[] { "\n", "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            string[] splitStr = new String[] { "=" };

            foreach (string s in resultStr)
            {
                // Only the text before the first "=" and the text up to the next "=" are kept, so
                // "a=b=c" stores "b". Lines like "key=" or "=x" give fewer than two parts and are
                // ignored.
                string[] ss = s.Split(splitStr, StringSplitOptions.RemoveEmptyEntries);

                if (ss.Length >= 2)
                {
                    // Keys are compared case-sensitively. A key that appears twice makes
                    // Dictionary.Add throw ArgumentException, which ends the whole Analyze call.
                    list.Add(ss[0].Trim(), ss[1].Trim());
                }
            }

            return list;
        }

        /// <summary>マルチキャスト自動設定モードを設定</summary>
        /// <param name="info">カメラから送られてきた値</param>
        /// <returns>設定するマルチキャスト自動設定モード</returns>
        private static MultiAutoSetting SetMulticastAutoSetting(string info)
        {
            // Maps "0" to "3" onto the four modes and everything else onto MultiAutoSetting.None.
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

        /// <summary>録音モードを設定</summary>
        /// <param name="info">カメラから送られてきた値</param>
        /// <returns>設定する録音モード</returns>
        private static AudioMode SetAudioMode(string info)
        {
            // "1" and "in" both mean check, and an unknown value is treated like "0" (off).
            switch (info)
            {
                case AUDIO_OFF:
                    return AudioMode.off;
                case AUDIO_IN_1:
                case AUDIO_IN_IN:
                    return AudioMode.check;
                case AUDIO_OUT:
                    return AudioMode.output;
                case AUDIO_INOUT:
                    return AudioMode.use;
                case AUDIO_INTERACTIVE:
                    return AudioMode.Interactive;
                default:
                    return AudioMode.off;
            }
        }

        /// <summary>
        /// 音声ビットレートを設定
        /// </summary>
        /// <param name="bitrate">値</param>
        /// <returns>0:32 1:32以外</returns>
        private static int SetAudioBitrate(int bitrate)
        {
            // Only a bitrate of exactly 32 gives 0. Any other value, such as 64 or 0, gives 1.
            if (bitrate == 32)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>コーデックを設定</summary>
        /// <param name="codec">カメラから送られてきた値</param>
        /// <returns>設定するコーデック</returns>
        private static AudioCodecType SetAudioCodec(string codec)
        {
            // "2" and "3" both mean AAC, and anything unknown gives AudioCodecType.None, which
            // leaves InInterval as parsed in the builders.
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
