/*
 * Holds the settings of one encoder channel. The constructor fixes the channel number, image
 * format, frame rate, camera ID, JPEG resolution and base stream type, and these are read-only
 * afterward. The log-on result, UID retry object, audio status, stream type, screen number and
 * layout values start at their defaults and are assigned later through setters. BaseStreamType and
 * StreamType are stored apart, so changing StreamType leaves the constructor's value intact.
 */
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
    /// <summary>
    /// エンコーダーCH情報クラス
    /// </summary>
    public class EncoderChInfo
    {
        /// <summary>LogOn情報</summary>
        private LogOnInfo _logOnInfo;

        /// <summary>Uid取得用リトライクラス</summary>
        private LogOnRetry _getUidRetry;

        /// <summary>音声の状態</summary>
        private AudioStatusComponent _audioStatus;

        /// <summary>エンコーダーCH</summary>
        private int _chNumber;

        /// <summary>画像フォーマット種別</summary>
        private int _imageFormat;

        /// <summary>フレームレート</summary>
        private float _frameRate;

        /// <summary>カメラID</summary>
        private int _cameraId;

        /// <summary>JPEG解像度</summary>
        private ResolutionType _jpegResolution;

        /// <summary>ベースストリームタイプ情報</summary>
        private int _baseStreamType;

        /// <summary>ストリームタイプ情報</summary>
        private int _streamType;

        /// <summary>画面番号</summary>
        private int _screenNumber;

        #region プロパティ

        /// <summary>
        /// LogOn情報の取得、設定を行う
        /// </summary>
        public LogOnInfo LogOnInfo
        {
            // Null until a caller assigns it; the getter returns whatever was last set, so readers
            // must allow for null before the first log-on.
            get { return _logOnInfo; }
            set { _logOnInfo = value; }
        }

        /// <summary>
        /// UID取得用リトライクラスの取得、設定を行う
        /// </summary>
        public LogOnRetry LogOnRetry
        {
            get { return _getUidRetry; }
            // Exposed as LogOnRetry but backed by _getUidRetry; like LogOnInfo it is null until
            // assigned.
            set { _getUidRetry = value; }
        }

        /// <summary>
        /// 音声の状態の取得、設定を行う
        /// </summary>
        public AudioStatusComponent AudioStatus
        {
            get { return _audioStatus; }
            set { _audioStatus = value; }
        }

        /// <summary>
        /// エンコーダーCHの取得を行う
        /// </summary>
        public int ChNumber
        {
            get { return _chNumber; }
        }

        /// <summary>
        /// 画像フォーマット種別を取得を行う
        /// </summary>
        public int ImageFormat
        {
            get { return _imageFormat; }
        }

        /// <summary>
        /// フレームレートの取得を行う
        /// </summary>
        public float FrameRate
        {
            get { return _frameRate; }
        }

        /// <summary>
        /// カメラIDの取得を行う
        /// </summary>
        public int CameraId
        {
            get { return _cameraId; }
        }

        /// <summary>
        /// JPEG解像度の取得を行う
        /// </summary>
        public ResolutionType JpegResolution
        {
            get { return _jpegResolution; }
        }

        /// <summary>
        /// ベースストリームタイプ情報の取得を行う
        /// </summary>
        public int BaseStreamType
        {
            get { return _baseStreamType; }
        }

        /// <summary>
        /// ストリームタイプ情報の取得、設定を行う
        /// </summary>
        public int StreamType
        {
            get { return _streamType; }
            // Settable independently of BaseStreamType, and nothing in this class keeps the two
            // values in step.
            set { _streamType = value; }
        }

        /// <summary>
        /// 画面番号の取得、設定を行う
        /// </summary>
        public int ScreenNumber
        {
            get { return _screenNumber; }
            // ScreenNumber starts at 0, and LayoutType and QuoridorType start at their enums' zero
            // value until a setter runs.
            set { _screenNumber = value; }
        }

        /// <summary>
        /// 画面レイアウトの取得、設定を行う
        /// </summary>
        public AreaLayoutType LayoutType { get; set; }

        /// <summary>
        /// 四分割レイアウトタイプの取得、設定を行う
        /// </summary>
        public AreaQuoridorType QuoridorType { get; set; }

        #endregion プロパティ

        /// <summary>
        /// 初期化を行う
        /// </summary>
        /// <param name="encoderCh">エンコーダーCH</param>
        /// <param name="imageFormat">画像フォーマット種別</param>
        /// <param name="frameRate">フレームレート</param>
        /// <param name="cameraId">カメラID</param>
        /// <param name="JpegResolution">JPEG解像度</param>
        public EncoderChInfo(int encoderCh, int imageFormat, float frameRate, int cameraId, ResolutionType JpegResolution, int baseStreamType)
        {
            // These six assignments are the only writes to the read-only fields, so changing any
            // of them needs a new instance.
            _chNumber = encoderCh;
            _imageFormat = imageFormat;
            _frameRate = frameRate;
            _cameraId = cameraId;
            _jpegResolution = JpegResolution;
            _baseStreamType = baseStreamType;
        }
    }
}
