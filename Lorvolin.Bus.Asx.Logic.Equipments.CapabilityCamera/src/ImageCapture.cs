/*
 * Lists image capture modes; None is value 0, the default.
 */
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera {
    public enum ImageCapture {
        None,
        Mode13,
        Mode3,
        Mode2
    }
}
