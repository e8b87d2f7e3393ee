namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// The viewer's monitor numbers (MonitorNo= on its command line): 017 LiveIpProcessAssistant
    /// starts the live monitors 1-4 as 0-3 and the operation monitor as 10. The operation monitor
    /// uses the main shared memory ("MainSharedMemMutex"), 11 the full-screen one.
    /// </summary>
    public enum CrimsonWindow
    {
        Live = 0,
        Live1 = 1,
        Live2 = 2,
        Live3 = 3,
        ParticularPerson = 10,
        Play = 11,
    }
}
