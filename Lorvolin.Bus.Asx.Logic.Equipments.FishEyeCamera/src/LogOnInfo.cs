/*
 * Holds the state of one camera login for a channel: UID, stream delivery, ports, audio settings,
 * per-codec picture and RTSP settings, fisheye mode, PTZ flag and presets. The constructor calls
 * CameraDataClear, and the same method resets an instance to its defaults at any later time. Clone
 * makes a shallow copy, so the preset dictionary and its PresetInfo objects are shared between the
 * copy and the source. Apart from the presets, every member is a plain field behind a get/set
 * property with no validation.
 */
using System;
using System.Collections.Generic;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera
{
    /// <summary>
    /// ログイン情報クラス
    /// </summary>
    public class LogOnInfo : ICloneable
    {
        #region 定数
        // MJPEG1 or 2フレームの最大解像度
        public const int Qxga = 2048;
        // MJPEG1 or 2フレームの第二解像度
        public const int FourVga = 1280;
        // MJPEG1 or 2フレームの第三解像度
        public const int Svga = 800;
        // MJPEG1 or 2フレームの第四解像度
        public const int Vga = 640;
        // MJPEG1 or 2フレームの最小解像度
        public const int QVga = 320;
        /// <summary>
        /// Like the constants above, these are compile-time constants: their values are copied into
        /// any code that uses them, and a change needs that code rebuilt.
        /// </summary>
        public const int Fhd = 1920;
        public const int Uxga = 1600;
        public const int Cam4k_2560 = 2560;
        public const int Cam4k_2816 = 2816;
        public const int Cam4k_2992 = 2992;
        // 5Mの最大解像度
        public const int Cam5m_2192 = 2192;
        #endregion

        /// <summary>
        /// CameraDataClear resets this to string.Empty, not null.
        /// </summary>
        private string _uid;
        private Delivery _delivery;
        private string _multicastAddress;
        private int _udpPort;
        /// <summary>
        /// Defaults to LogOnResult.NG, so an instance that was never filled in holds a failed
        /// result.
        /// </summary>
        private LogOnResult _logOnResult;
        /// <summary>
        /// The audio ports, bitrate and idle timers are plain ints with no range check, and
        /// CameraDataClear sets each of them to 0.
        /// </summary>
        private int _audioUdpPort;
        private int _audioBitrate;
        private AudioMode _audioMode;
        private int _inInterval;
        private int _outInterval;
        private int _outPort;

        private ImageCapture _imageCaptureMode;

        /// <summary>
        /// The MultiAutoSetting and RtspMode fields come in pairs per codec with suffixes 1 and 2.
        /// CameraDataClear resets all six of each, to None or 0.
        /// </summary>
        private MultiAutoSetting _multiAutoSettingMode_Mpeg_1;
        private MultiAutoSetting _multiAutoSettingMode_Mpeg_2;

        private MultiAutoSetting _multiAutoSettingMode_H264_1;
        private MultiAutoSetting _multiAutoSettingMode_H264_2;

        private MultiAutoSetting _multiAutoSettingMode_H265_1;
        private MultiAutoSetting _multiAutoSettingMode_H265_2;

        private AudioCodecType _audioCodec;

        private int _rtspMode_mpeg_1;

        private int _rtspMode_mpeg_2;

        private int _rtspMode_h264_1;
        private int _rtspMode_h264_2;
        private int _rtspMode_h265_1;
        private int _rtspMode_h265_2;
        private RatioType _ratio;
        /// <summary>
        /// CameraDataClear sets this to -1, while every other int field in the class goes to 0.
        /// </summary>
        private int _resolution;
        private FishEyeImageModeType _fishEyeImageMode;
        private FishEyeUpsideDownType _fishEyeUpsideDown;
        private FishEyePTZEnabledType _fishEyePTZEnabled;
        /// <summary>
        /// Created once with the instance and emptied in place, not replaced, by CameraDataClear,
        /// so anyone holding a reference sees the clear. A Clone shares this same dictionary.
        /// </summary>
        private Dictionary<int, PresetInfo> _fishEyePresetList =
            new Dictionary<int, PresetInfo>();

        /// <summary>
        /// UIDプロパティ
        /// </summary>
        public string Uid
        {
            // The setter accepts any value, including null; only CameraDataClear restores the
            // empty-string default.
            get{ return _uid; }
            set{ _uid = value; }
        }

        /// <summary>
        /// 配信方式プロパティ
        /// </summary>
        public Delivery Delivery
        {
            get{ return _delivery;  }
            set{ _delivery = value; }
        }

        /// <summary>
        /// マルチキャストアドレスプロパティ
        /// </summary>
        public string MulticastAddress
        {
            get{ return _multicastAddress;  }
            set{ _multicastAddress = value; }
        }

        /// <summary>
        /// UDPポート番号プロパティ
        /// </summary>
        public int UdpPort
        {
            get{ return _udpPort;  }
            set{ _udpPort = value; }
        }

        /// <summary>
        /// ログイン結果プロパティ
        /// </summary>
        public LogOnResult Result
        {
            get{ return _logOnResult;  }
            set{ _logOnResult = value; }
        }

        /// <summary>
        /// 音声受信用UDPポート番号プロパティ
        /// </summary>
        public int AudioUdpPort
        {
            get{ return _audioUdpPort;  }
            set{ _audioUdpPort = value; }
        }

        /// <summary>
        /// 音声通信 ビットレートプロパティ
        /// </summary>
        public int AudioBitrate
        {
            get{ return _audioBitrate;  }
            set{ _audioBitrate = value; }
        }

        /// <summary>
        /// 音声通信 許可モードプロパティ
        /// </summary>
        public AudioMode AudioMode
        {
            get{ return _audioMode;  }
            set{ _audioMode = value; }
        }

        /// <summary>
        /// 音声入力アイドルタイマープロパティ
        /// </summary>
        public int InInterval
        {
            get{ return _inInterval;  }
            set{ _inInterval = value; }
        }

        /// <summary>
        /// 音声出力アイドルタイマープロパティ
        /// </summary>
        public int OutInterval
        {
            get{ return _outInterval;  }
            set{ _outInterval = value; }
        }

        /// <summary>
        /// 音声送信用UDPポート番号プロパティ
        /// </summary>
        public int OutPort
        {
            get{ return _outPort;  }
            set{ _outPort = value; }
        }

        /// <summary>
        /// 静止画キャプチャーモードプロパティ
        /// </summary>
        public ImageCapture ImageCaptureMode
        {
            get{ return _imageCaptureMode;  }
            set{ _imageCaptureMode = value; }
        }

        /// <summary>
        /// 静止画マルチ設定１プロパティ
        /// </summary>
        public MultiAutoSetting MultiAutoSettingMode_Mpeg_1
        {
            get { return _multiAutoSettingMode_Mpeg_1; }
            set { _multiAutoSettingMode_Mpeg_1 = value; }
        }
        
        /// <summary>
        /// 静止画マルチ設定1-2プロパティ
        /// </summary>
        public MultiAutoSetting MultiAutoSettingMode_Mpeg_2
        {
            get { return _multiAutoSettingMode_Mpeg_2; }
            set { _multiAutoSettingMode_Mpeg_2 = value; }
        }

        /// <summary>
        /// 静止画マルチ設定２プロパティ
        /// </summary>
        public MultiAutoSetting MultiAutoSettingMode_H264_1
        {
            get { return _multiAutoSettingMode_H264_1; }
            set { _multiAutoSettingMode_H264_1 = value; }
        }
        
        /// <summary>
        /// 静止画マルチ設定2-2プロパティ
        /// </summary>
        public MultiAutoSetting MultiAutoSettingMode_H264_2
        {
            get { return _multiAutoSettingMode_H264_2; }
            set { _multiAutoSettingMode_H264_2 = value; }
        }

        /// <summary>
        /// 静止画マルチ設定３プロパティ
        /// </summary>
        public MultiAutoSetting MultiAutoSettingMode_H265_1
        {
            get { return _multiAutoSettingMode_H265_1; }
            set { _multiAutoSettingMode_H265_1 = value; }
        }

        /// <summary>
        /// 静止画マルチ設定3-2プロパティ
        /// </summary>
        public MultiAutoSetting MultiAutoSettingMode_H265_2
        {
            get { return _multiAutoSettingMode_H265_2; }
            set { _multiAutoSettingMode_H265_2 = value; }
        }

        /// <summary>
        /// 音声コーデックプロパティ
        /// </summary>
        public AudioCodecType AudioCodec
        {
            get{ return _audioCodec;  }
            set{ _audioCodec = value; }
        }

        /// <summary>
        /// RTSPマルチチャンネル設定(mpeg ch=1)プロパティ
        /// </summary>
        public int RtspMode_mpeg_1
        {
            get{ return _rtspMode_mpeg_1;  }
            set{ _rtspMode_mpeg_1 = value; }
        }

        /// <summary>
        /// RTSPマルチチャンネル設定(mpeg ch=2)プロパティ
        /// </summary>
        public int RtspMode_mpeg_2
        {
            get{ return _rtspMode_mpeg_2;  }
            set{ _rtspMode_mpeg_2 = value; }
        }

        /// <summary>
        /// RTSPマルチチャンネル設定(h264 ch=1)プロパティ
        /// </summary>
        public int RtspMode_h264_1
        {
            get { return _rtspMode_h264_1; }
            set { _rtspMode_h264_1 = value; }
        }

        /// <summary>
        /// RTSPマルチチャンネル設定(h264 ch=2)プロパティ
        /// </summary>
        public int RtspMode_h264_2
        {
            get { return _rtspMode_h264_2; }
            set { _rtspMode_h264_2 = value; }
        }

        /// <summary>
        /// RTSPマルチチャンネル設定(h.265 ch=1)プロパティ
        /// </summary>
        public int RtspMode_h265_1
        {
            get { return _rtspMode_h265_1; }
            set { _rtspMode_h265_1 = value; }
        }

        /// <summary>
        /// RTSPマルチチャンネル設定(h.265 ch=2)プロパティ
        /// </summary>
        public int RtspMode_h265_2
        {
            get { return _rtspMode_h265_2; }
            set { _rtspMode_h265_2 = value; }
        }

        /// <summary>
        /// 縦横比プロパティ
        /// </summary>
        public RatioType Ratio
        {
            get{ return _ratio;  }
            set{ _ratio = value; }
        }

        /// <summary>
        /// 解像度プロパティ
        /// </summary>
        public int Resolution
        {
            get{ return _resolution;  }
            set{ _resolution = value; }
        }

        /// <summary>
        /// 魚眼モードプロパティ
        /// </summary>
        public FishEyeImageModeType FishEyeImageMode
        {
            get{ return _fishEyeImageMode;  }
            set{ _fishEyeImageMode = value; }
        }

        /// <summary>
        /// 魚眼反転モードプロパティ
        /// </summary>
        public FishEyeUpsideDownType FishEyeUpsideDown
        {
            get{ return _fishEyeUpsideDown;  }
            set{ _fishEyeUpsideDown = value; }
        }

        /// <summary>
        /// 魚眼PTZ機能プロパティ
        /// </summary>
        public FishEyePTZEnabledType FishEyePTZEnabled
        {
            get{ return _fishEyePTZEnabled;  }
            set{ _fishEyePTZEnabled = value; }
        }

	    /// <summary>
        /// 魚眼プリセット値リストプロパティ
        /// </summary>
        public Dictionary<int, PresetInfo> FishEyePresetList
        {
            get{ return _fishEyePresetList;  }
            // After the dictionary is replaced, CameraDataClear empties the new one. If it is set
            // to null, CameraDataClear throws NullReferenceException.
            set{ _fishEyePresetList = value; }
        }

        /// <summary>
        /// Stores one fisheye preset as four doubles set only through the constructor. With no
        /// setters, a preset is changed by putting a new PresetInfo into the list.
        /// </summary>
        public class PresetInfo
        {
            private double _roll;
            private double _pitch;
            private double _yaw;
            private double _zoom;

            /// <summary>
            /// Values are stored exactly as given; nothing checks their range or units.
            /// </summary>
            public PresetInfo(double roll, double pitch, double yaw, double zoom)
            {
                _roll = roll;
                _pitch = pitch;
                _yaw = yaw;
                _zoom = zoom;
            }
            public double Roll
            {
                get { return _roll; }
            }
            public double Pitch
            {
                get { return _pitch; }
            }
            public double Yaw
            {
                get { return _yaw; }
            }
            public double Zoom
            {
                get { return _zoom; }
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LogOnInfo()
        {
            // Starting from CameraDataClear gives a new instance the same defaults as a reset one.
            CameraDataClear();
        }

        public object Clone()
        {
            // MemberwiseClone copies field values only. Strings and enums act as independent
            // copies, but the preset dictionary is the same object, so adding to or clearing
            // either instance's presets changes both.
            return MemberwiseClone();
        }

        /// <summary>
        /// カメラ情報の初期化
        /// </summary>
        public void CameraDataClear()
        {
            // Every field is reset here. A field added to the class needs a line here, or it keeps
            // its old value across a reset.
            _uid                      = string.Empty;
            // Delivery defaults to DualJpeg and Ratio to four_three, while the capture,
            // multi-setting, audio and fisheye enums go to None.
            _delivery                 = Delivery.DualJpeg;
            _multicastAddress         = string.Empty;
            _udpPort                  = 0;
            _logOnResult              = LogOnResult.NG;
            _imageCaptureMode         = ImageCapture.None;
            _multiAutoSettingMode_Mpeg_1 = MultiAutoSetting.None;
            _multiAutoSettingMode_Mpeg_2 = MultiAutoSetting.None;
            _multiAutoSettingMode_H264_1 = MultiAutoSetting.None;
            _multiAutoSettingMode_H264_2 = MultiAutoSetting.None;
            _multiAutoSettingMode_H265_1 = MultiAutoSetting.None;
            _multiAutoSettingMode_H265_2 = MultiAutoSetting.None;
            _rtspMode_mpeg_1          = 0;
            _rtspMode_mpeg_2          = 0;
            _rtspMode_h264_1          = 0;
            _rtspMode_h264_2          = 0;
            _rtspMode_h265_1          = 0;
            _rtspMode_h265_2          = 0;
            _ratio                    = RatioType.four_three;
            _resolution               = -1;
            _audioUdpPort             = 0;
            _audioBitrate             = 0;
            _audioMode                = AudioMode.None;
            _inInterval               = 0;
            _outInterval              = 0;
            _outPort                  = 0;
            _audioCodec               = AudioCodecType.None;
            _fishEyeImageMode         = FishEyeImageModeType.None;
            _fishEyeUpsideDown        = FishEyeUpsideDownType.None;
            _fishEyePTZEnabled        = FishEyePTZEnabledType.None;
            // Cleared in place, so a clone made earlier loses its presets too.
            _fishEyePresetList.Clear();
        }
    }
}
