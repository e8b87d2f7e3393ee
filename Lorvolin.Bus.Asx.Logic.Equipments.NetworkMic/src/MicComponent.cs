/*
 * Represents a network microphone linked to a camera. It loads the mic's connection and proxy
 * settings from the database, logs on to the mic by CGI to get a UID and delivery parameters, and
 * then sets up an AxWebMedia control to receive the mic's audio over HTTP or RTP. The camera-ID
 * constructor loads the linked mic record that the host, port and credential accessors read. Load
 * fills the inherited connection fields for the mic as independent or recorder-attached equipment.
 * SendLogOnCgi must run before SetNetworkMicCommon, because audio mode, bitrate, UID and the
 * unicast or multicast choice all come from the LogOnInfo it stores. While a linkage is loaded,
 * logon failures and hardware faults are written to the database error logs and raised through
 * ErrorEventManager.
 */
using System;
using System.Collections.Generic;
using AxWEBMEDIALib;
using System.Security;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic
{
	/// <summary>
	/// Fields written as this._hostName, this._proxySetting, this._sslFlag and so on are not
	/// declared here, so they come from the base class. The accessor methods instead read the
	/// linked record held in _networkMicInfo.
	/// </summary>
	public class MicComponent : IndependEquipment, IDisposable
	{
		#region [----------定数----------]
		public const string RESOURCE_KEY_NETWORK_MIC_INVALID_SOUND = "NW_LOG_NETWORK_MIC_INVALID_SOUND";
		/// <summary>
		/// Command checked through PermissionController; unless its status is ENABLE, the
		/// constructor stops before reading any linkage.
		/// </summary>
		private const string COMMAND_TYPE_NETWORK_MIC_NFO = "NetworkMicInfo";
		/// <summary>
		/// CGI name passed to CgiSender; its result is cast to LogOnInfo and supplies the UID,
		/// bitrate, delivery mode and ports.
		/// </summary>
		private const string CGI_NAME_GET_UID = "NetworkMic_Getuid_Cgi";
		#endregion

		#region [----------変数----------]
		/// <summary>
		/// Mic equipment record from the camera-ID constructor. Its CameraList entry keyed 1
		/// supplies the host, port and credentials. It stays null when the constructor returns
		/// early.
		/// </summary>
		private EquipmentModel _networkMicInfo = null;
		/// <summary>
		/// Camera-to-mic linkage record whose AVTimingRevision decides the AV sync mode. It is
		/// assigned together with _networkMicInfo, so both are set or both are null.
		/// </summary>
		private NetworkMicModel _linkageInfo = null;
		/// <summary>
		/// Starts as an empty LogOnInfo and is replaced by each SendLogOnCgi call; when that call
		/// throws, only its Result is changed to Timeout.
		/// </summary>
		private LogOnInfo _logOnInfo = new LogOnInfo();
		//保持用
		private int _sendHealthCheckTime;
		/// <summary>
		/// Receive-side values saved by KeepSendSetting at the start of SetNetworkMicCommon and
		/// copied into the control's Send* properties by SetSendSetting at its end.
		/// </summary>
		private string _sendHealthCheckUrl;
		private int _sendHttpPort;
		private int _sendRetryCount;
		private int _sendRetryTime;
        #endregion

        #region [----------プロパティ----------]
        public LogOnInfo LogOnInfo
        {
            get { return _logOnInfo; }
            set { _logOnInfo = value; }
        }
        public EquipmentType EquipmentType
        {
            get { return _equipmentType; }
        }
        #endregion

        #region [----------独自----------]
        ///==============================================================================
        /// <summary>
        /// コンストラクタ
        /// </summary>
        ///==============================================================================
        public MicComponent()
        {
        }

        ///==============================================================================
        /// <summary>
        /// コンストラクタ
        /// </summary>
        ///==============================================================================
        public MicComponent(int cameraID, bool copy)
			: base()
        {
			// Every early return below leaves _networkMicInfo and _linkageInfo null.
			// CheckNetworkMicLinkageCamera then reports false, and the accessors, which
			// dereference _networkMicInfo, must not be called.
			APLog.Print("MicComponent", APLog.LogLevel.DEBUG, "MicComponent() cameraID = " + cameraID);
			
			//指定される、リンク元のカメラIDで認可を取る
			if (cameraID == 0)
			{
				//機器追加時
				return;
			}

			CommandInfo commandInfo;
            // A missing command, or any status other than ENABLE, stops loading here.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_NETWORK_MIC_NFO, null, out commandInfo);

            if (commandInfo == null || commandInfo.CommandStatus != CommandStatus.ENABLE)
            {
				return;
			}

			//カメラIDでリンク情報を取得する
            NetworkMicModel linkageInfo = null;

			// A non-zero return counts as failure; on zero, linkageInfo supplies the NetworkMicId
			// used for the equipment lookup.
			if (ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetMicLinkageInfo(cameraID, ref linkageInfo, false) != 0)
			{
				return;
			}

			//ネットワークマイクIDで機器情報を取得する
            EquipmentModel networkMicInfo = null;
            if (ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetNetworkMicInfo(linkageInfo.NetworkMicId, ref networkMicInfo) != 0)
			{
				return;
			}

			// With copy set, the CameraList entry keyed 1 is overwritten with the equipment-level
			// address, port and login. GetMicHostName, GetMicPort, GetUserName and GetPassword
			// then return those values instead of the camera entry's own.
			if (copy)
			{
				//Locked-In対応
				networkMicInfo.CameraList[1].IPAddress = networkMicInfo.IPAddress;
				networkMicInfo.CameraList[1].HttpPortNo = networkMicInfo.HttpPortNo;
				networkMicInfo.CameraList[1].CameraLogId = networkMicInfo.EquipmentLoginId;
				networkMicInfo.CameraList[1].CameraLogPass = networkMicInfo.EquipmentLoginPass;
			}

            // Stored before the type branch, so the linkage counts as loaded whichever branch
            // runs.
            this._networkMicInfo = networkMicInfo;
			this._linkageInfo = linkageInfo;

			// Type 5 takes proxy, internet mode and SSL from the equipment record. Any other type
			// sets only internet mode, from the CameraList entry keyed 1, and leaves the proxy and
			// SSL fields unchanged.
			if (networkMicInfo.EquipmentType == 5)
			{
				//機器情報からリンク情報を取得する
			
				this._proxySetting = networkMicInfo.UseHttpFlag;
				if (ProxySetting)
				{
					//V6以降はシステム設定のデフォルトを代入する
			        SystemSettingModel systemSetting = null;
			        ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref systemSetting);

					// A null proxy address becomes an empty string in both the plain and converted
					// names; the port is copied as is.
					this._proxyName = systemSetting.HttpProxyAddress;
					this._convertedProxyName = systemSetting.HttpProxyAddress;
					if (this._proxyName == null)
					{
						this._proxyName = String.Empty;
						this._convertedProxyName = String.Empty;
					}
					this._proxyPort = systemSetting.HttpProxyPortNo;
				}

                this._internetModeSetting = networkMicInfo.UseFtpFlag;
				this._sslFlag = networkMicInfo.SslFlag;

				return;
			}
			else
			{
				// Only InternetModeType 1 turns internet mode on; every other value turns it off.
				if (networkMicInfo.CameraList[1].InternetModeType == 1)
				{
					this._internetModeSetting = true;
				}
				else
				{
					this._internetModeSetting = false;
				}
			}
		}

        ///==============================================================================
        /// <summary>
        /// リンカメラのチェック
        /// </summary>
        ///==============================================================================
        public bool CheckNetworkMicLinkageCamera()
        {
			// True only when the camera-ID constructor got through the permission, linkage and mic
			// lookups. Check this before the accessors, which dereference _networkMicInfo.
			APLog.Print("ExtractionAudioManager", APLog.LogLevel.DEBUG, "CheckExtractionAudioEnable()");

			bool isEnable = false;

            if (_networkMicInfo != null && _linkageInfo != null)
            {
				isEnable = true;
			}

			return isEnable;
		}

        ///==============================================================================
        /// <summary>
        /// ホスト名の取得
        /// </summary>
        ///==============================================================================
        public string GetMicHostName()
        {
			APLog.Print("MicComponent", APLog.LogLevel.DEBUG, "GetMicConvertedHostName()");
			// Reads the CameraList entry keyed 1, as do GetMicPort, GetUserName and GetPassword.
			// With copy false this is that entry's own address; with copy true it is the equipment
			// address.
			return _networkMicInfo.CameraList[1].IPAddress;
		}

        ///==============================================================================
        /// <summary>
        /// TCPポートの取得
        /// </summary>
        ///==============================================================================
        public int GetMicPort()
        {
			APLog.Print("MicComponent", APLog.LogLevel.DEBUG, "GetMicPort()");
			return _networkMicInfo.CameraList[1].HttpPortNo;
		}

        ///==============================================================================
        /// <summary>
        /// UserName取得
        /// </summary>
        ///==============================================================================
        public string GetUserName()
        {
			APLog.Print("MicComponent", APLog.LogLevel.DEBUG, "GetUserName()");
			return _networkMicInfo.CameraList[1].CameraLogId;
		}

        ///==============================================================================
        /// <summary>
        /// Password取得
        /// </summary>
        ///==============================================================================
        public SecureString GetPassword()
        {
			APLog.Print("MicComponent", APLog.LogLevel.DEBUG, "GetPassword()");
			// The stored plain password is wrapped in a new SecureString on each call;
			// SetNetworkMicCommon decodes it back for SetUserAuthAudio.
			return SecureStringConverter.Encode(_networkMicInfo.CameraList[1].CameraLogPass);
		}

        ///==============================================================================
        /// <summary>
        /// マイクのID一覧を返す
        /// </summary>
        ///==============================================================================
        public void GetMicID(out int equipmentID, out int cameraID)
        {
			APLog.Print("MicComponent", APLog.LogLevel.DEBUG, "GetMicID()");

			// The equipment ID comes straight from the record. The camera ID is the first
			// CameraList entry in enumeration order, or 0 when the list is empty.
			equipmentID = _networkMicInfo.EquipmentId;
			cameraID = 0;

			foreach (KeyValuePair<int, CameraModel> pair in _networkMicInfo.CameraList)
			{
				cameraID = pair.Value.CameraId;
				break;
			}
		}

        ///==============================================================================
        /// <summary>
        /// REC音声再生のメディア設定
        /// </summary>
        ///==============================================================================
        public void SetNetworkMicCommon(AxWebMedia webVideoCtrl, string uid)
        {
			// The uid argument is only logged here; the audio URLs below use LogOnInfo.Uid from
			// the last SendLogOnCgi.
			APLog.Print("MicComponent", APLog.LogLevel.DEBUG, "SetNetworkMicCommon() : uid = " + uid);

			//リカバリタイマ
			KeepSendSetting(webVideoCtrl);

			//音声利用の有無
			if (LogOnInfo.Result == LogOnResult.Ok)
			{
				// Audio is enabled only after a successful logon; any other Result, including
				// NoOperation before any logon, disables it.
				webVideoCtrl.AudioMode = 1;	//音声利用可
			}
			else
			{
				webVideoCtrl.AudioMode = 0;	//音声利用不可
			}

			//Basic認証
			if (string.IsNullOrEmpty(GetUserName()))
			{
                // A null or empty user name turns authentication off with empty credentials;
                // otherwise the decoded password is sent with flag 1.
                webVideoCtrl.SetUserAuthAudio("", "", 0);
			}
			else
			{
                webVideoCtrl.SetUserAuthAudio(GetUserName(), SecureStringConverter.Decode(GetPassword()), 1);
			}

			//-----------------------------------------------
			//音声取得メソッド
			//-----------------------------------------------
			string hostName = GetMicHostName();

			// Port and bitrate change after KeepSendSetting saved the old port, so SendHttpPort
			// later gets the control's previous AudioHttpPort, not the mic port. Example: a
			// control on 80 and a mic on 8080 give AudioHttpPort 8080 and SendHttpPort 80.
			webVideoCtrl.AudioHttpPort = GetMicPort();
			webVideoCtrl.VoiceBitRate = LogOnInfo.Bitrate;
			webVideoCtrl.VoiceFormat = 5;
			webVideoCtrl.VoiceInterval = 2;

			//映像同期
			if (LogOnInfo.Result == LogOnResult.Ok && _linkageInfo.AVTimingRevision == true)
			{
				// AV sync needs both a successful logon and AVTimingRevision on the linkage, so
				// _linkageInfo must be loaded before this call.
				webVideoCtrl.AVSyncMode = 1;
			}
			else
			{
				webVideoCtrl.AVSyncMode = 0;
			}

			// Access type 1 applies unless a proxy is configured, in which case type 2 is used
			// with the stored proxy name and port.
			webVideoCtrl.AudioRcvAccessType = 1;
			//FW繋がっている場合
			if (_proxySetting == true)
			{
				webVideoCtrl.AudioRcvAccessType = 2;
				webVideoCtrl.AudioRcvProxyName = _proxyName;
				webVideoCtrl.AudioRcvProxyPort = _proxyPort;
			}

			//インターネットモード設定
			if (_internetModeSetting == true)
			{
				// Internet mode receives audio over HTTP; otherwise RTP is used, with the unicast
				// or multicast choice taken from the logon result.
				SetAudioSettingFromHttp(webVideoCtrl, hostName, LogOnInfo.Uid);
			}
			else
			{
				SetAudioSettingFromRtp(webVideoCtrl, hostName, LogOnInfo.Uid);
			}

			//リカバリタイマ
			SetSendSetting(webVideoCtrl);
		}

        ///==============================================================================
        /// <summary>
        /// REC音声再生のメディア設定
        /// </summary>
        ///==============================================================================
        public void SetNetworkMicCommon(AxWebMedia webVideoCtrl)
        {
			// Sets only format, interval and AV sync. Unlike the other overload, sync here ignores
			// the logon result, but _linkageInfo must still be loaded.
			APLog.Print("MicComponent", APLog.LogLevel.DEBUG, "SetNetworkMicCommon()");

			//映像同期
			webVideoCtrl.VoiceFormat = 5;
			webVideoCtrl.VoiceInterval = 2;
			if (_linkageInfo.AVTimingRevision == true)
			{
				webVideoCtrl.AVSyncMode = 1;
			}
			else
			{
				webVideoCtrl.AVSyncMode = 0;
			}
		}

        ///==============================================================================
        /// <summary>
        /// ログオンCGIをたたく
        /// </summary>
        ///==============================================================================
        public bool SendLogOnCgi()
        {
			// Returns true only when the CGI reports Ok; any other outcome also raises a network
			// error whose message is chosen from the Result.
			APLog.Print("MicComponent", APLog.LogLevel.DEBUG, "SendLogOnCgi()");

			bool result = false;

			string hostName = GetMicHostName();
			int port = GetMicPort();
			string userName = GetUserName();
			SecureString password = GetPassword();

			try
			{
                // Host, port and credentials come from the linked record; proxy, SSL and
                // authentication come from the inherited fields.
                HttpConnection connection = new HttpConnection(hostName, port, _proxyName, _proxyPort, _proxySetting, userName, password, _sslFlag, _authentication);

                // The cast CGI result replaces _logOnInfo; CgiSender.GetRandomValue is passed as
                // the only argument.
                _logOnInfo = (LogOnInfo)CgiSender.Instance.CallCgi(connection, CGI_NAME_GET_UID, new string[] { CgiSender.GetRandomValue });

				if (this._logOnInfo.Result == LogOnResult.Ok)
				{
					result = true;
				}
			}
			catch (Exception ex)
			{
				APLog.Print("MicComponent", APLog.LogLevel.DEBUG, "SendLogOnCgi() ★Exception ex=" + ex.Message);
				// After an exception, _logOnInfo still holds the previous object and only its
				// Result is forced to Timeout, so its UID and delivery fields remain from that
				// earlier logon.
				LogOnInfo.Result = LogOnResult.Timeout;
			}

			//エラーを吐くかどうか
			if (this._logOnInfo.Result != LogOnResult.Ok)
			{
				// Runs for Timeout, NG, both user errors and NoOperation alike; GetMessageId picks
				// the logged message ID for each.
				FireNetworkErrorEvent(NetworkErrorStatus.NETWORK_MIC_DISCONNECT, true);
			}

			return result;
		}

        ///==============================================================================
        /// <summary>
        /// インターネットモードの設定
        /// </summary>
        ///==============================================================================
        public void SetInternetMode()
        {
			APLog.Print("MicComponent", APLog.LogLevel.DEBUG, "SetInternetMode()");

			// The CGI is sent only after a successful logon with internet mode configured; in
			// every other case nothing happens.
			if (_logOnInfo.Result == LogOnResult.Ok && _internetModeSetting == true)
			{
				//インターネットモード設定したい場合はcgiを呼ぶ
				string hostName = GetMicHostName();
				int port = GetMicPort();
				string userName = GetUserName();
				SecureString password = GetPassword();

				// Requests MJPEG compression and the JPEG stream type, with the same connection
				// and proxy settings as the logon.
				CameraInternetModeSetCgiSender.SendCgi(hostName, port, userName, password, CompressType.MJPEG, StreamType.STREAM_JPEG,
													_proxyName, _proxyPort, _proxySetting, _sslFlag);
			}
		}

        ///==============================================================================
        /// <summary>
        /// ハードエラーイベント発火
        /// </summary>
        ///==============================================================================
        public void FireHardwareErrorEvent(string message)
        {
			APLog.Print("MicComponent", APLog.LogLevel.DEBUG, "FireHardwareErrorEvent() Start ip=" + _hostName + "message = " + message);
			
			// Acts only with a loaded linkage. The error is first written to the hardware error
			// log, then raised to ErrorEventManager with the same time, IDs and message; otherwise
			// only the start and end log lines appear.
			if (_networkMicInfo != null && _linkageInfo != null)
			{
				AsDateTime adate = AsDateTime.FromNow();

				int  equipmentID;
				int cameraID;
		
				// equipmentID receives the mic's equipment ID and cameraID its first CameraList
				// ID.
				GetMicID(out equipmentID, out cameraID);
				ASDBRemoteObjectManager.Instance.ASDB.AddHardwareErrorLog(
					adate.Gmt,
					message,
					equipmentID,
					cameraID,
					adate.Summertime,
					adate.TimeZone,
					(ushort)Lorvolin.Bus.Asx.FW.Devices.DeviceType.Null,
					(ushort)Lorvolin.Bus.Asx.FW.Devices.DeviceMode.SoundDevice);

				//エラーイベント発火
				ErrorEventManager.Instance.FireHardwareErrorEvent(adate.Gmt,
						adate.TimeZone,
						adate.Summertime,
						equipmentID,
						cameraID,
						message,
						(ushort)Lorvolin.Bus.Asx.FW.Devices.DeviceMode.SoundDevice,
						(ushort)Lorvolin.Bus.Asx.FW.Devices.DeviceType.Null);
			}

			APLog.Print("MicComponent", APLog.LogLevel.DEBUG, "FireHardwareErrorEvent() End ip=" + _hostName);

		}

		#endregion

		#region [----------IEquipment----------]

        ///==============================================================================
        /// <summary>
        /// Load
        /// </summary>
        ///==============================================================================
        public override void Load(int id, EquipmentType equipmentType, string version)
        {
			//独立機器かどうか判定する
			if (Boolean.TrueString == equipmentType.GetInfo("IndependenceType"))
			{
				//独立機器
				base.Load(id, equipmentType, version);	//親はidで生成
				// Boolean.TrueString is "True", so IndependenceType must be exactly that text to
				// take this branch; any other value, null included, takes the dependent one. An
				// independent mic loads the base with its own id, and SetMicInfo reads its
				// equipment record.
				SetMicInfo(id);
			}
			else
			{
				//従属機器
				base.Load(EquipmentManager.GetParentEquipmentId(id), equipmentType, version, "NetworkMic", id);	//親は親で生成、名前は生成し直し
				// A recorder-attached mic loads the base with the parent equipment id under the
				// name NetworkMic. Its connection fields come from the camera record for id.
				SetMicInfoForUnderRecorder(id);	//従属機器の場合は、レコーダを一旦経由する
			}
		}

        ///==============================================================================
        /// <summary>
        /// 再生用
        /// RecMonitor内でカメラが選択された際にレコーダ情報を読み込む
        /// </summary>
        ///==============================================================================
        public override IVideoActiveX NewVideoActiveX(int cameraId, string type)
        {
			// No video control is produced for this equipment, and the two ActiveX event hooks
			// below do nothing.
			return null;
		}

        ///==============================================================================
        /// <summary>
        /// 再生用
        /// 再生停止時にイベントを外す
        /// </summary>
        ///==============================================================================
        public override void DeleteActiveXEvent(IVideoActiveX activeX, int cameraId)
        {
		}

        ///==============================================================================
        /// <summary>
        /// 再生用
        /// 再生直前にイベントを結合する
        /// </summary>
        ///==============================================================================
        public override void AddActiveXEvent(IVideoActiveX activeX, int cameraId)
        {
        }
        #endregion

        #region [----------private関数----------]

        ///==============================================================================
        /// <summary>
        /// センサー情報を格納する(独立機器)
        /// </summary>
        ///==============================================================================
		private void SetMicInfo(int EquipmentId)
		{
			// Fills the inherited host, port, credential, internet-mode and SSL fields from the
			// equipment record. The proxy address and port are taken from the system setting only
			// when UseHttpFlag is set.
			APLog.Print("NetworkMic", APLog.LogLevel.DEBUG, "MicComponent.SetRecorderInfo()");

			EquipmentModel networkMicInfo = null;
			ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(EquipmentId, ref networkMicInfo);

			//機器情報の取得
			this._hostName = networkMicInfo.IPAddress;
			this._convertedHostName = networkMicInfo.IPAddress;
			this._httpPort = networkMicInfo.HttpPortNo;
			this._userName = networkMicInfo.EquipmentLoginId;
			this._password = SecureStringConverter.Encode(networkMicInfo.EquipmentLoginPass);

			//システム設定情報の取得
			SystemSettingModel systemSettingModel = null;
			ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref systemSettingModel);

			this._proxySetting = networkMicInfo.UseHttpFlag;
			if (ProxySetting)
			{
				//V6以降はシステム設定のデフォルトを代入する
				this._proxyName = systemSettingModel.HttpProxyAddress;
				this._convertedProxyName = systemSettingModel.HttpProxyAddress;
				if (this._proxyName == null)
				{
					this._proxyName = String.Empty;
					this._convertedProxyName = String.Empty;
				}
				this._proxyPort = systemSettingModel.HttpProxyPortNo;
			}

			//機器情報からリンク情報を取得する
            this._internetModeSetting = networkMicInfo.UseFtpFlag;
			this._sslFlag = networkMicInfo.SslFlag;
			this._autoTracking = 0;
			this._mikami = MikamiType.NULL_1;
		}

        ///==============================================================================
        /// <summary>
        /// 機器情報を格納する(従属機器)
        /// </summary>
        ///==============================================================================
		private void SetMicInfoForUnderRecorder(int cameraId)
		{
			// Reads the camera record rather than an equipment record. When the read returns
			// non-zero, every field is left unchanged; proxy and SSL fields are never touched
			// here.
			APLog.Print("NetworkMic", APLog.LogLevel.DEBUG, "MicComponent.SetMicInfoForUnderRecorder()");
			
			//インターネットモードだけ違う
			CameraModel cameraInfo = null;
			if(ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(cameraId, ref cameraInfo) == 0)
			{
				this._hostName = cameraInfo.IPAddress;
				this._convertedHostName = cameraInfo.IPAddress;
				this._httpPort = cameraInfo.HttpPortNo;
				this._userName = cameraInfo.CameraLogId;
				this._password = SecureStringConverter.Encode(cameraInfo.CameraLogPass);

				if (cameraInfo.InternetModeType == 1)
				{
					this._internetModeSetting = true;
				}
				else
				{
					this._internetModeSetting = false;
				}

				this._autoTracking = 0;
				this._mikami = MikamiType.NULL_1;
			}
		}

		#endregion

		#region [----------IDisposable----------]

		public void Dispose()
		{
			// Releases nothing; it only suppresses finalization.
			GC.SuppressFinalize(this);
		}
		#endregion

		#region [----------private----------]
		/// <summary>
		/// Sets up HTTP transport. The start, stop and keep-alive URLs each carry the logon UID,
		/// and the RTSP fields name the audio input path. The URLs hold no port, so they address
		/// the host on the default HTTP port.
		/// </summary>
		private void SetAudioSettingFromHttp(AxWebMedia webVideoCtrl, string hostName, string uid)
		{
			APLog.Print("MicComponent", APLog.LogLevel.DEBUG, "SetAudioSettingFromHttp() : hostName = " + hostName + ", uid = " + uid);

			webVideoCtrl.AudioTransMethod = 4;
			webVideoCtrl.RTSPDstHostAudio = hostName;
			webVideoCtrl.RTSPSchemeAudio = 0;
			webVideoCtrl.RTSPPathNameAudio = "/Src/MediaInput/mcda";
			webVideoCtrl.HTTPStartSendUrl = "http://" + hostName + "/cgi-bin/mcda?connect=start&protocol=http&mode=out&UID=" + uid;
			webVideoCtrl.HTTPStopSendUrl = "http://" + hostName + "/cgi-bin/mcda?connect=stop&protocol=http&mode=out&UID=" + uid;

			webVideoCtrl.AudioHealthCheckUrl = "http://" + hostName + "/cgi-bin/keep_alive?mode=mcda&protocol=http&UID=" + uid;
		}

		/// <summary>
		/// Sets up RTP transport. The unicast or multicast mode is applied first, then the start,
		/// stop and keep-alive URLs with protocol=rtp and the UID.
		/// </summary>
		private void SetAudioSettingFromRtp(AxWebMedia webVideoCtrl, string hostName, string uid)
		{
			APLog.Print("MicComponent", APLog.LogLevel.DEBUG, "SetAudioSettingFromRtp() : hostName = " + hostName + ", uid = " + uid);

			webVideoCtrl.AudioTransMethod = 0;
			SetUniCastMultiCastAudio(webVideoCtrl);
			webVideoCtrl.DstHost = hostName;
			webVideoCtrl.RTPUrl = "http://" + hostName + "/cgi-bin/mcda?connect=start&protocol=rtp&UID=" + uid;
			webVideoCtrl.RTPStopUrl = "http://" + hostName + "/cgi-bin/mcda?connect=stop&protocol=rtp&UID=" + uid;

			webVideoCtrl.AudioHealthCheckUrl = "http://" + hostName + "/cgi-bin/keep_alive?mode=mcda&protocol=rtp&UID=" + uid;
		}

		private void SetUniCastMultiCastAudio(AxWebMedia webVideoCtrl)
		{
			APLog.Print("MicComponent", APLog.LogLevel.DEBUG, "SetUniCastMultiCastAudio() Delivery = " + _logOnInfo.Delivery.ToString());

			// NoOperation matches no case, so the multicast mode and UDP port keep whatever values
			// the control already had.
			switch (_logOnInfo.Delivery)
			{
				case Delivery.Multicast:
					webVideoCtrl.AudioMultiCastMode = 1; 
					webVideoCtrl.AudioMultiCastAddr = _logOnInfo.MulticastAddress; 
					webVideoCtrl.AudioUDPPort = _logOnInfo.MulticastPort; 
					break;
				case Delivery.AutoUnicast:
					webVideoCtrl.AudioMultiCastMode = 0;	//multicast番地を指定しなかったら、Unicastになる
					// The next random UDP port is shifted by the configured range width. Example:
					// a next port of 5000 with MPEG4Port_MaxValue 6000 and MPEG4Port_MinValue 2000
					// gives 5000 + 6000 - 2000 = 9000.
					webVideoCtrl.AudioUDPPort = Common.RandomUdpPort.NextPortNumber() + ConstantManager.Instance.GetAsInt("MPEG4Port_MaxValue") - ConstantManager.Instance.GetAsInt("MPEG4Port_MinValue");
					break;
				case Delivery.ManualUnicast:
					webVideoCtrl.AudioMultiCastMode = 0;	//multicast番地を指定しなかったら、Unicastになる
					// Manual unicast uses the fixed InPort from the logon result.
					webVideoCtrl.AudioUDPPort = _logOnInfo.InPort;
					break;
			}
		}

		private void KeepSendSetting(AxWebMedia webVideoCtrl)
		{
			APLog.Print("MicComponent", APLog.LogLevel.DEBUG, "KeepSendSetting()");
			// Must run before SetNetworkMicCommon changes the port or health check URL, since it
			// captures the control's values as they are on entry.
			_sendHealthCheckTime = (int)webVideoCtrl.HealthCheckTime;
			_sendHealthCheckUrl = webVideoCtrl.AudioHealthCheckUrl;
			_sendHttpPort = webVideoCtrl.AudioHttpPort;
			_sendRetryCount = webVideoCtrl.RetryCount;
			_sendRetryTime = webVideoCtrl.RetryTime;
		}

		private void SetSendSetting(AxWebMedia webVideoCtrl)
		{
			APLog.Print("MicComponent", APLog.LogLevel.DEBUG, "SetSendSetting()");
			// Called last in SetNetworkMicCommon, so the Send* properties get the values saved at
			// entry, never those set during that call.
			webVideoCtrl.SendHealthCheckTime = _sendHealthCheckTime;
			webVideoCtrl.SendHealthCheckUrl = _sendHealthCheckUrl;
			webVideoCtrl.SendHttpPort = _sendHttpPort;
			webVideoCtrl.SendRetryCount = _sendRetryCount;
			webVideoCtrl.SendRetryTime = _sendRetryTime;
		}

		private void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, bool message)
		{
			APLog.Print("MicComponent", APLog.LogLevel.DEBUG, "FireNetworkErrorEvent() Start ip=" + _hostName);

			// Acts only with a loaded linkage. With message false the ID is empty, which skips the
			// database log but still fires the event.
			if (_networkMicInfo != null && _linkageInfo != null)
			{
				string messageId;

				//メッセージが不要なら空
				if (message)
				{
					messageId = GetMessageId(this.LogOnInfo.Result);
				}
				else
				{
					messageId = "";
				}

				AsDateTime adate = AsDateTime.FromNow();

				int camID;
				int micID;
				
				// camID receives the mic's EquipmentId and micID its first CameraList ID, and both
				// are passed on in that order.
				GetMicID(out camID, out micID);
				// An empty ID, from message false or from an Ok or NoOperation result, writes no
				// network error log.
				if (messageId != "" && messageId != "NW_LOG_CAMERAUID_OK")	//「UID取得処理が成功」の場合は、障害ログを残さない
				{
					ASDBRemoteObjectManager.Instance.ASDB.AddNetworkErrorLog(
						adate.Gmt,
						messageId,
						camID,
						micID,
						adate.Summertime,
						adate.TimeZone);
				}
				APLog.Print("MicComponent", APLog.LogLevel.DEBUG, "FireNetworkErrorEvent ネットワーク障害ログ出力=" + messageId);

				//エラーイベント発火
				NetworkErrorEventArgs e = new NetworkErrorEventArgs(camID, micID, messageId, networkErrorInfo, adate, false);	//Fw障害ログコードはtrueを送る必要がない
				// The event is fired even when no log entry was written.
				ErrorEventManager.Instance.FireNetworkErrorEvent(e);
			}

			APLog.Print("MicComponent", APLog.LogLevel.DEBUG, "FireNetworkErrorEvent() End ip=" + _hostName);
		}
		
        ///==============================================================================
        /// <summary>
        /// メッセージIDを返す （LogOnResultの値によって、返すメッセージIDが異なる）
        /// </summary>
        ///==============================================================================
		private string GetMessageId(LogOnResult result)
		{
			APLog.Print("MicComponent", APLog.LogLevel.DEBUG, "FireNetworkErrorEvent() GetMessageId = " + result.ToString());

			string messageId = "";

			// Each failure result maps to its own resource message ID, while Ok and NoOperation
			// both give an empty string, which FireNetworkErrorEvent treats as nothing to log.
			// Example: Timeout gives NW_LOG_COMMON_TIMEOUT_NG.
			switch (result)
			{
				case LogOnResult.NG:
					messageId = "NW_LOG_COMMON_COMMUNICATION_NG";
					break;

				case LogOnResult.Timeout:
					messageId = "NW_LOG_COMMON_TIMEOUT_NG";
					break;

				case LogOnResult.UserAttestationError:
					messageId = "NW_LOG_COMMON_USER_ERR";
					break;

				case LogOnResult.UserExcess:
					messageId = "NW_LOG_EXCESS_ERR";
					break;

				case LogOnResult.NoOperation:
					messageId = "";
					break;

				default:
					messageId = "";
					break;
			}

			return messageId;
		}
		#endregion
	}
}
