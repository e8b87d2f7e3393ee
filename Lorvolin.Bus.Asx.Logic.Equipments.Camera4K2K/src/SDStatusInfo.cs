/*
 * Reads and writes an SD status value per stream on the camera component, mapping stream numbers 1
 * and 2 to its two status properties, so a value set here is what a later get returns.
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
    public class SDStatusInfo : ISDStatus, ICommand
    {
        private Camera4K2KComponent _equipment;

        public SDStatusInfo(IEquipment equipment)
        {
            // The cast throws InvalidCastException unless the equipment is a Camera4K2KComponent,
            // so construction fails instead of later calls.
            _equipment = (Camera4K2KComponent)equipment;
        }

        public int GetSDStatus(int streamNo)
        {
            int status = 0;

            switch (streamNo)
            {
                case 1:
                    status = _equipment.SDStreamStatus1;
                    break;
                case 2:
                    status = _equipment.SDStreamStatus2;
                    break;
                // Any other stream number, such as 3, reads as 0.
                default:
                    status = 0;
                    break;
            }

            return status;
        }

        public void SetSDStatus(int streamNo, int SDStatus)
        {
            // Writes for any other stream number are ignored.
            switch (streamNo)
            {
                case 1:
                    _equipment.SDStreamStatus1 = SDStatus;
                    break;
                case 2:
                    _equipment.SDStreamStatus2 = SDStatus;
                    break;
            }
        }
    }
}
