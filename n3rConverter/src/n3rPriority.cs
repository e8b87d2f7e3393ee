/*
 * Process priority levels, numbered from RealTime at 1 down to Idle at 6.
 */
namespace n3rConverter
{
    /// <summary>
    /// プロセス優先度
    /// </summary>
    enum n3rPriority
    {
        None = 0,
        RealTime = 1,
        High = 2,
        AboveNormal = 3,
        Normal = 4,
        BelowNormal = 5,
        Idle = 6,
    }
}
