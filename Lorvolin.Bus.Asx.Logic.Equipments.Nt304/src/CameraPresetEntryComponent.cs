using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;

// Implements Camera Preset Entry component.

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
    /// Camera Preset Entry Component
    /// </summary>
    public class CameraPresetEntryComponent : ICameraPresetEntry, ICommand
    {
        private Nt304Component _equipment;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="equipment">equipment</param>
        /// <remarks>
        /// Constructor
        /// </remarks>
        public CameraPresetEntryComponent(IEquipment equipment)
        {
            APLog.Print("Nt304", APLog.LogLevel.Flow, "CameraPresetEntryComponent.CameraPresetEntryComponent()");

            // Only keeps the equipment; this component sends no request of its own.
            this._equipment = (Nt304Component)equipment;
        }

        /// <summary>
        /// PresetEntry: stores the present position under the preset number, with the same
        /// parameters as PresetSet (preset number, then the encoder channel).
        /// </summary>
        /// <param name="chNo">ch No</param>
        /// <param name="presetNo">preset No</param>
        /// <returns>PresetEntryInfoCommon, or null when the request got no answer</returns>
        public virtual object PresetEntry(int chNo, int presetNo, int fourPtzNo, string presetName)
        {
            APLog.Print("Nt304", APLog.LogLevel.Flow, "CameraPresetEntryComponent.PresetEntry()");

            string[] args = new string[2];
            args[0] = presetNo.ToString();
            args[1] = _equipment.EncoderChDictionary[chNo].ChNumber.ToString();

            int httpStatus = 0;
            object result = ControlCgiSender.PostEquipmentCgiRet(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Preset_Entry_Cgi_Nt304", args, _equipment.SslFlag, _equipment.Authentication, out httpStatus);
            _equipment.Certificate_Error(httpStatus, chNo);
            return result;
        }
    }
}
