/*
 * A two-state switch: Off is 0 and the default, On is 1.
 */
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera {
    public enum RtspMode {
        Off,
        On
    }
}
