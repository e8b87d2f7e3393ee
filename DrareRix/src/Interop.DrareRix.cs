/*
 * Connects .NET handlers to the event interface of a COM object through its connection point, one
 * handler per event kind across 25 kinds, using paired add_ and remove_ methods. The constructor
 * stores the object as an IConnectionPointContainer. The first add call runs Init, which looks up
 * the connection point for the event interface named by a fixed GUID and creates the list of sink
 * helpers. Each add creates a new sink helper, advises it on that connection point, stores the
 * returned cookie and the one delegate in it, and appends it to the list. Each remove looks for
 * the first helper that holds an equal delegate of its kind, unadvises that cookie, and after the
 * last helper is gone releases the connection point and nulls both fields so a later add starts
 * again with Init. Add and remove bodies lock on the instance, so on one provider they run one at
 * a time; warning CS1591 about missing XML documentation is switched off for the file.
 */
#pragma warning disable 1591

namespace DrareRix
{
    internal sealed partial class _IipropsapiCtrlEvents_EventProvider : System.IDisposable
    {
        /// <summary>
        /// Sets up the connection point lazily. Each add method calls it under the lock when
        /// m_ConnectionPoint is null. When it returns, m_ConnectionPoint and a new, empty
        /// m_aEventSinkHelpers exist together, and the calling add depends on both right away for
        /// Advise and Add.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempCP;
            System.Guid tempGuid;
            // The 16 bytes form the interface identifier of the event interface whose connection
            // point is wanted. They must match an interface the COM object exposes as an event
            // source, or the lookup below fails.
            tempGuid = new System.Guid(new byte[]
            {
                51,
                169,
                134,
                165,
                74,
                5,
                56,
                77,
                151,
                226,
                208,
                208,
                190,
                241,
                232,
                70
            });
            // FindConnectionPoint takes the GUID by ref only because the interop signature
            // requires it. Through this ComTypes interface a failing HRESULT surfaces as an
            // exception, so m_ConnectionPoint is not assigned and the next add tries Init again.
            m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out tempCP);
            m_ConnectionPoint = tempCP;
            // Making the list here is what allows an add to succeed after the last remove set the
            // list to null. Without it, m_aEventSinkHelpers.Add in the add methods would throw
            // NullReferenceException.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Subscribes eventDelegate to OnError by giving it its own sink helper and its own COM
        /// connection. Adding the same delegate twice creates two helpers, two advises and two
        /// cookies, and it takes two remove calls to undo both.
        /// </summary>
        public void add_OnError(_IipropsapiCtrlEvents_OnErrorEventHandler eventDelegate)
        {
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            int cookie;
            lock (this)
            {
                // This is true on the first subscription of any kind, and again after the last
                // remove released the connection point and cleared the list.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                eventSinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                // Advise registers the helper as a sink on the COM object and hands back the
                // cookie that Unadvise needs later. If Advise throws, the helper has not been
                // added to the list, so no stale entry remains.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                // The cookie is kept on the helper itself, so a remove can unadvise the exact
                // connection that belongs to the delegate it matched.
                eventSinkHelper.m_dwCookie = cookie;
                // Only the OnError field of this helper is set. The remove methods of the other
                // events test their own fields, so they do not pick this helper.
                eventSinkHelper.m_OnErrorDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Detaches one OnError subscription. It finds the first helper, in subscription order,
        /// whose OnError delegate equals eventDelegate, then drops it from the list and unadvises
        /// its cookie. A delegate that was never added, a null argument, or a call before any add
        /// changes nothing.
        /// </summary>
        public void remove_OnError(_IipropsapiCtrlEvents_OnErrorEventHandler eventDelegate)
        {
            int currentCP;
            int numEventSinkHelpers;
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            lock (this)
            {
                // The list is null before the first add and after the last helper is removed, and
                // in both cases there is nothing to detach.
                if (m_aEventSinkHelpers != null)
                {
                    // The count is read only once. This works because the loop breaks right after
                    // a removal, so the indices that RemoveAt shifts are never visited.
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    currentCP = 0;
                    // The do-while tests its condition only at the bottom, so this guard keeps an
                    // empty list from reaching the indexer at index 0.
                    if (0 < numEventSinkHelpers)
                    {
                        do
                        {
                            eventSinkHelper = (_IipropsapiCtrlEvents_SinkHelper)m_aEventSinkHelpers[currentCP];
                            // The null check skips helpers created for other events. Delegate
                            // Equals compares target and method, so a delegate built again from
                            // the same method and target still matches the stored one.
                            if ((eventSinkHelper.m_OnErrorDelegate != null) && (eventSinkHelper.m_OnErrorDelegate.Equals(eventDelegate)))
                            {
                                m_aEventSinkHelpers.RemoveAt(currentCP);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // numEventSinkHelpers is the count before RemoveAt, so a value of
                                // 1 or less means the list is now empty. Example: one helper,
                                // count 1, it matches, the list becomes empty and the connection
                                // point is released.
                                if (numEventSinkHelpers <= 1)
                                {
                                    // ReleaseComObject gives up the runtime callable wrapper's
                                    // reference to the connection point at once instead of at
                                    // garbage collection. Nulling both fields sends the next add
                                    // back through Init.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Stops after the first match, so one remove call undoes at most
                                // one earlier add.
                                break;
                            }
                            currentCP++;
                        }
                        while (currentCP < numEventSinkHelpers);
                    }
                }
            }
        }
        /// <summary>
        /// Subscribes eventDelegate to OnDevStatus with a new sink helper. That helper gets its own
        /// Advise cookie even when other helpers are already connected to the same connection
        /// point.
        /// </summary>
        public void add_OnDevStatus(_IipropsapiCtrlEvents_OnDevStatusEventHandler eventDelegate)
        {
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            int cookie;
            lock (this)
            {
                // Init runs only while no connection point is held. A provider that already has
                // subscribers of any event kind reuses the existing one.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                eventSinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                // Every helper is advised separately. With three subscribers, whatever their event
                // kinds, the COM object holds three sinks with three different cookies.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Keeping the delegate on the helper lets the sink reach this handler, and lets
                // remove_OnDevStatus find the helper again by delegate equality.
                eventSinkHelper.m_OnDevStatusDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes one OnDevStatus subscription by linear search of the shared list, which also
        /// holds helpers for every other event kind. Cost grows with the total number of
        /// subscriptions, not only with those of OnDevStatus.
        /// </summary>
        public void remove_OnDevStatus(_IipropsapiCtrlEvents_OnDevStatusEventHandler eventDelegate)
        {
            int currentCP;
            int numEventSinkHelpers;
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            lock (this)
            {
                // A remove before any add, or after everything was removed, returns here with no
                // effect.
                if (m_aEventSinkHelpers != null)
                {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    currentCP = 0;
                    if (0 < numEventSinkHelpers)
                    {
                        do
                        {
                            eventSinkHelper = (_IipropsapiCtrlEvents_SinkHelper)m_aEventSinkHelpers[currentCP];
                            // Example: with the list [h0 OnError=a, h1 OnDevStatus=b],
                            // remove_OnDevStatus(b) skips h0 because its OnDevStatus field is
                            // null, then matches h1 at index 1.
                            if ((eventSinkHelper.m_OnDevStatusDelegate != null) && (eventSinkHelper.m_OnDevStatusDelegate.Equals(eventDelegate)))
                            {
                                m_aEventSinkHelpers.RemoveAt(currentCP);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // In that example the count was 2, so the connection point stays
                                // open for h0 after h1 is unadvised.
                                if (numEventSinkHelpers <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Later helpers holding the same delegate stay connected until
                                // further remove calls.
                                break;
                            }
                            currentCP++;
                        }
                        while (currentCP < numEventSinkHelpers);
                    }
                }
            }
        }
        /// <summary>
        /// Subscribes eventDelegate to OnRecStatus. The lock makes the null check, the lazy Init,
        /// the Advise and the list append one unit, so two threads adding at once cannot both run
        /// Init.
        /// </summary>
        public void add_OnRecStatus(_IipropsapiCtrlEvents_OnRecStatusEventHandler eventDelegate)
        {
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            int cookie;
            lock (this)
            {
                // Checking m_ConnectionPoint rather than the list is enough, because Init and the
                // last remove set or clear both fields together.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                eventSinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                // The helper is passed to the COM object as the sink object, so it has to stay
                // reachable, which it does through m_aEventSinkHelpers until it is removed.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // The OnRecStatus delegate is assigned after Advise. Under the lock this ordering
                // is not visible to other add or remove calls.
                eventSinkHelper.m_OnRecStatusDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes the earliest OnRecStatus subscription equal to eventDelegate. Subscriptions to
        /// OnRecStatusCB are held in a different helper field and are not matched here.
        /// </summary>
        public void remove_OnRecStatus(_IipropsapiCtrlEvents_OnRecStatusEventHandler eventDelegate)
        {
            int currentCP;
            int numEventSinkHelpers;
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            lock (this)
            {
                // Null list means no subscriptions of any kind exist right now.
                if (m_aEventSinkHelpers != null)
                {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    currentCP = 0;
                    if (0 < numEventSinkHelpers)
                    {
                        do
                        {
                            eventSinkHelper = (_IipropsapiCtrlEvents_SinkHelper)m_aEventSinkHelpers[currentCP];
                            // Only helpers whose OnRecStatus field is set can match. For example,
                            // a helper made by add_OnRecStatusCB has that field unset and is
                            // skipped.
                            if ((eventSinkHelper.m_OnRecStatusDelegate != null) && (eventSinkHelper.m_OnRecStatusDelegate.Equals(eventDelegate)))
                            {
                                m_aEventSinkHelpers.RemoveAt(currentCP);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // True only when this was the single remaining helper of any kind,
                                // not merely the last OnRecStatus subscriber.
                                if (numEventSinkHelpers <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Exactly one helper is removed per call, the first in list order.
                                break;
                            }
                            currentCP++;
                        }
                        while (currentCP < numEventSinkHelpers);
                    }
                }
            }
        }
        /// <summary>
        /// Subscribes eventDelegate to OnPlayStatus by creating and advising a dedicated sink
        /// helper.
        /// </summary>
        public void add_OnPlayStatus(_IipropsapiCtrlEvents_OnPlayStatusEventHandler eventDelegate)
        {
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            int cookie;
            lock (this)
            {
                // After a full unsubscribe cycle this branch runs again and Init asks the
                // container for a new connection point.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                eventSinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                // The cookie comes back through an out parameter and is unique per advise on this
                // connection point, and remove relies on that to disconnect the right sink.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Each helper carries exactly one delegate, so the helper list works as the
                // subscription list for all event kinds together.
                eventSinkHelper.m_OnPlayStatusDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Detaches one OnPlayStatus subscription equal to eventDelegate, scanning from the front
        /// of the list.
        /// </summary>
        public void remove_OnPlayStatus(_IipropsapiCtrlEvents_OnPlayStatusEventHandler eventDelegate)
        {
            int currentCP;
            int numEventSinkHelpers;
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            lock (this)
            {
                // Without this check, reading Count on a null list would throw before the search
                // could start.
                if (m_aEventSinkHelpers != null)
                {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    currentCP = 0;
                    if (0 < numEventSinkHelpers)
                    {
                        do
                        {
                            eventSinkHelper = (_IipropsapiCtrlEvents_SinkHelper)m_aEventSinkHelpers[currentCP];
                            // Example: [h0 OnPlayStatus=p, h1 OnPlayStatus=p];
                            // remove_OnPlayStatus(p) matches h0 at index 0, removes and unadvises
                            // it, and leaves h1 connected.
                            if ((eventSinkHelper.m_OnPlayStatusDelegate != null) && (eventSinkHelper.m_OnPlayStatusDelegate.Equals(eventDelegate)))
                            {
                                m_aEventSinkHelpers.RemoveAt(currentCP);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // With the two-helper example the count was 2, so the connection
                                // point is kept for h1.
                                if (numEventSinkHelpers <= 1)
                                {
                                    // Once the last sink is unadvised the wrapper is released
                                    // here, and a later add has to look the connection point up
                                    // again.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Leaving the loop here also keeps the stale count from driving
                                // the index past the shortened list.
                                break;
                            }
                            currentCP++;
                        }
                        while (currentCP < numEventSinkHelpers);
                    }
                }
            }
        }
        /// <summary>
        /// Subscribes eventDelegate to OnOpStatus through a new sink helper advised on the shared
        /// connection point.
        /// </summary>
        public void add_OnOpStatus(_IipropsapiCtrlEvents_OnOpStatusEventHandler eventDelegate)
        {
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            int cookie;
            lock (this)
            {
                // Lazy initialisation: the container supplied to the constructor is not queried
                // until some handler is added.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                eventSinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                // If Init threw, execution never gets here. If Advise throws, the exception leaves
                // the lock and the list stays unchanged.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Stored in the OnOpStatus slot only. The OnOpStatusCB slot is separate and is
                // handled by its own methods.
                eventSinkHelper.m_OnOpStatusDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes one OnOpStatus subscription: it searches the list in order, drops the first
        /// helper whose OnOpStatus delegate equals eventDelegate, and unadvises it.
        /// </summary>
        public void remove_OnOpStatus(_IipropsapiCtrlEvents_OnOpStatusEventHandler eventDelegate)
        {
            int currentCP;
            int numEventSinkHelpers;
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // The count is taken under the lock, so no add can grow the list while this
                    // search runs.
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    currentCP = 0;
                    if (0 < numEventSinkHelpers)
                    {
                        do
                        {
                            eventSinkHelper = (_IipropsapiCtrlEvents_SinkHelper)m_aEventSinkHelpers[currentCP];
                            // A null eventDelegate never matches, because Equals on a stored
                            // non-null delegate returns false for null.
                            if ((eventSinkHelper.m_OnOpStatusDelegate != null) && (eventSinkHelper.m_OnOpStatusDelegate.Equals(eventDelegate)))
                            {
                                m_aEventSinkHelpers.RemoveAt(currentCP);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // Releasing only on the last removal keeps the connection point
                                // open for every other subscriber, whatever its event kind.
                                if (numEventSinkHelpers <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Only one helper is removed; a delegate subscribed twice needs a
                                // second call.
                                break;
                            }
                            currentCP++;
                        }
                        while (currentCP < numEventSinkHelpers);
                    }
                }
            }
        }
        /// <summary>
        /// Subscribes eventDelegate to OnAlmStatus, one helper and one COM advise per call.
        /// </summary>
        public void add_OnAlmStatus(_IipropsapiCtrlEvents_OnAlmStatusEventHandler eventDelegate)
        {
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            int cookie;
            lock (this)
            {
                // Init also creates the list that the Add at the end of this block appends to.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                eventSinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                // The connection point object is shared by every helper, and only the cookies tell
                // the connections apart.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // The helper keeps the OnAlmStatus delegate; the OnAlmStatusCB field is a separate
                // slot set only by add_OnAlmStatusCB.
                eventSinkHelper.m_OnAlmStatusDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes one OnAlmStatus subscription matching eventDelegate. A delegate that was never
        /// added leaves the loop at the end of the list with no change.
        /// </summary>
        public void remove_OnAlmStatus(_IipropsapiCtrlEvents_OnAlmStatusEventHandler eventDelegate)
        {
            int currentCP;
            int numEventSinkHelpers;
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            lock (this)
            {
                // With no list there are no cookies to unadvise and nothing to release.
                if (m_aEventSinkHelpers != null)
                {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    currentCP = 0;
                    if (0 < numEventSinkHelpers)
                    {
                        do
                        {
                            eventSinkHelper = (_IipropsapiCtrlEvents_SinkHelper)m_aEventSinkHelpers[currentCP];
                            // Example: [h0 OnAlmStatusCB=c, h1 OnAlmStatus=c];
                            // remove_OnAlmStatus(c) skips h0, whose OnAlmStatus field is null, and
                            // removes h1.
                            if ((eventSinkHelper.m_OnAlmStatusDelegate != null) && (eventSinkHelper.m_OnAlmStatusDelegate.Equals(eventDelegate)))
                            {
                                m_aEventSinkHelpers.RemoveAt(currentCP);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // In that example the count was 2, so h0 keeps the connection
                                // point open.
                                if (numEventSinkHelpers <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // The first match ends the search.
                                break;
                            }
                            currentCP++;
                        }
                        while (currentCP < numEventSinkHelpers);
                    }
                }
            }
        }
        /// <summary>
        /// Subscribes eventDelegate to OnImageRefresh with its own sink helper and COM connection.
        /// </summary>
        public void add_OnImageRefresh(_IipropsapiCtrlEvents_OnImageRefreshEventHandler eventDelegate)
        {
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            int cookie;
            lock (this)
            {
                // Adding a handler of this kind after every other handler was removed runs Init
                // again, with a new list.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                eventSinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                // Advise hands the helper to the COM object as an event sink, and the returned
                // cookie identifies this connection.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Only the OnImageRefresh slot is filled, so this helper matches nothing but
                // remove_OnImageRefresh.
                eventSinkHelper.m_OnImageRefreshDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Detaches the first OnImageRefresh subscription equal to eventDelegate and disconnects
        /// its sink from the COM object.
        /// </summary>
        public void remove_OnImageRefresh(_IipropsapiCtrlEvents_OnImageRefreshEventHandler eventDelegate)
        {
            int currentCP;
            int numEventSinkHelpers;
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            lock (this)
            {
                // Removing while nothing is subscribed is a quiet no-op and raises no exception.
                if (m_aEventSinkHelpers != null)
                {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    currentCP = 0;
                    if (0 < numEventSinkHelpers)
                    {
                        do
                        {
                            eventSinkHelper = (_IipropsapiCtrlEvents_SinkHelper)m_aEventSinkHelpers[currentCP];
                            // Delegates are compared by value, so a handler created again from the
                            // same method on the same instance is found.
                            if ((eventSinkHelper.m_OnImageRefreshDelegate != null) && (eventSinkHelper.m_OnImageRefreshDelegate.Equals(eventDelegate)))
                            {
                                m_aEventSinkHelpers.RemoveAt(currentCP);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // The count was read before RemoveAt; when it was 1 the list is
                                // now empty and the COM connection point wrapper is released.
                                if (numEventSinkHelpers <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // One call, one removal.
                                break;
                            }
                            currentCP++;
                        }
                        while (currentCP < numEventSinkHelpers);
                    }
                }
            }
        }
        /// <summary>
        /// Subscribes eventDelegate to OnRecStatusCB. This slot is separate from OnRecStatus, and
        /// the two are subscribed and removed independently.
        /// </summary>
        public void add_OnRecStatusCB(_IipropsapiCtrlEvents_OnRecStatusCBEventHandler eventDelegate)
        {
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            int cookie;
            lock (this)
            {
                // The first subscription of any kind pays for the connection point lookup; later
                // ones reuse it.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                eventSinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                // If the connection point refuses the sink, Advise throws and neither the cookie
                // nor the list is touched.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // The delegate sits in the OnRecStatusCB field of this single-purpose helper.
                eventSinkHelper.m_OnRecStatusCBDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes one OnRecStatusCB subscription equal to eventDelegate, searching in the order
        /// subscriptions were added.
        /// </summary>
        public void remove_OnRecStatusCB(_IipropsapiCtrlEvents_OnRecStatusCBEventHandler eventDelegate)
        {
            int currentCP;
            int numEventSinkHelpers;
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            lock (this)
            {
                // A null list means the connection point was never obtained or has already been
                // released.
                if (m_aEventSinkHelpers != null)
                {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    currentCP = 0;
                    if (0 < numEventSinkHelpers)
                    {
                        do
                        {
                            eventSinkHelper = (_IipropsapiCtrlEvents_SinkHelper)m_aEventSinkHelpers[currentCP];
                            // Example: [h0 OnRecStatus=d, h1 OnRecStatusCB=d];
                            // remove_OnRecStatusCB(d) skips h0, since its OnRecStatusCB field is
                            // null, and removes h1 at index 1.
                            if ((eventSinkHelper.m_OnRecStatusCBDelegate != null) && (eventSinkHelper.m_OnRecStatusCBDelegate.Equals(eventDelegate)))
                            {
                                m_aEventSinkHelpers.RemoveAt(currentCP);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // The count was 2 in that example, so h0 stays advised and the
                                // connection point is kept.
                                if (numEventSinkHelpers <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Returning after one match keeps the index from running past the
                                // shortened list.
                                break;
                            }
                            currentCP++;
                        }
                        while (currentCP < numEventSinkHelpers);
                    }
                }
            }
        }
        /// <summary>
        /// Subscribes eventDelegate to OnPlayStatusCB, separate from OnPlayStatus, through its own
        /// advised helper.
        /// </summary>
        public void add_OnPlayStatusCB(_IipropsapiCtrlEvents_OnPlayStatusCBEventHandler eventDelegate)
        {
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            int cookie;
            lock (this)
            {
                // The connection point is obtained here on demand, never in the constructor.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                eventSinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                // The cookie from this Advise is the only handle remove_OnPlayStatusCB has for
                // disconnecting this sink.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Filling a single slot per helper is what lets remove match by delegate without
                // knowing which event a helper belongs to.
                eventSinkHelper.m_OnPlayStatusCBDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes the first OnPlayStatusCB helper whose delegate equals eventDelegate and
        /// unadvises its cookie.
        /// </summary>
        public void remove_OnPlayStatusCB(_IipropsapiCtrlEvents_OnPlayStatusCBEventHandler eventDelegate)
        {
            int currentCP;
            int numEventSinkHelpers;
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            lock (this)
            {
                // Before any add and after a full cleanup the list is null, and the method ends
                // here.
                if (m_aEventSinkHelpers != null)
                {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    currentCP = 0;
                    if (0 < numEventSinkHelpers)
                    {
                        do
                        {
                            eventSinkHelper = (_IipropsapiCtrlEvents_SinkHelper)m_aEventSinkHelpers[currentCP];
                            // Helpers for other events have this field null and fail the first
                            // test without calling Equals.
                            if ((eventSinkHelper.m_OnPlayStatusCBDelegate != null) && (eventSinkHelper.m_OnPlayStatusCBDelegate.Equals(eventDelegate)))
                            {
                                m_aEventSinkHelpers.RemoveAt(currentCP);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // Example: a single OnPlayStatusCB helper, count 1; it is removed
                                // and unadvised, and then the connection point is released and
                                // both fields cleared.
                                if (numEventSinkHelpers <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Further equal subscriptions stay until more remove calls.
                                break;
                            }
                            currentCP++;
                        }
                        while (currentCP < numEventSinkHelpers);
                    }
                }
            }
        }
        /// <summary>
        /// Subscribes eventDelegate to OnOpStatusCB with a freshly advised sink helper.
        /// </summary>
        public void add_OnOpStatusCB(_IipropsapiCtrlEvents_OnOpStatusCBEventHandler eventDelegate)
        {
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            int cookie;
            lock (this)
            {
                // The lock taken above makes this check and the Init call that may follow a single
                // step.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                eventSinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                // A new helper is advised even if the same delegate is already subscribed, so
                // duplicates are kept as separate connections.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Only the OnOpStatusCB field is assigned on this helper.
                eventSinkHelper.m_OnOpStatusCBDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Detaches one OnOpStatusCB subscription matching eventDelegate, the earliest one in the
        /// list.
        /// </summary>
        public void remove_OnOpStatusCB(_IipropsapiCtrlEvents_OnOpStatusCBEventHandler eventDelegate)
        {
            int currentCP;
            int numEventSinkHelpers;
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            lock (this)
            {
                // Nothing has been subscribed, or everything has been unsubscribed, when the list
                // is null.
                if (m_aEventSinkHelpers != null)
                {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    currentCP = 0;
                    if (0 < numEventSinkHelpers)
                    {
                        do
                        {
                            eventSinkHelper = (_IipropsapiCtrlEvents_SinkHelper)m_aEventSinkHelpers[currentCP];
                            // The field of the event being removed is the one tested, so a
                            // delegate subscribed to OnOpStatus and to OnOpStatusCB is removed
                            // here only from the latter.
                            if ((eventSinkHelper.m_OnOpStatusCBDelegate != null) && (eventSinkHelper.m_OnOpStatusCBDelegate.Equals(eventDelegate)))
                            {
                                m_aEventSinkHelpers.RemoveAt(currentCP);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // Using the count from before the removal, a value of 1 means no
                                // helpers remain for any event.
                                if (numEventSinkHelpers <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Exits after removing a single helper.
                                break;
                            }
                            currentCP++;
                        }
                        while (currentCP < numEventSinkHelpers);
                    }
                }
            }
        }
        /// <summary>
        /// Subscribes eventDelegate to OnAlmStatusCB through a dedicated helper and COM advise.
        /// </summary>
        public void add_OnAlmStatusCB(_IipropsapiCtrlEvents_OnAlmStatusCBEventHandler eventDelegate)
        {
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            int cookie;
            lock (this)
            {
                // The first add of any event kind triggers Init, and so does the first add after
                // the list was emptied.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                eventSinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                // The same connection point serves every helper; Advise returns a separate cookie
                // for each.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // The helper now carries the OnAlmStatusCB delegate; its cookie was stored just
                // above.
                eventSinkHelper.m_OnAlmStatusCBDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes one OnAlmStatusCB subscription equal to eventDelegate, searching from index 0.
        /// </summary>
        public void remove_OnAlmStatusCB(_IipropsapiCtrlEvents_OnAlmStatusCBEventHandler eventDelegate)
        {
            int currentCP;
            int numEventSinkHelpers;
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            lock (this)
            {
                // A null list means no sinks are advised, so the method has nothing to do.
                if (m_aEventSinkHelpers != null)
                {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    currentCP = 0;
                    if (0 < numEventSinkHelpers)
                    {
                        do
                        {
                            eventSinkHelper = (_IipropsapiCtrlEvents_SinkHelper)m_aEventSinkHelpers[currentCP];
                            // Example: [h0 OnAlmStatusCB=e, h1 MouseMove=f];
                            // remove_OnAlmStatusCB(e) matches h0 at index 0 at once.
                            if ((eventSinkHelper.m_OnAlmStatusCBDelegate != null) && (eventSinkHelper.m_OnAlmStatusCBDelegate.Equals(eventDelegate)))
                            {
                                m_aEventSinkHelpers.RemoveAt(currentCP);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // In that example the count was 2, so the connection point stays
                                // for h1.
                                if (numEventSinkHelpers <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Only the first equal helper is removed.
                                break;
                            }
                            currentCP++;
                        }
                        while (currentCP < numEventSinkHelpers);
                    }
                }
            }
        }
        /// <summary>
        /// Subscribes eventDelegate to MouseMove with its own sink helper on the shared connection
        /// point.
        /// </summary>
        public void add_MouseMove(_IipropsapiCtrlEvents_MouseMoveEventHandler eventDelegate)
        {
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            int cookie;
            lock (this)
            {
                // Init runs here only when no subscriptions of any kind are active.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                eventSinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                // Each MouseMove subscriber gets its own COM connection, so the object holds one
                // advise per handler.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // The delegate goes into the MouseMove slot, where remove_MouseMove will look for
                // it.
                eventSinkHelper.m_MouseMoveDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Detaches the earliest MouseMove subscription equal to eventDelegate and unadvises its
        /// cookie.
        /// </summary>
        public void remove_MouseMove(_IipropsapiCtrlEvents_MouseMoveEventHandler eventDelegate)
        {
            int currentCP;
            int numEventSinkHelpers;
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            lock (this)
            {
                // With no list there is nothing subscribed and the call returns without effect.
                if (m_aEventSinkHelpers != null)
                {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    currentCP = 0;
                    if (0 < numEventSinkHelpers)
                    {
                        do
                        {
                            eventSinkHelper = (_IipropsapiCtrlEvents_SinkHelper)m_aEventSinkHelpers[currentCP];
                            // Example: [h0 OnError=a, h1 MouseMove=b, h2 MouseMove=b];
                            // remove_MouseMove(b) skips h0, removes h1 at index 1 and leaves h2
                            // connected.
                            if ((eventSinkHelper.m_MouseMoveDelegate != null) && (eventSinkHelper.m_MouseMoveDelegate.Equals(eventDelegate)))
                            {
                                m_aEventSinkHelpers.RemoveAt(currentCP);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // The count was 3 in that example, so the connection point is
                                // kept.
                                if (numEventSinkHelpers <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // h2 in the example would need a second remove_MouseMove(b) call.
                                break;
                            }
                            currentCP++;
                        }
                        while (currentCP < numEventSinkHelpers);
                    }
                }
            }
        }
        /// <summary>
        /// Subscribes eventDelegate to MouseDown, creating and advising one sink helper for it.
        /// </summary>
        public void add_MouseDown(_IipropsapiCtrlEvents_MouseDownEventHandler eventDelegate)
        {
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            int cookie;
            lock (this)
            {
                // m_ConnectionPoint and the list are null together or set together, so testing one
                // of them is enough.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                eventSinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                // This cookie is what remove_MouseDown passes to Unadvise after finding this
                // helper.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Only the MouseDown field is set, so remove methods for other events do not
                // disturb this subscription.
                eventSinkHelper.m_MouseDownDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes one MouseDown subscription equal to eventDelegate, the first found.
        /// </summary>
        public void remove_MouseDown(_IipropsapiCtrlEvents_MouseDownEventHandler eventDelegate)
        {
            int currentCP;
            int numEventSinkHelpers;
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            lock (this)
            {
                // Calling this before any add is allowed and does nothing.
                if (m_aEventSinkHelpers != null)
                {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    currentCP = 0;
                    if (0 < numEventSinkHelpers)
                    {
                        do
                        {
                            eventSinkHelper = (_IipropsapiCtrlEvents_SinkHelper)m_aEventSinkHelpers[currentCP];
                            // The MouseDown field must be non-null and equal to the argument; any
                            // other helper is passed over.
                            if ((eventSinkHelper.m_MouseDownDelegate != null) && (eventSinkHelper.m_MouseDownDelegate.Equals(eventDelegate)))
                            {
                                m_aEventSinkHelpers.RemoveAt(currentCP);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // When this was the only helper left, the connection point wrapper
                                // is released and both fields are cleared.
                                if (numEventSinkHelpers <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // The search ends at the first match.
                                break;
                            }
                            currentCP++;
                        }
                        while (currentCP < numEventSinkHelpers);
                    }
                }
            }
        }
        /// <summary>
        /// Subscribes eventDelegate to MouseUp through a separately advised sink helper.
        /// </summary>
        public void add_MouseUp(_IipropsapiCtrlEvents_MouseUpEventHandler eventDelegate)
        {
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            int cookie;
            lock (this)
            {
                // On the first subscription, Init fetches the connection point before the Advise
                // below needs it.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                eventSinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                // Advise has to come after Init, because m_ConnectionPoint is null until Init
                // succeeds.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // This helper handles MouseUp only; its other delegate fields are not assigned
                // here.
                eventSinkHelper.m_MouseUpDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Detaches one MouseUp subscription equal to eventDelegate, scanning the list front to
        /// back.
        /// </summary>
        public void remove_MouseUp(_IipropsapiCtrlEvents_MouseUpEventHandler eventDelegate)
        {
            int currentCP;
            int numEventSinkHelpers;
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            lock (this)
            {
                // The list is null when no subscriptions exist, so there is nothing to scan.
                if (m_aEventSinkHelpers != null)
                {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    currentCP = 0;
                    if (0 < numEventSinkHelpers)
                    {
                        do
                        {
                            eventSinkHelper = (_IipropsapiCtrlEvents_SinkHelper)m_aEventSinkHelpers[currentCP];
                            // Example: [h0 MouseUp=u]; remove_MouseUp(u) matches at index 0 with a
                            // count of 1.
                            if ((eventSinkHelper.m_MouseUpDelegate != null) && (eventSinkHelper.m_MouseUpDelegate.Equals(eventDelegate)))
                            {
                                m_aEventSinkHelpers.RemoveAt(currentCP);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // In that example the count was 1, so after the removal the
                                // connection point is released and a later add runs Init again.
                                if (numEventSinkHelpers <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // One match per call.
                                break;
                            }
                            currentCP++;
                        }
                        while (currentCP < numEventSinkHelpers);
                    }
                }
            }
        }
        /// <summary>
        /// Subscribes eventDelegate to DblClick by adding a dedicated advised sink helper.
        /// </summary>
        public void add_DblClick(_IipropsapiCtrlEvents_DblClickEventHandler eventDelegate)
        {
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            int cookie;
            lock (this)
            {
                // Skipped whenever an earlier add left the connection point in place.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                eventSinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                // The new sink is connected before it goes into the list. If Advise throws, the
                // list does not gain an unconnected helper.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // The helper is stored with its DblClick delegate so that a later remove_DblClick
                // can match it.
                eventSinkHelper.m_DblClickDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes the first DblClick subscription equal to eventDelegate and disconnects it.
        /// </summary>
        public void remove_DblClick(_IipropsapiCtrlEvents_DblClickEventHandler eventDelegate)
        {
            int currentCP;
            int numEventSinkHelpers;
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            lock (this)
            {
                // A remove with no active subscriptions finds a null list and does nothing.
                if (m_aEventSinkHelpers != null)
                {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    currentCP = 0;
                    if (0 < numEventSinkHelpers)
                    {
                        do
                        {
                            eventSinkHelper = (_IipropsapiCtrlEvents_SinkHelper)m_aEventSinkHelpers[currentCP];
                            // The field null check comes first so Equals is called only on helpers
                            // created for DblClick.
                            if ((eventSinkHelper.m_DblClickDelegate != null) && (eventSinkHelper.m_DblClickDelegate.Equals(eventDelegate)))
                            {
                                m_aEventSinkHelpers.RemoveAt(currentCP);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // Compared against the count from before the removal: a value of 1
                                // or less means the list just became empty.
                                if (numEventSinkHelpers <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Stops after disconnecting a single helper.
                                break;
                            }
                            currentCP++;
                        }
                        while (currentCP < numEventSinkHelpers);
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes eventDelegate to MouseWheel with its own sink helper and Advise cookie.
        /// </summary>
        public void add_MouseWheel(_IipropsapiCtrlEvents_MouseWheelEventHandler eventDelegate)
        {
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            int cookie;
            lock (this)
            {
                // The connection point is fetched again if an earlier full unsubscribe released
                // it.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                eventSinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                // The cookie returned here is unique to this helper's connection and is needed to
                // unadvise it later.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Only the MouseWheel slot of the helper is used.
                eventSinkHelper.m_MouseWheelDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes one MouseWheel subscription equal to eventDelegate, the earliest in the list.
        /// </summary>
        public void remove_MouseWheel(_IipropsapiCtrlEvents_MouseWheelEventHandler eventDelegate)
        {
            int currentCP;
            int numEventSinkHelpers;
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            lock (this)
            {
                // Null list: nothing is subscribed, so nothing is unadvised.
                if (m_aEventSinkHelpers != null)
                {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    currentCP = 0;
                    if (0 < numEventSinkHelpers)
                    {
                        do
                        {
                            eventSinkHelper = (_IipropsapiCtrlEvents_SinkHelper)m_aEventSinkHelpers[currentCP];
                            // Example: [h0 MouseDown=m, h1 MouseWheel=w]; remove_MouseWheel(m)
                            // finds no match, because h0's MouseWheel field is null and h1 holds
                            // w, so nothing changes.
                            if ((eventSinkHelper.m_MouseWheelDelegate != null) && (eventSinkHelper.m_MouseWheelDelegate.Equals(eventDelegate)))
                            {
                                m_aEventSinkHelpers.RemoveAt(currentCP);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // Release happens only when the removed helper was the sole
                                // remaining one.
                                if (numEventSinkHelpers <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // The first match ends the loop.
                                break;
                            }
                            currentCP++;
                        }
                        while (currentCP < numEventSinkHelpers);
                    }
                }
            }
        }
        /// <summary>
        /// Subscribes eventDelegate to OnSearchCB through a new sink helper.
        /// </summary>
        public void add_OnSearchCB(_IipropsapiCtrlEvents_OnSearchCBEventHandler eventDelegate)
        {
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            int cookie;
            lock (this)
            {
                // Init is reached only when no connection point is currently held.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                eventSinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                // Advise connects this helper as a sink; each call adds one more connection to the
                // COM object.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // The OnSearchCB slot holds the delegate; OnSearchExCB uses a different slot.
                eventSinkHelper.m_OnSearchCBDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Detaches one OnSearchCB subscription equal to eventDelegate and unadvises it.
        /// </summary>
        public void remove_OnSearchCB(_IipropsapiCtrlEvents_OnSearchCBEventHandler eventDelegate)
        {
            int currentCP;
            int numEventSinkHelpers;
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            lock (this)
            {
                // Nothing to do when no helpers exist.
                if (m_aEventSinkHelpers != null)
                {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    currentCP = 0;
                    if (0 < numEventSinkHelpers)
                    {
                        do
                        {
                            eventSinkHelper = (_IipropsapiCtrlEvents_SinkHelper)m_aEventSinkHelpers[currentCP];
                            // Subscriptions made through add_OnSearchExCB use a separate field and
                            // are never matched here.
                            if ((eventSinkHelper.m_OnSearchCBDelegate != null) && (eventSinkHelper.m_OnSearchCBDelegate.Equals(eventDelegate)))
                            {
                                m_aEventSinkHelpers.RemoveAt(currentCP);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // If this was the last helper of any kind, the connection point is
                                // released.
                                if (numEventSinkHelpers <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Exactly one removal per call.
                                break;
                            }
                            currentCP++;
                        }
                        while (currentCP < numEventSinkHelpers);
                    }
                }
            }
        }
        /// <summary>
        /// Subscribes eventDelegate to OnFtpStatusCB with a new advised sink helper.
        /// </summary>
        public void add_OnFtpStatusCB(_IipropsapiCtrlEvents_OnFtpStatusCBEventHandler eventDelegate)
        {
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            int cookie;
            lock (this)
            {
                // The first subscription of any kind, or the first after a full cleanup, triggers
                // Init here.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                eventSinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                // Each subscription gets its own cookie from Advise, even if the same delegate was
                // added before.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // The helper carries the OnFtpStatusCB delegate only.
                eventSinkHelper.m_OnFtpStatusCBDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes the first OnFtpStatusCB subscription equal to eventDelegate.
        /// </summary>
        public void remove_OnFtpStatusCB(_IipropsapiCtrlEvents_OnFtpStatusCBEventHandler eventDelegate)
        {
            int currentCP;
            int numEventSinkHelpers;
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            lock (this)
            {
                // When the list is null there are no helpers to search.
                if (m_aEventSinkHelpers != null)
                {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    currentCP = 0;
                    if (0 < numEventSinkHelpers)
                    {
                        do
                        {
                            eventSinkHelper = (_IipropsapiCtrlEvents_SinkHelper)m_aEventSinkHelpers[currentCP];
                            // Example: [h0 OnFtpStatusCB=g, h1 OnFtpStatusCB=g]; the first call
                            // removes h0, and a second call finds h1 at index 0 with a count of 1.
                            if ((eventSinkHelper.m_OnFtpStatusCBDelegate != null) && (eventSinkHelper.m_OnFtpStatusCBDelegate.Equals(eventDelegate)))
                            {
                                m_aEventSinkHelpers.RemoveAt(currentCP);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // On that second call the count was 1, so the connection point is
                                // released and both fields are cleared.
                                if (numEventSinkHelpers <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Leaves the loop after a single removal.
                                break;
                            }
                            currentCP++;
                        }
                        while (currentCP < numEventSinkHelpers);
                    }
                }
            }
        }
        /// <summary>
        /// Subscribes eventDelegate to OnSearchExCB using its own sink helper and cookie.
        /// </summary>
        public void add_OnSearchExCB(_IipropsapiCtrlEvents_OnSearchExCBEventHandler eventDelegate)
        {
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            int cookie;
            lock (this)
            {
                // The connection point stays null until some add runs Init.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                eventSinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                // Advise connects the sink. If it throws, no helper is stored and the count of
                // subscriptions is unchanged.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Stored in the OnSearchExCB field, separate from OnSearchCB.
                eventSinkHelper.m_OnSearchExCBDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes one OnSearchExCB subscription equal to eventDelegate, the first found in list
        /// order.
        /// </summary>
        public void remove_OnSearchExCB(_IipropsapiCtrlEvents_OnSearchExCBEventHandler eventDelegate)
        {
            int currentCP;
            int numEventSinkHelpers;
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            lock (this)
            {
                // Returns quietly when no subscriptions exist.
                if (m_aEventSinkHelpers != null)
                {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    currentCP = 0;
                    if (0 < numEventSinkHelpers)
                    {
                        do
                        {
                            eventSinkHelper = (_IipropsapiCtrlEvents_SinkHelper)m_aEventSinkHelpers[currentCP];
                            // Only helpers with a non-null OnSearchExCB delegate equal to the
                            // argument qualify.
                            if ((eventSinkHelper.m_OnSearchExCBDelegate != null) && (eventSinkHelper.m_OnSearchExCBDelegate.Equals(eventDelegate)))
                            {
                                m_aEventSinkHelpers.RemoveAt(currentCP);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // Releasing the connection point here means the next add must look
                                // it up again through Init.
                                if (numEventSinkHelpers <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // The search stops after the first match.
                                break;
                            }
                            currentCP++;
                        }
                        while (currentCP < numEventSinkHelpers);
                    }
                }
            }
        }
        /// <summary>
        /// Subscribes eventDelegate to OnRecordStatus through a dedicated advised helper;
        /// OnRecStatus and OnRecStreamStatus are separate slots.
        /// </summary>
        public void add_OnRecordStatus(_IipropsapiCtrlEvents_OnRecordStatusEventHandler eventDelegate)
        {
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            int cookie;
            lock (this)
            {
                // Runs Init only while no connection point is held.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                eventSinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                // The cookie from Advise identifies this sink for the Unadvise done by
                // remove_OnRecordStatus.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Only the OnRecordStatus delegate is placed on this helper.
                eventSinkHelper.m_OnRecordStatusDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Detaches the earliest OnRecordStatus subscription equal to eventDelegate.
        /// </summary>
        public void remove_OnRecordStatus(_IipropsapiCtrlEvents_OnRecordStatusEventHandler eventDelegate)
        {
            int currentCP;
            int numEventSinkHelpers;
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            lock (this)
            {
                // A null list means there are no subscriptions to remove.
                if (m_aEventSinkHelpers != null)
                {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    currentCP = 0;
                    if (0 < numEventSinkHelpers)
                    {
                        do
                        {
                            eventSinkHelper = (_IipropsapiCtrlEvents_SinkHelper)m_aEventSinkHelpers[currentCP];
                            // Example: [h0 OnRecStatus=r, h1 OnRecordStatus=r];
                            // remove_OnRecordStatus(r) skips h0 and removes h1, because each event
                            // kind has its own field.
                            if ((eventSinkHelper.m_OnRecordStatusDelegate != null) && (eventSinkHelper.m_OnRecordStatusDelegate.Equals(eventDelegate)))
                            {
                                m_aEventSinkHelpers.RemoveAt(currentCP);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // With a count of 2 in that example, h0 keeps the connection point
                                // alive.
                                if (numEventSinkHelpers <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // One removal, then the loop ends.
                                break;
                            }
                            currentCP++;
                        }
                        while (currentCP < numEventSinkHelpers);
                    }
                }
            }
        }
        /// <summary>
        /// Subscribes eventDelegate to OnSaveFile with its own sink helper and COM connection.
        /// </summary>
        public void add_OnSaveFile(_IipropsapiCtrlEvents_OnSaveFileEventHandler eventDelegate)
        {
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            int cookie;
            lock (this)
            {
                // The connection point is created on demand at the first subscription.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                eventSinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                // One Advise per add, so the number of connections equals the number of helpers in
                // the list.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // The delegate is stored in the OnSaveFile field of this helper.
                eventSinkHelper.m_OnSaveFileDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes one OnSaveFile subscription equal to eventDelegate, the earliest in the list.
        /// </summary>
        public void remove_OnSaveFile(_IipropsapiCtrlEvents_OnSaveFileEventHandler eventDelegate)
        {
            int currentCP;
            int numEventSinkHelpers;
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            lock (this)
            {
                // With no list, the call changes nothing.
                if (m_aEventSinkHelpers != null)
                {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    currentCP = 0;
                    if (0 < numEventSinkHelpers)
                    {
                        do
                        {
                            eventSinkHelper = (_IipropsapiCtrlEvents_SinkHelper)m_aEventSinkHelpers[currentCP];
                            // Helpers with no OnSaveFile delegate are skipped by the null test.
                            if ((eventSinkHelper.m_OnSaveFileDelegate != null) && (eventSinkHelper.m_OnSaveFileDelegate.Equals(eventDelegate)))
                            {
                                m_aEventSinkHelpers.RemoveAt(currentCP);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // Only the removal of the very last helper releases the connection
                                // point.
                                if (numEventSinkHelpers <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Stops after one match.
                                break;
                            }
                            currentCP++;
                        }
                        while (currentCP < numEventSinkHelpers);
                    }
                }
            }
        }
        /// <summary>
        /// Subscribes eventDelegate to OnConvertFile through a new advised sink helper.
        /// </summary>
        public void add_OnConvertFile(_IipropsapiCtrlEvents_OnConvertFileEventHandler eventDelegate)
        {
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            int cookie;
            lock (this)
            {
                // After a full unsubscribe both fields are null, and this branch sets them up
                // again.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                eventSinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                // The sink is connected first, and its cookie is recorded on the next line.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // The helper keeps the OnConvertFile delegate in its own slot.
                eventSinkHelper.m_OnConvertFileDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Detaches the first OnConvertFile subscription equal to eventDelegate.
        /// </summary>
        public void remove_OnConvertFile(_IipropsapiCtrlEvents_OnConvertFileEventHandler eventDelegate)
        {
            int currentCP;
            int numEventSinkHelpers;
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            lock (this)
            {
                // There is nothing to remove while the list is null.
                if (m_aEventSinkHelpers != null)
                {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    currentCP = 0;
                    if (0 < numEventSinkHelpers)
                    {
                        do
                        {
                            eventSinkHelper = (_IipropsapiCtrlEvents_SinkHelper)m_aEventSinkHelpers[currentCP];
                            // A delegate added to a different event does not match, even if it is
                            // the same delegate.
                            if ((eventSinkHelper.m_OnConvertFileDelegate != null) && (eventSinkHelper.m_OnConvertFileDelegate.Equals(eventDelegate)))
                            {
                                m_aEventSinkHelpers.RemoveAt(currentCP);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // When the count before removal was 1, the COM wrapper is released
                                // and the fields are cleared.
                                if (numEventSinkHelpers <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // At most one helper is removed per call.
                                break;
                            }
                            currentCP++;
                        }
                        while (currentCP < numEventSinkHelpers);
                    }
                }
            }
        }
        /// <summary>
        /// Subscribes eventDelegate to OnDetectAlteration with a dedicated sink helper and cookie.
        /// </summary>
        public void add_OnDetectAlteration(_IipropsapiCtrlEvents_OnDetectAlterationEventHandler eventDelegate)
        {
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            int cookie;
            lock (this)
            {
                // Init is called only while no connection point is held.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                eventSinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                // Each call advises one more sink on the shared connection point.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Only the OnDetectAlteration slot is filled.
                eventSinkHelper.m_OnDetectAlterationDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes one OnDetectAlteration subscription equal to eventDelegate, searching from the
        /// front.
        /// </summary>
        public void remove_OnDetectAlteration(_IipropsapiCtrlEvents_OnDetectAlterationEventHandler eventDelegate)
        {
            int currentCP;
            int numEventSinkHelpers;
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            lock (this)
            {
                // No list means no active subscriptions.
                if (m_aEventSinkHelpers != null)
                {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    currentCP = 0;
                    if (0 < numEventSinkHelpers)
                    {
                        do
                        {
                            eventSinkHelper = (_IipropsapiCtrlEvents_SinkHelper)m_aEventSinkHelpers[currentCP];
                            // Example: [h0 OnDetectAlteration=x]; remove_OnDetectAlteration(y)
                            // with y not equal to x runs once, finds no match and leaves h0
                            // connected.
                            if ((eventSinkHelper.m_OnDetectAlterationDelegate != null) && (eventSinkHelper.m_OnDetectAlterationDelegate.Equals(eventDelegate)))
                            {
                                m_aEventSinkHelpers.RemoveAt(currentCP);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // Reached only on a match, so a failed search never releases the
                                // connection point.
                                if (numEventSinkHelpers <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // The first match ends the search.
                                break;
                            }
                            currentCP++;
                        }
                        while (currentCP < numEventSinkHelpers);
                    }
                }
            }
        }
        /// <summary>
        /// Subscribes eventDelegate to OnRecStreamStatus through a newly advised sink helper.
        /// </summary>
        public void add_OnRecStreamStatus(_IipropsapiCtrlEvents_OnRecStreamStatusEventHandler eventDelegate)
        {
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            int cookie;
            lock (this)
            {
                // The lazy setup runs here when no connection point exists yet.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                eventSinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                // The cookie from Advise is saved so this exact connection can be removed later.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // The OnRecStreamStatus delegate occupies the only slot filled on this helper.
                eventSinkHelper.m_OnRecStreamStatusDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Detaches the earliest OnRecStreamStatus subscription equal to eventDelegate.
        /// </summary>
        public void remove_OnRecStreamStatus(_IipropsapiCtrlEvents_OnRecStreamStatusEventHandler eventDelegate)
        {
            int currentCP;
            int numEventSinkHelpers;
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            lock (this)
            {
                // The method ends here when nothing is subscribed.
                if (m_aEventSinkHelpers != null)
                {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    currentCP = 0;
                    if (0 < numEventSinkHelpers)
                    {
                        do
                        {
                            eventSinkHelper = (_IipropsapiCtrlEvents_SinkHelper)m_aEventSinkHelpers[currentCP];
                            // Only a non-null OnRecStreamStatus field equal to the argument counts
                            // as a match.
                            if ((eventSinkHelper.m_OnRecStreamStatusDelegate != null) && (eventSinkHelper.m_OnRecStreamStatusDelegate.Equals(eventDelegate)))
                            {
                                m_aEventSinkHelpers.RemoveAt(currentCP);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // This is the last helper of any kind, so the connection point is
                                // released and both fields become null.
                                if (numEventSinkHelpers <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Ends after a single removal.
                                break;
                            }
                            currentCP++;
                        }
                        while (currentCP < numEventSinkHelpers);
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes eventDelegate to OnMP4DownloadStatus with its own advised sink helper.
        /// </summary>
        public void add_OnMP4DownloadStatus(_IipropsapiCtrlEvents_OnMP4DownloadStatusEventHandler eventDelegate)
        {
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            int cookie;
            lock (this)
            {
                // The connection point is looked up on the first add and again after a full
                // cleanup.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                eventSinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                // Advise adds one connection per call, and the cookie identifies it for Unadvise.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Only the OnMP4DownloadStatus field is set on this helper.
                eventSinkHelper.m_OnMP4DownloadStatusDelegate = eventDelegate;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }
        /// <summary>
        /// Removes one OnMP4DownloadStatus subscription equal to eventDelegate, the first in list
        /// order.
        /// </summary>
        public void remove_OnMP4DownloadStatus(_IipropsapiCtrlEvents_OnMP4DownloadStatusEventHandler eventDelegate)
        {
            int currentCP;
            int numEventSinkHelpers;
            _IipropsapiCtrlEvents_SinkHelper eventSinkHelper;
            lock (this)
            {
                // No list means no subscriptions, so the call does nothing.
                if (m_aEventSinkHelpers != null)
                {
                    numEventSinkHelpers = m_aEventSinkHelpers.Count;
                    currentCP = 0;
                    if (0 < numEventSinkHelpers)
                    {
                        do
                        {
                            eventSinkHelper = (_IipropsapiCtrlEvents_SinkHelper)m_aEventSinkHelpers[currentCP];
                            // Example: [h0 OnError=a, h1 OnMP4DownloadStatus=z];
                            // remove_OnMP4DownloadStatus(z) skips h0 and removes h1 at index 1.
                            if ((eventSinkHelper.m_OnMP4DownloadStatusDelegate != null) && (eventSinkHelper.m_OnMP4DownloadStatusDelegate.Equals(eventDelegate)))
                            {
                                m_aEventSinkHelpers.RemoveAt(currentCP);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // In that example the count was 2, so the connection point stays
                                // open for h0.
                                if (numEventSinkHelpers <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // The loop stops after the first match.
                                break;
                            }
                            currentCP++;
                        }
                        while (currentCP < numEventSinkHelpers);
                    }
                }
            }
        }
        /// <summary>
        /// Stores the COM object only; no connection point is looked up until the first add. The
        /// cast throws InvalidCastException if the object does not implement
        /// IConnectionPointContainer.
        /// </summary>
        public _IipropsapiCtrlEvents_EventProvider(object container)
        {
            // Every later Init call depends on this field, which is set nowhere else in this code.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }
        /// <summary>
        /// Ends this provider's use of the COM object through Finalize, then calls
        /// GC.SuppressFinalize.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            // SuppressFinalize tells the runtime not to call this object's finalizer during
            // garbage collection.
            System.GC.SuppressFinalize(this);
        }
    }
}

#pragma warning restore 1591
