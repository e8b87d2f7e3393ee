/*
 * Drives a camera iris over the equipment's CGI interface by posting a command for a channel and,
 * for open and close, reposting it every _interval milliseconds from a one-shot timer that re-arms
 * itself after each post. Open and Close stop any running repeat, store the channel argument and
 * CGI name in fields that every tick reads, post once and start a new timer. Reset stops the
 * repeat and posts a reset once; End, only while a repeat is running, stops it and posts an end
 * CGI for the given channel. Every channel goes to this equipment's own CGI; none is forwarded to
 * another command.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    using System.Globalization;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.FW.Equipments;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;

    /// <summary>
    /// Camera iris component class (HD600)
    /// </summary>
    public class CameraIrisComponentHd600 : ICameraIris, ICommand
    {
        /// <summary>
        /// arguments
        /// </summary>
        private string[] _args;

        /// <summary>
        /// timer
        /// </summary>
        private System.Timers.Timer _timer;

        /// <summary>
        /// equipment
        /// </summary>
        private Nd400Component _equipment;

        /// <summary>
        /// command name
        /// </summary>
        private const string COMMAND_NAME = "CameraIris";

        /// <summary>
        /// error code
        /// </summary>
        private int _error;

        /// <summary>
        /// iris cgi interval
        /// </summary>
        private int _interval = 1000;

        /// <summary>
        /// CGI title
        /// </summary>
        private string _cgiName = "Iris_End_Cgi";

        /// <summary>
        /// Initializes a new instance of
        /// the <see cref="CameraIrisComponentHd600" /> class
        /// </summary>
        /// <param name="equipment">IEquipment</param>
        public CameraIrisComponentHd600(IEquipment equipment)
        {
            APLog.Print("Nd400",
                        APLog.LogLevel.Debug,
                        "CameraIrisComponentHd600.CameraIrisComponent()");
            // The cast requires an Nd400Component; any other IEquipment type makes it throw.
            _equipment = (Nd400Component)equipment;
        }

        /// <summary>
        /// Open
        /// </summary>
        /// <param name="chNo">Channel No</param>
        public virtual void Open(int chNo)
        {
            APLog.Print("Nd400",
                        APLog.LogLevel.Debug,
                        "CameraIrisComponentHd600.Open()");
            // The timer belongs to this instance, so this stops only this instance's repeat.
            StopTimer();

            // The repeat reads _args and _cgiName on every tick, so both are replaced only after
            // StopTimer has disposed the old timer.
            _args = new string[1];
            // Example: channel 3 becomes the single argument "3".
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            // TimerStart posts whatever name this field holds, so it must be set first.
            _cgiName = "Iris_Open_Cgi";

            // timer setting
            TimerStart();
        }

        /// <summary>
        /// Open
        /// </summary>
        /// <param name="chNo">Channel No</param>
        /// <param name="timeInterval">Time interval</param>
        public virtual void Open(int chNo, int timeInterval)
        {
            // Stored in the field, so later one-argument Open or Close calls keep this interval
            // instead of the default 1000 ms.
            _interval = timeInterval;
            this.Open(chNo);
        }

        /// <summary>
        /// Close
        /// </summary>
        /// <param name="chNo">Channel No</param>
        public virtual void Close(int chNo)
        {
            APLog.Print("Nd400",
                        APLog.LogLevel.Debug,
                        "CameraIrisComponentHd600.Close()");
            // Ends an open repeat before the close repeat starts, since both use the one _timer
            // field.
            StopTimer();
            _args = new string[1];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            // Same order as Open: the name is fixed before the first post.
            _cgiName = "Iris_Close_Cgi";

            // timer setting
            TimerStart();
        }

        /// <summary>
        /// Close
        /// </summary>
        /// <param name="chNo">Channel No</param>
        /// <param name="timeInterval">Time interval</param>
        public virtual void Close(int chNo, int timeInterval)
        {
            // Like the two-argument Open, this changes the interval for every later repeat.
            _interval = timeInterval;
            this.Close(chNo);
        }

        /// <summary>
        /// Reset
        /// </summary>
        /// <param name="chNo">Channel No</param>
        public virtual void Reset(int chNo)
        {
            APLog.Print("Nd400",
                        APLog.LogLevel.Debug,
                        "CameraIrisComponentHd600.Reset()");
            // The repeat is stopped first, so no tick reposts open or close after the reset.
            StopTimer();

            // A local array keeps the shared _args, which ticks read, unchanged.
            string[] args = new string[1];
            args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            // One post with no timer; _error takes this post's result code.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                              _equipment.HttpPort,
                                              _equipment.UserName,
                                              _equipment.Password,
                                              _equipment.ProxySetting,
                                              _equipment.ProxyName,
                                              _equipment.ProxyPort,
                                              _equipment.HealthCheckResult,
                                              "Iris_Reset_Cgi",
                                              _equipment.Uid,
                                              args,
                                              _equipment.SslFlag,
                                              _equipment.Authentication,
                                              out _error);
        }

        /// <summary>
        /// End
        /// </summary>
        /// <param name="chNo">Channel No</param>
        public virtual void End(int chNo)
        {
            APLog.Print("Nd400",
                        APLog.LogLevel.Debug,
                        "CameraIrisComponentHd600.End()");

            // With no repeat running End sends nothing, so an end CGI follows only an Open or
            // Close that is still repeating.
            if (_timer == null)
            {
                return;
            }

            // Stopping before posting makes the end CGI the last command sent for this repeat.
            StopTimer();

            // The end command uses the channel passed here, which may differ from the channel in
            // _args that the repeat was posting.
            string[] args = new string[1];
            args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                              _equipment.HttpPort,
                                              _equipment.UserName,
                                              _equipment.Password,
                                              _equipment.ProxySetting,
                                              _equipment.ProxyName,
                                              _equipment.ProxyPort,
                                              _equipment.HealthCheckResult,
                                              "Iris_End_Cgi",
                                              _equipment.Uid,
                                              args,
                                              _equipment.SslFlag,
                                              _equipment.Authentication,
                                              out _error);
        }

        /// <summary>
        /// Timer Start
        /// </summary>
        private void TimerStart()
        {
            APLog.Print("Nd400",
                        APLog.LogLevel.Debug,
                        "CameraIrisComponentHd600.TimerStart()");
            // The first post is immediate on the caller's thread; the timer handles only the
            // repeats.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                              _equipment.HttpPort,
                                              _equipment.UserName,
                                              _equipment.Password,
                                              _equipment.ProxySetting,
                                              _equipment.ProxyName,
                                              _equipment.ProxyPort,
                                              _equipment.HealthCheckResult,
                                              _cgiName,
                                              _equipment.Uid,
                                              _args,
                                              _equipment.SslFlag,
                                              _equipment.Authentication,
                                              out _error);

            // A fresh timer per start; Open and Close call StopTimer first so the previous one is
            // disposed.
            _timer = new System.Timers.Timer();
            // Elapsed runs on a thread-pool thread, hence the locks in IrisClock and StopTimer.
            _timer.Elapsed +=
                new System.Timers.ElapsedEventHandler(IrisClock);
            // Example: an interval of 500 posts at once, then roughly every half second until
            // stopped.
            _timer.Interval = _interval;
            // In one-shot mode the next interval begins only after IrisClock re-enables the timer,
            // so posts never overlap.
            _timer.AutoReset = false;
            _timer.Enabled = true;
        }

        /// <summary>
        /// IrisClock
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void IrisClock(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Shares the lock with StopTimer, so a stop either waits for this post to finish or
            // leaves this tick a null timer to skip.
            lock (this)
            {
                if (_timer != null)
                {
                    APLog.Print("Nd400",
                        APLog.LogLevel.Debug,
                        "CameraIrisComponentHd600.IrisClock() cgi=" +
                        _cgiName);
                    ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                              _equipment.HttpPort,
                                              _equipment.UserName,
                                              _equipment.Password,
                                              _equipment.ProxySetting,
                                              _equipment.ProxyName,
                                              _equipment.ProxyPort,
                                              _equipment.HealthCheckResult,
                                              _cgiName,
                                              _equipment.Uid,
                                              _args,
                                              _equipment.SslFlag,
                                              _equipment.Authentication,
                                              out _error);

                    // Re-arming here keeps the repeat going; once StopTimer clears _timer, no
                    // further tick posts.
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// StopTimer
        /// </summary>
        private void StopTimer()
        {
            // Disposing and nulling happen together under the lock, so IrisClock never re-enables
            // a disposed timer; with no timer this does nothing.
            lock (this)
            {
                if (_timer != null)
                {
                    _timer.Dispose();
                    // IrisClock and End test this field for null, so clearing it is what marks the
                    // repeat as stopped.
                    _timer = null;
                }
            }
        }
    }
}
