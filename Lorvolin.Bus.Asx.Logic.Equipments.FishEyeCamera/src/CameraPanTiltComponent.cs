/*
 * Drives the pan and tilt of a fish-eye camera by posting named control CGIs through
 * ControlCgiSender. Each request uses the host, credentials, proxy and SSL settings of the
 * FishEyeCameraComponent given to the constructor. A direction or pad call checks the camera's
 * capability and the channel's FishEyePTZEnabled flag, then stops any running repeat. It stores
 * the CGI name and arguments in fields, sends once at once, and then a one-shot timer resends the
 * same pair from a pool thread until End, PtPadEnd or another command stops it. DragAndZoom and
 * ScreenPt send a single request instead. The timer fields are guarded by lock(this) in
 * TimerStart, PanTiltClock and StopTimer, and a nonzero send result reaches Certificate_Error only
 * when the previous result was zero.
 */
using System;
using System.Timers;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera
{
    /// <summary>カメラパン・チルトコンポーネントクラス</summary>
    public class CameraPanTiltComponent : Lorvolin.Bus.Asx.FW.Common.ICommand,
                                          ICameraPanTilt
    {
        /// <summary>
        /// Four-PTZ number from the last direction or pad start; PtPadEnd takes no such number, so
        /// it reuses this one to give its zero-movement request the same &amp;ch= suffix as the
        /// movement it ends.
        /// </summary>
        private int _fourPtzNo;
        /// <summary>
        /// The timer callback sends whatever this instance assigned last.
        /// </summary>
        private string[] _args;  // CGIへの付加情報
        /// <summary>
        /// Per instance like _args: StopTimer disposes only the timer this instance started.
        /// </summary>
        private Timer _timer;
        /// <summary>
        /// Every request takes its host, port, credentials, proxy, SSL and authentication settings
        /// from this equipment, and send errors are reported back through its Certificate_Error.
        /// </summary>
        private FishEyeCameraComponent _equipment;
        /// <summary>
        /// Because the timer is one-shot and is re-enabled only after a tick's send returns, the
        /// gap between repeated sends is this value plus however long the send takes.
        /// </summary>
        private int _interval = 1000;  // タイマ間隔 ms
        /// <summary>
        /// Result of the most recent send, where zero means success. It lets a run of failures
        /// raise Certificate_Error once, on the first failure, instead of on every tick; StopTimer
        /// resets it so the next movement can report again.
        /// </summary>
        private int _error = 0; // エンコーダー送信エラー
        /// <summary>
        /// Channel handed to Certificate_Error from the timer thread, where the caller's chNo is no
        /// longer in scope; set in TimerStart and cleared by StopTimer.
        /// </summary>
        private int _chNo = 0;
        /// <summary>
        /// Names the CGI that TimerStart sends first and that each tick repeats; each starting
        /// method sets it just before calling TimerStart.
        /// </summary>
        private string _cgiName = "";  // タイマースレッドで動作する対象CGI名

        #region IECommand の実装：カメラパン・チルトコンポーネントクラス

        /// <summary>コンストラクタ</summary>
        public CameraPanTiltComponent(IEquipment equipment)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.LEVEL3, "CameraPanTiltComponent.CameraPanTiltComponent()");
            // The cast throws InvalidCastException for any other IEquipment implementation, so
            // this component works only with the fish-eye camera equipment.
            _equipment = (FishEyeCameraComponent)equipment;
        }

        /// <summary>[I/F] ダイレクトコントロールパン・チルトモードで動作を開始する</summary>
        public virtual void Start(int chNo, int coordinatesX, int coordinatesY, int fourPtzNo)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.LEVEL3, "CameraPanTiltComponent.Start()");

            //カメラが操作対象かチェック
            if (!CapabilityInfoCommon.CheckDirectCtrl16Function(_equipment.DispCatalogName, _equipment.Version))
            {
                // Pad starts are gated by CheckDirectCtrl16Function, while the single-direction
                // methods below use CheckCamCtrlFunction.
                return;
            }

            // 魚眼PTZ有効／無効 有効(On)以外は動作しない
            if (_equipment.EncoderChDictionary[chNo].LogOnInfo.FishEyePTZEnabled != FishEyePTZEnabledType.On)
            {
                return;
            }

            // Stopping before _args and _cgiName are replaced keeps a tick of the previous
            // movement from sending the new arguments under the old CGI name.
            StopTimer();

            _args = new string[2];
            // Both axes go through Change16Param: for example coordinatesX 10 becomes 16 - 10 = 6,
            // and coordinatesX 40 gives -24, which is clamped to -16.
            _args[0] = Convert.ToString(ChangeCoordinatesPan(coordinatesX));
            _args[1] = Convert.ToString(ChangeCoordinatesTilt(coordinatesY));

            // Only 1 to 4 add the suffix, and it is appended to the tilt value, so fourPtzNo 2
            // with tilt 6 sends 6&ch=2; any other number sends the bare value.
            if ((1 <= fourPtzNo) && (fourPtzNo <= 4))
            {
                _args[1] = _args[1] + "&ch=" + fourPtzNo.ToString();
            }

            _fourPtzNo = fourPtzNo;
            _cgiName = "Pt_Pad_Cgi_FishEyeCamera";
            // Sends the command immediately and then arms the timer that keeps resending it.
            TimerStart(chNo);
        }

        /// <summary>[I/F] 下移動のコントロールを開始する</summary>
        public virtual void Down(int chNo, int fourPtzNo)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.LEVEL3, "CameraPanTiltComponent.Down()");

            //カメラが操作対象かチェック
            if (!CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }

            // 魚眼PTZ有効／無効 有効(On)以外は動作しない
            if (_equipment.EncoderChDictionary[chNo].LogOnInfo.FishEyePTZEnabled != FishEyePTZEnabledType.On)
            {
                return;
            }

            StopTimer();

            _args = new string[2];
            // Fixed (pan, tilt) step pair (0, 4). The other direction methods differ from this one
            // only in these two values and the CGI name; for example Up sends (0, -4) and LeftUp
            // sends (-4, -4).
            _args[0] = "0";
            _args[1] = "4";
            if ((1 <= fourPtzNo) && (fourPtzNo <= 4))
            {
                _args[1] = _args[1] + "&ch=" + fourPtzNo.ToString();
            }

            _fourPtzNo = fourPtzNo;
            _cgiName = "Pt_Down_Cgi_FishEyeCamera";
            TimerStart(chNo);
        }

        /// <summary>[I/F] 左移動のコントロールを開始する</summary>
        public virtual void Left(int chNo, int fourPtzNo)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.LEVEL3, "CameraPanTiltComponent.Left()");

            //カメラが操作対象かチェック
            if (!CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }

            // 魚眼PTZ有効／無効 有効(On)以外は動作しない
            if (_equipment.EncoderChDictionary[chNo].LogOnInfo.FishEyePTZEnabled != FishEyePTZEnabledType.On)
            {
                return;
            }

            StopTimer();

            _args = new string[2];
            // Left is a negative pan step; Right below uses +4 with the same zero tilt.
            _args[0] = "-4";
            _args[1] = "0";
            if ((1 <= fourPtzNo) && (fourPtzNo <= 4))
            {
                _args[1] = _args[1] + "&ch=" + fourPtzNo.ToString();
            }

            _fourPtzNo = fourPtzNo;
            _cgiName = "Pt_Left_Cgi_FishEyeCamera";
            TimerStart(chNo);
        }

        /// <summary>[I/F] 左下斜め方向のコントロールを開始する</summary>
        public virtual void LeftDown(int chNo, int fourPtzNo)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.LEVEL3, "CameraPanTiltComponent.LeftDown()");

            //カメラが操作対象かチェック
            if (!CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }

            // 魚眼PTZ有効／無効 有効(On)以外は動作しない
            if (_equipment.EncoderChDictionary[chNo].LogOnInfo.FishEyePTZEnabled != FishEyePTZEnabledType.On)
            {
                return;
            }

            StopTimer();

            _args = new string[2];
            _args[0] = "-4";
            _args[1] = "4";
            if ((1 <= fourPtzNo) && (fourPtzNo <= 4))
            {
                _args[1] = _args[1] + "&ch=" + fourPtzNo.ToString();
            }

            _fourPtzNo = fourPtzNo;
            _cgiName = "Pt_Ld_Cgi_FishEyeCamera";
            TimerStart(chNo);

        }

        /// <summary>[I/F] 右下斜め方向のコントロールを開始する</summary>
        public virtual void RightDown(int chNo, int fourPtzNo)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.LEVEL3, "CameraPanTiltComponent.RightDown()");

            //カメラが操作対象かチェック
            if (!CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }

            // 魚眼PTZ有効／無効 有効(On)以外は動作しない
            if (_equipment.EncoderChDictionary[chNo].LogOnInfo.FishEyePTZEnabled != FishEyePTZEnabledType.On)
            {
                return;
            }

            StopTimer();

            _args = new string[2];
            _args[0] = "4";
            _args[1] = "4";
            if ((1 <= fourPtzNo) && (fourPtzNo <= 4))
            {
                _args[1] = _args[1] + "&ch=" + fourPtzNo.ToString();
            }

            _fourPtzNo = fourPtzNo;
            _cgiName = "Pt_Rd_Cgi_FishEyeCamera";
            TimerStart(chNo);
        }

        /// <summary>[I/F] 右移動のコントロールを開始する</summary>
        public virtual void Right(int chNo, int fourPtzNo)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.LEVEL3, "CameraPanTiltComponent.Right()");

            //カメラが操作対象かチェック
            if (!CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }

            // 魚眼PTZ有効／無効 有効(On)以外は動作しない
            if (_equipment.EncoderChDictionary[chNo].LogOnInfo.FishEyePTZEnabled != FishEyePTZEnabledType.On)
            {
                return;
            }

            StopTimer();

            _args = new string[2];
            _args[0] = "4";
            _args[1] = "0";
            if ((1 <= fourPtzNo) && (fourPtzNo <= 4))
            {
                _args[1] = _args[1] + "&ch=" + fourPtzNo.ToString();
            }

            _fourPtzNo = fourPtzNo;
            _cgiName = "Pt_Right_Cgi_FishEyeCamera";
            TimerStart(chNo);

        }

        /// <summary>[I/F] 上移動のコントロールを開始する</summary>
        public virtual void Up(int chNo, int fourPtzNo)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.LEVEL3, "CameraPanTiltComponent.Up()");

            //カメラが操作対象かチェック
            if (!CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }

            // 魚眼PTZ有効／無効 有効(On)以外は動作しない
            if (_equipment.EncoderChDictionary[chNo].LogOnInfo.FishEyePTZEnabled != FishEyePTZEnabledType.On)
            {
                return;
            }

            StopTimer();

            _args = new string[2];
            _args[0] = "0";
            // Up is a negative tilt step, the sign flip of Down's +4.
            _args[1] = "-4";

            if ((1 <= fourPtzNo) && (fourPtzNo <= 4))
            {
                _args[1] = _args[1] + "&ch=" + fourPtzNo.ToString();
            }

            _fourPtzNo = fourPtzNo;
            _cgiName = "Pt_Up_Cgi_FishEyeCamera";
            TimerStart(chNo);
        }

        /// <summary>[I/F] 左上斜め方向のコントロールを開始する</summary>
        public virtual void LeftUp(int chNo, int fourPtzNo)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.LEVEL3, "CameraPanTiltComponent.LeftUp()");

            //カメラが操作対象かチェック
            if (!CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }

            // 魚眼PTZ有効／無効 有効(On)以外は動作しない
            if (_equipment.EncoderChDictionary[chNo].LogOnInfo.FishEyePTZEnabled != FishEyePTZEnabledType.On)
            {
                return;
            }

            StopTimer();

            _args = new string[2];
            _args[0] = "-4";
            _args[1] = "-4";
            if ((1 <= fourPtzNo) && (fourPtzNo <= 4))
            {
                _args[1] = _args[1] + "&ch=" + fourPtzNo.ToString();
            }

            _fourPtzNo = fourPtzNo;
            _cgiName = "Pt_Lu_Cgi_FishEyeCamera";
            TimerStart(chNo);
        }

        /// <summary>[I/F] 右上斜め方向のコントロールを開始する</summary>
        public virtual void RightUp(int chNo, int fourPtzNo)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.LEVEL3, "CameraPanTiltComponent.RightUp()");

            //カメラが操作対象かチェック
            if (!CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }

            // 魚眼PTZ有効／無効 有効(On)以外は動作しない
            if (_equipment.EncoderChDictionary[chNo].LogOnInfo.FishEyePTZEnabled != FishEyePTZEnabledType.On)
            {
                return;
            }

            StopTimer();

            _args = new string[2];
            _args[0] = "4";
            _args[1] = "-4";
            if ((1 <= fourPtzNo) && (fourPtzNo <= 4))
            {
                _args[1] = _args[1] + "&ch=" + fourPtzNo.ToString();
            }

            _fourPtzNo = fourPtzNo;
            _cgiName = "Pt_Ru_Cgi_FishEyeCamera";
            TimerStart(chNo);
        }

        /// <summary>[I/F] パン・チルト制御を終了する</summary>
        public virtual void End(int chNo)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.LEVEL3, "CameraPanTiltComponent.End()");
            //カメラが操作対象かチェック
            if (!CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }

            // End sends no CGI of its own. It only stops the repeating timer, so after this call
            // the camera gets no further repeats.
            if (_timer == null)
            {
                return;  // コントロール開始していない
            }

            StopTimer();
        }

        /// <summary>
        /// Ends a pad movement started by Start: stops the repeat and, if fish-eye PTZ is still On,
        /// sends the pad CGI once with zero pan and zero tilt plus the saved four-PTZ suffix.
        /// </summary>
        public void PtPadEnd(int chNo)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.LEVEL3, "CameraPanTiltComponent.PtPadEnd()");

            //カメラが操作対象かチェック
            if (!CapabilityInfoCommon.CheckDirectCtrl16Function(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }

            if (_timer == null)
            {
                return;  // コントロール開始していない
            }
            // StopTimer runs before the PTZ check, so the repeat ends even when the flag has since
            // gone Off. It also clears _error, so a failure of the stop request below is reported.
            StopTimer();

            // 魚眼PTZ有効／無効 有効(On)以外は動作しない
            if (_equipment.EncoderChDictionary[chNo].LogOnInfo.FishEyePTZEnabled != FishEyePTZEnabledType.On)
            {
                return;
            }

            _args = new string[2];
            _args[0] = Convert.ToString(0);
            _args[1] = Convert.ToString(0);

            // A start with fourPtzNo 3 therefore ends with arguments 0 and 0&ch=3.
            if ((1 <= _fourPtzNo) && (_fourPtzNo <= 4))
            {
                _args[1] = _args[1] + "&ch=" + _fourPtzNo.ToString();
            }

            int value = 0;
            // The pad CGI name is given directly here; _cgiName keeps whatever the last start set.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                              _equipment.HttpPort,
                                              _equipment.UserName,
                                              _equipment.Password,
                                              _equipment.ProxySetting,
                                              _equipment.ProxyName,
                                              _equipment.ProxyPort,
                                              _equipment.HealthCheckResult,
                                              "Pt_Pad_Cgi_FishEyeCamera",
                                              _args,
                                              _equipment.SslFlag,
                                              _equipment.Authentication,
                                              out value);
            // Only the change from success to failure reports, so failures in a row raise a single
            // Certificate_Error; the stored result decides the next comparison.
            if (value != 0 && _error == 0)
            {
                _equipment.Certificate_Error(value, chNo);
            }

            _error = value;
        }
        #endregion


        #region 16型固有動作
        /// <summary>16型ドラッグ&ズーム</summary>
        public void DragAndZoom(int chNo, int sx, int sy, int ex, int ey)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.LEVEL3, "CameraPanTiltComponent.DragAndZoom()");

            //カメラが操作対象かチェック
            if (!CapabilityInfoCommon.CheckDragZoomFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }

            // 魚眼PTZ有効／無効 有効(On)以外は動作しない
            if (_equipment.EncoderChDictionary[chNo].LogOnInfo.FishEyePTZEnabled != FishEyePTZEnabledType.On)
            {
                return;
            }

            // A move that is still repeating is stopped first, so its next tick does not send the
            // drag-zoom arguments.
            StopTimer();
            
            // Start and end points are passed through unchanged, followed by the fixed 640 as
            // fifth argument.
            _args = new string[5];
            _args[0] = Convert.ToString(sx);
            _args[1] = Convert.ToString(sy);
            _args[2] = Convert.ToString(ex);
            _args[3] = Convert.ToString(ey);
            _args[4] = Convert.ToString(640);

            int value = 0;
            // A single request: no timer is started, so the zoom is not repeated and a later End
            // finds no timer and returns.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                              _equipment.HttpPort,
                                              _equipment.UserName,
                                              _equipment.Password,
                                              _equipment.ProxySetting,
                                              _equipment.ProxyName,
                                              _equipment.ProxyPort,
                                              _equipment.HealthCheckResult,
                                              "Drag_Zoom_Cgi_FishEyeCamera",
                                              _args,
                                              _equipment.SslFlag,
                                              _equipment.Authentication,
                                              out value);

            if (value != 0 && _error == 0)
            {
                _equipment.Certificate_Error(value, chNo);
            }
            _error = value;
        }
        #endregion


        #region プライベートメソッド

        /// <summary> タイマー初期化、パン・チルト回転開始</summary>
        private void TimerStart(int chNo)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.LEVEL3, "CameraPanTiltComponent.TimerStart()");
            int value = 0;
            // The first send happens on the caller's thread before the timer exists, so a movement
            // reacts at once instead of after the first interval.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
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
                                              _equipment.Authentication, out value);

            if (value != 0 && _error == 0)
            {
                _equipment.Certificate_Error(value, chNo);
            }
            _error = value;

            // Set up under the same lock that PanTiltClock and StopTimer take, so a tick never
            // sees a half-configured timer or a stale _chNo.
            lock (this)
            {
                // A fresh Timer for each start; any earlier one was disposed by the StopTimer call
                // in the starting method.
                _timer = new Timer();
                _timer.Elapsed += new ElapsedEventHandler(PanTiltClock);
                _timer.Interval = _interval;
                // One-shot: PanTiltClock re-enables it after each send, so repeated sends from
                // this timer cannot overlap even when a request takes longer than the interval.
                _timer.AutoReset = false;  // 一度だけ通知を行う
                _timer.Enabled = true;
                _chNo = chNo;
            }
        }

        /// <summary>一定時間ごとに発生するデリゲートメソッド</summary>
        private void PanTiltClock(Object sender, ElapsedEventArgs e)
        {
            // スレッドロック
            lock (this)
            {
                // A null timer means StopTimer ran while this tick waited for the lock; in that
                // case nothing is sent and the timer is not re-armed.
                if (_timer != null)
                {
                    APLog.Print("FishEyeCamera", APLog.LogLevel.LEVEL3, "CameraPanTiltComponent.PanTiltClock() cgi=" + _cgiName);
                    // The send runs while the lock is held, so a StopTimer call from another
                    // thread waits until this request has finished.
                    int value = 0;
                    // 駆動を継続し続けるためにCGI送信
                    ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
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
                                                        _equipment.Authentication, out value);

                    if (value != 0 && _error == 0)
                    {
                        _equipment.Certificate_Error(value, _chNo);
                    }
                    _error = value;
                    // Re-arming after the send turns the one-shot timer into a repeat; StopTimer
                    // disposing it and setting the field to null is what breaks the chain.
                    _timer.Enabled = true;  // タイマ再開
                }
            }
        }
        #endregion

        /// <summary>
        /// Pan and tilt use the same conversion; the two names only mark which axis a value belongs
        /// to.
        /// </summary>
        private static int ChangeCoordinatesPan(int coordinates)
        {
            return Change16Param(coordinates);
        }
        private static int ChangeCoordinatesTilt(int coordinates)
        {
            return Change16Param(coordinates);
        }

        private static int Change16Param(int coordinates)
        {
            // Mirrors the coordinate around 16: 0 gives 16, 16 gives 0, and 20 gives -4.
            int value = 16 - coordinates;
            // Clamps the result to -16..16. After the subtraction, coordinates at or below 0 hit
            // the upper bound and coordinates at or above 32 hit the lower one.
            if (value >= 16)
            {
                value = 16;
            }
            else if (value <= -16)
            {
                value = -16;
            }
            return value;
        }
        /// <summary>
        /// Handles a screen click. If the camera supports click centering, it sends the original
        /// click coordinates. Otherwise, if direct control is supported, it sends one pad step
        /// converted as in Start, with no four-PTZ suffix.
        /// </summary>
        public void ScreenPt(int chNo, int coordinatesX, int coordinatesY,
                             int coordinatesX_org, int coordinatesY_org, int fourPtzNo)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.LEVEL3, "CameraPanTiltComponent.ScreenPt()");

            // 魚眼PTZ有効／無効 有効(On)以外は動作しない
            if (_equipment.EncoderChDictionary[chNo].LogOnInfo.FishEyePTZEnabled != FishEyePTZEnabledType.On)
            {
                // Here the PTZ flag is checked before any capability, the reverse of the other
                // entry points; either failure simply returns.
                return;
            }

            if (!CapabilityInfoCommon.CheckClickCenteringFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                //カメラが操作対象かチェック
                if (!CapabilityInfoCommon.CheckDirectCtrl16Function(_equipment.DispCatalogName, _equipment.Version))
                {
                    return;
                }
                // Both branches stop a running repeat first and send just once; neither starts a
                // timer.
                StopTimer();

                _args = new string[2];
                _args[0] = Convert.ToString(ChangeCoordinatesPan(coordinatesX));
                _args[1] = Convert.ToString(ChangeCoordinatesTilt(coordinatesY));

                int value = 0;
                ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                              _equipment.HttpPort,
                                              _equipment.UserName,
                                              _equipment.Password,
                                              _equipment.ProxySetting,
                                              _equipment.ProxyName,
                                              _equipment.ProxyPort,
                                              _equipment.HealthCheckResult,
                                              "Pt_Pad_Cgi_FishEyeCamera",
                                              _args,
                                              _equipment.SslFlag,
                                              _equipment.Authentication, out value);

                if (value != 0 && _error == 0)
                {
                    _equipment.Certificate_Error(value, chNo);
                }
                _error = value;
            }
            else
            {
                StopTimer();

                _args = new string[3];
                _args[0] = Convert.ToString(coordinatesX_org);//移動回転値ではなく座標をセット
                _args[1] = Convert.ToString(coordinatesY_org);//移動回転値ではなく座標をセット
                // Same fixed trailing 640 as DragAndZoom.
                _args[2] = Convert.ToString(640);

                int value = 0;
                ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                              _equipment.HttpPort,
                                              _equipment.UserName,
                                              _equipment.Password,
                                              _equipment.ProxySetting,
                                              _equipment.ProxyName,
                                              _equipment.ProxyPort,
                                              _equipment.HealthCheckResult,
                                              "Click_Centering_Cgi_FishEyeCamera",
                                              _args,
                                              _equipment.SslFlag,
                                              _equipment.Authentication, out value);
                if (value != 0 && _error == 0)
                {
                    _equipment.Certificate_Error(value, chNo);
                }
                _error = value;
            }
        }
        /// <summary>コントロールタイマーを停止する</summary>
        private void StopTimer()
        {
            lock (this)
            {
                // With no timer this does nothing, so _error and _chNo are kept, and a second call
                // in a row has no effect.
                if (_timer != null)
                {
                    // A tick already waiting on the lock will then find _timer null and return
                    // without sending or re-arming.
                    _timer.Dispose();
                    _timer = null;
                    // Clearing _error lets the first failure of the next movement report again.
                    _error = 0;
                    _chNo = 0;
                }
            }
        }

        #region 200/300/350用 ダミー
        /// <summary>[I/F] 50型ダイレクトコントロールデジタルズーム(待受)モードで動作を開始する</summary>
        public virtual void Asr500PanTiltStandby(int chNo)
        {
        }

        /// <summary>[I/F] 50型ダイレクトコントロールデジタルズーム(待受)モード解除する</summary>
        public virtual void Asr500PanTiltStandbyEnd()
        {
        }

        /// <summary>[I/F] ダイレクトコントロールデジタルズームモードで動作を開始する</summary>
        public virtual void ASR500DirectStart(int chNo, int pan, int tilt, int zoom, string direct, int fourPtzNo)
        {
        }

        /// <summary>ASR500 プリセットレジスト要求</summary>
        public virtual void ASR500PresetRegRequest(uint chNo, int presetNo, string presetName)
        {
        }

        /// <summary>ASR500 プリセットセット要求</summary>
        public virtual void ASR500PresetSetRequest(uint chNo, uint presetNo)
        {
        }

        /// <summary>ASR500 プリセットデリート要求</summary>
        public virtual void ASR500PresetDelRequest(uint chNo, uint presetNo)
        {
        }

        /// <summary>[I/F] ダイレクトコントロールデジタルズームモードが現在開かれているかを調べる</summary>
        public virtual bool Asr500PanTiltOpenCheck()
        {
            // This component keeps no such mode: the other members in this region have empty
            // bodies, so there is nothing open to report.
            return false;
        }

        #endregion
    }
}
