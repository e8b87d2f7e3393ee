using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera {
    /// <summary>
    /// four_three is 0 and so the default ratio.
    /// </summary>
    public enum RatioType {
        four_three,
        sixteen_nine,
        // Other spellings of 4:3 in the live and SD play components (Legacy: the camera's older 4:3 sizes).
        Ratio4_3 = four_three, Legacy = four_three
    }
}
