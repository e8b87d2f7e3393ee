/*
 * Lists stream delivery modes; Multicast is first, so it is the zero default.
 */
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera {
    public enum Delivery {
        Multicast,
        AutoUnicast,
        ManualUnicast,
        DualJpeg
    }
}
