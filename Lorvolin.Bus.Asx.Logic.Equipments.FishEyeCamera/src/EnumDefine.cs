/*
 * Declares the value sets the fish-eye camera logic uses for imaging mode, stream delivery, RTSP
 * on/off, image capture format, mounting position, PTZ pattern display, logon outcome, aspect
 * ratio, audio codec and multi-screen auto setting. No member is given an explicit number, so each
 * underlying int is the member's position counted from zero. Most sets put a None or NoOperation
 * placeholder at zero, so an unset field reads as no value. RtspMode, Delivery, RatioType and
 * MultiAutoSetting instead start with a real choice. Inserting or reordering members renumbers
 * every later one, which changes meaning wherever these values are cast to or from int or stored
 * as numbers.
 */
using Lorvolin.Bus.Asx.FW;


namespace Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera
{
    /// <summary>
    /// カメラの撮影モード
    /// </summary>
    public enum FishEyeImageModeType
    {
        /// <summary>値無し</summary>
        None,
        /// <summary>単画面PTZ</summary>
        SinglePTZ,
        /// <summary>4画面PTZ</summary>
        QuadPTZ,
        /// <summary>2M:パノラマHD</summary>
        Panorama2m,
        /// <summary>2M:パノラマSD</summary>
        WPanorama2m,
        /// <summary>1M:パノラマHD</summary>
        Panorama1m,
        /// <summary>1M:パノラマSD</summary>
        WPanorama1m,
        /// <summary>2M:パノラマ&amp;4画面PTZ</summary>
        Panorama_QuadPTZ,
        /// <summary>2M:パノラマ&amp;シングルPTZ</summary>
        Panorama_SinglePTZ,
        /// <summary>2M:パノラマ&amp;4画面PTZ（SD）</summary>
        WPanorama_QuadPTZ,
        /// <summary>2M:パノラマ&amp;単画面PTZ（SD）</summary>
        WPanorama_SinglePTZ,
        /// <summary>3M:フィッシュアイ</summary>
        Fisheye3m,
        /// <summary>13M:フィッシュアイ</summary>
        Fisheye13m,
        /// <summary>4ストリーム</summary>
        FourStream,
        /// <summary>5M:フィッシュアイ&amp;SDパノラマ</summary>
        WPanorama_Fisheye,
        /// <summary>1.3M:フィッシュアイ&amp;SDパノラマ</summary>
        WPanorama_Fisheye1m,
        /// <summary>5M:フィッシュアイ&amp;4画面PTZ</summary>
        Fisheye_QuadPTZ,
        /// <summary>5M:パノラマ&amp;フィッシュアイ</summary>
        Panorama_Fisheye,
        /// <summary>1.3M:パノラマ&amp;フィッシュアイ</summary>
        Panorama_Fisheye1m,
        /// <summary>9M:フィッシュアイ</summary>
        Fisheye9m,
        /// <summary>4M:フィッシュアイ</summary>
        Fisheye4m,
        /// <summary>8M:フィッシュアイ&amp;SDパノラマ</summary>
        WPanorama_Fisheye8m,
        /// <summary>4M:フィッシュアイ&amp;SDパノラマ</summary>
        WPanorama_Fisheye4m,
        /// <summary>8M:パノラマ&amp;フィッシュアイ</summary>
        Panorama_Fisheye8m,
        /// <summary>4M:パノラマ&amp;フィッシュアイ</summary>
        Panorama_Fisheye4m,
        /// <summary>8M:フィッシュアイ&amp;4画面PTZ</summary>
        Fisheye8m_QuadPTZ,
        /// <summary>4M:フィッシュアイ&amp;4画面PTZ</summary>
        Fisheye4m_QuadPTZ,
        /// <summary>5M:フィッシュアイ</summary>
        Fisheye5m,
        /// <summary>5M:フィッシュアイ&amp;SDパノラマ</summary>
        WPanorama_Fisheye5m,
        /// <summary>5M:パノラマ&amp;フィッシュアイ</summary>
        Panorama_Fisheye5m,
        /// <summary>5M:フィッシュアイ&amp;4画面PTZ</summary>
        Fisheye5m_QuadPTZ,
        /// <summary>9M:フィッシュアイ&amp;SDパノラマ</summary>
        WPanorama_Fisheye9m,
        /// <summary>9M:パノラマ&amp;フィッシュアイ</summary>
        Panorama_Fisheye9m,
        /// <summary>9M:フィッシュアイ&amp;4画面PTZ</summary>
        Fisheye9m_QuadPTZ
    }

    /// <summary>
    /// RTSP伝送に対しての値
    /// </summary>
    public enum RtspMode
    {
        /// <summary>OFF</summary>
        Off,
        /// <summary>ON</summary>
        On
    }

    /// <summary>
    /// 伝送方式に対しての値
    /// </summary>
    public enum Delivery
    {
        /// <summary>マルチキャスト</summary>
        Multicast,
        /// <summary>オートユニキャスト</summary>
        AutoUnicast,
        /// <summary>マニュアルユニキャスト</summary>
        ManualUnicast,
        /// <summary>DualJpeg</summary>
        DualJpeg,
        /// <summary>仮想配信（AudioStatusInfo が音声モードを差し替える配信。この製品のどこも設定しない）</summary>
        Virtual
    }

    /// <summary>
    /// イメージキャプチャーフォーマットに対する値
    /// </summary>
    public enum ImageCapture
    {
        /// <summary>値無し</summary>
        None,
        /// <summary>1/3型HD・マルチラテラル（または1/3型インタレーススキャンHD）</summary>
        Mode13,
        /// <summary>1/2.5型プログレッシブスキャンHD</summary>
        Mode2,
        /// <summary>1/3型インタレーススキャンSD</summary>
        Mode3,
        /// <summary>1/3型VGA</summary>
        ModeVGA,
        /// <summary>1/3型D1</summary>
        ModeD1,
        /// <summary>4M</summary>
        Mode4,
        /// <summary>5M</summary>
        Mode8,
        /// <summary>9M</summary>
        Mode9,
        /// <summary>5M(AM1)</summary>
        Mode5
    }

    /// <summary>
    /// 設置方法
    /// </summary>
    public enum FishEyeUpsideDownType
    {
        /// <summary>値無し</summary>
        None,
        /// <summary>壁掛け</summary>
        Wall,
        /// <summary>天井</summary>
        Ceiling,
        /// <summary>机置き</summary>
        Desktop
    }

    /// <summary>
    /// フィッシュアイ－PTZパターン表示
    /// </summary>
    public enum FishEyePTZEnabledType
    {
        /// <summary>値無し</summary>
        None,
        /// <summary>オフ</summary>
        Off,
        /// <summary>オン</summary>
        On
    }

    /// <summary>
    /// ログオン時の戻り値を定義する
    /// </summary>
    public enum LogOnResult
    {
        /// <summary>未実施</summary>
        NoOperation,
        /// <summary>OK</summary>
        Ok,
        /// <summary>ユーザー認証エラー</summary>
        UserAttestationError,
        /// <summary>ポート/複合エラー</summary>
        PortCompositeError,
        /// <summary>ユーザー制限超え</summary>
        UserExcess,
        /// <summary>解像度エラー</summary>
        ResolutionError,
        /// <summary>ストリームタイプ不一致エラー</summary>
        StreamTypeMismatchError,
        /// <summary>ストリームタイプ:OFFエラー</summary>
        StreamTypeOffError,
        /// <summary>チャンネルエラー</summary>
        CHError,
        /// <summary>JPEG D1エラー</summary>
        JpegD1Error,
        /// <summary>タイムアウトエラー</summary>
        Timeout,
        /// <summary>ORBアクティブXバージョンエラー</summary>
        ActivexVideoLossError,
        /// <summary>G711エラー</summary>
        G711Error,
        /// <summary>マルチキャスト自動開始認証エラー</summary>
        MulticastAutoStartAuthenticationError,
        /// <summary>4ストリームモードエラー</summary>
        FourStreamModeError,
        /// <summary>RTSPエラー</summary>
        ActivexRtspError,
        /// <summary>インターネット回線設定認証エラー</summary>
        InternetModeSetAuthenticationError,
        /// <summary>解像度変更中エラー</summary>
        ResolutionChange,
        /// <summary>解像度変更中間引き中エラー</summary>
        ResolutionChangeReduceDrawing,
        /// <summary>解像度超えエラー</summary>
        ResolutionOver,
        /// <summary>解像度エラー(H.265)</summary>
        ResolutionErrorOfH265,
        /// <summary>起動・再起動中</summary>
        NG,
        /// <summary>認証エラー</summary>
        AuthenticationErr,
        /// <summary>起動・再起動中</summary>
        ActiveXStateMissmatchError,
        /// <summary>間引き開始</summary>
        ThinningStart,
        /// <summary>間引き終了</summary>
        ThinningEnd,
        /// <summary>証明書エラー</summary>
        CertificateErr,
        /// <summary>証明書エラー-証明書期限切れ</summary>
        CertificateErrExpiredDate,
        /// <summary>証明書エラー-名称不一致</summary>
        CertificateErrNameMismatch,
        /// <summary>HTTPをHTTPSへリダイレクトに失敗しました。</summary>
        HttpsConnectionRefused
    }    

    /// <summary>
    /// Screen aspect ratio with the digits spelled out: four_three is 4:3 with value 0,
    /// sixteen_nine is 16:9 with value 1, and one_one is 1:1 with value 2. It has no placeholder
    /// member, so default(RatioType) and any unassigned field of this type are four_three rather
    /// than an unset state. Code that must tell "not chosen" apart from 4:3 has to track that
    /// separately. An int outside 0 to 2 still casts to RatioType without error and simply matches
    /// none of the three names.
    /// </summary>
    public enum RatioType { four_three, sixteen_nine, one_one}

    /// <summary>
    /// オーディオコーデック
    /// </summary>
    public enum AudioCodecType
    {
        /// <summary>未定義</summary>
        None,
        /// <summary>G726</summary>
        G726,
        /// <summary>G711</summary>
        G711,
        /// <summary>AAC</summary>
        AAC
    }
    /// <summary>
    /// Multi-screen auto setting, with values Off = 0, On = 1, On_image = 2, Off_image = 3 and None
    /// = 4. Unlike the other sets here, its None placeholder is last rather than first, so
    /// default(MultiAutoSetting) is Off. A field that is never assigned therefore cannot be told
    /// apart from an explicit Off unless it is set to None on purpose. Converting the int 4 gives
    /// None and 0 gives Off, so stored numbers depend on this exact order, and adding a member
    /// before None would move None to 5.
    /// </summary>
    public enum MultiAutoSetting { Off, On, On_image, Off_image, None };//マルチ画面　オート設定
}
