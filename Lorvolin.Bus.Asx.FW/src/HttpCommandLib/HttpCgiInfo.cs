namespace Lorvolin.Bus.Asx.FW.HttpCommandLib
{
    #region HttpCgi種別
    /// <summary>
    /// HttpCGI種別
    /// </summary>
    public enum HttpCgiType
    {
        /// <summary>
        /// 表示制御
        /// </summary>
        DisplayControl = 0,

        /// <summary>
        /// アプリケーション制御
        /// </summary>
        ApplicationControl = 1,

        /// <summary>
        /// システム制御
        /// </summary>
        SystemControl = 2,

        /// <summary>
        /// その他
        /// </summary>
        None = 3,

        /// <summary>
        /// アラーム制御
        /// </summary>
        AlarmControl = 4
    }
    #endregion

    #region Http_CGI種別
    /// <summary>
    /// Http_CGI種別
    /// </summary>
    public enum HttpCommandType
    {
        /// <summary>
        /// POS
        /// </summary>
        Pos = 0,

        /// <summary>
        /// SCREEN
        /// </summary>
        Screen = 1,

        /// <summary>
        /// GROUP
        /// </summary>
        Group = 2,

        /// <summary>
        /// SEQUENCE START
        /// </summary>
        SequenceStart = 3,

        /// <summary>
        /// SEQUENCE RESTART
        /// </summary>
        SequenceRestart = 4,

        /// <summary>
        /// SEQUENCE PAUSE
        /// </summary>
        SequencePause = 5,

        /// <summary>
        /// SEQUENCE STOP
        /// </summary>
        SequenceStop = 6,

        /// <summary>
        /// アプリケーション終了 → 再起動
        /// </summary>
        ApplicationRestart = 7,

        /// <summary>
        /// アプリケーション終了
        /// </summary>
        ApplicationStop = 8,

        /// <summary>
        /// システム再起動
        /// </summary>
        SystemRestart = 9,

        /// <summary>
        /// システムシャットダウン
        /// </summary>
        SystemShutdown = 10,

        /// <summary>
        /// None
        /// </summary>
        None = 11,

        /// <summary>
        /// ALARM FRAME
        /// </summary>
        AlarmFrame = 12,

        /// <summary>
        /// FISHEYE DISPLAY MODE FISHEYE
        /// </summary>
        FisheyeDisplayModeFisheye = 13,

        /// <summary>
        /// FISHEYE DISPLAY MODE 1PTZ
        /// </summary>
        FisheyeDisplayMode1Ptz = 14,

        /// <summary>
        /// FISHEYE DISPLAY MODE 4PTZ
        /// </summary>
        FisheyeDisplayMode4Ptz = 15,

        /// <summary>
        /// FISHEYE DISPLAY MODE PANORAMA
        /// </summary>
        FisheyeDisplayModePanorama = 16,

        /// <summary>
        /// FISHEYE DISPLAY MODE W-PANORAMA
        /// </summary>
        FisheyeDisplayModeWPanorama = 17,

        /// <summary>
        /// PLAY DATE
        /// </summary>
        PlayDate = 18,

        /// <summary>
        /// PlAY LAST
        /// </summary>
        PlayLast = 19,

        /// <summary>
        /// PLAY STOP
        /// </summary>
        PlayStop = 20,

        /// <summary>
        /// PLAY PAUSE
        /// </summary>
        PlayPause = 21,

        /// <summary>
        /// Display Alarm
        /// </summary>
        DisplayAlarm = 22
    }
    #endregion

    #region モニタID
    /// <summary>
    /// モニタID
    /// </summary>
    public enum MoniterId
    {
        /// <summary>
        /// 初期化値
        /// </summary>
        Initialize = -1,

        /// <summary>
        /// operation
        /// </summary>
        ope = 0,

        /// <summary>
        /// live1
        /// </summary>
        live1 = 1,

        /// <summary>
        /// live2
        /// </summary>
        live2 = 2,

        /// <summary>
        /// live3
        /// </summary>
        live3 = 3,

        /// <summary>
        /// live4
        /// </summary>
        live4 = 4
    }
    #endregion



}
