using System.Threading;

namespace Lorvolin.Bus.AdminConsole.PSSSDK
{
    /// <summary>
    /// Utility class for SDK process.
    /// </summary>
    class Utility
    {
        /// <summary>
        /// Call event-handler from context.
        /// If context is null, call event-handler on current thread.
        /// </summary>
        /// <param name="context">SynchronizationContext</param>
        /// <param name="callback">event-handler</param>
        public static void SendEventToUI(SynchronizationContext context, SendOrPostCallback callback)
        {
            if (context != null)
            {
                // Post does not block, so the worker thread finishes without waiting for the
                // handler to run on the target thread.
                context.Post(callback, null);
            }
            else
            {
                // Without a context the handler runs synchronously on the calling thread, which
                // for the detector is its worker thread and not the UI.
                callback.Invoke(null);
            }
        }
    }
}
