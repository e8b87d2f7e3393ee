/*
 * Drives pan and tilt on the device. Each direction command and the pad command (Start) stop any
 * running repeat, set _args and _cgiName, post once, and then repost every 1000 ms from a one-shot
 * timer. End only stops the repeat, and PtPadEnd stops it and also posts zero arguments to the pad
 * CGI once. DragAndZoom and ScreenPt stop the repeat and post a single request without repeating.
 * _args, _cgiName and _timer are shared by all of these, and StopTimer, TimerStart and
 * PanTiltClock lock on the instance when they touch _timer.
 */
using System;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
	public class CameraPanTiltComponentNs202a : ICameraPanTilt, ICommand
	{
	    /// <summary>
	    /// The pending arguments and the repeat timer belong to this instance.
	    /// </summary>
	    private string[] _args;
	    private System.Timers.Timer _timer;

 	    private Np1000Component _equipment;
	    private int _error;
	    private int _interval = 1000;
	    /// <summary>
	    /// Set by each repeating command and read by PanTiltClock on every tick; it stays empty
	    /// until the first such command.
	    /// </summary>
	    private string _cgiName = "";

        public CameraPanTiltComponentNs202a(IEquipment equipment)
		{
            APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraPanTiltComponentNs202a.Ns202aCameraPanTiltComponent()");

			_equipment = (Np1000Component)equipment;
		}

        /// <summary>
        /// Both coordinates go through Change16Param. For example, X = 10 and Y = 20 give arguments
        /// 6 and -4, which repeat on the pad CGI until End or PtPadEnd.
        /// </summary>
        public virtual void Start(int chNo, int coordinatesX, int coordinatesY, int fourPtzNo)
		{
            APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraPanTiltComponentNs202a.Start()");
            
			// Stopping first keeps the previous command's timer from repeating alongside the new
			// one.
			StopTimer();
			
            _args = new string[2];
            _args[0] = Convert.ToString(ChangeCoordinatesPan(coordinatesX));
            _args[1] = Convert.ToString(ChangeCoordinatesTilt(coordinatesY));
			_cgiName = "Pt_Pad_Cgi_Ns202a";
			TimerStart();

		}
        
        /// <summary>
        /// Each direction method follows the same order: stop, set two fixed arguments and a CGI
        /// name, then post and repeat. The first argument is nonzero only for the left and right
        /// moves, the second only for the up and down moves, and each nonzero value is 4 or -4.
        /// </summary>
        public virtual void Down(int chNo, int fourPtzNo)
		{
            APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraPanTiltComponentNs202a.Down()");
            StopTimer();
			
            _args = new string[2];
            _args[0] = "0";
            _args[1] = "4";
			_cgiName = "Pt_Down_Cgi_Np1000";
			TimerStart();
		}
        
        public virtual void Left(int chNo, int fourPtzNo)
		{
            APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraPanTiltComponentNs202a.Left()");

			StopTimer();

            _args = new string[2];
		    _args[0] = "-4";
		    _args[1] = "0";
			_cgiName = "Pt_Left_Cgi_Np1000";
			TimerStart();
		}
        
        public virtual void LeftDown(int chNo, int fourPtzNo)
		{
            APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraPanTiltComponentNs202a.LeftDown()");
			StopTimer();
			
            _args = new string[2];
		    _args[0] = "-4";
		    _args[1] = "4";
			_cgiName = "Pt_Ld_Cgi_Np1000";
			TimerStart();
		}
        
        public virtual void RightDown(int chNo, int fourPtzNo)
		{
            APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraPanTiltComponentNs202a.RightDown()");

			StopTimer();
			
            _args = new string[2];
            _args[0] = "4";
            _args[1] = "4";
			_cgiName = "Pt_Rd_Cgi_Np1000";
			TimerStart();
		}
        
        public virtual void Right(int chNo, int fourPtzNo)
		{
            APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraPanTiltComponentNs202a.Right()");
			StopTimer();
			
            _args = new string[2];
		    _args[0] = "4";
		    _args[1] = "0";
			_cgiName = "Pt_Right_Cgi_Np1000";
			TimerStart();
		}
        
        public virtual void Up(int chNo, int fourPtzNo)
		{
            APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraPanTiltComponentNs202a.Up()");
            StopTimer();
			
            _args = new string[2];
		    _args[0] = "0";
		    _args[1] = "-4";
			_cgiName = "Pt_Up_Cgi_Np1000";
			TimerStart();
		}
        
        public virtual void LeftUp(int chNo, int fourPtzNo)
		{
            APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraPanTiltComponentNs202a.LeftUp()");

			StopTimer();
			
            _args = new string[2];
		    _args[0] = "-4";
		    _args[1] = "-4";
			_cgiName = "Pt_Lu_Cgi_Np1000";
			TimerStart();
		}
        
        public virtual void RightUp(int chNo, int fourPtzNo)
		{
            APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraPanTiltComponentNs202a.RightUp()");

			StopTimer();
			
            _args = new string[2];
            _args[0] = "4";
            _args[1] = "-4";
			_cgiName = "Pt_Ru_Cgi_Np1000";
			TimerStart();
		}
        
        /// <summary>
        /// Unlike PtPadEnd, End sends no command and only stops the repeat; it does nothing when no
        /// repeat is running.
        /// </summary>
        public virtual void End(int chNo)
		{
            APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraPanTiltComponentNs202a.End()");

			if ( _timer == null )
			{
				return; // Clock is stopped.
			}

			StopTimer();
		}

        /// <summary>
        /// Posts zeros to the pad CGI whatever CGI was repeating, and returns without posting when
        /// no repeat is running.
        /// </summary>
        public void PtPadEnd(int chNo)
          {
              APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraPanTiltComponentNs202a.PtPadEnd()");

              if (_timer == null)
              {
                  return; // Clock is stopped.
              }

              StopTimer();

              _args = new string[2];
              _args[0] = Convert.ToString(0);
              _args[1] = Convert.ToString(0);

              ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName,
                  _equipment.ProxyPort, _equipment.HealthCheckResult, "Pt_Pad_Cgi_Ns202a", _args, _equipment.SslFlag, _equipment.Authentication, out _error);
          }

        /// <summary>
        /// After this, _args holds five values, but no timer is running, so no tick posts them.
        /// </summary>
        public void DragAndZoom(int chNo, int sx, int sy, int ex, int ey)
          {
              APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraPanTiltComponentNs202a.DragAndZoom()");

              // A move that is still repeating is stopped first, so its next tick does not send
              // the drag-zoom arguments.
              StopTimer();

              _args = new string[5];
              _args[0] = Convert.ToString(sx);
              _args[1] = Convert.ToString(sy);
              _args[2] = Convert.ToString(ex);
              _args[3] = Convert.ToString(ey);
              _args[4] = Convert.ToString(640);//640固定のためプロパティ追加不要

              ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName,
                  _equipment.ProxyPort, _equipment.HealthCheckResult, "Drag_Zoom_Cgi_Ns202a", _args, _equipment.SslFlag, _equipment.Authentication, out _error);
          }

	    /// <summary>
	    /// If the first post is slow, the timer starts late. The timer is created under the lock
	    /// shared with PanTiltClock and StopTimer.
	    /// </summary>
	    private void TimerStart()
		{
            APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraPanTiltComponentNs202a.TimerStart()");
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, 
                _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args, _equipment.SslFlag, _equipment.Authentication, out _error);

            lock (this)
            {
                _timer = new System.Timers.Timer();
                _timer.Elapsed += new System.Timers.ElapsedEventHandler(PanTiltClock);
                _timer.Interval = _interval;
                // The timer is one-shot and PanTiltClock re-enables it after each post, so posts
                // for one command never overlap.
                _timer.AutoReset = false;
                _timer.Enabled = true;
            }
		}

		private void PanTiltClock(object sender, System.Timers.ElapsedEventArgs e)
		{
		    lock (this)
		    {
		        // A tick that was already queued when StopTimer ran finds _timer null here and
		        // posts nothing.
		        if (_timer != null)
		        {
                    APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraPanTiltComponentNs202a.PanTiltClock() cgi=" + _cgiName);
                    ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, 
                        _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args, _equipment.SslFlag, _equipment.Authentication, out _error);
                    _timer.Enabled = true;
                }
		    }
		}

		private static int ChangeCoordinatesPan(int coordinates)
		{
            
            return Change16Param(coordinates);
            
		}
        
        private static int ChangeCoordinatesTilt(int coordinates)
		{
     /***********  16段方式のときの処理  *************/

            return Change16Param(coordinates);
        }

        /// <summary>
        /// Returns 16 minus the coordinate, clamped to -16..16. For example, 0 gives 16, 16 gives
        /// 0, 25 gives -9, 40 gives -24 clamped to -16, and -5 gives 21 clamped to 16.
        /// </summary>
        private static int Change16Param(int coordinates)
        {
            int coordinates_offset = 16 - coordinates;

            // 補正分を隠す
            if (coordinates_offset >= 16)
            {
                coordinates_offset = 16;
            }
            else if (coordinates_offset <= -16)
            {
                coordinates_offset = -16;
            }

            return coordinates_offset;
        }

        /// <summary>
        /// Posts the _org coordinates unconverted, together with the constant 640, in one request.
        /// coordinatesX and coordinatesY are not used.
        /// </summary>
        public void ScreenPt(int chNo, int coordinatesX, int coordinatesY, int coordinatesX_org, int coordinatesY_org, int fourPtzNo)
          {
              APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraPanTiltComponentNs202a.ScreenPt()");

              StopTimer();

              _args = new string[3];
              _args[0] = Convert.ToString(coordinatesX_org);
              _args[1] = Convert.ToString(coordinatesY_org);
              _args[2] = Convert.ToString(640);//640固定のためプロパティ追加不要

              ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName,
                  _equipment.ProxyPort, _equipment.HealthCheckResult, "Click_Centering_Cgi_Ns202a", _args, _equipment.SslFlag, _equipment.Authentication, out _error);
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
        /// <summary>
        /// In this class the ASR500 members below have empty bodies, and Asr500PanTiltOpenCheck
        /// returns false.
        /// </summary>
        public virtual void Asr500PanTiltStandby(int chNo)
        {
        }/* Asr500PanTiltStandby */

        public virtual void Asr500PanTiltStandbyEnd()
        {
        }/* Asr500PanTiltStandbyEnd */

        public virtual bool Asr500PanTiltOpenCheck()
        {
            return false;
        }/* Asr500PanTiltOpenCheck */

        public virtual void ASR500DirectStart(int chNo, int pan, int tilt, int zoom, string direct, int fourPtzNo)
        {
        }/* ASR500DirectStart */

        public virtual void ASR500PresetRegRequest(uint chNo, int presetNo, string presetName)
        {
        }/* ASR500PresetRegRequest */

        public virtual void ASR500PresetSetRequest(uint chNo, uint presetNo)
        {
        }/* ASR500PresetSetRequest */

        public virtual void ASR500PresetDelRequest(uint chNo, uint presetNo)
        {
        }/* ASR500PresetDelRequest */
    }
}
