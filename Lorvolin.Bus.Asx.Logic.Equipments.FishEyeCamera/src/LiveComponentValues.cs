using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera
{
    // The values the fish-eye camera's live view (LiveComponent) and SD playback (SDPlayComponent) give the
    // WebMedia control and compare, under the names they read them by: each is the value that means the same
    // in 025's WebMedia values, the number the same component writes at the same place elsewhere (its comments
    // give the numbers of the SD playback's settings), or the one the other cameras' live and SD playback
    // (021, 042, 057) give there.

    /// <summary>
    /// Settings, constants.xml keys and URL pieces of the live view. The stream URLs are built as
    /// SSLString + piece + host + path + UID piece + UID (+ stream, channel): the pieces before the host can only
    /// be the scheme separator of a URL, so the start, stop and keep-alive requests of a kind are one CGI here
    /// (the paths of the other cameras' CGIs, chosen here), without the connect=start/stop those cameras send.
    /// </summary>
    internal static class CONST_CELMS
    {
        // 画面数（switch の値）
        public const int Screen1 = 1, Screen2 = 2, Screen3 = 3, Screen4 = 4, Screen5 = 5, Screen6 = 6, Screen7 = 7,
            Screen9 = 9, Screen10 = 10, Screen12 = 12, Screen13 = 13, Screen16 = 16, Screen25 = 25, Screen36 = 36,
            Screen49 = 49, Screen64 = 64;

        // constants.xml のキー（自動ストリームは画面数とレイアウト毎、SD 再生と同じ名前）
        public const string FishEye_Stream_auto_1 = "FishEye_Stream_auto_1", FishEye_Stream_auto_2 = "FishEye_Stream_auto_2",
            FishEye_Stream_auto_3s = "FishEye_Stream_auto_3s", FishEye_Stream_auto_3l = "FishEye_Stream_auto_3l",
            FishEye_Stream_auto_4 = "FishEye_Stream_auto_4", FishEye_Stream_auto_5s = "FishEye_Stream_auto_5s",
            FishEye_Stream_auto_5l = "FishEye_Stream_auto_5l", FishEye_Stream_auto_6s = "FishEye_Stream_auto_6s",
            FishEye_Stream_auto_6l = "FishEye_Stream_auto_6l", FishEye_Stream_auto_7s = "FishEye_Stream_auto_7s",
            FishEye_Stream_auto_7l = "FishEye_Stream_auto_7l", FishEye_Stream_auto_7v = "FishEye_Stream_auto_7v",
            FishEye_Stream_auto_9 = "FishEye_Stream_auto_9", FishEye_Stream_auto_10s = "FishEye_Stream_auto_10s",
            FishEye_Stream_auto_10l = "FishEye_Stream_auto_10l", FishEye_Stream_auto_12 = "FishEye_Stream_auto_12",
            FishEye_Stream_auto_13s = "FishEye_Stream_auto_13s", FishEye_Stream_auto_13l = "FishEye_Stream_auto_13l",
            FishEye_Stream_auto_16 = "FishEye_Stream_auto_16", FishEye_Stream_auto_25 = "FishEye_Stream_auto_25",
            FishEye_Stream_auto_36 = "FishEye_Stream_auto_36", FishEye_Stream_auto_49 = "FishEye_Stream_auto_49",
            FishEye_Stream_auto_64 = "FishEye_Stream_auto_64";
        public const string MulticastAutoStart = "MulticastAutoStart", DotByDot_PanelNumber = "DotByDot_PanelNumber",
            ChangeResolution = "ChangeResolution", LiveMonitorPTZEnable = "LiveMonitorPTZEnable", ASM20PTZEnable = "ASM20PTZEnable";

        // 例外の文言（SD 再生が同じところで投げるもの）
        public const string screenNumberError = "screenNumberError", StreamTypeXmlError = "StreamTypeXmlError",
            CameraImageFormatError = "CameraImageFormatError";

        /// <summary>コントロールの音声モード: なし、受信（SD 再生が同じところで与える 0 と 1）</summary>
        public const int AudioModeNoSound = 0, AudioModeNetMic = 1;
        /// <summary>等倍表示の入・切（IVideoActiveX.DotByDotMode、DotByDotView）</summary>
        public const int DISP_MODE_DOTBYDOT = (int)DotByDotModeValue.ON, DISP_MODE_NOT_DOTBYDOT = (int)DotByDotModeValue.OFF;
        /// <summary>モニタでない表示（IVideoActiveX.Monitor が 0: 主画面）</summary>
        public const int MonitorMode_NotMonitor = 0;
        /// <summary>ヘルスチェックの間隔（秒、SD 再生と同じ）、マイクの音量（SD 再生と同じ）</summary>
        public const int HealthCheckTime = 30, MicrophoneVolume = 10;

        /// <summary>音声の受信バッファ（ミリ秒、SD 再生と同じ 500）</summary>
        public enum BufferSetting
        {
            Multicast = 500,
            AutoUnicast = 500,
            ManualUnicast = 500,
            DualJPEG = 500,
        }

        // URL の部品（選んだもの: 上の説明）
        public const string StartRTP = "://", StopRTP = "://", StartHTTP = "://", StopHTTP = "://", StartJPEG = "://", StopJPEG = "://",
            HealthCheckMPEG4 = "://", HealthCheckH264 = "://", HealthCheckH265 = "://", HealthCheckJPEG = "://", HealthCheckTalkIn = "://";
        public const string PathLiveMPEG4 = "/cgi-bin/mpeg4?protocol=rtp&", PathLiveH264 = "/cgi-bin/h264?protocol=rtp&",
            PathLiveH265 = "/cgi-bin/h265?protocol=rtp&", PathLiveJPEG = "/cgi-bin/jpeg?",
            PathHealthCheckMPEG4 = "/cgi-bin/keep_alive?mode=mpeg4&protocol=rtp&", PathHealthCheckH264 = "/cgi-bin/keep_alive?mode=h264&protocol=rtp&",
            PathHealthCheckH265 = "/cgi-bin/keep_alive?mode=h265&protocol=rtp&", PathHealthCheckJPEG = "/cgi-bin/keep_alive?mode=jpeg&",
            PathLiveTalkIn = "/cgi-bin/audio?mode=in&", PathLiveTalkOut1 = "/cgi-bin/audio?mode=out&", PathLiveTalkOut2 = "/cgi-bin/audio_out",
            PathHealthCheckTalkIn = "/cgi-bin/keep_alive?mode=audio&";
        public const string UID = "UID=", FrameRate = "framerate=", Resolution = "resolution=";
        public const string StreamMainQuery = "&stream=1", StreamSubQuery = "&stream=2";
        public const string PathNameStreamMain = "/stream_1", PathNameStreamSub = "/stream_2", PathNameCh = "/ch_";
    }

    /// <summary>WebMedia コントロールの値</summary>
    internal static class WebMedia
    {
        public enum AudioTransSendMethod { HTTPTRANSMETHOD = VideoTransSendMethod.HTTP_SEND, RTPTRANSMETHOD = VideoTransSendMethod.RTP_UDP_SEND }
        public enum Fixed { NO_FIXED = FixUDPPort.NoUse, FIXED = FixUDPPort.Use }
        public enum HTTPTimeout { HTTP15 = 15 }
        public enum ImageFormat { H264 = Common.ImageFormat.H264, H265 = Common.ImageFormat.H265 }
        /// <summary>ハーフトーン（5）と補間なし（0）: 042 のライブが同じところで与える値</summary>
        public enum InterpolationMode { NOCOLOR = Common.InterpolationMode.Interpolation, HALFTONE = 5 }
        public enum MPEG4ViewMode { NORMAL = MPEG4ViewModeType.MPEG_VIEW_NORMAL }
        public enum MaxViewRate { max0 = Common.MaxViewRate.NoRestriction }
        /// <summary>PC-MOR のデコード: フレームレート 1 は 2、それ以外は 0（021・054 と同じ）</summary>
        public enum Mpeg4DecMode { NORMAL = 0, HIGH = 2 }
        public enum Multi { UNI = MultiCastMode.UnicastFixedDest, MULTI = MultiCastMode.MulticastMultiDest }
        public enum RateEstimateMode { Normal = Common.RateEstimateMode.Ignore }
        public enum SWITCH { ON = ErrorConcealmentStatus.Enable }
        /// <summary>映像・音声の伝送（TransMethod / AudioTransMethod）</summary>
        public enum TransMethodv
        {
            RTP_UDP = VideoTransMethod.UDP_UNICAST,
            RTSP_TCP = VideoTransMethod.RTSP_TCP,
            UDP = VideoTransMethod.UDP_UNICAST,
            HTTP = VideoTransMethod.HTTP,
        }
        /// <summary>音声の形式: PCM（SD 再生の説明の 0: PCM (G.711)）</summary>
        public enum VoiceSubFormat { PCM8 = 0 }
        public enum WebVideomode { HARY = MonitorImageShowMode.Normal }
    }

    /// <summary>カメラの圧縮形式（EncoderChInfo.ImageFormat、025 CompressType の値）とストリーム（StreamType の値）</summary>
    internal static class ICameraProtocolProvider
    {
        public enum ImageFormatMode { MPEG4 = CompressType.Mpeg4, H264 = CompressType.H264, H265 = CompressType.H265 }
        public enum StreamMode { ASIS = StreamType.None, MAIN = StreamType.PrimaryStream, SUB = StreamType.SecondaryStream }
    }

    /// <summary>カメラの圧縮形式（SD 再生: EncoderChInfo.ImageFormat、025 CompressType の値）</summary>
    internal enum ImageFormat
    {
        h264 = CompressType.H264,
        h265 = CompressType.H265,
    }

    /// <summary>コントロールの映像形式（SD 再生）</summary>
    internal enum ActiveXImageFormat
    {
        H264 = Common.ImageFormat.H264,
        H265 = Common.ImageFormat.H265,
    }

    /// <summary>自動ストリームのカメラ（EncoderChInfo.BaseStreamType）</summary>
    internal enum BaseStreamType
    {
        H264 = StreamType.Auto,
    }

    /// <summary>魚眼のデコード区切り（IVideoActiveX.FishEyeDecodeEnabled）</summary>
    internal enum FishEyeDecode
    {
        DECODE_FLAG_CHECKED = FishEyeDecodeMode.Enabled,
    }

    /// <summary>解像度の変更（constants.xml ChangeResolution）: SD 再生と 042 が変更する 1 と 0</summary>
    internal enum ChangeResolutionType
    {
        ASKA280 = ChangeResolutionMode.Auto,
        ON = ChangeResolutionMode.On,
    }

    /// <summary>SD 記録モード（SDRecorderMode）: SD 再生と同じ 0</summary>
    internal enum SDRecorderMode
    {
        OFF = 0,
    }

    /// <summary>切・入（SD 再生の説明の 0 と 1）</summary>
    internal enum OnOffStatus
    {
        Off = 0,
        On = 1,
    }

    /// <summary>MPEG4 の表示（MPEG4ViewMode）: 057 の SD 再生と同じ 0</summary>
    internal enum DecodeMode
    {
        DECMODE5 = MPEG4ViewModeType.MPEG_VIEW_NORMAL,
    }

    /// <summary>音声の送信形式（SD 再生の説明の 0: μ-law）</summary>
    internal enum VoiceSendFormat
    {
        ULAW = 0,
    }

    /// <summary>電子ズーム（EleZoom）: ライブが等倍表示でないときに与える 1（057 と同じ）</summary>
    internal enum EZoom
    {
        Off = 1,
    }

    /// <summary>コントロールの認証方式（SetUserAuth）: なし（IndependEquipment.ConvertAuthentication の 0）</summary>
    internal enum Authentication
    {
        NONE = 0,
    }

    // SetVMDAreaPattern の引数（領域、パターン、順）: 他のカメラが同じところで与える (0, 1, 0, 0)
    internal enum VMDArea { Area1 = 0 }
    internal enum VMDAreaSize { None = 1 }
    internal enum VMDColor { Red = 0 }
}
