/*
 * Converts signed pan and tilt steps into table values, posts them with the zoom value to the
 * device, and keeps reposting the same arguments every 1000 ms until End. Start builds the
 * arguments in _args and calls TimerStart, which posts at once and arms a one-shot timer.
 * DirectCtrlClock reposts on each tick and re-arms the timer. End stops the timer and posts zero
 * pan, tilt and zoom once. StopTimer, DirectCtrlClock and End share _timer, and _timer being null
 * means no repeat is running.
 */
using System;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
	public class CameraDirectCtrlComponentNs202 : ICameraDirectCtrl, ICommand
	{
	    /// <summary>
	    /// Holds 64 values indexed by the step size minus one. Start uses this table for both signs
	    /// of pan and negates the entry for negative steps.
	    /// </summary>
	    private static int[] _pan =
	        {
            83,87,89,92,95,97,99,103,105,107,
            111,113,115,119,121,123,125,127,129,130,
            133,135,139,141,143,146,147,149,153,155,
            157,158,159,161,162,165,167,168,170,171,
            173,174,175,176,178,179,180,181,183,184,
            185,186,188,189,190,199,209,216,223,229,
            234,237,241,255
	        };

	    /// <summary>
	    /// Tilt table, also 64 entries long, so the valid tilt steps run from -64 to 64, the same
	    /// range as pan.
	    /// </summary>
	    private static int[] _tilt =
	        {
             83,87,89,92,95,97,99,103,105,107,
             111,113,115,119,121,123,125,127,129,130,
             133,135,139,141,143,146,147,149,153,155,
             157,158,159,161,162,165,167,168,170,171,
             173,174,175,176,178,179,180,181,183,184,
             185,186,188,189,190,192,193,194,196,197,
             199,201,203,204
	        };

	    /// <summary>
	    /// Non-null only while a repeat is pending; End and DirectCtrlClock use null to tell that
	    /// the movement has stopped.
	    /// </summary>
	    private System.Timers.Timer _timer = null;

 	    private string[] _args;
		private Np1000Component _equipment;
        private int _error;
	    private int _interval = 1000;
	    private string _cgiName = "Direct_Ctrl_Cgi_Ns202a";

        public CameraDirectCtrlComponentNs202(IEquipment equipment)
		{
            APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraDirectCtrlComponentNs202.CameraDirectCtrlComponentNs202()");
			_equipment = (Np1000Component)equipment;
		}

        /// <summary>
        /// A step of 0 sends 0; any other step uses its size minus one as the index. For example,
        /// pan = 3 reads _pan[2] = 89, and pan = -3 gives pan1 = -2, index -2 - (-4) = 2, value
        /// -89. A step beyond ±64 throws IndexOutOfRangeException before the running timer is
        /// stopped.
        /// </summary>
        public void Start(int chNo, int pan, int tilt, int zoom, string direct, int fourPtzNo)
		{
            APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraDirectCtrlComponentNs202.Start()");
		    int panValue = 0;
			if(pan > 0)
			{
			    panValue = _pan[pan - 1];
			}
			else if(pan < 0)
			{
				int pan1 = pan + 1;
					panValue = 0 - _pan[pan1 - (pan1 * 2)];

			}
			int tiltValue = 0;
			if(tilt > 0)
			{
				tiltValue = _tilt[tilt - 1];
			}
			else if(tilt < 0)
			{
				int tilt1 = tilt + 1;
				tiltValue = 0 - _tilt[tilt1 -  (tilt1 * 2)];
			}
			
            // Without this, the old timer would keep repeating next to the new one.
            StopTimer();

			_args = new string[3];
			_args[0] = Convert.ToString(panValue);
			_args[1] = Convert.ToString(tiltValue);
			_args[2] = Convert.ToString(zoom);
			TimerStart();
		}

        /// <summary>
        /// With no repeat running, End posts nothing, so the zero command only follows an active
        /// Start.
        /// </summary>
        public void End(int chNo)
		{
            APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraDirectCtrlComponentNs202.End()");
            if (_timer == null)
            {
                return; // Clock is stopped.
            }

			StopTimer();

			_args = new string[3];
			_args[0] = Convert.ToString(0);
			_args[1] = Convert.ToString(0);
			_args[2] = Convert.ToString(0);

            // The zeros are posted once, after the timer is gone, so no later tick can follow
            // them.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName,
               _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args, _equipment.SslFlag, _equipment.Authentication, out _error);
		}

		/// <summary>
		/// The first post happens before the timer exists, so the first repeat comes one full
		/// interval (1000 ms) after that post returns.
		/// </summary>
		private void TimerStart()
		{
            APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraDirectCtrlComponentNs202.TimerStart()");
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName,
               _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args, _equipment.SslFlag, _equipment.Authentication, out _error);

            _timer = new System.Timers.Timer();
            _timer.Elapsed += new System.Timers.ElapsedEventHandler(DirectCtrlClock);
            _timer.Interval = _interval;
            // The timer is one-shot and DirectCtrlClock re-enables it after each post, so a slow
            // post delays the next tick instead of overlapping with it.
            _timer.AutoReset = false;
            _timer.Enabled = true;
		}

        private void DirectCtrlClock(object sender, System.Timers.ElapsedEventArgs e)
		{
		    lock (this)
		    {
                // This check runs under the same lock as StopTimer, so a tick that fires during or
                // after StopTimer does not post again.
                if( _timer != null )
                {
                    APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraDirectCtrlComponentNs202.DirectCtrlClock() cgi=" + _cgiName);
                    ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, 
                        _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args, _equipment.SslFlag, _equipment.Authentication, out _error);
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
		        }
		    }
		}
	}
}
