namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
    /// <summary>送信形態</summary>
    public enum Delivery
    {
        /// <summary>マルチキャスト</summary>
        Multicast = 0,
        /// <summary>オートユニキャスト</summary>
        AutoUnicast = 1,
        /// <summary>マニュアルユニキャスト</summary>
        ManualUnicast = 2,
        /// <summary>DualJpeg</summary>
        DualJpeg = 3,
        // Delivery kinds the audio and live components test for; the log-on reply never gives them.
        AutoUnicast2 = 4,
        Com = 5
    }

    /// <summary>
    /// LOGON結果
    /// </summary>
    public enum LogOnResult
    {
        /// <summary>0:No Operation</summary>
        NoOperation = 0,
        /// <summary>1:正常　正常　(ご参考：この通信結果値が返る可能性はありません)</summary>
        Ok = 1,
        /// <summary>2:認証エラー　ユーザ認証エラー（Basic認証） </summary>
        UserAttestationError = 2,
        /// <summary>3:ポート複合エラー　ポート複合エラー（JPEG送信ポート番号・RTSPポート番号の重複）</summary>
        PortCompositeError = 3,
        /// <summary>4:ユーザ数オーバー　ユーザ数オーバー </summary>
        UserExcess = 4,
        /// <summary>5:タイムアウト　タイムアウト </summary>
        Timeout = 5,
        /// <summary>6:ActiveXエラー映像断　ActiveXエラー（UDP受信タイムアウト） </summary>
        ActivexVideoLossError = 6,
        /// <summary>7:ActivexRTSPエラー　ActiveXエラー（RTSPエラー、認証エラー以外） </summary>
        ActivexRtspError = 7,
        /// <summary>8:解像度変更　解像度変更の発生 </summary>
        ResolutionChange = 8,
        /// <summary>9:解像度変更による描画低減　解像度変更による描画低減状態 </summary>
        ResolutionChangeReduceDrawing = 9,
        /// <summary>10:NG　上記以外のエラStatus </summary>
        NG = 10,
        /// <summary>11:認証エラー　ActiveXエラーによる認証失敗 </summary>
        AuthenticationErr = 11,
        /// <summary>12:ActiveX状態不整合エラー　ActiveXの動作状態とActiveX状態取得APの情報の不整合 </summary>
        ActiveXStateMissmatchError = 12
    }

    /// <summary>
    /// constants.xml WebVideoDebugMode: 2 = the video control shows its stream status
    /// </summary>
    public enum WebVideoDebugMode
    {
        DebugModeStatus = 2
    }
}
