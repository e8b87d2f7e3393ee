/*
 * Drives zoom on an Np1000 camera. Wide and Tele first stop any running repeat and store a
 * direction word and CGI name in instance fields; TimerStart then posts once and arms a one-shot
 * timer whose ZoomClock handler reposts those fields and re-arms itself while _timer is set.
 * StopTimer disposes and clears the timer under lock(this), and ZoomClock checks _timer under the
 * same lock. So a tick that is waiting for the lock when a stop happens posts nothing. End only
 * halts the repeats, and Reset posts a single value once.
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
	/// <summary>
	/// Zoom works like the pan-tilt moves: Wide and Tele are reposted every second until End, and
	/// Reset is sent only once.
	/// </summary>
	public class CameraZoomComponentNs202 : ICameraZoom, ICommand
	{
	    /// <summary>
	    /// Each command overwrites this field and _args before posting, and every tick reads
	    /// whatever the two fields hold at that moment.
	    /// </summary>
	    private string _cgiName;
	    private string[] _args;
        /// <summary>
        /// The timer, _args and _cgiName belong to the instance, so a tick posts the values of the
        /// instance that started it.
        /// </summary>
        private System.Timers.Timer _timer;
 	    private Np1000Component _equipment;
	    private int _error;
	    /// <summary>
	    /// Milliseconds, as System.Timers.Timer.Interval expects, so 1000 means one second between
	    /// reposts.
	    /// </summary>
	    private int _interval = 1000;

        public CameraZoomComponentNs202(IEquipment equipment)
		{
            APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraZoomComponentNs202.CameraZoomComponentNs202()");
			_equipment = (Np1000Component)equipment;
		}
		

        public virtual void Wide(int chNo, int fourPtzNo)
		{
         	APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraZoomComponentNs202.Wide()");
			// Stopping first disposes the old timer before TimerStart replaces _timer; otherwise
			// the replaced timer would be left running.
			StopTimer();
			_args = new string[1];
			_args[0] = "down";
			_cgiName = "Zoom_Wide_Cgi_Np1000";
			TimerStart();
		}
		

        public virtual void Tele(int chNo, int fourPtzNo)
		{
         	APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraZoomComponentNs202.Tele()");
			StopTimer();
            _args = new string[1];
			_args[0] = "up";
			_cgiName = "Zoom_Tele_Cgi_Np1000";
			TimerStart();
		}
        
        public void Reset(int chNo, int fourPtzNo)
		{
         	APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraZoomComponentNs202.Reset()");
			StopTimer();
            _args = new string[1];
			_args[0] = "10";
			_cgiName = "Zoom_Reset_Cgi_Ns202";

            // Reset does not use the equipment's proxy and health-check settings; it always posts
            // without a proxy and with an OK health status.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, false, null, 0, HealthCheckStatus.OK, 
                _cgiName, _args, _equipment.SslFlag, _equipment.Authentication, out _error);
		}

	    public virtual void End(int chNo)
		{
            APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraZoomComponentNs202.End()");

			// Unlike CameraDirectCtrlComponentNs202.End, no zero command is posted here.
			if ( _timer == null )
			{
				return; // Clock is stopped.
			}

			StopTimer();
		}

        private void TimerStart()
		{
            APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraZoomComponentNs202.TimerStart() cgi=" + _cgiName);
            // The first post is sent at once, so Tele called at t = 0 posts at 0 s, then about 1 s
            // after that post returns, and so on.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, 
                _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args, _equipment.SslFlag, _equipment.Authentication, out _error);

            lock (this)
            {
                _timer = new System.Timers.Timer();
                _timer.Elapsed += new System.Timers.ElapsedEventHandler(ZoomClock);
                _timer.Interval = _interval;
                // With AutoReset false each arming fires only once, so the next tick cannot start
                // while a repost is still in progress.
                _timer.AutoReset = false;
                _timer.Enabled = true;
            }
		}

		private void ZoomClock(object sender, System.Timers.ElapsedEventArgs e)
		{
		    lock (this)
		    {
		        if (_timer != null)
		        {
                    APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CameraZoomComponentNs202.ZoomClock() cgi=" + _cgiName);
                    ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, 
                        _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, _cgiName, _args, _equipment.SslFlag, _equipment.Authentication, out _error);
                    // Re-arming happens only after the post returns, so the spacing between posts
                    // is the interval plus the time the post took.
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
                    // Setting the field to null is what ZoomClock and End test for, so a stop is
                    // seen even by a tick that was already queued.
                    _timer = null;
                }
            }
		}
	}
}
