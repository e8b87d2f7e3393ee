namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// ネットワーク障害の発生・復旧の状態（NetworkErrorEventArgs.NetworkErrorInfo）。
    /// メンバーは主監視画面（asm300ope）の受信処理が判定する状態。
    /// </summary>
    public enum NetworkErrorStatus : int
    {
        /// <summary>障害発生</summary>
        Error,
        /// <summary>停止</summary>
        Stop,
        /// <summary>暗号化停止</summary>
        StopEncrypt,
        /// <summary>エンコード停止</summary>
        StopEncode,
        /// <summary>通知なし（CU接続・リピートエラー）</summary>
        OFF,
        /// <summary>エンコーダ停止・再接続</summary>
        NogoodEncoderStopRestart,
        /// <summary>エンコーダ再接続終了</summary>
        NogoodEncoderRestartEnd,
        /// <summary>ライブ再開</summary>
        LiveRestart,
        /// <summary>再生</summary>
        Replay,
        /// <summary>再生終了</summary>
        ReplayEnd,
        /// <summary>再生不可</summary>
        NogoodReplay,
        /// <summary>上限超過</summary>
        LimitOver,
        /// <summary>復帰</summary>
        Return,
        /// <summary>取消</summary>
        Cancel,
        /// <summary>暗号パスワード表示</summary>
        PasswordCipherDisp,
        /// <summary>メディア受信タイムアウト</summary>
        MediaReceiveTimeout,
        /// <summary>魚眼切替NG</summary>
        FisheyeChangeNg,
        /// <summary>IE操作タイムアウト</summary>
        IeOperationTimeout,
        /// <summary>イベントエラー</summary>
        EventError,
        /// <summary>サーバー死活タイムアウト</summary>
        SvHealthTimeout,
        /// <summary>カメラ電源状態NG</summary>
        CamPowerStatusNg,
        /// <summary>メイン接続断</summary>
        MainConnectLost,
    }
}
