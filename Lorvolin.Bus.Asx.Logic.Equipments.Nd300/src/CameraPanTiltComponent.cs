using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Timers;

#region namespace省略Ｕｓｉｎｇ

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Nd300;

#endregion namespace省略Ｕｓｉｎｇ

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
    /// <summary>
    /// Class CameraPanTiltComponent.
    /// </summary>
    public class CameraPanTiltComponent : ICameraPanTilt, ICommand
    {
        //--------------------------------------------------------------------------------------------
        // private変数
        //--------------------------------------------------------------------------------------------
        [SuppressMessage("Microsoft.Reliability", "CA2006:UseSafeHandleToEncapsulateNativeResources",
            Justification = "Recommended by specification.")]
        private string[] _args = null;

        [SuppressMessage("Microsoft.Reliability", "CA2006:UseSafeHandleToEncapsulateNativeResources",
            Justification = "Recommended by specification.")]
        private Timer _timer = null;

        // EquipmentのInstanceは、複数発生するためstaticでは持たない
        private Nd300Component _equipment;

        /// <summary>The command name</summary>
        private const string COMMAND_NAME = "CameraPanTilt";

        /// <summary>
        /// Initializes a new instance of the <see cref="CameraPanTiltComponent" /> class.
        /// </summary>
        /// <param name="equipment">The equipment.</param>
        public CameraPanTiltComponent(IEquipment equipment)
        {
            // The repeat period for held pan/tilt commands, in milliseconds.
            _interval = 1000;
            _cgiName = "Pt_End_Cgi";
            _cameraModels = new Collection<CameraModel>();
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraPanTiltComponent.CameraPanTiltComponent()");
            // EquipmentのInstanceは、複数発生するためstaticでは持たない
            // Equipmentを取得してみる
            _equipment = (Nd300Component)equipment;
            // The camera list is read once, here. A change to a camera's direct-communication
            // setting is not seen until a new instance is created.
            ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(_equipment.EquipmentId, ref _cameraModels);
        }

        #region ICameraPanTilt メンバ

        /// <summary>インターバル時間</summary>
        private int _interval;

        /// <summary>呼び出しＣＧＩ名</summary>
        private string _cgiName;

        // カメラ直接通信フラグ、カメラモデル情報
        private Collection<CameraModel> _cameraModels;

        /// <summary>
        /// Starts the specified ch no.
        /// </summary>
        /// <param name="chNo">The ch no.</param>
        /// <param name="coordinatesX">The coordinates X.</param>
        /// <param name="coordinatesY">The coordinates Y.</param>
        /// <param name="fourPtzNo">Pan Tilt Zoom info index(Type_comID.0 and .1).</param>
        public virtual void Start(int chNo, int coordinatesX, int coordinatesY, int fourPtzNo)
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraPanTiltComponent.Start()");

            // カメラ直接通信フラグが「する」の場合
            ICommand command;

            if (CheckDirectCamera(chNo, out command))
            {
                // A direct camera with no registered command is skipped silently. The recorder is
                // not used as a fallback.
                if (command != null)
                {
                    ((ICameraPanTilt)command).Start(chNo, coordinatesX, coordinatesY, fourPtzNo);
                }
                // カメラ操作の処理に戻る
                return;
            }


            // Stop any repeat still running before _args and _cgiName are replaced. Otherwise the
            // old timer would keep firing alongside the new one, and both would post whatever the
            // shared fields now hold.
            StopTimer();
            // Both axes go through Change16Param, so the values sent lie between -16 and 16.
            // Example: X 0 gives 16, X 10 gives 6, and X 40 gives -24, which is clamped to -16.
            _args = new[]{
                Convert.ToString(chNo, null),
                Convert.ToString(ChangeCoordinatesPan(coordinatesX), null),
                Convert.ToString(ChangeCoordinatesTilt(coordinatesY), null)
            };
            _cgiName = "Pt_Pad_Cgi";
            TimerStart();
        }

        /// <summary>
        /// Downs the specified ch no.
        /// </summary>
        /// <param name="chNo">The ch no.</param>
        /// <param name="fourPtzNo">Pan Tilt Zoom info index(Type_comID.0 and .1).</param>
        public virtual void Down(int chNo, int fourPtzNo)
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraPanTiltComponent.Down()");

            // カメラ直接通信フラグが「する」の場合
            ICommand command;

            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraPanTilt)command).Down(chNo, fourPtzNo);
                }
                // カメラ操作の処理に戻る
                return;
            }

            StopTimer();
            // Directional moves carry only the channel number. The CGI name selects the direction.
            _args = new[]{chNo.ToString(CultureInfo.CurrentCulture)};
            _cgiName = "Pt_Down_Cgi";
            TimerStart();
        }

        /// <summary>
        /// Lefts the specified ch no.
        /// </summary>
        /// <param name="chNo">The ch no.</param>
        /// <param name="fourPtzNo">Pan Tilt Zoom info index(Type_comID.0 and .1).</param>
        public virtual void Left(int chNo, int fourPtzNo)
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraPanTiltComponent.Left()");

            // カメラ直接通信フラグが「する」の場合
            ICommand command;

            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraPanTilt)command).Left(chNo, fourPtzNo);
                }
                // カメラ操作の処理に戻る
                return;
            }

            StopTimer();
            _args = new[]{chNo.ToString(CultureInfo.CurrentCulture)};
            _cgiName = "Pt_Left_Cgi";
            TimerStart();
        }

        /// <summary>
        /// Lefts the down.
        /// </summary>
        /// <param name="chNo">The ch no.</param>
        /// <param name="fourPtzNo">Pan Tilt Zoom info index(Type_comID.0 and .1).</param>
        public virtual void LeftDown(int chNo, int fourPtzNo)
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraPanTiltComponent.LeftDown()");

            // カメラ直接通信フラグが「する」の場合
            ICommand command;

            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraPanTilt)command).LeftDown(chNo, fourPtzNo);
                }
                // カメラ操作の処理に戻る
                return;
            }

            StopTimer();
            _args = new[]{chNo.ToString(CultureInfo.CurrentCulture)};
            _cgiName = "Pt_Ld_Cgi";
            TimerStart();
        }

        /// <summary>
        /// Rights the down.
        /// </summary>
        /// <param name="chNo">The ch no.</param>
        /// <param name="fourPtzNo">Pan Tilt Zoom info index(Type_comID.0 and .1).</param>
        public virtual void RightDown(int chNo, int fourPtzNo)
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraPanTiltComponent.RightDown()");

            // カメラ直接通信フラグが「する」の場合
            ICommand command;

            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraPanTilt)command).RightDown(chNo, fourPtzNo);
                }
                // カメラ操作の処理に戻る
                return;
            }

            StopTimer();
            _args = new[]{chNo.ToString(CultureInfo.CurrentCulture)};
            _cgiName = "Pt_Rd_Cgi";
            TimerStart();
        }

        /// <summary>
        /// Rights the specified ch no.
        /// </summary>
        /// <param name="chNo">The ch no.</param>
        /// <param name="fourPtzNo">Pan Tilt Zoom info index(Type_comID.0 and .1).</param>
        public virtual void Right(int chNo, int fourPtzNo)
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraPanTiltComponent.Right()");

            // カメラ直接通信フラグが「する」の場合
            ICommand command;

            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraPanTilt)command).Right(chNo, fourPtzNo);
                }
                // カメラ操作の処理に戻る
                return;
            }

            StopTimer();
            _args = new[]{chNo.ToString(CultureInfo.CurrentCulture)};
            _cgiName = "Pt_Right_Cgi";
            TimerStart();
        }

        /// <summary>
        /// Ups the specified ch no.
        /// </summary>
        /// <param name="chNo">The ch no.</param>
        /// <param name="fourPtzNo">Pan Tilt Zoom info index(Type_comID.0 and .1).</param>
        public virtual void Up(int chNo, int fourPtzNo)
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraPanTiltComponent.Up()");

            // カメラ直接通信フラグが「する」の場合
            ICommand command;

            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraPanTilt)command).Up(chNo, fourPtzNo);
                }
                // カメラ操作の処理に戻る
                return;
            }

            StopTimer();
            _args = new[]{chNo.ToString(CultureInfo.CurrentCulture)};
            _cgiName = "Pt_Up_Cgi";
            TimerStart();
        }

        /// <summary>
        /// Lefts up.
        /// </summary>
        /// <param name="chNo">The ch no.</param>
        /// <param name="fourPtzNo">Pan Tilt Zoom info index(Type_comID.0 and .1).</param>
        public virtual void LeftUp(int chNo, int fourPtzNo)
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraPanTiltComponent.LeftUp()");

            // カメラ直接通信フラグが「する」の場合
            ICommand command;

            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraPanTilt)command).LeftUp(chNo, fourPtzNo);
                }
                // カメラ操作の処理に戻る
                return;
            }

            StopTimer();
            _args = new[]{chNo.ToString(CultureInfo.CurrentCulture)};
            _cgiName = "Pt_Lu_Cgi";
            TimerStart();
        }

        /// <summary>
        /// Rights up.
        /// </summary>
        /// <param name="chNo">The ch no.</param>
        /// <param name="fourPtzNo">Pan Tilt Zoom info index(Type_comID.0 and .1).</param>
        public virtual void RightUp(int chNo, int fourPtzNo)
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraPanTiltComponent.RightUp()");

            // カメラ直接通信フラグが「する」の場合
            ICommand command;

            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraPanTilt)command).RightUp(chNo, fourPtzNo);
                }
                // カメラ操作の処理に戻る
                return;
            }

            StopTimer();
            _args = new[]{chNo.ToString(CultureInfo.CurrentCulture)};
            _cgiName = "Pt_Ru_Cgi";
            TimerStart();
        }

        /// <summary>
        /// Ends the specified ch no.
        /// </summary>
        /// <param name="chNo">The ch no.</param>
        public virtual void End(int chNo)
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraPanTiltComponent.End()");

            // カメラ直接通信フラグが「する」の場合
            ICommand command;

            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraPanTilt)command).End(chNo);
                }
                // カメラ操作の処理に戻る
                return;
            }

            // タイマーが NULL の場合は処理を抜ける
            if (_timer == null)
            {
                // With no repeat running, there is nothing to stop.
                return;
            }

            // This only stops the repeats. No stop command is posted, so the camera does not
            // receive an explicit halt.
            StopTimer();
        }

        /// <summary>
        /// Pts the pad end.
        /// </summary>
        /// <param name="chNo">The ch no.</param>
        public void PtPadEnd(int chNo)
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraPanTiltComponent.PtPadEnd()");

            // カメラ直接通信フラグが「する」の場合
            ICommand command;

            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraPanTilt)command).PtPadEnd(chNo);
                }
                // カメラ操作の処理に戻る
                return;
            }

            // タイマーが NULL の場合は処理を抜ける
            if (_timer == null)
            {
                return;
            }

            StopTimer();

            // Resends the pad command with both values at 0 to halt the pad movement. This happens
            // only when a repeat was running; with no timer, nothing is sent.
            var args = new[]
                           {
                               Convert.ToString(chNo, null),
                               Convert.ToString(0, null),
                               Convert.ToString(0, null)
                           };

            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName, 
                _equipment.HttpPort, 
                _equipment.UserName, 
                _equipment.Password, 
                _equipment.ProxySetting, 
                _equipment.ProxyName, 
                _equipment.ProxyPort, 
                _equipment.HealthCheckResult, 
                "Pt_Pad_Cgi", 
                _equipment.Uid, 
                args, 
                _equipment.SslFlag);
        }

        /// <summary>
        /// Screens the pt.
        /// </summary>
        /// <param name="chNo">The ch no.</param>
        /// <param name="coordinatesX">The coordinates X.</param>
        /// <param name="coordinatesY">The coordinates Y.</param>
        /// <param name="coordinatesX_org">The coordinates X_org.</param>
        /// <param name="coordinatesY_org">The coordinates Y_org.</param>
        /// <param name="fourPtzNo">Pan Tilt Zoom info index(Type_comID.0 and .1).</param>
        public void ScreenPt(
            int chNo,
            int coordinatesX,
            int coordinatesY,
            int coordinatesX_org,
            int coordinatesY_org,
            int fourPtzNo)
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraPanTiltComponent.ScreenPt()");

            // カメラ直接通信フラグが「する」の場合
            ICommand command;

            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraPanTilt)command)
                        .ScreenPt(chNo, coordinatesX, coordinatesY, coordinatesX_org, coordinatesY_org, fourPtzNo);
                }
                // カメラ操作の処理に戻る
                return;
            }

            StopTimer();

            // Unlike Start, the coordinates are sent as given, without the 16-step conversion.
            var args = new[]
                           {
                               Convert.ToString(chNo, null),
                               coordinatesX.ToString(CultureInfo.CurrentCulture),
                               coordinatesY.ToString(CultureInfo.CurrentCulture)
                           };

            // Sent once, without a timer. Any repeat that was running has already been stopped
            // above.
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName, 
                _equipment.HttpPort, 
                _equipment.UserName, 
                _equipment.Password, 
                _equipment.ProxySetting, 
                _equipment.ProxyName, 
                _equipment.ProxyPort, 
                _equipment.HealthCheckResult, 
                "Pt_Start_Cgi", 
                _equipment.Uid, 
                args, 
                _equipment.SslFlag);
        }

        /// <summary>Drags the and zoom.</summary>
        /// <param name="chNo">The ch no.</param>
        /// <param name="sx">The ｓｘ.</param>
        /// <param name="sy">The ｓｙ.</param>
        /// <param name="ex">The ｅｘ.</param>
        /// <param name="ey">The ｅｙ.</param>
        public void DragAndZoom(int chNo, int sx, int sy, int ex, int ey)
        {
            // カメラ直接通信フラグが「する」の場合
            ICommand command;
            // Only cameras set up for direct communication act on this call. For all other
            // channels nothing is sent.
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null) {

                    ((ICameraPanTilt)command)
                    .DragAndZoom(chNo, sx, sy, ex, ey);
                }
                // カメラ操作の処理に戻る
                return;
            }

        }

        #endregion ICameraPanTilt メンバ

        /// <summary>
        /// Times the start.
        /// </summary>
        private void TimerStart()
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraPanTiltComponent.TimerStart()");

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
                _equipment.Uid, 
                _args, 
                _equipment.SslFlag);

            // TimerStart has already posted once, so the first repeat comes one interval (1000 ms)
            // after that. With AutoReset off, the timer fires once and PanTiltClock re-enables it.
            // The next tick is therefore scheduled only after the previous post returns, and posts
            // never overlap.
            _timer = new Timer();
            _timer.Elapsed += PanTiltClock;
            _timer.Interval = _interval;
            _timer.AutoReset = false;
            _timer.Enabled = true;
        }

        /// <summary>
        /// Pans the tilt clock.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ElapsedEventArgs" /> instance containing the event data.</param>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Recommended by specification.")]
        private void PanTiltClock(object sender, ElapsedEventArgs e)
        {
            lock (this)
            {
                // StopTimer takes the same lock and sets _timer to null. A tick that was already
                // queued when the repeat was stopped finds null here and sends nothing.
                if (_timer != null)
                {
                    APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraPanTiltComponent.PanTiltClock() cgi=" + _cgiName);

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
                        _equipment.Uid, 
                        _args, 
                        _equipment.SslFlag);

                    // Re-arming here is what keeps the movement going. The command is resent every
                    // _interval until StopTimer disposes the timer and sets it to null.
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Changes the coordinates pan.
        /// </summary>
        /// <param name="coordinates">The coordinates.</param>
        /// <returns>System.Int32.</returns>
        private static int ChangeCoordinatesPan(int coordinates)
        {
            // パン範囲16段階
            return Change16Param(coordinates);
        }

        /// <summary>
        /// Changes the coordinates tilt.
        /// </summary>
        /// <param name="coordinates">The coordinates.</param>
        /// <returns>System.Int32.</returns>
        private static int ChangeCoordinatesTilt(int coordinates)
        {
            // チルト範囲16段階
            return Change16Param(coordinates);
        }

        /// <summary>
        /// Change16s the param.
        /// </summary>
        /// <param name="coordinates">The coordinates.</param>
        /// <returns>System.Int32.</returns>
        private static int Change16Param(int coordinates)
        {
            // Reverses the input and clamps it to -16..16. Example: input -5 gives 21, which is
            // clamped to 16. Input 32 gives exactly -16.
            var returnCoordinates = 16 - coordinates;

            if (returnCoordinates >= 16)
            {
                returnCoordinates = 16;
            }
            else if (returnCoordinates <= -16)
            {
                returnCoordinates = -16;
            }

            return returnCoordinates;
        }

        /// <summary>
        /// カメラ直接通信フラグの確認。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="command">カメラのコマンド。</param>
        /// <returns>カメラ直接操作フラグ。</returns>
        private bool CheckDirectCamera(int chNo, out ICommand command)
        {
            bool isCameraDirectCtl = false;
            command = null;
            // CheckCameraModelの設定
            foreach (CameraModel model in _cameraModels)
            {
                // The first model with this channel and GetTarget 2 decides the result. Any later
                // match on the same channel is ignored.
                if ((model.ChannelId == chNo) && (model.GetTarget == 2))
                {
                    CommandInfo info = EquipmentManager.Instance.QueryCommand(model.CameraId, COMMAND_NAME, null);
                    command = info.Command;
                    // Returns true even when no command was found. The caller then does nothing at
                    // all, and the recorder is never used for that channel.
                    isCameraDirectCtl = true;
                    break;


                }
            }

            // フラグの有無を返す。
            return isCameraDirectCtl;
        }

        /// <summary>
        /// Stops the timer.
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

        #region ASR-500 unuse 

        /// <summary>ASR500_カメラ切替時のパン値設定</summary>
        /// <param name="chNo">CHNo情報</param>
        public virtual void Asr500PanTiltStandby(int chNo)
        {
            return;
        }

        /// <summary>ASR500_カメラ切替時のパン値設定停止</summary>
        public virtual void Asr500PanTiltStandbyEnd()
        {
            return;
        }

        /// <summary>ASR500_Ptズーム移動</summary>
        /// <param name="chNo">CHNo情報</param>
        /// <param name="pan">パン値</param>
        /// <param name="tilt">チルト値</param>
        /// <param name="zoom">ズーム値</param>
        /// <param name="direct">方向</param>
        /// <param name="fourPtzNo">Pan Tilt Zoom info index(Type_comID.0 and .1).</param>
        public virtual void ASR500DirectStart(
            int chNo, 
            int pan, 
            int tilt, 
            int zoom, 
            string direct, 
            int fourPtzNo)
        {
            return;
        }

        /// <summary>ASR500_プリセット登録</summary>
        /// <param name="chNo">CHNo情報</param>
        /// <param name="presetNo">プリセット番号</param>
        /// <param name="presetName">プリセット名</param>
        public virtual void ASR500PresetRegRequest(uint chNo, int presetNo, string presetName)
        {
            return;
        }

        /// <summary>ASR500_プリセット呼出し</summary>
        /// <param name="chNo">CHNo情報</param>
        /// <param name="presetNo">プリセット番号</param>
        public virtual void ASR500PresetSetRequest(uint chNo, uint presetNo)
        {
            return;
        }

        /// <summary>ASR500_プリセット削除</summary>
        /// <param name="chNo">CHNo情報</param>
        /// <param name="presetNo">プリセット番号</param>
        public virtual void ASR500PresetDelRequest(uint chNo, uint presetNo)
        {
            return;
        }

        /// <summary>カメラ切替状態</summary>
        /// <returns>切換中 : true</returns>
        public virtual bool Asr500PanTiltOpenCheck()
        {
            return false;
        }
        #endregion


    }
}
