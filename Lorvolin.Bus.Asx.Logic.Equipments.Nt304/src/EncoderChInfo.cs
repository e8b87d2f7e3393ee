using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
    /// エンコーダのチャンネル情報を管理するクラス
    /// </summary>
    public class EncoderChInfo
    {
        // === メンバ変数 ===

        /// <summary>
        /// ログオン情報
        /// </summary>
        private LogOnInfo _logOnInfo;
        /// <summary>
        /// ログオンリトライ構造体
        /// </summary>
        private LogOnRetry _getUidRetry;
        /// <summary>
        /// エンコーダからの音声状態
        /// </summary>
        private AudioStatusComponent _audioStatus;
        /// <summary>
        /// ch番号
        /// </summary>
        private int _chNumber;
        /// <summary>
        /// デコーダに渡す画像フォーマット
        /// </summary>
        private int _imageFormat;
        /// <summary>
        /// フレームレート
        /// </summary>
        private float _frameRate;
        /// <summary>
        /// カメラID
        /// </summary>
        private int _cameraId;
        /// <summary>
        /// jpeg解像度
        /// </summary>
        private int _jpegResolution;
        /// <summary>
        /// ストリームタイプ
        /// </summary>
        private int _streamType;
        /// <summary>
        /// コントロールのストリームタイプ
        /// </summary>
        private int _baseStreamType;
        //logOn結果格納用
        public LogOnInfo LogOnInfo { get { return _logOnInfo; } set { _logOnInfo = value; } }
        //Get_Uidのリトライクラス
        public LogOnRetry LogOnRetry { get { return _getUidRetry; } set { _getUidRetry = value; } }
        //Audio監視用メンバ変数
        public AudioStatusComponent AudioStatus { get { return _audioStatus; } set { _audioStatus = value; } }

        ///ch番号を返すメソッド
        public int ChNumber { get { return _chNumber; } }
        ///画像フォーマットを返すメソッド
        public int ImageFormat { get { return _imageFormat; } }
        ///フレームレートを返すメソッド
        public float FrameRate { get { return _frameRate; } }
        ///カメラIDを返すメソッド
        public int CameraId { get { return _cameraId; } }
        ///JPEG解像度を返すメソッド
        public int JpegResolution { get { return _jpegResolution; } }
        ///Baseのストリームタイプを返すメソッド
        public int BaseStreamType { get { return _baseStreamType; } }
        ///ストリームタイプを返すメソッド
        public int StreamType { get { return _streamType; } set { _streamType = value; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="encoderCh">ch番号</param>
        /// <param name="imageFormat">画像フォーマット</param>
        /// <param name="frameRate">フレームレート</param>
        /// <param name="cameraId">カメラID</param>
        /// <param name="JpegResolution">JPEG解像度</param>
        /// <param name="StreamType">ストリームタイプ</param>
        public EncoderChInfo(int encoderCh, int imageFormat, float frameRate, int cameraId, int JpegResolution, int StreamType)
        {
            // Each value is fixed at construction; only StreamType and the logon, retry and audio
            // holders can be replaced afterwards.
            _chNumber = encoderCh;
            _imageFormat = imageFormat;
            _frameRate = frameRate;
            _cameraId = cameraId;
            _jpegResolution = JpegResolution;
            _streamType = StreamType;
            // The base stream type starts equal to the current one and has no setter, so it keeps
            // the constructor value while StreamType may later be changed through its setter.
            _baseStreamType = StreamType;
        }
    }
}
