using CALRIVEX.Lib.VIApi;

namespace CALRIVEX.Lib.EvApi
{
    /// <summary>
    /// What the LiveMonitorIP viewer (016) reads of the control, as of the video server control (VIApi):
    /// its play status, whether a download (copy) is under way, whether it is connected to the server.
    /// </summary>
    public partial class UserEvAPI
    {
        /// <summary>
        /// The play status (PlayStatusArgs.statusValue). This control shows live pictures, searches and
        /// downloads; it plays no recording back, so its status is Stop, the one it raises.
        /// </summary>
        public int PlayStatus
        {
            get { return (int)PlayStatusArgs.statusValue.Stop; }
        }

        public bool BufferingState
        {
            get { return Get(() => myState == StateType.DOWNLOAD_SEARCHING || myState == StateType.DOWNLOAD_DOWNLOADING); }
        }

        public bool ServerOpen
        {
            get { return IsOpened(); }
        }
    }
}
