/*
 * Reads and writes a camera component's two per-stream SD status values by stream number. The
 * values live only in the component's SDStreamStatus1 and SDStreamStatus2 properties, so a write
 * through SetSDStatus is seen by later GetSDStatus calls and by anything else holding the same
 * component.
 */
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CameraH265
{
    public class SDStatusInfo : ISDStatus, ICommand
    {
        private CameraH265Component _equipment;

        public SDStatusInfo(IEquipment equipment)
        {
            // The equipment must be a CameraH265Component. Any other type throws
            // InvalidCastException here, while null passes and fails on first use.
            this._equipment = (CameraH265Component)equipment;
        }

        public int GetSDStatus(int streamNo)
        {
            int retVal = 0;

            switch (streamNo)
            {
                case 1:
                    retVal = _equipment.SDStreamStatus1;
                    break;
                case 2:
                    retVal = _equipment.SDStreamStatus2;
                    break;
                // A stream number outside 1–2 returns 0, which cannot be told apart from a stored
                // 0.
                default:
                    retVal = 0;
                    break;
            }

            return retVal;
        }

        public void SetSDStatus(int streamNo, int SDStatus)
        {
            switch (streamNo)
            {
                case 1:
                    _equipment.SDStreamStatus1 = SDStatus;
                    break;
                case 2:
                    _equipment.SDStreamStatus2 = SDStatus;
                    break;
                // Stream numbers other than 1 and 2 are ignored without error.
                default:
                    break;
            }
        }
    }
}
