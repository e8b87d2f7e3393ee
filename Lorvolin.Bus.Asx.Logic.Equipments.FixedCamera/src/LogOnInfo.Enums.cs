using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera
{
    /// <summary>
    /// ログオン結果
    /// </summary>
    public enum LogOnResult
    {
        /// <summary>
        /// 未実行
        /// </summary>
        NoOperation = 0,
        /// <summary>
        /// 正常終了
        /// </summary>
        Ok,
        /// <summary>
        /// 認可がありません
        /// </summary>
        UserAttestationError,
        /// <summary>
        /// ポートの複合設定エラー
        /// </summary>
        PortCompositeError,
        /// <summary>
        /// ユーザー数の制限をこえている
        /// </summary>
        UserExcess,
        /// <summary>
        /// タイムアウト
        /// </summary>
        Timeout,
        /// <summary>
        /// 解像度異常
        /// </summary>
        ResolutionError,
        /// <summary>
        /// ストリーム系切替異常
        /// </summary>
        StreamTypeMismatchError,
        /// <summary>
        /// ストリーム設定OFF異常
        /// </summary>
        StreamTypeOffError,
        /// <summary>
        /// ActiveX映像タブ表示不良異常
        /// </summary>
        ActivexVideoLossError,
        /// <summary>
        /// マルチキャスト自動取得認証異常
        /// </summary>
        MulticastAutoStartAuthenticationError,
        /// <summary>
        /// ActiveX RTSPパケット連続破棄異常
        /// </summary>
        ActivexRtspError,
        /// <summary>
        /// 内部モード設定認証エラー
        /// </summary>
        InternetModeSetAuthenticationError,
        /// <summary>
        /// 解像度変更
        /// </summary>
        ResolutionChange,
        /// <summary>
        /// 解像度変更中に描画を落とす
        /// </summary>
        ResolutionChangeReduceDrawing,
        /// <summary>
        /// ログオン失敗
        /// </summary>
        NG,
        /// <summary>
        /// Set when a 401 reply comes with the caller's authentication-error flag; without the
        /// flag, a 401 gives UserAttestationError.
        /// </summary>
        AuthenticationErr,
        ActiveXStateMissmatchError,
    }

    /// <summary>
    /// マルチキャスト自動配信設定
    /// </summary>
    public enum MultiAutoSetting
    {
        /// <summary>
        /// 自動取得を行わない
        /// </summary>
        Off,
        /// <summary>
        /// 自動取得を行う
        /// </summary>
        On,
        /// <summary>
        /// 自動取得を行う（画像のみ）
        /// </summary>
        On_image,
        /// <summary>
        /// 自動取得を行う（音声のみ）
        /// </summary>
        Off_image,
        /// <summary>
        /// 非表示
        /// </summary>
        None,
    }

    /// <summary>
    /// 画像記録解像度モード
    /// </summary>
    public enum ImageCapture
    {
        /// <summary>
        /// 対応なし
        /// </summary>
        None,
        /// <summary>
        /// 対応する。（1.3mを取得）
        /// </summary>
        Mode13,
        /// <summary>
        /// 対応する。（3mを取得）
        /// </summary>
        Mode3
    }

    /// <summary>
    /// 映像アスペクト比モード
    /// </summary>
    public enum RatioType
    {
        /// <summary>
        /// 4:3
        /// </summary>
        four_three,
        /// <summary>
        /// 16:9
        /// </summary>
        sixteen_nine
    }

    /// <summary>
    /// 配信方式
    /// </summary>
    public enum Delivery
    {
        /// <summary>
        /// マルチキャスト配信
        /// </summary>
        Multicast,
        /// <summary>
        /// ユニキャスト（自動ポート番号）
        /// </summary>
        AutoUnicast,
        /// <summary>
        /// ユニキャスト（手動ポート番号）
        /// </summary>
        ManualUnicast,
        /// <summary>
        /// Dual JPEG
        /// </summary>
        DualJpeg,
        /// <summary>
        /// インターネット配信（ログオンの応答が示すことはなく、音声ステータスだけが読む）
        /// </summary>
        Internet
    }

    /// <summary>
    /// RTSPモード
    /// </summary>
    public enum RtspMode
    {
        /// <summary>
        /// RTSP OFF
        /// </summary>
        Off,
        /// <summary>
        /// RTSP ON
        /// </summary>
        On,
    }
}
