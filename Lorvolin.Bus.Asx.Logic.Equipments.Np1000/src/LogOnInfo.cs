/*
 * Holds the camera connection values returned by one logon together with the logon result. The
 * constructor and CameraDataClear set the same defaults, so a cleared object matches a new one:
 * Result NG, Delivery DualJpeg, AudioMode NoAudio, empty strings, zero for the numeric fields and
 * -1 for Resolution.
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
	/// <summary>
	/// LogOnInfo の概要の説明です。
	/// </summary>
	public class LogOnInfo
	{	
		#region 入力Const宣言

		/// <summary>
		/// These values are strings, while the Resolution property is an int; nothing in this class
		/// reads them.
		/// </summary>
		public const string FourVga = "1280";
		public const string Vga = "640";
		public const string QVga = "320";

		#endregion

		#region フィールド

		/// <summary>
		/// UIDフィールド
		/// </summary>
		private string _uid;

		/// <summary>
		/// Deliveryフィールド
		/// </summary>
		private Delivery _delivery;

		/// <summary>
		/// MulticastAddressフィールド
		/// </summary>
		private string _multicastAddress;

		/// <summary>
		/// UdpPortフィールド
		/// </summary>
		private int _udpPort;

		/// <summary>
		/// LogOnの結果
		/// </summary>
		private LogOnResult _logOnResult;

	   /// <summary>
		/// AudioUdpPortフィールド
		/// </summary>
		private int _audioUdpPort;

		/// <summary>
		/// AudioBitrateフィールド
		/// </summary>
		private int _audioBitrate;

		/// <summary>
		/// AudioModeフィールド
		/// </summary>
		private AudioMode _audioMode;

		/// <summary>
		/// 入力インターバル
		/// </summary>
		private int _inInterval;

		/// <summary>
		/// 出力インターバル
		/// </summary>
		private int _outInterval;

		/// <summary>
		/// 出力画像ポート
		/// </summary>
		private int _outPort;

		/// <summary>
		/// 解像度
		/// </summary>
		private int _resolution;

		#endregion
		#region プロパティ
		/// <summary>
		/// LogOnRetry treats a non-empty Uid that parses to 0 or more as already logged on, so the
		/// empty default counts as not logged on.
		/// </summary>
		public string Uid
		{
			get
			{
				return _uid;
			}
			set
			{
				_uid = value;
			}
		}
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
		public string MulticastAddress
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
		public int UdpPort
		{
			get
			{
				return _udpPort;
			}
			set
			{
				_udpPort = value;
			}
		}
		/// <summary>
		/// SendCgi sets Timeout here when the network call fails, and LogOnRetry compares this
		/// value with the previous attempt to decide whether to raise an event.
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
		public int InInterval
		{
			get
			{
				return _inInterval;
			}
			set
			{
				_inInterval = value;
			}
		}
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
		public int Resolution
		{
			get
			{
				return _resolution;
			}
			set
			{
				_resolution = value;
			}
		}
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LogOnInfo()
		{
			_logOnResult = LogOnResult.NG;
			_delivery = Delivery.DualJpeg;
			_audioMode = AudioMode.NoAudio;
			_uid = string.Empty;
			_multicastAddress = string.Empty;
			_udpPort = 0;
			_audioUdpPort =0;  
			_audioBitrate = 0; 
			_inInterval = 0;
			_outInterval = 0;
			_outPort = 0;
			// -1 keeps an unset resolution apart from the zero used by the other numeric fields.
			_resolution = -1;
		}

		/// <summary>
		/// フィールドをクリアする
		/// </summary>
		public void CameraDataClear()
		{				
			// Clears the fields in place rather than replacing the object, so every holder of this
			// reference sees the reset values.
			_uid = string.Empty;
			_delivery = Delivery.DualJpeg;
			_multicastAddress = string.Empty;
			_udpPort = 0;
			_logOnResult = LogOnResult.NG;

			_audioUdpPort =0;  
			_audioBitrate = 0; 
			_audioMode = AudioMode.NoAudio;
			_inInterval = 0;
			_outInterval = 0;
			_outPort = 0;
			_resolution = -1;
		}

	}
}
