/*
 * Drives a camera's zoom in one of two ways, chosen by the equipment's catalog name and version.
 * When the camera itself lacks zoom, calls go to SwivelControlManager, but only if the MIKAMI_CTRL
 * option is on and the equipment's Mikami setting is POSITON_CONTROL. Otherwise zoom commands are
 * posted as CGI requests. Wide and Tele store a CGI name and arguments in shared fields, post
 * once, then arm a one-shot timer that posts the same command again and rearms itself. The command
 * repeats until End, Reset or another Wide or Tele calls StopTimer, while Reset posts a single
 * command with no repeat.
 */
using System;
using System.Timers;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
	public class CameraZoomComponent : ICameraZoom, ICommand
	{
		private string _cgiName;

		private string[] _args;

		/// <summary>
		/// Each instance has its own timer; starting or stopping zoom on one camera leaves the
		/// repeat of the others alone.
		/// </summary>
		private System.Timers.Timer _timer;

		private CapabilityCameraComponent _equipment;

		/// <summary>
		/// Error code of the latest post. A new failure is passed to Certificate_Error only when
		/// this is 0, so a run of failures is reported once: errors 0, 5, 5, 0, 7 report 5 and then
		/// 7.
		/// </summary>
		private int _error;

		/// <summary>
		/// Milliseconds from the end of one post to the next repeat. Because the timer is one-shot
		/// and rearmed after each post, a slow request widens the gap instead of overlapping the
		/// next one.
		/// </summary>
		private int _interval = 1000;

		public CameraZoomComponent(IEquipment equipment)
		{
			APLog.Print("CapabilityCamera", APLog.LogLevel.Always, "CameraZoomComponent.CameraZoomComponent()");
			// The cast throws InvalidCastException for any other IEquipment, so this component
			// works only with CapabilityCameraComponent.
			_equipment = (CapabilityCameraComponent)equipment;
		}

		public virtual void Wide(int chNo, int fourPtzNo)
		{
			APLog.Print("CapabilityCamera", APLog.LogLevel.Always, "CameraZoomComponent.Wide() ip=" + _equipment.HostName);
			if (!CapabilityInfoCommon.CheckZoomFunction(_equipment.DispCatalogName, _equipment.Version))
			{
				if (ConstantManager.OptionList.Contains(OptionFunction.MIKAMI_CTRL) && _equipment.Mikami == MikamiType.POSITON_CONTROL)
				{
					SwivelControlManager.Instance.ZoomWide(_equipment.ConvertedHostName);
				}
			}
			else
			{
				// Stopping first disposes any running repeat, because TimerStart overwrites _timer
				// without disposing the previous timer.
				StopTimer();
				if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
				{
					// RS485 cameras use a separate CGI and take an extra "on" argument, and Tele
					// and Reset below follow the same split.
					_args = new string[2]
					{
						"down",
						"on"
					};
					_cgiName = "Zoom_Wide_Cgi_CapabilityCamera_RS485";
				}
				else
				{
					_args = new string[1]
					{
						"down"
					};
					_cgiName = "Zoom_Wide_Cgi_CapabilityCamera";
				}
				TimerStart();
			}
		}

		public virtual void Tele(int chNo, int fourPtzNo)
		{
			APLog.Print("CapabilityCamera", APLog.LogLevel.Always, "CameraZoomComponent.Tele() ip=" + _equipment.HostName);
			if (!CapabilityInfoCommon.CheckZoomFunction(_equipment.DispCatalogName, _equipment.Version))
			{
				if (ConstantManager.OptionList.Contains(OptionFunction.MIKAMI_CTRL) && _equipment.Mikami == MikamiType.POSITON_CONTROL)
				{
					SwivelControlManager.Instance.ZoomTele(_equipment.ConvertedHostName);
				}
			}
			else
			{
				StopTimer();
				if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
				{
					_args = new string[2]
					{
						"up",
						"on"
					};
					_cgiName = "Zoom_Tele_Cgi_CapabilityCamera_RS485";
				}
				else
				{
					_args = new string[1]
					{
						"up"
					};
					_cgiName = "Zoom_Tele_Cgi_CapabilityCamera";
				}
				TimerStart();
			}
		}

		public void Reset(int chNo, int fourPtzNo)
		{
			APLog.Print("CapabilityCamera", APLog.LogLevel.Always, "CameraZoomComponent.Reset() ip=" + _equipment.HostName);
			if (!CapabilityInfoCommon.CheckZoomFunction(_equipment.DispCatalogName, _equipment.Version))
			{
				if (ConstantManager.OptionList.Contains(OptionFunction.MIKAMI_CTRL) && _equipment.Mikami == MikamiType.POSITON_CONTROL)
				{
					SwivelControlManager.Instance.ZoomReset(_equipment.ConvertedHostName);
				}
			}
			else
			{
				// When reset is unsupported the method returns before StopTimer, so a Wide or Tele
				// repeat that is already running keeps going.
				if (!CapabilityInfoCommon.CheckZoomResetFunction(_equipment.DispCatalogName, _equipment.Version))
				{
					return;
				}
				StopTimer();
				if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
				{
					_args = new string[2]
					{
						"1",
						"on"
					};
					_cgiName = "Zoom_Reset_Cgi_CapabilityCamera_RS485";
				}
				else
				{
					_args = new string[1]
					{
						"1"
					};
					_cgiName = "Zoom_Reset_Cgi_CapabilityCamera";
				}
				int error = 0;
				ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args, _equipment.SslFlag, _equipment.Authentication, out error);
				if (error != 0 && _error == 0)
				{
					_equipment.Certificate_Error(error);
				}
				_error = error;
			}
		}

		public virtual void End(int chNo)
		{
			APLog.Print("CapabilityCamera", APLog.LogLevel.Always, "CameraZoomComponent.End() ip=" + _equipment.HostName);
			if (!CapabilityInfoCommon.CheckZoomFunction(_equipment.DispCatalogName, _equipment.Version))
			{
				if (ConstantManager.OptionList.Contains(OptionFunction.MIKAMI_CTRL) && _equipment.Mikami == MikamiType.POSITON_CONTROL)
				{
					SwivelControlManager.Instance.Stop(_equipment.ConvertedHostName);
				}
			}
			else if (_timer != null)
			{
				StopTimer();
			}
		}

		private void TimerStart()
		{
			APLog.Print("CapabilityCamera", APLog.LogLevel.Always, "CameraZoomComponent.TimerStart() cgi=" + _cgiName);
			// The first post runs at once on the caller's thread, outside the lock. Only the timer
			// creation shares the lock with ZoomClock and StopTimer.
			int error = 0;
			ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args, _equipment.SslFlag, _equipment.Authentication, out error);
			if (error != 0 && _error == 0)
			{
				_equipment.Certificate_Error(error);
			}
			_error = error;
			lock (this)
			{
				_timer = new System.Timers.Timer();
				_timer.Elapsed += ZoomClock;
				_timer.Interval = _interval;
				// Each tick fires once, and ZoomClock re-enables the timer after its post has
				// finished.
				_timer.AutoReset = false;
				_timer.Enabled = true;
			}
		}

		private void ZoomClock(object sender, ElapsedEventArgs e)
		{
			lock (this)
			{
				// A tick that was already queued when StopTimer ran finds _timer null here and
				// sends nothing.
				if (_timer != null)
				{
					APLog.Print("CapabilityCamera", APLog.LogLevel.Always, "CameraZoomComponent.ZoomClock() cgi=" + _cgiName);
					int error = 0;
					ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args, _equipment.SslFlag, _equipment.Authentication, out error);
					if (error != 0 && _error == 0)
					{
						_equipment.Certificate_Error(error);
					}
					_error = error;
					_timer.Enabled = true;
				}
			}
		}

		private void StopTimer()
		{
			lock (this)
			{
				if (_timer != null)
				{
					_timer.Dispose();
					_timer = null;
					// Clearing the error means the first failure of the next repeat is reported,
					// even if the previous run ended in failure.
					_error = 0;
				}
			}
		}
	}
}
