/*
 * Controls focus on an Nd400 channel. Auto posts Focus_Auto_Cgi once, while Far and Near post
 * Focus_Far_Cgi or Focus_Near_Cgi and keep resending it on a self-rearming one-shot timer. The
 * repeat stops on End, on Auto, or when another Far or Near replaces it. Every public method first
 * checks the camera list loaded at construction, and a channel served by a camera whose GetTarget
 * is 2 goes to that camera's CameraFocus command instead. _args and _cgiName hold the request the
 * timer repeats. End here only stops the repeat and posts no request.
 */
using System;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using System.Timers;
using Timer = System.Timers.Timer;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Globalization;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
	/// <summary>
	/// Camera Focus command
	/// </summary>
	public class CameraFocusComponent : ICameraFocus
	{
		/// <summary>
		/// Channel argument that FocusClock resends; Far and Near write it.
		/// </summary>
		private string[] _args;
		/// <summary>
		/// Per instance, so starting focus on one instance leaves the repeat of another alone.
		/// </summary>
		private Timer _timer;
		private Nd400Component _equipment;
		private const string COMMAND_NAME = "CameraFocus";
		private int _errror = 0;
		private int _interval = 1000;
		/// <summary>
		/// Name of the request that FocusClock repeats; Far and Near overwrite it before each
		/// TimerStart.
		/// </summary>
		private string _cgiName = "Focus_End_Cgi";
		Collection<CameraModel> _cameraModels = new Collection<CameraModel>();
		/// <summary>
		/// initialize Object.
		/// </summary>
		public CameraFocusComponent(IEquipment equipment)
		{
			APLog.Print("Nd400", APLog.LogLevel.INFO, "CameraFocusComponent.CameraFocusComponent()");
			this._equipment = (Nd400Component)equipment;
			// Read only here, so CheckDirectCamera uses this snapshot on every call.
			ASDBRemoteObjectWrapper.GetCameraList(this._equipment.EquipmentId, ref this._cameraModels);
		}

		/// <summary>
		/// Focus Auto
		/// </summary>
		/// <param name="chNo">Channel No</param>
		public virtual void Auto(int chNo)
		{
			APLog.Print("Nd400", APLog.LogLevel.INFO, "CameraFocusComponent.Auto()");

			ICommand command;
			if (this.CheckDirectCamera(chNo, out command))
			{
				if (command != null)
				{
					((ICameraFocus)command).Auto(chNo);
				}
				return;
			}

			// Stops any Far or Near repeat first, so the timer cannot post a far or near request
			// after auto focus is requested.
			this.StopTimer();
			// A local array, so the _args the timer uses is left untouched.
			string[] args = new string[] { chNo.ToString(CultureInfo.CurrentCulture) };

			ControlCgiSender.PostEquipmentCgi(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password, this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult, "Focus_Auto_Cgi", this._equipment.Uid, args, this._equipment.SslFlag, this._equipment.Authentication, out this._errror);

		}
		/// <summary>
		/// Focus Far
		/// </summary>
		/// <param name="chNo">Channel No</param>
		public virtual void Far(int chNo)
		{
			APLog.Print("Nd400", APLog.LogLevel.INFO, "CameraFocusComponent.Far()");
			ICommand command;
			if (this.CheckDirectCamera(chNo, out command))
			{
				if (command != null)
				{
					((ICameraFocus)command).Far(chNo);
				}
				return;
			}

			// Stopping before rewriting _args and _cgiName keeps a pending tick from posting the
			// new request through the old timer; TimerStart then posts once and arms a fresh
			// timer.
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
			APLog.Print("Nd400", APLog.LogLevel.INFO, "CameraFocusComponent.Near()");

			ICommand command;
			if (this.CheckDirectCamera(chNo, out command))
			{
				if (command != null)
				{
					((ICameraFocus)command).Near(chNo);
				}
				return;
			}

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
			APLog.Print("Nd400", APLog.LogLevel.INFO, "CameraFocusComponent.End()");

			ICommand command;
			if (this.CheckDirectCamera(chNo, out command))
			{
				if (command != null)
				{
					((ICameraFocus)command).End(chNo);
				}
				return;
			}
			// A null timer means no repeat is running, so End returns without any request.
			if (this._timer == null)
			{
				return;
			}
			this.StopTimer();
		}

		/// <summary>
		/// Posts the current _cgiName with _args at once, then arms a one-shot timer of _interval
		/// (1000 ms) that FocusClock re-arms.
		/// </summary>
		private void TimerStart()
		{
			APLog.Print("Nd400", APLog.LogLevel.INFO, "CameraFocusComponent.TimerStart()");

			ControlCgiSender.PostEquipmentCgi(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password, this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult, this._cgiName, this._equipment.Uid, _args, this._equipment.SslFlag, this._equipment.Authentication, out this._errror);

			this._timer = new Timer();
			this._timer.Elapsed += new ElapsedEventHandler(this.FocusClock);
			this._timer.Interval = this._interval;
			this._timer.AutoReset = false;
			this._timer.Enabled = true;
		}

		/// <summary>
		/// Under the lock it shares with StopTimer, it posts only while _timer is non-null, so a
		/// tick after End or Auto sends nothing and does not re-arm; re-enabling after the post
		/// keeps ticks from overlapping.
		/// </summary>
		private void FocusClock(object sender, ElapsedEventArgs e)
		{
			lock (this)
			{
				if (this._timer != null)
				{
					APLog.Print("Nd400", APLog.LogLevel.INFO, "CameraFocusComponent.FocusClock() cgi=" + this._cgiName);

					ControlCgiSender.PostEquipmentCgi(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password, this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult, this._cgiName, this._equipment.Uid, this._args, this._equipment.SslFlag, this._equipment.Authentication, out this._errror);

					this._timer.Enabled = true;
				}
			}
		}
		/// <summary>
		/// Returns true for the first camera on chNo whose GetTarget is 2, with command set to its
		/// CameraFocus command, which may be null; returns false with null when nothing matches.
		/// </summary>
		private bool CheckDirectCamera(int chNo, out ICommand command)
		{
			bool result = false;
			command = null;
			foreach (CameraModel model in this._cameraModels)
			{
				if (model.ChannelId == chNo && model.GetTarget == 2)
				{
					CommandInfo info = EquipmentManager.Instance.QueryCommand(model.CameraId, COMMAND_NAME);
					command = info.Command;
					result = true;
					break;
				}
			}
			return result;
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
