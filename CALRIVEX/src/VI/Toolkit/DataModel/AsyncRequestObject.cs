/*
 * Bundles a cancellation token source, a task slot and a public socket so that one asynchronous
 * request can be tracked and stopped as a unit.
 */
using System.Threading;
using System.Threading.Tasks;

namespace VI.Toolkit.DataModel
{
    public class AsyncRequestObject
    {
        #region variabled
        private CancellationTokenSource m_cancellationTokenSource;
        private Task m_task;

        public System.Net.Sockets.Socket socket;
        #endregion

        #region property
        /// <summary>
        /// Each instance owns one token source, created in the constructor, so every token read
        /// here belongs to the same request.
        /// </summary>
        public CancellationToken cancellationToken => m_cancellationTokenSource.Token;
        public Task task
        {
            get => m_task;
            set { m_task = value; }
        }
        #endregion

        public AsyncRequestObject()
        {
            m_cancellationTokenSource = new CancellationTokenSource();
        }

        public void Cancel()
        {
            // Signals every token taken from cancellationToken; the task and socket are left as
            // they are.
            m_cancellationTokenSource.Cancel();
        }
    }    
}
