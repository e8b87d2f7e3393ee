/*
 * Auto-tracking setting values: None is 0, On 1, Off 2.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// オートトラッキング種別
    /// </summary>
    public enum AutoTrackingType : int
    {
        None = 0,
        On = 1,
        Off = 2,
    }
}
