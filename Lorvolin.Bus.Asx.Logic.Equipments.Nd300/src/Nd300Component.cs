/*
 * Adapts one HTTP-reached recorder to the shared existing-recorder framework. Load reads the
 * device address, credentials, proxy settings and the per-camera delivery, format and name tables
 * from the database, and creates the status component. NewVideoActiveX builds WebMedia video
 * controls and wires their error events to activeX_Err, which clears images, raises network error
 * events or logs decoder problems depending on the code. Logon acquires a recorder UID over CGI
 * when none is held; logoff stops status polling and releases that UID. Load has to run first,
 * because the ActiveX methods index the camera tables and logon reads the status component that it
 * creates.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using AxWEBMEDIALib;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Threading;


namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
	public class Nd300Component : ExistingRecorder, IDisposable

	{
		// Log categories of this plug-in (APLog.Print).
		public const string CONDITION = "Nd300", APLOG_SYSTEM_NAME = "Nd300", EQUIPMENT_NAME = "Nd300";
		public const int RecorderDelivery = 1;		
		/// <summary>
		/// Value in DisplayImage that sends a camera down the camera-delivery path in the ActiveX
		/// methods; any other value, RecorderDelivery included, gets a control owned by this
		/// equipment.
		/// </summary>
		public const int CameraDelivery = 2;		
		public const int ActiveXRetryTime = 10;		
		public const int ActiveXRetryCount = -1;
		public const int ImageFormatJpeg = 1;			//JPEG
		public const int ImageFormatMpeg = 2;			//MPEG4
		public const int ImageFormatH264 = 3;			//H264 

		private StatusComponent _status;		
		
		/// <summary>
		/// Error codes that activeX_Err switches on; a code not listed here only produces its start
		/// and end log lines.
		/// </summary>
		private const int RESOLUTION_CHANGE = 901;
		private const int RESOLUTION_CHANGE_FROM_FISHEYE = 902;
		private const int ERR_HTTP_START = 2013;		
		private const int ERR_VIDEO_LOSS = 2021;
		public const int DECODE_ERR_5001 = 5001;
		public const int DECODE_ERR_5002 = 5002;
		public const int DECODE_ERR_5003 = 5003;
		public const int DECODE_ERR_5004 = 5004;
		public const int CHANGE_QSVtoIPP = 5106;

		#region プロパティ

		public StatusComponent Status
		{
			get { return _status; }
		}

		/// <summary>
		/// Per-camera compression type, keyed by camera id and filled from the camera list during
		/// Load.
		/// </summary>
		public Dictionary<int, int> ImageFormat
		{
			get
			{
				return _imageFormat;
			}
		}

		
		/// <summary>
		/// Per-camera delivery target, keyed by camera id; the ActiveX methods index it directly,
		/// so a camera id that Load did not add throws KeyNotFoundException there.
		/// </summary>
		public Dictionary<int, int> DisplayImage
		{
			get
			{
				return _displayImage;
			}

		}
		
		public Dictionary<int, string> CameraDispCatalogName
		{
			get
			{
				return _cameraDispCatalogName;
			}
		}

		public EquipmentType EquipmentType
		{
			get { return _equipmentType; }
		}
        
		private bool _audioSetting;
		public bool AudioSetting
		{
			get { return _audioSetting; }
		}

		#endregion


		/// <summary>
		/// An empty _uid reads as 0 and writing 0 stores an empty string, so 0 means no UID is
		/// held; for example, setting 42 stores "42" and reading parses it back to 42. Int32.Parse
		/// throws if the stored text is not a decimal integer.
		/// </summary>
		public int UID
		{
			get
			{
				if (_uid.Length == 0)
				{
					return 0;
				}
				return Int32.Parse(_uid);
			}
			set
			{
				if (value == 0)
				{
					_uid = "";
				}
				else
				{
					_uid = value.ToString("d");
				}
			}
		}


		#region IExistingRecorder メンバ

		#region Componentセットアップ
		

		private Dictionary<int, int> _imageFormat = new Dictionary<int, int>();
		private Dictionary<int, int> _displayImage = new Dictionary<int, int>();
		private Dictionary<int, string> _cameraDispCatalogName = new Dictionary<int, string>();
		/// <summary>
		/// Time of the last video-loss error per camera, read and refreshed by
		/// CheckFirstVideoLossError.
		/// </summary>
		private Dictionary<int, DateTime> _activexVideoLossErrorTime = new Dictionary<int, DateTime>();
                
		/// <summary>
		/// 機器の情報取得
		/// </summary>
		/// <param name="id"></param>
		/// <param name="equipmentType"></param>
		/// <param name="version"></param>
		public override void Load(int id, EquipmentType equipmentType, string version)
		{
			// The base load runs first; SetRecorderInfo then fills the connection fields and
			// camera tables, and the status component is created afterwards. The registry value is
			// an integer, so any nonzero value turns audio on.
			base.Load(id, equipmentType, version);
			SetRecorderInfo(id);
			this._status = new StatusComponent(this);
			this._audioSetting = Convert.ToBoolean(RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "AudioLivePlay"));
		}

		private string _connection = "";
		/// <summary>
		/// Keeps the connection string, then runs the same setup as the three-argument Load.
		/// </summary>
		public override void Load(int id, EquipmentType equipmentType, string version, string connection)
		{
			_connection = connection;
			Load(id, equipmentType, version);
		}

        
		#endregion

		#region ActiveX

		/// <summary>
		/// ActiveXを作成する。必要であればイベントハンドラも設定する。
		/// </summary>
		/// <param name="cameraId">カメラNo</param>
		/// <param name="type">ActiveXのタイプ(URL指定：WEBMEDIA.WebMedia.1、タグ指定：WEBMEDIA.WebMedia.1_Simple</param>
		/// <returns>ActiveXのインスタンス</returns>
		public override IVideoActiveX NewVideoActiveX(int cameraId, string type)
		{
			WebMediaActiveX activeX;
			// Example: for equipment 5, camera 7 with CameraDelivery is handed to EquipmentManager
			// with 7 as both equipment and camera id and returned as is, with no Err handler from
			// this class; camera 5, or any camera not on camera delivery, gets a control created
			// here.
			if (_displayImage[cameraId] == CameraDelivery)//カメラ配信の場合、機器IDユニットを使用
			{
				if (base.EquipmentId != cameraId)//NSR300、NS302クラスとIDが違う場合
				{
					//画像デリバリーモードは個体ポート(9000ポート)を使用する
					activeX = (WebMediaActiveX)EquipmentManager.Instance.NewVideoActiveX(cameraId, cameraId, type, false);
					return activeX;
				}
				else//NSR300、NS302クラスとIDが一致する場合；通常動作
				{
					//通常指定
					activeX = (WebMediaActiveX)_equipmentType.NewControl(type);
				}
			}
			else
			{
				//それ以外の場合は機器ごとにActiveXを割り当てる
				activeX = (WebMediaActiveX)_equipmentType.NewControl(type);
			}
			// Only controls created by this class reach these lines; they get the debug mode, both
			// ids, the auto-tracking setting and this class's error handler.
			activeX.ShowStreamStatus = ConstantManager.Instance.GetAsInt("WebVideoDebugMode");
			activeX.EquipmentId = EquipmentId;
			activeX.CameraId = cameraId;
			activeX.AutoTrackSetting = this._autoTracking;
			activeX.Err += new _DWebMediaEvents_ErrEventHandler(activeX_Err);
			return activeX;
		}

		/// <summary>
		/// ActiveXイベントをクリアする
		/// </summary>
		/// <param name="activeX">ActiveXのインスタンス</param>
		/// <param name="cameraId">カメラNo</param>
		public override void DeleteActiveXEvent(IVideoActiveX activeX, int cameraId)
		{
			// Uses the same routing as NewVideoActiveX, so a delegated control has its events
			// removed by EquipmentManager and a local control has its handler removed here.
			if (_displayImage[cameraId] == CameraDelivery)//カメラ配信の場合、機器IDユニットで制御している
			{
				if (base.EquipmentId != cameraId)//NSR300、NS302クラスとIDが違う場合
				{
					EquipmentManager.Instance.DeleteActiveXEvent(activeX, cameraId, cameraId);
					return;
				}
			}
			WebMediaActiveX nd300Activex = (WebMediaActiveX)activeX;
			// Removing with a new delegate works because delegate equality compares the target and
			// the method, so this detaches the handler added earlier.
			nd300Activex.Err -= new _DWebMediaEvents_ErrEventHandler(activeX_Err);
		}

		public override void AddActiveXEvent(IVideoActiveX activeX, int cameraId)
		{
			// Mirrors DeleteActiveXEvent, so handlers are re-added in the same place they were
			// removed.
			if (_displayImage[cameraId] == CameraDelivery)//カメラ配信の場合、機器IDユニットを使用
			{
				if (base.EquipmentId != cameraId)//NSR300、NS302クラスとIDが違う場合
				{
					EquipmentManager.Instance.AddActiveXEvent(activeX, cameraId, cameraId);
					return;
				}
			}
			WebMediaActiveX nd300Activex = (WebMediaActiveX)activeX;
			nd300Activex.Err += new _DWebMediaEvents_ErrEventHandler(activeX_Err);
		}
		
		/// <summary>
		/// ActiveX のエラーイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void activeX_Err(object sender, _DWebMediaEvents_ErrEvent e)
		{
			// sender is cast to WebMediaActiveX, so every control that raises this event must be
			// that type.
			APLog.Print("Nd300", APLog.LogLevel.EventLevel, "Nd300Component.activeX_Err() Start ip=" + _hostName + ", equipmentId=" + ((WebMediaActiveX)sender).EquipmentId + ", cameraId=" + ((WebMediaActiveX)sender).CameraId + ", err=" + e.errCode);

			WebMediaActiveX actx = (WebMediaActiveX)sender;

			switch (e.errCode)
			{

				case ERR_HTTP_START:
					// An HTTP start failure turns off keeping the last frame and blanks the
					// control's image.
					actx.LeaveImageEnable = 0;
					actx.ClearImage();
					break;
				case RESOLUTION_CHANGE://901　解像度変更として処理する
                case RESOLUTION_CHANGE_FROM_FISHEYE://902　解像度変更として処理する
					// Codes 901 and 902 are raised with camera id 0 and ActiveXFailureDelivery,
					// whose message id is empty, so the event fires but no network error row is
					// written.
					FireNetworkErrorEvent(NetworkErrorStatus.ActiveX, LogOnResult.ActiveXFailureDelivery);
					break;
				case ERR_VIDEO_LOSS:
					//映像ロス発生時刻を保存する(機器、カメラごと)
					//過去時刻を取得して、保存した時刻を超えていたらログを打つ
					bool flagLog = CheckFirstVideoLossError(actx.CameraId);
					//ネットワーク障害発生処理
					FireNetworkErrorEvent(NetworkErrorStatus.ActiveXVideoLossErr, LogOnResult.ActiveXVideoLossErr, actx.CameraId, flagLog);
					break;
				case DECODE_ERR_5001:
				case DECODE_ERR_5002:
				case DECODE_ERR_5003:
				case DECODE_ERR_5004:
					APLog.Print("Nd300", APLog.LogLevel.ErrorLevel, "ActiveX Decode Err:" + e.errCode);
					break;
				case CHANGE_QSVtoIPP:
					APLog.Print("Nd300", APLog.LogLevel.ErrorLevel, "QSVからIPPへデコーダーの切り替わりが発生");
					break;
			}

			APLog.Print("Nd300", APLog.LogLevel.EventLevel, "Nd300Component.activeX_Err() End ip=" + _hostName + ", equipmentId=" + ((WebMediaActiveX)sender).EquipmentId + ", cameraId=" + ((WebMediaActiveX)sender).CameraId + ", err=" + e.errCode);
		}

		/// <summary>
		/// 前回まで映像ロスが起きてたかどうかを判定する
		/// </summary>
		/// <param name="cameraId"></param>
		private bool CheckFirstVideoLossError(int cameraId)
		{
			// The first loss recorded for a camera keeps true and only stores the time.
			bool result = true;

			if (_activexVideoLossErrorTime.ContainsKey(cameraId))
			{
				TimeSpan ts = DateTime.Now - this._activexVideoLossErrorTime[cameraId];

				// The window is three times the configured interval, in seconds.
				long checkTime = ConstantManager.Instance.GetAsInt("VideoLossInterval") * 3;

				APLog.Print("Nd300", APLog.LogLevel.EventLevel, "Nd300Component.CheckFirstVideoLossError() 計算時刻=" + checkTime + ", 発生時刻差=" + ts.TotalSeconds);

				// Example: with VideoLossInterval 10 the window is 30 seconds, so a second loss 20
				// seconds after the last one returns false and no message id is logged. The stored
				// time is refreshed on every call, so steady losses keep the result false.
				if (ts.TotalSeconds <= checkTime)//発生時刻差が計算時刻よりも小さい（過去の映像ロスが直近）であるならば、ログとひも付けるメッセージIdは空、そうでないならば出力
				{
					result = false;
				}
				this._activexVideoLossErrorTime[cameraId] = DateTime.Now;
			}
			else
			{
				//映像ロスのコールバックがきた可能性があるので記録する
				this._activexVideoLossErrorTime.Add(cameraId, DateTime.Now);
			}
			return result;
		}


		#endregion

		#region ネットワーク障害
		/// <summary>
		/// ログオン後処理
		/// </summary>
		/// <param name="allFrameRate"></param>
		public override void AfterLogOn(int allFrameRate)
		{
			// After the base logon, the HTTP login name and password are copied into the FTP
			// credential fields.
			base.AfterLogOn(allFrameRate);
			this._ftpUserName = this._userName;
			this._ftpPassword = this._password;
		}

		public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, LogOnResult result)
		{
			// Defaults to camera 0 and to showing the message.
			FireNetworkErrorEvent(networkErrorInfo, result, 0, true);
		}

		/// <summary>
		/// ネットワーク障害時のイベント通知を行う
		/// </summary>
		/// <param name="networkErrorInfo"></param>
		/// <param name="result"></param>
		public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, LogOnResult result, int cameraId, bool message)
		{
			//ネットワーク障害ログ

			string messageId;

			if (message)//メッセージを表示する
			{
				// When no message is wanted, or SetMessageId maps the result to an empty id,
				// nothing is written to the network error log, but the event below is still
				// raised.
				messageId = SetMessageId(result);
			}
			else
			{
				messageId = "";
			}

			// One timestamp is shared by the database row and the event, so both carry the same
			// time and time-zone data.
			AsDateTime dateTime = AsDateTime.FromNow();
			
			APLog.Print("Nd300", APLog.LogLevel.EventLevel, "Nd300Component ネットワーク障害ログ出力" + messageId);
			if (messageId != "")
			{
				ASDBRemoteObjectManager.Instance.ASDB.AddNetworkErrorLog(dateTime.Gmt, messageId, this.EquipmentId, cameraId, dateTime.Summertime, dateTime.TimeZone);
			}
			
			//ネットワーク障害イベント
			NetworkErrorEventArgs args = new NetworkErrorEventArgs(this.EquipmentId, cameraId, messageId, networkErrorInfo, dateTime, false);
			ErrorEventManager.Instance.FireNetworkErrorEvent(args);
		}


		#endregion

		#region 拡張機能

		#region RecorderLogOn()

		/// <summary>
		/// An abnormal health check blocks logon unless the condition is None. A UID is requested
		/// only when none is held and the status component is not alive; otherwise LogoningOn is
		/// returned with no request. _uid takes whatever uid holds afterwards, which stays empty
		/// when the host name fails to resolve, so a later call tries again.
		/// </summary>
		public override LogOnResult RecorderLogOn(LogOnCondition condition)
		{
			APLog.Print("Nd300", APLog.LogLevel.EventLevel, "Nd300Component.RecorderLogOn()");

			//ヘルスチェック異常結果なら接続しない

			if (HealthCheckResult == HealthCheckStatus.Abnormal && condition != LogOnCondition.None)
			{
				return LogOnResult.NotExecute;
			}
			if (String.IsNullOrEmpty(_uid) && (_status.IsAlive == false))
			{
				string uid = string.Empty;
				LogOnResult result;
				if (this.ConvertHostNameToIpAddress() == true)
				{
					result = RecorderLogOnCgiSender.AcquireRecorderUId(HostName, HttpPort, UserName, Password, ProxySetting, ProxyName, ProxyPort, ref uid);
				}
				else // ホスト名の解決失敗
				{
					APLog.Print("Nd300", APLog.LogLevel.EventLevel, "Nd300Component.RecorderLogOn() ★ホスト名変換失敗");
					result = LogOnResult.NotExecute;
				}
				_uid = uid;
				return result;
			}
			return LogOnResult.LogoningOn;
		}

		/// <summary>
		/// Unlike RecorderLogOn, this refuses on any abnormal health check regardless of condition,
		/// and it returns LogoningOnCommand when no UID is held but status polling is still alive.
		/// </summary>
		public LogOnResult RetryContinueRecorderLogOn()
		{
			APLog.Print("Nd300", APLog.LogLevel.EventLevel, "Nd300Component.RetryContinueRecorderLogOn()");

			//ヘルスチェック異常結果なら接続しない
			if (HealthCheckResult == HealthCheckStatus.Abnormal)
			{
				return LogOnResult.NotExecute;
			}

			if (String.IsNullOrEmpty(_uid))
			{
				if (_status.IsAlive == false)
				{
					string uid = string.Empty;
					LogOnResult result;
					if (this.ConvertHostNameToIpAddress() == true)
					{
						result = RecorderLogOnCgiSender.AcquireRecorderUId(HostName, HttpPort, UserName, Password, ProxySetting, ProxyName, ProxyPort, ref uid);
					}
					else // ホスト名の解決失敗
					{
						APLog.Print("Nd300", APLog.LogLevel.EventLevel, "Nd300Component.RetryContinueRecorderLogOn() ★ホスト名変換失敗");
						result = LogOnResult.NotExecute;
					}
					_uid = uid;
					return result;
				}
				return LogOnResult.LogoningOnCommand;
			}
			return LogOnResult.LogoningOn;
		}

		#endregion RecorderLogOn()

		#region RecorderLogOff()

		/// <summary>
		/// RecorderLogOff
		/// </summary>
		/// <param name="networkErrorStatus"></param>
		public void RecorderLogOffNotReleaseUId(NetworkErrorStatus networkErrorStatus)
		{
			APLog.Print("Nd300", APLog.LogLevel.EventLevel, "Nd300Component.RecorderLogOffNotReleaseUId()");

			// Sync, Audio, Tally and Particle leave status polling running; Logoff and every other
			// status stop it. _uid is never touched here, so the UID stays held.
			switch (networkErrorStatus)
			{
				case NetworkErrorStatus.Logoff:
					this._status.StopStatusCgi();
					break;

				case NetworkErrorStatus.Sync:
				case NetworkErrorStatus.Audio:
				case NetworkErrorStatus.Tally:
				case NetworkErrorStatus.Particle:
					break;

				default:
					this._status.StopStatusCgi();
					break;
			}
		}

		public override void RecorderLogOff(NetworkErrorStatus networkErrorStatus)
		{
			APLog.Print("Nd300", APLog.LogLevel.EventLevel, "Nd300Component.RecorderLogOff()");

			// The same four statuses are no-ops; every other status takes the full logoff path,
			// which also releases the UID.
			switch (networkErrorStatus)
			{
				case NetworkErrorStatus.Logoff:
					RecorderLogOffCompleted(NetworkErrorStatus.Logoff);
					break;
				case NetworkErrorStatus.Sync:
				case NetworkErrorStatus.Tally:
				case NetworkErrorStatus.Particle:
				case NetworkErrorStatus.Audio:
					break;
				default:
					RecorderLogOffCompleted(NetworkErrorStatus.Logoff);
					break;
			}
		}

		private void RecorderLogOffCompleted(NetworkErrorStatus networkErrorStatus)
		{
			// Polling stops first. The UID is released on the device only when one is held and the
			// health check is not abnormal, but _uid is cleared in every case, so the next logon
			// requests a new one.
			this._status.StopStatusCgi();
			if (!String.IsNullOrEmpty(_uid))
			{
				if (HealthCheckResult != HealthCheckStatus.Abnormal)
				{
					RecorderLogOnCgiSender.ReleaseRecorderUId(HostName, HttpPort, ProxySetting, ProxyName, ProxyPort, _uid);
				}
			}
			_uid = string.Empty;
		}

		#endregion RecorderLogOff()

		#region StartStatus()


		/// <summary>
		/// Status起動処理(共有メモリ使用可能なRecorder用)
		/// </summary>
		/// <param name="result"></param>
		/// <param name="shareMemName"></param>
		/// <param name="areaNo"></param>
		/// <param name="memMutex"></param>
		public void StartStatus(
            LogOnResult result,
            SharedMemoryName shareMemName,
            int areaNo,
            Mutex memMutex)
		{
			APLog.Print("Nd300", APLog.LogLevel.EventLevel, "Nd300Component.StartStatus()");

			// Variant for recorders whose status is shared through memory: the shared-memory name,
			// area number and mutex are passed on to the status component.
			this._status.StartStatusCgi(result, shareMemName, areaNo, memMutex);
		}

		public void StartStatus(LogOnResult result)
		{
			APLog.Print("Nd300", APLog.LogLevel.EventLevel, "Nd300Component.StartStatus()");

			this._status.StartStatusCgi(result);
		}
		#endregion StartStatus()
		#endregion 拡張機能

		#endregion

		#region その他

		/// <summary>
		/// Parses with the ja-JP culture, where the period is the decimal separator; for example
		/// "2.10" gives 2.1, the same as "2.1". Text that cannot be parsed is logged and gives 0.
		/// </summary>
		public double ConvertVersion(string version)
		{
			double intVersion = 0;
			try
			{
				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("ja-JP");
				intVersion = Double.Parse(version, ci);
			}
			catch (Exception ex)
			{
				APLog.Print("Nd300", APLog.LogLevel.EventLevel, "Nd300Component.ConvertVersion() バージョンエラー" + version + " ex=" + ex.ToString());
			}
			return intVersion;
		}

		private void SetRecorderInfo(int EquipmentId)
		{
			APLog.Print("Nd300", APLog.LogLevel.EventLevel, "Nd300Component.SetRecorderInfo()");

			EquipmentModel model = null;

			// The equipment model is filled through the ref argument, and its fields are read
			// without a null check.
			ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(EquipmentId, ref model);

			_hostName = model.IPAddress;
			_convertedHostName = model.IPAddress;
			_httpPort = model.HttpPortNo;
			_ftpPort = model.FtpPortNo;
			_userName = model.EquipmentLoginId;
			// The login password is kept in encoded form, not as the plain text read from the
			// database.
			_password = SecureStringConverter.Encode(model.EquipmentLoginPass);

			SystemSettingModel systemModel = null;

			ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref systemModel);
			_ftpActionMode = systemModel.FtpMode;
			_proxySetting = model.UseHttpFlag;


			// Proxy fields are set only when the equipment's HTTP proxy flag is on; a null proxy
			// address becomes an empty string so later uses have text to work with.
			if (this.ProxySetting)
			{
				_proxyName = systemModel.HttpProxyAddress;
				_convertedProxyName = systemModel.HttpProxyAddress;
				if (_proxyName == null)
				{
					_proxyName = string.Empty;
					_convertedProxyName = string.Empty;
				}
				_proxyPort = systemModel.HttpProxyPortNo;
			}



			// Auto tracking is off for this equipment; NewVideoActiveX copies this value into
			// every control it creates locally.
			_autoTracking = 0;

			_mikami = MikamiType.None;


			// ネットワーク構成から、収容機器にぶら下がっているカメラ映像情報の取得
			Collection<CameraModel> cameraModelList = null;
						
			// The camera tables are filled only when the query returns data. Dictionary.Add throws
			// ArgumentException on a camera id already present, so a repeated id in the list fails
			// here.
			if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(EquipmentId, ref cameraModelList) != (int)AsDB.RetValue.DBWithNoData)
			{			
				for (int cameraCnt = 0; cameraCnt < cameraModelList.Count; cameraCnt++)
				{
					_displayImage.Add(cameraModelList[cameraCnt].CameraId, cameraModelList[cameraCnt].GetTarget);
					_imageFormat.Add(cameraModelList[cameraCnt].CameraId, cameraModelList[cameraCnt].CompressType);
					_cameraDispCatalogName.Add(cameraModelList[cameraCnt].CameraId, cameraModelList[cameraCnt].DispCatalogName);
				}
			}
		}






		/// <summary>
		/// Maps a logon result to the message id used for logging. Successful, NotExecute and
		/// ActiveXFailureDelivery map to an empty id, which FireNetworkErrorEvent treats as "write
		/// no row". LogoningOn, LogoningOnCommand and any result not listed map to NW_LOG_UID_NG.
		/// </summary>
		private static string SetMessageId(LogOnResult result)
		{
			string messageId;
			switch (result)
			{
				case LogOnResult.Successful:
					messageId = "";
					break;
				case LogOnResult.ExceedRecordingCount:
					messageId = "NW_LOG_EXCESS_ERR";
					break;
				case LogOnResult.IDPasswordError:
					messageId = "NW_LOG_USER_ERR";
					break;
				case LogOnResult.UnknownHostOrNotResponct:
					messageId = "NW_LOG_HOST_ERR";
					break;
				case LogOnResult.NetworkNotExist:
					messageId = "NW_LOG_NWIMPOSSIBLE_ERR";
					break;
				case LogOnResult.UpdatingOrInspectNetwork:
					messageId = "NW_LOG_CONFIG_ERR";
					break;
				case LogOnResult.DuringHealthCheck:
					messageId = "NW_LOG_MEASUREMENT_ERR";
					break;
				case LogOnResult.UpdatingOrInspectNetworkSetting:
					messageId = "NW_LOG_CONFIGUSER_ERR";
					break;
				case LogOnResult.Rebooting:
					messageId = "NW_LOG_REBOOTING_ERR";
					break;
				case LogOnResult.RecorderSleeping:
					messageId = "NW_LOG_SLEEP_ERR";
					break;
				case LogOnResult.PlaybackOnly:
					messageId = "NW_LOG_PLAYONLY_ERR";
					break;
				case LogOnResult.NoDisk:
					messageId = "NW_LOG_NODISK_ERR";
					break;
				case LogOnResult.IpEasySetting:
					messageId = "NW_LOG_IPEASYSETTING_ERR";
					break;
				case LogOnResult.ChangeSettingExecute:
					messageId = "NW_LOG_CHANGESETTING_ERR";
					break;
				case LogOnResult.BlackOutExecute:
					messageId = "NW_LOG_BLACKOUT_ERR";
					break;
				case LogOnResult.UidFailure:
					messageId = "NW_LOG_UID_NG";
					break;
				case LogOnResult.NoResponse:
					messageId = "NW_LOG_NORESPONSE";
					break;
				case LogOnResult.ActiveXVideoLossErr:
					messageId = "NW_LOG_ACTIVEX_VIDEO_LOSS_ERR";
					break;
				case LogOnResult.NotExecute:
					messageId = "";
					break;
				case LogOnResult.ActiveXFailureDelivery:
					messageId = "";			//NW障害・NW復旧どちらでも使用するため、メッセージIDをセットしない
					break;

				case LogOnResult.LogoningOnCommand:
				case LogOnResult.LogoningOn:
				default:
					messageId = "NW_LOG_UID_NG";
					break;
			}
			return messageId;
		}

		#endregion

		#region IDisposable メンバ

		/// <summary>
		/// Disposeメソッド
		/// </summary>
		public void Dispose()
		{
			// Finalization is suppressed after the managed cleanup, since this class holds no
			// finalizer work of its own here.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// リソース解放メソッド
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{
			// Only the status component is released. It is then set to null, so a second Dispose
			// skips it.
			if (disposing)
			{
				if (_status != null)
				{
					_status.Dispose();
					_status = null;
				}
			}
		}
		#endregion
	}
}
