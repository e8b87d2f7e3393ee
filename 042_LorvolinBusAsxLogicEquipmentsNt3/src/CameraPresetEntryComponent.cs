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

    }
}
