using CALRIVEX.Lib.VIApi;

namespace CALRIVEX.Lib.EvApi
{
    /// <summary>
    /// What the LiveMonitorIP viewer (016) reads of the control, as of the video server control (VIApi):
    /// its play status (UserEvAPI.Play.cs), whether a download (copy) is under way, whether it is connected
    /// to the server.
    /// </summary>
    public partial class UserEvAPI
    {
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
