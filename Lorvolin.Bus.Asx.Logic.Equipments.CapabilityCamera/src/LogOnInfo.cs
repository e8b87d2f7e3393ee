/*
 * Holds what a camera log-on reply yields: the UID, delivery method, multicast address and ports,
 * audio settings, timeout values, capture mode, per-stream auto-mix and protocol settings, aspect
 * ratio and resolution, plus the log-on result. Every field sits behind a plain get/set property
 * with no validation. The constructor and CameraDataClear set the same defaults, with Result set
 * to NG, so an object that no reply has filled reads as a failed log-on. LogOnCgiSender relies on
 * this when it returns the default object with only Result changed.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
	using System;

	/// <summary>
	/// LogOnInfo Class
	/// </summary>
	public class LogOnInfo : ICloneable
	{
		/// <summary>横解像度(2048)</summary>
		public const string Qxga = "2048";

		/// <summary>横解像度(1280)</summary>
		public const string FourVga = "1280";

		/// <summary>横解像度(800)</summary>
		public const string Svga = "800";

		/// <summary>横解像度(640)</summary>
		public const string Vga = "640";

		/// <summary>横解像度(320)</summary>
		public const string QVga = "320";

		/// <summary>横解像度(1920)</summary>
		public const string Fhd = "1920";

		/// <summary>横解像度(160)</summary>
		public const string P160 = "160";

		/// <summary>横解像度(400)</summary>
		public const string P400 = "400";

		/// <summary>横解像度(1600)</summary>
		public const string Uxga = "1600";

		/// <summary>カメラから初回取得したUID</summary>
		private string _uid;

		/// <summary>配信方式</summary>
		private Delivery _delivery;

		/// <summary>マルチキャストアドレス</summary>
		private string _multicastAddress;

		/// <summary>Mpeg-4 UDP port番号</summary>
		/// <remarks>ハイレゾMpeg-4画像・サブMpeg-4画像・HSM対応Mpeg-4画像の受信ポート</remarks>
		private int _udpPort;

		/// <summary>ログオン結果</summary>
		private LogOnResult _logOnResult;

		/// <summary>音声受信UDPポート</summary>
		private int _audioUdpPort;

		/// <summary>音声配信レート</summary>
		/// <remarks>音声配信レート</remarks>
		private int _audioBitrate;

		/// <summary>音声制御モード</summary>
		/// <remarks>音声制御モード</remarks>
		private AudioMode _audioMode;

		/// <summary>通信タイムアウト検出時間1</summary>
		/// <remarks>通信タイムアウト検出時間1</remarks>
		private int _inInterval;

		/// <summary>通信タイムアウト検出時間2</summary>
		/// <remarks>通信タイムアウト検出時間2</remarks>
		private int _outInterval;

		/// <summary>使用するポート番号</summary>
		/// <remarks>使用するポート番号</remarks>
		private int _outPort;

		/// <summary>画像配信モード</summary>
		private ImageCapture _imageCaptureMode;

		/// <summary>Mpeg-4のJpeg自動混在モード</summary>
		/// <remarks>自動画質</remarks>
		/// <remarks>速度</remarks>
		private MultiAutoSetting _multiAutoSettingMode_Mpeg_1;

		/// <summary>Mpeg-4のJpeg自動混在モード</summary>
		/// <remarks>自動画質</remarks>
		/// <remarks>速度</remarks>
		private MultiAutoSetting _multiAutoSettingMode_Mpeg_2;

		/// <summary>Mpeg-4のJpeg自動混在モード</summary>
		/// <remarks>自動画質</remarks>
		/// <remarks>速度</remarks>
		private MultiAutoSetting _multiAutoSettingMode_Mpeg_3;

		/// <summary>Mpeg-4のJpeg自動混在モード</summary>
		/// <remarks>自動画質</remarks>
		/// <remarks>速度</remarks>
		private MultiAutoSetting _multiAutoSettingMode_Mpeg_4;

		/// <summary>H.264のJpeg自動混在モード</summary>
		/// <remarks>自動画質</remarks>
		/// <remarks>速度</remarks>
		private MultiAutoSetting _multiAutoSettingMode_H264_1;

		/// <summary>H.264のJpeg自動混在モード</summary>
		/// <remarks>自動画質</remarks>
		/// <remarks>速度</remarks>
		private MultiAutoSetting _multiAutoSettingMode_H264_2;

		/// <summary>H.264のJpeg自動混在モード</summary>
		/// <remarks>自動画質</remarks>
		/// <remarks>速度</remarks>
		private MultiAutoSetting _multiAutoSettingMode_H264_3;

		/// <summary>H.264のJpeg自動混在モード</summary>
		/// <remarks>自動画質</remarks>
		/// <remarks>速度</remarks>
		private MultiAutoSetting _multiAutoSettingMode_H264_4;

		// ソース改善項目No.127
		/// <summary>使用音声圧縮形式</summary>
		private AudioCodecType _audioCodec;

		/// <summary>Mpeg-4の通信プロトコル</summary>
		/// <remarks>ハイレゾ画像</remarks>
		/// <remarks>サブ画像</remarks>
		private int _rtspMode_mpeg_1;

		/// <summary>Mpeg-4の通信プロトコル</summary>
		/// <remarks>ハイレゾ画像</remarks>
		/// <remarks>サブ画像</remarks>
		private int _rtspMode_mpeg_2;

		/// <summary>Mpeg-4の通信プロトコル</summary>
		/// <remarks>ハイレゾ画像</remarks>
		/// <remarks>サブ画像</remarks>
		private int _rtspMode_mpeg_3;

		/// <summary>Mpeg-4の通信プロトコル</summary>
		/// <remarks>ハイレゾ画像</remarks>
		/// <remarks>サブ画像</remarks>
		private int _rtspMode_mpeg_4;

		/// <summary>H.264の通信プロトコル</summary>
		/// <remarks>ハイレゾ画像</remarks>
		/// <remarks>サブ画像</remarks>
		private int _rtspMode_h264_1;

		/// <summary>H.264の通信プロトコル</summary>
		/// <remarks>ハイレゾ画像</remarks>
		/// <remarks>サブ画像</remarks>
		private int _rtspMode_h264_2;

		/// <summary>H.264の通信プロトコル</summary>
		/// <remarks>ハイレゾ画像</remarks>
		/// <remarks>サブ画像</remarks>
		private int _rtspMode_h264_3;

		/// <summary>H.264の通信プロトコル</summary>
		/// <remarks>ハイレゾ画像</remarks>
		/// <remarks>サブ画像</remarks>
		private int _rtspMode_h264_4;

		// ソース改善項目No.147GPD pt08-837-k
		/// <summary>使用画像フォーマット（画像比率）</summary>
		private RatioType _ratio;

		/// <summary>使用画像フォーマット（画像解像度）</summary>
		private int _resolution;

		/// <summary>カメラから初回取得したUIDを取得する</summary>
		/// <value>カメラから初回取得したUID</value>
		public string Uid
		{
			// An empty UID means no log-on. The audio status poller sends only while the UID is
			// non-empty, and compares it with the outbound audio UID to decide on Refuse.
			get
			{
				return _uid;
			}
			// The setter accepts null as well as empty, and the poller's IsNullOrEmpty check
			// treats both as not logged on.
			set
			{
				_uid = value;
			}
		}

		/// <summary>配信方式取得する</summary>
		/// <value>配信方式</value>
		public Delivery Delivery
		{
			// The delivery method defaults to DualJpeg after CameraDataClear.
			get
			{
				return _delivery;
			}
			set
			{
				_delivery = value;
			}
		}

		/// <summary>マルチキャストアドレスを取得する</summary>
		/// <value>マルチキャストアドレス</value>
		public string MulticastAddress
		{
			// The address is an empty string after clearing, and no format check is done when it
			// is set.
			get
			{
				return _multicastAddress;
			}
			set
			{
				_multicastAddress = value;
			}
		}

		/// <summary>Mpeg-4 UDP port番号を取得する</summary>
		/// <value>Mpeg-4 UDP port番号</value>
		public int UdpPort
		{
			// Zero is what CameraDataClear leaves, so the port also reads 0 when no reply has set
			// it.
			get
			{
				return _udpPort;
			}

			set
			{
				_udpPort = value;
			}
		}

		/// <summary>ログオン結果を取得する</summary>
		/// <value>ログオン結果</value>
		public LogOnResult Result
		{
			// LogOnCgiSender overwrites this with certificate, HTTPS, Timeout or ResolutionError
			// codes, and NG is the cleared default.
			get
			{
				return _logOnResult;
			}

			set
			{
				// Setting Result does not touch any other field, which is how LogOnCgiSender
				// reports an error on an otherwise default object.
				_logOnResult = value;
			}
		}

		/// <summary>音声受信UDPポートを取得する</summary>
		/// <value>音声受信UDPポート</value>
		public int AudioUdpPort
		{
			get
			{
				return _audioUdpPort;
			}

			set
			{
				_audioUdpPort = value;
			}
		}

		/// <summary>音声配信レートを取得する</summary>
		/// <value>音声配信レート</value>
		public int AudioBitrate
		{
			// The bitrate is stored as the int given, and 0 marks a cleared object.
			get
			{
				return _audioBitrate;
			}

			set
			{
				_audioBitrate = value;
			}
		}

		/// <summary>音声制御モードを取得する</summary>
		/// <value>音声制御モード</value>
		public AudioMode AudioMode
		{
			// The mode is NoAudio after clearing. AudioStatusCgiRetAnalyzer maps the camera's
			// aEnable values onto the same AudioMode type.
			get
			{
				return this._audioMode;
			}

			set
			{
				this._audioMode = value;
			}
		}

		/// <summary>通信タイムアウト検出時間1を取得する</summary>
		/// <value>通信タイムアウト検出時間1</value>
		public int InInterval
		{
			// The two timeout values are stored as given, with no unit conversion, and both clear
			// to 0.
			get
			{
				return this._inInterval;
			}

			set
			{
				this._inInterval = value;
			}
		}

		/// <summary>通信タイムアウト検出時間2を取得する</summary>
		/// <value>通信タイムアウト検出時間2</value>
		public int OutInterval
		{
			get
			{
				return this._outInterval;
			}

			set
			{
				this._outInterval = value;
			}
		}

		/// <summary>使用するポート番号を取得する</summary>
		/// <value>使用するポート番号</value>
		public int OutPort
		{
			get
			{
				return this._outPort;
			}

			set
			{
				this._outPort = value;
			}
		}

		/// <summary>画像配信モードを取得する</summary>
		/// <value>画像配信モード</value>
		public ImageCapture ImageCaptureMode
		{
			// LogOnCgiSender reads this for Jpeg log-ons, where Mode13 together with a VGA request
			// turns the result into ResolutionError. The mode is None after clearing.
			get
			{
				return _imageCaptureMode;
			}

			set
			{
				_imageCaptureMode = value;
			}
		}

		/// <summary>Mpeg-4のJpeg自動混在モード（画像品質優先）を取得する</summary>
		/// <value>Mpeg-4のJpeg自動混在モード（画像品質優先）</value>
		public MultiAutoSetting MultiAutoSettingMode_Mpeg_1
		{
			// The four Mpeg-4 and four H.264 auto-mix slots are separate fields with identical
			// accessors, and CameraDataClear sets all eight to None.
			get
			{
				return _multiAutoSettingMode_Mpeg_1;
			}

			set
			{
				_multiAutoSettingMode_Mpeg_1 = value;
			}
		}

		/// <summary>Mpeg-4のJpeg自動混在モード（画像品質優先）を取得する</summary>
		/// <value>Mpeg-4のJpeg自動混在モード（画像品質優先）</value>
		public MultiAutoSetting MultiAutoSettingMode_Mpeg_2
		{
			get
			{
				return _multiAutoSettingMode_Mpeg_2;
			}

			set
			{
				_multiAutoSettingMode_Mpeg_2 = value;
			}
		}

		/// <summary>Mpeg-4のJpeg自動混在モード（画像品質優先）を取得する</summary>
		/// <value>Mpeg-4のJpeg自動混在モード（画像品質優先）</value>
		public MultiAutoSetting MultiAutoSettingMode_Mpeg_3
		{
			get
			{
				return _multiAutoSettingMode_Mpeg_3;
			}

			set
			{
				_multiAutoSettingMode_Mpeg_3 = value;
			}
		}

		/// <summary>Mpeg-4のJpeg自動混在モード（画像品質優先）を取得する</summary>
		/// <value>Mpeg-4のJpeg自動混在モード（画像品質優先）</value>
		public MultiAutoSetting MultiAutoSettingMode_Mpeg_4
		{
			get
			{
				return _multiAutoSettingMode_Mpeg_4;
			}

			set
			{
				_multiAutoSettingMode_Mpeg_4 = value;
			}
		}

		/// <summary>H.264のJpeg自動混在モード（画像品質優先）を取得する</summary>
		/// <value>H.264のJpeg自動混在モード（画像品質優先）</value>
		public MultiAutoSetting MultiAutoSettingMode_H264_1
		{
			get
			{
				return _multiAutoSettingMode_H264_1;
			}

			set
			{
				_multiAutoSettingMode_H264_1 = value;
			}
		}

		/// <summary>H.264のJpeg自動混在モード（画像品質優先）を取得する</summary>
		/// <value>H.264のJpeg自動混在モード（画像品質優先）</value>
		public MultiAutoSetting MultiAutoSettingMode_H264_2
		{
			get
			{
				return _multiAutoSettingMode_H264_2;
			}

			set
			{
				_multiAutoSettingMode_H264_2 = value;
			}
		}

		/// <summary>H.264のJpeg自動混在モード（画像品質優先）を取得する</summary>
		/// <value>H.264のJpeg自動混在モード（画像品質優先）</value>
		public MultiAutoSetting MultiAutoSettingMode_H264_3
		{
			get
			{
				return _multiAutoSettingMode_H264_3;
			}

			set
			{
				_multiAutoSettingMode_H264_3 = value;
			}
		}

		/// <summary>H.264のJpeg自動混在モード（画像品質優先）を取得する</summary>
		/// <value>H.264のJpeg自動混在モード（画像品質優先）</value>
		public MultiAutoSetting MultiAutoSettingMode_H264_4
		{
			get
			{
				return _multiAutoSettingMode_H264_4;
			}

			set
			{
				_multiAutoSettingMode_H264_4 = value;
			}
		}


		// ソース改善項目No.127
		/// <summary>使用音声圧縮形式を取得する</summary>
		/// <value>使用音声圧縮形式</value>
		public AudioCodecType AudioCodec
		{
			// The codec is None after clearing, which is the state before any codec is known.
			get
			{
				return this._audioCodec;
			}
			
			set
			{
				this._audioCodec = value;
			}
		}

		/// <summary>Mpeg-4の通信プロトコル（ハイレゾ画像）を取得する</summary>
		/// <value>Mpeg-4の通信プロトコル（ハイレゾ画像）</value>
		public int RtspMode_mpeg_1
		{
			// The eight protocol modes are plain ints, and 0 is the cleared value for each.
			get
			{
				return _rtspMode_mpeg_1;
			}

			set
			{
				// Nothing links a protocol mode to its matching auto-mix slot; each one is set on
				// its own.
				_rtspMode_mpeg_1 = value;
			}
		}

		/// <summary>Mpeg-4の通信プロトコル（ハイレゾ画像）を取得する</summary>
		/// <value>Mpeg-4の通信プロトコル（ハイレゾ画像）</value>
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

		/// <summary>Mpeg-4の通信プロトコル（ハイレゾ画像）を取得する</summary>
		/// <value>Mpeg-4の通信プロトコル（ハイレゾ画像）</value>
		public int RtspMode_mpeg_3
		{
			get
			{
				return _rtspMode_mpeg_3;
			}

			set
			{
				_rtspMode_mpeg_3 = value;
			}
		}

		/// <summary>Mpeg-4の通信プロトコル（ハイレゾ画像）を取得する</summary>
		/// <value>Mpeg-4の通信プロトコル（ハイレゾ画像）</value>
		public int RtspMode_mpeg_4
		{
			get
			{
				return _rtspMode_mpeg_4;
			}

			set
			{
				_rtspMode_mpeg_4 = value;
			}
		}

		/// <summary>H.264の通信プロトコル（ハイレゾ画像）を取得する</summary>
		/// <value>H.264の通信プロトコル（ハイレゾ画像）</value>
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

		/// <summary>H.264の通信プロトコル（ハイレゾ画像）を取得する</summary>
		/// <value>H.264の通信プロトコル（ハイレゾ画像）</value>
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

		/// <summary>H.264の通信プロトコル（ハイレゾ画像）を取得する</summary>
		/// <value>H.264の通信プロトコル（ハイレゾ画像）</value>
		public int RtspMode_h264_3
		{
			get
			{
				return _rtspMode_h264_3;
			}

			set
			{
				_rtspMode_h264_3 = value;
			}
		}

		/// <summary>H.264の通信プロトコル（ハイレゾ画像）を取得する</summary>
		/// <value>H.264の通信プロトコル（ハイレゾ画像）</value>
		public int RtspMode_h264_4
		{
			get
			{
				return _rtspMode_h264_4;
			}

			set
			{
				_rtspMode_h264_4 = value;
			}
		}

		// ソース改善項目No.147GPD pt08-837-k
		/// <summary>使用画像フォーマット（画像比率）を取得する</summary>
		/// <value>使用画像フォーマット（画像比率）</value>
		public RatioType Ratio
		{
			get
			{
				return this._ratio;
			}

			set
			{
				this._ratio = value;
			}
		}

		/// <summary>使用画像フォーマット（画像解像度）を取得する</summary>
		/// <value>使用画像フォーマット（画像解像度）</value>
		public int Resolution
		{
			// Resolution clears to -1, which no real resolution takes, so callers can tell it was
			// never set. It is an int, while the width constants at the top of the class are
			// strings.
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
		/// コンストラクタ
		/// </summary>
		public LogOnInfo()
		{
			// Calling CameraDataClear keeps a new object identical to a cleared one, so a new
			// field needs its default added in only one place.
			CameraDataClear();
		}

		/// <summary>
		/// クローン作成メソッド
		/// </summary>		
		/// <returns>クローン化したオブジェクト</returns>
		public object Clone()
		{
			// MemberwiseClone makes a new object with each field copied. Setting a property on the
			// clone does not change the original, since each setter only replaces the clone's own
			// field.
			return this.MemberwiseClone();
		}

		/// <summary>
		/// カメラ側から取得した設定値を全て初期化する
		/// </summary>
		public void CameraDataClear()
		{
			// UID
			_uid = string.Empty;

			// 配信方式
			_delivery = Delivery.DualJpeg;

			// マルチキャストアドレス設定
			_multicastAddress = string.Empty;

			// UDPポート板設定
			_udpPort = 0;

			// ログオン結果
			_logOnResult = LogOnResult.NG;
			
			// 画像配信モード
			_imageCaptureMode = ImageCapture.None;

			// Mpeg-4のJpeg自動混在モード（画像品質優先）
			_multiAutoSettingMode_Mpeg_1 = MultiAutoSetting.None;
			// Each numbered slot is reset on its own line, so a fifth slot would need a line here
			// as well as its own field and property.
			_multiAutoSettingMode_Mpeg_2 = MultiAutoSetting.None;
			_multiAutoSettingMode_Mpeg_3 = MultiAutoSetting.None;
			_multiAutoSettingMode_Mpeg_4 = MultiAutoSetting.None;

			// H.264のJpeg自動混在モード
			_multiAutoSettingMode_H264_1 = MultiAutoSetting.None;
			_multiAutoSettingMode_H264_2 = MultiAutoSetting.None;
			_multiAutoSettingMode_H264_3 = MultiAutoSetting.None;
			_multiAutoSettingMode_H264_4 = MultiAutoSetting.None;

			// Mpeg-4の通信プロトコル
			_rtspMode_mpeg_1 = 0;
			_rtspMode_mpeg_2 = 0;
			_rtspMode_mpeg_3 = 0;
			_rtspMode_mpeg_4 = 0;

			// H.264の通信プロトコル
			_rtspMode_h264_1 = 0;
			_rtspMode_h264_2 = 0;
			_rtspMode_h264_3 = 0;
			_rtspMode_h264_4 = 0;

			// ソース改善項目No.147GPD pt08-837-k
			// 画像比率
			_ratio = RatioType.four_three;

			// 解像度
			_resolution = -1;

			// 音声情報追加
			_audioUdpPort = 0;
			// Audio fields clear to 0 and NoAudio, so a cleared object reports no audio until a
			// reply fills them.
			_audioBitrate = 0;
			_audioMode = AudioMode.NoAudio;

			// 通信タイムアウト検出時間
			_inInterval = 0;
			// With the out port and codec below, every field of the class has been reset, so
			// nothing from an earlier reply survives a call.
			_outInterval = 0;

			// 使用ポート番号
			_outPort = 0;

			// ソース改善項目No.127
			// 使用音声圧縮形式
			_audioCodec = AudioCodecType.None;
		}
	}
}
