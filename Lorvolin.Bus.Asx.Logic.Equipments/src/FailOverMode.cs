/*
 * Fail-over mode switch values: Off is 0, On is 1.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// フェイルオーバーモード
    /// </summary>
    public enum FailOverMode : int
    {
        Off = 0,
        On = 1,
    }
}
