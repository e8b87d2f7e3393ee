/*
 * Drives zoom on a fixed camera by posting control CGIs through ControlCgiSender. Wide and Tele
 * post their CGI at once and then repeat it from a one-shot timer that re-arms itself after each
 * post. The repeat continues until End, Reset or another zoom command disposes the timer. Reset
 * posts once with no timer. Locking on the instance orders timer creation, ticks and disposal, so
 * a tick that runs after StopTimer sends nothing.
 */
using System;
using System.Timers;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera
{
    /// <summary>
    /// Each new command stops the previous repeat first, so at most one zoom CGI repeats per
    /// instance.
    /// </summary>
    public class CameraZoomComponent : ICameraZoom, ICommand
    {
        private String _cgiName;
        private String[] _args;
        /// <summary>
        /// Repeat period in milliseconds for Wide and Tele.
        /// </summary>
        private int _interval = 1000;
        /// <summary>
        /// Each CameraZoomComponent has its own timer, so a zoom on one camera leaves the repeat
        /// on another running.
        /// </summary>
        Timer _timer;
        private FixedCameraComponent _equipment;
        /// <summary>
        /// Receives the error code from each post; every post overwrites it.
        /// </summary>
        private int _error;

        public CameraZoomComponent(IEquipment equipment)
        {
            APLog.Print("FixedCamera", APLog.LogLevel.Debug1, "CameraZoomComponent.CameraZoomComponent()");
            _equipment = (FixedCameraComponent)equipment;
        }

        /// <summary>
        /// ワイド（広角）制御
        /// </summary>
        public virtual void Wide(int chNo, int fourPtzNo)
        {
            APLog.Print("FixedCamera", APLog.LogLevel.Debug1, "CameraZoomComponent.Wide() ip=" + _equipment.HostName);
            // Stopping first means a Tele issued right after a Wide does not leave the old timer
            // posting the wide CGI.
            StopTimer();
            _args = new String[1];
            _args[0] = "down";
            _cgiName = "Zoom_Wide_Cgi_FixedCamera";
            TimerStart();
        }
        
        /// <summary>
        /// テレ（望遠）制御
        /// </summary>
        public virtual void Tele(int chNo, int fourPtzNo)
        {
            APLog.Print("FixedCamera", APLog.LogLevel.Debug1, "CameraZoomComponent.Tele() ip=" + _equipment.HostName);
            StopTimer();
            _args = new String[1];
            _args[0] = "up";
            _cgiName = "Zoom_Tele_Cgi_FixedCamera";
            TimerStart();
        }

        /// <summary>
        /// 原点に戻す
        /// </summary>
        public void Reset(int chNo, int fourPtzNo)
        {
            APLog.Print("FixedCamera", APLog.LogLevel.Debug1, "CameraZoomComponent.Reset() ip=" + _equipment.HostName);
            StopTimer();
            _args = new String[1];
            // Reset posts "1" once; unlike Wide and Tele, nothing repeats.
            _args[0] = "1";
            _cgiName = "Zoom_Reset_Cgi_FixedCamera";
            ControlCgiSender.PostEquipmentCgi(
                 _equipment.HostName,
                 _equipment.HttpPort,
                 _equipment.UserName,
                 _equipment.Password,
                 _equipment.ProxySetting,
                 _equipment.ProxyName,
                 _equipment.ProxyPort,
                 _equipment.HealthCheckResult,
                 _cgiName,
                 _args,
                 _equipment.SslFlag,
                 _equipment.Authentication,
                 out _error);
        }

        /// <summary>
        /// ズーム制御停止
        /// </summary>
        public virtual void End( int chNo )
        {
            APLog.Print("FixedCamera", APLog.LogLevel.Debug1, "CameraZoomComponent.End() ip=" + _equipment.HostName);
            // Returns early when no repeat is running.
            if (_timer == null) { return; }
            StopTimer();
        }

        private void TimerStart()
        {
            APLog.Print("FixedCamera", APLog.LogLevel.Debug1, "CameraZoomComponent.TimerStart() cgi=" + _cgiName);
            // The first post is sent synchronously before the timer exists, so zooming begins at
            // once and the first repeat follows 1000 ms later.
            ControlCgiSender.PostEquipmentCgi(
                 _equipment.HostName,
                 _equipment.HttpPort,
                 _equipment.UserName,
                 _equipment.Password,
                 _equipment.ProxySetting,
                 _equipment.ProxyName,
                 _equipment.ProxyPort,
                 _equipment.HealthCheckResult,
                 _cgiName,
                 _args,
                 _equipment.SslFlag,
                 _equipment.Authentication,
                 out _error);
            lock (this)
            {
                _timer = new Timer();
                _timer.Elapsed += new ElapsedEventHandler(ZoomClock);
                _timer.Interval = _interval;
                // AutoReset is false and ZoomClock re-enables the timer after each post, so ticks
                // never overlap. If a post takes 300 ms, repeats start at about 1000, 2300 and
                // 3600 ms.
                _timer.AutoReset = false;
                _timer.Enabled = true;
            }
        }

        private void ZoomClock(Object sender, ElapsedEventArgs e)
        {
            lock (this)
            {
                // A tick that waited on the lock while StopTimer ran finds _timer null and posts
                // nothing.
                if (_timer != null)
                {
                    APLog.Print("FixedCamera", APLog.LogLevel.Debug1, "CameraZoomComponent.ZoomClock() cgi=" + _cgiName);
                    ControlCgiSender.PostEquipmentCgi(
                         _equipment.HostName,
                         _equipment.HttpPort,
                         _equipment.UserName,
                         _equipment.Password,
                         _equipment.ProxySetting,
                         _equipment.ProxyName,
                         _equipment.ProxyPort,
                         _equipment.HealthCheckResult,
                         _cgiName,
                         _args,
                         _equipment.SslFlag,
                         _equipment.Authentication,
                         out _error);
                    // Re-arming only after the post finishes keeps the 1000 ms gap measured from
                    // the end of the previous post.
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
                    // Disposing stops further Elapsed events. Setting the field to null also
                    // silences a tick already queued behind the lock.
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }
    }
}
