/*
 * Drives pan/tilt, click-centering, drag-zoom and preset registration for one camera by posting
 * named CGI commands through ControlCgiSender. When the model's capability check fails, a licence
 * option plus an equipment flag can send the work to SwivelControlManager instead. Each operation
 * checks capability from the equipment's catalog name and version, then builds an argument array.
 * The RS485 variant of that array appends "on" and uses a cgi name ending in _RS485. Continuous
 * moves post once, then a one-shot timer re-arms itself and re-posts the same _cgiName and _args
 * every _interval milliseconds. This goes on until End, PtPadEnd or another pan/tilt CGI-path
 * command disposes the timer through StopTimer, and lock(this) guards the timer that caller
 * threads and the timer callback share.
 */
using System;
using System.Linq;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CameraH265
{
    /// <summary>
    /// CameraPan/チルトコンポーネントクラス
    /// </summary>
    public class CameraPanTiltComponent : ICameraPanTilt, ICommand
    {
        /// <summary>引数</summary>
        string[] _args;
        /// <summary>タイマ</summary>
        System.Timers.Timer _timer;
        ///// <summary>機器情報</summary>
        CameraH265Component _equipment;
        ///// <summary>インターバル</summary>
        int _interval = 1000;
        ///// <summary>CGI名</summary>
        string _cgiName = "";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器(標準版、追加版の判定のために必要)</param>
        public CameraPanTiltComponent(IEquipment equipment)
        {
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraPanTiltComponent.CameraPanTiltComponent()");
            // The cast requires the equipment to be a CameraH265Component. Every later call reads
            // host, port, credentials, proxy, SSL, authentication, catalog name and version from
            // this one reference.
            _equipment = (CameraH265Component)equipment;
        }
        /// <summary>
        /// カメラ制御(座標指定で首振り開始)
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="coordinatesX">座標(X)</param>
        /// <param name="coordinatesY">座標(Y)</param>
        /// <param name="fourPtzNo">ズーム位置</param>
        public virtual void Start(int chNo, int coordinatesX, int coordinatesY, int fourPtzNo)
        {
            // Begins a continuous pad move toward the given coordinates. Both coordinates are
            // converted by Change16Param, TimerStart sends the first post at once, and the same
            // command repeats each second until End, PtPadEnd or another command cancels it.
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraPanTiltComponent.Start()");

            // Models without 16-step direct control never reach the CGI path. They either hand the
            // raw, unconverted coordinates to SwivelControlManager or do nothing, and in both
            // cases no timer is started.
            if (!CapabilityInfoCommon.CheckDirectCtrl16Function(_equipment.DispCatalogName, _equipment.Version))
            {
                // The fallback needs both the licence option in ConstantManager.OptionList and the
                // equipment's own flag; if either is missing the call returns without any effect.
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MikamiNetworkProduct) && _equipment.Mikami == MikamiType.On)
                {
                    SwivelControlManager.Instance.StartPanTilt(_equipment.ConvertedHostName, coordinatesX, coordinatesY);
                }
                return;
            }

            // ポーズ中にStartが来たらタイマは削除しておく
            StopTimer();

            //引数作成
            if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
            {
                // RS485 variant: the converted pan step, the converted tilt step and a trailing
                // "on", sent under the _RS485 cgi name. Example: coordinatesX 10 and coordinatesY
                // 20 become "6" and "-4", because 16-10=6 and 16-20=-4.
                _args = new string[3];
                _args[0] = Convert.ToString(ChangeCoordinatesPan(coordinatesX));
                _args[1] = Convert.ToString(ChangeCoordinatesTilt(coordinatesY));
                _args[2] = "on";

                // _cgiName and _args are fields rather than locals because PanTiltClock re-reads
                // them on every tick. They are replaced only after StopTimer above has disposed
                // any earlier timer, so the old repeat is cancelled before its command changes.
                _cgiName = "Pt_Pad_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                // Non-RS485 models take only the two converted steps, with no trailing flag.
                _args = new string[2];
                _args[0] = Convert.ToString(ChangeCoordinatesPan(coordinatesX));
                _args[1] = Convert.ToString(ChangeCoordinatesTilt(coordinatesY));

                _cgiName = "Pt_Pad_Cgi_CapabilityCamera";
            }

            // Must run after _cgiName and _args are set, because both the immediate post inside
            // TimerStart and every later tick read those fields.
            TimerStart();
        }

        /// <summary>
        /// カメラ制御(クリックで向きのみ変更)
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="coordinatesX">座標(X)</param>
        /// <param name="coordinatesY">座標(Y)</param>
        /// <param name="coordinatesX_org">座標(X)(使用しない為加工前参考値扱い)</param>
        /// <param name="coordinatesY_org">座標(Y)(使用しない為加工前参考値扱い)</param>
        /// <param name="fourPtzNo">ズーム位置</param>
        public void ScreenPt(int chNo, int coordinatesX, int coordinatesY, int coordinatesX_org, int coordinatesY_org, int fourPtzNo)
        {
            // Turns the camera toward a clicked point with a single post and no repeating timer.
            // The path is chosen in this order: click-centering models send the raw click;
            // otherwise 16-step direct-control models send a converted pad step; otherwise the
            // swivel fallback starts and stops a move.
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraPanTiltComponent.ScreenPt()");

            string cgiName;
            if (!CapabilityInfoCommon.CheckClickCenteringFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                if (!CapabilityInfoCommon.CheckDirectCtrl16Function(_equipment.DispCatalogName, _equipment.Version))
                {
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MikamiNetworkProduct) && _equipment.Mikami == MikamiType.On)
                    {
                        // The fallback is a timed nudge: start moving with the raw coordinates,
                        // block the calling thread for 500 ms, then call Stop, so the whole call
                        // takes at least that long on this path.
                        SwivelControlManager.Instance.StartPanTilt(_equipment.ConvertedHostName, coordinatesX, coordinatesY);
                        // 500ms間かwaitすることにした（50ms間でよいとのことだが）
                        // 50ms間のwaitで中央停止できないことがあったとの情報が入ったため、waitを500msに伸ばす。
                        System.Threading.Thread.Sleep(500);
                        // Stop is addressed by ConvertedHostName like the start call, while every
                        // CGI path in this file addresses the camera by HostName.
                        SwivelControlManager.Instance.Stop(_equipment.ConvertedHostName);
                    }

                    return;
                }

                // ポーズ中にStartが来たらタイマは削除しておく
                StopTimer();

                // 引数作成
                cgiName = "";
                // Same arguments and cgi names as Start, but posted once here rather than through
                // TimerStart. The cgi name is kept in a local, so _cgiName, which only the timer
                // reads, stays unchanged.
                if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
                {
                    _args = new string[3];
                    _args[0] = Convert.ToString(ChangeCoordinatesPan(coordinatesX));
                    _args[1] = Convert.ToString(ChangeCoordinatesTilt(coordinatesY));
                    _args[2] = "on";

                    cgiName = "Pt_Pad_Cgi_CapabilityCamera_RS485";
                }
                else
                {
                    _args = new string[2];
                    _args[0] = Convert.ToString(ChangeCoordinatesPan(coordinatesX));
                    _args[1] = Convert.ToString(ChangeCoordinatesTilt(coordinatesY));

                    cgiName = "Pt_Pad_Cgi_CapabilityCamera";
                }

                // PostEquipmentCgi receives the equipment's full connection settings, including
                // HealthCheckResult, SslFlag and Authentication. Every post in this file passes
                // this same parameter list and differs only in cgi name and arguments.
                ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult,
                cgiName, _args, _equipment.SslFlag, _equipment.Authentication);
            }
            else
            {
                // ポーズ中にStartが来たらタイマは削除しておく
                StopTimer();

                // 引数作成
                cgiName = "";
                // Click-centering sends coordinatesX_org and coordinatesY_org unconverted, not the
                // processed coordinatesX and coordinatesY, followed by the constant 640. Example:
                // a click at 320, 240 posts "320", "240", "640", plus "on" as a fourth argument on
                // RS485 models.
                if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
                {
                    _args = new string[4];
                    _args[0] = Convert.ToString(coordinatesX_org);
                    _args[1] = Convert.ToString(coordinatesY_org);
                    _args[2] = Convert.ToString(640);
                    _args[3] = "on";

                    cgiName = "Click_Centering_Cgi_CapabilityCamera_RS485";
                }
                else
                {
                    _args = new string[3];
                    _args[0] = Convert.ToString(coordinatesX_org);
                    _args[1] = Convert.ToString(coordinatesY_org);
                    _args[2] = Convert.ToString(640);

                    cgiName = "Click_Centering_Cgi_CapabilityCamera";
                }

                // The click-centering command is also posted once, and _cgiName is left as it was.
                ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult,
                cgiName, _args, _equipment.SslFlag, _equipment.Authentication);
            }
        }

        /// <summary>
        /// カメラ制御(中央で停止する為に、Down4Left0をコールする)
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="fourPtzNo">ズーム位置</param>
        public virtual void Down(int chNo, int fourPtzNo)
        {
            // The eight one-step direction methods share one shape. They gate on
            // CheckCamCtrlFunction, fall back to the matching SwivelControlManager direction call,
            // or stop any repeat and start a new one that posts a fixed step pair. Down posts
            // horizontal 0, vertical 4.
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraPanTiltComponent.Down()");

            // This gate is CheckCamCtrlFunction, not the CheckDirectCtrl16Function used by Start
            // and PtPadEnd. The direction methods pair with End, which uses this same check, while
            // Start pairs with PtPadEnd.
            if (!CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MikamiNetworkProduct) && _equipment.Mikami == MikamiType.On)
                {
                    // No Stop is sent on this fallback path after the wait. End is the method that
                    // calls SwivelControlManager.Stop for it.
                    SwivelControlManager.Instance.PanTiltDown(_equipment.ConvertedHostName);
                    // 500ms間かwaitすることにした（50ms間でよいとのことだが）
                    // 50ms間のwaitで中央停止できないことがあったとの情報が入ったため、waitを500msに伸ばす。
                    System.Threading.Thread.Sleep(500);
                }

                return;
            }

            // ポーズ中にStartが来たらタイマは削除しておく
            StopTimer();

            //引数作成
            if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
            {
                // args[0] is the horizontal step and args[1] the vertical step, in the order Start
                // uses for converted X and Y. These fixed strings bypass Change16Param.
                _args = new string[3];
                _args[0] = "0";
                _args[1] = "4";
                _args[2] = "on";

                // Each direction has its own cgi name pair, here Pt_Down, even though the step
                // values alone distinguish the directions.
                _cgiName = "Pt_Down_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                _args = new string[2];
                _args[0] = "0";
                _args[1] = "4";

                _cgiName = "Pt_Down_Cgi_CapabilityCamera";
            }

            // Posts once now and then repeats every _interval ms with the same fixed step until
            // End or another command disposes the timer.
            TimerStart();
        }

        /// <summary>
        /// カメラ制御(中央で停止する為に、Left-4Up0をコールする)
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="fourPtzNo">ズーム位置</param>
        public virtual void Left(int chNo, int fourPtzNo)
        {
            // Left posts horizontal -4, vertical 0; only the sign of the horizontal step and the
            // cgi name differ from Right.
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraPanTiltComponent.Left()");

            if (!CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MikamiNetworkProduct) && _equipment.Mikami == MikamiType.On)
                {
                    // Blocks the caller for 500 ms after the direction call; as with Down,
                    // stopping is left to End.
                    SwivelControlManager.Instance.PanTiltLeft(_equipment.ConvertedHostName);
                    // 500ms間かwaitすることにした（50ms間でよいとのことだが）
                    // 50ms間のwaitで中央停止できないことがあったとの情報が入ったため、waitを500msに伸ばす。
                    System.Threading.Thread.Sleep(500);
                }

                return;
            }

            // ポーズ中にStartが来たらタイマは削除しておく
            StopTimer();

            //引数作成
            if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
            {
                _args = new string[3];
                // A negative horizontal step is used for left, the mirror of the positive 4 sent
                // by Right.
                _args[0] = "-4";
                _args[1] = "0";
                _args[2] = "on";

                _cgiName = "Pt_Left_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                _args = new string[2];
                _args[0] = "-4";
                _args[1] = "0";

                _cgiName = "Pt_Left_Cgi_CapabilityCamera";
            }

            TimerStart();
        }

        /// <summary>
        /// カメラ制御(中央で停止する為に、Left-4Up4をコールする)
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="fourPtzNo"></param>
        public virtual void LeftDown(int chNo, int fourPtzNo)
        {
            // Diagonal left-down combines the two single-axis steps: horizontal -4 and vertical 4,
            // under the Pt_Ld cgi names.
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraPanTiltComponent.LeftDown()");

            if (!CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MikamiNetworkProduct) && _equipment.Mikami == MikamiType.On)
                {
                    SwivelControlManager.Instance.PanTiltLeftDown(_equipment.ConvertedHostName);
                    // 500ms間かwaitすることにした（50ms間でよいとのことだが）
                    // 50ms間のwaitで中央停止できないことがあったとの情報が入ったため、waitを500msに伸ばす。
                    System.Threading.Thread.Sleep(500);
                }

                return;
            }

            // ポーズ中にStartが来たらタイマは削除しておく
            StopTimer();

            //引数作成
            if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
            {
                _args = new string[3];
                // The same magnitude 4 is used on both axes, so diagonal moves are not scaled down
                // relative to the single-axis ones.
                _args[0] = "-4";
                _args[1] = "4";
                _args[2] = "on";

                _cgiName = "Pt_Ld_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                _args = new string[2];
                _args[0] = "-4";
                _args[1] = "4";

                _cgiName = "Pt_Ld_Cgi_CapabilityCamera";
            }

            TimerStart();
        }

        /// <summary>
        /// カメラ制御(中央で停止する為に、4Right4をコールする)
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="fourPtzNo"></param> 
        public virtual void RightDown(int chNo, int fourPtzNo)
        {
            // Diagonal right-down: horizontal 4 and vertical 4, under the Pt_Rd cgi names.
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraPanTiltComponent.RightDown()");

            if (!CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MikamiNetworkProduct) && _equipment.Mikami == MikamiType.On)
                {
                    SwivelControlManager.Instance.PanTiltRightDown(_equipment.ConvertedHostName);
                    // 500ms間かwaitすることにした（50ms間でよいとのことだが）
                    // 50ms間のwaitで中央停止できないことがあったとの情報が入ったため、waitを500msに伸ばす。
                    System.Threading.Thread.Sleep(500);
                }

                return;
            }

            // ポーズ中にStartが来たらタイマは削除しておく
            StopTimer();

            //引数作成
            if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
            {
                _args = new string[3];
                _args[0] = "4";
                _args[1] = "4";
                _args[2] = "on";

                _cgiName = "Pt_Rd_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                _args = new string[2];
                _args[0] = "4";
                _args[1] = "4";

                _cgiName = "Pt_Rd_Cgi_CapabilityCamera";
            }

            TimerStart();
        }

        /// <summary>
        /// カメラ制御(中央で停止する為に、4Right0をコールする)
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="fourPtzNo"></param>
        public virtual void Right(int chNo, int fourPtzNo)
        {
            // Right posts horizontal 4, vertical 0, under the Pt_Right cgi names.
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraPanTiltComponent.Right()");

            if (!CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MikamiNetworkProduct) && _equipment.Mikami == MikamiType.On)
                {
                    SwivelControlManager.Instance.PanTiltRight(_equipment.ConvertedHostName);
                    // 500ms間かwaitすることにした（50ms間でよいとのことだが）
                    // 50ms間のwaitで中央停止できないことがあったとの情報が入ったため、waitを500msに伸ばす。
                    System.Threading.Thread.Sleep(500);
                }

                return;
            }

            // ポーズ中にStartが来たらタイマは削除しておく
            StopTimer();

            //引数作成
            if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
            {
                _args = new string[3];
                _args[0] = "4";
                _args[1] = "0";
                _args[2] = "on";

                _cgiName = "Pt_Right_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                _args = new string[2];
                _args[0] = "4";
                _args[1] = "0";

                _cgiName = "Pt_Right_Cgi_CapabilityCamera";
            }

            TimerStart();

        }

        /// <summary>
        /// カメラ制御(中央で停止する為に、Up4Left0をコールする)
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="fourPtzNo"></param>
        public virtual void Up(int chNo, int fourPtzNo)
        {
            // Up posts vertical -4. Across all eight direction methods the signs are consistent:
            // negative horizontal for left, positive for right, negative vertical for up, positive
            // for down.
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraPanTiltComponent.Up()");

            if (!CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MikamiNetworkProduct) && _equipment.Mikami == MikamiType.On)
                {
                    SwivelControlManager.Instance.PanTiltUp(_equipment.ConvertedHostName);
                    // 500ms間かwaitすることにした（50ms間でよいとのことだが）
                    // 50ms間のwaitで中央停止できないことがあったとの情報が入ったため、waitを500msに伸ばす。
                    System.Threading.Thread.Sleep(500);
                }

                return;
            }

            // ポーズ中にStartが来たらタイマは削除しておく
            StopTimer();

            //引数作成
            if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
            {
                _args = new string[3];
                _args[0] = "0";
                _args[1] = "-4";
                _args[2] = "on";

                _cgiName = "Pt_Up_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                _args = new string[2];
                _args[0] = "0";
                _args[1] = "-4";

                _cgiName = "Pt_Up_Cgi_CapabilityCamera";
            }

            TimerStart();
        }

        /// <summary>
        /// カメラ制御(中央で停止する為に、Left-4Up-4をコールする)
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="fourPtzNo"></param>
        public virtual void LeftUp(int chNo, int fourPtzNo)
        {
            // Diagonal left-up: horizontal -4 and vertical -4, under the Pt_Lu cgi names.
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraPanTiltComponent.LeftUp()");

            if (!CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MikamiNetworkProduct) && _equipment.Mikami == MikamiType.On)
                {
                    SwivelControlManager.Instance.PanTiltLeftUp(_equipment.ConvertedHostName);
                    // 500ms間かwaitすることにした（50ms間でよいとのことだが）
                    // 50ms間のwaitで中央停止できないことがあったとの情報が入ったため、waitを500msに伸ばす。
                    System.Threading.Thread.Sleep(500);
                }

                return;
            }

            // ポーズ中にStartが来たらタイマは削除しておく
            StopTimer();

            //引数作成
            if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
            {
                _args = new string[3];
                _args[0] = "-4";
                _args[1] = "-4";
                _args[2] = "on";

                _cgiName = "Pt_Lu_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                _args = new string[2];
                _args[0] = "-4";
                _args[1] = "-4";

                _cgiName = "Pt_Lu_Cgi_CapabilityCamera";
            }

            TimerStart();

        }

        /// <summary>
        /// カメラ制御(中央で停止する為に、4Right-4をコールする)
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="fourPtzNo"></param>
        public virtual void RightUp(int chNo, int fourPtzNo)
        {
            // Diagonal right-up: horizontal 4 and vertical -4, under the Pt_Ru cgi names.
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraPanTiltComponent.RightUp()");

            if (!CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MikamiNetworkProduct) && _equipment.Mikami == MikamiType.On)
                {
                    SwivelControlManager.Instance.PanTiltRightUp(_equipment.ConvertedHostName);
                    // 500ms間かwaitすることにした（50ms間でよいとのことだが）
                    // 50ms間のwaitで中央停止できないことがあったとの情報が入ったため、waitを500msに伸ばす。
                    System.Threading.Thread.Sleep(500);
                }

                return;
            }

            // ポーズ中にStartが来たらタイマは削除しておく
            StopTimer();

            //引数作成
            if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
            {
                _args = new string[3];
                _args[0] = "4";
                _args[1] = "-4";
                _args[2] = "on";

                _cgiName = "Pt_Ru_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                _args = new string[2];
                _args[0] = "4";
                _args[1] = "-4";

                _cgiName = "Pt_Ru_Cgi_CapabilityCamera";
            }

            TimerStart();
        }

        /// <summary>
        /// カメラ制御(PT停止用)
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void End(int chNo)
        {
            // Ends a continuous move started by the direction methods. On the CGI path nothing is
            // posted; disposing the timer only ends the repetition. On the fallback path
            // SwivelControlManager.Stop is called instead.
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraPanTiltComponent.End()");

            // PT対応機種判断
            if (!CapabilityInfoCommon.CheckCamCtrlFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // モーターユニットの制御に分岐する
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MikamiNetworkProduct) && _equipment.Mikami == MikamiType.On)
                {
                    // The only place this class stops a fallback move started by the eight
                    // direction methods.
                    SwivelControlManager.Instance.Stop(_equipment.ConvertedHostName);
                }

                return;
            }

            if (_timer == null) return;
            // タイマーイベントのストップ
            StopTimer();
        }

        /// <summary>
        /// カメラ制御(PTZParserからPT停止用)
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public void PtPadEnd(int chNo)
        {
            // Ends a pad move started by Start. It cancels the repeat and then posts a single zero
            // step, so the last command the camera receives is 0, 0.
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraPanTiltComponent.PtPadEnd()");

            // PT対応機種判断
            if (!CapabilityInfoCommon.CheckDirectCtrl16Function(_equipment.DispCatalogName, _equipment.Version))
            {
                // モーターユニットの制御に分岐する
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MikamiNetworkProduct) && _equipment.Mikami == MikamiType.On)
                {
                    SwivelControlManager.Instance.Stop(_equipment.ConvertedHostName);
                }

                return;
            }

            // If no repeat is running the method returns before posting. A PtPadEnd with no
            // preceding Start, or one that follows End or another command that already disposed
            // the timer, sends nothing to the camera.
            if (_timer == null) return;
            // タイマーイベントのストップ
            StopTimer();

            string cgiName = "";

            //引数作成
            if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
            {
                _args = new string[3];
                // The zeros are written directly, not through Change16Param, which would turn 0
                // into 16. _args can be overwritten here because the timer that read it was just
                // disposed.
                _args[0] = Convert.ToString(0);
                _args[1] = Convert.ToString(0);
                _args[2] = "on";

                cgiName = "Pt_Pad_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                _args = new string[2];
                _args[0] = Convert.ToString(0);
                _args[1] = Convert.ToString(0);

                cgiName = "Pt_Pad_Cgi_CapabilityCamera";
            }

            //CGIを送信
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
            _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult,
            cgiName, _args, _equipment.SslFlag, _equipment.Authentication);
        }

        /// <summary>
        /// カメラ制御(ドラッグアンドズーム用)
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="sx">始点座標X</param>
        /// <param name="sy">始点座標Y</param>
        /// <param name="ex">終点座標X</param>
        /// <param name="ey">終点座標Y</param>
        public void DragAndZoom(int chNo, int sx, int sy, int ex, int ey)
        {
            // Posts one drag-zoom command with the start and end points unconverted, followed by
            // the constant 640. Models without the capability ignore the call, and this method has
            // no swivel fallback.
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraPanTiltComponent.DragAndZoom()");

            // ドラッグアンドズームに対応していなければ何もしない
            if (!CapabilityInfoCommon.CheckDragZoomFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }

            // ポーズ中にStartが来たらタイマは削除しておく
            StopTimer();

            string cgiName = "";

            //引数作成
            if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
            {
                // Example: dragging from 100,80 to 300,240 posts "100", "80", "300", "240", "640",
                // plus "on" as a sixth argument on RS485 models.
                _args = new string[6];
                _args[0] = Convert.ToString(sx);
                _args[1] = Convert.ToString(sy);
                _args[2] = Convert.ToString(ex);
                _args[3] = Convert.ToString(ey);
                _args[4] = Convert.ToString(640);
                _args[5] = "on";

                cgiName = "Drag_Zoom_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                _args = new string[5];
                _args[0] = Convert.ToString(sx);
                _args[1] = Convert.ToString(sy);
                _args[2] = Convert.ToString(ex);
                _args[3] = Convert.ToString(ey);
                _args[4] = Convert.ToString(640);

                cgiName = "Drag_Zoom_Cgi_CapabilityCamera";
            }

            //CGIを送信
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
            _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult,
            cgiName, _args, _equipment.SslFlag, _equipment.Authentication);
        }

        /// <summary>
        /// タイマ開始
        /// </summary>
        private void TimerStart()
        {
            // Sends the current command once on the caller's thread, then creates a fresh one-shot
            // timer. AutoReset false means each Elapsed fires once; PanTiltClock re-enables it
            // after posting, so ticks never overlap and each comes _interval ms after the previous
            // post returns.
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraPanTiltComponent.TimerStart()");

            //初期化処理
            //CGIを送信
            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
            _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult,
            _cgiName, _args, _equipment.SslFlag, _equipment.Authentication);

            //タイマをセット
            lock (this)
            {
                // Callers run StopTimer first. This assignment would otherwise drop the reference
                // to an earlier timer without disposing it, and that timer would keep re-arming
                // itself and posting.
                _timer = new System.Timers.Timer();
                _timer.Elapsed += new System.Timers.ElapsedEventHandler(PanTiltClock);
                // _interval is 1000, so the first repeat comes about one second after the initial
                // post above.
                _timer.Interval = _interval;
                _timer.AutoReset = false;
                _timer.Enabled = true;
            }
        }

        /// <summary>
        /// タイマーイベント
        /// </summary>
        /// <param name="sender">呼び出しもとオブジェクト</param>
        /// <param name="e">エベントパラメータ</param>
        private void PanTiltClock(object sender, System.Timers.ElapsedEventArgs e)
        {
            lock (this)
            {
                // A tick can already be queued when StopTimer disposes the timer. The null check,
                // made under the same lock, turns that late tick into a no-op rather than another
                // post.
                if (_timer == null) return;

                APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraPanTiltComponent.PanTiltClock() cgi=" + _cgiName);

                // The post runs while the lock is held, so a StopTimer on another thread waits
                // until this post returns. After that it finds the timer still set and disposes it
                // before the re-enable below can matter.
                ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
                    _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult,
                    _cgiName, _args, _equipment.SslFlag, _equipment.Authentication);

                // タイマーを再起動
                _timer.Enabled = true;
            }
        }
        /// <summary>
        /// 座標(X or Y)をカメラが受け取れる座標系に変更する
        /// </summary>
        /// <param name="pan/tile">座標(X or Y)</param> 
        /// <returns>カメラが受け取れる座標系に変更の座標(X or Y)</returns>
        private static int ChangeCoordinatesPan(int coordinates)
        {
            // Pan and tilt use the identical conversion; both only delegate to Change16Param.
            return Change16Param(coordinates);
        }

        /// <summary>
        /// 座標(X or Y)をカメラが受け取れる座標系に変更する
        /// </summary>
        /// <param name="tilt/pan">座標(X or Y)</param>
        /// <returns>カメラが受け取れる座標系に変更の座標(X or Y)</returns>
        private static int ChangeCoordinatesTilt(int coordinates)
        {
            // Kept separate from ChangeCoordinatesPan only by name; the result for any input is
            // the same.
            return Change16Param(coordinates);
        }

        /// <summary>
        /// 16倍PT用入力値変換ロジック
        /// </summary>
        /// <param name="coordinates">座標(X or Y)</param>
        /// <returns>カメラが受け取れる座標系に変更の座標(X or Y)</returns>
        private static int Change16Param(int coordinates)
        {
            // Reverses the input around 16 to give a step in -16..16: 0 gives 16, 16 gives 0, 20
            // gives -4, and 32 gives -16.
            int coordinatesResult = 16 - coordinates;
            // Inputs below 0 are capped at 16 (e.g. -5 gives 21, then 16), and inputs above 32 are
            // capped at -16 (e.g. 40 gives -24, then -16).
            if (coordinatesResult >= 16)
            {
                coordinatesResult = 16;
            }
            else if (coordinatesResult <= -16)
            {
                coordinatesResult = -16;
            }

            return coordinatesResult;
        }

        /// <summary>
        /// タイマ停止処理
        /// </summary>
        private void StopTimer()
        {
            // Disposal and nulling happen together under the lock, so PanTiltClock either finishes
            // before this or sees null afterwards. Calling it when no timer exists does nothing.
            lock (this)
            {
                if (_timer != null)
                {
                    _timer.Dispose();
                    _timer = null;
                }
            }
        }

        #region ASR-500用アプリからの直接呼び出しメソッド（ラッパー用）
        /// <summary>
        /// PT待機処理
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void Asr500PanTiltStandby(int chNo)
        {
            // 何もしない
        }

        /// <summary>
        /// PT待機終了
        /// </summary>
        public virtual void Asr500PanTiltStandbyEnd()
        {
            // 何もしない
        }

        /// <summary>
        /// PTZ(Startコマンド)処理
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="pan">水平位置(+:右、-:左)</param>
        /// <param name="tilt">垂直位置(+:下、-:上)</param>
        /// <param name="zoom">ズーム倍率</param>
        /// <param name="direct">ReVR処理方向</param>
        public virtual void ASR500DirectStart(int chNo, int pan, int tilt, int zoom, string direct, int fourPtzNo)
        {
            // 何もしない
        }

        /// <summary>
        /// プリセット登録要求
        /// </summary>
        /// <param name="chNo">カメラCH番号</param>
        /// <param name="presetNo">プリセット番号1～20</param>
        public virtual void ASR500PresetRegRequest(uint chNo, int presetNo, string presetName)
        {
            // 何もしない
        }

        /// <summary>
        /// プリセット呼び出し要求
        /// </summary>
        /// <param name="chNo">カメラCH番号</param>
        /// <param name="presetNo">プリセット番号1～20</param>
        public virtual void ASR500PresetSetRequest(uint chNo, uint presetNo)
        {
            // 何もしない
        }

        /// <summary>
        /// プリセット削除要求
        /// </summary>
        /// <param name="chNo">カメラCH番号</param>
        /// <param name="presetNo">プリセット番号1～24</param>
        public virtual void ASR500PresetDelRequest(uint chNo, uint presetNo)
        {
            // 何もしない
        }

        /// <summary>
        /// PTZ操作対象機として登録されているかのチェック
        /// </summary>
        /// <returns>チェック結果(登録状態 = true/未登録 = false)</returns>
        public virtual bool Asr500PanTiltOpenCheck()
        {
            // 何もしない
            return false;
        }
        #endregion
    }

    /// <summary>
    /// カメラプリセット登録(レジスト)コンポーネントクラス
    /// </summary>
    public class CameraPresetEntryComponent : ICameraPresetEntry, ICommand
    {
        ///// <summary>機器情報</summary>
        private CameraH265Component _equipment;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器(標準版、追加版の判定のために必要)</param>
        public CameraPresetEntryComponent(IEquipment equipment)
        {
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraPresetEntryComponent.CameraPresetEntryComponent()");
            // The cast requires a CameraH265Component; the preset call reads every connection and
            // capability value from it.
            _equipment = (CameraH265Component)equipment;
        }

        #region 共用部品へ要求メソッド
        /// <summary>
        /// カメラ制御(プリセット登録)
        /// </summary>
        /// <param name="chNo">15</param>
        /// <param name="presetNo">プリセット番号(0～15)</param>
        /// <param name="fourPtzNo">ズーム位置(0～640)</param>
        /// <param name="presetName">プリセット名前(16chまで)</param>
        /// <returns>プリセット処理結果</returns>
        public virtual object PresetEntry(int chNo, int presetNo, int fourPtzNo, String presetName)
        {
            // Registers preset presetNo and returns an object. It is a PresetEntryInfoCommon when
            // a registration was attempted, or null when the model lacks preset capability and the
            // fallback is off, or when the model rejects presetNo.
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraPresetEntryComponent.PresetEntry()");

            if (!CapabilityInfoCommon.CheckPresetFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // モーターユニットの制御に分岐する
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MikamiNetworkProduct) && _equipment.Mikami == MikamiType.On)
                {
                    // On the fallback path the bool from SwivelControlManager.PresetEntry becomes
                    // Success or Fail. This is the only place in this code where Fail is set
                    // explicitly.
                    PresetEntryInfoCommon presetEntry = new PresetEntryInfoCommon();
                    if (SwivelControlManager.Instance.PresetEntry(_equipment.ConvertedHostName, presetNo))
                    {
                        presetEntry.Result = PresetEntryResult.Success;
                    }
                    else
                    {
                        presetEntry.Result = PresetEntryResult.Fail;
                    }

                    return presetEntry;
                }
                
                return null;
            }

            // The per-model preset number check applies only on the CGI path; a rejected number
            // returns null without posting anything.
            if (!CapabilityInfoCommon.CheckPresetNumberFunction(_equipment.DispCatalogName, _equipment.Version, presetNo))
            {
                return null;
            }
 
            string cgiName = "";
            string[] args;

            // RS485 models get "on" as the second argument and the _RS485 cgi name, the same
            // pattern as the pan/tilt commands; other models send presetNo alone.
            if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
            {
                args = new string[2];
                args[0] = presetNo.ToString();
                args[1] = "on";

                cgiName = "Preset_Entry_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                args = new string[1];
                args[0] = presetNo.ToString();

                cgiName = "Preset_Entry_Cgi_CapabilityCamera";
            }

            //CGIを送信//
            PresetEntryInfoCommon result = (PresetEntryInfoCommon)ControlCgiSender.PostEquipmentCgiRet(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password,
            _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult,
            cgiName, args, _equipment.SslFlag, _equipment.Authentication);
            // PostEquipmentCgiRet returns object. The cast above requires that object to be a
            // PresetEntryInfoCommon or null, and it is handed back to the caller as is.
            return result;
        }
        #endregion
    }
}
