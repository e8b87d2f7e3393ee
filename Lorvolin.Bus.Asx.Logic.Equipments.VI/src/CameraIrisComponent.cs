/*
 * Drives the iris of cameras on a VI device by channel number. Each public call first looks the
 * channel up in the camera list loaded at construction. A camera with GetTarget 2 has the call
 * forwarded to its own CameraIris command, while other channels are handled here through a
 * ViApiLightSv connection. Open and Close send a code at once, then start a one-shot timer that
 * resends the same code after each interval until StopTimer runs. The timer, the connection, _args
 * and _cgiName are shared between callers and the timer thread, and lock(this) serialises the
 * timer's creation, ticks and stopping.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.VI
{
    using System;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Web;
    using System.Timers;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.FW.Equipments;
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;
    using CALRIVEX.Lib.VIApi;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
    using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;

    /// <summary>
    /// VIのIRISを処理します。
    /// </summary>
    public class CameraIrisComponent : ICameraIris, ICommand
    {
        /// <summary>
        /// Null until TimerStart creates it, and set back to null when End releases it.
        /// </summary>
        private ViApiLightSv _viAPI = null;
        /// <summary>
        /// One-element array holding the channel number as text; TimerStart and IrisClock parse it
        /// back to index CameraList.
        /// </summary>
        private String[] _args = null;
        /// <summary>
        /// Belongs to this instance; TimerStart or StopTimer replaces or disposes only its own
        /// timer.
        /// </summary>
        private Timer _timer = new Timer();
        private const String COMMAND_NAME = "CameraIris";
        /// <summary>
        /// Timer period in milliseconds. The overloads taking timeInterval overwrite it and the
        /// value stays for later calls, so Open(1, 500) followed by Close(1) also repeats every
        /// 500.
        /// </summary>
        private int _interval = 1000;
        /// <summary>
        /// Selects which code TimerStart and IrisClock send; the initial value matches neither
        /// branch, so nothing is sent until Open or Close sets it.
        /// </summary>
        private String _cgiName = "Iris_End_Cgi";
        private VIComponent _equipment;
        private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();
        #region コンストラクタ
        /// <summary>
        /// VIのIRISを処理するインスタンスを初期化します。
        /// </summary>
        /// <param name="equipment">機器情報のインスタンス。</param>
        public CameraIrisComponent(IEquipment equipment)
        {
            APLog.Print(APLog.LOG_CATEGORY_VI, APLog.LogLevel.Middle, "CameraIrisComponent.CameraIrisComponent()");
            // The cast throws if equipment is not a VIComponent. The camera list loaded next is
            // read only here and serves every later channel lookup.
            _equipment = (VIComponent)equipment;
            ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(this._equipment.EquipmentId, ref this._cameraModels);
        }
        #endregion

        #region メソッド
        #region IRIS閉
        /// <summary>
        /// IRIS閉処理エントリメソッド。
        /// </summary>
        /// <param name="chNo">動作命令を指定するチャンネル番号。</param>
        public virtual void Close(int chNo)
        {
            APLog.Print(APLog.LOG_CATEGORY_VI, APLog.LogLevel.Middle, "CameraIrisComponent.Close()");
            ICommand command;
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                    ((ICameraIris)command).Close(chNo);
            }
            else
            {
                // Stopping first keeps the timer of an earlier Open or Close from resending its
                // code alongside the new one.
                StopTimer();
                //引数作成
                this._args = new String[1];
                this._args[0] = chNo.ToString(CultureInfo.CurrentCulture);
                _cgiName = "Iris_Close_Cgi";

                TimerStart();
            }
        }
        /// <summary>
        /// IRIS閉処理エントリメソッド。
        /// </summary>
        /// <param name="chNo">動作命令を指定するチャンネル番号。</param>
        /// <param name="timeInterval">タイマーで所定の値を指定する。</param>
        public virtual void Close(int chNo, int timeInterval)
        {
            this._interval = timeInterval;
            Close(chNo);
        }
        #endregion

        #region IRISリセット
        /// <summary>
        /// IRISリセット処理エントリメソッド。
        /// </summary>
        /// <param name="chNo">動作命令を指定するチャンネル番号。</param>
        public virtual void Reset(int chNo)
        {
            APLog.Print(APLog.LOG_CATEGORY_VI, APLog.LogLevel.Middle, "CameraIrisComponent.Reset()");
            ICommand command;
            // Only forwarded cameras are reset; for any other channel Reset does nothing.
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                    ((ICameraIris)command).Reset(chNo);
            }
        }
        #endregion

        #region IRIS開
        /// <summary>
        /// IRIS開処理エントリメソッド。
        /// </summary>
        /// <param name="chNo">動作命令を指定するチャンネル番号。</param>
        public virtual void Open(int chNo)
        {
            APLog.Print(APLog.LOG_CATEGORY_VI, APLog.LogLevel.Middle, "CameraIrisComponent.Open()");
            ICommand command;
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                    ((ICameraIris)command).Open(chNo);
            }
            else
            {
                StopTimer();
                //引数作成
                this._args = new String[1];
                this._args[0] = chNo.ToString(CultureInfo.CurrentCulture);

                _cgiName = "Iris_Open_Cgi";

                TimerStart();
            }
        }
        /// <summary>
        /// IRIS開処理エントリメソッド。
        /// </summary>
        /// <param name="chNo">動作命令を指定するチャンネル番号。</param>
        /// <param name="timeInterval">タイマーで所定の値を指定する。</param>
        public virtual void Open(int chNo, int timeInterval)
        {
            this._interval = timeInterval;
            Open(chNo);
        }
        #endregion

        #region IRIS終了
        /// <summary>
        /// IRIS終了処理。
        /// </summary>
        public virtual void End(int chNo)
        {
            APLog.Print(APLog.LOG_CATEGORY_VI, APLog.LogLevel.Middle, "CameraIrisComponent.End()");
            ICommand command;
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                    ((ICameraIris)command).End(chNo);
            }
            else
            {
                // StopTimer runs before the connection is disposed, so a later IrisClock tick
                // finds _timer null and sends nothing more.
                StopTimer();
                if (this._viAPI != null)
                {
                    // Sends code 0 for the same channel before disposing; the whole block is
                    // skipped when no connection is open.
                    _viAPI.Iris((uint)_equipment.CameraList[chNo].AllocID, 0);
                    _viAPI.svOpen();
                    this._viAPI.Dispose();
                    this._viAPI = null;
                }
            }
        }
        #endregion

        private bool CheckDirectCamera(int chNo, out ICommand command)
        {
            bool checkDirectCamera = false;
            command = null;
            foreach (CameraModel cameraModel in this._cameraModels)
            {
                // The first model matching the channel with GetTarget 2 wins. True is returned
                // even when the queried command is null, and callers then do nothing.
                if (cameraModel.ChannelId == chNo && cameraModel.GetTarget==2)
                {
                    CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(cameraModel.CameraId, COMMAND_NAME, null);
                    command = commandInfo.Command;
                    checkDirectCamera = true;
                    break;
                }
            }
            return checkDirectCamera;
        }
        #region IRIS起動タイマー 

        private void TimerStart()
        {
            APLog.Print(APLog.LOG_CATEGORY_VI, APLog.LogLevel.Middle, "CameraIrisComponent.TimerStart()");
            // Builds a new connection from the device host, HTTP port and credentials, decoding
            // the stored password just before use.
            this._viAPI = new ViApiLightSv();
            this._viAPI.IPAddr = this._equipment.HostName;
            this._viAPI.Port = (ushort)this._equipment.HttpPort;
            this._viAPI.UserName = this._equipment.UserName;
            this._viAPI.Password = SecureStringConverter.Decode(this._equipment.Password);
            // The code is sent immediately only when svOpen returns true, so the first movement
            // does not wait one interval; 11 goes with Open and 12 with Close.
            if ( this._viAPI.svOpen() )
            {
                //IRIS開閉実行
                if (_cgiName == "Iris_Open_Cgi")
                {
                    _viAPI.Iris((uint)_equipment.CameraList[int.Parse(this._args[0])].AllocID, 11);
                }
                else if (_cgiName == "Iris_Close_Cgi")
                {
                    _viAPI.Iris((uint)_equipment.CameraList[int.Parse(this._args[0])].AllocID, 12);
                }
            }

            // The new timer is built under the same lock that IrisClock and StopTimer take, so a
            // tick never sees it half set up.
            lock (this)
            {
                _timer = new Timer();
                _timer.Elapsed += new ElapsedEventHandler(IrisClock);
                _timer.Interval = this._interval;
                // With AutoReset false each tick fires once; IrisClock re-enables the timer after
                // sending, so ticks never overlap.
                _timer.AutoReset = false;
                _timer.Enabled = true;
            }
        }

        /// <summary>
        /// Runs on a timer thread for each elapsed interval and resends the code chosen by _cgiName
        /// to the channel held in _args.
        /// </summary>
        private void IrisClock(Object sender, ElapsedEventArgs e)
        {
            lock (this)
            {
                // A null timer means StopTimer has run, so no code is sent and the timer is not
                // re-armed.
                if (_timer != null)
                {
                    APLog.Print(APLog.LOG_CATEGORY_VI, APLog.LogLevel.Middle, "CameraIrisComponent.IrisClock() cgi=" + _cgiName);
                    if (_cgiName == "Iris_Open_Cgi")
                    {
                        _viAPI.Iris((uint)_equipment.CameraList[int.Parse(this._args[0])].AllocID, 11);
                    }
                    else if (_cgiName == "Iris_Close_Cgi")
                    {
                        _viAPI.Iris((uint)_equipment.CameraList[int.Parse(this._args[0])].AllocID, 12);
                    }

                    _timer.Enabled = true;
                }
            }
        }

        #endregion
        /// <summary>
        /// Disposes and clears the timer under the lock; when no timer exists the call does
        /// nothing.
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

        #endregion
    }
}
