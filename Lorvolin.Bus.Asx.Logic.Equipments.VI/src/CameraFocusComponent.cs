/*
 * Drives camera focus for a VI channel. Each request first tries the direct camera's registered
 * command through CheckDirectCamera. For other channels, Far and Near open a ViApiLightSv
 * connection to the equipment host, send one focus call and then repeat it from a one-shot timer
 * that re-arms itself. The repeat continues until End or another Far/Near stops it. End stops the
 * timer, sends focus value 0 and closes and disposes the connection. The timer, _viAPI, _cgiName
 * and _args are shared with the timer callback, and timer replacement and the callback run under
 * lock(this).
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Web;
using System.Timers;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;

using CALRIVEX.Lib.VIApi;

namespace Lorvolin.Bus.Asx.Logic.Equipments.VI
{
    /// <summary>
    /// CameraFocusComponent のクラスです。カメラ のコンポーネントです。
    /// </summary>
    public class CameraFocusComponent : ICameraFocus, ICommand
    {
        #region メンバー変数
        ViApiLightSv _viAPI;
        /// <summary>
        /// Each instance has its own timer; StopTimer disposes only the timer this instance
        /// started.
        /// </summary>
        private System.Timers.Timer _timer = new System.Timers.Timer();
        /// <summary>
        /// Holds the channel number as text; TimerStart and FocusClock parse it back to index
        /// CameraList.
        /// </summary>
        private string[] _args;
        VIComponent _equipment;            //VI
        /// <summary>
        /// Milliseconds, since it is assigned to Timer.Interval; the focus call repeats about once
        /// a second.
        /// </summary>
        private int _interval = 1000;
        /// <summary>
        /// Selects which focus value the timer sends. The initial value matches neither branch in
        /// TimerStart or FocusClock, so nothing is sent until Far or Near sets it.
        /// </summary>
        private string _cgiName = "Focus_End_Cgi";
        private const string COMMAND_NAME = "CameraFocus";
        /// <summary>
        /// Loaded once in the constructor and searched by CheckDirectCamera on every request.
        /// </summary>
        Collection<CameraModel> _cameraModels = new Collection<CameraModel>();
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">カメラ</param>
        public CameraFocusComponent(IEquipment equipment)
        {
            APLog.Print(APLog.LOG_CATEGORY_VI, APLog.LogLevel.Medium, "CameraDirectCtrlComponent.CameraFocusComponent()");
            _equipment = (VIComponent)equipment;
            ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(_equipment.EquipmentId, ref _cameraModels);
        }
        #endregion

        #region ピント オート

        /// <summary>
        /// オート
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void Auto(Int32 chNo)
        {
            APLog.Print(APLog.LOG_CATEGORY_VI, APLog.LogLevel.Medium, "CameraDirectCtrlComponent.Auto()");
            ICommand command;

            // Auto has no fallback path: a channel without a direct camera gets no action.
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraFocus)command).Auto(chNo);
                }
                return;
            }
        }
        #endregion

        #region ピント 遠方
        /// <summary>
        /// 遠方
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void Far(Int32 chNo)
        {
            APLog.Print(APLog.LOG_CATEGORY_VI, APLog.LogLevel.Medium, "CameraDirectCtrlComponent.Far()");
            ICommand command;

            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraFocus)command).Far(chNo);
                }
                return;
            }

            // Ends any earlier repeat first, so only one timer drives the camera before _args and
            // _cgiName are replaced.
            StopTimer();
            _args = new string[1];
            // ToString uses the current culture, matching the int.Parse calls that read the value
            // back.
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);
            _cgiName = "Focus_Far_Cgi";
            // Opens the connection and arms the repeat; the chosen value keeps being sent until
            // End or another Far/Near calls StopTimer.
            TimerStart();
        }
        #endregion

        #region ピント 近方
        /// <summary>
        /// 近方
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void Near(Int32 chNo)
        {
            APLog.Print(APLog.LOG_CATEGORY_VI, APLog.LogLevel.Medium, "CameraDirectCtrlComponent.Near()");
            ICommand command;

            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraFocus)command).Near(chNo);
                }
                return;
            }

            // Same sequence as Far, except that _cgiName selects the near value sent by TimerStart
            // and FocusClock.
            StopTimer();
            _args = new string[1];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);
            _cgiName = "Focus_Near_Cgi";
            TimerStart();
        }
        #endregion

        #region ピント 停止
        /// <summary>
        /// 停止
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void End(Int32 chNo)
        {
            APLog.Print(APLog.LOG_CATEGORY_VI, APLog.LogLevel.Medium, "CameraDirectCtrlComponent.End()");
            ICommand command;

            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraFocus)command).End(chNo);
                }
                return;
            }

            // Stopping the timer before closing the connection keeps FocusClock from being
            // re-armed after this point. A callback already waiting on the lock then sees a null
            // timer and does nothing.
            StopTimer();

            // _viAPI is null when no Far/Near ran since the last End, and End then only stops the
            // timer.
            if ( null != _viAPI ) {
                // CameraList is indexed directly by the channel number. A final focus value of 0
                // is sent before the connection is closed, disposed and cleared.
                _viAPI.Focus((uint)_equipment.CameraList[chNo].AllocID, 0);
                _viAPI.svClose();
                _viAPI.Dispose();	
                _viAPI = null;
            }
        }
        #endregion

        #region タイマ
        /// <summary>
        /// Creates a fresh connection from the equipment's host name, HTTP port, user name and
        /// decoded password. If svOpen succeeds, it sends the first focus call at once. The new
        /// one-shot timer is created and enabled under the lock whether or not the open succeeded.
        /// </summary>
        private void TimerStart()
        {
            APLog.Print(APLog.LOG_CATEGORY_VI, APLog.LogLevel.Medium, "CameraDirectCtrlComponent.TimerStart()");
            _viAPI = new ViApiLightSv();
            _viAPI.IPAddr = _equipment.HostName;
            _viAPI.Port = (ushort)_equipment.HttpPort;
            _viAPI.UserName = _equipment.UserName;
            _viAPI.Password = FW.Common.SecureStringConverter.Decode(_equipment.Password);
            if (_viAPI.svOpen())
            {
                if (_cgiName == "Focus_Far_Cgi")
                {
                    // Far sends 13 and Near sends 14, both here and in FocusClock; the channel is
                    // parsed from _args[0].
                    _viAPI.Focus((uint)_equipment.CameraList[int.Parse(_args[0])].AllocID, 13);
                }
                else if (_cgiName == "Focus_Near_Cgi")
                {
                    _viAPI.Focus((uint)_equipment.CameraList[int.Parse(_args[0])].AllocID, 14);
                }
            }
            lock (this)
            {
                _timer = new System.Timers.Timer();
                _timer.Elapsed += new ElapsedEventHandler(FocusClock);
                _timer.Interval = _interval;
                // With AutoReset false the timer fires once per enable; FocusClock re-enables it,
                // giving a repeat roughly every _interval milliseconds.
                _timer.AutoReset = false;
                _timer.Enabled = true;
            }
        }
        /// <summary>
        /// Runs on a timer thread. It holds the lock so it cannot interleave with StopTimer or
        /// TimerStart replacing _timer.
        /// </summary>
        private void FocusClock(Object sender, ElapsedEventArgs e)
        {
            lock (this)
            {
                // A null timer means StopTimer has run, so nothing is sent and the timer is not
                // re-enabled, which ends the repeat.
                if (_timer != null)
                {
                    APLog.Print(APLog.LOG_CATEGORY_VI, APLog.LogLevel.Medium, "CameraDirectCtrlComponent.FocusClock() cgi=" + _cgiName);
                    if (_cgiName == "Focus_Far_Cgi")
                    {
                        _viAPI.Focus((uint)_equipment.CameraList[int.Parse(_args[0])].AllocID, 13);
                    }
                    else if (_cgiName == "Focus_Near_Cgi")
                    {
                        _viAPI.Focus((uint)_equipment.CameraList[int.Parse(_args[0])].AllocID, 14);
                    }
                    _timer.Enabled = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// Finds the first camera model with ChannelId == chNo and GetTarget == 2, and queries
        /// EquipmentManager for that CameraId's COMMAND_NAME command. Returns true with a possibly
        /// null command on a match. Returns false and a null command otherwise, which sends Far,
        /// Near and End to the connection path.
        /// </summary>
        private bool CheckDirectCamera(Int32 chNo, out ICommand command)
        {
            const int DIRECT_CAMERA = 2;

            bool result = false;
            CommandInfo commandInfo;
            command = null;
            foreach (CameraModel cameraModel in _cameraModels)
            {
                if (cameraModel.ChannelId == chNo
                    && cameraModel.GetTarget == DIRECT_CAMERA)
                {
                    commandInfo = EquipmentManager.Instance.QueryCommand(cameraModel.CameraId, COMMAND_NAME, null);
                    command = commandInfo.Command;
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Disposes and clears the current timer under the lock. Calling it again is harmless
        /// because of the null check. It also disposes the unstarted timer from the field
        /// initializer the first time.
        /// </summary>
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
        /// _viAPIの開通状態を返します
        /// </summary>
        /// <returns></returns>
        public virtual bool ViFoucsOpenCheck()
        {
            // Reports ServerOpen of the current connection, or false when no connection exists,
            // for example before Far/Near or after End.
            var ret = false;

            if (_viAPI != null)
            {
                ret = _viAPI.ServerOpen;
            }
            return ret;
        }
    }
}
