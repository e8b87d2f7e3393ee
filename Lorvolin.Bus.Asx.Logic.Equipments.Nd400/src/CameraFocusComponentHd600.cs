/*
 * Controls focus on an Nd400 channel without the camera-list check used by CameraFocusComponent,
 * so every call posts to this equipment itself. Auto posts Focus_Auto_Cgi once, while Far and Near
 * post Focus_Far_Cgi or Focus_Near_Cgi and resend it on a one-shot timer that FocusClock re-arms
 * about once a second. End stops that repeat and then posts Focus_End_Cgi once, but only when a
 * repeat was running. _args and _cgiName hold the request being repeated and are replaced only
 * after StopTimer.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using System.Timers;
using Timer = System.Timers.Timer;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Globalization;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
	/// <summary>
	/// Camera Focus command
	/// </summary>
	public class CameraFocusComponentHd600 : ICameraFocus
	{
		/// <summary>
		/// Channel argument that the timer resends; Far and Near set it.
		/// </summary>
		private string[] _args;
		/// <summary>
		/// Per instance, so starting focus on one instance leaves the repeat of another alone.
		/// </summary>
		private Timer _timer;
		private Nd400Component _equipment;
		private const string COMMAND_NAME = "CameraFocus";
		private int _error = 0;
		private int _interval = 1000;
		/// <summary>
		/// Far and Near overwrite this before TimerStart; End names its end request directly rather
		/// than reading this field.
		/// </summary>
		private string _cgiName = "Focus_End_Cgi";
		/// <summary>
		/// initialize Object.
		/// </summary>
		public CameraFocusComponentHd600(IEquipment equipment)
		{
			APLog.Print("Nd400", APLog.LogLevel.INFO, "CameraFocusComponentHd600.CameraFocusComponent()");
			// No camera list is loaded, so no channel is ever passed to another camera's command.
			this._equipment = (Nd400Component)equipment;
		}
		/// <summary>
		/// Focus Auto
		/// </summary>
		/// <param name="chNo">Channel No</param>
		public virtual void Auto(int chNo)
		{
			APLog.Print("Nd400", APLog.LogLevel.INFO, "CameraFocusComponentHd600.Auto()");

			// Ends any Far or Near repeat first, so no far or near request follows the auto
			// request.
			this.StopTimer();
			string[] args = new string[] { chNo.ToString(CultureInfo.CurrentCulture) };

			ControlCgiSender.PostEquipmentCgi(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password, this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult, "Focus_Auto_Cgi", this._equipment.Uid, args, this._equipment.SslFlag, this._equipment.Authentication, out this._error);

		}
		/// <summary>
		/// Focus Far
		/// </summary>
		/// <param name="chNo">Channel No</param>
		public virtual void Far(int chNo)
		{
			APLog.Print("Nd400", APLog.LogLevel.INFO, "CameraFocusComponentHd600.Far()");

			// Calls StopTimer before replacing _args and _cgiName, so a pending tick cannot send
			// the new request through the old timer.
			this.StopTimer();
			this._args = new string[] { chNo.ToString(CultureInfo.CurrentCulture) };
			this._cgiName = "Focus_Far_Cgi";
			this.TimerStart();
		}

		/// <summary>
		/// Focus Near
		/// </summary>
		/// <param name="chNo">Channel No</param>
		public virtual void Near(int chNo)
		{
			APLog.Print("Nd400", APLog.LogLevel.INFO, "CameraFocusComponentHd600.Near()");

			// Same steps as Far, but with Focus_Near_Cgi.
			this.StopTimer();
			this._args = new string[] { chNo.ToString(CultureInfo.CurrentCulture) };
			this._cgiName = "Focus_Near_Cgi";
			this.TimerStart();
		}

		/// <summary>
		/// end of camera focus.
		/// </summary>
		/// <param name="chNo">control channel number</param>
		public virtual void End(int chNo)
		{
			APLog.Print("Nd400", APLog.LogLevel.INFO, "CameraFocusComponentHd600.End()");

			// With no running repeat, Focus_End_Cgi is not sent, so End after Auto, or a second
			// End, posts nothing.
			if (this._timer == null)
			{
				return;
			}
			// The timer is stopped before the end request, so no far or near tick can follow it.
			this.StopTimer();
			string[] eargs = new string[] { chNo.ToString(CultureInfo.CurrentCulture) };
			ControlCgiSender.PostEquipmentCgi(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password, this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult, "Focus_End_Cgi", this._equipment.Uid, eargs, this._equipment.SslFlag, this._equipment.Authentication, out this._error);
		}

		/// <summary>
		/// Posts at once, then arms a one-shot timer; together with FocusClock this sends the
		/// request about once per _interval (1000 ms) until StopTimer.
		/// </summary>
		private void TimerStart()
		{
			APLog.Print("Nd400", APLog.LogLevel.INFO, "CameraFocusComponentHd600.TimerStart()");
			ControlCgiSender.PostEquipmentCgi(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password, this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult, this._cgiName, this._equipment.Uid, _args, this._equipment.SslFlag, this._equipment.Authentication, out _error);

			this._timer = new Timer();
			this._timer.Elapsed += new ElapsedEventHandler(this.FocusClock);
			this._timer.Interval = this._interval;
			this._timer.AutoReset = false;
			this._timer.Enabled = true;
		}

		/// <summary>
		/// Because it shares a lock with StopTimer and checks for null, a late tick neither posts
		/// nor re-arms; re-enabling only after the post keeps ticks from overlapping.
		/// </summary>
		private void FocusClock(object sender, ElapsedEventArgs e)
		{
			lock (this)
			{
				if (this._timer != null)
				{
					APLog.Print("Nd400", APLog.LogLevel.INFO, "CameraFocusComponentHd600.FocusClock() cgi=" + this._cgiName);
					ControlCgiSender.PostEquipmentCgi(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password, this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult, this._cgiName, this._equipment.Uid, _args, this._equipment.SslFlag, this._equipment.Authentication, out this._error);
					this._timer.Enabled = true;
				}
			}
		}
		/// <summary>
		/// Disposes and nulls _timer under the lock; does nothing when no timer exists.
		/// </summary>
		private void StopTimer()
		{
			lock (this)
			{
				if (this._timer != null)
				{
					this._timer.Dispose();
					this._timer = null;
				}
			}
		}

		/// <summary>
		//VI端末の場合のフォーカス調整非対応のフラグを返却する
		/// </summary>
		/// <returns></returns>
		public virtual bool ViFoucsOpenCheck()
		{
			// Always false for this component.
			return false;
		}
	}
}
