/*
 * Fail-over state values: no operation, not supported, off, slave, master.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// フェイルオーバーの状態
    /// </summary>
    public enum FailOverStatus : int
    {
        NoOperation = 0,
        NotSupport = 1,
        Off = 2,
        Slave = 3,
        Master = 4,
    }
}
