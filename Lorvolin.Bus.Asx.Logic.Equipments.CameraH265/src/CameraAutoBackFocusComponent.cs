/*
 * Asks the camera to run auto back focus by posting one CGI command whose only value is "on". The
 * camera's catalog name and version first decide whether the feature exists, and if it does not,
 * nothing is sent. All connection details come from the CameraH265Component held since
 * construction.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CameraH265
{
    /// <summary>
    /// class to manage auto back focus
    /// </summary>
    public class CameraAutoBackFocusComponent : ICameraAutoBackFocus, ICommand
    {
        /// <summary>
        /// Camera class
        /// </summary>
        private CameraH265Component _equipment;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="equipment">equipment</param>
        public CameraAutoBackFocusComponent(IEquipment equipment)
        {
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraPresetEntryComponent.CameraPresetEntryComponent()");
            // The cast ties this component to CameraH265Component. Any other IEquipment throws
            // InvalidCastException here, at construction, rather than on the first command.
            this._equipment = (CameraH265Component)equipment;
        }

        #region ICameraAutoBackFocus メンバ

        /// <summary>
        /// auto back focus
        /// </summary>
        /// <param name="chNo">channel no</param>
        public virtual void CameraAutoBackFocus(int chNo)
        {
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CameraAutoBackFocusComponent.AutoBackFocus()");

            // ***********// 機能判定 // ***********//
            if(!CapabilityInfoCommon.CheckAutoBackFocus(_equipment.DispCatalogName,_equipment.Version))
            {
                // When the model or firmware lacks the feature, the call ends quietly and the
                // caller gets no exception.
                return;
            }


            // コマンド実行
            string[] values = { "on" };
            // Host, port, credentials, proxy, SSL and authentication are read from _equipment on
            // every call, so changes made after construction apply to the next command.
            ControlCgiSender.PostEquipmentCgiRet(
                _equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting
                , _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Auto_Back_Focus_Cgi_CapabilityCamera", values
                , _equipment.SslFlag, _equipment.Authentication);
        }
        #endregion

    }
}
