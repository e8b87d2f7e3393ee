/*
 * Holds the per-camera state gathered at logon. This covers the session UID, delivery method and
 * multicast address, video and audio ports, audio settings, packet intervals, capture and
 * multi-auto-setting modes, per-stream RTSP options, aspect ratio and resolution. Each property is
 * a plain get/set over its field with no checks. CameraDataClear resets every field, and the
 * constructor calls it, so a new or cleared instance reads as not logged on: Result NG and an
 * empty Uid. Clone returns a shallow copy.
 */
using System;
using Lorvolin.Bus.Asx.Logic.Equipments;
namespace Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera
{
    /// <summary>
    /// カメラのログオン情報を保持するクラスです。
    /// </summary>
    public class LogOnInfo : ICloneable
    {
        /// <summary>
        /// QXGAを表す定数。
        /// </summary>
        public const string Qxga = "2048";

        /// <summary>
        /// 4VGAを表す定数。
        /// </summary>
        public const string FourVga = "1280";

        /// <summary>
        /// VGAを表す定数。
        /// </summary>
        public const string Vga = "640";

        /// <summary>
        /// QVGAを表す定数。
        /// </summary>
        public const string QVga = "320";

        /// <summary>
        /// FHDを表す定数。
        /// </summary>
        public const string Fhd = "1920";

        /// <summary>
        /// An empty string after a clear marks that no session has been set.
        /// </summary>
        private String _uid;

        /// <summary>
        /// Reset to DualJpeg by CameraDataClear, not to an empty value, so a cleared instance still
        /// names a delivery method.
        /// </summary>
        private Delivery _delivery;

        /// <summary>
        /// Reset to the empty string rather than null, so readers can call string methods on it
        /// without a null check after a clear.
        /// </summary>
        private String _multicastAddress;

        /// <summary>
        /// Reset to 0 by CameraDataClear.
        /// </summary>
        private int _udpPort;

        /// <summary>
        /// NG until a caller stores another result, including after every clear.
        /// </summary>
        private LogOnResult _logOnResult;

        /// <summary>
        /// Reset to 0 together with the other audio fields.
        /// </summary>
        private int _audioUdpPort;

        private int _audioBitrate;

        /// <summary>
        /// None after a clear, matching the mode the status analyzer uses for an aEnable value of
        /// "0".
        /// </summary>
        private AudioMode _audioMode;

        /// <summary>
        /// Reset to 0; the unit is whatever the caller stores, since nothing here converts it.
        /// </summary>
        private int _inInterval;

        /// <summary>
        /// Reset to 0, the same as InInterval.
        /// </summary>
        private int _outInterval;

        private int _outPort;

        /// <summary>
        /// None after a clear.
        /// </summary>
        private ImageCapture _imageCaptureMode;

        /// <summary>
        /// The four multi-auto-setting fields are set independently per stream, and all reset to
        /// None.
        /// </summary>
        private MultiAutoSetting _multiAutoSettingMode_Mpeg_1;

        private MultiAutoSetting _multiAutoSettingMode_Mpeg_2;

        private MultiAutoSetting _multiAutoSettingMode_H264_1;

        private MultiAutoSetting _multiAutoSettingMode_H264_2;

        /// <summary>
        /// The four RTSP options are stored as plain ints and reset to 0; no range is enforced.
        /// </summary>
        private int _rtspMode_mpeg_1;

        private int _rtspMode_mpeg_2;

        private int _rtspMode_h264_1;

        private int _rtspMode_h264_2;

        /// <summary>
        /// Defaults to four_three after a clear.
        /// </summary>
        private RatioType _ratio;

        /// <summary>
        /// Reset to -1, unlike the other numeric fields, which reset to 0. A value of 0 therefore
        /// is not what a cleared instance holds.
        /// </summary>
        private int _resolution;

        /// <summary>
        /// UIDを取得または設定します。
        /// </summary>
        public String Uid
        {
            get
            {
                return _uid;
            }
            // Stores null as given, so Uid can be null even though a clear always sets it to the
            // empty string.
            set
            {
                _uid = value;
            }
        }

        /// <summary>
        /// 配信方式を取得または設定します。
        /// </summary>
        public Delivery Delivery
        {
            get
            {
                return _delivery;
            }
            set
            {
                _delivery = value;
            }
        }

        /// <summary>
        /// 配信用マルチキャストアドレスを取得または設定します。
        /// </summary>
        public String MulticastAddress
        {
            get
            {
                return _multicastAddress;
            }
            set
            {
                _multicastAddress = value;
            }
        }

        /// <summary>
        /// UDP用ポートを取得または設定します。
        /// </summary>
        public int UdpPort
        {
            get
            {
                return _udpPort;
            }
            // Any int is accepted, including values outside the 0 to 65535 port range.
            set
            {
                _udpPort = value;
            }
        }

        /// <summary>
        /// カメラのログオン結果を取得または設定します。
        /// </summary>
        public LogOnResult Result
        {
            get
            {
                return _logOnResult;
            }
            set
            {
                _logOnResult = value;
            }
        }

        /// <summary>
        /// 音声受信用UDPポートを取得または設定します。
        /// </summary>
        public int AudioUdpPort
        {
            get
            {
                return _audioUdpPort;
            }
            // Like UdpPort, no range check is applied.
            set
            {
                _audioUdpPort = value;
            }
        }

        /// <summary>
        /// 音声のビットレートを取得または設定します。
        /// </summary>
        public int AudioBitrate
        {
            get
            {
                return _audioBitrate;
            }
            set
            {
                _audioBitrate = value;
            }
        }
        
        /// <summary>
        /// 音声の通信状態を取得または設定します。
        /// </summary>
        public AudioMode AudioMode
        {
            get
            {
                return _audioMode;
            }
            set
            {
                _audioMode = value;
            }
        }

        /// <summary>
        /// [非セキュア][セキュア]JPEGと[セキュア]メタデータのパケット送信間隔を取得または設定します。
        /// </summary>
        public int InInterval
        {
            get
            {
                return _inInterval;
            }
            // Negative values are stored as given.
            set
            {
                _inInterval = value;
            }
        }
        
        /// <summary>
        /// [セキュア]H.264とE-PTZステータスのパケット送信間隔を取得または設定します。
        /// </summary>
        public int OutInterval
        {
            get
            {
                return _outInterval;
            }
            set
            {
                _outInterval = value;
            }
        }

        /// <summary>
        /// [非セキュア][セキュア]メタデータのポート番号を取得または設定します。
        /// </summary>
        public int OutPort
        {
            get
            {
                return _outPort;
            }
            set
            {
                _outPort = value;
            }
        }

        /// <summary>
        /// 静止画取得機能を取得または設定します。
        /// </summary>
        public ImageCapture ImageCaptureMode
        {
            get
            {
                return _imageCaptureMode;
            }
            set
            {
                _imageCaptureMode = value;
            }
        }

        /// <summary>
        /// マルチ自動設定機能(MPEG-1)を取得または設定します。
        /// </summary>
        public MultiAutoSetting MultiAutoSettingMode_Mpeg_1
        {
            get
            {
                return _multiAutoSettingMode_Mpeg_1;
            }
            set
            {
                _multiAutoSettingMode_Mpeg_1 = value;
            }
        }

        /// <summary>
        /// マルチ自動設定機能(MPEG-2)を取得または設定します。
        /// </summary>
        public MultiAutoSetting MultiAutoSettingMode_Mpeg_2
        {
            get { 
                return _multiAutoSettingMode_Mpeg_2;
            }
            set
            { 
                _multiAutoSettingMode_Mpeg_2 = value;
            }
        }

        /// <summary>
        /// マルチ自動設定機能(H.264(1ch))を取得または設定します。
        /// </summary>
        public MultiAutoSetting MultiAutoSettingMode_H264_1
        {
            get { 
                return _multiAutoSettingMode_H264_1;
            }
            set
            { 
                _multiAutoSettingMode_H264_1 = value;
            }
        }

        /// <summary>
        /// マルチ自動設定機能(H.264(2ch))を取得または設定します。
        /// </summary>
        public MultiAutoSetting MultiAutoSettingMode_H264_2
        {
            get { 
                return _multiAutoSettingMode_H264_2;
            }
            set
            { 
                _multiAutoSettingMode_H264_2 = value;
            }
        }

        /// <summary>
        /// MPEG-1のRTSP再送制御指定を取得または設定します。
        /// </summary>
        public int RtspMode_mpeg_1
        {
            get
            {
                return _rtspMode_mpeg_1;
            }
            set
            {
                _rtspMode_mpeg_1 = value;
            }
        }

        /// <summary>
        /// MPEG-2のRTSP再送制御指定を取得または設定します。
        /// </summary>
        public int RtspMode_mpeg_2
        {
            get
            {
                return _rtspMode_mpeg_2;
            }
            set
            {
                _rtspMode_mpeg_2 = value;
            }
        }

        /// <summary>
        /// H264(1ch)のRTSP再送制御指定を取得または設定します。
        /// </summary>
        public int RtspMode_h264_1
        {
            get {
                return _rtspMode_h264_1;
            }
            set {
                _rtspMode_h264_1 = value;
            }
        }

        /// <summary>
        /// H264(2ch)のRTSP再送制御指定を取得または設定します。
        /// </summary>
        public int RtspMode_h264_2
        {
            get {
                return _rtspMode_h264_2;
            }
            set {
                _rtspMode_h264_2 = value;
            }
        }

        /// <summary>
        /// Ratio
        /// </summary>
        public RatioType Ratio
        {
            get {
                return _ratio;
            }
            set {
                _ratio = value;
            }
        }

        /// <summary>
        /// Resolution
        /// </summary>
        public int Resolution
        {
            // The getter returns -1 until a resolution is stored after construction or a clear.
            get {
                return _resolution;
            }
            set {
                _resolution = value;
            }
        }
        
        /// <summary>
        /// デフォルトコンストラクタ。
        /// </summary>
        public LogOnInfo()
        {
            // Delegating to CameraDataClear gives a new instance exactly the same values as a
            // cleared one.
            CameraDataClear();
        }

        /// <summary>
        /// クローンメソッド。
        /// </summary>
        /// <returns>コピー&実体化したオブジェクト</returns>
        public object Clone()
        {
            // MemberwiseClone copies each field as is. Strings and value fields are independent in
            // the copy, but any reference-typed field value is shared with the original.
            return MemberwiseClone();
        }
        
        /// <summary>
        /// プロパティ初期化メソッド。
        /// </summary>
        public void CameraDataClear()
        {
            // Every field is reset here, so a field added to the class must also be added below or
            // it will keep its old value across a clear.
            _uid = String.Empty;
            _delivery = Delivery.DualJpeg;
            _multicastAddress = String.Empty;
            _udpPort = 0;
            _logOnResult = LogOnResult.NG;
            _imageCaptureMode = ImageCapture.None;
            _multiAutoSettingMode_Mpeg_1 = MultiAutoSetting.None;
            _multiAutoSettingMode_Mpeg_2 = MultiAutoSetting.None;
            _multiAutoSettingMode_H264_1 = MultiAutoSetting.None;
            _multiAutoSettingMode_H264_2 = MultiAutoSetting.None;
            _rtspMode_mpeg_1 = 0;
            _rtspMode_mpeg_2 = 0;
            _rtspMode_h264_1 = 0;
            _rtspMode_h264_2 = 0;
            _ratio = RatioType.four_three;
            // -1 is the only negative reset value in this method.
            _resolution = -1;

            // Audio, interval and metadata-port fields are reset to their zero or None values in
            // the same way as the video fields above.
            _audioUdpPort = 0;
            _audioBitrate = 0;
            _audioMode = AudioMode.None;
            _inInterval = 0;
            _outInterval = 0;
            _outPort = 0;
        }
    }
}
