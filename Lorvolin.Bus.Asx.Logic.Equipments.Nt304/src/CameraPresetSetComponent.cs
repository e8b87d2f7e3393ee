/*
 * Sends a single CGI request for a camera preset, with the preset number and the device channel as
 * arguments, using the connection settings of the owning Nt304Component; no timer or repeat is
 * involved.
 */
using System.Timers;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;

// Implements Camera Preset Set component.

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
    /// Camera Preset Set Component
    /// </summary>
    public class CameraPresetSetComponent : ICameraPresetSet, ICommand
    {
        /// <summary>
        /// Owning equipment, source of the connection settings and the channel table.
        /// </summary>
        private Nt304Component _equipment;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="equipment">equipment</param>
        /// <remarks>
        /// Constructor
        /// </remarks>
        public CameraPresetSetComponent(IEquipment equipment)
        {
            APLog.Print("Nt304", APLog.LogLevel.Flow, "CameraPresetSetComponent.CameraPresetSetComponent()");

            // The explicit cast requires an Nt304Component; any other IEquipment makes it throw
            // InvalidCastException.
            this._equipment = (Nt304Component)equipment;
        }

        /// <summary>
        /// PresetSet
        /// </summary>
        /// <param name="chNo">ch No</param>
        /// <param name="presetNo">preset No</param>
        /// <remarks>
        /// PresetSet
        /// </remarks>
        public virtual void PresetSet(int chNo, int presetNo, int fourPtzNo)
        {
            APLog.Print("Nt304", APLog.LogLevel.Flow, "CameraPresetSetComponent.PresetSet()");

            string[] args = new string[2];

            // Argument order is preset number, then device channel, the same order
            // CameraPresetEntryComponent uses.
            args[0] = presetNo.ToString();
            EncoderChInfo encoderChInfo = _equipment.EncoderChDictionary[chNo];
            args[1] = encoderChInfo.ChNumber.ToString();

            // send cgi
            int httpStatus = 0;

            ControlCgiSender.PostEquipmentCgi(_equipment.HostName, _equipment.HttpPort, _equipment.UserName, _equipment.Password, _equipment.ProxySetting, _equipment.ProxyName, _equipment.ProxyPort, _equipment.HealthCheckResult, "Preset_Set_Cgi_Nt304", args, _equipment.SslFlag,_equipment.Authentication, out httpStatus);

            // Every status, including 0, is passed to Certificate_Error, with no suppression of
            // repeated reports.
            _equipment.Certificate_Error(httpStatus, chNo);
        }
    }
}
