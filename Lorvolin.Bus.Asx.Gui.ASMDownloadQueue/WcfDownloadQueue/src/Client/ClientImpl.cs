namespace Lorvolin.Bus.Asx.Logic.WcfDownloadQueue.Client
{
    /// <summary>
    /// Callback implementation: each call from the queue is handed to a static event.
    /// </summary>
    public class ClientImpl : IClient
    {
        public delegate void DelegateClExitNtyEvent();

        public static event DelegateClExitNtyEvent ClExitNtyEvent;

        public void ClExitNty()
        {
            ClExitNtyEvent();
        }
    }
}
