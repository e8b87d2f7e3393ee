using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera {
    /// <summary>
    /// Off is 0 and the default, while None is last, so None is not the default value.
    /// </summary>
    public enum MultiAutoSetting {
        Off,
        On,
        On_image,
        Off_image,
        None,
        // The state before the camera reports a setting (LogOnInfo starts with it), as 022 reads None.
        Default = None
    }
}
