/*
 * Drives the camera's zoom through HTTP CGI posts. Wide and Tele each cancel any running repeat,
 * store the CGI name and argument, post once and start a one-shot timer. The timer's ZoomClock
 * handler posts the same command again and re-arms the timer, so the zoom keeps going every second
 * until End, Reset or another Wide or Tele calls StopTimer. Reset posts once and starts no timer.
 * The lock on this instance keeps StopTimer and the timer handler agreeing on _timer.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System;
using System.Timers;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
	public class CameraZoomComponent : ICameraZoom, ICommand
	{
		private string _cgiName;

		private string[] _args;

		/// <summary>
		/// The timer belongs to this instance, so a zoom on one camera leaves the repeat of another
		/// running.
		/// </summary>
		private System.Timers.Timer _timer;

		private Camera4K2KComponent _equipment;

		/// <summary>
		/// Milliseconds between repeated posts while a Wide or Tele is held.
		/// </summary>
		private int _interval = 1000;

		public CameraZoomComponent(IEquipment equipment)
		{
			APLog.Print("Camera4K2K", APLog.LogLevel.Info, "CameraZoomComponent.CameraZoomComponent()");
			this._equipment = (Camera4K2KComponent)equipment;
		}

		/// <summary>
		/// Nothing is sent when CheckZoomFunction rejects the camera's catalogue name and version.
		/// </summary>
		public virtual void Wide(int chNo, int fourPtzNo)
		{
			APLog.Print("Camera4K2K", APLog.LogLevel.Info, "CameraZoomComponent.Wide() ip=" + this._equipment.HostName);
			if (!CapabilityInfoCommon.CheckZoomFunction(this._equipment.DispCatalogName, this._equipment.Version))
			{
				return;
			}
			this.StopTimer();
			this._args = new string[1];
			this._args[0] = "-3";
			this._cgiName = "Zoom_Wide_Cgi_Camera4K2K";
			this.TimerStart();
		}

		public virtual void Tele(int chNo, int fourPtzNo)
		{
			APLog.Print("Camera4K2K", APLog.LogLevel.Info, "CameraZoomComponent.Tele() ip=" + this._equipment.HostName);
			if (!CapabilityInfoCommon.CheckZoomFunction(this._equipment.DispCatalogName, this._equipment.Version))
			{
				return;
			}
			this.StopTimer();
			this._args = new string[1];
			this._args[0] = "3";
			this._cgiName = "Zoom_Tele_Cgi_Camera4K2K";
			this.TimerStart();
		}

		public virtual void Reset(int chNo, int fourPtzNo)
		{
			APLog.Print("Camera4K2K", APLog.LogLevel.Info, "CameraZoomComponent.Reset() ip=" + this._equipment.HostName);
			if (!CapabilityInfoCommon.CheckZoomFunction(this._equipment.DispCatalogName, this._equipment.Version))
			{
				return;
			}
			// Reset needs both the zoom and the zoom-reset capability. StopTimer then ends any
			// Wide or Tele repeat before the single post.
			if (!CapabilityInfoCommon.CheckZoomResetFunction(this._equipment.DispCatalogName, this._equipment.Version))
			{
				return;
			}
			this.StopTimer();
			this._args = new string[1];
			this._args[0] = "0";
			this._cgiName = "Zoom_Reset_Cgi_Camera4K2K";
			ControlCgiSender.PostEquipmentCgi(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password, this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult, this._cgiName, this._args, this._equipment.SslFlag, this._equipment.Authentication);
		}

		public virtual void End(int chNo)
		{
			APLog.Print("Camera4K2K", APLog.LogLevel.Info, "CameraZoomComponent.End() ip=" + this._equipment.HostName);
			if (!CapabilityInfoCommon.CheckZoomFunction(this._equipment.DispCatalogName, this._equipment.Version))
			{
				return;
			}
			// With no repeat running there is nothing to stop.
			if (this._timer == null)
			{
				return;
			}
			this.StopTimer();
		}

		private void TimerStart()
		{
			APLog.Print("Camera4K2K", APLog.LogLevel.Info, "CameraZoomComponent.TimerStart() cgi=" + this._cgiName);
			// The first post goes out at once, before the timer exists, so the command takes
			// effect without waiting one interval.
			ControlCgiSender.PostEquipmentCgi(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password, this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult, this._cgiName, this._args, this._equipment.SslFlag, this._equipment.Authentication);
			lock (this)
			{
				this._timer = new System.Timers.Timer();
				this._timer.Elapsed += new ElapsedEventHandler(this.ZoomClock);
				this._timer.Interval = (double)this._interval;
				// AutoReset is false and ZoomClock re-enables the timer after its post, so ticks
				// never overlap and the next one comes 1000 ms after the previous post finishes.
				this._timer.AutoReset = false;
				this._timer.Enabled = true;
			}
		}

		private void ZoomClock(object sender, ElapsedEventArgs e)
		{
			lock (this)
			{
				// A tick that fires while StopTimer runs waits on the lock and then finds _timer
				// null, so no post follows a stop.
				if (this._timer != null)
				{
					APLog.Print("Camera4K2K", APLog.LogLevel.Info, "CameraZoomComponent.ZoomClock() cgi=" + this._cgiName);
					ControlCgiSender.PostEquipmentCgi(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password, this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult, this._cgiName, this._args, this._equipment.SslFlag, this._equipment.Authentication);
					this._timer.Enabled = true;
				}
			}
		}

		private void StopTimer()
		{
			lock (this)
			{
				if (this._timer != null)
				{
					// Disposing stops further ticks, and setting the field to null is what
					// ZoomClock checks.
					this._timer.Dispose();
					this._timer = null;
				}
			}
		}
	}
}
