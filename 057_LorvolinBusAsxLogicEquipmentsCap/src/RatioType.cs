using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera {
    /// <summary>
    /// four_three is 0 and so the default ratio.
    /// </summary>
    public enum RatioType {
        four_three,
        sixteen_nine
    }
}
