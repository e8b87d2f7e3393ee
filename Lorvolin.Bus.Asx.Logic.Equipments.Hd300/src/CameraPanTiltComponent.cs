/*
 * Drives an HD300 camera's pan and tilt by posting control CGI commands through ControlCgiSender,
 * with the host, credentials and proxy settings held by the Hd300Component. Each movement method
 * stops any running repeat and stores its CGI name and arguments in _cgiName and _args. TimerStart
 * then posts the command once and arms a one-shot timer, whose handler reposts it and rearms
 * itself about every second. End and PtPadEnd stop that repeat and post Pt_End_Cgi, while ScreenPt
 * sends a start and an end command back to back with no timer. The timer, _cgiName and _args are
 * shared between caller threads and timer callbacks, and lock(this) guards timer creation, ticks
 * and disposal.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    using System.Globalization;
    using System.Timers;

    using Lorvolin.Bus.Asx.FW.APLogLib;

    using Lorvolin.Bus.Asx.Logic.Equipments.Common;
    using Lorvolin.Bus.Asx.FW.Equipments;

    /// <summary>
    /// CameraPanTiltクラス
    /// </summary>
    public class CameraPanTiltComponent : Lorvolin.Bus.Asx.FW.Common.ICommand, ICameraPanTilt
    {

        #region 定数
        #endregion
        #region フィールド

        /// <summary>
        /// タイマオブジェクト
        /// </summary>
        private System.Timers.Timer _timer = null;

        /// <summary>
        /// 引数
        /// </summary>
        private string[] _args;

        /// <summary>
        /// Source of the host name, HTTP port, user name, password, proxy settings, health-check
        /// result and Uid passed with every CGI post in this class.
        /// </summary>
        private Hd300Component _equipment;

        /// <summary>
        /// 機器呼び出しのインターバル時間
        /// </summary>
        private int _interval = 1000;

        /// <summary>
        /// Only TimerStart and PanTiltClock read this. Every movement method overwrites it before
        /// calling TimerStart, so the initial value is never the command that gets repeated.
        /// </summary>
        private string _cgiName = "Pt_End_Cgi";
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CameraPanTiltComponent(IEquipment equipment)
        {
            // ログ出力：メソッド呼び出しのログ出力
            APLog.Print(EquipmentType.Hd300, APLog.LogLevel.Info, "CameraPanTiltComponent.CameraPanTiltComponent()");
            
            // The explicit cast throws InvalidCastException when the equipment is not an
            // Hd300Component, so construction fails for any other equipment type.
            this._equipment = (Hd300Component)equipment;
        }
        #region パブリック メソッド

        #region CameraPanTilt

        /// <summary>
        /// Pan/Tilt駆動の開始
        /// [ Pt_Start_Cgi ]
        /// </summary>
        /// <param name="chNo">カメラの物理チャンネル番号</param>
        /// <param name="coordinatesX">X軸</param>
        /// <param name="coordinatesY">Y軸</param>
        /// <param name="fourPtzNo">4PTZID</param>
        public virtual void Start(int chNo, int coordinatesX, int coordinatesY, int fourPtzNo)
        {
            // ログ出力：メソッド呼び出しのログ出力
            APLog.Print(EquipmentType.Hd300, APLog.LogLevel.Info, "CameraPanTiltComponent.Start()");

            // Disposes any timer left by an earlier movement, so the earlier command stops
            // repeating before _args and _cgiName are replaced below.
            this.StopTimer();

            //Pt_Start_CgiのCGIへの引数を作成する。
            this._args = new string[] {
                  chNo.ToString(CultureInfo.CurrentCulture)
                , coordinatesX.ToString(CultureInfo.CurrentCulture)
                , coordinatesY.ToString(CultureInfo.CurrentCulture)
            };
            
            // For example, channel 3 at X 120, Y 80 is sent as the strings "3", "120" and "80",
            // formatted with the current culture.
            this._cgiName = "Pt_Start_Cgi";
            // Posts Pt_Start_Cgi now and repeats it about every 1000 ms until End, PtPadEnd,
            // ScreenPt or another movement stops the timer.
            TimerStart();
        }

        /// <summary>
        /// 下方移動開始
        /// [ Pt_Down_Cgi ]
        /// </summary>
        /// <param name="chNo">カメラの物理チャンネル番号</param>
        /// <param name="fourPtzNo">4PTZID</param>
        public virtual void Down(int chNo, int fourPtzNo)
        {
            // ログ出力：メソッド呼び出しのログ出力
            APLog.Print(EquipmentType.Hd300, APLog.LogLevel.Info, "CameraPanTiltComponent.Down()");

            // Same sequence as Start, but the argument list carries only the channel number; the
            // direction is given by the CGI name alone.
            this.StopTimer();

            //Pt_Down_CgiのCGIへの引数を作成する。
            this._args = new string[] {
                  chNo.ToString(CultureInfo.CurrentCulture)
            };
            
            // Pt_Down_Cgi is then resent on every tick until End or another command disposes the
            // timer.
            this._cgiName = "Pt_Down_Cgi";
            TimerStart();
        }

        /// <summary>
        /// 左方移動開始
        /// [ Pt_Left_Cgi ]
        /// </summary>
        /// <param name="chNo">カメラの物理チャンネル番号</param>
        /// <param name="fourPtzNo">4PTZID</param>
        public virtual void Left(int chNo, int fourPtzNo)
        {
            // ログ出力：メソッド呼び出しのログ出力
            APLog.Print(EquipmentType.Hd300, APLog.LogLevel.Info, "CameraPanTiltComponent.Left()");

            // Stops any previous repeat, so the left command replaces it rather than running
            // alongside it.
            this.StopTimer();

            //Pt_Left_CgiのCGIへの引数を作成する。
            this._args = new string[] {
                  chNo.ToString(CultureInfo.CurrentCulture)
            };
            
            // The stored name is what PanTiltClock resends on each tick.
            this._cgiName = "Pt_Left_Cgi";
            TimerStart();
        }

        /// <summary>
        /// 左下方移動開始
        /// [ Pt_Ld_Cgi ]
        /// </summary>
        /// <param name="chNo">カメラの物理チャンネル番号</param>
        /// <param name="fourPtzNo">4PTZID</param>
        public virtual void LeftDown(int chNo, int fourPtzNo)
        {
            // ログ出力：メソッド呼び出しのログ出力
            APLog.Print(EquipmentType.Hd300, APLog.LogLevel.Info, "CameraPanTiltComponent.LeftDown()");

            // Like the other directions, the previous repeat is cancelled before the new name and
            // arguments are stored.
            this.StopTimer();

            //Pt_Ld_CgiのCGIへの引数を作成する。
            this._args = new string[] {
                  chNo.ToString(CultureInfo.CurrentCulture)
            };
            
            this._cgiName = "Pt_Ld_Cgi";
            TimerStart();
        }

        /// <summary>
        /// 右下方移動開始
        /// [ Pt_Rd_Cgi ]
        /// </summary>
        /// <param name="chNo">カメラの物理チャンネル番号</param>
        /// <param name="fourPtzNo">4PTZID</param>
        public virtual void RightDown(int chNo, int fourPtzNo)
        {
            // ログ出力：メソッド呼び出しのログ出力
            APLog.Print(EquipmentType.Hd300, APLog.LogLevel.Info, "CameraPanTiltComponent.RightDown()");

            // Cancels a running repeat, which may be for any other direction, before switching to
            // the right-down command.
            this.StopTimer();

            //Pt_Rd_CgiのCGIへの引数を作成する。
            this._args = new string[] {
                  chNo.ToString(CultureInfo.CurrentCulture)
            };
            
            this._cgiName = "Pt_Rd_Cgi";
            TimerStart();
        }

        /// <summary>
        /// 右方移動開始
        /// [ Pt_Right_Cgi ]
        /// </summary>
        /// <param name="chNo">カメラの物理チャンネル番号</param>
        /// <param name="fourPtzNo">4PTZID</param>
        public virtual void Right(int chNo, int fourPtzNo)
        {
            // ログ出力：メソッド呼び出しのログ出力
            APLog.Print(EquipmentType.Hd300, APLog.LogLevel.Info, "CameraPanTiltComponent.Right()");

            // Same stop, store, start order as every direction method; skipping StopTimer would
            // leave the old timer resending.
            this.StopTimer();

            //Pt_Right_CgiのCGIへの引数を作成する。
            this._args = new string[] {
                  chNo.ToString(CultureInfo.CurrentCulture)
            };
            
            this._cgiName = "Pt_Right_Cgi";
            TimerStart();
        }

        /// <summary>
        /// 上方移動開始
        /// [ Pt_Up_Cgi ]
        /// </summary>
        /// <param name="chNo">カメラの物理チャンネル番号</param>
        /// <param name="fourPtzNo">4PTZID</param>
        public virtual void Up(int chNo, int fourPtzNo)
        {
            // ログ出力：メソッド呼び出しのログ出力
            APLog.Print(EquipmentType.Hd300, APLog.LogLevel.Info, "CameraPanTiltComponent.Up()");

            // Stops the current repeat before the up command takes over the shared fields.
            this.StopTimer();

            //Pt_Up_CgiのCGIへの引数を作成する。
            this._args = new string[] {
                  chNo.ToString(CultureInfo.CurrentCulture)
            };
            
            this._cgiName = "Pt_Up_Cgi";
            TimerStart();
        }

        /// <summary>
        /// 左上方移動開始
        /// [ Pt_Lu_Cgi ]
        /// </summary>
        /// <param name="chNo">カメラの物理チャンネル番号</param>
        /// <param name="fourPtzNo">4PTZID</param>
        public virtual void LeftUp(int chNo, int fourPtzNo)
        {
            // ログ出力：メソッド呼び出しのログ出力
            APLog.Print(EquipmentType.Hd300, APLog.LogLevel.Info, "CameraPanTiltComponent.LeftUp()");

            // Cancels the previous repeat before storing the left-up command.
            this.StopTimer();

            //Pt_Lu_CgiのCGIへの引数を作成する。
            this._args = new string[] {
                  chNo.ToString(CultureInfo.CurrentCulture)
            };
            
            this._cgiName = "Pt_Lu_Cgi";
            TimerStart();
        }

        /// <summary>
        /// 右上方移動開始
        /// [ Pt_Ru_Cgi ]
        /// </summary>
        /// <param name="chNo">カメラの物理チャンネル番号</param>
        /// <param name="fourPtzNo">4PTZID</param>
        public virtual void RightUp(int chNo, int fourPtzNo)
        {
            // ログ出力：メソッド呼び出しのログ出力
            APLog.Print(EquipmentType.Hd300, APLog.LogLevel.Info, "CameraPanTiltComponent.RightUp()");

            // Cancels the previous repeat before storing the right-up command.
            this.StopTimer();

            //Pt_Ru_CgiのCGIへの引数を作成する。
            this._args = new string[] {
                  chNo.ToString(CultureInfo.CurrentCulture)
            };
            
            this._cgiName = "Pt_Ru_Cgi";
            TimerStart();
        }

        /// <summary>
        /// Pan/Tilt駆動停止
        /// [ Pt_End_Cgi ]
        /// </summary>
        /// <param name="chNo">カメラの物理チャンネル番号</param>
        public virtual void End(int chNo)
        {
            // ログ出力：メソッド呼び出しのログ出力
            APLog.Print(EquipmentType.Hd300, APLog.LogLevel.Info, "CameraPanTiltComponent.End()");

            // Returns without posting anything when no repeat is running, so End after ScreenPt or
            // after an earlier End sends no Pt_End_Cgi.
            if (_timer == null)
            {
                return;
            }

            // StopTimer waits for any tick holding the lock, so a resend in progress finishes
            // before Pt_End_Cgi is posted, and no later tick resends the movement.
            this.StopTimer();

            //Pt_End_CgiのCGIへの引数を作成する。
            string[] args = new string[] {
                  chNo.ToString(CultureInfo.CurrentCulture)
            };

            // The end command is built from the channel passed here, not from the one stored in
            // _args, so it is addressed to whichever channel the caller gives.
            ControlCgiSender.PostEquipmentCgi(
                this._equipment.HostName, 
                this._equipment.HttpPort, 
                this._equipment.UserName, 
                this._equipment.Password, 
                this._equipment.ProxySetting, 
                this._equipment.ProxyName, 
                this._equipment.ProxyPort, 
                this._equipment.HealthCheckResult, 
                "Pt_End_Cgi", 
                _equipment.Uid, 
                args);
        }
        /// <summary>
        /// ドローダウン終了
        /// [ Pt_End_Cgi ]
        /// </summary>
        /// <param name="chNo">No.1～No.16：連想配列で管理が望ましい</param>
        public void PtPadEnd(int chNo)
        {
            // ログ出力：メソッド呼び出しのログ出力
            APLog.Print(EquipmentType.Hd300, APLog.LogLevel.Info, "CameraPanTiltComponent.PtPadEnd()");

            // Behaves like End: nothing is sent unless a repeat timer exists.
            if (_timer == null)
            {
                return;
            }

            this.StopTimer();

            //Pt_End_CgiのCGIへの引数を作成する。
            string[] args = new string[] {
                  chNo.ToString(CultureInfo.CurrentCulture)
            };

            ControlCgiSender.PostEquipmentCgi(
                this._equipment.HostName, 
                this._equipment.HttpPort, 
                this._equipment.UserName, 
                this._equipment.Password, 
                this._equipment.ProxySetting, 
                this._equipment.ProxyName, 
                this._equipment.ProxyPort, 
                this._equipment.HealthCheckResult, 
                "Pt_End_Cgi", 
                _equipment.Uid, 
                args);
        }

        /// <summary>
        /// 画面上の指定位置へのPan/Tilt
        /// [ Pt_Start_Cgi → Pt_End_Cgi ]
        /// </summary>
        /// <param name="chNo">No.1～No.16：連想配列で管理が望ましい</param>
        /// <param name="coordinatesX">X軸</param>
        /// <param name="coordinatesY">Y軸</param>
        /// <param name="coordinatesX_org">元のX軸</param>
        /// <param name="coordinatesY_org">元のY軸</param>
        /// <param name="fourPtzNo">4PTZ番号</param>
        public void ScreenPt(int chNo, int coordinatesX, int coordinatesY, int coordinatesX_org, int coordinatesY_org, int fourPtzNo)
        {
            // ログ出力：メソッド呼び出しのログ出力
            APLog.Print(EquipmentType.Hd300, APLog.LogLevel.Info, "CameraPanTiltComponent.ScreenPt()");

            // Cancels any running movement repeat; ScreenPt creates no timer, so afterwards End
            // and PtPadEnd return without sending.
            this.StopTimer();

            {
                // Pt_Start_CgiのCGIへの引数を作成する。
                string[] args = new string[] {
                      chNo.ToString(CultureInfo.CurrentCulture)
                    , coordinatesX.ToString(CultureInfo.CurrentCulture)
                    , coordinatesY.ToString(CultureInfo.CurrentCulture)
                };

                // Here Pt_Start_Cgi carries the target screen coordinates and is posted only once,
                // not repeated.
                ControlCgiSender.PostEquipmentCgi(
                    this._equipment.HostName, 
                    this._equipment.HttpPort, 
                    this._equipment.UserName, 
                    this._equipment.Password, 
                    this._equipment.ProxySetting, 
                    this._equipment.ProxyName, 
                    this._equipment.ProxyPort, 
                    this._equipment.HealthCheckResult, 
                    "Pt_Start_Cgi", 
                    _equipment.Uid, 
                    args);
            }
            
            // Blocks the calling thread for 100 ms between the two posts, so the call takes at
            // least that long plus the time of both posts.
            System.Threading.Thread.Sleep(100);
            
            {
                // Pt_End_CgiのCGIへの引数を作成する。
                string[] args = new string[] {
                    chNo.ToString(CultureInfo.CurrentCulture)
                };

                // Unlike in End, Pt_End_Cgi is sent unconditionally here, whether or not a timer
                // was running.
                ControlCgiSender.PostEquipmentCgi(
                    this._equipment.HostName, 
                    this._equipment.HttpPort, 
                    this._equipment.UserName, 
                    this._equipment.Password, 
                    this._equipment.ProxySetting, 
                    this._equipment.ProxyName, 
                    this._equipment.ProxyPort, 
                    this._equipment.HealthCheckResult, 
                    "Pt_End_Cgi", 
                    _equipment.Uid, 
                    args);
            }
        }

        #endregion

        #endregion

        #region 非パブリック メソッド

        #region CameraPanTilt

        /// <summary>
        /// ドラッグによるズーム（処理なし）
        /// </summary>
        public void DragAndZoom(int chNo, int sx, int sy, int ex, int ey)
        {
        }

        /// <summary>
        /// 現在のCGIコマンドを送信し、機器呼び出しのタイマを開始する。
        /// </summary>
        private void TimerStart()
        {
            // ログ出力：メソッド呼び出しのログ出力
            APLog.Print(EquipmentType.Hd300, APLog.LogLevel.Info, "CameraPanTiltComponent.TimerStart()");

            // 送信コマンド(START)をポストする。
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
                _equipment.Uid, 
                this._args);

            // Creation shares the lock with PanTiltClock and StopTimer, so they see either no
            // timer or a fully configured one; the first post above is made outside the lock.
            lock (this)
            {
                // 機器呼び出しのタイマを開始する。
                this._timer = new System.Timers.Timer();
                // The handler is bound to this instance, so each tick resends this instance's
                // _cgiName and _args.
                this._timer.Elapsed += new ElapsedEventHandler(PanTiltClock);
                this._timer.Interval = this._interval;
                // One-shot: each tick fires once and PanTiltClock rearms the timer after its post,
                // so a slow post delays the next resend instead of overlapping it. With a 300 ms
                // post, the next resend comes about 1300 ms after the previous tick.
                this._timer.AutoReset = false;
                // Starting the countdown here makes the first resend come about 1000 ms after the
                // immediate post above.
                this._timer.Enabled = true;
            }
        }

        /// <summary>
        /// タイマ経過時に現在のPan/Tilt CGIコマンドを再送信する。
        /// ※Pan/Tilt開始 [ Pt_Start_Cgi ]
        /// ※下方移動 [ Pt_Down_Cgi ]
        /// ※左方移動 [ Pt_Left_Cgi ]
        /// ※左下方移動 [ Pt_Ld_Cgi ]
        /// ※右下方移動 [ Pt_Rd_Cgi ]
        /// ※右方移動 [ Pt_Right_Cgi ]
        /// ※上方移動 [ Pt_Up_Cgi ]
        /// ※左上方移動 [ Pt_Lu_Cgi ]
        /// ※右上方移動 [ Pt_Ru_Cgi ]
        /// </summary>
        private void PanTiltClock(object sender, ElapsedEventArgs e)
        {
            // Holding the lock while posting makes StopTimer wait for a resend in progress. A tick
            // that gets the lock after StopTimer finds a null timer and sends nothing.
            lock (this)
            {
                if (this._timer != null)
                {
                    // ログ出力：メソッド呼び出しのログ出力
                    APLog.Print(EquipmentType.Hd300, APLog.LogLevel.Info, "CameraPanTiltComponent.PanTiltClock() cgi=" + this._cgiName);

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
                        _equipment.Uid, 
                        this._args);

                    // Rearms the one-shot timer so the command is sent again after another
                    // _interval.
                    this._timer.Enabled = true;
                }
            }
        }

        private void StopTimer()
        {
            lock (this)
            {
                // 機器呼び出しのタイマを停止する。
                if (this._timer != null)
                {
                    // Dispose stops further Elapsed events from this timer. Setting the field to
                    // null is what End, PtPadEnd and PanTiltClock test for, and with no timer the
                    // method does nothing.
                    this._timer.Dispose();
                    this._timer = null;
                }
            }
        }

        /*-----------------------------------*/
		/* ASR500電動台用                    */
		/*-----------------------------------*/
		/// <summary>
		/// 水平・垂直の制御を待機
		/// </summary>
        public virtual void Asr500PanTiltStandby(int chNo)
        {
        }

		/// <summary>
		/// 停止制御
		/// </summary>
        public virtual void Asr500PanTiltStandbyEnd()
        {
        }

		/// <summary>
		/// 直接制御
		/// </summary>
        public virtual void ASR500DirectStart(int chNo, int pan, int tilt, int zoom, string direct, int fourPtzNo)
        {
        }
        /// <summary>
        /// ASR500プリセットの登録要求
        /// </summary>
        /// <param name="chNo">チャンネル</param>
        /// <param name="presetNo">プリセット番号</param>
        /// <param name="presetName">プリセット名称</param>
        public virtual void ASR500PresetRegRequest(uint chNo, int presetNo, string presetName)
        {
        }

        /// <summary>
        /// ASR500プリセットのセット要求
        /// </summary>
        /// <param name="chNo">チャンネル</param>
        /// <param name="presetNo">プリセット番号</param>
        public virtual void ASR500PresetSetRequest(uint chNo, uint presetNo)
        {
        }

        /// <summary>
        /// ASR500プリセットの削除要求
        /// </summary>
        /// <param name="chNo">チャンネル</param>
        /// <param name="presetNo">プリセット番号</param>
        public virtual void ASR500PresetDelRequest(uint chNo, uint presetNo)
        {
        }

		/// <summary>
		/// 初期化状態 取得
		/// </summary>
		/// <returns>初期化状態</returns>
        public virtual bool Asr500PanTiltOpenCheck()
        {
            // Returns false in every case, so callers always see the ASR500 pan/tilt as not
            // initialised.
            return false;
        }

        #endregion

        #endregion
    }
}
