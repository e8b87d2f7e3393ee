namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// The viewer's process index (LiveMainFormIP.LiveMonitorIPIdx, 0-3) by which it takes its quarter
    /// of the UDP port range of a monitor of 16 or more areas.
    /// </summary>
    public enum IPowerID
    {
        IPower1 = 0,
        IPower2 = 1,
        IPower3 = 2,
        IPower4 = 3,
    }
}
