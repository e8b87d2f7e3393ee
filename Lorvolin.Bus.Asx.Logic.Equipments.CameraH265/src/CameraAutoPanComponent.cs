/*
 * Starts and stops the camera's automatic movement modes (auto pan, auto track, manual lock-on,
 * preset sequence, auto sort, patrol and extended patrol) by posting one CGI command per call.
 * Each start method checks the model and firmware against the general auto-mode capability and
 * then against the mode's own capability, and it returns silently if either check fails. A third
 * check, RS485 support, picks between two CGI keys, and the RS485 form adds a trailing value. When
 * auto mode is unsupported, AutoPan and End instead go through SwivelControlManager, but only if
 * the Swivel licence option is present and the camera is marked Mikami.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CameraH265
{
    /// <summary>
    /// manage auto pan
    /// </summary>
    public class CameraAutoPanComponent : ICameraAutoPan, ICommand
    {
        /// <summary>
        /// Camera class
        /// </summary>
        private CameraH265Component _equipment;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="equipment">equipment</param>
        public CameraAutoPanComponent(IEquipment equipment)
        {
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraAutoPanComponent.CameraAutoPanComponent()");
            // Casting here fixes the equipment type. A different IEquipment throws
            // InvalidCastException at construction instead of on the first command.
            this._equipment = (CameraH265Component)equipment;
        }

        /// <summary>
        /// set auto pan
        /// </summary>
        /// <param name="chNo">channel no</param>
        /// <param name="fourPtzNo">four ptz number</param>
        public virtual void AutoPan(int chNo, int fourPtzNo)
        {
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraAutoPanComponent.AutoPan()");

            // ***********// 機能判定 // ***********//
            if(!CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                // Without camera-side auto mode, the pan goes through SwivelControlManager only
                // when both conditions hold: the Swivel option is licensed and the Mikami setting
                // equals MikamiType.Mikami. That call is addressed by ConvertedHostName, not
                // HostName.
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Swivel)
                    && (_equipment.Mikami == MikamiType.Mikami))
                {
                    //Swivelカメラ
                    SwivelControlManager.Instance.AutoPan(_equipment.ConvertedHostName);
                }

                // The method returns whether or not the Swivel call ran, so a camera without auto
                // mode never reaches the auto-pan capability check or the CGI post.
                return;
            }
            // Auto mode alone is not enough. The specific auto-pan feature must also be supported
            // for this DispCatalogName and Version.
            if(!CapabilityInfoCommon.CheckAutoPanFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }

            //コマンドとパラメータ設定


            string cgi = "";
            string[] values;
            // RS485 support chooses both the CGI key and the array layout. The same test is
            // repeated in every method of this class.
            if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
            {

                // The RS485 variant sends the mode word followed by "on". The plain variant sends
                // the mode word alone.
                values = new string[] { "atpan", "on" };
                cgi = "AutoPan_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                // Without RS485, the single-word array goes to the key without the _RS485 suffix.
                // Each key stays paired with its own array length.
                values = new string[] { "atpan" };
                cgi = "AutoPan_Cgi_CapabilityCamera";
            }


            // コマンド実行
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting
                , _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, cgi, values
                , _equipment.SslFlag, _equipment.Authentication);
        }

        /// <summary>
        /// auto tracking
        /// </summary>
        /// <param name="chNo">channel no</param>
        public virtual void AutoTrack(int chNo)
        {
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraAutoPanComponent.AutoTrack()");

            // ***********// 機能判定 // ***********//
            if(!CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }
            // Auto tracking has its own capability flag, and it is checked only after the general
            // auto-mode check passes. Either failure ends the call quietly.
            if(!CapabilityInfoCommon.CheckAutoTrackFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }

            //コマンドとパラメータ設定


            string cgi = "";
            string[] values;
            if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
            {

                // This uses the same two-value RS485 layout as AutoPan, with "attrack" in place of
                // "atpan".
                values = new string[] { "attrack", "on" };
                cgi = "AutoTrack_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                values = new string[] { "attrack" };
                cgi = "AutoTrack_Cgi_CapabilityCamera";
            }



            // コマンド実行
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting
                , _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, cgi, values
                , _equipment.SslFlag, _equipment.Authentication);
        }

        /// <summary>
        /// manual lock on
        /// </summary>
        /// <param name="chNo">channel no</param>
        public virtual void ManualLockOn(int chNo, int center_x, int center_y, int resolution)
        {
            // The target coordinates and resolution are logged before any capability check, so the
            // log also shows requests that are then dropped.
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraAutoPanComponent.ManualLockOn() x=" + center_x.ToString() + " y=" + center_y.ToString() + " resolution=" + resolution.ToString());

            // ***********// 機能判定 // ***********//
            if (!CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }
            // Lock-on is gated by the AutoTrack2 capability, not the plain auto-track one that
            // AutoTrack uses.
            if (!CapabilityInfoCommon.CheckAutoTrack2Function(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }

            //コマンドとパラメータ設定


            string cgi = "";
            string[] values;
            if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
            {

                // The values are positional: x, y, resolution, the fixed "1", then "on" for RS485.
                // For center (320, 240) at resolution 640, the RS485 array is { "320", "240",
                // "640", "1", "on" }.
                values = new string[] { center_x.ToString(), center_y.ToString(), resolution.ToString(), "1", "on" };
                cgi = "ManualLockOn_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                // The non-RS485 array is the same without the trailing "on", so it has four
                // entries instead of five.
                values = new string[] { center_x.ToString(), center_y.ToString(), resolution.ToString(), "1" };
                cgi = "ManualLockOn_Cgi_CapabilityCamera";
            }



            // コマンド実行
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting
                , _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, cgi, values
                , _equipment.SslFlag, _equipment.Authentication);
        }

        /// <summary>
        /// preset sequence
        /// </summary>
        /// <param name="chNo">channel no</param>
        /// <param name="fourPtzNo">four ptz number</param>
        public virtual void PresetSequence(int chNo, int fourPtzNo)
        {
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraAutoPanComponent.PresetSequence()");

            // ***********// 機能判定 // ***********//
            if(!CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }
            // Preset sequence needs its own capability once auto mode is confirmed.
            if(!CapabilityInfoCommon.CheckPresetSequenceFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }

            //コマンドとパラメータ設定


            string cgi = "";
            string[] values;
            if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
            {

                values = new string[] { "seq", "on" };
                cgi = "PresetSeq_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                values = new string[] { "seq" };
                cgi = "PresetSeq_Cgi_CapabilityCamera";
            }



            // コマンド実行
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting
                , _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, cgi, values
                , _equipment.SslFlag, _equipment.Authentication);
        }

        /// <summary>
        /// auto sort
        /// </summary>
        /// <param name="chNo">channel no</param>
        public virtual void AutoSort(int chNo)
        {
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraAutoPanComponent.AutoSort()");

            // ***********// 機能判定 // ***********//
            if(!CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }
            // Auto sort follows the same two-stage check. Unsupported hardware gets no command and
            // no error.
            if(!CapabilityInfoCommon.CheckAutoSortFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }

            //コマンドとパラメータ設定


            string cgi = "";
            string[] values;
            if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
            {

                // AutoSort uses the word "sort", with "on" appended only for RS485.
                values = new string[] { "sort", "on" };
                cgi = "AutoSort_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                values = new string[] { "sort" };
                cgi = "AutoSort_Cgi_CapabilityCamera";
            }


            // コマンド実行
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting
                , _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, cgi, values
                , _equipment.SslFlag, _equipment.Authentication);
        }

        /// <summary>
        /// patrol
        /// </summary>
        /// <param name="chNo">channel no</param>
        public virtual void Patrol(int chNo)
        {
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraAutoPanComponent.Patrol()");

            // ***********// 機能判定 // ***********//
            if(!CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }
            // Patrol is checked against the patrol capability. PatrolExtend checks a separate
            // extended-patrol capability.
            if(!CapabilityInfoCommon.CheckPatrolFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }

            //コマンドとパラメータ設定


            string cgi = "";
            string[] values;
            if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
            {

                values = new string[] { "patrol", "on" };
                // Patrol and PatrolExtend share this CGI key. Only the first value ("patrol"
                // versus "patrol2" to "patrol4") tells the requests apart.
                cgi = "Patrol_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                values = new string[] { "patrol" };
                cgi = "Patrol_Cgi_CapabilityCamera";
            }



            // コマンド実行
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting
                , _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, cgi, values
                , _equipment.SslFlag, _equipment.Authentication);
        }

        /// <summary>
        /// patrol extend
        /// </summary>
        /// <param name="chNo">channel no</param>
        /// <param name="patrolNo">patrol number</param>
        public virtual void PatrolExtend(int chNo, int patrolNo)
        {
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraAutoPanComponent.PatrolExtend()");

            // ***********// 機能判定 // ***********//
            if(!CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }
            if(!CapabilityInfoCommon.CheckPatrolExtendFunction(_equipment.DispCatalogName, _equipment.Version))
            {
                return;
            }

            //コマンドとパラメータ設定


            string cgi = "";
            string[] values;
            if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
            {

                // The array is sized before the switch so that the route word goes in slot 0 and
                // "on" in slot 1. For example, patrolNo 3 gives { "patrol3", "on" }.
                values = new string[2];
                // Only patrolNo values 2, 3 and 4 set a route word. No other value is matched.
                switch (patrolNo)
                {
                    case 2:
                        values[0] = "patrol2";
                        break;
                    case 3:
                        values[0] = "patrol3";
                        break;
                    case 4:
                        values[0] = "patrol4";
                        break;
                }
                values[1] = "on";
                // The "on" is written to the last slot whatever patrolNo is.
                cgi = "Patrol_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                // The non-RS485 array holds just the route word, so patrolNo 4 posts { "patrol4" }
                // under the plain patrol key.
                values = new string[1];
                switch (patrolNo)
                {
                    case 2:
                        values[0] = "patrol2";
                        break;
                    case 3:
                        values[0] = "patrol3";
                        break;
                    case 4:
                        values[0] = "patrol4";
                        break;
                }
                // This is the same key as Patrol's non-RS485 path; only the route word differs.
                cgi = "Patrol_Cgi_CapabilityCamera";
            }


            // コマンド実行
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting
                , _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, cgi, values
                , _equipment.SslFlag, _equipment.Authentication);
        }

        /// <summary>
        /// end auto mode
        /// </summary>
        /// <param name="chNo">channel no</param>
        /// <param name="fourPtzNo">four ptz number</param>
        public virtual void End(int chNo, int fourPtzNo)
        {
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraAutoPanComponent.End()");

            // ***********// 機能判定 // ***********//
            if (!CapabilityInfoCommon.CheckAutoModeFunction(_equipment.DispCatalogName, _equipment.Version))
            {

                // End mirrors AutoPan's fallback. Without camera auto mode, a Swivel-licensed
                // Mikami camera has its pan stopped through SwivelControlManager.AutoPanOff.
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Swivel)
                    && (_equipment.Mikami == MikamiType.Mikami))
                {
                    //Swivelカメラ
                    SwivelControlManager.Instance.AutoPanOff(_equipment.ConvertedHostName);
                }

                // The method returns whether or not the Swivel call ran, so the CGI stop below is
                // sent only to cameras with auto mode.
                return;
            }

            //コマンドとパラメータ設定


            string cgi = "";
            string[] values;
            // Once auto mode is supported, End checks no mode-specific capability and sends the
            // same stop command whichever start method was used. RS485 again only changes the key
            // and adds "on" after "off".
            if (CapabilityInfoCommon.CheckRS485Function(_equipment.DispCatalogName, _equipment.Version))
            {

                values = new string[] { "off", "on" };
                cgi = "AutoPan_End_Cgi_CapabilityCamera_RS485";
            }
            else
            {
                values = new string[] { "off" };
                cgi = "AutoPan_End_Cgi_CapabilityCamera";
            }



            // コマンド実行
            ControlCgiSender.PostEquipmentCgi(
                _equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting
                , _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, cgi, values
                , _equipment.SslFlag, _equipment.Authentication);
        }

    }
}
