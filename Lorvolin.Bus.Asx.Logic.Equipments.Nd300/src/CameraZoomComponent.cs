/*
 * Drives camera zoom for one recorder channel at a time. A call goes either to a directly
 * connected camera's own zoom command, or as zoom CGIs posted to the recorder. CheckDirectCamera
 * picks the path by matching the channel against the camera list loaded in the constructor. On the
 * recorder path, Wide and Tele post their CGI once. ZoomClock then keeps reposting it every
 * _interval milliseconds through a one-shot timer that it re-arms, until StopTimer runs from End,
 * Reset or the next Wide/Tele call. _timer, _cgiName and _args are shared between the caller and
 * the timer callback; ZoomClock and StopTimer lock this instance so that a tick and a stop never
 * overlap.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Timers;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
    /// <summary>
    /// CameraZoomComponentクラスです。
    /// </summary>
    public class CameraZoomComponent : ICameraZoom
    {
        #region フィールド

        //CGI 引数
        private String[] _args;

        // [AST]タイマ。
        private Timer _timer = null;

        /// <summary>
        /// 機器のオブジェクトです。
        /// </summary>
        private Nd300Component _equipment;
        
        //コマンド名。
        private const String COMMAND_NAME = "CameraZoom";

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <param name="equipment">機器。</param>
        public CameraZoomComponent(IEquipment equipment)
        {
            APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.TRACE, "CameraZoomComponent.CameraZoomComponent()");

            // The equipment must be an Nd300Component, since the cast throws for any other type.
            // _cameraModels already exists here because field initializers run before the
            // constructor body, so GetCameraList can fill or replace it by ref.
            _equipment = (Nd300Component)equipment;

            //カメラリストの取得
            ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(_equipment.EquipmentId, ref _cameraModels);

        }

        #endregion

        #region 公開メソッド

        /// <summary>
        /// ズームを広角側へ行います。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="fourPtzNo">４画面PTZ用地番号</param>
        public virtual void Wide(int chNo, int fourPtzNo)
        {
            APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.TRACE, "CameraZoomComponent.Wide()");

            ICommand directCamera;
            // A true result means the channel belongs to a directly connected camera. The recorder
            // CGI path is then skipped even when no command was found, so in that case the call
            // does nothing.
            if (this.CheckDirectCamera(chNo, out directCamera))
            {
                if (directCamera != null)
                {
                    //カメラ直接接続型の場合
                    ((ICameraZoom)directCamera).Wide(chNo, fourPtzNo);
                }
                return;
            }

            // The previous repeat is disposed before a new timer replaces it. The channel number
            // then becomes the single CGI argument, e.g. chNo 3 gives { "3" }.
            this.StopTimer();
            _args = new String[1];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);
            // _cgiName must be set before TimerStart, which posts it at once; the timer callback
            // then keeps reposting the same name and _args.
            _cgiName = "Zoom_Wide_Cgi";
            this.TimerStart();
        }

        /// <summary>
        /// ズームを望遠側へ行います。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="fourPtzNo">４画面PTZ用地番号</param>
        public virtual void Tele(int chNo, int fourPtzNo)
        {
            APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.TRACE, "CameraZoomComponent.Tele()");

            ICommand directCamera;
            if (this.CheckDirectCamera(chNo, out directCamera))
            {
                if (directCamera != null)
                {
                    //カメラ直接接続型の場合
                    ((ICameraZoom)directCamera).Tele(chNo, fourPtzNo);
                }
                return;
            }

            // Same sequence as Wide; only the CGI name that the timer keeps resending differs.
            this.StopTimer();
            _args = new String[1];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);
            _cgiName = "Zoom_Tele_Cgi";
            this.TimerStart();
        }

        /// <summary>
        /// ズーム操作を終了します。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void End(int chNo)
        {
            APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.TRACE, "CameraZoomComponent.End()");

            ICommand directCamera;
            if (this.CheckDirectCamera(chNo, out directCamera))
            {
                if (directCamera != null)
                {
                    //カメラ直接接続型の場合
                    ((ICameraZoom)directCamera).End(chNo);
                }
                return;
            }

            // With no repeat running there is nothing to stop, and _cgiName and _args are left as
            // they were.
            if (_timer == null)
            {
                return;
            }
            // Stopping the timer is what ends a recorder-side zoom; no separate end CGI is posted.
            this.StopTimer();
        }

        /// <summary>
        /// ズームをリセットします。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="fourPtzNo">４画面PTZ用地番号</param>
        public virtual void Reset(int chNo, int fourPtzNo)
        {
            APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.TRACE, "CameraZoomComponent.Reset()");

            ICommand directCamera;
            if (this.CheckDirectCamera(chNo, out directCamera))
            {
                if (directCamera != null)
                {
                    //カメラ直接接続型の場合
                    ((ICameraZoom)directCamera).Reset(chNo, fourPtzNo);
                }
                return;
            }

            // The repeat is stopped before the one-off reset, so no Wide/Tele tick can be sent
            // after the reset CGI.
            this.StopTimer();
            _args = new String[1];
            _args[0] = chNo.ToString(CultureInfo.CurrentCulture);

            // Zoom_Reset_Cgi is posted once on the caller's thread. Unlike Wide and Tele, it
            // leaves _cgiName untouched, so _cgiName still holds the last zoom direction.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                                        _equipment.HttpPort,
                                                        _equipment.UserName,
                                                        _equipment.Password,
                                                        _equipment.ProxySetting,
                                                        _equipment.ProxyName,
                                                        _equipment.ProxyPort,
                                                        _equipment.HealthCheckResult,
                                                        "Zoom_Reset_Cgi",
                                                        _equipment.Uid,
                                                        _args,
                                                        _equipment.SslFlag);
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// CGI定周期送信を開始します。
        /// </summary>
        private void TimerStart()
        {
            // The first CGI is posted right away, so zooming starts without waiting one interval;
            // the timer handles only the repeats.
            APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.TRACE, "CameraZoomComponent.TimerStart() cgi=" + _cgiName);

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
                                                       _equipment.SslFlag);

            // AutoReset false makes the timer fire once per arming. ZoomClock re-enables it after
            // each post, so sends are spaced by _interval (1000 ms) plus the time ZoomClock takes
            // before re-arming, not by a fixed clock.
            _timer = new Timer();
            _timer.Elapsed += new ElapsedEventHandler(this.ZoomClock);
            _timer.Interval = _interval;
            _timer.AutoReset = false;
            _timer.Enabled = true;
        }

        /// <summary>
        /// CGIを定周期送信するためのタイマー処理。
        /// </summary>
        /// <param name="sender">呼出し元。</param>
        /// <param name="e">引数。</param>
        private void ZoomClock(object sender, ElapsedEventArgs e)
        {
            // The lock is shared with StopTimer. A stop waits for a tick that is already running,
            // and a tick that runs after a stop finds _timer null and sends nothing.
            lock (this)
            {
                if (_timer != null)
                {
                    APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.TRACE, "CameraZoomComponent.ZoomClock() cgi=" + _cgiName);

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
                                                   _equipment.SslFlag);
                    // Re-arming here turns the one-shot timer into a repeat. The chain ends only
                    // when StopTimer disposes the timer and clears the field.
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// カメラ直接接続かどうかチェックする
        /// カメラ直接接続の場合はコマンドを取得して返却する
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="command">Zoom操作を行うコマンド</param>
        /// <returns>カメラ直接接続の場合true。</returns>
        private Boolean CheckDirectCamera(Int32 chNo, out ICommand command)
        {
            // Returns at the first camera matching both conditions. If none matches, false sends
            // the caller down the recorder CGI path.
            Boolean zoomResult = false;
            command = null;

            // The list is the one loaded at construction; an empty list sends every channel to the
            // recorder.
            foreach (CameraModel camera in _cameraModels)
            {
                //チャンネルが一致＆カメラ直接接続の場合
                if (camera.ChannelId == chNo && camera.GetTarget == 2)
                {
                    //コマンド取得
                    CommandInfo info = EquipmentManager.Instance.QueryCommand(camera.CameraId, COMMAND_NAME, null);
                    // command may still be null for a matching camera; the callers then count the
                    // call as handled and do nothing.
                    command = info.Command;

                    zoomResult = true;
                    break;
                }
            }
            return zoomResult;
        }

        /// <summary>
        /// CGI定周期送信を止める。
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Allow all exception type.")]
        private void StopTimer()
        {
            // Disposing stops this timer from raising further Elapsed events. Clearing the field
            // lets End return early and stops ZoomClock from re-arming.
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

        #region カメラリスト モデル

        /// <summary>
        /// カメラリスト情報のリストです。
        /// </summary>
        private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();

        /// <summary>
        /// CGI定周期送信時間(ms)。
        /// </summary>
        private Int32 _interval = 1000;

        /// <summary>
        /// CGI名。
        /// </summary>
        private String _cgiName = "Zoom_End_Cgi";

        #endregion
    }
}
