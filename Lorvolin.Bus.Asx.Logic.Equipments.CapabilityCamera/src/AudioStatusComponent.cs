/*
 * Polls one camera's audio status on a background thread and keeps the latest good reply for
 * readers of AudioInfo. StartCgi starts the loop, StopCgi raises the stop flag, joins the thread
 * and resets the snapshot, and Dispose aborts the thread. Each pass, about 50 ms apart, sends the
 * CGI only when the configured interval has passed since the last send, the equipment has a
 * non-empty log-on UID and its health check is not NG. An OK reply replaces the snapshot, while a
 * failure after an OK reply is reported once through the equipment.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
	using System;
	using System.Threading;

	using Lorvolin.Bus.Asx.FW.APLogLib;
	using Lorvolin.Bus.Asx.FW.CgiLib;
	using Lorvolin.Bus.Asx.FW.Equipments;
	using Lorvolin.Bus.Asx.FW.Exceptions;

	/// <summary>
	/// Mpeg-4音声接続・音声制御ステータスを管理するクラス
	/// </summary>
	public class AudioStatusComponent : IDisposable
	{
		/// <summary>
		/// Mpeg-4音声接続・音声制御ステータス送信後、次の音声制御ステータス送信前に同一スレッド内でスリープする時間(ミリ秒)
		/// </summary>
		private const int SLEEP_INTERVAL = 50;

		/// <summary>
		/// カメラ音声ステータス
		/// </summary>
		private CameraAudioInfo _audioInfo;

		/// <summary>
		/// Equipmentクラスへの参照
		/// </summary>
		private CapabilityCameraComponent _equipment;

		/// <summary>
		/// ステータス送信用スレッド
		/// </summary>
		private Thread _audioStatusThread;

		/// <summary>
		/// 最後にステータス送信した時刻
		/// </summary>
		private DateTime _lastSendTime = DateTime.MinValue;

		/// <summary>
		/// スレッド停止フラグ
		/// </summary>
		private bool _threadStopFlag;

		/// <summary>
		/// ステータス送信間隔
		/// </summary>
		private int _statusInterval;

		/// <summary>
		/// カメラ音声ステータスがOKかどうか
		/// </summary>
		private bool _statusOk;

		/// <summary>
		/// カメラ音声ステータスを得る
		/// </summary>
		public CameraAudioInfo AudioInfo
		{
			get
			{
				return _audioInfo;
			}

			set
			{
				_audioInfo = value;
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="equipment">カメラクラス</param>
		public AudioStatusComponent(IEquipment equipment)
		{
			// The cast throws InvalidCastException for any other IEquipment.
			_equipment = (CapabilityCameraComponent)equipment;

			Initialize();
		}

		/// <summary>
		/// Mpeg-4接続・音声制御ステータス送信開始
		/// </summary>
		public void StartCgi()
		{
			APLog.Print("CapabilityCamera", APLog.LogLevel.INFO, "AudioStatusComponent.StartStatusCgi Start ip=" + _equipment.HostName);
			_threadStopFlag = false;
			// A thread that is still running is reused, so a second StartCgi only clears the stop
			// flag.
			if ((_audioStatusThread == null) || (_audioStatusThread.IsAlive == false))
			{
				_audioStatusThread = new Thread(SendStatusThread);
				_audioStatusThread.IsBackground = true;
				_audioStatusThread.Start();
			}

			APLog.Print("CapabilityCamera", APLog.LogLevel.INFO, "AudioStatusComponent.StartStatusCgi End ip=" + _equipment.HostName);
		}

		/// <summary>
		/// Mpeg-4接続・音声制御ステータス送信終了
		/// </summary>
		public void StopCgi()
		{
			APLog.Print("CapabilityCamera", APLog.LogLevel.INFO, "AudioStatusComponent.StopStatusCgi() Start ip=" + _equipment.HostName);
			_threadStopFlag = true;
			if ((_audioStatusThread != null) && (_audioStatusThread.IsAlive == true))
			{
				APLog.Print("CapabilityCamera", APLog.LogLevel.INFO, "AudioStatusComponent.StopStatusCgi Join Start");
				// Join blocks until the loop reaches a flag check, so at most one CGI call already
				// in progress is waited out.
				_audioStatusThread.Join();
				APLog.Print("CapabilityCamera", APLog.LogLevel.INFO, "AudioStatusComponent.StopStatusCgi Join End");
			}

            // After a stop, readers of AudioInfo see a fresh default object, not the last camera
            // reply.
            _audioInfo = new CameraAudioInfo();

			APLog.Print("CapabilityCamera", APLog.LogLevel.INFO, "AudioStatusComponent.StopStatusCgi() End ip=" + _equipment.HostName);
		}

		/// <summary>
		/// 初期化
		/// </summary>
		private void Initialize()
		{
			// ステータス初期化
            APLog.Print("CapabilityCamera", APLog.LogLevel.INFO, "AudioStatusComponent.Initialize()");
            // The snapshot starts as a default object. Below, the send interval in milliseconds is
            // parsed from the CameraStatusTimerInterval setting, and int.Parse throws if that
            // value is not numeric.
            _audioInfo = new CameraAudioInfo();

			_threadStopFlag = false;
			_audioStatusThread = null;

			// ステータス送信インターバル
			_statusInterval = int.Parse(_equipment.EquipmentType.GetInfo("CameraStatusTimerInterval"));
		}

		/// <summary>
		/// スレッド処理：
		/// ステータス制御
		/// </summary>
		private void SendStatusThread()
		{
			APLog.Print("CapabilityCamera", APLog.LogLevel.INFO, "AudioStatusComponent.SendStatusThread() Start ip=" + _equipment.HostName);
			while (true)
			{
				try
				{
					// 停止要求があった場合は、処理をせずに終了
					if (_threadStopFlag)
					{
						APLog.Print("CapabilityCamera", APLog.LogLevel.INFO, "AudioStatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
						break;
					}

					// 最後にCGIを送信した時間から一定時間経過した場合そしてログオンしている場合かつヘルスチェック結果が成功である場合はステータス送信
					if (((DateTime.Now - _lastSendTime).TotalMilliseconds > _statusInterval) &&
						(string.IsNullOrEmpty(_equipment.LogOnInfo.Uid) == false) &&
						(_equipment.HealthCheckResult != HealthCheckStatus.HealthNG))
					{
						// Because _lastSendTime starts at DateTime.MinValue, the first eligible
						// pass sends at once. With an interval of 1000, later sends come after
						// more than 1000 ms, plus up to one 50 ms sleep.
						APLog.Print("CapabilityCamera", APLog.LogLevel.INFO, "AudioStatusComponent.SendStatusThread() CGI送信 Start ip=" + _equipment.HostName);
						HttpConnection connect = new HttpConnection(
							_equipment.HostName,
							_equipment.HttpPort,
							_equipment.ProxyName,
							_equipment.ProxyPort,
							_equipment.ProxySetting,
							_equipment.UserName,
							_equipment.Password,
							_equipment.SslFlag,
                            _equipment.Authentication,
							false);
						CameraAudioInfo status = AudioStatusCgiSender.SendCgi(_equipment.LogOnInfo.Uid, connect);
						// The time is taken after the call returns, so a slow reply pushes the
						// next send back by its own duration.
						_lastSendTime = DateTime.Now;
						APLog.Print("CapabilityCamera", APLog.LogLevel.INFO, "AudioStatusComponent.SendStatusThread() CGI送信 End ip=" + _equipment.HostName);

						// 停止要求があった場合は、処理をせずに終了
						if (_threadStopFlag)
						{
							// A stop requested during the CGI call discards its result, so
							// StopCgi's reset is not overwritten afterwards.
							APLog.Print("CapabilityCamera", APLog.LogLevel.INFO, "AudioStatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
							break;
						}

						if (status != null)
						{
							if (status.Result == CameraAudioResult.OK)
							{
								// ==NGで繁栄されないようにする
								_statusOk = true;

								// 下り音声配信状態が配信中、かつ、配信先UIDが自UIDと異なる場合は下り音声を拒否中に設定
                                if ((status.OutStatus == OutStatus.Active)
									&& (status.OutUid != _equipment.LogOnInfo.Uid))
								{
                                    // Outbound audio that is active for a different UID is
                                    // reported as refused for this client.
                                    status.OutStatus = OutStatus.Refuse;
								}

								lock (_audioInfo)
								{
									_audioInfo = status;
								}
							}
							else
							{
								// OK→NGになったらデリゲートで送信
								if (_statusOk)
								{
									// _statusOk makes this edge-triggered. The callback fires once
									// per change from OK to failure, and a failure before any OK
									// reply is never reported.
									_equipment.Certificate_CameraAudioInfo_Error(status);
									_statusOk = false;
								}
							}
						}
					}

					// スリープ
					Thread.Sleep(SLEEP_INTERVAL);
				}
				catch (Exception ex)
				{
					APLog.Print("CapabilityCamera", APLog.LogLevel.INFO, "AudioStatusComponent.SendStatusThread() ★Exception ex=" + ex.ToString());
					// Resetting the send time makes the loop wait a full interval before retrying,
					// instead of sending on the next pass.
					_lastSendTime = DateTime.Now;
					// The loop keeps running after the exception is handed on, unless the handler
					// itself throws.
					ExceptionManager.Instance.ThrowException(ex);
					Thread.Sleep(SLEEP_INTERVAL);
				}
			}

			APLog.Print("CapabilityCamera", APLog.LogLevel.INFO, "AudioStatusComponent.SendStatusThread() End ip=" + _equipment.HostName);
		}

		/// <summary>
		/// リソース解放
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// リソース解放
		/// </summary>
		/// <param name="disposing">既に本メソッドを呼んだかどうか</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_audioStatusThread != null)
				{
					// Abort ends the thread without the flag handshake that StopCgi uses, and the
					// snapshot is left as it was.
					_audioStatusThread.Abort();
					_audioStatusThread = null;
				}
			}
		}
	}
}
