using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
    /// <summary>
    /// SDStatus information class.
    /// </summary>
    public class SDStatusInfo : ISDStatus, ICommand
    {
        /// <summary>
        /// _equipment instance.
        /// </summary>
        private CapabilityCameraComponent _equipment;

        /// <summary>
        /// SDStatusInfo constructor.
        /// </summary>
        /// <param name="equipment">
        /// Specify IEquipment instance that owns this instance.
        /// </param>
        public SDStatusInfo(IEquipment equipment)
        {
            // The cast throws InvalidCastException here, at construction, if the equipment is not
            // a CapabilityCameraComponent, so later calls never see a wrong type.
            _equipment = (CapabilityCameraComponent)equipment;
        }

        /// <summary>
        /// Get SDStatus information.
        /// </summary>
        /// <param name="streamNo">
        /// Acquisition target
        /// 1 : SDStatus1
        /// 2 : SDStatus2
        /// </param>
        /// <returns>
        /// SDStatus
        /// </returns>
        public int GetSDStatus(int streamNo)
        {
            int SDStatus = 0;

            // Only stream numbers 1 and 2 map to a status; any other number returns 0, which
            // cannot be told apart from a stored status of 0.
            switch (streamNo)
            {
                case 1:
                    SDStatus = _equipment.SDStreamStatus1;
                    break;
                case 2:
                    SDStatus = _equipment.SDStreamStatus2;
                    break;
                default:
                    SDStatus = 0;
                    break;
            }

            return SDStatus;
        }

        /// <summary>
        /// Set SDStatus information.
        /// </summary>
        /// <param name="streamNo">
        /// Acquisition target
        /// 1 : SDStatus1
        /// 2 : SDStatus2
        /// </param>
        /// <param name="SDStatus">
        /// SDStatus
        /// </param>
        public void SetSDStatus(int streamNo, int SDStatus)
        {
            // A stream number other than 1 or 2 is ignored without error, so a bad number leaves
            // both statuses unchanged.
            switch (streamNo)
            {
                case 1:
                    _equipment.SDStreamStatus1 = SDStatus;
                    break;
                case 2:
                    _equipment.SDStreamStatus2 = SDStatus;
                    break;
                default:
                    break;
            }
        }
    }
}
