/*
 * Lists audio codec options; None is first, so default(AudioCodecType) is None.
 */
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera {
    public enum AudioCodecType {
        None,
        G726,
        G711,
        AAC,
    }
}
