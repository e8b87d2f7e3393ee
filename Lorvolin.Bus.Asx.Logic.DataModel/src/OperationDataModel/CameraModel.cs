/*
 * Holds one camera's settings as private fields behind plain get/set properties, covering
 * identity, model catalog names, login, address and ports, stream and encryption options, and
 * PcMOR detection options. It also moves them through ISerializable with hand-written, named
 * entries. The copy constructor, Clone, the private serialization constructor and GetObjectData
 * each list the fields one by one. A field added to the class must therefore be added to each of
 * these places before copying and serialization carry it. The string keys written by GetObjectData
 * must match the keys read back in the serialization constructor. IsSavedDB and CameraNameGetInfo
 * are not written by GetObjectData.
 */
using System;
using System.Runtime.Serialization;					// SerializationInfo
using System.Security.Permissions;					// SecurityPermissionAttribute
using Lorvolin.Bus.Asx.FW.CgiLib;
using HttpConnection = Lorvolin.Bus.Asx.FW.CgiLib.HttpConnection;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
	/// <summary>
	/// カメラ情報データモデル
	/// </summary>
	[Serializable]
	public sealed class CameraModel : ICloneable, ISerializable
	{
		#region フィールド定義
		private int _cameraId;				/// < カメラID
		private string _cameraName;			/// < カメラ名称
		private int _channelId;				/// < チャンネルID
		private int _equipmentId;			/// < 設備ID
		private string _catalogName;		/// < 機種カタログ（デフォルトカタログ含む）
		private string _dispCatalogName;	/// <表示用機種カタログ名称
		/// <summary>
		/// _encChannelId is stored apart from _channelId, and nothing here derives one from the
		/// other, so each must be set on its own.
		/// </summary>
		private int _encChannelId;			/// < BUS用チャンネルID（エンコード式）
		private string _versionNo;			/// < 機種ROMバージョン
		private string _cameraLogId;		/// < カメラログインID
		private string _cameraLogPass;		/// < カメラログインパスワード
		private string _ipAddress;			/// < IPアドレス
		/// <summary>
		/// Ports are kept as plain ints with no range check, so the model itself does not limit
		/// them to 0–65535.
		/// </summary>
		private int _httpPortNo;			/// < HTTPポートNo
		private int _ftpPortNo;				/// < FTPポートNo
		private int _getTarget;				/// < 全体情報/個別情報フラグ
		private int _panTiltType;			/// < PT/PTZ区分
		private int _timeZone;				/// < 国毎別表示
		private int _resolutionType;		/// < 解像度
		private float _frameRate;			/// < フレームレート
		private int _compressType;			/// < 動画圧縮形式
		private string _encCameraLogPass;	/// < 暗号化カメラログインパスワード
		private int _audioBitrate;			/// < オーディオビットレート
		private int _audioInterval;			/// < オーディオビットレートインターバル
		private int _streamType;			/// < ストリーム値
		private int _internetModeType;		/// < InternetMode
		private int _ssl;					/// < SSL/TLSバージョン
		private int _cipher;				/// < 暗号化アルゴリズム指定
		/// <summary>
		/// Starts as an empty string rather than null, so a default-constructed model reports an
		/// empty CipherKey until it is set. Copying and deserialization overwrite it with the
		/// source's value, which may be null.
		/// </summary>
		private string _cipherKey = string.Empty;	/// < 事前共有鍵（CIPHER KEY）
		private int _autoTracking;			/// < 自動追尾
		private int _fourStreamMode;		/// < 4ストリームモード有無
		private string _fourStreamChName;	/// < ストリームチャンネル名称
		private int _mikami;				/// < MIKAMIパンチルトチルトタイプ判別
		private bool _pcMOREnableFlag;		/// < PcMORで状態を検知する・・・Falseの場合、PcMORで検知しない。
		private int _pcMorInitialLearn;		/// < PcMOR初期学習方法・・・[0::	毎回学習する場合、 1： 行わない場合、 2： 間隔をあけて学習する場合]
		private int _pcMorNormalLearn;		/// < PcMOR定期学習・・・[0:: 定期学習しない場合、 1: 定期学習する場合 ]
		/// <summary>
		/// Being public, _allocID can be changed directly or through AllocID. Both reach the same
		/// storage, and the copy constructor reads it through the property.
		/// </summary>
		public int _allocID;				/// < アロケーション情報
		private string _baseCatalogName;		/// < 基本機種カタログ名称
		private int _aiPrivacyGuard;		/// < AIプライバシーガード
		private int _aiPrivacyGuardCh;		/// < AIプライバシーガードのチャンネル
		/// <summary>
		/// Public like _allocID. It is written to the serialization stream as the enum value itself
		/// but read back as an int; see the serialization constructor.
		/// </summary>
		public HttpConnection.AuthenticationType _authentication;	// 認証方法醸るなど例外情報の使い分け判定用

		/// <summary>
		/// Held only in memory: the copy constructor carries it over, but GetObjectData never
		/// writes it. Field initializers run in every constructor, so a deserialized model always
		/// starts with false here.
		/// </summary>
		private bool _isSavedDB = false;

		#endregion

		/// <summary>
		/// Base Constructer
		/// </summary>
		public CameraModel()
		{
		}

		/// <summary>
		/// Copy Constructor
		/// </summary>
		/// <param name="source">To be PcOperation's DataModel class CameraModel </param>
		public CameraModel(CameraModel source)
		{
			// A null source raises ArgumentNullException instead of producing an empty model.
			// Every field assigned below is a value type, an enum or an immutable string, so the
			// new model shares no mutable state with source.
			if (source != null)
			{
				this._cameraId			= source.CameraId;
				this._cameraName		= source.CameraName;
				this._channelId			= source.ChannelId;
				this._equipmentId		= source.EquipmentId;
				this._catalogName		= source.CatalogName;
				this._dispCatalogName	= source.DispCatalogName;
				this._encChannelId		= source.EncChannelId;
				this._versionNo			= source.VersionNo;
				// Reads source's private field directly, which C# allows inside the same class;
				// the value is the same one CameraLogId would return.
				this._cameraLogId		= source._cameraLogId;
				this._cameraLogPass		= source.CameraLogPass;
				this._ipAddress			= source.IPAddress;
				this._httpPortNo		= source.HttpPortNo;
				this._ftpPortNo			= source.FtpPortNo;
				this._getTarget			= source.GetTarget;
				this._panTiltType		= source.PanTiltType;
				this._timeZone			= source.TimeZone;
				this._resolutionType	= source.ResolutionType;
				this._frameRate			= source.FrameRate;
				this._compressType		= source.CompressType;
				this._audioBitrate		= source.AudioBitrate;
				this._audioInterval		= source.AudionInterval;
				this._streamType		= source.StreamType;
				this._internetModeType	= source.InternetModeType;
				this._ssl				= source.Ssl;
				this._cipher			= source.Cipher;
				this._cipherKey			= source.CipherKey;
				this._autoTracking		= source.AutoTracking;
				this._fourStreamMode	= source.FourStreamMode;
				this._fourStreamChName	= source.FourStreamChName;
				this._mikami			= source.Mikami;
				this._pcMOREnableFlag	= source.PCMOREnableFlag;
				this._pcMorInitialLearn	= source.PCMORInitialLearn;
				this._pcMorNormalLearn	= source.PCMORNormalLearn;
				this._allocID			= source.AllocID;
				// IsSavedDB is copied here even though serialization leaves it out. A Clone keeps
				// the saved state, while a serialize/deserialize round trip resets it to false.
				this._isSavedDB			= source.IsSavedDB;
				this._authentication	= source.Authentication;
				this._baseCatalogName	= source.BaseCatalogName;
				this._aiPrivacyGuard	= source.AIPrivacyGuard;
				this._aiPrivacyGuardCh	= source.AIPrivacyGuardCh;
			}
			else
			{
				throw new ArgumentNullException("source");					// パラメータが不正な場合
			}
		}

		#region [ISerializable Members]
		/// <summary>
		/// Special Constructer
		/// </summary>
		/// <param name="info">serialized information. </param>
		/// <param name="context">Convert destination </param>
		private CameraModel(SerializationInfo info, StreamingContext context)
		{
			// validation
			if (info == null)
			{
				// The formatter calls this private constructor when deserializing, and a null info
				// is rejected before any key is read.
				throw new ArgumentNullException("info");					// パラメータが不正
			}

			// information of serialize acquisition
			this._cameraId			= (int)info.GetValue("cameraId", typeof(int));
			// Each key must match a name added in GetObjectData. GetValue throws
			// SerializationException when a key is absent, so a stream that lacks any one of these
			// names cannot be read back by this constructor.
			this._cameraName		= (string)info.GetValue("cameraName", typeof(string));
			// SerializationInfo looks values up by name, so the order of these reads does not need
			// to follow the order of the AddValue calls.
			this._channelId			= (int)info.GetValue("channelId", typeof(int));
			this._equipmentId		= (int)info.GetValue("equipmentId", typeof(int));
			this._catalogName		= (string)info.GetValue("catalogName", typeof(string));
			this._dispCatalogName	= (string)info.GetValue("dispCatalogName", typeof(string));
			this._encChannelId		= (int)info.GetValue("encChannelId", typeof(int));
			this._versionNo			= (string)info.GetValue("versionNo", typeof(string));
			this._cameraLogId		= (string)info.GetValue("cameraLogId", typeof(string));
			this._cameraLogPass		= (string)info.GetValue("cameraLogPass", typeof(string));
			this._ipAddress			= (string)info.GetValue("ipAddress", typeof(string));
			this._httpPortNo		= (int)info.GetValue("httpPortNo", typeof(int));
			this._ftpPortNo			= (int)info.GetValue("ftpPortNo", typeof(int));
			this._getTarget			= (int)info.GetValue("getTarget", typeof(int));
			this._panTiltType		= (int)info.GetValue("panTiltType", typeof(int));
			this._timeZone			= (int)info.GetValue("timeZone", typeof(int));
			this._resolutionType	= (int)info.GetValue("resolutionType", typeof(int));
			// Read back as float, matching the float added by GetObjectData, so a frame rate such
			// as 7.5 comes back unchanged.
			this._frameRate			= (float)info.GetValue("frameRate", typeof(float));
			this._compressType		= (int)info.GetValue("compressType", typeof(int));
			this._audioBitrate		= (int)info.GetValue("audioBitrate", typeof(int));
			this._audioInterval		= (int)info.GetValue("audioInterval", typeof(int));
			this._streamType		= (int)info.GetValue("streamType", typeof(int));
			this._internetModeType	= (int)info.GetValue("internetModeType", typeof(int));
			this._ssl				= (int)info.GetValue("ssl", typeof(int));
			this._cipher			= (int)info.GetValue("cipher", typeof(int));
			this._cipherKey			= (string)info.GetValue("cipherKey", typeof(string));
			this._autoTracking		= (int)info.GetValue("autoTracking", typeof(int));
			this._fourStreamMode	= (int)info.GetValue("fourStreamMode", typeof(int));
			this._fourStreamChName	= (string)info.GetValue("fourStreamChName", typeof(string));
			this._mikami			= (int)info.GetValue("mikami", typeof(int));
			this._pcMOREnableFlag	= (bool)info.GetValue("pcMOREnableFlag", typeof(bool));
			this._pcMorInitialLearn	= (int)info.GetValue("pcMorInitialLearn", typeof(int));
			this._pcMorNormalLearn	= (int)info.GetValue("pcMorNormalLearn", typeof(int));
			this._allocID			= (int)info.GetValue("allocID", typeof(int));
			// GetObjectData stores the enum value itself, but this read asks for an int. Because a
			// boxed enum is not an int, GetValue passes it through the formatter's converter
			// before the cast back to the enum type.
			this._authentication	= (HttpConnection.AuthenticationType)info.GetValue("authentication", typeof(int));
			this._baseCatalogName	= (string)info.GetValue("baseCatalogName", typeof(string));
			this._aiPrivacyGuard	= (int)info.GetValue("aiPrivacyGuard", typeof(int));
			// _cipherKey starts as string.Empty from its initializer and has already been replaced
			// above by the stored value. _isSavedDB keeps its initial false.
			this._aiPrivacyGuardCh	= (int)info.GetValue("aiPrivacyGuardCh", typeof(int));
		}

		/// <summary>
		/// serialized information setting
		/// </summary>
		/// <param name="info">serialized information.</param>
		/// <param name="context">	Convert destination </param>
		[SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// validation
			if (info == null)
			{
				// The SecurityPermission demand above requires callers of this method to hold
				// SerializationFormatter permission, and a null info is rejected before anything
				// is added.
				throw new ArgumentNullException("info");					// パラメータが不正
			}

			// AddValue throws SerializationException if the same name is added twice. The set of
			// names added here must stay equal to the set read in the serialization constructor.
			info.AddValue("cameraId", this._cameraId);
			info.AddValue("cameraName", this._cameraName);
			info.AddValue("channelId", this._channelId);
			info.AddValue("equipmentId", this._equipmentId);
			info.AddValue("catalogName", this._catalogName);
			info.AddValue("dispCatalogName", this._dispCatalogName);
			info.AddValue("encChannelId", this._encChannelId);
			info.AddValue("versionNo", this._versionNo);
			info.AddValue("cameraLogId", this._cameraLogId);
			info.AddValue("cameraLogPass", this._cameraLogPass);
			info.AddValue("ipAddress", this._ipAddress);
			info.AddValue("httpPortNo", this._httpPortNo);
			info.AddValue("ftpPortNo", this._ftpPortNo);
			info.AddValue("getTarget", this._getTarget);
			info.AddValue("panTiltType", this._panTiltType);
			info.AddValue("timeZone", this._timeZone);
			info.AddValue("resolutionType", this._resolutionType);
			info.AddValue("frameRate", this._frameRate);
			info.AddValue("compressType", this._compressType);
			info.AddValue("audioBitrate", this._audioBitrate);
			info.AddValue("audioInterval", this._audioInterval);
			info.AddValue("streamType", this._streamType);
			info.AddValue("internetModeType",  this._internetModeType);
			info.AddValue("ssl", this._ssl);
			info.AddValue("cipher", this._cipher);
			info.AddValue("cipherKey", this._cipherKey);
			info.AddValue("autoTracking", this._autoTracking);
			info.AddValue("fourStreamMode", this._fourStreamMode);
			info.AddValue("fourStreamChName", this._fourStreamChName);
			info.AddValue("mikami", this._mikami);
			info.AddValue("pcMOREnableFlag", this._pcMOREnableFlag);
			info.AddValue("pcMorInitialLearn",this._pcMorInitialLearn);
			info.AddValue("pcMorNormalLearn", this._pcMorNormalLearn);
			info.AddValue("allocID", this._allocID);
			// Added as the enum value, not as an int. The serialization constructor relies on the
			// formatter's conversion to read it back as an int.
			info.AddValue("authentication", this._authentication);
			info.AddValue("baseCatalogName", this._baseCatalogName);
			info.AddValue("aiPrivacyGuard", this._aiPrivacyGuard);
			info.AddValue("aiPrivacyGuardCh", this._aiPrivacyGuardCh);
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// カメラID
		/// </summary>
		public int CameraId
		{
			get { return _cameraId; }
			set { _cameraId = value; }
		}

		/// <summary>
		/// カメラ名称
		/// </summary>
		public string CameraName
		{
			get { return _cameraName; }
			set { _cameraName = value; }
		}

		/// <summary>
		/// チャンネルID
		/// </summary>
		public int ChannelId
		{
			get { return _channelId; }
			set { _channelId = value; }
		}

		/// <summary>
		/// 設備ID
		/// </summary>
		public int EquipmentId
		{
			get { return _equipmentId; }
			set { _equipmentId = value; }
		}

		/// <summary>
		/// 機種カタログ名
		/// </summary>
		public string CatalogName
		{
			get { return _catalogName; }
			set { _catalogName = value; }
		}

		/// <summary>
		/// 表示用機種カタログ名
		/// </summary>
		public string DispCatalogName
		{
			get { return _dispCatalogName; }
			set { _dispCatalogName = value; }
		}

		/// <summary>
		/// 機種名 (the console's name for the display catalog name, e.g. "WJ-ND300")
		/// </summary>
		public string modelNo
		{
			// Read-only alias of DispCatalogName with no setter. Its value changes only through
			// DispCatalogName, the copy constructor or deserialization.
			get { return _dispCatalogName; }
		}


		/// <summary>
		/// BUS用チャンネルID（エンコード式）
		/// </summary>
		public int EncChannelId
		{
			get { return _encChannelId; }
			set { _encChannelId = value; }
		}

		/// <summary>
		/// 機種ROMバージョン
		/// </summary>
		public string VersionNo
		{
			get { return _versionNo; }
			set { _versionNo = value; }
		}

		/// <summary>
		/// BUS用カメラログインID
		/// </summary>
		public string CameraLogId
		{
			get { return _cameraLogId; }
			set { _cameraLogId = value; }
		}

		/// <summary>
		/// BUS用カメラログインパスワード
		/// </summary>
		public string CameraLogPass
		{
			get { return _cameraLogPass; }
			set { _cameraLogPass = value; }
		}

		/// <summary>
		/// IPアドレス
		/// </summary>
		public string IPAddress
		{
			get { return _ipAddress; }
			set { _ipAddress = value; }
		}

		/// <summary>
		/// HTTPポートNo
		/// </summary>
		public int HttpPortNo
		{
			get { return _httpPortNo; }
			set { _httpPortNo = value; }
		}

		/// <summary>
		/// FTPポートNo
		/// </summary>
		public int FtpPortNo
		{
			get { return _ftpPortNo; }
			set { _ftpPortNo = value; }
		}

		/// <summary>
		/// 全体情報/個別情報
		/// </summary>
		public int GetTarget
		{
			get { return _getTarget; }
			set { _getTarget = value; }
		}

		/// <summary>
		/// PT/PTZ区分
		/// </summary>
		public int PanTiltType
		{
			get { return _panTiltType; }
			set { _panTiltType = value; }
		}

		/// <summary>
		/// 国別表示
		/// </summary>
		public int TimeZone
		{
			get { return _timeZone; }
			set { _timeZone = value; }
		}

		/// <summary>
		/// 解像度
		/// </summary>
		public int ResolutionType
		{
			get { return _resolutionType; }
			set { _resolutionType = value; }
		}

		/// <summary>
		/// フレームレート
		/// </summary>
		public float FrameRate
		{
			get { return _frameRate; }
			set { _frameRate = value; }
		}
		
		/// <summary>
		/// 動画圧縮形式
		/// </summary>
		public int CompressType
		{
			get { return _compressType; }
			set { _compressType = value; }
		}

		///<summary>
		/// 暗号化カメラログインパスワード
		/// </summary>
		public string EncCameraLogPass
		{
			get { return _encCameraLogPass; }
			set { _encCameraLogPass = value; }
		}

		/// <summary>
		///  オーディオビットレート
		/// </summary>
		public int AudioBitrate
		{
			get { return _audioBitrate; }
			set { _audioBitrate = value; }
		}

		/// <summary>
		/// オーディオビットレートインターバル
		/// </summary>
		public int AudionInterval
		{
			// AudionInterval is backed by _audioInterval and is serialized under the key
			// audioInterval, so renaming the property does not affect stored data.
			get { return _audioInterval; }
			set { _audioInterval = value; }
		}

		/// <summary>
		/// ストリーム値
		/// </summary>
		public int StreamType
		{
			get { return _streamType; }
			set { _streamType = value; }
		}

		/// <summary>
		/// InternrtMode
		/// </summary>
		public int InternetModeType
		{
			get { return _internetModeType; }
			set { _internetModeType = value; }
		}

		/// <summary>
		/// SSL/TLSバージョン
		/// </summary>
		public int Ssl
		{
			get { return _ssl; }
			set { _ssl = value; }
		}

		/// <summary>
		/// 暗号化アルゴリズム選択
		/// </summary>
		public int Cipher
		{
			get { return _cipher; }
			set { _cipher = value; }
		}

		/// <summary>
		/// 事前共有鍵（CIPHER KEY）
		/// </summary>
		public string CipherKey
		{
			// Accepts null even though the field starts empty; nothing here normalizes the value.
			get { return _cipherKey; }
			set { _cipherKey = value; }
		}

		/// <summary>
		/// 自動追尾
		/// </summary>
		public int AutoTracking
		{
			get { return _autoTracking; }
			set { _autoTracking = value; }
		}

		/// <summary>
		/// 4ストリームモード有無
		/// </summary>
		public int FourStreamMode
		{
			get { return _fourStreamMode; }
			set { _fourStreamMode = value; }
		}
		
		/// <summary>
		/// ストリームチャンネル名称
		/// </summary>
		public string FourStreamChName
		{
			get { return _fourStreamChName; }
			set { _fourStreamChName = value; }
		}

		/// <summary>
		/// MIKAMIパンチルトチルトタイプ判別結果を設定
		/// </summary>
		public int Mikami
		{
			get { return _mikami; }
			set { _mikami = value; }
		}
		
		/// <summary>
		/// PcMORで状態を検知する・・・Falseの場合、PcMORで検知しない。
		/// </summary>
		public bool PCMOREnableFlag
		{
			get { return _pcMOREnableFlag; }
			set { _pcMOREnableFlag = value; }
		}

		/// <summary>
		/// PcMOR初期学習方法
		/// [0:: 毎回学習する場合、 1： 行わない場合、 2： 間隔をあけて学習する場合]
		/// </summary>
		public int PCMORInitialLearn
		{
			// The values 0, 1 and 2 are described on the field, but the setter makes no range
			// check, so any int is stored and copied as given.
			get { return _pcMorInitialLearn; }
			set { _pcMorInitialLearn = value; }
		}

		/// <summary>
		/// PcMOR定期学習
		/// [0:: 定期学習しない場合、 1: 定期学習する場合 ]
		/// </summary>
		public int PCMORNormalLearn
		{
			// Like PCMORInitialLearn, any int is accepted; only the meaning of 0 and 1 is
			// described.
			get { return _pcMorNormalLearn; }
			set { _pcMorNormalLearn = value; }
		}
		/// <summary>
		/// アロケーション情報
		/// </summary>
		public int AllocID
		{
			get { return _allocID; }
			set { _allocID = value; }
		}
		/// <summary>
		/// 認証方法
		/// </summary>
		public HttpConnection.AuthenticationType Authentication
		{
			get { return _authentication; }
			set { _authentication = value; }
		}

		/// <summary>基本機種カタログ名称</summary>
		public string BaseCatalogName
		{
			get { return _baseCatalogName; }
			set { _baseCatalogName = value; }
		}

		/// <summary>AIプライバシーガード</summary>
		public int AIPrivacyGuard
		{
			get { return _aiPrivacyGuard; }
			set { _aiPrivacyGuard = value; }
		}

		/// <summary>AIプライバシーガードのチャンネル</summary>
		public int AIPrivacyGuardCh
		{
			get { return _aiPrivacyGuardCh; }
			set { _aiPrivacyGuardCh = value; }
		}

		/// <summary>
		/// Defaults to false and has no doc comment; it is carried by the copy constructor and
		/// Clone but not by serialization.
		/// </summary>
		public bool IsSavedDB
		{
			get { return _isSavedDB; }
			set { _isSavedDB = value; }
		}

		/// <summary>
		/// 機器から取得したカメラ名（登録済みの名前を残すときに機器側の名前を控える。IsSavedDB と同じく
		/// ISerializable では運ばない）
		/// </summary>
		public string CameraNameGetInfo { get; set; }

		#endregion

		#region publicメソッド

		/// <summary>
		/// public override string ToString
		/// </summary>
		public override string ToString()
		{
			// Null or empty names give "--". A model named "Gate 1" returns "Gate 1", one never
			// named returns "--", and a name of only spaces has Length above zero, so it is
			// returned as is.
			return ((_cameraName == null) || (_cameraName.Length <= 0)) ? "--" : _cameraName;
		}
	
		#endregion

		#region [IClonable Members]
		/// <summary>
		/// deep copy method
		/// </summary>
		/// <returns>Copy source: CameraModel </returns>
		public object Clone()
		{
			// Works through the copy constructor, so it copies exactly the fields that constructor
			// lists. Since this is never null, the ArgumentNullException branch is never taken
			// here.
			return new CameraModel(this);
		}
		#endregion

	}
}
