/*
 * Polls a camera's audio status on a background thread for one encoder channel and keeps the
 * latest successful result in AudioInfo. The constructor reads the poll interval from the
 * equipment type. StartCgi starts the thread, and StopCgi asks it to stop, waits for it and resets
 * AudioInfo. Every 50 ms the thread checks that the interval has passed, the channel has a UID and
 * the equipment is not logged off, and only then sends the CGI through AudioStatusCgiSender. A run
 * of failed results is reported to the equipment once.
 */
using System;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.Equipments;


namespace Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera
{
	/// <summary>
	/// カメラ音声情報取得構成要素
	/// </summary>
	public class AudioStatusComponent : IDisposable
	{
		#region 定数
		/// <summary>
		/// Loop sleep in ms; it bounds how quickly a stop request or a due poll is noticed, not how
		/// often the CGI is sent.
		/// </summary>
		private const int SLEEP_INTERVAL = 50;
		#endregion

		#region メンバ変数
		private CameraAudioInfo _audioInfo;
		private FishEyeCameraComponent _equipment;
		private Thread _audioStatusThread;
		private bool _threadStopFlag;
		private int _statusInterval;
		private int _encoderChKey;
		/// <summary>
		/// Set after an OK result and cleared when a failure is reported, so consecutive failures
		/// raise one error; a failure before the first OK is not reported.
		/// </summary>
		private bool _statusOk;
		/// <summary>
		/// Starts at MinValue so the first eligible iteration sends at once. StopCgi does not reset
		/// it, so after a restart the thread waits out the rest of the interval.
		/// </summary>
		private DateTime _lastSendTime = DateTime.MinValue;
		#endregion

		#region プロパティ
		/// <summary>
		/// カメラ音声情報を取得するためのプロパティ
		/// </summary>
		public CameraAudioInfo AudioInfo
		{
			get{ return _audioInfo;  }
			set{ _audioInfo = value; }
		}
		#endregion

		#region コンストラクタ
		/// <summary>
		/// カメラ音声情報取得構成要素のコンストラクタ
		/// </summary>
		/// <param name="equipment">機能構成要素</param>
		/// <param name="encoderChKey">使用するチャンネルのキー</param>
		public AudioStatusComponent(IEquipment equipment, int encoderChKey)
		{
			_equipment   = (FishEyeCameraComponent)equipment;
			_encoderChKey = encoderChKey;
			Initialize();
		}
		#endregion

		#region パブリック メソッド
		/// <summary>
		/// カメラ音声情報取得（スレッド起動）
		/// </summary>
		public void StartCgi()
		{
			APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, $"AudioStatusComponent.StartStatusCgi Start ip={_equipment.HostName}");

			_threadStopFlag = false;
			// A new thread is created only when none is alive, so calling StartCgi twice leaves a
			// single polling thread.
			if (_audioStatusThread == null || !_audioStatusThread.IsAlive) {
				_audioStatusThread = new Thread(new ThreadStart(SendStatusThread));
				_audioStatusThread.IsBackground = true;
				_audioStatusThread.Start();
			}

			APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, $"AudioStatusComponent.StartStatusCgi End ip={_equipment.HostName}");
		}

		/// <summary>
		/// カメラ音声情報取得CGI送信停止
		/// </summary>
		public void StopCgi()
		{
			APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, $"AudioStatusComponent.StopStatusCgi() Start ip={_equipment.HostName}");

			_threadStopFlag = true;
			if(_audioStatusThread != null && _audioStatusThread.IsAlive) {
				APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, "AudioStatusComponent.StopStatusCgi Join Start");
				// Join blocks until the loop next checks the flag, which can take a full CGI round
				// trip plus one 50 ms sleep.
				_audioStatusThread.Join();
				APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, "AudioStatusComponent.StopStatusCgi Join End");
			}
			_audioInfo = new CameraAudioInfo();

			APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, $"AudioStatusComponent.StopStatusCgi() End ip={_equipment.HostName}");
		}
		#endregion

		#region プライベート メソッド
		/// <summary>
		/// カメラ音声情報取得CGI送信の初期化
		/// </summary>
		private void Initialize()
		{
			APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, "AudioStatusComponent.Initialize()");

			_audioInfo = new CameraAudioInfo();
			_threadStopFlag = false;
			_audioStatusThread = null;
			// The value is compared with elapsed milliseconds in the loop; Int32.Parse throws if
			// the configured text is not an integer, so construction fails.
			_statusInterval = Int32.Parse(_equipment.EquipmentType.GetInfo("CameraStatusTimerInterval"));
		}

		/// <summary>
		/// カメラ音声情報取得CGI送信のスレッド実行メソッド
		/// </summary>
		private void SendStatusThread()
		{
			APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, $"AudioStatusComponent.SendStatusThread() Start ip={_equipment.HostName}");
			while (true)
			{
				try
				{
					if (_threadStopFlag)
					{
						APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, "AudioStatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
						break;
					}

					// All three conditions must hold. With an interval of 1000, a send at t=0
					// makes the next send due on the first 50 ms check after t=1000. An empty UID
					// or a LogOff health state skips the send but keeps the loop running.
					if (((DateTime.Now - _lastSendTime).TotalMilliseconds > _statusInterval)
						&& (!string.IsNullOrEmpty(_equipment.EncoderChDictionary[_encoderChKey].LogOnInfo.Uid))
						&& (_equipment.HealthCheckResult != HealthCheckStatus.LogOff))
					{
						APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, $"AudioStatusComponent.SendStatusThread() CGI送信 Start ip={_equipment.HostName}");
						HttpConnection connect = new HttpConnection(_equipment.HostName, _equipment.HttpPort, 
							_equipment.ProxyName, _equipment.ProxyPort, _equipment.ProxySetting, _equipment.UserName, _equipment.Password, _equipment.SslFlag, _equipment.Authentication, false);
						CameraAudioInfo audioInfo = AudioStatusCgiSender.SendCgi(_equipment.EncoderChDictionary[_encoderChKey].LogOnInfo.Uid, connect);
						_lastSendTime = DateTime.Now;
						APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, $"AudioStatusComponent.SendStatusThread() CGI送信 End ip={_equipment.HostName}");
						
						// Checked again after the blocking send, so a reply that arrives after a
						// stop request is neither stored nor reported.
						if (_threadStopFlag)
						{
							APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, "AudioStatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
							break;
						}

						if (audioInfo != null)
						{
							if (audioInfo.Result == CameraAudioResult.OK)
							{
								_statusOk = true;
								// 他のUIDが送信中の場合
								if( (audioInfo.OutStatus == OutStatus.MyUID) && (audioInfo.OutUid != _equipment.EncoderChDictionary[_encoderChKey].LogOnInfo.Uid) )
								{
									audioInfo.OutStatus = OutStatus.OtherMyUID;
								}
								lock (_audioInfo)
								{
									_audioInfo = audioInfo;
								}
							}
							else
							{
								if (_statusOk)
								{
									_equipment.Certificate_CameraAudioInfo_Error(audioInfo, _encoderChKey);
									_statusOk = false;
								}
							}
						}
					}

					Thread.Sleep(SLEEP_INTERVAL);
				}
				catch (Exception ex)
				{
					APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, $"AudioStatusComponent.SendStatusThread() ★Exception ex={ex.ToString()}");
					// Stamping the send time here makes a failing iteration wait a full interval
					// before retrying, instead of retrying every 50 ms.
					_lastSendTime = DateTime.Now;
					ExceptionManager.Instance.ThrowException(ex);
					Thread.Sleep(SLEEP_INTERVAL);
				}
			}

			APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, $"AudioStatusComponent.SendStatusThread() End ip={_equipment.HostName}");
		}

		/// <summary>
		/// リソースを解放する。
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// リソースを解放する。
		/// </summary>
		/// <param name="disposing">すべてのリソースを解放する場合はtrue、アンマネージ リソースのみを解放する場合はfalse。</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_audioStatusThread != null)
				{
					// Dispose aborts the thread instead of using the stop flag and Join that
					// StopCgi uses.
					_audioStatusThread.Abort();
					_audioStatusThread = null;
				}
			}
		}
		#endregion
	}
}
