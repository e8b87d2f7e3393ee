/*
 * Drives a camera's iris. Open and Close send their CGI at once and then keep re-sending it on a
 * timer until End, Reset or the next Open or Close stops it. Reset sends one request without
 * repeating. The CGI name, arguments, interval and timer are instance fields shared by the public
 * methods and the timer callback. Timer creation, the callback and stopping are serialized with
 * lock(this).
 */
using System.Timers;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera
{
	public class CameraIrisComponent : ICameraIris, ICommand
	{
		#region -- field ---------------------------------------------------------------------------
		/// <summary>
		/// Holds the CGI name the timer callback re-sends. Open and Close set it before TimerStart
		/// reads it.
		/// </summary>
		private string _cgiName;
		private string[] _args;
		/// <summary>
		/// Each instance has its own timer, so the iris repeat of one camera does not stop
		/// another's.
		/// </summary>
		private Timer _timer;
		/// <summary>
		/// FixedCameraコンポーネント。
		/// </summary>
		private FixedCameraComponent _equipment;

		/// <summary>
		/// Takes the out error code of every iris request, including the ones sent by the timer, so
		/// it reflects only the last send.
		/// </summary>
		private int _error;
		#endregion

		#region -- constructor ---------------------------------------------------------------------

		public CameraIrisComponent(IEquipment equipment)
			: base()
		{
			APLog.Print("FixedCamera", APLog.LogLevel.INFO, "CameraIrisComponent.CameraIrisComponent()");
			this._equipment = (FixedCameraComponent)equipment;
		}

		#endregion


		#region -- properties ----------------------------------------------------------------------
		#endregion

		#region -- Methods -------------------------------------------------------------------------

		/// <summary>
		/// Repeat period in milliseconds. The overloads with timeInterval overwrite it permanently,
		/// so Open(ch, 500) followed later by Open(ch) still repeats every 500 ms.
		/// </summary>
		int _interval = 1000;
		/// <summary>
		///オープンインターフェイス
		/// </summary>
		public virtual void Open(int chNo)
		{
			APLog.Print("FixedCamera", APLog.LogLevel.INFO, "CameraIrisComponent.Open() ip=" + this._equipment.HostName);
			// NMSLG-05-003
			StopTimer();
			this._args = new string[1];
			this._args[0] = "up";
			// IRIS_OPEN_HOST_URI
			this._cgiName = "Iris_Open_Cgi_FixedCamera";
			TimerStart();
		}

		public virtual void Open(int chNo, int timeInterval)
		{
			this._interval = timeInterval;
			this.Open(chNo);
		}

		/// <summary>
		///クローズインターフェイス
		/// </summary>
		public virtual void Close(int chNo)
		{
			APLog.Print("FixedCamera", APLog.LogLevel.INFO, "CameraIrisComponent.Close() ip=" + this._equipment.HostName);
			// NMSLG-05-003
			StopTimer();
			this._args = new string[1];
			this._args[0] = "down";
			// IRIS_CLOSE_HOST_URI
			this._cgiName = "Iris_Close_Cgi_FixedCamera";
			// Same flow as Open with "down" and the close CGI. Calling Close while opening stops
			// the open repeat before the close repeat starts.
			TimerStart();
		}

		public virtual void Close(int chNo, int timeInterval)
		{
			this._interval = timeInterval;
			this.Close(chNo);
		}

		/// <summary>
		///リセットインターフェイス
		/// </summary>
		public virtual void Reset(int chNo)
		{
			APLog.Print("FixedCamera", APLog.LogLevel.INFO, "CameraIrisComponent.Reset() ip=" + this._equipment.HostName);
			// NMSLG-05-003
			StopTimer();
			// Reset stops any repeat and sends a single request with ["1"]. No timer is started,
			// so the iris is left idle afterwards.
			this._args = new string[1];
			this._args[0] = "1";

			// IRIS_RESET_HOST_URI
			ControlCgiSender.PostEquipmentCgi(
				this._equipment.HostName,
				this._equipment.HttpPort,
				this._equipment.UserName, this._equipment.Password,
				this._equipment.ProxySetting,
				this._equipment.ProxyName,
				this._equipment.ProxyPort,
				this._equipment.HealthCheckResult,
				"Iris_Reset_Cgi_FixedCamera",
				this._args, 
				this._equipment.SslFlag, 
				this._equipment.Authentication, out _error);
		}

		/// <summary>
		///エンド インターフェイス
		/// </summary>
		public virtual void End(int chNo)
		{
			APLog.Print("FixedCamera", APLog.LogLevel.INFO, "CameraIrisComponent.End() ip=" + this._equipment.HostName);
			// Without a running timer there is nothing to stop. StopTimer would handle null too,
			// so this only skips its locking.
			if (_timer == null)
			{
				return;
			}
			StopTimer();
		}

		/// <summary>
		/// cgi通信を実施し、タイマ開始を指示する
		/// </summary>
		private void TimerStart()
		{
			// Sends the first request at once, before the timer exists, so the iris reacts right
			// away rather than after one interval.
			APLog.Print("FixedCamera", APLog.LogLevel.INFO, "CameraIrisComponent.TimerStart() cgi=" + this._cgiName);

			// cgi通信を実施
			ControlCgiSender.PostEquipmentCgi(
				this._equipment.HostName,
				this._equipment.HttpPort,
				this._equipment.UserName, this._equipment.Password,
				this._equipment.ProxySetting,
				this._equipment.ProxyName,
				this._equipment.ProxyPort,
				this._equipment.HealthCheckResult,
				this._cgiName,
				this._args, 
				this._equipment.SslFlag, 
				this._equipment.Authentication, out _error);

			lock (this)
			{
				_timer = new System.Timers.Timer();
				_timer.Elapsed += new ElapsedEventHandler(IrisClock);
				_timer.Interval = _interval;
				// With AutoReset off, the timer fires once and IrisClock re-arms it only after its
				// own send finishes. With an interval of 1000 ms and a 200 ms send, requests go
				// out roughly every 1.2 s.
				_timer.AutoReset = false;
				_timer.Enabled = true;
			}
		}

		/// <summary>
		/// タイムアウト時に呼ばれる
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void IrisClock(object sender, ElapsedEventArgs e)
		{
			// The send happens inside the lock. A StopTimer called from Open, Close, Reset or End
			// therefore waits for an in-flight repeat to finish before it clears the timer.
			lock (this)
			{
				// A callback that was already pending when StopTimer ran sees null here, so it
				// neither sends nor re-arms.
				if (_timer != null)
				{
					// cgi通信を実施し、タイマをstopしない（keepする）
					APLog.Print("FixedCamera", APLog.LogLevel.INFO, "CameraIrisComponent.IrisClock() cgi=" + this._cgiName);
					ControlCgiSender.PostEquipmentCgi(
						this._equipment.HostName,
						this._equipment.HttpPort,
						this._equipment.UserName, this._equipment.Password,
						this._equipment.ProxySetting,
						this._equipment.ProxyName,
						this._equipment.ProxyPort,
						this._equipment.HealthCheckResult,
						this._cgiName,
						this._args, 
						this._equipment.SslFlag, 
						this._equipment.Authentication, out _error);

					_timer.Enabled = true;
				}
			}
		}

		/// <summary>
		/// タイマをstopさせる
		/// </summary>
		private void StopTimer()
		{
			lock (this)
			{
				if (_timer != null)
				{
					// Disposing stops further Elapsed events. Clearing the field is what the null
					// checks in IrisClock and End rely on.
					_timer.Dispose();
					_timer = null;
				}
			}
		}
		#endregion
	}
}
