/*
 * Keeps one encoder channel's audio status current by polling the camera on a background thread.
 * StartCgi starts SendStatusThread, which wakes every 50 ms and checks whether the configured
 * interval has passed. When the channel is logged on, it fetches the status through
 * AudioStatusCgiSender and publishes successful results into AudioInfo. StopCgi sets the stop
 * flag, waits for the thread to end and resets AudioInfo, while Dispose aborts the thread without
 * waiting. The constructor's Initialize call reads the poll interval and must succeed before any
 * of this.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using System;
using System.Threading;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
	public class AudioStatusComponent : IDisposable
	{
		private const int SLEEP_INTERVAL = 50;

		private CameraAudioInfo _audioInfo;

		private Camera4K2KComponent _equipment;

		private Thread _audioStatusThread;

		private bool _threadStopFlag;

		private int _statusInterval;

		private int _encoderChKey;

		private DateTime _lastSendTime = DateTime.MinValue;

		public CameraAudioInfo AudioInfo
		{
			get
			{
				return this._audioInfo;
			}
			set
			{
				this._audioInfo = value;
			}
		}

		public AudioStatusComponent(IEquipment equipment, int encoderChKey)
		{
			// The cast throws InvalidCastException unless the equipment is a Camera4K2KComponent.
			this._equipment = (Camera4K2KComponent)equipment;
			this._encoderChKey = encoderChKey;
			this.Initialize();
		}

		public void StartCgi()
		{
			APLog.Print("Camera4K2K", APLog.LogLevel.Info, "AudioStatusComponent.StartStatusCgi Start ip=" + this._equipment.HostName);
			this._threadStopFlag = false;
			// The flag is cleared before this check, so a thread that is still alive carries on
			// polling rather than a second thread being started.
			if (this._audioStatusThread == null || !this._audioStatusThread.IsAlive)
			{
				this._audioStatusThread = new Thread(new ThreadStart(this.SendStatusThread));
				this._audioStatusThread.IsBackground = true;
				this._audioStatusThread.Start();
			}
			APLog.Print("Camera4K2K", APLog.LogLevel.Info, "AudioStatusComponent.StartStatusCgi End ip=" + this._equipment.HostName);
		}

		public void StopCgi()
		{
			APLog.Print("Camera4K2K", APLog.LogLevel.Info, "AudioStatusComponent.StopStatusCgi() Start ip=" + this._equipment.HostName);
			this._threadStopFlag = true;
			if (this._audioStatusThread != null && this._audioStatusThread.IsAlive)
			{
				APLog.Print("Camera4K2K", APLog.LogLevel.Info, "AudioStatusComponent.StopStatusCgi Join Start");
				// Join blocks until the loop sees the flag, which can take as long as an in-flight
				// status request. AudioInfo is therefore reset only after the thread can no longer
				// write it.
				this._audioStatusThread.Join();
				APLog.Print("Camera4K2K", APLog.LogLevel.Info, "AudioStatusComponent.StopStatusCgi Join End");
			}
			this._audioInfo = new CameraAudioInfo();
			APLog.Print("Camera4K2K", APLog.LogLevel.Info, "AudioStatusComponent.StopStatusCgi() End ip=" + this._equipment.HostName);
		}

		private void Initialize()
		{
			APLog.Print("Camera4K2K", APLog.LogLevel.Info, "AudioStatusComponent.Initialize()");
			this._audioInfo = new CameraAudioInfo();
			this._threadStopFlag = false;
			this._audioStatusThread = null;
			// int.Parse throws unless the CameraStatusTimerInterval value is a whole number, and
			// the constructor then fails.
			this._statusInterval = int.Parse(this._equipment.EquipmentType.GetInfo("CameraStatusTimerInterval"));
		}

		private void SendStatusThread()
		{
			APLog.Print("Camera4K2K", APLog.LogLevel.Info, "AudioStatusComponent.SendStatusThread() Start ip=" + this._equipment.HostName);
			while (true)
			{
				try
				{
					if (this._threadStopFlag)
					{
						APLog.Print("Camera4K2K", APLog.LogLevel.Info, "AudioStatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
						break;
					}
					// _lastSendTime starts at DateTime.MinValue, so the first pass sends at once.
					// With an interval of 1000, a send that finishes at t makes the next one go on
					// the first 50 ms pass after t + 1000 ms. No request is made while the channel
					// has no logged-on Uid or the health check reports UnMatchVersion.
					if ((DateTime.Now - this._lastSendTime).TotalMilliseconds > (double)this._statusInterval && !string.IsNullOrEmpty(this._equipment.EncoderChDictionary[this._encoderChKey].LogOnInfo.Uid) && this._equipment.HealthCheckResult != HealthCheckStatus.UnMatchVersion)
					{
						APLog.Print("Camera4K2K", APLog.LogLevel.Info, "AudioStatusComponent.SendStatusThread() CGI送信 Start ip=" + this._equipment.HostName);
						HttpConnection connect = new HttpConnection(this._equipment.HostName, this._equipment.HttpPort, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.ProxySetting, this._equipment.UserName, this._equipment.Password, this._equipment.SslFlag, this._equipment.Authentication);
						CameraAudioInfo cameraAudioInfo = AudioStatusCgiSender.SendCgi(this._equipment.EncoderChDictionary[this._encoderChKey].LogOnInfo.Uid, connect);
						// The time is stamped after the request returns, so the interval is
						// measured from the end of one request, not from its start.
						this._lastSendTime = DateTime.Now;
						APLog.Print("Camera4K2K", APLog.LogLevel.Info, "AudioStatusComponent.SendStatusThread() CGI送信 End ip=" + this._equipment.HostName);
						if (this._threadStopFlag)
						{
							APLog.Print("Camera4K2K", APLog.LogLevel.Info, "AudioStatusComponent.SendStatusThread() 停止要求があった為スレッド終了");
							break;
						}
						if (cameraAudioInfo != null && cameraAudioInfo.Result == CameraAudioResult.Success)
						{
							// Output that is on but held by another Uid is reported as Receiving
							// for this channel.
							if (cameraAudioInfo.OutStatus == OutStatus.On && cameraAudioInfo.OutUid != this._equipment.EncoderChDictionary[this._encoderChKey].LogOnInfo.Uid)
							{
								cameraAudioInfo.OutStatus = OutStatus.Receiving;
							}
							lock (this._audioInfo)
							{
								this._audioInfo = cameraAudioInfo;
							}
						}
					}
					Thread.Sleep(50);
				}
				catch (Exception ex)
				{
					APLog.Print("Camera4K2K", APLog.LogLevel.Info, "AudioStatusComponent.SendStatusThread() ★Exception ex=" + ex);
					// Once this call returns, the loop sleeps and goes on, so a failed pass does
					// not end polling.
					ExceptionManager.Instance.ThrowException(ex);
					Thread.Sleep(50);
				}
			}
			APLog.Print("Camera4K2K", APLog.LogLevel.Info, "AudioStatusComponent.SendStatusThread() End ip=" + this._equipment.HostName);
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing && this._audioStatusThread != null)
			{
				this._audioStatusThread.Abort();
				this._audioStatusThread = null;
			}
		}
	}
}
