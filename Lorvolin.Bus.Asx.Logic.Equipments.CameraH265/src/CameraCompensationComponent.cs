/*
 * Sends a compensation command to an H265 camera through ControlCgiSender.PostEquipmentCgiRet,
 * using the equipment's host, port, credentials, proxy, SSL and authentication settings. A
 * capability check on catalog name and version runs first. Then the action picks one of two
 * commands. On the value path, V-series models get the value text as is, while other models have a
 * numeric value scaled into a step from 0 to 8 first. Each call posts at most one request and
 * keeps no state between calls.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CameraH265
{
    /// <summary>
    /// manage camera compensation
    /// </summary>
    public class CameraCompensationComponent : ICameraCompensation, ICommand
    {
        /// <summary>
        /// Camera class
        /// </summary>
        private CameraH265Component _equipment;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="equipment">equipment</param>
        public CameraCompensationComponent(IEquipment equipment)
        {
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraCompensationCompenent.CameraCompensationComponent()");
            // The cast throws InvalidCastException when the equipment is not a
            // CameraH265Component.
            this._equipment = (CameraH265Component)equipment;
        }

        #region ICameraCompensation メンバ

        /// <summary>
        /// control camera compensation
        /// </summary>
        /// <param name="chNo">channel no</param>
        /// <param name="action">controling function</param>
        /// <param name="compensationValue">compensation value</param>
        public virtual void CameraCompensation(int chNo,int action,string compensationValue)
        {
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraCompensationComponent.CameraCompensation()");

            // ***********// 機能判定 // ***********//
            if(!CapabilityInfoCommon.CheckCompensation(_equipment.DispCatalogName,_equipment.Version))
            {
                // Unsupported models get no post and no error, and the void return gives the
                // caller no way to tell the call was skipped.
                return;
            }


            // ***********// パラメータ作成 // ***********//
            string[] parameters = new string[1];
            // -1 means set a compensation value. Any other action is posted as a number on its
            // own, and compensationValue is then not used.
            if (action != -1)
            {
                // actionが-1以外の場合
                parameters[0] = action.ToString();
                ControlCgiSender.PostEquipmentCgiRet(
                    _equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting
                    , _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Compensation_Cgi_CapabilityCamera", parameters
                    , _equipment.SslFlag, _equipment.Authentication);
            }
            else
            {
                // actionが-1の場合

                // ***********// 機能判定 // ***********//
                if (VSeriesLiveImageSourceModeManager.Instance.ContainsVSeries(_equipment.DispCatalogName))
                {
                    // V系
                    parameters[0] = compensationValue;
                }
                else
                {
                    // W/X系
                    int tempComp;
                    // A non-numeric value is passed on unchanged, not rejected.
                    if (int.TryParse(compensationValue, out tempComp))
                    {
                        // Zero is the only input that gives step 0.
                        if (tempComp == 0)
                        {
                            tempComp = 0;
                        }
                        else if (tempComp >= 1 && tempComp <= 127)
                        {
                            // Integer division groups 1 to 127 into steps 1 to 8, sixteen values
                            // per step: 15 gives 1, 16 gives 2, 100 gives 7, 127 gives 8.
                            tempComp = tempComp / 16 + 1;
                        }
                        else
                        {
                            // Negative values and anything above 127 clamp to the top step, so -5
                            // and 300 both send 8.
                            tempComp = 8;
                        }

                        // The step replaces the caller's text, so these models never receive the 0
                        // to 127 value itself.
                        parameters[0] = tempComp.ToString();
                    }
                    else
                    {
                        // Text too large for an int also lands here, so "99999999999" is sent as
                        // written instead of being clamped to 8.
                        parameters[0] = compensationValue;
                    }
                }

                // ***********// コマンド実行 // ***********//
                ControlCgiSender.PostEquipmentCgiRet(
                    _equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting
                    , _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "SetCompensationValue_Cgi_CapabilityCamera", parameters
                    , _equipment.SslFlag, _equipment.Authentication);
            }
        }
        #endregion
    }
}
