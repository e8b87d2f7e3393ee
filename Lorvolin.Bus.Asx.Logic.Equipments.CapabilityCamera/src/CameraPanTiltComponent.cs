/*
 * Drives a camera's pan and tilt, drag zoom and click centering by posting named CGI commands with
 * string arguments through ControlCgiSender to the equipment held in _equipment. Each entry point
 * first asks CapabilityInfoCommon whether the camera's catalog name and version support the needed
 * function; if not, it either forwards the request to SwivelControlManager, for a licensed swivel
 * connection of the matching type, or does nothing. Continuous moves (Start and the eight
 * direction methods) store _cgiName and _args, post once, then let a one-shot timer resend the
 * same command about every second until End, PtPadEnd or another command calls StopTimer. One-off
 * commands (PtPadEnd, DragAndZoom, ScreenPt) stop any repeat, overwrite the shared _args and post
 * once under a local CGI name. When CheckRS485Function holds, every command uses its _RS485 CGI
 * name and gets an extra "on" argument. Certificate_Error is raised only when a non-zero error
 * follows a zero _error, and StopTimer resets _error.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System;
using System.Timers;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
    /// <summary>
    /// カメラ雲台制御クラス
    /// </summary>
    public class CameraPanTiltComponent : ICameraPanTilt , ICommand
    {
        #region private変数
        /// <summary>CGIパラメータ</summary>
        private String[] _args = null;
        /// <summary>定期実行するタイマー</summary>
        private System.Timers.Timer _timer = null;
        /// <summary>設備情報</summary>
        private CapabilityCameraComponent _equipment = null;
        /// <summary>CGIエラー</summary>
        private int _error = 0;
        /// <summary>タイマーのインターバル </summary>
        private int _interval = 1000;
        /// <summary>cgi名 </summary>
        private String _cgiName = "";
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">設備情報</param>
        public CameraPanTiltComponent(IEquipment equipment)
        {
            // The cast throws InvalidCastException for any other IEquipment type, so only a
            // CapabilityCameraComponent can back this component; every later method reads host,
            // port, credentials, proxy, SSL and capability data from it.
            APLog.Print("CapabilityCamera", APLog.LogLevel.Debug, "CameraPanTiltComponent.CameraPanTiltComponent()");
            this._equipment = (CapabilityCameraComponent)equipment;
        }
        #endregion

        #region ICameraPanTilt メンバ
        /// <summary>
        /// 画面をサイコロ状の16分割した時のPT座標移動し、CGI発動し続けます。
        /// </summary>
        /// <param name="chNo"></param>
        /// <param name="coordinatesX"></param>
        /// <param name="coordinatesY"></param>
        public virtual void Start(int chNo, int coordinatesX, int coordinatesY, int fourPtzNo)
        {
            // Starts a continuous move toward a cell of the 16-step grid. Each coordinate goes
            // through Change16Param (16 minus the value, clamped to -16..16). For example,
            // coordinatesX 4 and coordinatesY 20 give pan "12" and tilt "-4". Unlike the direction
            // methods, this one is gated by CheckDirectCtrl16Function, the same check PtPadEnd
            // uses to end the move.
            APLog.Print("CapabilityCamera", APLog.LogLevel.Debug, "CameraPanTiltComponent.Start()");

            // ダイレクトコントロール研究開発16機能対応
            if(!CapabilityInfoCommon.CheckDirectCtrl16Function(this._equipment.DispCatalogName, this._equipment.Version))
            {
                // The swivel fallback runs only if the licence option list holds OP_SWIVEL_CONNECT
                // and the equipment's Mikami value equals MikamiType.Mikami; it gets the raw
                // coordinates, not the converted ones.
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.OP_SWIVEL_CONNECT)
                    && (MikamiType.Mikami == this._equipment.Mikami))
                {
                    SwivelControlManager.Instance.StartPanTilt(this._equipment.ConvertedHostName, coordinatesX, coordinatesY);
                }
                // The early return skips StopTimer and TimerStart, so the CGI repeat state is left
                // as it was.
                return;
            }

            // Any running repeat is disposed first so that only one timer resends _args. A timer
            // still alive would start sending the new command.
            StopTimer();

            // カメラ動作向上機能RS485接続対応
            if (CapabilityInfoCommon.CheckRS485Function(this._equipment.DispCatalogName, this._equipment.Version))
            {
                // RS485 form: converted pan, converted tilt, then the literal "on"; the form below
                // sends only the two numbers.
                _args = new String[3]
                             {
                                 Convert.ToString(ChangeCoordinatesPan(coordinatesX))
                                 , Convert.ToString(ChangeCoordinatesTilt(coordinatesY))
                                 , "on"
                             };
                // Stored in a field rather than a local because PanTiltClock reads _cgiName on
                // every tick.
                this._cgiName = "Pt_Pad_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                _args = new String[2]
                             {
                                 Convert.ToString(ChangeCoordinatesPan(coordinatesX))
                                 , Convert.ToString(ChangeCoordinatesTilt(coordinatesY))
                             };
                this._cgiName = "Pt_Pad_Cgi_CapabilityCamera";
            }
            // TimerStart posts the first command at once and then arms the one-second repeat.
            TimerStart();
        }

        /// <summary>
        /// ダウンを実行する。
        /// </summary>
        /// <param name="chNo"></param>
        public virtual void Down(int chNo, int fourPtzNo)
        {
            // Same flow as Start, but gated by CheckCamCtrlFunction and sending fixed steps
            // instead of converted coordinates: here pan 0 and tilt 4. Across the direction
            // methods, Down sends tilt 4 and Up tilt -4, Right sends pan 4 and Left pan -4, and
            // the four diagonals combine one of each.
            APLog.Print("CapabilityCamera", APLog.LogLevel.Debug, "CameraPanTiltComponent.Down()");

            // ダイレクトコントロール研究開発16機能対応
            if (!CapabilityInfoCommon.CheckCamCtrlFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                // Same licence option and Mikami test as in Start; without both, the call does
                // nothing.
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.OP_SWIVEL_CONNECT)
                    && (MikamiType.Mikami == this._equipment.Mikami))
                {
                    SwivelControlManager.Instance.PanTiltDown(this._equipment.ConvertedHostName);
                    // The 500 ms sleep blocks the calling thread after the swivel command. The
                    // swivel move is not stopped here; End and PtPadEnd are the methods that call
                    // SwivelControlManager.Stop.
                    System.Threading.Thread.Sleep(500);
                }

                // Returns whether or not the swivel path ran, leaving any CGI repeat untouched.
                return;
            }

            // Besides ending the previous repeat, StopTimer resets _error, so a certificate error
            // on this move's first post is reported even if the previous move had one.
            StopTimer();

            // カメラ動作向上機能RS485接続対応
            if (CapabilityInfoCommon.CheckRS485Function(this._equipment.DispCatalogName, this._equipment.Version))
            {
                // Pan 0, tilt 4, then "on" for the RS485 connection.
                _args = new String[3]
                         {
                             "0"
                             , "4"
                             , "on"
                         };
                this._cgiName = "Pt_Down_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                _args = new String[2]
                         {
                             "0"
                             , "4"
                         };
                this._cgiName = "Pt_Down_Cgi_CapabilityCamera";
            }
            // Posts once now and repeats every second until stopped.
            TimerStart();
        }
        /// <summary>
        /// 左を実行する。
        /// </summary>
        /// <param name="chNo"></param>
        public virtual void Left(int chNo, int fourPtzNo)
        {
            // Same steps as Down with pan -4, tilt 0 and the Pt_Left CGI names.
            APLog.Print("CapabilityCamera", APLog.LogLevel.Debug, "CameraPanTiltComponent.Left()");

            // ダイレクトコントロール研究開発16機能対応
            if (!CapabilityInfoCommon.CheckCamCtrlFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                // Swivel fallback, gated as in the other direction methods.
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.OP_SWIVEL_CONNECT)
                    && (MikamiType.Mikami == this._equipment.Mikami))
                {
                    SwivelControlManager.Instance.PanTiltLeft(this._equipment.ConvertedHostName);
                    System.Threading.Thread.Sleep(500);
                }

                return;
            }

            // Ends any earlier repeat and clears _error before _args and _cgiName are replaced.
            StopTimer();

            // カメラ動作向上機能RS485接続対応
            if (CapabilityInfoCommon.CheckRS485Function(this._equipment.DispCatalogName, this._equipment.Version))
            {
                // Pan -4 and tilt 0; the sign of the first value is the only difference from
                // Right.
                _args = new String[3]
                         {
                             "-4"
                             , "0"
                             , "on"
                         };
                this._cgiName = "Pt_Left_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                _args = new String[2]
                         {
                             "-4"
                             , "0"
                         };
                this._cgiName = "Pt_Left_Cgi_CapabilityCamera";
            }
            // Starts the one-second repeat of the Pt_Left command.
            TimerStart();
        }
        /// <summary>
        /// 左下を実行する。
        /// </summary>
        /// <param name="chNo"></param>
        public virtual void LeftDown(int chNo, int fourPtzNo)
        {
            // Same steps as Down with pan -4 and tilt 4 (Left's pan plus Down's tilt) and the
            // Pt_Ld CGI names.
            APLog.Print("CapabilityCamera", APLog.LogLevel.Debug, "CameraPanTiltComponent.LeftDown()");

            // ダイレクトコントロール研究開発16機能対応
            if (!CapabilityInfoCommon.CheckCamCtrlFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.OP_SWIVEL_CONNECT)
                    && (MikamiType.Mikami == this._equipment.Mikami))
                {
                    SwivelControlManager.Instance.PanTiltLeftDown(this._equipment.ConvertedHostName);
                    System.Threading.Thread.Sleep(500);
                }

                return;
            }

            // Stops the previous repeat before this diagonal's arguments overwrite the shared
            // fields.
            StopTimer();

            // カメラ動作向上機能RS485接続対応
            if (CapabilityInfoCommon.CheckRS485Function(this._equipment.DispCatalogName, this._equipment.Version))
            {
                _args = new String[3]
                         {
                             "-4"
                             , "4"
                             , "on"
                         };
                this._cgiName = "Pt_Ld_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                _args = new String[2]
                         {
                             "-4"
                             , "4"
                         };
                this._cgiName = "Pt_Ld_Cgi_CapabilityCamera";
            }
            // Starts the one-second repeat of the Pt_Ld command.
            TimerStart();
        }
        /// <summary>
        /// 右下を実行する。
        /// </summary>
        /// <param name="chNo"></param>
        public virtual void RightDown(int chNo, int fourPtzNo)
        {
            // Same steps as Down with pan 4 and tilt 4 (Right's pan plus Down's tilt) and the
            // Pt_Rd CGI names.
            APLog.Print("CapabilityCamera", APLog.LogLevel.Debug, "CameraPanTiltComponent.RightDown()");

            // ダイレクトコントロール研究開発16機能対応
            if (!CapabilityInfoCommon.CheckCamCtrlFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.OP_SWIVEL_CONNECT)
                    && (MikamiType.Mikami == this._equipment.Mikami))
                {
                    SwivelControlManager.Instance.PanTiltRightDown(this._equipment.ConvertedHostName);
                    System.Threading.Thread.Sleep(500);
                }

                return;
            }

            // Stops the previous repeat before the shared fields change.
            StopTimer();

            // カメラ動作向上機能RS485接続対応
            if (CapabilityInfoCommon.CheckRS485Function(this._equipment.DispCatalogName, this._equipment.Version))
            {
                _args = new String[3]
                         {
                             "4"
                             , "4"
                             , "on"
                         };
                this._cgiName = "Pt_Rd_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                _args = new String[2]
                         {
                             "4"
                             , "4"
                         };
                this._cgiName = "Pt_Rd_Cgi_CapabilityCamera";
            }
            // Starts the one-second repeat of the Pt_Rd command.
            TimerStart();
        }
        /// <summary>
        /// 右を実行する。
        /// </summary>
        /// <param name="chNo"></param>
        public virtual void Right(int chNo, int fourPtzNo)
        {
            // Same steps as Down with pan 4 and tilt 0 and the Pt_Right CGI names.
            APLog.Print("CapabilityCamera", APLog.LogLevel.Debug, "CameraPanTiltComponent.Right()");

            // ダイレクトコントロール研究開発16機能対応
            if (!CapabilityInfoCommon.CheckCamCtrlFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.OP_SWIVEL_CONNECT)
                    && (MikamiType.Mikami == this._equipment.Mikami))
                {
                    SwivelControlManager.Instance.PanTiltRight(this._equipment.ConvertedHostName);
                    System.Threading.Thread.Sleep(500);
                }

                return;
            }

            // Stops the previous repeat before the shared fields change.
            StopTimer();

            // カメラ動作向上機能RS485接続対応
            if (CapabilityInfoCommon.CheckRS485Function(this._equipment.DispCatalogName, this._equipment.Version))
            {
                _args = new String[3]
                         {
                             "4"
                             , "0"
                             , "on"
                         };
                this._cgiName = "Pt_Right_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                _args = new String[2]
                         {
                             "4"
                             , "0"
                         };
                this._cgiName = "Pt_Right_Cgi_CapabilityCamera";
            }
            // Starts the one-second repeat of the Pt_Right command.
            TimerStart();
        }
        /// <summary>
        /// 上を実行する。
        /// </summary>
        /// <param name="chNo"></param>
        public virtual void Up(int chNo, int fourPtzNo)
        {
            // Same steps as Down with pan 0 and tilt -4 and the Pt_Up CGI names.
            APLog.Print("CapabilityCamera", APLog.LogLevel.Debug, "CameraPanTiltComponent.Up()");

            // ダイレクトコントロール研究開発16機能対応
            if (!CapabilityInfoCommon.CheckCamCtrlFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.OP_SWIVEL_CONNECT)
                    && (MikamiType.Mikami == this._equipment.Mikami))
                {
                    SwivelControlManager.Instance.PanTiltUp(this._equipment.ConvertedHostName);
                    System.Threading.Thread.Sleep(500);
                }

                return;
            }

            // Stops the previous repeat before the shared fields change.
            StopTimer();

            // カメラ動作向上機能RS485接続対応
            if (CapabilityInfoCommon.CheckRS485Function(this._equipment.DispCatalogName, this._equipment.Version))
            {
                _args = new String[3]
                         {
                             "0"
                             , "-4"
                             , "on"
                         };
                this._cgiName = "Pt_Up_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                _args = new String[2]
                         {
                             "0"
                             , "-4"
                         };
                this._cgiName = "Pt_Up_Cgi_CapabilityCamera";
            }
            // Starts the one-second repeat of the Pt_Up command.
            TimerStart();
        }
        /// <summary>
        /// 左上を実行する。
        /// </summary>
        /// <param name="chNo"></param>
        public virtual void LeftUp(int chNo, int fourPtzNo)
        {
            // Same steps as Down with pan -4 and tilt -4 and the Pt_Lu CGI names.
            APLog.Print("CapabilityCamera", APLog.LogLevel.Debug, "CameraPanTiltComponent.LeftUp()");

            // ダイレクトコントロール研究開発16機能対応
            if (!CapabilityInfoCommon.CheckCamCtrlFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.OP_SWIVEL_CONNECT)
                    && (MikamiType.Mikami == this._equipment.Mikami))
                {
                    SwivelControlManager.Instance.PanTiltLeftUp(this._equipment.ConvertedHostName);
                    System.Threading.Thread.Sleep(500);
                }

                return;
            }

            // Stops the previous repeat before the shared fields change.
            StopTimer();

            // カメラ動作向上機能RS485接続対応
            if (CapabilityInfoCommon.CheckRS485Function(this._equipment.DispCatalogName, this._equipment.Version))
            {
                _args = new String[3]
                         {
                             "-4"
                             , "-4"
                             , "on"
                         };
                this._cgiName = "Pt_Lu_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                _args = new String[2]
                         {
                             "-4"
                             , "-4"
                         };
                this._cgiName = "Pt_Lu_Cgi_CapabilityCamera";
            }
            // Starts the one-second repeat of the Pt_Lu command.
            TimerStart();
        }
        /// <summary>
        /// 右上を実行する。
        /// </summary>
        /// <param name="chNo"></param>
        public virtual void RightUp(int chNo, int fourPtzNo)
        {
            // Same steps as Down with pan 4 and tilt -4 and the Pt_Ru CGI names.
            APLog.Print("CapabilityCamera", APLog.LogLevel.Debug, "CameraPanTiltComponent.RightUp()");

            // ダイレクトコントロール研究開発16機能対応
            if (!CapabilityInfoCommon.CheckCamCtrlFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.OP_SWIVEL_CONNECT)
                    && (MikamiType.Mikami == this._equipment.Mikami))
                {
                    SwivelControlManager.Instance.PanTiltRightUp(this._equipment.ConvertedHostName);
                    System.Threading.Thread.Sleep(500);
                }

                return;
            }

            // Stops the previous repeat before the shared fields change.
            StopTimer();

            // カメラ動作向上機能RS485接続対応
            if (CapabilityInfoCommon.CheckRS485Function(this._equipment.DispCatalogName, this._equipment.Version))
            {
                _args = new String[3]
                         {
                             "4"
                             , "-4"
                             , "on"
                         };
                this._cgiName = "Pt_Ru_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                _args = new String[2]
                         {
                             "4"
                             , "-4"
                         };
                this._cgiName = "Pt_Ru_Cgi_CapabilityCamera";
            }
            // Starts the one-second repeat of the Pt_Ru command.
            TimerStart();
        }
        /// <summary>
        /// 終了を実行する。
        /// </summary>
        public virtual void End(int chNo)
        {
            // Ends a move started by a direction method. It is gated by CheckCamCtrlFunction, like
            // those methods. On the CGI path it only stops the repeat and posts nothing, unlike
            // PtPadEnd, which follows the stop with a zero-move command.
            APLog.Print("CapabilityCamera", APLog.LogLevel.Debug, "CameraPanTiltComponent.End()");

            // ダイレクトコントロール研究開発16機能対応
            if (!CapabilityInfoCommon.CheckCamCtrlFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                // Without the capability, a licensed swivel connection of the matching type is
                // told to stop; this ends the move a direction method's swivel fallback began.
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.OP_SWIVEL_CONNECT)
                    && (MikamiType.Mikami == this._equipment.Mikami))
                {
                    SwivelControlManager.Instance.Stop(this._equipment.ConvertedHostName);
                }
                return;
            }

            // With no repeat running there is nothing to stop, so the method returns without
            // taking the lock.
            if (null == this._timer)
            {
                return;
            }
            // Disposes the timer and clears _error; a tick already waiting on the lock then finds
            // _timer null and sends nothing.
            StopTimer();
        }

        /// <summary>
        /// 雲台のEndの判断
        /// </summary>
        /// <param name="chNo"></param>
        public void PtPadEnd(int chNo)
        {
            // Ends a move begun by Start. It is gated by the same CheckDirectCtrl16Function test
            // as Start. On the CGI path it stops the repeat and then posts one Pt_Pad command with
            // pan 0 and tilt 0.
            APLog.Print("CapabilityCamera", APLog.LogLevel.Debug, "CameraPanTiltComponent.PtPadEnd()");

            // ダイレクトコントロール研究開発16機能対応
            if (!CapabilityInfoCommon.CheckDirectCtrl16Function(this._equipment.DispCatalogName, this._equipment.Version))
            {
                // Swivel fallback mirrors Start's: the licensed connection of the matching type is
                // told to stop.
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.OP_SWIVEL_CONNECT)
                    && (MikamiType.Mikami == this._equipment.Mikami))
                {
                    SwivelControlManager.Instance.Stop(this._equipment.ConvertedHostName);
                }
                return;
            }

            // With no running repeat, the method returns here, so no zero-move command is posted
            // at all.
            if (null == this._timer)
            {
                return;
            }
            // Must come before _args is rewritten below, so a pending tick cannot resend the zero
            // values as a repeating command.
            StopTimer();

            //雲台が動いていなければ終了処理を飛ばす
            //操作パネル上の視野補正方法がクリックセンタリング、ダイレクトコントロール16、スティックの場合は、
            //PtPadEndを行う必要がないため、スティック動作中かどうか判定する。

            string cgiName = "";
            // カメラ動作向上機能RS485接続対応
            if (CapabilityInfoCommon.CheckRS485Function(this._equipment.DispCatalogName, this._equipment.Version))
            {
                // The values are a pan and tilt of 0. This reuses _args, so any timer restarted
                // later repeats whatever was last written here.
                _args = new String[3]
                         {
                              Convert.ToString(0)
                             ,Convert.ToString(0)
                             , "on"
                         };
                // A local name is used, so _cgiName keeps the name of the last repeated command.
                cgiName = "Pt_Pad_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                _args = new String[2]
                         {
                              Convert.ToString(0)
                             ,Convert.ToString(0)
                         };
                cgiName = "Pt_Pad_Cgi_CapabilityCamera";
            }
            // Receives the post's error code through the out argument; 0 means no error.
            int certiErr = 0;
            // A single synchronous post; no timer is armed, so the zero command is not repeated.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                                this._equipment.HttpPort,
                                                this._equipment.UserName,
                                                this._equipment.Password,
                                                this._equipment.ProxySetting,
                                                this._equipment.ProxyName,
                                                this._equipment.ProxyPort,
                                                this._equipment.HealthCheckResult,
                                                cgiName,
                                                _args,
                                                this._equipment.SslFlag,
                                                this._equipment.Authentication,
                                                 out certiErr);

            // Reports only a change from no error to error. StopTimer has just set _error to 0, so
            // any non-zero certiErr from this post is reported.
            if (certiErr != 0 && _error == 0)
            {
                _equipment.Certificate_Error(certiErr);
            }

            // Keeps the latest result so that a run of failing posts raises Certificate_Error
            // once, until a success or StopTimer sets _error back to 0.
            _error = certiErr;
        }

        /// <summary>
        /// ドラッグアンドズーム
        /// </summary>
        /// <param name="chNo"></param>
        public void DragAndZoom(int chNo, int sx, int sy, int ex, int ey)
        {
            // Sends one drag-zoom command built from the drag's start point (sx, sy), its end
            // point (ex, ey) and a fixed 640. It has no swivel fallback: without
            // CheckDragZoomFunction the call does nothing.
            APLog.Print("CapabilityCamera", APLog.LogLevel.Debug, "CameraPanTiltComponent.DragAndZoom()");

            // ダイレクトコントロール研究開発16機能対応
            if (!CapabilityInfoCommon.CheckDragZoomFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                return;
            }

            // A move that is still repeating is stopped first, so its next tick does not send the
            // drag-zoom arguments.
            StopTimer();

            // Local name, so the repeat's _cgiName is not overwritten by this one-off command.
            string cgiName = "";
            // カメラ動作向上機能RS485接続対応
            if (CapabilityInfoCommon.CheckRS485Function(this._equipment.DispCatalogName, this._equipment.Version))
            {
                // RS485 form with six arguments, ending in "on"; the other form has five.
                _args = new String[6]
                         {
                              Convert.ToString(sx)
                             ,Convert.ToString(sy)
                             ,Convert.ToString(ex)
                             ,Convert.ToString(ey)
                             ,Convert.ToString(640)
                             , "on"
                         };
                cgiName = "Drag_Zoom_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                _args = new String[5]
                         {
                              Convert.ToString(sx)
                             ,Convert.ToString(sy)
                             ,Convert.ToString(ex)
                             ,Convert.ToString(ey)
                             ,Convert.ToString(640)
                         };
                cgiName = "Drag_Zoom_Cgi_CapabilityCamera";
            }
            // Set by the post's out argument and then compared with _error, as in every other post
            // here.
            int certiErr = 0;
            // Posted once; no timer follows, so the drag zoom is not resent.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                                this._equipment.HttpPort,
                                                this._equipment.UserName,
                                                this._equipment.Password,
                                                this._equipment.ProxySetting,
                                                this._equipment.ProxyName,
                                                this._equipment.ProxyPort,
                                                this._equipment.HealthCheckResult,
                                                cgiName,
                                                _args,
                                                this._equipment.SslFlag,
                                                this._equipment.Authentication,
                                                 out certiErr);

            // Because StopTimer runs first only when a timer existed, _error may still hold an
            // earlier error here, and then a repeated error is not reported again.
            if (certiErr != 0 && _error == 0)
            {
                _equipment.Certificate_Error(certiErr);
            }

            // Stores this post's result for the next comparison.
            _error = certiErr;

        }

        /// <summary>
        /// タイマー開始
        /// </summary>
        private void TimerStart()
        {
            // Callers set _cgiName and _args and call StopTimer before this, so _timer is null
            // when it is replaced below. The first post is sent synchronously on the caller's
            // thread; only the resends come from the timer.
            APLog.Print("CapabilityCamera", APLog.LogLevel.Debug, "CameraPanTiltComponent.TimerStart()");
            // Filled by the out argument of the first post.
            int certiErr = 0;
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                                this._equipment.HttpPort,
                                                this._equipment.UserName,
                                                this._equipment.Password,
                                                this._equipment.ProxySetting,
                                                this._equipment.ProxyName,
                                                this._equipment.ProxyPort,
                                                this._equipment.HealthCheckResult,
                                                this._cgiName,
                                                _args,
                                                this._equipment.SslFlag,
                                                this._equipment.Authentication,
                                                 out certiErr);

            // Reports the first post's certificate error if the previous state was error-free,
            // which after StopTimer it is, as long as a timer was running.
            if (certiErr != 0 && _error == 0)
            {
                _equipment.Certificate_Error(certiErr);
            }

            // Records the first post's result before the timer starts, so the first tick compares
            // against it.
            _error = certiErr;

            // lock(this) guards against PanTiltClock and StopTimer on this instance, which owns
            // the timer.
            lock (this)
            {
                // A new Timer each time, because StopTimer disposes and clears the old one.
                this._timer = new System.Timers.Timer();
                // Each Elapsed goes to PanTiltClock, which posts the stored command and re-arms
                // the timer.
                this._timer.Elapsed += new System.Timers.ElapsedEventHandler(PanTiltClock);
                // _interval is 1000 ms, so the second post comes about one second after the first.
                this._timer.Interval = this._interval;
                // One-shot firing; PanTiltClock re-enables the timer only after its post returns,
                // so a slow post delays the next tick instead of overlapping it.
                this._timer.AutoReset = false;
                // Starts the count. System.Timers.Timer raises Elapsed on a thread-pool thread, so
                // ticks run on a thread other than the caller's.
                this._timer.Enabled = true;
            }
        }

        /// <summary>
        /// タイマーイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PanTiltClock(object sender, ElapsedEventArgs e)
        {
            // The lock is held for the whole post, so StopTimer waits for a tick in progress to
            // finish before it disposes the timer.
            lock (this)
            {
                // A tick that runs after StopTimer has cleared _timer posts nothing and does not
                // re-arm.
                if (null != this._timer)
                {
                    // Logs the CGI name on every tick, about once a second while a move lasts.
                    APLog.Print("CapabilityCamera", APLog.LogLevel.Debug, "CameraPanTiltComponent.PanTiltClock() cgi=" + this._cgiName);
                    int certiErr = 0;
                    // Resends the same _cgiName and _args that TimerStart posted first.
                    ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                                        this._equipment.HttpPort,
                                                        this._equipment.UserName,
                                                        this._equipment.Password,
                                                        this._equipment.ProxySetting,
                                                        this._equipment.ProxyName,
                                                        this._equipment.ProxyPort,
                                                        this._equipment.HealthCheckResult,
                                                        this._cgiName,
                                                        _args,
                                                        this._equipment.SslFlag,
                                                        this._equipment.Authentication,
                                                         out certiErr);

                    // A failure that repeats on each tick is reported once, because _error stays
                    // non-zero after the first report.
                    if (certiErr != 0 && _error == 0)
                    {
                        _equipment.Certificate_Error(certiErr);

                    }

                    // A successful tick sets _error back to 0, so a later failure is reported
                    // again.
                    _error = certiErr;

                    // Re-arming after the post keeps about one second between the end of one post
                    // and the start of the next.
                    this._timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// 座標(PAN)変換処理
        /// </summary>
        /// <param name="coordinates"></param>
        /// <returns></returns>
        private static int ChangeCoordinatesPan(int coordinates)
        {
            // Pan and tilt share the same mapping through Change16Param.
            return Change16Param(coordinates);
        }
        /// <summary>
        /// 座標(TILT)変換処理
        /// </summary>
        /// <param name="coordinates"></param>
        /// <returns></returns>
        private static int ChangeCoordinatesTilt(int coordinates)
        {
            // Same conversion as for pan.
            return Change16Param(coordinates);
        }
        /// <summary>
        /// 座標変換処理
        /// </summary>
        /// <param name="coordinates"></param>
        /// <returns></returns>
        private static int Change16Param(int coordinates)
        {
            // Maps a grid coordinate to a signed step by subtracting it from 16. For example, 0
            // gives 16, 10 gives 6, 16 gives 0 and 25 gives -9.
            int perDis = 16 - coordinates;
            // Clamps the result to -16..16. For example, 40 gives -24, which becomes -16, and -3
            // gives 19, which becomes 16.
            if (perDis >= 16)
            { perDis = 16; }
            else if (perDis <= -16)
            { perDis = -16; }

            // The returned value always lies between -16 and 16 inclusive.
            return perDis;
        }

        /// <summary>
        /// 画面をクリックしたポインタをPT座標に変換して返還する
        /// </summary>
        /// <param name="chNo"></param>
        /// <param name="coordinatesX"></param>
        /// <param name="coordinatesY"></param>
        public void ScreenPt(int chNo, int coordinatesX, int coordinatesY, int coordinatesX_org, int coordinatesY_org, int fourPtzNo)
        {
            // Handles a click on the picture with one of three paths, none of which starts a
            // timer. With click centering it posts Click_Centering with the original click point
            // and a fixed 640. Otherwise, with direct control 16, it posts one Pt_Pad command with
            // the coordinates converted by Change16Param. Otherwise, for a licensed swivel
            // connection of the matching type, it takes a short swivel step.
            APLog.Print("CapabilityCamera", APLog.LogLevel.Debug, "CameraPanTiltComponent.ScreenPt()");
            // Set to 0 before each post in the two CGI paths, then filled by the post's out
            // argument.
            int certiErr;

            //操作パネル上の視野補正方法が、クリックセンタリング以外の場合
            if (!CapabilityInfoCommon.CheckClickCenteringFunction(this._equipment.DispCatalogName, this._equipment.Version))
            {
                // Reached only when click centering is unavailable; without direct control 16 as
                // well, only the swivel step remains.
                if (!CapabilityInfoCommon.CheckDirectCtrl16Function(this._equipment.DispCatalogName, this._equipment.Version))
                {
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.OP_SWIVEL_CONNECT)
                        && (MikamiType.Mikami == this._equipment.Mikami))
                    {
                        // Start, a blocking 500 ms wait, then Stop give one short step from a
                        // click instead of a continuous move; the caller's thread is held for the
                        // half second.
                        SwivelControlManager.Instance.StartPanTilt(this._equipment.ConvertedHostName, coordinatesX, coordinatesY);
                        System.Threading.Thread.Sleep(500);
                        SwivelControlManager.Instance.Stop(this._equipment.ConvertedHostName);
                    }

                    // Returns whether or not the swivel step ran.
                    return;
                }

                // Clears any repeat so that its next tick cannot resend these one-off _args.
                StopTimer();

                string cgiName = "";
                // カメラ動作向上機能RS485接続対応
                if (CapabilityInfoCommon.CheckRS485Function(this._equipment.DispCatalogName, this._equipment.Version))
                {
                    // For example, a click mapped to coordinatesX 24 and coordinatesY 8 gives pan
                    // "-8" and tilt "8".
                    _args = new String[3]
                             {
                                 Convert.ToString(ChangeCoordinatesPan(coordinatesX))
                                 , Convert.ToString(ChangeCoordinatesTilt(coordinatesY))
                                 , "on"
                             };
                    // Same CGI as Start, but posted once instead of repeated.
                    cgiName = "Pt_Pad_Cgi_CapabilityCamera_RS485";
                }
                else
                {
                    _args = new String[2]
                             {
                                 Convert.ToString(ChangeCoordinatesPan(coordinatesX))
                                 , Convert.ToString(ChangeCoordinatesTilt(coordinatesY))
                             };
                    cgiName = "Pt_Pad_Cgi_CapabilityCamera";
                }
                certiErr = 0;
                // A single post of the converted point; the result is then checked like every
                // other post.
                ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                                this._equipment.HttpPort,
                                                this._equipment.UserName,
                                                this._equipment.Password,
                                                this._equipment.ProxySetting,
                                                this._equipment.ProxyName,
                                                this._equipment.ProxyPort,
                                                this._equipment.HealthCheckResult,
                                                cgiName,
                                                _args,
                                                this._equipment.SslFlag,
                                                this._equipment.Authentication,
                                                 out certiErr);

                // Reported only on a change from no error to error.
                if (certiErr != 0 && _error == 0)
                {
                    _equipment.Certificate_Error(certiErr);
                }

                _error = certiErr;

                // Keeps the click-centering path below from also running.
                return;
            }

            // Stops any repeat from Start or a direction method before _args is overwritten with
            // the click point.
            StopTimer();

            string cgiNameNew = "";
            // カメラ動作向上機能RS485接続対応
            if (CapabilityInfoCommon.CheckRS485Function(this._equipment.DispCatalogName, this._equipment.Version))
            {
                // Uses the unconverted click coordinates, unlike the Pt_Pad path above, followed
                // by a fixed 640 and, for RS485, "on".
                _args = new String[4]
                         {
                             Convert.ToString(coordinatesX_org)
                             , Convert.ToString(coordinatesY_org)
                             , Convert.ToString(640)
                             , "on"
                         };
                // Held in a local, so _cgiName still names the last repeated command.
                cgiNameNew = "Click_Centering_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                _args = new String[3]
                         {
                             Convert.ToString(coordinatesX_org)
                             , Convert.ToString(coordinatesY_org)
                             , Convert.ToString(640)
                         };
                cgiNameNew = "Click_Centering_Cgi_CapabilityCamera";
            }

            // Reset before the out call, as in the Pt_Pad path.
            certiErr = 0;
            // One post of the click-centering command.
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName,
                                                this._equipment.HttpPort,
                                                this._equipment.UserName,
                                                this._equipment.Password,
                                                this._equipment.ProxySetting,
                                                this._equipment.ProxyName,
                                                this._equipment.ProxyPort,
                                                this._equipment.HealthCheckResult,
                                                cgiNameNew,
                                                _args,
                                                this._equipment.SslFlag,
                                                this._equipment.Authentication,
                                                 out certiErr);

            // Same error-change rule as every other post.
            if (certiErr != 0 && _error == 0)
            {
                _equipment.Certificate_Error(certiErr);
            }

            // Records this post's result for the next comparison.
            _error = certiErr;
        }

        /// <summary>
        /// タイマーの破棄
        /// </summary>
        private void StopTimer()
        {
            // Disposes and clears the timer under the lock. It also clears _error so the
            // next certificate error is reported again. If no timer exists, it does nothing, so
            // repeated calls are harmless.
            lock (this)
            {
                if (null != this._timer)
                {
                    // After Dispose, any tick that still runs finds _timer null and does nothing.
                    this._timer.Dispose();
                    this._timer = null;

                    _error = 0;
                }
            }
        }
        #endregion

        /// <summary>
        /// Empty and virtual, so this call does nothing unless a subclass overrides it; the same
        /// holds for every Asr500 and ASR500 member below.
        /// </summary>
        public virtual void Asr500PanTiltStandby(int chNo)
        {
        }
        /// <summary>
        /// Does nothing here; a subclass can supply the end of the standby.
        /// </summary>
        public virtual void Asr500PanTiltStandbyEnd()
        {
        }

        /// <summary>
        /// 雲台/ズーム連動ダイレクトスタートの実行
        /// </summary>
        public virtual void ASR500DirectStart(int chNo, int pan, int tilt, int zoom, string direct, int fourPtzNo)
        {
        }

        /// <summary>
        /// 雲台カメラに対し、プリセット番号に対する設定を登録
        /// </summary>
        /// <param name="chNo"></param>
        /// <param name="presetNo"></param>
        /// <param name="presetName"></param>
        public virtual void ASR500PresetRegRequest(uint chNo, int presetNo, string presetName)
        {
        }

        /// <summary>
        /// 雲台カメラに対し、プリセット番号の呼び出しを指示
        /// </summary>
        /// <param name="chNo"></param>
        /// <param name="presetNo"></param>
        public virtual void ASR500PresetSetRequest(uint chNo, uint presetNo)
        {
        }

        /// <summary>
        /// 雲台カメラに対し、プリセット番号に対する設定を削除
        /// </summary>
        /// <param name="chNo"></param>
        /// <param name="presetNo"></param>
        public virtual void ASR500PresetDelRequest(uint chNo, uint presetNo)
        {
        }

        /// <summary>
        /// Always returns false in this class; a subclass can override it.
        /// </summary>
        public virtual bool Asr500PanTiltOpenCheck()
        {
            return false;
        }

    }
}
