using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    // The values the NT304 live view (LiveComponent) gives the WebMedia control and compares, under the names
    // it reads them by: each is the value that means the same in 025's WebMedia values, or the value the other
    // camera live views (021, 022, 054) use at the same place.

    /// <summary>映像・音声の受信方法（TransMethod / AudioTransMethod）: 通常、インターネットモードの RTSP、音声の通常（021・057 の 0）</summary>
    internal enum WebVideoTransType
    {
        NORMAL_TRANS = VideoTransMethod.UDP_UNICAST,
        RTSP_TRANS = VideoTransMethod.RTSP_TCP,
        NORMAL_AUDIO_TRANS = VideoTransMethod.UDP_UNICAST,
    }

    /// <summary>音声の送信方法（AudioTransSendMethod）</summary>
    internal enum WebVideoTransSendType
    {
        NORMAL_TRANS_SEND = VideoTransSendMethod.RTP_UDP_SEND,
        TRANS_SEND_HTTP = VideoTransSendMethod.HTTP_SEND,
    }

    /// <summary>映像の形式（ImageFormat）</summary>
    internal enum WebVideoForamatType
    {
        JPEG_FORMAT = Common.ImageFormat.Jpeg,
        MPEG4_FORMAT = Common.ImageFormat.Mpeg4,
        WEB_MEDIA_H264_FORMAT = Common.ImageFormat.H264,
    }

    /// <summary>表示の方法（ShowMode）</summary>
    internal enum WebVideoShowType
    {
        NORMAL_MODE = MonitorImageShowMode.Normal,
    }

    /// <summary>マルチキャストを使うか（MultiCastMode）</summary>
    internal enum WebVideoMultiType
    {
        UNICAST_USE = MultiCastMode.UnicastFixedDest,
        MULTICAST_USE = MultiCastMode.MulticastMultiDest,
    }

    /// <summary>MPEG4 の表示（MPEG4ViewMode）</summary>
    internal enum WebVideoMpegType
    {
        MPEG4_UNICAST = MPEG4ViewModeType.MPEG_VIEW_NORMAL,
    }

    /// <summary>音声の形式（VoiceFormat / VoiceSendFormat）</summary>
    internal enum WebVideoVoiceFormat
    {
        PCM_FORMAT = VoiceFormat.Pcm,
    }

    /// <summary>音声のモード（AudioMode）: なし、双方向（022 の双方向と同じ）</summary>
    internal enum WebVideoAudioType
    {
        NONE = AudioMode.None,
        SEND_RECV = AudioMode.RxTx,
    }

    /// <summary>記録の形式（RecorderType）: 常に 0</summary>
    internal enum RECORDING_DATA_FORMAT
    {
        MPEG4 = MediaRecorderType.MpegRecorder,
    }

    /// <summary>
    /// ストリームの種類（EncoderChInfo.StreamType / BaseStreamType、025 StreamType の値）: 指定なし、ストリーム 1・2、
    /// 自動。LiveComponent が StreamType の名前で読む。
    /// </summary>
    internal static class LiveStreamType
    {
        internal enum Mpeg4StreamType
        {
            NONE = StreamType.None,
            STREAM = StreamType.Stream1,
            STREAM_2 = StreamType.Stream2,
        }

        internal enum BaseStreamType
        {
            AUTO_SETTING = StreamType.Auto,
        }
    }

    /// <summary>カメラの縦横比（LogOnInfo.Ratio）</summary>
    internal static class APSize
    {
        internal static class SizeRate
        {
            internal const RatioType RATE_4_3 = RatioType.four_three;
        }
    }

    /// <summary>PC-MOR の学習（IVideoActiveX.MORInitialLearnMode）: 前回の学習を引き継ぐ状態（062 と同じ）</summary>
    internal static class APSystemConfig
    {
        internal static class LEARN
        {
            internal const int LEARN_START = MORInitialLearnMode.Continuation;
        }
    }
}

namespace Lorvolin.Bus.Asx.FW
{
    using ConstantManager = Lorvolin.Bus.Asx.FW.Common.ConstantManager;
    using DotByDotModeValue = Lorvolin.Bus.Asx.FW.Equipments.DotByDotModeValue;
    using CompressType = Lorvolin.Bus.Asx.Logic.Equipments.CompressType;
    using WebMediaValue = Lorvolin.Bus.Asx.Logic.Equipments.Common;

    // The same live view reads these under Lorvolin.Bus.Asx.FW; they are the NT304 plug-in's own (internal).

    /// <summary>カメラの圧縮形式（EncoderChInfo.ImageFormat、025 CompressType の値）</summary>
    internal enum ImageFormat
    {
        MPEG4 = CompressType.Mpeg4,
        H264 = CompressType.H264,
    }

    /// <summary>切・入の設定値（等倍表示、電子ズーム、VMD、ハーフトーン、解像度切替など）</summary>
    internal static class OptionFlag
    {
        internal enum flag
        {
            OFF = DotByDotModeValue.OFF,
            ON = DotByDotModeValue.ON,
        }
    }

    /// <summary>コントロールの接続方法（AccessType）: 直接、プロキシ経由</summary>
    internal enum AccessType
    {
        Normal = WebMediaValue.AccessType.Direct,
        ProxyNontunnel = WebMediaValue.AccessType.Proxy,
    }

    /// <summary>機器ラインナップ（ConstantManager.Lineup）: 290 と 300 シリーズ</summary>
    internal enum Lineup
    {
        LINEUP_290 = ConstantManager.LineupValue.ASM30,
        LINEUP_300 = ConstantManager.LineupValue.ASM300,
    }

    /// <summary>音声のエラー補正（ErrorConcealment）</summary>
    internal enum ErrorConcealment
    {
        ON = WebMediaValue.ErrorConcealmentStatus.Enable,
    }

    /// <summary>受信ポートを固定するか（FixUDPPort）</summary>
    internal enum FixUdpPort
    {
        NoPortFix = WebMediaValue.FixUDPPort.NoUse,
        Fix = WebMediaValue.FixUDPPort.Use,
    }

    /// <summary>受信レートの推定（RateEstimateMode）: しない</summary>
    internal enum ModeEstimateMode
    {
        RateEstimateMode_NoSetting = WebMediaValue.RateEstimateMode.Ignore,
    }

    /// <summary>
    /// PC-MOR の再生のデコード（MPEG4DecMode）: PC-MOR のフレームレートが 1 なら 2、それ以外は 0（021・054 の
    /// ライブが同じところで与える値）
    /// </summary>
    internal enum MPEG4DecMode
    {
        DroppingFrame = 0,
        FullFrame = 2,
    }

    /// <summary>音声の受信バッファ（VoiceBuffer、ミリ秒）</summary>
    internal enum VoiceBuffer
    {
        BUFFER = WebMediaValue.WebMediaActiveX.VoiceBufferMode.VoiceBuffer500ms,
    }

    /// <summary>マイク入力音量（MicrophoneVolume）</summary>
    internal enum MicrophoneVolume
    {
        VOLUME = WebMediaValue.WebMediaActiveX.MicrophoneVolumeMode.SendDirect,
    }
}
