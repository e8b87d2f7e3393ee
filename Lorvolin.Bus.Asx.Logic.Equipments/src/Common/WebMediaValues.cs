namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    // Values the device plug-ins give the WebMedia video control (AxWebMedia properties are plain
    // ints; these name them) and small settings they share. The plug-ins name several of them in
    // more than one way; each name the code reads is here once.

    /// <summary>コントロールの接続方法（AccessType）</summary>
    public enum AccessType : int
    {
        Direct = 1,
        Proxy = 2,
        DIRECT_ACCESS = Direct,
        PROXY_ACCESS = Proxy,
        // The fish-eye camera's SD playback (055).
        DIRECT = Direct, PROXY = Proxy,
    }

    /// <summary>コントロールの接続方法（別名）</summary>
    public enum MediaAccessType : int
    {
        NormalAccess = AccessType.Direct,
        ProxyAccess = AccessType.Proxy,
    }

    /// <summary>映像の圧縮形式（ImageFormat）</summary>
    public enum ImageFormat : int
    {
        Jpeg = 0,
        H264 = 1,
        H265 = 2,
        Mpeg4 = 3,
        JPEG = Jpeg,
        MPEG4 = Mpeg4,
    }

    /// <summary>映像の圧縮形式（別名）</summary>
    public enum VideoFormat : int
    {
        JPEG = ImageFormat.Jpeg,
        H264 = ImageFormat.H264,
        H265 = ImageFormat.H265,
        MPEG4 = ImageFormat.Mpeg4,
    }

    /// <summary>映像の圧縮形式（別名）</summary>
    public enum MediaImageFormat : int
    {
        Jpeg = ImageFormat.Jpeg,
        H264 = ImageFormat.H264,
        Mpeg4 = ImageFormat.Mpeg4,
    }

    /// <summary>映像の圧縮形式（別名）</summary>
    public enum ImageCodingFormat : int
    {
        JPEG = ImageFormat.Jpeg,
        H264 = ImageFormat.H264,
        MPEG4 = ImageFormat.Mpeg4,
    }

    /// <summary>映像の圧縮形式（録画装置の再生用）</summary>
    public enum MediaType : int
    {
        JPEG_MEDIA = ImageFormat.Jpeg,
        H264_MEDIA = ImageFormat.H264,
        MPEG4_MEDIA = ImageFormat.Mpeg4,
    }

    /// <summary>カメラの接続・映像の種別</summary>
    public static class Camera
    {
        /// <summary>映像を受ける相手（DisplayImage の値）</summary>
        public enum ConnectionType : int
        {
            Recorder = 1,
            Camera = 2,
        }

        /// <summary>カメラの圧縮形式</summary>
        public enum ImageFormat : int
        {
            Jpeg = Common.ImageFormat.Jpeg,
            H264 = Common.ImageFormat.H264,
            Mpeg4 = Common.ImageFormat.Mpeg4,
        }
    }

    /// <summary>映像の伝送方法（TransMethod）</summary>
    public enum VideoTransMethod : int
    {
        UDP_UNICAST = 0,
        RTSP_TCP = 1,
        HTTP = 2,
    }

    /// <summary>映像の伝送方法（別名）</summary>
    public enum TransmissionMethods : int
    {
        UDP = VideoTransMethod.UDP_UNICAST,
        HTTP = VideoTransMethod.HTTP,
    }

    /// <summary>映像の伝送方法（別名）</summary>
    public enum WebVideoActiveXAccess : int
    {
        RTP = VideoTransMethod.UDP_UNICAST,
        Http = VideoTransMethod.HTTP,
    }

    /// <summary>映像の伝送方法（別名）</summary>
    public enum MediaTransMethod : int
    {
        Udp = VideoTransMethod.UDP_UNICAST,
        Tcp = VideoTransMethod.RTSP_TCP,
    }

    /// <summary>映像の伝送方法（別名）</summary>
    public enum TransMethodType : int
    {
        RTP_PROTOCOL = VideoTransMethod.UDP_UNICAST,
        // The fish-eye camera's SD playback (055): the transport 057's SD playback gives at the same place.
        InOutUniOnlyRTP = 4,
    }

    /// <summary>音声送信の方法（AudioTransSendMethod）</summary>
    public enum VideoTransSendMethod : int
    {
        HTTP_SEND = 0,
        RTP_UDP_SEND = 1,
    }

    /// <summary>音声受信の方法（AudioTransMethod）</summary>
    public enum AudioTransMethod : int
    {
        HttpPushInHtml = 0,
        Rtsp = 1,
        // The fish-eye camera's SD playback (055): unicast (its comment: 0 unicast, 1 multicast).
        Unicast = HttpPushInHtml,
    }

    /// <summary>RTSP のスキーム（RTSPScheme）</summary>
    public enum Scheme : int
    {
        RTSP = 0,
        None = 1,
    }

    /// <summary>マルチキャストの受信方法（MultiCastMode）</summary>
    public enum MultiCastMode : int
    {
        UnicastFixedDest = 0,
        MulticastMultiDest = 1,
        // The fish-eye camera's SD playback (055): the mode 057's SD playback gives at the same place.
        RTSP_UNICAST = MulticastMultiDest,
    }

    /// <summary>受信ポートを固定するか（FixUDPPort）</summary>
    public enum FixUDPPort : int
    {
        NoUse = 0,
        Use = 1,
        UnUse = NoUse,
    }

    /// <summary>固定ポート（別名）</summary>
    public enum FixedPortStatus : int
    {
        Disable = FixUDPPort.NoUse,
    }

    /// <summary>音声の形式（VoiceFormat）</summary>
    public enum VoiceFormat : int
    {
        Default = 0,
        Pcm = 1,
    }

    /// <summary>音声の符号化</summary>
    public enum AudioCodingStatus : int
    {
        G726 = 0,
        AAC = 1,
    }

    /// <summary>音声のモード（AudioMode の値、別名）</summary>
    public enum AudioModeType : int
    {
        AUDIO_MODE_OFF = 0,
    }

    /// <summary>音声を選べるか</summary>
    public enum AudioSelectableStatus : int
    {
        Disable = 0,
        Enable = 1,
    }

    /// <summary>音声の出力（Mute の値）</summary>
    public enum MediaAudio : int
    {
        On = 0,
        Off = 1,
    }

    /// <summary>受信レートの推定（RateEstimateMode）</summary>
    public enum RateEstimateMode : int
    {
        Ignore = 0,
        Adaptive = 1,
        // The fish-eye camera's SD playback (055).
        NONE = Ignore,
    }

    /// <summary>受信レートの推定（別名）</summary>
    public enum RateEstimateModeType : int
    {
        AUTO_RATE_ESTIMATE = RateEstimateMode.Adaptive,
    }

    /// <summary>再生の向き（ShowMode）</summary>
    public enum MediaShowMode : int
    {
        Play = 0,
        Rewind = 1,
    }

    /// <summary>再生の向き（別名）</summary>
    public enum ShowMode : int
    {
        Play = MediaShowMode.Play,
    }

    /// <summary>画像の表示方法（ShowMode の描画指定）</summary>
    public enum ShowModeType : int
    {
        IMAGE_FRAME_DRAW_ENABLE = 0,
    }

    /// <summary>モニタ表示の方法</summary>
    public enum MonitorImageShowMode : int
    {
        Normal = 0,
    }

    /// <summary>早送りの方法（FastPlayMode）</summary>
    public enum FastPlayMode : int
    {
        Normal = 0,
        Fast = 1,
    }

    /// <summary>スムーズ早送り（SmoothFastPlay）</summary>
    public enum MediaSmoothFastPlayMode : int
    {
        Off = 0,
        On = 1,
    }

    /// <summary>MPEG4 のデコード方法（MPEG4DecMode）</summary>
    public enum MediaMpeg4decMode : int
    {
        Default = 0,
        FrameBased = 1,
    }

    /// <summary>デコードの縮小（MPEG4DecMode）</summary>
    public enum Mpeg4DecodeMode : int
    {
        FULL = 0,
        HALF = 1,
        QUARTER = 2,
    }

    /// <summary>MPEG4 のデコード方法（別名）</summary>
    public enum MPEG4DecModeType : int
    {
        MPEG4_MODE_PLAYBACK = MediaMpeg4decMode.FrameBased,
    }

    /// <summary>MPEG4 の表示同期（MPEG4ViewMode）</summary>
    public enum Mpeg4ViewModes : int
    {
        Video_Sync = 0,
        Alignment = 1,
    }

    /// <summary>MPEG4 の表示同期（別名）</summary>
    public enum MediaMpeg4ViewMode : int
    {
        Alignment = Mpeg4ViewModes.Alignment,
    }

    /// <summary>MPEG4 の表示同期（別名）</summary>
    public enum MPEG4ViewModeType : int
    {
        MPEG_VIEW_NORMAL = Mpeg4ViewModes.Video_Sync,
    }

    /// <summary>MPEG4 の揺らぎ制御（MPEG4FluctionCtrl）</summary>
    public enum MPEG4FluctionCtrl : int
    {
        OFF = 0,
        ON = 1,
    }

    /// <summary>拡大縮小の補間（InterpolationMode）</summary>
    public enum InterpolationMode : int
    {
        Interpolation = 0,
        Neighborhood = 1,
    }

    /// <summary>拡大縮小の補間（別名）</summary>
    public enum MediaInterpolationMode : int
    {
        ReductionTranslucent = InterpolationMode.Interpolation,
        Speed = InterpolationMode.Neighborhood,
    }

    /// <summary>ハーフトーン表示</summary>
    public enum HalfTone : int
    {
        OFF = 0,
        ON = 1,
        PATTERN1 = 2,
        // The fish-eye camera's live view (055), as 042 compares HalfTone with 1.
        Enable = ON,
    }

    /// <summary>表示の最大レート（MaxViewRate）</summary>
    public enum MaxViewRate : int
    {
        NoRestriction = 0,
    }

    /// <summary>受信待ちの再試行時間（RetryTime）</summary>
    public enum PullRetryTime : int
    {
        DefaultValue = 10,
    }

    /// <summary>受信の再試行回数（RetryCount）</summary>
    public enum PullCount : int
    {
        Infinity = -1,
    }

    /// <summary>録画装置の種別（RecorderType）</summary>
    public enum RecorderType : int
    {
        NDxxx = 0,
        ND400 = 1,
        NVR = 2,
        // The fish-eye camera (055): the camera's live view and SD playback give 0, as 042 and 057.
        LIVE = NDxxx, Other = NDxxx,
    }

    /// <summary>録画装置の種別（別名）</summary>
    public enum MediaRecorderType : int
    {
        MpegRecorder = RecorderType.NDxxx,
    }

    /// <summary>ライブを表示する録画装置のモニタ</summary>
    public enum RecorderMonitor : int
    {
        DispMaster = 0,
    }

    /// <summary>モニタのフレームレート</summary>
    public enum MonitorFrameRate : int
    {
        LOW = 0,
    }

    /// <summary>ライブの解像度設定（機器設定）</summary>
    public static class LiveResolutionSetting
    {
        public const int SD = 0;
        public const int HD = 1;
        public const int SelectResolution = 2;
    }

    /// <summary>解像度の切り替え</summary>
    public enum ChangeResolutionMode : int
    {
        Auto = 0,
        On = 1,
    }

    /// <summary>解像度の設定</summary>
    public enum ResolutionMode : int
    {
        Invalid = 0,
        // The setting part's (051) names for a camera with no resolution chosen (ResolutionType.None).
        None = Invalid,
        NoSelect = Invalid,
    }

    /// <summary>撮像素子の縦横比</summary>
    public enum CmosRatio : int
    {
        R4_3 = 0,
        R16_9 = 1,
    }

    /// <summary>フレームレート</summary>
    public enum FrameRate : int
    {
        FrameRate_15 = 15,
        FrameRate_30 = 30,
    }

    /// <summary>画面分割数</summary>
    public enum ScreenNumber : int
    {
        SingleScreen = 1,
    }

    /// <summary>RTSP の用途（カメラのログオン）</summary>
    public enum LogOnRtspMode : int
    {
        LIVE = 0,
        BACKEND_RECORD = 1,
        OTHER = 2,
    }

    /// <summary>等倍表示の指定</summary>
    public enum DotByDotEnable : int
    {
        DOTBYDOT_DISABLE = 0,
        DOTBYDOT_ENABLE = 1,
    }

    /// <summary>等倍表示</summary>
    public enum DotByDotDisp : int
    {
        OFF = 0,
        ON = 1,
    }

    /// <summary>等倍表示の縦横比</summary>
    public enum DotByDotAspectRatio : int
    {
        Inactive = 0,
        Full = 1,
    }

    /// <summary>電子ズームの縦横比</summary>
    public enum EleZoomAspectRatio : int
    {
        Auto = 0,
    }

    /// <summary>電子ズームの方法</summary>
    public enum EleZoomType : int
    {
        DEFAUT_ZOOM = 0,
    }

    /// <summary>電子ズームを選べるか</summary>
    public enum EleZoomSelectableStatus : int
    {
        Disable = 0,
        Enable = 1,
    }

    /// <summary>エラー補正（ErrorConcealment）</summary>
    public enum ErrorConcealmentStatus : int
    {
        Disable = 0,
        Enable = 1,
    }

    /// <summary>高画質表示</summary>
    public enum HighViewMode : int
    {
        NORMAL_VIEW = 0,
    }

    /// <summary>時刻の刻み</summary>
    public enum MsecScaleType : int
    {
        MSEC_SCALE_500MS_TYPE = 0,
    }

    /// <summary>
    /// The same WebMedia control values under the names the NP1000 plug-in (054) reads them by.
    /// </summary>
    public static class CSConstants
    {
        public enum AccessType : int { UDP = WebVideoActiveXAccess.RTP, TCPTunneling = WebVideoActiveXAccess.Http }
        public enum TransMethod : int { RTP = VideoTransMethod.UDP_UNICAST, LineType = VideoTransMethod.RTSP_TCP }
        public enum ShowMode : int { DoNotNothing = ShowModeType.IMAGE_FRAME_DRAW_ENABLE }
        public enum MultiCastMode : int { UniCast = Common.MultiCastMode.UnicastFixedDest, MultiCast = Common.MultiCastMode.MulticastMultiDest }
        public enum FixUDPPort : int { Change = Common.FixUDPPort.NoUse, NotChange = Common.FixUDPPort.Use }
        public enum VoiceFormat : int { PCM = Common.VoiceFormat.Pcm }
        public enum AudioTransMethod : int { HTTP = Common.AudioTransMethod.HttpPushInHtml, RTPANDRTSP = Common.AudioTransMethod.Rtsp }
        public enum AudioErrorConcealment : int { Mute = ErrorConcealmentStatus.Enable }
        /// <summary>constants.xml CameraInternetmode: 1 = the camera's internet mode is used</summary>
        public enum CameraInternetMode : int { INTERNET_OFF = 0, INTERNET_ON = 1 }
    }

    /// <summary>VMD 検出（VmdEnable）</summary>
    public enum VmdEnableType : int
    {
        DISABLE = 0,
        ENABLE = 1,
    }

    /// <summary>VMD 領域の有効・無効</summary>
    public enum VMDAreaEnableType : int
    {
        VMD_AREA_DISABLE = 0,
        VMD_AREA_ENABLE = 1,
    }

    /// <summary>VMD 領域の色</summary>
    public enum VMDColorType : int
    {
        VMD_COLOR_RED = 0x0000FF,
    }

    /// <summary>VMD 検索の画面の縦横比</summary>
    public enum SearchModeType : int
    {
        VMD_SEARCH_MODE_1_1 = 0,
        VMD_SEARCH_MODE_16_9 = 1,
    }

    /// <summary>VMD 機能の追加設定</summary>
    public enum MediaAddSettingControlMode : int
    {
        VmdFunctionLimitation = 0,
        VmdFunctionExecution = 1,
    }

    /// <summary>魚眼のデコード（FishEyeDecodeEnabled）</summary>
    public enum FishEyeDecodeMode : int
    {
        Disabled = 0,
        Enabled = 1,
    }

    /// <summary>魚眼のデコード（別名）</summary>
    public static class FishEyeEnable
    {
        public const int FISHEYE_DECODE_ENABLE = (int)FishEyeDecodeMode.Enabled;
    }

    /// <summary>PC-MOR の初期学習の状態</summary>
    public static class PCMORInitialLearnModeEx
    {
        public const int NONE = 0;
        /// <summary>前回の学習を引き継いで学習を続ける（MORInitialLearnMode = 2）</summary>
        public const int IN_PROGRESS = 2;
    }

    /// <summary>PC-MOR の学習モード（MORInitialLearnMode）</summary>
    public static class UC_Webmedia
    {
        public enum MORLearnType
        {
            MOR_LEARN_NONE = 0,
            MOR_LEARN_ALWAYS = PCMORInitialLearnModeEx.IN_PROGRESS,
        }
    }

    /// <summary>H.264 デコーダの種類（H264DecoderType）</summary>
    public static class MPlusLib
    {
        public enum MPlusDecodeType
        {
            MPlusDecodeType_Pvxp = 0,
            MPlusDecodeType_Pvxp3 = 3,
        }
    }

    /// <summary>録画装置との通信方法</summary>
    public enum ServerCommunicationMode : int
    {
        Normal = 0,
    }

    /// <summary>カメラ情報の取り方</summary>
    public enum CameraGetTypeList : int
    {
        // T_MCAMERA.GET_TARGET of a camera reached directly (the plug-ins test GetTarget == 2).
        DIRECT = 2,
    }

    /// <summary>4ストリーム対応のカメラか</summary>
    public enum CameraFourStreamModel : int
    {
        FALSE = 0,
        TRUE = 1,
    }

    /// <summary>VMS 録画</summary>
    public enum VmsRecordMode : int
    {
        Normal = 0,
        Vms = 1,
    }

    /// <summary>ネットワークマイクの雑音抑圧</summary>
    public enum NoiseReduction : int
    {
        Off = 0,
        Low = 1,
        High = 2,
    }

    /// <summary>プリセット登録の結果</summary>
    public enum PresetEntryResult : int
    {
        Success = 0,
        Fail = 1,
        /// <summary>登録は録画装置側（リモートオブジェクト）が行う。呼び出し元の処理は要らない</summary>
        NoNeedCalling = 2,
        Ok = Success,

        OK = Success,
        NG = Fail,
        // 016: the image area answers FISH_EYE_MODE when a preset can't be saved on a locally cropped
        // fisheye picture, and the viewer reads that result as FisheyeEntryFailed; the other
        // failures it tells apart are values of their own.
        FISH_EYE_MODE = 10, FisheyeEntryFailed = FISH_EYE_MODE, V5DomeCameraErr, ServerFailure, NoCameraId,
    }
}

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>機器の操作画面を開くブラウザの種別</summary>
    public static class Account
    {
        public enum DefaultBrowser : int
        {
            Explorer = 0,
            IESameWind = 1,
            Chrome = 2,
            Firefox = 3,
        }
    }

    /// <summary>機器共通の定数</summary>
    public static class CommonConstants
    {
        /// <summary>カメラの接続先（CameraModel.GetTarget）: カメラへ直接つなぐ</summary>
        public enum LineConnectionEquipment : int
        {
            LINE_CONNECTION = Camera.ConnectionType.Camera,
        }
    }
}
