/*
 * Drives a fish-eye camera's iris through HTTP control CGIs. Open and Close each pick an "up" or
 * "down" request, send it at once, and then keep resending it from a one-shot timer that re-arms
 * itself after each send. This goes on until StopTimer runs, through End or through the next Open,
 * Close or Reset. Reset sends a single reset request and starts no timer. Every public method
 * first checks the camera's catalog name and firmware version and does nothing when the iris
 * function is not supported. All sends share _error, so a run of failures is reported through
 * Certificate_Error once.
 */
using System;
using System.Timers;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera
{
    /// -----------------------------------------------------------------------
    /// <summary>
    /// カメラ絞りインターフェース
    /// </summary>
    /// -----------------------------------------------------------------------
    public class CameraIrisComponent : ICameraIris, ICommand
    {

        #region 変数

        /// <summary>
        /// CGIの名称
        /// </summary>
        private string _cgiName = null;

        /// <summary>
        /// CGIへ渡す情報
        /// </summary>
        private string[] _args = null;

        /// <summary>
        /// 制御状態チェックタイマ(WARNING回避のためstatic化)
        /// </summary>
        /// <since>1.12.0</since>
        private Timer _timer = null;

        /// <summary>
        /// 機器インタフェース
        /// </summary>
        /// <since>1.12.0</since>
        private FishEyeCameraComponent _equipment = null;

        /// <summary>
        /// 前回のCGI送信結果(エラーコード)
        /// </summary>
        /// <since>1.13.0</since>
        private int _error = 0;

        /// <summary>
        /// チャンネル番号
        /// </summary>
        /// <since>1.13.0</since>
        private int _chNo = 0;

        /// <summary>
        /// インターバル
        /// </summary>
        /// <since>1.13.0</since>
        private int _interval = 1000;

        #endregion


        #region コンストラクタ

        /// -----------------------------------------------------------------------
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="equipment">機器インタフェース</param>
        /// <since>1.12.0</since>
        /// -----------------------------------------------------------------------
        public CameraIrisComponent(IEquipment equipment)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "CameraIrisComponent.CameraIrisComponent()");

            // パラメータを復元
            this._equipment = (FishEyeCameraComponent)equipment;
        }

        #endregion

        #region メソッド

        /// -----------------------------------------------------------------------
        /// <summary>
        /// 制御開始
        /// </summary>
        /// <param name="chNo">Ch番号</param>
        /// <since>1.12.0</since>
        /// -----------------------------------------------------------------------
        public virtual void Open(int chNo)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "CameraIrisComponent.Open() ip=" + this._equipment.HostName);

            // An unsupported model or version returns here, so nothing is sent and no field
            // changes.
            if (!CapabilityInfoCommon.CheckIrisFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }

            // タイマ停止
            StopTimer();

            // The arguments and CGI name are kept in fields because the timer callback IrisClock
            // resends them and takes no parameters, so they must be set before TimerStart sends
            // them.
            this._args = new string[1];
            this._args[0] = "up";
            this._cgiName = "Iris_Open_Cgi_FishEyeCamera";
            // Example: Open(2) sends "up" now and again about 1000 ms after that send finishes,
            // and so on, each time on channel 2, until another call stops the timer.
            this.TimerStart(chNo);
        }

        /// -----------------------------------------------------------------------
        /// <summary>
        /// 制御停止
        /// </summary>
        /// <param name="chNo">Ch番号</param>
        /// <since>1.12.0</since>
        /// -----------------------------------------------------------------------
        public virtual void Close(int chNo)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "CameraIrisComponent.Close() ip=" + this._equipment.HostName);

            if (!CapabilityInfoCommon.CheckIrisFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }

            // タイマ停止
            StopTimer();

            // Close follows the same pattern as Open with "down". Because the timer is stopped
            // first, a running Open sequence ends before the Close sequence begins.
            this._args = new string[1];
            this._args[0] = "down";
            this._cgiName = "Iris_Close_Cgi_FishEyeCamera";
            this.TimerStart(chNo);
        }

        /// -----------------------------------------------------------------------
        /// <summary>
        /// リセット
        /// </summary>
        /// <param name="chNo">Ch番号</param>
        /// <since>1.12.0</since>
        /// -----------------------------------------------------------------------
        public virtual void Reset(int chNo)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "CameraIrisComponent.Reset() ip=" + this._equipment.HostName);

            if (!CapabilityInfoCommon.CheckIrisFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }

            // タイマ停止
            StopTimer();

            // Reset posts directly instead of going through TimerStart, so it is a one-off request
            // and leaves no timer running.
            this._args = new string[1];
            this._args[0] = "1";

            int result;
            ControlCgiSender.PostEquipmentCgi(
                this._equipment.HostName,
                this._equipment.HttpPort,
                this._equipment.UserName,
                this._equipment.Password,
                this._equipment.ProxySetting,
                this._equipment.ProxyName,
                this._equipment.ProxyPort,
                this._equipment.HealthCheckResult,
                "Iris_Reset_Cgi_FishEyeCamera",
                this._args,
                this._equipment.SslFlag,
                this._equipment.Authentication,
                out result);
            // Only the first failure in a run is reported. While _error is still 0, a nonzero
            // result triggers Certificate_Error. Storing the result below suppresses repeats until
            // a send returns 0 or StopTimer clears _error.
            if (result != 0 && _error == 0)
            {
                this._equipment.Certificate_Error(result, chNo);
            }
            _error = result;
        }

        /// -----------------------------------------------------------------------
        /// <summary>
        /// 終了処理
        /// </summary>
        /// <param name="chNo">Ch番号</param>
        /// <since>1.12.0</since>
        /// -----------------------------------------------------------------------
        public virtual void End(int chNo)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "CameraIrisComponent.End() ip=" + this._equipment.HostName);

            if (!CapabilityInfoCommon.CheckIrisFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }

            // End sends no request and only ends an Open or Close sequence that is in progress.
            if (_timer == null)
            {
                return;
            }
            StopTimer();
        }

        /// -----------------------------------------------------------------------
        /// <summary>
        /// CGIを送信し、タイマを起動します
        /// </summary>
        /// <param name="chNo">Ch番号</param>
        /// <since>1.12.0</since>
        /// -----------------------------------------------------------------------
        private void TimerStart(int chNo)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "CameraIrisComponent.TimerStart() cgi=" + this._cgiName);

            int result;
            // The first send runs on the caller's thread before any timer exists, so the first
            // request goes out without the 1000 ms delay.
            ControlCgiSender.PostEquipmentCgi(
                this._equipment.HostName,
                this._equipment.HttpPort,
                this._equipment.UserName,
                this._equipment.Password,
                this._equipment.ProxySetting,
                this._equipment.ProxyName,
                this._equipment.ProxyPort,
                this._equipment.HealthCheckResult,
                this._cgiName,
                this._args,
                this._equipment.SslFlag,
                this._equipment.Authentication,
                out result);
            // Uses the same first-failure-only reporting as Reset, with the chNo passed in.
            if (result != 0 && _error == 0)
            {
                this._equipment.Certificate_Error(result, chNo);
            }
            _error = result;

            // タイマをインスタンス化
            lock (this)
            {
                // AutoReset false makes the timer fire once. IrisClock re-enables it after its own
                // send, so sends never overlap and each starts about _interval ms after the
                // previous one finished.
                _timer = new Timer();
                _timer.Elapsed += new ElapsedEventHandler(this.IrisClock);
                _timer.Interval = _interval;
                _timer.AutoReset = false;
                _timer.Enabled = true;
                // The channel is saved for IrisClock because its event arguments do not carry it.
                // StopTimer sets it back to 0.
                this._chNo = chNo;
            }
        }

        /// -----------------------------------------------------------------------
        /// <summary>
        /// CGIを送信します
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        /// <since>1.12.0</since>
        /// -----------------------------------------------------------------------
        private void IrisClock(object sender, ElapsedEventArgs e)
        {
            // The lock is shared with StopTimer, so a stop cannot dispose and null the timer in
            // the middle of this send.
            lock (this)
            {
                // タイマがインスタンス化されていなければ、何もしない
                if (_timer != null)
                {
                    // A queued Elapsed callback can still run after StopTimer has disposed the
                    // timer. The null check above turns such a late callback into a no-op.
                    APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "CameraIrisComponent.IrisClock() cgi=" + this._cgiName);

                    int result;
                    ControlCgiSender.PostEquipmentCgi(
                        this._equipment.HostName,
                        this._equipment.HttpPort,
                        this._equipment.UserName,
                        this._equipment.Password,
                        this._equipment.ProxySetting,
                        this._equipment.ProxyName,
                        this._equipment.ProxyPort,
                        this._equipment.HealthCheckResult,
                        this._cgiName,
                        this._args,
                        this._equipment.SslFlag,
                        this._equipment.Authentication,
                        out result);
                    if (result != 0 && _error == 0)
                    {
                        // Uses the channel that TimerStart saved.
                        this._equipment.Certificate_Error(result, this._chNo);
                    }
                    // After the result is stored, the one-shot timer is re-armed, which schedules
                    // the next send _interval ms from this point.
                    _error = result;

                    // 次のタイマを起動
                    _timer.Enabled = true;
                }
            }
        }

        /// -----------------------------------------------------------------------
        /// <summary>
        /// タイマを終了します
        /// </summary>
        /// <since>1.13.0</since>
        /// -----------------------------------------------------------------------
        private void StopTimer()
        {
            // Because this lock is shared with IrisClock, no further send can begin from the old
            // timer once this method returns.
            lock (this)
            {
                // タイマが生きていれば止める
                if (_timer != null)
                {
                    // Disposing the timer stops it. _error and _chNo are reset so that the next
                    // sequence reports its first failure again.
                    _timer.Dispose();
                    _error = 0;
                    _chNo = 0;
                    // IrisClock and End test this null field to see that no sequence is running.
                    _timer = null;
                }
            }
        }

        #endregion
    }
}
