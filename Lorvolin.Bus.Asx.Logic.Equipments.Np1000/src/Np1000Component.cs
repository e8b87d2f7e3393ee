/*
 * Manages one network camera connection for the video client. Load reads host, port, credentials
 * and image settings from the database and registry, then creates the logon-retry and audio-status
 * helpers that StartLogOnRetry, StartAudioStatus and Dispose use, so it must run before them.
 * NewVideoActiveX builds the video control and subscribes activeX_Err, which turns the control's
 * numeric error codes into a stored logon result and a network-error event. FireNetworkErrorEvent
 * maps that result to a message ID, writes a database log row for most IDs, and raises the event
 * through ErrorEventManager. While the health-check status is NG, error handling, logon and retry
 * start are skipped or forced to NG.
 */
using System;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
	/// <summary>
	/// NP1000カメラコンポーネント
	/// </summary>
	public class Np1000Component : IndependEquipment, IDisposable
	{
		#region フィールド

		/// <summary>
		/// ログ出力名（部品が APLog に書く名前）
		/// </summary>
		public const string LOGGER_NAME = "Np1000";

		/// <summary>
		/// ログオン情報
		/// </summary>
		private LogOnInfo _logOnInfo = new LogOnInfo();

		/// <summary>
		/// カメラID
		/// </summary>
		private int _cameraId;

		/// <summary>
		/// イメージフォーマット
		/// </summary>
		private int _imageFormat;

		/// <summary>
		/// Jpegフレームレート
		/// </summary>
		private float _jpegFrameRate;

		/// <summary>
		/// Jpeg解像度
		/// </summary>
		private ResolutionType _jpegResolution;

		/// <summary>
		/// ログオン再試行
		/// </summary>
		private LogOnRetry _logOnRetry;

		/// <summary>
		/// オーディオステータス
		/// </summary>
		private AudioStatusComponent _audioStatus;

		/// <summary>
		/// オーディオ設定
		/// </summary>
		private bool _audioSetting;

		/// <summary>
		/// ActiveX事象時刻
		/// </summary>
		private DateTime _activexErrorTime = DateTime.MinValue;

		/// <summary>
		/// ActiveX映像断事象時刻
		/// </summary>
		private DateTime _activexVideoLossErrorTime = DateTime.MinValue;

		/// <summary>
		/// カメラインターネット設定
		/// </summary>
		private string _cameraInternetModeSetting;

		/// <summary>
		/// パフォーマンス制限表示設定
		/// </summary>
		private int _performanceLimitMessage;

		#endregion

		#region MultiPort/UniPort複合設定変数

		/// <summary>
		/// MultiPort/UniPort複合設定（カメラ側がUnitPortを誤って複合に設定した場合）
		/// </summary>
		private const int MULTIPORT_SAME = 35;

		/// <summary>
		/// MultiPort/UniPort複合設定動作時の初回接続時の処理
		/// </summary>
		private const int UNIPORT_SAME = 36;

		#endregion

		#region MultiPort/UniPort複合設定変数, 「解像度変更」エラーコード定義

		/// <summary>
		/// 解像度変更エラー
		/// </summary>
		private const int RESOLUTION_CHANGE = 901;

		/// <summary>
		/// 解像度変更エラー/円筒表示
		/// </summary>
		private const int RESOLUTION_CHANGE_FROM_FISHEYE = 902;

		#endregion

		#region ActiveX,RTSPエラーコード定義

		/// <summary>
		/// 定期受信メッセージ断検知
		/// </summary>
		private const int KEEPALIVE_LOST = 2011;

		/// <summary>
		/// カメラ接続切断検出
		/// </summary>
		private const int CAMCONNECT_LOST = 2012;

		/// <summary>
		/// HTTP開始エラー
		/// </summary>
		private const int ERR_HTTP_START = 2013;

		/// <summary>
		/// ビデオロス検出
		/// </summary>
		private const int ERR_VIDEO_LOSS = 2021;

		/// <summary>
		/// RTSP,Credentials（認証）を受信後、送信するIDまたはパスワードを間違えています
		/// </summary>
		private const int ERR_RTSP_3001 = 3001;

		/// <summary>
		/// RTSP,指定したRTSP URLに不正なURLが指定されています
		/// </summary>
		private const int ERR_RTSP_3002 = 3002;

		/// <summary>
		/// RTSP,サーバーにアクセスするのに必要な権限が無い
		/// </summary>
		private const int ERR_RTSP_3003 = 3003;

		/// <summary>
		/// RTSP,SETUPコマンドを実行していない未対応状態でPLAYコマンド、TEARDOWNコマンドを送っています
		/// </summary>
		private const int ERR_RTSP_3004 = 3004;

		/// <summary>
		/// RTSP,RTSPサーバーにタイムアウトが発生しました
		/// </summary>
		private const int ERR_RTSP_3005 = 3005;

		/// <summary>
		/// RTSP,サーバーの設定状態が不正です。リトライしてください
		/// </summary>
		private const int ERR_RTSP_3006 = 3006;

		/// <summary>
		/// RTSP,RTSPサーバーの受信バッファにデータが残っている状態です
		/// </summary>
		private const int ERR_RTSP_3007 = 3007;

		/// <summary>
		/// RTSP,RTSPサーバーの設定エラーです。（RTPが４バイト境界でない）
		/// </summary>
		private const int ERR_RTSP_3008 = 3008;

		/// <summary>
		/// デコードエラー
		/// </summary>
		public const int DECODE_ERR_5001 = 5001;

		/// <summary>
		/// デコードエラー - Could not allocate memory buffer
		/// </summary>
		public const int DECODE_ERR_5002 = 5002;

		/// <summary>
		/// デコードエラー - Internal codec error
		/// </summary>
		public const int DECODE_ERR_5003 = 5003;

		/// <summary>
		/// デコードエラー - Other
		/// </summary>
		public const int DECODE_ERR_5004 = 5004;

		/// <summary>
		/// バッファアンダーフロー
		/// </summary>
		public const int BUFFER_UNDERFLOW = 5106;

		/// <summary>
		/// QSV⇒IPPへの切り替わり
		/// </summary>
		public const int CHANGE_QSVtoIPP = 5107;

		#endregion

		#region 時間定数

		/// <summary>
		/// ヘルスチェック時間
		/// </summary>
		public const int HealthCheckTime = 30;

		/// <summary>
		/// HTTPタイムアウト
		/// </summary>
		public const int HttpTimeout = 10;

		#endregion

		#region PCMOR定数
		/// <summary>
		/// PCMOR(学習完了時)
		/// </summary>
		private const int PC_MOR_FINISH_STUDY = 9010;

		/// <summary>
		/// PCMOR（学習中）
		/// </summary>
		private const int PC_MOR_INITIALIZE_STUDY = 9011;
		#endregion

		#region ロックが必要なActiveXエラーコード定義

		/// <summary>
		/// ActiveXフィルタ状態エラー（メディアコントロールRun中にBuildline実行している場合：初期化やり直し）
		/// </summary>
		public const int ACTIVEX_STATE_ERR = 13000;

		/// <summary>
		/// ActiveX CreatePin関数エラー
		/// </summary>
		public const int ACTIVEX_CREATE_PIN_ERR = 13001;

		/// <summary>
		/// ActiveX フィルタの設定エラー
		/// </summary>
		public const int ACTIVEX_FILTER_SET_ERR = 13002;

		/// <summary>
		/// ActiveX フィルター設定エラー
		/// </summary>
		public const int ACTIVEX_FILTER_CONF_ERR = 13003;

		/// <summary>
		/// ActiveX フィルターのConnect関数エラー
		/// </summary>
		public const int ACTIVEX_FILTER_CONNECT_ERR = 13004;

		/// <summary>
		/// ActiveX フィルターのRun関数エラー
		/// </summary>
		public const int ACTIVEX_FILTER_RUN_ERR = 13005;

		/// <summary>
		/// ActiveX m_pMediaControl->Run関数エラー
		/// </summary>
		public const int ACTIVEX_MEDIA_CONTROL_RUN_ERR = 13006;

		/// <summary>
		/// ActiveX フィルターのStop処理エラー
		/// </summary>
		public const int ACTIVEX_FILTER_STOP_ERR = 13200;

		/// <summary>
		/// ActiveX m_pMediaControl->Stop関数エラー
		/// </summary>
		public const int ACTIVEX_MEDIA_CONTROL_STOP_ERR = 13201;

		/// <summary>
		/// ActiveX フィルター開放エラー
		/// </summary>
		public const int ACTIVEX_FILTER_RELEASE_ERR = 13202;

		/// <summary>
		/// ActiveX Disconnect関数エラー（Disconnectの戻り値E_FAIL）
		/// </summary>
		public const int ACTIVEX_DISCONNECT_ERR_13203 = 13203;

		/// <summary>
		/// ActiveX Disconnect関数エラー（Disconnectの戻り値E_FAIL）
		/// </summary>
		public const int ACTIVEX_DISCONNECT_ERR_13204 = 13204;

		/// <summary>
		/// ActiveX Disconnect関数エラー（Disconnectの戻り値E_FAIL）
		/// </summary>
		public const int ACTIVEX_DISCONNECT_ERR_13205 = 13205;

		/// <summary>
		/// ActiveX Disconnect関数エラー（Disconnectの戻り値E_FAIL）
		/// </summary>
		public const int ACTIVEX_DISCONNECT_ERR_13206 = 13206;

		/// <summary>
		/// ActiveX Disconnect関数エラー（Disconnectの戻り値E_FAIL）
		/// </summary>
		public const int ACTIVEX_DISCONNECT_ERR_13207 = 13207;

		/// <summary>
		/// ActiveX Disconnect関数エラー（Disconnectの戻り値E_FAIL）
		/// </summary>
		public const int ACTIVEX_DISCONNECT_ERR_13208 = 13208;

		/// <summary>
		/// ActiveX Disconnect関数エラー（Disconnectの戻り値E_FAIL）
		/// </summary>
		public const int ACTIVEX_DISCONNECT_ERR_13209 = 13209;

		/// <summary>
		/// ActiveX Disconnect関数エラー（Disconnectの戻り値E_FAIL）
		/// </summary>
		public const int ACTIVEX_DISCONNECT_ERR_13210 = 13210;

		/// <summary>
		/// ActiveX Disconnect関数エラー（Disconnectの戻り値E_FAIL）
		/// </summary>
		public const int ACTIVEX_DISCONNECT_ERR_13211 = 13211;

		/// <summary>
		/// ActiveX Disconnect関数エラー（Disconnectの戻り値E_FAIL）
		/// </summary>
		public const int ACTIVEX_DISCONNECT_ERR_13212 = 13212;

		/// <summary>
		/// ActiveX Disconnect関数エラー（Disconnectの戻り値E_FAIL）
		/// </summary>
		public const int ACTIVEX_DISCONNECT_ERR_13213 = 13213;

		/// <summary>
		/// ActiveX Disconnect関数エラー（Disconnectの戻り値E_FAIL）
		/// </summary>
		public const int ACTIVEX_DISCONNECT_ERR_13214 = 13214;

		/// <summary>
		/// ActiveX Disconnect関数エラー（Disconnectの戻り値E_FAIL）
		/// </summary>
		public const int ACTIVEX_DISCONNECT_ERR_13215 = 13215;

		/// <summary>
		/// ActiveX Disconnect関数エラー（Disconnectの戻り値はs_False）
		/// </summary>
		public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13216 = 13216;

		/// <summary>
		/// ActiveX Disconnect関数エラー（Disconnectの戻り値はs_False）
		/// </summary>
		public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13217 = 13217;

		/// <summary>
		/// ActiveX Disconnect関数エラー（Disconnectの戻り値はs_False）
		/// </summary>
		public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13218 = 13218;

		/// <summary>
		/// ActiveX Disconnect関数エラー（Disconnectの戻り値はs_False）
		/// </summary>
		public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13219 = 13219;

		/// <summary>
		/// ActiveX Disconnect関数エラー（Disconnectの戻り値はs_False）
		/// </summary>
		public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13220 = 13220;

		/// <summary>
		/// ActiveX Disconnect関数エラー（Disconnectの戻り値はs_False）
		/// </summary>
		public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13221 = 13221;

		/// <summary>
		/// ActiveX Disconnect関数エラー（Disconnectの戻り値はs_False）
		/// </summary>
		public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13222 = 13222;

		/// <summary>
		/// ActiveX Disconnect関数エラー（Disconnectの戻り値はs_False）
		/// </summary>
		public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13223 = 13223;

		/// <summary>
		/// ActiveX Disconnect関数エラー（Disconnectの戻り値はs_False）
		/// </summary>
		public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13224 = 13224;

		/// <summary>
		/// ActiveX Disconnect関数エラー（Disconnectの戻り値はs_False）
		/// </summary>
		public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13225 = 13225;

		/// <summary>
		/// ActiveX Disconnect関数エラー（Disconnectの戻り値はs_False）
		/// </summary>
		public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13226 = 13226;

		/// <summary>
		/// ActiveX Disconnect関数エラー（Disconnectの戻り値はs_False）
		/// </summary>
		public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13227 = 13227;

		/// <summary>
		/// ActiveX Disconnect関数エラー（Disconnectの戻り値はs_False）
		/// </summary>
		public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13228 = 13228;


		/// <summary>
		/// ActiveX RemoveFilter関数エラー（RTPReceiverのRemove失敗）
		/// </summary>
		public const int ACTIVEX_REMOVE_FILTER_ERR_13300 = 13300;

		/// <summary>
		/// ActiveX RemoveFilter関数エラー（RTSPReceiverのRemove失敗）
		/// </summary>
		public const int ACTIVEX_REMOVE_FILTER_ERR_13301 = 13301;

		/// <summary>
		/// ActiveX RemoveFilter関数エラー（H264RTPRPHのRemove失敗）
		/// </summary>
		public const int ACTIVEX_REMOVE_FILTER_ERR_13302 = 13302;

		/// <summary>
		/// ActiveX RemoveFilter関数エラー（H264DecodeFilterのRemove失敗）
		/// </summary>
		public const int ACTIVEX_REMOVE_FILTER_ERR_13303 = 13303;

		/// <summary>
		/// ActiveX RemoveFilter関数エラー（H265DecodeFilterのRemove失敗）
		/// </summary>
		public const int ACTIVEX_REMOVE_FILTER_ERR_13304 = 13304;

		/// <summary>
		/// ActiveX RemoveFilter関数エラー（PlaybackのRemove失敗）
		/// </summary>
		public const int ACTIVEX_REMOVE_FILTER_ERR_13305 = 13305;

		/// <summary>
		/// ActiveX RemoveFilter関数エラー（SampleGrabberのRemove失敗）
		/// </summary>
		public const int ACTIVEX_REMOVE_FILTER_ERR_13306 = 13306;

		#endregion

		#region プロパティ

		/// <summary>
		/// ログオン情報プロパティ
		/// </summary>
		public LogOnInfo LogOnInfo
		{
			// Returns the object that activeX_Err and LogOn update, so callers see the latest
			// Result written into it.
			get
			{
				return _logOnInfo;
			}
			// LogOn assigns the object returned by the logon CGI sender here, so a reference taken
			// before a logon may still point at the earlier object.
			set
			{
				_logOnInfo = value;
			}
		}

		/// <summary>
		/// イメージフォーマットプロパティ
		/// </summary>
		public int ImageFormat
		{
			// ReadDbInfo fills this from the camera's CompressType and ReadDbInfoForUnderRecorder
			// from the camera's FtpPortNo field; LogOn passes it to the logon CGI.
			get
			{
				return _imageFormat;
			}
		}

		/// <summary>
		/// Jpegフレームレートプロパティ
		/// </summary>
		public float JpegFrameRate
		{
			// The database frame rate converted to float during Load; it stays 0 if no camera
			// record was read.
			get
			{
				return _jpegFrameRate;
			}
		}

		/// <summary>
		/// Jpeg解像度プロパティ
		/// </summary>
		public ResolutionType JpegResolution
		{
			// Converted from the database resolution value through a byte cast in both Read
			// methods; until then it holds the enum's zero value.
			get
			{
				return _jpegResolution;
			}
		}

		/// <summary>
		/// オーディオステータスプロパティ
		/// </summary>
		public AudioStatusComponent AudioStatus
		{
			// Null until Load creates it, and null again after Dispose(true) releases it.
			get
			{
				return _audioStatus;
			}
		}

		/// <summary>
		/// オーディオ設定プロパティ
		/// </summary>
		public bool AudioSetting
		{
			// True when the AudioLivePlay registry integer read in Load is nonzero, since
			// Convert.ToBoolean on an int tests for nonzero.
			get
			{
				return _audioSetting;
			}
		}

		/// <summary>
		/// カメラインターネット設定取得
		/// </summary>
		public string CameraInternetModeSetting
		{
			// The raw CameraInternetMode string from the equipment type, stored in Load without
			// parsing.
			get
			{
				return _cameraInternetModeSetting;
			}
		}

		/// <summary>
		/// 機器種別プロパティ
		/// </summary>
		public EquipmentType EquipmentType
		{
			// Returns the equipment type that NewVideoActiveX also uses to create the control.
			get
			{
				return _equipmentType;
			}
		}

		#endregion

		#region メソッド

		/// <summary>
		/// 機器の情報をロードする
		/// </summary>
		/// <param name="id">ID</param>
		/// <param name="equipmentType">機器種別</param>
		/// <param name="version">バージョン</param>
		public override void Load(int id, EquipmentType equipmentType, string version)
		{
			// The IndependenceType info must equal the exact string "True"; any other value,
			// including other casing or null, takes the lower-connected branch, which loads the
			// base with the parent's ID and reads camera data by this child ID.
			if ("True" == equipmentType.GetInfo("IndependenceType"))
			{
				//独立接続空間レコーダの場合
				base.Load(id, equipmentType, version);
				//DB情報を取得する
				ReadDbInfo(id);
			}
			else
			{
				//下位接続空間レコーダの場合

				//親レコーダのIDを取得する
				int parentEquipmentId = EquipmentManager.GetParentEquipmentId(id);

				//下位接続空間レコーダのベースクラスをロードする
				base.Load(parentEquipmentId, equipmentType, version, "Camera", id);

				//DB情報を取得する（引数は下位機器のID）
				ReadDbInfoForUnderRecorder(id);
			}

			//ログオン再試行インスタンスを作成する
			_logOnRetry = new LogOnRetry(this);

			//オーディオステータスインスタンスを作成する
			_audioStatus = new AudioStatusComponent(this);

			//オーディオ設定を取得する
			_audioSetting = Convert.ToBoolean(RegistryRemoteObjectWrapper.GetIntRegistry("ASM300_Setting", "AudioLivePlay"));

			//カメラインターネット設定を取得する
			_cameraInternetModeSetting = equipmentType.GetInfo("CameraInternetMode");

			//パフォーマンス制限表示設定を取得する
			_performanceLimitMessage = RegistryRemoteObjectWrapper.GetIntRegistry("ASM300_Setting", "PerformanceLimitMessage");
		}

		/// <summary>
		/// アクティブＸを作成する
		/// </summary>
		/// <param name="cameraId">カメラID</param>
		/// <param name="type">アクティブＸ種別</param>
		/// <param name="dewarpCheckResult">起動時DE-WARPチェック結果</param>
		/// <returns>アクティブＸ</returns>
		public override IVideoActiveX NewVideoActiveX(int cameraId, string type, bool dewarpCheckResult)
		{
			//アクティブＸを作成する
			WebMediaActiveX activeX = (WebMediaActiveX)_equipmentType.NewControl(type);
			// Tags the control with this equipment's ID so it can be traced back to this
			// component.
			activeX.EquipmentId = _equipmentId;
			// activeX_Err reads this CameraId back from the sender to look up per-camera PCMOR
			// settings.
			activeX.CameraId = cameraId;

			// When the WebVideoDebugMode constant equals DebugModeStatus, the overlay uses that
			// constant's value and a fixed color; otherwise both values come from the registry.
			if (ConstantManager.Instance.GetAsInt("WebVideoDebugMode") == (int)WebVideoDebugMode.DebugModeStatus)
			{
				//デバッグ用設定でアクティブXを作る際
				activeX.ShowStreamStatus = ConstantManager.Instance.GetAsInt("WebVideoDebugMode");
				activeX.StreamStatusColor = 0xC8FF;		// DarkOrange
			}
			else
			{
				// In normal mode the ImageInfoDisplay registry value turns the stream status
				// overlay on or off, and ImageInfoDisplayColor sets its color.
				activeX.ShowStreamStatus = RegistryRemoteObjectWrapper.GetIntRegistry("ASM300_Setting", "ImageInfoDisplay");
				activeX.StreamStatusColor = RegistryRemoteObjectWrapper.GetIntRegistry("ASM300_Setting", "ImageInfoDisplayColor");
			}
			// Both Read methods set _autoTracking to 0 during Load, so this passes 0 unless
			// something else changes the field.
			activeX.AutoTrackSetting = _autoTracking;

			//アクティブＸのエラーイベントに登録する
			activeX.Err += activeX_Err;

			// Callers that reuse this control should pair DeleteActiveXEvent with AddActiveXEvent;
			// adding without a prior removal subscribes activeX_Err twice, and each error is then
			// handled twice.
			return activeX;
		}

		/// <summary>
		/// アクティブＸのイベントを削除する
		/// </summary>
		/// <param name="activeX">アクティブＸ</param>
		/// <param name="cameraId">カメラID</param>
		public override void DeleteActiveXEvent(IVideoActiveX activeX, int cameraId)
		{
			((WebMediaActiveX)activeX).Err -= activeX_Err;
		}

		/// <summary>
		/// アクティブＸのイベントを登録する
		/// </summary>
		/// <param name="activeX">アクティブＸ</param>
		/// <param name="cameraId">カメラID</param>
		public override void AddActiveXEvent(IVideoActiveX activeX, int cameraId)
		{
			((WebMediaActiveX)activeX).Err += activeX_Err;
		}

		/// <summary>
		/// アクティブＸのエラーイベント
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベント</param>
		private void activeX_Err(object sender, AxWEBMEDIALib._DWebMediaEvents_ErrEvent e)
		{
			// Start and end are logged for every code, including codes that match no case and are
			// ignored by the switch.
			APLog.Print("Np1000", APLog.LogLevel.Info, "Np1000Component.activeX_Err() Start ip=" + _hostName + ", err=" + e.errCode);

			// ヘルスチェック断(0:OK 1:エラー 2:ヘルスチェック断 3:ヘルスチェック不可状態)
			//ヘルスチェック断だったら以下処理を行わない
			if (_healthCheckStatus != HealthCheckStatus.NG)
			{
				// エラーコードの内容
				switch (e.errCode)
				{
					// アクティブＸエラー
					case MULTIPORT_SAME:
					// Both port-composite codes store PortCompositeError and raise an event;
					// GetMessageId maps it to NW_LOG_PORT_COMPOSITE, so a database log row is also
					// written.
					case UNIPORT_SAME:
						_logOnInfo.Result = LogOnResult.PortCompositeError;
						FireNetworkErrorEvent(NetworkErrorStatus.Error, LogOnResult.PortCompositeError);
						break;
					//定期受信メッセージ断検知
					case KEEPALIVE_LOST:
						// NG maps to an empty message ID, so the event is raised but no database
						// log row is written.
						_logOnInfo.Result = LogOnResult.NG;
						FireNetworkErrorEvent(NetworkErrorStatus.Error, LogOnResult.NG);
						break;
					//カメラ接続切断検出
					case CAMCONNECT_LOST:
						// Only a repeat disconnect within 60 seconds of the previous one raises
						// Timeout; the first disconnect only records its time. For example,
						// disconnects at t=0 s and t=45 s make the second one raise Timeout, while
						// a third at t=120 s is 75 s later and does not.
						DateTime nowTime = DateTime.Now;
						// MinValue means no disconnect has been seen since this component was
						// created.
						if (!_activexErrorTime.Equals(DateTime.MinValue))
						{
							TimeSpan diffTimeSpan = nowTime - _activexErrorTime;
							// The window is a fixed 60 seconds, unlike the video-loss window,
							// which comes from the VideoLossInterval constant.
							long timeInterval = Convert.ToInt64(60);
							APLog.Print("Np1000", APLog.LogLevel.Info, "Np1000Component 計算時刻=" + timeInterval + "発生時刻差=" + diffTimeSpan.TotalSeconds);
							// The comparison is inclusive, so a gap of exactly 60 s still counts
							// as a repeat.
							if (diffTimeSpan.TotalSeconds <= timeInterval)
							{
								// Timeout also maps to an empty message ID, so this raises the
								// event without a database log row.
								_logOnInfo.Result = LogOnResult.Timeout;
								FireNetworkErrorEvent(NetworkErrorStatus.Error, LogOnResult.Timeout);
							}
						}
						// The time is updated on every disconnect, whether or not the event fired,
						// so the window always measures from the latest disconnect.
						_activexErrorTime = nowTime;
						break;
					//HTTP開始エラー
					case ERR_HTTP_START:
						// Sets LeaveImageEnable to 0 on the control that reported the error and
						// clears its image; the stored result is unchanged and no event is raised.
						WebMediaActiveX webMediaActivex = (WebMediaActiveX)sender;
						webMediaActivex.LeaveImageEnable = 0;
						webMediaActivex.ClearImage();
						break;
					//ビデオロス検出
					case ERR_VIDEO_LOSS:
						//「映像ロス停止ログ」と「接続中止ログ（ネットワーク障害）」を出力する
						bool result = CheckFirstVideoLossError();
						// The flag from CheckFirstVideoLossError decides logging: a first loss, or
						// one after the window, logs NW_LOG_ACTIVEX_VIDEO_LOSS_ERR, while a repeat
						// inside the window raises the event with an empty message ID and no row.
						_logOnInfo.Result = LogOnResult.ActivexVideoLossError;
						FireNetworkErrorEvent(NetworkErrorStatus.Error, LogOnResult.ActivexVideoLossError, result);
						break;
					//RTSPエラー
					case ERR_RTSP_3001:
					case ERR_RTSP_3002:
					case ERR_RTSP_3003:
					case ERR_RTSP_3004:
					case ERR_RTSP_3005:
					case ERR_RTSP_3006:
					case ERR_RTSP_3007:
					case ERR_RTSP_3008:
						// All eight RTSP codes share one result, which GetMessageId maps to
						// NW_LOG_CAMERA_TIMEOUT_ERR.
						_logOnInfo.Result = LogOnResult.ActivexRtspError;
						FireNetworkErrorEvent(NetworkErrorStatus.Error, LogOnResult.ActivexRtspError);
						break;
					// 解像度変更エラーの場合
					case RESOLUTION_CHANGE:
					case RESOLUTION_CHANGE_FROM_FISHEYE:
						// 解像度変更情報で送信する値とデコード速度低下を判定する
						NetworkErrorStatus errorStatus = NetworkErrorStatus.ResolutionChange;
						// Unlike most cases above, this case leaves _logOnInfo.Result unchanged.
						// Plain ResolutionChange maps to an empty message ID; the reduce-drawing
						// variant is chosen only when PerformanceLimitMessage is positive and
						// FrameRateCalculation predicts slower drawing.
						LogOnResult logOnResult = LogOnResult.ResolutionChange;
						// With PerformanceLimitMessage at 0 or below, the control's image size and
						// decode mode are not read at all.
						if (0 < _performanceLimitMessage)
						{
							// The size and decode mode are read from the control that raised the
							// error, as it stands when the event arrives.
							int width = ((WebMediaActiveX)sender).RawImageWidth;
							int height = ((WebMediaActiveX)sender).RawImageHeight;
							int decodeMode = ((WebMediaActiveX)sender).MPEG4DecMode;
							// 解像度変更後に処理が遅れる可能性があるかどうか判定する
							if (FrameRateCalculation.CheckResolutionChangeReduceDrawing(width, height, decodeMode))
							{
								// This result maps to
								// NW_LOG_CAMERA_RESOLUTION_CHANGE_REDUCE_DRAWING, which
								// FireNetworkErrorEvent keeps out of the database but still passes
								// in the event.
								errorStatus = NetworkErrorStatus.ResolutionChangeReduceDrawing;
								logOnResult = LogOnResult.ResolutionChangeReduceDrawing;
							}
						}
						// 解像度変更
						FireNetworkErrorEvent(errorStatus, logOnResult);
						break;
					// デコードエラー
					case DECODE_ERR_5001:
					case DECODE_ERR_5002:
					case DECODE_ERR_5003:
					case DECODE_ERR_5004:
						// The four decode codes are only logged at Error level; they change no
						// result and raise no event.
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Decode Err:" + e.errCode);
						break;
					// バッファアンダーフロー
					case BUFFER_UNDERFLOW:
						// Logged only, with no change to state or events.
						APLog.Print("Np1000", APLog.LogLevel.Error, "Buffer underflow in ActiveX");
						break;
					// デコーダー切替
					case CHANGE_QSVtoIPP:
						// Logged only; the decoder switch does not stop the stream or raise an
						// event here.
						APLog.Print("Np1000", APLog.LogLevel.Error, "QSVからIPPへデコーダーの切り替わりが発生");
						break;
					// PCMOR 学習完了
					case PC_MOR_FINISH_STUDY:
						// 学習後の処理回数を取得
						WebMediaActiveX actx = (WebMediaActiveX)sender;
						// The line step stays at the default PcMorAfterLearningTime unless the
						// setting-software flag equals 1, PCMOR is enabled for this camera, and
						// its normal-learn count is nonzero. For example, flag 1 and enabled with
						// a count of 0 still gives the default.
						int pcMorNormalLearnCount = 0;

						// PCMOR設定値の取得
						if ((1 == PCMORComponent.Instance.PCMORLearningTimefromSettingSoftware) &&
							 PCMORComponent.Instance.GetPCMOREnable(actx.CameraId))
						{
							pcMorNormalLearnCount = PCMORComponent.Instance.GetPCMORNormalLearn(actx.CameraId);
						}
						if (pcMorNormalLearnCount == 0)
						{
							// _SL_学習後処理数が、未使用設定の場合はデフォルト値
							((WebMediaActiveX)sender).PCMORLinestep = PCMORComponent.Instance.PcMorAfterLearningTime;
						}
						else
						{
							// _SL_設定された学習後処理数
							((WebMediaActiveX)sender).PCMORLinestep = pcMorNormalLearnCount;
						}

						// The false flag skips GetMessageId, so the event carries an empty message
						// ID, no row is written, and _logOnInfo.Result is left unchanged.
						FireNetworkErrorEvent(NetworkErrorStatus.PCMORFinishStudy, LogOnResult.Ok, false);
						break;
					// PCMOR 学習中
					case PC_MOR_INITIALIZE_STUDY:
						// 学習前の処理回数を取得
						WebMediaActiveX actxStudy = (WebMediaActiveX)sender;
						// Same selection as the finished-study case, but with the initial-learn
						// count and PcMorBeforeLearningTime as the default.
						int pcMorInitialLearnCount = 0;

						// PCMOR設定値の取得
						if ((1 == PCMORComponent.Instance.PCMORLearningTimefromSettingSoftware) &&
							PCMORComponent.Instance.GetPCMOREnable(actxStudy.CameraId))
						{
							pcMorInitialLearnCount = PCMORComponent.Instance.GetPCMORInitialLearn(actxStudy.CameraId);
						}
						if (pcMorInitialLearnCount == 0)
						{
							// _SL_学習前処理数が、未使用設定の場合はデフォルト値
							((WebMediaActiveX)sender).PCMORLinestep = PCMORComponent.Instance.PcMorBeforeLearningTime;
						}
						else
						{
							// _SL_設定された学習前処理数
							((WebMediaActiveX)sender).PCMORLinestep = pcMorInitialLearnCount;
						}

						// Raises the initialize-study status without a log message, as the
						// finished-study case does.
						FireNetworkErrorEvent(NetworkErrorStatus.PCMORInitializeStudy, LogOnResult.Ok, false);
						break;

					// ロックが必要なActiveXエラーの場合（13000 〜 13399）
					// ActiveXフィルタ状態エラー（メディアコントロールRun中にBuildline実行している場合：初期化やり直し）
					case ACTIVEX_STATE_ERR:
						// Of the codes in the 13000 range, only this one changes the stored result
						// and raises an event; the pin, filter, disconnect and remove-filter codes
						// below are only logged.
						_logOnInfo.Result = LogOnResult.ActiveXStateMissmatchError;
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": Status error (Not INITIALIZE) , IP =" + _hostName);
						// Passing false skips GetMessageId, so the event carries an empty message
						// ID and no database row is written.
						FireNetworkErrorEvent(NetworkErrorStatus.ActiveXStateMissmatchError, LogOnResult.ActiveXStateMissmatchError, false);
						break;
					// ActiveX CreatePin関数エラー
					case ACTIVEX_CREATE_PIN_ERR:
						// This and each following case up to 13306 writes one Error log line
						// naming the failing pin or filter and the host, and changes no state.
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": CreatePin error , IP =" + _hostName);
						break;
					// ActiveX フィルムの設定エラー
					case ACTIVEX_FILTER_SET_ERR:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": FilterSet error , IP =" + _hostName);
						break;
					// ActiveX フィルムの設定エラー
					case ACTIVEX_FILTER_CONF_ERR:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": FilterConf error , IP =" + _hostName);
						break;
					// ActiveX フィルターのConnect関数エラー
					case ACTIVEX_FILTER_CONNECT_ERR:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": FilterConnect error , IP =" + _hostName);
						break;
					// ActiveX フィルターのRun関数エラー
					case ACTIVEX_FILTER_RUN_ERR:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": FilterRun error , IP =" + _hostName);
						break;
					// ActiveX m_pMediaControl->Run関数エラー
					case ACTIVEX_MEDIA_CONTROL_RUN_ERR:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": m_pMediaControl->Run error , IP =" + _hostName);
						break;
					// ActiveX フィルターのStop処理エラー
					case ACTIVEX_FILTER_STOP_ERR:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": FilterStop error , IP =" + _hostName);
						break;
					// ActiveX m_pMediaControl->Stop関数エラー
					case ACTIVEX_MEDIA_CONTROL_STOP_ERR:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": m_pMediaControl->Stop error , IP =" + _hostName);
						break;
					// ActiveX フィルター開放エラー
					case ACTIVEX_FILTER_RELEASE_ERR:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": FilterRelease error , IP =" + _hostName);
						break;
					// ActiveX Disconnect関数エラー（Disconnectの戻り値E_FAIL）
					case ACTIVEX_DISCONNECT_ERR_13203:
						// Codes 13203 to 13215 each name one pin whose Disconnect returned E_FAIL.
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": Disconnect error E_FAIL (RTPReceiverOutputPin) , IP =" + _hostName);
						break;
					// ActiveX Disconnect関数エラー（Disconnectの戻り値E_FAIL）
					case ACTIVEX_DISCONNECT_ERR_13204:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": Disconnect error E_FAIL (RTSPReceiverOutputPin) , IP =" + _hostName);
						break;
					// ActiveX Disconnect関数エラー（Disconnectの戻り値E_FAIL）
					case ACTIVEX_DISCONNECT_ERR_13205:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": Disconnect error E_FAIL (H264RPHInputPin1) , IP =" + _hostName);
						break;
					// ActiveX Disconnect関数エラー（Disconnectの戻り値E_FAIL）
					case ACTIVEX_DISCONNECT_ERR_13206:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": Disconnect error E_FAIL (H264RPHOutputPin) , IP =" + _hostName);
						break;
					// ActiveX Disconnect関数エラー（Disconnectの戻り値E_FAIL）
					case ACTIVEX_DISCONNECT_ERR_13207:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": Disconnect error E_FAIL (H264DecInputPin) , IP =" + _hostName);
						break;
					// ActiveX Disconnect関数エラー（Disconnectの戻り値E_FAIL）
					case ACTIVEX_DISCONNECT_ERR_13208:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": Disconnect error E_FAIL (H264DecOutputPin) , IP =" + _hostName);
						break;
					// ActiveX Disconnect関数エラー（Disconnectの戻り値E_FAIL）
					case ACTIVEX_DISCONNECT_ERR_13209:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": Disconnect error E_FAIL (H265DecInputPin) , IP =" + _hostName);
						break;
					// ActiveX Disconnect関数エラー（Disconnectの戻り値E_FAIL）
					case ACTIVEX_DISCONNECT_ERR_13210:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": Disconnect error E_FAIL (H265DecOutputPin) , IP =" + _hostName);
						break;
					// ActiveX Disconnect関数エラー（Disconnectの戻り値E_FAIL）
					case ACTIVEX_DISCONNECT_ERR_13211:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": Disconnect error E_FAIL (PlaybackInputPin) , IP =" + _hostName);
						break;
					// ActiveX Disconnect関数エラー（Disconnectの戻り値E_FAIL）
					case ACTIVEX_DISCONNECT_ERR_13212:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": Disconnect error E_FAIL (PlaybackOutputPin) , IP =" + _hostName);
						break;
					// ActiveX Disconnect関数エラー（Disconnectの戻り値E_FAIL）
					case ACTIVEX_DISCONNECT_ERR_13213:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": Disconnect error E_FAIL (SampleGrabberInputPin) , IP =" + _hostName);
						break;
					// ActiveX Disconnect関数エラー（Disconnectの戻り値E_FAIL）
					case ACTIVEX_DISCONNECT_ERR_13214:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": Disconnect error E_FAIL (SampleGrabberOutputPin) , IP =" + _hostName);
						break;
					// ActiveX Disconnect関数エラー（Disconnectの戻り値E_FAIL）
					case ACTIVEX_DISCONNECT_ERR_13215:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": Disconnect error E_FAIL (RenderInputPin) , IP =" + _hostName);
						break;
					// ActiveX Disconnect関数エラー（Disconnectの戻り値はs_False）
					case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13216:
						// Codes 13216 to 13228 cover the same pins, in the same order, as 13203 to
						// 13215, for a Disconnect that reported the graph was not stopped.
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": Disconnect error Not Stopped (RTPReceiverOutputPin) , IP =" + _hostName);
						break;
					// ActiveX Disconnect関数エラー（Disconnectの戻り値はs_False）
					case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13217:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": Disconnect error Not Stopped (RTSPReceiverOutputPin) , IP =" + _hostName);
						break;
					// ActiveX Disconnect関数エラー（Disconnectの戻り値はs_False）
					case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13218:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": Disconnect error Not Stopped (H264RPHInputPin1) , IP =" + _hostName);
						break;
					// ActiveX Disconnect関数エラー（Disconnectの戻り値はs_False）
					case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13219:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": Disconnect error Not Stopped (H264RPHOutputPin) , IP =" + _hostName);
						break;
					// ActiveX Disconnect関数エラー（Disconnectの戻り値はs_False）
					case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13220:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": Disconnect error Not Stopped (H264DecInputPin) , IP =" + _hostName);
						break;
					// ActiveX Disconnect関数エラー（Disconnectの戻り値はs_False）
					case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13221:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": Disconnect error Not Stopped (H264DecOutputPin) , IP =" + _hostName);
						break;
					// ActiveX Disconnect関数エラー（Disconnectの戻り値はs_False）
					case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13222:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": Disconnect error Not Stopped (H265DecInputPin) , IP =" + _hostName);
						break;
					// ActiveX Disconnect関数エラー（Disconnectの戻り値はs_False）
					case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13223:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": Disconnect error Not Stopped (H265DecOutputPin) , IP =" + _hostName);
						break;
					// ActiveX Disconnect関数エラー（Disconnectの戻り値はs_False）
					case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13224:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": Disconnect error Not Stopped (PlaybackInputPin) , IP =" + _hostName);
						break;
					// ActiveX Disconnect関数エラー（Disconnectの戻り値はs_False）
					case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13225:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": Disconnect error Not Stopped (PlaybackOutputPin) , IP =" + _hostName);
						break;
					// ActiveX Disconnect関数エラー（Disconnectの戻り値はs_False）
					case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13226:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": Disconnect error Not Stopped (SampleGrabberInputPin) , IP =" + _hostName);
						break;
					// ActiveX Disconnect関数エラー（Disconnectの戻り値はs_False）
					case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13227:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": Disconnect error Not Stopped (SampleGrabberOutputPin) , IP =" + _hostName);
						break;
					// ActiveX Disconnect関数エラー（Disconnectの戻り値はs_False）
					case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13228:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": Disconnect error Not Stopped (RenderInputPin) , IP =" + _hostName);
						break;
					// ActiveX RemoveFilter関数エラー（RTPReceiverのRemove失敗）
					case ACTIVEX_REMOVE_FILTER_ERR_13300:
						// Codes 13300 to 13306 each name the filter whose removal failed.
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": RemoveFilter error (RTPReceiver) , IP =" + _hostName);
						break;
					// ActiveX RemoveFilter関数エラー（RTSPReceiverのRemove失敗）
					case ACTIVEX_REMOVE_FILTER_ERR_13301:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": RemoveFilter error (RTSPReceiver) , IP =" + _hostName);
						break;
					// ActiveX RemoveFilter関数エラー（H264RTPRPHのRemove失敗）
					case ACTIVEX_REMOVE_FILTER_ERR_13302:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": RemoveFilter error (H264RTPRPH) , IP =" + _hostName);
						break;
					// ActiveX RemoveFilter関数エラー（H264DecodeFilterのRemove失敗）
					case ACTIVEX_REMOVE_FILTER_ERR_13303:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": RemoveFilter error (H264DecodeFilter) , IP =" + _hostName);
						break;
					// ActiveX RemoveFilter関数エラー（H265DecodeFilterのRemove失敗）
					case ACTIVEX_REMOVE_FILTER_ERR_13304:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": RemoveFilter error (H265DecodeFilter) , IP =" + _hostName);
						break;
					// ActiveX RemoveFilter関数エラー（PlaybackのRemove失敗）
					case ACTIVEX_REMOVE_FILTER_ERR_13305:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": RemoveFilter error (Playback) , IP =" + _hostName);
						break;
					// ActiveX RemoveFilter関数エラー（SampleGrabberのRemove失敗）
					case ACTIVEX_REMOVE_FILTER_ERR_13306:
						APLog.Print("Np1000", APLog.LogLevel.Error, "ActiveX Notify = " + e.errCode + ": RemoveFilter error (SampleGrabber) , IP =" + _hostName);
						break;
				}
			}
			// ヘルスチェック断(0:OK 1:エラー 2:ヘルスチェック断 3:ヘルスチェック不可状態)
			//ヘルスチェック断の場合は処理を行わない
			else
			{
				// With health check NG every code is ignored, including state-changing ones such
				// as keepalive loss; only this Info line is written.
				APLog.Print("Np1000", APLog.LogLevel.Info, "Np1000Component.activeX_Err() ヘルスチェックOK以外の為処理なし ip=" + _hostName + ", err=" + e.errCode);
			}

			APLog.Print("Np1000", APLog.LogLevel.Info, "Np1000Component.activeX_Err() End ip=" + _hostName + ", err=" + e.errCode);
		}

		/// <summary>
		/// ネットワーク障害発生判断メソッド
		/// </summary>
		/// <returns>true：ネットワーク障害発生、false：発生していない</returns>
		private bool CheckFirstVideoLossError()
		{
			// Starts as true, so the first video loss ever seen counts as a network fault.
			bool result = true;

			// MinValue means no video loss has been recorded yet.
			if (!_activexVideoLossErrorTime.Equals(DateTime.MinValue))
			{
				DateTime nowTime = DateTime.Now;
				TimeSpan diffTimeSpan = nowTime - _activexVideoLossErrorTime;
				// The window is three times the VideoLossInterval constant. For example, an
				// interval of 10 gives 30 s, so a loss 25 s after the previous one returns false
				// and one 31 s after returns true.
				long timeInterval = Convert.ToInt64(ConstantManager.Instance.GetAsInt("VideoLossInterval") * 3);
				APLog.Print("Np1000", APLog.LogLevel.Info, "Np1000.CheckFirstVideoLossError() 計算時刻=" + timeInterval + ", 発生時刻差=" + diffTimeSpan.TotalSeconds);

				// The comparison is inclusive, so a gap exactly equal to the window counts as a
				// repeat.
				if (diffTimeSpan.TotalSeconds <= timeInterval)
				{
					result = false;
				}
				//現在の時刻を保存
				_activexVideoLossErrorTime = DateTime.Now;
			}
			else
			{
				//現在の時刻を保存
				_activexVideoLossErrorTime = DateTime.Now;
			}
			// The time is saved on every call, so losses that keep arriving inside the window keep
			// returning false.
			return result;
		}

		/// <summary>
		/// ネットワーク障害発生イベントを発生させる。
		/// </summary>
		/// <param name="networkErrorInfo">ネットワーク障害状態</param>
		/// <param name="result">ログオン結果</param>
		public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, LogOnResult result)
		{
			// Always asks for a log message, so the result's message ID decides whether a row is
			// written.
			FireNetworkErrorEvent(networkErrorInfo, result, true);
		}

		/// <summary>
		/// ネットワーク障害発生イベントを発生させる。
		/// </summary>
		/// <param name="networkErrorInfo">ネットワーク障害状態</param>
		/// <param name="result">ログオン結果</param>
		/// <param name="message">メッセージ出力フラグ</param>
		public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, LogOnResult result, bool message)
		{
			APLog.Print("Np1000", APLog.LogLevel.Info, "Np1000Component.FireNetworkErrorEvent() Start ip=" + _hostName);

			// ログメッセ－ジ
			string messageId;

			// When message is false, GetMessageId is not called. Three IDs produce no database
			// row: the empty ID, NW_LOG_CAMERAUID_OK and
			// NW_LOG_CAMERA_RESOLUTION_CHANGE_REDUCE_DRAWING. The event is raised either way.
			if (message)
			{
				// ログメッセージＩＤ取得
				messageId = GetMessageId(result);
			}
			else
			{
				// ログ出力を行わない
				messageId = "";
			}

			// 時刻の取得
			AsDateTime date = AsDateTime.FromNow();

			// ネットワーク障害ログ保存一覧にメッセージＩＤ無かった場合は出力しない
			if ((messageId != "") && (messageId != "NW_LOG_CAMERAUID_OK") && (messageId != "NW_LOG_CAMERA_RESOLUTION_CHANGE_REDUCE_DRAWING"))
			{
				// ネットワーク障害ログを出力する
				ASDBRemoteObjectWrapper.AddNetworkErrorLog(date.Gmt, messageId, _equipmentId, _cameraId, date.Summertime, date.TimeZone);
			}

			// One AsDateTime value is used for both the database row and the event, so they carry
			// the same timestamp; the logged ID is the one chosen even when no row was written.
			APLog.Print("Np1000", APLog.LogLevel.Info, "Np1000Component ネットワーク障害ログ出力=" + messageId);

			// ネットワーク障害発生イベント引数情報
			NetworkErrorEventArgs e = new NetworkErrorEventArgs(_equipmentId, _cameraId, messageId, networkErrorInfo, date, false);

			//ネットワーク障害発生イベントを発生させる。
			ErrorEventManager.Instance.FireNetworkErrorEvent(e);

			APLog.Print("Np1000", APLog.LogLevel.Info, "Np1000Component.FireNetworkErrorEvent() End ip=" + _hostName);
		}

		#region ログオン&ログオフ

		/// <summary>
		/// ログオン
		/// </summary>
		public void LogOn()
		{
			// 時間測定用
			int startTime = Environment.TickCount;

			//ログを出力する。
			APLog.Print("Np1000", APLog.LogLevel.Info, "Np1000Component.CameraLogOn() Start ip=" + _hostName);

			// ヘルスチェック断(0:OK 1:エラー 2:ヘルスチェック断 3:ヘルスチェック不可状態)
			if(_healthCheckStatus != HealthCheckStatus.NG)
			{
				// ログ情報にカメラUIDがなかったら
				if (String.IsNullOrEmpty(this.LogOnInfo.Uid))
				{
					// An empty UID means no logon yet. The host name must first convert to an IP
					// address; if it does, the CGI result replaces LogOnInfo, and if not, Result
					// becomes Timeout without contacting the camera. A non-empty UID yields Ok
					// without any request.
					if (ConvertHostNameToIpAddress().Equals(true))
					{
						//ログオンCGI送信CGI
						this.LogOnInfo = LogOnCgiSender.Instance.SendCgi(
							LogOnCgiSender.RetryState.NotRetry, _hostName, _httpPort, _userName,
							_password, _imageFormat, _proxyName, _proxyPort, _proxySetting, _sslFlag, _authentication);
					}
					else
					{
						//ログを出力する。
						APLog.Print("Np1000", APLog.LogLevel.Info, "Np1000Component.CameraLogOn() ★ホスト名変換失敗");
						//タイムアウト
						this.LogOnInfo.Result = LogOnResult.Timeout;
					}
				}
				else
				{
					//OK
					this.LogOnInfo.Result = LogOnResult.Ok;
				}
			}
			// ヘルスチェック断(0:OK 1:エラー 2:ヘルスチェック断 3:ヘルスチェック不可状態)
			else
			{
				//NG
				this.LogOnInfo.Result = LogOnResult.NG;
			}

			// 時間測定用
			startTime = Environment.TickCount - startTime;

			//ログを出力する。
			APLog.Print("Np1000", APLog.LogLevel.Info, "Np1000Component.CameraLogOn() End ip=" + _hostName + ", ★Time=" + startTime);
		}

		/// <summary>
		/// ログオフ
		/// </summary>
		public void LogOff()
		{
			//ログを出力する。
			APLog.Print("Np1000", APLog.LogLevel.Info, "Np1000Component.CameraLogOff() Start ip=" + _hostName);

			//ログ情報をクリアする
			LogOnInfo.CameraDataClear();

			//ログを出力する。
			APLog.Print("Np1000", APLog.LogLevel.Info, "Np1000Component.CameraLogOff() End ip=" + _hostName);
		}

		#endregion

		#region ログオン再試行

		/// <summary>
		/// ログオン再試行を開始する
		/// </summary>
		/// <param name="result">ログオン結果</param>
		public void StartLogOnRetry(LogOnResult result)
		{
			// ヘルスチェック断(0:OK 1:エラー 2:ヘルスチェック断 3:ヘルスチェック不可状態)
			if(_healthCheckStatus != HealthCheckStatus.NG)
			{
				//ログ情報に格納しているURLを削除
				this.LogOnInfo.Uid = string.Empty;
				// Clearing the UID first makes the next LogOn resend the logon CGI instead of
				// reporting Ok from the cached UID. With health check NG, the UID is not cleared
				// and the retry is not started.
				_logOnRetry.StartLogOnRetry(result);
			}
		}

		/// <summary>
		/// ログオン再試行を終了する
		/// </summary>
		public void StopLogOnRetry()
		{
			// Requires Load to have run; after Dispose(true), _logOnRetry is null and this call
			// throws NullReferenceException.
			_logOnRetry.StopLogOnRetry();
		}

		#endregion

		#region オーディオ再送を開始/終了する

		/// <summary>
		/// オーディオ再送を開始する
		/// </summary>
		public void StartAudioStatus()
		{
			// The helper was created in Load with this component as its owner; it is null before
			// Load and after Dispose(true).
			_audioStatus.StartCgi();
		}

		/// <summary>
		/// オーディオ再送を終了する
		/// </summary>
		public void StopAudioStatus()
		{
			// Same precondition as StartAudioStatus: Load must have created _audioStatus.
			_audioStatus.StopCgi();
		}

		#endregion

		#region DBから情報を取得する

		/// <summary>
		/// DB情報を取得する
		/// </summary>
		/// <param name="equipmentId">機器ID</param>
		private void ReadDbInfo(int equipmentId)
		{
			// GetEquipmentInfo fills equipmentModel by reference; the lines after it dereference
			// the model without a check, so it must come back non-null.
			EquipmentModel equipmentModel = null;
			ASDBRemoteObjectWrapper.GetEquipmentInfo(equipmentId, ref equipmentModel);

			//独自に持つDB項目をメンバ変数に格納する
			//HTTP(FTP)プロクシ設定
			_proxySetting = equipmentModel.UseHttpFlag;

			// System settings are read even when the proxy is off, but they are used only when
			// UseHttpFlag is true.
			SystemSettingModel systemSetting = null;
			ASDBRemoteObjectWrapper.GetSystemSetting(ref systemSetting);

			//HTTPプロクシを使用する場合、HTTPプロクシ設定を取得する
			if (_proxySetting == true)
			{
				_proxyName = systemSetting.HttpProxyAddress;
				_convertedProxyName = systemSetting.HttpProxyAddress;
				// A null proxy address becomes empty for both the raw and the converted name; the
				// port is copied either way.
				if (_proxyName == null)
				{
					_proxyName = string.Empty;
					_convertedProxyName = string.Empty;
				}
				_proxyPort = systemSetting.HttpProxyPortNo;
			}

			//自動追尾する/しない
			_autoTracking = 0;

			//蜃気楼の設定
			_mikami = MikamiType.None;

			// 認証
			_authentication = equipmentModel.Authentication;

			//カメラを取得する
			System.Collections.ObjectModel.Collection<DataModel.OperationDataModel.CameraModel> cameraList =
				new System.Collections.ObjectModel.Collection<DataModel.OperationDataModel.CameraModel>();

			// A return value of 0 counts as success here; on any other value the host, port,
			// credentials and camera ID keep their previous values.
			if (ASDBRemoteObjectWrapper.GetCameraList(equipmentId, ref cameraList) == 0)
			{
				// If the list holds several cameras, each pass overwrites the fields, so the last
				// camera wins; an empty list leaves them unset.
				foreach (DataModel.OperationDataModel.CameraModel cameraModel in cameraList)
				{
					_hostName = cameraModel.IPAddress;
					_convertedHostName = cameraModel.IPAddress;
					_httpPort = cameraModel.HttpPortNo;
					// Login ID and password come from the equipment record, not the camera; the
					// password is stored in its SecureStringConverter.Encode form.
					_userName = equipmentModel.EquipmentLoginId;
					_password = SecureStringConverter.Encode(equipmentModel.EquipmentLoginPass);
					// CompressType becomes the image format that LogOn sends in the logon CGI.
					_imageFormat = cameraModel.CompressType;
					_jpegFrameRate = (float)cameraModel.FrameRate;
					_jpegResolution = (ResolutionType)(byte)cameraModel.ResolutionType;
					_cameraId = cameraModel.CameraId;
				}
			}
		}

		/// <summary>
		/// 下位接続空間レコーダのDB情報を取得する
		/// </summary>
		/// <param name="cameraId">カメラID</param>
		private void ReadDbInfoForUnderRecorder(int cameraId)
		{
			//独自に持つDB項目をメンバ変数に格納する

			//カメラを取得する
			DataModel.OperationDataModel.CameraModel camera = null;

			// Credentials come from the camera record here, unlike ReadDbInfo; on a nonzero return
			// nothing is set, and the proxy fields are never set on this path.
			if (ASDBRemoteObjectWrapper.GetCameraInfo(cameraId, ref camera) == 0)
			{
				// The camera ID is taken from the argument, not from the returned record.
				_cameraId = cameraId;
				_hostName = camera.IPAddress;
				_convertedHostName = camera.IPAddress;
				_httpPort = camera.HttpPortNo;
				_userName = camera.CameraLogId;
				_password = SecureStringConverter.Encode(camera.CameraLogPass);
				// On this path the image format comes from the camera's FtpPortNo field, while
				// ReadDbInfo uses CompressType.
				_imageFormat = camera.FtpPortNo;
				_jpegFrameRate = (float)camera.FrameRate;
				_jpegResolution = (ResolutionType)(byte)camera.ResolutionType;

				//自動追尾する/しない
				_autoTracking = 0;

				//蜃気楼の設定
				_mikami = MikamiType.None;

				// 認証
				_authentication = camera.Authentication;
			}
		}
		#endregion

		/// <summary>
		/// ネットワーク障害ログ出力するＩＤを取得する
		/// </summary>
		/// <param name="result">ログオン結果</param>
		/// <returns>ログメッセージＩＤ</returns>
		private static string GetMessageId(LogOnResult result)
		{
			string stringId;
			// Ok, NG, Timeout, ResolutionChange and any unlisted result give an empty or filtered
			// ID; FireNetworkErrorEvent writes a database row only for the remaining IDs.
			switch (result)
			{
				// NW_LOG_CAMERAUID_OK is kept out of the database by FireNetworkErrorEvent but is
				// still passed in the event.
				case LogOnResult.Ok:
					//カメラUIDログ出力
					stringId = "NW_LOG_CAMERAUID_OK";
					break;
				case LogOnResult.NG:
					//NGはログ出力しない
					stringId = "";
					break;
				case LogOnResult.UserAttestationError:
					stringId = "NW_LOG_CAMERAUSER_ERR";
					break;
				case LogOnResult.AuthenticationErr:
					stringId = "NW_LOG_AUTHENTICATION_ERR";
					break;
				case LogOnResult.PortCompositeError:
					stringId = "NW_LOG_PORT_COMPOSITE";
					break;
				case LogOnResult.Timeout:
					//タイムアウトはログ出力しない
					stringId = "";
					break;
				case LogOnResult.UserExcess:
					stringId = "NW_LOG_EXCESS_ERR";
					break;
				case LogOnResult.ActivexVideoLossError:
					//ビデオロス検知
					stringId = "NW_LOG_ACTIVEX_VIDEO_LOSS_ERR";
					break;
				case LogOnResult.ActivexRtspError:
					//RTSPエラー
					stringId = "NW_LOG_CAMERA_TIMEOUT_ERR";
					break;
				// ResolutionChange shares the default block, since C# allows several labels before
				// one statement list, and so returns an empty ID.
				case LogOnResult.ResolutionChange:
					//解像度変更
				default:
					stringId = "";
					break;
				// This case follows default, but case order does not affect matching in a C#
				// switch, so it is still reached for ResolutionChangeReduceDrawing.
				case LogOnResult.ResolutionChangeReduceDrawing:
					// 解像度変更注意
					stringId = "NW_LOG_CAMERA_RESOLUTION_CHANGE_REDUCE_DRAWING";
					break;
			}
			return stringId;
		}

		/// <summary>
		/// Dispose
		/// </summary>
		public void Dispose()
		{
			// Runs the managed cleanup and tells the garbage collector not to call a finalizer for
			// this object.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			// Only the disposing path releases the helpers; each is set to null, so a second
			// Dispose call skips it.
			if (disposing)
			{
				//ログオン再試行
				if (_logOnRetry != null)
				{
					_logOnRetry.Dispose();
					_logOnRetry = null;
				}

				//オーディオステータス
				if (_audioStatus != null)
				{
					_audioStatus.Dispose();
					_audioStatus = null;
				}
			}
		}

		#endregion
	}
}
