/*
 * Drives camera zoom either by posting HTTP CGI commands or, for cameras whose catalog name and
 * version fail the zoom capability check, through SwivelControlManager when the PELCO licence
 * option is present and Mikami is enabled. Wide and Tele write a CGI name and argument array into
 * the shared _cgiName and _args fields, post once immediately, then keep reposting from a one-shot
 * timer until End or another zoom call disposes it. Reset posts its CGI once, after stopping any
 * running repeat. TimerStart, ZoomClock and StopTimer all guard _timer with a lock on this
 * instance.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Timers;


namespace Lorvolin.Bus.Asx.Logic.Equipments.CameraH265
{
    /// <summary>
    /// Zoom制御 コンポーネントクラス
    /// </summary>
    public class CameraZoomComponent : ICameraZoom, ICommand
    {
        /// <summary>
        /// cgi名
        /// </summary>
        private string _cgiName;

        /// <summary>
        /// cgi引数
        /// </summary>
        private string[] _args;

        /// <summary>
        /// Zoom制御用タイマー
        /// </summary>
        private Timer _timer = null;

        /// <summary>
        /// インターバル時間(ミリ秒)
        /// </summary>
        private int _interval = 1000;

        /// <summary>
        /// 機器
        /// </summary>
        private CameraH265Component _equipment;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器クラス</param>
        public CameraZoomComponent(IEquipment equipment)
        {
            // ログ出力
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraZoomComponent.CameraZoomComponent()");

            // 機器クラスのキャスト
            _equipment = (CameraH265Component)equipment;

        }

        /// <summary>
        /// Zoom Wide制御を行う。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="fourPtzNo">ISシリーズ4分割カメラ接続PTZモード番号</param>
        public virtual void Wide(int chNo, int fourPtzNo)
        {
            // ログ出力
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraZoomComponent.Wide() ip=" + _equipment.HostName);

            //***************************************************************************************
            //
            // 「1章　一般仕様」のE107、E407、E717、S401、K16BL、K02A、K02BL以外の場合( PTZ命令機能 ）
            //
            //***************************************************************************************
            if (!CapabilityInfoCommon.CheckZoomFunction(_equipment.DispCatalogName, _equipment.Version))
            {
               //見上げ三脚の場合にはPELCO_D制御対応
                //***************************************************************************************
                //
                // 「1章　一般仕様」のE107、E407、E717、S401、K16BL、K02A、K02BL以外の場合：オプションライセンスあり、見上げ三脚あり時( PELCO-D命令機能 ）
                //
                //***************************************************************************************
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.PELCO) && _equipment.Mikami == MikamiType.Enable)
                {
                    // On the fallback path the swivel manager is addressed by ConvertedHostName
                    // rather than HostName, and no timer is started, so End has to call the
                    // manager's Stop to halt this zoom.
                    SwivelControlManager.Instance.ZoomWide(_equipment.ConvertedHostName);
                }
                // The method returns here whether or not the fallback ran: a camera without the
                // zoom capability never reaches the CGI path, and without the licence option or
                // Mikami enabled the call does nothing.
                return;
            }

            //------------------------------------------------------------
            // タイマー処理開始
            //------------------------------------------------------------
            // タイマー停止
            StopTimer();

            //------------------------------------------------------------
            // cgi名、cgi引数の設定
            //------------------------------------------------------------
            if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
            {
                // カメラ側RS485インターフェース選択可能の場合
                _args = new string[2];
                // The argument array is rebuilt on every call and its length follows the RS485
                // check, two entries here and one in the plain branch, with the same first word in
                // both.
                _args[0] = "down";
                _args[1] = "on";
                // Example: an RS485-capable camera gets Zoom_Wide_Cgi_CapabilityCamera_RS485 with
                // {"down","on"}, any other gets Zoom_Wide_Cgi_CapabilityCamera with {"down"}.
                _cgiName = "Zoom_Wide_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                // 通常の場合
                _args = new string[1];
                _args[0] = "down";
                _cgiName = "Zoom_Wide_Cgi_CapabilityCamera";
            }

            // TimerStart reads the _cgiName and _args just set, so they must be assigned first;
            // the earlier StopTimer disposes any previous Wide or Tele timer before the field is
            // replaced, so an old timer cannot fire alongside the new one.
            TimerStart();
        }

        /// <summary>
        /// Zoom Tele制御を行う。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="fourPtzNo">ISシリーズ4分割カメラ接続PTZモード番号</param>
        public virtual void Tele(int chNo, int fourPtzNo)
        {
            // ログ出力
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraZoomComponent.Tele() ip=" + _equipment.HostName);

            //***************************************************************************************
            //
            // 「1章　一般仕様」のE107、E407、E717、S401、K16BL、K02A、K02BL以外の場合( PTZ命令機能 ）
            //
            //***************************************************************************************
            if (!CapabilityInfoCommon.CheckZoomFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                //見上げ三脚の場合にはPELCO_D制御対応
                //***************************************************************************************
                //
                // 「1章　一般仕様」のE107、E407、E717、S401、K16BL、K02A、K02BL以外の場合：オプションライセンスあり、見上げ三脚あり時( PELCO-D命令機能 ）
                //
                //***************************************************************************************
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.PELCO) && _equipment.Mikami == MikamiType.Enable)
                {
                    // The same fallback as Wide, sending a tele command through the swivel manager
                    // instead of a CGI.
                    SwivelControlManager.Instance.ZoomTele(_equipment.ConvertedHostName);
                }
                // Always returns on this path; the timer is never touched for cameras without the
                // zoom capability.
                return;
            }

            //------------------------------------------------------------
            // タイマー処理開始
            //------------------------------------------------------------
            // タイマー停止
            StopTimer();

            //------------------------------------------------------------
            // cgi名、cgi引数の設定
            //------------------------------------------------------------
            if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
            {
                // カメラ側RS485インターフェース選択可能の場合
                _args = new string[2];
                // Tele mirrors Wide with "up" as the first argument; for example, a camera without
                // RS485 selection gets Zoom_Tele_Cgi_CapabilityCamera with {"up"}.
                _args[0] = "up";
                _args[1] = "on";
                _cgiName = "Zoom_Tele_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                // 通常の場合
                _args = new string[1];
                _args[0] = "up";
                _cgiName = "Zoom_Tele_Cgi_CapabilityCamera";
            }

            // Starts the same post-then-repeat cycle as Wide, now with the tele CGI, which runs
            // until End is called.
            TimerStart();
        }

        /// <summary>
        /// Zoomリセット制御を行う。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="fourPtzNo">ISシリーズ4分割カメラ接続PTZモード番号</param>
        public void Reset(int chNo, int fourPtzNo)
        {
            // ログ出力
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraZoomComponent.Reset() ip=" + _equipment.HostName);

            //***************************************************************************************
            //
            // 「1章　一般仕様」のE107、E407、E717、S401、K16BL、K02A、K02BL以外の場合( PTZ命令機能 ）
            //
            //***************************************************************************************
            if (!CapabilityInfoCommon.CheckZoomFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                //***************************************************************************************
                //
                // 「1章　一般仕様」のE107、E407、E717、S401、K16BL、K02A、K02BL以外の場合：オプションライセンスあり、見上げ三脚あり時( PELCO-D命令機能 ）
                //
                //***************************************************************************************
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.PELCO) && _equipment.Mikami == MikamiType.Enable)
                {
                    // Reset's fallback also goes through the swivel manager, and like the zoom
                    // moves it skips the separate zoom-reset capability check below.
                    SwivelControlManager.Instance.ZoomReset(_equipment.ConvertedHostName);
                }
                return;
            }

            //------------------------------------------------------------
            // Zoomリセットが非対応の場合は何もしない
            //------------------------------------------------------------
            if (!CapabilityInfoCommon.CheckZoomResetFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // A camera that has zoom but lacks zoom-reset support returns here before
                // StopTimer, so a running Wide or Tele repeat keeps going.
                return;
            }
            
            //------------------------------------------------------------
            // タイマー処理開始
            //------------------------------------------------------------
            // タイマー停止
            StopTimer();

            //------------------------------------------------------------
            // cgi名、cgi引数の設定
            //------------------------------------------------------------
            if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
            {
                // カメラ側RS485インターフェース選択可能の場合
                _args = new string[2];
                // [1]
                _args[0] = "1";
                // Reset uses the same one-or-two-entry layout as the zoom moves, with "1" in place
                // of the direction word.
                _args[1] = "on";
                _cgiName = "Zoom_Reset_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                // 通常の場合
                _args = new string[1];
                // [1]
                _args[0] = "1";
                _cgiName = "Zoom_Reset_Cgi_CapabilityCamera";
            }

            // Reset is sent a single time with no timer; because StopTimer ran first, any Wide or
            // Tele repeat has ended, so ZoomClock cannot post a zoom move after the reset.
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName
                , _equipment.HttpPort
                , _equipment.UserName
                , _equipment.Password
                , _equipment.ProxySetting
                , _equipment.ProxyName
                , _equipment.ProxyPort
                , _equipment.HealthCheckResult
                , _cgiName
                , _args
                , _equipment.SslFlag
                , _equipment.Authentication
                );
        }

        /// <summary>
        /// Zoom End制御を行う。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void End(int chNo)
        {
            // ログ出力
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraZoomComponent.End() ip=" + _equipment.HostName);

            //***************************************************************************************
            //
            // 「1章　一般仕様」のE107、E407、E717、S401、K16BL、K02A、K02BL以外の場合( PTZ命令機能 ）
            //
            //***************************************************************************************
            if (!CapabilityInfoCommon.CheckZoomFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                //***************************************************************************************
                //
                // 「1章　一般仕様」のE107、E407、E717、S401、K16BL、K02A、K02BL以外の場合：オプションライセンスあり、見上げ三脚あり時( PELCO-D命令機能 ）
                //
                //***************************************************************************************
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.PELCO) && _equipment.Mikami == MikamiType.Enable)
                {
                    // End on the fallback path tells the swivel manager to stop rather than
                    // touching the timer, which is never created on this path.
                    SwivelControlManager.Instance.Stop(_equipment.ConvertedHostName);
                }
                return;
            }

            // With no running timer there is nothing to stop; StopTimer would also do nothing in
            // that case.
            if (_timer == null)
            {
                return;
            }

            //------------------------------------------------------------
            // タイマー処理停止
            //------------------------------------------------------------
            StopTimer();
        }

        //*********************************************************
        // Unique Member
        //*********************************************************
        #region ■Unique Member

        /// <summary>
        /// Zoom処理タイマー開始
        /// </summary>
        private void TimerStart()
        {
            // ログ出力
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraZoomComponent.TimerStart() cgi=" + _cgiName);

            // 初回分のZoom制御
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName
                , _equipment.HttpPort
                , _equipment.UserName
                , _equipment.Password
                , _equipment.ProxySetting
                , _equipment.ProxyName
                , _equipment.ProxyPort
                , _equipment.HealthCheckResult
                , _cgiName
                , _args
                , _equipment.SslFlag
                , _equipment.Authentication
                );

            // _timer belongs to this instance, so each camera has its own timer. The lock is on
            // this instance, which suffices because the timer is not shared between instances.
            lock (this)
            {
                // Zoom処理実行クロックタイマー初期化
                _timer = new Timer();
                // ZoomClock is the only handler, and it posts with whatever _cgiName and _args
                // hold at the moment it fires.
                _timer.Elapsed += new ElapsedEventHandler(ZoomClock);
                _timer.Interval = _interval;
                // One-shot timer: it fires once per enable, and ZoomClock re-enables it after each
                // post, so each interval starts only after the previous post returns. Example:
                // with _interval 1000 and posts taking 200 ms, posts start near 0, 1200 and 2400
                // ms.
                _timer.AutoReset = false;
                // Enabling starts the first interval; the first post already went out above, so
                // the clock supplies only the repeats.
                _timer.Enabled = true;
            }
        }

        /// <summary>
        /// Zoom処理実行クロック
        /// </summary>
        private void ZoomClock(object sender, ElapsedEventArgs e)
        {
            // Holding the lock for the whole post means StopTimer waits for an in-flight repeat to
            // finish before disposing the timer.
            lock (this)
            {
                // An Elapsed callback already queued when StopTimer ran finds _timer null here and
                // posts nothing, so End is not followed by one more zoom step.
                if (_timer != null)
                {
                    // ログ出力
                    APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraZoomComponent.ZoomClock() cgi=" + _cgiName);

                    // Zoom処理実行
                    ControlCgiSender.PostEquipmentCgi(
                        _equipment.HostName
                        , _equipment.HttpPort
                        , _equipment.UserName
                        , _equipment.Password
                        , _equipment.ProxySetting
                        , _equipment.ProxyName
                        , _equipment.ProxyPort
                        , _equipment.HealthCheckResult
                        , _cgiName
                        , _args
                        , _equipment.SslFlag
                        , _equipment.Authentication
                        );

                    // クロックタイマー動作継続
                    _timer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Zoom処理タイマー停止
        /// </summary>
        private void StopTimer()
        {
            // Takes the same instance lock as TimerStart and ZoomClock, so disposal cannot
            // interleave with a repeat post or with a new timer being assigned.
            lock (this)
            {
                if (_timer != null)
                {
                    // タイマー解放
                    _timer.Dispose();
                    // Clearing the field is what ZoomClock and End test to tell that the zoom has
                    // stopped; Dispose alone would leave a non-null reference.
                    _timer = null;
                }
            }
        }

        #endregion
        //*********************************************************
        // Unique Member
        //*********************************************************
    }
}
