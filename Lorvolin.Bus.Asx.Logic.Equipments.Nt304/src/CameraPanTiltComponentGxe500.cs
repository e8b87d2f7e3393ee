/*
 * Drives pan and tilt through ControlCgiSender posts, either repeated while a move is held or sent
 * once for click-centering. Each move method stops any running timer, stores the CGI name and
 * arguments in _cgiName and _args, and calls TimerStart. TimerStart posts immediately, then arms a
 * one-shot timer whose handler PanTiltClock re-posts the same request every _interval milliseconds
 * and re-arms itself. End, PtPadEnd or the next move ends the repetition through StopTimer. _error
 * holds the last certificate result, so Certificate_Error fires only when an error first appears.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System;
using System.Globalization;
using System.Timers;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
    /// パンチルトコンポーネントクラス
    /// </summary>
    public class CameraPanTiltComponentGxe500 : ICameraPanTilt, ICommand
    {
        #region CONST
        /// <summary>
        /// 送信間隔
        /// </summary>
        private int _interval = 1000;
        #endregion


        #region フィールド
        /// <summary>
        /// CGI名
        /// </summary>
        private string _cgiName;
        /// <summary>
        /// CGI引数
        /// </summary>
        private string[] _args;
        /// <summary>
        /// 送信タイマ
        /// </summary>
        private Timer _timer;
        /// <summary>
        /// Nt304コンポーネント
        /// </summary>
        private Nt304Component _equipment;
        /// <summary>
        /// エラーフラグ
        /// </summary>
        private int _error;
        /// <summary>
        /// 機器CHNo
        /// </summary>
        private int _chNo;
        #endregion
        
        
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">[I] Nt304コンポーネント</param>
        public CameraPanTiltComponentGxe500(IEquipment equipment)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraPanTiltComponentGxe500.CameraPanTiltComponent()");
            // The cast needs the IEquipment to be an Nt304Component; any other implementation
            // throws InvalidCastException here.
            this._equipment = (Nt304Component)equipment;
        }
        #endregion


        #region メソッド

        /// <summary>
        /// スタート位置から始点Bへ移動する。
        /// </summary>
        /// <param name="chNo">[I] チャンネルNo</param>
        /// <param name="coordinatesX">[I] 座標X</param>
        /// <param name="coordinatesY">[I] 座標Y</param>
        /// <exception cref="Lorvolin.Bus.Asx.FW.EquipmentControl.CcHttpConnectionException">
        /// CgiLib.HttpConnectionのコンストラクタで発生する例外と同じです。
        /// </exception> 
        public virtual void Start(int chNo, int coordinatesX, int coordinatesY, int fourPtzNo)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraPanTiltComponentGxe500.Start()");
            // Stops any earlier repetition first, so only one timer runs at a time; the new _args
            // then replace the old ones before the first post.
            StopTimer();
            _args = new string[3];
            // Pad arguments are the mapped encoder channel, then the pan and tilt offsets from
            // Change16Param. Example: coordinatesX 4 and coordinatesY 20 give pan 12 and tilt -4,
            // so the arguments are channel, "12", "-4".
            EncoderChInfo encChInfo = this._equipment.EncoderChDictionary[chNo];
            _args[0] = Convert.ToString(encChInfo.ChNumber, CultureInfo.CurrentCulture);
            _args[1] = Convert.ToString(ChangeCoordinatesPan(coordinatesX), CultureInfo.CurrentCulture);
            _args[2] = Convert.ToString(ChangeCoordinatesTilt(coordinatesY), CultureInfo.CurrentCulture);
            _cgiName = Nt304Component.CGI_NAME_PT_PAD;

            // TimerStart reads the _cgiName and _args set above, so those assignments must come
            // first.
            TimerStart(chNo);
        }
        
        
        /// <summary>
        /// 下へ移動する。
        /// </summary>
        /// <param name="chNo">[I] チャンネルNo</param>
        /// <exception cref="Lorvolin.Bus.Asx.FW.EquipmentControl.CcHttpConnectionException">
        /// CgiLib.HttpConnectionのコンストラクタで発生する例外と同じです。
        /// </exception> 
        public virtual void Down(int chNo, int fourPtzNo)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraPanTiltComponentGxe500.Down()");
            StopTimer();
            _args = new string[3];
            // Direction calls share one layout: horizontal step, vertical step, then mapped
            // channel. Down uses 0,4; Left is -4,0, Right 4,0 and Up 0,-4, and the diagonals
            // combine these. A negative horizontal step is left and a negative vertical step is
            // up.
            _args[0] = "0";
            _args[1] = "4";
            // Unlike Start, the channel goes last here. An unknown chNo throws
            // KeyNotFoundException after StopTimer has already ended any previous move, so a
            // failed call still stops the earlier repeated requests.
            EncoderChInfo encChInfo = this._equipment.EncoderChDictionary[chNo];
            _args[2] = encChInfo.ChNumber.ToString(CultureInfo.CurrentCulture);
            _cgiName = Nt304Component.CGI_NAME_PT_DOWN;

            // Like every move, this keeps posting until End, PtPadEnd or another move call,
            // because the timer re-posts the request with no limit.
            TimerStart(chNo);
        }
        
        
        /// <summary>
        /// 左へ移動する。
        /// </summary>
        /// <param name="chNo">[I] チャンネルNo</param>
        /// <exception cref="Lorvolin.Bus.Asx.FW.EquipmentControl.CcHttpConnectionException">
        /// CgiLib.HttpConnectionのコンストラクタで発生する例外と同じです。
        /// </exception> 
        public virtual void Left(int chNo, int fourPtzNo)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraPanTiltComponentGxe500.Left()");
            StopTimer();
            _args = new string[3];
            _args[0] = "-4";
            _args[1] = "0";
            EncoderChInfo encChInfo = this._equipment.EncoderChDictionary[chNo];
            _args[2] = encChInfo.ChNumber.ToString(CultureInfo.CurrentCulture);                
            // Each direction method also sets its own CGI name, so the direction is carried both
            // by the CGI name and by the step pair.
            _cgiName = Nt304Component.CGI_NAME_PT_LEFT;

            TimerStart(chNo);
        }


        /// <summary>
        /// 左下へ移動する。
        /// </summary>
        /// <param name="chNo">[I] チャンネルNo</param>
        /// <exception cref="Lorvolin.Bus.Asx.FW.EquipmentControl.CcHttpConnectionException">
        /// CgiLib.HttpConnectionのコンストラクタで発生する例外と同じです。
        /// </exception> 
        public virtual void LeftDown(int chNo, int fourPtzNo)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraPanTiltComponentGxe500.LeftDown()");
            StopTimer();
            _args = new string[3];
            // Diagonals use both steps at once: LeftDown is -4 horizontally and 4 vertically.
            _args[0] = "-4";
            _args[1] = "4";
            EncoderChInfo encChInfo = this._equipment.EncoderChDictionary[chNo];
            _args[2] = encChInfo.ChNumber.ToString(CultureInfo.CurrentCulture);
            _cgiName = Nt304Component.CGI_NAME_PT_LEFT_DOWN;

            TimerStart(chNo);
        }
        
        
        /// <summary>
        /// 右下へ移動する。
        /// </summary>
        /// <param name="chNo">[I] チャンネルNo</param>
        /// <exception cref="Lorvolin.Bus.Asx.FW.EquipmentControl.CcHttpConnectionException">
        /// CgiLib.HttpConnectionのコンストラクタで発生する例外と同じです。
        /// </exception> 
        public virtual void RightDown(int chNo, int fourPtzNo)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraPanTiltComponentGxe500.RightDown()");
            StopTimer();
            _args = new string[3];
            _args[0] = "4";
            _args[1] = "4";
            EncoderChInfo encChInfo = this._equipment.EncoderChDictionary[chNo];
            _args[2] = encChInfo.ChNumber.ToString(CultureInfo.CurrentCulture);
            _cgiName = Nt304Component.CGI_NAME_PT_RIGHT_DOWN;

            TimerStart(chNo);
        }
        
        
        /// <summary>
        /// 右へ移動する。
        /// </summary>
        /// <param name="chNo">[I] チャンネルNo</param>
        /// <exception cref="Lorvolin.Bus.Asx.FW.EquipmentControl.CcHttpConnectionException">
        /// CgiLib.HttpConnectionのコンストラクタで発生する例外と同じです。
        /// </exception> 
        public virtual void Right(int chNo, int fourPtzNo)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraPanTiltComponentGxe500.Right()");
            StopTimer();
            _args = new string[3];
            // Right mirrors Left: step 4 horizontally, 0 vertically.
            _args[0] = "4";
            _args[1] = "0";
            EncoderChInfo encChInfo = this._equipment.EncoderChDictionary[chNo];
            _args[2] = encChInfo.ChNumber.ToString(CultureInfo.CurrentCulture);                
            _cgiName = Nt304Component.CGI_NAME_PT_RIGHT;

            TimerStart(chNo);
        }
        
        
        /// <summary>
        /// 上へ移動する。
        /// </summary>
        /// <param name="chNo">[I] チャンネルNo</param>
        /// <exception cref="Lorvolin.Bus.Asx.FW.EquipmentControl.CcHttpConnectionException">
        /// CgiLib.HttpConnectionのコンストラクタで発生する例外と同じです。
        /// </exception> 
        public virtual void Up(int chNo, int fourPtzNo)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraPanTiltComponentGxe500.Up()");
            StopTimer();
            _args = new string[3];
            _args[0] = "0";
            // Up uses a negative vertical step, the mirror of Down.
            _args[1] = "-4";
            EncoderChInfo encChInfo = this._equipment.EncoderChDictionary[chNo];
            _args[2] = encChInfo.ChNumber.ToString(CultureInfo.CurrentCulture);
            _cgiName = Nt304Component.CGI_NAME_PT_UP;

            TimerStart(chNo);
        }
        
        
        /// <summary>
        /// 左上へ移動する。
        /// </summary>
        /// <param name="chNo">[I] チャンネルNo</param>
        /// <exception cref="Lorvolin.Bus.Asx.FW.EquipmentControl.CcHttpConnectionException">
        /// CgiLib.HttpConnectionのコンストラクタで発生する例外と同じです。
        /// </exception> 
        public virtual void LeftUp(int chNo, int fourPtzNo)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraPanTiltComponentGxe500.LeftUp()");
            StopTimer();
            _args = new string[3];
            _args[0] = "-4";
            _args[1] = "-4";
            EncoderChInfo encChInfo = this._equipment.EncoderChDictionary[chNo];
            _args[2] = encChInfo.ChNumber.ToString(CultureInfo.CurrentCulture);
            _cgiName = Nt304Component.CGI_NAME_PT_LEFT_UP;

            TimerStart(chNo);
        }
        
        
        /// <summary>
        /// 右上へ移動する。
        /// </summary>
        /// <param name="chNo">[I] チャンネルNo</param>
        /// <exception cref="Lorvolin.Bus.Asx.FW.EquipmentControl.CcHttpConnectionException">
        /// CgiLib.HttpConnectionのコンストラクタで発生する例外と同じです。
        /// </exception> 
        public virtual void RightUp(int chNo, int fourPtzNo)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraPanTiltComponentGxe500.RightUp()");
            StopTimer();
            _args = new string[3];
            // RightUp combines Right's 4 with Up's -4.
            _args[0] = "4";
            _args[1] = "-4";
            EncoderChInfo encChInfo = this._equipment.EncoderChDictionary[chNo];
            _args[2] = encChInfo.ChNumber.ToString(CultureInfo.CurrentCulture);
            _cgiName = Nt304Component.CGI_NAME_PT_RIGHT_UP;

            TimerStart(chNo);
        }
        
        
        /// <summary>
        /// 移動を終了する。
        /// </summary>
        /// <param name="chNo">[I] チャンネルNo</param>
        public virtual void End(int chNo)
        {
            // chNo plays no part: End stops the running move whatever channel is passed, even one
            // different from the channel that started it.
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraPanTiltComponentGxe500.End()");

            // 送信停止中であれば何もしない
            if (_timer == null)
            {
                return;
            }

            // End only stops the repetition. No stop request is posted; the device simply stops
            // receiving repeated move requests.
            StopTimer();
        }
        
        
        /// <summary>
        /// パッド座標を指定して画像中央に移動する
        /// </summary>
        /// <param name="chNo">[I] チャンネルNo</param>
        /// <exception cref="Lorvolin.Bus.Asx.FW.EquipmentControl.CcHttpConnectionException">
        /// CgiLib.HttpConnectionのコンストラクタで発生する例外と同じです。
        /// </exception> 
        public void PtPadEnd(int chNo)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraPanTiltComponentGxe500.PtPadEnd()");

            //送信停止中にマウスを離した場合は何もしない
            if (_timer == null)
            {
                // Returning when no timer runs means a pad release without a prior Start posts
                // nothing.
                return;
            }
            // StopTimer clears _error because a timer was running, so the check below reports any
            // non-zero certificate result from this final post.
            StopTimer();
            _args = new string[3];
            EncoderChInfo encChInfo = this._equipment.EncoderChDictionary[chNo];
            // The final pad post sends the channel with pan and tilt offsets of 0, in the same
            // order as Start's arguments.
            _args[0] = Convert.ToString(encChInfo.ChNumber, CultureInfo.CurrentCulture);
            _args[1] = Convert.ToString(0, CultureInfo.CurrentCulture);
            _args[2] = Convert.ToString(0, CultureInfo.CurrentCulture);
    
            int certificateError = 0;
            ControlCgiSender.PostEquipmentCgi(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password,
                                              this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort,
                                              this._equipment.HealthCheckResult, Nt304Component.CGI_NAME_PT_PAD, _args,this._equipment.SslFlag,this._equipment.Authentication,
                                              out certificateError);

            // すでに送っていないものはコンポーネントクラスのCertificate_Errorメソッドを呼び出す
            if (certificateError != 0 && this._error == 0)
            {
                this._equipment.Certificate_Error(certificateError, chNo);
            }
            // _error keeps this result so a later call can tell whether an error was already
            // reported.
            this._error = certificateError;
        }

        /// <summary>
        /// ドラッグして枠選択を実行する。
        /// </summary>
        /// <param name="chNo">[I] チャンネル番号</param>
        /// <param name="sx">[I] 始点X</param>
        /// <param name="sy">[I] 始点Y</param>
        /// <param name="ex">[I] 終点X</param>
        /// <param name="ey">[I] 終点Y</param>
        public void DragAndZoom(int chNo, int sx, int sy, int ex, int ey)
        {
            // nop
        }
        #endregion

        #region privateメソッド

        /// <summary>
        /// タイマースタート
        /// </summary>
        /// <param name="chNo">[I] 機器CHNo</param>
        private void TimerStart(int chNo)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraPanTiltComponentGxe500.TimerStart()");
            // 初回の送信を行う
            int certificateError = 0;
            // The first request goes out synchronously on the caller's thread, so a slow device
            // delays the move call itself; only the repeats run on timer threads.
            ControlCgiSender.PostEquipmentCgi(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password,
                                              this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort,
                                              this._equipment.HealthCheckResult, _cgiName, _args, this._equipment.SslFlag, this._equipment.Authentication,
                                              out certificateError);

            // すでに送っていないものはコンポーネントクラスのCertificate_Errorメソッドを呼び出す
            if (certificateError != 0 && this._error == 0)
            {
                // Reported only on a change from no error to an error. With _error 0 and a new
                // non-zero code, Certificate_Error runs; if the previous post already failed, the
                // same failure is not reported again.
                this._equipment.Certificate_Error(certificateError, chNo);
            }
            // Storing every result, including 0, lets an error that follows a success be reported
            // again.
            this._error = certificateError;

            // 二回目以降の送信を行う
            lock (this)
            {
                // The timer is created inside the same lock that PanTiltClock and StopTimer take,
                // so they never see a half-built timer or an old _chNo.
                _timer = new System.Timers.Timer();
                _timer.Elapsed += new ElapsedEventHandler(this.PanTiltClock);
                _timer.Interval = _interval;
                // AutoReset false makes each Elapsed fire once. PanTiltClock sets Enabled again
                // after its post, so the next post starts _interval milliseconds after the
                // previous one finished and posts never overlap.
                _timer.AutoReset = false;
                _timer.Enabled = true;
                // _chNo is kept for PanTiltClock, which has no chNo parameter and needs it for
                // Certificate_Error.
                this._chNo = chNo;
            }
        }

        /// <summary>
        /// パンチルト機能送信間隔
        /// </summary>
        /// <param name="sender">[I] クラスj情報</param>
        /// <param name="e">[I] 送信間隔1秒毎に送信</param>
        private void PanTiltClock(Object sender, ElapsedEventArgs e)
        {
            // The whole repeat post runs under the lock, so StopTimer waits for a post in progress
            // to finish before it disposes the timer.
            lock (this)
            {
                // A null _timer means StopTimer ran after this Elapsed event was raised; the check
                // stops a late event from posting or re-arming.
                if (_timer != null)
                {
                    // Each repeat sends the _cgiName and _args stored by the most recent move
                    // method, unchanged.
                    APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraPanTiltComponentGxe500.PanTiltClock() cgi=" + _cgiName);
                    int certificateError = 0;
                    ControlCgiSender.PostEquipmentCgi(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password,
                                              this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort,
                                              this._equipment.HealthCheckResult, _cgiName, _args, this._equipment.SslFlag, this._equipment.Authentication,
                                              out certificateError);
                    // すでに送っていないものはコンポーネントクラスのCertificate_Errorメソッドを呼び出す
                    if (certificateError != 0 && this._error == 0)
                    {
                        // The channel for the report comes from _chNo, set in TimerStart, rather
                        // than from a parameter.
                        this._equipment.Certificate_Error(certificateError, _chNo);
                    }
                    this._error = certificateError;
                    //次回の送信のためタイマーを再開する
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// パン座標を変換
        /// </summary>
        /// <param name="coordinates">[I] 座標</param>
        /// <returns>変換した座標</returns>
        private static int ChangeCoordinatesPan(int coordinates)
        {
            // Pan and tilt share Change16Param, so a change there affects both axes.
            return Change16Param(coordinates);
        }
        
        /// <summary>
        /// チルト座標を変換
        /// </summary>
        /// <param name="coordinates">[I] 座標</param>
        /// <returns>変換した座標</returns>
        private static int ChangeCoordinatesTilt(int coordinates)
        {
            return Change16Param(coordinates);
        }

        /// <summary>
        /// 座標を変換
        /// </summary>
        /// <param name="coordinates">[I] 座標</param>
        /// <returns>変換した座標</returns>
        private static int Change16Param(int coordinates)
        {
            int coordinatesChange = 0;

            // 16から減算する
            coordinatesChange = 16 - coordinates;

            // The offset is 16 minus the input, clamped to the range -16 to 16. Examples: 0 gives
            // 16, 10 gives 6, 16 gives 0; 40 gives -24, clamped to -16; -5 gives 21, clamped to
            // 16.
            if (coordinatesChange >= 16)
            {
                // 16以上ならば16とする
                coordinatesChange = 16;
            }
            else if (coordinatesChange <= -16)
            {
                // -16以下ならば-16とする
                coordinatesChange = -16;
            }

            return coordinatesChange;
        }

        /// <summary>
        /// 画面タップによるパンチルト機能実行する
        /// </summary>
        /// <param name="chNo">[I] 機器CHNo</param>
        /// <param name="coordinatesX">[I] 座標X(補正後)</param>
        /// <param name="coordinatesY">[I] 座標Y(補正後)</param>
        /// <param name="coordinatesX_org">[I] 座標X(補正前)</param>
        /// <param name="coordinatesY_org">[I] 座標Y(補正前)</param>
        /// <exception cref="Lorvolin.Bus.Asx.FW.EquipmentControl.CcHttpConnectionException">
        /// CgiLib.HttpConnectionのコンストラクタで発生する例外と同じです。
        /// </exception> 
        public void ScreenPt(int chNo, int coordinatesX, int coordinatesY, int coordinatesX_org, int coordinatesY_org, int fourPtzNo)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraPanTiltComponentGxe500.ScreenPt()");
            // ScreenPt is a single post: it stops any running repetition but starts no timer, even
            // though it stores its arguments in _args.
            StopTimer();
            _args = new string[4];
            // The device receives the uncorrected coordinates; coordinatesX and coordinatesY are
            // not sent. The arguments are X, Y, the fixed 640 also sent by GetCameraImage, then
            // the mapped channel.
            _args[0] = Convert.ToString(coordinatesX_org, CultureInfo.CurrentCulture);
            _args[1] = Convert.ToString(coordinatesY_org, CultureInfo.CurrentCulture);
            _args[2] = Convert.ToString(640, CultureInfo.CurrentCulture);
            EncoderChInfo encChInfo = this._equipment.EncoderChDictionary[chNo];
            _args[3] = encChInfo.ChNumber.ToString();

            //送信
            int certificateError = 0;
            // Posts to the click-centering CGI rather than _cgiName, so the _cgiName stored by an
            // earlier move is left as it was.
            ControlCgiSender.PostEquipmentCgi(this._equipment.HostName, this._equipment.HttpPort, this._equipment.UserName, this._equipment.Password,
                                              this._equipment.ProxySetting, this._equipment.ProxyName, this._equipment.ProxyPort,
                                              this._equipment.HealthCheckResult, Nt304Component.CGI_NAME_CLICK_CENTERING, _args, this._equipment.SslFlag, this._equipment.Authentication,
                                              out certificateError);
            // すでに送っていないものはコンポーネントクラスのCertificate_Errorメソッドを呼び出す
            if (certificateError != 0 && this._error == 0)
            {
                this._equipment.Certificate_Error(certificateError, chNo);
            }
            // If no timer was running, StopTimer left _error unchanged. Repeated ScreenPt calls
            // that keep failing therefore report the certificate error only for the first one.
            this._error = certificateError;
        }

        /// <summary>
        /// タイマー停止
        /// </summary>
        private void StopTimer()
        {
            // Disposing and clearing under the lock keeps PanTiltClock from using a disposed
            // timer: once the lock is released, a pending Elapsed handler finds _timer null and
            // does nothing.
            lock (this)
            {
                if (_timer != null)
                {
                    _timer.Dispose();
                    _timer = null;
                    // Clearing _error lets the next move report a certificate error again, even if
                    // the previous move already reported it.
                    this._error = 0;
                    // _chNo is reset to 0 together with the timer; it is read only while a timer
                    // exists.
                    this._chNo = 0;
                }
            }
        }

        /// <summary>
        /// （ASR500専用）
        /// パンチルトOSD領域外へマウスのRボタンを押して動作する、パンチルトのスタンバイ動作を行う。
        /// </summary>
        /// <param name="chNo">[I] CH番号</param>
        virtual public void Asr500PanTiltStandby(int chNo)
        {
            //ダミー（呼ばれることはない）
            return;
        }

        /// <summary>
        /// （ASR500専用）
        /// パンチルトスタンバイ動作を終了をコントロールへ通知する。
        /// </summary>
        virtual public void Asr500PanTiltStandbyEnd()
        {
            //ダミー（呼ばれることはない）
            return;
        }

        /// <summary>
        /// （ASR500専用）
        /// パンチルトがスタンバイ動作中にマウスが機器アイコン上で動いた場合、パンチルト事故防止のためにパンチルと機構の停止処理を行う。
        /// </summary>
        virtual public bool Asr500PanTiltOpenCheck()
        {
            //ダミー（呼ばれることはない）
            return false;
        }

        /// <summary>
        /// ABL500Plus製機器（ASR500）直指定によるパンチルターボは本メソッドを使用する。
        /// </summary>
        /// <param name="chNo">[I] CH番号</param>
        /// <param name="pan">[I] pan座標</param>
        /// <param name="tilt">[I] tilt座標</param>
        /// <param name="zoom">[I] zoom座標</param>
        /// <param name="direct">[I] 1:初回 2:CGI送信間隔時間</param>
        /// <param name="fourPtzNo">[I] 4PTZ時のPTZ番号</param>
        virtual public void ASR500DirectStart(int chNo, int pan, int tilt, int zoom, string direct, int fourPtzNo)
        {
            //しない
        }

        /// <summary>
        /// ASR500直指定によるプリセットこ登録を行う。
        /// </summary>
        /// <param name="chNo">[I] CH番号</param>
        /// <param name="presetNo">[I] プリセット番号</param>
        /// <param name="presetName">[I] プリセット名称</param>
        virtual public void ASR500PresetRegRequest(uint chNo, int presetNo, string presetName)
        {
            //しない
        }

        /// <summary>
        /// ASR500直指定によるプリセットに設定された座標へ移動を行う。
        /// </summary>
        /// <param name="chNo">[I] CH番号</param>
        /// <param name="presetNo">[I] プリセット番号</param>
        virtual public void ASR500PresetSetRequest(uint chNo, uint presetNo)
        {
            //しない
        }

        /// <summary>
        /// ASR500直指定によるプリセット座標を削除する。
        /// </summary>
        /// <param name="chNo">[I] CH番号</param>
        /// <param name="presetNo">[I] プリセット番号</param>
        virtual public void ASR500PresetDelRequest(uint chNo, uint presetNo)
        {
            //しない
        }
        #endregion
    }
}
