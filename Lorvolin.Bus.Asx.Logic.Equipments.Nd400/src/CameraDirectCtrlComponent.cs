/*
 * Drives continuous pan, tilt and zoom on an Nd400 channel by posting the Direct_Ctrl_Cgi request,
 * then resending it on a one-shot timer that re-arms itself until End is called. Start and End
 * first look up the channel in the camera list read at construction. A channel served by a camera
 * whose GetTarget is 2 is handed to that camera's own CameraDirectCtrl command, and Start ignores
 * a channel in four-stream mode. Otherwise Start turns the signed pan and tilt steps into values
 * through the two lookup tables, and the timer keeps resending them. End stops the timer and posts
 * all-zero values once.
 */
using System;
using System.Collections.ObjectModel;
using System.Timers;
using Timer = System.Timers.Timer;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
	/// <summary>
	/// caamera direct control component for nd400.
	/// </summary>
	public class CameraDirectCtrlComponent : ICameraDirectCtrl
	{
		/// <summary>
		/// Area number from the last Start, which End reuses so the stop request goes to the same
		/// area; only values 1 to 4 add an AREA parameter.
		/// </summary>
		private int _fourPtzNo;
		/// <summary>
		/// Per instance, so a Start on one instance leaves the timer of another running.
		/// </summary>
		private Timer _timer = null;
		/// <summary>
		/// Lookup table of 64 entries, indexed by the pan step's magnitude minus one; Start negates
		/// the entry for negative steps, so pan must lie in -64..64 or the lookup throws
		/// IndexOutOfRangeException.
		/// </summary>
		private static int[] _pan = { 83, 87, 89, 92, 95, 97, 99, 103, 105, 107, 111, 113, 115, 119, 121, 123, 125, 127, 129, 130, 133, 135, 139, 141, 143, 146, 147, 149, 153, 155, 157, 158, 159, 161, 162, 165, 167, 168, 170, 171,
			173, 174, 175, 176, 178, 179, 180, 181, 183, 184, 185, 186, 188, 189, 190, 199, 209, 216, 223, 229, 234, 237, 241, 255 };
		/// <summary>
		/// Same layout as _pan but for tilt: 64 entries, so tilt must lie in -64..64.
		/// </summary>
		private static int[] _tilt = { 83, 87, 89, 92, 95, 97, 99, 103, 105, 107, 111, 113, 115, 119, 121, 123, 125, 127, 129, 130, 133, 135, 139, 141, 143, 146, 147, 149, 153, 155, 157, 158, 159, 161, 162, 165, 167, 168, 170, 171,
			173, 174, 175, 176, 178, 179, 180, 181, 183, 184, 185, 186, 188, 189, 190, 192, 193, 194, 196, 197, 199, 201, 203, 204 };
		/// <summary>
		/// Per instance, so each instance's timer ticks post the arguments of its own last Start.
		/// </summary>
		private string[] _args;
		private Nd400Component _equipment;
		private const string COMMAND_NAME = "CameraDirectCtrl";
		private int _error = 0;
		private int _interval = 1000;
		private string _cgiName = "Direct_Ctrl_Cgi";
		Collection<CameraModel> _cameraModels = new Collection<CameraModel>();
		/// <summary>
		/// initialize Object.
		/// </summary>
		/// <param name="equipment">IEquipment</param>
		public CameraDirectCtrlComponent(IEquipment equipment)
		{
			APLog.Print("Nd400", APLog.LogLevel.INFO, "CameraDirectCtrlComponent.CameraDirectCtrlComponent()");
			this._equipment = (Nd400Component)equipment;
			// The camera list is read only here, so CheckDirectCamera and CheckFourStreamMode
			// always work from this snapshot.
			ASDBRemoteObjectWrapper.GetCameraList(this._equipment.EquipmentId, ref this._cameraModels);
		}
		/// <summary>
		/// start pan/tilt/zoom control.
		/// </summary>
		/// <param name="chNo">control channel number</param>
		/// <param name="pan">control pan</param>
		/// <param name="tilt">control Tilt</param>
		/// <param name="zoom">control Zoom</param>
		/// <param name="direct">control Direct</param>
		/// <param name="fourPtzNo">control fourPtzNo</param>
		public void Start(int chNo, int pan, int tilt, int zoom, string direct, int fourPtzNo)
		{
			APLog.Print("Nd400", APLog.LogLevel.INFO, "CameraDirectCtrlComponent.Start()");
			ICommand command;
			// A delegated channel returns here even when the command lookup yields null, in which
			// case nothing is sent.
			if (this.CheckDirectCamera(chNo, out command))
			{
				if (command != null)
				{
					((ICameraDirectCtrl)command).Start(chNo, pan, tilt, zoom, direct, fourPtzNo);
				}
				return;
			}

			// A four-stream channel gets no request and no timer.
			if (this.CheckFourStreamMode(chNo))
			{
				return;
			}

			int hpanValue = 0;
			if (pan > 0)
			{
				hpanValue = _pan[pan - 1];
			}
			else if (pan < 0)
			{
				// Example: pan 3 reads _pan[2], while pan -3 is incremented to -2, so -pan is 2
				// and the value is the negation of _pan[2]; pan 0 leaves 0.
				pan++;
				hpanValue = 0 - _pan[-pan];
			}

			int vtiltValue = 0;
			if (tilt > 0)
			{
				vtiltValue = _tilt[tilt - 1];
			}
			else if (tilt < 0)
			{
				// Same mapping as pan: tilt -1 becomes 0 and gives the negation of _tilt[0].
				tilt++;
				vtiltValue = 0 - _tilt[-tilt];
			}
			// Any running repeat is stopped before _args is replaced, so only one timer is live
			// and the old timer never posts the new values.
			this.StopTimer();

			_args = new string[4];
			_args[0] = Convert.ToString(chNo);//chNo
			_args[1] = Convert.ToString(hpanValue);//Pan;
			_args[2] = Convert.ToString(vtiltValue);//Tilt
			_args[3] = Convert.ToString(zoom);//Zoom
			// The area parameter is appended to the zoom argument, so it follows zoom in the
			// request; fourPtzNo outside 1..4 sends no area.
			if (1 <= fourPtzNo && fourPtzNo <= 4) {
				_args[3] += "&AREA=" + fourPtzNo.ToString();
			}
			this._fourPtzNo = fourPtzNo;
			this.TimerStart();
		}
		/// <summary>
		/// stop pan/tilt/zoom control.
		/// </summary>
		/// <param name="chNo">stop control channel number</param>
		public void End(int chNo)
		{
			APLog.Print("Nd400", APLog.LogLevel.INFO, "CameraDirectCtrlComponent.End()");
			ICommand command;
			if (this.CheckDirectCamera(chNo, out command))
			{
				if (command != null)
				{
					((ICameraDirectCtrl)command).End(chNo);
				}
				return;
			}
			// With no running timer there is nothing to stop and no zero request is posted, so a
			// second End does nothing.
			if (this._timer == null)
			{
				return;
			}
			this.StopTimer();
			// All-zero pan, tilt and zoom for the given chNo, plus the area from the last Start.
			string[] eargs = new string[4];
			eargs[0] = Convert.ToString(chNo);
			eargs[1] = Convert.ToString(0);//Pan;
			eargs[2] = Convert.ToString(0);//Tilt
			eargs[3] = Convert.ToString(0);//Zoom
			if (1 <= this._fourPtzNo && this._fourPtzNo <= 4) {
				eargs[3] += "&AREA=" + this._fourPtzNo.ToString();
			}
			ControlCgiSender.PostEquipmentCgi(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password, this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult, this._cgiName, this._equipment.Uid, eargs, this._equipment.SslFlag, this._equipment.Authentication, out this._error);
		}
		/// <summary>
		/// Posts _args once at once, then arms a one-shot timer of _interval milliseconds whose
		/// handler re-arms it, so the request repeats about once a second until StopTimer.
		/// </summary>
		private void TimerStart()
		{
			APLog.Print("Nd400", APLog.LogLevel.INFO, "CameraDirectCtrlComponent.TimerStart()");
			ControlCgiSender.PostEquipmentCgi(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password, this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult, this._cgiName, this._equipment.Uid, _args, this._equipment.SslFlag, this._equipment.Authentication, out this._error);
			this._timer = new Timer();
			this._timer.Elapsed += new ElapsedEventHandler(this.DirectCtrlClock);
			this._timer.Interval = this._interval;
			this._timer.AutoReset = false;
			this._timer.Enabled = true;
		}

		/// <summary>
		/// Runs on a thread-pool thread; because it shares a lock with StopTimer and checks for
		/// null, a tick that arrives after StopTimer posts nothing and does not re-arm.
		/// </summary>
		private void DirectCtrlClock(object sender, ElapsedEventArgs e)
		{
			lock (this)
			{
				if (this._timer != null)
				{
					APLog.Print("Nd400", APLog.LogLevel.INFO, "CameraDirectCtrlComponent.DirectCtrlClock() cgi=" + this._cgiName);
					ControlCgiSender.PostEquipmentCgi(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password, this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort, this._equipment.HealthCheckResult, this._cgiName, this._equipment.Uid, _args, this._equipment.SslFlag, this._equipment.Authentication, out this._error);
					// AutoReset is false, so re-enabling only after the post keeps ticks from
					// overlapping while a slow post is in progress.
					this._timer.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Returns true for the first camera on chNo whose GetTarget is 2, with command set to that
		/// camera's CameraDirectCtrl command, which may be null; returns false with a null command
		/// when nothing matches or the list is empty.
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
		/// The first camera on chNo decides: the result is true only when its FourStreamMode is 1,
		/// and a channel with no camera gives false.
		/// </summary>
		private bool CheckFourStreamMode(int chNo)
		{
			bool result = false;
			foreach (CameraModel model in this._cameraModels)
			{
				if (model.ChannelId == chNo)
				{
					if (model.FourStreamMode == 1)
					{
						result = true;
						break;
					}
					else
					{
						result = false;
						break;
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Disposes and clears _timer under the same lock as DirectCtrlClock; does nothing when no
		/// timer exists.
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
	}
}
