/*
 * Holds what the login status CGI reports for one encoder channel. This covers the UID, delivery
 * and multicast settings, audio ports and modes, capture and auto-setting modes, RTSP modes,
 * ratio, resolution and the login Result. The constructor runs Clear, so a new instance already
 * carries the defaults that callers test, such as an empty Uid and a Result of NG. Properties are
 * plain get/set pairs with no checks, and Clone makes a field-by-field copy.
 */
using Lorvolin.Bus.Asx.Logic.Equipments;
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
	/// <summary>
	/// ログイン情報クラス
	/// </summary>
	public class LogOnInfo : ICloneable
	{
		/// <summary>
		/// 4VGA
		/// </summary>
		public const string FourVga = "1280";
		/// <summary>
		/// VGA
		/// </summary>
		public const string Vga = "640";
		/// <summary>
        /// QVGA
		/// </summary>
		public const string QVga = "320";

		/// <summary>
		/// [ログインステータス.CGI]Uidのフィールド
		/// </summary>
		private string _Uid;
		/// <summary>
		/// [ログインステータス.CGI]Deliveryのフィールド
		/// </summary>
		private Delivery _delivery;
		/// <summary>
		/// [ログインステータス.CGI]MulticastAddressのフィールド
		/// </summary>
		private string _multicastAddress;
		/// <summary>
		/// [ログインステータス.CGI]Portのフィールド
		/// </summary>
		private int _udpPort;
		/// <summary>
		/// ログイン結果
		/// </summary>
        private LogOnResult _logOnResult;
        /// <summary>
        /// [ログインステータス.CGI]UDP port for audioのフィールド
        /// </summary>
        private int _audioUdpPort;
        /// <summary>
        /// [ログインステータス.CGI]Audio bit rateのフィールド
        /// </summary>
        private int _audioBitrate;
        /// <summary>
        /// [ログインステータス.CGI]Audioのフィールド
        /// </summary>
        private AudioMode _audioMode;
        /// <summary>
        /// [ログインステータス.CGI]Transmission intervalのフィールド(IN)
        /// </summary>
        private int _inInterval;
        /// <summary>
        /// [ログインステータス.CGI]Transmission intervalのフィールド(OUT)
        /// </summary>
        private int _outInterval;
        /// <summary>
        /// [ログインステータス.CGI]Portのフィールド(OUT)
        /// </summary>
        private int _outPort;

		/// <summary>
		/// Jpeg撮影モード（[ログインステータス.CGI]Jpeg_Modeのフィールド）
		/// </summary>
		private ImageCapture _imageCaptureMode;
		/// <summary>
		/// マルチ・オートセットモード-Mpeg1（[ログインステータス.CGI]Multi_AutoSettingのフィールド)
		/// </summary>
		private MultiAutoSetting _multiAutoSettingMode_Mpeg_1;
		/// <summary>
		/// マルチ・オートセットモード-Mpeg2（[ログインステータス.CGI]Multi_AutoSettingのフィールド)
		/// </summary>
		private MultiAutoSetting _multiAutoSettingMode_Mpeg_2;
		/// <summary>
		/// マルチ・オートセットモード-H264_1（[ログインステータス.CGI]Multi_AutoSettingのフィールド)
		/// </summary>
		private MultiAutoSetting _multiAutoSettingMode_H264_1;
		/// <summary>
		/// マルチ・オートセットモード-H264_2（[ログインステータス.CGI]Multi_AutoSettingのフィールド)
		/// </summary>
		private MultiAutoSetting _multiAutoSettingMode_H264_2;
		/// <summary>
		/// MPEG配信Rtspモード-Mpeg1（[ログインステータス.CGI]RtspMode_mpegのフィールド)
		/// </summary>
		private int _rtspMode_mpeg_1;
		/// <summary>
		/// MPEG配信Rtspモード-Mpeg2（[ログインステータス.CGI]RtspMode_mpegのフィールド)
		/// </summary>
		private int _rtspMode_mpeg_2;
		/// <summary>
		/// MPEG配信Rtspモード-H264_1（[ログインステータス.CGI]RtspMode_mpegのフィールド)
		/// </summary>
		private int _rtspMode_h264_1;
		/// <summary>
		/// MPEG配信Rtspモード-H264_2（[ログインステータス.CGI]RtspMode_mpegのフィールド)
		/// </summary>
		private int _rtspMode_h264_2;

		/// <summary>
		/// E-FLIPのフィールド
		/// </summary>
		private RatioType _ratio;
		/// <summary>
		/// 解像度
		/// </summary>
		private int _resolution;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LogOnInfo()
		{
			// The constructor and Clear share one set of defaults, so a new object and a cleared
			// one hold the same values.
			this.Clear();
		}

		#region ICloneable メンバ

		/// <summary>
		/// オブジェクト複製
		/// </summary>
		/// <returns>オブジェクト</returns>
		public object Clone()
		{
			// MemberwiseClone copies each field's value. Strings and any reference-typed fields
			// end up shared between the copy and the original, while int fields are independent.
			return base.MemberwiseClone();
		}

		#endregion

		/// <summary>
		/// 各項目クリア
		/// </summary>
		public void Clear()
		{
			#region NT304固有情報
			//ログインステータスCGIから取得してくるパラメータをクリア
			this._Uid = string.Empty;
			// Delivery defaults to DualJpeg and the multicast address to empty until a response
			// sets them. The empty Uid set just above is what LogOnRetry reads as "no UID yet".
			this._delivery = Delivery.DualJpeg;
			this._multicastAddress = string.Empty;
			this._udpPort = 0;
			// Result starts at NG, so an instance that no request has filled in reports a failed
			// login. EncoderLogOnCgiSender overwrites it on a WebException, and LogOnRetry treats
			// only Ok as a successful retry.
			this._logOnResult = LogOnResult.NG;

			// ImageCapture.None is not ModeD1, so a reset object never triggers the JpegD1Error
			// check in EncoderLogOnCgiSender.
			this._imageCaptureMode = ImageCapture.None;

			// Each of the four streams (two MPEG-4 and two H.264) has its own auto-setting field
			// and RTSP mode field, and Clear resets all of them together.
			this._multiAutoSettingMode_Mpeg_1 = MultiAutoSetting.None;
			this._multiAutoSettingMode_Mpeg_2 = MultiAutoSetting.None;
			this._multiAutoSettingMode_H264_1 = MultiAutoSetting.None;
			this._multiAutoSettingMode_H264_2 = MultiAutoSetting.None;

			// RTSP modes are plain ints and are reset to 0.
			this._rtspMode_mpeg_1 = 0;
			this._rtspMode_mpeg_2 = 0;
			this._rtspMode_h264_1 = 0;
			this._rtspMode_h264_2 = 0;

			//帰ってきたEFLip
			this._ratio = RatioType.four_three;

			//事後設定のDefaultを-1に。
			this._resolution = -1;

            // Audio ports, bitrate and intervals are reset to 0 and the audio mode to NONE.
            // Nothing here tells a 0 that was never reported apart from a reported 0.
            this._audioUdpPort = 0;
            this._audioBitrate = 0;
            this._audioMode = AudioMode.NONE;
            this._inInterval = 0;
            this._outInterval = 0;
            this._outPort = 0;
#endregion
        }

#region プロパティ
        /// <summary>
        /// AudioMode取得
        /// </summary>
        public AudioMode AudioMode
        {
            // Setters in this region store the value as given, with no range or enum check; only
            // Clear restores the defaults.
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
        /// RtspMode_h264_2取得
        /// </summary>
        public int RtspMode_h264_2
        {
            get
            {
                return _rtspMode_h264_2;
            }
            set
            {
                _rtspMode_h264_2 = value;
            }
        }
        /// <summary>
        /// RtspMode_h264_1取得
        /// </summary>
        public int RtspMode_h264_1
        {
            get
            {
                return _rtspMode_h264_1;
            }
            set
            {
                _rtspMode_h264_1 = value;
            }
        }
        /// <summary>
        /// RtspMode_mpeg_2取得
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
        /// RtspMode_mpeg_1取得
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
        /// E-FLipの値取得
        /// </summary>
        public RatioType Ratio
        {
            // Clear resets this to four_three.
            get
            {
                return _ratio;
            }
            set
            {
                _ratio = value;
            }
        }
        /// <summary>
        /// Resolution取得
        /// </summary>
        public int Resolution
        {
            // Holds -1 after Clear until a caller assigns a value, and any int is accepted.
            get
            {
                return this._resolution;
            }
            set
            {
                this._resolution = value;
            }
        }
        /// <summary>
        /// [ログインステータス.CGI]Transmission intervalのフィールド(IN)
        /// </summary>
        public int InInterval
        {
            // 0 after Clear, as are OutInterval and OutPort below.
            get
            {
                return _inInterval;
            }
            set
            {
                _inInterval = value;
            }
        }
        /// <summary>
        /// [ログインステータス.CGI]Transmission intervalのフィールド(OUT)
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
        /// [ログインステータス.CGI]Portのフィールド(OUT)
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
        /// [ログインステータス.CGI]UDP port for audioのフィールド
        /// </summary>
        public int AudioUdpPort {
            // 0 after Clear, as is AudioBitrate below.
            get { return _audioUdpPort; }
            set { _audioUdpPort = value; }
        }
        /// <summary>
        /// [ログインステータス.CGI]Audio bit rateのフィールド
        /// </summary>
        public int AudioBitrate
        {
            get { return _audioBitrate; }
            set { _audioBitrate = value; }
        }
		/// <summary>
		/// [ログインステータス.CGI]Uidのプロパティ
		/// </summary>
		public string Uid
		{
			// LogOnRetry treats the login as done once this value is non-empty and int.Parse gives
			// 0 or more; a non-numeric value makes that parse throw.
			get
			{
				return this._Uid;
			}
			set
			{
				this._Uid = value;
			}
		}
		/// <summary>
		/// [ログインステータス.CGI]Deliveryのプロパティ
		/// </summary>
		public Delivery Delivery
		{
			get
			{
				return this._delivery;
			}
			set
			{
				this._delivery = value;
			}
		}
		/// <summary>
		/// [ログインステータス.CGI]MulticastAddressのプロパティ
		/// </summary>
		public string MulticastAddress
		{
			get
			{
				return this._multicastAddress;
			}
			set
			{
				this._multicastAddress = value;
			}
		}
		/// <summary>
		/// [ログインステータス.CGI]Portのプロパティ
		/// </summary>
		public int UdpPort
		{
			// 0 after Clear.
			get
			{
				return this._udpPort;
			}
			set
			{
				this._udpPort = value;
			}
		}
		/// <summary>
        /// ログイン結果
		/// </summary>
		public LogOnResult Result
		{
			// EncoderLogOnCgiSender sets this for D1 JPEG captures and for WebExceptions, and
			// LogOnRetry compares it with the result of the previous attempt.
			get
			{
				return this._logOnResult;
			}
			set
			{
				this._logOnResult = value;
			}
		}
		/// <summary>
		/// Jpeg撮影モードのプロパティ
		/// </summary>
		public ImageCapture ImageCaptureMode
		{
			// EncoderLogOnCgiSender compares this with ImageCapture.ModeD1 after a JPEG login.
			get
			{
				return this._imageCaptureMode;
			}
			set
			{
				this._imageCaptureMode = value;
			}
		}
		/// <summary>
		/// マルチ・オートセットモード-Mpeg1のプロパティ
		/// </summary>
		public MultiAutoSetting MultiAutoSettingMode_Mpeg_1
		{
			// This and the next three properties expose the per-stream auto-setting fields, and
			// each starts as MultiAutoSetting.None.
			get
			{
				return this._multiAutoSettingMode_Mpeg_1;
			}
			set
			{
				this._multiAutoSettingMode_Mpeg_1 = value;
			}
		}
		/// <summary>
		/// マルチ・オートセットモード-Mpeg2のプロパティ
		/// </summary>
		public MultiAutoSetting MultiAutoSettingMode_Mpeg_2
		{
			get
			{
				return this._multiAutoSettingMode_Mpeg_2;
			}
			set
			{
				this._multiAutoSettingMode_Mpeg_2 = value;
			}
		}
		/// <summary>
		/// マルチ・オートセットモード-H264_1のプロパティ
		/// </summary>
		public MultiAutoSetting MultiAutoSettingMode_H264_1
		{
			get
			{
				return this._multiAutoSettingMode_H264_1;
			}
			set
			{
				this._multiAutoSettingMode_H264_1 = value;
			}
		}
		/// <summary>
		/// マルチ・オートセットモード-H264_2のプロパティ
		/// </summary>
		public MultiAutoSetting MultiAutoSettingMode_H264_2
		{
			get
			{
				return this._multiAutoSettingMode_H264_2;
			}
			set
			{
				this._multiAutoSettingMode_H264_2 = value;
			}
		}

#endregion
		
	}
}
