namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
    //0は無しとして。
    public enum AudioCodecType
    {
        /// <summary>
        /// 0 means no audio codec is set.
        /// </summary>
        None  = 0,
        G726  = 1,
        G711  = 2,
        AAC   = 3
    }
    //Multicast 0
    //Auto - Unicast 1
    //Manual - Unicast 2
    public enum Delivery
    {
        /// <summary>
        /// Values 0 to 2 follow the delivery codes noted above; DualJpeg adds 3.
        /// </summary>
        Multicast = 0,
        AutoUnicast = 1,
        ManualUnicast = 2,
        DualJpeg = 3,
        /// <summary>the multicast stream (AudioStatusInfo's name for it)</summary>
        STREAMING = Multicast
    }

    // モード
    public enum ImageCapture
    {
        /// <summary>
        /// 0 means no capture mode is selected.
        /// </summary>
        None      = 0,
        Mode8m_30 = 1,
        Mode8m_15 = 2,
        Mode12m   = 3,
        Mode5m    = 4,
        Mode4m    = 5,
        ModeCrop  = 6
    }

    // ログオン結果
    public enum LogOnResult
    {
        /// <summary>
        /// 0 means no logon was attempted, distinct from Ok.
        /// </summary>
        NoOperation                        = 0,
        Ok                                 = 1,
        UserAttestationError               = 2,   // ユーザ認証エラー
        PortCompositeError                 = 3,   // ポートコンポジットエラー
        UserExcess                         = 4,   // ユーザ数過多エラー
        ResolutionError                    = 5,   // 解像度エラー
        StreamTypeMismatchError            = 6,   // ストリーム種別不一致エラー
        StreamTypeOffError                 = 7,   // ストリーム種別OFFエラー
        CHError                            = 8,   // CHエラー
        JpegD1Error                        = 9,   // JPEG_D1併用エラー
        Timeout                            = 10,  // タイムアウト            
        ActivexVideoLossError              = 11,  // Activexビデオロスエラー
        G711Error                          = 12,  // ActivexG711音声切替エラー
        /// <summary>
        /// Values are grouped by meaning, not by order, so a new result takes the next free number
        /// and existing numbers never shift.
        /// </summary>
        MulticastAutoStartAuthenticationError = 13, //マルチキャスト自動表示ユーザ、世代制限エラー
        FourStreamModeError                = 14,	// 4ストリームモード未対応エラー
        ActivexRtspError                   = 15,	//ActivexRTSP 非対応エラー
        InternetModeSetAuthenticationError = 16,  // インターネット設定取得時
        ResolutionChange                   = 17,
        ResolutionOver                     = 18,
        ResolutionErrorOfH265              = 19, // T-SP3519/3513 合わせ込み対応
        NG                                 = 20, // SPMultiLanAuto対応
        AuthenticationErr                  = 21,
    }

    // Auto Settingsモード
    public enum MultiAutoSetting
    {
        Off     = 0,    // Auto Settings OFF
        On      = 1,    // 1device
        On_image= 2,    // 2device on image
        Off_image=3,    // 2device off image
        /// <summary>
        /// None sits after the image variants as 4, so Off stays 0 and On stays 1.
        /// </summary>
        None = 4
    }


    // アスペクト比
    public enum RatioType
    {
        /// <summary>
        /// Only two ratios exist: 0 is 4:3 and 1 is 16:9.
        /// </summary>
        four_three = 0,
        sixteen_nine = 1
    }

    /// <summary>
    /// RTSPモード
    /// 0:RTSP機能OFF 1:RTSP機能ON
    /// </summary>
    public enum RtspMode
    {
        Off = 0,
        On = 1,
        /// <summary>LogOnCgiRetAnalyzer stores 2 when the camera reports sRtspMode 0: the stream is in internet mode</summary>
        Internet = 2
    }

    /// <summary>自動ユニキャストの映像形式（EncoderChInfo.ImageFormat の CompressType の値）</summary>
    public enum StreamQuality
    {
        H264_UNICAST = CompressType.H264,
        H265Unicast = CompressType.H265
    }

    /// <summary>カメラのSSL設定（CameraModel.Ssl、1 = SSL）</summary>
    public enum SslType
    {
        Use = 1
    }

    /// <summary>LeaveImageEnable の値（0 = 最後の画像を残さず、回復時に消す）</summary>
    public enum BlackInfoType
    {
        ClearEnable = 0
    }
}
